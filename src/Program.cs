/*
 * Starts the application with visual styles and runs the main form on a single-threaded apartment
 * UI thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace FenroRex
{
    static class Program
    {
        /// <summary>
        /// Hlavný vstupný bod pre aplikáciu.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
