/*
 * Main MDI window whose menu opens dialogs and child windows for students, groups, books, bills,
 * dictionaries and program settings. Most list views are built at run time by PokazListe. It runs
 * a SQL query into a read-only grid inside an MDI child and adds one button per supplied action.
 * Each action receives the grid and works on its current or selected rows, and the list is then
 * queried again. When the window is first shown it checks for the object data row and opens the
 * registration form if the row is absent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ObdaNor
{
    /// <summary>
    /// Główne okno programu.
    /// </summary>
    public class MDIParent : Form
    {
        private MenuStrip menuStrip;
        private ToolStripMenuItem programToolStripMenuItem;
        private ToolStripMenuItem koniecToolStripMenuItem;
        private ToolStripMenuItem uczniowieToolStripMenuItem;
        private ToolStripMenuItem grupyToolStripMenuItem;
        private ToolStripMenuItem slownikiToolStripMenuItem;
        private ToolStripMenuItem ksiazkiToolStripMenuItem;
        private ToolStripMenuItem rachunkiToolStripMenuItem;
        private ToolStripMenuItem fakturyToolStripMenuItem;
        private ToolStripMenuItem narzedziaToolStripMenuItem;
        private ToolStripMenuItem pomocToolStripMenuItem;
        private ToolStripMenuItem daneObiektuToolStripMenuItem;
        private ToolStripMenuItem konfiguracjaToolStripMenuItem;
        private ToolStripMenuItem rejestracjaToolStripMenuItem;
        private ToolStripMenuItem zamowProgramToolStripMenuItem;
        private ToolStripMenuItem dodajUczniaToolStripMenuItem;
        private ToolStripMenuItem uczniowieWGrupachToolStripMenuItem;
        private ToolStripMenuItem wypozyczoneToolStripMenuItem;
        private ToolStripMenuItem listaRachunkowToolStripMenuItem;
        private ToolStripMenuItem okresyNaukiToolStripMenuItem;
        private ToolStripMenuItem grupyListaToolStripMenuItem;
        private ToolStripMenuItem przedmiotyToolStripMenuItem;
        private ToolStripMenuItem ocenyToolStripMenuItem;
        private ToolStripMenuItem dniWolneToolStripMenuItem;

        public MDIParent()
        {
            InitializeComponent();
            // Uproszczony moduł rachunków jest widoczny na menu tylko, gdy włączono go w ustawieniach.
            rachunkiToolStripMenuItem.Visible = Settings.Zajecia.Rachunki2;
        }

        private void koniecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Uczniowie, przydziały, książki, rachunki
        private void dodajUczniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (DodajUczniaForm f = new DodajUczniaForm())
                f.ShowDialog();
        }

        /// <summary>Wartości kolumny z zaznaczonych wierszy listy, w kolejności wierszy.</summary>
        private static List<int> Zaznaczone(DataGridView dgv, string kolumna)
        {
            // The cast needs the column to hold int values; a DBNull cell would throw.
            List<int> ids = new List<int>();
            foreach (DataGridViewRow r in dgv.Rows)
                if (r.Selected)
                    ids.Add((int)r.Cells[kolumna].Value);
            return ids;
        }

        private void uczniowieWGrupachToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each assignment of a student to a group is one row. PrzydzielID, UczenID and KursID
            // are selected so the buttons below can read them from the grid cells.
            PokazListe("Uczniowie w grupach",
                "SELECT Przydziel.PrzydzielID, Przydziel.UczenID, Przydziel.KursID, Uczen.Nazwisko, Uczen.Imie, Kurs.Nazwa AS Grupa " +
                "FROM Przydziel INNER JOIN Uczen ON Przydziel.UczenID = Uczen.UczenID INNER JOIN Kurs ON Przydziel.KursID = Kurs.KursID " +
                "ORDER BY Kurs.Nazwa, Uczen.Nazwisko, Uczen.Imie",
                new KeyValuePair<string, Action<DataGridView>>("Rachunek", delegate(DataGridView dgv)
                {
                    // Without a current row the button does nothing; otherwise the bill form gets
                    // the student and the group of that row.
                    if (dgv.CurrentRow == null) return;
                    using (AddRachunkiForm f = new AddRachunkiForm((int)dgv.CurrentRow.Cells["UczenID"].Value, (int)dgv.CurrentRow.Cells["KursID"].Value))
                        f.ShowDialog();
                }),
                new KeyValuePair<string, Action<DataGridView>>("Świadectwo – przód", delegate(DataGridView dgv)
                {
                    // Formularz świadectwa mieści jednego ucznia, więc każdy przydział dostaje swój.
                    // Show, nie ShowDialog: formularz sam się zamyka przez Dispose po wydruku.
                    foreach (int id in Zaznaczone(dgv, "PrzydzielID"))
                        new Drukuj.DrukSwiadP(new List<int> { id }).Show(this);
                }),
                new KeyValuePair<string, Action<DataGridView>>("Świadectwo – tył", delegate(DataGridView dgv)
                {
                    foreach (int id in Zaznaczone(dgv, "PrzydzielID"))
                        new Drukuj.DrukSwiadT(new List<int> { id }).Show(this);
                }),
                new KeyValuePair<string, Action<DataGridView>>("Listy", delegate(DataGridView dgv)
                {
                    // Szablon start.rtf wczytuje się przy pierwszym pokazaniu edytora.
                    MDIChildEdytorRtf edytor = MDIChildEdytorRtf.Instance();
                    // The editor is attached to this window before it is shown, and it then
                    // receives the ids of the selected assignments in grid order.
                    edytor.MdiParent = this;
                    edytor.Show();
                    edytor.Drukuj(Zaznaczone(dgv, "PrzydzielID"));
                }));
        }

        private void wypozyczoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only loans with Oddana = 0 are listed, earliest DataEnd first, and the Oddaj button
            // passes the current row's id, author and title to the return form.
            PokazListe("Wypożyczone książki",
                "SELECT Ksiazki.KsiazkaID, Ksiazki.Autor, Ksiazki.Tytul, KsiazkiWypozyczone.DataStart, KsiazkiWypozyczone.DataEnd " +
                "FROM KsiazkiWypozyczone INNER JOIN Ksiazki ON KsiazkiWypozyczone.KsiazkaID = Ksiazki.KsiazkaID " +
                "WHERE KsiazkiWypozyczone.Oddana = 0 ORDER BY KsiazkiWypozyczone.DataEnd",
                new KeyValuePair<string, Action<DataGridView>>("Oddaj", delegate(DataGridView dgv)
                {
                    if (dgv.CurrentRow == null) return;
                    using (AddOddajKsiazkeForm f = new AddOddajKsiazkeForm((int)dgv.CurrentRow.Cells["KsiazkaID"].Value,
                        dgv.CurrentRow.Cells["Autor"].Value.ToString(), dgv.CurrentRow.Cells["Tytul"].Value.ToString()))
                        f.ShowDialog();
                }));
        }

        private void listaRachunkowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Left joins keep bills that have only a student or only a company; the missing side
            // shows as empty cells.
            PokazListe("Rachunki",
                "SELECT Rachunki.RachunekID, Rachunki.RachunekNr, Rachunki.Data, Rachunki.Tytul, Rachunki.Cena AS Wartosc, " +
                "Uczen.Nazwisko, Uczen.Imie, Firma.Nazwa AS Firma FROM Rachunki LEFT OUTER JOIN Uczen ON Rachunki.UczenID = Uczen.UczenID " +
                "LEFT OUTER JOIN Firma ON Rachunki.FirmaID = Firma.FirmaID ORDER BY Rachunki.Data, Rachunki.RachunekNr",
                new KeyValuePair<string, Action<DataGridView>>("Dodaj", delegate(DataGridView dgv)
                {
                    // Dodaj passes 0 and needs no selected row; Edytuj needs a current row and
                    // passes its RachunekID.
                    using (AddRachunkiForm f = new AddRachunkiForm(0))
                        f.ShowDialog();
                }),
                new KeyValuePair<string, Action<DataGridView>>("Edytuj", delegate(DataGridView dgv)
                {
                    if (dgv.CurrentRow == null) return;
                    using (AddRachunkiForm f = new AddRachunkiForm((int)dgv.CurrentRow.Cells["RachunekID"].Value))
                        f.ShowDialog();
                }));
        }
        #endregion

        /// <summary>
        /// Dopóki nie ma danych obiektu (NazwaObiektu, wiersz 0), przy starcie pokazywany jest ich formularz.
        /// </summary>
        public static bool BrakDanychObiektu()
        {
            // Only the presence of the row with NazwaObiektuID 0 is checked; its contents are not
            // read.
            return DataBase.Basic.ExecuteDataTable("SELECT * FROM  [NazwaObiektu] WHERE (NazwaObiektuID = 0)").Rows.Count == 0;
        }

        private void MDIParent_Shown(object sender, EventArgs e)
        {
            // This runs on Shown, after the main window is visible, so the modal registration form
            // opens over it.
            if (BrakDanychObiektu())
                new mod_start.RejestracjaForm(true).ShowDialog(this);
        }

        private void daneObiektuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new mod_start.RejestracjaForm(true).ShowDialog(this);
        }

        private void konfiguracjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new KonfiguracjaForm().ShowDialog(this);
        }

        private void rejestracjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Dane obiektu and the start-up check use the constructor taking true, Rejestracja the
            // one without arguments and Zamów program the one taking 0, so each item reaches
            // RejestracjaForm through its own constructor.
            new mod_start.RejestracjaForm().ShowDialog(this);
        }

        private void zamowProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new mod_start.RejestracjaForm(0).ShowDialog(this);
        }

        private void fakturyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The invoice window is made an MDI child of this form, then shown and activated so it
            // gets focus.
            MelriNia.MDIFaktury faktury = MelriNia.MDIFaktury.Instance();
            faktury.MdiParent = this;
            faktury.Show();
            faktury.Activate();
        }

        private void okresyNaukiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Dodaj needs no selection. Edytuj passes the bound DataRowView of the current row,
            // whose columns are the ones selected in this query.
            PokazListe("Okresy nauki", "SELECT SemestrID, Nazwa, DataRozp, DataKonc FROM Semestr ORDER BY DataRozp",
                new KeyValuePair<string, Action<DataGridView>>("Dodaj", dgv => new AddOkresForm().ShowDialog()),
                new KeyValuePair<string, Action<DataGridView>>("Edytuj", dgv =>
                {
                    if (dgv.CurrentRow != null)
                        new AddOkresForm((DataRowView)dgv.CurrentRow.DataBoundItem).ShowDialog();
                }));
        }

        private void grupyListaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Left joins keep groups that have no period, subject or level, with those columns
            // empty. Dodaj opens the group form for new CKurs(0).
            PokazListe("Grupy", @"SELECT Kurs.KursID, Kurs.Nazwa, Semestr.Nazwa AS Okres, Przedmiot.Rzeczownik AS Przedmiot, Poziom.Nazwa AS Poziom,
                    Kurs.LpGodzin, Kurs.Cena, Kurs.Active FROM Kurs LEFT JOIN Semestr ON Semestr.SemestrID = Kurs.SemestrID
                    LEFT JOIN Przedmiot ON Przedmiot.PrzedmiotID = Kurs.PrzedmiotID LEFT JOIN Poziom ON Poziom.PoziomID = Kurs.PoziomID ORDER BY Kurs.Nazwa",
                new KeyValuePair<string, Action<DataGridView>>("Dodaj", dgv => new AddGrupeForm(new CKurs(0)).ShowDialog()),
                new KeyValuePair<string, Action<DataGridView>>("Edytuj", dgv =>
                {
                    if (dgv.CurrentRow != null)
                        new AddGrupeForm((DataRowView)dgv.CurrentRow.DataBoundItem).ShowDialog();
                }));
        }

        private void przedmiotyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new OperationPrzedmiot().ShowDialog();
        }

        private void ocenyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new OperationOcena().ShowDialog();
        }

        private void dniWolneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new DniWolneForm().ShowDialog();
        }

        /// <summary>
        /// Okno z listą wierszy zapytania i przyciskami, które działają na zaznaczonych wierszach;
        /// po każdym przycisku lista jest wczytywana od nowa.
        /// </summary>
        private Form PokazListe(string tytul, string sql, params KeyValuePair<string, Action<DataGridView>>[] przyciski)
        {
            // Each call creates a new child window and nothing tracks earlier ones, so the same
            // list can be open several times.
            Form lista = new Form();
            lista.Text = tytul;
            lista.MdiParent = this;
            lista.Size = new System.Drawing.Size(800, 500);
            DataGridView dgv = new DataGridView();
            dgv.Dock = DockStyle.Fill;
            // Read-only, without a new-row line and with full-row selection, so clicks select
            // whole rows for Zaznaczone and CurrentRow.
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.Height = 32;
            foreach (KeyValuePair<string, Action<DataGridView>> przycisk in przyciski)
            {
                Button b = new Button();
                b.Text = przycisk.Key;
                b.AutoSize = true;
                // The action is copied to a local before the delegate is built, so each button
                // calls its own action.
                Action<DataGridView> akcja = przycisk.Value;
                b.Click += delegate
                {
                    akcja(dgv);
                    // The query runs again after the action returns, which for a modal dialog is
                    // after it closes, so saved changes appear. Windows opened modelessly by an
                    // action may still be open at that point.
                    dgv.DataSource = DataBase.Basic.ExecuteDataTable(sql);
                };
                panel.Controls.Add(b);
            }
            // The grid is added before the panel because docking lays out the later-added control
            // first. The top panel therefore takes its 32 pixels and the grid fills the rest.
            lista.Controls.Add(dgv);
            lista.Controls.Add(panel);
            dgv.DataSource = DataBase.Basic.ExecuteDataTable(sql);
            lista.Show();
            return lista;
        }

        /// <summary>
        /// Builds the menu tree and wires each item's Click handler. Uczniowie, Książki and
        /// Rachunki get their sub-items near the end, and Shown is hooked to the start-up check.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.programToolStripMenuItem = new ToolStripMenuItem();
            this.koniecToolStripMenuItem = new ToolStripMenuItem();
            this.uczniowieToolStripMenuItem = new ToolStripMenuItem();
            this.grupyToolStripMenuItem = new ToolStripMenuItem();
            this.slownikiToolStripMenuItem = new ToolStripMenuItem();
            this.ksiazkiToolStripMenuItem = new ToolStripMenuItem();
            this.rachunkiToolStripMenuItem = new ToolStripMenuItem();
            this.fakturyToolStripMenuItem = new ToolStripMenuItem();
            this.narzedziaToolStripMenuItem = new ToolStripMenuItem();
            this.pomocToolStripMenuItem = new ToolStripMenuItem();
            this.daneObiektuToolStripMenuItem = new ToolStripMenuItem();
            this.konfiguracjaToolStripMenuItem = new ToolStripMenuItem();
            this.rejestracjaToolStripMenuItem = new ToolStripMenuItem();
            this.zamowProgramToolStripMenuItem = new ToolStripMenuItem();
            this.dodajUczniaToolStripMenuItem = new ToolStripMenuItem();
            this.uczniowieWGrupachToolStripMenuItem = new ToolStripMenuItem();
            this.wypozyczoneToolStripMenuItem = new ToolStripMenuItem();
            this.listaRachunkowToolStripMenuItem = new ToolStripMenuItem();
            this.okresyNaukiToolStripMenuItem = new ToolStripMenuItem();
            this.grupyListaToolStripMenuItem = new ToolStripMenuItem();
            this.przedmiotyToolStripMenuItem = new ToolStripMenuItem();
            this.ocenyToolStripMenuItem = new ToolStripMenuItem();
            this.dniWolneToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.programToolStripMenuItem, this.uczniowieToolStripMenuItem, this.grupyToolStripMenuItem, this.slownikiToolStripMenuItem, this.ksiazkiToolStripMenuItem, this.rachunkiToolStripMenuItem, this.fakturyToolStripMenuItem, this.narzedziaToolStripMenuItem, this.pomocToolStripMenuItem });
            this.menuStrip.Name = "menuStrip";
            this.programToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.koniecToolStripMenuItem });
            this.programToolStripMenuItem.Text = "&Program";
            this.koniecToolStripMenuItem.Text = "&Koniec";
            this.koniecToolStripMenuItem.Click += new EventHandler(this.koniecToolStripMenuItem_Click);
            this.uczniowieToolStripMenuItem.Text = "&Uczniowie";
            this.grupyToolStripMenuItem.Text = "&Grupy";
            this.grupyToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.okresyNaukiToolStripMenuItem, this.grupyListaToolStripMenuItem });
            this.okresyNaukiToolStripMenuItem.Text = "&Okresy nauki";
            this.okresyNaukiToolStripMenuItem.Click += new EventHandler(this.okresyNaukiToolStripMenuItem_Click);
            this.grupyListaToolStripMenuItem.Text = "&Grupy";
            this.grupyListaToolStripMenuItem.Click += new EventHandler(this.grupyListaToolStripMenuItem_Click);
            this.slownikiToolStripMenuItem.Text = "&Słowniki";
            this.slownikiToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.przedmiotyToolStripMenuItem, this.ocenyToolStripMenuItem, this.dniWolneToolStripMenuItem });
            this.przedmiotyToolStripMenuItem.Text = "&Przedmioty i poziomy";
            this.przedmiotyToolStripMenuItem.Click += new EventHandler(this.przedmiotyToolStripMenuItem_Click);
            this.ocenyToolStripMenuItem.Text = "&Oceny";
            this.ocenyToolStripMenuItem.Click += new EventHandler(this.ocenyToolStripMenuItem_Click);
            this.dniWolneToolStripMenuItem.Text = "&Dni wolne";
            this.dniWolneToolStripMenuItem.Click += new EventHandler(this.dniWolneToolStripMenuItem_Click);
            this.ksiazkiToolStripMenuItem.Text = "&Książki";
            this.rachunkiToolStripMenuItem.Text = "&Rachunki";
            this.fakturyToolStripMenuItem.Text = "&Faktury";
            this.fakturyToolStripMenuItem.Click += new EventHandler(this.fakturyToolStripMenuItem_Click);
            this.narzedziaToolStripMenuItem.Text = "&Narzędzia";
            this.pomocToolStripMenuItem.Text = "Po&moc";
            this.narzedziaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.daneObiektuToolStripMenuItem, this.konfiguracjaToolStripMenuItem });
            this.daneObiektuToolStripMenuItem.Text = "&Dane obiektu";
            this.daneObiektuToolStripMenuItem.Click += new EventHandler(this.daneObiektuToolStripMenuItem_Click);
            this.konfiguracjaToolStripMenuItem.Text = "&Konfiguracja";
            this.konfiguracjaToolStripMenuItem.Click += new EventHandler(this.konfiguracjaToolStripMenuItem_Click);
            this.pomocToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.rejestracjaToolStripMenuItem, this.zamowProgramToolStripMenuItem });
            this.rejestracjaToolStripMenuItem.Text = "&Rejestracja";
            this.rejestracjaToolStripMenuItem.Click += new EventHandler(this.rejestracjaToolStripMenuItem_Click);
            this.zamowProgramToolStripMenuItem.Text = "&Zamów program";
            this.zamowProgramToolStripMenuItem.Click += new EventHandler(this.zamowProgramToolStripMenuItem_Click);
            this.uczniowieToolStripMenuItem.DropDownItems.Add(this.dodajUczniaToolStripMenuItem);
            this.dodajUczniaToolStripMenuItem.Text = "&Dodaj / znajdź ucznia";
            this.dodajUczniaToolStripMenuItem.Click += new EventHandler(this.dodajUczniaToolStripMenuItem_Click);
            this.grupyToolStripMenuItem.DropDownItems.Add(this.uczniowieWGrupachToolStripMenuItem);
            this.uczniowieWGrupachToolStripMenuItem.Text = "&Uczniowie w grupach";
            this.uczniowieWGrupachToolStripMenuItem.Click += new EventHandler(this.uczniowieWGrupachToolStripMenuItem_Click);
            this.ksiazkiToolStripMenuItem.DropDownItems.Add(this.wypozyczoneToolStripMenuItem);
            this.wypozyczoneToolStripMenuItem.Text = "&Wypożyczone";
            this.wypozyczoneToolStripMenuItem.Click += new EventHandler(this.wypozyczoneToolStripMenuItem_Click);
            this.rachunkiToolStripMenuItem.DropDownItems.Add(this.listaRachunkowToolStripMenuItem);
            this.listaRachunkowToolStripMenuItem.Text = "&Lista rachunków";
            this.listaRachunkowToolStripMenuItem.Click += new EventHandler(this.listaRachunkowToolStripMenuItem_Click);
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MDIParent";
            this.Text = "EvneRix";
            this.WindowState = FormWindowState.Maximized;
            this.Shown += new EventHandler(this.MDIParent_Shown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
