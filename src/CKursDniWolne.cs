/*
 * Stores and reads rows of the KursDniWolne table, each a date range with DataStart and DataEnd.
 * Zapis inserts a row when KursDniWolneID is zero or less and otherwise updates the row with that
 * ID, sending an unset date as a database NULL. The static methods read the whole table, or fill a
 * caller's DataTable and write it back, through DataBase.Basic.
 */
using System;
using System.Data;
using CKWSQL;

namespace ObdaNor
{
    [Serializable]
    public class CKursDniWolne
    {
        /// <summary>
        /// Zero or below marks a record that is not yet in the table, so Zapis inserts it instead
        /// of updating.
        /// </summary>
        public int KursDniWolneID = 0;

        /// <summary>
        /// A DateTime with 0 ticks marks a missing date, and Zapis writes it as NULL.
        /// </summary>
        public DateTime DataStart = new DateTime(0);
        public DateTime DataEnd = new DateTime(0);

        public bool Zapis()
        {
            string command_text = "";

            if (KursDniWolneID <= 0)
            {
                command_text = @"INSERT INTO KursDniWolne (DataStart, DataEnd) 
                        VALUES (@DataStart, @DataEnd)";
            }
            else
            {
                command_text = @"UPDATE KursDniWolne SET DataStart = @DataStart, DataEnd = @DataEnd WHERE KursDniWolneID = @KursDniWolneID";
            }


            Command command = new Command(command_text);

            command.AddParameter("KursDniWolneID", SqlDbType.Int, KursDniWolneID);

            // The NULL value depends on the backend: when DataBase.Basic's ToString gives CMySQL,
            // DBNull.Value is passed, otherwise SqlDateTime.Null.
            if (DataStart == new DateTime(0))
            {
                if (DataBase.Basic.ToString() == "CMySQL")
                {
                    command.AddParameter("@DataStart", SqlDbType.DateTime, DBNull.Value);
                }
                else
                {
                    command.AddParameter("@DataStart", SqlDbType.DateTime, System.Data.SqlTypes.SqlDateTime.Null);
                }
            }
            else
            {
                command.AddParameter("@DataStart", SqlDbType.DateTime, Helper.PoczatekDnia(DataStart));
            }

            if (DataEnd == new DateTime(0))
            {
                if (DataBase.Basic.ToString() == "CMySQL")
                {
                    command.AddParameter("@DataEnd", SqlDbType.DateTime, DBNull.Value);
                }
                else
                {
                    command.AddParameter("@DataEnd", SqlDbType.DateTime, System.Data.SqlTypes.SqlDateTime.Null);
                }
            }
            else
            {
                command.AddParameter("@DataEnd", SqlDbType.DateTime, Helper.PoczatekDnia(DataEnd));
            }


            // Returns true only when exactly one row is affected, so an update whose ID matches no
            // row gives 0 and returns false.
            if (DataBase.Basic.ExecuteNonQuery(command) == 1)
            {
                return true;
            }
            return false;
        }

        public static DataTable GetTable()
        {
            DataTable table;

            // Rows come newest start date first.
            string command = @"SELECT * FROM KursDniWolne ORDER BY DataStart DESC";
            table = DataBase.Basic.ExecuteDataTable(command);

            return table;
        }

        /// <summary>
        /// The object returned can be passed back, with the same table, to UpdateDataTable to write
        /// the table's changes.
        /// </summary>
        public static object FillDataTable(DataTable tabKursDniWolne)
        {
            string command = @"SELECT * FROM KursDniWolne";

            return DataBase.Basic.FillDataTable(command, tabKursDniWolne);
        }

        public static int UpdateDataTable(DataTable tabKursDniWolne, object dataAdapter)
        {
            return DataBase.Basic.UpdateDataTable(tabKursDniWolne, dataAdapter);
        }
    }
}
