namespace Quatevia.PIVOINE.Properties {
    /// <summary>
    ///   Classe de ressource fortement typée : paramètres des listes de période et images des boutons.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Quatevia.PIVOINE.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Paramètres des listes du mois et de l'année de traitement (XML &lt;UtileParametres&gt;).
        /// </summary>
        internal static string Parametre {
            get {
                return ResourceManager.GetString("Parametre");
            }
        }
        
        internal static global::System.Drawing.Bitmap folder_view3 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("folder_view3");
            }
        }
        
        internal static global::System.Drawing.Bitmap csv {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("csv");
            }
        }
        
        internal static global::System.Drawing.Bitmap printer {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("printer");
            }
        }
    }
}
