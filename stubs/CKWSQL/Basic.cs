// Zastępnik biblioteki DataBase producenta: statyczny dostęp do bazy MariaDB (dostawca "CMySQL")
// przez MySqlConnector. Połączenie: connectionStrings "EvneRix" w pliku konfiguracyjnym programu.
using System;
using System.Configuration;
using System.Data;
using CKWSQL;
using MySqlConnector;

namespace DataBase
{
    public class Basic
    {
        private static Command aktualne;

        private class Adapter
        {
            public MySqlDataAdapter da;
            public MySqlCommandBuilder cb;
        }

        public static new string ToString()
        {
            return "CMySQL";
        }

        private static MySqlConnection Polacz()
        {
            MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["EvneRix"].ConnectionString);
            con.Open();
            using (MySqlCommand mode = new MySqlCommand("SET SESSION sql_mode='MSSQL'", con))
                mode.ExecuteNonQuery();
            return con;
        }

        private static MySqlCommand Utworz(Command command, MySqlConnection con)
        {
            MySqlCommand cmd = new MySqlCommand(command.Sql, con);
            foreach (MySqlParameter p in command.Parameters)
                cmd.Parameters.Add(p.Clone());
            return cmd;
        }

        public static int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(new Command(sql));
        }

        public static int ExecuteNonQuery(Command command)
        {
            using (MySqlConnection con = Polacz())
                return Utworz(command, con).ExecuteNonQuery();
        }

        public static int ExecuteNonQuery()
        {
            return ExecuteNonQuery(aktualne);
        }

        public static bool ExecuteNonQueryTry(Command command)
        {
            try
            {
                ExecuteNonQuery(command);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static object ExecuteScalar(string sql)
        {
            return ExecuteScalar(new Command(sql));
        }

        public static object ExecuteScalar(Command command)
        {
            using (MySqlConnection con = Polacz())
                return Utworz(command, con).ExecuteScalar();
        }

        public static object ExecuteScalar()
        {
            return ExecuteScalar(aktualne);
        }

        public static DataTable ExecuteDataTable(string sql)
        {
            return ExecuteDataTable(new Command(sql));
        }

        public static DataTable ExecuteDataTable(Command command)
        {
            DataTable dt = new DataTable();
            using (MySqlConnection con = Polacz())
                new MySqlDataAdapter(Utworz(command, con)).Fill(dt);
            return dt;
        }

        public static DataTable ExecuteDataTable()
        {
            return ExecuteDataTable(aktualne);
        }

        /// <summary>
        /// Jak ExecuteDataTable, ale ze schematem tabeli (klucze, typy, kolumny tylko do odczytu).
        /// </summary>
        public static DataTable ExecuteDataTable2(Command command)
        {
            DataTable dt = new DataTable();
            using (MySqlConnection con = Polacz())
            {
                MySqlDataAdapter da = new MySqlDataAdapter(Utworz(command, con));
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Wypełnia tabelę razem z kluczem; zwraca obiekt, który UpdateDataTable przyjmuje z powrotem.
        /// </summary>
        public static object FillDataTable(string sql, DataTable table)
        {
            Adapter a = new Adapter();
            MySqlConnection con = Polacz();
            a.da = new MySqlDataAdapter(new MySqlCommand(sql, con));
            a.da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            a.da.Fill(table);
            con.Close();
            foreach (DataColumn col in table.Columns)
            {
                if (col.AutoIncrement)
                {
                    col.AutoIncrementStep = -1;
                    col.AutoIncrementSeed = -1;
                }
            }
            a.cb = new MySqlCommandBuilder(a.da);
            a.da.RowUpdated += delegate (object sender, MySqlRowUpdatedEventArgs e)
            {
                if (e.StatementType != StatementType.Insert || e.Status != UpdateStatus.Continue) return;
                foreach (DataColumn col in e.Row.Table.Columns)
                {
                    if (!col.AutoIncrement) continue;
                    bool tylkoOdczyt = col.ReadOnly;
                    col.ReadOnly = false;
                    e.Row[col] = Convert.ChangeType(e.Command.LastInsertedId, col.DataType);
                    col.ReadOnly = tylkoOdczyt;
                }
            };
            return a;
        }

        /// <summary>
        /// Zapisuje do bazy dodane, zmienione i usunięte wiersze; nowe wiersze dostają swoje identyfikatory.
        /// </summary>
        public static int UpdateDataTable(DataTable table, object adapter)
        {
            Adapter a = (Adapter)adapter;
            using (MySqlConnection con = Polacz())
            {
                a.da.SelectCommand.Connection = con;
                a.cb.RefreshSchema(); // polecenia zapisu od nowa, na tym połączeniu (poprzednie jest już zamknięte)
                return a.da.Update(table);
            }
        }

        public static void NewCommand(string sql)
        {
            aktualne = new Command(sql);
        }

        public static void SetParameters(string name, SqlDbType type, object value)
        {
            aktualne.AddParameter(name, type, value);
        }
    }
}
