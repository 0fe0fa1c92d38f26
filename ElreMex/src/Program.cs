/*
 * Treats each command-line argument as a program name and runs the update check for each one in
 * turn; without arguments it does nothing.
 */
using System;
using System.Windows.Forms;
using ElreMex.Properties;

namespace ElreMex
{
    internal static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length == 0)
                return;
            foreach (string arg in args)
            {
                Update.PruefeUndMacheUpdate(arg);
            }
        }
    }
}
