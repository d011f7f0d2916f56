/*
 * Options dialog for choosing a working and a backup directory, importing or exporting the
 * settings, and editing the ePOP client configuration on a second tab. On load, the text boxes are
 * filled from the shared directory settings, with a fallback to RepAncien when they are empty. The
 * ePOP configuration is read from file into the embedded control at the same time. Validation
 * saves the directories and copies content when the working directory changed, then writes the
 * ePOP configuration back. It then either exits the whole application or just closes the dialog.
 * RepAncien and AfficheParamEPop are read in Load, so they must be set before the form is shown.
 */
using System;
using System.Windows.Forms;
using Quatevia.ePOP3.Interface.Client;
using Quatevia.Commun.ParametrageRepertoire;

namespace Quatevia.PIVOINE
{
    public partial class frmOptions : Form
    {
        #region Variable

        /// <summary>
        /// Previous working directory given by the caller; it serves as the load fallback and as
        /// the reference for detecting a change on validation.
        /// </summary>
        private string _repancien;

        private bool _afficheParamEPop = false;

        #endregion

        #region Propriété

        public string RepAncien
        {
            get { return _repancien; }
            set { _repancien = value; }
        }

        /// <summary>
        /// Write-only; it is read once in frmOptions_Load, where true selects the ePOP tab (index
        /// 1).
        /// </summary>
        public bool AfficheParamEPop
        {
            set { _afficheParamEPop = value; }
        }
        #endregion

        public frmOptions()
        {
            InitializeComponent();
        }



        private void btnExporter_Click(object sender, EventArgs e)
        {
            DialogResult result = fbdRepertoire.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The archive name is always export.zip inside the chosen folder; a false return
                // is reported as an error.
                if (ParamRepertoire.ExporterParametre("PIVOINE", fbdRepertoire.SelectedPath + @"\export.zip"))
                {
                    MessageBox.Show(string.Format(Message.EXPORT_PARAM_OK, fbdRepertoire.SelectedPath + @"\export.zip"), 
                                                 "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(Message.EXPORT_PARAM_KO, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnImporter_Click(object sender, EventArgs e)
        {
            DialogResult result = ofdFichier.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The chosen archive is imported into an ATIH folder under the user's local
                // application data.
                if (ParamRepertoire.ImporterParametre(ofdFichier.FileName, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\ATIH\"))
                {
                    MessageBox.Show(Message.IMPORT_PARAM_OK, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(Message.IMPORT_PARAM_KO, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            txtRepSauvegarde.Text = Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireSauvegarde;
            txtRepTravail.Text = Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireTravail;

            // Empty settings fall back to the old directory: with _repancien "D:\Data", work
            // becomes "D:\Data" and backup "D:\Data\sauvegarde".
            if (string.IsNullOrEmpty(txtRepTravail.Text))
            {
                txtRepTravail.Text = _repancien;
            }

            if (string.IsNullOrEmpty(txtRepSauvegarde.Text))
            {
                txtRepSauvegarde.Text = _repancien + @"\sauvegarde";
            }

            if (_afficheParamEPop)
            {
                tabOptions.SelectedTab = tabOptions.TabPages[1];
            }

            // A fresh configuration replaces the designer default, is then filled from file, and
            // is only then pushed to the controls.
            ciParamEpop.Configuration = new Quatevia.ePOP3.EPOPClientConfiguration();
            ciParamEpop.ConfigurationFromFile();
            ciParamEpop.ConfigurationToScreen();
        }

        private void btnRepTravail_Click(object sender, EventArgs e)
        {
            try
            {
                if ((fbdRepertoire.ShowDialog() == DialogResult.OK))
                {
                    // A refused folder becomes an exception so the shared catch shows
                    // NOT_AUTHORISATION; the text box keeps its previous value.
                    if (ParamRepertoire.VerifAuthorisationRep(fbdRepertoire.SelectedPath))
                    {
                        txtRepTravail.Text = fbdRepertoire.SelectedPath;
                    }
                    else
                    {
                        throw new Exception(Message.NOT_AUTHORISATION);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRepSauvegarde_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the working directory button, applied to the backup folder.
                if ((fbdRepertoire.ShowDialog() == DialogResult.OK))
                {
                    if (ParamRepertoire.VerifAuthorisationRep(fbdRepertoire.SelectedPath))
                    {
                        txtRepSauvegarde.Text = fbdRepertoire.SelectedPath;
                    }
                    else
                    {
                        throw new Exception(Message.NOT_AUTHORISATION);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnValider_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.AppStarting;
            try
            {
                // Directories are saved before the copy; if the copy throws, they stay saved while
                // the ePOP configuration is not written.
                ParamRepertoire.SaveParamRepertoire(txtRepTravail.Text, txtRepSauvegarde.Text);
                if (_repancien != txtRepTravail.Text)
                {
                    ParamRepertoire.CopierVersRepertoire(_repancien, txtRepTravail.Text);
                }
                this.Cursor = Cursors.Default;

                ciParamEpop.ConfigurationFromScreen();
                ciParamEpop.ConfigurationToFile();

                // A directory change ends the whole application through Application.Exit;
                // otherwise only this dialog closes.
                if (Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireSauvegarde != txtRepSauvegarde.Text ||
                    _repancien != txtRepTravail.Text)
                {
                    MessageBox.Show(Message.PARAM_REP_OK, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Application.Exit();
                }
                else
                {
                    MessageBox.Show(Message.PARAM_ENREGISTRER_OK, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset here too, because the exception may come before the reset
                // above.
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnFermer_Click(object sender, EventArgs e)
        {
            // Closes without saving anything entered on either tab.
            this.Close();
        }
    }
}
