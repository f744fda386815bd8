/*
 * Tests student records, course assignments, invoices, certificates, letters and book returns
 * against the shared database. Small helpers build the data each test needs: Wstaw runs a
 * parametrized insert and returns the new identity, Grupa chains semester, subject, level and
 * course, and Przydziel links a student to that course. A typical test therefore calls Uczen,
 * Grupa and Przydziel in that order before opening a form. Most rows stay in the tables, so names
 * carry a random suffix from Unikat and lookups by name match only this run's rows. Forms are
 * driven through Wspolne's reflection helpers instead of real clicks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObdaNor;
using ObdaNor.Drukuj;
using Xunit;

namespace EvneRix.Tests
{
    /// <summary>
    /// Uczniowie, przydziały do grup, rachunki, świadectwa i zwroty książek.
    /// </summary>
    public class UczniowieTests
    {
        private static string Unikat()
        {
            // The first 8 hex digits of a new GUID, enough to tell runs apart in name columns.
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Wstawia wiersz (wartości jako @p0, @p1, …) i zwraca jego nowy identyfikator.</summary>
        private static int Wstaw(string sql, params object[] wartosci)
        {
            // Appending the identity query lets one ExecuteScalar both insert and return the new
            // ID from the same command. Values bind by position: the first argument becomes @p0,
            // the second @p1, and with no arguments no parameters are added.
            CKWSQL.Command cmd = new CKWSQL.Command(sql + "; SELECT LAST_INSERT_ID()");
            for (int i = 0; i < wartosci.Length; i++)
                cmd.AddParameter("@p" + i, SqlDbType.Variant, wartosci[i]);
            // Convert.ToInt32 accepts whatever numeric type the identity comes back as.
            return Convert.ToInt32(DataBase.Basic.ExecuteScalar(cmd));
        }

        private static object Pole(string sql, int id)
        {
            CKWSQL.Command cmd = new CKWSQL.Command(sql);
            cmd.AddParameter("@p0", SqlDbType.Int, id);
            return DataBase.Basic.ExecuteScalar(cmd);
        }

        private static int Uczen(string imie, string nazwisko, bool plec)
        {
            // The fixed birth date is what the certificate test later expects in dataUrLabel, and
            // plec true gives the 'y' ending there.
            return Wstaw("INSERT INTO Uczen (Imie, Nazwisko, Plec, DataUr, MiejsceUr, Adres) VALUES (@p0, @p1, @p2, '2001-02-03', 'Kraków', 'ul. Szkolna 1')", imie, nazwisko, plec);
        }

        /// <summary>Okres, przedmiot z poziomem i grupa; zwraca { SemestrID, KursID }.</summary>
        private static int[] Grupa(string nazwa)
        {
            // Semester and course share the given name, which the letter test then expects in
            // place of $Grupa.
            int semestr = Wstaw("INSERT INTO Semestr (DataRozp, DataKonc, Nazwa) VALUES ('2024-09-01', '2025-01-31', @p0)", nazwa);
            int przedmiot = Wstaw("INSERT INTO Przedmiot (Rzeczownik, Przymiotnik, Active) VALUES ('język niemiecki', 'języka niemieckiego', 1)");
            int poziom = Wstaw("INSERT INTO Poziom (PrzedmiotID, Nazwa, Active) VALUES (@p0, 'A2', 1)", przedmiot);
            // The 30 hours set here are what the back of the certificate shows in lpGodzLabel.
            int kurs = Wstaw("INSERT INTO Kurs (SemestrID, PrzedmiotID, PoziomID, Nazwa, LpGodzin, Cena, Active) VALUES (@p0, @p1, @p2, @p3, 30, 500, 1)",
                semestr, przedmiot, poziom, nazwa);
            // Index 0 is the semester and index 1 the course; Przydziel and the tests rely on this
            // order.
            return new int[] { semestr, kurs };
        }

        private static int Przydziel(int uczenID, int[] grupa)
        {
            // Every assignment points at grade 1, so that row must exist in Ocena.
            return Wstaw("INSERT INTO Przydziel (UczenID, KursID, SemestrID, OcenaID) VALUES (@p0, @p1, @p2, 1)", uczenID, grupa[1], grupa[0]);
        }

        private static void Ustaw(object obiekt, string pole, object wartosc)
        {
            // Sets a private instance field. GetField returns null for a wrong name, so a typo
            // fails with a NullReferenceException.
            obiekt.GetType().GetField(pole, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(obiekt, wartosc);
        }

        [Fact]
        public void Uczen_ZapisanyWFormularzu_ZnalezionyPoNazwiskuIPoprawiony()
        {
            string nazwisko = "Kos" + Unikat();
            using (DodajUczniaForm f = new DodajUczniaForm())
            {
                // The load handler is called by hand because the form is never shown, so Load does
                // not fire on its own.
                Wspolne.Klik(f, "DodajUczniaForm_Load");
                Wspolne.Pole<TextBox>(f, "imieTextBox").Text = "Jan";
                Wspolne.Pole<TextBox>(f, "nazwiskoTextBox").Text = nazwisko;
                Wspolne.Pole<TextBox>(f, "adresTextBox").Text = "ul. Polna 2";
                Wspolne.Klik(f, "btnOK_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            // The first-name filter "Ja" is only the start of "Jan", so the search is expected to
            // match by prefix.
            DataTable znalezieni = CUczen.GetTable(nazwisko, "Ja");
            Assert.Equal(1, znalezieni.Rows.Count);
            int id = (int)znalezieni.Rows[0]["UczenID"];

            // Podpowiedź nazwiska wczytuje zapisanego ucznia do poprawienia.
            using (DodajUczniaForm f = new DodajUczniaForm())
            {
                Wspolne.Klik(f, "DodajUczniaForm_Load");
                Wspolne.Pole<TextBox>(f, "nazwiskoTextBox").Text = nazwisko;
                ContextMenuStrip podpowiedzi = Wspolne.Pole<ContextMenuStrip>(f, "cmsSzukaj");
                Assert.Equal(1, podpowiedzi.Items.Count);
                // The private menu handler is invoked as a click on the single suggestion and is
                // expected to load the stored student into the form, as the ID box then shows.
                f.GetType().GetMethod("cmsSzukaj_ItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(f, new object[] { podpowiedzi, new ToolStripItemClickedEventArgs(podpowiedzi.Items[0]) });
                Assert.Equal(id.ToString(), Wspolne.Pole<TextBox>(f, "uczenIDTextBox").Text);
                Wspolne.Pole<TextBox>(f, "telefonTextBox").Text = "600700800";
                Wspolne.Klik(f, "btnOK_Click");
            }
            CUczen uczen = new CUczen(id);
            Assert.Equal("ul. Polna 2", uczen.Adres);
            Assert.Equal("600700800", uczen.Telefon);
            // Still one row with this surname, so the second OK updated the record instead of
            // inserting a copy; the kept address shows that fields left untouched survive the
            // update.
            Assert.Equal(1, CUczen.GetTable(nazwisko, "").Rows.Count);
        }

        [Fact]
        public void WersjaBezplatna_Najwyzej50Uczniow()
        {
            // LimitUczniow is private and static, and is expected to return true once the free
            // limit is reached.
            MethodInfo limit = typeof(DodajUczniaForm).GetMethod("LimitUczniow", BindingFlags.Static | BindingFlags.NonPublic);
            string znacznik = "Limit" + Unikat();
            try
            {
                // Pads the table to 49 students with marker rows; if it already holds 49 or more,
                // nothing is added.
                while (Convert.ToInt32(DataBase.Basic.ExecuteScalar("SELECT COUNT(*) FROM Uczen")) < 49)
                    Uczen("", znacznik, false);
                Assert.False((bool)limit.Invoke(null, null));
                // Pięćdziesiąty uczeń jeszcze się zapisuje, pięćdziesiąty pierwszy już nie.
                using (DodajUczniaForm f = new DodajUczniaForm())
                {
                    Wspolne.Klik(f, "DodajUczniaForm_Load");
                    Wspolne.Pole<TextBox>(f, "nazwiskoTextBox").Text = znacznik;
                    Wspolne.Klik(f, "btnOK_Click");
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                }
                // After the form added the 50th student, the limit must report as reached.
                Assert.True((bool)limit.Invoke(null, null));
            }
            finally
            {
                // Deleting by the marker surname removes both the padding rows and the student
                // added through the form, which got the same surname.
                CKWSQL.Command cmd = new CKWSQL.Command("DELETE FROM Uczen WHERE Nazwisko = @p0");
                cmd.AddParameter("@p0", SqlDbType.NVarChar, znacznik);
                DataBase.Basic.ExecuteNonQuery(cmd);
            }
        }

        [Fact]
        public void Ksiazka_Oddana_ZamykaWypozyczenie()
        {
            int uczen = Uczen("Ewa", "Czytelnik" + Unikat(), false);
            int ksiazka = Wstaw("INSERT INTO Ksiazki (Autor, Tytul, Rok) VALUES ('Murphy', 'Grammar in Use', 2019)");
            // Oddana 0 leaves the loan open for the form to close.
            int wypozyczenie = Wstaw("INSERT INTO KsiazkiWypozyczone (KsiazkaID, UczenID, DataStart, DataEnd, Oddana) VALUES (@p0, @p1, '2024-10-01', '2024-10-31', 0)", ksiazka, uczen);
            using (AddOddajKsiazkeForm f = new AddOddajKsiazkeForm(ksiazka, "Murphy", "Grammar in Use"))
            {
                // The handler is expected to close the loan of the book passed to the constructor.
                Wspolne.Klik(f, "oddajBtn_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            // Comparing with true passes only if the provider returns the column as a bool.
            Assert.Equal(true, Pole("SELECT Oddana FROM KsiazkiWypozyczone WHERE KsiazkiWypozyczoneID = @p0", wypozyczenie));
            // The return date is overwritten with today instead of keeping the value from the
            // insert.
            Assert.Equal(DateTime.Today, Pole("SELECT DataEnd FROM KsiazkiWypozyczone WHERE KsiazkiWypozyczoneID = @p0", wypozyczenie));
        }

        [Fact]
        public void Rachunek_UczniaZGrupy_NumerowanyZapisanyZKwotaSlownie()
        {
            bool rozRokMie = Settings.Zajecia.RozRokMie;
            // false selects per-month numbering, the mode the expected number below is computed
            // for; the old value is restored in finally.
            Settings.Zajecia.RozRokMie = false;
            int[] grupa = Grupa("Niemiecki " + Unikat());
            int uczen = Uczen("Adam", "Płatnik" + Unikat(), true);
            Przydziel(uczen, grupa);
            // The invoice preview needs an issuer row, so one is inserted only when the table is
            // empty and removed only in that case.
            bool bezObiektu = DataBase.Basic.ExecuteScalar("SELECT COUNT(*) FROM NazwaObiektu").ToString() == "0";
            if (bezObiektu)
                DataBase.Basic.ExecuteNonQuery("INSERT INTO NazwaObiektu (NazwaObiektuID, Nazwisko, Nazwa, Miejscowosc, NIP, Telefon, Email) VALUES (0, 'Szkoła', 'Szkoła Testowa', 'Kraków', '1234567890', '123', 'a@b.pl')");
            try
            {
                using (AddRachunkiForm f = new AddRachunkiForm(uczen, grupa[1]))
                {
                    Wspolne.Klik(f, "AddRachunkiForm_Load");
                    // The expected number is this month's highest number plus 1; IFNULL turns an
                    // empty month into 0, so its first invoice gets 1.
                    int nr = int.Parse(Wspolne.Pole<TextBox>(f, "tbRachunekNr").Text);
                    Assert.Equal(nr, Convert.ToInt32(DataBase.Basic.ExecuteScalar(
                        "SELECT IFNULL(MAX(RachunekNr), 0) FROM Rachunki WHERE YEAR(Data) = YEAR(CURDATE()) AND MONTH(Data) = MONTH(CURDATE())")) + 1);
                    // Wartość to ilość razy cena, także ponad 10000.
                    Wspolne.Pole<NumericUpDown>(f, "nudIlosc").Value = 200;
                    Wspolne.Pole<NumericUpDown>(f, "nudCena").Value = 100;
                    // 200 × 100 = 20000, so the total is expected to be computed beyond 10000.
                    Assert.Equal(20000m, Wspolne.Pole<NumericUpDown>(f, "nudWartosc").Value);
                    // Setting the total directly replaces the computed value; 1250.50 is what the
                    // saved invoice must carry as Cena.
                    Wspolne.Pole<NumericUpDown>(f, "nudWartosc").Value = 1250.50m;
                    Assert.True(f.PodgladForm(true));
                    Microsoft.Reporting.WinForms.ReportViewer raport = Wspolne.Pole<Microsoft.Reporting.WinForms.ReportViewer>(f, "rpvBookingConfirmation");
                    raport.RefreshReport();
                    // The report must contain the words KwotaSlownie produces for the same amount,
                    // so the preview and the helper agree.
                    Assert.Contains("SlownieZl: " + VelveNia.KwotaSlownie.LSlownie(1250.50m), raport.Text);
                    Assert.Contains("jeden tysiąc. dwieście pięćdziesiąt  zł. 50/100", raport.Text);
                    Wspolne.Klik(f, "okBtn_Click");
                    Assert.Equal(DialogResult.OK, f.DialogResult);

                    // Reloads by the ID from the form's private cRachunki field, checking what
                    // reached the database rather than the in-memory object.
                    CRachunki zapisany = new CRachunki(Wspolne.Pole<CRachunki>(f, "cRachunki").RachunekID);
                    Assert.Equal(nr, zapisany.RachunekNr);
                    Assert.Equal(1250.50m, zapisany.Cena);
                    Assert.Equal(uczen, zapisany.UczenID);
                    Assert.Equal(grupa[1], zapisany.KursID);
                    Assert.Equal(grupa[0], zapisany.SemestrID);
                }
            }
            finally
            {
                Settings.Zajecia.RozRokMie = rozRokMie;
                if (bezObiektu)
                    DataBase.Basic.ExecuteNonQuery("DELETE FROM NazwaObiektu");
            }
        }

        [Fact]
        public void NumerRachunku_WMiesiacuLubWRoku_OdDatyWystawienia()
        {
            bool rozRokMie = Settings.Zajecia.RozRokMie;
            // A random year from 2040 to 2089 keeps the seeded invoice apart from the current
            // month's invoices and usually from rows left by earlier runs.
            int rok = 2040 + new Random().Next(50);
            // Invoice number 7 in the third month of that year is the existing row the numbering
            // is expected to find.
            Wstaw("INSERT INTO Rachunki (RachunekNr, Data, Tytul, Cena, Ilosc) VALUES (7, @p0, 'Kurs', 100, 1)", new DateTime(rok, 3, 10));
            try
            {
                Settings.Zajecia.RozRokMie = false;
                using (AddRachunkiForm f = new AddRachunkiForm(0))
                {
                    Wspolne.Klik(f, "AddRachunkiForm_Load");
                    DateTimePicker data = Wspolne.Pole<DateTimePicker>(f, "dtpData");
                    TextBox nr = Wspolne.Pole<TextBox>(f, "tbRachunekNr");
                    data.Value = new DateTime(rok, 3, 20);
                    // A date in the seeded month gives 7 + 1 = 8, and the label shows month and
                    // year.
                    Assert.Equal("8", nr.Text);
                    Assert.Equal("/03/" + rok, Wspolne.Pole<Label>(f, "lblRok").Text);
                    data.Value = new DateTime(rok, 4, 2);
                    // The following month has no invoices, so numbering restarts at 1.
                    Assert.Equal("1", nr.Text);
                    // Termin płatności nie zmienia wpisanego numeru.
                    nr.Text = "5";
                    Wspolne.Pole<DateTimePicker>(f, "dtpTermin").Value = new DateTime(rok, 4, 20);
                    Assert.Equal("5", nr.Text);

                    // With yearly numbering the whole year counts: the year's highest number, 7,
                    // gives 8 again, and the label drops the month.
                    Settings.Zajecia.RozRokMie = true;
                    data.Value = new DateTime(rok, 5, 2);
                    Assert.Equal("8", nr.Text);
                    Assert.Equal("/" + rok, Wspolne.Pole<Label>(f, "lblRok").Text);
                }
            }
            finally
            {
                Settings.Zajecia.RozRokMie = rozRokMie;
            }
        }

        [Fact]
        public void KwotaSlownie_TysiaceWeWlasciwejFormie()
        {
            // 1 takes the singular form, 3 and 22 the 'tysiące' form, and 5, 10 and 12 the
            // 'tysięcy' form; the leading spaces are part of the output and must match exactly.
            Assert.Equal("  jeden tysiąc.    zł. 0/100", VelveNia.KwotaSlownie.LSlownie(1000m));
            Assert.StartsWith("  trzy tysiące. ", VelveNia.KwotaSlownie.LSlownie(3400m));
            Assert.StartsWith("  pięć tysięcy. ", VelveNia.KwotaSlownie.LSlownie(5000m));
            Assert.StartsWith("  dziesięć tysięcy. ", VelveNia.KwotaSlownie.LSlownie(10000m));
            Assert.StartsWith("  dwanaście tysięcy. ", VelveNia.KwotaSlownie.LSlownie(12000m));
            Assert.StartsWith(" dwadzieścia dwa tysiące. ", VelveNia.KwotaSlownie.LSlownie(22000m));
        }

        [Fact]
        public void Klient_ZFirma_PoWczytaniuIZapisieZachowujeFirme()
        {
            // ID 0 creates a new company, and Zapis is expected to fill in FirmaID.
            CFirma firma = new CFirma(0);
            firma.Nazwa = "Firma" + Unikat();
            Assert.True(firma.Zapis());
            CKlient klient = new CKlient(0);
            klient.nazwisko = "Klient" + Unikat();
            klient.firmaID = firma.FirmaID;
            Assert.True(klient.Zapis());
            // Reloading and saving again must keep firmaID, and saving the same client through
            // CUczen5 must not clear it either, as the table check below confirms.
            CKlient wczytany = new CKlient(klient.klientID);
            Assert.Equal(firma.FirmaID, wczytany.firmaID);
            Assert.True(wczytany.Zapis());
            CUczen5 klient5 = new CUczen5(klient.klientID);
            Assert.True(klient5.Zapis());
            Assert.Equal(firma.FirmaID, Pole("SELECT firmaID FROM Klient WHERE klientID = @p0", klient.klientID));
            // Both listings must include the new client.
            Assert.Contains(klient.nazwisko, CKlient.GetTable().Rows.Cast<DataRow>().Select(r => r["nazwisko"].ToString()));
            Assert.Contains(klient.nazwisko, CUczen5.GetTable().Rows.Cast<DataRow>().Select(r => r["nazwisko"].ToString()));
        }

        [Fact]
        public void SzukanieFirmy_PokazujeTylkoPasujaceFirmy()
        {
            string nazwa = "Firma" + Unikat();
            // One company matches the typed name and one does not, so the suggestion list must
            // hold exactly one entry.
            Wstaw("INSERT INTO Firma (Nazwa, Adres, NIP) VALUES (@p0, 'ul. Biurowa 1', '111')", nazwa + " Sp. z o.o.");
            Wstaw("INSERT INTO Firma (Nazwa, Adres, NIP) VALUES ('Inna firma " + Unikat() + "', 'ul. Boczna 2', '222')");
            using (AddRachunkiForm f = new AddRachunkiForm(0))
            {
                Wspolne.Klik(f, "AddRachunkiForm_Load");
                // The private _edit flag is set to false before typing, and the test expects
                // suggestions to appear after that.
                Ustaw(f, "_edit", false);
                Wspolne.Pole<TextBox>(f, "nazwaFirmaTB").Text = nazwa;
                ContextMenuStrip podpowiedzi = Wspolne.Pole<ContextMenuStrip>(f, "cmsSzukaj");
                // The suggestion shows the full stored name, not just the typed part.
                Assert.Equal(new[] { nazwa + " Sp. z o.o." }, podpowiedzi.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                f.GetType().GetMethod("cmsSzukaj_ItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(f, new object[] { podpowiedzi, new ToolStripItemClickedEventArgs(podpowiedzi.Items[0]) });
                // Picking the suggestion is expected to copy the company's address into the form.
                Assert.Equal("ul. Biurowa 1", Wspolne.Pole<TextBox>(f, "adresFirmaTB").Text);
            }
        }

        /// <summary>
        /// Zaznacza na liście „Uczniowie w grupach” podane przydziały, naciska przycisk i zwraca
        /// okna, które po kolei otworzył (każde zamknięte), z tekstami ich etykiet.
        /// </summary>
        private static List<Dictionary<string, string>> PrzyciskListy(MDIParent m, List<int> ids, string przycisk)
        {
            // The list window opened from the menu is expected to be the first MDI child, holding
            // the grid and a panel of buttons.
            Form lista = m.MdiChildren[0];
            DataGridView dgv = lista.Controls.OfType<DataGridView>().First();
            foreach (DataGridViewRow r in dgv.Rows)
                r.Selected = ids.Contains((int)r.Cells["PrzydzielID"].Value);
            // Buttons are found by their text, so a button whose text differs makes First throw.
            Button b = lista.Controls.OfType<FlowLayoutPanel>().First().Controls.OfType<Button>().First(x => x.Text == przycisk);
            List<Form> znane = Application.OpenForms.Cast<Form>().ToList();
            // Okno modalne (dawny ShowDialog) zegar zamyka, aby test nie zawisł.
            Wspolne.PrzyOknach(() => typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(b, new object[] { EventArgs.Empty }),
                okno => okno.Close());
            // Okna świadectw otwierają się obok siebie i nie blokują głównego okna.
            List<Form> nowe = Application.OpenForms.Cast<Form>().Except(znane).ToList();
            // The main window must stay enabled, so the new windows are not modal.
            Assert.True(m.Enabled);
            // Collects the direct controls and their children one level down; labels map to their
            // text and buttons to their visibility as "True" or "False". Two controls with the
            // same name would make ToDictionary throw.
            List<Dictionary<string, string>> okna = nowe.Select(okno => okno.Controls.OfType<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.OfType<Control>()))
                .Where(c => c is Label || c is Button).ToDictionary(c => c.Name, c => c is Button ? c.Visible.ToString() : c.Text)).ToList();
            // Closing the windows keeps them out of the next call's set of new windows.
            nowe.ForEach(okno => okno.Close());
            return okna;
        }

        [Fact]
        public void Swiadectwa_KazdyZaznaczonyPrzydzialWeWlasnymOknie()
        {
            string nazwa = "Świad" + Unikat();
            int[] grupa = Grupa(nazwa);
            List<int> ids = new List<int> {
                Przydziel(Uczen("Anna", "Pierwsza" + nazwa, false), grupa),
                Przydziel(Uczen("Piotr", "Drugi" + nazwa, true), grupa) };

            using (MDIParent m = new MDIParent())
            {
                Wspolne.Klik(m, "uczniowieWGrupachToolStripMenuItem_Click");
                List<Dictionary<string, string>> przod = PrzyciskListy(m, ids, "Świadectwo – przód");
                // W kolejności listy, czyli nazwisk.
                Assert.Equal(new[] { "Piotr Drugi" + nazwa, "Anna Pierwsza" + nazwa }, przod.Select(o => o["nazwiskoLabel"]).ToArray());
                // plec true gives the 'y' ending and false gives 'a'.
                Assert.Equal("y", przod[0]["plecLabel"]);
                Assert.Equal("a", przod[1]["plecLabel"]);
                Assert.Equal("03.02.2001", przod[0]["dataUrLabel"]);
                // The semester's start and end are written with month names.
                Assert.Equal("1 września 2024", przod[0]["dataRozpLabel"]);
                Assert.Equal("31 stycznia 2025", przod[0]["dniaLabel"]);
                // With grade 1 from Przydziel the result shows as '-'.
                Assert.Equal("kurs język niemiecki z wynikiem -", przod[0]["kursLabel"]);
                Assert.Equal("języka niemieckiego na poziomie A2", przod[0]["poziomLabel"]);
                Assert.Equal("True", przod[0]["drukujBtn"]);

                List<Dictionary<string, string>> tyl = PrzyciskListy(m, ids, "Świadectwo – tył");
                // Two selected assignments give two windows.
                Assert.Equal(2, tyl.Count);
                Assert.Equal("kurs języka niemieckiego", tyl[0]["przedmiotLabel"]);
                Assert.Equal("30", tyl[0]["lpGodzLabel"]);
                Assert.Equal("True", tyl[0]["drukujBtn"]);
            }
        }

        [Fact]
        public void Listy_PolaSzablonuZDanychPrzydzialu()
        {
            string nazwa = "List" + Unikat();
            int przydzial = Przydziel(Uczen("Ola", "Adresat" + nazwa, false), Grupa(nazwa));
            using (MDIChildEdytorRtf edytor = MDIChildEdytorRtf.Instance())
            {
                // Przemianuj fills the template for an existing assignment and returns true; for
                // -1, which matches none, it returns false.
                Assert.True(edytor.Przemianuj(przydzial));
                TextRuler.AdvancedTextEditorControl.AdvancedTextEditor tekst =
                    Wspolne.Pole<TextRuler.AdvancedTextEditorControl.AdvancedTextEditor>(edytor, "advancedTextEditor1");
                // text and value are read as parallel lists: a placeholder's position in text
                // gives the position of its substituted value in value.
                Assert.Equal("Adresat" + nazwa, tekst.value[tekst.text.IndexOf("$Nazwisko")]);
                Assert.Equal(nazwa, tekst.value[tekst.text.IndexOf("$Grupa")]);
                Assert.Equal("A2", tekst.value[tekst.text.IndexOf("$Poziom")]);
                Assert.Equal("-", tekst.value[tekst.text.IndexOf("$Ocena")]);
                Assert.False(edytor.Przemianuj(-1));
            }
        }
    }
}
