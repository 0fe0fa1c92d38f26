/*
 * Updates one program. It compares the local version with the server's, and if they differ it
 * shows a tray balloon from a background worker. Meanwhile it downloads the new files, copies them
 * over the installed ones and records the new version. The balloon's data lives in static fields
 * that each call overwrites.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElreMex.Properties;

namespace ElreMex
{
    public static class Update
    {
        static NotifyIcon m_Notify;
        static string m_sProgrammName;
        static string m_sVersion;

        static Icon m_Icon;

        static public void PruefeUndMacheUpdate(string i_ProgrammName)
        {
            m_sProgrammName = i_ProgrammName;

            InitIcon(i_ProgrammName);

            Versionsvergleich vv = new Versionsvergleich(i_ProgrammName);

            if (!vv.IstUpdateNotwendig())
                return;

            m_sVersion = vv.NeueVersion;

            // create a Background worker which notifies the user
            var bw = new BackgroundWorker();
            bw.DoWork += bw_DoWork;
            // The worker only shows the notification; the download below runs on the calling
            // thread without waiting for it.
            bw.RunWorkerAsync();

            try
            {
                DownloadZuTun eErg = vv.HoleUpdate();
                // Files are copied before the version file is written, so if copying throws, the
                // old number stays and the next check offers the update again.
                if (DownloadZuTun.Ok == eErg)
                {
                    // Versionsupdate ist ok, jetzt wird die Version geschrieben und die Datein werden kopiert
                    vv.KopiereDownload();
                    vv.SchreibeVersion(true);
                }
            }
            catch (Exception exp)
            {
                // Rethrows with the whole original text, stack trace included, as the message.
                throw new Exception(exp.ToString());
            }
            finally
            {
                // hide the notification
                if (m_Notify != null) m_Notify.Visible = false;
            }
        }

        /// <summary>
        /// Im Grunde wird das Icon benötigt um es in der Benachrichtigungsleiste darzustellen ever sich das Update zieht.
        /// </summary>
        private static void InitIcon(string i_ProgrammName)
        {
            // Matches names ignoring case. For any other name m_Icon keeps the value from an
            // earlier call, or null on the first call.
            if(i_ProgrammName.Equals("ElreMex", StringComparison.OrdinalIgnoreCase))
                m_Icon = Resource1.SucheUpdate;
            else if (i_ProgrammName.ToLower().Equals("mirc"))
                m_Icon = Resource1.mIRC;
            else if (i_ProgrammName.Equals("Setzliste", StringComparison.OrdinalIgnoreCase))
                m_Icon = Resource1.Fuchs;
        }

        private static void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            m_Notify = new NotifyIcon
            {
                Icon = m_Icon,
                BalloonTipTitle = Resources.Update_bw_DoWork_Update,
                BalloonTipText = $"Führe Update für {m_sProgrammName} auf Version {m_sVersion} durch\nBitte warten ...",
                Visible = true
            };

            // Balloon timeout of 5000 ms; the icon stays in the tray until PruefeUndMacheUpdate
            // hides it.
            m_Notify.ShowBalloonTip(5000);
        }
    }
}
