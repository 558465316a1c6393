// Stand-in for the Microsoft Jet OLE DB provider (System.Data.OleDb with Microsoft.Jet.OLEDB.4.0),
// which can't be had here. Only the members the program calls exist; they do the work on an SQLite
// file through Mono.Data.Sqlite. The connection string's Data Source is the file (the Jet password is
// ignored); Jet's positional parameters (@Name, and bare names in a VALUES list) bind in the order
// they were added; Jet's DDL types are kept, except that "x AUTOINCREMENT" becomes an auto-numbered
// integer key and text columns compare without regard to case, as Jet's do.
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbConnection : IDisposable
    {
        private readonly string dosya;
        internal SqliteConnection Sqlite;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            foreach (string parca in connectionString.Split(';'))
            {
                int esit = parca.IndexOf('=');
                if (esit > 0 && parca.Substring(0, esit).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    dosya = parca.Substring(esit + 1).Trim();
            }
        }

        public void Open()
        {
            Sqlite = new SqliteConnection("Data Source=" + dosya);
            Sqlite.Open();
        }

        public void Close()
        {
            if (Sqlite != null) Sqlite.Dispose();
            Sqlite = null;
        }

        public void Dispose() { Close(); }

        // The program asks only for "Tables": TABLE_NAME is column 2, as in Jet's schema rowset.
        public DataTable GetSchema(string collectionName)
        {
            DataTable dt = new DataTable("Tables");
            foreach (string ad in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" })
                dt.Columns.Add(ad);
            using (SqliteCommand k = new SqliteCommand("SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite%'", Sqlite))
            using (SqliteDataReader r = k.ExecuteReader())
                while (r.Read()) dt.Rows.Add(null, null, r.GetString(0), "TABLE");
            return dt;
        }

        // The program asks only for the columns of one table (restriction 2).
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            string tablo = Convert.ToString(restrictions[2]);
            DataTable dt = new DataTable("Columns");
            dt.Columns.Add("TABLE_NAME");
            dt.Columns.Add("COLUMN_NAME");
            using (SqliteCommand k = new SqliteCommand("PRAGMA table_info(\"" + tablo.Replace("\"", "\"\"") + "\")", Sqlite))
            using (SqliteDataReader r = k.ExecuteReader())
                while (r.Read()) dt.Rows.Add(tablo, r["name"]);
            return dt;
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Degerler = new List<object>();

        // Jet ignores the name: the value binds to the next placeholder.
        public void AddWithValue(string parameterName, object value) { Degerler.Add(value); }
    }

    public class OleDbCommand : IDisposable
    {
        private static readonly Regex Ddl = new Regex(@"^\s*(CREATE|ALTER)\s", RegexOptions.IgnoreCase);
        private static readonly Regex Otomatik = new Regex(@"\b(\w+)\s+AUTOINCREMENT\b", RegexOptions.IgnoreCase);
        private static readonly Regex Metin = new Regex(@"\b(LONGTEXT|TEXT\s*\(\s*\d+\s*\))", RegexOptions.IgnoreCase);
        private static readonly Regex Values = new Regex(@"\bVALUES\s*\(([^)]*)\)", RegexOptions.IgnoreCase);
        private static readonly Regex Yer = new Regex(@"'(?:[^']|'')*'|@\w+");
        private static readonly Regex Ad = new Regex(@"^[^\W\d]\w*$");

        private readonly string sql;

        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            sql = cmdText;
            Connection = connection;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand k = Hazirla()) return k.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand k = Hazirla()) return OleDbDataReader.JetDegeri(k.ExecuteScalar());
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand k = Hazirla();
            return new OleDbDataReader(k, k.ExecuteReader());
        }

        public void Dispose() { }

        internal SqliteCommand Hazirla()
        {
            string metin = sql;
            if (Ddl.IsMatch(metin))
            {
                metin = Otomatik.Replace(metin, "$1 INTEGER PRIMARY KEY AUTOINCREMENT");
                metin = Metin.Replace(metin, "$1 COLLATE NOCASE");
            }
            // Jet takes a name in a VALUES list that is no column of the query as a parameter.
            metin = Values.Replace(metin, m => "VALUES (" + string.Join(",", Array.ConvertAll(m.Groups[1].Value.Split(','),
                o => Ad.IsMatch(o.Trim()) && !Regex.IsMatch(o.Trim(), "^(NULL|TRUE|FALSE)$", RegexOptions.IgnoreCase) ? "@" + o.Trim() : o)) + ")");

            SqliteCommand k = new SqliteCommand(Connection.Sqlite);
            int sira = 0;
            k.CommandText = Yer.Replace(metin, m =>
            {
                if (m.Value[0] == '\'') return m.Value;
                if (sira >= Parameters.Degerler.Count)
                    throw new InvalidOperationException("No value given for one or more required parameters.");
                string ad = "@p" + sira;
                k.Parameters.Add(new SqliteParameter(ad, Baglanacak(Parameters.Degerler[sira++])));
                return ad;
            });
            return k;
        }

        // Booleans as 1/0 and dates in one sortable text form, which Mono.Data.Sqlite reads back as DateTime.
        private static object Baglanacak(object deger)
        {
            if (deger == null) return DBNull.Value;
            if (deger is bool) return (bool)deger ? 1L : 0L;
            if (deger is DateTime) return ((DateTime)deger).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return deger;
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteCommand komut;
        private readonly SqliteDataReader okuyucu;

        internal OleDbDataReader(SqliteCommand komut, SqliteDataReader okuyucu)
        {
            this.komut = komut;
            this.okuyucu = okuyucu;
        }

        public bool Read() { return okuyucu.Read(); }

        public object this[string name] { get { return JetDegeri(okuyucu[name]); } }

        public void Close()
        {
            okuyucu.Close();
            komut.Dispose();
        }

        public void Dispose() { Close(); }

        // Jet's INTEGER and AUTOINCREMENT are 32-bit.
        internal static object JetDegeri(object deger)
        {
            if (deger is long && (long)deger >= int.MinValue && (long)deger <= int.MaxValue) return (int)(long)deger;
            return deger;
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            using (SqliteCommand k = SelectCommand.Hazirla()) return new SqliteDataAdapter(k).Fill(dataSet);
        }
    }
}
