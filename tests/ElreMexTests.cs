/*
 * Runs ElreMex.exe and the Ftp class against a real FTP server that pyftpdlib starts on a free
 * local port. xUnit builds one FtpServer for all tests of ElreMexTests and disposes it after them,
 * so both tests share its folder. The ElreMex test uses the root and an ElreMex subfolder, and the
 * Ftp test uses Ablage, so they do not overlap. The ElreMex test runs the program three times
 * against one copied folder, and each run builds on what the run before left behind.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using ElreMex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The update server: pyftpdlib on a free port of this machine, with the user and password
    /// that Versionsvergleich logs in with.
    /// </summary>
    public sealed class FtpServer : IDisposable
    {
        public const string BENUTZER = "ftp_user@updates.example";
        public const string PASSWORT = "<FTP_PASSWORD>";
        /// <summary>
        /// A field initializer runs before the constructor body, so this folder exists when the
        /// server process is told to serve it.
        /// </summary>
        public readonly string Verzeichnis = NeuerOrdner();
        public readonly string Host;
        readonly Process m_Prozess;

        public FtpServer()
        {
            // Port 0 lets the system pick a free port; the listener is stopped again so that
            // python can bind the same port.
            var lListener = new TcpListener(IPAddress.Loopback, 0);
            lListener.Start();
            int lPort = ((IPEndPoint)lListener.LocalEndpoint).Port;
            lListener.Stop();
            Host = "127.0.0.1:" + lPort;
            // The -w flag gives write permission, which NeuesVerzeichnisAnlegen and Upload need.
            // The folder is quoted so a temp path with spaces stays one argument.
            m_Prozess = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                $"-m pyftpdlib -i 127.0.0.1 -p {lPort} -d \"{Verzeichnis}\" -u {BENUTZER} -P \"{PASSWORT}\" -w") { UseShellExecute = false });
            // Waits for the server by trying to connect up to 100 times, 100 ms apart (about ten
            // seconds). The first accepted connection returns from the constructor.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", lPort)) return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public static string NeuerOrdner()
        {
            // Used for the server root and for each test's local folders, so every run starts with
            // an empty directory.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        public void Dispose()
        {
            // The server is stopped first, then its folder is removed recursively together with
            // everything uploaded into it.
            m_Prozess.Kill();
            Directory.Delete(Verzeichnis, true);
        }
    }

    public class ElreMexTests : IClassFixture<FtpServer>
    {
        readonly FtpServer m_Server;

        public ElreMexTests(FtpServer i_Server)
        {
            m_Server = i_Server;
        }

        /// <summary>
        /// Runs ElreMex.exe from the given folder and waits up to 30 s. On a timeout it kills the
        /// process before failing the assertion, so no process is left running. Otherwise it
        /// returns the exit code.
        /// </summary>
        static int Starte(string i_Ordner, string i_Argumente)
        {
            using (var lProzess = Process.Start(new ProcessStartInfo(Path.Combine(i_Ordner, "ElreMex.exe"), i_Argumente) { UseShellExecute = false }))
            {
                bool lBeendet = lProzess.WaitForExit(30000);
                if (!lBeendet) lProzess.Kill();
                Assert.True(lBeendet);
                return lProzess.ExitCode;
            }
        }

        [Fact]
        public void ElreMex_HoltNeueVersionVomServer()
        {
            // The test output's ElreMex.verx is the 1.0 baseline. The server copy is the same text
            // with ">1.0<" turned into ">2.0<", so the version number is the only difference.
            string lVersion = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ElreMex.verx"));
            File.WriteAllText(Path.Combine(m_Server.Verzeichnis, "ElreMex.verx"), lVersion.Replace(">1.0<", ">2.0<"));
            // The files of version 2.0 sit on the server under ElreMex/2.0.
            string lNeu = Directory.CreateDirectory(Path.Combine(m_Server.Verzeichnis, "ElreMex", "2.0")).FullName;
            File.WriteAllText(Path.Combine(lNeu, "Alt.txt"), "Alt 2.0");
            File.WriteAllText(Path.Combine(lNeu, "Neu.txt"), "Neu 2.0");

            // Directory.GetFiles copies only the top-level files into a fresh folder, so the
            // update never touches the test's own output folder.
            string lProgramm = FtpServer.NeuerOrdner();
            foreach (string lDatei in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(lDatei, Path.Combine(lProgramm, Path.GetFileName(lDatei)));
            // Locally Alt.txt exists at 1.0 and Neu.txt does not exist yet.
            File.WriteAllText(Path.Combine(lProgramm, "Alt.txt"), "Alt 1.0");
            string lConfigPfad = Path.Combine(lProgramm, "ElreMex.exe.config");
            var lConfig = XDocument.Load(lConfigPfad);
            lConfig.Descendants("add").Single(e => (string)e.Attribute("key") == "FtpHost").SetAttributeValue("value", m_Server.Host);
            lConfig.Save(lConfigPfad);
            string lVerx = Path.Combine(lProgramm, "ElreMex.verx");

            // Without an argument the program exits with 0 and leaves the local version at 1.0.
            Assert.Equal(0, Starte(lProgramm, ""));
            Assert.Contains(">1.0<", File.ReadAllText(lVerx));

            // With the argument ElreMex the program fetches 2.0. Alt.txt is replaced, its old
            // content moves to backups, Neu.txt is added, and the version file says 2.0.
            Assert.Equal(0, Starte(lProgramm, "ElreMex"));
            Assert.Equal("Alt 2.0", File.ReadAllText(Path.Combine(lProgramm, "Alt.txt")));
            Assert.Equal("Neu 2.0", File.ReadAllText(Path.Combine(lProgramm, "Neu.txt")));
            Assert.Equal("Alt 1.0", File.ReadAllText(Path.Combine(lProgramm, "backups", "Alt.txt")));
            Assert.Contains(">2.0<", File.ReadAllText(lVerx));

            // The versions are now equal, so a third run must keep the locally changed Neu.txt.
            File.WriteAllText(Path.Combine(lProgramm, "Neu.txt"), "Lokal");
            Assert.Equal(0, Starte(lProgramm, "ElreMex"));
            Assert.Equal("Lokal", File.ReadAllText(Path.Combine(lProgramm, "Neu.txt")));
            Assert.Contains(">2.0<", File.ReadAllText(lVerx));
            Directory.Delete(lProgramm, true);
        }

        [Fact]
        public void Ftp_LegtAnLaedtHochUndHerunter()
        {
            string lLokal = FtpServer.NeuerOrdner();
            File.WriteAllText(Path.Combine(lLokal, "Datei.txt"), "Inhalt");
            var lFtp = new Ftp(m_Server.Host, FtpServer.PASSWORT, FtpServer.BENUTZER, false)
            {
                PfadServer = "Ablage",
                PfadLokal = lLokal,
                Dateiname = "Datei.txt"
            };

            // Creates PfadServer on the server, then uploads PfadLokal/Dateiname into it; the
            // result is read straight from the server's disk.
            Assert.True(lFtp.NeuesVerzeichnisAnlegen());
            Assert.True(lFtp.Upload());
            Assert.Equal("Inhalt", File.ReadAllText(Path.Combine(m_Server.Verzeichnis, "Ablage", "Datei.txt")));

            // A download that cannot be stored is fetched again by the next call.
            lFtp.PfadLokal = Path.Combine(lLokal, "Fehlt");
            // The local folder "Fehlt" does not exist, so the file cannot be stored.
            Assert.Equal(DownloadZuTun.Fehler, lFtp.Download());
            lFtp.PfadLokal = lLokal;
            // A longer local file is replaced by exactly the server's bytes.
            File.WriteAllText(Path.Combine(lLokal, "Datei.txts"), "Alter längerer Inhalt");
            // These asserts expect Download to store into Datei.txts in PfadLokal, replacing its
            // longer content.
            Assert.Equal(DownloadZuTun.Ok, lFtp.Download());
            Assert.Equal("Inhalt", File.ReadAllText(Path.Combine(lLokal, "Datei.txts")));
            // The content is unchanged, so a repeated Download reports DateiIdentisch.
            Assert.Equal(DownloadZuTun.DateiIdentisch, lFtp.Download());

            File.WriteAllText(Path.Combine(lLokal, "Datei.txt"), "Alter längerer Inhalt");
            // DownloadInhaltVerzeichnis writes over Datei.txt itself.
            Assert.Equal(DownloadZuTun.Ok, lFtp.DownloadInhaltVerzeichnis());
            Assert.Equal("Inhalt", File.ReadAllText(Path.Combine(lLokal, "Datei.txt")));

            lFtp.Dateiname = "Fehlt.txt";
            // A name that does not exist on the server yields Fehler.
            Assert.Equal(DownloadZuTun.Fehler, lFtp.Download());
            Directory.Delete(lLokal, true);
        }
    }
}
