/*
 * Reads, saves and deletes one KursDni row through DataBase.Basic, and fills or writes back whole
 * DataTables of rows for one KursID. The public fields mirror the table's columns. The constructor
 * loads them for a nonzero ID, and Zapis writes them back, choosing INSERT or UPDATE from
 * KursDniID. After an insert, Zapis puts the new ID into KursDniID, so saving the same object
 * again runs an UPDATE.
 */
using System.Windows.Forms;
namespace ObdaNor
{
    public class CKursDni
    {
        public int KursDniID;
        public int KursID;
        public int LektorID;
        public int SalaID;
        public int Dni;
        public int MinutStart;
        public int MinutEnd;
        /// <summary>
        /// An ID of 0 skips the read and leaves every field at 0, which Zapis treats as a new row.
        /// </summary>
        public CKursDni(int KursDniID)
        {
            if(KursDniID != 0)Odczyt(KursDniID);
        }
        void Odczyt(int KursDniID)
        {
        CKWSQL.Command KWCmd = new CKWSQL.Command("SELECT * FROM KursDni WHERE KursDniID = @KursDniID");
            KWCmd.AddParameter("@KursDniID", System.Data.SqlDbType.Int, KursDniID);
            System.Data.DataTable tabKurs = DataBase.Basic.ExecuteDataTable(KWCmd);
            // Unless exactly one row matches, a message box is shown and the fields keep their
            // previous values.
            if (tabKurs.Rows.Count == 1)
            {
                this.KursDniID= (int)tabKurs.Rows[0]["KursDniID"];
                KursID= (int)tabKurs.Rows[0]["KursID"];
                LektorID= (int)tabKurs.Rows[0]["LektorID"];
                SalaID= (int)tabKurs.Rows[0]["SalaID"];
                // Convert.ToByte limits Dni to 0 to 255; a stored value outside that range throws
                // OverflowException.
                Dni= System.Convert.ToByte(tabKurs.Rows[0]["Dni"]);
                // The (short) unboxing requires the column to come back as a 16-bit integer; any
                // other type throws InvalidCastException.
                MinutStart= (short)tabKurs.Rows[0]["MinutStart"];
                MinutEnd= (short)tabKurs.Rows[0]["MinutEnd"];
            }
            else
            {
                MessageBox.Show("Dane kursu nie zostały pobrane");
            }
        }
        public  bool Zapis()
        {
            string SQL = "";
            // A KursDniID of zero or below selects INSERT; @KursDniID is still added below, but
            // only the UPDATE text uses it.
            if (KursDniID <= 0)
            {
                SQL = @"INSERT INTO KursDni (KursID, LektorID, SalaID, Dni, MinutStart, MinutEnd) 
                        VALUES (@KursID, @LektorID, @SalaID, @Dni, @MinutStart, @MinutEnd)";
            }
            else
            {
                SQL = @"UPDATE KursDni SET KursID = @KursID, LektorID = @LektorID, SalaID = @SalaID, Dni = @Dni, MinutStart = @MinutStart, MinutEnd = @MinutEnd
                        WHERE KursDniID = @KursDniID";
            }
            CKWSQL.Command KWCmd = new CKWSQL.Command(SQL);
            KWCmd.AddParameter("@KursDniID", System.Data.SqlDbType.Int, KursDniID);
            KWCmd.AddParameter("@KursID", System.Data.SqlDbType.Int, KursID);
            KWCmd.AddParameter("@LektorID", System.Data.SqlDbType.Int, LektorID);
            KWCmd.AddParameter("@SalaID", System.Data.SqlDbType.Int, SalaID);
            KWCmd.AddParameter("@Dni", System.Data.SqlDbType.Int, Dni);
            KWCmd.AddParameter("@MinutStart", System.Data.SqlDbType.Int, MinutStart);
            KWCmd.AddParameter("@MinutEnd", System.Data.SqlDbType.Int, MinutEnd);
            // Success means exactly one affected row, so an UPDATE for an ID no longer in the
            // table returns false.
            if (DataBase.Basic.ExecuteNonQuery(KWCmd) == 1)
            {
                if (KursDniID == 0)
                {
                    // The highest KursDniID for this LektorID is taken as the ID of the row just
                    // inserted.
                    SQL = "SELECT MAX (KursDniID) FROM KursDni WHERE LektorID = @LektorID";
                    KWCmd = new CKWSQL.Command(SQL);
                    KWCmd.AddParameter("LektorID", System.Data.SqlDbType.Int, LektorID);
                    KursDniID = int.Parse(DataBase.Basic.ExecuteScalar(KWCmd).ToString());
                }
                return true;
            } 

            return false;
        }
        public static bool Usun(int KursDniID)
        {
            string SQL = "DELETE FROM KursDni WHERE KursDniID = @KursDniID";
            CKWSQL.Command KWCmd = new CKWSQL.Command(SQL);
            KWCmd.AddParameter("@KursDniID", System.Data.SqlDbType.Int, KursDniID);
            if (DataBase.Basic.ExecuteNonQuery(KWCmd) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        public static object FillDataTable(System.Data.DataTable tabKursDni, int KursID)
        {
            // Rows for the one KursID come back ordered by Dni.
            string SQL = string.Format("SELECT * FROM KursDni WHERE KursID = {0} ORDER BY Dni", KursID);
            return DataBase.Basic.FillDataTable(SQL, tabKursDni);
        }
        public static int UpdateDataTable(System.Data.DataTable tabKursDni, object dataAdapter)
        {
            return DataBase.Basic.UpdateDataTable(tabKursDni, dataAdapter);
        }
    }
}
