/*
 * Wraps the SQLite work base whose file path is built from Utils.RepTrav and the REP_BD and NOM_BD
 * settings. Every public method opens its own connection through Ouvrir and closes it before
 * returning, so no connection or transaction is shared between calls. Most write methods go
 * through Executer or InsererLignes, which trace the exception message with the SQL and return
 * false, whereas Selection and SelectionScalar let exceptions reach the caller. The file loaders
 * first read the whole stream into rows of converted values, then InsererLignes inserts them all
 * in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;
using Quatevia.PIVOINE.SERVICE;

namespace Quatevia.Pivoine.DAL
{
    /// <summary>
    /// Accès à la base de travail SQLite (Utils.RepTrav + REP_BD + NOM_BD).
    /// Les méthodes d'écriture renvoient false en cas d'échec.
    /// </summary>
    public class GestionBase
    {
        #region Base

        /// <summary>
        /// Chemin du fichier de la base (les '\' de la configuration sont traduits pour la bibliothèque native).
        /// </summary>
        private string CheminBase
        {
            get
            {
                // The three parts are joined with no separator added, so RepTrav and REP_BD must
                // each end with one; only backslashes are translated, so on a system using '/' a
                // REP_BD written with backslashes still works.
                return (Utils.RepTrav + ConfigurationSettings.AppSettings["REP_BD"] + ConfigurationSettings.AppSettings["NOM_BD"])
                    .Replace('\\', Path.DirectorySeparatorChar);
            }
        }

        /// <summary>
        /// Each call returns a new open connection that the caller must dispose; every caller here
        /// does so with using.
        /// </summary>
        private SqliteConnection Ouvrir()
        {
            SqliteConnection cnx = new SqliteConnection("Data Source=" + CheminBase);
            cnx.Open();
            return cnx;
        }

        public bool VerificationBaseExist()
        {
            // Only checks that the file exists, not that it is a valid SQLite base.
            return File.Exists(CheminBase);
        }

        public bool CreationBase()
        {
            try
            {
                SqliteConnection.CreateFile(CheminBase);
                return true;
            }
            catch
            {
                // Any failure while creating the file is reported only as false, with no trace.
                return false;
            }
        }

        #endregion

        #region Requêtes d'action

        public bool VerificationTableExist(string sql)
        {
            try
            {
                // The query only has to run: true means it executed without error, even if it
                // returned no row; any error, including one while opening the base, gives false
                // without a trace.
                using (SqliteConnection cnx = Ouvrir())
                using (SqliteCommand cmd = new SqliteCommand(sql, cnx))
                using (SqliteDataReader dr = cmd.ExecuteReader())
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// CreationNouvelleTable, Delete, Update and Insertion differ only in name; each runs its
        /// SQL through Executer.
        /// </summary>
        public bool CreationNouvelleTable(string sql)
        {
            return Executer(sql);
        }

        public bool Delete(string sql)
        {
            return Executer(sql);
        }

        public bool Update(string sql)
        {
            return Executer(sql);
        }

        public bool Insertion(string sql)
        {
            return Executer(sql);
        }

        private bool Executer(string sql)
        {
            try
            {
                using (SqliteConnection cnx = Ouvrir())
                using (SqliteCommand cmd = new SqliteCommand(sql, cnx))
                {
                    // The affected-row count is discarded, so an UPDATE or DELETE that matches no
                    // row still returns true.
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Errors are only traced, with the SQL on the next line, so callers must check the
                // returned value.
                Quatevia.PIVOINE.COMMON.PivoineManager.trace(ex.Message + Environment.NewLine + sql);
                return false;
            }
        }

        #endregion

        #region Insertions paramétrées

        /// <summary>
        /// Insère des lignes (tableaux de valeurs) ; les paramètres @Nom de la requête suivent la liste de formats.
        /// </summary>
        public bool Insertion(string sql, List<object> lignes, List<Format> formats)
        {
            List<object[]> valeurs = new List<object[]>();
            foreach (object ligne in lignes)
            {
                // Each element must be an object[] in the order of formats; any other element
                // throws InvalidCastException here, outside the try of InsererLignes, so that
                // failure is not turned into false.
                valeurs.Add((object[])ligne);
            }
            return InsererLignes(sql, valeurs, formats);
        }

        /// <summary>
        /// Insère un fichier à largeur fixe, chaque ligne découpée selon la taille des formats
        /// (dates au format jjmmaaaa, valeur vide ou invalide : NULL).
        /// </summary>
        public bool InsertionParFichierParFormat(string sql, StreamReader fichier, List<Format> formats)
        {
            List<object[]> valeurs = new List<object[]>();
            string ligne;
            // The whole file is read into memory first, so nothing is written until every line has
            // been cut and converted.
            while ((ligne = fichier.ReadLine()) != null)
            {
                object[] champs = new object[formats.Count];
                int pos = 0;
                for (int i = 0; i < formats.Count; i++)
                {
                    // Fields are cut by cumulative widths and never read past the line end. With
                    // widths 3, 8 and 2 and the 11-character line ABC01022020, the fields are ABC,
                    // 01022020 and, since pos is then 11, an empty string; characters beyond the
                    // total width are ignored.
                    string champ = pos < ligne.Length ? ligne.Substring(pos, Math.Min(formats[i].Taille, ligne.Length - pos)) : string.Empty;
                    champs[i] = Convertir(champ, formats[i].Type, formats[i].Trim);
                    // pos advances by the declared width even when the field was short, so the
                    // later fields of a short line are empty.
                    pos += formats[i].Taille;
                }
                valeurs.Add(champs);
            }
            return InsererLignes(sql, valeurs, formats);
        }

        /// <summary>
        /// Insère un fichier à séparateur ; les paramètres de la requête sont anonymes (?) et suivent l'ordre des champs.
        /// </summary>
        public bool InsertionParFichier(string sql, StreamReader fichier, List<DbType> types, string separateur)
        {
            List<object[]> valeurs = new List<object[]>();
            // These unnamed formats of width 0 only give InsererLignes one parameter per type;
            // with no name, parameters are matched by position to the ? markers of the SQL.
            List<Format> formats = new List<Format>();
            foreach (DbType type in types)
            {
                formats.Add(new Format(null, 0, type, true));
            }
            string ligne;
            while ((ligne = fichier.ReadLine()) != null)
            {
                // With StringSplitOptions.None empty fields are kept, so a;;c gives three fields
                // and later columns keep their positions.
                string[] champs = ligne.Split(new string[] { separateur }, StringSplitOptions.None);
                object[] ligneValeurs = new object[types.Count];
                for (int i = 0; i < types.Count; i++)
                {
                    // Missing trailing fields become empty strings and extra fields are ignored,
                    // so every row has exactly types.Count values.
                    ligneValeurs[i] = Convertir(i < champs.Length ? champs[i] : string.Empty, types[i], true);
                }
                valeurs.Add(ligneValeurs);
            }
            return InsererLignes(sql, valeurs, formats);
        }

        /// <summary>
        /// Turns one text field into the value for its parameter; only Int32 and DateTime are
        /// parsed, and any other DbType keeps the text, leaving conversion to the parameter.
        /// </summary>
        private static object Convertir(string champ, DbType type, bool trim)
        {
            // The trim flag only affects the text kept for other types; Int32 and DateTime values
            // are trimmed again below in any case.
            string valeur = trim ? champ.Trim() : champ;
            switch (type)
            {
                case DbType.Int32:
                    int entier;
                    // A blank, non-numeric or out-of-range value such as 4a gives DBNull, while '
                    // 42 ' gives 42.
                    return int.TryParse(valeur.Trim(), out entier) ? (object)entier : DBNull.Value;
                case DbType.DateTime:
                    DateTime date;
                    // Dates must be exactly eight digits, day first: 01022020 gives 1 February
                    // 2020, while 31022020 or an empty field gives DBNull.
                    return DateTime.TryParseExact(valeur.Trim(), "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? (object)date : DBNull.Value;
                default:
                    // An empty text field stays an empty string here, not NULL.
                    return valeur;
            }
        }

        private bool InsererLignes(string sql, List<object[]> valeurs, List<Format> formats)
        {
            try
            {
                // One connection, one transaction and one command serve every row; if any row
                // fails, the using blocks dispose the transaction without Commit, so the rows
                // already sent are rolled back.
                using (SqliteConnection cnx = Ouvrir())
                using (SqliteTransaction tr = cnx.BeginTransaction())
                using (SqliteCommand cmd = new SqliteCommand(sql, cnx, tr))
                {
                    // Parameters are created once, in format order, and reused for every row.
                    foreach (Format fmt in formats)
                    {
                        SqliteParameter p = new SqliteParameter(fmt.Type);
                        if (fmt.Nom != null)
                        {
                            // A named parameter becomes @Nom, matching @Nom in the SQL; unnamed
                            // ones stay positional.
                            p.ParameterName = "@" + fmt.Nom;
                        }
                        cmd.Parameters.Add(p);
                    }
                    foreach (object[] ligne in valeurs)
                    {
                        for (int i = 0; i < formats.Count; i++)
                        {
                            // Values are set by index, so each row array needs at least
                            // formats.Count items; a shorter one throws and the whole insert
                            // returns false. A null item is sent as NULL.
                            cmd.Parameters[i].Value = ligne[i] ?? DBNull.Value;
                        }
                        cmd.ExecuteNonQuery();
                    }
                    // Reached only after every row has executed; an empty value list commits
                    // nothing and still returns true.
                    tr.Commit();
                }
                return true;
            }
            catch (Exception ex)
            {
                Quatevia.PIVOINE.COMMON.PivoineManager.trace(ex.Message + Environment.NewLine + sql);
                return false;
            }
        }

        #endregion

        #region Sélections

        public List<List<object>> Selection(string sql)
        {
            List<List<object>> lignes = new List<List<object>>();
            // No try here: an error while opening the base or running the query reaches the
            // caller.
            using (SqliteConnection cnx = Ouvrir())
            using (SqliteCommand cmd = new SqliteCommand(sql, cnx))
            using (SqliteDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    List<object> ligne = new List<object>();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        // Values are kept as the reader returns them, so a NULL column arrives as
                        // DBNull.Value, not null.
                        ligne.Add(dr.GetValue(i));
                    }
                    lignes.Add(ligne);
                }
            }
            return lignes;
        }

        public object SelectionScalar(string sql)
        {
            using (SqliteConnection cnx = Ouvrir())
            using (SqliteCommand cmd = new SqliteCommand(sql, cnx))
            {
                // Returns the first column of the first row, or null when the query yields no row.
                return cmd.ExecuteScalar();
            }
        }

        #endregion
    }
}
