/*
 * Writes values into a fresh temporary ini file through IniDatei and reads them back. The fourth
 * write differs from the third only in letter case, and the read returns the fourth value, so
 * section and key names are matched without regard to case. A key missing from its section, or a
 * missing section, reads as an empty string.
 */
using System.IO;
using GarreVex;
using Xunit;

namespace Tests
{
    public class IniDateiTests
    {
        [Fact]
        public void IniWriteValue_SchreibtWasIniReadValueLiest()
        {
            string lPfad = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            var lIni = new IniDatei(lPfad);
            try
            {
                lIni.IniWriteValue("Benutzer", "Nickname", "anni");
                lIni.IniWriteValue("Pfade", "Netskat", "/opt/Netskat");
                lIni.IniWriteValue("Benutzer", "Kennwort", "alt");
                lIni.IniWriteValue("benutzer", "kennwort", "neu");

                Assert.Equal("anni", lIni.IniReadValue("Benutzer", "Nickname"));
                Assert.Equal("neu", lIni.IniReadValue("Benutzer", "Kennwort"));
                Assert.Equal("/opt/Netskat", lIni.IniReadValue("Pfade", "Netskat"));
                Assert.Equal("", lIni.IniReadValue("Pfade", "Nickname"));
                Assert.Equal("", lIni.IniReadValue("Fehlt", "Nickname"));
            }
            finally
            {
                File.Delete(lPfad);
            }
        }
    }
}
