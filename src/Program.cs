/*
 * Starts the application with visual styles, GDI text rendering as default, and FormStatistics as
 * its main window.
 */
using System;
using System.Windows.Forms;

namespace Athena
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormStatistics());
        }
    }
}
