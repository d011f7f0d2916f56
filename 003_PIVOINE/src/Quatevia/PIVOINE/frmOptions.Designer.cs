namespace Quatevia.PIVOINE
{
    partial class frmOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            Quatevia.ePOP3.EPOPClientConfiguration epopClientConfiguration1 = new Quatevia.ePOP3.EPOPClientConfiguration();
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.TabParamRepertoire = new System.Windows.Forms.TabPage();
            this.btnImporter = new System.Windows.Forms.Button();
            this.btnExporter = new System.Windows.Forms.Button();
            this.btnRepSauvegarde = new System.Windows.Forms.Button();
            this.btnRepTravail = new System.Windows.Forms.Button();
            this.txtRepTravail = new System.Windows.Forms.TextBox();
            this.lblRepTravail = new System.Windows.Forms.Label();
            this.lblRepSauvegarde = new System.Windows.Forms.Label();
            this.txtRepSauvegarde = new System.Windows.Forms.TextBox();
            this.tabParamEpop = new System.Windows.Forms.TabPage();
            this.btnValider = new System.Windows.Forms.Button();
            this.btnFermer = new System.Windows.Forms.Button();
            this.fbdRepertoire = new System.Windows.Forms.FolderBrowserDialog();
            this.ofdFichier = new System.Windows.Forms.OpenFileDialog();
            this.ciParamEpop = new Quatevia.ePOP3.Interface.Client.ConfigurationInterface();
            this.tabOptions.SuspendLayout();
            this.TabParamRepertoire.SuspendLayout();
            this.tabParamEpop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.TabParamRepertoire);
            this.tabOptions.Controls.Add(this.tabParamEpop);
            this.tabOptions.Location = new System.Drawing.Point(12, 12);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            this.tabOptions.Size = new System.Drawing.Size(784, 539);
            this.tabOptions.TabIndex = 0;
            // 
            // TabParamRepertoire
            // 
            this.TabParamRepertoire.Controls.Add(this.btnImporter);
            this.TabParamRepertoire.Controls.Add(this.btnExporter);
            this.TabParamRepertoire.Controls.Add(this.btnRepSauvegarde);
            this.TabParamRepertoire.Controls.Add(this.btnRepTravail);
            this.TabParamRepertoire.Controls.Add(this.txtRepTravail);
            this.TabParamRepertoire.Controls.Add(this.lblRepTravail);
            this.TabParamRepertoire.Controls.Add(this.lblRepSauvegarde);
            this.TabParamRepertoire.Controls.Add(this.txtRepSauvegarde);
            this.TabParamRepertoire.Location = new System.Drawing.Point(4, 22);
            this.TabParamRepertoire.Name = "TabParamRepertoire";
            this.TabParamRepertoire.Padding = new System.Windows.Forms.Padding(3);
            this.TabParamRepertoire.Size = new System.Drawing.Size(776, 513);
            this.TabParamRepertoire.TabIndex = 0;
            this.TabParamRepertoire.Text = "Paramétrage répertoire";
            this.TabParamRepertoire.UseVisualStyleBackColor = true;
            // 
            // btnImporter
            // 
            this.btnImporter.Location = new System.Drawing.Point(624, 481);
            this.btnImporter.Name = "btnImporter";
            this.btnImporter.Size = new System.Drawing.Size(138, 23);
            this.btnImporter.TabIndex = 14;
            this.btnImporter.Text = "Importer paramétrage";
            this.btnImporter.UseVisualStyleBackColor = true;
            this.btnImporter.Click += new System.EventHandler(this.btnImporter_Click);
            // 
            // btnExporter
            // 
            this.btnExporter.Location = new System.Drawing.Point(493, 481);
            this.btnExporter.Name = "btnExporter";
            this.btnExporter.Size = new System.Drawing.Size(125, 23);
            this.btnExporter.TabIndex = 13;
            this.btnExporter.Text = "Exporter paramétrage";
            this.btnExporter.UseVisualStyleBackColor = true;
            this.btnExporter.Click += new System.EventHandler(this.btnExporter_Click);
            // 
            // btnRepSauvegarde
            // 
            this.btnRepSauvegarde.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRepSauvegarde.Image = Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.btnRepSauvegarde.Location = new System.Drawing.Point(731, 58);
            this.btnRepSauvegarde.Name = "btnRepSauvegarde";
            this.btnRepSauvegarde.Size = new System.Drawing.Size(31, 34);
            this.btnRepSauvegarde.TabIndex = 12;
            this.btnRepSauvegarde.UseVisualStyleBackColor = true;
            this.btnRepSauvegarde.Click += new System.EventHandler(this.btnRepSauvegarde_Click);
            // 
            // btnRepTravail
            // 
            this.btnRepTravail.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRepTravail.Image = Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.btnRepTravail.Location = new System.Drawing.Point(731, 8);
            this.btnRepTravail.Name = "btnRepTravail";
            this.btnRepTravail.Size = new System.Drawing.Size(31, 34);
            this.btnRepTravail.TabIndex = 9;
            this.btnRepTravail.UseVisualStyleBackColor = true;
            this.btnRepTravail.Click += new System.EventHandler(this.btnRepTravail_Click);
            // 
            // txtRepTravail
            // 
            this.txtRepTravail.Location = new System.Drawing.Point(142, 21);
            this.txtRepTravail.Name = "txtRepTravail";
            this.txtRepTravail.Size = new System.Drawing.Size(583, 20);
            this.txtRepTravail.TabIndex = 8;
            // 
            // lblRepTravail
            // 
            this.lblRepTravail.AutoSize = true;
            this.lblRepTravail.Location = new System.Drawing.Point(6, 24);
            this.lblRepTravail.Name = "lblRepTravail";
            this.lblRepTravail.Size = new System.Drawing.Size(102, 13);
            this.lblRepTravail.TabIndex = 7;
            this.lblRepTravail.Text = "Répertoire de travail";
            // 
            // lblRepSauvegarde
            // 
            this.lblRepSauvegarde.AutoSize = true;
            this.lblRepSauvegarde.Location = new System.Drawing.Point(6, 69);
            this.lblRepSauvegarde.Name = "lblRepSauvegarde";
            this.lblRepSauvegarde.Size = new System.Drawing.Size(130, 13);
            this.lblRepSauvegarde.TabIndex = 10;
            this.lblRepSauvegarde.Text = "Répertoire de sauvegarde";
            // 
            // txtRepSauvegarde
            // 
            this.txtRepSauvegarde.Location = new System.Drawing.Point(142, 66);
            this.txtRepSauvegarde.Name = "txtRepSauvegarde";
            this.txtRepSauvegarde.Size = new System.Drawing.Size(583, 20);
            this.txtRepSauvegarde.TabIndex = 11;
            // 
            // tabParamEpop
            // 
            this.tabParamEpop.Controls.Add(this.ciParamEpop);
            this.tabParamEpop.Location = new System.Drawing.Point(4, 22);
            this.tabParamEpop.Name = "tabParamEpop";
            this.tabParamEpop.Padding = new System.Windows.Forms.Padding(3);
            this.tabParamEpop.Size = new System.Drawing.Size(776, 513);
            this.tabParamEpop.TabIndex = 1;
            this.tabParamEpop.Text = "Paramétrage ePop";
            this.tabParamEpop.UseVisualStyleBackColor = true;
            // 
            // btnValider
            // 
            this.btnValider.Location = new System.Drawing.Point(640, 557);
            this.btnValider.Name = "btnValider";
            this.btnValider.Size = new System.Drawing.Size(75, 23);
            this.btnValider.TabIndex = 1;
            this.btnValider.Text = "&Valider";
            this.btnValider.UseVisualStyleBackColor = true;
            this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
            // 
            // btnFermer
            // 
            this.btnFermer.Location = new System.Drawing.Point(721, 557);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(75, 23);
            this.btnFermer.TabIndex = 2;
            this.btnFermer.Text = "&Fermer";
            this.btnFermer.UseVisualStyleBackColor = true;
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // ofdFichier
            // 
            this.ofdFichier.FileName = "ofdFichier";
            // 
            // ciParamEpop
            // 
            this.ciParamEpop.BackColor = System.Drawing.Color.Transparent;
            epopClientConfiguration1.DirectConnect = false;
            epopClientConfiguration1.EncryptTransmission = false;
            epopClientConfiguration1.EpmsiPassword = "";
            epopClientConfiguration1.EpmsiURL = "";
            epopClientConfiguration1.EpmsiUser = "";
            epopClientConfiguration1.EpopServerIP = "";
            epopClientConfiguration1.EpopServerPort = 3358;
            epopClientConfiguration1.FileName = "C:\\Documents and Settings\\utilisateur\\Application Data\\quatevia\\epop3\\epopclient3config.xml";
            epopClientConfiguration1.ProxyHost = "";
            epopClientConfiguration1.ProxyPassword = "";
            epopClientConfiguration1.ProxyPort = 0;
            epopClientConfiguration1.ProxyUser = "";
            epopClientConfiguration1.TempPath = "";
            epopClientConfiguration1.UseProxy = false;
            epopClientConfiguration1.UseProxyAutentification = false;
            this.ciParamEpop.Configuration = epopClientConfiguration1;
            this.ciParamEpop.Location = new System.Drawing.Point(15, 16);
            this.ciParamEpop.Name = "ciParamEpop";
            this.ciParamEpop.Size = new System.Drawing.Size(403, 241);
            this.ciParamEpop.TabIndex = 0;
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 584);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.btnValider);
            this.Controls.Add(this.tabOptions);
            this.Name = "frmOptions";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Paramétrages";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.tabOptions.ResumeLayout(false);
            this.TabParamRepertoire.ResumeLayout(false);
            this.TabParamRepertoire.PerformLayout();
            this.tabParamEpop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabOptions;
        private System.Windows.Forms.TabPage TabParamRepertoire;
        private System.Windows.Forms.TabPage tabParamEpop;
        private System.Windows.Forms.Button btnValider;
        private System.Windows.Forms.Button btnFermer;
        private System.Windows.Forms.Button btnRepSauvegarde;
        private System.Windows.Forms.Button btnRepTravail;
        private System.Windows.Forms.TextBox txtRepTravail;
        private System.Windows.Forms.Label lblRepTravail;
        private System.Windows.Forms.Label lblRepSauvegarde;
        private System.Windows.Forms.TextBox txtRepSauvegarde;
        private System.Windows.Forms.Button btnImporter;
        private System.Windows.Forms.Button btnExporter;
        private System.Windows.Forms.FolderBrowserDialog fbdRepertoire;
        private System.Windows.Forms.OpenFileDialog ofdFichier;
        private Quatevia.ePOP3.Interface.Client.ConfigurationInterface ciParamEpop;
    }
}
