/*
 * Connects to a device over a serial port, polls it for status and shows the replies. After
 * Connect, a background send loop writes one request line per second, cycling INF1, INF2 and INF3,
 * and writes an APN command line once after Send. The receive handler runs on the serial port's
 * own thread, or on a polling thread under Mono. It splits each reply into section markers and
 * key=value tokens, and stores firmware, serial number, IMEI, ICCID, APN values and GSM and GPS
 * status bit masks in plain fields. A one-second UI timer copies those fields into the controls,
 * and the log box is updated only through BeginInvoke.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace FenroRex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes the periodic requests; a new thread is created on each Connect and is stopped by
        /// clearing keepSending.
        /// </summary>
        private Thread sendThread;
        private bool keepSending = false;
        /// <summary>
        /// Port names seen at the last refresh. It starts empty, so the first timer tick that finds
        /// any port fills the combo box, because the constructor does not.
        /// </summary>
        private string[] lastPorts = new string[0];

        /// <summary>
        /// Set to 2 by any receive or port error and lowered by one per timer tick, so the error
        /// text stays for about two ticks after the last error.
        /// </summary>
        private int ComPortError;                 // 0 = connection ok, > 0 = connection error
        /// <summary>
        /// Bit i set means item i of the matching checked list box is checked; the receive handler
        /// writes it and the timer reads it.
        /// </summary>
        private UInt32 GPS_status;
        private UInt32 GSM_status;

        /// <summary>
        /// Request step: 1 and 2 send INF2 and INF3, 100 sends the APN line, and any other value
        /// sends INF1 and resets the step to 1.
        /// </summary>
        private int Txcycle;
        private string TxComBuff = "";
        /// <summary>
        /// Section that the following tokens belong to, kept across lines until another marker
        /// arrives: 1 info, 2 APN, 3 GSM, 4 GPS, -1 ignored.
        /// </summary>
        private int RxComDataType = -1;

        /// <summary>
        /// Set by Send; the send loop turns it into step 100 and clears it, and while it is set the
        /// receive handler ignores incoming APN values.
        /// </summary>
        private bool TxAPN;
        /// <summary>
        /// While true, the timer copies the next non-empty received APN into the text boxes once;
        /// it starts true so the first values after connecting fill them.
        /// </summary>
        private bool RxAPN = true;

        private string r_apn = "";
        private string r_apnu = "";
        private string r_apnp = "";

        /// <summary>
        /// Values queued by Send for the APN command, already stripped of spaces and line breaks.
        /// </summary>
        private string t_apn = "";
        private string t_apnu = "";
        private string t_apnp = "";

        /// <summary>
        /// Device information filled by the receive handler and shown by the timer.
        /// </summary>
        private string NO = "";
        private string FW  = "";
        private string IMEI = "";
        private string ICCID = "";

        public Form1()
        {
            InitializeComponent();
        }

        private void LoadSerialPorts()
        {
            string[] ports = SerialPort.GetPortNames();
            comboBoxPorts.Items.Clear();
            comboBoxPorts.Items.AddRange(ports);
            if (ports.Length > 0)
                comboBoxPorts.SelectedIndex = 0;

            lastPorts = ports;
        }

        /// <summary>
        /// Runs on the UI thread once per second and is the only place that moves the receive
        /// handler's fields into the controls.
        /// </summary>
        private void timerComCheck_Tick(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {
                lStatus.Text = "Disconnected";
                ComPortError = 0;

                // Kontrola, či sa zmenil zoznam portov
                var currentPorts = SerialPort.GetPortNames();
                // SequenceEqual also compares order, so a reordered list triggers a reload too,
                // which resets the selection to the first port.
                if (!lastPorts.SequenceEqual(currentPorts))
                    LoadSerialPorts();
            }
            else
            {
                // While the error count runs down nothing is copied, so the boxes keep their last
                // shown values.
                if (ComPortError > 0)
                {
                    ComPortError--;
                    lStatus.Text = "Error connection. Try turning the device off and on from the power supply.";
                }
                else
                {
                    lStatus.Text = "Connected";

                    tbFW.Text = FW;
                    tbNO.Text = NO;
                    tbIMEI.Text = IMEI;
                    tbICCID.Text = ICCID;

                    // Bit i maps to item i: GSM_status 0x1A has bits 1, 3 and 4 set, so GSM power,
                    // GSM commands and SIM PIN are checked and the rest are cleared.
                    for (int i = 0; i < GSM_StatusCheckBox.Items.Count; i++)
                    {
                        if ((GSM_status & (1 << i)) > 0)
                            GSM_StatusCheckBox.SetItemCheckState(i, CheckState.Checked);
                        else
                            GSM_StatusCheckBox.SetItemCheckState(i, CheckState.Unchecked);
                    }
                    GSM_StatusCheckBox.Refresh();

                    for (int i = 0; i < GPS_StatusCheckBox.Items.Count; i++)
                    {
                        if ((GPS_status & (1 << i)) > 0)
                            GPS_StatusCheckBox.SetItemCheckState(i, CheckState.Checked);
                        else
                            GPS_StatusCheckBox.SetItemCheckState(i, CheckState.Unchecked);
                    }
                    GPS_StatusCheckBox.Refresh();

                    if(RxAPN)
                    {
                        if(r_apn.Length>0)
                        {
                            tbAPN.Text = r_apn;
                            tbUser.Text = r_apnu;
                            tbPSWD.Text = r_apnp;

                            // Clearing the flag after one copy stops later ticks from overwriting
                            // what the user types.
                            RxAPN = false;
                        }
                    }
                }
            }
        }

        private void bConnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (serialPort1.IsOpen)
                    serialPort1.Close();

                // With no port listed SelectedItem is null, so the exception goes to the message
                // box and the buttons stay unchanged.
                serialPort1.PortName = comboBoxPorts.SelectedItem.ToString();
                serialPort1.BaudRate = 57600;
                serialPort1.DataBits = 8;
                serialPort1.Parity = Parity.Even;
                serialPort1.StopBits = StopBits.One;
                serialPort1.Open();

                // Must be true before Start, because the loop exits as soon as it reads false.
                keepSending = true;
                sendThread = new Thread(SendLoop)
                {
                    IsBackground = true
                };
                sendThread.Start();

                // Mono never raises DataReceived, so a thread calls the handler there instead.
                if (Type.GetType("Mono.Runtime") != null)
                    new Thread(ReceiveLoop) { IsBackground = true }.Start();

                bConnect.Enabled = false;
                bDisconnect.Enabled = true;
                comboBoxPorts.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("COM port open error: " + ex.Message);
            }
        }

        private void bDisconnect_Click(object sender, EventArgs e)
        {
            // The send loop reads this only after its one-second sleep, so the 500 ms join can
            // time out and fall back to Abort.
            keepSending = false;

            if (sendThread != null && sendThread.IsAlive)
            {
                if (!sendThread.Join(500)) // Počkaj max 500ms, potom thread aj tak skončí
                    sendThread.Abort();
            }

            try
            {
                // Closing the port also ends ReceiveLoop, whose loop tests IsOpen.
                if (serialPort1 != null && serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("COM port close error: " + ex.Message);
            }

            // Also when the port closed on its own or Close failed, so the user can reconnect
            bConnect.Enabled = true;
            bDisconnect.Enabled = false;
            comboBoxPorts.Enabled = true;
        }

        /// <summary>
        /// Called from the send thread and the receive thread. BeginInvoke queues the body for the
        /// UI thread and does not wait, so a Close on the UI thread cannot deadlock with the caller.
        /// </summary>
        private void AppendColoredText(string text, Color color)
        {
            // BeginInvoke pre zabezpečenie thread-safe operácie
            richTextBoxCom.BeginInvoke(new Action(() =>
            {
                // Colors only the new text: with 10 characters present and 8 appended, characters
                // 10 to 17 are selected and colored, and then the caret moves to the end.
                int start = richTextBoxCom.TextLength;
                richTextBoxCom.AppendText(text);

                int end = richTextBoxCom.TextLength;
                richTextBoxCom.Select(start, end - start);
                richTextBoxCom.SelectionColor = color;
                richTextBoxCom.SelectionLength = 0; // Zruší výber
                richTextBoxCom.SelectionStart = richTextBoxCom.TextLength;
                richTextBoxCom.ScrollToCaret(); // Scrollne späť na koniec
            }));
        }

        /// <summary>
        /// Sends one request per second while the port is open; while it is closed the loop only
        /// sleeps and checks again.
        /// </summary>
        private void SendLoop()
        {
            try
            {
                while (keepSending)
                {
                    // Odoslanie z COM portu
                    if (serialPort1.IsOpen)
                    {
                        switch(Txcycle)
                        {
                            case 1: 
                                    TxComBuff = "0 INF2\r\n";
                                    Txcycle++;
                                    break;

                            case 2: 
                                    TxComBuff = "0 INF3\r\n";
                                    Txcycle++;
                                    break;

                          // Example: APN internet with an empty user and password gives "399
                          // apn=internet apnu= apnp= RESET=Y " plus CR LF; the cycle then resumes
                          // at INF2.
                          case 100: 
                                    TxComBuff = "399 apn=" + t_apn + " apnu=" + t_apnu + " apnp=" + t_apnp + " RESET=Y \r\n";

                                    Txcycle = 1;
                                    break;

                            default: 
                                    TxComBuff = "0 INF1\r\n";

                                    Txcycle = 1;
                                    break;
                        }

                        // Logged before the write, so a request that fails to write still appears
                        // in red.
                        AppendColoredText("\r\n" + TxComBuff, Color.Red);

                        // Odoslanie požiadavky CMD=INF
                        serialPort1.Write(TxComBuff);

                        // Checked after the write, so the APN line goes out on the next one-second
                        // pass.
                        if(TxAPN)
                        {
                            Txcycle = 100;
                            TxAPN = false;
                        }
                    }

                    Thread.Sleep(1000);
                }
            }
            catch (ThreadAbortException)
            {
                // Nepotrebujeme zvlášť riešenie, thread je abortovaný
                return;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a write timeout after 500 ms, ends the loop; only
                // Disconnect followed by Connect starts sending again.
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show("Chyba v odosielacom vláknu: " + ex.Message);

                }));
            }
        }

        /// <summary>
        /// Reads one line per call, splits it on spaces, and treats each token either as a section
        /// marker or as a key=value pair for the current section.
        /// </summary>
        private void SerialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string[] RxComBuff;
            try
            {
                // ReadLine waits for a newline up to the 500 ms read timeout; a timeout, like any
                // parse error below, sets ComPortError to 2 and drops the rest of the line.
                RxComBuff = serialPort1.ReadLine().TrimEnd('\r').Split(' ');
                // Rozdelenie príchodzej spravy na podretazce
                foreach (string str in RxComBuff)         // Rozdelenie podla ' '
                {
                    // Tokens containing server are parsed but not logged; each '[' starts a new
                    // log line, so section headers begin on their own line.
                    if (!str.Contains("server"))
                    {
                        string s = str.Replace("[", "\r\n[");

                        AppendColoredText(s + "\r\n", Color.Blue);
                    }

                    // Musíme rozdeliť podretazce vytvorené pri Split(' ')
                    string[] splitstr = str.Split('=');

                    // A marker token only switches the section and is not parsed as a value.
                    if (str.Contains("[FW]"))
                        RxComDataType = 1;
                    else if (str.Contains("[GSM&GPS]"))
                        RxComDataType = 2;
                    else if (str.Contains("[GSM]"))
                        RxComDataType = 3;
                    else if (str.Contains("[COM]"))
                        RxComDataType = -1;
                    else if (str.Contains("[TKT]"))
                        RxComDataType = -1;
                    else if (str.Contains("[GPS]"))
                        RxComDataType = 4;
                    else
                    {
                        if (RxComDataType == 1)
                        {
                            // Info values are taken only from lines that split into exactly four
                            // tokens.
                            if (RxComBuff.Length != 4)
                                continue;

                            // A bare token starting with PS is taken as the firmware string.
                            if ((splitstr.Length == 1) && (splitstr[0][0] == 'P') && (splitstr[0][1] == 'S'))
                            {
                                FW = splitstr[0];
                                continue;
                            }

                            switch (splitstr[0])
                            {
                                case "NO":
                                    NO = splitstr[1];
                                    break;
                                case "IMEI":
                                    IMEI = splitstr[1];
                                    break;
                                case "ICCID":
                                    ICCID = splitstr[1];
                                    break;
                            }
                            continue;
                        }

                        if (RxComDataType == 2)
                        {
                            // A value containing '=' splits into more than two parts, so that pair
                            // is skipped.
                            if (splitstr.Length != 2 || TxAPN)
                                continue;

                            switch (splitstr[0])
                            {
                                case "apn":
                                    r_apn = splitstr[1];
                                    break;
                                case "apnu":
                                    r_apnu = splitstr[1];
                                    break;
                                case "apnp":
                                    r_apnp = splitstr[1];
                                    break;
                            }

                            continue;
                        }

                        if (RxComDataType == 3)
                        {
                            // Example: stat=1A;x keeps 1A, which is parsed as hex to 26.
                            if ((splitstr.Length == 2) && (splitstr[0] == "stat"))
                            {
                                string result = splitstr[1];

                                // Ak chceme odstrániť všetko za bodkočiarkou ';'
                                int semicolonIndex = result.IndexOf(';');
                                if (semicolonIndex != -1)
                                {
                                    result = result.Substring(0, semicolonIndex);
                                }
                                GSM_status = Convert.ToUInt32(result, 16);
                            }
                        }

                        if (RxComDataType == 4)
                        {
                            if ((splitstr.Length == 2) && (splitstr[0] == "stat"))
                            {
                                string result = splitstr[1];

                                // Ak chceme odstrániť všetko za bodkočiarkou ';'
                                int semicolonIndex = result.IndexOf(';');
                                if (semicolonIndex != -1)
                                {
                                    result = result.Substring(0, semicolonIndex);
                                }
                                GPS_status = Convert.ToUInt32(result, 16);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Same value as ErrorReceived sets, which gives two ticks of error status.
                ComPortError = 2;
            }
        }

        /// <summary>
        /// Calls the receive handler whenever bytes are waiting, for as long as the port is open.
        /// </summary>
        private void ReceiveLoop()
        {
            try
            {
                while (serialPort1.IsOpen)
                {
                    // Passes null event args, which the handler does not use, and sleeps 10 ms
                    // between checks when no bytes are waiting.
                    if (serialPort1.BytesToRead > 0)
                        SerialPort1_DataReceived(serialPort1, null);
                    else
                        Thread.Sleep(10);
                }
            }
            catch (Exception)
            {
                // The port was closed during a read
            }
        }

        private void serialPort1_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            ComPortError = 2;
        }

        private void bReadAPN_Click(object sender, EventArgs e)
        {
            // The timer copies the latest stored values on its next tick, so values received
            // earlier appear at once without a fresh reply.
            RxAPN = true;
        }

        private void bSend_Click(object sender, EventArgs e)
        {
            t_apn = CleanParam(tbAPN.Text);
            t_apnu = CleanParam(tbUser.Text); 
            t_apnp = CleanParam(tbPSWD.Text); 
            // Set last, after the values are stored, because the send loop may read them on its
            // next pass.
            TxAPN = true;
        }

        private static string CleanParam(string value)
        {
            // Spaces would split a value into separate tokens of the space-delimited command, and
            // CR or LF would end the line early, so all are removed: "my apn" becomes "myapn".
            return value.Replace(" ", "").Replace("\r", "").Replace("\n", "");
        }
    }
}
