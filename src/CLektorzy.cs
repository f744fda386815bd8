/*
 * Holds one lecturer record from the Lektorzy table in public fields and reads, inserts or updates
 * it. A constructor argument other than 0 loads that row through Odczyt; 0 leaves the defaults for
 * a new record. Zapis picks INSERT or UPDATE from LektorID, and after an insert it gets the new ID
 * back. The static members work without an instance: they delete a lecturer or set the active flag
 * by ID, fetch active or inactive lecturers as a DataTable, and bind that table to a grid or a
 * combo box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ObdaNor;

namespace ObdaNor
{
    public class CLektorzy
    {
        /// <summary>
        /// With 0 no query runs, so every field keeps its initializer and Zapis will insert.
        /// </summary>
        public CLektorzy(int LektorID)
        {
            if (LektorID != 0)
            {
                Odczyt(LektorID);
            }
        }

        public int LektorID;
        public string Imie = "";
        public string Nazwisko = "";
        public bool Plec;
        /// <summary>
        /// new DateTime(0) marks an unknown birth date; Odczyt sets it for a NULL column and Zapis
        /// writes it as a database NULL.
        /// </summary>
        public DateTime DataUr = new DateTime(0);
        public string MiejsceUr = "";
        public string Wojewodztwo = "";
        public string Adres = "";
        public string Email = "";
        public string Telefon = "";
        public string Poziom = "";
        public byte Stawka;
        public string Uwagi = "";
        public bool Active = true;

        /// <summary>
        /// Exactly one matching row is needed; with none, a message box is shown and every field
        /// keeps its default. A NULL DataUr comes back from ToString as an empty string and becomes
        /// the unknown-date marker. Any other value is parsed from its text form.
        /// </summary>
        private void Odczyt(int LektorID)
        {
            CKWSQL.Command cmd = new CKWSQL.Command("SELECT * FROM Lektorzy WHERE LektorID = @LektorID");
            cmd.AddParameter("@LektorID", SqlDbType.Int, LektorID);

            DataTable dt = DataBase.Basic.ExecuteDataTable(cmd);
            if (dt.Rows.Count == 1)
            {
                this.LektorID = (int)dt.Rows[0]["LektorID"];
                Imie = dt.Rows[0]["Imie"].ToString();
                Nazwisko = dt.Rows[0]["Nazwisko"].ToString();
                Plec = Convert.ToBoolean(dt.Rows[0]["Plec"]);
                if (dt.Rows[0]["DataUr"].ToString() == "")
                {
                    DataUr = new DateTime(0);
                }
                else
                {
                    DataUr = DateTime.Parse(dt.Rows[0]["DataUr"].ToString());
                }
                MiejsceUr = dt.Rows[0]["MiejsceUr"].ToString();
                Wojewodztwo = dt.Rows[0]["Wojewodztwo"].ToString();
                Adres = dt.Rows[0]["Adres"].ToString();
                Email = dt.Rows[0]["Email"].ToString();
                Telefon = dt.Rows[0]["Telefon"].ToString();
                Poziom = dt.Rows[0]["Poziom"].ToString();
                Stawka = Convert.ToByte(dt.Rows[0]["Stawka"]);
                Uwagi = dt.Rows[0]["Uwagi"].ToString();
                Active = Convert.ToBoolean(dt.Rows[0]["Active"]);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Dane kursu nie zostały pobrane");
            }
        }

        public bool Zapis()
        {
            string sql = "";
            if (this.LektorID <= 0)
            {
                sql = @"INSERT INTO Lektorzy (Imie, Nazwisko, Plec, DataUr, MiejsceUr, Wojewodztwo, Adres, Email, Telefon, Poziom, Stawka, Uwagi, Active) 
                        VALUES (@Imie, @Nazwisko, @Plec, @DataUr, @MiejsceUr, @Wojewodztwo, @Adres, @Email, @Telefon, @Poziom, @Stawka, @Uwagi, @Active)";
            }
            else
            {
                sql = @"UPDATE Lektorzy SET Imie = @Imie, Nazwisko = @Nazwisko, Plec = @Plec, DataUr = @DataUr, MiejsceUr = @MiejsceUr, Wojewodztwo = @Wojewodztwo,
                        Adres = @Adres, Email = @Email, Telefon = @Telefon, Poziom = @Poziom, Stawka = @Stawka, Uwagi = @Uwagi, Active = @Active
                        WHERE LektorID = @LektorID";
            }
            CKWSQL.Command cmd = new CKWSQL.Command(sql);
            cmd.AddParameter("@LektorID", SqlDbType.Int, this.LektorID);
            cmd.AddParameter("@Imie", SqlDbType.NVarChar, this.Imie);
            cmd.AddParameter("@Nazwisko", SqlDbType.NVarChar, this.Nazwisko);
            cmd.AddParameter("@Plec", SqlDbType.Bit, this.Plec);
            // The unknown-date marker is sent as NULL. The NULL type depends on the backend:
            // DBNull when DataBase.Basic reports itself as CMySQL, SqlDateTime.Null otherwise.
            if (DataUr == (new DateTime(0)))
            {
                if (DataBase.Basic.ToString() == "CMySQL")
                {
                    cmd.AddParameter("@DataUr", SqlDbType.DateTime, DBNull.Value);
                }
                else
                {
                    cmd.AddParameter("@DataUr", SqlDbType.DateTime, System.Data.SqlTypes.SqlDateTime.Null);
                }
            }
            else
            {
                cmd.AddParameter("@DataUr", SqlDbType.DateTime, Helper.PoczatekDnia(DataUr));
            }
            cmd.AddParameter("@MiejsceUr", SqlDbType.NVarChar, this.MiejsceUr);
            cmd.AddParameter("@Wojewodztwo", SqlDbType.NVarChar, this.Wojewodztwo);
            cmd.AddParameter("@Adres", SqlDbType.NVarChar, this.Adres);
            cmd.AddParameter("@Email", SqlDbType.NVarChar, this.Email);
            cmd.AddParameter("@Telefon", SqlDbType.NVarChar, this.Telefon);
            cmd.AddParameter("@Poziom", SqlDbType.NVarChar, this.Poziom);
            cmd.AddParameter("@Stawka", SqlDbType.Int, this.Stawka);
            cmd.AddParameter("@Uwagi", SqlDbType.NVarChar, this.Uwagi);
            cmd.AddParameter("@Active", SqlDbType.Bit, this.Active);

            if (DataBase.Basic.ExecuteNonQuery(cmd) == 1)
            {
                // The ID is read back only when LektorID is exactly 0. It takes the highest
                // LektorID with the same surname, which is taken to be the row just inserted.
                if (LektorID == 0)
                {
                    sql = "SELECT MAX(LektorID) FROM Lektorzy WHERE Nazwisko = @Nazwisko";
                    cmd = new CKWSQL.Command(sql);
                    cmd.AddParameter("@Nazwisko", SqlDbType.NVarChar, this.Nazwisko);
                    this.LektorID = (int)DataBase.Basic.ExecuteScalar(cmd);
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when exactly one row was deleted, so an unknown ID gives false.
        /// </summary>
        public static bool Usun(int LektorID)
        {
            string sql = "DELETE FROM Lektorzy WHERE LektorID = @LektorID";
            CKWSQL.Command cmd = new CKWSQL.Command (sql);
            cmd.AddParameter("@LektorID", SqlDbType.Int, LektorID);

            if (DataBase.Basic.ExecuteNonQuery(cmd) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the active flag alone, without loading the record; true only when one row was
        /// changed.
        /// </summary>
        public static bool ZmienStan(int LektorID, bool Active)
        {
            string sql = "UPDATE Lektorzy SET Active = @Active WHERE LektorID = @LektorID";
            CKWSQL.Command cmd = new CKWSQL.Command(sql);
            cmd.AddParameter("@LektorID", SqlDbType.Int, LektorID);
            cmd.AddParameter("@Active", SqlDbType.Bit, Active);

            if (DataBase.Basic.ExecuteNonQuery(cmd) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static DataTable GetTable(bool active)
        {
            CKWSQL.Command cmd = new CKWSQL.Command("SELECT * FROM Lektorzy WHERE Active = @Active");
            cmd.AddParameter("@Active", SqlDbType.Bit, active);

            DataTable dt = DataBase.Basic.ExecuteDataTable(cmd);
            return dt;
        }

        /// <summary>
        /// The column names must match the Lektorzy columns, as when the grid is bound to GetTable.
        /// It hides the ID, notes, active and gender columns, gives other columns Polish headers
        /// and lets the surname column fill the remaining width.
        /// </summary>
        public static void CorrectLektorDataGridView(DataGridView dgvLektorzy)
        {
            dgvLektorzy.Columns["LektorID"].Visible = false;
            dgvLektorzy.Columns["Uwagi"].Visible = false;
            dgvLektorzy.Columns["Active"].Visible = false;
            dgvLektorzy.Columns["Plec"].Visible = false;

            dgvLektorzy.Columns["Imie"].HeaderText = "Imię";
            dgvLektorzy.Columns["DataUr"].HeaderText = "Data urodzenia";
            dgvLektorzy.Columns["MiejsceUr"].HeaderText = "Miejsce urodzenia";
            dgvLektorzy.Columns["Wojewodztwo"].HeaderText = "Województwo";

            dgvLektorzy.Columns["Nazwisko"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Only active lecturers are listed; the combo shows the surname and its SelectedValue is
        /// the LektorID.
        /// </summary>
        public static void FillComboBox(ComboBox cbLektor)
        {
            cbLektor.DataSource = GetTable(true);
            cbLektor.DisplayMember = "Nazwisko";
            cbLektor.ValueMember = "LektorID";
        }
    }
}
