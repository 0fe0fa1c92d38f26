using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Windows.Forms;
using ElreMex.Properties;

namespace ElreMex
{
    public class Ftp
    {
        #region members

        /// <summary>
        /// Path.Combine on Windows joins with BACKSLASH, so every method swaps it for SLASH before
        /// building the URI.
        /// </summary>
        const char SLASH = '/';
        const char BACKSLASH = '\\';

        #endregion members

        #region constructor

        /// <summary>
        /// PfadServer and PfadLokal start null and must be set before a transfer, since
        /// Path.Combine rejects null. The empty LetztesAuslesedatum never equals a real timestamp,
        /// so the first Download goes on to retrieve the file.
        /// </summary>
        public Ftp()
        {
            LetztesAuslesedatum = string.Empty;
            PfadServer = null;
            PfadLokal = null;
        }

        public Ftp(bool i_ErrMsg) : this()
        {
            IstErrorMeldung = i_ErrMsg;
        }

        public Ftp(string i_Hostname, string i_Password, string i_Benutzername) : this()
        {
            HostName = i_Hostname;
            Passwort = i_Password;
            Benutzername = i_Benutzername;
        }

        public Ftp(string i_Hostname, string i_Password, string i_Benutzername, bool i_ErrMsg) : this(i_Hostname, i_Password, i_Benutzername)
        {
            IstErrorMeldung = i_ErrMsg;
        }

        #endregion constructor

        #region properties

        /// <summary>
        /// Invariant-culture text of the server file's last-modified time, recorded by the last
        /// successful Download; the next MDTM result is compared to it by exact string equality.
        /// </summary>
        private string m_sLetztesAuslesedatum;

        public string LetztesAuslesedatum
        {
            get { return m_sLetztesAuslesedatum; }
            set { m_sLetztesAuslesedatum = value; }
        }

        /// <summary>
        /// When true, Upload, Download and NeuesVerzeichnisAnlegen also show errors in a message
        /// box. DownloadInhaltVerzeichnis and its listing helper instead throw a new Exception
        /// carrying the message.
        /// </summary>
        private bool m_bIstErrorMeldung;

        public bool IstErrorMeldung
        {
            get { return m_bIstErrorMeldung; }
            set { m_bIstErrorMeldung = value; }
        }

        private string m_sHostName;

        public string HostName
        {
            get { return m_sHostName; }
            set
            {
                m_sHostName = value;
            }
        }

        private string m_sBenutzername;

        public string Benutzername
        {
            get { return m_sBenutzername; }
            set
            {
                m_sBenutzername = value;
            }
        }

        private string m_sPasswort;

        public string Passwort
        {
            get { return m_sPasswort; }
            set
            {
                m_sPasswort = value;
            }
        }
        private string m_sPfadLokal;

        public string PfadLokal
        {
            get { return m_sPfadLokal; }
            set
            {
                m_sPfadLokal = value;
            }
        }

        private string m_sPfadServer;

        public string PfadServer
        {
            get { return m_sPfadServer; }
            set { m_sPfadServer = value; }
        }

        private string m_sDateiname;

        public string Dateiname
        {
            get { return m_sDateiname; }
            set
            {
                m_sDateiname = value;
            }
        }

        #endregion properties

        #region public methods

        public bool NeuesVerzeichnisAnlegen()
        {
            bool bAngelegt = false;
            FtpWebResponse response = null;

            string sPfad = Path.Combine(HostName, PfadServer);
            sPfad = sPfad.Replace(Ftp.BACKSLASH, Ftp.SLASH);

            Uri targetUri = new Uri("ftp://" + sPfad);

            try
            {
                var request = (FtpWebRequest)WebRequest.Create(targetUri);
                request.Method = "MKD";
                request.Proxy = null;
                request.Credentials = new NetworkCredential(Benutzername, Passwort);
                // GetResponse sends the command and throws if the server rejects it, so reaching
                // the next line means success.
                response = (FtpWebResponse)request.GetResponse();
                bAngelegt = true;
            }
            catch (UriFormatException uExp)
            {
                if (IstErrorMeldung)
                    MessageBox.Show(uExp.Message);

                Console.WriteLine(uExp.Message);
            }
            catch (IOException ioExp)
            {
                if (IstErrorMeldung)
                    MessageBox.Show(ioExp.Message);

                Console.WriteLine(ioExp.Message);
            }
            catch (WebException weExp)
            {
                if (IstErrorMeldung)
                    MessageBox.Show(weExp.Message);

                Console.WriteLine(weExp.Message);
            }
            catch (Exception exp)
            {
                if (IstErrorMeldung)
                    MessageBox.Show(exp.Message);

                Console.WriteLine(exp.Message);
            }
            finally
            {
                response?.Close();
            }
            return bAngelegt;
        }

        /// <summary>
        /// Sends PfadLokal\Dateiname to PfadServer/Dateiname with STOR and returns true only when
        /// the server's final response arrived without an exception.
        /// </summary>
        public bool Upload()
        {
            Stream requestStream = null;
            FileStream fileStream = null;
            FtpWebResponse response = null;
            string targetPath = Path.Combine(PfadServer, Dateiname);
            targetPath = Path.Combine(HostName, targetPath);
            targetPath = targetPath.Replace(Ftp.BACKSLASH, Ftp.SLASH);

            Uri targetUri = new Uri("ftp://" + targetPath);

            bool bErfolgreich = false;
            try
            {
                var request = (FtpWebRequest)WebRequest.Create(targetUri);
                request.Method = "STOR";
                request.Proxy = null;

                request.Credentials = new NetworkCredential(Benutzername, Passwort);
                // The request stream is opened before the local file, so a missing local file
                // surfaces as an IOException after the connection is set up.
                requestStream = request.GetRequestStream();
                fileStream = File.Open(Path.Combine(PfadLokal, Dateiname), FileMode.Open);

                byte[] buffer = new byte[1024];

                while (true)
                {
                    // Read returns 0 only at end of file, which ends the loop; the last chunk may
                    // be shorter than the 1024-byte buffer.
                    int bytes = fileStream.Read(buffer, 0, buffer.Length);
                    if (bytes == 0)
                        break;
                    requestStream.Write(buffer, 0, bytes);
                }
                // Closing the request stream completes the upload; only after that does
                // GetResponse return the server's completion status.
                requestStream.Close();
                response = (FtpWebResponse)request.GetResponse();
                bErfolgreich = true;

                Console.WriteLine(Resources.Ftp_Upload_Upload_durchgeführt);
            }
            catch (UriFormatException uExp)
            {
                if (IstErrorMeldung)
                    MessageBox.Show(uExp.Message);

                Console.WriteLine(uExp.Message);
            }
            catch (IOException ioExp)
            {
                if (IstErrorMeldung)
                    MessageBox.Show(ioExp.Message);

                Console.WriteLine(ioExp.Message);
            }
            catch (WebException weExp)
            {
                if (IstErrorMeldung)
                    MessageBox.Show(weExp.Message);

                Console.WriteLine(weExp.Message);
            }
            catch (Exception exp)
            {
                if (IstErrorMeldung)
                    MessageBox.Show(exp.Message);

                Console.WriteLine(exp.Message);
            }
            finally
            {
                response?.Close();
                fileStream?.Close();
                requestStream?.Close();
            }
            return bErfolgreich;
        }

        /// <summary>
        /// Fetches PfadServer/Dateiname into PfadLokal under the local name with "s" appended. It
        /// first reads the file's last-modified time with MDTM and returns DateiIdentisch, without
        /// retrieving anything, when that time equals LetztesAuslesedatum. Otherwise it retrieves
        /// the file with RETR, records the time and returns Ok. Errors return Fehler, and NixDa is
        /// not returned here.
        /// </summary>
        public DownloadZuTun Download()
        {
            string targetPath = Path.Combine(PfadServer, Dateiname);
            string sLokalerPfad = Path.Combine(PfadLokal, Dateiname);
            // Example: Dateiname "Prog.verx" is saved as "Prog.verxs", the comparison file name
            // that Version derives for the same program.
            sLokalerPfad += "s";
            targetPath = Path.Combine(HostName, targetPath);
            targetPath = targetPath.Replace(Ftp.BACKSLASH, Ftp.SLASH);

            Uri targetUri = new Uri("ftp://" + targetPath);
            DownloadZuTun eDownloadMoeglich = DownloadZuTun.Fehler;
            string sDownloadInfo = $"Lokale Datei:\t{sLokalerPfad}\nServer Datei:\t{targetUri}\n";
            try
            {
                var reqFTP = (FtpWebRequest)WebRequest.Create(targetUri);
                reqFTP.Method = "MDTM";
                reqFTP.Credentials = new NetworkCredential(Benutzername, Passwort);

                string sDateiDatum;
                using (var responseDatum = (FtpWebResponse)reqFTP.GetResponse())
                {
                    // Formatting with the invariant culture keeps the compared text independent of
                    // the machine's regional settings.
                    DateTime dtime = responseDatum.LastModified;
                    sDateiDatum = dtime.ToString(CultureInfo.InvariantCulture);
                }

                if (sDateiDatum.Equals(LetztesAuslesedatum))
                {
                    return DownloadZuTun.DateiIdentisch;
                }

                // A second request is needed because an FtpWebRequest can be sent only once.
                var request = (FtpWebRequest)WebRequest.Create(targetUri);
                request.Method = "RETR";
                request.Credentials = new NetworkCredential(Benutzername, Passwort);

                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    Stream responseStream = response.GetResponseStream();

                    // Without a response stream no local file is written, yet the timestamp is
                    // still recorded and Ok returned.
                    if (responseStream != null)
                    {
                        using (FileStream target = File.Create(sLokalerPfad))
                        {
                            responseStream.CopyTo(target);
                        }
                    }

                    Console.WriteLine(@"Status Download: {0} ", response.StatusDescription);
                }
                // Stored only after the copy succeeded, so a failed transfer keeps the old
                // timestamp and the next call tries again.
                LetztesAuslesedatum = sDateiDatum;
                eDownloadMoeglich = DownloadZuTun.Ok;
                Console.WriteLine(@"Download beendet");
            }
            catch (UriFormatException uriEx)
            {
                if (IstErrorMeldung)
                    MessageBox.Show(sDownloadInfo + uriEx.Message);

                Console.WriteLine(uriEx.Message);
            }
            catch (IOException ioEx)
            {
                if (IstErrorMeldung)
                    MessageBox.Show(sDownloadInfo + ioEx.Message);
                Console.WriteLine(ioEx.Message);
            }
            catch (WebException webEx)
            {
                if (IstErrorMeldung)
                    MessageBox.Show(sDownloadInfo + webEx.Message);

                Console.WriteLine(webEx.Message);
            }
            catch (Exception ex)
            {
                if (IstErrorMeldung)
                    MessageBox.Show(sDownloadInfo + ex.Message);

                Console.WriteLine(ex.Message);
            }
            return eDownloadMoeglich;
        }

        /// <summary>
        /// Downloads every file the server lists in PfadServer into PfadLokal under the same names,
        /// overwriting local files. Returns NixDa for an empty listing, Fehler when the listing
        /// fails, and Ok after the loop finishes. With IstErrorMeldung set it throws instead of
        /// returning, possibly after some files were already stored.
        /// </summary>
        public DownloadZuTun DownloadInhaltVerzeichnis()
        {
            string sServerPfad = PfadServer;
            string sLokalerPfad = PfadLokal;
            DownloadZuTun eDownloadMoeglich = DownloadZuTun.Fehler;

            string sDownloadInfo = $"Lade die Dateien herunter:\n";

            try
            {
                // A listing failure arrives as null (IstErrorMeldung false) or as an exception
                // that the catch-all below wraps again with this method's prefix.
                List<string> listOfFiles = HoleVerzeichnisInhaltVonServer(sServerPfad);

                if (listOfFiles == null)
                    return DownloadZuTun.Fehler;
                if (listOfFiles.Count == 0)
                    return DownloadZuTun.NixDa;

                sDownloadInfo += $"{listOfFiles.Count} Datein stehen für den Download bereit.\n";
                sServerPfad = Path.Combine(HostName, sServerPfad);

                foreach (string sFileName in listOfFiles)
                {
                    string sFullname = Path.Combine(sServerPfad, sFileName);
                    sFullname = sFullname.Replace(Ftp.BACKSLASH, Ftp.SLASH);
                    var request = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + sFullname));

                    request.Credentials = new NetworkCredential(Benutzername, Passwort);
                    request.Method = "RETR";
                    string sAblageName = Path.Combine(sLokalerPfad, sFileName);

                    using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                    {
                        using (Stream source = response.GetResponseStream())
                        {
                            // A response without a stream skips only this file; the loop goes on
                            // and the method can still return Ok.
                            if (source == null)
                                continue;
                            using (FileStream target = File.Create(sAblageName))
                            {
                                source.CopyTo(target);
                            }
                            Console.WriteLine(@"Status Download: {0} ", response.StatusDescription);
                        }
                    }
                }
                eDownloadMoeglich = DownloadZuTun.Ok;
                Console.WriteLine(@"Download beendet");
            }
            catch (UriFormatException uriEx)
            {
                if (IstErrorMeldung)
                    throw new Exception(sDownloadInfo + uriEx.Message);

                Console.WriteLine(uriEx.Message);
            }
            catch (IOException ioEx)
            {
                if (IstErrorMeldung)
                    throw new Exception(sDownloadInfo + ioEx.Message);

                Console.WriteLine(ioEx.Message);
            }
            catch (WebException webEx)
            {
                if (IstErrorMeldung)
                    throw new Exception(sDownloadInfo + webEx.Message);

                Console.WriteLine(webEx.Message);
            }
            catch (Exception ex)
            {
                if (IstErrorMeldung)
                    throw new Exception(sDownloadInfo + ex.Message);

                Console.WriteLine(ex.Message);
            }
            return eDownloadMoeglich;
        }

        /// <summary>
        /// Lists the server directory with NLST. Returns null on failure when IstErrorMeldung is
        /// false; when it is true, the failure is thrown as a new Exception.
        /// </summary>
        private List<string> HoleVerzeichnisInhaltVonServer(string i_ServerPfadVon)
        {
            string sServerQuelle = Path.Combine(HostName, i_ServerPfadVon);
            sServerQuelle = sServerQuelle.Replace(Ftp.BACKSLASH, Ftp.SLASH);

            Uri targetUri = new Uri("ftp://" + sServerQuelle);

            string sDownloadInfo = $"HoleVerzeichnisInhaltVonServer:\n";

            try
            {
                var request = (FtpWebRequest)WebRequest.Create(targetUri);
                request.Credentials = new NetworkCredential(Benutzername, Passwort);
                request.Method = "NLST";

                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    Stream fileStream = response.GetResponseStream();
                    // No stream yields null, which the caller treats as Fehler.
                    if (fileStream == null)
                        return null;
                    StreamReader reader = new StreamReader(fileStream);
                    List<string> listOfFiles = new List<string>();
                    // Reading stops at the first null or blank line, and ".." entries are left
                    // out.
                    var sFileNameWOPfad = reader.ReadLine();
                    while (!string.IsNullOrWhiteSpace(sFileNameWOPfad))
                    {
                        if (!sFileNameWOPfad.Equals(".."))
                            listOfFiles.Add(sFileNameWOPfad);
                        sFileNameWOPfad = reader.ReadLine();
                    }
                    return listOfFiles;
                }
            }
            catch (UriFormatException uriEx)
            {
                if (IstErrorMeldung)
                    throw new Exception(sDownloadInfo + uriEx.Message);

                Console.WriteLine(uriEx.Message);
            }
            catch (IOException ioEx)
            {
                if (IstErrorMeldung)
                    throw new Exception(sDownloadInfo + ioEx.Message);

                Console.WriteLine(ioEx.Message);
            }
            catch (WebException webEx)
            {
                if (IstErrorMeldung)
                    throw new Exception(sDownloadInfo + webEx.Message);

                Console.WriteLine(webEx.Message);
            }
            catch (Exception ex)
            {
                if (IstErrorMeldung)
                    throw new Exception(sDownloadInfo + ex.Message);

                Console.WriteLine(ex.Message);
            }
            return null;
        }
        #endregion public methods
    }
}
