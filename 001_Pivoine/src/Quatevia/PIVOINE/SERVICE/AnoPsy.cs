/*
 * Turns the records loaded and checked by ControlRIM into fixed-width anonymised export files and
 * semicolon-separated error summaries, in two parallel pipelines. AnonymiserRPS leads to rps.rpsa,
 * a correspondence table, rps.ctls and Ctls.xml. AnonymiserRPA leads to rpa.r3a, rpa.ctla and the
 * CTLA XML file. Each output line joins the strings returned by the public Rec_* field builders in
 * the call order of the Generer_* methods, so field order and width are set there. Generer_RPSA
 * sets the two static counters that two of those builders read back. Both entry points rewrap any
 * failure as PivoineException, while the date and age builders return blank fields instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Data.OleDb;
using Quatevia.Pivoine.DAL;
using Quatevia.PIVOINE.Domaine;
using Quatevia.PIVOINE.COMMON;
using System.Configuration;
using System.Reflection;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// A caller sets the paths, period and FINESS values through the properties, then runs one of
    /// the two public Anonymiser methods. Instance state such as the two log datasets is replaced
    /// on each run.
    /// </summary>
    public class AnoPsy
    {
        /// <summary>
        /// Pour l'id sejour
        /// </summary>
        private static int noSejour;
        /// <summary>
        /// Sequence number within the current sejour. Generer_RPSA resets it to 0 on each new NoSej
        /// and it is written as three digits. Being static, like noSejour, it is shared by every
        /// AnoPsy instance in the process.
        /// </summary>
        private static int noSequence;

        /// <summary>
        /// Lists the three error categories in the same order as the TYPE_ERR rows that the log
        /// methods add: identification, variable, morbidity.
        /// </summary>
        public enum TypeErreur { Identification = 0, Variable = 1, Morbidite = 2 };

        private OleDbConnection _maConnexion;

        /// <summary>
        /// Backing fields for the string properties below. None is validated: they are concatenated
        /// into paths or formatted into lines exactly as set, and a null value shows up as empty
        /// text.
        /// </summary>
        private string ficrim;
        private string cnxstr;
        private string refdir;
        private string outputdir;
        private string logfilectl;
        private string logfilectla;
        private string trimestre;
        private string annee;
        private string finessej;
        private string finessgeo;

        /// <summary>
        /// Datasets rebuilt by Generer_CTLA_Log and Generer_CTLS_Log and readable afterwards
        /// through CtlaLog and CtlsLog. Each run assigns a new instance, so earlier contents are
        /// not merged.
        /// </summary>
        private dsCtla _CtlaLog;
        private dsCtls _CtlsLog;



        /// <summary>
        /// Working directory prefix for the two XML logs, settable only through RepTrav. Left null
        /// it concatenates as an empty string, so the log paths then start directly with the
        /// REP_FICHIERS setting.
        /// </summary>
        private string _repTrav;

        /// <summary>
        /// Only FileToProcess and ConnectionString start as empty strings. Every other path and
        /// identifier stays null until set, and prints as nothing where it is formatted or
        /// concatenated.
        /// </summary>
        public AnoPsy()
        {
            this.FileToProcess = String.Empty;
            this.ConnectionString = String.Empty;
        }

        #region parametres
        public dsCtla CtlaLog
        {
            set { this._CtlaLog = value; }
            get { return this._CtlaLog; }

        }
        public dsCtls CtlsLog
        {
            set { this._CtlsLog = value; }
            get { return this._CtlsLog; }
        }


        /// <summary>
        /// Trimestre, Annee and the two FINESS values are copied verbatim into the first four
        /// fields of every rps.ctls and rpa.ctla line.
        /// </summary>
        public string Trimestre
        {
            set { this.trimestre = value; }
            get { return this.trimestre; }
        }

        public string Annee
        {
            set { this.annee = value; }
            get { return this.annee; }
        }

        public string FINESS_EJ
        {
            set { this.finessej = value; }
            get { return this.finessej; }
        }

        public string FINESS_GEO
        {
            set { this.finessgeo = value; }
            get { return this.finessgeo; }
        }
        public string LogFileCTL
        {
            set
            {
                this.logfilectl = value;
            }
            get
            {
                return this.logfilectl;
            }
        }

        public string LogFileCTLA
        {
            set
            {
                this.logfilectla = value;
            }
            get
            {
                return this.logfilectla;
            }
        }

        /// <summary>
        /// Target directory for rps.rpsa, rps.ctls, rpa.r3a and rpa.ctla. It is created when
        /// missing and joined to the file names with a literal backslash.
        /// </summary>
        public string OutputDir
        {
            set
            {
                this.outputdir = value;
            }
            get
            {
                return this.outputdir;
            }
        }

        /// <summary>
        /// Directory holding the fix and var .fmt descriptions handed to ControlRIM, and the
        /// codegeog.tab table used when transcoding postal codes.
        /// </summary>
        public string ReferenceDir
        {
            set
            {
                this.refdir = value;
            }
            get
            {
                return this.refdir;
            }
        }

        public string FileToProcess
        {
            set
            {
                this.ficrim = value;
            }
            get
            {
                return this.ficrim;
            }
        }

        /// <summary>
        /// Passed to ControlRIM and to the BDLib instance in Init_DB_R3A. The GestionBase field
        /// does not receive it anywhere in this class.
        /// </summary>
        public string ConnectionString
        {
            set
            {
                this.cnxstr = value;
            }
            get
            {
                return this.cnxstr;
            }
        }
        /// <summary>
        /// Write-only property; its value serves only as the prefix of the Ctls.xml and CTLA XML
        /// paths.
        /// </summary>
        public string RepTrav
        {
            set { this._repTrav = value; }
        }
        #endregion

        #region méthodes


        /// <summary>
        /// Database gateway for every Requete statement in this class. Its callers treat a false
        /// return from Delete, Insertion, Update or CreationNouvelleTable as failure and throw with
        /// a message naming the step.
        /// </summary>
        private GestionBase _base = new GestionBase();

        //méthodes privées pour compacter la base access
        private void CompactAccessDB(string CnxStr)
        {
            try
            {
                // Only the DataSource part of the connection string is used. The connection is
                // never opened here; Jet compacts the file into a temporary copy that then
                // replaces the original.
                OleDbConnection oToCompact = new OleDbConnection(CnxStr);
                string strFnfToCompact = oToCompact.DataSource;
                // TempFileCollection supplies the base path for the temporary ~tt.mdb. Registering
                // it with keepFile false lets oTempFiles.Delete remove it if it is still there.
                System.CodeDom.Compiler.TempFileCollection oTempFiles = new System.CodeDom.Compiler.TempFileCollection();
                oTempFiles.AddFile(oTempFiles.BasePath + "~tt.mdb", false);
                object[] oPara = {"Provider=Microsoft.Jet.OLEDB.4.0"
                        + ";Data Source=" + strFnfToCompact
                        + ";Jet OLEDB:Engine Type=5",

                "Provider=Microsoft.Jet.OLEDB.4.0"
                        + ";Data Source=" + oTempFiles.BasePath + "~tt.mdb"
                        + ";Jet OLEDB:Engine Type=5"};

                // JRO is reached by late binding through its ProgID, so no interop reference is
                // compiled in. CompactDatabase receives the source and destination connection
                // strings in that order.
                object oJetEngine = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine"));
                oJetEngine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod,
                    null, oJetEngine, oPara);

                // The original file is deleted only after compaction returned. If Delete or Move
                // throws, the compacted copy stays at the temporary path, because the cleanup
                // calls below are skipped.
                System.IO.File.Delete(strFnfToCompact);
                System.IO.File.Move(oTempFiles.BasePath + "~tt.mdb", strFnfToCompact);
                // The COM object is released explicitly rather than left for finalisation.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oJetEngine);
                oJetEngine = null;
                oTempFiles.Delete();
                oToCompact.Close();
                oToCompact.Dispose();
            }
            catch (Exception e)
            {
                throw new PivoineException(e.Message, e, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        //méthodes privées de calcul d'ID séjour
        private string CalcIDSej(string IPP, DateTime DateRef)
        {
            // Keeps the first five characters of Utils.calcidsej's result. A shorter result makes
            // Substring throw ArgumentOutOfRangeException, which is rethrown as PivoineException
            // carrying this method's name.
            try
            {
                return Utils.calcidsej(IPP, DateRef).Substring(0, 5);
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Delegates to CodeGeo.CodePost2CodeGeo with the already padded postal code and the
        /// reference file path. The returned code is appended to the record unchanged, so its width
        /// is whatever that method returns.
        /// </summary>
        private string Transcod_CP(string FicRefCodeGeo, string CodePostal)
        {
            try
            {
                CodeGeo oCodGeo = new CodeGeo();
                return oCodGeo.CodePost2CodeGeo(CodePostal, FicRefCodeGeo);
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// Lists the RPSA field builders in the order Generer_RPSA appends their results.
        /// Generer_RPSA calls the builders directly, so changing the order in one place does not
        /// change it in the other.
        /// </summary>
        private string[] RPSA_AnonymiserFunction =
            { "Rec_RPSA_entete_RPSA",
            "Rec_RIM_IPP_Crypto",
            "Rec_RPSA_IDSejour",
            "Rec_RPSA_Ages",
            "Rec_RIM_Sexe",
            "Rec_RIM_CodeGeo",
            "Rec_RIM_NaturePEC",
            "Rec_RPSA_NoSejour",
            "Rec_RPSA_InfoMvt",
            "Rec_RPSA_NoSequence",
            "Rec_RPSA_DelaiDebSeqDatEnt",
            "Rec_RPSA_IndPremSeq",
            "Rec_RPSA_IndDerSeq",
            "Rec_RPSA_MoisAnFinSeq",
            "Rec_RPSA_NbjSeq",
            "Rec_RPSA_NbjPres",
            "Rec_RPSA_DemJPres",
            "Rec_RPSA_NbJIsoTher",
            "Rec_RPSA_AVQ",
            "Rec_RPSA_IndAccThera",
            "Rec_RIM_DP",
            "Rec_RPSA_NbDiag",
            "Rec_RIM_LstDiag" };

        /// <summary>
        /// Same listing for R3A records, matching the order of the Append calls in Generer_R3A.
        /// </summary>
        private string[] R3A_AnonymiserFunction =
            {"Rec_R3A_entete_R3A",
            "Rec_RIM_IPP_Crypto",
            "Rec_R3A_IDSejour",
            "Rec_R3A_Ages",
            "Rec_RIM_Sexe",
            "Rec_RIM_CodeGeo",
            "Rec_RIM_NaturePEC",
            "Rec_R3A_NoSect",
            "Rec_R3A_NoOrdre",
            "Rec_R3A_MoisAnDatAct",
            "Rec_R3A_AutInfo",
            "Rec_RIM_DP",
            "Rec_R3A_NbDiag",
            "Rec_RIM_LstDiag" };

        /// <summary>
        /// Prepares the database before the RPSA pass: one delete, then the TABCOR table, then the
        /// index statements, with the table created before them. The first false return stops the
        /// chain, and the exception is rewrapped with this method's name.
        /// </summary>
        private void Init_DB_RPSA()
        {
            try
            {
                if (!_base.Delete(Requete.DELETE_VAR_NOBSISNULL))
                    throw new Exception("Erreur delete var nobs is null");
                if (!_base.CreationNouvelleTable(Requete.CREATE_TABLE_TABCOR))
                    throw new Exception("Erreur création table tabcor");
                if (!_base.CreationNouvelleTable(Requete.CREATE_INDEX_RPSNOSEJ))
                    throw new Exception("Erreur création index rpsnosej");
                if (!_base.CreationNouvelleTable(Requete.CREATE_INDEX_RPSNOBS))
                    throw new Exception("Erreur création index rpsnobs");
                if (!_base.CreationNouvelleTable(Requete.CREATE_INDEX_VARNOBS))
                    throw new Exception("Erreur création index varnobs");
                if (!_base.CreationNouvelleTable(Requete.CREATE_INDEX_VARNOSEQ))
                    throw new Exception("Erreur création index varnoseq");
                if (!_base.CreationNouvelleTable(Requete.CREATE_INDEX_TABCORNOBS))
                    throw new Exception("Erreur création index tabcornobs");
                if (!_base.CreationNouvelleTable(Requete.CREATE_INDEX_TABCORNOSEJ))
                    throw new Exception("Erreur création index tabcornosej");
                if (!_base.CreationNouvelleTable(Requete.CREATE_INDEX_TABCORNOSEJNOSEQ))
                    throw new Exception("Erreur création index tabcornosejnoseq");
                if (!_base.CreationNouvelleTable(Requete.CREATE_INDEX_TABCORNOSEQ))
                    throw new Exception("Erreur création index tabcornoseq");

            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

        }

        private void Generer_RPSA()
        {
            // Any previous rps.rpsa is removed and the file recreated. File.Delete is silent when
            // the file is missing but throws when OutputDir does not exist, which is why
            // CreerFicAnonymesRPS creates the directory first.
            System.IO.File.Delete(this.OutputDir + "\\rps.rpsa");
            // Encoding.Default writes with the host's active code page, so how accented text is
            // encoded depends on the machine running the export.
            StreamWriter logRPSA = new StreamWriter(this.OutputDir + "\\rps.rpsa", false, System.Text.Encoding.Default);
            StringBuilder strLine = new StringBuilder();
            strLine.EnsureCapacity(1024);

            try
            {
                PivoineManager.trace("debut selection rps en base et mapping");
                Init_DB_RPSA();
                TransformType tf = new TransformType();
                // The whole RPS selection is loaded into memory as a list before any line is
                // written.
                List<RPS> lstRPS = tf.TransformIListEnListRPS(_base.Selection(Requete.SELECT_RPS));
                PivoineManager.trace("fin sélection rps en base et mapping");
                // Counters restart at zero on each run. The first record starts sejour 1, except
                // when its NoSej is an empty string: that compares equal to strCurNoSej, so the
                // record keeps sejour number 0.
                noSejour = noSequence = 0;
                string strCurNoSej = string.Empty;
                Type myType = this.GetType();
                int i = 0;
                PivoineManager.trace("debut traitement par objet anonymisation");
                List<object> lstTabCor = new List<object>();
                foreach (RPS obj in lstRPS)
                {
                    i++;
                    // Consecutive records with the same NoSej share one sejour number and get
                    // sequence numbers 1, 2, 3 and so on. For NoSej values A, A, B the pairs are
                    // (1,1), (1,2), (2,1). A NoSej that reappears after a different one gets a new
                    // sejour number, so each sejour's records must arrive together.
                    if (string.Compare(obj.NoSej, strCurNoSej) != 0)
                    {
                        noSejour++;
                        // The limits follow the output widths, six digits for the sejour number
                        // and three for the sequence. Exceeding either aborts the whole file.
                        if (noSejour > 999999)
                        {
                            throw new Exception("Nombre de séjours trop élevé : " + noSejour.ToString());
                        }
                        noSequence = 0;
                        strCurNoSej = obj.NoSej;
                    }
                    noSequence++;
                    if (noSequence > 999)
                    {
                        throw new Exception("Nombre de séquences trop élevé pour un même séjour (plus de 999) : N° de séjour = " + strCurNoSej);
                    }
                    // One correspondence row per record: NoBs, NoSej, sejour number, sequence
                    // number, entry date and exit date. Generer_CTLS later joins its error list
                    // against this table.
                    object[] dataItem = { obj.NoBs,
                                          obj.NoSej,
                                          noSejour,
                                          noSequence,
                                          obj.DatEntSej,
                                          obj.DatSor 
                                        };
                    lstTabCor.Add( dataItem );

                    PivoineManager.trace("debut entete rpsa");
                    // The order of these calls fixes the field order of the output line.
                    // Rec_RPSA_NoSejour and Rec_RPSA_NoSequence read the static counters updated
                    // just above for this record.
                    strLine.Append(Rec_RPSA_entete_RPSA(obj));
                    PivoineManager.trace("fin entete rpsa");
                    PivoineManager.trace("debut crypto ipp");
                    strLine.Append(Rec_RIM_IPP_CryptoRPS(obj));
                    PivoineManager.trace("fin crypto ipp");
                    PivoineManager.trace("debut id sejour");
                    strLine.Append(Rec_RPSA_IDSejour(obj));
                    PivoineManager.trace("fin id sejour");
                    PivoineManager.trace("debut age");
                    strLine.Append(Rec_RPSA_Ages(obj));
                    PivoineManager.trace("fin age");
                    PivoineManager.trace("debut sexe");
                    strLine.Append(Rec_RIM_SexeRPS(obj));
                    PivoineManager.trace("fin sexe");
                    PivoineManager.trace("debut code geo");
                    strLine.Append(Rec_RIM_CodeGeoRPS(obj));
                    PivoineManager.trace("fin code geo");
                    PivoineManager.trace("debut nature pec");
                    strLine.Append(Rec_RIM_NaturePEC(obj));
                    PivoineManager.trace("fin nature pec");
                    PivoineManager.trace("debut nosej");
                    // Reads the static counter as set in this iteration. Called outside this loop,
                    // it returns whatever value the last run left behind.
                    strLine.Append(Rec_RPSA_NoSejour());
                    PivoineManager.trace("fin nosej");
                    PivoineManager.trace("debut infomvt");
                    strLine.Append(Rec_RPSA_InfoMvt(obj));
                    PivoineManager.trace("fin infomvt");
                    PivoineManager.trace("debut nosequence");
                    strLine.Append(Rec_RPSA_NoSequence());
                    PivoineManager.trace("fin nosequence");
                    PivoineManager.trace("debut delaidebseqdatent");
                    strLine.Append(Rec_RPSA_DelaiDebSeqDatEnt(obj));
                    PivoineManager.trace("fin delaidebseqdatent");
                    PivoineManager.trace("debut indpremseq");
                    strLine.Append(Rec_RPSA_IndPremSeq(obj));
                    PivoineManager.trace("fin indpremseq");
                    PivoineManager.trace("debut indderseq");
                    strLine.Append(Rec_RPSA_IndDerSeq(obj));
                    PivoineManager.trace("fin indderseq");
                    PivoineManager.trace("debut moisanfinseq");
                    strLine.Append(Rec_RPSA_MoisAnFinSeq(obj));
                    PivoineManager.trace("fin moisanfinseq");
                    PivoineManager.trace("debut nbjseq");
                    strLine.Append(Rec_RPSA_NbjSeq(obj));
                    PivoineManager.trace("fin nbjseq");
                    PivoineManager.trace("debut nbjpres");
                    strLine.Append(Rec_RPSA_NbjPres(obj));
                    PivoineManager.trace("fin nbjpres");
                    PivoineManager.trace("debut demjpres");
                    strLine.Append(Rec_RPSA_DemJPres(obj));
                    PivoineManager.trace("fin demjpres");
                    PivoineManager.trace("debut nbjisother");
                    strLine.Append(Rec_RPSA_NbJIsoTher(obj));
                    PivoineManager.trace("fin nbjisother");
                    PivoineManager.trace("debut avq");
                    strLine.Append(Rec_RPSA_AVQ(obj));
                    PivoineManager.trace("fin avq");
                    PivoineManager.trace("debut indaccthera");
                    strLine.Append(Rec_RPSA_IndAccThera(obj));
                    PivoineManager.trace("fin indaccthera");
                    PivoineManager.trace("debut dp");
                    strLine.Append(Rec_RIM_DP(obj));
                    PivoineManager.trace("fin dp");
                    PivoineManager.trace("debut nbdiag");
                    strLine.Append(Rec_RPSA_NbDiag(obj));
                    PivoineManager.trace("fin nbdiag");
                    PivoineManager.trace("debut lstdiag");
                    strLine.Append(Rec_RIM_LstDiag(obj));
                    PivoineManager.trace("fin lstdiag");
                    // Each record becomes one line with no separator between fields. The builder
                    // is then emptied so the next record starts from zero length.
                    logRPSA.WriteLine(strLine.ToString());
                    strLine.Remove(0, strLine.Length);

                }
                PivoineManager.trace("fin traitement par objet anonymisation");
                PivoineManager.trace("debut insertion tabcor");
                // The six Format entries follow the six values of each dataItem, in the same order
                // and with matching types, so the two must be changed together.
                List<Format> lstFormat = new List<Format>();
                lstFormat.Add(new Format("NOBS", 0, DbType.Int32, true));
                lstFormat.Add(new Format("NOSEJ", 0, DbType.String, true));
                lstFormat.Add(new Format("NOSEQSEJ", 0, DbType.Int32, true));
                lstFormat.Add(new Format("NOSEQ", 0, DbType.Int32, true));
                lstFormat.Add(new Format("DATENTSEJ", 0, DbType.DateTime, true));
                lstFormat.Add(new Format("DATEFINSEJ", 0, DbType.DateTime, true));

                // The correspondence rows are inserted in a single call after the loop. A failure
                // in any record therefore leaves no rows from this run in TABCOR.
                if (!_base.Insertion(Requete.INSERTION_TABCOR, lstTabCor, lstFormat))
                {
                    throw new Exception("Problème insertion tabcor");
                }
                PivoineManager.trace("fin insertion tabcor");
               
            }
            catch (Exception ex)
            {
                // Any failure, including the two counter limits, is rewrapped under the label for
                // RPSA creation. The finally block still closes the partly written file, which
                // stays on disk.
                throw new PivoineException(ex.Message, ex, "Création du fichier RPSA");
            }
            finally
            {
                logRPSA.Close();
                strLine = null;
            }
        }


        /// <summary>
        /// Builds error tables in the database, then writes rps.ctls with one line per sejour and
        /// sequence that has errors. The statements run strictly in sequence, several of them
        /// through _base.Delete, and every call treats a false return as fatal.
        /// </summary>
        private void Generer_CTLS()
        {
            System.IO.File.Delete(this.OutputDir + "\\rps.ctls");
            StreamWriter logCTLS = new StreamWriter(this.OutputDir + "\\rps.ctls", false, System.Text.Encoding.Default);
            StringBuilder strLine = new StringBuilder();
            strLine.EnsureCapacity(200);

            try
            {

                //supprimer les erreurs et variables non associées à un rps
                if (!_base.Delete(Requete.DELETE_ERR_WHERE_RPS_ISNULL))
                {
                    throw new Exception("Problème delete err where rps is null");
                }
                if (!_base.Delete(Requete.DELETE_VARERR_WHERE_RPS_ISNULL))
                {
                    throw new Exception("Problème delete varerr where rps is null");
                }

                //génération table err_100
                if (!_base.Delete(Requete.CREATE_TABLE_ERR_100))
                {
                    throw new Exception("Problème création table err 100");
                }
                //création d'index 
                if (!_base.Delete(Requete.CREATE_INDEX_IDX_RPS_IPP))
                {
                    throw new Exception("Problème création index idx_rps_ipp");
                }
                if (!_base.Delete(Requete.CREATE_INDEX_IDX_RPS_DATNAISS))
                {
                    throw new Exception("Problème création index idx_rps_datnaiss");
                }
                if (!_base.Delete(Requete.CREATE_INDEX_IDX_RPS_DATENTSEJ))
                {
                    throw new Exception("Problème création index idx_rps_datentsej");
                }
                if (!_base.Delete(Requete.CREATE_INDEX_IDX_RPS_DATDEBSEQ))
                {
                    throw new Exception("Problème création index idx_rps_datdebseq");
                }
                if (!_base.Delete(Requete.CREATE_INDEX_IDX_RPS_DATFINSEQ))
                {
                    throw new Exception("Problème création index idx_rps_datfinseq");
                }


                // ERR_100 exists only between its creation above and the drop below; ERR101
                // follows the same create, insert, drop pattern.
                if (!_base.Insertion(Requete.INSERT_ERR_100))
                {
                    throw new Exception("Problème insertion table ERR_100");
                }
                if (!_base.Insertion(Requete.INSERT_ERR_NOSEJ_SUP1))
                {
                    throw new Exception("Problème insertion table ERR NOSEJ SUP 1");
                }

                if (!_base.Delete(Requete.DROP_ERR_100))
                {
                    throw new Exception("Problème drop err 100");
                }

                if(!_base.Delete(Requete.CREATION_TABLE_ERR101))
                {
                    throw new Exception("Problème création err 101");
                }
                if(!_base.Insertion(Requete.INSERT_ERR101_IP_NOTNULL))
                {
                    throw new Exception("Problème insertion err101 ipp not null");
                }
                if(!_base.Delete(Requete.DROP_ERR_101))
                {
                    throw new Exception("Problème drop err 101");
                }
                // Five further insertions run one after another. The first failure stops the chain
                // and leaves the rows from earlier inserts in place.
                if (!_base.Insertion(Requete.INSERT_ERR_DATDEBSEQ_INF_DATENTSEJ))
                {
                    throw new Exception("Problème insertion err datedebseq inf datentsej");
                }
                if (!_base.Insertion(Requete.INSERT_ERR_DATDEBSEQ_SUP_DATSOR))
                {
                    throw new Exception("Problème insertion err datedebseq sup datsor");
                }
                if (!_base.Insertion(Requete.INSERT_ERR_DATFINSEQ_INF_DATENTSEJ))
                {
                    throw new Exception("Problème insertion err datefinseq sup datentsej");
                }
                if (!_base.Insertion(Requete.INSERT_ERR_DATFINSEQ_SUP_DATSOR))
                {
                    throw new Exception("Problème insertion err datefinseq sup datesor");
                }
                if (!_base.Insertion(Requete.INSERT_ERR_DATFINSEQ_INF_DATDEBSEQ))
                {
                    throw new Exception("Problème insertion err datefinseq inf datedebseq");
                }

                //Création table lsterr
                if(!_base.CreationNouvelleTable(Requete.CREATION_TABLE_LSTERR))
                {
                    throw new Exception("Problème création table LST_ERR");
                }
                if(!_base.CreationNouvelleTable(Requete.CREATION_INDEX_ERR_NOBS))
                {
                    throw new Exception("Problème création index errnobs");
                }
                if(!_base.CreationNouvelleTable(Requete.CREATION_INDEX_ERRCOD))
                {
                    throw new Exception("Problème création index errcod");
                }


                // LST_ERR is filled only after its table and both indexes exist.
                if (!_base.Insertion(Requete.INSERT_LST_ERR))
                {
                    throw new Exception("Problème insertion lst_err");
                }

                // obj[0] and obj[1] are padded to 6 and 3 digits, the widths of the sejour and
                // sequence numbers in rps.rpsa, so 12 and 3 give the key 000012;003. Rows with the
                // same key must arrive together to land in one line.
                List<List<object>> data = _base.Selection(Requete.SELECT_LSTERR_INNER_TABCOR);
                string noseq = string.Empty;
                int noerreur = 0;
                string nosej;
                foreach (List<object> obj in data)
                {
                    nosej = obj[0].ToString().PadLeft(6, '0') + ";" + obj[1].ToString().PadLeft(3, '0');

                    // A key change flushes the group collected so far. noerreur is zero on the
                    // first row, so nothing is written before the first group is complete.
                    if (string.Compare(nosej, noseq) != 0)
                    {
                        if (noerreur > 0)
                        {
                            // Line layout:
                            // FINESS_EJ;FINESS_GEO;Trimestre;Annee;sejour;sequence;count;codes.
                            // The key supplies two fields through its embedded semicolon, and the
                            // Substring cuts the trailing semicolon of the code list.
                            logCTLS.WriteLine("{0};{1};{2};{3};{4};{5};{6}",
                                                FINESS_EJ, FINESS_GEO,
                                                Trimestre, Annee, noseq, noerreur, strLine.ToString().Substring(0, strLine.Length - 1));
                        }
                        noerreur = 0;
                        noseq = nosej;
                        strLine.Remove(0, strLine.Length);
                    }

                    noerreur++;

                    // A code containing a comma loses the comma and the one character after it, so
                    // 4,1 is written as 4 and 10,1 as 10. Codes without a comma are kept whole,
                    // and each is followed by a semicolon.
                    if(obj[2].ToString().IndexOf(',')!=-1) 
                    {
                        strLine.Append(obj[2].ToString().Remove(obj[2].ToString().IndexOf(','),2) + ";");
                    }
                    else
                    {
                        strLine.Append(obj[2].ToString() + ";");
                    }
                }
                // The drop and the TABCOR update run after all rows are in memory, so they do not
                // change what is written. The last group is written only after them, so a failure
                // here leaves rps.ctls without its final line.
                if (!_base.Delete(Requete.DROP_LSTERR))
                {
                    throw new Exception("Problème drop lsterr");
                }
                if (!_base.Update(Requete.UPDATE_TABCOR_TRIM_NOSEJ))
                {
                    throw new Exception("Problème update tabcor trim nosej");
                }
                // Writes the last group, which the loop never flushes itself. An empty selection
                // leaves strLine empty, so rps.ctls stays an empty file.
                if (strLine.Length > 0)
                {
                    logCTLS.WriteLine("{0};{1};{2};{3};{4};{5};{6}",
                                         FINESS_EJ, FINESS_GEO,
                                        Trimestre, Annee, noseq, noerreur, strLine.ToString().Substring(0, strLine.Length - 1));

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The writer is closed on every path, so rps.ctls exists even after a failure,
                // possibly with only part of its lines.
                logCTLS.Close();
                strLine.Remove(0, strLine.Length);
                strLine = null;
            }

        }

        /// <summary>
        /// Rebuilds CtlsLog from SELECT_ERREUR_CTLS and writes it as XML without a schema. Each row
        /// gives the sejour number, error code and sequence number at indexes 0, 1 and 2. The code
        /// selects a label and one of three categories, and the per-category counts end up in the
        /// TYPE_ERR rows.
        /// </summary>
        private void Generer_CTLS_Log()
        {
            string file_name = string.Empty;
            try
            {
                List<List<object>> data = _base.Selection(Requete.SELECT_ERREUR_CTLS);
                this._CtlsLog = new dsCtls();

                // The three category rows are created now but added to the table only after the
                // loop, once their NbTotal is known.
                dsCtls.TYPE_ERRRow row1 = _CtlsLog.TYPE_ERR.NewTYPE_ERRRow();
                row1.Libelle = Message.TYPE_ERR_IDENT;
                row1.Numero = Message.NUM_TYPE_ERR_IDENT;
                dsCtls.TYPE_ERRRow row2 = _CtlsLog.TYPE_ERR.NewTYPE_ERRRow();
                row2.Libelle = Message.TYPE_ERR_VAR;
                row2.Numero = Message.NUM_TYPE_ERR_VAR;
                dsCtls.TYPE_ERRRow row3 = _CtlsLog.TYPE_ERR.NewTYPE_ERRRow();
                row3.Libelle = Message.TYPE_ERR_MOR;
                row3.Numero = Message.NUM_TYPE_ERR_MOR;


                int nbIdent = 0;
                int nbVar = 0;
                int nbMor = 0;
                foreach (List<object> obj in data)
                {
                    dsCtls.ERREURRow elt = _CtlsLog.ERREUR.NewERREURRow();
                    // The stored CodeErreur shows the comma as a dot, but the switch tests the raw
                    // text with its comma, so a code read as 4.1 would reach the default case.
                    string codeErr = obj[1].ToString();
                    elt.NumSejour = obj[0].ToString();
                    elt.NumSequence = obj[2].ToString();
                    elt.CodeErreur = codeErr.Replace(",", ".");
                    // Codes 4 to 7 count as identification, 8 to 22 as variable and 23 to 32 as
                    // morbidity. A code with no case is neither added to ERREUR nor counted, so
                    // the totals cover only the listed codes.
                    switch (codeErr)
                    {
                        case "4":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                            elt.Libelle = Message.ERREUR_4_0;
                            nbIdent++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "4,1":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                            elt.Libelle = Message.ERREUR_4_1;
                            nbIdent++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "5":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                            elt.Libelle = Message.ERREUR_5_0;
                            nbIdent++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "5,1":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                            elt.Libelle = Message.ERREUR_5_1;
                            nbIdent++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "6":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                            elt.Libelle = Message.ERREUR_6_0;
                            nbIdent++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "6,1":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                            elt.Libelle = Message.ERREUR_6_1;
                            nbIdent++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "7":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                            elt.Libelle = Message.ERREUR_7_0;
                            nbIdent++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "8":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_8_0;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "8,1":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_8_1;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "8,2":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERR_RPA_8_2;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "9":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_9_0;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "9,1":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_9_1;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "10":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_10_0;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "10,1":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_10_1;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "11":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_11_0;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "11,1":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_11_1;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "12":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_12_0;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "12,1":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_12_1;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "13":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_13_0;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "13,1":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_13_1;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "14":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_14_0;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "15":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_15_0;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "16":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_16;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "17":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_17;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "18":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_18_0;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "18,1":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_18_1;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "19":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_19_0;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "19,1":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_19_1;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "20":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_20;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "21":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_21;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "22":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                            elt.Libelle = Message.ERREUR_22;
                            nbVar++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "23":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                            elt.Libelle = Message.ERREUR_23;
                            nbMor++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "24":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                            elt.Libelle = Message.ERREUR_24;
                            nbMor++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "25":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                            elt.Libelle = Message.ERREUR_25;
                            nbMor++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "26":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                            elt.Libelle = Message.ERREUR_26;
                            nbMor++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "27":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                            elt.Libelle = Message.ERREUR_27;
                            nbMor++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "28":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                            elt.Libelle = Message.ERREUR_28;
                            nbMor++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "29":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                            elt.Libelle = Message.ERREUR_29;
                            nbMor++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "30":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                            elt.Libelle = Message.ERREUR_30;
                            nbMor++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "31":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                            elt.Libelle = Message.ERREUR_31;
                            nbMor++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        case "32":
                            elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                            elt.Libelle = Message.ERREUR_32;
                            nbMor++; _CtlsLog.ERREUR.Rows.Add(elt);
                            break;
                        default:
                            break;
                    }
                }
                // Totals are stored as text, and the rows go in as identification, variable,
                // morbidity, the order of the TypeErreur values.
                row1.NbTotal = nbIdent.ToString();
                row2.NbTotal = nbVar.ToString();
                row3.NbTotal = nbMor.ToString();
                _CtlsLog.TYPE_ERR.Rows.Add(row1); _CtlsLog.TYPE_ERR.Rows.Add(row2); _CtlsLog.TYPE_ERR.Rows.Add(row3);
                // The path is RepTrav, then the REP_FICHIERS setting, then Ctls.xml, with no
                // separator added, so any directory separators must already be in those values. A
                // missing setting contributes nothing to the path.
                _CtlsLog.WriteXml(this._repTrav + ConfigurationSettings.AppSettings["REP_FICHIERS"] + "Ctls.xml", XmlWriteMode.IgnoreSchema);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Création des fichiers anonymisés
        /// </summary>
        private void CreerFicAnonymesRPS()
        {
            try
            {
                // The directory must exist before the generators delete and recreate their files
                // inside it.
                if (!Directory.Exists(this.OutputDir))
                    Directory.CreateDirectory(this.OutputDir);            

                PivoineManager.trace("debut génération rpsa");
                // Order matters: Generer_RPSA fills the TABCOR rows that Generer_CTLS joins
                // against, and the XML log is built last. A failure stops the remaining steps.
                Generer_RPSA();
                PivoineManager.trace("fin génération rpsa");
                PivoineManager.trace("debut génération ctls");
                Generer_CTLS();
                PivoineManager.trace("fin génération ctls");
                PivoineManager.trace("debut génération ctlslog");
                Generer_CTLS_Log();
                PivoineManager.trace("fin génération ctlslog");

            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Création des fichiers anonymes de RPS");

            }
            finally
            {


            }
        }

        /// <summary>
        /// Works on the Access base through its own BDLib connection built from ConnectionString,
        /// not through the GestionBase field.
        /// </summary>
        private void Init_DB_R3A()
        {
            try
            {
                //bd access
                QUATEVIA.API.PP.UTILS.BD.BDLib bdMco = new QUATEVIA.API.PP.UTILS.BD.BDLib(this.ConnectionString);
                // Orphan error rows, whose NOBS has no RIM_FIX row, are found with a LEFT JOIN and
                // an IS NULL test and removed from both error tables.
                bdMco.doREQ_ACT("DELETE FROM RIM_FIX_ERR WHERE NOBS IN (SELECT RIM_FIX_ERR.NOBS FROM RIM_FIX_ERR LEFT JOIN RIM_FIX ON RIM_FIX_ERR.NOBS = RIM_FIX.NOBS WHERE (RIM_FIX.NOBS IS NULL))");
                bdMco.doREQ_ACT("DELETE FROM RIM_VAR_ERR WHERE NOBS IN (SELECT RIM_VAR_ERR.NOBS FROM RIM_VAR_ERR LEFT JOIN RIM_FIX ON RIM_VAR_ERR.NOBS = RIM_FIX.NOBS WHERE (RIM_FIX.NOBS IS NULL))");

                //update des variables à null 
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET FINESSJUR=STRING$(9,' ') WHERE FINESSJUR IS NULL");
                // STRING$(n,' ') is Jet SQL for n spaces. Each null column receives blanks of a
                // fixed width, for example 9 for the FINESS values and 20 for IPP, the same widths
                // the field builders pad those values to.
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET FINESSGEO=STRING$(9,' ') WHERE FINESSGEO IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET NOFORMAT=STRING$(3,' ') WHERE NOFORMAT IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET IPP=STRING$(20,' ') WHERE IPP IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET DATNAISS=STRING$(8,' ') WHERE DATNAISS IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET SEXE=STRING$(1,' ') WHERE SEXE IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET CODPOST=STRING$(5,' ') WHERE CODPOST IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET NATPEC=STRING$(2,' ') WHERE NATPEC IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET NOUM=STRING$(4,' ') WHERE NOUM IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET NOSECTEUR=STRING$(5,' ') WHERE NOSECTEUR IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET DATACT=STRING$(8,' ') WHERE DATACT IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET NATURACT=STRING$(1,' ') WHERE NATURACT IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET LIEUACT=STRING$(3,' ') WHERE LIEUACT IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET CATPROFINT=STRING$(1,' ') WHERE CATPROFINT IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET NBINTERV=STRING$(1,' ') WHERE NBINTERV IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET INACTIVLIB=STRING$(1,' ') WHERE INACTIVLIB IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET DP=STRING$(8,' ') WHERE DP IS NULL");
                bdMco.doREQ_ACT("UPDATE RIM_FIX SET NBDIAG=STRING$(1,' ') WHERE NBDIAG IS NULL");

                // After these three statements idx6 exists on RIM_VAR as NOBS ASC, whatever the
                // first CREATE produced.
                bdMco.doREQ_ACT("CREATE INDEX idx6 ON RIM_VAR(NOBS)");
                //on détruit l'index
                bdMco.doREQ_ACT("DROP INDEX idx6 ON RIM_VAR");
                //on recrée l'index
                bdMco.doREQ_ACT("CREATE INDEX idx6 ON RIM_VAR(NOBS ASC)");
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

        }

        private void Generer_R3A()
        {
            // rpa.r3a is recreated on each call in the host's default code page. Unlike the RPS
            // pass, there are no counters or correspondence rows: each RPA record maps to exactly
            // one line.
            System.IO.File.Delete(this.OutputDir + "\\rpa.r3a");
            StreamWriter logR3A = new StreamWriter(this.OutputDir + "\\rpa.r3a", false, System.Text.Encoding.Default);
            StringBuilder strLine = new StringBuilder();
            strLine.EnsureCapacity(200);

            try
            {
                // These indexes are created before the RPA selection and before the per-record VAR
                // queries made by Rec_RIM_LstDiag.
                if (!_base.CreationNouvelleTable(Requete.CREATE_INDEX_RPANOBS))
                    throw new Exception("Erreur création index rpsnobs");
                if (!_base.CreationNouvelleTable(Requete.CREATE_INDEX_VARNOBS))
                    throw new Exception("Erreur création index varnobs");
                if (!_base.CreationNouvelleTable(Requete.CREATE_INDEX_VARNOSEQ))
                    throw new Exception("Erreur création index varnoseq");

                TransformType tf = new TransformType();
                PivoineManager.trace("debut transformation list en rpa");
                // The whole RPA selection is loaded into memory before the first line is written.
                List<RPA> lstRPA = tf.TransformIListEnListRPA(_base.Selection(Requete.SELECT_RPA));
                PivoineManager.trace("fin transformation list en rpa");

                int i = 0;
                PivoineManager.trace("debut parcours ligne à ligne et anonymisation");
                foreach (RPA obj in lstRPA)
                {
                    i++;
                   
                    // Line layout, without separators: header, encrypted IPP, Rec_R3A_IDSejour
                    // value, age at the act, sexe, geographic code, nature, sector, eight-digit
                    // NoBs, month and year of the act, seven characters of act info, DP, diagnosis
                    // count, diagnosis list.
                    strLine.Append(Rec_R3A_entete_R3A(obj));
                    strLine.Append(Rec_RIM_IPP_CryptoRPA(obj));
                    strLine.Append(Rec_R3A_IDSejour(obj));
                    strLine.Append(Rec_R3A_Ages(obj));
                    strLine.Append(Rec_RIM_SexeRPA(obj));
                    strLine.Append(Rec_RIM_CodeGeoRPA(obj));
                    strLine.Append(Rec_RIM_NaturePEC(obj));
                    strLine.Append(Rec_R3A_NoSect(obj));
                    strLine.Append(Rec_R3A_NoOrdre(obj));
                    strLine.Append(Rec_R3A_MoisAnDatAct(obj));
                    strLine.Append(Rec_R3A_AutInfo(obj));
                    strLine.Append(Rec_RIM_DP(obj));
                    strLine.Append(Rec_R3A_NbDiag(obj));
                    strLine.Append(Rec_RIM_LstDiag(obj));
                    logR3A.WriteLine(strLine.ToString());
                    strLine.Remove(0, strLine.Length);                   

                }
                PivoineManager.trace("fin parcours ligne à ligne et anonymisation");
            }
            catch (Exception ex)
            {
                // Any field failure aborts the file under the R3A label, and the finally block
                // closes the partial output.
                throw new PivoineException(ex.Message, ex, "Création du fichier R3A");
            }
            finally
            {
                logR3A.Close();
                strLine.Remove(0, strLine.Length);
                strLine = null;
            }

        }

        private void Generer_CTLA()
        {
            // Same writer setup as the other generators: the old rpa.ctla is removed first and the
            // new one is always closed in finally.
            System.IO.File.Delete(this.OutputDir + "\\rpa.ctla");
            StreamWriter logCTLA = new StreamWriter(this.OutputDir + "\\rpa.ctla", false, System.Text.Encoding.Default);
            StringBuilder strLine = new StringBuilder();
            strLine.EnsureCapacity(200);

            try
            {

                //récupération de toutes les erreurs de fichier dont l'erreur 100
                if (!_base.Insertion(Requete.INSERT_ERR_100_RPA))
                {
                    throw new Exception("Problème insertion err 100");
                }

                // Rows are grouped on obj[0] as delivered, and each change of value writes the
                // previous group. The key is padded to eight digits, the width Rec_R3A_NoOrdre
                // gives NoBs, so 57 becomes 00000057.
                List<List<object>> data = _base.Selection(Requete.SELECT_ERR_RPA);
                string noipp = string.Empty;
                int noerreur = 0;
                foreach (List<object> obj in data)
                {

                    if (string.Compare(obj[0].ToString(), noipp) != 0)
                    {
                        if (noerreur > 0)
                        {
                            // Same layout as rps.ctls, except that the identifier is one
                            // eight-digit field instead of the sejour;sequence pair.
                            logCTLA.WriteLine("{0};{1};{2};{3};{4};{5};{6}",
                                                FINESS_EJ, FINESS_GEO,
                                                Trimestre, Annee, noipp.PadLeft(8, '0'), noerreur, strLine.ToString().Substring(0, strLine.Length - 1));
                        }
                        noerreur = 0;
                        noipp = obj[0].ToString();
                        strLine.Remove(0, strLine.Length);
                    }

                    noerreur++;
                    // Comma codes are shortened exactly as in Generer_CTLS: the comma and the one
                    // character after it are removed.
                    if (obj[1].ToString().IndexOf(',') != -1)
                    {
                        strLine.Append(obj[1].ToString().Remove(obj[1].ToString().IndexOf(','), 2) + ";");
                    }
                    else
                    {
                        strLine.Append(obj[1].ToString() + ";");
                    }
                }
                // Flushes the last group. An empty selection leaves the file empty.
                if (strLine.Length > 0)
                {
                    logCTLA.WriteLine("{0};{1};{2};{3};{4};{5};{6}",
                                         FINESS_EJ, FINESS_GEO,
                                        Trimestre, Annee, noipp.PadLeft(8, '0'), noerreur, strLine.ToString().Substring(0, strLine.Length - 1));

                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                logCTLA.Close();
                strLine.Remove(0, strLine.Length);
                strLine = null;
            }


        }

        /// <summary>
        /// Unlike the CTLS variant it has no try block, so errors go straight to
        /// CreerFicAnonymesR3A, which wraps them. It reruns SELECT_ERR_RPA after Generer_CTLA has
        /// added the error 100 rows, which case 100 below handles.
        /// </summary>
        private void Generer_CTLA_Log()
        {
            string file_name = string.Empty;
            string noipp = string.Empty;

            List<List<object>> data = _base.Selection(Requete.SELECT_ERR_RPA);
            // A fresh dataset replaces any earlier CtlaLog.
            this._CtlaLog = new dsCtla();

            dsCtla.TYPE_ERRRow row1 = _CtlaLog.TYPE_ERR.NewTYPE_ERRRow();
            row1.Libelle = Message.TYPE_ERR_IDENT;
            row1.Numero = Message.NUM_TYPE_ERR_IDENT;
            dsCtla.TYPE_ERRRow row2 = _CtlaLog.TYPE_ERR.NewTYPE_ERRRow();
            // The second category is the act-characteristic type, and its count is kept in nbVar.
            row2.Libelle = Message.TYPE_ERR_CARAC_ACTE;
            row2.Numero = Message.NUM_TYPE_ERR_CARAC_ACTE;
            dsCtla.TYPE_ERRRow row3 = _CtlaLog.TYPE_ERR.NewTYPE_ERRRow();
            row3.Libelle = Message.TYPE_ERR_MOR;
            row3.Numero = Message.NUM_TYPE_ERR_MOR;
            int nbIdent = 0;
            int nbVar = 0;
            int nbMor = 0;
            foreach (List<object> obj in data)
            {
                dsCtla.ERREURRow elt = _CtlaLog.ERREUR.NewERREURRow();
                string codeErr = obj[1].ToString();

                elt.Ipp = obj[0].ToString();
                // One scalar query per error row fetches the act date, formatting obj[0] into
                // SELECT_RPA_DATACT_NOBS.
                object dtact = _base.SelectionScalar(string.Format(Requete.SELECT_RPA_DATACT_NOBS, obj[0]));
                try
                {
                    // The date is shown in the current culture's short format. Only
                    // FormatException falls back to an empty string; a database null
                    // (DBNull.Value) raises InvalidCastException, which stops the method. A plain
                    // null converts to DateTime.MinValue and is printed.
                    elt.DateActe = Convert.ToDateTime(dtact).ToShortDateString();
                }
                catch (FormatException)
                {
                    elt.DateActe = string.Empty;
                }


                elt.CodeErreur = codeErr.Replace(",", ".");
                // Codes 4 to 7,1 are identification and 11 to 16,1 act characteristics. Codes 8 to
                // 10,1, 17 to 19,1 and 100 are morbidity. With no default case, any other code,
                // including one written with a dot, is left out of ERREUR and of the totals.
                switch (codeErr)
                {
                    case "4":
                        elt.Libelle = Message.ERR_RPA_4_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        nbIdent++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "4,1":
                        elt.Libelle = Message.ERR_RPA_4_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        nbIdent++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "5":
                        elt.Libelle = Message.ERR_RPA_5_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        nbIdent++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "5,1":
                        elt.Libelle = Message.ERR_RPA_5_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        nbIdent++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "6":
                        elt.Libelle = Message.ERR_RPA_6_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        nbIdent++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "6,1":
                        elt.Libelle = Message.ERR_RPA_6_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        nbIdent++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "7":
                        elt.Libelle = Message.ERR_RPA_7_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        nbIdent++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "7,1":
                        elt.Libelle = Message.ERR_RPA_7_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        nbIdent++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "8":
                        elt.Libelle = Message.ERR_RPA_8_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        nbMor++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "8,1":
                        elt.Libelle = Message.ERR_RPA_8_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        nbMor++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "8,2":
                        elt.Libelle = Message.ERR_RPA_8_2; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        nbMor++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "9":
                        elt.Libelle = Message.ERR_RPA_9_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        nbMor++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "9,1":
                        elt.Libelle = Message.ERR_RPA_9_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        nbMor++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "10":
                        elt.Libelle = Message.ERR_RPA_10_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        nbMor++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "10,1":
                        elt.Libelle = Message.ERR_RPA_10_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        nbMor++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "11":
                        elt.Libelle = Message.ERR_RPA_11_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        nbVar++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;

                    case "11,1":
                        elt.Libelle = Message.ERR_RPA_11_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        nbVar++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "12":
                        elt.Libelle = Message.ERR_RPA_12_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        nbVar++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "12,1":
                        elt.Libelle = Message.ERR_RPA_12_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        nbVar++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "13":
                        elt.Libelle = Message.ERR_RPA_13_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        nbVar++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "13,1":
                        elt.Libelle = Message.ERR_RPA_13_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        nbVar++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "14":
                        elt.Libelle = Message.ERR_RPA_14_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        nbVar++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "14,1":
                        elt.Libelle = Message.ERR_RPA_14_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        nbVar++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "15":
                        elt.Libelle = Message.ERR_RPA_15_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        nbVar++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "15,1":
                        elt.Libelle = Message.ERR_RPA_15_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        nbVar++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "16":
                        elt.Libelle = Message.ERR_RPA_16_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        nbVar++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "16,1":
                        elt.Libelle = Message.ERR_RPA_16_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        nbVar++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "17":
                        elt.Libelle = Message.ERR_RPA_17_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        nbMor++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "17,1":
                        elt.Libelle = Message.ERR_RPA_17_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        nbMor++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "18":
                        elt.Libelle = Message.ERR_RPA_18_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        nbMor++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "18,1":
                        elt.Libelle = Message.ERR_RPA_18_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        nbMor++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "19":
                        elt.Libelle = Message.ERR_RPA_19_0; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        nbMor++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "19,1":
                        elt.Libelle = Message.ERR_RPA_19_1; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        nbMor++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;
                    case "100":
                        elt.Libelle = Message.ERR_RPA_100; elt.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        nbMor++; _CtlaLog.ERREUR.Rows.Add(elt);
                        break;

                }

            }
            // Totals are stored as text, and the three category rows are added only now, after
            // counting.
            row1.NbTotal = nbIdent.ToString();
            row2.NbTotal = nbVar.ToString();
            row3.NbTotal = nbMor.ToString();
            _CtlaLog.TYPE_ERR.Rows.Add(row1); _CtlaLog.TYPE_ERR.Rows.Add(row2); _CtlaLog.TYPE_ERR.Rows.Add(row3);
            // The file name comes from the CONTROL_SEQUENCE_CTLA setting, appended to RepTrav and
            // REP_FICHIERS without separators.
            _CtlaLog.WriteXml(this._repTrav + ConfigurationSettings.AppSettings["REP_FICHIERS"] + ConfigurationSettings.AppSettings["CONTROL_SEQUENCE_CTLA"], XmlWriteMode.IgnoreSchema);


        }

        /// <summary>
        /// Création des fichiers anonymisés
        /// </summary>
        private void CreerFicAnonymesR3A()
        {
            try
            {
                if (!Directory.Exists(this.OutputDir))
                    Directory.CreateDirectory(this.OutputDir);

                // R3A comes first. CTLA then inserts the error 100 rows, which Generer_CTLA_Log
                // reads back through the same selection, so these three calls must stay in this
                // order.
                PivoineManager.trace("debut génération r3a");
                Generer_R3A();
                PivoineManager.trace("fin génération r3a");
                PivoineManager.trace("debut génération ctla");
                Generer_CTLA();
                PivoineManager.trace("fin génération ctla");
                PivoineManager.trace("debut génération ctla log");
                Generer_CTLA_Log();
                PivoineManager.trace("fin génération ctla log");

            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Création des fichiers R3A");
            }
            finally
            {

            }

        }

        /// <summary>
        /// Runs one query per record to fetch its VAR rows by NoBs, then appends each Diag padded
        /// or cut to six characters. Three diagnoses give 18 characters and none gives an empty
        /// string. The count written just before comes from obj.NbDiag, not from this list.
        /// </summary>
        public string Rec_RIM_LstDiag(RPS obj)
        {
            string r = string.Empty;
            StringBuilder rec_diag = new StringBuilder();

            rec_diag.EnsureCapacity(650);
            try
            {
                TransformType tf = new TransformType();
                List<VAR> lstVar = tf.TransformIListEnlistVar(_base.Selection(string.Format(Requete.SELECT_VAR_PAR_NOBS, obj.NoBs)));
                foreach (VAR var in lstVar)
                {
                    rec_diag.Append(var.Diag.PadRight(6).Substring(0, 6));
                }
                r = rec_diag.ToString();
                rec_diag.Remove(0, rec_diag.Length);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Rec_RIM_LstDiag");
            }
            finally
            {
                rec_diag.Remove(0, rec_diag.Length);
            }
        }

        /// <summary>
        /// Same construction as the RPS overload: six characters per VAR row selected by the
        /// record's NoBs. A null Diag throws and is wrapped.
        /// </summary>
        public string Rec_RIM_LstDiag(RPA obj)
        {
            string r = string.Empty;
            StringBuilder rec_diag = new StringBuilder();
            
            rec_diag.EnsureCapacity(650);
            try
            {
                TransformType tf = new TransformType();
                PivoineManager.trace("debut transformation list en var");
                List<VAR> lstVar = tf.TransformIListEnlistVar(_base.Selection(string.Format(Requete.SELECT_VAR_PAR_NOBS, obj.NoBs)));
                PivoineManager.trace("debut transformation list en var");
                foreach (VAR var in lstVar)
                {
                    rec_diag.Append(var.Diag.PadRight(6).Substring(0, 6));
                }
                r = rec_diag.ToString();
                rec_diag.Remove(0, rec_diag.Length);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Rec_RIM_LstDiag");
            }
            finally
            {
                rec_diag.Remove(0, rec_diag.Length);
            }
        }

        /// <summary>
        /// Two characters, right-aligned with spaces. A value of 100 or more comes out wider,
        /// because PadLeft never truncates.
        /// </summary>
        public string Rec_RPSA_NbDiag(RPS obj)
        {
            string r = string.Empty;
            try
            {
                r = obj.NbDiag.ToString().PadLeft(2);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

        }

        /// <summary>
        /// Exactly six characters: shorter values get trailing spaces and longer ones are cut, so
        /// ABC becomes ABC followed by three spaces. A null Dp throws and is wrapped.
        /// </summary>
        public string Rec_RIM_DP(RPS obj)
        {
            string r = string.Empty;
            try
            {
                r = obj.Dp.PadRight(6).Substring(0, 6);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// RPA overload with the same six-character rule.
        /// </summary>
        public string Rec_RIM_DP(RPA obj)
        {
            string r = string.Empty;
            try
            {
                r = obj.Dp.PadRight(6).Substring(0, 6);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// At least one character: an empty value becomes one space, and a longer value is kept
        /// whole.
        /// </summary>
        public string Rec_RPSA_IndAccThera(RPS obj)
        {
            string r = string.Empty;
            try
            {
                r = obj.IndaCompThera.PadRight(1);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Six one-character fields in a fixed order. Each PadLeft(1) turns an empty value into a
        /// space, so the result is six characters whenever no input is longer than one.
        /// </summary>
        public string Rec_RPSA_AVQ(RPS obj)
        {
            string r = string.Empty;
            StringBuilder recs_avq = new StringBuilder();
            recs_avq.EnsureCapacity(10);
            try
            {
                recs_avq.Append(obj.AvQhab.PadLeft(1));
                recs_avq.Append(obj.AvQLoco.PadLeft(1));
                recs_avq.Append(obj.AvQAlim.PadLeft(1));
                recs_avq.Append(obj.AvQConti.PadLeft(1));
                recs_avq.Append(obj.AvQComport.PadLeft(1));
                recs_avq.Append(obj.AvQRela.PadLeft(1));

                r = recs_avq.ToString();
                return r;

            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message,ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
                recs_avq.Remove(0, recs_avq.Length);
            }

        }


        /// <summary>
        /// Three characters right-aligned with spaces, unlike the zero-padded counts this class
        /// derives from dates.
        /// </summary>
        public string Rec_RPSA_NbJIsoTher(RPS obj)
        {
            string r = string.Empty;
            try
            {
                r = obj.NbjIsoThera.ToString().PadLeft(3);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Same three-character, space-padded rule, applied to NbEmjPres.
        /// </summary>
        public string Rec_RPSA_DemJPres(RPS obj)
        {
            string r = string.Empty;
            try
            {
                r = obj.NbEmjPres.ToString().PadLeft(3);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Same three-character, space-padded rule, applied to NbJPres.
        /// </summary>
        public string Rec_RPSA_NbjPres(RPS obj)
        {
            string r = string.Empty;
            try
            {
                r = obj.NbJPres.ToString().PadLeft(3);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        public string Rec_RPSA_NbjSeq(RPS obj)
        {
            string r = string.Empty;
            try
            {
                // Counts days inclusively: an end 9 days after the start gives 10, written 010.
                // The limit test uses the absolute difference, so a gap over 998 days in either
                // direction gives 999, and a smaller negative gap gives three spaces. Any
                // exception also gives three spaces.
                TimeSpan dif = obj.DateFinSeq.Subtract(obj.DateDebSeq);
                {
                    if (dif.Duration().TotalDays + 1 > 999)
                        r = "999";
                    else if (dif.TotalDays < 0)
                        r = "   ";
                    else
                        r = (dif.Duration().TotalDays + 1).ToString().PadLeft(3,'0');
                }
                return r;
            }
            catch { r = "   "; return r; }
        }

        public string Rec_RPSA_MoisAnFinSeq(RPS obj)
        {
            string r = string.Empty;
            try
            {
                // Writes the month and year of the end date as MMYYYY, so month 3 gives 03
                // followed by the four-digit year. An unset date, equal to default(DateTime),
                // gives six spaces.
                if (obj.DateFinSeq != default(DateTime))
                    r = obj.DateFinSeq.Month.ToString().PadLeft(2, '0') + obj.DateFinSeq.Year.ToString().PadLeft(4, '0');
                else
                    r = "      ";
                return r;
            }
            catch { r = "".PadLeft(6); return r; }
        }

        public string Rec_RPSA_IndDerSeq(RPS obj)
        {
            string r = string.Empty;
            try
            {

                    // Writes 1 only when the exit date equals the sequence end date exactly, time
                    // of day included, and 2 otherwise. An exception gives one space.
                    if (obj.DatSor == obj.DateFinSeq)
                        r = "1";
                    else
                        r = "2";
                return r;
            }
            catch { r = " "; return r; }
        }

        public string Rec_RPSA_IndPremSeq(RPS obj)
        {
            string r = string.Empty;
            try
            {

                // Derived from the delay text. A zero delay, meaning the sequence starts on the
                // entry date, gives 1; the blank delay gives a space; any other delay gives 2. The
                // delay is recomputed here rather than read from the line.
                switch (Rec_RPSA_DelaiDebSeqDatEnt(obj))
                {
                    case "0000":
                        r = "1";
                        break;
                    case "    ":
                        r = " ";
                        break;
                    default:
                        r = "2";
                        break;
                }
                return r;
            }
            catch (Exception ex) { throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name); }
        }


        public string Rec_RPSA_DelaiDebSeqDatEnt(RPS obj)
        {
            string r = string.Empty;
            try
            {
                // Days from the entry date to the sequence start, as four zero-padded digits: 12
                // days gives 0012 and the same day gives 0000. Because the limit uses the absolute
                // value, a gap over 9999 days in either direction gives 9999. Smaller negative
                // gaps and exceptions give four spaces, the text Rec_RPSA_IndPremSeq tests for.
                TimeSpan dif = obj.DateDebSeq.Subtract(obj.DatEntSej);
                {
                    if (dif.Duration().TotalDays > 9999)
                        r = "9999";
                    else if (dif.TotalDays < 0)
                        r = "    ";
                    else
                        r = dif.Duration().TotalDays.ToString().PadLeft(4, '0');
                }
                return r;
            }
            catch { r = "    "; return r; }
        }

        public string Rec_RPSA_NoSequence()
        {
            string r = string.Empty;
            try
            {
                // Formats the static counter kept by Generer_RPSA, so 7 gives 007.
                r = noSequence.ToString().PadLeft(3, '0');
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message,ex,System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        public string Rec_RPSA_InfoMvt(RPS obj)
        {
            string r = string.Empty;
            StringBuilder recs_mvt = new StringBuilder();
            recs_mvt.EnsureCapacity(15);
            try
            {
                // Seven fields with minimum widths 1, 1, 1, 1, 5, 1 and 1, giving 11 characters
                // when no value is longer. A null value throws and is wrapped.
                recs_mvt.Append(obj.ModEnt.PadLeft(1));
                recs_mvt.Append(obj.Prov.PadLeft(1));
                recs_mvt.Append(obj.ModSor.PadLeft(1));
                recs_mvt.Append(obj.Dest.PadLeft(1));
                recs_mvt.Append(obj.NoSecteur.PadLeft(5));
                recs_mvt.Append(obj.ModLegSej.PadLeft(1));
                recs_mvt.Append(obj.IndSoressai.PadLeft(1));

                r = recs_mvt.ToString();
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message,ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
                recs_mvt.Remove(0, recs_mvt.Length);
            }
        }

        public string Rec_RPSA_NoSejour()
        {
            string r = string.Empty;
            try
            {
                // Six zero-padded digits from the static counter, so 42 gives 000042. The 999999
                // limit in Generer_RPSA keeps the value within six digits.
                r = noSejour.ToString().PadLeft(6,'0');
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message,ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        public string Rec_RIM_NaturePEC(RPS obj)
        {
            string r = string.Empty;
            try
            {
                // Pads on the left with zeros, then keeps the first two characters: 3 gives 03,
                // and a three-character value keeps only its first two.
                r = obj.NatPec.PadLeft(2,'0').Substring(0,2);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message,ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        public string Rec_RIM_NaturePEC(RPA obj)
        {
            string r = string.Empty;
            try
            {
                r = obj.NatPec.PadLeft(2, '0').Substring(0, 2);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        public string Rec_RIM_CodeGeoRPS(RPS obj)
        {
            string r = string.Empty;
            try
            {
                // The postal code is right-aligned to five characters before the lookup in
                // ReferenceDir's codegeog.tab.
                r = obj.CodPost.PadLeft(5);
                return Transcod_CP(this.ReferenceDir + "\\codegeog.tab", r);
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message,ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        public string Rec_RIM_CodeGeoRPA(RPA obj)
        {
            string r = string.Empty;
            try
            {
                // Same lookup for RPA records, using the same reference file.
                r = obj.CodPost.PadLeft(5);
                return Transcod_CP(this.ReferenceDir + "\\codegeog.tab", r);
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Rec_RIM_CodeGeoRPA");
            }
        }


        public string  Rec_RIM_SexeRPS(RPS obj)
        {
            string r = string.Empty;
            try
            {
                // At least one character; an empty Sexe becomes a space.
                r = obj.Sexe.PadLeft(1);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message,ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        public string Rec_RIM_SexeRPA(RPA obj)
        {
            string r = string.Empty;
            try
            {
                r = obj.Sexe.PadLeft(1);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Rec_RIM_SexeRPA");
            }
        }
        public string Rec_RPSA_Ages(RPS obj)
        {
            string r = string.Empty;
            try
            {
                // Counts full years between birth and entry, one less when the birthday falls
                // later in the entry year. Someone born on day 15 of month 6 and entering on day
                // 10 of month 6, forty calendar years later, gets 39, written 039 followed by
                // three spaces.
                int saisie = obj.DatEntSej.Year - obj.DatNaiss.Year;
                if ((obj.DatEntSej.Month < obj.DatNaiss.Month) || ((obj.DatEntSej.Month == obj.DatNaiss.Month) && (obj.DatEntSej.Day < obj.DatNaiss.Day)))
                {
                    saisie -= 1;
                }
                // The six characters hold years in the first three positions or days in the last
                // three. Under one year the day count is used, so 200 days gives three spaces then
                // 200. Over 999 years gives 999, and a birth after entry or any exception gives
                // six spaces.
                if (saisie > 999)
                    r = "999   ";
                else if (saisie < 0)
                    r = "      ";
                else if (saisie > 0)
                    r = saisie.ToString().PadLeft(3, '0') + "   ";
                else
                {
                    TimeSpan diff = obj.DatNaiss.Subtract(obj.DatEntSej);
                    if (diff.Duration().TotalDays > 999)
                        r = "   999";
                    else
                        r = "   " + diff.Duration().TotalDays.ToString().PadLeft(3, '0');
                }
            }
            catch
            {
                r = "      ";
            }
            return r;
        }

        public string Rec_RPSA_IDSejour(RPS obj)
        {
            string r = string.Empty;

            try
            {
                // Appends C to the 16-character encrypted IPP and hands it, with the entry date,
                // to CalcIDSej, which keeps five characters. The IPP is encrypted again here,
                // separately from the IPP field.
                r = CalcIDSej(Rec_RIM_IPP_CryptoRPS(obj)+"C", obj.DatEntSej);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message,ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        public string  Rec_RIM_IPP_CryptoRPS(RPS obj)
        {
            string r = string.Empty;
            CryptIPP cr = new CryptIPP();
            try
            {
                string cle = "";
                cle = obj.Ipp;
                // The raw Ipp is right-aligned to 20 characters before encryption, and only the
                // first 16 characters of the result are kept. A null Ipp, or a result shorter than
                // 16 characters, throws and is wrapped under the name Rec_RIM_IPP_Crypto.
                return cr.GetIPPCrypt(cle.PadLeft(20)).Substring(0, 16);
            }

            catch (Exception ex)
            {
                throw new PivoineException(ex.Message,ex, "Rec_RIM_IPP_Crypto");
            }
        }
        public string Rec_RIM_IPP_CryptoRPA(RPA obj)
        {
            string r = string.Empty;
            CryptIPP cr = new CryptIPP();
            try
            {
                string cle = "";
                cle = obj.Ipp;
                // RPA overload with the same 20-character input and 16-character output.
                return cr.GetIPPCrypt(cle.PadLeft(20)).Substring(0, 16);
            }

            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Rec_RIM_IPP_Crypto");
            }
        }
        public string Rec_RPSA_entete_RPSA(RPS obj)
        {
            string r = string.Empty;
            StringBuilder recs_rpsa = new StringBuilder();

            recs_rpsa.EnsureCapacity(30);
            try
            {
                // Gives a 24-character header when no input is longer than its width: FinessJur in
                // 9, the literal P27, NoFormat in 3 and FinessGeo in 9, each right-aligned with
                // spaces.
                recs_rpsa.Append(obj.FinessJur.PadLeft(9));
                recs_rpsa.Append("P27");
                recs_rpsa.Append(obj.NoFormat.PadLeft(3));
                recs_rpsa.Append(obj.FinessGeo.PadLeft(9));

                r = recs_rpsa.ToString();
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message,ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
                recs_rpsa.Remove(0, recs_rpsa.Length);
            }

        }

        public string Rec_R3A_NbDiag(RPA obj)
        {
            string r = string.Empty;
            try
            {
                // One character minimum; a NbDiag of 10 or more comes out wider, because PadLeft
                // never truncates.
                r = obj.NbDiag.ToString().PadLeft(1);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        public string Rec_R3A_AutInfo(RPA obj)
        {
            string r = string.Empty;
            StringBuilder recs_info = new StringBuilder();
            recs_info.EnsureCapacity(12);
            try
            {
                // Five fields with minimum widths 1, 3, 1, 1 and 1, giving seven characters.
                // NbInterv goes through ToString, so it is not a string like the other fields.
                recs_info.Append(obj.NaturAct.PadLeft(1));
                recs_info.Append(obj.LieuAct.PadLeft(3));
                recs_info.Append(obj.CatProFint.PadLeft(1));
                recs_info.Append(obj.NbInterv.ToString().PadLeft(1));
                recs_info.Append(obj.InactivLib.PadLeft(1));

                r = recs_info.ToString();
                return r;

            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
                recs_info.Remove(0, recs_info.Length);
            }
        }

        public string Rec_R3A_MoisAnDatAct(RPA obj)
        {
            string r = string.Empty;
            try
            {
                // Writes the act date as MMYYYY, without the unset-date check of
                // Rec_RPSA_MoisAnFinSeq, so default(DateTime) gives 010001.
                r = obj.DatAct.Month.ToString().PadLeft(2, '0') + obj.DatAct.Year.ToString().PadLeft(4, '0');
                return r;
            }
            catch { r = "".PadLeft(6); return r; }
        }

        public string Rec_R3A_NoOrdre(RPA obj)
        {
            string r = string.Empty;
            try
            {
                // NoBs zero-padded to eight digits, so 57 gives 00000057, the same width used for
                // the key in rpa.ctla.
                r = obj.NoBs.ToString().PadLeft(8, '0');
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        public string Rec_R3A_NoSect(RPA obj)
        {
            string r = string.Empty;
            try
            {
                // At least five characters, right-aligned with spaces.
                r = obj.NoSecteur.PadLeft(5);
                return r;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        public string Rec_R3A_Ages(RPA obj)
        {
            string r = string.Empty;
            try
            {
                // Same age rule as Rec_RPSA_Ages, measured at the act date: years in the first
                // three positions, or days in the last three when under one year, with blanks for
                // a birth after the act or any exception.
                int saisie = obj.DatAct.Year - obj.DateNaiss.Year;
                if ((obj.DatAct.Month < obj.DateNaiss.Month) ||
                    ((obj.DatAct.Month == obj.DateNaiss.Month) && (obj.DatAct.Day < obj.DateNaiss.Day)))
                {
                    saisie -= 1;
                }
                if (saisie > 999)
                    r = "999   ";
                else if (saisie < 0)
                    r = "      ";
                else if (saisie > 0)
                    r = saisie.ToString().PadLeft(3, '0') + "   ";
                else
                {
                    TimeSpan diff = obj.DateNaiss.Subtract(obj.DatAct);
                    if (diff.Duration().TotalDays > 999)
                        r = "   999";
                    else
                        r = "   " + diff.Duration().TotalDays.ToString().PadLeft(3, '0');
                }
            }
            catch
            {
                r = "      ";
            }
            return r;


        }


        public string Rec_R3A_IDSejour(RPA obj)
        {
            string r = string.Empty;
            try
            {
               
                    // Same construction as the RPS version, but the date passed to CalcIDSej is
                    // the act date.
                    r = CalcIDSej(Rec_RIM_IPP_CryptoRPA(obj) + "C", obj.DatAct);
                    return r;
                
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        public string Rec_R3A_entete_R3A(RPA obj)
        {
            string r = string.Empty;
            StringBuilder rec_r3a = new StringBuilder();
            rec_r3a.EnsureCapacity(30);

            try
            {
                // Same 24-character header layout as the RPSA header, with the literal P28 in
                // place of P27.
                rec_r3a.Append(obj.FinessJur.PadLeft(9));
                rec_r3a.Append("P28");
                rec_r3a.Append(obj.NoFormat.PadLeft(3));
                rec_r3a.Append(obj.FinessGeo.PadLeft(9));

                r = rec_r3a.ToString();
                return r;

            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
                rec_r3a.Remove(0, rec_r3a.Length);
                rec_r3a = null;
            }

            
        }



        public void AnonymiserRPA()
        {
            try
            {
                // Entry point of the RPA pipeline. ControlRIM checks FileToProcess against
                // fix_rpa.fmt and var_rpa.fmt, then the R3A, CTLA and CTLA XML outputs are
                // produced. The paths, RepTrav, period and FINESS values must be set beforehand.
                // Unlike AnonymiserRPS, this method does not check or create the base.
                ControlRIM ctl = new ControlRIM();
                ctl.ConnectionString = this.ConnectionString;
                ctl.FileFormatDescriptionFix = this.ReferenceDir + "\\fix_rpa.fmt";
                ctl.FileFormatDescriptionVar = this.ReferenceDir + "\\var_rpa.fmt";
                ctl.FileToProcess = this.FileToProcess;
                ctl.OutputDir = this.OutputDir;
                ctl.ReferenceDir = this.ReferenceDir;

                PivoineManager.trace("debut control rpa");
                ctl.ControlRPA();
                PivoineManager.trace("fin control rpa");
                PivoineManager.trace("debut création fichier anonymes r3aé");
                CreerFicAnonymesR3A();
                PivoineManager.trace("fin création fichier anonymes r3aé");
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Anonymisation des RPA");
            }
        }

        public void AnonymiserRPS()
        {
            try
            {
                ControlRIM ctl = new ControlRIM();
                ctl.ConnectionString = this.ConnectionString;
                ctl.FileFormatDescriptionFix = this.ReferenceDir + "\\fix_rps.fmt";
                ctl.FileFormatDescriptionVar = this.ReferenceDir + "\\var_rps.fmt";
                ctl.FileToProcess = this.FileToProcess;
                ctl.OutputDir = this.OutputDir;
                ctl.ReferenceDir = this.ReferenceDir;
                
                // The base is created when VerificationBaseExist reports it missing, before
                // ControlRIM runs the RPS check.
                if(!_base.VerificationBaseExist())
                {
                    _base.CreationBase();
                }

                PivoineManager.trace("debut control rps");
                ctl.ControlRPS();
                PivoineManager.trace("fin control rps");
                PivoineManager.trace("debut anonymisation rps");
                // Runs only after the control step succeeded. A failure in either step is wrapped
                // once more as an RPS anonymisation error.
                CreerFicAnonymesRPS();
                PivoineManager.trace("fin anonymisation rps");
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Anonymisation des RPS");

            }
        }
        #endregion




   

    }
}
