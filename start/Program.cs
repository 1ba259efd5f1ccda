/*
 * Starts the program by running MainForm on an STA thread, which WinForms requires.
 */
using System;
using System.Windows.Forms;

namespace IXVOTEC.TELVOZO.Start
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
