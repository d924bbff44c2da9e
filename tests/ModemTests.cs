/*
 * Runs the window against the modem on /dev/ttyUSB0 and checks each job as a user sees it: the
 * port list, connecting and disconnecting, the polling cycle, the information and status fields,
 * the RAW data log, and reading and sending the APN. Every test gets a fresh form from WindowTest
 * and leaves it disconnected in Dispose. Results are read only from the controls and the log.
 */
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FenroRex.Tests
{
    /// <summary>
    /// The jobs, through the window and the stand-in modem behind /dev/ttyUSB0.
    /// </summary>
    public class ModemTests : WindowTest
    {
        [Fact]
        public void StartShowsDisconnectedAndThePorts()
        {
            // An unconditioned wait lets the form's startup run for 1.5 s before the initial state
            // is checked.
            WaitFor(() => false, 1500);

            Assert.Equal("Disconnected", Status);
            var ports = Get<ComboBox>("comboBoxPorts").Items.Cast<string>().ToArray();
            Assert.Equal(SerialPort.GetPortNames(), ports);
            Assert.Contains("/dev/ttyUSB0", ports);
        }

        [Fact]
        public void ConnectPollsUntilDisconnect()
        {
            Connect("/dev/ttyUSB0");
            Assert.False(Get<Button>("bConnect").Enabled);
            Assert.False(Get<ComboBox>("comboBoxPorts").Enabled);
            Assert.True(Get<Button>("bDisconnect").Enabled);

            // Polling walks INF1, INF2 and INF3 and then starts over at INF1, and the log shows
            // each sent command in red.
            Assert.True(WaitFor(() => Commands().Length >= 4, 6000));
            Assert.Equal(new[] { "0 INF1", "0 INF2", "0 INF3", "0 INF1" }, Commands().Take(4));
            Assert.Equal(Color.Red.ToArgb(), ColorOf("0 INF2"));

            Get<Button>("bDisconnect").PerformClick();
            Assert.True(WaitFor(() => Status == "Disconnected"));
            Assert.True(Get<Button>("bConnect").Enabled);
            Assert.True(Get<ComboBox>("comboBoxPorts").Enabled);
            Assert.False(Get<Button>("bDisconnect").Enabled);
            // An unchanged log length over 1.5 s shows that polling stopped after Disconnect.
            int length = Raw.TextLength;
            WaitFor(() => false, 1500);
            Assert.Equal(length, Raw.TextLength);

            // A port that closed on its own, as when the device is unplugged
            Connect("/dev/ttyUSB0");
            ((SerialPort)typeof(Form1).GetField("serialPort1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Close();
            // Disconnect must still restore the controls when the port has already been closed.
            Get<Button>("bDisconnect").PerformClick();
            Assert.True(Get<Button>("bConnect").Enabled);
            Assert.True(Get<ComboBox>("comboBoxPorts").Enabled);
        }

        [Fact]
        public void InformationShowsTheModemValues()
        {
            Connect("/dev/ttyUSB0");

            // All four values come from one firmware line, so once the ICCID is there the others
            // are too.
            Assert.True(WaitFor(() => Get<TextBox>("tbICCID").Text == "8942107700001234567"));
            Assert.Equal("PS2.4.1", Get<TextBox>("tbFW").Text);
            Assert.Equal("000417", Get<TextBox>("tbNO").Text);
            Assert.Equal("356938035643809", Get<TextBox>("tbIMEI").Text);
        }

        [Fact]
        public void StatusBitsCheckTheirItems()
        {
            Connect("/dev/ttyUSB0");

            // The stand-in reports 0x3003 for GSM and 0x11 for GPS
            Assert.True(WaitFor(() => Checked("GSM_StatusCheckBox").SequenceEqual(new[] { 0, 1, 12, 13 })));
            Assert.True(WaitFor(() => Checked("GPS_StatusCheckBox").SequenceEqual(new[] { 0, 4 })));
        }

        [Fact]
        public void RawDataLogsRepliesInBlue()
        {
            Connect("/dev/ttyUSB0");

            Assert.True(WaitFor(() => Raw.Lines.Contains("[GPS]"), 6000));
            var lines = Raw.Lines.ToList();
            // Each section header follows a blank line; a header that is missing or comes first
            // gives index -2 or -1, and the lookup throws.
            Assert.Equal("", lines[lines.IndexOf("[COM]") - 1]);
            Assert.Equal("", lines[lines.IndexOf("[GSM]") - 1]);
            Assert.Contains("port=5000", lines);
            Assert.DoesNotContain(lines, l => l.Contains("server"));
            // Replies are logged in blue, unlike the red commands.
            Assert.Equal(Color.Blue.ToArgb(), ColorOf("IMEI=356938035643809"));
        }

        [Fact]
        public void ReadFillsTheApnFieldsOncePerPress()
        {
            var apn = Get<TextBox>("tbAPN");
            Connect("/dev/ttyUSB0");
            // Right after Connect they fill by themselves
            Assert.True(WaitFor(() => apn.Text != ""));
            string modem = apn.Text;

            apn.Text = "edited";
            // 2.5 s of polling must leave the edit alone, because the fields fill only after
            // Connect or a Read press.
            WaitFor(() => false, 2500);
            Assert.Equal("edited", apn.Text);

            Get<Button>("bReadAPN").PerformClick();
            Assert.True(WaitFor(() => apn.Text == modem));
        }

        [Fact]
        public void SendStoresTheApnInTheModem()
        {
            var apn = Get<TextBox>("tbAPN");
            Connect("/dev/ttyUSB0");
            Assert.True(WaitFor(() => apn.Text != ""));

            apn.Text = "my apn";
            Get<TextBox>("tbUser").Text = "my user";
            Get<TextBox>("tbPSWD").Text = "my pass";
            Get<Button>("bSend").PerformClick();

            // Spaces are dropped from each field, so "my apn" is sent as myapn, and the command
            // ends with RESET=Y and a trailing space.
            Assert.True(WaitFor(() => Commands().Contains("399 apn=myapn apnu=myuser apnp=mypass RESET=Y ")));
            // Polling resumes at INF2, which reports the stored values
            Assert.True(WaitFor(() => Raw.Lines.Contains("apnp=mypass")));
            var commands = Commands();
            // The command right after the send is INF2, the poll whose reply carries the stored
            // values.
            Assert.Equal("0 INF2", commands[commands.ToList().IndexOf("399 apn=myapn apnu=myuser apnp=mypass RESET=Y ") + 1]);

            apn.Text = "";
            Get<Button>("bReadAPN").PerformClick();
            Assert.True(WaitFor(() => apn.Text == "myapn"));
            Assert.Equal("myuser", Get<TextBox>("tbUser").Text);
            Assert.Equal("mypass", Get<TextBox>("tbPSWD").Text);
        }
    }
}
