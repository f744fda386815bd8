/*
 * Shows the documents of one type, plus those of that type plus 20, issued between two chosen
 * days, each with net, VAT and gross values and with totals below, and lets the grid be exported.
 * The constructor stores the type and presets the current month. The form's Load event and the
 * Pokaż button both run btnPokaz_Click, so the list appears as soon as the window opens. That
 * handler refills rejestrDataTable, rebinds and formats the grid and recomputes the totals. The
 * export sends the grid as it is currently shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CKWSQL;

namespace ObdaNor.MelriNia
{
    /// <summary>
    /// Rejestr sprzedaży: dokumenty danego typu (z zaliczkowymi, typ + 20) wystawione od dnia do
    /// dnia, z wartością netto, VAT i brutto każdego i sumą; listę można wyeksportować.
    /// </summary>
    public class PrzedzialDatForm : Form
    {
        /// <summary>
        /// Matched against dok_typ together with its value plus 20, so one form lists both kinds of
        /// document.
        /// </summary>
        private CDokument.DokumentTyp typ;
        /// <summary>
        /// Holds the result of the last query; it is the grid's data source and the source of the
        /// totals.
        /// </summary>
        private DataTable rejestrDataTable;

        private Label lblOd;
        private DateTimePicker dtpOd;
        private Label lblDo;
        private DateTimePicker dtpDo;
        private Button btnPokaz;
        private DataGridView rejestrGridView;
        private Label lblSuma;
        private LinkLabel llExportCsv;
        private Button btnZamknij;

        public PrzedzialDatForm(CDokument.DokumentTyp typ)
        {
            InitializeComponent();
            this.typ = typ;
            // Domyślnie bieżący miesiąc.
            dtpOd.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // One month on, minus a day, gives the last day of the month. For example, 1 February
            // 2024 becomes 29 February, and 1 March becomes 31 March.
            dtpDo.Value = dtpOd.Value.AddMonths(1).AddDays(-1);
        }

        private void InitializeComponent()
        {
            this.lblOd = new Label();
            this.dtpOd = new DateTimePicker();
            this.lblDo = new Label();
            this.dtpDo = new DateTimePicker();
            this.btnPokaz = new Button();
            this.rejestrGridView = new DataGridView();
            this.lblSuma = new Label();
            this.llExportCsv = new LinkLabel();
            this.btnZamknij = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.rejestrGridView)).BeginInit();
            this.SuspendLayout();
            this.lblOd.Text = "Data od:";
            this.lblOd.AutoSize = true;
            this.lblOd.Location = new System.Drawing.Point(12, 15);
            this.dtpOd.Format = DateTimePickerFormat.Short;
            this.dtpOd.Location = new System.Drawing.Point(70, 12);
            this.dtpOd.Size = new System.Drawing.Size(110, 20);
            this.lblDo.Text = "do:";
            this.lblDo.AutoSize = true;
            this.lblDo.Location = new System.Drawing.Point(195, 15);
            this.dtpDo.Format = DateTimePickerFormat.Short;
            this.dtpDo.Location = new System.Drawing.Point(225, 12);
            this.dtpDo.Size = new System.Drawing.Size(110, 20);
            this.btnPokaz.Text = "Pokaż";
            this.btnPokaz.Location = new System.Drawing.Point(350, 10);
            this.btnPokaz.Size = new System.Drawing.Size(80, 24);
            this.btnPokaz.Click += new EventHandler(this.btnPokaz_Click);
            this.rejestrGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rejestrGridView.Location = new System.Drawing.Point(12, 42);
            this.rejestrGridView.Size = new System.Drawing.Size(696, 340);
            this.rejestrGridView.AllowUserToAddRows = false;
            this.rejestrGridView.AllowUserToDeleteRows = false;
            this.rejestrGridView.ReadOnly = true;
            this.rejestrGridView.RowHeadersVisible = false;
            this.rejestrGridView.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.rejestrGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.lblSuma.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblSuma.AutoSize = true;
            this.lblSuma.Location = new System.Drawing.Point(12, 392);
            this.llExportCsv.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.llExportCsv.Text = "Eksport do pliku";
            this.llExportCsv.AutoSize = true;
            this.llExportCsv.LinkColor = System.Drawing.Color.CornflowerBlue;
            this.llExportCsv.Location = new System.Drawing.Point(12, 416);
            this.llExportCsv.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llExportCsv_LinkClicked);
            this.btnZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Image = global::ObdaNor.Properties.Resources.button_cancel;
            this.btnZamknij.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZamknij.Location = new System.Drawing.Point(618, 410);
            this.btnZamknij.Size = new System.Drawing.Size(90, 26);
            this.btnZamknij.Click += new EventHandler(this.btnZamknij_Click);
            this.ClientSize = new System.Drawing.Size(720, 448);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.dtpOd);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.dtpDo);
            this.Controls.Add(this.btnPokaz);
            this.Controls.Add(this.rejestrGridView);
            this.Controls.Add(this.lblSuma);
            this.Controls.Add(this.llExportCsv);
            this.Controls.Add(this.btnZamknij);
            this.CancelButton = this.btnZamknij;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "PrzedzialDatForm";
            this.Text = "Rejestr sprzedaży";
            this.Load += new EventHandler(this.btnPokaz_Click);
            ((System.ComponentModel.ISupportInitialize)(this.rejestrGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs once from the Load event with the preset month, then on each click. Every run
        /// replaces the grid's data source, so the column settings below are applied again each
        /// time.
        /// </summary>
        private void btnPokaz_Click(object sender, EventArgs e)
        {
            // VAT is not stored; it is the sum of the two gross columns minus net. For example,
            // 1000 + 230 − 1000 gives 230. The LEFT OUTER JOIN keeps documents whose client has no
            // Uczen row; their Nabywca and NIP cells stay empty.
            string sql = @"
SELECT [dok_datawyst], [dok_nrpelny], Uczen.Nazwisko AS Nabywca, Uczen.Wojewodztwo AS NIP, [dok_wnetto]
, [dok_wbrutto1] + [dok_wbrutto2] - [dok_wnetto] AS dok_wvat, [dok_wbrutto1] + [dok_wbrutto2] AS dok_wbrutto
FROM [dok_dokument] LEFT OUTER JOIN Uczen ON dok_dokument.dok_klient_id = Uczen.UczenID
WHERE (dok_typ = @dok_typ OR dok_typ = @dok_typ2) AND (dok_datawyst >= @DataS) AND (dok_datawyst < @DataK)
ORDER BY dok_datawyst, dok_nrpelny";
            Command cmd = new Command(sql);
            cmd.AddParameter("@dok_typ", SqlDbType.SmallInt, (byte)typ);
            // Example: a type whose value is 3 also matches rows with dok_typ 23.
            cmd.AddParameter("@dok_typ2", SqlDbType.SmallInt, (byte)typ + 20);
            // Dzień "do" wchodzi cały: do północy następnego dnia.
            cmd.AddParameter("@DataS", SqlDbType.DateTime, dtpOd.Value.Date);
            cmd.AddParameter("@DataK", SqlDbType.DateTime, dtpDo.Value.Date.AddDays(1));
            rejestrDataTable = DataBase.Basic.ExecuteDataTable(cmd);

            rejestrGridView.DataSource = rejestrDataTable;
            // These names must match the SELECT aliases. A renamed alias makes Columns[...] return
            // null and the next property access throws.
            rejestrGridView.Columns["dok_datawyst"].HeaderText = CDokument.T("dok_datawyst");
            rejestrGridView.Columns["dok_datawyst"].DefaultCellStyle.Format = "yyyy-MM-dd";
            rejestrGridView.Columns["dok_nrpelny"].HeaderText = CDokument.T("dok_nrpelny");
            // Nabywca takes up the remaining width; NIP keeps its SQL alias as its header.
            rejestrGridView.Columns["Nabywca"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            rejestrGridView.Columns["dok_wnetto"].HeaderText = CDokument.T("dok_wnetto");
            rejestrGridView.Columns["dok_wvat"].HeaderText = "VAT";
            rejestrGridView.Columns["dok_wbrutto"].HeaderText = CDokument.T("dok_wbrutto");
            foreach (string kol in new string[] { "dok_wnetto", "dok_wvat", "dok_wbrutto" })
            {
                // N2 shows two decimals with group separators in the current culture; for example,
                // 1234.5 becomes 1 234,50 under Polish settings.
                rejestrGridView.Columns[kol].DefaultCellStyle.Format = "N2";
                rejestrGridView.Columns[kol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            // Suma z okresu bez dokumentów to DBNull; pokazywane jest wtedy 0,00.
            lblSuma.Text = string.Format("Razem: netto {0:N2}   VAT {1:N2}   brutto {2:N2}",
                rejestrDataTable.Compute("SUM(dok_wnetto)", "") as decimal? ?? 0M, rejestrDataTable.Compute("SUM(dok_wvat)", "") as decimal? ?? 0M,
                rejestrDataTable.Compute("SUM(dok_wbrutto)", "") as decimal? ?? 0M);
        }

        private void llExportCsv_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The title takes its dates from the pickers, not from the data, so if the dates were
            // changed without clicking Pokaż it describes a range other than the exported rows.
            string title = string.Format("Rejestr sprzedaży\r\nData od {0} do {1}", dtpOd.Value.ToShortDateString(), dtpDo.Value.ToShortDateString());
            ExportDataGridToExel.Drukuj(rejestrGridView, title);
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            // The button is also the form's CancelButton, so Esc ends here too.
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }
    }
}
