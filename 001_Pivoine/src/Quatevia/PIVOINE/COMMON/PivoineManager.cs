using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Quatevia.PIVOINE.COMMON
{
    /// <summary>
    /// Journalisation de PIVOINE : traces du traitement et rapports texte (UTF-8)
    /// consultés par le menu "Visualiser" (répertoire REP_LOG du répertoire de travail).
    /// </summary>
    public static class PivoineManager
    {
        #region Attributs

        /// <summary>
        /// Répertoire de travail dans lequel sont écrits les rapports.
        /// </summary>
        public static string RepTrav;

        #endregion

        #region Configuration

        /// <summary>
        /// Pointe les rapports sur le répertoire de travail courant (création du répertoire des logs si besoin).
        /// </summary>
        public static void ReConfigure()
        {
            // RepTrav must be set first. The parts are concatenated as is, so REP_LOG must carry
            // its own trailing separator. CreateDirectory does nothing when the directory already
            // exists.
            Directory.CreateDirectory(RepTrav + ConfigurationSettings.AppSettings["REP_LOG"]);
        }

        #endregion

        #region Traces

        public static void trace(string message)
        {
            // Sent to the trace listeners under the category "PIVOINE".
            Trace.WriteLine(message, "PIVOINE");
        }

        public static void fatal(string message)
        {
            Trace.TraceError(message);
            // Also written to standard error, so a fatal message is visible even without trace
            // listeners.
            Console.Error.WriteLine("PIVOINE : " + message);
        }

        #endregion

        #region Rapports

        /// <summary>
        /// Each report name is an appSettings key whose value is the file name under REP_LOG.
        /// </summary>
        public static void RapportPreliminaireRPS(string ligne) { Ecrire("RAPPORT_PRELIMINAIRE_RPS", ligne); }

        public static void RapportPreliminaireRPA(string ligne) { Ecrire("RAPPORT_PRELIMINAIRE_RPA", ligne); }

        public static void RapportListeErreurEnregistPreRPS(string ligne) { Ecrire("RAPPORT_LISTE_ERREUR_ENREGIST_PRE_RPS", ligne); }

        public static void ListeErreurEnregistPreRPA(string ligne) { Ecrire("LISTE_ERREUR_ENREGIST_PRE_RPA", ligne); }

        public static void RapportFormatRPS(string ligne) { Ecrire("RAPPORT_FORMAT_RPS", ligne); }

        public static void RapportFormatRPA(string ligne) { Ecrire("RAPPORT_FORMAT_RPA", ligne); }

        public static void EnregistrementErreurFormatRPS(string ligne) { Ecrire("ENREGISTREMENT_ERREUR_FORMAT_RPS", ligne); }

        public static void EnregistrementErreurFormatRPA(string ligne) { Ecrire("ENREGISTREMENT_ERREUR_FORMAT_RPA", ligne); }

        public static void RapportChainageSejour(string ligne) { Ecrire("RAPPORT_CHAINAGE_SEJOUR", ligne); }

        public static void ErreurAnoHospChainageSejour(string ligne) { Ecrire("ERREUR_ANO_HOSP_CHAINAGE_SEJOUR", ligne); }

        public static void ErreurHospPmsiChainageSejour(string ligne) { Ecrire("ERREUR_HOSP_PMSI_CHAINAGE_SEJOUR", ligne); }

        /// <summary>
        /// Ajoute une ligne au rapport nommé par la clé de configuration (fichier ouvert puis refermé à chaque ligne).
        /// </summary>
        private static void Ecrire(string cleFichier, string ligne)
        {
            // The file is opened and closed for every line. Each line is therefore on disk when
            // the call returns, at the cost of one open per line.
            string fichier = RepTrav + ConfigurationSettings.AppSettings["REP_LOG"] + ConfigurationSettings.AppSettings[cleFichier];
            // Appends to the existing file. UTF8Encoding(false) writes no byte order mark, even
            // when this call creates the file.
            using (StreamWriter sw = new StreamWriter(fichier, true, new UTF8Encoding(false)))
            {
                sw.WriteLine(ligne);
            }
        }

        #endregion
    }
}
