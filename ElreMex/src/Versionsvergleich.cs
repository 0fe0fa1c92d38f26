/*
 * Drives one update in four steps. IstUpdateNotwendig fetches the server's version file and
 * decides whether the local version differs. HoleUpdate downloads that version's files into a temp
 * folder, KopiereDownload moves them into the program folder with backups, and SchreibeVersion
 * records the number. The calls must come in this order, since each relies on NeueVersion,
 * m_LokalerPfad or the temp path set earlier.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace ElreMex
{
    public class Versionsvergleich
    {
        #region members

        readonly string m_ProgrammName;
        readonly string m_AktuelleVersion;

        string m_TempVerzeichnis;
        string m_LokalerPfad;

        /// <summary>
        /// Account and fallback host for every Ftp instance created here; an FtpHost app setting
        /// takes precedence over the host.
        /// </summary>
        private const string FTPUSERNAME = "ftp_user@updates.example";
        private const string FTPPASSWORD = "<FTP_PASSWORD>";
        private const string FTPHOST = "ftp.strato.com";

        #endregion members

        #region public props

        public string NeueVersion { get; private set; }

        #endregion public props

        #region constructors

        public Versionsvergleich(string i_ProgrammName, string i_Version)
        {
            m_ProgrammName = i_ProgrammName;
            m_AktuelleVersion = i_Version;
            m_TempVerzeichnis = Path.GetTempPath();
        }
        /// <summary>
        /// If no local version file exists, m_AktuelleVersion is null.
        /// </summary>
        public Versionsvergleich(string i_ProgrammName)
        {
            m_ProgrammName = i_ProgrammName;
            m_TempVerzeichnis = Path.GetTempPath();
            var pVersion = new Version(m_ProgrammName);
            m_AktuelleVersion = pVersion.VersionsNummer;
        }

        #endregion constructors

        #region public methods

        public bool IstUpdateNotwendig()
        {
            // Versioninformationen holen
            var pVersionFrame = new Version(m_ProgrammName, m_AktuelleVersion);
            m_LokalerPfad = pVersionFrame.LokalerPfad;

            // These settings make Download fetch the server's version file into the startup folder
            // under the "s" name that MussUpDate reads.
            var ftp = new Ftp(ConfigurationManager.AppSettings["FtpHost"] ?? FTPHOST, FTPPASSWORD, FTPUSERNAME, true)
            {
                Dateiname = pVersionFrame.DateiName,
                PfadLokal = pVersionFrame.LokalerPfad,
                PfadServer = "."
            };

            if (DownloadZuTun.Ok == ftp.Download())
            {
                // The first access compares and caches; VersionsNummer then holds the server's
                // number.
                if (pVersionFrame.MussUpDate)
                {
                    NeueVersion = pVersionFrame.VersionsNummer;

                }
            }

            // Returns the cached result; if the download failed, MussUpDate tries the file itself
            // and reports false when it cannot read it.
            return pVersionFrame.MussUpDate;
        }

        public void SchreibeVersion(bool i_NeueVersion)
        {
            if (string.IsNullOrWhiteSpace(m_ProgrammName))
                throw new Exception("Der Programmname ist nicht gesetzt, die Versionsdatei kann nicht geschrieben werden");
            var version = i_NeueVersion ? new Version(m_ProgrammName, NeueVersion) : new Version(m_ProgrammName, m_AktuelleVersion);
            version.Serialize();
        }

        public DownloadZuTun HoleUpdate()
        {
            // Example: temp plus "Prog" and "1.2" gives <temp>\Prog\1.2. NeueVersion must be set,
            // and a second call would nest the path again.
            m_TempVerzeichnis = Path.Combine(m_TempVerzeichnis, m_ProgrammName, NeueVersion);
            if (Directory.Exists(m_TempVerzeichnis))
            {
                Directory.Delete(m_TempVerzeichnis, true);
            }
            Directory.CreateDirectory(m_TempVerzeichnis);

            var ftp = new Ftp(ConfigurationManager.AppSettings["FtpHost"] ?? FTPHOST, FTPPASSWORD, FTPUSERNAME, true)
            {
                PfadLokal = m_TempVerzeichnis,
                PfadServer = Path.Combine(m_ProgrammName, NeueVersion)
            };


            return ftp.DownloadInhaltVerzeichnis();
        }

        /// <summary>
        /// Copies each top-level temp file into the program folder, saving any file it replaces
        /// into a backups subfolder. Returns false when the temp folder is unknown or missing, and
        /// copy errors propagate.
        /// </summary>
        public bool KopiereDownload()
        {
            if (string.IsNullOrWhiteSpace(m_TempVerzeichnis))
                return false;
            if (!Directory.Exists(m_TempVerzeichnis))
                return false;
            try
            {
                string[] files = Directory.GetFiles(m_TempVerzeichnis);
                string sBackupVz = Path.Combine(m_LokalerPfad, "backups");
                if (!Directory.Exists(sBackupVz))
                {
                    Directory.CreateDirectory(sBackupVz);
                }
                for (int i = 0; i < files.Length; i++)
                {
                    try
                    {
                        string sFile = Path.GetFileName(files[i]);
                        if (sFile == null)
                            continue;
                       
                        string sAlteDatei = Path.Combine(m_LokalerPfad, sFile);
                        
                        string sBackupDatei = Path.Combine(sBackupVz, sFile);
                        if (File.Exists(sAlteDatei))
                        {
                            File.Copy(sAlteDatei, sBackupDatei, true);
                        }
                        File.Copy(files[i], sAlteDatei, true);
                        // Deleting each copied temp file lets the check below remove the folder
                        // only when every file was moved.
                        File.Delete(files[i]);
                    }
                    catch (Exception exp)
                    {
                        throw exp;
                    }
                }
                files = Directory.GetFiles(m_TempVerzeichnis);
                if (files.Length == 0)
                {
                    Directory.Delete(m_TempVerzeichnis);
                }
            }
            catch
            {
                throw;
            }
            return true;
        }
        #endregion public methods
    }
}
