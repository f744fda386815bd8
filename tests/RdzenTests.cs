/*
 * Tests registration data, the licence key, login and configuration, company records, the user
 * list, grid export, the setup file and the numeric text box helpers. Most forms are used without
 * Show: private fields are set by name through Wspolne.Pole and handlers are called through
 * Wspolne.Klik. Results are then checked in the database, in the static Settings or in control
 * text. Wypelnij supplies a full set of registration fields, and Zaloguj wraps one login attempt.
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
    public class RdzenTests
    {
        /// <summary>
        /// Every field gets a fixed value except name and e-mail. The form is returned so it can be
        /// created and filled in one expression.
        /// </summary>
        private static RejestracjaForm Wypelnij(RejestracjaForm f, string nazwa, string email)
        {
            Wspolne.Pole<TextBox>(f, "nazwiskoTextBox").Text = "Kowalski Jan";
            Wspolne.Pole<TextBox>(f, "nazwaTextBox").Text = nazwa;
            Wspolne.Pole<TextBox>(f, "ulicaTextBox").Text = "ul. Długa 1";
            Wspolne.Pole<TextBox>(f, "kodTextBox").Text = "30-001";
            Wspolne.Pole<TextBox>(f, "miejscowoscTextBox").Text = "Kraków";
            Wspolne.Pole<TextBox>(f, "nipTextBox").Text = "123-456-78-90";
            Wspolne.Pole<TextBox>(f, "telefonTextBox").Text = "12 345 67 89";
            Wspolne.Pole<TextBox>(f, "emailTextBox").Text = email;
            Wspolne.Pole<TextBox>(f, "nrKontaTextBox").Text = "12 3456 7890";
            return f;
        }

        [Fact]
        public void DaneObiektu_ZapisaneIOdczytane_PytanieTylkoBezWiersza0()
        {
            // Deleting the row with ID 0 makes BrakDanychObiektu report missing data, whatever
            // earlier runs stored.
            DataBase.Basic.ExecuteNonQuery("DELETE FROM [NazwaObiektu] WHERE NazwaObiektuID = 0");
            Assert.True(MDIParent.BrakDanychObiektu());

            string nazwa = "Szkoła " + Guid.NewGuid().ToString("N").Substring(0, 8);
            RejestracjaForm f = Wypelnij(new RejestracjaForm(true), nazwa, "biuro@szkola.example");
            Wspolne.Klik(f, "zapiszBtn_Click");
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.False(MDIParent.BrakDanychObiektu());

            using (RejestracjaForm g = new RejestracjaForm(true))
            {
                // The load handler is called directly instead of Show, and it must fill the fields
                // from the saved row.
                Wspolne.Klik(g, "RejestracjaForm_Load");
                Assert.Equal(nazwa, Wspolne.Pole<TextBox>(g, "nazwaTextBox").Text);
                Assert.Equal("Kraków", Wspolne.Pole<TextBox>(g, "miejscowoscTextBox").Text);
                Assert.Equal("12 3456 7890", Wspolne.Pole<TextBox>(g, "nrKontaTextBox").Text);
                // A missing required field keeps the form open and the saved row unchanged.
                Wspolne.Pole<TextBox>(g, "nazwaTextBox").Text = "Inna";
                Wspolne.Pole<TextBox>(g, "telefonTextBox").Text = "";
                Wspolne.Klik(g, "zapiszBtn_Click");
                Assert.Equal(DialogResult.None, g.DialogResult);
            }
            Assert.Equal(nazwa, DataBase.Basic.ExecuteScalar("SELECT [Nazwa] FROM [NazwaObiektu] WHERE NazwaObiektuID = 0"));
        }

        [Fact]
        public void Rejestracja_WysylkaOdrzucona_BezKlucza()
        {
            using (RejestracjaForm f = Wypelnij(new RejestracjaForm(), "Szkoła bez e-maila", ""))
            {
                // Without the required e-mail nothing is saved or sent.
                Wspolne.Klik(f, "sendBtn_Click");
                Assert.Equal(DialogResult.None, f.DialogResult);
                Assert.NotEqual("Szkoła bez e-maila", DataBase.Basic.ExecuteScalar("SELECT [Nazwa] FROM [NazwaObiektu] WHERE NazwaObiektuID = 0"));
            }
            // The maker's mail server, as the form names it, cannot be reached: the form takes the
            // branch with its failure message, and no key is stored.
            Assert.False(new Kmail.SMTP.Mailer().SendMail("biuro@szkola.example", "programy@velvenia.example",
                "Zamówienie", "", Kmail.SMTP.Mailer.MailFormat.Text,
                "send@velvenia.example", "<SMTP_PASSWORD>", "velvenia.example", 587));
            // 0L is used because Assert.Equal on a boxed value also compares the type, so the
            // count must come back as a long.
            Assert.Equal(0L, DataBase.Basic.ExecuteScalar("SELECT COUNT(*) FROM [Key]"));
            Assert.False(LicenceKey.SprLicence(false));
        }

        /// <summary>
        /// Each call uses a new login form, which is disposed before the caller checks the returned
        /// result.
        /// </summary>
        private static DialogResult Zaloguj(string uzytkownik, string haslo)
        {
            using (UserLoginForm f = new UserLoginForm())
            {
                Wspolne.Pole<TextBox>(f, "tbUzytkownik").Text = uzytkownik;
                Wspolne.Pole<TextBox>(f, "tbHaslo").Text = haslo;
                Wspolne.Klik(f, "btnOK_Click");
                return f.DialogResult;
            }
        }

        [Fact]
        public void Konfiguracja_ZapisanaPoLogowaniuAdministratora_OdczytanaPrzezRead()
        {
            string login = "rec" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A receptionist account with a valid password is inserted so that the first attempt
            // shows a non-administrator is refused.
            CKWSQL.Command cmd = new CKWSQL.Command("INSERT INTO [Users] ([Name], [UserName], [Password], [LastVisitDate], [UserType], [Active]) VALUES (@Name, @UserName, @Password, @LastVisitDate, 'recep', 1)");
            cmd.AddParameter("@Name", SqlDbType.NVarChar, "Recepcja");
            cmd.AddParameter("@UserName", SqlDbType.NVarChar, login);
            cmd.AddParameter("@Password", SqlDbType.NVarChar, "haslo");
            cmd.AddParameter("@LastVisitDate", SqlDbType.DateTime, DateTime.Now);
            DataBase.Basic.ExecuteNonQuery(cmd);
            Assert.NotEqual(DialogResult.OK, Zaloguj(login, "haslo"));
            Assert.NotEqual(DialogResult.OK, Zaloguj("admin", "zle"));
            Assert.Equal(DialogResult.OK, Zaloguj("admin", "admin"));

            Settings.Read();
            try
            {
                Settings.Zajecia.Rachunki2 = true;
                using (KonfiguracjaForm f = new KonfiguracjaForm())
                {
                    Wspolne.Klik(f, "ConfiguracjaForm_Load");
                    Assert.True(Wspolne.Pole<CheckBox>(f, "cbRachunki2").Checked);
                }
                // Write stores true, the in-memory value is cleared, and Read must bring true back
                // from the file.
                Settings.Write();
                Settings.Zajecia.Rachunki2 = false;
                Settings.Read();
                Assert.True(Settings.Zajecia.Rachunki2);
            }
            finally
            {
                // False is written back so the file does not keep true.
                Settings.Zajecia.Rachunki2 = false;
                Settings.Write();
            }

            // Odmowa logowania: nic, co formularz zmienił, nie zostaje w pamięci. Bez pliku INI
            // Settings.Read nie miałby skąd przywrócić wartości.
            File.Delete(Application.StartupPath + @"\EvneRix.ini");
            string przedrostek = Settings.Faktury.dok_nrroz;
            System.Collections.Generic.List<string> okna = new System.Collections.Generic.List<string>();
            using (KonfiguracjaForm f = new KonfiguracjaForm())
            {
                Wspolne.Klik(f, "ConfiguracjaForm_Load");
                Wspolne.Pole<TextBox>(f, "tbDokPrzed").Text = "SJ" + przedrostek;
                Wspolne.Pole<CheckBox>(f, "cbRachunki2").Checked = true;
                // Each window opened by the apply click has its title recorded and is closed,
                // which leaves the administrator login unconfirmed.
                Wspolne.PrzyOknach(() => Wspolne.Klik(f, "zastosujBtn_Click"), okno => { okna.Add(okno.Text); okno.Close(); });
            }
            Assert.Equal("Logowanie administratora", okna[0]);
            Assert.Equal(2, okna.Count);
            // Neither the prefix nor Rachunki2 may keep the values typed into the refused form.
            Assert.Equal(przedrostek, Settings.Faktury.dok_nrroz);
            Assert.False(Settings.Zajecia.Rachunki2);
        }

        [Fact]
        public void Firma_ZapisanaNaLiscieIUsunieta()
        {
            CFirma firma = new CFirma(0);
            firma.Nazwa = "Firma " + Guid.NewGuid().ToString("N").Substring(0, 8);
            firma.Adres = "ul. Krótka 2, Kraków";
            firma.NIP = "987-654-32-10";
            Assert.True(firma.Zapis());
            Assert.True(firma.FirmaID > 0);
            Assert.Single(CFirma.GetTable().Select("FirmaID = " + firma.FirmaID));
            // A second instance built from the ID reads the record back, so NIP is checked as
            // stored.
            Assert.Equal("987-654-32-10", new CFirma(firma.FirmaID).NIP);

            Assert.True(CFirma.Usuń(firma.FirmaID));
            Assert.Empty(CFirma.GetTable().Select("FirmaID = " + firma.FirmaID));
        }

        [Fact]
        public void Uzytkownicy_ListaZPozycjaWszyscy()
        {
            using (ComboBox cb = new ComboBox())
            {
                CUser.FillComboBox(cb, true);
                DataTable t = (DataTable)cb.DataSource;
                // Indexing with [0] throws if no row with UserID 0 exists.
                Assert.Equal("Wszyscy", t.Select("UserID = 0")[0]["Name"]);
            }
        }

        [Fact]
        public void Eksport_SiatkaZapisanaDoPliku()
        {
            using (DataGridView dgv = new DataGridView())
            {
                // With AllowUserToAddRows off, there is no empty new-row line to export. The
                // hidden middle column must be left out of the file.
                dgv.AllowUserToAddRows = false;
                dgv.Columns.Add("Numer", "Numer");
                dgv.Columns.Add("Ukryta", "Ukryta");
                dgv.Columns.Add("Nabywca", "Nabywca");
                dgv.Columns[1].Visible = false;
                dgv.Rows.Add("FV 1/2026", "x", "Łukasz Żak");
                dgv.Rows.Add("FV 2/2026", "x", "Szkoła \"Alfa\"");
                string plik = Path.GetTempFileName();
                try
                {
                    // File.Create opens the file with FileShare.None, so ReadAllLines succeeds
                    // only if Zapisz has closed the stream.
                    ExportDataGridToExel.Zapisz(dgv, "Rejestr sprzedaży", File.Create(plik));
                    string[] linie = File.ReadAllLines(plik, System.Text.Encoding.Unicode);
                    // Expected lines: the title, an empty line, then the visible cells, each
                    // quoted and followed by a tab, including the last. Inner quotes are doubled,
                    // and the file is read back as UTF-16.
                    Assert.Equal(new[] { "Rejestr sprzedaży", "", "\"Numer\"\t\"Nabywca\"\t", "\"FV 1/2026\"\t\"Łukasz Żak\"\t",
                        "\"FV 2/2026\"\t\"Szkoła \"\"Alfa\"\"\"\t" }, linie);
                }
                finally
                {
                    File.Delete(plik);
                }
            }
        }

        [Fact]
        public void SetupManager_UstawieniaAktualizacjiWPlikuDomyslnym()
        {
            // Plik zakładany od nowa ma tylko korzeń Settings z Edytor i SzybkiStart.
            File.Delete("setup.xml");
            try
            {
                SetupManager.PublishUri = new Uri("http://localhost/aktualizacje/");
                SetupManager.UpdateNotifierType = typeof(Helper);
                SetupManager.RequiresDeploymentManifest = true;
                Assert.Equal(new Uri("http://localhost/aktualizacje/"), SetupManager.PublishUri);
                Assert.Equal(typeof(Helper), SetupManager.UpdateNotifierType);
                Assert.True(SetupManager.RequiresDeploymentManifest);
                Assert.Equal("rtf", SetupManager.Edytor);
            }
            finally
            {
                File.Delete("setup.xml");
            }
        }

        [Fact]
        public void PolaLiczbowe_ObcinajaNadmiarBezZerowania()
        {
            using (TextBox tb = new TextBox())
            {
                tb.Text = "235";
                // With arguments 2 and 0, three digits are cut to the first two rather than reset.
                Helper.IntTextBox_TextChanged(tb, 2, 0);
                Assert.Equal("23", tb.Text);
                // Wklejony tekst bez cyfr daje wartość najmniejszą.
                tb.Text = "zwol";
                Helper.IntTextBox_TextChanged(tb, 2, 0);
                Assert.Equal("0", tb.Text);

                string u = Helper.ZnakUlamka.ToString();
                tb.Text = "1234567" + u + "5";
                // With 9 and 2, seven digits remain before the separator. 1234567 plus one decimal
                // is padded to two places, and 123456789 keeps 1234567 with two zeros.
                Helper.NumericTextBox_TextChanged(tb, 9, 2);
                Assert.Equal("1234567" + u + "50", tb.Text);
                tb.Text = "123456789";
                Helper.NumericTextBox_TextChanged(tb, 9, 2);
                Assert.Equal("1234567" + u + "00", tb.Text);

                // Pole ceny brutto jak w AsortymentForm: cyfra wpisana po "8" staje za nią, choć
                // klawisz najpierw przepisuje tekst z czterema miejscami po przecinku.
                Settings.Faktury.ObliczanieCenyBrutto = true;
                tb.TextChanged += delegate { Helper.Money2TextBox_TextChanged(tb); };
                tb.Text = "8" + u + "00";
                tb.Select(1, 0);
                // Calling the KeyPress handler directly types no character. The asserts check that
                // the TextChanged handler brought the text back to two places and that the caret
                // stayed right after the 8.
                Helper.Money4TextBox_KeyPress(tb, new KeyPressEventArgs('9'));
                Assert.Equal("8" + u + "00", tb.Text);
                Assert.Equal(1, tb.SelectionStart);
            }
        }
    }
}
