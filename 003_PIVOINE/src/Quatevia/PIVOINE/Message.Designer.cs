namespace Quatevia.PIVOINE {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, 
    ///   à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou recréez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Message {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Message() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.PIVOINE.Message", typeof(Message).Assembly);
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
        ///   Recherche une chaîne localisée semblable à ATTENTION: Les fichiers d&apos;entrée sont invalides
        ///	RELANCER L&apos;OPERATION.
        /// </summary>
        internal static string AVERTISSEMENT {
            get {
                return ResourceManager.GetString("AVERTISSEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirmez-vous le traitement ?.
        /// </summary>
        internal static string CONF_OPERATION {
            get {
                return ResourceManager.GetString("CONF_OPERATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ATTENTION: Le fichier d&apos;entrée est invalide
        ///	RELANCER L&apos;OPERATION.
        /// </summary>
        internal static string CONTROL_FICHIER_ANO {
            get {
                return ResourceManager.GetString("CONTROL_FICHIER_ANO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ATTENTION: La détermination du Finess est impossible
        /// 	Le fichier d&apos;entrée est difforme.
        /// </summary>
        internal static string DETERMINATION_FINESS_IMP {
            get {
                return ResourceManager.GetString("DETERMINATION_FINESS_IMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;emplacement d&apos;extraction des archives contrôles
        /// serveur Epop n&apos;a pas été défini. 
        ///		
        /// Veuillez contacter votre administrateur..
        /// </summary>
        internal static string EMPLACEMENT_EPOP {
            get {
                return ResourceManager.GetString("EMPLACEMENT_EPOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ATTENTION : Le fichier d&apos;exportation n&apos;a pas été généré.
        /// </summary>
        internal static string ENREGISTREMENT_EXPORT {
            get {
                return ResourceManager.GetString("ENREGISTREMENT_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention : Un (ou des) enregistrement(s) est(sont) invalide(s), 
        ///		il(s) sera(vont) traité(s) comme un enregistrement du finess réceptionnaire.
        /// </summary>
        internal static string ENREGISTREMENT_INCORRECT_REP_INST {
            get {
                return ResourceManager.GetString("ENREGISTREMENT_INCORRECT_REP_INST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le r&amp;&amp;eacute;pertoire contenant les archives controles n&apos;est plus accessible
        /// ou n&apos;existe plus, 
        ///
        /// Contacter votre administrateur..
        /// </summary>
        internal static string EPOP_REP_NON_EXIST {
            get {
                return ResourceManager.GetString("EPOP_REP_NON_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        internal static string ERREUR {
            get {
                return ResourceManager.GetString("ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exportation.
        /// </summary>
        internal static string EXPORT {
            get {
                return ResourceManager.GetString("EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ATTENTION : L&apos;exportation a été annulée
        ///	Pas de création de fichier.
        /// </summary>
        internal static string EXPORT_ANNULE {
            get {
                return ResourceManager.GetString("EXPORT_ANNULE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier d&apos;exportation généré avec succès..
        /// </summary>
        internal static string EXPORT_CSV_OK {
            get {
                return ResourceManager.GetString("EXPORT_CSV_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les archives controles en provenance du serveur Epops ont été exportés vers &quot;{0}&quot;..
        /// </summary>
        internal static string EXPORT_EPOP {
            get {
                return ResourceManager.GetString("EXPORT_EPOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ATTENTION: L&apos;exportation a été correctement effectuée
        ///	Le fichier généré reste sur le bureau utilisateur
        ///	(le fichier sera confirmé une fois la confirmation d&apos;exportation effectuée).
        /// </summary>
        internal static string EXPORT_OK {
            get {
                return ResourceManager.GetString("EXPORT_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ATTENTION : Le paramétrage de la corbeille d&apos;exportation n&apos;est pas effectué
        ///	Contactez votre administrateur.
        /// </summary>
        internal static string EXPORT_PARAM_KO {
            get {
                return ResourceManager.GetString("EXPORT_PARAM_KO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le paramétrage de la corbeille d&apos;exportation a bien été effectué.
        /// </summary>
        internal static string EXPORT_PARAM_OK {
            get {
                return ResourceManager.GetString("EXPORT_PARAM_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ATTENTION: La préparation du fichier n&apos;a pas été réalisée.
        /// </summary>
        internal static string EXPORT_POP_IMPOSSIBLE {
            get {
                return ResourceManager.GetString("EXPORT_POP_IMPOSSIBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;exportation est terminée.
        /// </summary>
        internal static string EXPORT_TERMINE {
            get {
                return ResourceManager.GetString("EXPORT_TERMINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ATTENTION: Le fichier d&apos;exportation n&apos;existe pas
        ///	Contactez votre administrateur.
        /// </summary>
        internal static string FICHIER_EXPORT_NON_EXIST {
            get {
                return ResourceManager.GetString("FICHIER_EXPORT_NON_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le format du Finess n&apos;est pas correct..
        /// </summary>
        internal static string FORMAT_FINESS_INCORRECT {
            get {
                return ResourceManager.GetString("FORMAT_FINESS_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun hôpital trouvé dans le modèle PMSI..
        /// </summary>
        internal static string HOSP_PMSI_NON_TROUVE {
            get {
                return ResourceManager.GetString("HOSP_PMSI_NON_TROUVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention : Le paramétrage des archives controles envoyées du côté serveur n&apos;a pas été effectué.
        /// </summary>
        internal static string IMPORT_PARAM_KO {
            get {
                return ResourceManager.GetString("IMPORT_PARAM_KO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le paramétrage des archives contrôles envoyées du côté serveur a bien été effectué.
        /// </summary>
        internal static string IMPORT_PARAM_OK {
            get {
                return ResourceManager.GetString("IMPORT_PARAM_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Info.
        /// </summary>
        internal static string INFO {
            get {
                return ResourceManager.GetString("INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous n&apos;êtes pas habilité à effectuer ce traitement.
        /// </summary>
        internal static string NOT_AUTHORISATION {
            get {
                return ResourceManager.GetString("NOT_AUTHORISATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement du paramétrage a été réalisé avec succès..
        /// </summary>
        internal static string PARAM_ENREGISTRER_OK {
            get {
                return ResourceManager.GetString("PARAM_ENREGISTRER_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ATTENTION: Le repertoire est invalide
        /// 		Impossible de sauvegarder le paramétrage.
        /// </summary>
        internal static string PARAM_REP_OK {
            get {
                return ResourceManager.GetString("PARAM_REP_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème lors de l&apos;exportation.
        ///
        ///  Exception reçue: 
        /// {0}.
        /// </summary>
        internal static string PROB_EXPORT {
            get {
                return ResourceManager.GetString("PROB_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème lors du traitement.
        ///
        ///  Exception reçue: 
        /// {0}.
        /// </summary>
        internal static string PROB_TRAITEMENT {
            get {
                return ResourceManager.GetString("PROB_TRAITEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport de l&apos;évènement.
        /// </summary>
        internal static string RAPPORT_CTLA {
            get {
                return ResourceManager.GetString("RAPPORT_CTLA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport des contrôles..
        /// </summary>
        internal static string RAPPORT_CTLS {
            get {
                return ResourceManager.GetString("RAPPORT_CTLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les fichiers erronnés n&apos;ont pas été traités, 
        ///	plus d&apos;information dans le rapport des erreurs de traitements.
        /// </summary>
        internal static string RAPPORT_NON_GENERER {
            get {
                return ResourceManager.GetString("RAPPORT_NON_GENERER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ATTENTION : Le fichier d&apos;exportation existe déjà, vous allez le remplacer.
        ///	Confirmez-vous le remplacement du fichier ?.
        /// </summary>
        internal static string REMPLACE_FICHIER_EXPORT {
            get {
                return ResourceManager.GetString("REMPLACE_FICHIER_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le répertoire par défaut du serveur Epops n&apos;existe pas.
        ///  
        ///		
        /// Contactez votre administrateur -(pivoine serveur)-.
        /// </summary>
        internal static string REP_DEFAUT_EPOP_NON_EXIST {
            get {
                return ResourceManager.GetString("REP_DEFAUT_EPOP_NON_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ATTENTION : Le traitement des fichiers suivants a échoués :
        /// {0}.
        /// </summary>
        internal static string TRAIT_ERRONE {
            get {
                return ResourceManager.GetString("TRAIT_ERRONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ATTENTION : Problème lors de l&apos;exportation.
        /// Les données n&apos;ont pas étées exportées.
        /// 
        ///Contactez votre administrateur.
        /// </summary>
        internal static string TRAIT_EXPORT_INVALIDE {
            get {
                return ResourceManager.GetString("TRAIT_EXPORT_INVALIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les fichiers ont été correctement traités..
        /// </summary>
        internal static string TRAITEMENT_OK {
            get {
                return ResourceManager.GetString("TRAITEMENT_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ATTENTION: La version du format est invalide.
        /// </summary>
        internal static string VERSION_INCORRECT {
            get {
                return ResourceManager.GetString("VERSION_INCORRECT", resourceCulture);
            }
        }
    }
}
