/*
 * Drives the group, timetable, term, subject, level and grade windows against the database behind
 * DataBase.Basic. Helpers insert the records a test needs and return their new IDs. Forms have
 * their private controls set and their handlers clicked through Wspolne, and the results are read
 * back with SQL. NowaGrupa chains NowyOkres, NowyPrzedmiot and NowyPoziom, and Plan adds a new
 * lecturer before filling KursDniForm, so each test builds fresh records instead of sharing them.
 * Settings.Zajecia.GodzLek is static state, and every test that changes it saves the old value and
 * restores it in finally.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CKWSQL;
using ObdaNor;
using Xunit;

namespace EvneRix.Tests
{
    public class GrupyTests
    {
        /// <summary>
        /// Appends the current tick count modulo 100000000, so Ticks ending in 0012345678 give
        /// "Okres 12345678". Names made in the same tick, or a multiple of ten seconds apart, come
        /// out equal. Wstaw still returns the newest ID in that case because it selects MAX.
        /// </summary>
        private static string Nazwa(string przedrostek)
        {
            return przedrostek + (DateTime.Now.Ticks % 100000000);
        }

        private static DataTable Tabela(string sql, string nazwa = "")
        {
            Command cmd = new Command(sql);
            cmd.AddParameter("@Nazwa", SqlDbType.NVarChar, nazwa);
            return DataBase.Basic.ExecuteDataTable(cmd);
        }

        /// <summary>
        /// Runs the insert, then the select with the same name, and returns the first cell as int.
        /// If nothing matches, MAX yields NULL and the unboxing cast throws InvalidCastException.
        /// </summary>
        private static int Wstaw(string sql, string select, string nazwa)
        {
            Command cmd = new Command(sql);
            cmd.AddParameter("@Nazwa", SqlDbType.NVarChar, nazwa);
            DataBase.Basic.ExecuteNonQuery(cmd);
            return (int)Tabela(select, nazwa).Rows[0][0];
        }

        private static int NowyOkres()
        {
            return Wstaw("INSERT INTO Semestr (DataRozp, DataKonc, Nazwa) VALUES ('2030-09-01', '2031-06-30', @Nazwa)",
                "SELECT MAX(SemestrID) FROM Semestr WHERE Nazwa = @Nazwa", Nazwa("Okres "));
        }

        /// <summary>
        /// PrzedmiotID is read after Zapis, so this relies on Zapis setting the ID of the new row.
        /// </summary>
        private static int NowyPrzedmiot()
        {
            CPrzedmiot przedmiot = new CPrzedmiot(0);
            przedmiot.Rzeczownik = Nazwa("P ");
            przedmiot.Zapis();
            return przedmiot.PrzedmiotID;
        }

        /// <summary>
        /// The subject ID and the Active flag as 1 or 0 go into the SQL text, and only the
        /// generated name is a parameter.
        /// </summary>
        private static int NowyPoziom(int przedmiotID, bool active)
        {
            return Wstaw("INSERT INTO Poziom (PrzedmiotID, Nazwa, Active) VALUES (" + przedmiotID + ", @Nazwa, " + (active ? 1 : 0) + ")",
                "SELECT MAX(PoziomID) FROM Poziom WHERE Nazwa = @Nazwa", Nazwa("Poziom "));
        }

        /// <summary>
        /// With the default 0, a fresh subject and an active level under it are created. With a
        /// given level, the subject is read from that level's row, so the group's PrzedmiotID and
        /// PoziomID belong together in both cases. A new term is added on every call.
        /// </summary>
        private static int NowaGrupa(int poziomID = 0)
        {
            CKurs kurs = new CKurs(0);
            kurs.SemestrID = NowyOkres();
            kurs.PrzedmiotID = poziomID == 0 ? NowyPrzedmiot() : (int)Tabela("SELECT PrzedmiotID FROM Poziom WHERE PoziomID = " + poziomID).Rows[0][0];
            kurs.PoziomID = poziomID == 0 ? NowyPoziom(kurs.PrzedmiotID, true) : poziomID;
            kurs.Nazwa = Nazwa("Grupa ");
            kurs.Zapis();
            return kurs.KursID;
        }

        private static int NowyLektor()
        {
            CLektorzy lektor = new CLektorzy(0);
            lektor.Nazwisko = Nazwa("Lektor ");
            lektor.Zapis();
            return lektor.LektorID;
        }

        /// <summary>
        /// Plan zajęć grupy z jednym dniem tygodnia (poniedziałek, od-do), wygenerowany od poniedziałku start.
        /// </summary>
        private static KursDniForm Plan(int kursID, byte lpGodzin, DateTime start, int od, int @do)
        {
            int lektorID = NowyLektor();
            KursDniForm f = new KursDniForm(kursID, lpGodzin);
            f.Show();
            // The start field gets 10:00 of that day. The weekday combo takes (int)DayOfWeek as
            // its index, so Monday is 1. The od and do values are minutes after midnight: 17 * 60
            // = 1020 gives 17:00.
            Wspolne.Pole<DateTimePicker>(f, "startdateTP").Value = start.AddHours(10);
            Wspolne.Pole<ComboBox>(f, "dniComboBox").SelectedIndex = (int)start.DayOfWeek;
            Wspolne.Pole<ComboBox>(f, "dniLektorComboBox").SelectedValue = lektorID;
            Wspolne.Pole<DateTimePicker>(f, "dniStartdateTP").Value = start.AddMinutes(od);
            Wspolne.Pole<DateTimePicker>(f, "dniEnddateTP").Value = start.AddMinutes(@do);
            // Only one weekday is added here. The form comes back open and unsaved, so the caller
            // disposes it and clicks zapiszBtn_Click itself when the plan must reach the database.
            Wspolne.Klik(f, "addDzienTBtn_Click");
            return f;
        }

        private static DateTime[] Zajecia(KursDniForm f)
        {
            // Reads the sessions from the form's binding source, so it also sees rows that were
            // never saved. Each Data value holds both date and start time, and the values are
            // sorted ascending.
            return Wspolne.Pole<BindingSource>(f, "bsDzien").List.Cast<DataRowView>().Select(r => (DateTime)r["Data"]).OrderBy(d => d).ToArray();
        }

        [Fact]
        public void PlanZajec_GenerowanyPozaDniemWolnym_ZapisanyWBazie()
        {
            // pon is a Monday, which the Dni value 1 checked below depends on. The day off a week
            // later is stored before the group exists, so the plan must skip it from the start.
            DateTime pon = new DateTime(2031, 3, 3);
            using (DniWolneForm dw = new DniWolneForm())
            {
                dw.Show();
                Wspolne.Pole<DateTimePicker>(dw, "dataStartDateTimePicker").Value = pon.AddDays(7);
                Wspolne.Pole<DateTimePicker>(dw, "dataEndDateTimePicker").Value = pon.AddDays(7);
                Wspolne.Klik(dw, "addDzienTBtn_Click");
                Wspolne.Klik(dw, "zapiszBtn_Click");
            }
            int kursID = NowaGrupa();
            bool godzLek = Settings.Zajecia.GodzLek;
            Settings.Zajecia.GodzLek = false;
            try
            {
                // 4 godziny zegarowe = dwa razy po 120 minut, bez poniedziałku wolnego
                using (KursDniForm f = Plan(kursID, 4, pon, 17 * 60, 19 * 60))
                    Wspolne.Klik(f, "zapiszBtn_Click");
            }
            finally { Settings.Zajecia.GodzLek = godzLek; }

            // 1020 and 1140 are 17 * 60 and 19 * 60. They are written as short because
            // Assert.Equal on a boxed value also compares the type, and the column comes back as a
            // short, so an int would not match.
            DataTable dni = Tabela("SELECT Dni, MinutStart, MinutEnd FROM KursDni WHERE KursID = " + kursID);
            Assert.Single(dni.Rows);
            Assert.Equal(1, Convert.ToInt32(dni.Rows[0]["Dni"]));
            Assert.Equal((short)1020, dni.Rows[0]["MinutStart"]);
            Assert.Equal((short)1140, dni.Rows[0]["MinutEnd"]);
            DataTable dzien = Tabela("SELECT Data, Minut FROM KursDzien WHERE KursID = " + kursID + " ORDER BY Data");
            // Because Data carries the start time, 17:00 is added to each date. The free Monday
            // pushes the second 120-minute session to pon + 14.
            Assert.Equal(new[] { pon.AddHours(17), pon.AddDays(14).AddHours(17) }, dzien.Rows.Cast<DataRow>().Select(r => (DateTime)r["Data"]));
            Assert.All(dzien.Rows.Cast<DataRow>(), r => Assert.Equal((short)120, r["Minut"]));
        }

        [Fact]
        public void PlanZajec_DzienWolnyDodanyPozniej_ZajeciaPrzesunieteNaKoniec()
        {
            DateTime pon = new DateTime(2032, 3, 1);
            bool godzLek = Settings.Zajecia.GodzLek;
            Settings.Zajecia.GodzLek = false;
            try
            {
                using (KursDniForm f = Plan(NowaGrupa(), 4, pon, 17 * 60, 19 * 60))
                {
                    Assert.Equal(new[] { pon.AddHours(17), pon.AddDays(7).AddHours(17) }, Zajecia(f));
                    // jak po zamknięciu okna dni wolnych przyciskiem OK (dniWolneBtn_Click)
                    CKursDniWolne wolne = new CKursDniWolne();
                    wolne.DataStart = wolne.DataEnd = pon.AddDays(7);
                    wolne.Zapis();
                    // The private field and method are reached by reflection. If either is
                    // renamed, GetField or GetMethod returns null and the test fails with
                    // NullReferenceException rather than an assert. The days-off table is replaced
                    // first, then the plan is recalculated from the start picker.
                    typeof(KursDniForm).GetField("tabDniWolne", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, CKursDniWolne.GetTable());
                    typeof(KursDniForm).GetMethod("PoprawDzienDataGridView", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(f, new object[] { Wspolne.Pole<DateTimePicker>(f, "startdateTP").Value });
                    Assert.Equal(new[] { pon.AddHours(17), pon.AddDays(14).AddHours(17) }, Zajecia(f));
                }
            }
            finally { Settings.Zajecia.GodzLek = godzLek; }
        }

        [Fact]
        public void PlanZajec_GodzinaLekcyjna45Minut_MniejZajec()
        {
            DateTime pon = new DateTime(2033, 3, 7);
            bool godzLek = Settings.Zajecia.GodzLek;
            try
            {
                // 4 godziny lekcyjne po 45 minut = 180 minut, czyli trzy zajęcia po 60 minut (zegarowe: cztery)
                Settings.Zajecia.GodzLek = true;
                using (KursDniForm f = Plan(NowaGrupa(), 4, pon, 17 * 60, 18 * 60))
                    Assert.Equal(3, Zajecia(f).Length);
                // GodzLek stays false for the rest of this test, including the two-day case below,
                // where 2 hours make two 60-minute sessions.
                Settings.Zajecia.GodzLek = false;
                using (KursDniForm f = Plan(NowaGrupa(), 4, pon, 17 * 60, 18 * 60))
                    Assert.Equal(4, Zajecia(f).Length);
                // drugi dzień tygodnia, gdy zajęcia pierwszego dnia są przed godziną z pola początku (10:00)
                using (KursDniForm f = Plan(NowaGrupa(), 2, pon, 8 * 60, 9 * 60))
                {
                    // Index 3 adds Wednesday, with the lecturer and the 8:00–9:00 times still set
                    // by Plan. The two sessions must fall on Monday and on the Wednesday of the
                    // same week, not on two Mondays.
                    Wspolne.Pole<ComboBox>(f, "dniComboBox").SelectedIndex = 3;
                    Wspolne.Klik(f, "addDzienTBtn_Click");
                    Assert.Equal(new[] { pon.AddHours(8), pon.AddDays(2).AddHours(8) }, Zajecia(f));
                }
            }
            finally { Settings.Zajecia.GodzLek = godzLek; }
        }

        [Fact]
        public void Grupa_PoziomyTylkoWybranegoPrzedmiotu_ZapisanaZWybranymi()
        {
            // Subject A's level and B's inactive level are the two the level list must leave out
            // once B is chosen.
            int semestrID = NowyOkres();
            int przedmiotA = NowyPrzedmiot();
            NowyPoziom(przedmiotA, true);
            int przedmiotB = NowyPrzedmiot();
            int poziomB = NowyPoziom(przedmiotB, true);
            NowyPoziom(przedmiotB, false);
            string nazwa = Nazwa("Grupa ");
            using (AddGrupeForm f = new AddGrupeForm(new CKurs(0)))
            {
                f.Show();
                Wspolne.Pole<ListBox>(f, "przedmiotListBox").SelectedValue = przedmiotB;
                ListBox poziomy = Wspolne.Pole<ListBox>(f, "poziomListBox");
                // A single item shows both filters at once: only B's levels, and only the active
                // ones.
                Assert.Single(poziomy.Items);
                Assert.Equal(poziomB, poziomy.SelectedValue);
                Wspolne.Pole<ComboBox>(f, "cbSemestr").SelectedValue = semestrID;
                Wspolne.Pole<TextBox>(f, "nazwaTextBox").Text = nazwa;
                Wspolne.Pole<NumericUpDown>(f, "nudGodzin").Value = 30;
                Wspolne.Klik(f, "zastosujBtn_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            DataRow kurs = Tabela("SELECT * FROM Kurs WHERE Nazwa = @Nazwa", nazwa).Rows[0];
            // Assert.Equal on object arrays compares element by element, so LpGodzin is expected
            // as a boxed short; an int 30 would not match.
            Assert.Equal(new object[] { semestrID, przedmiotB, poziomB, (short)30 },
                new[] { kurs["SemestrID"], kurs["PrzedmiotID"], kurs["PoziomID"], kurs["LpGodzin"] });

            // grupa nieaktywna poprawiona w oknie zostaje nieaktywna
            DataBase.Basic.ExecuteNonQuery("UPDATE Kurs SET Active = 0 WHERE KursID = " + kurs["KursID"]);
            // The form is opened on a DataRowView of the saved row, so it edits that group rather
            // than adding another.
            using (AddGrupeForm f = new AddGrupeForm(Tabela("SELECT * FROM Kurs WHERE Nazwa = @Nazwa", nazwa).DefaultView[0]))
            {
                f.Show();
                Wspolne.Pole<NumericUpDown>(f, "nudGodzin").Value = 40;
                Wspolne.Klik(f, "zastosujBtn_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            kurs = Tabela("SELECT * FROM Kurs WHERE Nazwa = @Nazwa", nazwa).Rows[0];
            Assert.Equal((short)40, kurs["LpGodzin"]);
            Assert.False((bool)kurs["Active"]);
        }

        [Fact]
        public void OkresNauki_DodanyIPoprawiony()
        {
            string nazwa = Nazwa("Okres ");
            AddOkresForm f = new AddOkresForm();
            // The start date carries 12:30 as the time of day, and the assert below expects the
            // stored value without it.
            Wspolne.Pole<DateTimePicker>(f, "dataRozpDateTimePicker").Value = new DateTime(2030, 9, 1, 12, 30, 0);
            Wspolne.Pole<DateTimePicker>(f, "dataKoncDateTimePicker").Value = new DateTime(2031, 1, 31);
            Wspolne.Pole<TextBox>(f, "nazwaTextBox").Text = nazwa;
            Wspolne.Klik(f, "oKBtn_Click");
            Assert.Equal(DialogResult.OK, f.DialogResult);
            DataTable okres = Tabela("SELECT * FROM Semestr WHERE Nazwa = @Nazwa", nazwa);
            Assert.Equal(new DateTime(2030, 9, 1), okres.Rows[0]["DataRozp"]);

            f = new AddOkresForm(okres.DefaultView[0]);
            Wspolne.Pole<DateTimePicker>(f, "dataKoncDateTimePicker").Value = new DateTime(2031, 6, 30);
            Wspolne.Pole<TextBox>(f, "nazwaTextBox").Text = nazwa + " II";
            Wspolne.Klik(f, "oKBtn_Click");
            // The row is found by SemestrID because its name was just changed.
            DataRow poprawiony = Tabela("SELECT * FROM Semestr WHERE SemestrID = " + okres.Rows[0]["SemestrID"]).Rows[0];
            Assert.Equal(nazwa + " II", poprawiony["Nazwa"]);
            Assert.Equal(new DateTime(2031, 6, 30), poprawiony["DataKonc"]);
        }

        [Fact]
        public void Przedmiot_NowyZPoziomem_PoziomDostajeJegoID()
        {
            string nazwa = Nazwa("P ");
            using (OperationPrzedmiot f = new OperationPrzedmiot())
            {
                f.Show();
                // to, co robi dodajBtn_Click po zatwierdzeniu okna EditPrzedmiot, dwa razy z rzędu
                BindingSource bsPrzedmiot = Wspolne.Pole<BindingSource>(f, "bsPrzedmiot");
                DataRowView przedmiot = null;
                // Two subjects are saved one after the other, and the level is attached to the
                // second. The lookup by the name without "x" then shows the level got that
                // subject's ID, not the first one's.
                foreach (string rzeczownik in new[] { nazwa + "x", nazwa })
                {
                    przedmiot = (DataRowView)bsPrzedmiot.AddNew();
                    przedmiot["Active"] = true;
                    przedmiot["Rzeczownik"] = rzeczownik;
                    przedmiot.EndEdit();
                    // Each new row is written at once, and PrzedmiotID is read from the row view
                    // afterwards, so the update must write the new ID back into the row.
                    CPrzedmiot.UpdateDataTable(Wspolne.Pole<DataTable>(f, "tabPrzedmiot"), Wspolne.Pole<object>(f, "daPrzedmiot"));
                }
                // a to dodajbtn2_Click po zatwierdzeniu okna AddPoziom
                BindingSource bsPoziom = Wspolne.Pole<BindingSource>(f, "bsPoziom");
                DataRowView poziom = (DataRowView)bsPoziom.AddNew();
                poziom["PrzedmiotID"] = przedmiot["PrzedmiotID"];
                poziom["Nazwa"] = "A1";
                poziom["Active"] = true;
                poziom.EndEdit();
                Wspolne.Klik(f, "zapiszBtn_Click");
            }
            int przedmiotID = (int)Tabela("SELECT PrzedmiotID FROM Przedmiot WHERE Rzeczownik = @Nazwa", nazwa).Rows[0][0];
            DataTable poziomy = Tabela("SELECT Nazwa FROM Poziom WHERE PrzedmiotID = " + przedmiotID);
            Assert.Equal("A1", ((DataRow)Assert.Single(poziomy.Rows))["Nazwa"]);

            // wszystkie przedmioty usunięte z listy: dodanie poziomu nic nie dodaje
            using (OperationPrzedmiot f = new OperationPrzedmiot())
            {
                f.Show();
                // Each usunBtn_Click must lower Count, otherwise this loop never ends.
                while (Wspolne.Pole<BindingSource>(f, "bsPrzedmiot").Count > 0)
                    Wspolne.Klik(f, "usunBtn_Click");
                Wspolne.Klik(f, "dodajbtn2_Click");
                // GetChanges returns null when no row has the given state, so null means no level
                // was added with no subject left.
                Assert.Null(Wspolne.Pole<DataTable>(f, "tabPoziom").GetChanges(DataRowState.Added));
            }
        }

        [Fact]
        public void Poziom_Usuniety_UzywanyWGrupieTylkoNieaktywny()
        {
            int przedmiotID = NowyPrzedmiot();
            int uzywany = NowyPoziom(przedmiotID, true);
            int wolny = NowyPoziom(przedmiotID, true);
            NowaGrupa(uzywany);
            using (OperationPrzedmiot f = new OperationPrzedmiot())
            {
                f.Show();
                BindingSource bsPrzedmiot = Wspolne.Pole<BindingSource>(f, "bsPrzedmiot");
                // The grid handler is called by hand after moving Position so that bsPoziom holds
                // this subject's levels. The subject is new, so exactly its two levels are
                // expected.
                bsPrzedmiot.Position = bsPrzedmiot.Find("PrzedmiotID", przedmiotID);
                Wspolne.Klik(f, "przedmiotDataGridView_SelectionChanged");
                BindingSource bsPoziom = Wspolne.Pole<BindingSource>(f, "bsPoziom");
                Assert.Equal(2, bsPoziom.Count);
                foreach (int poziomID in new[] { uzywany, wolny })
                {
                    bsPoziom.Position = bsPoziom.Find("PoziomID", poziomID);
                    Wspolne.Klik(f, "usunBtn2_Click");
                }
                Assert.Equal(0, bsPoziom.Count);
                Wspolne.Klik(f, "zapiszBtn_Click");
            }
            // Only the level used by a group is left, kept as inactive; the unused one is gone
            // from the table.
            DataTable poziomy = Tabela("SELECT PoziomID, Active FROM Poziom WHERE PrzedmiotID = " + przedmiotID);
            Assert.Equal(uzywany, ((DataRow)Assert.Single(poziomy.Rows))["PoziomID"]);
            Assert.False((bool)poziomy.Rows[0]["Active"]);

            // poziom usunięty w oknie, a w tym czasie dany grupie (np. na innym stanowisku): zapis się nie udaje,
            // okno mówi o tym i zostaje otwarte
            wolny = NowyPoziom(przedmiotID, true);
            using (OperationPrzedmiot f = new OperationPrzedmiot())
            {
                f.Show();
                BindingSource bsPrzedmiot = Wspolne.Pole<BindingSource>(f, "bsPrzedmiot");
                bsPrzedmiot.Position = bsPrzedmiot.Find("PrzedmiotID", przedmiotID);
                Wspolne.Klik(f, "przedmiotDataGridView_SelectionChanged");
                BindingSource bsPoziom = Wspolne.Pole<BindingSource>(f, "bsPoziom");
                bsPoziom.Position = bsPoziom.Find("PoziomID", wolny);
                Wspolne.Klik(f, "usunBtn2_Click");
                NowaGrupa(wolny);
                int okna = 0;
                // Each window opened during the save click is passed to the callback, counted and
                // closed. Exactly one such window is expected, and the form must not end with OK.
                Wspolne.PrzyOknach(() => Wspolne.Klik(f, "zapiszBtn_Click"), okno => { okna++; okno.Close(); });
                Assert.Equal(1, okna);
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
            }
        }

        [Fact]
        public void Ocena_DodanaPotemUsunieta_ZostajeNieaktywna()
        {
            string nazwa = Nazwa("celujący ");
            using (OperationOcena f = new OperationOcena())
            {
                f.Show();
                Wspolne.Pole<TextBox>(f, "nazwaTextBox").Text = nazwa;
                Wspolne.Klik(f, "dodajBtn_Click");
                Wspolne.Klik(f, "zastosujBtn_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            DataTable ocena = Tabela("SELECT OcenaID, Active FROM Ocena WHERE Nazwa = @Nazwa", nazwa);
            Assert.True((bool)((DataRow)Assert.Single(ocena.Rows))["Active"]);

            using (OperationOcena f = new OperationOcena())
            {
                f.Show();
                BindingSource bsOcena = Wspolne.Pole<BindingSource>(f, "bsOcena");
                bsOcena.Position = bsOcena.Find("OcenaID", ocena.Rows[0]["OcenaID"]);
                Wspolne.Klik(f, "usunBtn_Click");
                Wspolne.Klik(f, "zastosujBtn_Click");
            }
            // Rows[0] would throw if the delete had removed the row, so the grade must remain,
            // only with Active false.
            Assert.False((bool)Tabela("SELECT Active FROM Ocena WHERE Nazwa = @Nazwa", nazwa).Rows[0]["Active"]);
        }
    }
}
