/*
 * Holds a program's version number and stores it as XML in <name>.verx next to the executable.
 * Only VersionsNummer is serialized. A second file with an extra "s" is the copy fetched from the
 * server. MussUpDate reads that copy once, compares it with the local number, adopts the server's
 * number and deletes the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ElreMex
{
    public class Version
    {
        const string MEINEERWEITERUNG = "verx";

        #region constructors

        /// <summary>
        /// XmlSerializer creates instances through this; paths stay null, so Serialize does nothing
        /// on such an instance.
        /// </summary>
        public Version()
        {
        }

        public Version(string i_ProgrammName)
        {
            DateiName = $"{i_ProgrammName}.{MEINEERWEITERUNG}";
            LokalerPfad = Application.StartupPath;
            LokalerPfadUndDateiName = Path.Combine(LokalerPfad, DateiName);
            // Example: program "Prog" gives <startup>\Prog.verx and the comparison file
            // <startup>\Prog.verxs.
            LokalerVergleichsPfadUndDateiName = $"{LokalerPfadUndDateiName}s";
            // A missing or unreadable file is ignored and leaves VersionsNummer null.
            Deserialize(LokalerPfadUndDateiName,false);
        }

        public Version(string i_ProgrammName, string i_Version)
        {
            DateiName = $"{i_ProgrammName}.{MEINEERWEITERUNG}";
            LokalerPfad = Application.StartupPath;
            LokalerPfadUndDateiName = Path.Combine(LokalerPfad, DateiName);
            LokalerVergleichsPfadUndDateiName = $"{LokalerPfadUndDateiName}s";

            VersionsNummer = i_Version;
        }

        #endregion constructors

        #region public props

        public string VersionsNummer { get; set; }

        [XmlIgnore]
        public string DateiName { get; private set; }

        [XmlIgnore]
        public string LokalerPfad { get; private set; }

        [XmlIgnore]
        public string LokalerPfadUndDateiName { get; private set; }

        [XmlIgnore]
        public string LokalerVergleichsPfadUndDateiName { get; private set; }

        private bool? m_MussUpdate;
        [XmlIgnore]
        public bool MussUpDate
        {
            get
            {
                if (m_MussUpdate.HasValue)
                    return m_MussUpdate.Value;
                // If the comparison file cannot be read, or VersionsNummer is null, m_MussUpdate
                // stays unset. The result is then false and the next access tries again.
                Deserialize(LokalerVergleichsPfadUndDateiName, true);
                try
                {
                    File.Delete(LokalerVergleichsPfadUndDateiName);
                }
                catch (Exception)
                {
                    // egal
                }
                return m_MussUpdate.HasValue && m_MussUpdate.Value;
            }
        }

        #endregion public props

        #region public methods
        public void Serialize()
        {
            if (string.IsNullOrWhiteSpace(LokalerPfadUndDateiName))
                return;
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(Version));

            try
            {
                // Overwrites the whole file in the system default encoding; write errors are
                // swallowed.
                using (TextWriter writer = new StreamWriter(LokalerPfadUndDateiName, false, System.Text.Encoding.Default))
                {
                    xmlSerializer.Serialize(writer, this);
                }
            }
            catch (Exception)
            {
            }
        }

        public void Deserialize(string i_Dateiname, bool i_MitVergleich)
        {
            if (string.IsNullOrWhiteSpace(i_Dateiname))
            {
                return;
            }
            try
            {
                var xmlSerializer = new XmlSerializer(typeof(Version));
                using (var reader = new FileStream(i_Dateiname, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    var aktVersion = (Version)xmlSerializer.Deserialize(reader);
                    // Any difference in the number text, not only a higher number, counts as
                    // needing an update.
                    if (i_MitVergleich)
                        m_MussUpdate = !VersionsNummer.Equals(aktVersion.VersionsNummer);
                    // Afterwards VersionsNummer holds the file's number, so after MussUpDate it is
                    // the server's version.
                    VersionsNummer = aktVersion.VersionsNummer;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion public methods
    }
}
