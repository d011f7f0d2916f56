namespace Quatevia.PIVOINE.SERVICE {
    /// <summary>
    ///   Une classe de ressource fortement typée pour la recherche de chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ParametreIni {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ParametreIni() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.PIVOINE.SERVICE.ParametreIni", typeof(ParametreIni).Assembly);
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
        
        internal static string ANNEE {
            get {
                return ResourceManager.GetString("ANNEE", resourceCulture);
            }
        }
        
        internal static string FINESS {
            get {
                return ResourceManager.GetString("FINESS", resourceCulture);
            }
        }
        
        internal static string FINESS_EJ {
            get {
                return ResourceManager.GetString("FINESS_EJ", resourceCulture);
            }
        }
        
        internal static string FINESS_GEO {
            get {
                return ResourceManager.GetString("FINESS_GEO", resourceCulture);
            }
        }
        
        internal static string STATUT {
            get {
                return ResourceManager.GetString("STATUT", resourceCulture);
            }
        }
        
        internal static string STATUT_DGF {
            get {
                return ResourceManager.GetString("STATUT_DGF", resourceCulture);
            }
        }
        
        internal static string STATUT_OQN {
            get {
                return ResourceManager.GetString("STATUT_OQN", resourceCulture);
            }
        }
        
        internal static string TRAITEMENT {
            get {
                return ResourceManager.GetString("TRAITEMENT", resourceCulture);
            }
        }
        
        internal static string TRIMESTRE {
            get {
                return ResourceManager.GetString("TRIMESTRE", resourceCulture);
            }
        }
    }
}
