/*
 * Exercises the program's start-up code against a shared database: the schema version check and
 * upgrade, settings persistence, the login form, the licence check and the SQL helper calls. Tests
 * that change shared state (the version row, the columns of Przydziel, saved settings) undo it in
 * a finally block, so later tests see the schema and values they started with. Forms are driven
 * through Wspolne, which calls their private handlers and fields by reflection.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ObdaNor;
using ObdaNor.mod_start;
using Xunit;

namespace EvneRix.Tests
{
    public class StartTests
    {
        [Fact]
        public void SprawdzWersje_NaWczytanymSchemacie_Daje1()
        {
            // A freshly loaded schema is expected to report 1, while the upgrade test below
            // expects 0 once the version row is rolled back.
            Assert.Equal(1, BazaDanych.SprawdzWersje());
        }

        [Fact]
        public void Aktualizuj_BazaBezWersji_ZapisujeWersjeOstatniegoKroku()
        {
            // Baza sprzed 0.8 oznaczona wersją 0.0: tabela [Version] już jest, w Przydziel brak
            // Rata5-Rata0. Krok 0.8 przechodzi, krok 0.9 (kolumna Uwagi już jest) przerywa aktualizację.
            string[] raty = { "Rata5", "Rata6", "Rata7", "Rata8", "Rata9", "Rata0" };
            DataBase.Basic.ExecuteNonQuery("UPDATE [Version] SET [Assembly] = '0.0' WHERE [VersionID] = 0");
            foreach (string r in raty)
                DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] DROP COLUMN [" + r + "]");
            try
            {
                Assert.Equal(0, BazaDanych.SprawdzWersje());
                // Pytanie o aktualizację: OK; pytania o brak kopii zapasowej: Tak.
                Wspolne.PrzyOknach(() => Assert.ThrowsAny<Exception>(() => BazaDanych.Aktualizuj()),
                    okno => okno.DialogResult = okno.Text == "Uwaga" ? DialogResult.Yes : DialogResult.OK);
                // The version row must read 0.8, so the completed step's version is already stored
                // even though the run failed at the next step.
                Assert.Equal("0.8", DataBase.Basic.ExecuteScalar("SELECT [Assembly] FROM [Version] WHERE [VersionID] = 0"));
            }
            finally
            {
                // poprzednia holds the column each restored column must follow, so the six end up
                // after Rata4 in their original order.
                string poprzednia = "Rata4";
                foreach (string r in raty)
                {
                    // IF NOT EXISTS skips columns that the 0.8 step already added again; the
                    // MODIFY that follows sets type and position whichever way the column came
                    // back.
                    DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ADD COLUMN IF NOT EXISTS [" + r + "] int NULL");
                    DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] MODIFY COLUMN [" + r + "] DECIMAL(9,2) NULL AFTER [" + poprzednia + "]");
                    poprzednia = r;
                }
                // Overwrites the '0.0' the test wrote into the version row, so later tests do not
                // see a database that needs upgrading.
                DataBase.Basic.ExecuteNonQuery("UPDATE [Version] SET [Assembly] = '0.30' WHERE [VersionID] = 0");
            }
        }

        [Fact]
        public void Settings_ZapisIOdczyt_ZachowujaPrzelacznikIWartoscIni()
        {
            // Reading first captures the starting values, so the finally block can write them
            // back.
            Settings.Read();
            bool rozRokMie = Settings.Zajecia.RozRokMie;
            string miejsce = Settings.Faktury.FakturaMiejsceWyst;
            try
            {
                Settings.Zajecia.RozRokMie = !rozRokMie;
                Settings.Faktury.FakturaMiejsceWyst = "Kraków";
                Settings.Write();
                // The in-memory values are changed before Read, so the asserts pass only if Read
                // reloads what Write stored rather than leaving the fields as they are.
                Settings.Zajecia.RozRokMie = rozRokMie;
                Settings.Faktury.FakturaMiejsceWyst = "";
                Settings.Read();
                Assert.Equal(!rozRokMie, Settings.Zajecia.RozRokMie);
                Assert.Equal("Kraków", Settings.Faktury.FakturaMiejsceWyst);
            }
            finally
            {
                Settings.Zajecia.RozRokMie = rozRokMie;
                Settings.Faktury.FakturaMiejsceWyst = miejsce;
                Settings.Write();
            }
        }

        /// <summary>
        /// Shows the form, fills both boxes, moves focus to OK and calls its click handler. Show is
        /// needed because Focus has no effect on a control that is not visible, and the rejection
        /// test checks where focus moves afterwards.
        /// </summary>
        private static UserLoginForm Zaloguj(bool start, string uzytkownik, string haslo)
        {
            UserLoginForm f = new UserLoginForm(start);
            f.Show();
            Wspolne.Pole<TextBox>(f, "tbUzytkownik").Text = uzytkownik;
            Wspolne.Pole<TextBox>(f, "tbHaslo").Text = haslo;
            Wspolne.Pole<Button>(f, "btnOK").Focus();
            Wspolne.Klik(f, "btnOK_Click");
            return f;
        }

        [Fact]
        public void Logowanie_Administrator_UstawiaUzytkownika()
        {
            // Resetting to 0 makes the NotEqual check prove that this login set the ID, not an
            // earlier test.
            UserLoginForm.UserID = 0;
            using (UserLoginForm f = Zaloguj(true, "admin", "admin"))
            {
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.NotEqual(0, UserLoginForm.UserID);
                Assert.Equal("admin", UserLoginForm.UserType);
                Assert.Equal((int)CUser.UserTypes.admin, CUser.ActiveUserPoziom);
            }
        }

        [Fact]
        public void Logowanie_ZleHasloLubPustePole_Odrzucone()
        {
            // Po odmowie kursor wraca do pola do wypełnienia, nie zostaje na przyciskach.
            using (UserLoginForm f = Zaloguj(true, "admin", "zle"))
            {
                // A rejected login must leave DialogResult other than OK, so the form stays open.
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
                Assert.Same(Wspolne.Pole<TextBox>(f, "tbHaslo"), f.ActiveControl);
            }
            // The second case passes false as the start flag and leaves the user name empty, so
            // focus is expected on tbUzytkownik instead of tbHaslo.
            using (UserLoginForm f = Zaloguj(false, "", "admin"))
            {
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
                Assert.Same(Wspolne.Pole<TextBox>(f, "tbUzytkownik"), f.ActiveControl);
            }
        }

        [Fact]
        public void SprLicence_BezKlucza_WersjaBezplatna()
        {
            // With no licence key stored the check returns false, which the test name treats as
            // the free edition.
            Assert.False(LicenceKey.SprLicence(false));
        }

        [Fact]
        public void Command_ZParametrami_WstawiaWierszOdczytanyPrzezExecuteScalar()
        {
            // A random 8-character suffix keeps the semester name unique in the shared table, so
            // the later lookup by name finds this row.
            string nazwa = "Test " + Guid.NewGuid().ToString("N").Substring(0, 8);
            CKWSQL.Command cmd = new CKWSQL.Command("INSERT INTO [Semestr] ([Nazwa], [DataRozp], [DataKonc]) VALUES (@Nazwa, @DataRozp, @DataKonc)");
            cmd.AddParameter("@Nazwa", SqlDbType.NVarChar, nazwa);
            // This name and the one in the read-back query lack the @ prefix, so the test expects
            // AddParameter to bind both spellings.
            cmd.AddParameter("DataRozp", SqlDbType.DateTime, new DateTime(2026, 9, 1));
            cmd.AddParameter("@DataKonc", SqlDbType.DateTime, new DateTime(2027, 6, 30));
            Assert.Equal(1, DataBase.Basic.ExecuteNonQuery(cmd));

            CKWSQL.Command odczyt = new CKWSQL.Command("SELECT [DataRozp] FROM [Semestr] WHERE [Nazwa] = @Nazwa");
            odczyt.AddParameter("Nazwa", SqlDbType.NVarChar, nazwa);
            Assert.Equal(new DateTime(2026, 9, 1), DataBase.Basic.ExecuteScalar(odczyt));
            // A query matching no row makes ExecuteScalar return null rather than throw.
            Assert.Null(DataBase.Basic.ExecuteScalar("SELECT [Nazwa] FROM [Semestr] WHERE [SemestrID] = -1"));
        }

        [Fact]
        public void UpdateDataTable_NowyWiersz_DostajeIdentyfikatorZBazy()
        {
            DataTable t = new DataTable();
            // FillDataTable returns its adapter as a plain object, which must be passed back to
            // UpdateDataTable; after the update the test expects the generated OcenaID to be set
            // on the new row.
            object da = DataBase.Basic.FillDataTable("SELECT * FROM Ocena", t);
            DataRow r = t.NewRow();
            r["Nazwa"] = "bdb";
            r["Active"] = true;
            t.Rows.Add(r);
            DataBase.Basic.UpdateDataTable(t, da);
            int id = (int)r["OcenaID"];
            Assert.True(id > 0);
            Assert.Equal("bdb", DataBase.Basic.ExecuteScalar("SELECT [Nazwa] FROM [Ocena] WHERE [OcenaID] = " + id));
        }
    }
}
