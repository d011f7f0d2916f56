/*
 * Base for the typed DataSet tables: the constructor adds each given column with one shared type,
 * and the two overrides make NewRow return TLigne instances. NewRowFromBuilder calls the
 * DataRowBuilder constructor of TLigne by reflection, non-public included, so row classes may keep
 * it internal.
 */
using System;
using System.Data;
using System.Reflection;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Table d'un DataSet typé (dsCtls, dsCtla, dsAno) dont les lignes sont de type TLigne.
    /// </summary>
    public class TableTypee<TLigne> : DataTable where TLigne : DataRow
    {
        public TableTypee(string nom, Type type, params string[] colonnes) : base(nom)
        {
            foreach (string colonne in colonnes)
            {
                this.Columns.Add(colonne, type);
            }
        }

        protected override Type GetRowType()
        {
            return typeof(TLigne);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return (DataRow)Activator.CreateInstance(typeof(TLigne), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { builder }, null);
        }
    }
}
