using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarreVex
{
    partial class FormEinstellungen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarreVex.FormEinstellungen));
            this.lblNetskat = new System.Windows.Forms.Label();
            this.txtNetskat = new System.Windows.Forms.TextBox();
            this.lblVorname = new System.Windows.Forms.Label();
            this.lblNachname = new System.Windows.Forms.Label();
            this.lblNickname = new System.Windows.Forms.Label();
            this.lblKennwort = new System.Windows.Forms.Label();
            this.txtVorname = new System.Windows.Forms.TextBox();
            this.txtNachname = new System.Windows.Forms.TextBox();
            this.txtNickname = new System.Windows.Forms.TextBox();
            this.txtKennwort = new System.Windows.Forms.TextBox();
            this.btnNetskat = new System.Windows.Forms.Button();
            this.btnBeenden = new System.Windows.Forms.Button();
            this.BtnSpeichern = new System.Windows.Forms.Button();
            this.tableLayoutPanelEintraege = new System.Windows.Forms.TableLayoutPanel();
            this.lblEmail = new System.Windows.Forms.Label();
            this.groupBoxInstallationspfad = new System.Windows.Forms.GroupBox();
            this.txtEMail = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.errorProviderAusfuellen = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderOk = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderFehler = new System.Windows.Forms.ErrorProvider(this.components);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelEintraege.SuspendLayout();
            this.groupBoxInstallationspfad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderAusfuellen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFehler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNetskat
            // 
            this.lblNetskat.AccessibleName = "NetskatBeschriftung";
            this.lblNetskat.AutoSize = true;
            this.lblNetskat.Location = new System.Drawing.Point(9, 37);
            this.lblNetskat.Name = "lblNetskat";
            this.lblNetskat.Size = new System.Drawing.Size(44, 13);
            this.lblNetskat.TabIndex = 1;
            this.lblNetskat.Text = "Netskat";
            // 
            // txtNetskat
            // 
            this.txtNetskat.AccessibleDescription = "Pfad zur Netskat.Exe";
            this.txtNetskat.AccessibleName = "NetskatProgrammPfad";
            this.txtNetskat.AllowDrop = true;
            this.txtNetskat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.errorProviderAusfuellen.SetIconPadding(this.txtNetskat, 3);
            this.txtNetskat.Location = new System.Drawing.Point(82, 37);
            this.txtNetskat.Name = "txtNetskat";
            this.txtNetskat.Size = new System.Drawing.Size(314, 20);
            this.txtNetskat.TabIndex = 2;
            this.txtNetskat.Leave += new System.EventHandler(this.txtNetskat_Leave);
            this.txtNetskat.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // lblVorname
            // 
            this.lblVorname.AccessibleName = "VornameBeschriftung";
            this.lblVorname.AutoSize = true;
            this.lblVorname.Location = new System.Drawing.Point(6, 83);
            this.lblVorname.Name = "lblVorname";
            this.lblVorname.Padding = new System.Windows.Forms.Padding(3);
            this.lblVorname.Size = new System.Drawing.Size(55, 19);
            this.lblVorname.TabIndex = 4;
            this.lblVorname.Text = "Vorname";
            // 
            // lblNachname
            // 
            this.lblNachname.AccessibleName = "NachnameBeschriftung";
            this.lblNachname.AutoSize = true;
            this.lblNachname.Location = new System.Drawing.Point(6, 106);
            this.lblNachname.Name = "lblNachname";
            this.lblNachname.Padding = new System.Windows.Forms.Padding(3);
            this.lblNachname.Size = new System.Drawing.Size(65, 19);
            this.lblNachname.TabIndex = 6;
            this.lblNachname.Text = "Nachname";
            // 
            // lblNickname
            // 
            this.lblNickname.AccessibleName = "NicknameBeschriftung";
            this.lblNickname.AutoSize = true;
            this.lblNickname.Location = new System.Drawing.Point(6, 129);
            this.lblNickname.Name = "lblNickname";
            this.lblNickname.Padding = new System.Windows.Forms.Padding(3);
            this.lblNickname.Size = new System.Drawing.Size(61, 19);
            this.lblNickname.TabIndex = 8;
            this.lblNickname.Text = "Nickname";
            // 
            // lblKennwort
            // 
            this.lblKennwort.AccessibleName = "KennwortBeschriftung";
            this.lblKennwort.AutoSize = true;
            this.lblKennwort.Location = new System.Drawing.Point(6, 152);
            this.lblKennwort.Name = "lblKennwort";
            this.lblKennwort.Padding = new System.Windows.Forms.Padding(3);
            this.lblKennwort.Size = new System.Drawing.Size(58, 19);
            this.lblKennwort.TabIndex = 10;
            this.lblKennwort.Text = "Kennwort";
            // 
            // txtVorname
            // 
            this.txtVorname.AccessibleName = "Vorname";
            this.txtVorname.AllowDrop = true;
            this.txtVorname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProviderAusfuellen.SetIconPadding(this.txtVorname, 3);
            this.txtVorname.Location = new System.Drawing.Point(88, 86);
            this.txtVorname.Name = "txtVorname";
            this.txtVorname.Size = new System.Drawing.Size(314, 20);
            this.txtVorname.TabIndex = 5;
            this.txtVorname.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // txtNachname
            // 
            this.txtNachname.AccessibleName = "Nachname";
            this.txtNachname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProviderAusfuellen.SetIconPadding(this.txtNachname, 3);
            this.txtNachname.Location = new System.Drawing.Point(88, 109);
            this.txtNachname.Name = "txtNachname";
            this.txtNachname.Size = new System.Drawing.Size(314, 20);
            this.txtNachname.TabIndex = 7;
            this.txtNachname.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // txtNickname
            // 
            this.txtNickname.AccessibleName = "Nickname";
            this.txtNickname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProviderAusfuellen.SetIconPadding(this.txtNickname, 3);
            this.txtNickname.Location = new System.Drawing.Point(88, 132);
            this.txtNickname.Name = "txtNickname";
            this.txtNickname.Size = new System.Drawing.Size(314, 20);
            this.txtNickname.TabIndex = 9;
            this.txtNickname.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // txtKennwort
            // 
            this.txtKennwort.AccessibleName = "Kennwort";
            this.txtKennwort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProviderAusfuellen.SetIconPadding(this.txtKennwort, 3);
            this.txtKennwort.Location = new System.Drawing.Point(88, 155);
            this.txtKennwort.Name = "txtKennwort";
            this.txtKennwort.Size = new System.Drawing.Size(314, 20);
            this.txtKennwort.TabIndex = 11;
            this.txtKennwort.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // btnNetskat
            // 
            this.btnNetskat.AccessibleName = "PfadFuerNetskatAuswaehlen";
            this.btnNetskat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNetskat.Image = global::GarreVex.Properties.Resources.Open_16_16;
            this.btnNetskat.Location = new System.Drawing.Point(420, 37);
            this.btnNetskat.Name = "btnNetskat";
            this.btnNetskat.Size = new System.Drawing.Size(17, 17);
            this.btnNetskat.TabIndex = 3;
            this.btnNetskat.UseVisualStyleBackColor = true;
            this.btnNetskat.Click += new System.EventHandler(this.btnNetskat_Click);
            // 
            // btnBeenden
            // 
            this.btnBeenden.AccessibleName = "FormularBeenden";
            this.btnBeenden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBeenden.Location = new System.Drawing.Point(370, 7);
            this.btnBeenden.Name = "btnBeenden";
            this.btnBeenden.Size = new System.Drawing.Size(74, 23);
            this.btnBeenden.TabIndex = 15;
            this.btnBeenden.Text = "Beenden";
            this.btnBeenden.UseVisualStyleBackColor = true;
            this.btnBeenden.Click += new System.EventHandler(this.btnBeenden_Click);
            // 
            // BtnSpeichern
            // 
            this.BtnSpeichern.AccessibleName = "EinstellungSpeichern";
            this.BtnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSpeichern.Location = new System.Drawing.Point(289, 7);
            this.BtnSpeichern.Name = "BtnSpeichern";
            this.BtnSpeichern.Size = new System.Drawing.Size(75, 23);
            this.BtnSpeichern.TabIndex = 14;
            this.BtnSpeichern.Text = "Speichern";
            this.BtnSpeichern.UseVisualStyleBackColor = true;
            this.BtnSpeichern.Click += new System.EventHandler(this.BtnSpeichern_Click);
            // 
            // tableLayoutPanelEintraege
            // 
            this.tableLayoutPanelEintraege.ColumnCount = 3;
            this.tableLayoutPanelEintraege.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanelEintraege.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEintraege.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanelEintraege.Controls.Add(this.lblEmail, 0, 6);
            this.tableLayoutPanelEintraege.Controls.Add(this.txtNickname, 1, 4);
            this.tableLayoutPanelEintraege.Controls.Add(this.txtNachname, 1, 3);
            this.tableLayoutPanelEintraege.Controls.Add(this.txtVorname, 1, 2);
            this.tableLayoutPanelEintraege.Controls.Add(this.lblVorname, 0, 2);
            this.tableLayoutPanelEintraege.Controls.Add(this.lblKennwort, 0, 5);
            this.tableLayoutPanelEintraege.Controls.Add(this.lblNachname, 0, 3);
            this.tableLayoutPanelEintraege.Controls.Add(this.lblNickname, 0, 4);
            this.tableLayoutPanelEintraege.Controls.Add(this.txtKennwort, 1, 5);
            this.tableLayoutPanelEintraege.Controls.Add(this.groupBoxInstallationspfad, 0, 0);
            this.tableLayoutPanelEintraege.Controls.Add(this.txtEMail, 1, 6);
            this.tableLayoutPanelEintraege.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelEintraege.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelEintraege.Name = "tableLayoutPanelEintraege";
            this.tableLayoutPanelEintraege.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanelEintraege.RowCount = 7;
            this.tableLayoutPanelEintraege.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tableLayoutPanelEintraege.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelEintraege.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelEintraege.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelEintraege.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelEintraege.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelEintraege.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelEintraege.Size = new System.Drawing.Size(454, 212);
            this.tableLayoutPanelEintraege.TabIndex = 16;
            // 
            // lblEmail
            // 
            this.lblEmail.AccessibleName = "E-Mail-Beschriftung";
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(6, 175);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Padding = new System.Windows.Forms.Padding(3);
            this.lblEmail.Size = new System.Drawing.Size(42, 19);
            this.lblEmail.TabIndex = 12;
            this.lblEmail.Text = "E-Mail";
            // 
            // groupBoxInstallationspfad
            // 
            this.tableLayoutPanelEintraege.SetColumnSpan(this.groupBoxInstallationspfad, 3);
            this.groupBoxInstallationspfad.Controls.Add(this.btnNetskat);
            this.groupBoxInstallationspfad.Controls.Add(this.lblNetskat);
            this.groupBoxInstallationspfad.Controls.Add(this.txtNetskat);
            this.groupBoxInstallationspfad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxInstallationspfad.Location = new System.Drawing.Point(6, 6);
            this.groupBoxInstallationspfad.Name = "groupBoxInstallationspfad";
            this.tableLayoutPanelEintraege.SetRowSpan(this.groupBoxInstallationspfad, 2);
            this.groupBoxInstallationspfad.Size = new System.Drawing.Size(442, 74);
            this.groupBoxInstallationspfad.TabIndex = 17;
            this.groupBoxInstallationspfad.TabStop = false;
            this.groupBoxInstallationspfad.Text = "Installationspfad";
            // 
            // txtEMail
            // 
            this.txtEMail.AccessibleName = "E-Mail-Adresse";
            this.txtEMail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProviderAusfuellen.SetIconPadding(this.txtEMail, 3);
            this.txtEMail.Location = new System.Drawing.Point(88, 178);
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(314, 20);
            this.txtEMail.TabIndex = 13;
            this.txtEMail.Leave += new System.EventHandler(this.txtEMail_Leave);
            this.txtEMail.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // errorProviderAusfuellen
            // 
            this.errorProviderAusfuellen.ContainerControl = this;
            this.errorProviderAusfuellen.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProviderAusfuellen.Icon")));
            // 
            // errorProviderOk
            // 
            this.errorProviderOk.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderOk.ContainerControl = this;
            this.errorProviderOk.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProviderOk.Icon")));
            // 
            // errorProviderFehler
            // 
            this.errorProviderFehler.ContainerControl = this;
            this.errorProviderFehler.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProviderFehler.Icon")));
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.tableLayoutPanelEintraege);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.BtnSpeichern);
            this.splitContainer.Panel2.Controls.Add(this.btnBeenden);
            this.splitContainer.Panel2.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainer.Size = new System.Drawing.Size(454, 249);
            this.splitContainer.SplitterDistance = 212;
            this.splitContainer.SplitterWidth = 2;
            this.splitContainer.TabIndex = 17;
            // 
            // FormEinstellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 249);
            this.Controls.Add(this.splitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(470, 288);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(470, 288);
            this.Name = "FormEinstellungen";
            this.Text = "Einstellung Füchse-MUP";
            this.Load += new System.EventHandler(this.FormEinstellungen_Load);
            this.tableLayoutPanelEintraege.ResumeLayout(false);
            this.tableLayoutPanelEintraege.PerformLayout();
            this.groupBoxInstallationspfad.ResumeLayout(false);
            this.groupBoxInstallationspfad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderAusfuellen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFehler)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Label lblNetskat;
        private TextBox txtNetskat;
        private Label lblVorname;
        private Label lblNachname;
        private Label lblNickname;
        private Label lblKennwort;
        private TextBox txtVorname;
        private TextBox txtNachname;
        private TextBox txtNickname;
        private TextBox txtKennwort;
        private Button btnNetskat;
        private Button btnBeenden;
        private Button BtnSpeichern;
        private TableLayoutPanel tableLayoutPanelEintraege;
        private GroupBox groupBoxInstallationspfad;
        private FolderBrowserDialog folderBrowserDialog;
        private Label lblEmail;
        private TextBox txtEMail;
        private ErrorProvider errorProviderAusfuellen;
        private ErrorProvider errorProviderOk;
        private ErrorProvider errorProviderFehler;
        private SplitContainer splitContainer;
    }
}
