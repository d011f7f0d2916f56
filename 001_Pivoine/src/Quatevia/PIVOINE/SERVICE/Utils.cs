namespace Quatevia.PIVOINE.SERVICE
{
    using System.Text.RegularExpressions;
    using System;
    using System.Configuration;

    public class Utils
    {
        #region FONCTIONS

        #region COMMUN

        /// <summary>
        /// permet de calculer un numéro de trimestre à partie d'un index commençant à 0
        /// </summary>
        public static void CalcNoTrimestre(out int noTrimestre, int selectindexcbx)
        {
            try
            {
                // The remainder of (index + 1) / 5 maps indexes 0 to 3 onto quarters 1 to 4. Index
                // 4 gives 0, and index 5 wraps back to 1.
                Math.DivRem(selectindexcbx + 1, 5, out noTrimestre);
            }
            catch
            {
                noTrimestre = 0;
            }
        }

        #endregion COMMUN

        #region EXPORT

        public static string RepTrav;

        /// <summary>
        /// Permet de lire le FINESS dans le PIVOINE INI 
        /// </summary>
        public static string LireFINESS()
        {
            IniFile ini = new IniFile(RepTrav + ConfigurationSettings.AppSettings["REP_SYS"] + @"pivoine.ini");
            // Always returns exactly 9 characters. A shorter value is padded with spaces and a
            // longer one is cut, so an empty key gives 9 spaces.
            return ini.IniReadValue("Traitements", "FINESS").PadRight(9).Substring(0, 9);
        }

        /// <summary>
        /// Permet de lire le FINESS géographique dans le PIVOINE INI 
        /// </summary>
        public static string LireFINESS_GEO()
        {
            IniFile ini = new IniFile(RepTrav + ConfigurationSettings.AppSettings["REP_SYS"] + @"pivoine.ini");
            return ini.IniReadValue("Traitements", "FINESS_GEO").PadRight(9).Substring(0, 9);
        }

        /// <summary>
        /// Permet de lire le FINESS Juridique dans le PIVOINE INI 
        /// </summary>
        public static string LireFINESS_EJ()
        {
            IniFile ini = new IniFile(RepTrav + ConfigurationSettings.AppSettings["REP_SYS"] + @"pivoine.ini");
            return ini.IniReadValue("Traitements", "FINESS_EJ").PadRight(9).Substring(0, 9);
        }

        /// <summary>
        /// Permet de lire ANNEE
        /// </summary>
        public static string LireANNEE()
        {
            IniFile ini = new IniFile(RepTrav + ConfigurationSettings.AppSettings["REP_SYS"] + @"pivoine.ini");
            return ini.IniReadValue("Traitements", "Annee");
        }

        /// <summary>
        /// Permet de lire trimestre
        /// </summary>
        public static string LireTRIMESTRE()
        {
            IniFile ini = new IniFile(RepTrav + ConfigurationSettings.AppSettings["REP_SYS"] + @"pivoine.ini");
            return ini.IniReadValue("Traitements", "Trimestre");
        }

        public static string ReturnParams()
        {
            // Quarter times 3 gives the quarter's last month. For example, quarter 2 gives "6", so
            // the result looks like "<9-char FINESS>.2023.6". A non-numeric quarter throws here.
            return LireFINESS() + "." + LireANNEE() + "." + (Convert.ToInt32(LireTRIMESTRE()) * 3).ToString();
        }

        #endregion EXPORT

        #region TRAITEMENT

        /// <summary>
        /// permet de lire le statut dans le pivoine.ini
        /// </summary>
        public static int LireStatut()
        {
            try
            {
                IniFile ini = new IniFile(RepTrav + ConfigurationSettings.AppSettings["REP_SYS"] + ConfigurationSettings.AppSettings["FICHIER_INI"]);
                string statut = ini.IniReadValue(ParametreIni.TRAITEMENT, ParametreIni.STATUT);
                if (string.IsNullOrEmpty(statut))
                {
                    // -1 means no status is set, which is distinct from any stored status value.
                    return -1;
                }
                return Convert.ToInt32(statut);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// permet de remettre a vide lors du changement de traitement DGF OQN en DGF ODMi
        /// </summary>
        public static void RAZ_FINESS()
        {
            IniFile ini = new IniFile(RepTrav + ConfigurationSettings.AppSettings["REP_SYS"] + ConfigurationSettings.AppSettings["FICHIER_INI"]);
            ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS, string.Empty);
            ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS_EJ, string.Empty);
            ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS_GEO, string.Empty);
        }

        /// <summary>
        /// permet de sauver dans le PIVOINE.ini       
        /// </summary>
        public static void SaveParams(int noTrimestre, int Annee, int statut)
        {
            IniFile ini = new IniFile(RepTrav + ConfigurationSettings.AppSettings["REP_SYS"] + ConfigurationSettings.AppSettings["FICHIER_INI"]);

            ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.TRIMESTRE, noTrimestre.ToString());
            ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.ANNEE, Annee.ToString());

            // Only statuts 1 and 2 change the status and FINESS. Any other value writes just the
            // quarter and the year.
            if (statut == 1)
            {
                ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.STATUT, ParametreIni.STATUT_DGF);
                // FINESS takes the already padded 9-character value of FINESS_EJ, or of FINESS_GEO
                // in the branch below.
                ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS, LireFINESS_EJ());
            }
            else if (statut == 2)
            {
                ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.STATUT, ParametreIni.STATUT_OQN);
                ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS, LireFINESS_GEO());
            }
        }


        /// <summary>
        /// permet de sauver dans le INI les trois FINESS
        /// </summary>
        public static void SaveFINESS(string FINESS, string FINESSEJ, string FINESSGEO)
        {
            IniFile ini = new IniFile(RepTrav + ConfigurationSettings.AppSettings["REP_SYS"] + ConfigurationSettings.AppSettings["FICHIER_INI"]);
            ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS, FINESS);
            ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS_EJ, FINESSEJ);
            ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS_GEO, FINESSGEO);
        }


        #endregion TRAITEMENT

        #region PERSONNALISATION DATE PSYCHO selon le principe du référentiel


        /// <summary>
        /// Contrôle d'une date Psychiatrie au format JJMMAAAA (ou partiellement renseignée)
        /// </summary>
        public static bool CtlDatePsy(string DateToControl)
        {
            try
            {
                // Parsing as dd/MM/yyyy assumes a culture that reads the day first. A string
                // shorter than 8 characters throws in Substring and falls through to the pattern
                // check.
                DateTime.Parse(DateToControl.Substring(0, 2) + "/" + DateToControl.Substring(2, 2) + "/" + DateToControl.Substring(4, 4));
                // A valid date in the first 8 characters is rejected if more characters follow.
                return DateToControl.Length == 8;
            }
            catch
            {
                // Partial dates accepted: four spaces then a 4-digit year, or "0101" then four
                // spaces.
                return Regex.IsMatch(DateToControl, "^([ ]{4}\\d{4}|0101[ ]{4})$");
            }
        }

        /// <summary>
        /// permet de calculer le CODESEJ ODMI 
        /// une date est déduite de la somme des 17 premiers caractères de l'IPP,
        /// le code est le nombre de jours entre cette date et la date de référence
        /// </summary>
        public static string calcidsej(string IPP, DateTime DateRef)
        {
            string datecon;
            DateTime dd;
            try
            {
                datecon = DateRef.Day.ToString().PadLeft(2, '0') + "/" + DateRef.Month.ToString().PadLeft(2, '0') + "/" + DateRef.Year.ToString().PadLeft(4, '0');
                dd = DateTime.Parse(datecon);
                // Reference dates before the 1940 floor of the derived date return the "XXXXX2"
                // marker.
                if (dd.Year < 1940)
                    return "XXXXX2";
                int somme = 0;
                // The IPP must have at least 17 characters. Otherwise indexing throws and "XXXXX1"
                // is returned. The character codes are summed.
                for (int i = 0; i < 17; i++)
                {
                    somme += IPP[i];
                }
                // J falls in 1 to 27 and M in 1 to 11, so the day is valid in every month. For
                // example, sum 900 gives J 10, M 10 and A 1949.
                int J = (somme % 27) + 1;
                int M = (somme % 11) + 1;
                int A = 1940 + (somme % 11);
                DateTime DDIPP = DateTime.Parse(J.ToString().PadLeft(2, '0') + "/" + M.ToString().PadLeft(2, '0') + "/" + A.ToString().PadLeft(4, '0'));
                TimeSpan ts = dd.Subtract(DDIPP);
                // The gap is absolute and in whole days, since the time of DateRef is dropped. It
                // is zero-padded to 5 digits and suffixed with "0", giving 6 characters below
                // 100000 days.
                return ts.Duration().TotalDays.ToString().PadLeft(5, '0') + "0";
            }
            catch
            {
                return "XXXXX1";
            }
        }
        #endregion

        #endregion
    }
}
