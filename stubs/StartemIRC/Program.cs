// Stand-in for StartemIRC.exe, the client starter that GarreVex launches after a save; the real
// program is not part of this code. It only notes each start in StartemIRC.log beside itself.
using System;
using System.IO;

namespace StartemIRC
{
    static class Program
    {
        static void Main()
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StartemIRC.log"), "gestartet" + Environment.NewLine);
        }
    }
}
