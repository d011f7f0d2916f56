/*
 * Drives two steps on an RPA file: a preliminary control through TraitementPreli, then
 * anonymisation through AnoPsy. Callers first fill the write-only properties (input file, year,
 * quarter combo index, DGF flag, working directory). They then call Tt_Preli_RPA before
 * Anonymiser_RPA, because the control's result path, kept in _rpa_tt, is the file the
 * anonymisation reads. After anonymisation, CtlaLog exposes the log dataset returned by AnoPsy,
 * and a failure in either step is rethrown as a PivoineException tagged with the method name.
 */
using System;
using Quatevia.PIVOINE.COMMON;
using System.Configuration;

namespace Quatevia.PIVOINE.SERVICE
{
    public class TraitementRPA
    {
        #region attributs
        private string       _fichierRPA;
        /// <summary>
        /// Path of the control result file; only Tt_Preli_RPA sets it, so it stays null until that
        /// method has run on this instance.
        /// </summary>
        private string       _rpa_tt;
        private int          _annee;
        private int          _indexcombotrimestre;
        private bool         _bdgf;
        /// <summary>
        /// Starts as an empty dsCtla so CtlaLog is non-null before anonymisation; Anonymiser_RPA
        /// replaces it with the AnoPsy log.
        /// </summary>
        private dsCtla       _CtlaLog = new dsCtla();
        private string _repTrav;
        #endregion

        #region proprietes
        public dsCtla    CtlaLog 
        {
            get 
               { 
                  return _CtlaLog; 
               }
        }
        public string FichierRPA
        {
            set
            {
                _fichierRPA = value;
            }
        }
        public int Annee
        {
            set
            {
                _annee = value;
            }
        }
        public int IndexComboTrimestre
        {
            set
            {
                _indexcombotrimestre = value;
            }
        }
        public bool BDgf
        {
            set
            {
                _bdgf = value;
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
        #endregion

        #region methodes
        public TraitementRPA() { }

        //Controle Preliminaire RPA
        public void Tt_Preli_RPA()
        {
            try
            {

                // Paths are built by plain string concatenation, so the REP_FICHIERS setting must
                // carry its own separators between the working directory and the file name.
                _rpa_tt = _repTrav
                      + ConfigurationSettings.AppSettings["REP_FICHIERS"]
                      + "rpa.ctrl.txt";

                TraitementPreli p = new TraitementPreli();
                p.Annee = _annee.ToString();
                int noTrimestre;
                Utils.CalcNoTrimestre(out noTrimestre, _indexcombotrimestre);
                p.Trimestre = noTrimestre.ToString();
                p.FINESS = Utils.LireFINESS();
                p.FileToProcess = _fichierRPA;
                p.ErrorFile = _repTrav
                    + ConfigurationSettings.AppSettings["REP_ERR"]
                    + ConfigurationSettings.AppSettings["LISTE_ERREUR_ENREGIST_PRE_RPA"];
                p.ResultFile = _rpa_tt;
                
                // The status passed to the control comes from the ParametreIni resources:
                // STATUT_DGF when BDgf is true, otherwise STATUT_OQN.
                if(_bdgf)
                {
                    p.Statut = ParametreIni.STATUT_DGF;
                }
                else
                {
                    p.Statut = ParametreIni.STATUT_OQN;
                }

                //Longueur du fichier de sortie des 
                //controle preliminaires RPA
                //Ne pas toucher à cette ligne
                p.MinLength = 90;
                p.MaxLength = 162;

                p.ControlePreliminaires_RPA();
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Tt_Preli_RPA");
            }
        }

        //Methodes pour lancement controle anonymisation
        //Anonymisation psy RPA
        public void  Anonymiser_RPA()
        {
            try
            {
                int noTrimestre;
                Utils.CalcNoTrimestre(out noTrimestre, _indexcombotrimestre);
                AnoPsy a = new AnoPsy();
                a.Trimestre = noTrimestre.ToString();
                a.Annee = _annee.ToString();
                a.FINESS_EJ = Utils.LireFINESS_EJ();
                a.FINESS_GEO = Utils.LireFINESS_GEO();
                // Reads the file written by Tt_Preli_RPA; if that method has not run on this
                // instance, this value is null.
                a.FileToProcess = _rpa_tt;
                a.OutputDir = _repTrav + @"\wks";
                a.ReferenceDir = _repTrav + @"\ref";
                a.RepTrav = _repTrav;
                a.AnonymiserRPA();
                // Only reached when AnonymiserRPA returns normally; on an exception the previous
                // log dataset is kept.
                _CtlaLog = a.CtlaLog;
                }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Anonymiser_RPA");
            }

        }
        #endregion

    }
}
