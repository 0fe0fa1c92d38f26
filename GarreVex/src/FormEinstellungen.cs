/*
 * Lets the user enter a Netskat install path, first and last name, nickname, password and e-mail
 * address, then writes them into the template s2vars.mrc in the program's folder. Each text box is
 * checked by txtBox_Validating when it is left, which shows one of three error-provider icons:
 * missing value, error or OK. Saving first rechecks the boxes through IstFehlerVorhanden and stops
 * at the first box still flagged. Only then does Speichern read the template, replace its
 * placeholder words and overwrite the file. Closing through btnBeenden_Click offers to save and,
 * after a successful save, starts StartemIRC.exe.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using GarreVex.Properties;

namespace GarreVex
{
    public partial class FormEinstellungen : Form
    {
        public FormEinstellungen()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Startup folder of this program, set in FormEinstellungen_Load and written into the file
        /// in place of PfadMirc.
        /// </summary>
        private string _mIrcPfad;
        /// <summary>
        /// Set only after Speichern has written the file; once true, btnBeenden_Click no longer
        /// asks and starts StartemIRC.exe instead.
        /// </summary>
        private bool _blnIstGespeichert = false;
        /// <summary>
        /// Template text from the first successful read of s2vars.mrc, null until then.
        /// </summary>
        private string _strVorlage;

        private void FormEinstellungen_Load(object sender, EventArgs e)
        {
            // Wo ist mIRC installiert ?
            _mIrcPfad = Application.StartupPath;
            // The path box is prefilled only when the folder ProgramFilesX86\Cutesoft\Netskat
            // exists; otherwise it stays empty and shows no icon until it is checked.
            string lStrPfad = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            lStrPfad = Path.Combine(lStrPfad, "Cutesoft");
            lStrPfad = Path.Combine(lStrPfad, "Netskat");
            if (Directory.Exists(lStrPfad))
            {
                txtNetskat.Text = lStrPfad;
                // The null event argument does no harm because txtBox_Validating never reads it;
                // the call puts the OK icon next to the prefilled path.
                txtBox_Validating(txtNetskat, null);
            }
        }

        private void btnNetskat_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.Description = Resources.Installationspfad_von_Netskat_auswählen;
            // The dialog opens at the current path only when the trimmed text names an existing
            // folder; if the dialog is cancelled, the box keeps its text.
            if ((txtNetskat.TextLength > 0) && (Directory.Exists(txtNetskat.Text.Trim())))
            {
                folderBrowserDialog.SelectedPath = txtNetskat.Text;
            }
            if (DialogResult.OK == folderBrowserDialog.ShowDialog())
            {
                // Setting Text does not raise Validating, so the icon next to the box changes only
                // when the box is left or IstFehlerVorhanden runs.
                txtNetskat.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void btnBeenden_Click(object sender, EventArgs e)
        {
            // If the user answers No, nothing is written and the form closes without starting
            // anything; if a save is attempted and fails, the form stays open.
            if (_blnIstGespeichert == false)
            {
                if (MessageBox.Show(this, Resources.Sollen_die_Einstellungen_gespeichert_werden_, Resources.Speichern_, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    if (!Speichern()) 
                    {
                        return;
                    }
                }
            }

            if (_blnIstGespeichert)
            {
                // StartemIRC.exe is looked up in the program's base folder, and the form closes
                // afterwards whether the file was found or not.
                string lStrPfad = AppDomain.CurrentDomain.BaseDirectory;
                lStrPfad = Path.Combine(lStrPfad, @"StartemIRC.exe");
                if (File.Exists(lStrPfad))
                {
                    Process.Start(new ProcessStartInfo(lStrPfad));
                }
                else
                {
                    MessageBox.Show(this,
                                    string.Format("Die Datei {0} kann nicht gefunden werden.", lStrPfad),
                                    Resources.Datei_nicht_zu_finden, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            Close();
        }

        private void BtnSpeichern_Click(object sender, EventArgs e)
        {
            Speichern();
        }

        /// <summary>
        /// Returns false with a message when a box is flagged, when s2vars.mrc is missing or when
        /// its text is empty; it returns true only after the file was written.
        /// </summary>
        private bool Speichern()
        {
            // Teste ob alle Felder gefüllt wurden.
            if (IstFehlerVorhanden())
            {
                MessageBox.Show(this, Resources.Fülle_zuerst_alle_Felder_korrekt_aus_,
                                Resources.Bitte_alles_ausfüllen, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Both parts are trimmed before joining, so " X " and "Y" give "X Y".
            string lStrVornameNachname = string.Format("{0} {1}", txtVorname.Text.Trim(), txtNachname.Text.Trim());

            // S2Vars.mrc
            string lStrPathname = Path.Combine(Application.StartupPath, "s2vars.mrc");
            if (!File.Exists(lStrPathname))
            {
                MessageBox.Show(this, string.Format("Die Datei {0} ist nicht vorhanden\nAbbruch", lStrPathname),
                                Resources.Datei_fehlt, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            string lStrDateiInhalt;
            using (StreamReader lSr = new StreamReader(lStrPathname, Encoding.Default))
            {
                // On later saves the kept template is used instead of the file's current text,
                // which by then holds the values from the previous save.
                lStrDateiInhalt = _strVorlage ?? lSr.ReadToEnd();
            }
            if (lStrDateiInhalt.Length == 0)
            {
                MessageBox.Show(this, string.Format("In der Datei {0} steht nichts drin.\n", lStrPathname),
                                Resources.Die_Datei_ist_leer, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            _strVorlage = lStrDateiInhalt;
            // All placeholders are replaced in one pass, so an entered value that contains a
            // placeholder word such as "Kennwort" stays as it was entered.
            var lWerte = new Dictionary<string, string>
            {
                { "RichtigerName", lStrVornameNachname },
                { "Nickname", txtNickname.Text.Trim() },
                { "Kennwort", txtKennwort.Text.Trim() },
                { "PfadMirc", _mIrcPfad },
                { "PfadNetskat", txtNetskat.Text.Trim() },
                { "Emailadresse", txtEMail.Text.Trim() }
            };
            // The keys contain no regex special characters, so the pattern matches them literally
            // and case-sensitively, also inside longer words: with the nickname abc, the word
            // Nicknames becomes abcs.
            lStrDateiInhalt = Regex.Replace(lStrDateiInhalt, string.Join("|", lWerte.Keys), m => lWerte[m.Value]);
            // The template is overwritten in place; the text read first is kept, so later saves
            // in this dialog fill its placeholders again.
            using (StreamWriter lSw = new StreamWriter(lStrPathname))
            {
                lSw.Write(lStrDateiInhalt);
            }
            _blnIstGespeichert = true;
            MessageBox.Show(this, Resources.Daten_wurden_erfolgreich_gespeichert_,
                            Resources.Speichern_erfolgreich, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// Setzt das Forementry für ein Error Provider 
        /// </summary>
        /// <param name="i_Tb"></param>
        /// <param name="i_MeldungOk"></param>
        /// <param name="i_MeldungFehlt"></param>
        /// <param name="i_MeldungFehler"></param>
        private void SetErrorProviderTxt(TextBox i_Tb, string i_MeldungOk, string i_MeldungFehlt,
                                            string i_MeldungFehler)
        {
            // Each validation fills exactly one of the three messages and passes the other two
            // empty, which clears those providers' icons, so a box shows one icon at a time.
            errorProviderOk.SetError(i_Tb, i_MeldungOk);
            errorProviderFehler.SetError(i_Tb, i_MeldungFehler);
            errorProviderAusfuellen.SetError(i_Tb, i_MeldungFehlt);
        }

        private bool IstFehlerVorhanden()
        {
            // The Netskat box sits in its group box.
            var lControls = new System.Collections.ArrayList(tableLayoutPanelEintraege.Controls);
            // Labels, the group box and the button in this list are skipped by txtBox_Validating
            // because they are not text boxes, and GetError returns an empty string for them.
            lControls.AddRange(groupBoxInstallationspfad.Controls);
            foreach (Control lControl in lControls)
            {
                // Checks every box as leaving it does, so a box the user never entered counts too.
                txtBox_Validating(lControl, null);
                // The loop returns at the first flagged box, so the boxes after it are not checked
                // in that call.
                if (!String.IsNullOrWhiteSpace(errorProviderAusfuellen.GetError(lControl))) return true;
                if (!String.IsNullOrWhiteSpace(errorProviderFehler.GetError(lControl))) return true;
            }
            return false;
        }

        private void txtBox_Validating(object sender, CancelEventArgs e)
        {
            // The switch keys on the control's Name, so a box with any other name matches no case
            // and has all three icons cleared.
            var lTb = (sender as TextBox);
            if (lTb == null) return;

            string lStrFehlt = String.Empty;
            string lStrFehler = String.Empty;
            string lStrOk = String.Empty;
            switch (lTb.Name)
            {
                case "txtNetskat":
                    if (String.IsNullOrWhiteSpace(lTb.Text))
                    lStrFehlt = "Bitte den Pfad zur Netskat.exe auswählen";
                    else
                    lStrOk = "Korrekt";
                    break;

                case "txtVorname":
                    if (String.IsNullOrWhiteSpace(lTb.Text))
                        lStrFehlt = "Bitte den Vornamen eintragen";
                    else
                        lStrOk = "Korrekt";
                    break;

                case "txtNachname":
                    if (String.IsNullOrWhiteSpace(lTb.Text))
                        lStrFehlt = "Bitte den Nachnamen eintragen";
                    else
                        lStrOk = "Korrekt";
                    break;

                case "txtNickname":
                    if (String.IsNullOrWhiteSpace(lTb.Text))
                        lStrFehlt = "Bitte den Nicknamen eintragen";
                    else
                        lStrOk = "Korrekt";
                    break;

                case "txtKennwort":
                    if (String.IsNullOrWhiteSpace(lTb.Text))
                        lStrFehlt = "Bitte das Kennwort eintragen";
                    else
                        lStrOk = "Korrekt";
                    break;

                case "txtEMail":
                    // Only this box does not treat a whitespace-only value as missing: that value
                    // goes to Helper.IsValidEmail, fails the pattern and gets the error icon.
                    if (lTb.TextLength == 0)
                        lStrFehlt = "Bitte eine gültige E-Mail-Adresse eintragen";
                    else if (Helper.IsValidEmail(lTb.Text)) 
                        lStrOk = "Korrekt";
                    else
                        lStrFehler = "Das Format der angegebenen E-Mailadresse ist ungültig.";
                    break;
            }
            SetErrorProviderTxt(lTb, lStrOk, lStrFehlt, lStrFehler);
        }

        private void txtEMail_Leave(object sender, EventArgs e)
        {
            // Leaving the e-mail box puts the focus on the save button.
            BtnSpeichern.Select();
        }

        private void txtNetskat_Leave(object sender, EventArgs e)
        {
            // Leaving the path box sends the focus to the first-name box.
            txtVorname.Select();
        }
    }
}
