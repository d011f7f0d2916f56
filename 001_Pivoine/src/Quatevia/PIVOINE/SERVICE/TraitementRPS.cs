/*
 * Runs the RPS chain on one file: a preliminary control through TraitementPreli, a build of the
 * HOSP-PMSI file, anonymisation through AnoPsy, and chaining through ChainagePsy, which creates
 * the ANO file. Callers set the write-only properties, then call Tt_Preli_RPS first, since it
 * alone sets _rps_tt, the file read by Creer_HOSP_PMSI and Anonymiser_RPS. Chainer_RPS uses
 * FichierAnoHosp together with _fichierhosppmsi, which is filled either by the FichierHospPmsi
 * setter or by Creer_HOSP_PMSI. AnoLog and CtlsLog start as empty datasets and are replaced by the
 * logs of the chaining and anonymisation steps.
 */
using System;
using System.IO;
using System.Configuration;
using System.Runtime.CompilerServices;
using Quatevia.PIVOINE.COMMON;
using Quatevia.PIVOINE.Domaine;

namespace Quatevia.PIVOINE.SERVICE
{
    public class TraitementRPS
    {
        #region attributs
        /// <summary>
        /// Only Tt_Preli_RPS sets this path; until then it is null.
        /// </summary>
        private string _rps_tt;
        private string _fichierRPS;
        private string _fichierAnoHosp;
        /// <summary>
        /// Set either through FichierHospPmsi or by Creer_HOSP_PMSI, and passed to ChainagePsy by
        /// Chainer_RPS.
        /// </summary>
        private string _fichierhosppmsi;
        private int    _annee;
        private bool _bDgf;
        private  dsAno _AnoLog = new dsAno();
        private  dsCtls _CtlsLog = new dsCtls();
        private int _indexcombo;
        private string _repTrav;
        #endregion

        #region proprietes
        public dsAno    AnoLog 
        {
            get 
            { 
                return _AnoLog; 
            }
        }
        public dsCtls CtlsLog 
        {
            get 
            { 
                return _CtlsLog; 
            }
        }

        public string FichierRPS
        {
            set
            {
                _fichierRPS = value;
            }
        }

        public string FichierAnoHosp
        {
            set
            {
                _fichierAnoHosp = value;
            }
        }
        public string FichierHospPmsi
        {
            get
            {
                return _fichierhosppmsi;
            }
            set
            {
                _fichierhosppmsi = value;
            }
        }
        public int Annee
        {
            set
            {
                _annee = value;
            }
        }
        public bool BDgf
        {
           set
           {
               _bDgf = value;
           }
        }

        public int IndexCombo
        {
            set
            {
                _indexcombo = value;
            }
        }
        public string RepTrav
        {
            set
            {
                _repTrav = value;
            }
        }
        #endregion

        #region constructeurs
        public TraitementRPS() { }
        #endregion

        #region methodes
        public void Tt_Preli_RPS()
        {
            try
            {
                // This field, read later by Creer_HOSP_PMSI and Anonymiser_RPS, is a different
                // path from the ResultFile given to TraitementPreli below, which comes from the
                // FICHIER_RESULT_RPS setting.
                _rps_tt = _repTrav
                    + ConfigurationSettings.AppSettings["REP_FICHIERS"]
                    + "rps.ctrl.txt";

                TraitementPreli p = new TraitementPreli();
                p.Annee = _annee.ToString();
                int noTrimestre;
                Utils.CalcNoTrimestre(out noTrimestre, _indexcombo);
                p.Trimestre = noTrimestre.ToString();
                p.FINESS = Utils.LireFINESS();
                p.FileToProcess = _fichierRPS;

                p.ErrorFile = _repTrav
                    + ConfigurationSettings.AppSettings["REP_ERR"]
                    + ConfigurationSettings.AppSettings["RAPPORT_LISTE_ERREUR_ENREGIST_PRE_RPS"];
                p.ResultFile = _repTrav
                    + ConfigurationSettings.AppSettings["REP_FICHIERS"]
                    + ConfigurationSettings.AppSettings["FICHIER_RESULT_RPS"];

                // STATUT_DGF when BDgf is true, otherwise STATUT_OQN, both read from the
                // ParametreIni resources.
                if (_bDgf)
                {
                    p.Statut = ParametreIni.STATUT_DGF;
                }
                else
                {
                    p.Statut = ParametreIni.STATUT_OQN;
                }

                //Longueur du fichier de sortie des 
                //controle preliminaires RPS
                //Ne pas toucher à cette ligne
                p.MinLength = 150;
                p.MaxLength = 942;

                p.ControlePreliminaires_RPS();

            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Tt_Preli_RPS");
            }


        }

        public void Creer_HOSP_PMSI()
        {
            // The output file is deleted up front; File.Delete raises no error when the file is
            // absent, and the writer below also opens it with append set to false.
            File.Delete(
                _repTrav
                + ConfigurationSettings.AppSettings["REP_FICHIERS"] +
                ConfigurationSettings.AppSettings["HOSP_PMSI_AUTOGENERER"]);

            // Both files use the system default ANSI code page, so the generated file keeps the
            // byte encoding of the control file.
            StreamReader reader = new StreamReader(_rps_tt, System.Text.Encoding.Default);
            StreamWriter writer =
                new StreamWriter(
                    _repTrav
                    + ConfigurationSettings.AppSettings["REP_FICHIERS"]
                    + ConfigurationSettings.AppSettings["HOSP_PMSI_AUTOGENERER"]
                    , false, System.Text.Encoding.Default);

            try
            {

                string ligneLue = string.Empty;
                while ((ligneLue = reader.ReadLine()) != null)
                {
                    // Each output line is the 20-character field at offsets 57 to 76 written
                    // twice, e.g. a field X gives XX on a 40-character line; an input line shorter
                    // than 77 characters makes Substring throw and stops the copy.
                    writer.WriteLine("{0}{1}"
                    , ligneLue.Substring(57, 20)
                    , ligneLue.Substring(57, 20));
                }
                // The path is recorded only after every line has been copied, so a failure leaves
                // FichierHospPmsi at its previous value.
                _fichierhosppmsi =
                    _repTrav +
                       ConfigurationSettings.AppSettings["REP_FICHIERS"]
                     + ConfigurationSettings.AppSettings["HOSP_PMSI_AUTOGENERER"];

            }
            catch (Exception ex)
            {
                // Only the message survives, prefixed by the method name and a newline; the
                // original exception is not attached as the inner exception.
                throw new Exception("Creer_HOSP_PMSI" + System.Environment.NewLine + ex.Message);
            }
            finally
            {
                // The writer is closed first so its buffer is flushed to disk even when the loop
                // throws.
                writer.Close();
                reader.Close();
            }
        }
        public void Anonymiser_RPS()
        {
            try
            {
                int noTrimestre;
                Utils.CalcNoTrimestre(out noTrimestre, _indexcombo);
                AnoPsy a = new AnoPsy();
                a.Trimestre = noTrimestre.ToString();
                a.Annee = _annee.ToString();
                a.FINESS_EJ = Utils.LireFINESS_EJ();
                a.FINESS_GEO = Utils.LireFINESS_GEO();
                // Reads the rps.ctrl.txt path set by Tt_Preli_RPS; it is null if that method has
                // not run on this instance.
                a.FileToProcess = _rps_tt;
                a.OutputDir = _repTrav + @"\wks";
                a.ReferenceDir = _repTrav + @"\ref";
                a.RepTrav = _repTrav;
                a.AnonymiserRPS();
                // Replaced only when AnonymiserRPS returns normally; otherwise the earlier dataset
                // is kept.
                _CtlsLog = a.CtlsLog;
            }
            catch (Exception ex)
            {
                throw new Exception("Anonymiser_RPS" + System.Environment.NewLine + ex.Message);
            }
        }

        public void Chainer_RPS()
        {
            try
            {

                ChainagePsy c = new ChainagePsy();
                c.Annee = _annee.ToString();
                int noTrimestre;
                Utils.CalcNoTrimestre(out noTrimestre, _indexcombo);
                c.Trimestre = noTrimestre.ToString();
                c.FINESS_EJ = Utils.LireFINESS_EJ();
                c.FINESS_GEO = Utils.LireFINESS_GEO();
                c.OutputDir = _repTrav
                    + ConfigurationSettings.AppSettings["REP_FICHIERS"];
                c.LogFile = _repTrav
                    + ConfigurationSettings.AppSettings["REP_LOG"]
                    + ConfigurationSettings.AppSettings["RAPPORT_CHAINAGE_SEJOUR"];
                c.ReferenceDir = _repTrav
                    + ConfigurationSettings.AppSettings["REP_REF"];
                c.ResultFile = _repTrav
                     + ConfigurationSettings.AppSettings["REP_FICHIERS"]
                    + "chainage.ano.txt";
                // Both inputs come from outside this method: the caller sets FichierAnoHosp, and
                // the HOSP-PMSI path comes from the setter or from Creer_HOSP_PMSI.
                c.AnoHosp_File = _fichierAnoHosp;
                c.HospPMSI_File = _fichierhosppmsi;

                // The trace calls bracket Creer_ANO, so a missing end trace points to a failure
                // during ANO creation.
                PivoineManager.trace("debut création ano");
                c.RepTrav = _repTrav;
                c.Creer_ANO();
                this._AnoLog = c.AnoLog;
                PivoineManager.trace("fin création ano");

            }
            catch (Exception ex)
            {
                throw new Exception("Chainer_RPS" + System.Environment.NewLine + ex.Message);
            }
        }
        #endregion

    }
}
