namespace Quatevia.PIVOINE
{
    partial class frmReportView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.SaveFileDialog sfdEnregistrer;
        private System.Windows.Forms.ToolStripSplitButton btnExporter;
        private System.Windows.Forms.ToolStripMenuItem mniCsv;
        private System.Windows.Forms.ToolStripButton btnImprimer;
        private System.Windows.Forms.WebBrowser wbRapport;
        private System.Windows.Forms.PrintDialog prtTReport;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Quatevia.PIVOINE.frmReportView));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnExporter = new System.Windows.Forms.ToolStripSplitButton();
            this.mniCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.btnImprimer = new System.Windows.Forms.ToolStripButton();
            this.sfdEnregistrer = new System.Windows.Forms.SaveFileDialog();
            this.wbRapport = new System.Windows.Forms.WebBrowser();
            this.prtTReport = new System.Windows.Forms.PrintDialog();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExporter,
            this.btnImprimer});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(806, 55);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnExporter
            // 
            this.btnExporter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExporter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniCsv});
            this.btnExporter.Image = ((System.Drawing.Image)(resources.GetObject("btnExporter.Image")));
            this.btnExporter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnExporter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExporter.Name = "btnExporter";
            this.btnExporter.Size = new System.Drawing.Size(64, 52);
            this.btnExporter.Text = "Exporter";
            // 
            // mniCsv
            // 
            this.mniCsv.Image = global::Quatevia.PIVOINE.Properties.Resources.csv;
            this.mniCsv.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mniCsv.Name = "mniCsv";
            this.mniCsv.Size = new System.Drawing.Size(186, 56);
            this.mniCsv.Text = "Csv";
            this.mniCsv.ToolTipText = "Export format csv";
            this.mniCsv.Click += new System.EventHandler(this.mniCsv_Click);
            // 
            // btnImprimer
            // 
            this.btnImprimer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnImprimer.Image = global::Quatevia.PIVOINE.Properties.Resources.printer;
            this.btnImprimer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnImprimer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImprimer.Name = "btnImprimer";
            this.btnImprimer.Size = new System.Drawing.Size(36, 52);
            this.btnImprimer.Text = "toolStripButton1";
            this.btnImprimer.ToolTipText = "Imprimer";
            this.btnImprimer.Click += new System.EventHandler(this.btnImprimer_Click);
            // 
            // wbRapport
            // 
            this.wbRapport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbRapport.Location = new System.Drawing.Point(0, 55);
            this.wbRapport.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbRapport.Name = "wbRapport";
            this.wbRapport.Size = new System.Drawing.Size(806, 545);
            this.wbRapport.TabIndex = 2;
            // 
            // prtTReport
            // 
            this.prtTReport.UseEXDialog = true;
            // 
            // frmReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 600);
            this.Controls.Add(this.wbRapport);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmReportView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rapport";
            this.Load += new System.EventHandler(this.frmReportView_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
