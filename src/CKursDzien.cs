/*
 * Loads, saves and deletes one row of the KursDzien table through DataBase.Basic, with public
 * fields mirroring the row's columns. A nonzero id passed to the constructor reads the row in. A
 * zero id leaves a blank record that Zapis inserts; for an inserted record Zapis then reads the
 * new id back into KursDzienID. FillDataTable and UpdateDataTable skip the per-row fields and hand
 * a caller's DataTable and adapter object straight to DataBase.Basic for bulk editing by KursID.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ObdaNor
{
    public class CKursDzien
    {
        public int KursDzienID;
        public int KursID;
        public int LektorID;
        public int SalaID;
        /// <summary>
        /// A DateTime of tick zero marks "no date": Odczyt stores it for an empty column, and Zapis
        /// writes it to the database as a null.
        /// </summary>
        public DateTime Data = new DateTime(0);
        public int Minut;

        /// <summary>
        /// With id zero every field keeps its default, and KursDzienID stays 0, so a later Zapis
        /// inserts rather than updates.
        /// </summary>
        public CKursDzien(int KursDzienID)
        {
            if (KursDzienID != 0)
            {
                this.Odczyt(KursDzienID);
            }
        }

        // -------------------------------------------------

        void Odczyt(int kursDzienID)
        {
            CKWSQL.Command cmd = new CKWSQL.Command("SELECT * FROM KursDzien WHERE KursDzienID = @KursDzienID");
            cmd.AddParameter("@KursDzienID", SqlDbType.Int, kursDzienID);
            DataTable tab = DataBase.Basic.ExecuteDataTable(cmd);
            // Only a single matching row fills the fields. Otherwise a message box is shown and
            // the fields stay unchanged, so a record built from a missing id still has KursDzienID
            // 0.
            if (tab.Rows.Count == 1)
            {
                this.KursDzienID = (int)tab.Rows[0]["KursDzienID"];
                this.KursID = (int)tab.Rows[0]["KursID"];
                this.LektorID = (int)tab.Rows[0]["LektorID"];
                this.SalaID = (int)tab.Rows[0]["SalaID"];
                // A database null converts to an empty string, so null dates become the tick-zero
                // marker; other values are parsed back from their string form.
                if (tab.Rows[0]["Data"].ToString() == "")
                    this.Data = new DateTime(0);
                else
                    this.Data = DateTime.Parse(tab.Rows[0]["Data"].ToString());
                // The column is unboxed as short, so it must come back as a 16-bit integer; any
                // other boxed type throws InvalidCastException.
                this.Minut = (short)tab.Rows[0]["Minut"];
            }
            else
                MessageBox.Show("Dane kursu nie zostały pobrane");
        }


        // -------------------------------------------------

        public bool Zapis()
        {
            string sql = "";
            // An id of zero or below selects INSERT; a positive id selects UPDATE keyed on that
            // id.
            if (this.KursDzienID <= 0)
            {
                sql = @"INSERT INTO KursDzien (KursID, LektorID, SalaID, Data, Minut) 
                        VALUES (@KursID, @LektorID, @SalaID, @Data, @Minut)";
            }
            else
            {
                sql = @"UPDATE KursDzien SET KursID = @KursID, LektorID = @LektorID, SalaID = @SalaID, Data = @Data, Minut = @Minut
                        WHERE KursDzienID = @KursDzienID";
            }
            CKWSQL.Command cmd = new CKWSQL.Command(sql);
            // Added for both statements, though only the UPDATE text refers to it.
            cmd.AddParameter("@KursDzienID", SqlDbType.Int, this.KursDzienID);
            cmd.AddParameter("@KursID", SqlDbType.Int, this.KursID);
            cmd.AddParameter("@LektorID", SqlDbType.Int, this.LektorID);
            cmd.AddParameter("@SalaID", SqlDbType.Int, this.SalaID);

            // The marker date is sent as a null, whose form depends on DataBase.Basic's ToString:
            // "CMySQL" gets DBNull.Value, anything else gets SqlDateTime.Null.
            if (this.Data == new DateTime(0))
            {
                if (DataBase.Basic.ToString() == "CMySQL")
                    cmd.AddParameter("@Data", SqlDbType.DateTime, DBNull.Value);
                else
                    cmd.AddParameter("@Data", SqlDbType.DateTime, System.Data.SqlTypes.SqlDateTime.Null);
            }
            else
                cmd.AddParameter("@Data", SqlDbType.DateTime, Helper.PoczatekDnia(this.Data));

            cmd.AddParameter("@Minut", SqlDbType.Int, this.Minut);
            // Success means exactly one affected row; any other count returns false and leaves
            // KursDzienID as it was.
            if (DataBase.Basic.ExecuteNonQuery(cmd) == 1)
            {
                if (this.KursDzienID <= 0)
                {
                    // The new id is taken as the largest KursDzienID for this LektorID. For
                    // example, if that lektor's rows now have ids 12 and 40, KursDzienID becomes
                    // 40.
                    sql = @"SELECT MAX (KursDzienID) FROM KursDzien WHERE LektorID = @LektorID";
                    cmd = new CKWSQL.Command(sql);
                    cmd.AddParameter("LektorID", SqlDbType.Int, this.LektorID);
                    this.KursDzienID = (int)DataBase.Basic.ExecuteScalar(cmd);
                }
                return true;
            }
            return false;
        }

        // ------------------------------------------------

        public static bool Usun(int KursDzienID)
        {
            string sql = "DELETE FROM KursDzien WHERE KursDzienID = @KursDzienID";
            CKWSQL.Command cmd = new CKWSQL.Command(sql);
            cmd.AddParameter("@KursDzienID", SqlDbType.Int, KursDzienID);
            // True only when exactly one row was deleted, so an id with no row gives false.
            if (DataBase.Basic.ExecuteNonQuery(cmd) == 1)
                return true;
            else
                return false;
        }

        // -------------------------------------------------

        public static object FillDataTable(DataTable tabKursDzien, int KursID)
        {
            // KursID is formatted into the SQL text, and the rows are ordered by Data.
            string sql = string.Format("SELECT * FROM KursDzien WHERE KursID = {0} ORDER BY Data", KursID);
            return DataBase.Basic.FillDataTable(sql, tabKursDzien);
        }

        /// <summary>
        /// Passes the edited table and adapter object through and returns whatever integer
        /// DataBase.Basic gives back.
        /// </summary>
        public static int UpdateDataTable(DataTable tabKursDzien, object dataAdapter)
        {
            return DataBase.Basic.UpdateDataTable(tabKursDzien, dataAdapter);
        }
    }
}
