/*
 * Tests that drive the main window, the report viewer and the options window by calling their
 * private methods and fields through reflection, without showing them, each test working in its
 * own temporary folder held by rep. The processing test repeats the main button's steps and then
 * checks the export archive and the backups. The startup test runs a copied, altered installation
 * under mono and reads its error output. Settings.Default, the saved directory parameters and the
 * ePOP settings file are shared by the whole process, so the tests that change them save and
 * restore them in finally blocks.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quatevia.Commun.ParametrageRepertoire;
using Quatevia.Commun.ParametrageRepertoire.Properties;
using Quatevia.ePOP3;
using Quatevia.ePOP3.Interface.Client;
using Quatevia.PIVOINE.SERVICE;
using Xunit;

namespace Quatevia.PIVOINE.Tests
{
    /// <summary>
    /// La fenêtre principale et ses fenêtres, pilotées par leur propre code (sans les boîtes de dialogue).
    /// </summary>
    public class ApplicationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test method and disposes it afterwards, so each
        /// test gets its own working folder.
        /// </summary>
        private readonly RepertoireTravail rep = new RepertoireTravail();

        public void Dispose()
        {
            rep.Dispose();
        }

        /// <summary>
        /// Only instance methods that are not public and are declared on the object's own type are
        /// found; an unknown name makes GetMethod return null, so Invoke fails. Event handlers are
        /// called as (null, EventArgs.Empty).
        /// </summary>
        private static object Appeler(object objet, string methode, params object[] args)
        {
            return objet.GetType().GetMethod(methode, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(objet, args);
        }

        private static T Champ<T>(object objet, string nom)
        {
            return (T)objet.GetType().GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objet);
        }

        /// <summary>
        /// Used to point the form's private working and installation folders at the test folders.
        /// </summary>
        private static void Affecter(object objet, string nom, object valeur)
        {
            objet.GetType().GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(objet, valeur);
        }

        /// <summary>
        /// Goes up three levels from RepertoireTravail.Installation and then into
        /// 003_PIVOINE/bin/Debug, where pivoine.exe and the DLLs it checks at startup are expected.
        /// </summary>
        private static string Installation
        {
            get { return Path.GetFullPath(Path.Combine(RepertoireTravail.Installation, "..", "..", "..", "003_PIVOINE", "bin", "Debug")); }
        }

        /// <summary>
        /// Runs twice: once with an existing hosp_pmsi file, and once with an empty field so that
        /// the file is generated.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Traiter_produit_l_archive_rimp_et_les_sauvegardes(bool genererHospPmsi)
        {
            // The first FINESS number, 750000011, is the prefix of every file name the assertions
            // below expect.
            Utils.SaveFINESS("750000011", "750000011", "750000029");
            string sauvegarde = Settings.Default.RepertoireSauvegarde;
            // An empty backup folder is what the final checks rely on when they look for the
            // backups under the working folder's sauvegarde folder; the setting is process-wide
            // and is restored in finally.
            Settings.Default.RepertoireSauvegarde = "";
            try
            {
                using (frmPivoine frm = new frmPivoine())
                {
                    Affecter(frm, "_repTrav", rep.Chemin);
                    Affecter(frm, "_repInst", Installation);
                    // Selecting DGF, index 0 (Mars) and 2024 is what the expected names
                    // 750000011.2024.3.* correspond to.
                    Champ<RadioButton>(frm, "rdbDGF").Checked = true;
                    Champ<ComboBox>(frm, "cbxMoisTraitement").Items.AddRange(new object[] { "Mars", "Juin", "Septembre", "Décembre", "Annuel" });
                    Champ<ComboBox>(frm, "cbxMoisTraitement").SelectedIndex = 0;
                    Champ<ComboBox>(frm, "cbxAnneeTraitement").Items.Add("2024");
                    Champ<ComboBox>(frm, "cbxAnneeTraitement").SelectedIndex = 0;
                    Champ<TextBox>(frm, "txtFichierRPS").Text = RepertoireTravail.Donnee("rps.txt");
                    Champ<TextBox>(frm, "txtFichierRPA").Text = RepertoireTravail.Donnee("rpa.txt");
                    Champ<TextBox>(frm, "txtFichierAnoHosp").Text = RepertoireTravail.Donnee("anohosp.txt");
                    // An empty field means Tt_Preli_RPS finds no HOSP_PMSI file, which leads to
                    // the generation step below.
                    Champ<TextBox>(frm, "txtFichierHospPmsi").Text = genererHospPmsi ? "" : RepertoireTravail.Donnee("hosppmsi.txt");

                    // mêmes étapes que btnTraiter_Click
                    Appeler(frm, "Clean_All");
                    Appeler(frm, "MAJ_Params");
                    TraitementRPS rps = new TraitementRPS();
                    // Same parameters as the form holds; IndexCombo 0 matches the month selected
                    // above.
                    rps.BDgf = true; rps.Annee = 2024; rps.IndexCombo = 0; rps.RepTrav = rep.Chemin;
                    rps.FichierRPS = RepertoireTravail.Donnee("rps.txt");
                    rps.FichierAnoHosp = RepertoireTravail.Donnee("anohosp.txt");
                    rps.FichierHospPmsi = Champ<TextBox>(frm, "txtFichierHospPmsi").Text;
                    rps.Tt_Preli_RPS();
                    if (genererHospPmsi)
                    {
                        // réponse « Oui » à HOSP_PMSI_NON_TROUVE
                        rps.Creer_HOSP_PMSI();
                        // The generated path is copied back into the form so that the later form
                        // steps see it; the input backup is then expected to hold the autogen
                        // file.
                        Champ<TextBox>(frm, "txtFichierHospPmsi").Text = rps.FichierHospPmsi;
                    }
                    // Anonymisation comes before chaining, in the same order as the button.
                    rps.Anonymiser_RPS();
                    rps.Chainer_RPS();
                    TraitementRPA rpa = new TraitementRPA();
                    rpa.BDgf = true; rpa.Annee = 2024; rpa.IndexComboTrimestre = 0; rpa.RepTrav = rep.Chemin;
                    rpa.FichierRPA = RepertoireTravail.Donnee("rpa.txt");
                    rpa.Tt_Preli_RPA();
                    rpa.Anonymiser_RPA();
                    // Log, export, backup and export clean-up run in the button's order; only the
                    // export folder and the backups are checked afterwards.
                    Appeler(frm, "GestLogGen");
                    Appeler(frm, "GenExp");
                    Appeler(frm, "GestFicSauv");
                    Appeler(frm, "SupprFicExp");
                }
            }
            finally
            {
                Settings.Default.RepertoireSauvegarde = sauvegarde;
            }

            string[] export = Directory.GetFiles(Path.Combine(rep.Chemin, "export"));
            // Backslashes are turned into slashes so that GetFileName also strips the folder under
            // Mono, where a backslash is not a separator. Exactly one file may remain in export.
            Assert.Equal(new[] { "750000011.2024.3.rimp.zip" }, export.Select(f => Path.GetFileName(f.Replace('\\', '/'))));
            using (ZipArchive archive = ZipFile.OpenRead(export[0]))
            using (ZipArchive data = new ZipArchive(archive.GetEntry("Data.zip").Open()))
            {
                // The names are sorted so the comparison does not depend on the order of the
                // entries in the archive.
                string[] noms = data.Entries.Select(e => e.Name).OrderBy(n => n).ToArray();
                Assert.Equal(new[] { "750000011.2024.3.ano", "750000011.2024.3.ctla", "750000011.2024.3.ctls", "750000011.2024.3.r3a", "750000011.2024.3.rpsa" }, noms);
            }
            string[] sauvegardes = Directory.GetFiles(Path.Combine(rep.Chemin, "sauvegarde"), "*.zip", SearchOption.AllDirectories);
            // Exactly one input backup and one output backup, searched across all subfolders.
            Assert.Single(sauvegardes, f => f.EndsWith(".in.zip"));
            Assert.Single(sauvegardes, f => f.EndsWith(".out.zip"));
            using (ZipArchive entrees = ZipFile.OpenRead(sauvegardes.Single(f => f.EndsWith(".in.zip"))))
            {
                Assert.Contains(entrees.Entries, e => e.Name == "750000011.2024.3.rps.txt");
                // The autogen file appears once in the input backup when it was generated and not
                // at all otherwise.
                Assert.Equal(genererHospPmsi ? 1 : 0, entrees.Entries.Count(e => e.Name == "750000011.2024.3.hosp_pmsi.autogen.txt"));
            }
        }

        [Fact]
        public void Demarrage_refuse_une_installation_modifiee()
        {
            string[] six = { "atihutils.dll", "ControlIntegrite.dll", "crcmagic.dll", "GestionArchivePOP.dll", "pivoine.exe", "verifCRC.dll" };
            Configuration config = ConfigurationManager.OpenExeConfiguration(Path.Combine(Installation, "pivoine.exe"));
            // Checks first that the built installation matches its stored SIGNATURE, so that the
            // refusal below can only come from the altered file.
            Assert.Equal(UtilPOP.ControlIntegrite.CalculVersion(six.Select(f => Path.Combine(Installation, f)).ToArray()), config.AppSettings.Settings["SIGNATURE"].Value);

            string copie = Path.Combine(rep.Chemin, "installation");
            Directory.CreateDirectory(copie);
            foreach (string f in Directory.GetFiles(Installation))
            {
                File.Copy(f, Path.Combine(copie, Path.GetFileName(f)));
            }
            // Adding one byte changes the file, so the computed signature no longer matches the
            // stored one.
            File.AppendAllText(Path.Combine(copie, "verifCRC.dll"), " ");

            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(copie, "pivoine.exe") + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            // Per-user files found through HOME then point into the temporary folder rather than
            // the real home.
            psi.EnvironmentVariables["HOME"] = rep.Chemin;
            using (Process p = Process.Start(psi))
            using (new System.Threading.Timer(_ => p.Kill(), null, 60000, System.Threading.Timeout.Infinite))
            {
                string ligne;
                // Skips output until the first line starting with "PIVOINE : "; if the process
                // ends first, ligne is null and the assertion fails.
                while ((ligne = p.StandardError.ReadLine()) != null && !ligne.StartsWith("PIVOINE : "))
                {
                }
                p.Kill();
                Assert.StartsWith("PIVOINE : Erreur signature", ligne);
            }
        }

        [Fact]
        public void Rapport_CTLS_transforme_les_erreurs_en_html()
        {
            dsCtls ds = new dsCtls();
            foreach (string[] e in new[] { new[] { "SEJ001", "1", "19.1" }, new[] { "SEJ002", "2", "6.1" } })
            {
                dsCtls.ERREURRow ligne = ds.ERREUR.NewERREURRow();
                ligne.NumSejour = e[0]; ligne.NumSequence = e[1]; ligne.CodeErreur = e[2]; ligne.NumeroTypeErreur = "1"; ligne.Libelle = "erreur " + e[0];
                ds.ERREUR.Rows.Add(ligne);
            }
            dsCtls.TYPE_ERRRow type = ds.TYPE_ERR.NewTYPE_ERRRow();
            type.Numero = "1"; type.Libelle = "Identification"; type.NbTotal = "2";
            ds.TYPE_ERR.Rows.Add(type);
            // Written before the view is loaded; the HTML is then expected in the same wks folder.
            ds.WriteXml(rep.Fichier("wks", "Ctls.xml"), System.Data.XmlWriteMode.IgnoreSchema);

            using (frmReportView vue = new frmReportView())
            {
                vue.ModuleRapport = frmReportView.Module.Ctls;
                vue.RepertoireTravail = rep.Chemin;
                vue.DataSetXml = ds;
                // The load handler is called directly and the form is never shown.
                Appeler(vue, "frmReportView_Load", null, EventArgs.Empty);
            }
            string html = File.ReadAllText(rep.Fichier("wks", "Ctls.html"));
            Assert.Contains("<td>SEJ001</td>", html);
            Assert.Contains("<td>erreur SEJ002</td>", html);
            // Whitespace is allowed between the type label cell and its total cell.
            Assert.Matches(@"<td>Identification</td>\s*<td>2</td>", html);
        }

        [Fact]
        public void Rapport_exporte_en_csv_les_valeurs_contenant_le_separateur_entre_guillemets()
        {
            dsCtls ds = new dsCtls();
            dsCtls.ERREURRow ligne = ds.ERREUR.NewERREURRow();
            // The label contains both the ';' separator and double quotes.
            ligne.NumSejour = "SEJ001"; ligne.NumSequence = "1"; ligne.CodeErreur = "19.1"; ligne.NumeroTypeErreur = "1"; ligne.Libelle = "erreur; \"grave\"";
            ds.ERREUR.Rows.Add(ligne);
            string csv = rep.Fichier("export", "rapport.csv");

            using (frmReportView vue = new frmReportView())
            using (Timer dialogues = new Timer())
            {
                vue.DataSetXml = ds;
                vue.NomDataTable = "ERREUR";
                SaveFileDialog sfd = Champ<SaveFileDialog>(vue, "sfdEnregistrer");
                // répond aux boîtes modales : le nom du fichier puis « Enregistrer », puis le message de fin
                dialogues.Interval = 200;
                // A WinForms timer ticks through the message loop that the modal dialog runs, so
                // it can answer the dialogs while mniCsv_Click is blocked inside them.
                dialogues.Tick += (o, e) =>
                {
                    // The list is copied first, because closing a form changes OpenForms. A form
                    // named MessageBoxForm is closed; any other modal form is treated as the save
                    // dialog, whose file name box is filled before its button is clicked.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            f.Close();
                        }
                        else
                        {
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sfd)).Text = csv;
                            ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sfd)).PerformClick();
                        }
                    }
                };
                dialogues.Start();
                // The timer is started before the click, because the handler does not return until
                // the dialogs close.
                Appeler(vue, "mniCsv_Click", null, EventArgs.Empty);
            }
            string[] lignes = File.ReadAllLines(csv);
            Assert.Single(lignes);
            // A single line means no header row. The value is quoted and its inner quotes doubled:
            // erreur; "grave" becomes "erreur; ""grave""".
            Assert.EndsWith(";\"erreur; \"\"grave\"\"\"", lignes[0]);
        }

        [Fact]
        public void Parametrage_affiche_les_repertoires_et_le_depot_enregistres()
        {
            string travail = Settings.Default.RepertoireTravail, sauvegarde = Settings.Default.RepertoireSauvegarde;
            string fichierEpop = EPOPClientConfiguration.DefaultFileName;
            // null records that no ePOP file existed, so that finally deletes the one the test
            // creates.
            byte[] epop = File.Exists(fichierEpop) ? File.ReadAllBytes(fichierEpop) : null;
            try
            {
                // premier démarrage : rien d'enregistré, les champs partent du répertoire de travail courant
                ParamRepertoire.SaveParamRepertoire("", "");
                using (frmOptions frm = new frmOptions())
                {
                    frm.RepAncien = rep.Chemin;
                    Appeler(frm, "frmOptions_Load", null, EventArgs.Empty);
                    Assert.Equal(rep.Chemin, Champ<TextBox>(frm, "txtRepTravail").Text);
                    // With nothing saved, the backup field is RepAncien followed by a literal
                    // backslash and sauvegarde, even under Mono.
                    Assert.Equal(rep.Chemin + @"\sauvegarde", Champ<TextBox>(frm, "txtRepSauvegarde").Text);
                }

                ParamRepertoire.SaveParamRepertoire(rep.Chemin, rep.Fichier("temp", "sauv"));
                EPOPClientConfiguration config = new EPOPClientConfiguration();
                config.TempPath = rep.Fichier("temp", "depot");
                // Writes the ePOP settings file that the options window is expected to load.
                config.SaveToFile();
                using (frmOptions frm = new frmOptions())
                {
                    // A RepAncien that differs from the saved values shows that the saved
                    // directories take priority.
                    frm.RepAncien = "/ailleurs";
                    // Asks the window to open on the ePOP tab, which the SelectedTab check
                    // confirms.
                    frm.AfficheParamEPop = true;
                    Appeler(frm, "frmOptions_Load", null, EventArgs.Empty);
                    Assert.Equal(rep.Chemin, Champ<TextBox>(frm, "txtRepTravail").Text);
                    Assert.Equal(rep.Fichier("temp", "sauv"), Champ<TextBox>(frm, "txtRepSauvegarde").Text);
                    Assert.Same(Champ<TabPage>(frm, "tabParamEpop"), Champ<TabControl>(frm, "tabOptions").SelectedTab);
                    // Lookup by name works because the ePOP control gives each text box a Name
                    // when it builds it.
                    Assert.Equal(rep.Fichier("temp", "depot"), Champ<ConfigurationInterface>(frm, "ciParamEpop").Controls["txtTempPath"].Text);
                }
            }
            finally
            {
                ParamRepertoire.SaveParamRepertoire(travail, sauvegarde);
                if (epop != null) File.WriteAllBytes(fichierEpop, epop); else File.Delete(fichierEpop);
            }
        }
    }
}
