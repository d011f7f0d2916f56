/*
 * Holds the results of the per-sequence checks in two tables, added in this order: ERREUR for each
 * error and TYPE_ERR for the total of each error type. All columns are text, including the counts
 * in NbTotal. Typed accessors read cells by name. The TYPE_ERR row class is also the base of the
 * totals row in dsCtla, so a change to its columns affects both datasets.
 */
using System.Data;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// DataSet typé des contrôles par séquences (CTLS) : erreurs et totaux par type d'erreur (Ctls.xml).
    /// </summary>
    public class dsCtls : DataSet
    {
        private ERREURDataTable tableERREUR = new ERREURDataTable();
        private TYPE_ERRDataTable tableTYPE_ERR = new TYPE_ERRDataTable();

        public dsCtls()
        {
            this.DataSetName = "dsCtls";
            this.Tables.Add(tableERREUR);
            this.Tables.Add(tableTYPE_ERR);
        }

        public ERREURDataTable ERREUR { get { return tableERREUR; } }

        public TYPE_ERRDataTable TYPE_ERR { get { return tableTYPE_ERR; } }

        public class ERREURDataTable : TableTypee<ERREURRow>
        {
            public ERREURDataTable() : base("ERREUR", typeof(string), "NumSejour", "NumSequence", "CodeErreur", "NumeroTypeErreur", "Libelle") { }

            /// <summary>
            /// The returned row is detached until it is added with Rows.Add.
            /// </summary>
            public ERREURRow NewERREURRow() { return (ERREURRow)this.NewRow(); }
        }

        public class ERREURRow : DataRow
        {
            internal ERREURRow(DataRowBuilder rb) : base(rb) { }

            public string NumSejour { get { return (string)this["NumSejour"]; } set { this["NumSejour"] = value; } }
            public string NumSequence { get { return (string)this["NumSequence"]; } set { this["NumSequence"] = value; } }
            public string CodeErreur { get { return (string)this["CodeErreur"]; } set { this["CodeErreur"] = value; } }
            public string NumeroTypeErreur { get { return (string)this["NumeroTypeErreur"]; } set { this["NumeroTypeErreur"] = value; } }
            /// <summary>
            /// Each getter casts directly, so reading a column not yet set throws
            /// InvalidCastException.
            /// </summary>
            public string Libelle { get { return (string)this["Libelle"]; } set { this["Libelle"] = value; } }
        }

        public class TYPE_ERRDataTable : TableTypee<TYPE_ERRRow>
        {
            public TYPE_ERRDataTable() : base("TYPE_ERR", typeof(string), "Numero", "Libelle", "NbTotal") { }

            public TYPE_ERRRow NewTYPE_ERRRow() { return (TYPE_ERRRow)this.NewRow(); }
        }

        public class TYPE_ERRRow : DataRow
        {
            internal TYPE_ERRRow(DataRowBuilder rb) : base(rb) { }

            public string Numero { get { return (string)this["Numero"]; } set { this["Numero"] = value; } }
            public string Libelle { get { return (string)this["Libelle"]; } set { this["Libelle"] = value; } }
            /// <summary>
            /// NbTotal is text, so a sort on this column is alphabetical: 10 comes before 9.
            /// </summary>
            public string NbTotal { get { return (string)this["NbTotal"]; } set { this["NbTotal"] = value; } }
        }
    }
}
