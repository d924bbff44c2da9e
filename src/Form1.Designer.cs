using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace FenroRex
{
    partial class Form1
    {
        /// <summary>
        /// Vyžaduje sa premenná návrhára.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Vyčistiť všetky používané prostriedky.
        /// </summary>
        /// <param name="disposing">hodnota true, ak sa majú spravovať prostriedky; inak false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód generovaný v Návrhárovi formulárov systému Windows

        /// <summary>
        /// Metóda vyžaduje hodnotu na inicializáciu návrhára – neupravujte
        /// jej obsah v editore kódu.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            bConnect = new Button();
            panel1 = new Panel();
            label1 = new Label();
            comboBoxPorts = new ComboBox();
            bDisconnect = new Button();
            timerComCheck = new System.Windows.Forms.Timer(components);
            richTextBoxCom = new RichTextBox();
            serialPort1 = new System.IO.Ports.SerialPort(components);
            panel2 = new Panel();
            lStatus = new Label();
            label2 = new Label();
            label3 = new Label();
            tbAPN = new TextBox();
            label4 = new Label();
            tbUser = new TextBox();
            label5 = new Label();
            tbPSWD = new TextBox();
            bSend = new Button();
            groupBox1 = new GroupBox();
            bReadAPN = new Button();
            groupBox2 = new GroupBox();
            tbICCID = new TextBox();
            label9 = new Label();
            tbIMEI = new TextBox();
            label8 = new Label();
            tbNO = new TextBox();
            label7 = new Label();
            tbFW = new TextBox();
            label6 = new Label();
            groupBox3 = new GroupBox();
            groupBox4 = new GroupBox();
            GSM_StatusCheckBox = new CheckedListBox();
            groupBox5 = new GroupBox();
            GPS_StatusCheckBox = new CheckedListBox();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            this.SuspendLayout();
            //
            // Connect Button
            //
            bConnect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bConnect.Location = new Point(699, 11);
            bConnect.Name = "bConnect";
            bConnect.Size = new Size(86, 23);
            bConnect.TabIndex = 0;
            bConnect.Text = "Connect";
            bConnect.UseVisualStyleBackColor = true;
            bConnect.Click += bConnect_Click;
            //
            // Panel 1
            //
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(label1);
            panel1.Controls.Add(comboBoxPorts);
            panel1.Controls.Add(bDisconnect);
            panel1.Controls.Add(bConnect);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(906, 42);
            panel1.TabIndex = 1;
            //
            // Label
            //
            label1.AutoSize = true;
            label1.Location = new Point(9, 15);
            label1.Name = "label1";
            label1.Size = new Size(66, 15);
            label1.TabIndex = 3;
            label1.Text = "Serial port:";
            //
            // COM Port
            //
            comboBoxPorts.FormattingEnabled = true;
            comboBoxPorts.Location = new Point(82, 12);
            comboBoxPorts.Name = "comboBoxPorts";
            comboBoxPorts.Size = new Size(121, 21);
            comboBoxPorts.TabIndex = 2;
            //
            // Disconnect Button
            //
            bDisconnect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bDisconnect.Enabled = false;
            bDisconnect.Location = new Point(806, 11);
            bDisconnect.Name = "bDisconnect";
            bDisconnect.Size = new Size(87, 23);
            bDisconnect.TabIndex = 1;
            bDisconnect.Text = "Disconnect";
            bDisconnect.UseVisualStyleBackColor = true;
            bDisconnect.Click += bDisconnect_Click;
            //
            // Serial Port
            //
            serialPort1.BaudRate = 57600;
            serialPort1.Parity = Parity.Even;
            serialPort1.ReadTimeout = 500;
            serialPort1.WriteTimeout = 500;
            serialPort1.ErrorReceived += new SerialErrorReceivedEventHandler(serialPort1_ErrorReceived);
            serialPort1.DataReceived += new SerialDataReceivedEventHandler(SerialPort1_DataReceived);
            //
            // Timer
            //
            timerComCheck.Enabled = true;
            timerComCheck.Interval = 1000;
            timerComCheck.Tick += timerComCheck_Tick;
            //
            // Panel 2
            //
            panel2.BackColor = SystemColors.ControlLight;
            panel2.BorderStyle = BorderStyle.Fixed3D;
            panel2.Controls.Add(lStatus);
            panel2.Controls.Add(label2);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(0, 559);
            panel2.Name = "panel2";
            panel2.Size = new Size(906, 30);
            panel2.TabIndex = 3;
            //
            // Label Status
            //
            lStatus.AutoSize = true;
            lStatus.Location = new Point(62, 6);
            lStatus.Name = "lStatus";
            lStatus.Size = new Size(19, 15);
            lStatus.TabIndex = 5;
            lStatus.Text = "---";
            //
            // Label
            //
            label2.AutoSize = true;
            label2.Location = new Point(12, 6);
            label2.Name = "label2";
            label2.Size = new Size(44, 15);
            label2.TabIndex = 4;
            label2.Text = "Status:";
            //
            // Label
            //
            label3.AutoSize = true;
            label3.Location = new Point(78, 16);
            label3.Name = "label3";
            label3.Size = new Size(34, 15);
            label3.TabIndex = 4;
            label3.Text = "APN:";
            //
            // APN
            //
            tbAPN.Location = new Point(119, 13);
            tbAPN.MaxLength = 31;
            tbAPN.Name = "tbAPN";
            tbAPN.Size = new Size(137, 20);
            tbAPN.TabIndex = 5;
            //
            // Label
            //
            label4.AutoSize = true;
            label4.Location = new Point(76, 50);
            label4.Name = "label4";
            label4.Size = new Size(36, 15);
            label4.TabIndex = 6;
            label4.Text = "User:";
            //
            // User
            //
            tbUser.Location = new Point(119, 47);
            tbUser.MaxLength = 31;
            tbUser.Name = "tbUser";
            tbUser.Size = new Size(137, 20);
            tbUser.TabIndex = 7;
            //
            // Label
            //
            label5.AutoSize = true;
            label5.Location = new Point(48, 85);
            label5.Name = "label5";
            label5.Size = new Size(64, 15);
            label5.TabIndex = 8;
            label5.Text = "Password:";
            //
            // Password
            //
            tbPSWD.Location = new Point(119, 82);
            tbPSWD.MaxLength = 31;
            tbPSWD.Name = "tbPSWD";
            tbPSWD.Size = new Size(137, 20);
            tbPSWD.TabIndex = 9;
            //
            // Send Button
            //
            bSend.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bSend.Location = new Point(172, 122);
            bSend.Name = "bSend";
            bSend.Size = new Size(86, 23);
            bSend.TabIndex = 10;
            bSend.Text = "Send";
            bSend.UseVisualStyleBackColor = true;
            bSend.Click += bSend_Click;
            //
            // GroupBox1 - APN
            //
            groupBox1.Controls.Add(bReadAPN);
            groupBox1.Controls.Add(bSend);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(tbPSWD);
            groupBox1.Controls.Add(tbAPN);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(tbUser);
            groupBox1.Location = new Point(12, 179);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(264, 160);
            groupBox1.TabIndex = 11;
            groupBox1.TabStop = false;
            groupBox1.Text = "APN";
            //
            // Read Button
            //
            bReadAPN.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bReadAPN.Location = new Point(8, 122);
            bReadAPN.Name = "bReadAPN";
            bReadAPN.Size = new Size(86, 23);
            bReadAPN.TabIndex = 11;
            bReadAPN.Text = "Read";
            bReadAPN.UseVisualStyleBackColor = true;
            bReadAPN.Click += bReadAPN_Click;
            //
            // GroupBox2 - Information
            //
            groupBox2.Controls.Add(tbICCID);
            groupBox2.Controls.Add(label9);
            groupBox2.Controls.Add(tbIMEI);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(tbNO);
            groupBox2.Controls.Add(label7);
            groupBox2.Controls.Add(tbFW);
            groupBox2.Controls.Add(label6);
            groupBox2.Location = new Point(12, 48);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(264, 127);
            groupBox2.TabIndex = 12;
            groupBox2.TabStop = false;
            groupBox2.Text = "Information";
            //
            // ICCID
            //
            tbICCID.Location = new Point(119, 94);
            tbICCID.MaxLength = 31;
            tbICCID.Name = "tbICCID";
            tbICCID.ReadOnly = true;
            tbICCID.Size = new Size(137, 20);
            tbICCID.TabIndex = 12;
            //
            // Label
            //
            label9.AutoSize = true;
            label9.Location = new Point(65, 94);
            label9.Name = "label9";
            label9.Size = new Size(41, 15);
            label9.TabIndex = 11;
            label9.Text = "ICCID:";
            label9.TextAlign = ContentAlignment.MiddleRight;
            //
            // IMEI
            //
            tbIMEI.Location = new Point(119, 70);
            tbIMEI.MaxLength = 31;
            tbIMEI.Name = "tbIMEI";
            tbIMEI.ReadOnly = true;
            tbIMEI.Size = new Size(137, 20);
            tbIMEI.TabIndex = 10;
            //
            // Label
            //
            label8.AutoSize = true;
            label8.Location = new Point(71, 70);
            label8.Name = "label8";
            label8.Size = new Size(35, 15);
            label8.TabIndex = 9;
            label8.Text = "IMEI:";
            label8.TextAlign = ContentAlignment.MiddleRight;
            //
            // Serial number
            //
            tbNO.Location = new Point(119, 45);
            tbNO.MaxLength = 31;
            tbNO.Name = "tbNO";
            tbNO.ReadOnly = true;
            tbNO.Size = new Size(137, 20);
            tbNO.TabIndex = 8;
            //
            // Label
            //
            label7.AutoSize = true;
            label7.Location = new Point(18, 45);
            label7.Name = "label7";
            label7.Size = new Size(88, 15);
            label7.TabIndex = 7;
            label7.Text = "Serial number:";
            label7.TextAlign = ContentAlignment.MiddleRight;
            //
            // Firmware
            //
            tbFW.Location = new Point(119, 19);
            tbFW.MaxLength = 31;
            tbFW.Name = "tbFW";
            tbFW.ReadOnly = true;
            tbFW.Size = new Size(137, 20);
            tbFW.TabIndex = 6;
            //
            // Label
            //
            label6.AutoSize = true;
            label6.Location = new Point(48, 24);
            label6.Name = "label6";
            label6.Size = new Size(58, 15);
            label6.TabIndex = 5;
            label6.Text = "Firmawe:";
            label6.TextAlign = ContentAlignment.MiddleRight;
            //
            // GroupBox3 - RAW data
            //
            groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox3.Controls.Add(richTextBoxCom);
            groupBox3.Location = new Point(579, 48);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(315, 503);
            groupBox3.TabIndex = 13;
            groupBox3.TabStop = false;
            groupBox3.Text = "RAW data";
            //
            // RichText box
            //
            richTextBoxCom.Dock = DockStyle.Fill;
            richTextBoxCom.Location = new Point(3, 16);
            richTextBoxCom.Name = "richTextBoxCom";
            richTextBoxCom.Size = new Size(309, 484);
            richTextBoxCom.TabIndex = 2;
            richTextBoxCom.Text = "";
            richTextBoxCom.WordWrap = false;
            //
            // GroupBox4 - GSM Status
            //
            groupBox4.Controls.Add(GSM_StatusCheckBox);
            groupBox4.Location = new Point(283, 49);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(278, 504);
            groupBox4.TabIndex = 14;
            groupBox4.TabStop = false;
            groupBox4.Text = "GSM Status";
            //
            // Checked List Box
            //
            GSM_StatusCheckBox.BackColor = SystemColors.Control;
            GSM_StatusCheckBox.BorderStyle = BorderStyle.None;
            GSM_StatusCheckBox.Dock = DockStyle.Fill;
            GSM_StatusCheckBox.Enabled = false;
            GSM_StatusCheckBox.FormattingEnabled = true;
            GSM_StatusCheckBox.Items.AddRange(new object[] { "INF: GSM Initialization", "INF: GSM power", "ERR: SIM Fail / missing", "ERR: GSM commands", "ERR: SIM PIN", "ERR: Registration SIM", "ERR: Registration Data connection", "ERR: Open Data connection", "ERR: Data send", "ERR: Data read", "ERR: Low signal", "ERR: FTP connection", "INF: SIM Registration OK", "INF: Data connection OK", "INF: NTP sync", "INF: Wait for restart", "INF: SMS new", "INF: SMS req. send", "INF: SMS sended", "(not used)", "INF: SERVER Mode", "INF: Data connection opened", "INF: Req. data send", "INF: Data sending", "INF: Data sended", "INF: Data receiving", "INF: Data received", "INF: Data close", "INF: Data deactivate", "INF: FTP req. read", "INF: FTP reading", "INF: FTP connected" });
            GSM_StatusCheckBox.Location = new Point(3, 16);
            GSM_StatusCheckBox.Name = "GSM_StatusCheckBox";
            GSM_StatusCheckBox.Size = new Size(272, 485);
            GSM_StatusCheckBox.TabIndex = 2;
            //
            // GroupBox5 - GPS Status
            //
            groupBox5.Controls.Add(GPS_StatusCheckBox);
            groupBox5.Location = new Point(12, 346);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(265, 207);
            groupBox5.TabIndex = 15;
            groupBox5.TabStop = false;
            groupBox5.Text = "GPS Status";
            //
            // Checked List GPS
            //
            GPS_StatusCheckBox.BackColor = SystemColors.Control;
            GPS_StatusCheckBox.BorderStyle = BorderStyle.None;
            GPS_StatusCheckBox.Dock = DockStyle.Fill;
            GPS_StatusCheckBox.Enabled = false;
            GPS_StatusCheckBox.FormattingEnabled = true;
            GPS_StatusCheckBox.Items.AddRange(new object[] { "INF: GPS Initialization", "ERR: No connection", "ERR: Data fail", "ERR: No 1PPS", "INF:  1PPS OK" });
            GPS_StatusCheckBox.Location = new Point(3, 16);
            GPS_StatusCheckBox.Name = "GPS_StatusCheckBox";
            GPS_StatusCheckBox.Size = new Size(259, 188);
            GPS_StatusCheckBox.TabIndex = 3;
            //
            // Form1
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new Size(906, 589);
            Controls.Add(groupBox5);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(443, 420);
            Name = "Form1";
            Text = "BRIRAVAN Modem Config v.1.1.0 (2025-07-08 06:34)";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button bConnect;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxPorts;
        private System.Windows.Forms.Button bDisconnect;
        private System.Windows.Forms.Timer timerComCheck;
        private System.Windows.Forms.RichTextBox richTextBoxCom;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbAPN;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbUser;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbPSWD;
        private System.Windows.Forms.Button bSend;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button bReadAPN;
        private System.Windows.Forms.TextBox tbFW;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbNO;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbICCID;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbIMEI;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckedListBox GSM_StatusCheckBox;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckedListBox GPS_StatusCheckBox;
    }
}
