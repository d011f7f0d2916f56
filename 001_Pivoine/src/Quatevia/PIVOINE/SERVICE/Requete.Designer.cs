namespace Quatevia.PIVOINE.SERVICE {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis relancez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Requete {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Requete() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.PIVOINE.SERVICE.Requete", typeof(Requete).Assembly);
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
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON HOSP_PMSI (IDADMIN);.
        /// </summary>
        internal static string CREATE_INDEX_HOSPPMSI_IDADMIN {
            get {
                return ResourceManager.GetString("CREATE_INDEX_HOSPPMSI_IDADMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON HOSP_PMSI (NOSEJ);.
        /// </summary>
        internal static string CREATE_INDEX_HOSPPMSI_NOSEJ {
            get {
                return ResourceManager.GetString("CREATE_INDEX_HOSPPMSI_NOSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON RPS (DATDEBSEQ);.
        /// </summary>
        internal static string CREATE_INDEX_IDX_RPS_DATDEBSEQ {
            get {
                return ResourceManager.GetString("CREATE_INDEX_IDX_RPS_DATDEBSEQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON RPS (DATENTSEJ);.
        /// </summary>
        internal static string CREATE_INDEX_IDX_RPS_DATENTSEJ {
            get {
                return ResourceManager.GetString("CREATE_INDEX_IDX_RPS_DATENTSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON RPS (DATFINSEQ);.
        /// </summary>
        internal static string CREATE_INDEX_IDX_RPS_DATFINSEQ {
            get {
                return ResourceManager.GetString("CREATE_INDEX_IDX_RPS_DATFINSEQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON RPS (DATNAISS);.
        /// </summary>
        internal static string CREATE_INDEX_IDX_RPS_DATNAISS {
            get {
                return ResourceManager.GetString("CREATE_INDEX_IDX_RPS_DATNAISS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON RPS (IPP);.
        /// </summary>
        internal static string CREATE_INDEX_IDX_RPS_IPP {
            get {
                return ResourceManager.GetString("CREATE_INDEX_IDX_RPS_IPP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON RPA (NOBS);.
        /// </summary>
        internal static string CREATE_INDEX_RPANOBS {
            get {
                return ResourceManager.GetString("CREATE_INDEX_RPANOBS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON RPS (NOBS);.
        /// </summary>
        internal static string CREATE_INDEX_RPSNOBS {
            get {
                return ResourceManager.GetString("CREATE_INDEX_RPSNOBS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON RPS (NOSEJ);.
        /// </summary>
        internal static string CREATE_INDEX_RPSNOSEJ {
            get {
                return ResourceManager.GetString("CREATE_INDEX_RPSNOSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON TABCOR(NOBS);.
        /// </summary>
        internal static string CREATE_INDEX_TABCORNOBS {
            get {
                return ResourceManager.GetString("CREATE_INDEX_TABCORNOBS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON TABCOR(NOSEJ);.
        /// </summary>
        internal static string CREATE_INDEX_TABCORNOSEJ {
            get {
                return ResourceManager.GetString("CREATE_INDEX_TABCORNOSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON TABCOR(NOSEJ, NOSEQ);.
        /// </summary>
        internal static string CREATE_INDEX_TABCORNOSEJNOSEQ {
            get {
                return ResourceManager.GetString("CREATE_INDEX_TABCORNOSEJNOSEQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON TABCOR(NOSEQ);.
        /// </summary>
        internal static string CREATE_INDEX_TABCORNOSEQ {
            get {
                return ResourceManager.GetString("CREATE_INDEX_TABCORNOSEQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON VAR (NOBS);.
        /// </summary>
        internal static string CREATE_INDEX_VARNOBS {
            get {
                return ResourceManager.GetString("CREATE_INDEX_VARNOBS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX {0} ON VAR (NOSEQ);.
        /// </summary>
        internal static string CREATE_INDEX_VARNOSEQ {
            get {
                return ResourceManager.GetString("CREATE_INDEX_VARNOSEQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE {0} (IPP CHAR(12), IDSEJ CHAR(12), DATENTSEJ DATETIME, DATSORSEJ DATETIME, DATDEBSEQ DATETIME, DATFINSEQ DATETIME, MODEENTR CHAR(1), MODESORT CHAR(1), TYPGHMHPMSI CHAR(5), SEXE CHAR(1), DATNAISS DATETIME, CHRONO SMALLINT, NUMUM SMALLINT, NUMUS SMALLINT, NUMUF SMALLINT, NBJSEJ SMALLINT, GHM CHAR(5), DR CHAR(5), CDUM CHAR(4), CDUF CHAR(4), CDUS CHAR(4));.
        /// </summary>
        internal static string CREATE_TABLE_ERR_100 {
            get {
                return ResourceManager.GetString("CREATE_TABLE_ERR_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE {0} (NOSEJ INTEGER, CHRONO INTEGER, NOBS INTEGER, DIRINF INTEGER);.
        /// </summary>
        internal static string CREATE_TABLE_TABCOR {
            get {
                return ResourceManager.GetString("CREATE_TABLE_TABCOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE UNIQUE INDEX ANO_PMSI_NOSEJ ON ANO_PMSI(NOSEJ);.
        /// </summary>
        internal static string CREATION_INDEX_ANO_PMSI_NOSEJ {
            get {
                return ResourceManager.GetString("CREATION_INDEX_ANO_PMSI_NOSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE UNIQUE INDEX {0} ON ANO_FINAL(NOSEJ,NOSEQ, DATDEBSEQ, DATFINSEQ);.
        /// </summary>
        internal static string CREATION_INDEX_ANOFIN {
            get {
                return ResourceManager.GetString("CREATION_INDEX_ANOFIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE UNIQUE INDEX {0} ON ANO_HOSP(IDADMIN);.
        /// </summary>
        internal static string CREATION_INDEX_ANOHOSP {
            get {
                return ResourceManager.GetString("CREATION_INDEX_ANOHOSP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE INDEX ERR_NOBS ON ERR(NOBS);.
        /// </summary>
        internal static string CREATION_INDEX_ERR_NOBS {
            get {
                return ResourceManager.GetString("CREATION_INDEX_ERR_NOBS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE UNIQUE INDEX {0} ON ERR(NOSEJ,NOBS,TYPERR,CODERR);.
        /// </summary>
        internal static string CREATION_INDEX_ERRCOD {
            get {
                return ResourceManager.GetString("CREATION_INDEX_ERRCOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE UNIQUE INDEX IDX_INF_NOSEJ ON INFOSEJ(NOSEJ);.
        /// </summary>
        internal static string CREATION_INDEX_INFOSEJ {
            get {
                return ResourceManager.GetString("CREATION_INDEX_INFOSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE UNIQUE INDEX HOSP_PMSI_NOSEJ ON HOSP_PMSI(NOSEJ);.
        /// </summary>
        internal static string CREATION_INDEX_NOSEJ {
            get {
                return ResourceManager.GetString("CREATION_INDEX_NOSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE UNIQUE INDEX {0} ON TMPTABCOR(NOSEJ, CHRONO);.
        /// </summary>
        internal static string CREATION_INDEX_TMPTABCOR {
            get {
                return ResourceManager.GetString("CREATION_INDEX_TMPTABCOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE {0} ( NOSEJ INTEGER, NOSEQ INTEGER, DATDEBSEQ DATETIME, DATFINSEQ DATETIME, DATENTSEJ DATETIME, DATSORSEJ DATETIME, DATDEV DATETIME, GHM CHAR(5), GHS CHAR(4), MODEENTR CHAR(1), MODESORT CHAR(1), TYPGHMHPMSI CHAR(5), TYPGHMGHS CHAR(6), CDUM CHAR(4), CDUF CHAR(4), CDUS CHAR(4), COM CHAR(5), SEXE CHAR(1), DATNAISS DATETIME);.
        /// </summary>
        internal static string CREATION_TABLE_ANO_FINAL {
            get {
                return ResourceManager.GetString("CREATION_TABLE_ANO_FINAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE {0} (NODIR CHAR(8), COD_IEP CHAR(12), NMNAI CHAR(22), NMUSA CHAR(30), PR VARBINARY(2), DATNAISS DATETIME, INS_C INTEGER, SEXE CHAR(1), DIRGN CHAR(8), COMDIR CHAR(2), COMRES CHAR(2), DERORIG CHAR(10), DERDEST CHAR(10), NUMSEJ INTEGER, NUMRUM INTEGER, DATENT DATETIME, ORIENT INTEGER, MODENTREE VARBINARY(1), PROVENANCE VARBINARY(1), DATSOR DATETIME, NUMRUF INTEGER, MODESORI VARBINARY(1), HARM VARBINARY(1), ORIGDES VARBINARY(1), INDIC_PERM INTEGER, DESTINAT INTEGER, COUVERTURE INTEGER, TYPGHMGHS CHAR(6), INSTIT1 CHAR(1), INSTIT3 CHAR(5), INSTIT2 CHAR(4),   [f] [...].
        /// </summary>
        internal static string CREATION_TABLE_ANO_HOSP {
            get {
                return ResourceManager.GetString("CREATION_TABLE_ANO_HOSP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE ANO_PMSI (EJ_NOSEJZ CHAR(11), DATECH DATETIME, CDH_IGS CHAR(2), AET_NOBS INTEGER, CD_MRSGHS CHAR(5), MRSGHS SMALLINT, NUM_UMG_BG CHAR(4), TMSREA1 INTEGER, NUM_EMS_R1 SMALLINT, DP_FR_BG CHAR(8), DP_BG CHAR(8), DR_BG CHAR(8), AB_C VARBINARY(31), CDA_C VARBINARY(142), AEP_NOBS INTEGER, AEP_NOSEQ INTEGER, AEP_NBJ INTEGER, AEP_DEBSEQ DATETIME, AEP_FINSEQ DATETIME, AEP_DP CHAR(8), AEP_DR CHAR(8), AEP_SSPDMT CHAR(4), AEP_NUMUM CHAR(4), AEP_NUMRUM INTEGER);.
        /// </summary>
        internal static string CREATION_TABLE_ANOPMSI {
            get {
                return ResourceManager.GetString("CREATION_TABLE_ANOPMSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE {0} (NOSEJ INTEGER, NOSEQ INTEGER, NOBS INTEGER, RPA INTEGER, RPS INTEGER, APPLICATION CHAR(1), TYPERR CHAR(1), MEDCHIR CHAR(1), CODERR CHAR(3));.
        /// </summary>
        internal static string CREATION_TABLE_ERR {
            get {
                return ResourceManager.GetString("CREATION_TABLE_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE {0} (IPP CHAR(12), IDSEJ CHAR(12), DATENTSEJ DATETIME, DATSORSEJ DATETIME, DATDEBSEQ DATETIME, DATFINSEQ DATETIME, MODEENTR CHAR(1), MODESORT CHAR(1), TYPGHMHPMSI CHAR(5), SEXE CHAR(1), DATNAISS DATETIME, CHRONO SMALLINT, NUMUM SMALLINT, NUMUS SMALLINT, NUMUF SMALLINT, NBJSEJ SMALLINT, GHM CHAR(5), DR CHAR(5), CDUM CHAR(4), CDUF CHAR(4), CDUS CHAR(4));.
        /// </summary>
        internal static string CREATION_TABLE_ERR101 {
            get {
                return ResourceManager.GetString("CREATION_TABLE_ERR101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE {0} (HOP_FINESS CHAR(9), HOP_ETAB CHAR(5), ETABLISSEMENT VARCHAR(255), STATUT VARCHAR(255), SECTORISTATION URVARCHAR(255), REGION VARCHAR(255), REGION_PMSI VARCHAR(255));.
        /// </summary>
        internal static string CREATION_TABLE_HOSP_PMSI {
            get {
                return ResourceManager.GetString("CREATION_TABLE_HOSP_PMSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE {0} (NOSEJ INTEGER, SECTORISATION TEXT);.
        /// </summary>
        internal static string CREATION_TABLE_INFOSEJ {
            get {
                return ResourceManager.GetString("CREATION_TABLE_INFOSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE {0} (NOSEJ INTEGER, CHRONO INTEGER, NB_ERR INTEGER);.
        /// </summary>
        internal static string CREATION_TABLE_LSTERR {
            get {
                return ResourceManager.GetString("CREATION_TABLE_LSTERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE {0} (IPP CHAR(12), IDSEJ CHAR(12), IDESP CHAR(12), NOSEJZ CHAR(11), DATNAISS DATETIME, TYPGHMHPMSI CHAR(5), GHM CHAR(5), GHS CHAR(4), DR CHAR(5), DATENTSEJ DATETIME, DATENTEVT DATETIME, DATENTGHS DATETIME, DATSORSEJ DATETIME, DATSOREVT DATETIME, DATACTEVT DATETIME, DATPGMGHP DATETIME, DATDEBSEQ DATETIME, DATDEV DATETIME, SEXE CHAR(1), MODEENTR CHAR(1), MODESORT CHAR(1), CHRONO SMALLINT, NUMUS SMALLINT, NUMUF SMALLINT, NUMRUS SMALLINT, NUMRUF SMALLINT, CDUS CHAR(4), CDUF CHAR(4)).
        /// </summary>
        internal static string CREATION_TABLE_RPA {
            get {
                return ResourceManager.GetString("CREATION_TABLE_RPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE {0} (NOSEJ INTEGER, NOSEQ INTEGER, DATDEBSEQ DATETIME, DATFINSEQ DATETIME, DATENTSEJ DATETIME, DATSORSEJ DATETIME, DATDEV DATETIME, GHM CHAR(5), GHS CHAR(4), MODEENTR CHAR(1), MODESORT CHAR(1), TYPGHMHPMSI CHAR(5), TYPGHMGHS CHAR(6), CDUM CHAR(4), CDUF CHAR(4), CDUS CHAR(4), COM CHAR(5), SEXE CHAR(1), DATNAISS DATETIME);.
        /// </summary>
        internal static string CREATION_TABLE_RPS {
            get {
                return ResourceManager.GetString("CREATION_TABLE_RPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE {0} (NOSEJ INTEGER, CHRONO INTEGER);.
        /// </summary>
        internal static string CREATION_TABLE_TMPTABCOR {
            get {
                return ResourceManager.GetString("CREATION_TABLE_TMPTABCOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE {0} (NOBS INTEGER, TYPZONE CHAR(3), DATACT DATETIME, TYPDIAG CHAR(1), TYPVAR CHAR(1), ACTGLY CHAR(4), ACTIVITE CHAR(3), ASDOM CHAR(7), AUTCHIR CHAR(3), AUTORI CHAR(5), CODSEJ CHAR(5), DELAIACR CHAR(3), DISPOSITIF CHAR(4), DUREEANE CHAR(4), DUREESTIM CHAR(4), ETABTRANS CHAR(1), ETABTRANSFG CHAR(9), EVACSANITR CHAR(1), INDIC CHAR(2), INDICATEUR CHAR(2), MARCHEPDS CHAR(2), MODALITE CHAR(2), NUMLESION CHAR(3), ORIGADM CHAR(2), PARTCORPS CHAR(2), PROGCAPDIG CHAR(1), PROSTHESE CHAR(1), PTPA CHAR(3), RIHA CHAR(3), RIOMX CHAR(3), SERVSOINS C [...].
        /// </summary>
        internal static string CREATION_TABLE_VAR {
            get {
                return ResourceManager.GetString("CREATION_TABLE_VAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE {0} (NOSEJ INTEGER, NOSEQ INTEGER, NOBS INTEGER, TYPVAR CHAR(1), CODVAR CHAR(4));.
        /// </summary>
        internal static string CREATION_TABLE_VARERR {
            get {
                return ResourceManager.GetString("CREATION_TABLE_VARERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM ANO_HOSP;.
        /// </summary>
        internal static string DELETE_ANO_HOSP {
            get {
                return ResourceManager.GetString("DELETE_ANO_HOSP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM ANO_HOSP WHERE IDADMIN = {0};.
        /// </summary>
        internal static string DELETE_ANOHOSP_IDADMIN {
            get {
                return ResourceManager.GetString("DELETE_ANOHOSP_IDADMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM ERR WHERE rps IS NULL;.
        /// </summary>
        internal static string DELETE_ERR_WHERE_RPS_ISNULL {
            get {
                return ResourceManager.GetString("DELETE_ERR_WHERE_RPS_ISNULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM HOSP_PMSI WHERE NOSEJ = {0};.
        /// </summary>
        internal static string DELETE_HOSP_PMSI_NOSEJ {
            get {
                return ResourceManager.GetString("DELETE_HOSP_PMSI_NOSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM HOSP_PMSI WHERE NOSEJ = {0};.
        /// </summary>
        internal static string DELETE_HOSP_PMSI_PAR_NOSEJ {
            get {
                return ResourceManager.GetString("DELETE_HOSP_PMSI_PAR_NOSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM INFOSEJ WHERE NOSEJ = {0};.
        /// </summary>
        internal static string DELETE_INFOSEJ {
            get {
                return ResourceManager.GetString("DELETE_INFOSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM VAR WHERE ISNULL(NUMHOSST);.
        /// </summary>
        internal static string DELETE_VAR_NOBSISNULL {
            get {
                return ResourceManager.GetString("DELETE_VAR_NOBSISNULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM VARERR WHERE RPS IS NULL;.
        /// </summary>
        internal static string DELETE_VARERR_WHERE_RPS_ISNULL {
            get {
                return ResourceManager.GetString("DELETE_VARERR_WHERE_RPS_ISNULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE ERR;.
        /// </summary>
        internal static string DROP_ERR {
            get {
                return ResourceManager.GetString("DROP_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE ERR_100;.
        /// </summary>
        internal static string DROP_ERR_100 {
            get {
                return ResourceManager.GetString("DROP_ERR_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE ERR_101;.
        /// </summary>
        internal static string DROP_ERR_101 {
            get {
                return ResourceManager.GetString("DROP_ERR_101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE infoSej;.
        /// </summary>
        internal static string DROP_INFOSEJ {
            get {
                return ResourceManager.GetString("DROP_INFOSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE LSTERR;.
        /// </summary>
        internal static string DROP_LSTERR {
            get {
                return ResourceManager.GetString("DROP_LSTERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE RPA;.
        /// </summary>
        internal static string DROP_RPA {
            get {
                return ResourceManager.GetString("DROP_RPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE RPS;.
        /// </summary>
        internal static string DROP_RPS {
            get {
                return ResourceManager.GetString("DROP_RPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE ANO_FINAL;.
        /// </summary>
        internal static string DROP_TABLE_ANO_FINAL {
            get {
                return ResourceManager.GetString("DROP_TABLE_ANO_FINAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE ANO_HOSP;.
        /// </summary>
        internal static string DROP_TABLE_ANO_HOSP {
            get {
                return ResourceManager.GetString("DROP_TABLE_ANO_HOSP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE ANO_PMSI;.
        /// </summary>
        internal static string DROP_TABLE_ANO_PMSI {
            get {
                return ResourceManager.GetString("DROP_TABLE_ANO_PMSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE HOSP_PMSI;.
        /// </summary>
        internal static string DROP_TABLE_HOSP_PMSI {
            get {
                return ResourceManager.GetString("DROP_TABLE_HOSP_PMSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE TABCOR;.
        /// </summary>
        internal static string DROP_TABLE_TABCOR {
            get {
                return ResourceManager.GetString("DROP_TABLE_TABCOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE TMPTABCOR;.
        /// </summary>
        internal static string DROP_TABLE_TMPTABCOR {
            get {
                return ResourceManager.GetString("DROP_TABLE_TMPTABCOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE VAR;.
        /// </summary>
        internal static string DROP_VAR {
            get {
                return ResourceManager.GetString("DROP_VAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE VARERR;.
        /// </summary>
        internal static string DROP_VARERR {
            get {
                return ResourceManager.GetString("DROP_VARERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ANO_FINAL(NOSEJ, NOSEQ, DATDEBSEQ, DATFINSEQ, DATENTSEJ, DATSORSEJ, DATDEV, GHM, GHS, MODEENTR, MODESORT, TYPGHMHPMSI, TYPGHMGHS, CDUM, CDUF, CDUS, COM, SEXE, DATNAISS)
        ///SELECT RPS.NOSEJ, RPS.NOSEQ,RPA.DATDEBSEQ,      RPA.DATFINSEQ, RPA.DATENTSEJ, RPA.DATSORSEJ, RPA.DATDEV, RPA.GHM,      RPA.GHS,  RPA.MODEENTR, RPA.MODESORT, RPA.TYPGHMHPMSI, RPA.TYPGHMGHS , RPA.CDUM,   RPA.CDUF,   RPA.CDUS, RPA.COM, RPA.SEXE,  RPA.DATNAISS
        ///FROM (RPS LEFT JOIN RPA ON RPS.NOBS=RPA.NOBS AND RPS.NOSEJ > {0}) ;.
        /// </summary>
        internal static string INSERT_ANO_FINAL {
            get {
                return ResourceManager.GetString("INSERT_ANO_FINAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ANO_FINAL(NOSEJ, NOSEQ, DATDEBSEQ, DATFINSEQ, DATENTSEJ, DATSORSEJ, DATDEV, GHM, GHS, MODEENTR, MODESORT, TYPGHMHPMSI, TYPGHMGHS, CDUM, CDUF, CDUS, COM, SEXE, DATNAISS)
        ///SELECT RPS.NOSEJ, RPS.NOSEQ,RPS.DATDEBSEQ,      RPS.DATFINSEQ, RPS.DATENTSEJ, RPS.DATSORSEJ, RPS.DATDEV, RPS.GHM,      RPS.GHS,  RPS.MODEENTR, RPS.MODESORT, RPS.TYPGHMHPMSI, RPS.TYPGHMGHS , RPS.CDUM,   RPS.CDUF,   RPS.CDUS, RPS.COM, RPS.SEXE,  RPS.DATNAISS
        ///FROM RPS WHERE RPS.NOSEJ &gt; {0};.
        /// </summary>
        internal static string INSERT_ANO_FINAL2 {
            get {
                return ResourceManager.GetString("INSERT_ANO_FINAL2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ANO_PMSI(EJ_NOSEJZ, DATECH, CDH_IGS, AET_NOBS, CD_MRSGHS, MRSGHS, NUM_UMG_BG, TMSREA1, NUM_EMS_R1, DP_FR_BG, DP_BG, DR_BG, AB_C, CDA_C, AEP_NOBS, AEP_NOSEQ, AEP_NBJ, AEP_DEBSEQ, AEP_FINSEQ, AEP_DP, AEP_DR, AEP_SSPDMT, AEP_NUMUM, AEP_NUMRUM) VALUES ({0}) ;.
        /// </summary>
        internal static string INSERT_ANO_PMSI {
            get {
                return ResourceManager.GetString("INSERT_ANO_PMSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ERR_100(IPP, IDSEJ, DATENTSEJ, DATSORSEJ, DATDEBSEQ, DATFINSEQ, MODEENTR, MODESORT, TYPGHMHPMSI, SEXE, DATNAISS, CHRONO, NUMUM, NUMUS, NUMUF, NBJSEJ, GHM, DR, CDUM, CDUF, CDUS)
        ///SELECT {0},RPS.*
        ///FROM RPS;.
        /// </summary>
        internal static string INSERT_ERR_100 {
            get {
                return ResourceManager.GetString("INSERT_ERR_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ERR_100(IPP, IDSEJ, DATENTSEJ, DATSORSEJ, DATDEBSEQ, DATFINSEQ, MODEENTR, MODESORT, TYPGHMHPMSI, SEXE, DATNAISS, CHRONO, NUMUM, NUMUS, NUMUF, NBJSEJ, GHM, DR, CDUM, CDUF, CDUS)
        ///SELECT {0},RPA.*
        ///FROM RPA;.
        /// </summary>
        internal static string INSERT_ERR_100_RPA {
            get {
                return ResourceManager.GetString("INSERT_ERR_100_RPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ERR (NOSEJ, RPS)
        ///SELECT  SEJ.NOSEJ, SEJ.NOSEQ
        ///FROM (RPS RPS LEFT JOIN INFOSEJ INF ON RPS.NOSEJ= INF.NOSEJ)
        ///WHERE RPS.NOSEJ &gt; {0} AND (RPS.DATDEBSEQ &lt; INF.DATENTSEJ ) &lt;&gt; NULL ;.
        /// </summary>
        internal static string INSERT_ERR_DATDEBSEQ_INF_DATENTSEJ {
            get {
                return ResourceManager.GetString("INSERT_ERR_DATDEBSEQ_INF_DATENTSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ERR (NOSEJ, RPS)
        ///SELECT SEJ.NOSEJ, SEJ.NOSEQ
        ///FROM (RPS RPS LEFT JOIN INFOSEJ INF ON RPS.NOSEJ= INF.NOSEJ)
        ///WHERE RPS.NOSEJ &gt; {0} AND (RPS.DATDEBSEQ &gt; INF.DATSORSEJ) &lt;&gt; NULL ;.
        /// </summary>
        internal static string INSERT_ERR_DATDEBSEQ_SUP_DATSOR {
            get {
                return ResourceManager.GetString("INSERT_ERR_DATDEBSEQ_SUP_DATSOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ERR (NOSEJ, RPS)
        ///SELECT  SEJ.NOSEJ, SEJ.NOSEQ
        ///FROM (RPS RPS LEFT JOIN INFOSEJ INF ON RPS.NOSEJ= INF.NOSEJ) &lt;
        ///WHERE RPS.NOSEJ &gt; {0} AND (RPS.DATFINSEQ &lt; RPS.DATDEBSEQ) &lt;&gt; NULL ;.
        /// </summary>
        internal static string INSERT_ERR_DATFINSEQ_INF_DATDEBSEQ {
            get {
                return ResourceManager.GetString("INSERT_ERR_DATFINSEQ_INF_DATDEBSEQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ERR (NOSEJ, RPS)
        ///SELECT SEJ.NOSEJ, SEJ.NOSEQ
        ///FROM (RPS RPS LEFT JOIN INFOSEJ INF ON RPS.NOSEJ= INF.NOSEJ)
        ///WHERE RPS.NOSEJ &gt; {0} AND (RPS.DATFINSEQ &lt; INF.DATENTSEJ) &lt;&gt; NULL ;.
        /// </summary>
        internal static string INSERT_ERR_DATFINSEQ_INF_DATENTSEJ {
            get {
                return ResourceManager.GetString("INSERT_ERR_DATFINSEQ_INF_DATENTSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ERR (NOSEJ, RPS)
        ///SELECT SEJ.NOSEJ, SEJ.NOSEQ
        ///FROM (RPS RPS LEFT JOIN INFOSEJ INF ON RPS.NOSEJ= INF.NOSEJ)
        ///WHERE RPS.NOSEJ &gt; {0} AND (RPS.DATFINSEQ &gt; INF.DATSORSEJ) &lt;&gt; NULL ;.
        /// </summary>
        internal static string INSERT_ERR_DATFINSEQ_SUP_DATSOR {
            get {
                return ResourceManager.GetString("INSERT_ERR_DATFINSEQ_SUP_DATSOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ERR (NOSEJ, RPS)
        ///SELECT  SEJ.NOSEJ, SEJ.NOSEQ
        ///FROM (RPS RPS LEFT JOIN HOSP_PMSI HOSP ON RPS.NOSEJ= HOSP.NOSEJ) &lt;
        ///WHERE RPS.NOSEJ &gt; {0} AND (RPS.DATFINSEQ &lt; RPS.DATDEBSEQ) &lt;&gt; NULL ;.
        /// </summary>
        internal static string INSERT_ERR_NOSEJ_SUP1 {
            get {
                return ResourceManager.GetString("INSERT_ERR_NOSEJ_SUP1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ERR_101(IPP, IDSEJ, DATENTSEJ, DATSORSEJ, DATDEBSEQ, DATFINSEQ, MODEENTR, MODESORT, TYPGHMHPMSI, SEXE, DATNAISS, CHRONO, NUMUM, NUMUS, NUMUF, NBJSEJ, GHM, DR, CDUM, CDUF, CDUS)
        ///SELECT RPS.*
        ///FROM RPS
        ///WHERE (RPS.IPP &lt;&gt; NULL OR RPS.IPP &lt;&gt; &quot;&quot;) AND  (Len([RPS].[IPP]) &lt;&gt; 12 OR
        ///(InStr(1,[RPS].[IPP],&quot;&quot;)&lt;2) OR  (InStr(2,[RPS].[IPP],&quot;&quot;)&lt;3);.
        /// </summary>
        internal static string INSERT_ERR101_IP_NOTNULL {
            get {
                return ResourceManager.GetString("INSERT_ERR101_IP_NOTNULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ERR_101(IPP, IDSEJ, DATENTSEJ, DATSORSEJ, DATDEBSEQ, DATFINSEQ, MODEENTR, MODESORT, TYPGHMHPMSI, SEXE, DATNAISS, CHRONO, NUMUM, NUMUS, NUMUF, NBJSEJ, GHM, DR, CDUM, CDUF, CDUS)
        ///SELECT RPA.*
        ///FROM RPA
        ///WHERE (RPA.IPP &lt;&gt; NULL OR RPA.IPP &lt;&gt; &quot;&quot;) AND  (Len([RPA].[IPP]) &lt;&gt; 12 OR
        ///(InStr(1,[RPA].[IPP],&quot;&quot;)&lt;2) OR  (InStr(2,[RPA].[IPP],&quot;&quot;)&lt;3);.
        /// </summary>
        internal static string INSERT_ERR101_IPP_SUP1 {
            get {
                return ResourceManager.GetString("INSERT_ERR101_IPP_SUP1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO HOSP_PMSI(HOP_FINESS, HOP_ETAB, ETABLISSEMENT, STATUT, SECTORISTATION, REGION, REGION_PMSI)
        ///SELECT ANO_HOSP.[1_NODIR] AS HOP_FINESS, ANO_HOSP.[2_NOETAB] AS HOP_ETAB, reference.n_etablissement AS ETABLISSEMENT, NOMENCLATURE_2010.STATUT, NOMENCLATURE_2010.SECTORISATION AS SECTORISTATION, [reference].[n_région] AS REGION, [NOMENCLATURE_2010].[SECTEUR_PMSI] AS REGION_PMSI
        ///FROM (ANO_HOSP INNER JOIN ([reference] LEFT JOIN NOMENCLATURE_2010 ON [reference].[ngrpn]=[NOMENCLATURE_2010].[ngrpn]) ON [ANO_HOSP].[1_NODIR]=[reference].[nodir]) LEFT JOIN [vref_const] ON [reference].[nodir]=[vref_const].[no_fin];.
        /// </summary>
        internal static string INSERT_HOSP_PMSI {
            get {
                return ResourceManager.GetString("INSERT_HOSP_PMSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ERR (NOSEJ, NOSEQ, CODERR, CHRONO)
        ///SELECT TABERR.NOSEQ, TABERR.CODERR, TABCOR.CHRONO
        ///FROM (ERR TABERR INNER JOIN INFOSEJ INF ON TABERR.NOSEJ= INF.NOSEJ)INNER JOIN TABCOR ON TABERR.CODERR = TABCOR.CODERR;.
        /// </summary>
        internal static string INSERT_LST_ERR {
            get {
                return ResourceManager.GetString("INSERT_LST_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ANO_HOSP(NODIR, COD_IEP, NMNAI, NMUSA, PR, DATNAISS, INS_C, SEXE, DIRGN, COMDIR, COMRES, DERORIG, DERDEST, NUMSEJ, NUMRUM, DATENT, ORIENT, MODENTREE, PROVENANCE, DATSOR, NUMRUF, MODESORI, HARM, ORIGDES, INDIC_PERM, DESTINAT, COUVERTURE, TYPGHMGHS, INSTIT1, INSTIT3, INSTIT2, NOIPP, NOJERETOUR, DRC_TELESEJ)
        ///SELECT ANO_PMSI.EJ_NOSEJZ AS NODIR, RPS.NOSEJ AS COD_IEP, RPS.IPP AS NMNAI, RPS.IDSEJ AS NMUSA, RPS.TYPGHMHPMSI AS PR, RPS.DATNAISS AS DATNAISS, RPS.NOSEJ AS INS_C, RPS.SEXE AS SEXE, NULL AS DIRGN, ANO_PMSI.CDH_IGS AS COMDIR, NULL AS COMRES, NULL AS [DERORIG], NULL AS DERDEST, RPS.CHRONO AS NUMSEJ, RPS.NUMUM AS NUMRUM, RPS.DATDEBSEQ AS DATENT, NULL AS ORIENT, RPS.MODEENTR AS MODENTREE, RPS.MODESORT AS PROVENANCE, RPS.DATFINSEQ AS DATSOR, RPS.NUMUF AS NUMRUF, RPS.MODESORT AS MODESORI, NULL AS HARM, NULL AS ORIGDES, NULL AS INDIC_PERM, NULL AS DESTINAT, NULL AS COUVERTURE, RPS.GHS AS TYPGHMGHS, NULL AS INSTIT1, RPS.CDUM AS INSTIT3, RPS.CDUF AS INSTIT2, NULL AS NOIPP, NULL AS NOJERETOUR, NULL AS DRC_TELESEJ
        ///FROM ANO_PMSI ANO_PMSI INNER JOIN RPS RPS ON ANO_PMSI.EJ_NOSEJZ = RPS.NOSEJ
        ///WHERE ((ANO_PMSI.EJ_NOSEJZ)={0});.
        /// </summary>
        internal static string INSERTION_ANO_HOSP {
            get {
                return ResourceManager.GetString("INSERTION_ANO_HOSP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ERR(NOSEJ, NOSEQ, NOBS, RPA, RPS, APPLICATION, TYPERR, MEDCHIR, CODERR)
        ///SELECT RPS.NOSEJ AS NOSEJ, RPS.NOSEQ AS NOSEQ, TABCOR.NOBS, IIf(RPA.IPP=null,0,IIf(RPA.IDSEJ=null,0,IIf(RPA.DATDEBSEQ=null,0,IIf(RPA.DATFINSEQ=null,0,IIf(RPA.DATENTSEJ=null,0,IIf(RPA.DATSORSEJ=null,0,IIf(RPA.DATDEV=null,0,IIf(RPA.GHM=null,0,IIf(RPA.GHS=null,0,IIf(RPA.MODEENTR=null,0,IIf(RPA.MODESORT=null,0,IIf(RPA.TYPGHMHPMSI=null,0,IIf(RPA.TYPGHMGHS=null,0,IIf(RPA.CDUM=null,0,IIf(RPA.CDUF=null,0,IIf(RPA.CDUS=null,0,IIf(RPA.SEXE=null,0,IIf(RPA.DATNAISS=null,0,1)))))))))))))))))))) AS RPA, RPS.[safran] AS RPS, {0} AS APPLICATION, 1 AS TYPERR, TABCOR.DIRINF AS MEDCHIR, TABCOR.CODERR
        ///FROM (((HOSP_PMSI INNER JOIN RPS RPS ON HOSP_PMSI.NOSEJ = RPS.NOSEJ) INNER JOIN INFOSEJ INF ON HOSP_PMSI.NOSEJ = INF.NOSEJ) LEFT JOIN RPA RPA ON RPS.NOBS = RPA.NOBS) RIGHT JOIN TABCOR TABCOR ON RPS.NOSEJ = TABCOR.NOSEJ
        ///WHERE ((([RPS.IPP]=[RPA.IPP] AND [RPS.NOSEQ]=[RPA.NOSEQ]) = False) OR ((RPS.IDSEJ = RPA.IDSEJ) = False) OR ((RPS.DATDEBSEQ = RPA.DATDEBSEQ) = False) OR ((RPS.DATFINSEQ = RPA.DATFINSEQ) = False) OR ((RPS.DATENTSEJ = RPA.DATENTSEJ) = False) OR ((RPS.DATSORSEJ = RPA.DATSORSEJ) = False) OR ((RPS.DATDEV = RPA.DATDEV) = False) OR ((RPS.GHM = RPA.GHM) = False) OR ((RPS.GHS = RPA.GHS) = False) OR ((RPS.MODEENTR = RPA.MODEENTR) = False) OR ((RPS.MODESORT = RPA.MODESORT) = False) OR ((RPS.TYPGH [...].
        /// </summary>
        internal static string INSERTION_ERR {
            get {
                return ResourceManager.GetString("INSERTION_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO TABCOR(NOSEJ, CHRONO)
        ///SELECT TMP.NOSEJ, TMP.CHRONO
        ///FROM TMPTABCOR TMP;.
        /// </summary>
        internal static string INSERTION_INFOSEJ_TABCOR {
            get {
                return ResourceManager.GetString("INSERTION_INFOSEJ_TABCOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO RPA(IPP, IDSEJ, DATENTSEJ, DATSORSEJ, DATENTEVT, DATSOREVT, DATACTEVT, DATPGMGHP, DATDEBSEQ, DATDEV, GHM, GHS, MODEENTR, MODESORT, TYPGHMHPMSI, SEXE, DATNAISS, CHRONO, NUMUM, NUMUS, NUMUF, NUMRUS, NUMRUF, CDUM, CDUS, CDUF)
        ///SELECT ERR_100.IPP AS IPP, ERR_100.IDSEJ AS IDSEJ, ERR_100.DATENTSEJ AS DATENTSEJ, ERR_100.DATSORSEJ AS DATSORSEJ, NULL AS DATENTEVT, NULL AS DATSOREVT, ERR_100.DATDEBSEQ AS DATACTEVT, NULL AS DATPGMGHP, ERR_100.DATDEBSEQ AS DATDEBSEQ, ERR_100.DATDEV AS DATDEV, ERR_100.GHM AS GHM, ERR_100.GHS AS GHS, ERR_100.MODEENTR AS MODEENTR, ERR_100.MODESORT AS MODESORT, ERR_100.TYPGHMHPMSI AS TYPGHMHPMSI, ERR_100.SEXE AS SEXE, ERR_100.DATNAISS AS DATNAISS, ERR_100.CHRONO AS CHRONO, ERR_100.NUMUM AS NUMUM, ERR_100.NUMUS AS NUMUS, ERR_100.NUMUF AS NUMUF, NULL AS NUMRUS, NULL AS NUMRUF, ERR_100.CDUM AS CDUM, ERR_100.CDUS AS CDUS, ERR_100.CDUF AS CDUF
        ///FROM ERR_100 ERR_100;.
        /// </summary>
        internal static string INSERTION_RPA {
            get {
                return ResourceManager.GetString("INSERTION_RPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO RPS(IPP, IDSEJ, DATENTSEJ, DATSORSEJ, DATDEBSEQ, DATFINSEQ, MODEENTR, MODESORT, TYPGHMHPMSI, SEXE, DATNAISS, CHRONO, NUMUM, NUMUS, NUMUF, NBJSEJ, GHM, DR, CDUM, CDUF, CDUS)
        ///SELECT ERR_100.IPP AS IPP, ERR_100.IDSEJ AS IDSEJ, ERR_100.DATENTSEJ AS DATENTSEJ, ERR_100.DATSORSEJ AS DATSORSEJ, ERR_100.DATDEBSEQ AS DATDEBSEQ, ERR_100.DATFINSEQ AS DATFINSEQ, ERR_100.MODEENTR AS MODEENTR, ERR_100.MODESORT AS MODESORT, ERR_100.TYPGHMHPMSI AS TYPGHMHPMSI, ERR_100.SEXE AS SEXE, ERR_100.DATNAISS AS DATNAISS, ERR_100.CHRONO AS CHRONO, ERR_100.NUMUM AS NUMUM, ERR_100.NUMUS AS NUMUS, ERR_100.NUMUF AS NUMUF, ERR_100.NBJSEJ AS NBJSEJ, ERR_100.GHM AS GHM, ERR_100.DR AS DR, ERR_100.CDUM AS CDUM, ERR_100.CDUF AS CDUF, ERR_100.CDUS AS CDUS
        ///FROM ERR_100 ERR_100;.
        /// </summary>
        internal static string INSERTION_RPS {
            get {
                return ResourceManager.GetString("INSERTION_RPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO TABCOR(NOSEJ, CHRONO)
        ///SELECT TMP.NOSEJ, TMP.CHRONO
        ///FROM TMPTABCOR TMP;.
        /// </summary>
        internal static string INSERTION_TABCOR {
            get {
                return ResourceManager.GetString("INSERTION_TABCOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO TMPTABCOR(NOSEJ, CHRONO)
        ///SELECT RPS.NOSEJ, RPS.CHRONO
        ///FROM (ERR_100 INNER JOIN RPA AS RPA ON ERR_100.NOSEQ=RPA.NOSEQ) INNER JOIN RPS RPS ON ERR_100.[safran]=[RPS].[safran]
        ///ORDER BY RPS.NOSEJ, RPS.NOSEQ;.
        /// </summary>
        internal static string INSERTION_TMPTABCOR {
            get {
                return ResourceManager.GetString("INSERTION_TMPTABCOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO VAR(NOBS, TYPZONE, DATACT, TYPDIAG, TYPVAR, ACTGLY, ACTIVITE, ASDOM, AUTCHIR, AUTORI, CODSEJ, DELAIACR, DISPOSITIF, DUREEANE, DUREESTIM, ETABTRANS, ETABTRANSFG, EVACSANITR, INDIC, INDICATEUR, MARCHEPDS, MODALITE, NUMLESION, ORIGADM, PARTCORPS, PROGCAPDIG, PROSTHESE, PTPA, RIHA, RIOMX, SERVSOINSC, SERVSOINSG, SERVSOINSM, SSPE, TYPDECES, TYPEDES, TYPETRANS, TYPTRANSSAN, VECTTRANS, TYPESEJ, NUMRUS, NUMRUF, NUMRUM, NUMCEE, NUMOG, TYPEACTE, NBRACTES, NUMBAT, NUMEROSC1, NUMUHOSST, NUMUS, NUMUF)
        ///SELECT ANO_ACT.NOBS, ANO_ACT.TYPZONE, ANO_ACT.DATACT, ANO_ACT.TYPDIAG, ANO_ACT.TYPVAR, ANO_ACT.ACTGLY, ANO_ACT.ACTIVITE, ANO_ACT.ASDOM, ANO_ACT.AUTCHIR, ANO_ACT.AUTORI, ANO_ACT.CODSEJ, ANO_ACT.DELAIACR, ANO_ACT.DISPOSITIF, ANO_ACT.DUREEANE, ANO_ACT.DUREESTIM, ANO_ACT.ETABTRANS, ANO_ACT.ETABTRANSFG, ANO_ACT.EVACSANITR, ANO_ACT.INDIC, ANO_ACT.INDICATEUR, ANO_ACT.MARCHEPDS, ANO_ACT.MODALITE, ANO_ACT.NUMLESION, ANO_ACT.ORIGADM, ANO_ACT.PARTCORPS, ANO_ACT.PROGCAPDIG, ANO_ACT.P [...].
        /// </summary>
        internal static string INSERTION_VAR {
            get {
                return ResourceManager.GetString("INSERTION_VAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO VARERR(NOSEJ, NOSEQ, NOBS, TYPVAR, CODVAR)
        ///SELECT TABERR.NOSEJ, TABERR.NOSEQ, TABERR.NOBS, VAR.TYPVAR, VAR.CODVAR
        ///FROM ERR TABERR INNER JOIN VAR VAR ON TABERR.NOBS = VAR.NOBS;.
        /// </summary>
        internal static string INSERTION_VAR_ERR {
            get {
                return ResourceManager.GetString("INSERTION_VAR_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT COUNT(*) FROM ANO_FINAL;.
        /// </summary>
        internal static string SELECT_ANO_FINAL {
            get {
                return ResourceManager.GetString("SELECT_ANO_FINAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT ERR.NOSEJ, ERR.NOSEQ, RPA.DATENTEVT FROM ERR ERR RIGHT JOIN RPA RPA ON ERR.NOSEQ = RPA.NOSEQ WHERE ((ERR.RPA)=0 AND (RPA.DATENTEVT &gt; #12/31/{0}#));.
        /// </summary>
        internal static string SELECT_ERR_RPA {
            get {
                return ResourceManager.GetString("SELECT_ERR_RPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM ERR_100;.
        /// </summary>
        internal static string SELECT_ERREUR_CTLS {
            get {
                return ResourceManager.GetString("SELECT_ERREUR_CTLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT HOP_FINESS FROM HOSP_PMSI WHERE HOP_FINESS=&apos;{0}&apos;.
        /// </summary>
        internal static string SELECT_HOSP_PMSI {
            get {
                return ResourceManager.GetString("SELECT_HOSP_PMSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT COUNT(IDADMIN) AS C FROM ANO_HOSP;.
        /// </summary>
        internal static string SELECT_IDADMIN_SUP_1 {
            get {
                return ResourceManager.GetString("SELECT_IDADMIN_SUP_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT TABERR.NOSEJ, TABERR.NOBS, TABERR.CODERR, TABCOR.NOSEQ, TABCOR.MEDCHIR FROM ERR TABERR INNER JOIN TABCOR TABCOR ON TABERR.NOSEJ = TABCOR.NOSEJ WHERE (((TABCOR.NOSEQ)=67 Or (TABCOR.CODERR)=&apos;101 &apos;) AND ((TABCOR.MEDCHIR)=0));.
        /// </summary>
        internal static string SELECT_LSTERR_INNER_TABCOR {
            get {
                return ResourceManager.GetString("SELECT_LSTERR_INNER_TABCOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT NOSEJ FROM HOSP_PMSI WHERE NOSEJ =&apos;{0}&apos;.
        /// </summary>
        internal static string SELECT_NOSEJ_HOSP_PMSI {
            get {
                return ResourceManager.GetString("SELECT_NOSEJ_HOSP_PMSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT COUNT(NOSEJ) AS C FROM ANO_PMSI;.
        /// </summary>
        internal static string SELECT_NOSEJ_SUP_1 {
            get {
                return ResourceManager.GetString("SELECT_NOSEJ_SUP_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM RPA WHERE NOSEJ=&apos;{0}&apos;;.
        /// </summary>
        internal static string SELECT_RPA {
            get {
                return ResourceManager.GetString("SELECT_RPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT RPA.*, VAR.DATACT, VAR.NOBSFROM VAR VAR INNER JOIN RPA RPA ON VAR.NOBS=RPA.NOBS;.
        /// </summary>
        internal static string SELECT_RPA_DATACT_NOBS {
            get {
                return ResourceManager.GetString("SELECT_RPA_DATACT_NOBS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Set rst= objConnBDRPU.Execute(&quot;SELECT * FROM RPS WHERE NOSEJ=&apos;&quot; &amp; prstSEJ0!NOSEJ &amp; &quot;&apos;;&quot;).
        /// </summary>
        internal static string SELECT_RPS {
            get {
                return ResourceManager.GetString("SELECT_RPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM VAR WHERE NOBS = {0};.
        /// </summary>
        internal static string SELECT_VAR_PAR_NOBS {
            get {
                return ResourceManager.GetString("SELECT_VAR_PAR_NOBS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à pragma synchronous = off.
        /// </summary>
        internal static string SYNC_OFF {
            get {
                return ResourceManager.GetString("SYNC_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à pragma synchronous = on.
        /// </summary>
        internal static string SYNC_ON {
            get {
                return ResourceManager.GetString("SYNC_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM ERR.
        /// </summary>
        internal static string TABLE_ERR {
            get {
                return ResourceManager.GetString("TABLE_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM RPA.
        /// </summary>
        internal static string TABLE_RPA {
            get {
                return ResourceManager.GetString("TABLE_RPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM RPS.
        /// </summary>
        internal static string TABLE_RPS {
            get {
                return ResourceManager.GetString("TABLE_RPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM ANO_ACT.
        /// </summary>
        internal static string TABLE_VAR {
            get {
                return ResourceManager.GetString("TABLE_VAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM VARERR.
        /// </summary>
        internal static string TABLE_VARERR {
            get {
                return ResourceManager.GetString("TABLE_VARERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPDATE ANO_HOSP SET ANO_HOSP.NOIPP=TRIM(ANO_HOSP.NOIPP), ANO_HOSP.NOJERETOUR=TRIM(ANO_HOSP.NOJERETOUR), ANO_HOSP.NMNAI=TRIM(ANO_HOSP.NMNAI), ANO_HOSP.NMUSA=TRIM(ANO_HOSP.NMUSA),  ANO_HOSP.NODIR=TRIM(ANO_HOSP.NODIR), ANO_HOSP.INSTIT3=TRIM(ANO_HOSP.INSTIT3), ANO_HOSP.COD_IEP=TRIM(ANO_HOSP.COD_IEP),  ANO_HOSP.INSTIT2=TRIM(ANO_HOSP.INSTIT2), ANO_HOSP.NOIPP=TRIM(ANO_HOSP.NOIPP), ANO_HOSP.NOJERETOUR=TRIM(ANO_HOSP.NOJERETOUR), ANO_HOSP.NMNAI=TRIM(ANO_HOSP.NMNAI), ANO_HOSP.NMUSA=TRIM(ANO_HOSP.NMUSA),  ANO_HOSP.NODIR=TRIM(ANO_HOSP.NODIR), ANO_HOSP.INSTIT3=TRIM(ANO_HOSP.INSTIT3), ANO_HOSP.COD_IEP=TRIM(ANO_HOSP.COD_IEP),  ANO_HOSP.INSTIT2=TRIM(ANO_HOSP.INSTIT2), ANO_HOSP.PR=TR [...].
        /// </summary>
        internal static string UPDATE_ANO_HOSP_TRIMIDADMIN {
            get {
                return ResourceManager.GetString("UPDATE_ANO_HOSP_TRIMIDADMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPDATE HOSP_PMSI SET HOSP_PMSI.HOP_FINESS =TRIM(HOSP_PMSI.HOP_FINESS),  HOSP_PMSI.HOP_ETAB =TRIM(HOSP_PMSI.HOP_ETAB), HOSP_PMSI.ETABLISSEMENT =TRIM(HOSP_PMSI.ETABLISSEMENT),  HOSP_PMSI.REGION =TRIM(HOSP_PMSI.REGION), HOSP_PMSI.REGION_PMSI =TRIM(HOSP_PMSI.REGION_PMSI),  HOSP_PMSI.SECTORISTATION =TRIM(HOSP_PMSI.SECTORISTATION), HOSP_PMSI.STATUT=TRIM(HOSP_PMSI.STATUT);.
        /// </summary>
        internal static string UPDATE_HOSP_PMSI_TRIMIDADMIN {
            get {
                return ResourceManager.GetString("UPDATE_HOSP_PMSI_TRIMIDADMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPDATE HOSP_PMSI_TRIMNOSEJ SET RPS.IPP = TRIM ( RPS.IPP ) , RPS.IDSEJ = TRIM ( RPS.IDSEJ ) , RPS.DATENTSEJ = TRIM ( RPS.DATENTSEJ ), RPS.DATSORSEJ = TRIM ( RPS.DATSORSEJ ), RPS.DATDEBSEQ = TRIM ( RPS.DATDEBSEQ ), RPS.DATFINSEQ = TRIM ( RPS.DATFINSEQ ), RPS.MODEENTR = TRIM ( RPS.MODEENTR ) , RPS.MODESORT = TRIM ( RPS.MODESORT ) , RPS.TYPGHMHPMSI= TRIM ( RPS.TYPGHMHPMSI ), RPS.SEXE = TRIM ( RPS.SEXE ) , RPS.DATNAISS = TRIM ( RPS.DATNAISS ) , RPS.CHRONO = TRIM ( RPS.CHRONO ) , RPS.NUMUM = TRIM ( RPS.NUMUM ) , RPS.NUMUS = TRIM ( RPS.NUMUS ) , RPS.NUMUF = TRIM ( RPS.NUMUF ), RPS.NBJSE [...].
        /// </summary>
        internal static string UPDATE_HOSP_PMSI_TRIMNOSEJ {
            get {
                return ResourceManager.GetString("UPDATE_HOSP_PMSI_TRIMNOSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPDATE TABCOR_TRIM_NOSEJ SET TABCOR.NOBS =TRIM(TABCOR.NBOS) , TABCOR.NOSEJ = RTRIM( TABCOR.NOSEJ ) , TABCOR.CHRONO = TRIM( TABCOR.CHRONO ) , TABCOR.DIRINF = TRIM( TABCOR.DIRINF ) , ERR.RPS = TRIM( ERR.RPS ) , ERR.RPA = TRIM( ERR.RPA ) , ERR.NOSEQ = TRIM( ERR.NOSEQ ) , ERR.APPLICATION = TRIM (ERR.APPLICATION), ERR.NOSEJ = TRIM( ERR.NOSEJ ) , ERR.TYPERR = TRIM( ERR.TYPERR ) , ERR.MEDCHIR = TRIM( ERR.MEDCHIR ) , ERR.CODERR =TRIM(ERR.CODERR), RPS.IPP = TRIM ( RPS.IPP ), RPS.IDSEJ = TRIM ( RPS.IDSEJ ) , RPS.DATENTSEJ = TRIM ( RPS.DATENTSEJ ), RPS.DATSORSEJ = TRIM [...].
        /// </summary>
        internal static string UPDATE_TABCOR_TRIM_NOSEJ {
            get {
                return ResourceManager.GetString("UPDATE_TABCOR_TRIM_NOSEJ", resourceCulture);
            }
        }
    }
}
