/*
 * Main window of a desktop tool that takes an RPS file and an RPA file, runs them through the
 * TraitementRPS and TraitementRPA services, and packages the results into a .rimp.zip archive that
 * the user can export to a folder or transmit through the ePOP client. On load it resolves the
 * install and working folders, compares a signature computed over six installed binaries with the
 * SIGNATURE setting, fills the period combos, prepares the working folders and restores the last
 * saved period and status. btnTraiter_Click runs a fixed sequence: clean the working folders, save
 * the parameters, process RPS, then RPA, and only if no step failed build the archive (GenExp) and
 * the backup (GestFicSauv), then open the reports. The handlers share the working root _repTrav,
 * the archive path _sCheminZip that GenExp sets, the success flag _bTt_Valid that export depends
 * on, and the control datasets that the report views display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Quatevia.ePOP3;
using Quatevia.ePOP3.Interface.Client;
using Quatevia.PIVOINE.COMMON;
using Quatevia.PIVOINE.Properties;
using Quatevia.PIVOINE.SERVICE;
using GestionArchivePop;
using System.Collections;
using Quatevia.Commun.ParametrageRepertoire;
using Parametrage = Quatevia.Commun.ParametrageRepertoire.Properties.Settings;

namespace Quatevia.PIVOINE
{
    /// <summary>
    /// Implementation de la fenêtre principale l'application Pivoine.
    /// </summary>
    public class frmPivoine : Form
    {
        #region Attributs

        /// <summary>
        /// Indicateur si le traitement du RPS et du RPA c'est passé sans erreur.
        /// </summary>
        private bool _bTt_Valid;

        /// <summary>
        /// Folder of the running executable, set in frmPivoine_Load; InitDir copies the bd, doc,
        /// sys and ref files from it, and CalcCtlVersion reads the six signed files from it.
        /// </summary>
        private string _repInst;
        /// <summary>
        /// Working root; every configured subfolder key (REP_FICHIERS, REP_EXPORT, REP_LOG, REP_BD
        /// and so on) is appended to it, and it is handed to Utils, PivoineManager, the treatment
        /// objects, the report views and the options form.
        /// </summary>
        private string _repTrav;
        /// <summary>
        /// Full path of the .rimp.zip archive; only GenExp assigns it, and btnExporter_Click and
        /// btnEnvoieEpmsi_Click read it, so it is null until the first run that reaches GenExp.
        /// </summary>
        private string _sCheminZip;
        /// <summary>
        /// Client configuration, reloaded from its file both in frmPivoine_Load and at each
        /// transmission; frmPivoine_Load uses an empty FileName to decide whether to open the
        /// options dialog.
        /// </summary>
        private EPOPClientConfiguration _configclientepop;
        /// <summary>
        /// Rebuilt on every transmission and filled with the single archive at _sCheminZip.
        /// </summary>
        private Basket basket;

        /// <summary>
        /// Sequence control results; the empty dataset created here is replaced by the treatment's
        /// CtlsLog only after a complete RPS pass, and the CTLS report view displays it.
        /// </summary>
        private dsCtls _CtlsLog = new dsCtls();
        /// <summary>
        /// Act control results from the RPA treatment; it keeps its previous content when the RPA
        /// step fails or is skipped.
        /// </summary>
        private dsCtla _CtlaLog = new dsCtla();
        /// <summary>
        /// Results of the anonymised file control from the RPS treatment; the "Contrôle fichier
        /// ano" report view displays it.
        /// </summary>
        private dsAno _anoLog = new dsAno();
        /// <summary>
        /// Help picture; it is shown and hidden together with btnok and the tooltip component
        /// tltaide.
        /// </summary>
        private PictureBox aide;
        private Button btnok;
        private ToolStripMenuItem mniAfficheAide;
        private ToolTip tltaide;
        /// <summary>
        /// empreinte cryptographique de l'application
        /// </summary>
        string signature;

        /// <summary>
        /// Designer container that owns tltaide; Dispose releases it.
        /// </summary>
        private IContainer components;
        private GroupBox grbStatut;
        private GroupBox grbPeriodeTraitement;
        private GroupBox grbHospitalisation;
        private GroupBox grbActiviteAmbulatoire;
        private GroupBox grbChainage;
        private Button btnTraiter;
        private Button btnExporter;
        private Button btnEnvoieEpmsi;
        private Button btnFermer;
        private RadioButton rdbOQN;
        private RadioButton rdbDGF;
        private ComboBox cbxAnneeTraitement;
        private ComboBox cbxMoisTraitement;
        private Label lblFichierRPS;
        private Button btnExploreFichierRPS;
        private TextBox txtFichierRPS;
        private Label lblFichierRPA;
        private Button btnExploreFichierRPA;
        private TextBox txtFichierRPA;
        private Label lblFichierAnoHosp;
        private Label lblFichierHospPmsi;
        private Button btnExploreFichierAnoHosp;
        private TextBox txtFichierAnoHosp;
        private Button btnExploreFichierHospPmsi;
        private TextBox txtFichierHospPmsi;
        private OpenFileDialog ofdFichier;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem visualiserToolStripMenuItem;
        private ToolStripMenuItem chaînageDesSéjoursToolStripMenuItem;
        private ToolStripMenuItem mniRapportChainageSejour;
        private ToolStripMenuItem mniErreurAnoHospChainageSejour;
        private ToolStripMenuItem mniErreurHospPmsiChainageSejour;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem contrôlePréliminaireDesRPSToolStripMenuItem;
        private ToolStripMenuItem mniRapportPreliminaireRPS;
        private ToolStripMenuItem mniListeErreurEnregistrementPreliminaireRPS;
        private ToolStripMenuItem contrôleDeFormatDesRPSToolStripMenuItem;
        private ToolStripMenuItem mniRapportFormatRPS;
        private ToolStripMenuItem mniEnregistrementErreurFormatRPS;
        private ToolStripMenuItem mniControleSequenceCTLS;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem contrôlePréliminaireDesRPAToolStripMenuItem;
        private ToolStripMenuItem mniRapportPreliminaireRPA;
        private ToolStripMenuItem mniListeEnregistrementErreurPreliminaireRPA;
        private ToolStripMenuItem contrôleDeFormatDesRPAToolStripMenuItem;
        private ToolStripMenuItem mniRapportFormatRPA;
        private ToolStripMenuItem mniListeEnregistrementErreurFormatRPA;
        private ToolStripMenuItem mniControleActeCTLA;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem aProposToolStripMenuItem;
        private ToolStripMenuItem manuelDutilisationToolStripMenuItem;
        private FolderBrowserDialog fbdExport;
        private ToolStripMenuItem paramétrageToolStripMenuItem;
        private ToolStripMenuItem mniParamRep;
        private Label lblFINESS;
        private TextBox txtFINESS;
        private ToolStripMenuItem mniFichierAno;

        #endregion

        /// <summary>
        /// Constructeur de la classe frmPivoine.
        /// </summary>
        public frmPivoine()
        {
            // Builds every control and wires the Load and Click handlers; it must run before any
            // code touches a control.
            InitializeComponent();
        }

        #region métohdes privées connexion à PMSI

        /// <summary>
        /// Envoie des fichiers au système PMSI sur le serveur central de l'QUATEVIA.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void btnEnvoieEpmsi_Click(object sender, EventArgs e)
        {
            try
            {
                // The configuration is reloaded on each send, so settings saved from the options
                // form since start-up are taken into account.
                _configclientepop = new EPOPClientConfiguration();
                _configclientepop.LoadFromFile();
                basket = new Basket("");
                // The basket holds only the archive produced by the last GenExp call; nothing here
                // checks _bTt_Valid first.
                basket.AddFile(_sCheminZip);
                Basket.CalculateEpopSigning();
                string login = string.Empty;
                string pwd = string.Empty;
                // Prompts for the credentials; they are written only into the in-memory
                // configuration used for this one transmission.
                EPMSILoginForm.Identify(out login, out pwd);
                _configclientepop.EpmsiUser = login;
                _configclientepop.EpmsiPassword = pwd;
                // Any failure while loading, building the basket, identifying or transmitting
                // lands in the catch and is shown as a message box.
                ClientTransmitter.TransmitBasket(basket, _configclientepop);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This block runs after both success and failure, so the window always comes back
                // enabled, with the default cursor and in front.
                this.Enabled = true;
                this.Cursor = Cursors.Default;
                this.Focus();
                this.BringToFront();
            }
        }

        #endregion

        #region methodes privées pour les boutons actions

        /// <summary>
        /// Chargement de l'applciation.
        /// Ce traitement consiste à :
        /// <list type="number">
        /// <item>Déterminer le répertoire de travail en se basant sur les informations du fichier de configuration.</item>
        /// <item> Determiner le fichier le fichier de configuration de l'annee courante.</item>
        /// <item>Récupérer l'année courante et les paramètres correspondant à celle -ci.</item>
        /// <item>Récupérer les paramètres concernant la/les BD à utiliser lors des travaux.</item>
        /// <item>Vérification de l'intégrité de l'application à partir de la signature et initialisation des différents répertoires.</item>
        /// <item>Renseigner les valeurs possibles concernant les combos de Période de traitemenet.</item> 
        /// <item>Initialiser les périodes de traitement.</item>
        /// <item>Mise à jour des informations du titre de l'application.</item>
        /// </list>
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void frmPivoine_Load(object sender, EventArgs e)
        {
            try
            {
                // The install folder is derived from the executable path, so it follows wherever
                // the program is launched from.
                FileInfo fi = new FileInfo(Application.ExecutablePath);

                _repInst = fi.DirectoryName;

                // An empty RepertoireTravail setting falls back to the user's roaming
                // application-data folder plus the REP_TRAVAIL suffix; any other value is used as
                // the full working path.
                if (string.IsNullOrEmpty(Parametrage.Default.RepertoireTravail))
                {
                    _repTrav = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + ConfigurationSettings.AppSettings["REP_TRAVAIL"];

                }
                else
                {
                    _repTrav = Parametrage.Default.RepertoireTravail;
                }

                // Utils receives the working root before InitParams and MAJ_InfoTitre call it to
                // read and save parameters.
                Utils.RepTrav = _repTrav;

                // The signature is computed before the comparison and kept in the field so the
                // about box can show it later.
                signature = CalcCtlVersion();

                
                // On a mismatch the expected value is logged and an exception is thrown. The catch
                // below only shows the message, so the form still opens, but with empty combos,
                // uncreated folders and no restored parameters.
                if (signature != ConfigurationSettings.AppSettings["SIGNATURE"])
                {
                    PivoineManager.fatal("Erreur signature, la signature correct est " + signature);
                    throw new Exception(Message.VERSION_INCORRECT);
                }

                // Both combos are filled before InitParams, which selects entries in them by
                // index.
                RenseigneComboMois();
                RenseigneComboAnnee();

                // Export stays refused until a processing run sets this flag.
                _bTt_Valid = false;

                // initialisation des répertoires
                InitDir();

                // InitDir has created the folders before this point; InitParams restores the
                // period and status and saves them back at once.
                InitParams();
                // chargement des paramètres liés au trimestre en cours et maj du titre de la fenêtre                
                MAJ_InfoTitre();

                _configclientepop = new EPOPClientConfiguration();
                _configclientepop.LoadFromFile();

                // With no configuration file name known, the options dialog opens modally with its
                // ePOP part shown before the user can work.
                if (string.IsNullOrEmpty(_configclientepop.FileName))
                {
                    frmOptions FrmOptions = new frmOptions();
                    FrmOptions.RepAncien = _repTrav;
                    FrmOptions.AfficheParamEPop = true;
                    FrmOptions.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Any error from the steps above, including the signature mismatch, ends up here
                // and stops the rest of the loading sequence.
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Evenement lors de du clic souris sur l'événément explorer du fichier RPS.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void btnExploreFichierRPS_Click(object sender, EventArgs e)
        {
            try
            {
                // The open-file dialog is shared by all four browse buttons, so it starts from the
                // last file chosen in any of them.
                if (ofdFichier.ShowDialog() == DialogResult.OK)
                {
                    txtFichierRPS.Text = ofdFichier.FileName;
                    // Reading the FINESS can throw; the catch then clears the path so a file whose
                    // FINESS was rejected does not stay selected.
                    GetFINESS(txtFichierRPS.Text);
                }
            }
            catch (Exception ex)
            {
                txtFichierRPS.Clear();
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Evenement lors de du clic souris sur l'événément explorer du fichier RPA.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void btnExploreFichierRPA_Click(object sender, EventArgs e)
        {
            try
            {
                if (ofdFichier.ShowDialog() == DialogResult.OK)
                {
                    txtFichierRPA.Text = ofdFichier.FileName;
                    // Same rule as for RPS: the FINESS stored last comes from whichever of the two
                    // files was chosen most recently.
                    GetFINESS(txtFichierRPA.Text);
                }
            }
            catch (Exception ex)
            {
                txtFichierRPA.Clear();
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Evenement lors de du clic souris sur l'événément explorer du fichier de contrôle de provenance.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void btnExploreFichierAnoHosp_Click(object sender, EventArgs e)
        {
            try
            {
                if (ofdFichier.ShowDialog() == DialogResult.OK)
                {
                    // The ANO-HOSP path is taken as is; no FINESS is read from it.
                    txtFichierAnoHosp.Text = ofdFichier.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Evenement lors de du clic souris sur l'événément explorer du fichier hosp-pmsi.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void btnExploreFichierHospPmsi_Click(object sender, EventArgs e)
        {
            try
            {
                if (ofdFichier.ShowDialog() == DialogResult.OK)
                {
                    // The HOSP-PMSI path is taken as is; when it is left empty, processing offers
                    // to generate the file.
                    txtFichierHospPmsi.Text = ofdFichier.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Traitement du fichier RPS et du fichier RPA :
        /// </summary>
        /// <remarks>
        /// <list type="number">
        /// <item>Enrchissement du fichier RPS.</item>
        /// <item>Nettoyage</item>
        /// <item>Anonymisation du fichier RPA.</item>
        /// </list>
        /// </remarks>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void btnTraiter_Click(object sender, EventArgs e)
        {
            try
            {
                // The working database copy under REP_BD is removed before every run; Clean_All
                // separately removes a file of the same name under REP_SYS.
                if (File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_BD"] + ConfigurationSettings.AppSettings["NOM_BD"]))
                {
                    File.Delete(_repTrav + ConfigurationSettings.AppSettings["REP_BD"] + ConfigurationSettings.AppSettings["NOM_BD"]);
                }

                // enregistrer les paramètres avant exécution

                this.Clean_All();
                // Clean_All has emptied the fichiers, export and log folders and reset logging;
                // MAJ_Params then saves the status and period from the controls, so the stored
                // parameters match the form before processing starts.
                this.MAJ_Params();

                // Starts as a success; a failure in the RPS or RPA block sets it back to false,
                // which blocks archive creation, some reports and export.
                _bTt_Valid = true;
                this.Cursor = Cursors.AppStarting;

                // Becomes TRAIT_ERRONE when any of the three blocks fails, and is shown once at
                // the end.
                string sInfo = Message.TRAITEMENT_OK;

                TraitementRPS oTraitRPS;

                #region traitement du fichier RPS

                try
                {
                    // A path that is empty or points to no file skips the whole RPS step silently
                    // and leaves the success flag untouched.
                    if (File.Exists(txtFichierRPS.Text))
                    {
                        PivoineManager.trace("debut traitement rps");
                        oTraitRPS = new TraitementRPS();
                        oTraitRPS.BDgf            = rdbDGF.Checked;
                        // Convert.ToInt32 of a null SelectedItem yields 0, so an unselected year
                        // reaches the treatment as year 0 instead of throwing.
                        oTraitRPS.Annee              = Convert.ToInt32(cbxAnneeTraitement.SelectedItem);
                        oTraitRPS.FichierAnoHosp  = txtFichierAnoHosp.Text;
                        oTraitRPS.FichierHospPmsi = txtFichierHospPmsi.Text;
                        oTraitRPS.FichierRPS      = txtFichierRPS.Text;
                        // The raw combo index is passed here, not the quarter number that
                        // MAJ_Params computes from it.
                        oTraitRPS.IndexCombo      = cbxMoisTraitement.SelectedIndex;
                        oTraitRPS.RepTrav         = this._repTrav;


                        PivoineManager.trace("debut traitement preli rps");
                        // The preliminary check runs first; the user is asked about HOSP-PMSI only
                        // afterwards.
                        oTraitRPS.Tt_Preli_RPS();

                        // When no HOSP-PMSI file exists, answering Yes generates one and shows its
                        // path in the text box; answering No keeps the typed path, even an invalid
                        // one.
                        if (!File.Exists(txtFichierHospPmsi.Text))
                        {
                            if (MessageBox.Show(Message.HOSP_PMSI_NON_TROUVE, Message.CONF_OPERATION,
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question) ==
                                DialogResult.Yes)
                            {
                                oTraitRPS.Creer_HOSP_PMSI();
                                txtFichierHospPmsi.Text = oTraitRPS.FichierHospPmsi;
                            }
                            else
                            {
                                oTraitRPS.FichierHospPmsi = txtFichierHospPmsi.Text;
                            }
                        }

                        PivoineManager.trace("fin traitement preli rps");

                        PivoineManager.trace("debut anonymisation rps");
                        // Anonymisation must follow the preliminary step and precede chaining, as
                        // the trace messages mark.
                        oTraitRPS.Anonymiser_RPS();
                        PivoineManager.trace("fin anonymisation rps");

                        PivoineManager.trace("debut chainage rps");
                       
                        oTraitRPS.Chainer_RPS();
                        PivoineManager.trace("fin chainage rps");

                       
                        // The logs are taken only after chaining returns; if any step throws, the
                        // fields keep the previous run's datasets, or the empty initial ones.
                        _CtlsLog = oTraitRPS.CtlsLog;
                        _anoLog = oTraitRPS.AnoLog;
                        PivoineManager.trace("fin traitement rps");
                    }
                }
                catch (Exception ex1)
                {
                    // The RPS failure is reported and the flag cleared, but the RPA block below
                    // still runs.
                    sInfo = Message.TRAIT_ERRONE;
                    _bTt_Valid = false;
                    MessageBox.Show(Message.PROB_TRAITEMENT + Environment.NewLine + ex1.Message, Message.INFO,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                #endregion

                TraitementRPA oTraitRPA;

                #region traitement du fichier RPA

                try
                {
                    // As for RPS, an empty or missing RPA path skips this step without failing.
                    if (File.Exists(txtFichierRPA.Text))
                    {
                        PivoineManager.trace("debut traitement rpa");
                        oTraitRPA = new TraitementRPA();
                        oTraitRPA.RepTrav                  = _repTrav;
                        oTraitRPA.FichierRPA               = txtFichierRPA.Text;
                        oTraitRPA.Annee                    = Convert.ToInt32(cbxAnneeTraitement.SelectedItem);
                        oTraitRPA.BDgf                     = rdbDGF.Checked;
                        oTraitRPA.IndexComboTrimestre      = cbxMoisTraitement.SelectedIndex;
                        oTraitRPA.RepTrav                  = _repTrav;

                        PivoineManager.trace("debut traitement préliminaire rpa");
                        // Preliminary control, then anonymisation; CtlaLog is read only if both
                        // complete.
                        oTraitRPA.Tt_Preli_RPA();
                        PivoineManager.trace("fin traitement préliminaire rpa");

                        PivoineManager.trace("debut anonymisation rpa");
                        oTraitRPA.Anonymiser_RPA();
                        PivoineManager.trace("fin anonymisation rpa");

                        _CtlaLog = oTraitRPA.CtlaLog;
                        PivoineManager.trace("fin traitement rpa");
                    }
                }
                catch (Exception ex2)
                {
                    // An RPA failure is reported on its own and also blocks archive creation.
                    MessageBox.Show(Message.PROB_TRAITEMENT + Environment.NewLine + ex2.Message, Message.INFO,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sInfo = Message.TRAIT_ERRONE;
                    _bTt_Valid = false;
                }

                #endregion

                try
                {
                    // GenExp sets _sCheminZip and moves the outputs into the export folder;
                    // GestFicSauv then backs up that folder, so it must come after GenExp.
                    if (_bTt_Valid)
                    {
                        this.GestLogGen();
                        this.GenExp();
                        this.GestFicSauv();
                    }
                }
                catch (Exception ex3)
                {
                    // An archive or backup failure changes the final message, but _bTt_Valid stays
                    // as it was.
                    MessageBox.Show(Message.PROB_TRAITEMENT + Environment.NewLine + ex3.Message, Message.INFO,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sInfo = Message.TRAIT_ERRONE;
                }
                finally
                {
                    // This runs after every outcome: GestLogGen runs again, and SupprFicExp
                    // removes everything in the export folder except the .zip archive, after
                    // GestFicSauv has already backed it up.
                    this.GestLogGen();
                    this.SupprFicExp();

                    // The reports depend on the path text being non-empty, not on the file
                    // existing; a report file that was not produced leads VisuLog to show its "not
                    // generated" message.
                    if (txtFichierRPS.Text.Trim() != "")
                    {
                        mniRapportFormatRPS.PerformClick();
                        mniRapportPreliminaireRPS.PerformClick();
                        mniRapportChainageSejour.PerformClick();

                        if (_bTt_Valid)
                        {
                            // The CTLS and ano views open only after a valid run, because their
                            // datasets come from a completed RPS pass.
                            mniControleSequenceCTLS.PerformClick();
                            mniFichierAno.PerformClick();
                        }
                    }
                    // The RPA format report and the CTLA view open whenever an RPA path was given;
                    // the preliminary report opens only after a valid run.
                    if ((txtFichierRPA.Text.Trim() != ""))
                    {
                        mniRapportFormatRPA.PerformClick();
                        if (_bTt_Valid)
                        {
                            mniRapportPreliminaireRPA.PerformClick();
                        }
                        mniControleActeCTLA.PerformClick();
                    }
                }

                PivoineManager.trace("fin");
                // Shown once the reports are open: TRAITEMENT_OK unless one of the blocks failed.
                MessageBox.Show(sInfo, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Catches failures outside the three inner blocks, for example from the database
                // deletion, Clean_All or MAJ_Params; the cursor is not reset on this path.
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Affichage de la fenêtre à propos.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void aProposToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                APropos fPropos = new APropos();
                // The ePOP signing value is recomputed on each opening, while the application
                // signature is the one stored during loading.
                fPropos.SignatureEPop = Basket.CalculateEpopSigning();
                fPropos.SignaturePivoine = signature;
                fPropos.ShowDialog();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Determinationd e l'export Pivoine.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void btnExporter_Click(object sender, EventArgs e)
        {
            // Built with the same Utils.ReturnParams prefix and .rimp.zip suffix as GenExp, and
            // used only to name the archive in the success message.
            string sFichier = _repTrav + ConfigurationSettings.AppSettings["REP_EXPORT"] +
                              Utils.ReturnParams() + ".rimp.zip";

            try
            {
                // Export is refused until a run has left _bTt_Valid true, which is never the case
                // right after loading.
                if (_bTt_Valid)
                {
                    FileInfo fich = new FileInfo(sFichier);

                    fbdExport.Description = Message.ENREGISTREMENT_EXPORT;
                    // Cancel returns early; OK exports. Any other result skips both branches and
                    // still reaches the final "export terminé" message.
                    switch (fbdExport.ShowDialog(this))
                    {
                        case DialogResult.Cancel:
                            MessageBox.Show(Message.EXPORT_ANNULE);
                            return;
                        case DialogResult.OK:
                            // A new basket with the single archive is exported to the chosen
                            // folder; a missing archive surfaces as an exception from the basket
                            // and ends in the catch.
                            Basket b = new Basket("");
                            b.AddFile(_sCheminZip);
                            b.Export(fbdExport.SelectedPath);
                            MessageBox.Show(
                                string.Format(Message.EXPORT_OK, fich.Name, fbdExport.SelectedPath),
                                Message.EXPORT, MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                            break;
                    }
                }
                else
                {
                    // Returns here so the final completion message is not shown after the warning.
                    MessageBox.Show(Message.TRAIT_EXPORT_INVALIDE, Message.AVERTISSEMENT,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return;
                }

                // Reached after a successful OK export, and also after any dialog result other
                // than OK or Cancel.
                MessageBox.Show(Message.EXPORT_TERMINE, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Message.PROB_EXPORT + Environment.NewLine + ex.Message, Message.ERREUR,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region methodes privées Visualisation rapport journaux

        /// <summary>
        /// Fermeture de l'application.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void btnFermer_Click(object sender, EventArgs e)
        {
            // Closing the main form ends the application's message loop.
            this.Close();
        }
        
        /// <summary>
        /// Visualisation du rapport chainage sejour.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniRapportChainageSejour_Click(object sender, EventArgs e)
        {
            // Every report menu handler like this one passes only a file name setting; VisuLog
            // adds the working root and the REP_LOG folder.
            VisuLog(ConfigurationSettings.AppSettings["RAPPORT_CHAINAGE_SEJOUR"]);
        }


        /// <summary>
        /// Visualisation des erreurs ANO-HOSP.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniErreurAnoHospChainageSejour_Click(object sender, EventArgs e)
        {
            VisuLog(ConfigurationSettings.AppSettings["ERREUR_ANO_HOSP_CHAINAGE_SEJOUR"]);
        }


        /// <summary>
        /// Visualisation des erreurs HOSP-PMSI.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniErreurHospPmsiChainageSejour_Click(object sender, EventArgs e)
        {
            VisuLog(ConfigurationSettings.AppSettings["ERREUR_HOSP_PMSI_CHAINAGE_SEJOUR"]);
        }


        /// <summary>
        /// Visualisation du rapport préliminaire RPS.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniRapportPreliminaireRPS_Click(object sender, EventArgs e)
        {
            VisuLog(ConfigurationSettings.AppSettings["RAPPORT_PRELIMINAIRE_RPS"]);
        }


        /// <summary>
        /// Visualisation de la liste des RPS en erreur.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniListeErreurEnregistrementPreliminaireRPS_Click(object sender, EventArgs e)
        {
            VisuLog(ConfigurationSettings.AppSettings["RAPPORT_LISTE_ERREUR_ENREGIST_PRE_RPS"]);
        }


        /// <summary>
        /// Visualisation du rapport contrôle format <c>RPS</c>.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniRapportFormatRPS_Click(object sender, EventArgs e)
        {
            VisuLog(ConfigurationSettings.AppSettings["RAPPORT_FORMAT_RPS"]);
        }


        /// <summary>
        /// Visualisation de la liste des fichiers <c>RPS</c> en erreur.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniEnregistrementErreurFormatRPS_Click(object sender, EventArgs e)
        {
            VisuLog(ConfigurationSettings.AppSettings["ENREGISTREMENT_ERREUR_FORMAT_RPS"]);
        }


        /// <summary>
        /// Visualisation du rapport contrôle séquence.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniControleSequenceCTLS_Click(object sender, EventArgs e)
        {
            // The CTLS view is fed from the in-memory dataset, not from a log file, so before the
            // first complete RPS pass it shows the empty dataset created with the field.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                frmReportView rptView = new frmReportView();


                rptView.ModuleRapport = frmReportView.Module.Ctls;
                rptView.RepertoireTravail = _repTrav;
                rptView.TitreReport = Message.RAPPORT_CTLS;
                rptView.DataSetXml = _CtlsLog;
                rptView.NomDataTable = "ERREUR";
                // Show is non-modal, so several report windows can be open at once and the cursor
                // is reset right away.
                rptView.Show();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK);
            }

            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Visualisation du rapport préliminaire RPA.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniRapportPreliminaireRPA_Click(object sender, EventArgs e)
        {
            this.VisuLog(ConfigurationSettings.AppSettings["RAPPORT_PRELIMINAIRE_RPA"]);
        }


        /// <summary>
        /// Visualisation de la liste des enregistrements <c>RPA</c> en erreur, liés au rapport préliminaire <c>RPA</c>.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniListeEnregistrementErreurPreliminaireRPA_Click(object sender, EventArgs e)
        {
            this.VisuLog(ConfigurationSettings.AppSettings["LISTE_ERREUR_ENREGIST_PRE_RPA"]);
        }


        /// <summary>
        /// Visualisation du rapport contrôle format <c>RPA</c>.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniRapportFormatRPA_Click(object sender, EventArgs e)
        {
            this.VisuLog(ConfigurationSettings.AppSettings["RAPPORT_FORMAT_RPA"]);
        }


        /// <summary>
        /// Visualisation de la liste des enregistrements <c>RPA</c> en erreur, liés au rapport de contrôle de format <c>RPA</c>.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniListeEnregistrementErreurFormatRPA_Click(object sender, EventArgs e)
        {
            this.VisuLog(ConfigurationSettings.AppSettings["ENREGISTREMENT_ERREUR_FORMAT_RPA"]);
        }


        /// <summary>
        /// Visualisation du rapport contrôle <c>CTLA</c>.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniControleActeCTLA_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Same pattern as the CTLS view, fed from _CtlaLog, which only a completed RPA
                // pass replaces.
                frmReportView rptView = new frmReportView();

                rptView.ModuleRapport = frmReportView.Module.Ctla;
                rptView.RepertoireTravail = _repTrav;
                rptView.TitreReport = Message.RAPPORT_CTLA;
                rptView.DataSetXml = _CtlaLog;
                rptView.NomDataTable = "ERREUR";
                rptView.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK);
            }

            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Ouverture du formulaire de paramétrage.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniParamRep_Click(object sender, EventArgs e)
        {
            // Opens non-modally, unlike the modal opening from frmPivoine_Load, and hands over the
            // current working root.
            frmOptions frmOpt = new frmOptions();
            frmOpt.RepAncien = _repTrav;
            frmOpt.Show();
        }


        /// <summary>
        /// Determinationd e l'export des paramétres du pivoine.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniExportParam_Click(object sender, EventArgs e)
        {
            // Writes the PIVOINE parameters to export.zip in the chosen folder; the returned
            // boolean alone decides which message appears.
            if(fbdExport.ShowDialog()==DialogResult.OK)
            {
                if(ParamRepertoire.ExporterParametre("PIVOINE", fbdExport.SelectedPath + @"\export.zip"))
                MessageBox.Show(string.Format(Message.EXPORT_PARAM_OK, (fbdExport.SelectedPath + @"\export.zip")), "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show(Message.EXPORT_PARAM_KO, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Determinationd e l'import des paramètres de l'application.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniImportParam_Click(object sender, EventArgs e)
        {
            if(ofdFichier.ShowDialog()==DialogResult.OK)
            {
                // Unpacks the chosen file into a fixed subfolder of the local application data
                // folder; success or failure is reported from the returned boolean.
                if(ParamRepertoire.ImporterParametre(ofdFichier.FileName,Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\ATIH\"))
                    MessageBox.Show(Message.IMPORT_PARAM_OK, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show(Message.IMPORT_PARAM_KO, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Affichage du fichier pdf contenant la documentaiton de PIVOINE
        /// </summary>
        /// <param name="sender">elem sender du cliquage</param>
        /// <param name="e">empty args</param>
        private void manuelDutilisationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The manual is looked up in the doc folder of the working root, where InitDir
                // copied it from the install folder.
                if (File.Exists(_repTrav + @"\doc\pivoine.pdf"))
                    OuvrirDocument(_repTrav + @"\doc\pivoine.pdf");
                else
                    MessageBox.Show("La documentation n'est pas présente, votre installation doit être incomplète.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch
            {
                // Any exception while opening, including the absence of a PDF viewer, produces
                // this single message.
                MessageBox.Show("Vous n'avez pas l'application pour visualiser le manuel d'utilisation" + Environment.NewLine + "Veuillez installer l'application Acrobat Reader", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


        }



        /// <summary>
        /// Visualisation du rapport contrôle <c>ANO</c> 
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniFichierAno_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // The ano view is fed from _anoLog, replaced only when RPS chaining completes.
                frmReportView rptView = new frmReportView();

                rptView.ModuleRapport = frmReportView.Module.Ano;
                rptView.RepertoireTravail = _repTrav;
                rptView.TitreReport = Message.CONTROL_FICHIER_ANO;
                rptView.DataSetXml = _anoLog;
                rptView.NomDataTable = "ERREUR";
                rptView.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK);
            }

            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Masquage de l'aide.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void btnok_Click(object sender, EventArgs e)
        {
            // Setting the tooltip inactive turns off every tooltip on the form, so hover help only
            // works while the help panel is shown.
            aide.Visible = false;
            btnok.Visible = false;
            tltaide.Active = false;
        }


        /// <summary>
        /// Affichage de l'aide.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'événement.</param>
        /// <param name="e">Paramètre non utilisé.</param>
        private void mniAfficheAide_Click(object sender, EventArgs e)
        {
            // Shows the panel again and reactivates every tooltip registered on tltaide.
            aide.Visible = true;
            btnok.Visible = true;
            tltaide.Active = true;
        }

        #endregion

        #region methodes privées traitement local

        /// <summary>
        /// Visualisation des fichiers de Log pour l'application PIVOINE.
        /// </summary>
        /// <param name="sNomFicLog">Le répertoire et le nom du fichier de log.</param>
        private void VisuLog(string sNomFicLog)
        {
            // The full path is working root, then the REP_LOG folder, then the given name; a
            // missing file gives an information message, not an error.
            if (File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_LOG"] + sNomFicLog))
            {
                OuvrirDocument(_repTrav + ConfigurationSettings.AppSettings["REP_LOG"] + sNomFicLog);
            }
            else
            {
                MessageBox.Show(Message.RAPPORT_NON_GENERER, Message.INFO, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Ouverture d'un document par la visionneuse du système (xdg-open hors Windows).
        /// </summary>
        /// <param name="sFichier">Le chemin du document.</param>
        private static void OuvrirDocument(string sFichier)
        {
            // On Unix the path is quoted and given to xdg-open, so paths with spaces stay one
            // argument; elsewhere the path itself goes to Process.Start, which relies on the
            // file's associated viewer.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + sFichier + "\"");
            else
                Process.Start(sFichier);
        }


        /// <summary>
        /// Initialiser la période de traitement.
        /// </summary>
        /// <remarks>
        /// Renseigner les années de traitement possibles.
        /// </remarks>
        private void RenseigneComboAnnee()
        {
            try
            {
                // The years come from the Parametre resource group and are appended in their
                // stored order; a second call would add duplicates.
                UtileConfig _configure = new UtileConfig(Resources.Parametre);
                string[] sAnnee = _configure.GetGroupeValeur(UtileConfig.ComboAnnee);

                foreach (string anneeTraitement in sAnnee)
                {
                    cbxAnneeTraitement.Items.Add(anneeTraitement);
                }
            }
            catch (Exception ex)
            {
                // Any error is wrapped with the method name and reaches the catch in
                // frmPivoine_Load.
                throw new PivoineException(ex.Message, ex, "RenseigneComboAnnee");
            }
        }


        /// <summary>
        /// Initialiser la période de traitement.
        /// </summary>
        /// <remarks>
        /// Renseigner les mois de traitement possibles.
        /// </remarks>
        private void RenseigneComboMois()
        {
            try
            {
                // The months come from the same resource; their index order is what InitParams and
                // the treatments rely on.
                UtileConfig _configure = new UtileConfig(Resources.Parametre);
                string[] sMois = _configure.GetGroupeValeur(UtileConfig.ComboMois);

                foreach (string moisTraitement in sMois)
                {
                    cbxMoisTraitement.Items.Add(moisTraitement);
                }
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "RenseigneComboMois");
            }
        }


        /// <summary>
        /// Initialiser les répertoires de travail.
        /// </summary>
        private void InitDir()
        {
            // Each configured subfolder is created under the working root when missing, so later
            // code can write to it without checks.
            try
            {
                //création du répertoire travail
                if (!Directory.Exists(_repTrav))
                {
                    Directory.CreateDirectory(_repTrav);
                }

                //création du rep fichiers
                if (!Directory.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIERS"]))
                {
                    Directory.CreateDirectory(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIERS"]);
                }

                //création du rep sauvegarde
                if (!Directory.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_SAUVEGARDE"]))
                {
                    Directory.CreateDirectory(_repTrav + ConfigurationSettings.AppSettings["REP_SAUVEGARDE"]);
                }

                //création du rep log
                if (!Directory.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_LOG"]))
                {
                    Directory.CreateDirectory(_repTrav + ConfigurationSettings.AppSettings["REP_LOG"]);
                }

                //création du rep export
                if (!Directory.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_EXPORT"]))
                {
                    Directory.CreateDirectory(_repTrav + ConfigurationSettings.AppSettings["REP_EXPORT"]);
                }

                //création du rep bd
                if (!Directory.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_BD"]))
                {
                    Directory.CreateDirectory(_repTrav + ConfigurationSettings.AppSettings["REP_BD"]);
                }

                //création du rep doc
                if (!Directory.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_DOC"]))
                {
                    Directory.CreateDirectory(_repTrav + ConfigurationSettings.AppSettings["REP_DOC"]);
                }

                //création du rep sys
                if (!Directory.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_SYS"]))
                {
                    Directory.CreateDirectory(_repTrav + ConfigurationSettings.AppSettings["REP_SYS"]);
                }

                //création du rep ref
                if (!Directory.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_REF"]))
                {
                    Directory.CreateDirectory(_repTrav + ConfigurationSettings.AppSettings["REP_REF"]);
                }

                //création du rep temp
                if (!Directory.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_TEMP"]))
                {
                    Directory.CreateDirectory(_repTrav + ConfigurationSettings.AppSettings["REP_TEMP"]);
                }

                //copie des fichiers bd
                if (Directory.Exists(_repInst + @"\bd"))
                {

                    // In both branches the working copy ends up replaced by the installed file, so
                    // an updated install refreshes the databases at each start.
                    foreach (string fich in Directory.GetFiles(_repInst + @"\bd"))
                    {

                        FileInfo fi = new FileInfo(fich);
                        if (!File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_BD"] + fi.Name))
                        {
                            File.Copy(fi.FullName, _repTrav + ConfigurationSettings.AppSettings["REP_BD"] + fi.Name, true);
                        }

                        else
                        {
                            File.Delete(_repTrav + ConfigurationSettings.AppSettings["REP_BD"] + fi.Name);
                            File.Copy(fi.FullName, _repTrav + ConfigurationSettings.AppSettings["REP_BD"] + fi.Name, true);
                        }
                    }
                }

                //copie des fichiers doc
                if (Directory.Exists(_repInst + @"\doc"))
                {

                    // The doc files are refreshed the same way, which keeps the manual opened from
                    // the help menu in step with the install.
                    foreach (string fich in Directory.GetFiles(_repInst + @"\doc"))
                    {

                        FileInfo fi = new FileInfo(fich);
                        if (!File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_DOC"] + fi.Name))
                        {
                            File.Copy(fi.FullName, _repTrav + ConfigurationSettings.AppSettings["REP_DOC"] + fi.Name, true);
                        }
                        else
                        {
                            File.Delete(_repTrav + ConfigurationSettings.AppSettings["REP_DOC"] + fi.Name);
                            File.Copy(fi.FullName, _repTrav + ConfigurationSettings.AppSettings["REP_DOC"] + fi.Name, true);
                        }
                    }
                }

                //copie des fichiers sys
                if (Directory.Exists(_repInst + @"\sys"))
                {

                    // The sys files are refreshed the same way.
                    foreach (string fich in Directory.GetFiles(_repInst + @"\sys"))
                    {

                        FileInfo fi = new FileInfo(fich);
                        if (!File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_SYS"] + fi.Name))
                        {
                            File.Copy(fi.FullName, _repTrav + ConfigurationSettings.AppSettings["REP_SYS"] + fi.Name, true);
                        }
                        else
                        {
                            File.Delete(_repTrav + ConfigurationSettings.AppSettings["REP_SYS"] + fi.Name);
                            File.Copy(fi.FullName, _repTrav + ConfigurationSettings.AppSettings["REP_SYS"] + fi.Name, true);
                        }
                    }
                }

                //suppression du rep ref donc des fichiers qu'il contient
                Directory.Delete(_repTrav + ConfigurationSettings.AppSettings["REP_REF"], true);

                //création du rep ref
                if (!Directory.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_REF"]))
                {
                    // REP_REF was deleted with its content just above, so this always recreates
                    // it; the ref folder therefore holds exactly the files of the install ref
                    // folder, with none left from earlier installs.
                    Directory.CreateDirectory(_repTrav + ConfigurationSettings.AppSettings["REP_REF"]);
                }

                //copie des fichiers références
                if (Directory.Exists(_repInst + @"\ref"))
                {

                    foreach (string fich in Directory.GetFiles(_repInst + @"\ref"))
                    {

                        FileInfo fi = new FileInfo(fich);
                        if (!File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_REF"] + fi.Name))
                        {
                            File.Copy(fi.FullName, _repTrav + ConfigurationSettings.AppSettings["REP_REF"] + fi.Name, true);
                        }
                        else
                        {
                            File.Delete(_repTrav + ConfigurationSettings.AppSettings["REP_REF"] + fi.Name);
                            File.Copy(fi.FullName, _repTrav + ConfigurationSettings.AppSettings["REP_REF"] + fi.Name, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any I/O failure, such as a locked file in REP_REF, is wrapped with "InitDir" and
                // stops loading.
                throw new PivoineException(ex.Message, ex, "InitDir");
            }
        }


        /// <summary>
        /// Initalisation des paramètres en relation avec la période de traitement.
        /// </summary>
        /// <remarks>
        /// Lecture des derniers paramètres utilisés.
        /// </remarks>
        private void InitParams()
        {
            try
            {
                // The saved quarter is a string: empty gives no selection, "0" selects index 4,
                // and any other value n selects n - 1, for example "3" selects index 2.
                string noTrimestre = Utils.LireTRIMESTRE();

                if (string.IsNullOrEmpty(noTrimestre))
                {
                    cbxMoisTraitement.SelectedIndex = -1;
                }
                else if (noTrimestre == "0")
                {
                    cbxMoisTraitement.SelectedIndex = 4;
                }
                else
                {
                    cbxMoisTraitement.SelectedIndex = Convert.ToInt32(noTrimestre) - 1;
                }

                // The saved year is looked up by exact string comparison through the combo items.
                string noAnnee = Utils.LireANNEE();
                if (string.IsNullOrEmpty(noAnnee))
                {
                    cbxAnneeTraitement.SelectedIndex = -1;
                }
                else
                {
                    int i = 0;

                    while (i < cbxAnneeTraitement.Items.Count && string.Compare(noAnnee, cbxAnneeTraitement.Items[i].ToString()) != 0)
                    {
                        i++;
                    }

                    // When the year was found, i is its index; when it is no longer in the list,
                    // index 0 is chosen. With an empty list that assignment throws and the
                    // exception is wrapped below.
                    if (i < cbxAnneeTraitement.Items.Count)
                    {
                        cbxAnneeTraitement.SelectedIndex = i;
                    }
                    // sélection par défaut si l'année précédemment sélectionnée n'existe plus
                    // choix arbitraire de la 1ere année de liste...
                    else
                    {
                        cbxAnneeTraitement.SelectedIndex = 0;
                    }
                }

                // The integer status is compared in text form with the two constants; a value
                // matching neither leaves both radio buttons as the designer set them.
                int statut = Utils.LireStatut();

                if (statut.ToString() == ParametreIni.STATUT_DGF)
                {
                    rdbDGF.Checked = true;
                    rdbOQN.Checked = false;
                }
                else if (statut.ToString() == ParametreIni.STATUT_OQN)
                {
                    rdbDGF.Checked = false;
                    rdbOQN.Checked = true;
                }

                // The stored FINESS is reset at each start, so it is read again through GetFINESS
                // from the next chosen file.
                Utils.RAZ_FINESS();
                MAJ_InfoTitre();

                // The values shown are saved back at once: the quarter saved is the selected index
                // plus one, so a stored "3" selects index 2 and saves 3 again.
                Utils.SaveParams(cbxMoisTraitement.SelectedIndex + 1,
                                 Convert.ToInt32(cbxAnneeTraitement.SelectedItem), statut);
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "InitParam");
            }
        }


        /// <summary>
        /// MAj des informations concernant le titre de la fenêtre.
        /// </summary>
        private void MAJ_InfoTitre()
        {
            // The title always shows the product name and version; the FINESS is added in brackets
            // only when one is stored, and the read-only text box is updated only in that case.
            string strFINESS = Utils.LireFINESS();

            if (strFINESS.Trim() == "" || strFINESS == null)
            {
                this.Text = Application.ProductName + " " + Application.ProductVersion;
            }
            else
            {
                this.Text = Application.ProductName + " " + Application.ProductVersion + "  [" + strFINESS + "]";
                txtFINESS.Text = strFINESS;
            }
        }


        /// <summary>
        /// Determinationd e la pécence du <c>FINESS</c> dans le fichier de passage <c>RPS</c> ou <c>RPA</c>.
        /// </summary>
        /// <param name="FileName">Le nom du fichier où on doit aller chercher le <c>FINESS</c>.</param>
        private void GetFINESS(string FileName)
        {
            // The reader is opened with the system default code page before the try block, so a
            // missing or locked file throws unwrapped to the caller.
            StreamReader sr = new StreamReader(FileName, Encoding.Default);

            try
            {
                // Only the first line is read; an empty file gives a null line, and the Substring
                // calls below then throw and are wrapped.
                string sLigne = sr.ReadLine();

                string finessPMSIMCO;
                string finessJuridique;
                string finessGeographique = finessJuridique = finessPMSIMCO = string.Empty;

                // The first nine characters and the next nine are taken; a line shorter than
                // eighteen characters throws.
                finessPMSIMCO = sLigne.Substring(0, 9);
                finessJuridique = sLigne.Substring(9, 9);

                // The status decides which of the two values becomes the geographic FINESS: the
                // first field for DGF, otherwise the second.
                if (rdbDGF.Checked)
                {
                    finessGeographique = finessPMSIMCO;
                }
                else
                {
                    finessGeographique = finessJuridique;
                }

                // The value must be nine characters, two digits or 2A/2B followed by seven digits,
                // so "750000001" and "2A0000001" pass and "ABC000001" fails.
                if (!Regex.IsMatch(finessGeographique, @"^(\d{2}|[2][AB])\d{7}$"))
                {
                    throw new Exception(string.Format(Message.FORMAT_FINESS_INCORRECT, finessGeographique) + Environment.NewLine + FileName);
                }

                // All three values are saved, then the title and the FINESS box are refreshed.
                Utils.SaveFINESS(finessGeographique, finessPMSIMCO, finessJuridique);
                MAJ_InfoTitre();
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex,
                    Message.DETERMINATION_FINESS_IMP);
            }
            finally
            {
                // The reader is closed on every path that got past its creation.
                sr.Close();
            }
        }


        /// <summary>
        /// Suppression des fichiers de travail du dernier traitement.
        /// </summary>
        /// <remarks>
        /// Suppresion des fichiers des répertoires fichiers et export. <br />
        /// Suppresion des fichiers de logs. <br />
        /// Suppression de la base de travail.
        /// </remarks>
        private void Clean_All()
        {
            try
            {
                // Files left by the last run in the fichiers and export folders are deleted;
                // subfolders are kept.
                this.Clean_Dossier(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIERS"]);
                this.Clean_Dossier(_repTrav + ConfigurationSettings.AppSettings["REP_EXPORT"]);

                // Logging is pointed at the working root and reconfigured before the log folder is
                // emptied.
                PivoineManager.RepTrav = _repTrav;
                PivoineManager.ReConfigure();

                this.Clean_Dossier(_repTrav + ConfigurationSettings.AppSettings["REP_LOG"]);
                // Removes the database file from REP_SYS; File.Delete does not throw when that
                // file is absent.
                File.Delete(_repTrav + ConfigurationSettings.AppSettings["REP_SYS"] + ConfigurationSettings.AppSettings["NOM_BD"]);
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Clean_All");
            }
        }


        /// <summary>
        /// Suppression des fichiers d'un répertoire spécifique.
        /// </summary>
        /// <param name="sDir">Le répertoire où sont entrepsosés les fichiers à supprimer.</param>
        private void Clean_Dossier(string sDir)
        {
            // The file list is taken outside the try, so a missing folder throws unwrapped; only
            // files directly in the folder are deleted, and the first failure stops the loop.
            DirectoryInfo dInfo = new DirectoryInfo(sDir);
            FileInfo[] aFile = dInfo.GetFiles();
            try
            {
                for (int i = 0; i < aFile.Length; i++)
                {
                    aFile[i].Delete();
                }
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Clean Dossier");
            }
        }


        /// <summary>
        /// Mise à jour des paramètres.
        /// </summary>
        /// <remarks>
        /// Statut <br />
        /// Trimestre <br />
        /// Année.
        /// </remarks>
        private void MAJ_Params()
        {
            try
            {
                // The status defaults to DGF and switches to OQN only when that radio button is
                // checked, so with neither checked DGF is saved.
                int iStatut = Convert.ToInt32(ParametreIni.STATUT_DGF);
                int iTrimestre = 0;
                
                if (rdbOQN.Checked)
                {
                    iStatut = Convert.ToInt32(ParametreIni.STATUT_OQN);

                }

                // The quarter number is derived from the month combo index by Utils and then saved
                // with the year and status.
                Utils.CalcNoTrimestre(out iTrimestre, cbxMoisTraitement.SelectedIndex);
                
                Utils.SaveParams(iTrimestre, Convert.ToInt32(cbxAnneeTraitement.SelectedItem), iStatut);
                MAJ_InfoTitre();
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex,"Maj Params");
            }
        }


        /// <summary>
        /// Gestionnaire de logs général.
        /// </summary>
        private void GestLogGen()
        {
            // Called after a valid run and again in the finally block of btnTraiter_Click. For
            // each of four error files found under REP_FICHIER, File.Move is called with that same
            // path as both source and destination.
            Utils.ReturnParams();
            
            //passage
            if (File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + ConfigurationSettings.AppSettings["ERREUR_ANO_HOSP_CHAINAGE_SEJOUR"]))
            {
                File.Move(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + ConfigurationSettings.AppSettings["ERREUR_ANO_HOSP_CHAINAGE_SEJOUR"],
                        _repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + ConfigurationSettings.AppSettings["ERREUR_ANO_HOSP_CHAINAGE_SEJOUR"]);
            }
            //passage
            if (File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + ConfigurationSettings.AppSettings["ERREUR_HOSP_PMSI_CHAINAGE_SEJOUR"]))
            {
                File.Move(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + ConfigurationSettings.AppSettings["ERREUR_HOSP_PMSI_CHAINAGE_SEJOUR"],
                        _repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + ConfigurationSettings.AppSettings["ERREUR_HOSP_PMSI_CHAINAGE_SEJOUR"]);
            }
            //passage
            if (File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + ConfigurationSettings.AppSettings["ENREGISTREMENT_ERREUR_FORMAT_RPA"]))
            {
                File.Move(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + ConfigurationSettings.AppSettings["ENREGISTREMENT_ERREUR_FORMAT_RPA"],
                       _repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + ConfigurationSettings.AppSettings["ENREGISTREMENT_ERREUR_FORMAT_RPA"]);
            }
            //passage
            if (File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + ConfigurationSettings.AppSettings["ENREGISTREMENT_ERREUR_FORMAT_RPS"]))
            {
                File.Move(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + ConfigurationSettings.AppSettings["ENREGISTREMENT_ERREUR_FORMAT_RPS"],
                        _repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + ConfigurationSettings.AppSettings["ENREGISTREMENT_ERREUR_FORMAT_RPS"]);
            }
        }


        /// <summary>
        /// Génération des fichiers d'export.
        /// </summary>
        /// <remarks>
        /// Déplacement des fichiers pour mettre au bon nom. <br />
        /// Ajoute les fichiers retrouvés dans l'archive de sortie (RIMP) <br />
        /// Construction de l'archvie
        /// </remarks>
        private void GenExp()
        {
            #region déclaration variables

            // Every output file name and the archive name start with this prefix from
            // Utils.ReturnParams.
            string sTrame = Utils.ReturnParams();

            string sOldNom = "";

            string sNewNom = "";

            // Only these five working files can enter the archive, and each one only when it
            // exists in the fichiers folder.
            string[] sTableFichsTravail = new string[]
                                                 {
                                                     "rps.rpsa",
                                                     "rps.ctls",
                                                     "chainage.ano.txt",
                                                     "rpa.r3a",
                                                     "rpa.ctla"
                                                 };

            // The archive path is set before any step can fail, so even after a failed build it
            // names the expected archive.
            _sCheminZip = _repTrav + ConfigurationSettings.AppSettings["REP_EXPORT"] + sTrame +
                ".rimp.zip";

            // The archive's status field is "dgf" unless OQN is checked.
            string sStatutTraitement = "dgf";
            string sCodeEchange      = "rimp";               

            if ( rdbDGF.Checked)
            {
                sStatutTraitement = "dgf";
            }
            else
            {
                if ( rdbOQN.Checked)
                {
                    sStatutTraitement= "oqn";
                }
            }
            #endregion

            try
            {

                // The export folder is emptied first, so a previous archive never sits beside the
                // new outputs.
                Clean_Dossier(_repTrav + ConfigurationSettings.AppSettings["REP_EXPORT"]);

                ePOPArchive ePaq;
                ePaq = new ePOPArchive();

                ePaq.Annee = Utils.LireANNEE();
                ePaq.Finess = Utils.LireFINESS();
                // The period is the stored quarter times three, for example quarter "2" gives "6";
                // a non-numeric quarter throws here and is wrapped as an archive creation error.
                ePaq.Periode = Convert.ToString(Convert.ToInt32(Utils.LireTRIMESTRE()) * 3);
                ePaq.ArchiveFilePath = _sCheminZip;                  // Chemin d'accès de l'archive
                ePaq.Statut = sStatutTraitement;                       // statut de l'etablissement (sous entendu de proposer à la validation)
                ePaq.ApplicationCible = "mat2a";
                ePaq.ChampPMSI = "psy";
                ePaq.TypeArchive =  sCodeEchange;
                ePaq.ApplicationGeneratrice = Application.ProductName + " " + Application.ProductVersion;
                    // nom de l'appli générant l'archive
                ePaq.SignatureApplicationGeneratrice = CalcCtlVersion();
                    // signature de l'appli génératrice de l'archive
                ePaq.NbPartiesArchive = "1";
                ePaq.NumeroArchive = "0";
                ePaq.DatafileName = "Data.zip";                      // nom du fichier zip embarqué

                ArrayList tableFichAAjouterZIP = new ArrayList(sTableFichsTravail.Length);

                int cpt = 0;

                foreach (string item in sTableFichsTravail)
                {
                    sNewNom = "";

                    // FileInfo is used only to get the extension from the bare name.
                    FileInfo fi = new FileInfo(item);

                    sOldNom = _repTrav + ConfigurationSettings.AppSettings["REP_FICHIERS"] + item;

                    if (File.Exists(sOldNom))
                    {
                        // "chainage.ano.txt" has the extension ".txt" and is renamed with ".ano",
                        // while "rps.rpsa" keeps ".rpsa"; with prefix P the outputs become P.ano,
                        // P.rpsa, and so on, inside the export folder.
                        if (fi.Extension == ".txt")
                        {
                            sNewNom = ".ano";
                        }
                        else
                        {
                            sNewNom = fi.Extension;
                        }

                        sNewNom = _repTrav + ConfigurationSettings.AppSettings["REP_EXPORT"] + sTrame + sNewNom;
                        // The files are moved, not copied, so they leave the fichiers folder; two
                        // names with the same extension would collide here.
                        File.Move(sOldNom, sNewNom);

                        tableFichAAjouterZIP.Add(sNewNom);

                        cpt++;

                        // Each moved file is added both to the archive and to the list used for
                        // the archive identifier.
                        ePaq.ajoutFichier(sNewNom);

                    }
                }


                // The list is copied into a string array in insertion order, which is the order of
                // sTableFichsTravail, as expected by CalculVersion.
                tableFichAAjouterZIP.TrimToSize();
                string[] FichSign = new string[tableFichAAjouterZIP.Count];
                int j = 0;
                foreach (string s in tableFichAAjouterZIP)
                {
                    FichSign[j] = s;
                    j++;
                }

                tableFichAAjouterZIP.Clear();

                // The identifier is computed over the moved files only, so it changes whenever the
                // set of present files or their content changes.
                ePaq.ArchiveID = UtilPOP.ControlIntegrite.CalculVersion(FichSign);
                ePaq.RepertoireTemporaire = _repTrav + ConfigurationSettings.AppSettings["REP_TEMP"];
                // Build, verification against the archive file, then reset of the ePOPArchive
                // object, in that order; a failing verification throws and is wrapped.
                ePaq.construitArchive();
                ePaq.verifieArchive(_sCheminZip);
                ePaq.razArchive();

            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Création de l'archive");
            }
            finally
            {
                // Only the local references are cleared; the moved files stay in the export folder
                // for GestFicSauv and SupprFicExp.
                sTrame = null;
                sOldNom = null;
                sNewNom = null;
                sTableFichsTravail = null;
            }
        }


        /// <summary>
        /// Computes the application signature over six files of the install folder; frmPivoine_Load
        /// compares it with the SIGNATURE setting, GenExp embeds it in the archive, and the about
        /// box shows the copy stored at load time. A missing or unreadable file is wrapped as a
        /// PivoineException.
        /// </summary>
        private string CalcCtlVersion()
        {
            // Calcul de la signature à partir des fichiers suivants de l'application.
            //A chaque modif, on mets à jour le paramètre de la signature dans la configuration de l'application SIGNATURE 

            string[] sTableFichA = new string[6];

            int i = 0;

            try
            {
                // The array has exactly six slots, one per listed file, so adding a file means
                // enlarging it too.
                sTableFichA[i++] = _repInst + @"\atihutils.dll";
                sTableFichA[i++] = _repInst + @"\ControlIntegrite.dll";
                sTableFichA[i++] = _repInst + @"\crcmagic.dll";
                sTableFichA[i++] = _repInst + @"\GestionArchivePOP.dll";
                sTableFichA[i++] = _repInst + @"\pivoine.exe";
                sTableFichA[i++] = _repInst + @"\verifCRC.dll";


                // The six paths are passed in this fixed order to the integrity calculation.
                return (UtilPOP.ControlIntegrite.CalculVersion(sTableFichA));
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Signature de l'application");
            }
            finally
            {
                sTableFichA = null;
            }
        }


        /// <summary>
        /// Sauvegarde des fichiers d'entrée, de sortie et de logs du traitement.
        /// </summary>
        private void GestFicSauv()
        {
            // Collects the input files, the export outputs and the logs into one backup named
            // after the current parameters.
            OSauvegarde oSauv = new OSauvegarde();

            try
            {
                string sRepSauvegarde = "";
                // An empty RepertoireSauvegarde setting falls back to the REP_SAUVEGARDE folder
                // under the working root.
                if (string.IsNullOrEmpty(Parametrage.Default.RepertoireSauvegarde))
                {
                    sRepSauvegarde = _repTrav + ConfigurationSettings.AppSettings["REP_SAUVEGARDE"];
                }
                else
                {
                    sRepSauvegarde = Parametrage.Default.RepertoireSauvegarde;
                }

                // The backup's folder and name prefix must be set before any file is added.
                oSauv.MajParam(sRepSauvegarde, Utils.ReturnParams());


                // Each input file is added only when its path points to an existing file, so steps
                // that were skipped simply leave it out of the backup.
                if (File.Exists(txtFichierRPS.Text))
                {
                    oSauv.AjoutZipIn(txtFichierRPS.Text);
                }
                if (File.Exists(txtFichierRPA.Text))
                {
                    oSauv.AjoutZipIn(txtFichierRPA.Text);
                }
                if (File.Exists(txtFichierAnoHosp.Text))
                {
                    oSauv.AjoutZipIn(txtFichierAnoHosp.Text);
                }
                if (File.Exists(txtFichierHospPmsi.Text))
                {
                    oSauv.AjoutZipIn(txtFichierHospPmsi.Text);
                }
                // The generated HOSP-PMSI file and the two control files are backed up here and
                // deleted in the finally block below.
                if (File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + "hosp_pmsi.autogen.txt"))
                {
                    oSauv.AjoutZipIn(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + "hosp_pmsi.autogen.txt");
                }
                if (File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + "rps.ctrl.txt"))
                {
                    oSauv.AjoutZipIn(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + "rps.ctrl.txt");
                }
                if (File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + "rpa.ctrl.txt"))
                {
                    oSauv.AjoutZipIn(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + "rpa.ctrl.txt");
                }

                // Sauvegarde des fichiers Out
                foreach (string item in Directory.GetFiles(_repTrav + @"\export"))
                {
                    // Export files are added as outputs, except .sig files; the false flag marks
                    // them as not being logs.
                    if (!item.EndsWith(".sig"))
                        oSauv.AjoutZipOut(item, false);
                }

                // Sauvegarde des fichiers de logs
                foreach (string item in Directory.GetFiles(_repTrav + @"\log"))
                {
                    // Every file of the log folder is added with the flag set to true.
                    oSauv.AjoutZipOut(item, true);
                }

                // The backup is written only after all files are registered.
                oSauv.CreaSauvegarde();
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Sauvegarde");
            }
            finally
            {
                // The backup object is disposed and the three intermediate files removed whatever
                // the outcome, so a failed backup still leaves them deleted.
                oSauv.Dispose();
                if (File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + "hosp_pmsi.autogen.txt"))
                {
                    File.Delete(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + "hosp_pmsi.autogen.txt");
                }
                if (File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + "rps.ctrl.txt"))
                {
                    File.Delete(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + "rps.ctrl.txt");
                }
                if (File.Exists(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + "rpa.ctrl.txt"))
                {
                    File.Delete(_repTrav + ConfigurationSettings.AppSettings["REP_FICHIER"] + "rpa.ctrl.txt");
                }
            }
        }


        /// <summary>
        /// Supprimer les fichiers d'export présent dans <c>Export</c>.
        /// </summary>
        /// <remarks>
        /// En gardant le fichier zip de sortie.
        /// </remarks>
        private void SupprFicExp()
        {
            // Every file of the export folder except .zip files is deleted, which keeps the
            // archive that export and transmission read through _sCheminZip.
            foreach (string item in Directory.GetFiles(_repTrav + ConfigurationSettings.AppSettings["REP_EXPORT"]))
            {
                FileInfo fi = new FileInfo(item);

                if (fi.Extension != ".zip")
                {
                    File.Delete(item);
                }
            }
        }

        #endregion

        #region Code généré par le Concepteur Windows Form

         
        /// <summary>
        /// Nettoyage des ressources utilisées par l'application.
        /// </summary>
        /// <param name="disposing"><b>true</b> si les ressources managées doivent être nettoyées; sinon, <b>false</b>.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components, the tooltip among them, only on an explicit
            // dispose, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code. 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPivoine));
            this.grbStatut = new System.Windows.Forms.GroupBox();
            this.rdbOQN = new System.Windows.Forms.RadioButton();
            this.rdbDGF = new System.Windows.Forms.RadioButton();
            this.grbPeriodeTraitement = new System.Windows.Forms.GroupBox();
            this.cbxAnneeTraitement = new System.Windows.Forms.ComboBox();
            this.cbxMoisTraitement = new System.Windows.Forms.ComboBox();
            this.grbHospitalisation = new System.Windows.Forms.GroupBox();
            this.btnExploreFichierRPS = new System.Windows.Forms.Button();
            this.txtFichierRPS = new System.Windows.Forms.TextBox();
            this.lblFichierRPS = new System.Windows.Forms.Label();
            this.grbActiviteAmbulatoire = new System.Windows.Forms.GroupBox();
            this.btnExploreFichierRPA = new System.Windows.Forms.Button();
            this.txtFichierRPA = new System.Windows.Forms.TextBox();
            this.lblFichierRPA = new System.Windows.Forms.Label();
            this.grbChainage = new System.Windows.Forms.GroupBox();
            this.btnExploreFichierHospPmsi = new System.Windows.Forms.Button();
            this.txtFichierHospPmsi = new System.Windows.Forms.TextBox();
            this.lblFichierHospPmsi = new System.Windows.Forms.Label();
            this.btnExploreFichierAnoHosp = new System.Windows.Forms.Button();
            this.txtFichierAnoHosp = new System.Windows.Forms.TextBox();
            this.lblFichierAnoHosp = new System.Windows.Forms.Label();
            this.btnTraiter = new System.Windows.Forms.Button();
            this.btnExporter = new System.Windows.Forms.Button();
            this.btnEnvoieEpmsi = new System.Windows.Forms.Button();
            this.btnFermer = new System.Windows.Forms.Button();
            this.ofdFichier = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.visualiserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chaînageDesSéjoursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mniRapportChainageSejour = new System.Windows.Forms.ToolStripMenuItem();
            this.mniErreurAnoHospChainageSejour = new System.Windows.Forms.ToolStripMenuItem();
            this.mniErreurHospPmsiChainageSejour = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.contrôlePréliminaireDesRPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mniRapportPreliminaireRPS = new System.Windows.Forms.ToolStripMenuItem();
            this.mniListeErreurEnregistrementPreliminaireRPS = new System.Windows.Forms.ToolStripMenuItem();
            this.contrôleDeFormatDesRPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mniRapportFormatRPS = new System.Windows.Forms.ToolStripMenuItem();
            this.mniEnregistrementErreurFormatRPS = new System.Windows.Forms.ToolStripMenuItem();
            this.mniControleSequenceCTLS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.contrôlePréliminaireDesRPAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mniRapportPreliminaireRPA = new System.Windows.Forms.ToolStripMenuItem();
            this.mniListeEnregistrementErreurPreliminaireRPA = new System.Windows.Forms.ToolStripMenuItem();
            this.contrôleDeFormatDesRPAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mniRapportFormatRPA = new System.Windows.Forms.ToolStripMenuItem();
            this.mniListeEnregistrementErreurFormatRPA = new System.Windows.Forms.ToolStripMenuItem();
            this.mniControleActeCTLA = new System.Windows.Forms.ToolStripMenuItem();
            this.mniFichierAno = new System.Windows.Forms.ToolStripMenuItem();
            this.paramétrageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mniParamRep = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aProposToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manuelDutilisationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mniAfficheAide = new System.Windows.Forms.ToolStripMenuItem();
            this.fbdExport = new System.Windows.Forms.FolderBrowserDialog();
            this.lblFINESS = new System.Windows.Forms.Label();
            this.txtFINESS = new System.Windows.Forms.TextBox();
            this.aide = new System.Windows.Forms.PictureBox();
            this.btnok = new System.Windows.Forms.Button();
            this.tltaide = new System.Windows.Forms.ToolTip(this.components);
            this.grbStatut.SuspendLayout();
            this.grbPeriodeTraitement.SuspendLayout();
            this.grbHospitalisation.SuspendLayout();
            this.grbActiviteAmbulatoire.SuspendLayout();
            this.grbChainage.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aide)).BeginInit();
            this.SuspendLayout();
            // 
            // grbStatut
            // 
            this.grbStatut.Controls.Add(this.rdbOQN);
            this.grbStatut.Controls.Add(this.rdbDGF);
            this.grbStatut.Location = new System.Drawing.Point(12, 66);
            this.grbStatut.Name = "grbStatut";
            this.grbStatut.Size = new System.Drawing.Size(200, 100);
            this.grbStatut.TabIndex = 0;
            this.grbStatut.TabStop = false;
            this.grbStatut.Text = "Statut";
            this.tltaide.SetToolTip(this.grbStatut, "Correspond au statut que l’établissement \r\na déclaré lors de son inscription sur " +
        "\r\nla plate-forme e-PMSI.\r\n");
            // 
            // rdbOQN
            // 
            this.rdbOQN.AutoSize = true;
            this.rdbOQN.Location = new System.Drawing.Point(24, 65);
            this.rdbOQN.Name = "rdbOQN";
            this.rdbOQN.Size = new System.Drawing.Size(63, 17);
            this.rdbOQN.TabIndex = 1;
            this.rdbOQN.TabStop = true;
            this.rdbOQN.Text = "ex-OQN";
            this.tltaide.SetToolTip(this.rdbOQN, "\r\nCorrespond au statut que l’établissement \r\na déclaré lors de son inscription sur" +
        " \r\nla plate-forme e-PMSI.\r\n\r\n");
            this.rdbOQN.UseVisualStyleBackColor = true;
            // 
            // rdbDGF
            // 
            this.rdbDGF.AutoSize = true;
            this.rdbDGF.Location = new System.Drawing.Point(24, 30);
            this.rdbDGF.Name = "rdbDGF";
            this.rdbDGF.Size = new System.Drawing.Size(61, 17);
            this.rdbDGF.TabIndex = 0;
            this.rdbDGF.TabStop = true;
            this.rdbDGF.Text = "ex-DGF";
            this.tltaide.SetToolTip(this.rdbDGF, "\r\nCorrespond au statut que l’établissement \r\na déclaré lors de son inscription sur" +
        " \r\nla plate-forme e-PMSI.\r\n\r\n");
            this.rdbDGF.UseVisualStyleBackColor = true;
            // 
            // grbPeriodeTraitement
            // 
            this.grbPeriodeTraitement.Controls.Add(this.cbxAnneeTraitement);
            this.grbPeriodeTraitement.Controls.Add(this.cbxMoisTraitement);
            this.grbPeriodeTraitement.Location = new System.Drawing.Point(234, 65);
            this.grbPeriodeTraitement.Name = "grbPeriodeTraitement";
            this.grbPeriodeTraitement.Size = new System.Drawing.Size(244, 100);
            this.grbPeriodeTraitement.TabIndex = 1;
            this.grbPeriodeTraitement.TabStop = false;
            this.grbPeriodeTraitement.Text = "Période de traitement";
            this.tltaide.SetToolTip(this.grbPeriodeTraitement, resources.GetString("grbPeriodeTraitement.ToolTip"));
            // 
            // cbxAnneeTraitement
            // 
            this.cbxAnneeTraitement.FormattingEnabled = true;
            this.cbxAnneeTraitement.Location = new System.Drawing.Point(159, 45);
            this.cbxAnneeTraitement.Name = "cbxAnneeTraitement";
            this.cbxAnneeTraitement.Size = new System.Drawing.Size(79, 21);
            this.cbxAnneeTraitement.TabIndex = 1;
            this.tltaide.SetToolTip(this.cbxAnneeTraitement, "\r\nAnnée de traitement");
            // 
            // cbxMoisTraitement
            // 
            this.cbxMoisTraitement.FormattingEnabled = true;
            this.cbxMoisTraitement.Location = new System.Drawing.Point(6, 45);
            this.cbxMoisTraitement.Name = "cbxMoisTraitement";
            this.cbxMoisTraitement.Size = new System.Drawing.Size(147, 21);
            this.cbxMoisTraitement.TabIndex = 0;
            this.tltaide.SetToolTip(this.cbxMoisTraitement, "\r\nMois de traitement");
            // 
            // grbHospitalisation
            // 
            this.grbHospitalisation.Controls.Add(this.btnExploreFichierRPS);
            this.grbHospitalisation.Controls.Add(this.txtFichierRPS);
            this.grbHospitalisation.Controls.Add(this.lblFichierRPS);
            this.grbHospitalisation.Location = new System.Drawing.Point(12, 172);
            this.grbHospitalisation.Name = "grbHospitalisation";
            this.grbHospitalisation.Size = new System.Drawing.Size(839, 100);
            this.grbHospitalisation.TabIndex = 2;
            this.grbHospitalisation.TabStop = false;
            this.grbHospitalisation.Text = "Hospitalisation";
            // 
            // btnExploreFichierRPS
            // 
            this.btnExploreFichierRPS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExploreFichierRPS.Image = global::Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.btnExploreFichierRPS.Location = new System.Drawing.Point(802, 31);
            this.btnExploreFichierRPS.Name = "btnExploreFichierRPS";
            this.btnExploreFichierRPS.Size = new System.Drawing.Size(31, 34);
            this.btnExploreFichierRPS.TabIndex = 2;
            this.tltaide.SetToolTip(this.btnExploreFichierRPS, "\r\n\r\nCe bouton vous permet de sélectionner votre fichier RPS");
            this.btnExploreFichierRPS.UseVisualStyleBackColor = true;
            this.btnExploreFichierRPS.Click += new System.EventHandler(this.btnExploreFichierRPS_Click);
            // 
            // txtFichierRPS
            // 
            this.txtFichierRPS.Location = new System.Drawing.Point(98, 34);
            this.txtFichierRPS.Name = "txtFichierRPS";
            this.txtFichierRPS.Size = new System.Drawing.Size(698, 20);
            this.txtFichierRPS.TabIndex = 1;
            // 
            // lblFichierRPS
            // 
            this.lblFichierRPS.AutoSize = true;
            this.lblFichierRPS.Location = new System.Drawing.Point(7, 42);
            this.lblFichierRPS.Name = "lblFichierRPS";
            this.lblFichierRPS.Size = new System.Drawing.Size(78, 13);
            this.lblFichierRPS.TabIndex = 0;
            this.lblFichierRPS.Text = "Fichier de RPS";
            // 
            // grbActiviteAmbulatoire
            // 
            this.grbActiviteAmbulatoire.Controls.Add(this.btnExploreFichierRPA);
            this.grbActiviteAmbulatoire.Controls.Add(this.txtFichierRPA);
            this.grbActiviteAmbulatoire.Controls.Add(this.lblFichierRPA);
            this.grbActiviteAmbulatoire.Location = new System.Drawing.Point(11, 278);
            this.grbActiviteAmbulatoire.Name = "grbActiviteAmbulatoire";
            this.grbActiviteAmbulatoire.Size = new System.Drawing.Size(840, 100);
            this.grbActiviteAmbulatoire.TabIndex = 3;
            this.grbActiviteAmbulatoire.TabStop = false;
            this.grbActiviteAmbulatoire.Text = "Activité ambulatoire";
            // 
            // btnExploreFichierRPA
            // 
            this.btnExploreFichierRPA.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExploreFichierRPA.Image = global::Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.btnExploreFichierRPA.Location = new System.Drawing.Point(803, 36);
            this.btnExploreFichierRPA.Name = "btnExploreFichierRPA";
            this.btnExploreFichierRPA.Size = new System.Drawing.Size(31, 34);
            this.btnExploreFichierRPA.TabIndex = 3;
            this.tltaide.SetToolTip(this.btnExploreFichierRPA, "\r\n\r\nCe bouton vous permet de sélectionner votre fichier RPA\r\n");
            this.btnExploreFichierRPA.UseVisualStyleBackColor = true;
            this.btnExploreFichierRPA.Click += new System.EventHandler(this.btnExploreFichierRPA_Click);
            // 
            // txtFichierRPA
            // 
            this.txtFichierRPA.Location = new System.Drawing.Point(99, 44);
            this.txtFichierRPA.Name = "txtFichierRPA";
            this.txtFichierRPA.Size = new System.Drawing.Size(698, 20);
            this.txtFichierRPA.TabIndex = 3;
            // 
            // lblFichierRPA
            // 
            this.lblFichierRPA.AutoSize = true;
            this.lblFichierRPA.Location = new System.Drawing.Point(6, 47);
            this.lblFichierRPA.Name = "lblFichierRPA";
            this.lblFichierRPA.Size = new System.Drawing.Size(78, 13);
            this.lblFichierRPA.TabIndex = 1;
            this.lblFichierRPA.Text = "Fichier de RPA";
            // 
            // grbChainage
            // 
            this.grbChainage.Controls.Add(this.btnExploreFichierHospPmsi);
            this.grbChainage.Controls.Add(this.txtFichierHospPmsi);
            this.grbChainage.Controls.Add(this.lblFichierHospPmsi);
            this.grbChainage.Controls.Add(this.btnExploreFichierAnoHosp);
            this.grbChainage.Controls.Add(this.txtFichierAnoHosp);
            this.grbChainage.Controls.Add(this.lblFichierAnoHosp);
            this.grbChainage.Location = new System.Drawing.Point(12, 384);
            this.grbChainage.Name = "grbChainage";
            this.grbChainage.Size = new System.Drawing.Size(839, 143);
            this.grbChainage.TabIndex = 3;
            this.grbChainage.TabStop = false;
            this.grbChainage.Text = "Chaînage";
            // 
            // btnExploreFichierHospPmsi
            // 
            this.btnExploreFichierHospPmsi.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExploreFichierHospPmsi.Image = global::Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.btnExploreFichierHospPmsi.Location = new System.Drawing.Point(802, 82);
            this.btnExploreFichierHospPmsi.Name = "btnExploreFichierHospPmsi";
            this.btnExploreFichierHospPmsi.Size = new System.Drawing.Size(31, 34);
            this.btnExploreFichierHospPmsi.TabIndex = 7;
            this.tltaide.SetToolTip(this.btnExploreFichierHospPmsi, "\r\nCe bouton vous permet de sélectionner votre fichier hosp-pmsi\r\nRappel : il n’est " +
        "à fournir que dans l’hypothèse \r\nou le numéro de séjour des RPS est \r\ndifférent du" +
        " numéro de séjour du ANO-HOSP.\r\n");
            this.btnExploreFichierHospPmsi.UseVisualStyleBackColor = true;
            this.btnExploreFichierHospPmsi.Click += new System.EventHandler(this.btnExploreFichierHospPmsi_Click);
            // 
            // txtFichierHospPmsi
            // 
            this.txtFichierHospPmsi.Location = new System.Drawing.Point(110, 90);
            this.txtFichierHospPmsi.Name = "txtFichierHospPmsi";
            this.txtFichierHospPmsi.Size = new System.Drawing.Size(686, 20);
            this.txtFichierHospPmsi.TabIndex = 6;
            // 
            // lblFichierHospPmsi
            // 
            this.lblFichierHospPmsi.AutoSize = true;
            this.lblFichierHospPmsi.Location = new System.Drawing.Point(7, 93);
            this.lblFichierHospPmsi.Name = "lblFichierHospPmsi";
            this.lblFichierHospPmsi.Size = new System.Drawing.Size(100, 13);
            this.lblFichierHospPmsi.TabIndex = 5;
            this.lblFichierHospPmsi.Text = "Fichier HOSP-PMSI";
            // 
            // btnExploreFichierAnoHosp
            // 
            this.btnExploreFichierAnoHosp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExploreFichierAnoHosp.Image = global::Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.btnExploreFichierAnoHosp.Location = new System.Drawing.Point(802, 15);
            this.btnExploreFichierAnoHosp.Name = "btnExploreFichierAnoHosp";
            this.btnExploreFichierAnoHosp.Size = new System.Drawing.Size(31, 34);
            this.btnExploreFichierAnoHosp.TabIndex = 4;
            this.tltaide.SetToolTip(this.btnExploreFichierAnoHosp, "\r\n\r\nCe bouton vous permet de sélectionner votre fichier ano-hosp");
            this.btnExploreFichierAnoHosp.UseVisualStyleBackColor = true;
            this.btnExploreFichierAnoHosp.Click += new System.EventHandler(this.btnExploreFichierAnoHosp_Click);
            // 
            // txtFichierAnoHosp
            // 
            this.txtFichierAnoHosp.Location = new System.Drawing.Point(110, 23);
            this.txtFichierAnoHosp.Name = "txtFichierAnoHosp";
            this.txtFichierAnoHosp.Size = new System.Drawing.Size(686, 20);
            this.txtFichierAnoHosp.TabIndex = 4;
            // 
            // lblFichierAnoHosp
            // 
            this.lblFichierAnoHosp.AutoSize = true;
            this.lblFichierAnoHosp.Location = new System.Drawing.Point(7, 30);
            this.lblFichierAnoHosp.Name = "lblFichierAnoHosp";
            this.lblFichierAnoHosp.Size = new System.Drawing.Size(97, 13);
            this.lblFichierAnoHosp.TabIndex = 4;
            this.lblFichierAnoHosp.Text = "Fichier ANO-HOSP";
            // 
            // btnTraiter
            // 
            this.btnTraiter.Location = new System.Drawing.Point(11, 533);
            this.btnTraiter.Name = "btnTraiter";
            this.btnTraiter.Size = new System.Drawing.Size(75, 23);
            this.btnTraiter.TabIndex = 4;
            this.btnTraiter.Text = "Traiter";
            this.tltaide.SetToolTip(this.btnTraiter, "\r\nActiver ce bouton permet de commander \r\nle traitement des données PIVOINE pour" +
        " \r\nla période souhaitée\r\n");
            this.btnTraiter.UseVisualStyleBackColor = true;
            this.btnTraiter.Click += new System.EventHandler(this.btnTraiter_Click);
            // 
            // btnExporter
            // 
            this.btnExporter.Location = new System.Drawing.Point(92, 533);
            this.btnExporter.Name = "btnExporter";
            this.btnExporter.Size = new System.Drawing.Size(75, 23);
            this.btnExporter.TabIndex = 5;
            this.btnExporter.Text = "Exporter";
            this.tltaide.SetToolTip(this.btnExporter, resources.GetString("btnExporter.ToolTip"));
            this.btnExporter.UseVisualStyleBackColor = true;
            this.btnExporter.Click += new System.EventHandler(this.btnExporter_Click);
            // 
            // btnEnvoieEpmsi
            // 
            this.btnEnvoieEpmsi.Location = new System.Drawing.Point(173, 533);
            this.btnEnvoieEpmsi.Name = "btnEnvoieEpmsi";
            this.btnEnvoieEpmsi.Size = new System.Drawing.Size(120, 23);
            this.btnEnvoieEpmsi.TabIndex = 6;
            this.btnEnvoieEpmsi.Text = "Envoie e-PMSI";
            this.tltaide.SetToolTip(this.btnEnvoieEpmsi, resources.GetString("btnEnvoieEpmsi.ToolTip"));
            this.btnEnvoieEpmsi.UseVisualStyleBackColor = true;
            this.btnEnvoieEpmsi.Click += new System.EventHandler(this.btnEnvoieEpmsi_Click);
            // 
            // btnFermer
            // 
            this.btnFermer.Location = new System.Drawing.Point(776, 533);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(75, 23);
            this.btnFermer.TabIndex = 7;
            this.btnFermer.Text = "Fermer";
            this.tltaide.SetToolTip(this.btnFermer, "\r\nCe bouton permet de fermer l\'application PIVOINE");
            this.btnFermer.UseVisualStyleBackColor = true;
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visualiserToolStripMenuItem,
            this.paramétrageToolStripMenuItem,
            this.toolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(864, 24);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // visualiserToolStripMenuItem
            // 
            this.visualiserToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chaînageDesSéjoursToolStripMenuItem,
            this.toolStripMenuItem2,
            this.contrôlePréliminaireDesRPSToolStripMenuItem,
            this.contrôleDeFormatDesRPSToolStripMenuItem,
            this.mniControleSequenceCTLS,
            this.toolStripMenuItem3,
            this.contrôlePréliminaireDesRPAToolStripMenuItem,
            this.contrôleDeFormatDesRPAToolStripMenuItem,
            this.mniControleActeCTLA,
            this.mniFichierAno});
            this.visualiserToolStripMenuItem.Name = "visualiserToolStripMenuItem";
            this.visualiserToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.visualiserToolStripMenuItem.Text = "&Visualiser";
            // 
            // chaînageDesSéjoursToolStripMenuItem
            // 
            this.chaînageDesSéjoursToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniRapportChainageSejour,
            this.mniErreurAnoHospChainageSejour,
            this.mniErreurHospPmsiChainageSejour});
            this.chaînageDesSéjoursToolStripMenuItem.Name = "chaînageDesSéjoursToolStripMenuItem";
            this.chaînageDesSéjoursToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.chaînageDesSéjoursToolStripMenuItem.Text = "Chaînage des séjours";
            // 
            // mniRapportChainageSejour
            // 
            this.mniRapportChainageSejour.Name = "mniRapportChainageSejour";
            this.mniRapportChainageSejour.Size = new System.Drawing.Size(167, 22);
            this.mniRapportChainageSejour.Text = "Rapport";
            this.mniRapportChainageSejour.Click += new System.EventHandler(this.mniRapportChainageSejour_Click);
            // 
            // mniErreurAnoHospChainageSejour
            // 
            this.mniErreurAnoHospChainageSejour.Name = "mniErreurAnoHospChainageSejour";
            this.mniErreurAnoHospChainageSejour.Size = new System.Drawing.Size(167, 22);
            this.mniErreurAnoHospChainageSejour.Text = "Erreurs ANO-HOSP";
            this.mniErreurAnoHospChainageSejour.Click += new System.EventHandler(this.mniErreurAnoHospChainageSejour_Click);
            // 
            // mniErreurHospPmsiChainageSejour
            // 
            this.mniErreurHospPmsiChainageSejour.Name = "mniErreurHospPmsiChainageSejour";
            this.mniErreurHospPmsiChainageSejour.Size = new System.Drawing.Size(167, 22);
            this.mniErreurHospPmsiChainageSejour.Text = "Erreurs HOSP-PMSI";
            this.mniErreurHospPmsiChainageSejour.Click += new System.EventHandler(this.mniErreurHospPmsiChainageSejour_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(217, 6);
            // 
            // contrôlePréliminaireDesRPSToolStripMenuItem
            // 
            this.contrôlePréliminaireDesRPSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniRapportPreliminaireRPS,
            this.mniListeErreurEnregistrementPreliminaireRPS});
            this.contrôlePréliminaireDesRPSToolStripMenuItem.Name = "contrôlePréliminaireDesRPSToolStripMenuItem";
            this.contrôlePréliminaireDesRPSToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.contrôlePréliminaireDesRPSToolStripMenuItem.Text = "Contrôle préliminaire des RPS";
            // 
            // mniRapportPreliminaireRPS
            // 
            this.mniRapportPreliminaireRPS.Name = "mniRapportPreliminaireRPS";
            this.mniRapportPreliminaireRPS.Size = new System.Drawing.Size(245, 22);
            this.mniRapportPreliminaireRPS.Text = "Rapport";
            this.mniRapportPreliminaireRPS.Click += new System.EventHandler(this.mniRapportPreliminaireRPS_Click);
            // 
            // mniListeErreurEnregistrementPreliminaireRPS
            // 
            this.mniListeErreurEnregistrementPreliminaireRPS.Name = "mniListeErreurEnregistrementPreliminaireRPS";
            this.mniListeErreurEnregistrementPreliminaireRPS.Size = new System.Drawing.Size(245, 22);
            this.mniListeErreurEnregistrementPreliminaireRPS.Text = "Liste des enregistrements en erreur";
            this.mniListeErreurEnregistrementPreliminaireRPS.Click += new System.EventHandler(this.mniListeErreurEnregistrementPreliminaireRPS_Click);
            // 
            // contrôleDeFormatDesRPSToolStripMenuItem
            // 
            this.contrôleDeFormatDesRPSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniRapportFormatRPS,
            this.mniEnregistrementErreurFormatRPS});
            this.contrôleDeFormatDesRPSToolStripMenuItem.Name = "contrôleDeFormatDesRPSToolStripMenuItem";
            this.contrôleDeFormatDesRPSToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.contrôleDeFormatDesRPSToolStripMenuItem.Text = "Contrôle de format des RPS";
            // 
            // mniRapportFormatRPS
            // 
            this.mniRapportFormatRPS.Name = "mniRapportFormatRPS";
            this.mniRapportFormatRPS.Size = new System.Drawing.Size(245, 22);
            this.mniRapportFormatRPS.Text = "Rapport";
            this.mniRapportFormatRPS.Click += new System.EventHandler(this.mniRapportFormatRPS_Click);
            // 
            // mniEnregistrementErreurFormatRPS
            // 
            this.mniEnregistrementErreurFormatRPS.Name = "mniEnregistrementErreurFormatRPS";
            this.mniEnregistrementErreurFormatRPS.Size = new System.Drawing.Size(245, 22);
            this.mniEnregistrementErreurFormatRPS.Text = "Liste des enregistrements en erreur";
            this.mniEnregistrementErreurFormatRPS.Click += new System.EventHandler(this.mniEnregistrementErreurFormatRPS_Click);
            // 
            // mniControleSequenceCTLS
            // 
            this.mniControleSequenceCTLS.Name = "mniControleSequenceCTLS";
            this.mniControleSequenceCTLS.Size = new System.Drawing.Size(220, 22);
            this.mniControleSequenceCTLS.Text = "Contrôles par séquences CTLS";
            this.mniControleSequenceCTLS.Click += new System.EventHandler(this.mniControleSequenceCTLS_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(217, 6);
            // 
            // contrôlePréliminaireDesRPAToolStripMenuItem
            // 
            this.contrôlePréliminaireDesRPAToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniRapportPreliminaireRPA,
            this.mniListeEnregistrementErreurPreliminaireRPA});
            this.contrôlePréliminaireDesRPAToolStripMenuItem.Name = "contrôlePréliminaireDesRPAToolStripMenuItem";
            this.contrôlePréliminaireDesRPAToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.contrôlePréliminaireDesRPAToolStripMenuItem.Text = "Contrôle préliminaire des RPA";
            // 
            // mniRapportPreliminaireRPA
            // 
            this.mniRapportPreliminaireRPA.Name = "mniRapportPreliminaireRPA";
            this.mniRapportPreliminaireRPA.Size = new System.Drawing.Size(245, 22);
            this.mniRapportPreliminaireRPA.Text = "Rapport";
            this.mniRapportPreliminaireRPA.Click += new System.EventHandler(this.mniRapportPreliminaireRPA_Click);
            // 
            // mniListeEnregistrementErreurPreliminaireRPA
            // 
            this.mniListeEnregistrementErreurPreliminaireRPA.Name = "mniListeEnregistrementErreurPreliminaireRPA";
            this.mniListeEnregistrementErreurPreliminaireRPA.Size = new System.Drawing.Size(245, 22);
            this.mniListeEnregistrementErreurPreliminaireRPA.Text = "Liste des enregistrements en erreur";
            this.mniListeEnregistrementErreurPreliminaireRPA.Click += new System.EventHandler(this.mniListeEnregistrementErreurPreliminaireRPA_Click);
            // 
            // contrôleDeFormatDesRPAToolStripMenuItem
            // 
            this.contrôleDeFormatDesRPAToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniRapportFormatRPA,
            this.mniListeEnregistrementErreurFormatRPA});
            this.contrôleDeFormatDesRPAToolStripMenuItem.Name = "contrôleDeFormatDesRPAToolStripMenuItem";
            this.contrôleDeFormatDesRPAToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.contrôleDeFormatDesRPAToolStripMenuItem.Text = "Contrôle de format des RPA";
            // 
            // mniRapportFormatRPA
            // 
            this.mniRapportFormatRPA.Name = "mniRapportFormatRPA";
            this.mniRapportFormatRPA.Size = new System.Drawing.Size(245, 22);
            this.mniRapportFormatRPA.Text = "Rapport";
            this.mniRapportFormatRPA.Click += new System.EventHandler(this.mniRapportFormatRPA_Click);
            // 
            // mniListeEnregistrementErreurFormatRPA
            // 
            this.mniListeEnregistrementErreurFormatRPA.Name = "mniListeEnregistrementErreurFormatRPA";
            this.mniListeEnregistrementErreurFormatRPA.Size = new System.Drawing.Size(245, 22);
            this.mniListeEnregistrementErreurFormatRPA.Text = "Liste des enregistrements en erreur";
            this.mniListeEnregistrementErreurFormatRPA.Click += new System.EventHandler(this.mniListeEnregistrementErreurFormatRPA_Click);
            // 
            // mniControleActeCTLA
            // 
            this.mniControleActeCTLA.Name = "mniControleActeCTLA";
            this.mniControleActeCTLA.Size = new System.Drawing.Size(220, 22);
            this.mniControleActeCTLA.Text = "Contrôles par actes CTLA";
            this.mniControleActeCTLA.Click += new System.EventHandler(this.mniControleActeCTLA_Click);
            // 
            // mniFichierAno
            // 
            this.mniFichierAno.Name = "mniFichierAno";
            this.mniFichierAno.Size = new System.Drawing.Size(220, 22);
            this.mniFichierAno.Text = "Contrôle fichier ano";
            this.mniFichierAno.Click += new System.EventHandler(this.mniFichierAno_Click);
            // 
            // paramétrageToolStripMenuItem
            // 
            this.paramétrageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniParamRep});
            this.paramétrageToolStripMenuItem.Name = "paramétrageToolStripMenuItem";
            this.paramétrageToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
            this.paramétrageToolStripMenuItem.Text = "Paramétrage";
            // 
            // mniParamRep
            // 
            this.mniParamRep.Name = "mniParamRep";
            this.mniParamRep.Size = new System.Drawing.Size(136, 22);
            this.mniParamRep.Text = "Paramétrage";
            this.mniParamRep.Click += new System.EventHandler(this.mniParamRep_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aProposToolStripMenuItem,
            this.manuelDutilisationToolStripMenuItem,
            this.mniAfficheAide});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(24, 20);
            this.toolStripMenuItem1.Text = "?";
            // 
            // aProposToolStripMenuItem
            // 
            this.aProposToolStripMenuItem.Name = "aProposToolStripMenuItem";
            this.aProposToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.aProposToolStripMenuItem.Text = "A propos";
            this.aProposToolStripMenuItem.Click += new System.EventHandler(this.aProposToolStripMenuItem_Click);
            // 
            // manuelDutilisationToolStripMenuItem
            // 
            this.manuelDutilisationToolStripMenuItem.Name = "manuelDutilisationToolStripMenuItem";
            this.manuelDutilisationToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.manuelDutilisationToolStripMenuItem.Text = "Manuel d\'utilisation";
            this.manuelDutilisationToolStripMenuItem.Click += new System.EventHandler(this.manuelDutilisationToolStripMenuItem_Click);
            // 
            // mniAfficheAide
            // 
            this.mniAfficheAide.Name = "mniAfficheAide";
            this.mniAfficheAide.Size = new System.Drawing.Size(164, 22);
            this.mniAfficheAide.Text = "Afficher l\'aide";
            this.mniAfficheAide.Click += new System.EventHandler(this.mniAfficheAide_Click);
            // 
            // lblFINESS
            // 
            this.lblFINESS.AutoSize = true;
            this.lblFINESS.Location = new System.Drawing.Point(9, 36);
            this.lblFINESS.Name = "lblFINESS";
            this.lblFINESS.Size = new System.Drawing.Size(45, 13);
            this.lblFINESS.TabIndex = 12;
            this.lblFINESS.Text = "FINESS";
            // 
            // txtFINESS
            // 
            this.txtFINESS.Enabled = false;
            this.txtFINESS.Location = new System.Drawing.Point(60, 33);
            this.txtFINESS.MaxLength = 9;
            this.txtFINESS.Name = "txtFINESS";
            this.txtFINESS.Size = new System.Drawing.Size(107, 20);
            this.txtFINESS.TabIndex = 13;
            this.tltaide.SetToolTip(this.txtFINESS, "\r\nAffiche le finess présent dans vos fichiers RPS ou RPA");
            // 
            // aide
            // 
            this.aide.Image = ((System.Drawing.Image)(resources.GetObject("aide.Image")));
            this.aide.Location = new System.Drawing.Point(749, 46);
            this.aide.Name = "aide";
            this.aide.Size = new System.Drawing.Size(102, 99);
            this.aide.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.aide.TabIndex = 14;
            this.aide.TabStop = false;
            this.tltaide.SetToolTip(this.aide, "\r\nl\'affichage de l\'aide s\'effectue en survolant de la souris les différents bouton" +
        "s");
            // 
            // btnok
            // 
            this.btnok.Location = new System.Drawing.Point(749, 142);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(102, 24);
            this.btnok.TabIndex = 16;
            this.btnok.Text = "Fermer aide";
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // tltaide
            // 
            this.tltaide.AutomaticDelay = 3000;
            this.tltaide.AutoPopDelay = 30000;
            this.tltaide.InitialDelay = 100;
            this.tltaide.IsBalloon = true;
            this.tltaide.ReshowDelay = 600;
            this.tltaide.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // frmPivoine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 591);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.aide);
            this.Controls.Add(this.txtFINESS);
            this.Controls.Add(this.lblFINESS);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.btnEnvoieEpmsi);
            this.Controls.Add(this.btnExporter);
            this.Controls.Add(this.btnTraiter);
            this.Controls.Add(this.grbChainage);
            this.Controls.Add(this.grbActiviteAmbulatoire);
            this.Controls.Add(this.grbHospitalisation);
            this.Controls.Add(this.grbPeriodeTraitement);
            this.Controls.Add(this.grbStatut);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPivoine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PIVOINE";
            this.Load += new System.EventHandler(this.frmPivoine_Load);
            this.grbStatut.ResumeLayout(false);
            this.grbStatut.PerformLayout();
            this.grbPeriodeTraitement.ResumeLayout(false);
            this.grbHospitalisation.ResumeLayout(false);
            this.grbHospitalisation.PerformLayout();
            this.grbActiviteAmbulatoire.ResumeLayout(false);
            this.grbActiviteAmbulatoire.PerformLayout();
            this.grbChainage.ResumeLayout(false);
            this.grbChainage.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aide)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
