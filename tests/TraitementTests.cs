/*
 * Drives the RPS and RPA processing steps end to end on the sample files in donnees, checking the
 * files each step writes, the database rows, the logs and the error datasets. Each test builds its
 * own working directory through the field initializer, and the constructor then records FINESS
 * numbers and period parameters there. The steps are chained in the order the checks depend on:
 * preliminary control writes the .ctrl files, and format control or anonymisation then reads them.
 * Anonymisation feeds chaining. Several tests bypass the first step by writing a .ctrl file by
 * hand, so that a single malformed record can be checked on its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quatevia.Pivoine.DAL;
using Quatevia.PIVOINE.SERVICE;
using Xunit;

namespace Quatevia.PIVOINE.Tests
{
    /// <summary>
    /// Traitement des RPS et RPA comme frmPivoine.btnTraiter l'enchaîne (période 2024, 1er trimestre, ex-DGF).
    /// </summary>
    public class TraitementTests : IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so pivoine.ini is written into
        /// this test's own directory; xUnit builds a new instance per test.
        /// </summary>
        private readonly RepertoireTravail rep = new RepertoireTravail();

        public TraitementTests()
        {
            Utils.SaveFINESS("750000011", "750000011", "750000029");
            // Status 1 is the DGF case, in which the processed FINESS becomes the legal-entity one
            // (see UtilsTests).
            Utils.SaveParams(1, 2024, 1);
        }

        public void Dispose()
        {
            rep.Dispose();
        }

        private TraitementRPS NouveauTraitementRPS()
        {
            TraitementRPS t = new TraitementRPS();
            t.BDgf = true;
            t.Annee = 2024;
            // Index 0 maps to quarter 1 through the same combo rule CalcNoTrimestre applies.
            t.IndexCombo = 0;
            t.RepTrav = rep.Chemin;
            t.FichierRPS = RepertoireTravail.Donnee("rps.txt");
            return t;
        }

        private TraitementRPA NouveauTraitementRPA()
        {
            TraitementRPA t = new TraitementRPA();
            t.BDgf = true;
            t.Annee = 2024;
            t.IndexComboTrimestre = 0;
            t.RepTrav = rep.Chemin;
            t.FichierRPA = RepertoireTravail.Donnee("rpa.txt");
            return t;
        }

        private string[] Log(string nom)
        {
            return File.ReadAllLines(rep.Fichier("log", nom));
        }

        private static string Texte(string[] lignes)
        {
            return string.Join("\n", lignes);
        }

        [Fact]
        public void Tt_Preli_RPS_garde_les_bonnes_lignes_et_liste_les_fautes()
        {
            TraitementRPS t = NouveauTraitementRPS();
            t.Tt_Preli_RPS();

            string[] entree = File.ReadAllLines(RepertoireTravail.Donnee("rps.txt"));
            string[] sortie = File.ReadAllLines(rep.Fichier("wks", "rps.ctrl.txt"));
            Assert.Equal(new[] { entree[0], entree[1], entree[2], entree[8], entree[9] }, sortie);

            string rapport = Texte(Log("rapport_preliminaire_rps.txt"));
            Assert.Contains("Nombre de lignes lues : 10\nNombre total d'erreurs : 5", rapport);
            string[] liste = Log("liste_erreur_preliminaire_rps.txt");
            Assert.Equal(5, liste.Length);
            for (int i = 3; i <= 7; i++)
            {
                Assert.Contains(liste, l => l.Contains(entree[i]));
            }

            t.Creer_HOSP_PMSI();
            string[] hosp = File.ReadAllLines(t.FichierHospPmsi);
            // The reported path is put into forward slashes, with doubled slashes collapsed,
            // before it is compared with the one Path.Combine builds.
            Assert.Equal(rep.Fichier("wks", "hosp_pmsi.autogen.txt"), t.FichierHospPmsi.Replace('\\', '/').Replace("//", "/"));
            Assert.Equal(5, hosp.Length);
            // Each line holds the stay number twice, each copy left-aligned in 20 characters.
            Assert.Equal("SEJ001".PadRight(20) + "SEJ001".PadRight(20), hosp[0]);
        }

        [Fact]
        public void Tt_Preli_RPA_garde_les_bonnes_lignes_et_liste_les_fautes()
        {
            NouveauTraitementRPA().Tt_Preli_RPA();

            string[] entree = File.ReadAllLines(RepertoireTravail.Donnee("rpa.txt"));
            Assert.Equal(entree.Take(4), File.ReadAllLines(rep.Fichier("wks", "rpa.ctrl.txt")));
            Assert.Contains("Nombre total d'erreurs : 3", Texte(Log("rapport_preliminaire_rpa.txt")));
            string[] liste = Log("liste_erreur_preliminaire_rpa.txt");
            Assert.Equal(3, liste.Length);
            Assert.Contains(liste, l => l.Contains(entree[6]));
        }

        /// <summary>
        /// Each row comes back as a list of column values; whole numbers come back as long and
        /// dates as DateTime, which is why the expected arrays use 1L and DateTime values.
        /// </summary>
        private List<List<object>> Base(string sql)
        {
            return new GestionBase().Selection(sql);
        }

        private ControlRIM Controle(string type, string fichier)
        {
            ControlRIM ctl = new ControlRIM();
            // Format descriptions are named fix_<type>.fmt and var_<type>.fmt and are read from
            // the working copy, so a test may delete one without touching the installation.
            ctl.FileFormatDescriptionFix = rep.Fichier("ref", "fix_" + type + ".fmt");
            ctl.FileFormatDescriptionVar = rep.Fichier("ref", "var_" + type + ".fmt");
            ctl.FileToProcess = fichier;
            ctl.OutputDir = Path.Combine(rep.Chemin, "wks");
            ctl.ReferenceDir = Path.Combine(rep.Chemin, "ref");
            return ctl;
        }

        [Fact]
        public void ControlRPS_charge_les_sequences_et_les_erreurs_de_format()
        {
            NouveauTraitementRPS().Tt_Preli_RPS();
            Controle("rps", rep.Fichier("wks", "rps.ctrl.txt")).ControlRPS();

            List<List<object>> rps = Base("SELECT NOBS, IPP, NOSEJ, DATDEBSEQ, DP, NBDIAG FROM RPS ORDER BY NOBS");
            Assert.Equal(5, rps.Count);
            Assert.Equal("IPP001", rps[0][1]);
            Assert.Equal("SEJ001", rps[1][2]);
            Assert.Equal(new DateTime(2024, 1, 16), rps[1][3]);
            Assert.Equal("F200", rps[0][4]);
            List<List<object>> var = Base("SELECT NOBS, NOSEQ, DIAG FROM VAR");
            Assert.Single(var);
            // A single VAR row, sequence 0 of record 1, carries the second diagnosis F411.
            Assert.Equal(new object[] { 1L, 0L, "F411" }, var[0]);
            List<List<object>> err = Base("SELECT NOBS, ERRCOD FROM ERR ORDER BY NOBS");
            Assert.Equal(new object[] { 4L, "6,1" }, err[0]);
            Assert.Equal(new object[] { 5L, "30" }, err[1]);
            Assert.Equal(2, err.Count);
            // Records with ERR rows still count as correct lines in the format report: 5 read, 5
            // correct, 0 in error.
            Assert.Contains("Nombre de lignes lues : 5\nNombre de lignes correctes : 5\nNombre de lignes en erreur : 0", Texte(Log("rapport_format_rps.txt")));
        }

        [Fact]
        public void ControlRPA_charge_les_actes_et_les_erreurs_de_format()
        {
            NouveauTraitementRPA().Tt_Preli_RPA();
            Controle("rpa", rep.Fichier("wks", "rpa.ctrl.txt")).ControlRPA();

            // As with RPS, both ERR rows (3 "8,2" and 4 "17") belong to lines that the report
            // still counts among the four correct ones.
            Assert.Equal(4, Base("SELECT * FROM RPA").Count);
            Assert.Equal(new object[] { 1L, 0L, "F411" }, Base("SELECT NOBS, NOSEQ, DIAG FROM VAR")[0]);
            List<List<object>> err = Base("SELECT NOBS, ERRCOD FROM ERR ORDER BY NOBS");
            Assert.Equal(new object[] { 3L, "8,2" }, err[0]);
            Assert.Equal(new object[] { 4L, "17" }, err[1]);
            Assert.Contains("Nombre de lignes lues : 4\nNombre de lignes correctes : 4", Texte(Log("rapport_format_rpa.txt")));
        }

        [Fact]
        public void ControlRIM_refuse_un_format_ou_un_referentiel_absent()
        {
            NouveauTraitementRPA().Tt_Preli_RPA();
            ControlRIM ctl = Controle("rpa", rep.Fichier("wks", "rpa.ctrl.txt"));
            // A missing reference folder surfaces as DirectoryNotFoundException rather than being
            // reported in the logs.
            ctl.ReferenceDir = rep.Fichier("ref", "absent");
            Assert.IsType<DirectoryNotFoundException>(Record.Exception(() => ctl.ControlRPA()));

            File.Delete(rep.Fichier("ref", "fix_rpa.fmt"));
            // A fresh controller gets a valid reference folder again, so only the missing
            // fix_rpa.fmt can cause this exception.
            Exception ex = Record.Exception(() => Controle("rpa", rep.Fichier("wks", "rpa.ctrl.txt")).ControlRPA());
            Assert.Contains("fix_rpa.fmt", ex.Message);
        }

        [Fact]
        public void ControlRPS_rejette_un_RPS_dont_la_longueur_ne_suit_pas_le_nombre_de_diagnostics()
        {
            string[] entree = File.ReadAllLines(RepertoireTravail.Donnee("rps.txt"));
            File.WriteAllLines(rep.Fichier("wks", "rps.ctrl.txt"), new[] { entree[0], entree[1].Substring(0, 148) + "01" });
            Controle("rps", rep.Fichier("wks", "rps.ctrl.txt")).ControlRPS();

            Assert.Single(Base("SELECT * FROM RPS"));
            Assert.Contains("Nombre de lignes correctes : 1\nNombre de lignes en erreur : 1", Texte(Log("rapport_format_rps.txt")));
            // The rejected line is listed under its eight-digit record number 00000002 together
            // with its content.
            Assert.Contains(Log("liste_erreur_format_rps.txt"), l => l.Contains("00000002") && l.Contains(entree[1].Substring(0, 148)));
        }

        [Fact]
        public void ControlRPS_garde_les_scores_d_une_prise_en_charge_20_et_signale_une_date_d_entree_incorrecte()
        {
            string[] entree = File.ReadAllLines(RepertoireTravail.Donnee("rps.txt"));
            // Characters 55 and 56 become "20", which comes back as NATPEC; characters 77 to 84 of
            // the other line get day 32 of February.
            string psy = entree[1].Substring(0, 55) + "20" + entree[1].Substring(57);
            string dateFausse = entree[2].Substring(0, 77) + "32022024" + entree[2].Substring(85);
            File.WriteAllLines(rep.Fichier("wks", "rps.ctrl.txt"), new[] { psy, dateFausse });
            Controle("rps", rep.Fichier("wks", "rps.ctrl.txt")).ControlRPS();

            // The first record keeps its scores (AVQHAB and AVQRELA both "1") even though it is
            // taken in charge under "20".
            Assert.Equal(new object[] { 1L, "20", "1", "1", "F200", 0L }, Base("SELECT NOBS, NATPEC, AVQHAB, AVQRELA, DP, NBDIAG FROM RPS ORDER BY NOBS")[0]);
            // Only record 2, the bad date, raises an error, with code "10,1".
            Assert.Equal(new object[] { 2L, "10,1" }, Base("SELECT NOBS, ERRCOD FROM ERR").Single());
        }

        [Fact]
        public void ControlRPA_signale_une_date_d_acte_incorrecte()
        {
            string[] entree = File.ReadAllLines(RepertoireTravail.Donnee("rpa.txt"));
            // Characters 66 to 73 become 31 February 2024, which is expected to yield a single
            // error "11,1" on record 1.
            File.WriteAllLines(rep.Fichier("wks", "rpa.ctrl.txt"), new[] { entree[1].Substring(0, 66) + "31022024" + entree[1].Substring(74) });
            Controle("rpa", rep.Fichier("wks", "rpa.ctrl.txt")).ControlRPA();

            Assert.Equal(new object[] { 1L, "11,1" }, Base("SELECT NOBS, ERRCOD FROM ERR").Single());
        }

        [Fact]
        public void ValidFic_ne_garde_pas_un_enregistrement_dont_le_champ_obligatoire_est_refuse()
        {
            string[] entree = File.ReadAllLines(RepertoireTravail.Donnee("rps.txt"));
            CCtrlFmtFicSep fmt = new CCtrlFmtFicSep(rep.Fichier("ref", "fix_rps.fmt"));
            // File names follow the temporary, result and error naming used by the control step,
            // all inside wks.
            fmt.FileToProcess = rep.Fichier("wks", "fix_rps.tmp.txt");
            fmt.ResultFile = rep.Fichier("wks", "fix_rps.rtt.txt");
            fmt.ErrorFile = rep.Fichier("wks", "fix_rps.ctl.err.txt");
            fmt.ReferenceDir = Path.Combine(rep.Chemin, "ref");
            // numéro de format P04 : seul champ obligatoire de la partie fixe
            File.WriteAllLines(fmt.FileToProcess, new[] { "00000001" + entree[5] });

            Assert.False(fmt.ValidFic("rps", "fixe"));
            // Resources are released before the counters and output files are read back.
            fmt.FreeRes();
            Assert.Equal(1, fmt.NbKO);
            Assert.Empty(File.ReadAllLines(fmt.ResultFile));
            // The error line pairs the record number with code 3, separated by a pipe.
            Assert.Equal(new[] { "00000001|3" }, File.ReadAllLines(fmt.ErrorFile));
        }

        [Fact]
        public void Controles_CTLS_signalent_un_sejour_a_deux_IPP_et_une_sequence_avant_l_entree()
        {
            string[] entree = File.ReadAllLines(RepertoireTravail.Donnee("rps.txt"));
            string seq2 = entree[1].Substring(0, 21) + "IPP099".PadRight(20) + entree[1].Substring(41, 67) + "25122023" + entree[1].Substring(116);
            // la séquence qui commence avant l'entrée devient la première du séjour
            string fichier = rep.Fichier("temp", "rps.txt");
            File.WriteAllLines(fichier, new[] { entree[0], seq2 });
            TraitementRPS t = NouveauTraitementRPS();
            // The source file is replaced after the default setup, so the preliminary step reads
            // these two lines instead of rps.txt.
            t.FichierRPS = fichier;
            t.Tt_Preli_RPS();
            t.Anonymiser_RPS();

            // Each line gives FINESS EJ, FINESS site, status, year, anonymous stay, sequence and
            // then the control data; the first sequence carries 2, 9 and 18, the second 1 and 9.
            Assert.Equal(new[] { "750000011;750000029;1;2024;000001;001;2;9;18", "750000011;750000029;1;2024;000001;002;1;9" },
                         File.ReadAllLines(rep.Fichier("wks", "rps.ctls")));
        }

        [Fact]
        public void Anonymiser_RPS_ecrit_rpsa_ctls_et_Ctls_xml()
        {
            TraitementRPS t = NouveauTraitementRPS();
            t.Tt_Preli_RPS();
            t.Anonymiser_RPS();

            string[] rpsa = File.ReadAllLines(rep.Fichier("wks", "rps.rpsa"));
            Assert.Equal(5, rpsa.Length);
            // même IPP, même séjour : même IPP crypté et même numéro de séjour anonyme, séquences 001 et 002
            Assert.Equal(rpsa[0].Substring(24, 16), rpsa[1].Substring(24, 16));
            Assert.NotEqual(rpsa[0].Substring(24, 16), rpsa[2].Substring(24, 16));
            Assert.StartsWith("750000011P27P05750000029", rpsa[0]);
            // Characters 45 to 64 are checked in one block; the postal part at 52 to 56 comes out
            // transcoded, such as 75999, in the same way CodePost2CodeGeo transcodes 75099.
            Assert.Equal("043   " + "1" + "75015" + "01" + "000001", rpsa[0].Substring(45, 20));
            // The second sequence of the first stay reuses anonymous stay 000001 and is numbered
            // 002 at characters 76 to 78.
            Assert.Equal("000001", rpsa[1].Substring(59, 6));
            Assert.Equal("002", rpsa[1].Substring(76, 3));
            Assert.Equal("13008", rpsa[2].Substring(52, 5));
            Assert.Equal("75999", rpsa[3].Substring(52, 5));
            // The record ends with the main diagnosis, the count of further diagnoses, then each
            // of them.
            Assert.EndsWith("F200   1F411  ", rpsa[0]);

            string[] ctls = File.ReadAllLines(rep.Fichier("wks", "rps.ctls"));
            // Anonymous stays 000002 and 000003 each have one line in rps.ctls, ending in 19 and
            // in 6.
            Assert.Contains("750000011;750000029;1;2024;000002;001;1;19", ctls);
            Assert.Contains("750000011;750000029;1;2024;000003;001;1;6", ctls);

            dsCtls ds = t.CtlsLog;
            // The dataset and Ctls.xml carry the code with a dot (19.1), while rps.ctls shows 19.
            Assert.Contains(ds.ERREUR.Rows.Cast<dsCtls.ERREURRow>(), r => r.NumSejour == "SEJ002" && r.CodeErreur == "19.1");
            // NbTotal is held as text, hence the string "1".
            Assert.Equal("1", ds.TYPE_ERR.Rows.Cast<dsCtls.TYPE_ERRRow>().First(r => r.Numero == "1").NbTotal);
            Assert.Contains("<CodeErreur>19.1</CodeErreur>", File.ReadAllText(rep.Fichier("wks", "Ctls.xml")));
        }

        [Fact]
        public void Anonymiser_RPA_ecrit_r3a_ctla_et_Ctla_xml()
        {
            TraitementRPA t = NouveauTraitementRPA();
            t.Tt_Preli_RPA();
            t.Anonymiser_RPA();

            string[] r3a = File.ReadAllLines(rep.Fichier("wks", "rpa.r3a"));
            Assert.Equal(4, r3a.Length);
            // The header differs from RPS in its format numbers (P28P06), and diagnosis fields are
            // six characters wide instead of seven.
            Assert.StartsWith("750000011P28P06750000029", r3a[0]);
            Assert.EndsWith("F200  1F411  ", r3a[0]);
            string[] ctla = File.ReadAllLines(rep.Fichier("wks", "rpa.ctla"));
            // RPA lines carry an eight-digit number where RPS ones carry six.
            Assert.Contains("750000011;750000029;1;2024;00000003;1;8", ctla);

            dsCtla ds = t.CtlaLog;
            // In CtlaLog the date of the act is held as dd/MM/yyyy text.
            Assert.Contains(ds.ERREUR.Rows.Cast<dsCtla.ERREURRow>(), r => r.Ipp == "4" && r.CodeErreur == "17" && r.DateActe == "08/03/2024");
            // The XML gives 8.2 with a dot, while the ERR table in ControlRPA stores "8,2".
            Assert.Contains("<CodeErreur>8.2</CodeErreur>", File.ReadAllText(rep.Fichier("wks", "Ctla.xml")));
        }

        [Fact]
        public void Chainer_RPS_ecrit_le_fichier_ano_et_les_erreurs()
        {
            TraitementRPS t = NouveauTraitementRPS();
            // Supplied chaining inputs replace the files the preliminary step would otherwise
            // produce.
            t.FichierAnoHosp = RepertoireTravail.Donnee("anohosp.txt");
            t.FichierHospPmsi = RepertoireTravail.Donnee("hosppmsi.txt");
            t.Tt_Preli_RPS();
            t.Anonymiser_RPS();
            t.Chainer_RPS();

            string[] ano = File.ReadAllLines(rep.Fichier("wks", "chainage.ano.txt"));
            // Four chaining lines come out of five anonymised records; the fifth is the one
            // reported in error.
            Assert.Equal(4, ano.Length);
            Assert.Equal("750000011750000029H001012024000000", ano[0].Substring(0, 34));
            Assert.Equal("ANOPATIENT0000001", ano[0].Substring(35, 17));
            Assert.Equal("000001" + "01012024" + "31012024", ano[0].Substring(57, 22));
            Assert.Equal("ANOPATIENT0000003", ano[2].Substring(35, 17));
            // The sequential number 000010 at characters 28 to 33 of the last line is also the one
            // given by the single error row.
            Assert.Equal("000010", ano[3].Substring(28, 6));

            Assert.Single(Log("erreur_ano_hosp.txt"));
            // The hospital-stay error log holds the single word COURTE.
            Assert.Equal(new[] { "COURTE" }, Log("erreur_hosp_pmsi.txt"));
            dsAno ds = t.AnoLog;
            dsAno.ERREURRow erreur = ds.ERREUR.Rows.Cast<dsAno.ERREURRow>().Single();
            Assert.Equal(5, erreur.NumControl);
            Assert.Equal("000010", erreur.NumSequentiel);
            Assert.Contains("Nombre de lignes en erreur : 1", Texte(Log("rapport_chainage_sejour.txt")));
            Assert.True(File.Exists(rep.Fichier("wks", "Ano.xml")));
        }
    }
}
