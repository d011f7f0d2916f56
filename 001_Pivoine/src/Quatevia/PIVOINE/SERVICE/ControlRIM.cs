/*
 * Validates an RIM file of RPA or RPS records against the database and loads the results into it.
 * A caller sets the properties, then calls ControlRPA or ControlRPS. Each of these checks its
 * inputs, creates any missing tables through the shared GestionBase, splits the file with
 * DecoupRIM and writes count lines to the PivoineManager report. It then runs ControlRIM_Fix
 * followed by ControlRIM_Var on the split output. Each of those validates one part with
 * CCtrlFmtFicSep, bulk-inserts the valid rows and the error rows, then deletes its temporary
 * files. Failures reach the caller as PivoineException.
 */
using System;
using System.Collections.Generic;
using Quatevia.Pivoine.DAL;
using System.Configuration;
using Quatevia.PIVOINE.COMMON;
using System.IO;
using System.Data;
using QUATEVIA.API.PP.UTILS.BD;
using Quatevia.PIVOINE.SERVICE;

namespace Quatevia.PIVOINE.SERVICE
{
    public class ControlRIM
    {
        private string ficrim;//fichier rim a controler
        private string cnxstr; //chaine de connection a la base
        private string filefmtfix; //structure d'un rim en format fixe
        private string filefmtvar; //structure d'un rim en format variable
        private string outputdir;	//répertoire ou seront placé les résultats
        /// <summary>
        /// One GestionBase instance is shared by every method here, both for checking and creating
        /// tables and for all bulk inserts.
        /// </summary>
        private GestionBase _base = new GestionBase();
        private string refdir = string.Empty;

        /// <summary>
        /// Only three properties get empty strings. OutputDir and FileFormatDescriptionVar stay
        /// null until assigned, and ReferenceDir starts empty from its field initializer. With an
        /// unassigned FileToProcess, File.Exists is false, so both entry points throw
        /// FileNotFoundException.
        /// </summary>
        public ControlRIM()
		{
            this.FileToProcess = String.Empty;
            this.ConnectionString = String.Empty;
            this.FileFormatDescriptionFix = String.Empty;
		}

        /// <summary>
        /// Base folder for every temporary, result and error file. Paths are built by plain
        /// concatenation with a backslash, so the value should not end with one. For example,
        /// c:\temp gives c:\temp\fix_rpa.rtt.txt.
        /// </summary>
        public string OutputDir
        {
            get
            {
                return outputdir;
            }
            set
            {
                outputdir = value;
            }
        }
        /// <summary>
        /// Must name an existing file; both entry points test this before doing anything else.
        /// </summary>
        public string FileToProcess
        {
            get
            {
                return ficrim;
            }
            set
            {
                ficrim = value;
            }
        }

        /// <summary>
        /// Handed to BDLib at the start of both ControlRIM_Fix and ControlRIM_Var, before
        /// validation and inserts.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return cnxstr;
            }
            set
            {
                cnxstr = value;
            }
        }
        /// <summary>
        /// Description file given to CCtrlFmtFicSep when it validates the fixed part in
        /// ControlRIM_Fix.
        /// </summary>
        public string FileFormatDescriptionFix
        {
            get
            {
                return filefmtfix;
            }
            set
            {
                filefmtfix = value;
            }
        }
        /// <summary>
        /// Description file for the variable part, used by ControlRIM_Var. The constructor does not
        /// set it, so it must be assigned before either entry point reaches the variable step.
        /// </summary>
        public string FileFormatDescriptionVar
        {
            get
            {
                return filefmtvar;
            }
            set
            {
                filefmtvar = value;
            }
        }
        /// <summary>
        /// Passed to both validators. ControlRPA requires this folder to exist, but ControlRPS does
        /// not check it.
        /// </summary>
        public string ReferenceDir
        {
            get
            {
                return refdir;
            }
            set
            {
                refdir = value;
            }
        }

        /// <summary>
        /// Raccourci pour le controle des RPA
        /// <code>
        /// ControlRIM controlrim = new ControlRIM();
        /// controlrim.FileToProcess = @"c:\temp\medaf_rpa_finess_moisannee.txt";
        /// controlrim.FileFormatDescriptionFix = @"c:\temp\format_rim.ini";
        /// controlrim.OutputDir = @"c:\temp";
        /// controlrim.ReferenceDir = @"c:\temp";
        /// controlrim.ConnectionString = "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=DBTEST";
        /// controlrim.ControlRPA();
        /// </code>
        /// </summary>
        public void ControlRPA()
        {
            //verification du fichier
            if (!File.Exists(this.FileToProcess))
            {
                // Thrown before the try, so this reaches the caller as a plain
                // FileNotFoundException, not wrapped in PivoineException.
                throw new FileNotFoundException();
            }

            if (!Directory.Exists(this.ReferenceDir))
            {
                throw new DirectoryNotFoundException();
            }

            try
            {
                // Each table is created only when missing, so rows from earlier runs are kept and
                // new rows are added to them.
                DecoupRIM decoupRIM = new DecoupRIM();

                //creation des tables
                if (!this._base.VerificationTableExist(Requete.TABLE_RPA))
                {
                    this._base.CreationNouvelleTable(Requete.CREATION_TABLE_RPA);
                }

                if (!this._base.VerificationTableExist(Requete.TABLE_VAR))
                {
                    this._base.CreationNouvelleTable(Requete.CREATION_TABLE_VAR);
                }

                if (!this._base.VerificationTableExist(Requete.TABLE_VARERR))
                {
                    this._base.CreationNouvelleTable(Requete.CREATION_TABLE_VARERR);
                }

                if (!this._base.VerificationTableExist(Requete.TABLE_ERR))
                {
                    this._base.CreationNouvelleTable(Requete.CREATION_TABLE_ERR);
                }

                // The later steps expect fix_rpa.tmp.txt and var_rpa.tmp.txt inside
                // decoupRIM.OutputDir, which is copied from OutputDir here.
                decoupRIM.FileToProcess = this.FileToProcess;
                decoupRIM.OutputDir = this.OutputDir;

                decoupRIM.DecoupRPA();

                // The report line holds the current time, the file name and the read, accepted and
                // rejected counts; the extra hint below is added only when something was rejected.
                PivoineManager.RapportFormatRPA(String.Format(Log.LOG_CONTROLE_FMT_RPA, DateTime.Now.ToString(), this.FileToProcess, decoupRIM.NbLu, decoupRIM.NbOK, decoupRIM.NbKO));

                if (decoupRIM.NbKO > 0)
                {
                    PivoineManager.RapportFormatRPA(Log.CONSULT_ERREUR_FMT_RPA);
                }

                PivoineManager.RapportFormatRPA(String.Format(Log.CFMTRPA_NB_IGNORE, decoupRIM.NbIgnore));

                // The fixed part is always controlled before the variable part. With zero accepted
                // records, neither runs and the exception below ends the control.
                if (decoupRIM.NbOK > 0)
                {
                    PivoineManager.trace("debut control fixe rpa");
                    ControlRIM_Fix(decoupRIM.OutputDir + @"\" + "fix_rpa.tmp.txt", "rpa");
                    PivoineManager.trace("fin control fixe rpa");
                    PivoineManager.trace("debut control variable rpa");
                    ControlRIM_Var(decoupRIM.OutputDir + @"\" + "var_rpa.tmp.txt", "rpa");
                    PivoineManager.trace("fin control variable rpa");
                }
                else
                {
                    throw new Exception(Message.ENREGISTREMENT_RPA_NON_EXPLOIT);
                }
            }
            catch (Exception exp)
            {
                // Wraps every failure from the try, including the one thrown just above and the
                // PivoineException already raised by ControlRIM_Fix or ControlRIM_Var. The inner
                // message is kept and the step is tagged as the RPA control.
                throw new PivoineException(exp.Message, exp, "Contrôle des RPA");
            }
        }

        /// <summary>
        /// TypeRIM selects both the column layout and the insert query; "rps" and "rpa" are the
        /// only values handled. Any other value leaves the layout list and the query string empty.
        /// The order of work is: validate, insert accepted rows, insert error rows, then delete the
        /// files.
        /// </summary>
        private void ControlRIM_Fix(string FicName, string TypeRIM)
        {
            CCtrlFmtFicSep format_fic_sep = null;
            StreamReader file = null;
            StreamReader fileerr = null;
            try
            {
                // The BDLib instance is not kept; only its construction with the connection string
                // happens here.
                new BDLib(this.ConnectionString);

                format_fic_sep = new CCtrlFmtFicSep(this.FileFormatDescriptionFix);

                format_fic_sep.FileToProcess = FicName;
                // Output names derive from TypeRIM. For example, with "rpa" and OutputDir c:\temp,
                // the error file is c:\temp\fix_rpa.ctl.err.txt and the result file is
                // c:\temp\fix_rpa.rtt.txt.
                format_fic_sep.ErrorFile = this.OutputDir + @"\" + "fix_" + TypeRIM + ".ctl.err.txt";
                format_fic_sep.ReferenceDir = this.ReferenceDir;
                format_fic_sep.ResultFile = this.OutputDir + @"\" + "fix_" + TypeRIM + ".rtt.txt";

                PivoineManager.trace("debut validation fic " + TypeRIM);
                format_fic_sep.ValidFic(TypeRIM, "fixe");
                PivoineManager.trace("fin validation fic " + TypeRIM);

                // When no line passes validation, both inserts are skipped, but the three files
                // are still deleted below.
                if (format_fic_sep.NbOK > 0)
                {
                    List<Format> listformat = new List<Format>();
                    string reqinsert = string.Empty;

                    if (TypeRIM == "rps")
                    {
                        // RPS fixed layout: 34 entries whose widths sum to 158. NBDIAG here is 2
                        // wide, matching the NOSEQ width that ControlRIM_Var uses for rps.
                        listformat.Add(new Format("NOBS", 8, DbType.Int32, true));
                        listformat.Add(new Format("FINESSJUR", 9, DbType.String, true));
                        listformat.Add(new Format("FINESSGEO", 9, DbType.String, true));
                        listformat.Add(new Format("NOFORMAT", 3, DbType.String, true));
                        listformat.Add(new Format("IPP", 20, DbType.String, true));
                        listformat.Add(new Format("DATNAISS", 8, DbType.DateTime, true));
                        listformat.Add(new Format("SEXE", 1, DbType.String, true));
                        listformat.Add(new Format("CODPOST", 5, DbType.String, true));
                        listformat.Add(new Format("NATPEC", 2, DbType.String, true));
                        listformat.Add(new Format("NOSEJ", 20, DbType.String, true));
                        listformat.Add(new Format("DATENTSEJ", 8, DbType.DateTime, true));
                        listformat.Add(new Format("MODENT", 1, DbType.String, true));
                        listformat.Add(new Format("PROV", 1, DbType.String, true));
                        listformat.Add(new Format("DATSOR", 8, DbType.DateTime, true));
                        listformat.Add(new Format("MODSOR", 1, DbType.String, true));
                        listformat.Add(new Format("DEST", 1, DbType.String, true));
                        listformat.Add(new Format("NOUM", 4, DbType.String, true));
                        listformat.Add(new Format("NOSECTEUR", 5, DbType.String, true));
                        listformat.Add(new Format("MODLEGSEJ", 1, DbType.String, true));
                        listformat.Add(new Format("INDSORESSAI", 1, DbType.String, true));
                        listformat.Add(new Format("DATDEBSEQ", 8, DbType.DateTime, true));
                        listformat.Add(new Format("DATFINSEQ", 8, DbType.DateTime, true));
                        listformat.Add(new Format("NBJPRES", 3, DbType.Int32, true));
                        listformat.Add(new Format("NBDEMJPRES", 3, DbType.Int32, true));
                        listformat.Add(new Format("NBJISOTHERA", 3, DbType.Int32, true));
                        listformat.Add(new Format("AVQHAB", 1, DbType.String, true));
                        listformat.Add(new Format("AVQLOCO", 1, DbType.String, true));
                        listformat.Add(new Format("AVQALIM", 1, DbType.String, true));
                        listformat.Add(new Format("AVQCONTI", 1, DbType.String, true));
                        listformat.Add(new Format("AVQCONFORT", 1, DbType.String, true));
                        listformat.Add(new Format("AVQRELA", 1, DbType.String, true));
                        listformat.Add(new Format("INDACOMPTHERA", 1, DbType.String, true));
                        listformat.Add(new Format("DP", 8, DbType.String, true));
                        listformat.Add(new Format("NBDIAG", 2, DbType.Int32, true));
                        reqinsert = Requete.INSERTION_RPS;
                    }
                    else if (TypeRIM == "rpa")
                    {
                        // RPA fixed layout: 19 entries whose widths sum to 98. NBDIAG here is 1
                        // wide, matching the NOSEQ width that ControlRIM_Var uses for rpa.
                        listformat.Add(new Format("NOBS", 8, DbType.Int32, true));
                        listformat.Add(new Format("FINESSJUR", 9, DbType.String, true));
                        listformat.Add(new Format("FINESSGEO", 9, DbType.String, true));
                        listformat.Add(new Format("NOFORMAT", 3, DbType.String, true));
                        listformat.Add(new Format("IPP", 20, DbType.String, true));
                        listformat.Add(new Format("DATNAISS", 8, DbType.DateTime, true));
                        listformat.Add(new Format("SEXE", 1, DbType.String, true));
                        listformat.Add(new Format("CODPOST", 5, DbType.String, true));
                        listformat.Add(new Format("NATPEC", 2, DbType.String, true));
                        listformat.Add(new Format("NOUM", 4, DbType.String, true));
                        listformat.Add(new Format("NOSECTEUR", 5, DbType.String, true));
                        listformat.Add(new Format("DATACT", 8, DbType.DateTime, true));
                        listformat.Add(new Format("NATURACT", 1, DbType.String, true));
                        listformat.Add(new Format("LIEUACT", 3, DbType.String, true));
                        listformat.Add(new Format("CATPROFINT", 1, DbType.String, true));
                        listformat.Add(new Format("NBINTERV", 1, DbType.Int32, true));
                        listformat.Add(new Format("INACTIVLIB", 1, DbType.String, true));
                        listformat.Add(new Format("DP", 8, DbType.String, true));
                        listformat.Add(new Format("NBDIAG", 1, DbType.Int32, true));
                        reqinsert = Requete.INSERTION_RPA;
                    }
                    

                    // The reader is closed right after the insert, before the File.Delete calls at
                    // the end. Otherwise the open handle would keep the result file locked. The
                    // second Close in finally has no further effect.
                    file = new StreamReader(format_fic_sep.ResultFile);

                    PivoineManager.trace("debut insertion partie fix " + TypeRIM);
                    if (!this._base.InsertionParFichierParFormat(reqinsert, file, listformat))
                    {
                        throw new Exception("Problème d'importation du fichier rps");
                    }
                    file.Close();
                    PivoineManager.trace("fin insertion partie fix " + TypeRIM);

                    // File.Delete does not fail when schema.ini is absent, as long as OutputDir
                    // itself exists.
                    System.IO.File.Delete(this.OutputDir + @"\" + "schema.ini");

                    // Length needs the error file to exist. If it is absent, FileNotFoundException
                    // is raised and turned into PivoineException by the catch. An empty file means
                    // no error rows to insert.
                    System.IO.FileInfo fileinfo = new FileInfo(format_fic_sep.ErrorFile);

                    PivoineManager.trace("debut insertion erreur partie fix " + TypeRIM);
                    if (fileinfo.Length > 0)
                    {
                        // Error lines are pipe-separated with two fields, an Int32 then a String,
                        // loaded through INSERTION_ERR.
                        List<DbType> listfmt = new List<DbType>();
                        listfmt.Add(DbType.Int32);
                        listfmt.Add(DbType.String);

                        fileerr = new StreamReader(format_fic_sep.ErrorFile);

                        if (!this._base.InsertionParFichier(Requete.INSERTION_ERR, fileerr, listfmt, "|"))
                        {
                            throw new Exception("Problème d'insertion table ERR");
                        }
                        fileerr.Close();
                    }
                    PivoineManager.trace("fin insertion erreur partie fix " + TypeRIM);
                }

                // Cleanup of the result file, the error file and the split input from DecoupRIM.
                // An exception earlier in the try skips these deletions, so the files stay in
                // OutputDir.
                System.IO.File.Delete(format_fic_sep.ResultFile);
                System.IO.File.Delete(format_fic_sep.ErrorFile);
                System.IO.File.Delete(FicName);
            }
            catch (Exception exp)
            {
                // Tagged with this method's name; the calling entry point wraps it once more.
                throw new PivoineException(exp.Message, exp, "ControlRIM_Fix");
            }
            finally
            {
                // Runs on success and failure alike, so the readers are closed and the validator's
                // FreeRes is called whichever step fails.
                if (file != null) file.Close();
                if (fileerr != null) fileerr.Close();
                if (format_fic_sep != null) format_fic_sep.FreeRes();
            }
        }

        /// <summary>
        /// Same sequence as ControlRIM_Fix, but for the variable part: it uses
        /// FileFormatDescriptionVar, the var_ prefix and a fixed three-column layout. Unlike
        /// ControlRIM_Fix, it does not delete schema.ini.
        /// </summary>
        private void ControlRIM_Var(string FicName, string TypeRIM)
        {
            CCtrlFmtFicSep format_fic_sep_var = null;
            StreamReader file = null;
            StreamReader fileerr = null;
            try
            {
				new BDLib(this.ConnectionString);

                format_fic_sep_var = new CCtrlFmtFicSep(this.FileFormatDescriptionVar);

                format_fic_sep_var.FileToProcess = FicName;
                // For example, with "rps" and OutputDir c:\temp, the validator writes
                // c:\temp\var_rps.ctl.err.txt and c:\temp\var_rps.rtt.txt.
                format_fic_sep_var.ErrorFile = this.OutputDir + @"\" + "var_" + TypeRIM + ".ctl.err.txt";
                format_fic_sep_var.ReferenceDir = this.ReferenceDir;
                format_fic_sep_var.ResultFile = this.OutputDir + @"\" + "var_" + TypeRIM + ".rtt.txt";

				PivoineManager.trace("debut validation fichier variable " + TypeRIM);
                format_fic_sep_var.ValidFic(TypeRIM, "var");
                PivoineManager.trace("fin validation fichier variable " + TypeRIM);

                if (format_fic_sep_var.NbOK > 0)
                {
                    List<Format> listformat = new List<Format>();
                    
                    listformat.Add(new Format("NOBS", 8, DbType.Int32, true));
                    // NOSEQ is 2 wide for "rps" and 1 wide otherwise. So an rps line spans 8+2+8 =
                    // 18 characters and an rpa line spans 8+1+8 = 17.
                    listformat.Add(new Format("NOSEQ", TypeRIM == "rps" ? 2 : 1, DbType.Int32, true));
                    listformat.Add(new Format("DIAG", 8, DbType.String, true));

                    PivoineManager.trace("debut insertion partie variable" + TypeRIM);
                    // The reader is closed explicitly after the insert so that the result file can
                    // be deleted at the end.
                    file = new StreamReader(format_fic_sep_var.ResultFile);
                    if (!this._base.InsertionParFichierParFormat(Requete.INSERTION_VAR, file, listformat))
                    {
                        throw new Exception("Problème insertion table var");
                    }
                    file.Close();
                    PivoineManager.trace("fin insertion partie variable" + TypeRIM);

                    // As in the fixed part, the error file must exist for Length to succeed; a
                    // length of zero skips the error insert.
                    System.IO.FileInfo fileinfo = new FileInfo(format_fic_sep_var.ErrorFile);

                    PivoineManager.trace("debut insertion partie erreur variable" + TypeRIM);
                    if (fileinfo.Length > 0)
                    {
                        // Variable-part error lines carry two Int32 fields separated by a pipe,
                        // loaded through INSERTION_VAR_ERR.
                        List<DbType> listfmt = new List<DbType>();
                        listfmt.Add(DbType.Int32);
                        listfmt.Add(DbType.Int32);

                        fileerr = new StreamReader(format_fic_sep_var.ErrorFile);


                        if (!this._base.InsertionParFichier(Requete.INSERTION_VAR_ERR, fileerr, listfmt, "|"))
                        {
                            throw new Exception("Problème d'insertion table var err");
                        }
                        fileerr.Close();
                    }
                    PivoineManager.trace("fin insertion partie erreur variable" + TypeRIM);
                }

                // These deletions run even when NbOK is zero, but they are skipped when an
                // exception leaves the try early.
                System.IO.File.Delete(format_fic_sep_var.ResultFile);
                System.IO.File.Delete(format_fic_sep_var.ErrorFile);
                System.IO.File.Delete(FicName);
            }
            catch (Exception exp)
            {
                // Tagged with this method's name and wrapped again by ControlRPA or ControlRPS.
                throw new PivoineException(exp.Message, exp, "ControlRIM_Var");
            }
            finally
            {
                // Closing again after an explicit Close has no effect, so this only matters when
                // an exception interrupted the insert.
                if (file != null) file.Close();
                if (fileerr != null) fileerr.Close();
                if (format_fic_sep_var != null) format_fic_sep_var.FreeRes();
            }
        }

        /// <summary>
        /// Raccourci pour le controle des RPS
        /// <code>
        /// ControlRIM controlrim = new ControlRIM();
        /// controlrim.FileToProcess = @"c:\temp\medaf_rps_finess_moisannee.txt";
        /// controlrim.FileFormatDescriptionFix = @"c:\temp\format_rim.ini";
        /// controlrim.OutputDir = @"c:\temp";
        /// controlrim.ReferenceDir = @"c:\temp";
        /// controlrim.ConnectionString = "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=DBTEST";
        /// controlrim.ControlRPS();
        /// </code>
        /// </summary>
        public void ControlRPS()
        {
            //verification du fichier
            if (!File.Exists(this.FileToProcess))
            {
                // Thrown outside the try, so it reaches the caller unwrapped. ReferenceDir is not
                // checked on this path.
                throw new FileNotFoundException();
            }

            try
            {
                //ecriture de l'entete du log
                PivoineManager.RapportFormatRPS(String.Format(Log.CFMTRPS_ENTETE, DateTime.Now, this.FileToProcess));

                // The table set here is RPS, ERR, VAR and VARERR; the RPA table is not created on
                // this path.
                DecoupRIM decoupRIM = new DecoupRIM();

                // The SYNC_OFF statement goes through the same method used for table creation, on
                // every call and before any table check. ControlRPA does not run it.
                this._base.CreationNouvelleTable(Requete.SYNC_OFF);

                //creation des tables
                if (!this._base.VerificationTableExist(Requete.TABLE_RPS))
                {
                    this._base.CreationNouvelleTable(Requete.CREATION_TABLE_RPS);
                }

                //creation des tables
                if (!this._base.VerificationTableExist(Requete.TABLE_ERR))
                {
                    this._base.CreationNouvelleTable(Requete.CREATION_TABLE_ERR);
                }

                if (!this._base.VerificationTableExist(Requete.TABLE_VAR))
                {
                    this._base.CreationNouvelleTable(Requete.CREATION_TABLE_VAR);
                }

                if (!this._base.VerificationTableExist(Requete.TABLE_VARERR))
                {
                    this._base.CreationNouvelleTable(Requete.CREATION_TABLE_VARERR);
                }

                decoupRIM.FileToProcess = this.FileToProcess;
                decoupRIM.OutputDir = this.OutputDir;

                // The log file name comes from the application settings. A missing key makes the
                // indexer return null, which leaves the path as OutputDir followed by a trailing
                // backslash.
                decoupRIM.LogFile = this.OutputDir + @"\" + (ConfigurationSettings.AppSettings["ENREGISTREMENT_ERREUR_FORMAT_RPS"]) ;

                PivoineManager.trace("debut decoup rps");
                decoupRIM.DecoupRPS();
                PivoineManager.trace("fin decoup rps");
                // The rejected-count hint is written only when NbKO is positive; the ignored count
                // is always written.
                PivoineManager.RapportFormatRPS(String.Format(Log.CFMTRPS_NB_RAPPORT, decoupRIM.NbLu, decoupRIM.NbOK, decoupRIM.NbKO));

                if (decoupRIM.NbKO > 0)
                {
                    PivoineManager.RapportFormatRPS(Log.CFMTRPS_CONSULT_RAPPORT);
                }

                PivoineManager.RapportFormatRPS(String.Format(Log.CFMTRPS_NB_IGNORE, decoupRIM.NbIgnore));

                // The fixed part runs before the variable part, and both read files named with the
                // rps prefix from decoupRIM.OutputDir.
                if (decoupRIM.NbOK > 0)
                {
                    PivoineManager.trace("debut control partie fixe rps");
                    this.ControlRIM_Fix(decoupRIM.OutputDir + @"\" + "fix_rps.tmp.txt", "rps");
                    PivoineManager.trace("fin control partie fixe rps");
                    PivoineManager.trace("debut control partie variable rps");
                    this.ControlRIM_Var(decoupRIM.OutputDir + @"\" + "var_rps.tmp.txt", "rps");
                    PivoineManager.trace("fin control partie variable rps");
                }
                else
                {
                    // Thrown when no record was accepted. The catch below turns it into
                    // PivoineException tagged as the RPS control.
                    throw new Exception(Message.ENR_RPS_INEXPLOITABLE);
                }

            }
            catch (Exception exp)
            {
                // Every failure inside the try, including ones already wrapped by ControlRIM_Fix
                // or ControlRIM_Var, is wrapped here again with its message kept.
                throw new PivoineException(exp.Message, exp, "Contrôle des RPS");
            }
        }
    }
}
