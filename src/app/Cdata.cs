/*
 * Runs one SQL statement against the SQLite file named by the Database setting and returns its
 * rows as a DataTable, creating the database from meter.sql on first use. Each call opens and
 * disposes its own connection.
 */
namespace ObveZa.app
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.IO;
    using Mono.Data.Sqlite;

    /// <summary>
    /// The SQLite database named by the Database setting, beside the program. meter.sql creates it
    /// when it is not there yet.
    /// </summary>
    public class Cdata
    {
        static readonly object create = new object();

        public DataTable bddata(string sql)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["Database"]);
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
            {
                lock (create)
                {
                    // This is checked before Open because opening a missing SQLite file creates it
                    // empty; the static lock keeps two callers from both running the script.
                    bool exists = File.Exists(file);
                    connection.Open();
                    if (!exists)
                    {
                        using (SqliteCommand script = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "meter.sql")), connection))
                            script.ExecuteNonQuery();
                    }
                }
                DataTable table = new DataTable();
                using (SqliteDataAdapter adapter = new SqliteDataAdapter(sql, connection))
                    adapter.Fill(table);
                return table;
            }
        }
    }
}
