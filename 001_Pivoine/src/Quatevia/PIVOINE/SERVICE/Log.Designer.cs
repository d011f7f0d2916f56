namespace Quatevia.PIVOINE.SERVICE {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été généré automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou regénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Log {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Log() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.PIVOINE.SERVICE.Log", typeof(Log).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre de lignes ignorées pour erreur(s) de format RPS = {0} lignes
        /// </summary>
        internal static string CFMTRPA_NB_IGNORE {
            get {
                return ResourceManager.GetString("CFMTRPA_NB_IGNORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour plus de précision, consulter le rapport &apos;chainage et séjour&apos;.
        /// </summary>
        internal static string CFMTRPS_CONSULT_RAPPORT {
            get {
                return ResourceManager.GetString("CFMTRPS_CONSULT_RAPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ***CONTROLE DE FORMAT*** - {0} - ***
        /// </summary>
        internal static string CFMTRPS_ENTETE {
            get {
                return ResourceManager.GetString("CFMTRPS_ENTETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre de lignes ignorées pour erreur(s) de format RPS = {0} lignes.
        /// </summary>
        internal static string CFMTRPS_NB_IGNORE {
            get {
                return ResourceManager.GetString("CFMTRPS_NB_IGNORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de rapport &apos;chainage et séjour&apos; = {0}.
        /// </summary>
        internal static string CFMTRPS_NB_RAPPORT {
            get {
                return ResourceManager.GetString("CFMTRPS_NB_RAPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur(s) de format : {0} erreurs.
        /// </summary>
        internal static string CONSULT_ERREUR_FMT_RPA {
            get {
                return ResourceManager.GetString("CONSULT_ERREUR_FMT_RPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CONTROLES PRELIMINAIRES RPA
        ///***************************
        ///VERIFICATION {0} Terminée
        ///***************************
        ///FICHIER DE LOG :	{1}
        ///
        ///Résultats : 
        ///-----------
        ///Nombre de lignes du fichier controle RPA : {2}
        ///Nombre de lignes du fichier résultat RPA : {3}
        ///Nombre de lignes du fichier erreur RPA : {4}
        ///
        ///
        ///Nombre de lignes erronées par longueur : {5}
        ///Nomb [le reste de la chaîne a été tronqué]&quot;;.
        /// </summary>
        internal static string CP_RPA_LOG {
            get {
                return ResourceManager.GetString("CP_RPA_LOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CONTROLES PRELIMINAIRES RPS
        ///***************************
        ///VERIFICATION {0} Terminée
        ///***************************
        ///FICHIER DE LOG :	{1}
        ///FICHIER CHAINAGE RPS : {2}
        ///
        ///Résultats : 
        ///-----------
        ///Nombre de lignes du fichier RPS : {3}
        ///Nombre de lignes du fichier résultat RPS : {4}
        ///
        ///Nombre de lignes erronées par longueur : {5}
        ///Nombre de lignes erronées par caractères illicites : {6}
        ///Nombre de lignes erronées par format inc [le reste de la chaîne a été tronqué]&quot;;.
        /// </summary>
        internal static string CP_RPS_LOG {
            get {
                return ResourceManager.GetString("CP_RPS_LOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ***ERREURS ANOHOSPPMSI_MEME_SEJOUR***.
        /// </summary>
        internal static string CSCTLA_ERREUR {
            get {
                return ResourceManager.GetString("CSCTLA_ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne {0} : {1}.
        /// </summary>
        internal static string CSCTLA_ERREUR_LIGNE {
            get {
                return ResourceManager.GetString("CSCTLA_ERREUR_LIGNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ***ERREURS RPS_MEME_SEJOUR***.
        /// </summary>
        internal static string CSCTLS_ERREUR {
            get {
                return ResourceManager.GetString("CSCTLS_ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne {0} 
        ///RPS      : AUCUN
        ///PMSI     : {1} 
        ///ADM      : {2} : {2}.
        /// </summary>
        internal static string CSCTLS_ERREUR_LIGNE {
            get {
                return ResourceManager.GetString("CSCTLS_ERREUR_LIGNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur(s) &apos;ERREUR_FORMAT&apos; {0} erreurs.
        /// </summary>
        internal static string EFMTRPA_ERREUR_FORMAT {
            get {
                return ResourceManager.GetString("EFMTRPA_ERREUR_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur control format : {0} erreurs.
        /// </summary>
        internal static string EFMTRPA_ERREUR_FORMAT_INCONNU {
            get {
                return ResourceManager.GetString("EFMTRPA_ERREUR_FORMAT_INCONNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur control format : {0} erreurs.
        /// </summary>
        internal static string EFMTRPA_ERREUR_FORMAT_INCORRECT {
            get {
                return ResourceManager.GetString("EFMTRPA_ERREUR_FORMAT_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne {0} : {1}.
        /// </summary>
        internal static string EFMTRPA_ERREUR_FORMAT_LIGNE {
            get {
                return ResourceManager.GetString("EFMTRPA_ERREUR_FORMAT_LIGNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur control format : {0} erreurs.
        /// </summary>
        internal static string EFMTRPA_ERREUR_FORMAT_LONGINCORRECT {
            get {
                return ResourceManager.GetString("EFMTRPA_ERREUR_FORMAT_LONGINCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne {0} : {1}.
        /// </summary>
        internal static string EFMTRPA_ERREUR_FORMAT_LONGINCORRECT_LIGNE {
            get {
                return ResourceManager.GetString("EFMTRPA_ERREUR_FORMAT_LONGINCORRECT_LIGNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur(s) &apos;ERREUR_FORMAT&apos; {0} erreurs.
        /// </summary>
        internal static string EFMTRPS_ERREUR_FORMAT {
            get {
                return ResourceManager.GetString("EFMTRPS_ERREUR_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur control format : {0} erreurs.
        /// </summary>
        internal static string EFMTRPS_ERREUR_FORMAT_INCONNU {
            get {
                return ResourceManager.GetString("EFMTRPS_ERREUR_FORMAT_INCONNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur control format : {0} erreurs.
        /// </summary>
        internal static string EFMTRPS_ERREUR_FORMAT_INCORRECT {
            get {
                return ResourceManager.GetString("EFMTRPS_ERREUR_FORMAT_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur control format : {0} erreurs.
        /// </summary>
        internal static string EFMTRPS_ERREUR_FORMAT_LONG_INF {
            get {
                return ResourceManager.GetString("EFMTRPS_ERREUR_FORMAT_LONG_INF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne {0} : {1}.
        /// </summary>
        internal static string EFMTRPS_LIGNE_ERREUR_FORMAT {
            get {
                return ResourceManager.GetString("EFMTRPS_LIGNE_ERREUR_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport chaînage et séjour &apos;voir fichierLog&apos;.
        /// </summary>
        internal static string ENTETE_RAPPORT_CHAINAGE_SEJOUR {
            get {
                return ResourceManager.GetString("ENTETE_RAPPORT_CHAINAGE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ***ERREURS***.
        /// </summary>
        internal static string FIN_RAPPORT {
            get {
                return ResourceManager.GetString("FIN_RAPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à caractère - &apos;{0}&apos;.
        /// </summary>
        internal static string LOG_CARACTERE {
            get {
                return ResourceManager.GetString("LOG_CARACTERE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format RPA - &apos;{0}&apos;.
        /// </summary>
        internal static string LOG_CONTROLE_FMT_RPA {
            get {
                return ResourceManager.GetString("LOG_CONTROLE_FMT_RPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FI NESS - &apos;{0}&apos;.
        /// </summary>
        internal static string LOG_FINESS_INCOHERENT {
            get {
                return ResourceManager.GetString("LOG_FINESS_INCOHERENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format inconnu - &apos;{0}&apos;.
        /// </summary>
        internal static string LOG_FORMAT_INCONNU {
            get {
                return ResourceManager.GetString("LOG_FORMAT_INCONNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à longueur - &apos;{0}&apos;.
        /// </summary>
        internal static string LOG_LONGUEUR {
            get {
                return ResourceManager.GetString("LOG_LONGUEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hors période RPA - &apos;{0}&apos;.
        /// </summary>
        internal static string LOG_RPA_HORS_PERIODE {
            get {
                return ResourceManager.GetString("LOG_RPA_HORS_PERIODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hors période - &apos;{0}&apos;.
        /// </summary>
        internal static string LOG_RPS_HORS_PERIODE {
            get {
                return ResourceManager.GetString("LOG_RPS_HORS_PERIODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre de lignes ignorées pour erreur(s) &apos;{0}&apos; = {1} lignes.
        /// </summary>
        internal static string RCS_P1_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P1_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre de rapport @remp1 = {0}.
        /// </summary>
        internal static string RCS_P1_NB_RAPPORT_CHAINAGE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P1_NB_RAPPORT_CHAINAGE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;erreur(s) &apos;{0}&apos; = {1} erreur(s).
        /// </summary>
        internal static string RCS_P1_NBKO_RAPPORT_CHAINE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P1_NBKO_RAPPORT_CHAINE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport chaînage et séjour &apos;{0}&apos;.
        /// </summary>
        internal static string RCS_P1_RAPPORT_CHAINAGE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P1_RAPPORT_CHAINAGE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre de lignes ignorées pour erreur(s) &apos;{0}&apos; = {1} lignes.
        /// </summary>
        internal static string RCS_P2_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P2_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre de rapport @remp2 = {0}.
        /// </summary>
        internal static string RCS_P2_NB_RAPPORT_CHAINAGE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P2_NB_RAPPORT_CHAINAGE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;erreur(s) &apos;{0}&apos; = {1} erreur(s).
        /// </summary>
        internal static string RCS_P2_NBKO_RAPPORT_CHAINE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P2_NBKO_RAPPORT_CHAINE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport chaînage et séjour &apos;{0}&apos;.
        /// </summary>
        internal static string RCS_P2_RAPPORT_CHAINAGE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P2_RAPPORT_CHAINAGE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ***ERREUR ANO_HOSPPMSI = {0}*** ***NUMADM = {1}*** ***DIFFERENT PATIENTS***.
        /// </summary>
        internal static string RCS_P3_ANOHOSP_NUMADM_PATIENTDIF {
            get {
                return ResourceManager.GetString("RCS_P3_ANOHOSP_NUMADM_PATIENTDIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune erreur.
        /// </summary>
        internal static string RCS_P3_AUCUNE_ERREUR {
            get {
                return ResourceManager.GetString("RCS_P3_AUCUNE_ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ***ERREUR NUMSEJ = {0} ADMDIF= {1} HOSP_PMSI***.
        /// </summary>
        internal static string RCS_P3_HOSPPMSI_NUMSEJ_ADMDIF {
            get {
                return ResourceManager.GetString("RCS_P3_HOSPPMSI_NUMSEJ_ADMDIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ANO_HOSPPMSI_NUMADM_PATIENTDIF
        ///RPS      : {0}
        ///ANOHOSP  : {1}
        ///PMSI     : {2}
        ///ADMISSION: {3}.
        /// </summary>
        internal static string RCS_P3_LIGNE_ANOHOSP_NUMADM_PATIENTDIF {
            get {
                return ResourceManager.GetString("RCS_P3_LIGNE_ANOHOSP_NUMADM_PATIENTDIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RPS_MEME_NUMSEJ_DATEDIF
        ///RPS: {0}
        ///fichier PMSI &apos;HOSP_PMSI&apos;.
        /// </summary>
        internal static string RCS_P3_LIGNE_RPS_MEME_NUMSEJ_DATEDIF {
            get {
                return ResourceManager.GetString("RCS_P3_LIGNE_RPS_MEME_NUMSEJ_DATEDIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HOSP_PMSI_NUMSEJ_ADMDIF
        ///RPS: {0}
        ///NUMSEJ = {1} ADMDIF= {2}.
        /// </summary>
        internal static string RCS_P3_LIGNEHOSPPMSI_NUMSEJ_ADMDIF {
            get {
                return ResourceManager.GetString("RCS_P3_LIGNEHOSPPMSI_NUMSEJ_ADMDIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport chaînage et séjour &apos;{0}&apos;.
        /// </summary>
        internal static string RCS_P3_RAPPORT_CHAINAGE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P3_RAPPORT_CHAINAGE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ***ERREUR RPS_MEME_NUMSEJ_DATEDIF = {0}*** Date de sortie différente dans l&apos;ANO_PMSI.
        /// </summary>
        internal static string RCS_P3_RPS_MEME_NUMSEJ_DATEDIF {
            get {
                return ResourceManager.GetString("RCS_P3_RPS_MEME_NUMSEJ_DATEDIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune erreur.
        /// </summary>
        internal static string RCS_P4_AUCUNE_ERREUR {
            get {
                return ResourceManager.GetString("RCS_P4_AUCUNE_ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NUMADM_NON_PRESENT_ANOHOSP
        ///RPS: {0}
        ///fichier ANOHOSPPMSI &apos;ANO_HOSP&apos;.
        /// </summary>
        internal static string RCS_P4_LIGNE_NUMADM_NON_PRESENT_ANOHOSP {
            get {
                return ResourceManager.GetString("RCS_P4_LIGNE_NUMADM_NON_PRESENT_ANOHOSP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ***ERREUR NUMADM = {0} NON PRESENT DANS ANOHOSP***.
        /// </summary>
        internal static string RCS_P4_NUMADM_NON_PRESENT_ANOHOSP {
            get {
                return ResourceManager.GetString("RCS_P4_NUMADM_NON_PRESENT_ANOHOSP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour plus de précision, consulter le rapport &apos;chainage et séquantiel&apos;.
        /// </summary>
        internal static string RPRPA_CONSULT_RAPPORT {
            get {
                return ResourceManager.GetString("RPRPA_CONSULT_RAPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour plus de précision, consulter le rapport &apos;chainage et séjour&apos;.
        /// </summary>
        internal static string RPRPS_CONSULT_RAPPORT {
            get {
                return ResourceManager.GetString("RPRPS_CONSULT_RAPPORT", resourceCulture);
            }
        }
    }
}
