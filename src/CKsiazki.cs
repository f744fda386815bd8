/*
 * Maps rows of the Ksiazki table to objects: the constructor loads one row by id, Zapis inserts or
 * updates a row from the public fields, Usuń deletes by id and GetTable returns the whole table. A
 * KsiazkaID of 0 marks a record not yet stored; after an insert, Zapis fills it in by looking up
 * the largest id with the same title.
 */
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace ObdaNor
{
    public class CKsiazki
    {
        public int KsiazkaID = 0;
        public string Autor = "";
        public string Tytul = "";
        public string Opis = "";
        public int Rok = 0;

        /// <summary>
        /// Passing 0 skips the query, so the object keeps its defaults and acts as a new record.
        /// </summary>
        public CKsiazki(int KsiazkaID)
        {
            if (KsiazkaID != 0)
            {
                Odczyt(KsiazkaID);
            }
        }

        private void Odczyt(int KsiazkaID)
        {
            CKWSQL.Command cmd = new CKWSQL.Command("SELECT * FROM  Ksiazki WHERE KsiazkaID = @KsiazkaID");
            cmd.AddParameter("KsiazkaID", SqlDbType.Int, KsiazkaID);
            DataTable dt = DataBase.Basic.ExecuteDataTable(cmd);
            // If no row matches, the fields keep their defaults and KsiazkaID stays 0, so a later
            // Zapis inserts.
            if (dt.Rows.Count == 1)
            {
                this.KsiazkaID = (int)dt.Rows[0]["KsiazkaID"];
                this.Autor = dt.Rows[0]["Autor"].ToString();
                this.Tytul = dt.Rows[0]["Tytul"].ToString();
                this.Opis = dt.Rows[0]["Opis"].ToString();
                this.Rok = (int)dt.Rows[0]["Rok"];
             }
        }

        public bool Zapis()
        {
            string sql = "";
            // Zero or negative ids take the INSERT path.
            if (KsiazkaID <= 0)
            {
                sql = @"INSERT INTO Ksiazki (Autor ,Tytul ,Opis, Rok)
                        VALUES (@Autor, @Tytul, @Opis, @Rok)";
            }
            else
            {
                sql = @"UPDATE Ksiazki SET Autor = @Autor, Tytul = @Tytul, Opis = @Opis, Rok = @Rok WHERE KsiazkaID = @KsiazkaID";
            }

            CKWSQL.Command cmd = new CKWSQL.Command(sql);
            // Added for both statements, though only the UPDATE uses it.
            cmd.AddParameter("KsiazkaID", SqlDbType.Int, KsiazkaID);
            cmd.AddParameter("Autor", SqlDbType.NVarChar, Autor);
            cmd.AddParameter("Tytul", SqlDbType.NVarChar, Tytul);
            cmd.AddParameter("Opis", SqlDbType.NVarChar, Opis);
            cmd.AddParameter("Rok", SqlDbType.Int, Rok);

            // Success means exactly one affected row; an UPDATE for an id with no row affects 0
            // and returns false.
            if (DataBase.Basic.ExecuteNonQuery(cmd) == 1)
            {
                // Only 0, not a negative id, triggers the id lookup.
                if (KsiazkaID == 0)
                {
                    // With rows of this title at ids 4 and 9, the object takes 9.
                    sql = "SELECT MAX (KsiazkaID) FROM Ksiazki WHERE Tytul = @Tytul";
                    cmd = new CKWSQL.Command(sql);
                    cmd.AddParameter("Tytul", SqlDbType.NVarChar, Tytul);
                    this.KsiazkaID = (int)DataBase.Basic.ExecuteScalar(cmd);
                }
                return true;
            }
            return false;
        }

        public static bool Usuń(int KsiazkaID)
        {
            string sql = "DELETE FROM Ksiazki WHERE KsiazkaID = @KsiazkaID";
            CKWSQL.Command cmd = new CKWSQL.Command(sql);
            cmd.AddParameter("KsiazkaID", SqlDbType.Int, KsiazkaID);
            // True only when exactly one row was deleted; an unknown id gives false.
            if (DataBase.Basic.ExecuteNonQuery(cmd) == 1)
            {
                return true;
            }
            return false;
        }

        public static DataTable GetTable()
        {
            DataTable dt = DataBase.Basic.ExecuteDataTable("SELECT * FROM Ksiazki");
            return dt;
        }
    }
}
