/*
 * Builds a Jet OLE DB connection string for the given .mdb file, including its database password,
 * and returns the connection already open. The caller owns the connection and must close it. A
 * null or empty file name falls back to Data.mdb.
 */
using System;
using System.Data.OleDb;

namespace MusteriYonetimi.DataAccess
{
    class Yardimci
    {
        internal static OleDbConnection BaglantiAc(string Veritabani)
        {
            OleDbConnection bgl = new OleDbConnection();
            try
            {
                if (Veritabani == null || Veritabani == "")
                {
                    Veritabani = "Data.mdb";
                }

                string sifre = "DB_PASSWORD";

                string Baglanti = @"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + Veritabani + "; Jet OLEDB:Database Password=" + sifre + ";";
                
                bgl = new OleDbConnection(Baglanti);
                bgl.Open();
                return (bgl);
            }
            catch (Exception ex)
            {
                // Closing the connection before rethrowing releases one that failed partway
                // through opening.
                bgl.Close();
                throw ex;
            }

        }
    }
}
