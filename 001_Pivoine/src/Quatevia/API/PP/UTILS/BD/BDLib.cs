#region Using Directives

using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

#endregion

namespace QUATEVIA.API.PP.UTILS.BD
{
    /// <summary>
    /// New ou ouverture de la classe d'accès à la BD
    /// </summary>
    public class BDLib
    {
        #region PROPRIETES

        /// <summary>
        /// Every query method reads this string at the moment it runs, so a new ConnectionString
        /// applies to all later calls. No connection is kept open between calls.
        /// </summary>
        private string sConnectionBase;

        /// <summary>
        /// chaine de connection à la BD
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return this.sConnectionBase;
            }

            set
            {
                this.sConnectionBase = value;
            }
        }

        #endregion
        #region CONTRUCTEURS

        /// <summary>
        /// New ou ouverture de la classe d'accès à la BD
        /// </summary>
        public BDLib(string sCnxString)
        {
            // The string is stored as given. Nothing is opened or checked until the first query
            // runs.
            this.sConnectionBase = sCnxString;
        }
        #endregion


        /// <summary>
        /// Execution d'une requête SQL de type SELECT suceptible de ramener plusieurs enregistrements.
        /// </summary>
        /// <param name="sRequete"> Requête</param>
        /// <param name="sNomTable">Nom à donner à la table retournée</param>
        /// <returns>Jeux de résutat</returns>
        public DataSet doREQ_SEL_DS(string sRequete, string sNomTable)
        {
            try
            {
                // The adapter opens and closes its own connection around Fill, so nothing stays
                // open once the DataSet is returned.
                OleDbDataAdapter dtAdapt = new OleDbDataAdapter(sRequete, ConnectionString);
                DataSet ds = new DataSet();

                dtAdapt.Fill(ds, sNomTable);
                dtAdapt.Dispose();

                return ds;
            }

            catch (Exception ex)
            {
                // The BDLibException carries the message and the inner exception of the original
                // error, not the original exception object.
                throw new BDLibException(ex.Message, ex.InnerException);
            }
        }



        /// <summary>
        /// Execution d'une requête SQL de type SELECT suceptible de ramener plusieurs enregistrements.
        /// </summary>
        /// <param name="sRequete">Requête</param>
        /// <param name="sNomTable">Nom à donner à la table retournée</param>
        /// <returns>Jeux de résultat</returns>
        public DataTable doREQ_SEL_DT(string sRequete, string sNomTable)
        {
            try
            {
                OleDbDataAdapter dtAdapt = new OleDbDataAdapter(sRequete, ConnectionString);
                DataSet ds = new DataSet();

                dtAdapt.Fill(ds, sNomTable);
                // Fill created the table under sNomTable, so it is looked up by that name and only
                // the table is returned.
                DataTable dt = ds.Tables[sNomTable];
                dtAdapt.Dispose();

                return dt;
            }

            catch (Exception ex)
            {
                throw new BDLibException(ex.Message, ex.InnerException);
            }
        }



        /// <summary>
        /// Execution d'une requête SQL de type ACTION
        /// </summary>
        /// <param name="sRequete">Requête</param>
        public void doREQ_ACT(string sRequete)
        {
            OleDbConnection dbConn = new OleDbConnection(ConnectionString);
            try
            {
                dbConn.Open();
                OleDbCommand dbCmd = new OleDbCommand(sRequete, dbConn);
                // A timeout of 0 lets the command wait without limit.
                dbCmd.CommandTimeout = 0;
                dbCmd.ExecuteNonQuery();
                dbCmd.Dispose();
            }
            catch (Exception ex)
            {
                // A failure is ignored only when the text starts exactly with "DROP"
                // (case-sensitive, no leading blank). This way dropping a missing table does not
                // stop a sequence of actions. Other failures carry the SQL text in their message.
                if (!sRequete.StartsWith("DROP"))
                    // Sauf cas d'une requete de suppression
                    throw new BDLibException(sRequete + System.Environment.NewLine + ex.Message, ex.InnerException);
            }
            finally
            {
                // This runs on success and on an ignored failure alike, so the connection is
                // released either way.
                dbConn.Dispose();
            }
        }


        /// <summary>
        /// Execution d'une requête renvoyant un scalaire
        /// </summary>
        /// <param name="sRequete">Requête</param>
        /// <returns>Scalaire</returns>
        public virtual object doREQ_SEL(string sRequete)
        {
            OleDbConnection dbConn = new OleDbConnection(ConnectionString);
            try
            {
                dbConn.Open();
                OleDbCommand dbCmd = new OleDbCommand(sRequete, dbConn);
                try
                {
                    dbCmd.CommandTimeout = 0;
                    // Returns the first column of the first row, or null when the query returns no
                    // row.
                    return dbCmd.ExecuteScalar();
                }

                catch (Exception ex)
                {
                    throw new BDLibException(ex.Message, ex.InnerException);
                }
                finally
                {
                    dbCmd.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw new BDLibException(ex.Message, ex.InnerException);
            }
            finally
            {
                dbConn.Dispose();
            }
        }

        /// <summary>
        /// Lance l'importation d'un fichier en base de données
        /// </summary>
        /// <param name="sNomFichier">Nom du fichier</param>
        /// <param name="sNomTable">Nom de la table cible</param>
        /// <param name="iTypBD">Type de base importée</param>
        public void ImporterFichier(string sNomFichier, string sNomTable, int iTypBD)
        {
            string sReq = "";

            try
            {
                FileInfo oFic = new FileInfo(sNomFichier);

                switch (iTypBD)
                {

                    // Type 1 reads the file as a delimited text file with no header row, through
                    // the Jet text driver. SELECT INTO then creates the target table.
                    case 1:
                        sReq = "SELECT * INTO " + sNomTable + " FROM [Text;Database=" + oFic.DirectoryName + ";HDR=no;FMT=Delimited].[" + oFic.Name + "]";
                        break;

                    // Type 2 wraps the same Jet text read in OPENROWSET. For any other iTypBD,
                    // sReq stays empty.
                    case 2:
                        sReq = "SELECT * INTO " + sNomTable + " FROM OPENROWSET('Microsoft.Jet.OLEDB.4.0','Text;Database=" + oFic.DirectoryName + ";','SELECT * FROM " + oFic.Name + "')";
                        break;
                }
                
                // The table is dropped first because SELECT INTO must create it. doREQ_ACT ignores
                // the failure when the table does not exist yet.
                doREQ_ACT("DROP TABLE " + sNomTable);
                
                doREQ_ACT(sReq);


            }

            catch (Exception ex)
            {
                throw new BDLibException(ex.Message, ex.InnerException);
            }
        }

    }
}
