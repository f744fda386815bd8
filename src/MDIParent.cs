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
        private ToolStripMenuItem okresyNaukiToolStripMenuItem;
        private ToolStripMenuItem grupyListaToolStripMenuItem;
        private ToolStripMenuItem przedmiotyToolStripMenuItem;
        private ToolStripMenuItem ocenyToolStripMenuItem;
        private ToolStripMenuItem dniWolneToolStripMenuItem;

        public MDIParent()
        {
            InitializeComponent();
        }

        private void koniecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void okresyNaukiToolStripMenuItem_Click(object sender, EventArgs e)
        {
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
            Form lista = new Form();
            lista.Text = tytul;
            lista.MdiParent = this;
            lista.Size = new System.Drawing.Size(800, 500);
            DataGridView dgv = new DataGridView();
            dgv.Dock = DockStyle.Fill;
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
                Action<DataGridView> akcja = przycisk.Value;
                b.Click += delegate
                {
                    akcja(dgv);
                    dgv.DataSource = DataBase.Basic.ExecuteDataTable(sql);
                };
                panel.Controls.Add(b);
            }
            lista.Controls.Add(dgv);
            lista.Controls.Add(panel);
            dgv.DataSource = DataBase.Basic.ExecuteDataTable(sql);
            lista.Show();
            return lista;
        }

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
            this.narzedziaToolStripMenuItem.Text = "&Narzędzia";
            this.pomocToolStripMenuItem.Text = "Po&moc";
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MDIParent";
            this.Text = "EvneRix";
            this.WindowState = FormWindowState.Maximized;
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
