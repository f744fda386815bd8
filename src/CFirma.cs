/*
 * Keeps one row of the Firma table in memory. The constructor loads it by ID, Zapis inserts or
 * updates it depending on whether FirmaID is positive, and the static Usuń and GetTable work on
 * the table directly. Every query goes through DataBase.Basic with typed parameters.
 */
using System.Data;
using CKWSQL;

namespace ObdaNor
{
    public class CFirma
    {
        /// <summary>
        /// Zero or less marks a company not yet stored, and Zapis replaces it with the ID the
        /// insert returns.
        /// </summary>
        public int FirmaID;
        public string Nazwa = "";
        public string Adres = "";
        public string NIP = "";

        public CFirma(int FirmaID)
        {
            // An ID of 0 skips the query and leaves the empty defaults, giving a blank company to
            // fill in and save.
            if (FirmaID != 0)
            {
                Odczyt(FirmaID);
            }
        }

        /// <summary>
        /// Fields change only when exactly one row matches. Otherwise FirmaID stays 0, because the
        /// parameter shadows the field, so a later Zapis inserts a new row.
        /// </summary>
        private void Odczyt(int FirmaID)
        {
            Command cmd = new Command("SELECT * FROM  Firma WHERE FirmaID = @FirmaID");
            cmd.AddParameter("FirmaID", SqlDbType.Int, FirmaID);

            DataTable dt = DataBase.Basic.ExecuteDataTable(cmd);
            if (dt.Rows.Count == 1)
            {
                this.FirmaID = (int)dt.Rows[0]["FirmaID"];
                this.Nazwa = dt.Rows[0]["Nazwa"].ToString();
                this.Adres = dt.Rows[0]["Adres"].ToString();
                this.NIP = dt.Rows[0]["NIP"].ToString();
            }
        }

        public bool Zapis()
        {
            string SQL = "";
            if (this.FirmaID <= 0)
            {
                SQL = "INSERT INTO Firma (Nazwa ,Adres ,NIP) VALUES (@Nazwa, @Adres, @NIP); SELECT @@IDENTITY";
            }
            else
            {
                SQL = "UPDATE Firma SET Nazwa = @Nazwa, Adres = @Adres, NIP = @NIP WHERE FirmaID = @FirmaID";
            }
            Command cmd = new Command(SQL);
            // FirmaID is bound for both statements, but only the UPDATE text uses it.
            cmd.AddParameter("FirmaID", SqlDbType.Int, this.FirmaID);
            cmd.AddParameter("Nazwa", SqlDbType.NVarChar, this.Nazwa);
            cmd.AddParameter("Adres", SqlDbType.NVarChar, this.Adres);

            cmd.AddParameter("NIP", SqlDbType.NVarChar, this.NIP);

            // A new company (FirmaID 0 or less) gets its ID back from the insert's own command, so
            // a company of the same Nazwa saved elsewhere at the same time is never taken for it.
            if (this.FirmaID <= 0)
            {
                this.FirmaID = System.Convert.ToInt32(DataBase.Basic.ExecuteScalar(cmd));
                return true;
            }
            // An update counts as done only when exactly one row changed, so an ID with no row
            // gives false.
            if (DataBase.Basic.ExecuteNonQuery(cmd) == 1)
            {               
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when exactly one row was deleted, so an unknown ID gives false.
        /// </summary>
        public static bool Usuń(int FirmaID)
        {
            string SQL = "DELETE FROM Firma WHERE FirmaID = @FirmaID";
            Command cmd = new Command(SQL);
            cmd.AddParameter("FirmaID", SqlDbType.Int, FirmaID);

            if (DataBase.Basic.ExecuteNonQuery(cmd) == 1)
            {
                return true;
            }
            return false;
        }

        public static DataTable GetTable()
        {
            DataTable dt = DataBase.Basic.ExecuteDataTable("SELECT * FROM Firma ORDER BY Nazwa");
            return dt;
        }
    }
}
