/*
 * Adds missing tables and columns to the system database at run time. GetListField first makes
 * sure the table exists, then reads its column names from the OLE DB schema. AlterTable checks
 * that list and issues ALTER TABLE only when the column is absent, so calling it again with the
 * same column does nothing. Table and column names are both compared without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MusteriYonetimi.DataAccess
{
    public class DbAlanOlustur
    {
        private string strField;

        public string Field
        {
            get { return strField; }
            set { strField = value; }
        }

        /// <summary>
        /// Has a side effect: asking for the columns of a missing table creates that table with
        /// only its ID column.
        /// </summary>
        public static List<DbAlanOlustur> GetListField(string Table)
        {
            //Tabloyu Kontrol Et Yoksa Oluştur
            CreateTableIfMissing(Table);

            //Bağlantı aç
            OleDbConnection baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);

            //Liste nesnesini tanımla
            List<DbAlanOlustur> liste = new List<DbAlanOlustur>();

            //Tablodaki alanları getir
            System.Data.DataTable dt = baglanti.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Columns, new object[] { null, null, Table, null });

            // The restriction array is catalog, schema, table, column. The nulls mean any value,
            // so every column of the named table is returned.
            foreach (System.Data.DataRow row in dt.Rows)
            {
                DbAlanOlustur daDbAlanOlustur = new DbAlanOlustur();
                daDbAlanOlustur.Field = row["COLUMN_NAME"].ToString();
                liste.Add(daDbAlanOlustur);
            }

            baglanti.Close();

            return liste;
        }

        /// <summary>
        /// The type text is pasted after the column name. For example, ("Stok", "Resim",
        /// "TEXT(255)") runs "ALTER TABLE Stok ADD Resim TEXT(255);".
        /// </summary>
        public static void AlterTable(string TableName, string Field, string TypeAndDefaultValue)
        {
            //Eğer alan yoksa
            if (!(FieldControlTrueFalse(GetListField(TableName), Field)))
            {
                string SQLString;

                SQLString = "ALTER TABLE " + TableName + " ADD " + Field + " " + TypeAndDefaultValue + ";";

                SQLCalistir sql = new SQLCalistir();
                sql.ExecuteNonQueryCalistir(SQLString);
            }
        }

        /// <summary>
        /// Returns false for an empty list and stops at the first match.
        /// </summary>
        private static bool FieldControlTrueFalse(List<DbAlanOlustur> List, string Field)
        {
            bool value = false;
            foreach (DbAlanOlustur el in List)
            {
                // Compared without regard to case, as TableExists compares table names.
                if (string.Equals(el.Field, Field, StringComparison.OrdinalIgnoreCase))
                {
                    value = true;
                    break;
                }
                else
                {
                    value = false;
                }
            }

            return value;
        }

        /// <summary>
        /// A new table gets only an ID AUTOINCREMENT column. Other columns are expected to be added
        /// later through AlterTable.
        /// </summary>
        public static void CreateTableIfMissing(string TableName)
        {
            if (!(TableExists(TableName)))
            {
                string sqlString = "CREATE TABLE " + TableName;
                sqlString += "(";
                sqlString += "ID AUTOINCREMENT";
                sqlString += ")";

                SQLCalistir sql = new SQLCalistir();
                sql.ExecuteDataSetCalistir(sqlString);
            }
        }

        public static bool TableExists(string tableName)
        {
            bool bulundu = false;
            OleDbConnection baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            System.Data.DataTable dt = baglanti.GetSchema("Tables");
            baglanti.Close();
            foreach (System.Data.DataRow row in dt.Rows)
            {
                // Index 2 of a row in the Tables schema collection is read as the table name. Both
                // sides are lowercased, so "stok" matches "Stok".
                if (row.ItemArray[2].ToString().ToLower() == tableName.ToLower())
                {
                    bulundu = true;
                    break;
                }
            }
            return bulundu;
        }
    }
}
