/*
 * Maps rows of the Klient table to objects and back: the constructor loads one client by id, Zapis
 * inserts or updates it, Usun deletes by id, and GetTable and FillComboBox list all clients sorted
 * by surname. Every query goes through the shared DataBase.Basic object in a fixed order:
 * NewCommand, then SetParameters, then one Execute call. The cFirma property loads the company
 * matching firmaID on demand.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ObdaNor.Properties;
using System.Data.SqlClient;

namespace ObdaNor
{
    public class CKlient
    {
        /// <summary>
        /// Zero or less means the client is not yet stored, so Zapis inserts it.
        /// </summary>
        public int klientID;
        /// <summary>
        /// Zero means no company, and Zapis then writes a database null.
        /// </summary>
        public int firmaID;
        private CFirma _cFirma;
        public CFirma cFirma
        {
            get
            {
                // Reloads when firmaID was changed directly, so the cached company follows the id:
                // after firmaID goes from 3 to 5, the next read builds a new CFirma(5).
                if (_cFirma == null || _cFirma.FirmaID != firmaID)
                {
                    _cFirma = new CFirma(firmaID);
                }
                return _cFirma;
            }
            set
            {
                _cFirma = value;
                // Keeps firmaID in step with the assigned company.
                firmaID = _cFirma.FirmaID;
            }
        }
        public string nazwisko = "";

        
        public CKlient(int klientID)
        {
            // An id of 0 gives an empty client with a blank surname and firmaID 0, ready for Zapis
            // to insert.
            if (klientID != 0)
            {
                Odczyt(klientID);
            }
        }

        private void Odczyt(int klientID)
        {
            DataBase.Basic.NewCommand("SELECT * FROM Klient WHERE klientID = @klientID");
            DataBase.Basic.SetParameters("@klientID", SqlDbType.Int, klientID);
            DataTable t=DataBase.Basic.ExecuteDataTable();
            // Any row count other than one keeps the default field values and shows a message
            // instead of throwing.
            if (t.Rows.Count == 1)
            {
                this.klientID=(int)t.Rows[0]["klientID"];
                nazwisko = t.Rows[0]["nazwisko"].ToString();
                // A database null reads as an empty string, so firmaID stays 0.
                if (t.Rows[0]["firmaID"].ToString() != "")
                    firmaID = (int)t.Rows[0]["firmaID"];
            }
            else MessageBox.Show("Dane klienta nie zostały wprowadzone");


        }

        public bool Zapis()
        {
            string cmd="";
            if (klientID <= 0)
            {
                cmd = "Insert Into [Klient] ([nazwisko], [firmaID]) Values (@nazwisko, @firmaID); SELECT @@IDENTITY;";

            }
            else
            {
                cmd = "UPDATE [Klient] SET [nazwisko] = @nazwisko, [firmaID] = @firmaID WHERE ([klientID] = @klientID)";

            }
            DataBase.Basic.NewCommand(cmd);
            // Bound for both statements, although only the update uses it.
            DataBase.Basic.SetParameters("@klientID", SqlDbType.Int, klientID);
            DataBase.Basic.SetParameters("@nazwisko", SqlDbType.NVarChar, nazwisko);
            // The null value depends on the backend: DBNull for the backend named "CMySQL",
            // SqlInt32.Null for the others.
            if(firmaID!=0)
                DataBase.Basic.SetParameters("@FirmaID", SqlDbType.Int, firmaID);
            else if (DataBase.Basic.ToString() == "CMySQL")
                DataBase.Basic.SetParameters("@FirmaID", SqlDbType.Int, DBNull.Value);
            else DataBase.Basic.SetParameters("@FirmaID", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);
            // A new record (klientID 0 or less) gets its id back from the insert's own command,
            // so a client with the same surname saved elsewhere at the same time is never taken.
            if (klientID <= 0)
            {
                klientID = Convert.ToInt32(DataBase.Basic.ExecuteScalar());
                return true;
            }
            // True only when exactly one row changed, so an unknown id returns false.
            if (DataBase.Basic.ExecuteNonQuery() == 1)
            {
                return true;
            }
            else
                return false;

        }

        public static bool Usun(int klientID)
        {
            DataBase.Basic.NewCommand("DELETE FROM [Klient] WHERE (([klientID] = @klientID))");
            DataBase.Basic.SetParameters("@klientID", SqlDbType.Int, klientID);

            // An unknown id deletes nothing and returns false.
            if (DataBase.Basic.ExecuteNonQuery() == 1)
            {
                return true;
            }
            else return false;
        }

        public static DataTable GetTable()
        {
            DataTable dt = DataBase.Basic.ExecuteDataTable("SELECT * FROM Klient ORDER BY nazwisko");


            return dt;


        }

        public static BindingSource FillComboBox(ComboBox cbKlient)
        {
            BindingSource bs = new BindingSource();
            bs.DataSource = GetTable();
            // The combo box shows surnames, and its SelectedValue gives the klientID.
            cbKlient.DataSource = bs;
            cbKlient.DisplayMember = "nazwisko";
            cbKlient.ValueMember = "klientID";
            return bs;

        }

    }
}
