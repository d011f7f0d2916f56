/*
 * Holds the results of the per-act checks in two tables: ERREUR for each error found and TYPE_ERR
 * for the total of each error type. Every column is text, DateActe and NbTotal included. TYPE_ERR
 * rows reuse the row class of dsCtls, so code written for dsCtls totals also accepts these.
 */
using System.Data;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// DataSet typé des contrôles par actes (CTLA) : erreurs et totaux par type d'erreur (Ctla.xml).
    /// </summary>
    public class dsCtla : DataSet
    {
        private ERREURDataTable tableERREUR = new ERREURDataTable();
        private TYPE_ERRDataTable tableTYPE_ERR = new TYPE_ERRDataTable();

        public dsCtla()
        {
            this.DataSetName = "dsCtla";
            this.Tables.Add(tableERREUR);
            this.Tables.Add(tableTYPE_ERR);
        }

        public ERREURDataTable ERREUR { get { return tableERREUR; } }

        public TYPE_ERRDataTable TYPE_ERR { get { return tableTYPE_ERR; } }

        public class ERREURDataTable : TableTypee<ERREURRow>
        {
            /// <summary>
            /// DateActe is stored as text, so its format is whatever the filling code writes.
            /// </summary>
            public ERREURDataTable() : base("ERREUR", typeof(string), "Ipp", "DateActe", "CodeErreur", "NumeroTypeErreur", "Libelle") { }

            public ERREURRow NewERREURRow() { return (ERREURRow)this.NewRow(); }
        }

        public class ERREURRow : DataRow
        {
            internal ERREURRow(DataRowBuilder rb) : base(rb) { }

            public string Ipp { get { return (string)this["Ipp"]; } set { this["Ipp"] = value; } }
            public string DateActe { get { return (string)this["DateActe"]; } set { this["DateActe"] = value; } }
            public string CodeErreur { get { return (string)this["CodeErreur"]; } set { this["CodeErreur"] = value; } }
            public string NumeroTypeErreur { get { return (string)this["NumeroTypeErreur"]; } set { this["NumeroTypeErreur"] = value; } }
            /// <summary>
            /// As with every accessor here, reading a cell not yet set throws InvalidCastException,
            /// because DBNull cannot be cast to string.
            /// </summary>
            public string Libelle { get { return (string)this["Libelle"]; } set { this["Libelle"] = value; } }
        }

        public class TYPE_ERRDataTable : TableTypee<TYPE_ERRRow>
        {
            public TYPE_ERRDataTable() : base("TYPE_ERR", typeof(string), "Numero", "Libelle", "NbTotal") { }

            public TYPE_ERRRow NewTYPE_ERRRow() { return (TYPE_ERRRow)this.NewRow(); }
        }

        /// <summary>
        /// Type d'erreur et son total : mêmes colonnes que dans dsCtls.
        /// </summary>
        public class TYPE_ERRRow : dsCtls.TYPE_ERRRow
        {
            /// <summary>
            /// The constructor only passes the builder on; TableTypee reaches it by reflection, and
            /// the Numero, Libelle and NbTotal accessors come from the dsCtls class.
            /// </summary>
            internal TYPE_ERRRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}
