namespace Quatevia.PIVOINE.SERVICE {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.PIVOINE.SERVICE.Message", typeof(Message).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressource à l'aide de cette classe de ressource fortement typée.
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
        
        internal static string CODE_RETOUR_11 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_11", resourceCulture);
            }
        }
        
        internal static string CODE_RETOUR_12 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_12", resourceCulture);
            }
        }
        
        internal static string CODE_RETOUR_13 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_13", resourceCulture);
            }
        }
        
        internal static string CODE_RETOUR_21 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_21", resourceCulture);
            }
        }
        
        internal static string CODE_RETOUR_22 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_22", resourceCulture);
            }
        }
        
        internal static string CODE_RETOUR_31 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_31", resourceCulture);
            }
        }
        
        internal static string CODE_RETOUR_32 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_32", resourceCulture);
            }
        }
        
        internal static string CODE_RETOUR_41 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_41", resourceCulture);
            }
        }
        
        internal static string CODE_RETOUR_51 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_51", resourceCulture);
            }
        }
        
        internal static string CODE_RETOUR_52 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_52", resourceCulture);
            }
        }
        
        internal static string CODE_RETOUR_53 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_53", resourceCulture);
            }
        }
        
        internal static string CODE_RETOUR_61 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_61", resourceCulture);
            }
        }
        
        internal static string CODE_RETOUR_9 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_9", resourceCulture);
            }
        }
        
        internal static string ENR_RPS_INEXPLOITABLE {
            get {
                return ResourceManager.GetString("ENR_RPS_INEXPLOITABLE", resourceCulture);
            }
        }
        
        internal static string ENREGISTREMENT_RPA_NON_EXPLOIT {
            get {
                return ResourceManager.GetString("ENREGISTREMENT_RPA_NON_EXPLOIT", resourceCulture);
            }
        }
        
        internal static string ERR_ENCOD_ANSI {
            get {
                return ResourceManager.GetString("ERR_ENCOD_ANSI", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_10_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_10_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_10_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_10_1", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_100 {
            get {
                return ResourceManager.GetString("ERR_RPA_100", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_11_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_11_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_11_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_11_1", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_12_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_12_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_12_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_12_1", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_13_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_13_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_13_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_13_1", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_14_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_14_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_14_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_14_1", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_15_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_15_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_15_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_15_1", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_16_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_16_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_16_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_16_1", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_17_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_17_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_17_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_17_1", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_18_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_18_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_18_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_18_1", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_19_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_19_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_19_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_19_1", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_4_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_4_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_4_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_4_1", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_5_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_5_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_5_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_5_1", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_6_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_6_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_6_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_6_1", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_7_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_7_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_7_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_7_1", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_8_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_8_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_8_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_8_1", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_8_2 {
            get {
                return ResourceManager.GetString("ERR_RPA_8_2", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_9_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_9_0", resourceCulture);
            }
        }
        
        internal static string ERR_RPA_9_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_9_1", resourceCulture);
            }
        }
        
        internal static string ERR_SUPPRESSION_BASE {
            get {
                return ResourceManager.GetString("ERR_SUPPRESSION_BASE", resourceCulture);
            }
        }
        
        internal static string ERREUR_10_0 {
            get {
                return ResourceManager.GetString("ERREUR_10_0", resourceCulture);
            }
        }
        
        internal static string ERREUR_10_1 {
            get {
                return ResourceManager.GetString("ERREUR_10_1", resourceCulture);
            }
        }
        
        internal static string ERREUR_11_0 {
            get {
                return ResourceManager.GetString("ERREUR_11_0", resourceCulture);
            }
        }
        
        internal static string ERREUR_11_1 {
            get {
                return ResourceManager.GetString("ERREUR_11_1", resourceCulture);
            }
        }
        
        internal static string ERREUR_12_0 {
            get {
                return ResourceManager.GetString("ERREUR_12_0", resourceCulture);
            }
        }
        
        internal static string ERREUR_12_1 {
            get {
                return ResourceManager.GetString("ERREUR_12_1", resourceCulture);
            }
        }
        
        internal static string ERREUR_13_0 {
            get {
                return ResourceManager.GetString("ERREUR_13_0", resourceCulture);
            }
        }
        
        internal static string ERREUR_13_1 {
            get {
                return ResourceManager.GetString("ERREUR_13_1", resourceCulture);
            }
        }
        
        internal static string ERREUR_14_0 {
            get {
                return ResourceManager.GetString("ERREUR_14_0", resourceCulture);
            }
        }
        
        internal static string ERREUR_15_0 {
            get {
                return ResourceManager.GetString("ERREUR_15_0", resourceCulture);
            }
        }
        
        internal static string ERREUR_16 {
            get {
                return ResourceManager.GetString("ERREUR_16", resourceCulture);
            }
        }
        
        internal static string ERREUR_17 {
            get {
                return ResourceManager.GetString("ERREUR_17", resourceCulture);
            }
        }
        
        internal static string ERREUR_18_0 {
            get {
                return ResourceManager.GetString("ERREUR_18_0", resourceCulture);
            }
        }
        
        internal static string ERREUR_18_1 {
            get {
                return ResourceManager.GetString("ERREUR_18_1", resourceCulture);
            }
        }
        
        internal static string ERREUR_19_0 {
            get {
                return ResourceManager.GetString("ERREUR_19_0", resourceCulture);
            }
        }
        
        internal static string ERREUR_19_1 {
            get {
                return ResourceManager.GetString("ERREUR_19_1", resourceCulture);
            }
        }
        
        internal static string ERREUR_20 {
            get {
                return ResourceManager.GetString("ERREUR_20", resourceCulture);
            }
        }
        
        internal static string ERREUR_21 {
            get {
                return ResourceManager.GetString("ERREUR_21", resourceCulture);
            }
        }
        
        internal static string ERREUR_22 {
            get {
                return ResourceManager.GetString("ERREUR_22", resourceCulture);
            }
        }
        
        internal static string ERREUR_23 {
            get {
                return ResourceManager.GetString("ERREUR_23", resourceCulture);
            }
        }
        
        internal static string ERREUR_24 {
            get {
                return ResourceManager.GetString("ERREUR_24", resourceCulture);
            }
        }
        
        internal static string ERREUR_25 {
            get {
                return ResourceManager.GetString("ERREUR_25", resourceCulture);
            }
        }
        
        internal static string ERREUR_26 {
            get {
                return ResourceManager.GetString("ERREUR_26", resourceCulture);
            }
        }
        
        internal static string ERREUR_27 {
            get {
                return ResourceManager.GetString("ERREUR_27", resourceCulture);
            }
        }
        
        internal static string ERREUR_28 {
            get {
                return ResourceManager.GetString("ERREUR_28", resourceCulture);
            }
        }
        
        internal static string ERREUR_29 {
            get {
                return ResourceManager.GetString("ERREUR_29", resourceCulture);
            }
        }
        
        internal static string ERREUR_30 {
            get {
                return ResourceManager.GetString("ERREUR_30", resourceCulture);
            }
        }
        
        internal static string ERREUR_31 {
            get {
                return ResourceManager.GetString("ERREUR_31", resourceCulture);
            }
        }
        
        internal static string ERREUR_32 {
            get {
                return ResourceManager.GetString("ERREUR_32", resourceCulture);
            }
        }
        
        internal static string ERREUR_4_0 {
            get {
                return ResourceManager.GetString("ERREUR_4_0", resourceCulture);
            }
        }
        
        internal static string ERREUR_4_1 {
            get {
                return ResourceManager.GetString("ERREUR_4_1", resourceCulture);
            }
        }
        
        internal static string ERREUR_5_0 {
            get {
                return ResourceManager.GetString("ERREUR_5_0", resourceCulture);
            }
        }
        
        internal static string ERREUR_5_1 {
            get {
                return ResourceManager.GetString("ERREUR_5_1", resourceCulture);
            }
        }
        
        internal static string ERREUR_6_0 {
            get {
                return ResourceManager.GetString("ERREUR_6_0", resourceCulture);
            }
        }
        
        internal static string ERREUR_6_1 {
            get {
                return ResourceManager.GetString("ERREUR_6_1", resourceCulture);
            }
        }
        
        internal static string ERREUR_7_0 {
            get {
                return ResourceManager.GetString("ERREUR_7_0", resourceCulture);
            }
        }
        
        internal static string ERREUR_7_1 {
            get {
                return ResourceManager.GetString("ERREUR_7_1", resourceCulture);
            }
        }
        
        internal static string ERREUR_8_0 {
            get {
                return ResourceManager.GetString("ERREUR_8_0", resourceCulture);
            }
        }
        
        internal static string ERREUR_8_1 {
            get {
                return ResourceManager.GetString("ERREUR_8_1", resourceCulture);
            }
        }
        
        internal static string ERREUR_9_0 {
            get {
                return ResourceManager.GetString("ERREUR_9_0", resourceCulture);
            }
        }
        
        internal static string ERREUR_9_1 {
            get {
                return ResourceManager.GetString("ERREUR_9_1", resourceCulture);
            }
        }
        
        internal static string LIB_TYPE1 {
            get {
                return ResourceManager.GetString("LIB_TYPE1", resourceCulture);
            }
        }
        
        internal static string LIB_TYPE2 {
            get {
                return ResourceManager.GetString("LIB_TYPE2", resourceCulture);
            }
        }
        
        internal static string LIB_TYPE3 {
            get {
                return ResourceManager.GetString("LIB_TYPE3", resourceCulture);
            }
        }
        
        internal static string LIB_TYPE4 {
            get {
                return ResourceManager.GetString("LIB_TYPE4", resourceCulture);
            }
        }
        
        internal static string LIB_TYPE5 {
            get {
                return ResourceManager.GetString("LIB_TYPE5", resourceCulture);
            }
        }
        
        internal static string LIB_TYPE6 {
            get {
                return ResourceManager.GetString("LIB_TYPE6", resourceCulture);
            }
        }
        
        internal static string NUM_TYPE_ERR_CARAC_ACTE {
            get {
                return ResourceManager.GetString("NUM_TYPE_ERR_CARAC_ACTE", resourceCulture);
            }
        }
        
        internal static string NUM_TYPE_ERR_IDENT {
            get {
                return ResourceManager.GetString("NUM_TYPE_ERR_IDENT", resourceCulture);
            }
        }
        
        internal static string NUM_TYPE_ERR_MOR {
            get {
                return ResourceManager.GetString("NUM_TYPE_ERR_MOR", resourceCulture);
            }
        }
        
        internal static string NUM_TYPE_ERR_VAR {
            get {
                return ResourceManager.GetString("NUM_TYPE_ERR_VAR", resourceCulture);
            }
        }
        
        internal static string TYPE_ERR_CARAC_ACTE {
            get {
                return ResourceManager.GetString("TYPE_ERR_CARAC_ACTE", resourceCulture);
            }
        }
        
        internal static string TYPE_ERR_IDENT {
            get {
                return ResourceManager.GetString("TYPE_ERR_IDENT", resourceCulture);
            }
        }
        
        internal static string TYPE_ERR_MOR {
            get {
                return ResourceManager.GetString("TYPE_ERR_MOR", resourceCulture);
            }
        }
        
        internal static string TYPE_ERR_VAR {
            get {
                return ResourceManager.GetString("TYPE_ERR_VAR", resourceCulture);
            }
        }
    }
}
