/*
 * Holds the results of the ano chaining check in two tables, added in this order: ERREUR with one
 * row per error and TYPE_ERREUR with one total per control. Typed properties read and write row
 * cells by column name. The tables share the NumControl column name, but the dataset declares no
 * key or relation between them, so keeping the totals consistent with the errors is up to the code
 * that fills them.
 */
using System.Data;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// DataSet typé du contrôle du fichier ano (chaînage ANO-HOSP) : erreurs par séjour et totaux par contrôle (Ano.xml).
    /// </summary>
    public class dsAno : DataSet
    {
        private ERREURDataTable tableERREUR = new ERREURDataTable();
        private TYPE_ERREURDataTable tableTYPE_ERREUR = new TYPE_ERREURDataTable();

        public dsAno()
        {
            this.DataSetName = "dsAno";
            this.Tables.Add(tableERREUR);
            this.Tables.Add(tableTYPE_ERREUR);
        }

        public ERREURDataTable ERREUR { get { return tableERREUR; } }

        public TYPE_ERREURDataTable TYPE_ERREUR { get { return tableTYPE_ERREUR; } }

        public class ERREURDataTable : TableTypee<ERREURRow>
        {
            /// <summary>
            /// The base constructor adds the three text columns first and the integer NumControl
            /// comes after them, so the column order is NumSejour, NumSequentiel, LibCodeRetour,
            /// NumControl.
            /// </summary>
            public ERREURDataTable() : base("ERREUR", typeof(string), "NumSejour", "NumSequentiel", "LibCodeRetour")
            {
                this.Columns.Add("NumControl", typeof(int));
            }

            /// <summary>
            /// The row is detached; it appears in the table only after Rows.Add.
            /// </summary>
            public ERREURRow NewERREURRow() { return (ERREURRow)this.NewRow(); }
        }

        public class ERREURRow : DataRow
        {
            internal ERREURRow(DataRowBuilder rb) : base(rb) { }

            public string NumSejour { get { return (string)this["NumSejour"]; } set { this["NumSejour"] = value; } }
            public string NumSequentiel { get { return (string)this["NumSequentiel"]; } set { this["NumSequentiel"] = value; } }
            public string LibCodeRetour { get { return (string)this["LibCodeRetour"]; } set { this["LibCodeRetour"] = value; } }
            /// <summary>
            /// The getters cast directly, so reading a cell that is still DBNull, as in a new row,
            /// throws InvalidCastException.
            /// </summary>
            public int NumControl { get { return (int)this["NumControl"]; } set { this["NumControl"] = value; } }
        }

        public class TYPE_ERREURDataTable : TableTypee<TYPE_ERREURRow>
        {
            public TYPE_ERREURDataTable() : base("TYPE_ERREUR", typeof(int), "NumControl", "NbErreur")
            {
                this.Columns.Add("LibType", typeof(string));
            }

            public TYPE_ERREURRow NewTYPE_ERREURRow() { return (TYPE_ERREURRow)this.NewRow(); }
        }

        public class TYPE_ERREURRow : DataRow
        {
            internal TYPE_ERREURRow(DataRowBuilder rb) : base(rb) { }

            public int NumControl { get { return (int)this["NumControl"]; } set { this["NumControl"] = value; } }
            public string LibType { get { return (string)this["LibType"]; } set { this["LibType"] = value; } }
            public int NbErreur { get { return (int)this["NbErreur"]; } set { this["NbErreur"] = value; } }
        }
    }
}
