/*
 * Runs SQL text against the system database and returns one of three results: the first column of
 * the first row as an int, a filled DataSet, or the affected-row count. Each method opens and
 * closes its own connection.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace MusteriYonetimi.DataAccess
{
    public class SQLCalistir
    {
        public int SqlCalistir(string SQL)
        {
            OleDbConnection baglantim = Yardimci.BaglantiAc(Settings.VeritabaniSistem);

            try
            {
                OleDbCommand komutum = new OleDbCommand(SQL, baglantim);
                // ExecuteScalar returns null when the query yields no rows, and Convert.ToInt32
                // turns that null into 0.
                return Convert.ToInt32(komutum.ExecuteScalar());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                baglantim.Close();
            }

        }

        public DataSet ExecuteDataSetCalistir(string SQL)
        {
            OleDbConnection conn = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            OleDbCommand cmd = new OleDbCommand(SQL, conn);
            OleDbDataAdapter oda = new OleDbDataAdapter();
            oda.SelectCommand = cmd;
            DataSet ds = new DataSet();
            oda.Fill(ds);
            conn.Close();
            return ds;
        }
        public int ExecuteNonQueryCalistir(string SQL)
        {
            OleDbConnection conn = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            OleDbCommand cmd = new OleDbCommand(SQL, conn);
            int value = cmd.ExecuteNonQuery();
            conn.Close();
            return value;
        }
    }
}
