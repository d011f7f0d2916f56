/*
 * Runs the preliminary checks on an RPS or RPA input file. The file is first re-encoded to ANSI
 * into a temporary file, then each line goes through an ordered chain of check methods called by
 * name through reflection. A line that passes every check is copied to ResultFile. A line that
 * fails stops the chain, increments one of the shared error counters and is reported through
 * PivoineManager. At the end, the counters and line count are formatted into a summary report. All
 * configuration properties must be set before a run, and the counters are instance state reset at
 * the start of each run.
 */
using System;
using System.IO;
using System.CodeDom.Compiler;
using System.Text;

using QUATEVIA.API;
using Quatevia.PIVOINE.COMMON;

namespace Quatevia.PIVOINE.SERVICE
{
    public class TraitementPreli
    {
        public enum TypeControle { RPA, RPS };
        /// <summary>
        /// Names of the public check methods run, in this order, on each RPS line by
        /// ProcessControl_RPS. Each name must match a public instance method taking (string,
        /// TypeControle) and returning bool. Because the chain stops at the first failure, a line
        /// of wrong length is counted only under length and never reaches the fixed-offset checks.
        /// </summary>
        private string[] PrelimFunctionRPS = { "verifLongeur", "verifCarUtil", "verifFormatRPS", "verifFINESS", "verifHorsPeriodeRPS" };
        /// <summary>
        /// Same chain for RPA lines; only the format and period checks differ from the RPS list.
        /// </summary>
        private string[] PrelimFunctionRPA = { "verifLongeur", "verifCarUtil", "verifFormatRPA", "verifFINESS", "verifHorsPeriodeRPA" };

        //Positions des palges pour le controle des donnees
        const int OFS_FORMAT = 18; // Format
        /// <summary>
        /// Together with OFS_FORMAT, a zero-based offset of 18, this selects the three characters
        /// at positions 19 to 21 of a line that the format checks compare.
        /// </summary>
        const int LG_FORMAT = 3; // Longueur de la zone format


        #region Membres

        // Log de fichiers
        string ficlog = null;   // FICHIER LOG a produire
        string ficout = null;   // FICHIER resultat des controles
        string ficatt = null;   // Fichier a controler
        // New argument for preliminary controls
        private string annee = null;
        private string trimestre = null;
        private string finess = null;
        /// <summary>
        /// Inclusive bounds used by verifLongeur. Both default to 0, so only an empty line passes
        /// the length check until they are set.
        /// </summary>
        private int lgmin = 0;
        private int lgmax = 0;
        /// <summary>
        /// Compared with ParametreIni.STATUT_DGF by verifFINESS to decide where the FINESS code
        /// sits in a line.
        /// </summary>
        private string statut = null;
        private string errfile = null;
        // fin nouveau 
        
        #endregion

        #region Propriétés

        public string LogFile
        {
            get { return this.ficlog; }
            set { this.ficlog = value; }
        }
        public string ResultFile
        {
            get { return this.ficout; }
            set { this.ficout = value; }
        }
        public string FileToProcess
        {
            get { return this.ficatt; }
            set { this.ficatt = value; }
        }
        /// <summary>
        /// Annee de la periode observe
        /// </summary>
        public string Annee
        {
            get { return this.annee; }
            set { this.annee = value; }
        }

        /// <summary>
        /// Trimestre de la periode observee
        /// </summary>
        public string Trimestre
        {
            get { return this.trimestre; }
            set { this.trimestre = value; }
        }

        /// <summary>
        /// FI NESS
        /// </summary>
        public string FINESS
        {
            get { return this.finess; }
            set { this.finess = value; }
        }

        /// <summary>
        /// LON MIN verif longue
        /// </summary>
        public int MinLength
        {
            get { return this.lgmin; }
            set { this.lgmin = value; }

        }

        /// <summary>
        /// LON MAX verif longue
        /// </summary>
        public int MaxLength
        {
            get { return this.lgmax; }
            set { this.lgmax = value; }

        }
        /// <summary>
        /// STATUT
        /// </summary>
        public string Statut
        {
            get { return this.statut; }
            set { this.statut = value; }
        }

        /// <summary>
        /// FILE error
        /// </summary>
        public string ErrorFile
        {
            get { return this.errfile; }
            set { this.errfile = value; }
        }
        #endregion
       
        // COMPTE RENDUS
        int nbErrLg = 0;            // mauvaise longueur
        /// <summary>
        /// These counters, with nbErrLg above, are each incremented only by their own check method
        /// and are reset at the start of each ControlePreliminaires_* call.
        /// </summary>
        int nbErrCarIll = 0;        // caractere illicite
        int nbErrFormatInconnu = 0; // Format Inconnu
        int nbErrFINESS = 0;        // FINESS
        int nbErrHP = 0;            // Hors periode


        #region Methodes
        #region Methodes publiques
        /// <summary>
        /// Runs the RPS checks over FileToProcess. ResultFile is deleted and rewritten with only
        /// the passing lines, and ErrorFile is truncated for the run. Any failure, including a
        /// failed ANSI conversion, is rethrown as a PivoineException labelled for the RPS controls.
        /// </summary>
        public void ControlePreliminaires_RPS()
        {
            //RAZ des compteurs de l'instance
            nbErrLg = nbErrCarIll = nbErrFormatInconnu = nbErrFINESS = nbErrHP = 0;

            // The temporary file is registered with keepFile false, so fictmp.Delete in the
            // finally block removes it whether or not the run succeeded.
            TempFileCollection fictmp = new TempFileCollection();
            fictmp.AddFile(fictmp.BasePath + "~rim.asc.tmp", false);
            File.Delete(ResultFile);
            QUATEVIA.API.PP.UTILS.Any2ansi a2a = null;
            StreamReader sr = null;
            using (StreamWriter swOut = new StreamWriter(this.ResultFile, false, Encoding.Default))
            using (StreamWriter swErr = new StreamWriter(this.ErrorFile, false, Encoding.Default))
            try
            {
                a2a = new QUATEVIA.API.PP.UTILS.Any2ansi();
                // Any2ansi writes an ANSI copy of the input to the temporary file; a non-zero
                // return code aborts the run before any line is checked.
                if (a2a.any2ansi(ficatt, fictmp.BasePath + "~rim.asc.tmp", true) != 0)
                {
                    throw (new Exception(Message.ERR_ENCOD_ANSI));
                }

                // Encoding.Default matches the ANSI copy just written, so characters are read back
                // as they were converted.
                sr = new StreamReader(fictmp.BasePath + "~rim.asc.tmp", Encoding.Default);
                string line = String.Empty;
                int nb = 0;
                while ((line = (sr.ReadLine())) != null)
                {
                    // nb counts every line read, whether it passes or not, and is the line total
                    // in the report.
                    nb++;
                    this.ProcessControl_RPS(line, swOut, TypeControle.RPS);
                }
                sr.Close();

                // Because each line's chain stops at its first failing check, a rejected line
                // normally adds to one counter only, so total is the number of rejected lines. For
                // example, with 100 lines read and 3 rejected, 97 lines were written to
                // ResultFile.
                int total = nbErrLg + nbErrCarIll + nbErrFormatInconnu + nbErrFINESS + nbErrHP;

                // Fills the CP_RPS_LOG resource template with the current time, the line count,
                // the rejected total and the five per-check counters.
                PivoineManager.RapportPreliminaireRPS(string.Format(Log.CP_RPS_LOG,
                                                    DateTime.Now.ToString(),
                                                    nb,
                                                    total,
                                                    this.nbErrLg,
                                                    this.nbErrCarIll,
                                                    this.nbErrFormatInconnu,
                                                    this.nbErrFINESS,
                                                    this.nbErrHP));

                // The pointer to the detailed report is added only when at least one line was
                // rejected.
                if (total > 0)
                    PivoineManager.RapportPreliminaireRPS(Log.RPRPS_CONSULT_RAPPORT);
            }
            catch (Exception e)
            {
                // The original exception is kept as the inner exception and its message is reused,
                // with the step label added.
                throw new PivoineException(e.Message, e, "Contrôles préliminaires RPS");
            }
            finally
            {
                // sr is already closed on the normal path; this close covers an exception thrown
                // in the middle of reading.
                if (sr != null) sr.Close();
                fictmp.Delete();
                swOut.Close();
                swErr.Close();
            }
        }

        /// <summary>
        /// RPA counterpart of ControlePreliminaires_RPS: same steps and cleanup, but lines go
        /// through the RPA chain and results go to the RPA report using the CP_RPA_LOG template.
        /// </summary>
        public void ControlePreliminaires_RPA()
        {
            //RAZ des compteurs de l'instance
            nbErrLg = nbErrCarIll = nbErrFormatInconnu = nbErrFINESS = nbErrHP = 0;

            TempFileCollection fictmp = new TempFileCollection();
            fictmp.AddFile(fictmp.BasePath + "~rim.asc.tmp", false);
            File.Delete(ResultFile);
            QUATEVIA.API.PP.UTILS.Any2ansi a2a = null;
            StreamReader sr = null;
            using (StreamWriter swOut = new StreamWriter(this.ResultFile, false, Encoding.Default))
            using (StreamWriter swErr = new StreamWriter(this.ErrorFile, false, Encoding.Default))
            try
            {
                a2a = new QUATEVIA.API.PP.UTILS.Any2ansi();
                if (a2a.any2ansi(ficatt, fictmp.BasePath + "~rim.asc.tmp", true) != 0)
                {
                    throw (new Exception(Message.ERR_ENCOD_ANSI));
                }

                sr = new StreamReader(fictmp.BasePath + "~rim.asc.tmp", Encoding.Default);
                string line = String.Empty;
                int nb = 0;
                while ((line = (sr.ReadLine())) != null)
                {
                    nb++;
                    this.ProcessControl_RPA(line, swOut, TypeControle.RPA);
                }
                sr.Close();

                int total = nbErrLg + nbErrCarIll + nbErrFormatInconnu + nbErrFINESS + nbErrHP;

                 PivoineManager.RapportPreliminaireRPA(string.Format(Log.CP_RPA_LOG,
                                                    DateTime.Now.ToString(),
                                                    nb,
                                                    total,
                                                    this.nbErrLg,
                                                    this.nbErrCarIll,
                                                    this.nbErrFormatInconnu,
                                                    this.nbErrFINESS,
                                                    this.nbErrHP));

                if (total > 0)
                    PivoineManager.RapportPreliminaireRPA(Log.RPRPA_CONSULT_RAPPORT);
            }
            catch (Exception e)
            {
                // The label tells an RPA failure apart from an RPS one for whoever catches the
                // PivoineException.
                throw new PivoineException(e.Message, e, "Contrôles préliminaires RPA");
            }
            finally
            {
                if (sr != null) sr.Close();
                fictmp.Delete();
                swOut.Close();
                swErr.Close();
            }

        }

        #endregion

        #region Methodes privées


        #region Methodes appel Dynamique

        /// <summary>
        /// Contôle préliminaire: longueur <variable>
        /// </summary>
        /// <param name="String2Control">ligne du fichier à contrôler.</param>
        /// <param name="type">RPA type de traitement attendu (RPA, RPS).</param>
        public bool verifLongeur(string String2Control, TypeControle type)
        {
            // Both bounds are inclusive. With MinLength 100 and MaxLength 120, lines of 100 and
            // 120 characters pass, while lines of 99 and 121 characters fail.
            bool retour = String2Control.Length >= MinLength && String2Control.Length <= MaxLength;

            if (!retour)
            {
                nbErrLg++;  // incrementation compteur Erreur longueur
                // The type argument only chooses which PivoineManager list receives the rejected
                // line; both kinds share the same counter.
                if (type == TypeControle.RPA)
                {
                    PivoineManager.ListeErreurEnregistPreRPA(string.Format(Log.LOG_LONGUEUR, String2Control));
                }
                else
                {
                    PivoineManager.RapportListeErreurEnregistPreRPS(string.Format(Log.LOG_LONGUEUR, String2Control));
                }
            }
            return retour;
        }

        /// <summary>
        /// Contôle préliminaire: carateres illicites <variable>
        /// </summary>
        /// <param name="String2Control">ligne du fichier à contrôler.</param>
        /// <param name="type">RPA type de traitement attendu (RPA, RPS).</param>
        public bool verifCarUtil(string String2Control, TypeControle type)
        {
            // The allowed characters are ASCII digits and letters, '+', space and '-', where the
            // hyphen before the bracket is literal. Any other character, such as an accented
            // letter, a dot or a tab, rejects the whole line.
            System.Text.RegularExpressions.Regex caractereExclus =
              new System.Text.RegularExpressions.Regex("[^0-9a-zA-Z+ -]");
            bool retour = !caractereExclus.IsMatch(String2Control);

            if (!retour)
            {
                nbErrCarIll++;  // incrementation compteur Erreur car illicis
                if (type == TypeControle.RPA)
                {
                    PivoineManager.ListeErreurEnregistPreRPA(string.Format(Log.LOG_CARACTERE, String2Control));
                }
                else
                {
                    PivoineManager.RapportListeErreurEnregistPreRPS(string.Format(Log.LOG_CARACTERE, String2Control));
                }
            }
            return retour;
        }

        /// <summary>
        /// Contôle préliminaire: format inconnu RPS <variable>
        /// </summary>
        /// <param name="String2Control">ligne du fichier à contrôler.</param>
        /// <param name="type">RPA type de traitement attendu (RPA, RPS).</param>
        public bool verifFormatRPS(string String2Control, TypeControle type)
        {
            //Regle de controle format inconnut
            //OFS_FORMAT = position du format courant a convertir pour 1 RPS (P05 ou PA5)
            //LG_FORMAT = longue de la zone a prendre en compte
            bool retour = (String.Compare(String2Control, OFS_FORMAT, "P05", 0, LG_FORMAT, true) == 0 || String.Compare(String2Control, OFS_FORMAT, "PA5", 0, LG_FORMAT, true) == 0);

            // The comparison above ignores case, so 'p05' or 'pa5' at offset 18 also passes. This
            // check reports to the RPS list whatever the type argument is.
            if (!retour)
            {
                nbErrFormatInconnu++;	// incrementation compteur Erreur Format
                PivoineManager.RapportListeErreurEnregistPreRPS(string.Format(Log.LOG_FORMAT_INCONNU, String2Control));
            }
            return retour;
        }

        /// <summary>
        /// Contôle préliminaire: format inconnu RPA <variable>
        /// </summary>
        /// <param name="String2Control">ligne du fichier à contrôler.</param>
        /// <param name="type">RPA type de traitement attendu (RPA, RPS).</param>
        public bool verifFormatRPA(string String2Control, TypeControle type)
        {
            //Regle de controle pour le format
            //OFS_FORMAT = position du format courant a convertir pour 1 RPA (P06 ou PA6)
            //LG_FORMAT = longue de la zone a prendre en compte
            bool retour = (String.Compare(String2Control, OFS_FORMAT, "P06", 0, LG_FORMAT, true) == 0 || String.Compare(String2Control, OFS_FORMAT, "PA6", 0, LG_FORMAT, true) == 0);

            // Same rule as verifFormatRPS with the codes P06 and PA6, reported to the RPA list.
            if (!retour)
            {
                nbErrFormatInconnu++;	// incrementation compteur Erreur Format
                PivoineManager.ListeErreurEnregistPreRPA(string.Format(Log.LOG_FORMAT_INCONNU, String2Control));
            }
            return retour;
        }

        /// <summary>
        /// Contôle préliminaire: FI NESS <variable>
        /// </summary>
        /// <param name="String2Control">ligne du fichier à contrôler.</param>
        /// <param name="type">RPA type de traitement attendu (RPA, RPS).</param>
        public bool verifFINESS(string String2Control, TypeControle type)
        {
            int ofs;
            // Under the DGF status the nine-character FINESS is expected at the start of the line;
            // otherwise it is expected at offset 9, right after the first nine characters.
            if (this.Statut == ParametreIni.STATUT_DGF)
            {
                ofs = 0;
            }
            else
            {
                ofs = 9;
            }

            // Compares exactly nine characters, case-sensitively under the current culture, so
            // FINESS must hold the full nine-character code.
            bool retour = String.Compare(String2Control, ofs, this.FINESS, 0, 9) == 0;

            if (!retour)
            {
                nbErrFINESS++;	// incrementation compteur Erreur FINESS
                if (type == TypeControle.RPA)
                {
                    PivoineManager.ListeErreurEnregistPreRPA(string.Format(Log.LOG_FINESS_INCOHERENT, String2Control));
                }
                else
                {
                    PivoineManager.RapportListeErreurEnregistPreRPS(string.Format(Log.LOG_FINESS_INCOHERENT, String2Control));
                }
            }
            return retour;
        }

        /// <summary>
        /// Contôle préliminaire: hors periode RPS <variable>
        /// </summary>
        /// <param name="String2Control">ligne du fichier à contrôler.</param>
        /// <param name="type">RPA type de traitement attendu (RPA, RPS).</param>
        public bool verifHorsPeriodeRPS(string String2Control, TypeControle type)
        {
            // Quarter-end days written as MMDD. The quarter picks the end of a window that always
            // starts at Annee followed by 0101, so quarters are cumulative. For example, Trimestre
            // '2' with Annee YYYY accepts YYYY0101 through YYYY0630.
            string[] triVal = { "0331", "0630", "0930", "1231" };
            string debPeriodeVal = "0101";

            string dateCtrl;
            int indTri;
            long debPeriode = 0;
            long finPeriode = 0;
            bool retour = false;

            try
            {
                // Trimestre '0' means the full year, the same window as '4'. A value that does not
                // convert to 1 through 4 makes the conversion or array index throw, and the catch
                // block then rejects the line as out of period.
                if (this.Trimestre == "0")
                {
                    indTri = 4;
                }
                else
                {
                    indTri = Convert.ToInt32(this.Trimestre);
                }
                // Joining the year text with MMDD gives a YYYYMMDD number, so numeric comparison
                // orders dates correctly.
                debPeriode = Convert.ToInt64(this.Annee.ToString() + debPeriodeVal);
                finPeriode = Convert.ToInt64(this.Annee.ToString() + triVal[(indTri - 1)]);

                // The date field is eight characters at offset 116 in DDMMYYYY order, rebuilt here
                // as YYYYMMDD. A line shorter than 124 characters, or a blank or non-numeric date,
                // throws and is caught below.
                dateCtrl = String2Control.Substring(120, 4).Trim() +
                           String2Control.Substring(118, 2).Trim() +
                           String2Control.Substring(116, 2).Trim();

                retour = ((Convert.ToInt64(dateCtrl) >= debPeriode) &&
                          (Convert.ToInt64(dateCtrl) <= finPeriode));

                if (!retour)
                {
                    nbErrHP++;	// incrementation compteur Erreur HP
                    PivoineManager.RapportListeErreurEnregistPreRPS(string.Format(Log.LOG_RPS_HORS_PERIODE, String2Control));
                }
            }
            catch
            {
                // Every exception in this check ends here, whether it comes from the configuration
                // or from the line. The line is counted and reported exactly as an out-of-period
                // date would be.
                nbErrHP++;	// incrementation compteur Erreur HP
                PivoineManager.RapportListeErreurEnregistPreRPS(string.Format(Log.LOG_RPS_HORS_PERIODE, String2Control));
                retour = false;
            }

            return retour;
        }

        /// <summary>
        /// Contôle préliminaire: hors periode RPA <variable>
        /// </summary>
        /// <param name="String2Control">ligne du fichier à contrôler.</param>
        /// <param name="type">RPA type de traitement attendu (RPA, RPS).</param>
        public bool verifHorsPeriodeRPA(string String2Control, TypeControle type)
        {
            // RPA counterpart of verifHorsPeriodeRPS, using the same window built from Annee and
            // Trimestre.
            string[] triVal = { "0331", "0630", "0930", "1231" };
            string debPeriodeVal = "0101";

            string dateCtrl;
            int indTri;
            long debPeriode = 0;
            long finPeriode = 0;
            bool retour = false;

            try
            {
                if (this.Trimestre == "0")
                {
                    indTri = 4;
                }
                else
                {
                    indTri = Convert.ToInt32(this.Trimestre);
                }
                debPeriode = Convert.ToInt64(this.Annee.ToString() + debPeriodeVal);
                finPeriode = Convert.ToInt64(this.Annee.ToString() + triVal[(indTri - 1)]);

                // In RPA lines the DDMMYYYY date sits at offset 66, so a line under 74 characters
                // falls into the catch block.
                dateCtrl = String2Control.Substring(70, 4).Trim() +
                           String2Control.Substring(68, 2).Trim() +
                           String2Control.Substring(66, 2).Trim();

                retour = ((Convert.ToInt64(dateCtrl) >= debPeriode) &&
                          (Convert.ToInt64(dateCtrl) <= finPeriode));

                if (!retour)
                {
                    nbErrHP++;	// incrementation compteur Erreur HP
                    PivoineManager.ListeErreurEnregistPreRPA(string.Format(Log.LOG_RPA_HORS_PERIODE, String2Control));
                }
            }
            catch
            {
                nbErrHP++;	// incrementation compteur Erreur HP
                PivoineManager.ListeErreurEnregistPreRPA(string.Format(Log.LOG_RPA_HORS_PERIODE, String2Control));
                retour = false;
            }

            return retour;
        }

        #endregion

        #region Methodes de controles

        /// <summary>
        /// Calls each name in PrelimFunctionRPA through reflection, passing the line and type, and
        /// stops at the first check that returns false. Only a line that passes all five checks is
        /// written to swOut. Exceptions from a check arrive wrapped by reflection and are rethrown
        /// as a PivoineException, which ends the whole run.
        /// </summary>
        private void ProcessControl_RPA(string String2Control, StreamWriter swOut, TypeControle type)
        {
            try
            {
                Type tThis = this.GetType();

                int intNumFunct = 0;
                bool bmlContinu = true;

                //Lancement des fonctions de controle
                while ((bmlContinu) && (intNumFunct < PrelimFunctionRPA.Length))
                {
                    // InvokeMember looks up a public instance method by name on the runtime type.
                    // Renaming a check method without updating the array makes every line fail
                    // with a MissingMethodException.
                    bmlContinu = Convert.ToBoolean(tThis.InvokeMember(
                                                     this.PrelimFunctionRPA[intNumFunct],
                                                     System.Reflection.BindingFlags.InvokeMethod,
                                                     null, this, new object[] { String2Control, type }));
                    intNumFunct++;
                }


                if (bmlContinu)
                    // ecriture de la ligne dans le fichier de sortie
                    swOut.WriteLine(String2Control);
            }
            catch (Exception e)
            {
                throw new PivoineException(e.Message, e, "ProcessControlRPA");
            }
        }

        /// <summary>
        /// Same chain as ProcessControl_RPA, run over PrelimFunctionRPS, with trace messages before
        /// and after each line.
        /// </summary>
        private void ProcessControl_RPS(string String2Control, StreamWriter swOut, TypeControle type)
        {
            try
            {
                Type tThis = this.GetType();

                int intNumFunct = 0;
                bool bmlContinu = true;

                PivoineManager.trace("debut ProcessControl rps");
                //Lancement des fonctions de controles prédéterminées
                while ((bmlContinu) && (intNumFunct < PrelimFunctionRPS.Length))
                {
                    bmlContinu = Convert.ToBoolean(tThis.InvokeMember(this.PrelimFunctionRPS[intNumFunct],
                                                     System.Reflection.BindingFlags.InvokeMethod,
                                                     null, this, new object[] { String2Control, type }));
                    intNumFunct++;
                }


                if (bmlContinu)
                    //ecriture de la ligne dans le fichier de sortie
                    swOut.WriteLine(String2Control);

                PivoineManager.trace("fin ProcessControl rps");
            }
            catch (Exception e)
            {
                throw new PivoineException(e.Message, e, "ProcessControlRPS");
            }

        }

        #endregion

        #endregion

        #endregion
    }
}
