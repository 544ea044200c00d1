/*
 * Starts the Windows Forms app, setting visual styles and GDI text rendering before running
 * MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace iSN71xMRTUUtility
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new MainForm());
        }
    }
}
