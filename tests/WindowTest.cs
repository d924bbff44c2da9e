using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// There is one stand-in modem, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenroRex.Tests
{
    /// <summary>
    /// Opens the main window the way Program.Main does, and drives it as a user would.
    /// </summary>
    public abstract class WindowTest : IDisposable
    {
        protected readonly Form1 form;

        protected WindowTest()
        {
            Application.EnableVisualStyles();
            form = new Form1();
            form.Show();
        }

        protected T Get<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        protected string Status => Get<Label>("lStatus").Text;

        protected RichTextBox Raw => Get<RichTextBox>("richTextBoxCom");

        /// <summary>
        /// The commands in RAW data, in the order they were sent.
        /// </summary>
        protected string[] Commands()
        {
            return Raw.Lines.Where(l => l.StartsWith("0 INF") || l.StartsWith("399 ")).ToArray();
        }

        protected int ColorOf(string text)
        {
            Raw.Select(Raw.Text.IndexOf(text), text.Length);
            return Raw.SelectionColor.ToArgb();
        }

        protected int[] Checked(string name)
        {
            return Get<CheckedListBox>(name).CheckedIndices.Cast<int>().ToArray();
        }

        /// <summary>
        /// Pumps messages until the condition holds, or for the whole time when it never does.
        /// </summary>
        protected bool WaitFor(Func<bool> condition, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        protected void Connect(string port)
        {
            var ports = Get<ComboBox>("comboBoxPorts");
            Assert.True(WaitFor(() => ports.Items.Contains(port)));
            ports.SelectedItem = port;
            Get<Button>("bConnect").PerformClick();
            Assert.True(WaitFor(() => Status == "Connected"));
        }

        public virtual void Dispose()
        {
            Get<Button>("bDisconnect").PerformClick();
            form.Close();
            form.Dispose();
        }
    }
}
