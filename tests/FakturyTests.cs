/*
 * Exercises the document forms against the database from end to end: each test builds documents
 * through the helpers below, passes handler names such as btnZapisz_Click to Wspolne.Klik, fetches
 * controls and fields by name with Wspolne.Pole, then reloads what was saved and checks numbers,
 * totals and VAT rows. The common path is Nabywca saving a buyer, Faktura opening a DokumentForm,
 * adding rows to its AsortymentList2 and calling the private Zapisz, and then a new CDokument or
 * CDokPozycja.Wczytaj reading the result back. Tests share static state: the logged-in user set in
 * the constructor, Settings.Zajecia.RozRokMie, and the one Kasiarz.Drukarka object, whose kasa.txt
 * file is only ever appended to.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ObdaNor;
using ObdaNor.MelriNia;
using Xunit;

namespace EvneRix.Tests
{
    public class FakturyTests
    {
        /// <summary>
        /// xUnit constructs the class anew for every [Fact], so these static login fields are reset
        /// before each test; this is what returns ActiveUserPoziom to 0 after
        /// ListaFaktur_UsuwanieTylkoDlaAdministratora changes it.
        /// </summary>
        public FakturyTests()
        {
            UserLoginForm.UserID = 1;
            UserLoginForm.UserType = "admin";
            CUser.ActiveUserPoziom = 0;
            CVAT.Odczyt();
        }

        private static object Wywolaj(object obiekt, string metoda)
        {
            // Only non-public instance methods that take no arguments can be reached here: a
            // public or static name makes GetMethod return null and the call throws, and a method
            // with parameters makes Invoke throw. The result comes back boxed, so callers cast it,
            // as with (bool) for Zapisz.
            return obiekt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obiekt, null);
        }

        private static CUczen Nabywca()
        {
            CUczen u = new CUczen(0);
            // An 8-character piece of a new Guid gives each buyer its own name, so rows left in
            // the database by other tests do not match the filter on Nazwisko used in the last
            // test.
            u.Nazwisko = "Firma " + Guid.NewGuid().ToString("N").Substring(0, 8);
            u.Adres = "ul. Długa 1, Kraków";
            u.Wojewodztwo = "675-000-00-00";
            u.IsFirma = true;
            // If the buyer cannot be saved, the test stops here rather than failing later inside
            // the form.
            Assert.True(u.Zapis());
            return u;
        }

        /// <summary>Okno dokumentu po Load (bez pokazywania) z jego listą pozycji.</summary>
        private static DokumentForm Okno(DokumentForm f)
        {
            // The form is never shown; only its Load handler is run, which is enough for the tests
            // to reach its asList field.
            Wspolne.Klik(f, "DokumentForm_Load");
            return f;
        }

        private static AsortymentList2 Pozycje(DokumentForm f)
        {
            return Wspolne.Pole<AsortymentList2>(f, "asList");
        }

        /// <summary>Dodaje pozycje {nazwa, ilość, VAT, cena brutto} jak wiersze listy.</summary>
        private static void Dodaj(DokumentForm f, params object[][] pozycje)
        {
            // Each entry must be exactly {string, decimal, int, decimal}, because the casts unbox:
            // writing 2 instead of 2M, or 23M instead of 23, throws InvalidCastException. The
            // gross price goes in the last argument and 0M in the one before it; the sum is
            // recalculated once, after all rows are added.
            foreach (object[] p in pozycje)
                Pozycje(f).DodajAsortyment(0, 0, (string)p[0], "", (decimal)p[1], "szt.", 0, (int)p[2], 0M, (decimal)p[3]);
            Pozycje(f).PrzeliczSume();
        }

        /// <summary>Faktura wystawiona w oknie dokumentu i zapisana (bez okna wydruku).</summary>
        private static CDokument Faktura(DateTime data, params object[][] pozycje)
        {
            // The buyer and issue date are set before the form is built. The same object is
            // returned after Zapisz, so callers read dok_id and dok_nrpelny from it without
            // reloading.
            CDokument dok = new CDokument(CDokument.DokumentTyp.Faktura);
            dok.cUczen = Nabywca();
            dok.dok_datawyst = data;
            using (DokumentForm f = Okno(new DokumentForm(dok)))
            {
                Dodaj(f, pozycje);
                Assert.True((bool)Wywolaj(f, "Zapisz"));
            }
            return dok;
        }

        [Fact]
        public void Faktura_DwiePozycje_ZapisanaIOdczytanaZNumeremSumamiITabelaVat()
        {
            // Worked totals: 2 × 123 gross at 23% is 246 gross, 200 net and 46 VAT; 1 × 54 at 8%
            // is 50 net and 4 VAT; together that is 250 net and 300 gross, the values checked
            // below.
            CDokument dok = Faktura(new DateTime(2023, 3, 15, 10, 0, 0),
                new object[] { "Kurs angielskiego", 2M, 23, 123M },
                new object[] { "Podręcznik", 1M, 8, 54M });

            CDokument odczyt = new CDokument(dok.dok_id);
            Assert.Equal("FS 10/03/2023", odczyt.dok_nrpelny);
            Assert.Equal(250M, odczyt.dok_wnetto);
            // The gross total is kept in two fields, so their sum is compared with 300.
            Assert.Equal(300M, odczyt.dok_wbrutto1 + odczyt.dok_wbrutto2);
            Assert.Equal(dok.cUczen.UczenID, odczyt.cUczen.UczenID);
            DataTable poz = CDokPozycja.Wczytaj(dok.dok_id);
            Assert.Equal(2, poz.Rows.Count);
            Assert.Equal("Kurs angielskiego", poz.Rows[0]["dpoz_nazwa"]);
            Assert.Equal(46M, Convert.ToDecimal(poz.Rows[0]["dpoz_wvat"]));
            // Faktura zapłacona gotówką ma swój dokument KP na kwotę brutto.
            Assert.Equal(300M, Convert.ToDecimal(DataBase.Basic.ExecuteScalar("SELECT dks_kwota FROM dok_kasowe WHERE dks_typ = 1 AND dks_dodok_id = " + dok.dok_id)));

            using (DokumentForm f = Okno(new DokumentForm(odczyt)))
            {
                DataTable vat = Wspolne.Pole<AsortymentList2>(f, "asList").SumaVatDataTable;
                Assert.Equal(2, vat.Rows.Count);
                // Select(...)[0] throws if no row has this rate, so the test also fails when the
                // VAT table leaves out a rate.
                DataRow r23 = vat.Select("VAT2 = 23")[0];
                Assert.Equal(200M, r23["WartoscNetto2"]);
                Assert.Equal(46M, r23["WartoscVat2"]);
                Assert.Equal(4M, vat.Select("VAT2 = 8")[0]["WartoscVat2"]);
            }
        }
    
        [Fact]
        public void Korekta_MniejszaIlosc_ZapisujeRozniceIWierszePoKorekcie()
        {
            // Worked values: 2 × 123 at 23% is 200 net, and 1 × 10.8 at 8% is 10 net.
            CDokument fak = Faktura(new DateTime(2023, 4, 10),
                new object[] { "Kurs niemieckiego", 2M, 23, 123M },
                new object[] { "Zeszyt", 1M, 8, 10.8M });
            DataTable pozFak = CDokPozycja.Wczytaj(fak.dok_id);
            CDokument kor;
            using (DokumentForm f = Okno(new DokumentForm(fak, true)))
            {
                // A correction form opened from an invoice with two items holds six rows, three
                // per item.
                Assert.Equal(6, Pozycje(f).AsortymentDataTable.Rows.Count);
                // Wiersz "po korekcie" pierwszej pozycji: ilość 2 -> 1.
                DataRow po = pozFak.Rows[0];
                po["dpoz_dpoz_id"] = po["dpoz_id"];
                po["dpoz_id"] = 0;
                po["dpoz_ilosc"] = 1M;
                Pozycje(f).PoprawAsortyment(po);
                Pozycje(f).PrzeliczSume();
                Assert.True((bool)Wywolaj(f, "Zapisz"));
                // Zapisz stores the correction as a new object in the form's cDok field, so it is
                // taken from there and not from fak.
                kor = Wspolne.Pole<CDokument>(f, "cDok");
            }
            Assert.NotSame(fak, kor);

            CDokument odczyt = new CDokument(kor.dok_id);
            Assert.Equal(CDokument.DokumentTyp.FakturaKor, odczyt.dok_typ);
            Assert.Equal(fak.dok_id, odczyt.dok_dodok_id);
            Assert.StartsWith("KFS 10/", odczyt.dok_nrpelny);
            // Removing one of the two units priced at 123 gross gives −100 net and −123 gross; the
            // unchanged second item adds nothing to the difference.
            Assert.Equal(-100M, odczyt.dok_wnetto);
            Assert.Equal(-123M, odczyt.dok_wbrutto1);
            DataTable pozKor = CDokPozycja.Wczytaj(kor.dok_id);
            Assert.Equal(2, pozKor.Rows.Count);
            DataRow r = pozKor.Select("dpoz_dpoz_id = " + pozFak.Rows[0]["dpoz_dpoz_id"])[0];
            Assert.Equal("Kurs niemieckiego", r["dpoz_nazwa"]);
            Assert.Equal(1M, Convert.ToDecimal(r["dpoz_ilosc"]));
            // Saving the correction leaves the invoice's own two rows in place.
            Assert.Equal(2, CDokPozycja.Wczytaj(fak.dok_id).Rows.Count);

            // Ponownie otwarta korekta odtwarza trójki z tą samą różnicą.
            using (DokumentForm f = Okno(new DokumentForm(odczyt)))
                Assert.Equal(-123M, Pozycje(f).SumaBrutto);
        }

        [Fact]
        public void Paragon_ZPozycjamiFaktury_FiskalizowanyWKasie()
        {
            string nazwa = "Lekcja " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // 2 × 61.5 gives 123 gross, the total the register file and the receipt row are
            // expected to show.
            CDokument fak = Faktura(new DateTime(2023, 6, 1), new object[] { nazwa, 2M, 23, 61.5M });
            CDokument par = new CDokument(CDokument.DokumentTyp.Paragon);
            par.cUczen = fak.cUczen;
            par.dok_platnosc1_id = 2;
            par.dok_dodok_id = fak.dok_id;
            // The same path as the stub's PlikKasy. The file keeps every earlier run, so the regex
            // below is tied to this run only through the unique nazwa.
            string kasa = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kasa.txt");
            using (DokumentForm f = Okno(new DokumentForm(par, CDokPozycja.Wczytaj(fak.dok_id))))
            {
                Assert.True((bool)Wywolaj(f, "Zapisz"));
                using (DrukujDokumentForm d = new DrukujDokumentForm(par, null, true, Point.Empty, Pozycje(f)))
                {
                    Wspolne.Klik(d, "DrukujDokumentForm_Load");
                    Assert.True(Wspolne.Pole<CheckBox>(d, "cbFiskalizuj").Checked);
                    Assert.False(Wspolne.Pole<CheckBox>(d, "cbOryginal").Checked);
                    // Kasa odmawia rozpoczęcia (otwarta transakcja); "Tak" ponawia i paragon przechodzi.
                    KWKasiarz.Kasiarz.Drukarka.TransactionStart();
                    Wspolne.PrzyOknach(() => Wspolne.Klik(d, "btnDrukuj_Click"), okno => okno.DialogResult = DialogResult.Yes);
                    Assert.Equal(DialogResult.OK, d.DialogResult);
                }
            }
            // [\s\S]* lets the match run across lines, from the item line to the total. The
            // expected "123,00" needs a culture whose decimal separator is a comma, because the
            // stub formats with F2 in the current culture.
            Assert.Matches(nazwa + ".*PTU A[\\s\\S]*Suma: 123,00", File.ReadAllText(kasa));

            CDokument odczyt = new CDokument(par.dok_id);
            Assert.True(odczyt.dok_fiskalny);
            Assert.True(odczyt.ZapiszZafiskalizowano());
            Assert.True(odczyt.ZapiszWydrukowano());
            Assert.StartsWith("PA 10/", odczyt.dok_nrpelny);
            Assert.Equal(fak.dok_id, odczyt.dok_dodok_id);
            Assert.Equal(2, odczyt.dok_platnosc1_id);
            DataTable poz = CDokPozycja.Wczytaj(par.dok_id);
            Assert.Equal(1, poz.Rows.Count);
            Assert.Equal(123M, Convert.ToDecimal(poz.Rows[0]["dpoz_wbrutto"]));
        }

        [Fact]
        public void DokumentKP_ZapisanyZNumeremWMiesiacu()
        {
            CDokKasowe kp = new CDokKasowe(CDokKasowe.DokKasTyp.KP);
            using (DokKasoweForm f = new DokKasoweForm(kp))
            {
                Wspolne.Klik(f, "DokKasoweForm_Load");
                Wspolne.Pole<TextBox>(f, "tbTytul").Text = "Wpłata za kurs";
                Wspolne.Pole<NumericUpDown>(f, "nudKwota").Value = 150.5M;
                Wspolne.Pole<ComboBox>(f, "cbFormaPlatnosci").SelectedValue = 2;
                Wspolne.Klik(f, "btnZapisz_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            CDokKasowe odczyt = new CDokKasowe(kp.dks_id);
            // The number carries the month and year of the day the test runs, because the form
            // saves with today's date.
            Assert.Matches(@"^KP \d+/" + DateTime.Today.ToString("MM/yyyy") + "$", odczyt.dks_nrpelny);
            Assert.Equal(kp.dks_nrpelny, odczyt.dks_nrpelny);
            Assert.Equal(150.5M, odczyt.dks_kwota);
            Assert.Equal("Wpłata za kurs", odczyt.dks_tytul);
            Assert.Equal(2, odczyt.dks_platnosc1_id);
            // Numer zajęty w tym miesiącu jest odrzucany, wolny przyjmowany.
            CDokKasowe kp2 = new CDokKasowe(CDokKasowe.DokKasTyp.KP);
            // A number already used this month is refused; the number 1000 higher is expected to
            // be free.
            Assert.False(kp2.SprawdzNumer(kp.Dks_nr, DateTime.Today));
            Assert.True(kp2.SprawdzNumer(kp.Dks_nr + 1000, DateTime.Today));
        }

        [Fact]
        public void AsortymentIGrupa_ZapisaneWBazie()
        {
            // The suffix gives the group and item names of this run unique values, so the later
            // checks find only these rows.
            string znak = Guid.NewGuid().ToString("N").Substring(0, 8);
            int grupaID;
            using (GrupaAsortymentuForm g = new GrupaAsortymentuForm())
            {
                Wspolne.Klik(g, "GrupaAsortymentuForm_Load");
                Wspolne.Pole<TextBox>(g, "tbNazwa").Text = "Kursy " + znak;
                Wspolne.Klik(g, "btnZapisz_Click");
                Assert.Equal(DialogResult.OK, g.DialogResult);
                grupaID = g.m_GrupaID;
            }
            Assert.Equal("Kursy " + znak, DataBase.Basic.ExecuteScalar("SELECT Nazwa FROM AsortymentGrupy WHERE GrupaID = " + grupaID));

            // WHERE 1 = 0 returns no rows but does return the columns of the join, so AddNew gives
            // an empty row with the layout AsortymentForm expects.
            DataTable t = DataBase.Basic.ExecuteDataTable("SELECT Asortyment.*, AsortymentGrupy.Nazwa AS Grupa FROM Asortyment INNER JOIN AsortymentGrupy ON Asortyment.GrupaID = AsortymentGrupy.GrupaID WHERE 1 = 0");
            DataRowView r = t.DefaultView.AddNew();
            r["AsortymentID"] = 0;
            using (AsortymentForm a = new AsortymentForm(r, true))
            {
                Wspolne.Klik(a, "AsortymentForm_Load");
                Wspolne.Pole<TextBox>(a, "nazwaTextBox").Text = "Kurs hiszpańskiego " + znak;
                Wspolne.Pole<ComboBox>(a, "grupaComboBox").SelectedValue = grupaID;
                Wspolne.Pole<TextBox>(a, "podatekTextBox").Text = "23";
                Wspolne.Pole<TextBox>(a, "bruttoTextBox").Text = "123,00";
                Wspolne.Klik(a, "btnZapisz_Click");
                Assert.Equal(DialogResult.OK, a.DialogResult);
            }
            // The form writes the new id back into r, which is why the row can be read back by
            // r["AsortymentID"].
            DataTable zapis = DataBase.Basic.ExecuteDataTable("SELECT * FROM Asortyment WHERE AsortymentID = " + r["AsortymentID"]);
            Assert.Equal("Kurs hiszpańskiego " + znak, zapis.Rows[0]["Nazwa"]);
            Assert.Equal(grupaID, zapis.Rows[0]["GrupaID"]);
            // 123 gross at 23% is saved as 100 net.
            Assert.Equal(100M, zapis.Rows[0]["Netto"]);
            Assert.Equal(23, Convert.ToInt32(zapis.Rows[0]["VAT"]));
        }

        [Fact]
        public void RejestrSprzedazy_Miesiac_DokumentyZSumamiNettoVatBrutto()
        {
            // Only the first two invoices fall in May: 123 at 23% gives 100 net and 23 VAT, and
            // 108 at 8% gives 100 net and 8 VAT, so the totals are 200, 31 and 231. The one issued
            // on 31 May at 18:00 is still counted, so the end date covers the whole last day.
            Faktura(new DateTime(2023, 5, 2), new object[] { "Kurs A", 1M, 23, 123M });
            Faktura(new DateTime(2023, 5, 31, 18, 0, 0), new object[] { "Kurs B", 1M, 8, 108M });
            Faktura(new DateTime(2023, 6, 1), new object[] { "Kurs C", 1M, 23, 246M });
            using (PrzedzialDatForm f = new PrzedzialDatForm(CDokument.DokumentTyp.Faktura))
            {
                Wspolne.Pole<DateTimePicker>(f, "dtpOd").Value = new DateTime(2023, 5, 1);
                Wspolne.Pole<DateTimePicker>(f, "dtpDo").Value = new DateTime(2023, 5, 31);
                Wspolne.Klik(f, "btnPokaz_Click");
                DataTable t = Wspolne.Pole<DataTable>(f, "rejestrDataTable");
                Assert.Equal(2, t.Rows.Count);
                Assert.Equal(200M, t.Compute("SUM(dok_wnetto)", ""));
                Assert.Equal(31M, t.Compute("SUM(dok_wvat)", ""));
                Assert.Equal(231M, t.Compute("SUM(dok_wbrutto)", ""));
                Assert.Contains("brutto 231,00", Wspolne.Pole<Label>(f, "lblSuma").Text);

                // No documents are dated in January 1990, so the label must show zeros in this
                // exact format, with three spaces between the parts.
                Wspolne.Pole<DateTimePicker>(f, "dtpOd").Value = new DateTime(1990, 1, 1);
                Wspolne.Pole<DateTimePicker>(f, "dtpDo").Value = new DateTime(1990, 1, 31);
                Wspolne.Klik(f, "btnPokaz_Click");
                Assert.Equal("Razem: netto 0,00   VAT 0,00   brutto 0,00", Wspolne.Pole<Label>(f, "lblSuma").Text);
            }
        }

        [Fact]
        public void KwotaSlownie_ZlotowkiIGrosze()
        {
            // Runs of whitespace are folded into single spaces, so Contains does not depend on how
            // the words are spaced.
            string slownie = Regex.Replace(VelveNia.KwotaSlownie.LSlownie(123.45M), @"\s+", " ");
            Assert.Contains("sto dwadzieścia trzy", slownie);
            Assert.Contains("45/100", slownie);
            // Korekta na minus: znak zostaje, a tysiące są czytane jak w kwocie dodatniej.
            Assert.Equal("minus " + VelveNia.KwotaSlownie.LSlownie(1500.25M), VelveNia.KwotaSlownie.LSlownie(-1500.25M));
        }

        [Fact]
        public void Numeracja_MiesiecznaLubRoczna_WWersjiBezplatnejZawsze10()
        {
            // The static setting is kept and restored in finally, so later tests see its first
            // value even when an assertion here fails.
            bool rozRokMie = Settings.Zajecia.RozRokMie;
            try
            {
                // With false, numbering is per month (FS 10/07/2023); with true, per year (FS
                // 10/2023).
                Settings.Zajecia.RozRokMie = false;
                CDokument m1 = Faktura(new DateTime(2023, 7, 5), new object[] { "Kurs", 1M, 23, 12.3M });
                CDokument m2 = Faktura(new DateTime(2023, 7, 6), new object[] { "Kurs", 1M, 23, 12.3M });
                Assert.Equal("FS 10/07/2023", m1.dok_nrpelny);
                Assert.Equal("FS 10/07/2023", m2.dok_nrpelny);
                Assert.True(new CDokument(m2.dok_id).dok_nrmie);

                Settings.Zajecia.RozRokMie = true;
                CDokument r = Faktura(new DateTime(2023, 7, 7), new object[] { "Kurs", 1M, 23, 12.3M });
                Assert.Equal("FS 10/2023", r.dok_nrpelny);

                // Faktura zaliczkowa (typ + 20) ma własną serię ZAL.
                CDokument z = new CDokument(CDokument.DokumentTyp.Faktura);
                z.cUczen = r.cUczen;
                z.dok_datawyst = new DateTime(2023, 7, 8);
                using (DokumentForm f = Okno(new DokumentForm(z)))
                {
                    Wspolne.Pole<CheckBox>(f, "cbZaliczkowa").Checked = true;
                    Dodaj(f, new object[] { "Zaliczka", 1M, 23, 12.3M });
                    Assert.True((bool)Wywolaj(f, "Zapisz"));
                }
                Assert.Equal(CDokument.DokumentTyp.FakturaZal, new CDokument(z.dok_id).dok_typ);
                Assert.Equal("FS 10/ZAL/2023", z.dok_nrpelny);
            }
            finally
            {
                Settings.Zajecia.RozRokMie = rozRokMie;
            }
        }

        [Fact]
        public void TabelaVat_PozycjeJednejStawkiRazem_VatLiczonyOdSumy()
        {
            using (DokumentForm f = Okno(new DokumentForm(new CDokument(CDokument.DokumentTyp.Faktura))))
            {
                // Rows of one rate are added together before VAT is worked out: 0.04 + 0.04 = 0.08
                // gross, and 0.08 / 1.23 = 0.065… gives 0.07 net and 0.01 VAT. Row by row, 0.04 /
                // 1.23 would round to 0.03 net each, which is 0.06 net and 0.02 VAT. The net total
                // 10.07 is 0.07 plus 10.8 / 1.08 = 10.00.
                Dodaj(f, new object[] { "A", 1M, 23, 0.04M }, new object[] { "B", 1M, 23, 0.04M }, new object[] { "C", 1M, 8, 10.8M });
                DataTable vat = Pozycje(f).SumaVatDataTable;
                Assert.Equal(2, vat.Rows.Count);
                DataRow r23 = vat.Select("VAT2 = 23")[0];
                Assert.Equal(0.08M, r23["WartoscBrutto2"]);
                Assert.Equal(0.07M, r23["WartoscNetto2"]);
                Assert.Equal(0.01M, r23["WartoscVat2"]);
                Assert.Equal(0.8M, vat.Select("VAT2 = 8")[0]["WartoscVat2"]);
                Assert.Equal(10.07M, Pozycje(f).SumaNetto);
            }
            // Ceny netto wiodące: brutto i VAT wiersza z wartości netto (0,03 × 1,23), nie z zaokrąglonej ceny brutto.
            CDokument dok = new CDokument(CDokument.DokumentTyp.Faktura);
            dok.oblNetto = true;
            using (DokumentForm f = Okno(new DokumentForm(dok)))
            {
                // Kliknięcie podpowiedzi "Start" (bez wyszukiwania) nie blokuje listy.
                ContextMenuStrip menu = Wspolne.Pole<ContextMenuStrip>(Pozycje(f), "cmsSzukajA");
                // The handler is private, so it is called through reflection with the menu's first
                // item as the clicked one.
                Pozycje(f).GetType().GetMethod("cmsSzukajA_ItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Pozycje(f), new object[] { menu, new ToolStripItemClickedEventArgs(menu.Items[0]) });
                Assert.False(Wspolne.Pole<bool>(Pozycje(f), "_edit"));

                // Here the net price 0.01 goes in the second-to-last argument and the gross is
                // left at 0. Three units give 0.03 net and 0.0369 gross, shown as 0.04; working
                // from the unit gross 0.0123, rounded to 0.01, would give only 0.03 gross and 0.00
                // VAT.
                Pozycje(f).DodajAsortyment(0, 0, "D", "", 3M, "szt.", 0, 23, 0.01M, 0M);
                DataRow r = Pozycje(f).AsortymentDataTable.Rows[0];
                Assert.Equal(0.04M, r["dpoz_wbrutto"]);
                Assert.Equal(0.01M, r["dpoz_wvat"]);
            }
        }

        [Fact]
        public void ListaFaktur_UsuwanieTylkoDlaAdministratora()
        {
            // The invoice is dated 2022 so that setting the year field to 2022 brings it into the
            // list.
            CDokument fak = Faktura(new DateTime(2022, 2, 2), new object[] { "Kurs", 1M, 23, 12.3M });
            using (MDIFaktury m = new MDIFaktury())
            {
                Wspolne.Pole<NumericUpDown>(m, "rokUpDown").Value = 2022;
                // At the receptionist level the invoice is still listed but the delete link is
                // disabled; the admin level enables it.
                CUser.ActiveUserPoziom = (int)CUser.UserTypes.recep;
                Wywolaj(m, "widokFaktury");
                Assert.False(Wspolne.Pole<LinkLabel>(m, "llUsun").Enabled);
                Assert.Equal(1, Wspolne.Pole<DataTable>(m, "widokDataTable").Select("dok_id = " + fak.dok_id).Length);

                CUser.ActiveUserPoziom = (int)CUser.UserTypes.admin;
                Wywolaj(m, "widokFaktury");
                Assert.True(Wspolne.Pole<LinkLabel>(m, "llUsun").Enabled);

                // Archiwum → Korekty faktur pokazuje tabelę archiwum KorektyFaktur.
                CKWSQL.Command cmd = new CKWSQL.Command("INSERT INTO KorektyFaktur (KorektaNr, DataWystawienia, Netto, UczenID) VALUES (7, '2022-03-03', 10, @UczenID)");
                cmd.AddParameter("@UczenID", SqlDbType.Int, fak.cUczen.UczenID);
                DataBase.Basic.ExecuteNonQuery(cmd);
                m.GetType().GetField("_edit", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(m, false);
                TreeView drzewo = Wspolne.Pole<TreeView>(m, "tvMenu");
                drzewo.SelectedNode = drzewo.Nodes["Archiwum"].Nodes["KorektyFaktur2"];
                Wywolaj(m, "Widok");
                Assert.Equal(1, Wspolne.Pole<DataTable>(m, "widokDataTable").Select("Numer LIKE 'KFS 7/%' AND Nazwisko = '" + fak.cUczen.Nazwisko + "'").Length);
                Assert.Equal("Usuń korektę", Wspolne.Pole<LinkLabel>(m, "llUsun").Text);
            }
        }
    }
}
