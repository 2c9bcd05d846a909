/*
 * Starts the message loop on a new MainForm.
 */
using System;
using System.Windows.Forms;

namespace Lab02
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
