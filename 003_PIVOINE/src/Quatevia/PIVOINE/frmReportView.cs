/*
 * Shows a processing report as HTML in an embedded browser and can export a data table to a CSV
 * file. Before the form loads, the caller sets the write-only properties: ModuleRapport and
 * RepertoireTravail for display, and DataSetXml and NomDataTable for export. frmReportView_Load
 * picks a stylesheet by module and transforms the module's XML file under the working directory
 * into an HTML file, which the browser then opens. The CSV menu writes each row of the named table
 * with ';' separators, and the print button prints the loaded page. Errors in loading and
 * exporting are shown in message boxes instead of being passed to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using System.Xml.Xsl;
using System.IO;

namespace Quatevia.PIVOINE
{
    /// <summary>
    /// Fenetre affichant le bilan des différents traitements.
    /// </summary>
    public partial class frmReportView : Form
    {
        /// <summary>
        /// Modules intervenant dans la génération des rapports.
        /// </summary>
        public enum Module
        {
            /// <summary>
            /// Each value picks, in frmReportView_Load, a stylesheet and the AppSettings keys that
            /// name the XML input and the HTML output.
            /// </summary>
            Ctls,
            Ctla,
            Ano

        }
        /// <summary>
        /// If never set, this holds Ctls, the enum's zero value, so the CTLS report is built.
        /// </summary>
        private Module _modulerapport;
        /// <summary>
        /// Prefixed directly to the REP_FICHIERS setting and a file name, with no separator added,
        /// so any path separator must already be in one of these strings.
        /// </summary>
        private string _repertoireTravail;
        /// <summary>
        /// Read only by the CSV export. If it or NomDataTable is unset, the export fails inside its
        /// try and the error text is shown.
        /// </summary>
        private DataSet _datasetXml;
        private string _nomdataTable;

        #region Accesseurs
        /// <summary>
        /// These properties have setters only, so the form keeps no readable state for callers.
        /// </summary>
        public Module ModuleRapport
        {
            set { _modulerapport = value; }
        }
        public string RepertoireTravail
        {
            set { _repertoireTravail = value; }
        }
        public DataSet DataSetXml
        {
            set { _datasetXml = value; }
        }
        public string NomDataTable
        {
            set { _nomdataTable = value; }
        }
        public string TitreReport
        {
            // The title goes straight into the window caption.
            set { this.Text = value; }
        }
        #endregion

        public frmReportView()
        {
            InitializeComponent();
        }

        private void btnImprimer_Click(object sender, EventArgs e)
        {
            // Prints whatever page the browser has loaded at that moment.
            wbRapport.ShowPrintDialog();
        }

        private void mniCsv_Click(object sender, EventArgs e)
        {
            try
            {
                //On précise le type d'enregistrement
                sfdEnregistrer.FileName = "";
                // The file name was cleared just before, so the dialog opens without the previous
                // choice.
                sfdEnregistrer.DefaultExt = "csv";
                sfdEnregistrer.Filter = "Fichier Csv (*.csv)|*.csv";


                if (sfdEnregistrer.ShowDialog() == DialogResult.OK)
                {
                    // This constructor overwrites an existing file and writes UTF-8.
                    StreamWriter sw = new StreamWriter(sfdEnregistrer.FileName);
                    try
                    {
                        //On récupère les données pour les insérer dans un fichier csv
                        foreach (DataRow data in _datasetXml.Tables[_nomdataTable].Rows)
                        {
                            object[] arrayItems;
                            arrayItems = new object[data.ItemArray.Length];
                            string textToWrite = "";

                            for (int i = 0; i < data.ItemArray.Length; i++)
                            {
                                //Une valeur contenant le séparateur, un guillemet ou un saut de ligne est mise entre guillemets
                                string valeur = Convert.ToString(data[i]);
                                // Values are quoted CSV-style. For example, a;b becomes "a;b" and
                                // say "x" becomes "say ""x""". A DBNull converts to an empty
                                // string.
                                arrayItems[i] = valeur.IndexOfAny(new char[] { ';', '"', '\r', '\n' }) < 0 ? valeur : "\"" + valeur.Replace("\"", "\"\"") + "\"";
                                if (i != data.ItemArray.Length - 1)
                                {
                                    // Builds a format string such as "{0};{1};{2}" for three
                                    // columns. The values go in as arguments, so braces inside
                                    // them are never read as placeholders.
                                    textToWrite += "{" + i.ToString() + "};";
                                }
                                else
                                {
                                    textToWrite += "{" + i.ToString() + "}";
                                }
                            }
                            // Writes one line per row. A table with no rows gives an empty file.
                            sw.WriteLine(String.Format(textToWrite, arrayItems));

                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // Runs on success and on failure, so a file that was partly written is
                        // still closed and left on disk.
                        sw.Flush();
                        sw.Close();
                    }
                    // Shown only when every row was written without an exception.
                    MessageBox.Show(Message.EXPORT_CSV_OK, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                #region Gestion exceptions
            }
            catch (Exception ex)
            {
                // Also catches failures from the dialog or from opening the file, so nothing
                // leaves this handler.
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                new Exception(ex.Message);
            }
            #endregion

        }

        private void frmReportView_Load(object sender, EventArgs e)
        {
            try
            {
                // Any other module value leaves the browser empty.
                switch (_modulerapport)
                {
                    #region Report CTLS
                    case Module.Ctls:
                        //Réécriture des fichiers afin d'éviter les accés concurrentiels
                        if (File.Exists(_repertoireTravail + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["CONTROL_SEQUENCE_CTLS_HTML"]) == true)
                        {
                            // With the old output gone, a failing transform below leaves no
                            // earlier report at that path.
                            File.Delete(_repertoireTravail + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["CONTROL_SEQUENCE_CTLS_HTML"]);
                        }
                        //Transformation de XSL
                        XslCompiledTransform xtRapport = new XslCompiledTransform();
                        // The stylesheet is read from the executable's folder, not from the
                        // working directory.
                        xtRapport.Load(Application.StartupPath + "\\Ctls.xslt");
                        // Reads the XML at the first path and writes the HTML to the second. The
                        // browser then opens that path as a URI. An absolute path becomes a file
                        // URI, and a relative path throws and goes to the message box below.
                        xtRapport.Transform(_repertoireTravail + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["CONTROL_SEQUENCE_CTLS"], _repertoireTravail + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["CONTROL_SEQUENCE_CTLS_HTML"]);
                        //On affiche le fichier html
                        wbRapport.Url = new System.Uri(_repertoireTravail + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["CONTROL_SEQUENCE_CTLS_HTML"]);
                        break;
                    #endregion
                    #region Report CTLA
                    case Module.Ctla:
                        //Réécriture des fichiers afin d'éviter les accés concurrentiels
                        if (File.Exists(_repertoireTravail + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["CONTROL_SEQUENCE_CTLA_HTML"]) == true)
                        {
                            File.Delete(_repertoireTravail + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["CONTROL_SEQUENCE_CTLA_HTML"]);
                        }
                        //Transformation de XSL
                        XslCompiledTransform xtEvent = new XslCompiledTransform();
                        xtEvent.Load(Application.StartupPath + "\\Ctla.xslt");
                        // Same steps as CTLS, with the CTLA stylesheet and keys.
                        xtEvent.Transform(_repertoireTravail + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["CONTROL_SEQUENCE_CTLA"], _repertoireTravail + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["CONTROL_SEQUENCE_CTLA_HTML"]);
                        //On affiche le fichier html
                        wbRapport.Url = new System.Uri(_repertoireTravail + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["CONTROL_SEQUENCE_CTLA_HTML"]);
                        break;
                    #endregion
                    #region Report ANO
                    case Module.Ano:
                        //Réécriture des fichiers afin d'éviter les accés concurrentiels
                        if (File.Exists(_repertoireTravail + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["FICHIER_ANO_HTML"]) == true)
                        {
                            File.Delete(_repertoireTravail + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["FICHIER_ANO_HTML"]);
                        }
                        //Transformation de XSL
                        XslCompiledTransform xtAno = new XslCompiledTransform();
                        xtAno.Load(Application.StartupPath + "\\Ano.xslt");
                        // The anomaly report takes its input and output names from the FICHIER_ANO
                        // settings, not the CONTROL_SEQUENCE ones.
                        xtAno.Transform(_repertoireTravail + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["FICHIER_ANO_XML"], _repertoireTravail + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["FICHIER_ANO_HTML"]);
                        //On affiche le fichier html
                        wbRapport.Url = new System.Uri(_repertoireTravail + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["FICHIER_ANO_HTML"]);
                        break;
                        #endregion

                }
                #region Gestion exceptions
            }
            catch (Exception ex)
            {
                // A missing stylesheet, missing XML or absent setting ends up here. The form still
                // opens with an empty browser.
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                new Exception(ex.Message);
            }

            #endregion

        }



    }
}
