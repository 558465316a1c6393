/*
 * Holds the database file names and two extension methods. One turns null or empty values into
 * DBNull for writing, and the other turns DBNull back into null for reading.
 */
using System;

namespace MusteriYonetimi.DataAccess
{
    public static class Settings
    {
        /// <summary>
        /// Every data access method shown passes this name to BaglantiAc.
        /// </summary>
        public static string VeritabaniSistem = "Data.mdb";
        public static string VeritabaniSiparis = "Siparis.mdb";

        public static object ToDbNull(this object objValue)
        {
            if (objValue == null)
            {
                return DBNull.Value;
            }
            else if (objValue == string.Empty)
            {
                return DBNull.Value;
            }
            else
            {
                return objValue;
            }
        }
        /// <summary>
        /// Lets Convert calls treat a database NULL as null, which they turn into 0 or an empty
        /// string.
        /// </summary>
        public static object ToEmpty(this object strValue)
        {
            if (strValue == System.DBNull.Value)
            {
                return null;
            }
            else
            {
                return strValue;
            }
        }
    }
}
