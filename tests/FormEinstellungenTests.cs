/*
 * Drives the settings form as a user would. Private controls are reached through reflection, and
 * every dialog a click opens is answered from a timer. xUnit makes a new instance per test, so
 * each test gets its own form and a fresh copy of the s2vars.mrc template in
 * Application.StartupPath. Dispose deletes that copy again. Klicke records the title of every
 * dialog in order in m_Titel. The tests check that sequence and whether the template's text
 * changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarreVex;
using Xunit;

namespace Tests
{
    public class FormEinstellungenTests : IDisposable
    {
        // Speichern reads s2vars.mrc from Application.StartupPath, which in a test host is the host's own folder.
        readonly string m_Vorlage = Path.Combine(Application.StartupPath, "s2vars.mrc");
        readonly FormEinstellungen m_Form = new FormEinstellungen();
        /// <summary>
        /// Collects the dialog titles across all clicks of one test, in the order they appeared.
        /// </summary>
        readonly List<string> m_Titel = new List<string>();

        public FormEinstellungenTests()
        {
            // Overwriting replaces a copy that an earlier test may have changed.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "s2vars.mrc"), m_Vorlage, true);
            // Show raises the form's Load, which fills defaults such as txtNetskat.
            m_Form.Show();
        }

        public void Dispose()
        {
            m_Form.Dispose();
            File.Delete(m_Vorlage);
        }

        T Feld<T>(string i_Name, FormEinstellungen i_Form = null)
        {
            // An unknown name makes GetField return null, which fails the test at GetValue; a
            // wrong T fails at the cast.
            return (T)typeof(FormEinstellungen).GetField(i_Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(i_Form ?? m_Form);
        }

        // Fills a box and checks it as leaving it does.
        void Eintragen(string i_Box, string i_Text)
        {
            var lTb = Feld<TextBox>(i_Box);
            lTb.Text = i_Text;
            // Setting Text alone runs no validation. OnValidating is protected, so it is invoked
            // through reflection to raise the box's Validating handlers.
            typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance)
                           .Invoke(lTb, new object[] { new CancelEventArgs() });
        }

        /// <summary>
        /// Fills all six boxes with valid values; the refusal test then spoils one of them.
        /// </summary>
        void AllesEintragen()
        {
            Eintragen("txtNetskat", "/opt/Netskat");
            Eintragen("txtVorname", "Anna");
            Eintragen("txtNachname", "Berg");
            Eintragen("txtNickname", "anni");
            Eintragen("txtKennwort", "geheim");
            Eintragen("txtEMail", "anna.berg@example.de");
        }

        // Clicks a button; every window it opens is noted by its title and handed to i_Antwort.
        void Klicke(string i_Knopf, Action<Form> i_Antwort)
        {
            // A WinForms timer ticks on the UI thread. It still ticks while PerformClick is inside
            // a modal dialog, because that dialog's message loop keeps dispatching timer messages.
            using (var lTimer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                lTimer.Tick += (s, e) =>
                {
                    // OpenForms is copied first, because answering a dialog closes it and would
                    // change the collection while it is being enumerated.
                    foreach (Form lForm in new ArrayList(Application.OpenForms))
                    {
                        // Skips the form under test and dialogs that have already been answered
                        // but are still closing, so each dialog is recorded and answered once.
                        if (lForm == m_Form || lForm.DialogResult != DialogResult.None) continue;
                        m_Titel.Add(lForm.Text);
                        i_Antwort(lForm);
                    }
                };
                lTimer.Start();
                Feld<Button>(i_Knopf).PerformClick();
            }
        }

        void KlickeJa(string i_Knopf)
        {
            Klicke(i_Knopf, f => f.DialogResult = DialogResult.Yes);
        }

        [Fact]
        public void Speichern_FuelltDieVorlage()
        {
            AllesEintragen();
            KlickeJa("BtnSpeichern");

            // A valid save opens exactly one dialog.
            Assert.Equal(new[] { "Speichern erfolgreich" }, m_Titel);
            string lInhalt = File.ReadAllText(m_Vorlage);
            // The template must then hold the full name (first and last name joined by a space),
            // the nickname, the password, the start folder, the Netskat path and the e-mail
            // address.
            foreach (string lWert in new[] { "Anna Berg", "anni", "geheim", Application.StartupPath, "/opt/Netskat", "anna.berg@example.de" })
                Assert.Contains(lWert, lInhalt);

            // A corrected box is written by the next save too.
            Eintragen("txtNickname", "berg7");
            KlickeJa("BtnSpeichern");
            // The new nickname must appear in the template's %nick line.
            Assert.Contains("%nick berg7 |", File.ReadAllText(m_Vorlage));
        }

        [Theory]
        [InlineData("txtNachname", "", "errorProviderAusfuellen")]
        [InlineData("txtNetskat", "", "errorProviderAusfuellen")]
        [InlineData("txtEMail", "anna.berg@", "errorProviderFehler")]
        public void Speichern_VerweigertFalscheFelder(string i_Box, string i_Text, string i_Provider)
        {
            string lVorher = File.ReadAllText(m_Vorlage);
            AllesEintragen();
            Eintragen(i_Box, i_Text);
            KlickeJa("BtnSpeichern");

            Assert.NotEmpty(Feld<ErrorProvider>(i_Provider).GetError(Feld<TextBox>(i_Box)));
            Assert.Empty(Feld<ErrorProvider>("errorProviderOk").GetError(Feld<TextBox>(i_Box)));
            Assert.Equal(new[] { "Bitte alles ausfüllen" }, m_Titel);
            Assert.Equal(lVorher, File.ReadAllText(m_Vorlage));
        }

        [Fact]
        public void Speichern_VerweigertNieBetreteneFelder()
        {
            string lVorher = File.ReadAllText(m_Vorlage);
            KlickeJa("BtnSpeichern");

            Assert.Equal(new[] { "Bitte alles ausfüllen" }, m_Titel);
            Assert.Equal(lVorher, File.ReadAllText(m_Vorlage));
        }

        [Fact]
        public void Speichern_BrichtOhneVorlageAb()
        {
            // A missing template yields "Datei fehlt" and an empty one "Die Datei ist leer". In
            // both cases the file is left as it is, so it is still empty afterwards.
            AllesEintragen();
            File.Delete(m_Vorlage);
            KlickeJa("BtnSpeichern");
            File.WriteAllText(m_Vorlage, "");
            KlickeJa("BtnSpeichern");

            Assert.Equal(new[] { "Datei fehlt", "Die Datei ist leer" }, m_Titel);
            Assert.Equal("", File.ReadAllText(m_Vorlage));
        }

        [Fact]
        public void Beenden_SpeichertUndStartetStartemIRC()
        {
            string lLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StartemIRC.log");
            File.Delete(lLog);
            AllesEintragen();
            KlickeJa("btnBeenden");

            Assert.Equal(new[] { "Speichern?", "Speichern erfolgreich" }, m_Titel);
            Assert.Contains("Anna Berg", File.ReadAllText(m_Vorlage));
            Assert.True(m_Form.IsDisposed || !m_Form.Visible);
            for (int i = 0; i < 100 && !File.Exists(lLog); i++)
                Thread.Sleep(100);
            Assert.Equal("gestartet", File.ReadAllText(lLog).Trim());
        }

        [Fact]
        public void Netskat_KnopfUebernimmtGewaehltenOrdner()
        {
            // The dialog's TreeView gets the first entry below its root, and then its AcceptButton
            // is clicked.
            Klicke("btnNetskat", f =>
            {
                foreach (Control lControl in f.Controls)
                {
                    // The folder tree starts at the desktop; its first entry is the home folder.
                    if (lControl is TreeView lBaum)
                        lBaum.SelectedNode = lBaum.Nodes[0].Nodes[0];
                }
                ((Button)f.AcceptButton).PerformClick();
            });

            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Feld<TextBox>("txtNetskat").Text);
        }

        [Fact]
        public void Laden_FuelltNetskatAusDemStandardordner()
        {
            // Load fills txtNetskat from this folder under ProgramFilesX86 when it exists.
            // Directory.Delete without recursion works because the test leaves the folder empty.
            string lPfad = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Cutesoft", "Netskat");
            Directory.CreateDirectory(lPfad);
            try
            {
                using (var lForm = new FormEinstellungen())
                {
                    lForm.Show();
                    Assert.Equal(lPfad, Feld<TextBox>("txtNetskat", lForm).Text);
                }
            }
            finally
            {
                Directory.Delete(lPfad);
            }
        }
    }
}
