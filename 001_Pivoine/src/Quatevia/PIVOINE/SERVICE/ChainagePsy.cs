/*
 * Turns two input text files into a fixed-width anomaly file and an anomaly dataset. HOSP-PMSI and
 * ANO-HOSP lines are checked, normalised into fixed-width temp files and bulk-loaded into work
 * tables. Query steps then cross-check and remove duplicates, build the final table, write one
 * output line per row, and count return codes per control. All steps share one GestionBase
 * instance, so each relies on tables left by the steps before it; Creer_ANO runs them in the
 * required order once the properties are set. Failures are rethrown as PivoineException tagged
 * with the step name, and progress and rejected lines go to the report through PivoineManager.
 */
#region using

#region SYSTEM

using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;
using System.Collections.Generic;



#endregion

#region QUATEVIA
using Quatevia.Pivoine.DAL;
#endregion

#region PIVOINE

using Quatevia.PIVOINE.COMMON;
using QUATEVIA.API.PP.COMMUN.MAGIC;
#endregion

#endregion

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Class pour le chainage des séjours
    /// </summary>
    public class ChainagePsy
    {
        #region Variables privées

        /// <summary>
        /// Paths of the two input files; the import methods check that each exists before reading
        /// it.
        /// </summary>
        private string ficanohosp, fichosppmsi;
        /// <summary>
        /// Settings set by the caller through the properties below; resultfile is deleted and
        /// rewritten by every run of Exporter_ANO.
        /// </summary>
        private string cnxstr, logfile, outputdir, refdir, resultfile;
        /// <summary>
        /// finessej and finessgeo become the first two 9-character fields of every output line;
        /// trimestre and annee are only stored through their properties.
        /// </summary>
        private string trimestre, annee, finessej, finessgeo;

        /// <summary>
        /// The single database helper used by every step; tables created by one step are read by
        /// later steps, so all of them must go through this instance.
        /// </summary>
        private GestionBase _base = new GestionBase();
        /// <summary>
        /// Stays null until Exporter_ANO builds a new dataset, which replaces any earlier one.
        /// </summary>
        dsAno _dsAno;
        #endregion

        //propriete du dataset généré
        public dsAno AnoLog
        {
            // Returns null if Creer_ANO has not yet reached the export step.
            get { return _dsAno; }
        }

        /// <summary>
        /// Prefix of the Ano.xml path; it is joined to the REP_FICHIERS setting with no separator
        /// added.
        /// </summary>
        private string _reptrav;

        #region Propriextés

        // Répertoitre de travail
        public string RepTrav
        {
            get { return _reptrav; }
            set { _reptrav = value; }
        }
        // Trimestre sous format PsyT 201301
        public string Trimestre
        {
            get { return trimestre; }
            set { trimestre = value; }
        }
        
        // Année du trimestre
        public string Annee
        {
            get { return annee; }
            set { annee = value; }
        }

        // Finess juridique
        public string FINESS_EJ
        {
            // Exporter_ANO calls PadRight on this value, so it must be set before Creer_ANO; a
            // null value would throw NullReferenceException during the export.
            get { return finessej; }
            set { finessej = value; }
        }

        // Finess géographique
        public string FINESS_GEO
        {
            // Same rule as FINESS_EJ: it is padded to 9 characters on every output line and must
            // not be null.
            get { return finessgeo; }
            set { finessgeo = value; }
        }

        // Répertoire de Référence (Tables Algos)
        public string ReferenceDir
        {
            get { return refdir; }
            set { refdir = value; }
        }

        // Fichier de log
        public string LogFile
        {
            get { return logfile; }
            set { logfile = value; }
        }

        // Répertoire des résultats
        public string OutputDir
        {
            get { return outputdir; }
            set { outputdir = value; }
        }

        // AnoHosp
        public string AnoHosp_File
        {
            // Must name an existing file, otherwise Importer_ANO_HOSP throws FileNotFoundException
            // before doing any work.
            get { return ficanohosp; }
            set { ficanohosp = value; }
        }

        // HospPMSI
        public string HospPMSI_File
        {
            // Must name an existing file, otherwise Importer_HOSP_PMSI throws
            // FileNotFoundException and no table is created.
            get { return fichosppmsi; }
            set { fichosppmsi = value; }
        }

        // Chaine de connexion
        public string ConnectionString
        {
            get { return cnxstr; }
            set { cnxstr = value; }
        }

        // Fichier de résultats
        public string ResultFile
        {
            // Deleted and recreated by Exporter_ANO, so results from an earlier run are lost.
            get { return resultfile; }
            set { resultfile = value; }
        }

        #endregion Propriétés

        #region Méthodes Privées

        /// <summary>
        /// Vérification des check somme des lignes
        /// </summary>
        /// <param name="buf">La ligne</param>
        /// <returns>un booleen</returns>
        private bool VerifCRC(string buf)
        {
            // The check used depends on the line length. 133- and 135-character lines carry an
            // 8-character signature at offsets 8 to 15. All other lengths carry a 4-character CRC
            // at the start, and 102-character lines carry a second one.
            if (buf.Length == 133)
            {
                // The signature covers everything after offset 16, so for a 133-character line
                // MagicSign_8 runs over 117 characters and must equal the 8 characters at offset
                // 8.
                if (MagicSign.MagicSign_8(buf.Substring(16)) != buf.Substring(8, 8))
                    return false;
            }
            else if (buf.Length == 135)
            {
                if (MagicSign.MagicSign_8(buf.Substring(16)) != buf.Substring(8, 8))
                    return false;
            }
            else
            {

                // crw_u is passed by reference but never read afterwards; only the text CalcCRC16
                // leaves in crc is compared.
                UInt16 crw_u = 0;

                StringBuilder crc = new StringBuilder("00000");
                // Covers 41 characters starting at offset 4, which is exactly the body of a
                // 45-character line (4 + 41 = 45); the result must equal characters 0 to 3.
                MagicSign.CalcCRC16(buf.Substring(4), 41, ref crw_u, crc);
                if (crc.ToString() != buf.Substring(0, 4)) return false;

                // Lines of 102 characters carry a second key at offsets 45 to 48, computed over
                // the 53 characters from offset 49 to the end (49 + 53 = 102).
                if (buf.Length == 102)
                {
                    UInt16 crw_2u = 0;
                    StringBuilder crc2 = new StringBuilder("00000");

                    MagicSign.CalcCRC16_cle2(buf.Substring(49), 53, ref crw_2u, crc2);
                    if (crc2.ToString() != buf.Substring(45, 4)) return false;
                }

            }
            // Lines of any other length pass if the first CRC alone matches.
            return true;
        }

        /// <summary>
        /// Controle de la ligne du fichier ano hosp
        /// </summary>
        /// <param name="anohosp">la ligne sejour courante du fichier ano hosp</param>
        /// <returns>si la ligne est ok</returns>
        private bool ANO_HOSP_IsOK(string anohosp)
        {
           
                // Every ANO-HOSP line is accepted or rejected by VerifCRC alone.
                return VerifCRC(anohosp);
           
        }


        /// <summary>
        /// Importation du fichier ano-hosp
        /// </summary>

        private void Importer_ANO_HOSP()
        {
            //Tester si le fichier ano-hosp est présent
            if (!File.Exists(AnoHosp_File))
            {
                // Thrown before the try block, so this exception reaches the caller without the
                // PivoineException wrapper.
                throw (new System.IO.FileNotFoundException("Fichier ANO-HOSP introuvable", AnoHosp_File));
            }

            // Declared outside the try so the finally block can close whichever streams were
            // actually opened.
            StreamWriter sw = null;
            StreamReader sr = null;
            StreamReader sr2 = null;
            try
            {
                // The temp files use fixed names in the user temp folder and are overwritten on
                // every run.
                String _TempFolder = System.IO.Path.GetTempPath();

                #region Rapport

                PivoineManager.RapportChainageSejour(Log.RCS_P2_RAPPORT_CHAINAGE_SEJOUR);

                #endregion
                // The same path is rebuilt when the file is reopened for insertion, so both
                // expressions must stay identical.
                string tmp_anohosp = _TempFolder + "\\anohosp.ok.txt";

                // File.Delete does not throw when the file is absent, so a first run starts
                // cleanly.
                File.Delete(tmp_anohosp);
                sw = new StreamWriter(tmp_anohosp, false, Encoding.Default);

                sr = new StreamReader(AnoHosp_File, Encoding.Default);
                string strLine = string.Empty;
                // nbtot counts every line read, including empty ones, so nbtot = nbok + nbko +
                // nbtotignore.
                int nbtot = 0, nbok = 0, nbko = 0;
                int nbtotignore = 0;
                //Ecriture dans un fichier
                while ((strLine = sr.ReadLine()) != null)
                {
                    #region Rapport
                    nbtot++;
                    #endregion

                    // Empty lines count only as ignored; they are neither accepted nor reported as
                    // errors.
                    if (strLine.Length == 0)
                    {
                        #region Rapport
                        nbtotignore++;
                        #endregion
                        continue;
                    }

                    // Accepted lines are normalised and written to the temp file. Rejected lines
                    // are reported one at a time and reading continues.
                    if (ANO_HOSP_IsOK(strLine))
                    {
                        #region Rapport
                        // Only 45- and 102-character lines get their return-code digits remapped,
                        // and this happens before conversion because MappingCodeRet reads offsets
                        // 4 to 6 of the unconverted layout.
                        nbok++;
                        #endregion
                        //en cas du fichier ano hosp au format 1 ou 2/3
                        if (strLine.Length == 102 || strLine.Length == 45)
                        {
                            //mapping des codes retours
                            strLine = MappingCodeRet(strLine);
                        }

                        // Every accepted line ends up 138 characters long. A 135-character line
                        // only gets the suffix 005. A 45-character line goes 45 → 57 (12 blanks) →
                        // 72 (15 zeros) → padded to 135 → + 001. Lengths other than 45, 102, 133
                        // and 135 come back from the conversion unchanged.
                        if (strLine.Length == 135)
                            strLine += "005";
                        else
                            strLine = TransformationAnoHospEnFmt4(strLine);

                        // The first 16 characters are the 8 and 4 inserted blanks around the
                        // original 4-character CRC, or the blanks and signature of a 133/135 line.
                        // The remaining 122 characters match the column widths below.
                        strLine = strLine.Remove(0, 16);
                        sw.WriteLine(strLine);
                    }
                    else
                    {
                        #region Rapport
                        nbko++;
                        #endregion

                        //Generation du message
                        PivoineManager.ErreurAnoHospChainageSejour(strLine);
                    }
                }

                // Summary counts are written to the report before the zero-accepted check, so they
                // appear even when the import then fails.
                PivoineManager.RapportChainageSejour(String.Format(Log.RCS_P2_NB_RAPPORT_CHAINAGE_SEJOUR, nbtot, nbok, nbko));
                if (nbko > 0)
                    PivoineManager.RapportChainageSejour(Log.RCS_P2_NBKO_RAPPORT_CHAINE_SEJOUR);
                PivoineManager.RapportChainageSejour(String.Format(Log.RCS_P2_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR, nbtotignore));
                PivoineManager.RapportChainageSejour(Log.FIN_RAPPORT);

                //fermeture du fichier avec la bonne structure
                sw.Close();
                // Both streams are closed here, before the temp file is reopened, so every written
                // line is flushed to disk; the repeat Close calls in finally have no effect.
                sr.Close();


                // Aborts before any table is created when no line passed the check; the exception
                // is caught below and wrapped like every other failure.
                if (nbok == 0)
                {
                    throw (new System.Exception("Importer_ANO_HOSP" + Environment.NewLine + "Le fichier ANO-HOSP ne contient aucun enregistrement correct"));
                }

                // Créer la table ano_hosp                

                if (!_base.CreationNouvelleTable(Requete.CREATION_TABLE_ANO_HOSP)) throw (new System.Exception("Problème création table ANO-HOSP"));

                // The filtered file is read back as fixed-width records, cut in the order the
                // Format entries are listed.
                sr2 = new StreamReader(_TempFolder + "\\anohosp.ok.txt");
                List<Format> lstAnoHosp = new List<Format>();
                // Widths 4 + 17 + 20 + 78 + 3 = 122, the length left after the 16-character prefix
                // is removed from a 138-character normalised line.
                lstAnoHosp.Add(new Format("CODESTRET", 4, DbType.String, false));
                lstAnoHosp.Add(new Format("IDANO", 17, DbType.String, true));
                lstAnoHosp.Add(new Format("IDADMIN", 20, DbType.String, true));
                lstAnoHosp.Add(new Format("VAR_STC", 78, DbType.String, false));
                lstAnoHosp.Add(new Format("FORMATVH", 3, DbType.String, true));


                // The helper reports failure by returning false; each such result is turned into
                // an exception so the step stops.
                if (!_base.InsertionParFichierParFormat(Requete.INSERTION_ANO_HOSP, sr2, lstAnoHosp))
                    throw (new System.Exception("Problème d'insertion du fichier ano hosp"));

                // Closed before DELETE_ANO_HOSP runs on the loaded table; a failing delete still
                // aborts the import.
                sr2.Close();

                //suppression dans la table ano_hosp
                if (!_base.Delete(Requete.DELETE_ANO_HOSP))
                    throw new System.Exception("Problème delete ano-hosp");

            }
            catch (Exception ex)
            {
                // Any failure inside the try, including the false results turned into exceptions
                // above, becomes a PivoineException that keeps the message and names this method.
                throw (new PivoineException(ex.Message, ex, "Importer_ANO_HOSP"));
            }
            finally
            {
                // Repeat Close calls on already-closed streams have no effect, so these run
                // whether the try finished or failed.
                if (sw != null) sw.Close();
                if (sr != null) sr.Close();
                if (sr2 != null) sr2.Close();
            }
        }

        /// <summary>
        /// Transforme un fichier ANO-HOSP en fichier ANO-HOSP au format 4  
        /// </summary>
        /// <param name="_ANO_HOSPCurr">la ligne du fichier ano hosp courante</param>
        /// <returns>la ligne converti en fichier ano hosp format 4</returns>
        private string TransformationAnoHospEnFmt4(string _ANO_HOSPCurr)
        {
            // Input lengths are those of the original layouts: 45 for format 1, 102 for format
            // 2/3, 133 for format 4. Each branch pads the line to 135 characters and appends a
            // three-digit format suffix.
            StringBuilder oTransformation = new StringBuilder(_ANO_HOSPCurr);

            try
            {
                //si la ligne est au format 1
                if (oTransformation.Length == 45)
                {
                    // Adds 8 blanks before the 4-character CRC and 4 blanks after it, so the
                    // original body now starts at offset 16, where the import later cuts.
                    oTransformation.Insert(0, " ", 8);
                    oTransformation.Insert(12, " ", 4);

                    // After 12 inserted characters a 45-character line is 57 long, so these 15
                    // zeros are appended at its end (72 characters) before blank padding to 135.
                    oTransformation.Insert(57, "0", 15);


                    // PadRight to 135 puts the suffix at offsets 135 to 137, as for every other
                    // format.
                    _ANO_HOSPCurr = oTransformation.ToString().PadRight(135, ' ');
                    _ANO_HOSPCurr += "001";

                    oTransformation.Remove(0, oTransformation.Length);
                }
                    //si la ligne est au format 2/3
                else if (oTransformation.Length == 102)
                {
                    // Same 12-character prefix; the Remove then drops the four characters
                    // originally at offsets 45 to 48, which are the second key checked by
                    // VerifCRC.
                    oTransformation.Insert(0, " ", 8);
                    oTransformation.Insert(12, " ", 4);
                    oTransformation.Remove(57, 4);

                    // Each index counts the inserts already made. The nine characters inserted
                    // here bring the line from 110 to 119 characters before padding to 135.
                    oTransformation.Insert(57, "0", 1);
                    oTransformation.Insert(61, "0", 1);
                    oTransformation.Insert(63, "0", 1);
                    oTransformation.Insert(70, "0", 1);
                    oTransformation.Insert(71, "0", 1);
                    oTransformation.Insert(73, " ", 1);
                    oTransformation.Insert(78, " ", 2);
                    oTransformation.Insert(82, " ", 1);

                    _ANO_HOSPCurr = oTransformation.ToString().PadRight(135, ' ');
                    _ANO_HOSPCurr += "003";

                    oTransformation.Remove(0, oTransformation.Length);
                }
                    


                //si la ligne est au format 4
                else if (oTransformation.Length == 133)
                {
                    // A 133-character line gains one zero and one blank to reach 135 exactly, so
                    // no padding is needed before the 004 suffix.
                    oTransformation.Insert(63, "0", 1);
                    oTransformation.Insert(82, " ", 1);

                    _ANO_HOSPCurr = oTransformation.ToString();
                    _ANO_HOSPCurr += "004";

                    oTransformation.Remove(0, oTransformation.Length);
                }

                // A length matching no branch is returned as received, without a format suffix.
                return _ANO_HOSPCurr;
            }
            catch (Exception ex)
            {
                // Wrapped so the report names this method; the original exception stays as the
                // inner exception.
                throw (new PivoineException(ex.Message, ex, "TransformationAnoHospEnFmt4"));
            }
        }

        /// <summary>
        /// Méthode de mapping des codes des codes retours 
        /// passé en V04 on ne gere plus les 3/4
        /// </summary>
        /// <param name="_ANO_HOSPCurr">la ligne du fichier ano hosp courante</param>
        /// <returns>la ligne avec les codes retours convertis</returns>
        private string MappingCodeRet(string _ANO_HOSPCurr)
        {
            //is != 3/4
            if (_ANO_HOSPCurr.Substring(4, 1) == "3" || _ANO_HOSPCurr.Substring(4, 1) == "4")
            {
                // Offsets 4 and 5 are the first two characters after the 4-character CRC; a 3 or 4
                // there becomes 1.
                _ANO_HOSPCurr = _ANO_HOSPCurr.Remove(4, 1);
                _ANO_HOSPCurr = _ANO_HOSPCurr.Insert(4, "1");
            }

            if (_ANO_HOSPCurr.Substring(5, 1) == "3" || _ANO_HOSPCurr.Substring(5, 1) == "4")
            {
                _ANO_HOSPCurr = _ANO_HOSPCurr.Remove(5, 1);
                _ANO_HOSPCurr = _ANO_HOSPCurr.Insert(5, "1");
            }

            // At offset 6 the values 1 and 2 are swapped and others are kept. For example 342 at
            // offsets 4 to 6 becomes 111, and 021 becomes 022.
            if (_ANO_HOSPCurr.Substring(6, 1) == "1")
            {
                _ANO_HOSPCurr = _ANO_HOSPCurr.Remove(6, 1);
                _ANO_HOSPCurr = _ANO_HOSPCurr.Insert(6, "2");
            }
            else if (_ANO_HOSPCurr.Substring(6, 1) == "2")
            {
                _ANO_HOSPCurr = _ANO_HOSPCurr.Remove(6, 1);
                _ANO_HOSPCurr = _ANO_HOSPCurr.Insert(6, "1");
            }

            // Needs at least 7 characters; the only caller passes lines of 45 or 102 characters.
            return _ANO_HOSPCurr;
        }

        /// <summary>
        /// Formater le fichier hosp pmsi
        /// </summary>
        private void Importer_HOSP_PMSI()
        {

            //Tester si le fichier HOSP-PMSI est présent
            if (!File.Exists(HospPMSI_File))
            {
                // Thrown outside the try, so the caller receives the raw FileNotFoundException.
                throw (new System.IO.FileNotFoundException("Fichier HOSP-PMSI introuvable", HospPMSI_File));
            }

            StreamWriter sw = null;
            StreamReader sr = null;
            StreamReader sr2 = null;
            try
            {

                String _TempFolder = System.IO.Path.GetTempPath();
                
                #region Rapport

                PivoineManager.RapportChainageSejour(Log.RCS_P1_RAPPORT_CHAINAGE_SEJOUR);
                
                #endregion

                // Same folder as _TempFolder; the file is reopened under that name below, so both
                // paths must stay equal.
                string tmp_hosppmsi = Path.GetTempPath() + "\\hosp_pmsi.ok.txt";
                File.Delete(tmp_hosppmsi);
                sw = new StreamWriter(tmp_hosppmsi, false, Encoding.Default);

                sr = new StreamReader(HospPMSI_File, Encoding.Default);
                // As in the ANO-HOSP import, nbtot = nbok + nbko + nbtotignore.
                int nbtot = 0, nbok = 0, nbko = 0;
                int nbtotignore = 0;
                string strLine = string.Empty;

                while ((strLine = sr.ReadLine()) != null)
                {
                    #region Rapport
                    nbtot++;
                    #endregion

                    if (strLine.Length == 0)
                    {
                        #region Rapport
                        nbtotignore++;
                        #endregion
                        continue;
                    }

                    // Only lines of 21 to 40 characters are accepted; lines of 1 to 20 or over 40
                    // characters are reported as errors.
                    if (strLine.Length > 20 && strLine.Length < 41)
                    {
                        #region Rapport
                        nbok++;
                        #endregion
                        // Padding to 40 gives two 20-character fields. For example, a 25-character
                        // line yields NOSEJ from its first 20 characters and IDADMIN from the last
                        // 5 plus 15 blanks.
                        sw.WriteLine(strLine.PadRight(40));
                    }
                    else
                    {
                        #region Rapport
                        nbko++;
                        #endregion

                        //Generation du message
                        PivoineManager.ErreurHospPmsiChainageSejour(strLine);
                    }
                }

                // The counts are reported before the zero-accepted check, so they appear even when
                // the import then fails.
                PivoineManager.RapportChainageSejour(String.Format(Log.RCS_P1_NB_RAPPORT_CHAINAGE_SEJOUR, nbtot, nbok, nbko));
                if (nbko > 0)
                    PivoineManager.RapportChainageSejour(Log.RCS_P1_NBKO_RAPPORT_CHAINE_SEJOUR);
                PivoineManager.RapportChainageSejour(String.Format(Log.RCS_P1_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR, nbtotignore));
                PivoineManager.RapportChainageSejour(Log.FIN_RAPPORT);

                //fermeture du fichier avec la bonne structure
                sw.Close();
                // Closed before reopening so every written line is flushed; repeat closes in
                // finally have no effect.
                sr.Close();

                // Aborts before the table is created when no line had an acceptable length.
                if (nbok == 0)
                {
                    throw (new System.Exception("Importer_HOSP_PMSI" + Environment.NewLine + "Le fichier HOSP-PMSI ne contient aucun enregistrement correct"));
                }

                // Créer la table Hosp_PMSI

                if (!_base.CreationNouvelleTable(Requete.CREATION_TABLE_HOSP_PMSI)) throw (new System.Exception("Problème création table hosp-pmsi"));

                // Reads the padded 40-character records written above.
                sr2 = new StreamReader(_TempFolder + "\\hosp_pmsi.ok.txt");

                List<Format> lstHospPmsi = new List<Format>();
                // 20 + 20 = 40, the padded record length.
                lstHospPmsi.Add(new Format("NOSEJ", 20, DbType.String, true));
                lstHospPmsi.Add(new Format("IDADMIN", 20, DbType.String, true));


                // A false result from the helper is turned into an exception so the later updates
                // never run on a partly loaded table.
                if (!_base.InsertionParFichierParFormat(Requete.INSERT_HOSP_PMSI, sr2, lstHospPmsi))
                    throw new System.Exception("Problème insertion hosp-pmsi");

                // The two following updates are named for trimming IDADMIN and NOSEJ, which still
                // carry the blanks added by PadRight(40); the NOSEJ delete runs only after both.
                sr2.Close();

                //update de la table hosp_pmsi avec les trims des idadmin
                if (!_base.Update(Requete.UPDATE_HOSP_PMSI_TRIMIDADMIN))
                    throw new System.Exception("Problème update hosp-pmsi trim idadmin");

                //update de la table hosp_pmsi avec les trims du nosej
                if (!_base.Update(Requete.UPDATE_HOSP_PMSI_TRIMNOSEJ))
                    throw new System.Exception("Problème update hosp-pmsi trim nosej");

                if (!_base.Delete(Requete.DELETE_HOSP_PMSI_NOSEJ))
                    throw new System.Exception("Problème delete hosp-pmsi nosej");


            }
            catch (Exception ex)
            {
                throw (new PivoineException(ex.Message, ex, "Importer_HOSP_PMSI"));
            }
            finally
            {
                if (sw != null) sw.Close();
                if (sr != null) sr.Close();
                if (sr2 != null) sr2.Close();
            }
        }

        /// <summary>
        /// Renvoi le mois et l'année (MMAAAA) d'une date
        /// sinon retourne 6 espaces
        /// </summary>
        /// <param name="datent">la date à traiter</param>
        /// <returns>le mois et l'année</returns>
        private string MoisAnDateEnt(string datent)
        {
            // Parses with the current culture and returns MMYYYY; for a value parsed as 5 March
            // 2013 the result is 032013.
            string benturg = string.Empty;

            try
            {
                DateTime ent = DateTime.Parse(datent);

                int mois = ent.Month;

                benturg = mois.ToString().PadLeft(2, '0') + ent.Year.ToString().PadLeft(4, '0');
            }
            catch
            {
                // An unparsable value gives 6 blanks, so the output line keeps its column
                // positions.
                benturg = "".PadLeft(6);
            }
            return benturg;
        }
        /// <summary>
        /// Calcule du CR,renvoi directement les 6 caractères
        /// </summary>
        /// <param name="IPP">la valeur de l'ipp</param>
        /// <param name="DateRef">la valeur de la date référence</param>
        /// <returns>le checksum des 6 caractères</returns>
        private string CalcIDSejCR(string IPP, DateTime DateRef)
        {
            // Whatever Utils.calcidsej returns is forced to exactly 6 characters: a 5-character
            // result gains a leading blank, and an 8-character one keeps its first 6.
            string rslt = string.Empty;

            try
            {
                rslt = Utils.calcidsej(IPP, DateRef);
                // Exporter_ANO splits this value: characters 0 to 4 and character 5 go into two
                // separate output fields.
                return (rslt.ToString().PadLeft(6).Substring(0, 6));
            }
            catch (Exception ex)
            {
                throw (new PivoineException(ex.Message, ex, "CalcIDSejCR"));
            }
        }

        /// <summary>
        /// Exportation du fichier d'anomalies
        /// </summary>
        private void Exporter_ANO()
        {
            // The result file is recreated on each run; the writer is opened before the try, so a
            // failure to open it is not wrapped in PivoineException.
            File.Delete(ResultFile);

            StreamWriter sw = new StreamWriter(ResultFile, false, Encoding.Default);
            try
            {

                //création de la nouvelle table anofinal
                if (!_base.CreationNouvelleTable(Requete.CREATION_TABLE_ANO_FINAL))
                {
                    throw (new System.Exception("Impossible de créer ma table ano final"));
                }

                //Création de l'index sur la table infosej
                if (!_base.CreationNouvelleTable(Requete.CREATION_INDEX_INFOSEJ))
                {
                    throw (new System.Exception("Impossible de créer l'index infosej"));
                }

                if (!_base.CreationNouvelleTable(Requete.CREATION_INDEX_ANO_PMSI_NOSEJ))
                {
                    throw (new System.Exception("Impossible de créer l'index anopmsinosej"));
                }

                // The final table is filled by two successive insert queries, and only then
                // indexed.
                if (!_base.Insertion(Requete.INSERT_ANO_FINAL))
                {
                    throw (new System.Exception("Impossible insertion ano final"));
                }

                if (!_base.Insertion(Requete.INSERT_ANO_FINAL2))
                {
                    throw (new System.Exception("Impossible insertion ano final 2"));
                }

                if (!_base.CreationNouvelleTable(Requete.CREATION_INDEX_ANOFIN))
                {
                    throw (new System.Exception("Impossible de créer l'index anofin"));
                }


                // Each row is a list of column values read by position. Column 0 is padded to 17,
                // 1 and 2 are dates, 3 holds six return-code digits, 4 is padded to 6, 5 to 78,
                // and 6 is appended to the FORMATANO setting.
                List<List<Object>> lstAno = _base.Selection(Requete.SELECT_ANO_FINAL);

                string _idsejcr = string.Empty;

                // A new dataset is built on each run and later exposed through AnoLog.
                _dsAno = new dsAno();

                // The six type rows are created now but added to the table only after the loop,
                // once their NbErreur totals are known.
                dsAno.TYPE_ERREURRow type1 = _dsAno.TYPE_ERREUR.NewTYPE_ERREURRow();
                type1.NumControl = 1;
                type1.LibType = Message.LIB_TYPE1;

                dsAno.TYPE_ERREURRow type2 = _dsAno.TYPE_ERREUR.NewTYPE_ERREURRow();
                type2.NumControl = 2;
                type2.LibType = Message.LIB_TYPE2;

                dsAno.TYPE_ERREURRow type3 = _dsAno.TYPE_ERREUR.NewTYPE_ERREURRow();
                type3.NumControl = 3;
                type3.LibType = Message.LIB_TYPE3;

                dsAno.TYPE_ERREURRow type4 = _dsAno.TYPE_ERREUR.NewTYPE_ERREURRow();
                type4.NumControl = 4;
                type4.LibType = Message.LIB_TYPE4;

                dsAno.TYPE_ERREURRow type5 = _dsAno.TYPE_ERREUR.NewTYPE_ERREURRow();
                type5.NumControl = 5;
                type5.LibType = Message.LIB_TYPE5;

                dsAno.TYPE_ERREURRow type6 = _dsAno.TYPE_ERREUR.NewTYPE_ERREURRow();
                type6.NumControl = 6;
                type6.LibType = Message.LIB_TYPE6;

                // One running total per control position; each counts the digits at that position
                // that match a listed code.
                int TOTNBTYPE1 = 0, TOTNBTYPE2 = 0, TOTNBTYPE3 = 0, TOTNBTYPE4 = 0, TOTNBTYPE5 = 0, TOTNBTYPE6 = 0;
                foreach (List<object> lstOb in lstAno)
                {
                    // Column 0 is padded to 17 characters before the calculation, the same width
                    // it gets in the output line.
                    _idsejcr = CalcIDSejCR(lstOb[0].ToString().PadLeft(17), Convert.ToDateTime(lstOb[1]));

                    DateTime DateEntree = Convert.ToDateTime(lstOb[1]);
                    DateTime DateSortie116 = Convert.ToDateTime(lstOb[2]);
                    // A default DateTime is 1 January 0001; a null value converts to
                    // DateTime.MinValue and so compares equal to it.
                    DateTime _dt = new DateTime();

                    // DDMMYYYY, e.g. 5 March 2013 gives 05032013.
                    string BENTURG = DateEntree.Day.ToString().PadLeft(2, '0') + DateEntree.Month.ToString().PadLeft(2, '0') + DateEntree.Year.ToString().PadLeft(4, '0');
                    string BSORTURG = "";


                    // A missing exit date becomes 8 blanks, the width of a formatted date, so
                    // later columns stay aligned.
                    if (DateSortie116 == _dt)
                        BSORTURG = "        ";
                    else
                        BSORTURG = DateSortie116.Day.ToString().PadLeft(2, '0') + DateSortie116.Month.ToString().PadLeft(2, '0') + DateSortie116.Year.ToString().PadLeft(4, '0');

                    // Fields in order: FINESS_EJ(9), FINESS_GEO(9), format + column 6, MMYYYY(6),
                    // codes(6), last character of the computed key, column 0 (17), first 5
                    // characters of the key, column 4 (6), entry date (8), exit date (8), column 5
                    // (78). PadLeft and PadRight never truncate, so a longer value shifts every
                    // later field.
                    sw.WriteLine("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}",
                        FINESS_EJ.PadRight(9),
                        FINESS_GEO.PadRight(9),
                        ConfigurationSettings.AppSettings["FORMATANO"] + lstOb[6].ToString(),
                        MoisAnDateEnt(lstOb[1].ToString()),
                        lstOb[3].ToString().PadLeft(6, '0'),
                        _idsejcr.Substring(5, 1),
                        lstOb[0].ToString().PadLeft(17, ' '),
                        _idsejcr.Substring(0, 5).PadLeft(5),
                        lstOb[4].ToString().PadLeft(6, '0'),
                        BENTURG,
                        BSORTURG,
                        lstOb[5].ToString().PadLeft(78, ' '));



                    // Each of the six digits of column 3 is a return code for the control of the
                    // same position; 0 means no error for that control. Substring needs the
                    // unpadded value to have at least 6 characters.
                    string cr1 = lstOb[3].ToString().Substring(0, 1);

                    if (cr1 != "0")
                    {
                        dsAno.ERREURRow erreur = _dsAno.ERREUR.NewERREURRow();

                        erreur.NumSejour = _idsejcr;
                        erreur.NumSequentiel = lstOb[3].ToString();

                        // For control 1, digits 1, 2 and 3 map to their own messages and 9 to the
                        // shared CODE_RETOUR_9. For example, codes 120000 give one control-1 row
                        // with CODE_RETOUR_11 and one control-2 row with CODE_RETOUR_22.
                        switch (cr1)
                        {
                            case "1":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_11;
                                erreur.NumControl = 1;
                                TOTNBTYPE1++;
                                break;

                            case "2":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_12;
                                erreur.NumControl = 1;
                                TOTNBTYPE1++;
                                break;

                            case "3":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_13;
                                erreur.NumControl = 1;
                                TOTNBTYPE1++;
                                break;

                            case "9":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_9;
                                erreur.NumControl = 1;
                                TOTNBTYPE1++;
                                break;
                        }

                        _dsAno.ERREUR.Rows.Add(erreur);

                    }

                    // Control 2 accepts digits 1, 2 and 9; each match adds an ERREUR row and
                    // increments TOTNBTYPE2.
                    string cr2 = lstOb[3].ToString().Substring(1, 1);

                    if (cr2 != "0")
                    {
                        dsAno.ERREURRow erreur = _dsAno.ERREUR.NewERREURRow();

                        erreur.NumSejour = _idsejcr;
                        erreur.NumSequentiel = lstOb[3].ToString();

                        switch (cr2)
                        {
                            case "1":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_21;
                                erreur.NumControl = 2;
                                TOTNBTYPE2++;
                                break;

                            case "2":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_22;
                                erreur.NumControl = 2;
                                TOTNBTYPE2++;
                                break;

                            case "9":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_9;
                                erreur.NumControl = 2;
                                TOTNBTYPE2++;
                                break;
                        }

                        _dsAno.ERREUR.Rows.Add(erreur);
                    }

                    // Control 3 accepts digits 1, 2 and 9.
                    string cr3 = lstOb[3].ToString().Substring(2, 1);

                    if (cr3 != "0")
                    {
                        dsAno.ERREURRow erreur = _dsAno.ERREUR.NewERREURRow();

                        erreur.NumSejour = _idsejcr;
                        erreur.NumSequentiel = lstOb[3].ToString();

                        switch (cr3)
                        {
                            case "1":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_31;
                                erreur.NumControl = 3;
                                TOTNBTYPE3++;
                                break;

                            case "2":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_32;
                                erreur.NumControl = 3;
                                TOTNBTYPE3++;
                                break;

                            case "9":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_9;
                                erreur.NumControl = 3;
                                TOTNBTYPE3++;
                                break;
                        }

                        _dsAno.ERREUR.Rows.Add(erreur);
                    }

                    // Control 4 accepts only digits 1 and 9.
                    string cr4 = lstOb[3].ToString().Substring(3, 1);

                    if (cr4 != "0")
                    {
                        dsAno.ERREURRow erreur = _dsAno.ERREUR.NewERREURRow();

                        erreur.NumSejour = _idsejcr;
                        erreur.NumSequentiel = lstOb[3].ToString();

                        switch (cr4)
                        {
                            case "1":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_41;
                                erreur.NumControl = 4;
                                TOTNBTYPE4++;
                                break;

                            case "9":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_9;
                                erreur.NumControl = 4;
                                TOTNBTYPE4++;
                                break;
                        }

                        _dsAno.ERREUR.Rows.Add(erreur);
                    }

                    // Control 5 accepts digits 1, 2, 3 and 9.
                    string cr5 = lstOb[3].ToString().Substring(4, 1);

                    if (cr5 != "0")
                    {
                        dsAno.ERREURRow erreur = _dsAno.ERREUR.NewERREURRow();

                        erreur.NumSejour = _idsejcr;
                        erreur.NumSequentiel = lstOb[3].ToString();

                        switch (cr5)
                        {
                            case "1":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_51;
                                erreur.NumControl = 5;
                                TOTNBTYPE5++;
                                break;

                            case "2":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_52;
                                erreur.NumControl = 5;
                                TOTNBTYPE5++;
                                break;

                            case "3":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_53;
                                erreur.NumControl = 5;
                                TOTNBTYPE5++;
                                break;

                            case "9":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_9;
                                erreur.NumControl = 5;
                                TOTNBTYPE5++;
                                break;
                        }

                        _dsAno.ERREUR.Rows.Add(erreur);
                    }

                    // Control 6 accepts only digits 1 and 9.
                    string cr6 = lstOb[3].ToString().Substring(5, 1);

                    if (cr6 != "0")
                    {
                        dsAno.ERREURRow erreur = _dsAno.ERREUR.NewERREURRow();

                        erreur.NumSejour = _idsejcr;
                        erreur.NumSequentiel = lstOb[3].ToString();

                        switch (cr6)
                        {
                            case "1":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_61;
                                erreur.NumControl = 6;
                                TOTNBTYPE6++;
                                break;

                            case "9":
                                erreur.LibCodeRetour = Message.CODE_RETOUR_9;
                                erreur.NumControl = 6;
                                TOTNBTYPE6++;
                                break;
                        }

                        _dsAno.ERREUR.Rows.Add(erreur);
                    }

                }

                // Totals are copied after the loop, so each type row records the number of matched
                // digits over all rows.
                type1.NbErreur = TOTNBTYPE1;
                type2.NbErreur = TOTNBTYPE2;
                type3.NbErreur = TOTNBTYPE3;
                type4.NbErreur = TOTNBTYPE4;
                type5.NbErreur = TOTNBTYPE5;
                type6.NbErreur = TOTNBTYPE6;


                //alimentation du dataset la table type d'anomalies
                _dsAno.TYPE_ERREUR.Rows.Add(type1);
                _dsAno.TYPE_ERREUR.Rows.Add(type2);
                _dsAno.TYPE_ERREUR.Rows.Add(type3);
                _dsAno.TYPE_ERREUR.Rows.Add(type4);
                _dsAno.TYPE_ERREUR.Rows.Add(type5);
                _dsAno.TYPE_ERREUR.Rows.Add(type6);

                // Only data is written, without the schema; the path is the work folder, then the
                // REP_FICHIERS setting, then Ano.xml.
                _dsAno.WriteXml(_reptrav + ConfigurationSettings.AppSettings["REP_FICHIERS"] + "Ano.xml", XmlWriteMode.IgnoreSchema);

            }
            catch (Exception ex)
            {
                // Wrapped with the method name, so the caller sees which step failed.
                throw (new PivoineException(ex.Message, ex, "Exporter_ANO"));
            }
            finally
            {
                // The result file is closed even when the export fails, leaving whatever lines
                // were written before the failure.
                sw.Close();
            }
        }

        /// <summary>
        /// Suppression des doublons potentiels
        /// </summary>
        private void Supprimer_Doublons()
        {
            // One counter is reused for three successive checks and reset after each, so every "no
            // error" message refers to its own check only.
            int NBERREURSUP = 0;

            try
            {

                #region Rapport

                // infosej is created, filled from tabcor and indexed; a temporary copy of tabcor
                // is created and indexed; only then does the infosej delete run.
                PivoineManager.RapportChainageSejour(Log.RCS_P3_RAPPORT_CHAINAGE_SEJOUR);
                
                #endregion

                //creer la table infosej avec la structure de hosp pmsi
                if (!_base.CreationNouvelleTable(Requete.CREATION_TABLE_INFOSEJ))
                {
                    throw (new System.Exception("Problème création table infosej"));
                }

                //Injection des données tabcor dans infosej
                if (!_base.Insertion(Requete.INSERTION_INFOSEJ_TABCOR))
                {
                    throw (new System.Exception("Problème insertion infosej tabcor"));
                }

                if (!_base.CreationNouvelleTable(Requete.CREATION_INDEX_NOSEJ))
                {
                    throw (new System.Exception("Problème création index nosej"));
                }

                //création de la table temporaire tabcor
                if (!_base.CreationNouvelleTable(Requete.CREATION_TABLE_TMPTABCOR))
                {
                    throw (new System.Exception("Problème création table tmptabcor"));
                }

                //insertion dans la table temporaire tabcor
                if (!_base.Insertion(Requete.INSERTION_TMPTABCOR))
                {
                    throw (new System.Exception("Problème insertion tmptabcor"));
                }

                //création de l'index de la table temporaire tabcor
                if (!_base.CreationNouvelleTable(Requete.CREATION_INDEX_TMPTABCOR))
                {
                    throw (new System.Exception("Problème création index tmptabcor"));
                }

                //suppression dans infosej
                if (!_base.Delete(Requete.DELETE_INFOSEJ))
                {
                    throw (new System.Exception("Problème delete infosej"));
                }

                //stockage des noséj ayant des dates différents
                List<List<Object>> lstnosej = _base.Selection(Requete.SELECT_NOSEJ_SUP_1);
                
                #region Rapport

                // The selected séjour numbers are only written to the report, not removed here,
                // and only their first column is logged.
                PivoineManager.RapportChainageSejour(Log.RCS_P3_RPS_MEME_NUMSEJ_DATEDIF);
                
                #endregion
                
                //journalisation des noséj ayant des dates diff
                foreach (List<Object> dr2 in lstnosej)
                {
                    // Counts each reported séjour so the "no error" message is written only when
                    // the query returned no row.
                    NBERREURSUP++;

                    #region Rapport

                    PivoineManager.RapportChainageSejour(String.Format(Log.RCS_P3_LIGNE_RPS_MEME_NUMSEJ_DATEDIF, dr2[0].ToString()));

                    #endregion
                }

                // Written when no séjour number had different dates.
                if (NBERREURSUP == 0)
                {
                    #region Rapport

                    PivoineManager.RapportChainageSejour(Log.RCS_P3_AUCUNE_ERREUR);

                    #endregion
                }

                // Reset so the next check starts counting from zero.
                NBERREURSUP = 0;

                //stockage des numséj ayant des idadmin différents hosp_pmsi et ano_hosp
                List<List<Object>> lstadmin = _base.Selection(Requete.SELECT_IDADMIN_SUP_1);
                
                #region Rapport

                // Lists séjour numbers whose IDADMIN differs between hosp_pmsi and ano_hosp; like
                // the previous check, it only reports them.
                PivoineManager.RapportChainageSejour(Log.RCS_P3_ANOHOSP_NUMADM_PATIENTDIF);
                
                #endregion
                
                //Journalisation des numsej en double dans ano hosp et hosp pmsi
                foreach (List<Object> dr3 in lstadmin)
                {
                    // Counts each séjour number with conflicting IDADMIN values, for the message
                    // written after the delete.
                    NBERREURSUP++;

                    #region Rapport

                    PivoineManager.RapportChainageSejour(String.Format(Log.RCS_P3_LIGNE_ANOHOSP_NUMADM_PATIENTDIF, dr3[0].ToString()));

                    #endregion
                }

                //création de l'index idadmin de hosp_pmsi
                if (!_base.CreationNouvelleTable(Requete.CREATE_INDEX_HOSPPMSI_IDADMIN))
                {
                    // Both hosp_pmsi indexes are created before the ano_hosp delete and the later
                    // per-séjour deletes.
                    throw (new System.Exception("Problème création index idadmin"));
                }

                //création de l'index noséj de hosp_pmsi
                if (!_base.CreationNouvelleTable(Requete.CREATE_INDEX_HOSPPMSI_NOSEJ))
                {
                    throw (new System.Exception("Problème création index nosej"));
                }

                // Runs after the conflicting IDADMIN rows were reported, so the report describes
                // the data as it was before this delete.
                if (!_base.Delete(Requete.DELETE_ANOHOSP_IDADMIN))
                {
                    throw (new System.Exception("Problème delete anohosp idadmin"));
                }

                // The count comes from the list read before the delete, so the message still
                // matches what was reported.
                if (NBERREURSUP == 0)
                {
                    #region Rapport

                    PivoineManager.RapportChainageSejour(Log.RCS_P3_AUCUNE_ERREUR);

                    #endregion
                }

                NBERREURSUP = 0;



                //stockage des noséj ayant des idadmin différents hosppmsi
                List<List<Object>> lstnosej2 = _base.Selection(Requete.SELECT_NOSEJ_HOSP_PMSI);

                #region Rapport

                // The same result list is walked twice: first every séjour number is reported,
                // then each one is deleted.
                PivoineManager.RapportChainageSejour(Log.RCS_P3_HOSPPMSI_NUMSEJ_ADMDIF);

                #endregion

                //journalisation des numsej ayant des idAdmin différents
                foreach (List<Object> dr5 in lstnosej2)
                {
                    // Counts the hosp_pmsi séjour numbers carrying more than one IDADMIN, for the
                    // closing message.
                    NBERREURSUP++;

                    #region Rapport

                    PivoineManager.RapportChainageSejour(String.Format(Log.RCS_P3_LIGNEHOSPPMSI_NUMSEJ_ADMDIF, dr5[0].ToString()));

                    #endregion
                }

                //Suppression des noséj en double dans hosp_pmsi
                foreach (List<Object> dr4 in lstnosej2)
                {
                    // Each number is embedded in the query text with single quotes doubled, so a
                    // value such as O'X is sent as O''X. The first failed delete stops the loop
                    // and the step.
                    if (!_base.Delete(String.Format(Requete.DELETE_HOSP_PMSI_PAR_NOSEJ, dr4[0].ToString().Replace("'", "''"))))
                    {
                        throw new System.Exception("Problème delete hosppmsi par nosej");
                    }
                }

                // Written when no séjour number in hosp_pmsi had conflicting IDADMIN values.
                if (NBERREURSUP == 0)
                {
                    #region Rapport

                    PivoineManager.RapportChainageSejour(Log.RCS_P3_AUCUNE_ERREUR);

                    #endregion
                }

                // Reset at the end of the last check, like the two resets before it.
                NBERREURSUP = 0;

            }
            catch (Exception ex)
            {
                // Every failure, including a false result from the helper, is reported under this
                // method name.
                throw (new PivoineException(ex.Message, ex, "Supprimer_Doublons"));
            }
        }

        /// <summary>
        /// Création de la table anopmsi
        /// </summary>
        private void Creer_ANO_PMSI()
        {
            // Counts the rows listed below so the "no error" message appears only when there is
            // none.
            int NBERREURSUP = 0;

            try
            {

                #region Rapport
                // The section header goes to the report before any table is created, so it appears
                // even if creation fails.
                PivoineManager.RapportChainageSejour(Log.RCS_P4_NUMADM_NON_PRESENT_ANOHOSP);
                #endregion

                //création de la nouvelle table ano_pmsi
                if (!_base.CreationNouvelleTable(Requete.CREATION_TABLE_ANOPMSI))
                {
                    // ano_pmsi is created on each run; Exporter_ANO later indexes it and reads it.
                    throw new System.Exception("Problème de création de la table anopmsi");
                }

                //création de l'index sur la table anohosp
                if (!_base.CreationNouvelleTable(Requete.CREATION_INDEX_ANOHOSP))
                {
                    // The anohosp index is created before the insert query, which reads that
                    // table.
                    throw new System.Exception("Problème de création de l'index anohosp");
                }

                //insertion de la table ano pmsi
                if (!_base.Insertion(Requete.INSERT_ANO_PMSI))
                {
                    // A false result from the insert stops the step before anything is listed in
                    // the report.
                    throw new System.Exception("Problème d'insertion ano pmsi");
                }

                //Lister les enregistrements non retrouvés dans ano hosp
                List<List<Object>> lstEA = _base.Selection(Requete.SELECT_HOSP_PMSI);
                // Rows returned by SELECT_HOSP_PMSI are only reported, one per line, using their
                // first column.
                foreach (List<Object> drEA in lstEA)
                {
                    NBERREURSUP++;

                    #region Rapport

                    PivoineManager.RapportChainageSejour(String.Format(Log.RCS_P4_LIGNE_NUMADM_NON_PRESENT_ANOHOSP, drEA[0].ToString()));

                    #endregion

                }

                #region Rapport


                // Written only when the query returned no row.
                if (NBERREURSUP == 0)
                {
                    PivoineManager.RapportChainageSejour(Log.RCS_P4_AUCUNE_ERREUR);
                }

                #endregion

            }
            catch (Exception ex)
            {
                // Wrapped with the method name so the report shows which step failed.
                throw (new PivoineException(ex.Message, ex, "Creer_ANO_PMSI"));
            }
        }

        /// <summary>
        /// Suppression des tables temporaires
        /// </summary>
        private void Clean_All()
        {
            try
            {
                // Each table is dropped through Delete in a fixed order. The first failure stops
                // the cleanup, and the remaining tables are left in place. The list includes
                // tables not created by the methods above, such as rps, err, var, varerr and
                // tabcor.
                if (!_base.Delete(Requete.DROP_TABLE_ANO_FINAL))
                {
                    throw (new System.Exception("Problème drop table ano final"));
                }

                if (!_base.Delete(Requete.DROP_TABLE_ANO_HOSP))
                {
                    throw (new System.Exception("Problème drop table ano hosp"));
                }

                if (!_base.Delete(Requete.DROP_TABLE_ANO_PMSI))
                {
                    throw (new System.Exception("Problème drop table ano pmsi"));
                }

                if (!_base.Delete(Requete.DROP_TABLE_HOSP_PMSI))
                {
                    throw (new System.Exception("Problème drop table hosp pmsi"));
                }

                if (!_base.Delete(Requete.DROP_INFOSEJ))
                {
                    throw new System.Exception("Problème drop table infosej");
                }

                if (!_base.Delete(Requete.DROP_RPS))
                {
                    throw new System.Exception("Problème drop table rps");
                }

                if (!_base.Delete(Requete.DROP_ERR))
                {
                    throw new System.Exception("Problème drop table err");
                }

                if (!_base.Delete(Requete.DROP_VARERR))
                {
                    throw new System.Exception("Problème drop table var err");
                }

                if (!_base.Delete(Requete.DROP_VAR))
                {
                    throw new System.Exception("Problème drop table var");
                }

                
                if (!_base.Delete(Requete.DROP_TABLE_TABCOR))
                {
                    throw new System.Exception("Problème drop table tabcor");
                }

                if (!_base.Delete(Requete.DROP_TABLE_TMPTABCOR))
                {
                    throw new System.Exception("Problème drop table tmptabcor");
                }

            }
            catch (Exception ex)
            {
                // Wrapped with the method name; tables not yet dropped remain in the database.
                throw (new PivoineException(ex.Message, ex, "Clean_All"));
            }
        }
        #endregion

        #region Methodes publiques
        /// <summary>
        /// Enchaînement des traitements de création des anomalies
        /// </summary>
        public void Creer_ANO()
        {
            // This is the only public entry point. Every property used by the steps must be set
            // before it is called.
            try
            {

                #region Rapport

                // The report opens with a header stamped with the local time of the run.
                PivoineManager.RapportChainageSejour(String.Format(Log.ENTETE_RAPPORT_CHAINAGE_SEJOUR, DateTime.Now.ToString()));

                #endregion

                PivoineManager.trace("debut importation hosp pmsi");
                // The order matters: both imports must finish before Supprimer_Doublons compares
                // their tables. Creer_ANO_PMSI needs the cleaned tables, and Exporter_ANO needs
                // ano_pmsi and infosej. Clean_All runs last, so a failure in any step skips it and
                // leaves the work tables in the database.
                Importer_HOSP_PMSI();
                PivoineManager.trace("fin importation hosp pmsi");
                PivoineManager.trace("debut importation anohosp");
                Importer_ANO_HOSP();
                PivoineManager.trace("fin importation hosp pmsi");
                PivoineManager.trace("debut suppression doublons");
                Supprimer_Doublons();
                PivoineManager.trace("fin suppression doublons");
                PivoineManager.trace("debut création ano pmsi");
                Creer_ANO_PMSI();
                PivoineManager.trace("fin création ano pmsi");
                PivoineManager.trace("debut exportation ano");
                Exporter_ANO();
                PivoineManager.trace("fin exportation ano");
                PivoineManager.trace("debut clean all");
                Clean_All();
                PivoineManager.trace("fin clean all");


            }
            catch (Exception ex)
            {
                // Step failures already arrive as PivoineException and are wrapped once more, so
                // the outer exception names Creer_ANO and the inner one the failing step.
                throw (new PivoineException(ex.Message, ex, "Creer_ANO"));
            }
        }
        #endregion Méthodes publiques
    }
}
