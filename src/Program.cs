using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace SerialTransfer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new Entrance().ShowDialog();
            Application.Run(new MainForm());
        }
    }
}
