/*
 * Loads, saves, deletes and lists subjects in the Przedmiot table through DataBase.Basic, and each
 * instance holds one row. The constructor reads a row by its key. Zapis inserts or updates
 * depending on whether PrzedmiotID is still zero, and Usun deletes by key without needing an
 * instance. The static helpers serve grid editing: GetTable and FillDataTable fetch only active
 * rows, UpdateDataTable writes a grid's table back, and DataGridView hides the key, Przymiotnik
 * and Active columns.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CKWSQL;

namespace ObdaNor
{
    public class CPrzedmiot
    {
        /// <summary>
        /// Zero or less marks a subject that is not yet stored, and Zapis then inserts instead of
        /// updating.
        /// </summary>
        public int PrzedmiotID;            //klucz = tabela.Id
        public string Rzeczownik     = "";          //nazwa przed,;iotu jak w szkole
        public string Przymiotnik  = "";          //nazwa przymiotnik - taka w realu
        public bool Active           = true;



        /// <summary>
        /// wypelnia przedmiot na podstawie prekazanego ID przedmiotu
        /// </summary>
        /// <param name="PrzedmiotID">jezeli 0 to nic nie zmienia bo ok nie wypelniaj</param>
        public CPrzedmiot(int PrzedmiotID)
        {
            // With ID 0 no query runs, so the object keeps the defaults above: empty names and
            // Active true, ready for a new subject.
            if (PrzedmiotID != 0)
                Odczyt(PrzedmiotID);

        }

        /// <summary>
        /// odczyt z SQL perzedmiotu
        /// </summary>
        private void Odczyt(int PrzedmiotID)
        {
            Command command = new Command("SELECT * FROM Przedmiot WHERE PrzedmiotID = @PrzedmiotID");
            command.AddParameter("@PrzedmiotID", SqlDbType.Int, PrzedmiotID);

            //dane kursu
            System.Data.DataTable tab = DataBase.Basic.ExecuteDataTable(command);

            // Any row count other than exactly one, including none for a missing ID, only shows a
            // message and leaves the fields unchanged.
            if (tab.Rows.Count == 1)
            {
                this.PrzedmiotID = (int)tab.Rows[0]["PrzedmiotID"];
                Rzeczownik = tab.Rows[0]["Rzeczownik"].ToString();
                Przymiotnik = tab.Rows[0]["Przymiotnik"].ToString();
                Active = Convert.ToBoolean(tab.Rows[0]["Active"]);
            }
            else
                MessageBox.Show("Dane kursu nie zostały pobrane");

        }

        #region SQL

        /// <summary>
        /// wykonuje zapis lub modyfikacje przedmiotu
        /// </summary>
        public bool Zapis()
        {
            string sql = "";

            // A new row is stored as active whatever the Active field holds, because the INSERT
            // writes a literal 1.
            if (PrzedmiotID <= 0)               //nowy = INSER
            {
                sql = @"INSERT INTO Przedmiot 
                        (Rzeczownik, Przymiotnik, Active) 
                        VALUES (@Rzeczownik, @Przymiotnik, 1)";
            }
            else                            //edycja =  UPDATE
            {
                sql = @"UPDATE Przedmiot SET Rzeczownik = @Rzeczownik, Przymiotnik = @Przymiotnik, Active = @Active
                        WHERE PrzedmiotID = @PrzedmiotID";
            }


            Command command = new Command(sql);

            command.AddParameter("PrzedmiotID", SqlDbType.Int, PrzedmiotID);
            command.AddParameter("@Rzeczownik", SqlDbType.NVarChar, Rzeczownik);
            command.AddParameter("@Przymiotnik", SqlDbType.NVarChar, Przymiotnik);            
            command.AddParameter("@Active", SqlDbType.Bit, Active);


            // Success means exactly one affected row. Zero rows, for example an UPDATE of a
            // deleted ID, returns false.
            if (DataBase.Basic.ExecuteNonQuery(command) == 1)
            {
                //jezeli byl insert - nowy przedmiot to  przemiotID jest 0 i trzeba pobrac nowe ID
                if (PrzedmiotID == 0)
                {
                    // The new key is taken as the largest PrzedmiotID among rows with the same
                    // Rzeczownik, so it relies on the row just inserted having the highest ID for
                    // that name.
                    sql = "SELECT MAX(PrzedmiotID) FROM Przedmiot WHERE Rzeczownik = @Rzeczownik";

                    command = new Command(sql);
                    command.AddParameter("Rzeczownik", SqlDbType.NVarChar, Rzeczownik);

                    PrzedmiotID = (int)DataBase.Basic.ExecuteScalar(command);
                }
                return true;
            }

            return false;
        }

        public static bool Usun(int PrzedmiotID)
        {
            string sql = "DELETE FROM Przedmiot WHERE PrzedmiotID = @PrzedmiotID";
            Command command = new Command(sql);
            command.AddParameter("@PrzedmiotID", SqlDbType.Int, PrzedmiotID);

            // Returns true only when one row was removed. A key that matches nothing gives false.
            if (DataBase.Basic.ExecuteNonQuery(command) == 1)
                return true;
            else
                return false;
        }

        #endregion SQL

        #region Dodatki

        public static DataTable GetTable()
        {
            // Inactive subjects are left out, so any list built from this table does not show
            // them.
            DataTable tab = DataBase.Basic.ExecuteDataTable("SELECT * FROM Przedmiot WHERE Active = 1");
            return tab;
        }

        public static object FillDataTable(DataTable tabPrzedmiot)
        {
            return DataBase.Basic.FillDataTable("SELECT * FROM Przedmiot WHERE Active = 1", tabPrzedmiot);
        }

        public static int UpdateDataTable(DataTable tabPrzedmiot, object dataAdapter)
        {
            return DataBase.Basic.UpdateDataTable(tabPrzedmiot, dataAdapter);
        }

        public static void DataGridView(DataGridView dgv)
        {
            // Leaves Rzeczownik as the visible name column. The grid must already have columns
            // with these three names, as one bound to the Active-filtered queries above does.
            dgv.Columns["PrzedmiotID"].Visible = false;
            dgv.Columns["Przymiotnik"].Visible = false;
            dgv.Columns["Active"].Visible = false;
        }

        #endregion Dodatki
    }
}
