/*
 * Starts the Windows Forms message loop on an STA thread with visual styles enabled, and shows the
 * settings form as the main window.
 */
using System;
using System.Windows.Forms;

namespace GarreVex
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormEinstellungen());
        }
    }
}
