/*
 * Drives the window against a second port, /dev/ttyUSB1, whose far end the test writes to through
 * socat, so it can send malformed or badly timed lines on demand. Each test instance starts its
 * own socat, connects the form to the linked pty and feeds text through Feed before checking the
 * window. Dispose disconnects and closes the form before ending socat.
 */
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace FenroRex.Tests
{
    /// <summary>
    /// Replies that the stand-in never gives, fed by the test through a second pseudo-terminal
    /// behind /dev/ttyUSB1.
    /// </summary>
    public class FeedTests : WindowTest
    {
        /// <summary>
        /// raw,echo=0 passes fed bytes through unchanged and sends nothing back, and the other end,
        /// -, is socat's own stdin and stdout, which the redirects turn into pipes.
        /// </summary>
        private readonly Process line = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=/dev/ttyUSB1 -")
        {
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        });

        private void Feed(string text)
        {
            // Line endings become CRLF, so "a\nb\n" arrives as "a\r\nb\r\n"; Flush sends it past
            // the writer's buffer at once.
            line.StandardInput.Write(text.Replace("\n", "\r\n"));
            line.StandardInput.Flush();
        }

        public override void Dispose()
        {
            base.Dispose();
            // socat removes its link when its input ends
            line.StandardInput.Close();
            // Waiting for the exit lets the link be gone before the next test starts its own socat
            // on the same path.
            line.WaitForExit();
        }

        [Fact]
        public void StatusThatIsNotHexShowsAnErrorForTwoTicks()
        {
            Connect("/dev/ttyUSB1");

            Feed("[GSM]\nstat=zz;0\n");
            Assert.True(WaitFor(() => Status.StartsWith("Error connection. Try turning the device off")));
            // The error must still be showing after 1.5 s and must clear within 3 s more.
            Assert.False(WaitFor(() => Status == "Connected", 1500));
            Assert.True(WaitFor(() => Status == "Connected", 3000));
        }

        [Fact]
        public void FirmwareIsTakenOnlyFromLinesOfFourTokens()
        {
            var serial = Get<TextBox>("tbNO");
            Connect("/dev/ttyUSB1");

            Feed("[FW]\nPS1.0 NO=5 IMEI=6 ICCID=7 x\n");
            // A field that must stay empty can't be awaited, so this wait runs its full 2 s.
            WaitFor(() => false, 2000);
            Assert.Equal("", serial.Text);

            // The section stays in force on the next line
            Feed("PS1.0 NO=5 IMEI=6 ICCID=7\n");
            Assert.True(WaitFor(() => serial.Text == "5"));
            Assert.Equal("PS1.0", Get<TextBox>("tbFW").Text);
        }

        [Fact]
        public void ApnValuesAreIgnoredWhileSendIsPending()
        {
            var apn = Get<TextBox>("tbAPN");
            Connect("/dev/ttyUSB1");
            // Send right after a command, so the pending send is taken a second later
            int sent = Commands().Length;
            Assert.True(WaitFor(() => Commands().Length > sent));
            WaitFor(() => false, 100);

            apn.Text = "typed";
            Get<Button>("bSend").PerformClick();
            Feed("[GSM&GPS]\napn=stale apnu=u apnp=p\n");
            WaitFor(() => false, 2500);
            Assert.Equal("typed", apn.Text);

            Feed("apn=fresh apnu=u apnp=p\n");
            Assert.True(WaitFor(() => apn.Text == "fresh"));
        }

        [Fact]
        public void StatusWordIsCutAtTheSemicolon()
        {
            Connect("/dev/ttyUSB1");

            // The GSM word 3003;1A is read only up to the semicolon, and 0x3003 sets bits 0, 1, 12
            // and 13; GPS is fed last, so its two checks mark the end of parsing.
            Feed("[GSM]\nstat=3003;1A\n[GPS]\nstat=11\n");
            Assert.True(WaitFor(() => Checked("GPS_StatusCheckBox").Length == 2));
            Assert.Equal(new[] { 0, 1, 12, 13 }, Checked("GSM_StatusCheckBox"));
            Assert.Equal(new[] { 0, 4 }, Checked("GPS_StatusCheckBox"));
            Assert.Equal("Connected", Status);
        }
    }
}
