/*
 * A Windows Forms control for editing a document's item lines in a grid bound to a caller-supplied
 * DataTable. It looks up product names among the active rows of the Asortyment table and keeps
 * unit prices, line values and VAT consistent while the user types. The handlers stay inert until
 * Start binds the table and clears _edit, the re-entry flag they check before writing cells that
 * raise further events. A keystroke goes from the editor hooked in EditingControlShowing, through
 * per-column filtering and PrzeliczWiersz, to PrzeliczSume, which totals rows per VAT rate via
 * SumaVat and raises PrzeliczonoBrutto. In correction mode (WidokKorekta) items live as triples of
 * rows, and the middle row holds the third minus the first; row index modulo 3 decides locking,
 * numbering and which totals are shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using CKWSQL;

namespace ObdaNor
{
    /// <summary>
    /// Results are read back through SumaBrutto, SumaNetto, NastapilaZmiana, UsunieteID and
    /// SumaVatDataTable. The caller owns the item table, which it passes to Start and can reach
    /// through AsortymentDataTable.
    /// </summary>
    public class AsortymentList2 : UserControl
    {
        #region Designer
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView asortymentDataGridView;
        private System.Windows.Forms.LinkLabel llMinus;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label lblSumNetto;
        private System.Windows.Forms.Label lblSumaNetto;
        private System.Windows.Forms.LinkLabel llUsun;
        /// <summary>
        /// Product lookup popup. Its items are added in the order Select returns the matching rows,
        /// and cmsSzukajA_ItemClicked relies on that order to map a clicked item back to its
        /// product row.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsSzukajA;
        private System.Windows.Forms.Label lblSumaBrutto;
        /// <summary>
        /// MsgCol01 to MsgCol11 and colBrutto are read in Start only for their Text, which becomes
        /// the grid's column header captions. The captions therefore come from the resources
        /// applied to these labels.
        /// </summary>
        private System.Windows.Forms.Label MsgCol01;
        private System.Windows.Forms.Label MsgCol02;
        private System.Windows.Forms.Label MsgCol03;
        private System.Windows.Forms.Label MsgCol04;
        private System.Windows.Forms.Label MsgCol05;
        private System.Windows.Forms.Label MsgCol06;
        private System.Windows.Forms.Label MsgCol07;
        private System.Windows.Forms.Label MsgCol08;
        private System.Windows.Forms.Label MsgCol09;
        private System.Windows.Forms.Label MsgCol10;
        private System.Windows.Forms.Label MsgCol11;
        /// <summary>
        /// StrKorekta and StrPoKorekcie give the names of the second and third rows of a correction
        /// triple and their captions in SumaVat. StrPodstawowy starts the caption of each first
        /// summary row, and lblSztuk gives the default unit for new rows.
        /// </summary>
        private System.Windows.Forms.Label StrKorekta;
        private System.Windows.Forms.Label StrPoKorekcie;
        private System.Windows.Forms.Label StrPodstawowy;
        private System.Windows.Forms.Label lblSztuk;
        private System.Windows.Forms.Label colBrutto;

        public AsortymentList2()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Under Mono a popup disposed while shown stays on the screen.
                cmsSzukajA.Hide();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions and texts are not written here; ApplyResources loads them from the
        /// control's resources. The event wiring on the grid is what connects the handlers below to
        /// user actions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AsortymentList2));
            this.asortymentDataGridView = new System.Windows.Forms.DataGridView();
            this.llMinus = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.lblSumNetto = new System.Windows.Forms.Label();
            this.lblSumaNetto = new System.Windows.Forms.Label();
            this.llUsun = new System.Windows.Forms.LinkLabel();
            this.cmsSzukajA = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblSumaBrutto = new System.Windows.Forms.Label();
            this.MsgCol01 = new System.Windows.Forms.Label();
            this.MsgCol02 = new System.Windows.Forms.Label();
            this.MsgCol03 = new System.Windows.Forms.Label();
            this.MsgCol04 = new System.Windows.Forms.Label();
            this.MsgCol05 = new System.Windows.Forms.Label();
            this.MsgCol06 = new System.Windows.Forms.Label();
            this.MsgCol07 = new System.Windows.Forms.Label();
            this.MsgCol08 = new System.Windows.Forms.Label();
            this.MsgCol09 = new System.Windows.Forms.Label();
            this.MsgCol10 = new System.Windows.Forms.Label();
            this.MsgCol11 = new System.Windows.Forms.Label();
            this.StrKorekta = new System.Windows.Forms.Label();
            this.StrPoKorekcie = new System.Windows.Forms.Label();
            this.StrPodstawowy = new System.Windows.Forms.Label();
            this.lblSztuk = new System.Windows.Forms.Label();
            this.colBrutto = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.asortymentDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.SuspendLayout();
            // 
            // asortymentDataGridView
            // 
            this.asortymentDataGridView.AllowUserToResizeColumns = false;
            resources.ApplyResources(this.asortymentDataGridView, "asortymentDataGridView");
            this.asortymentDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.asortymentDataGridView.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.asortymentDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.asortymentDataGridView.MultiSelect = false;
            this.asortymentDataGridView.Name = "asortymentDataGridView";
            this.asortymentDataGridView.RowHeadersVisible = false;
            this.asortymentDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.asortymentDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.asortymentDataGridView_RowsAdded);
            this.asortymentDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.asortymentDataGridView_CellEndEdit);
            this.asortymentDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.asortymentDataGridView_EditingControlShowing);
            this.asortymentDataGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.asortymentDataGridView_KeyPress);
            this.asortymentDataGridView.Click += new System.EventHandler(this.asortymentDataGridView_Click);
            this.asortymentDataGridView.CurrentCellChanged += new System.EventHandler(this.asortymentDataGridView_CurrentCellChanged);
            // 
            // llMinus
            // 
            resources.ApplyResources(this.llMinus, "llMinus");
            this.llMinus.LinkColor = System.Drawing.Color.CornflowerBlue;
            this.llMinus.Name = "llMinus";
            this.llMinus.TabStop = true;
            this.llMinus.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llMinus_LinkClicked);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Image = global::ObdaNor.Properties.Resources.trash;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // lblSumNetto
            // 
            resources.ApplyResources(this.lblSumNetto, "lblSumNetto");
            this.lblSumNetto.BackColor = System.Drawing.Color.Gainsboro;
            this.lblSumNetto.Name = "lblSumNetto";
            // 
            // lblSumaNetto
            // 
            resources.ApplyResources(this.lblSumaNetto, "lblSumaNetto");
            this.lblSumaNetto.BackColor = System.Drawing.Color.Gainsboro;
            this.lblSumaNetto.Name = "lblSumaNetto";
            // 
            // llUsun
            // 
            resources.ApplyResources(this.llUsun, "llUsun");
            this.llUsun.LinkColor = System.Drawing.Color.CornflowerBlue;
            this.llUsun.Name = "llUsun";
            this.llUsun.TabStop = true;
            this.llUsun.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUsun_LinkClicked);
            // 
            // cmsSzukajA
            // 
            this.cmsSzukajA.BackColor = System.Drawing.SystemColors.Info;
            this.cmsSzukajA.Name = "cmsSzukaj";
            this.cmsSzukajA.ShowImageMargin = false;
            resources.ApplyResources(this.cmsSzukajA, "cmsSzukajA");
            this.cmsSzukajA.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsSzukajA_ItemClicked);
            // 
            // lblSumaBrutto
            // 
            resources.ApplyResources(this.lblSumaBrutto, "lblSumaBrutto");
            this.lblSumaBrutto.BackColor = System.Drawing.Color.Gray;
            this.lblSumaBrutto.Name = "lblSumaBrutto";
            // 
            // MsgCol01
            // 
            resources.ApplyResources(this.MsgCol01, "MsgCol01");
            this.MsgCol01.ForeColor = System.Drawing.Color.Fuchsia;
            this.MsgCol01.Name = "MsgCol01";
            // 
            // MsgCol02
            // 
            resources.ApplyResources(this.MsgCol02, "MsgCol02");
            this.MsgCol02.ForeColor = System.Drawing.Color.Fuchsia;
            this.MsgCol02.Name = "MsgCol02";
            // 
            // MsgCol03
            // 
            resources.ApplyResources(this.MsgCol03, "MsgCol03");
            this.MsgCol03.ForeColor = System.Drawing.Color.Fuchsia;
            this.MsgCol03.Name = "MsgCol03";
            // 
            // MsgCol04
            // 
            resources.ApplyResources(this.MsgCol04, "MsgCol04");
            this.MsgCol04.ForeColor = System.Drawing.Color.Fuchsia;
            this.MsgCol04.Name = "MsgCol04";
            // 
            // MsgCol05
            // 
            resources.ApplyResources(this.MsgCol05, "MsgCol05");
            this.MsgCol05.ForeColor = System.Drawing.Color.Fuchsia;
            this.MsgCol05.Name = "MsgCol05";
            // 
            // MsgCol06
            // 
            resources.ApplyResources(this.MsgCol06, "MsgCol06");
            this.MsgCol06.ForeColor = System.Drawing.Color.Fuchsia;
            this.MsgCol06.Name = "MsgCol06";
            // 
            // MsgCol07
            // 
            resources.ApplyResources(this.MsgCol07, "MsgCol07");
            this.MsgCol07.ForeColor = System.Drawing.Color.Fuchsia;
            this.MsgCol07.Name = "MsgCol07";
            // 
            // MsgCol08
            // 
            resources.ApplyResources(this.MsgCol08, "MsgCol08");
            this.MsgCol08.ForeColor = System.Drawing.Color.Fuchsia;
            this.MsgCol08.Name = "MsgCol08";
            // 
            // MsgCol09
            // 
            resources.ApplyResources(this.MsgCol09, "MsgCol09");
            this.MsgCol09.ForeColor = System.Drawing.Color.Fuchsia;
            this.MsgCol09.Name = "MsgCol09";
            // 
            // MsgCol10
            // 
            resources.ApplyResources(this.MsgCol10, "MsgCol10");
            this.MsgCol10.ForeColor = System.Drawing.Color.Fuchsia;
            this.MsgCol10.Name = "MsgCol10";
            // 
            // MsgCol11
            // 
            resources.ApplyResources(this.MsgCol11, "MsgCol11");
            this.MsgCol11.ForeColor = System.Drawing.Color.Fuchsia;
            this.MsgCol11.Name = "MsgCol11";
            // 
            // StrKorekta
            // 
            resources.ApplyResources(this.StrKorekta, "StrKorekta");
            this.StrKorekta.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrKorekta.Name = "StrKorekta";
            // 
            // StrPoKorekcie
            // 
            resources.ApplyResources(this.StrPoKorekcie, "StrPoKorekcie");
            this.StrPoKorekcie.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrPoKorekcie.Name = "StrPoKorekcie";
            // 
            // StrPodstawowy
            // 
            resources.ApplyResources(this.StrPodstawowy, "StrPodstawowy");
            this.StrPodstawowy.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrPodstawowy.Name = "StrPodstawowy";
            // 
            // lblSztuk
            // 
            resources.ApplyResources(this.lblSztuk, "lblSztuk");
            this.lblSztuk.ForeColor = System.Drawing.Color.Fuchsia;
            this.lblSztuk.Name = "lblSztuk";
            // 
            // colBrutto
            // 
            resources.ApplyResources(this.colBrutto, "colBrutto");
            this.colBrutto.ForeColor = System.Drawing.Color.Fuchsia;
            this.colBrutto.Name = "colBrutto";
            // 
            // AsortymentList2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MsgCol02);
            this.Controls.Add(this.lblSumaBrutto);
            this.Controls.Add(this.MsgCol09);
            this.Controls.Add(this.MsgCol11);
            this.Controls.Add(this.MsgCol10);
            this.Controls.Add(this.MsgCol08);
            this.Controls.Add(this.MsgCol07);
            this.Controls.Add(this.MsgCol06);
            this.Controls.Add(this.colBrutto);
            this.Controls.Add(this.MsgCol05);
            this.Controls.Add(this.lblSztuk);
            this.Controls.Add(this.MsgCol04);
            this.Controls.Add(this.MsgCol03);
            this.Controls.Add(this.lblSumNetto);
            this.Controls.Add(this.MsgCol01);
            this.Controls.Add(this.StrKorekta);
            this.Controls.Add(this.StrPoKorekcie);
            this.Controls.Add(this.StrPodstawowy);
            this.Controls.Add(this.llMinus);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.asortymentDataGridView);
            this.Controls.Add(this.lblSumaNetto);
            this.Controls.Add(this.llUsun);
            this.Name = "AsortymentList2";
            this.Load += new System.EventHandler(this.AsortymentList2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.asortymentDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        //Zmienne
        #region Zmienne
        #region Enum Kolumna
        public enum Kolumna
        {
            /// <summary>
            /// These values are compared with grid column indexes (colCurrentChanged,
            /// KorektaBlokujKoloruj) and used as table column ordinals in SumaVat. They hold only
            /// while the bound table's columns come in exactly this order. The table also has
            /// dpoz_dpoz_id, which has no entry here, so it must sit after dpoz_wvat.
            /// </summary>
            dpoz_id = 0,
            dpoz_dok_id = 1,
            dpoz_asort_id = 2,
            dpoz_lp = 3,
            dpoz_nazwa = 4,
            dpoz_pkwiu = 5,
            dpoz_ilosc = 6,
            dpoz_jedn = 7,
            dpoz_netto = 8,
            dpoz_brutto = 9,
            dpoz_rabat = 10,
            dpoz_vat = 11,
            dpoz_wnetto = 12,
            dpoz_wbrutto = 13,
            dpoz_wvat = 14
        }
        #endregion
        #region Eventy
        public delegate void PrzeliczonoBruttoHandler();

        [Description("Kiedy zostanie przeliczona cena brutto")]
        [Category("Action")]
        public event PrzeliczonoBruttoHandler PrzeliczonoBrutto;
        /// <summary>
        /// Called at the end of every PrzeliczSume, after SumaBrutto and SumaNetto already hold the
        /// new totals; the null check skips the call when nothing is subscribed.
        /// </summary>
        protected virtual void OnPrzeliczonoBrutto()
        {
            if (PrzeliczonoBrutto != null)
                PrzeliczonoBrutto();
        }
        #endregion
        /// <summary>
        /// True makes the unit net price the leading value, so gross and line values are derived
        /// from it; false derives them from the unit gross price. Start hides the other unit price
        /// column, so set this before Start.
        /// </summary>
        [Browsable(false)]
        private bool _wiodaceNetto = true;
        public bool WiodaceNetto
        {
            get
            {
                return _wiodaceNetto;
            }
            set
            {
                _wiodaceNetto = value;
            }
        }
        /// <summary>
        /// Load reads this once to hide the delete and negate links, and row numbering reads it as
        /// each row is added. Set it before the control loads and before any rows exist.
        /// </summary>
        [DefaultValue(false)]
        [Description("Widok korekty asortymentu")]
        [Browsable(true)]
        [Category("Misc")]
        public bool WidokKorekta
        {
            get { return _korekta; }
            set { _korekta = value; }
        }
        /// <summary>
        /// Format used to round unit net prices and net line values, always through
        /// decimal.Parse(x.ToString(strNetto)). With F2 they keep two decimal places, the same as
        /// gross values.
        /// </summary>
        private string strNetto = "F2";
        /// <summary>
        /// Bound to the product table only so that a chosen product can become its Position in
        /// cmsSzukajA_ItemClicked.
        /// </summary>
        BindingSource asortymentBindingSource = new BindingSource();
        /// <summary>
        /// Active products sorted by Nazwa. SzukajA and cmsSzukajA_ItemClicked both search it with
        /// the same LIKE expression, so it must not change between the two calls.
        /// </summary>
        DataTable asortymentTab;
        DataRowView m_viewRowFaktura;
        /// <summary>
        /// Cursor over the item table. Current and Position serve as "the row being edited" in the
        /// delete, negate, lookup and recalculation code.
        /// </summary>
        BindingSource bsAsort = new BindingSource();
        /// <summary>
        /// The item table being edited. The calculation code reads its column types as decimal for
        /// quantity and all price and value columns.
        /// </summary>
        DataTable tabAsort;
        decimal _SumaBrutto = 0;
        decimal _SumaNetto = 0;
        /// <summary>
        /// Set by keystrokes, deletes, negation and line-gross recalculation. Nothing in this class
        /// sets it back to false.
        /// </summary>
        bool _zmiana = false;
        /// <summary>
        /// dpoz_id of deleted rows that had a non-zero id; rows added in this session carry id 0
        /// and are not listed.
        /// </summary>
        List<long> _usunieteID = new List<long>();
        /// <summary>
        /// Re-entry guard. While it is true, RowsAdded and TextChanged do nothing, so cell writes
        /// made by the code itself do not start another round. It starts true, so nothing reacts
        /// before Start.
        /// </summary>
        bool _edit = true;
        bool _korekta = false;
        String strVAT = "dpoz_vat";
        bool raz = true;
        /// <summary>
        /// Grid row and column of the cell being edited, captured when the editor appears and on
        /// each text change. KeyPress, PrzeliczWiersz, RoznicaCen and the Leave handler read them
        /// instead of the grid's current cell.
        /// </summary>
        int rowCurrentChanged = 0;
        int colCurrentChanged = 0;
        #endregion
        //Metody
        #region Metody
        private void AsortymentList2_Load(object sender, EventArgs e)
        {
            // Text placed between the StrPodstawowy caption and the rate in SumaVat's rate
            // captions.
            strVAT = "VAT";
            // In correction mode the delete and negate links are hidden, so a single row of a
            // triple cannot be removed or negated on its own.
            if (_korekta)
            {
                pictureBox5.Visible = false;
                llUsun.Visible = false;
                pictureBox1.Visible = false;
                llMinus.Visible = false;
            }
        }
        /// <summary>
        /// Binds the grid to tabDokPoz and configures its columns. The table must contain every
        /// column named below, including dpoz_dpoz_id; otherwise the column indexer returns null
        /// and the property access throws.
        /// </summary>
        public void Start(DataTable tabDokPoz)
        {
            Command SQL = new Command(@"SELECT * FROM [Asortyment] WHERE ([Active] = 1) ORDER BY Nazwa");
            asortymentTab = DataBase.Basic.ExecuteDataTable(SQL);

            asortymentBindingSource.DataSource = asortymentTab;

            this.tabAsort = tabDokPoz;
            bsAsort.DataSource = this.tabAsort;
            // The grid generates its columns from the table here, so a grid column index equals
            // the table column ordinal. The Kolumna comparisons depend on this.
            this.asortymentDataGridView.DataSource = this.bsAsort;
            //Menu sortowania w nagłówkach
            for (int i = 0; i < asortymentDataGridView.Columns.Count; i++)
            {
                // Sorting is turned off because the handlers address rows by position:
                // bsAsort.Position, CurrentRow.Index and the modulo-3 triples all assume grid
                // order equals table order.
                asortymentDataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Rows grow to fit the wrapped name text, and only the displayed rows are measured.
            asortymentDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            asortymentDataGridView.Columns["dpoz_nazwa"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;


            ////Właściwości/wygląd kolumn
            #region Ukryte
            asortymentDataGridView.Columns["dpoz_id"].Visible = false;
            // The id columns stay in the table for the calculations and for saving, but are hidden
            // from the user.
            asortymentDataGridView.Columns["dpoz_dpoz_id"].Visible = false;
            asortymentDataGridView.Columns["dpoz_dok_id"].Visible = false;
            asortymentDataGridView.Columns["dpoz_asort_id"].Visible = false; 
            #endregion

            #region Nagłówki kolumn
            asortymentDataGridView.Columns["dpoz_lp"].HeaderText = MsgCol01.Text;
            asortymentDataGridView.Columns["dpoz_nazwa"].HeaderText = MsgCol02.Text;
            asortymentDataGridView.Columns["dpoz_pkwiu"].HeaderText = MsgCol03.Text;
            asortymentDataGridView.Columns["dpoz_ilosc"].HeaderText = MsgCol04.Text;
            asortymentDataGridView.Columns["dpoz_jedn"].HeaderText = MsgCol05.Text;
            asortymentDataGridView.Columns["dpoz_netto"].HeaderText = MsgCol06.Text;
            asortymentDataGridView.Columns["dpoz_brutto"].HeaderText = colBrutto.Text;
            asortymentDataGridView.Columns["dpoz_rabat"].HeaderText = MsgCol07.Text;
            asortymentDataGridView.Columns["dpoz_vat"].HeaderText = MsgCol09.Text;
            asortymentDataGridView.Columns["dpoz_wnetto"].HeaderText = MsgCol08.Text;
            // Line VAT is kept in the table and totalled by PrzeliczSume, but not shown.
            asortymentDataGridView.Columns["dpoz_wvat"].Visible = false;
            asortymentDataGridView.Columns["dpoz_wvat"].HeaderText = MsgCol10.Text;
            asortymentDataGridView.Columns["dpoz_wbrutto"].HeaderText = MsgCol11.Text;
            #endregion

            #region Szerokości kolumn
            asortymentDataGridView.Columns["dpoz_lp"].Width = 30;
            asortymentDataGridView.Columns["dpoz_id"].Width = 30;
            asortymentDataGridView.Columns["dpoz_asort_id"].Width = 30;
            asortymentDataGridView.Columns["dpoz_pkwiu"].Width = 50;
            asortymentDataGridView.Columns["dpoz_ilosc"].Width = 50;
            asortymentDataGridView.Columns["dpoz_jedn"].Width = 50;
            asortymentDataGridView.Columns["dpoz_netto"].Width = 82;
            asortymentDataGridView.Columns["dpoz_brutto"].Width = 82;
            asortymentDataGridView.Columns["dpoz_rabat"].Width = 40;
            asortymentDataGridView.Columns["dpoz_vat"].Width = 30;
            asortymentDataGridView.Columns["dpoz_wnetto"].Width = 80;
            asortymentDataGridView.Columns["dpoz_wvat"].Width = 60;
            asortymentDataGridView.Columns["dpoz_wbrutto"].Width = 80;
            #endregion

            #region Typ wartości kolumn
            asortymentDataGridView.Columns["dpoz_ilosc"].DefaultCellStyle.Format = "N2";
            asortymentDataGridView.Columns["dpoz_netto"].DefaultCellStyle.Format = "N2";
            asortymentDataGridView.Columns["dpoz_brutto"].DefaultCellStyle.Format = "N2";
            asortymentDataGridView.Columns["dpoz_wnetto"].DefaultCellStyle.Format = "N2";
            asortymentDataGridView.Columns["dpoz_wbrutto"].DefaultCellStyle.Format = "N2";
            #endregion

            #region Rozmieszczenie zawartości komórek
            asortymentDataGridView.Columns["dpoz_lp"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            asortymentDataGridView.Columns["dpoz_ilosc"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            asortymentDataGridView.Columns["dpoz_netto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            asortymentDataGridView.Columns["dpoz_brutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            asortymentDataGridView.Columns["dpoz_rabat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            asortymentDataGridView.Columns["dpoz_vat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            asortymentDataGridView.Columns["dpoz_wnetto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            asortymentDataGridView.Columns["dpoz_wbrutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;           
            #endregion

            // Only the leading unit price is visible, so the user edits the value the others are
            // derived from.
            if (_wiodaceNetto)
            {
                asortymentDataGridView.Columns["dpoz_brutto"].Visible = false;                
            }
            else
            {
                asortymentDataGridView.Columns["dpoz_netto"].Visible = false;                
            }

            // The name column fills what the others leave; set last, because Mono works the
            // width out only when the mode is set, not when the other columns change later.
            asortymentDataGridView.Columns["dpoz_nazwa"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // From here on, RowsAdded, TextChanged and KeyPress react to user input.
            _edit = false;

            cmsSzukajA.AutoSize = true;

            // The popup is shown once with a single placeholder item; the grid's Click handler
            // clears and hides it.
            cmsSzukajA.Items.Add("Start");
            cmsSzukajA.Show(this.asortymentDataGridView, 0, 40);
            Helper.ZwolnijKlawiature(cmsSzukajA);
        }
        /// <summary>
        /// Under Mono the grid adds and at once commits a blank row of its own as soon as the
        /// current cell reaches its new-row line (mono/mono#12017). There the line is switched
        /// off, a row is added to the table and filled by RowsAdded as on .NET, and the line comes
        /// back afterwards.
        /// </summary>
        private void asortymentDataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = asortymentDataGridView.CurrentCell;
            // Acts only when handlers are active, the current cell is on the grid's new-row line
            // and the process runs on Mono. Type.GetType finds Mono.Runtime only there; on .NET
            // the grid's own new row raises RowsAdded instead.
            if (_edit || cell == null || cell.RowIndex < 0 || !asortymentDataGridView.Rows[cell.RowIndex].IsNewRow || Type.GetType("Mono.Runtime") == null)
                return;
            int col = cell.ColumnIndex;
            asortymentDataGridView.AllowUserToAddRows = false;
            tabAsort.Rows.Add(tabAsort.NewRow());
            // The current cell moves to the added row in the same column, so that RowsAdded's
            // CurrentRow is the new row.
            asortymentDataGridView.CurrentCell = asortymentDataGridView[col, asortymentDataGridView.Rows.Count - 1];
            // RowsAdded does not read its event argument, which is why null can be passed here.
            asortymentDataGridView_RowsAdded(sender, null);
            // Re-enabled through BeginInvoke, so it happens after this event has returned rather
            // than inside it.
            BeginInvoke((MethodInvoker)delegate { asortymentDataGridView.AllowUserToAddRows = true; });
        }
        /// <summary>
        /// Any click on the grid clears and closes the lookup popup.
        /// </summary>
        private void asortymentDataGridView_Click(object sender, EventArgs e)
        {
            this.cmsSzukajA.Items.Clear();
            this.cmsSzukajA.Hide();
        }
        /// <summary>
        /// The cast fails for editors that are not a TextBox, and the empty catch leaves those
        /// unhooked. CellEndEdit removes these handlers again, so the grid's reused editor does not
        /// collect one more set per edit.
        /// </summary>
        private void asortymentDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            #region Filtr wpisywanych znaków
            try
            {
                tb = (TextBox)e.Control;

                // The same KeyPress method is also wired to the grid itself; it tells the two
                // apart by whether sender is a TextBox.
                tb.KeyPress += new KeyPressEventHandler(asortymentDataGridView_KeyPress);
                tb.TextChanged += new EventHandler(asortymentDataGridView_TextChanged);
                tb.Leave += new EventHandler(asortymentDataGridView_Leave);
            }
            catch
            {            
                
            }
            #endregion            

            rowCurrentChanged = ((DataGridView)sender).CurrentCell.RowIndex;
            colCurrentChanged = ((DataGridView)sender).CurrentCell.ColumnIndex;
        }
        /// <summary>
        /// Fills default values into the current row when the user starts a new row. Rows added by
        /// DodajAsortyment, PoprawAsortyment or inside this method are skipped because those paths
        /// hold _edit true. In correction mode it also appends the second and third rows of the
        /// triple.
        /// </summary>
        private void asortymentDataGridView_RowsAdded(object sender,
            DataGridViewRowsAddedEventArgs e)
        {
            if (asortymentDataGridView.CurrentRow == null )
                return;
            if (_edit)
                return;
            Int32 iR = asortymentDataGridView.CurrentRow.Index;
            _edit = true;
            decimal d = 1;
            // Both dpoz_id and dpoz_wvat are read-only table columns. They are unlocked only
            // around each write and locked again, the same pattern as in the other writers below.
            tabAsort.Columns["dpoz_id"].ReadOnly = false;//zmiana ze stringh się wysypuje
            asortymentDataGridView.CurrentRow.Cells["dpoz_id"].Value = 0;
            tabAsort.Columns["dpoz_id"].ReadOnly = true;//zmiana ze stringh się wysypuje
            asortymentDataGridView.CurrentRow.Cells["dpoz_dok_id"].Value = 0;
            // Normal mode numbers the row as index + 1 with quantity 1. In correction mode a row
            // at an index divisible by 3 starts a triple: for example, index 6 gets lp 3 and
            // quantity 0. Other rows keep lp unset and quantity 1.
            if (!_korekta)
            {
                asortymentDataGridView.CurrentRow.Cells["dpoz_lp"].Value = (iR + 1);
            }
            else
            {
                if ((iR % 3) == 0)
                {
                    d = 0;
                    iR = iR / 3;
                    asortymentDataGridView.CurrentRow.Cells["dpoz_lp"].Value = (iR + 1);
                }
            }
            asortymentDataGridView.CurrentRow.Cells["dpoz_pkwiu"].Value = "";
            asortymentDataGridView.CurrentRow.Cells["dpoz_ilosc"].Value = d;
            asortymentDataGridView.CurrentRow.Cells["dpoz_jedn"].Value = lblSztuk.Text;
            asortymentDataGridView.CurrentRow.Cells["dpoz_rabat"].Value = 0;
            // Zero values go through the same format-and-parse rounding as calculated values, so
            // every price cell holds a decimal of the usual scale.
            asortymentDataGridView.CurrentRow.Cells["dpoz_netto"].Value =
                decimal.Parse(0.ToString(strNetto));
            asortymentDataGridView.CurrentRow.Cells["dpoz_brutto"].Value =
                decimal.Parse(0.ToString("F2"));
            asortymentDataGridView.CurrentRow.Cells["dpoz_vat"].Value =
                Settings.Faktury.DefaultTax;
            asortymentDataGridView.CurrentRow.Cells["dpoz_wnetto"].Value =
                decimal.Parse(0.ToString(strNetto));
            tabAsort.Columns["dpoz_wvat"].ReadOnly = false;
            asortymentDataGridView.CurrentRow.Cells["dpoz_wvat"].Value =
                decimal.Parse(0.ToString("F2"));
            tabAsort.Columns["dpoz_wvat"].ReadOnly = true;//zmiana ze stringh się wysypuje
            asortymentDataGridView.CurrentRow.Cells["dpoz_wbrutto"].Value =
                decimal.Parse(0.ToString("F2"));
            
            // Commits the edit so that tabAsort.Rows.Count includes the new row before
            // KorektaBlokujKoloruj is given its index.
            bsAsort.EndEdit();
            Int32 lR;
            // Correction mode locks the first row, then appends the StrKorekta row (quantity 0)
            // and the StrPoKorekcie row (quantity 1), committing and locking each by its own
            // index. The new triple for the first item occupies rows 0, 1 and 2.
            if (_korekta)
            {
                lR = this.tabAsort.Rows.Count - 1;
                KorektaBlokujKoloruj(lR);
                
                DataRow row = tabAsort.NewRow();
               
                row["dpoz_id"] = 0;
                row["dpoz_dpoz_id"] = 0;
                row["dpoz_nazwa"] = StrKorekta.Text;
                row["dpoz_pkwiu"] = "";
                row["dpoz_ilosc"] = 0;
                row["dpoz_jedn"] = lblSztuk.Text;
                row["dpoz_rabat"] = 0;
                row["dpoz_vat"] = Settings.Faktury.DefaultTax;
                row["dpoz_netto"] = decimal.Parse(string.Format("{0:F2}", 0));
                row["dpoz_brutto"] = decimal.Parse(string.Format("{0:F2}", 0));
                row["dpoz_wnetto"] = decimal.Parse(string.Format("{0:F2}", 0));
                row["dpoz_wvat"] = decimal.Parse(string.Format("{0:F2}", 0));
                row["dpoz_wbrutto"] = decimal.Parse(string.Format("{0:F2}", 0));
                
                tabAsort.Rows.Add(row);                
                bsAsort.EndEdit();

                lR = this.tabAsort.Rows.Count - 1;
                KorektaBlokujKoloruj(lR);

                DataRow row2 = tabAsort.NewRow();
                
                row2["dpoz_id"] = 0;
                row2["dpoz_dpoz_id"] = 0;
                row2["dpoz_nazwa"] = StrPoKorekcie.Text;
                row2["dpoz_pkwiu"] = "";
                row2["dpoz_ilosc"] = 1;
                row2["dpoz_jedn"] = lblSztuk.Text;
                row2["dpoz_rabat"] = 0;
                row2["dpoz_vat"] = Settings.Faktury.DefaultTax;
                row2["dpoz_netto"] = decimal.Parse(string.Format("{0:F2}",0));
                row2["dpoz_brutto"] = decimal.Parse(string.Format("{0:F2}", 0));
                row2["dpoz_wnetto"] = decimal.Parse(string.Format("{0:F2}", 0));
                row2["dpoz_wvat"] = decimal.Parse(string.Format("{0:F2}", 0));
                row2["dpoz_wbrutto"] = decimal.Parse(string.Format("{0:F2}", 0));
                
                tabAsort.Rows.Add(row2);             
                bsAsort.EndEdit();

                lR = this.tabAsort.Rows.Count - 1;
                KorektaBlokujKoloruj(lR);         
            }
            asortymentDataGridView.Refresh();
            _edit = false;
        }
        TextBox tb;
        /// <summary>
        /// Filters keys in the cell editor by the column saved in colCurrentChanged; setting
        /// e.Handled to true drops the key. _edit is forced true during the call and then restored
        /// to its previous value.
        /// </summary>
        private void asortymentDataGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool blOk = _edit;
            _edit = true;
            // Keys sent to the grid itself are dropped, and so are keys typed on the new-row line
            // outside the name column, so a new row can only be started by typing a name.
            if (!(sender is TextBox) || ((rowCurrentChanged >= bsAsort.Count) && colCurrentChanged != (Int32)AsortymentList2.Kolumna.dpoz_nazwa))
            {
                e.Handled = true;
                _edit = blOk;
                return;
            }
            // Any key that reaches the column switch marks the item list as changed, even if the
            // switch then drops it.
            _zmiana = true;
            switch (colCurrentChanged)
            {
                case (Int32)AsortymentList2.Kolumna.dpoz_id:
                    e.Handled = true;
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_dok_id:
                    e.Handled = true;
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_asort_id:
                    e.Handled = true;
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_nazwa:
                    e.Handled = false;
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_pkwiu:
                    e.Handled = false;
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_ilosc:
                    Helper.NumericTextBox_KeyPress((TextBox)sender, e, 9, 2);
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_jedn:
                    e.Handled = false;
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_netto:       
                    // The same setting selects the matching TextChanged check for this column, so
                    // the two branches must stay paired.
                    if (Settings.Faktury.ObliczanieCenyBrutto)
                    {
                        Helper.NumericTextBox_KeyPress((TextBox)sender, e, 11, 4);
                    }
                    else
                    {
                        Helper.Money4TextBox_KeyPress(sender, e);
                    }
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_brutto:
                    Helper.Money2TextBox_KeyPress(sender, e);
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_rabat:
                    // Only digits and backspace, so discount and VAT are whole
                    // percentages.
                    e.Handled = !char.IsDigit(e.KeyChar) && !(e.KeyChar == (char)Keys.Back);                
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_vat:
                    e.Handled = !char.IsDigit(e.KeyChar) && !(e.KeyChar == (char)Keys.Back);
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_wnetto:
                    Helper.Money4TextBox_KeyPress(sender, e);
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_wvat:
                    e.Handled = true;
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_wbrutto:
                    Helper.Money2TextBox_KeyPress(sender, e);
                    break;
            }
            _edit = blOk;
        }
        /// <summary>
        /// Runs on every change of the editor text. It checks the text per column, starts the
        /// product lookup for names, and recalculates the row live for numeric columns. It returns
        /// at once while _edit is true, which stops recursion when it writes Text back below.
        /// </summary>
        private void asortymentDataGridView_TextChanged (object sender, System.EventArgs e)
        {
            if (_edit)
                return;
            _edit = true;
            rowCurrentChanged = asortymentDataGridView.CurrentCell.RowIndex;
            colCurrentChanged = asortymentDataGridView.CurrentCell.ColumnIndex;
            if (!(sender is TextBox))
            {
                _edit = false;
                return;
            }           

            switch (colCurrentChanged)
            {
                case (Int32)AsortymentList2.Kolumna.dpoz_id:
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_dok_id:
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_asort_id:
                    break;
                // Two or more characters in a name cell open the lookup popup through SzukajA.
                case (Int32)AsortymentList2.Kolumna.dpoz_nazwa:
                    //Kontrola długości
                    Helper.StringTextBox_TextChanged((TextBox)sender, 255);
                    SzukajA((TextBox)sender);
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_pkwiu:
                    Helper.StringTextBox_TextChanged((TextBox)sender, 20);
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_ilosc:
                    Helper.NumericTextBox_TextChanged((TextBox)sender, 9, 2);
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_jedn:
                    //Kontrola długości
                    Helper.StringTextBox_TextChanged((TextBox)sender, 5);
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_netto:                    
                    if (Settings.Faktury.ObliczanieCenyBrutto)
                    {
                        Helper.NumericTextBox_TextChanged((TextBox)sender, 11, 4);
                    }
                    else
                    {
                        Helper.Money4TextBox_TextChanged(sender);
                    }
                    break;      
                case (Int32)AsortymentList2.Kolumna.dpoz_brutto:                    
                    Helper.Money2TextBox_TextChanged(sender);
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_rabat:
                    Helper.IntTextBox_TextChanged((TextBox)sender, 2, 0);
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_wnetto:
                    Helper.Money4TextBox_TextChanged(sender);
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_vat:
                    Helper.IntTextBox_TextChanged((TextBox)sender, 2, 0);
                    break;                
                case (Int32)AsortymentList2.Kolumna.dpoz_wvat:
                    Helper.Money2TextBox_TextChanged(sender);
                    break;
                case (Int32)AsortymentList2.Kolumna.dpoz_wbrutto:
                    Helper.Money2TextBox_TextChanged(sender);
                    break;
                default:                
                    break;
            }

            // Only these numeric columns change prices. Each change writes the parsed text into
            // the row, so decimal.Parse in PrzeliczWiersz throws on text that is not a number.
            if(colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_ilosc||
                colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_brutto ||
                colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_netto ||
                colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_rabat ||
                colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_wnetto||
                colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_vat ||
                colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_wbrutto)
            {
                // The gross total is zeroed while a row is mid-edit; PrzeliczSume sets it again
                // when the editor is left.
                _SumaBrutto = 0;
                String str = ((TextBox)sender).Text;
                // Text and selection are saved because PrzeliczWiersz writes to the bound row and
                // refreshes the grid. They are restored so the user keeps typing where they were.
                Int32 i = ((TextBox)sender).SelectionStart;
                Int32 j = ((TextBox)sender).SelectionLength;
                PrzeliczWiersz((TextBox)sender);
                ((TextBox)sender).Text = str;
                ((TextBox)sender).SelectionStart = i;
                ((TextBox)sender).SelectionLength = j;
            }
                // Totals show placeholders after any text change until Leave runs PrzeliczSume.
                lblSumaNetto.Text = "-,--";
                lblSumaBrutto.Text = "-,--";
            
            _edit = false;
        }
        /// <summary>
        /// Runs when the cell editor loses focus. If the edited cell was a line gross on an
        /// existing row, line values are rebuilt from the now rounded unit price; totals are
        /// recalculated in every case. It ends with _edit true, which blocks handlers until
        /// CellEndEdit clears it.
        /// </summary>
        private void asortymentDataGridView_Leave (object sender, System.EventArgs e)
        {
            DataRowView row = ((DataRowView)bsAsort.Current);
            cmsSzukajA.Hide();
            // Example with net leading: a typed line gross of 10.01 for quantity 3 at VAT 23 gave
            // a unit net of 2.71. Here 2.71 × 3 = 8.13 and 8.13 × 1.23 rounds to 10.00, so the
            // stored line gross becomes 10.00.
            if (colCurrentChanged == (Int32) AsortymentList2.Kolumna.dpoz_wbrutto && rowCurrentChanged < bsAsort.Count)
            {
                _edit = true;
                decimal dIlosc = (decimal)row["dpoz_ilosc"];
                decimal dRabat = 1 - Convert.ToDecimal(row["dpoz_rabat"]) / 100;
                decimal dNetto = (decimal)row["dpoz_netto"];
                decimal dBrutto = (decimal)row["dpoz_brutto"];
                decimal dVat = 1 + Convert.ToDecimal(row["dpoz_vat"]) / 100;
                decimal dWNetto = OblwNetto(dNetto, dIlosc, dRabat);
                decimal dWBrutto = OblwBrutto(dWNetto, dVat);
                decimal dWVat = OblwVat(dWBrutto, dWNetto);
                // With gross leading, the same row (gross 12.30, quantity 3, no discount, VAT 23)
                // gives line gross 36.90, line net 36.90 / 1.23 = 30.00 and VAT 6.90.
                if (!WiodaceNetto)
                {
                dWBrutto = OblwBrutto(dBrutto, dIlosc, dRabat);
                dWNetto = OblwNetto(dWBrutto, dVat);
                dWVat = OblwVat(dWBrutto, dWNetto);
                }
                
                row["dpoz_wnetto"] = dWNetto;
                tabAsort.Columns["dpoz_wvat"].ReadOnly = false;
                row["dpoz_wvat"] = dWVat;
                tabAsort.Columns["dpoz_wvat"].ReadOnly = true;
                row["dpoz_wbrutto"] = dWBrutto;
                bsAsort.EndEdit();
                asortymentDataGridView.Refresh();
                _edit = false;
                _zmiana = true;
            }
            PrzeliczSume();
            _edit = true;
        }

        /// <summary>
        /// Ends an edit session: handlers become active again, and the editor's handlers are
        /// removed. Removal with a new delegate works because delegates compare by target and
        /// method.
        /// </summary>
        private void asortymentDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            _edit = false;
            if (tb != null)
            {
                tb.KeyPress -= new KeyPressEventHandler(asortymentDataGridView_KeyPress);
                tb.TextChanged -= new EventHandler(asortymentDataGridView_TextChanged);
                tb.Leave -= new EventHandler(asortymentDataGridView_Leave);
            }
        }
        /// <summary>
        /// Acts only when the current cell is on bsAsort's current row. It then deletes that row,
        /// renumbers lp and recalculates totals.
        /// </summary>
        private void llUsun_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (bsAsort.Current != null && asortymentDataGridView.CurrentCell.RowIndex == bsAsort.Position)
            {
                _zmiana = true;
                DataRowView row = (DataRowView)bsAsort.Current;
                // An empty id or an id of 0 marks a row never saved, so only other ids are
                // recorded for deletion.
                if (row["dpoz_id"].ToString() != "")
                {
                    Int64 l = Convert.ToInt64(row["dpoz_id"]);
                    if (l != 0) _usunieteID.Add(l);
                }
                bsAsort.RemoveCurrent();
                bsAsort.EndEdit();
                tabAsort.Columns["dpoz_lp"].ReadOnly = false;
                Int32 i = bsAsort.Position;
                if (bsAsort.Count > 0)
                {
                    for (Int32 j = bsAsort.Position; j < bsAsort.Count; j++)
                    {
                        ((DataRowView)bsAsort.Current)["dpoz_lp"] = j + 1;
                        bsAsort.MoveNext();
                    }
                }
                bsAsort.Position = i;
                tabAsort.Columns["dpoz_lp"].ReadOnly = true;
                // Resets the remembered column to dpoz_id, so a later Leave does not treat the old
                // column as just edited.
                colCurrentChanged = 0;
            }
            PrzeliczSume();
        }
        /// <summary>
        /// Flips the sign of the current row's unit prices and line values and leaves quantity as
        /// it is. For example, 10.00 / 12.30 / 30.00 / 6.90 / 36.90 become their negatives. Totals
        /// are then recalculated.
        /// </summary>
        private void llMinus_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (bsAsort.Current != null && asortymentDataGridView.CurrentCell.RowIndex == bsAsort.Position)
            {
                _zmiana = true;
                DataRowView row = (DataRowView)bsAsort.Current;
                row["dpoz_netto"] = Convert.ToDecimal(row["dpoz_netto"]) * -1;
                row["dpoz_brutto"] = Convert.ToDecimal(row["dpoz_brutto"]) * -1;
                row["dpoz_wnetto"] = Convert.ToDecimal(row["dpoz_wnetto"]) * -1;
                tabAsort.Columns["dpoz_wvat"].ReadOnly = false;
                row["dpoz_wvat"] = Convert.ToDecimal(row["dpoz_wvat"]) * -1;
                tabAsort.Columns["dpoz_wvat"].ReadOnly = true;
                row["dpoz_wbrutto"] = Convert.ToDecimal(row["dpoz_wbrutto"]) * -1;
                bsAsort.EndEdit();
                asortymentDataGridView.Refresh();
            }
            PrzeliczSume();
        }
        /// <summary>
        /// Escapes text for a DataTable LIKE expression: wildcards and brackets are wrapped in
        /// brackets and quotes are doubled. For example, 50% [A] becomes 50[%] [[]A[]].
        /// </summary>
        private static string EscapeLike(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Lists products whose name contains the editor text. It needs at least two characters and
        /// shows at most 200 pixels of items. It returns false only when Select throws, for example
        /// on an expression it cannot parse.
        /// </summary>
        private Boolean SzukajA(TextBox tb)
        {
            _edit = true;
            m_asortNazwa = "";
            cmsSzukajA.Visible = false;
            // m_asortNazwa is cleared first and set only when matches were shown, so a click on
            // the popup is ignored after a search that found nothing.
            if (tb.Text.Length > 1)
            {
                cmsSzukajA.Items.Clear();
                cmsSzukajA.Show(tb, 0, 20);
                cmsSzukajA.Hide();
                Helper.ZwolnijKlawiature(cmsSzukajA);
                cmsSzukajA.AutoSize = true;
                String expr = String.Format("Nazwa LIKE '%{0}%'", EscapeLike(tb.Text));
                try
                {
                    DataRow[] foundRows;
                    foundRows = asortymentTab.Select(expr, "Nazwa");
                    if (foundRows.Length > 0)
                    {                    
                        foreach (DataRow row in foundRows)
                        {
                            cmsSzukajA.Items.Add(row["Nazwa"].ToString());
                        }
                        // AutoSize is turned off so that the capped height is kept when the popup
                        // is shown.
                        cmsSzukajA.AutoClose = false;
                        cmsSzukajA.AutoSize = false;
                        if (cmsSzukajA.Height > 200)
                            cmsSzukajA.Height = 200;
                        cmsSzukajA.Show(tb, 0, 20);
                        cmsSzukajA.AutoClose = true;
                        Helper.ZwolnijKlawiature(cmsSzukajA);
                        m_asortNazwa = tb.Text;
                    }
                }
                catch (Exception)
                {
                    _edit = false;
                    return false;
                }
            }
            _edit = false;
            return true;
        }
        String m_asortNazwa = "";
        /// <summary>
        /// Copies the chosen product into the current row. Identity goes to the current row p and
        /// prices to row2, which is p itself normally and p+1 in correction mode. In correction
        /// mode row3 ends up as p again and row4 as p+2, the third row of the triple.
        /// </summary>
        private void cmsSzukajA_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Under Mono the cell editor stays open under the list; it is closed first, so that
            // its text does not overwrite the chosen name afterwards.
            asortymentDataGridView.EndEdit();
            _edit = true;
            // m_asortNazwa holds the text of the last successful search; rerunning that same
            // search makes the clicked item index equal an index into foundRows.
            if (m_asortNazwa != "")
            {
                DataRowView row = ((DataRowView)bsAsort.Current);
                DataRowView row2 = ((DataRowView)bsAsort.Current);
                if (_korekta)
                {
                    bsAsort.MoveNext();
                    row2 = ((DataRowView)bsAsort.Current);
                }
                // Trace in correction mode from position p: MoveNext gives p+1 (row2),
                // MovePrevious gives p (row3), and two MoveNext give p+2 (row4). In normal mode
                // row3 and row4 are the neighbouring rows and are not written.
                bsAsort.MovePrevious();
                DataRowView row3 = ((DataRowView)bsAsort.Current);
                bsAsort.MoveNext();
                bsAsort.MoveNext();
                DataRowView row4 = ((DataRowView)bsAsort.Current);
                ToolStripItem tsi = (ToolStripItem)e.ClickedItem;
                String expr = String.Format("Nazwa LIKE '%{0}%'", EscapeLike(m_asortNazwa));
                DataRow[] foundRows = asortymentTab.Select(expr, "Nazwa");
                Int32 position = cmsSzukajA.Items.IndexOf(tsi);
                if (position > -1)
                {
                    // The casts below require AsortymentID to be an int column and Netto a decimal
                    // column in the product table.
                    asortymentBindingSource.CancelEdit();
                    asortymentBindingSource.Position = asortymentBindingSource.Find("AsortymentID", ((Int32)foundRows[position]["AsortymentID"]));
                    tabAsort.Columns["dpoz_asort_id"].ReadOnly = false;
                    row["dpoz_asort_id"] = (Int32)foundRows[position]["AsortymentID"];
                    tabAsort.Columns["dpoz_asort_id"].ReadOnly = true;
                    row["dpoz_nazwa"] = foundRows[position]["Nazwa"].ToString();
                    row2["dpoz_pkwiu"] = foundRows[position]["PKWiU"].ToString();
                    row2["dpoz_ilosc"] = 1;
                    row2["dpoz_jedn"] = foundRows[position]["Jednostka"].ToString();

                    decimal netto = (decimal)foundRows[position]["Netto"];
                    decimal vat = 1 + Convert.ToDecimal(foundRows[position]["VAT"]) / 100;
                    // Example: Netto 10.00 and VAT 23 give gross 12.30. A quantity of 1 then gives
                    // line net 10.00, line VAT 2.30 and line gross 12.30.
                    decimal brutto = decimal.Parse((netto * vat).ToString("F2"));

                    row2["dpoz_netto"] = decimal.Parse(netto.ToString(strNetto));
                    row2["dpoz_brutto"] = decimal.Parse(brutto.ToString(strNetto));
                    row2["dpoz_rabat"] = 0;
                    row2["dpoz_wnetto"] = decimal.Parse(netto.ToString(strNetto));
                    row2["dpoz_vat"] = foundRows[position]["VAT"].ToString();
                    tabAsort.Columns["dpoz_wvat"].ReadOnly = false;
                    row2["dpoz_wvat"] = decimal.Parse(string.Format("{0:F2}", netto * vat)) - netto;
                    tabAsort.Columns["dpoz_wvat"].ReadOnly = true;
                    row2["dpoz_wbrutto"] = decimal.Parse(string.Format("{0:F2}", netto * vat));

                    // The third row of the triple gets the same product prices. The first row gets
                    // code, unit and rate, but keeps its own prices.
                    if (_korekta)
                    {
                        row3["dpoz_pkwiu"] = row4["dpoz_pkwiu"] = foundRows[position]["PKWiU"].ToString();
                        row4["dpoz_ilosc"] = 1;
                        row3["dpoz_jedn"] = row4["dpoz_jedn"] = foundRows[position]["Jednostka"].ToString();

                        row4["dpoz_netto"] = decimal.Parse(netto.ToString(strNetto));
                        row4["dpoz_brutto"] = decimal.Parse(brutto.ToString(strNetto));
                        row4["dpoz_rabat"] = 0;
                        row4["dpoz_wnetto"] = decimal.Parse(netto.ToString(strNetto));
                        row3["dpoz_vat"] = row4["dpoz_vat"] = foundRows[position]["VAT"].ToString();
                        tabAsort.Columns["dpoz_wvat"].ReadOnly = false;
                        row4["dpoz_wvat"] = decimal.Parse(string.Format("{0:F2}", netto * vat)) - netto;
                        tabAsort.Columns["dpoz_wvat"].ReadOnly = true;
                        row4["dpoz_wbrutto"] = decimal.Parse(string.Format("{0:F2}", netto * vat));        
                    }

                }
                PrzeliczSume();
            }
            _edit = false;
        }

        //Dodatkowe   

        private void PrzeliczWiersz(TextBox textBox)
        {
            // Recalculates the current row after the cell at colCurrentChanged changed, writing
            // the other price cells and never the one being edited. colCurrentChanged is used as a
            // table column ordinal, so it must match Kolumna. With a null box, the stored values
            // are only recomputed.
            DataRowView row = (DataRowView)bsAsort.Current;


            if (textBox != null)
                row[colCurrentChanged] = decimal.Parse(textBox.Text);

            // The direct casts require decimal values in these columns; DBNull in any of them
            // throws InvalidCastException.
            decimal dIlosc = (decimal)row["dpoz_ilosc"];
            decimal dRabat = 1 - Convert.ToDecimal(row["dpoz_rabat"]) / 100;

            decimal dNetto = (decimal)row["dpoz_netto"];
            decimal dBrutto = (decimal)row["dpoz_brutto"];

            decimal dWNetto = (decimal)row["dpoz_wnetto"];

            decimal dVat = 1 + Convert.ToDecimal(row["dpoz_vat"]) / 100;
            decimal dWVat = (decimal)row["dpoz_wvat"];
            decimal dWBrutto = (decimal)row["dpoz_wbrutto"];

            // Case 1: a unit-level field changed. The non-leading unit price and all line values
            // are derived from the leading unit price, quantity, discount factor and VAT factor.
            if (colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_ilosc ||
                colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_vat ||
                colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_netto ||
                colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_brutto ||
                colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_rabat)
            {
                // Example with net leading: gross typed as 12.30 at VAT 23 gives net 10.00.
                // Quantity 3 with 10 discount (factor 0.9) gives line net 27.00, line gross 33.21
                // and VAT 6.21.
                if (WiodaceNetto)
                {
                    if (colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_brutto)
                        dNetto = OblwNetto(dBrutto, dVat);

                    dBrutto = OblwBrutto(dNetto, dVat);
                    dWNetto = OblwNetto(dNetto, dIlosc, dRabat);
                    dWBrutto = OblwBrutto(dWNetto, dVat);
                    dWVat = OblwVat(dWBrutto, dWNetto);
                }
                else
                {
                    // Example with gross leading: gross 12.30, quantity 3 and factor 0.9 give line
                    // gross 33.21, line net 33.21 / 1.23 = 27.00 and VAT 6.21.
                    if (colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_netto)
                        dBrutto = OblwBrutto(dNetto, dVat);

                    dNetto= OblwNetto(dBrutto, dVat);
                    dWBrutto = OblwBrutto(dBrutto, dIlosc, dRabat);
                    dWNetto = OblwNetto(dWBrutto, dVat);
                    dWVat = OblwVat(dWBrutto, dWNetto);
                }

                // The cell being typed into is not written back, so its text is not replaced by
                // its rounded value mid-typing.
                if (colCurrentChanged != (Int32)AsortymentList2.Kolumna.dpoz_brutto)
                    row["dpoz_brutto"] = dBrutto; 
                if (colCurrentChanged != (Int32)AsortymentList2.Kolumna.dpoz_netto)
                    row["dpoz_netto"] = dNetto;
                row["dpoz_wnetto"] = dWNetto;
                tabAsort.Columns["dpoz_wvat"].ReadOnly = false;
                row["dpoz_wvat"] = dWVat;
                tabAsort.Columns["dpoz_wvat"].ReadOnly = true;
                row["dpoz_wbrutto"] = dWBrutto;
            }
            // Case 2: line net typed. Example with net leading: 27.00 / 3 / 0.9 gives unit net
            // 10.00, and the remaining values follow from that as in case 1. Line net itself is
            // not written back.
            if (colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_wnetto)
            {
                if (WiodaceNetto)
                {
                    dNetto = OblNetto(dWNetto, dIlosc, dRabat);
                    dBrutto = OblwBrutto(dNetto, dVat);
                    dWNetto = OblwNetto(dNetto, dIlosc, dRabat);
                    dWBrutto = OblwBrutto(dWNetto, dVat);
                    dWVat = OblwVat(dWBrutto, dWNetto);
                }
                else
                {
                    dBrutto = OblBrutto(dWNetto, dIlosc, dRabat, dVat);
                    dNetto = OblwNetto(dBrutto, dVat);
                    dWBrutto = OblwBrutto(dBrutto, dIlosc, dRabat);
                    dWNetto = OblwNetto(dWBrutto, dVat);
                    dWVat = OblwVat(dWBrutto, dWNetto);
                }
                row["dpoz_netto"] = dNetto;
                row["dpoz_brutto"] = dBrutto;
                tabAsort.Columns["dpoz_wvat"].ReadOnly = false;
                row["dpoz_wvat"] = dWVat;
                tabAsort.Columns["dpoz_wvat"].ReadOnly = true;
                row["dpoz_wbrutto"] = decimal.Parse(string.Format("{0:F2}", dWBrutto));
            }
            else if (colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_wbrutto)
            {
                // Case 3: line gross typed. Example with net leading: 33.21 / 3 / 0.9 / 1.23 gives
                // unit net 10.00. Line gross itself is not written back here; Leave rebuilds it.
                if (WiodaceNetto)
                {
                    dNetto = OblNetto(dWBrutto, dIlosc, dRabat, dVat);
                    dBrutto = OblwBrutto(dNetto, dVat);
                    dWNetto = OblwNetto(dNetto, dIlosc, dRabat);
                    dWBrutto = OblwBrutto(dWNetto, dVat);
                    dWVat = OblwVat(dWBrutto, dWNetto);
                }
                else
                {
                    dBrutto = OblBrutto(dWBrutto, dIlosc, dRabat);
                    dNetto = OblwNetto(dBrutto, dVat);
                    dWBrutto = OblwBrutto(dBrutto, dIlosc, dRabat);
                    dWNetto = OblwNetto(dWBrutto, dVat);
                    dWVat = OblwVat(dWBrutto, dWNetto);
                }
                row["dpoz_netto"] = dNetto;
                row["dpoz_brutto"] = dBrutto;
                row["dpoz_wnetto"] = dWNetto;
                tabAsort.Columns["dpoz_wvat"].ReadOnly = false;
                row["dpoz_wvat"] = dWVat;
                tabAsort.Columns["dpoz_wvat"].ReadOnly = true;

            }

            // In correction mode the edited row is taken as the third of a triple, and the middle
            // row is rewritten as the difference.
            if (_korekta) { RoznicaCen(dIlosc,dNetto,dBrutto,dWNetto,dWVat,dWBrutto); }

            asortymentDataGridView.Refresh();
        }
        /// <summary>
        /// Adds up SumaVat's rows per rate into the totals labels and fields, then raises
        /// PrzeliczonoBrutto. Normal mode sums all rows. Correction mode reads the rows in threes
        /// and shows the sums of the middle rows.
        /// </summary>
        public void PrzeliczSume()
        {
            DataTable datatab = SumaVat();
            decimal netto = 0;
            decimal brutto = 0;
            decimal vat = 0;
            decimal netto2 = 0;
            decimal brutto2 = 0;
            decimal vat2 = 0;
            decimal netto3 = 0;
            decimal brutto3 = 0;
            decimal vat3 = 0;
            for (Int32 i = 0; i < datatab.Rows.Count; i++)
            {
                // The loop index advances twice more inside this branch, so the summary row count
                // must be a multiple of 3; SumaVat always appends summary rows three at a time in
                // this mode.
                if (_korekta)
                {
                    netto += Convert.ToDecimal(datatab.Rows[i]["WartoscNetto2"]);
                    brutto += Convert.ToDecimal(datatab.Rows[i]["WartoscBrutto2"]);
                    vat += Convert.ToDecimal(datatab.Rows[i]["WartoscVat2"]);
                    i++;
                    netto2 += Convert.ToDecimal(datatab.Rows[i]["WartoscNetto2"]);
                    brutto2 += Convert.ToDecimal(datatab.Rows[i]["WartoscBrutto2"]);
                    vat2 += Convert.ToDecimal(datatab.Rows[i]["WartoscVat2"]);
                    i++;
                    netto3 += Convert.ToDecimal(datatab.Rows[i]["WartoscNetto2"]);
                    brutto3 += Convert.ToDecimal(datatab.Rows[i]["WartoscBrutto2"]);
                    vat3 += Convert.ToDecimal(datatab.Rows[i]["WartoscVat2"]);
                }
                else
                {
                    netto += Convert.ToDecimal(datatab.Rows[i]["WartoscNetto2"]);
                    brutto += Convert.ToDecimal(datatab.Rows[i]["WartoscBrutto2"]);
                    vat += Convert.ToDecimal(datatab.Rows[i]["WartoscVat2"]);          
                }
            }
            if (!_korekta)
            {
                lblSumaNetto.Text = netto.ToString("F2");
                _SumaNetto = netto;
                lblSumaBrutto.Text = brutto.ToString("F2");
                _SumaBrutto = brutto;
            }
            else
            {
                lblSumaNetto.Text = netto2.ToString("F2");
                _SumaNetto = netto2;
                lblSumaBrutto.Text = brutto2.ToString("F2");
                _SumaBrutto = brutto2;
            }
            // Subscribers run before the check below, so they see the new totals even when the
            // message box appears.
            OnPrzeliczonoBrutto();
            // Compares summed VAT with summed gross minus summed net; in correction mode these are
            // the first rows of each triple. Example: 6.90 = 36.90 − 30.00 passes.
            if (vat != (brutto) - Convert.ToDecimal(netto.ToString("F2")))
                MessageBox.Show("Error in invoice calculations."
                                    + "\r\n" + "Błąd w obliczeniach faktury");
        }

        /// <summary>
        /// Builds a new table of totals per VAT rate from the item rows that are not deleted. It
        /// then rounds each total from its summed net, or from its summed gross when gross leads,
        /// and recomputes its VAT.
        /// </summary>
        private DataTable SumaVat()
        {
            DataTable SumVat = new DataTable("Suma");
            BindingSource bsSuma = new BindingSource();
            DataColumn col = new DataColumn("VAT2", typeof(Byte));
            SumVat.Columns.Add(col);
            col = new DataColumn("Stawka2", typeof(string));
            SumVat.Columns.Add(col);
            col = new DataColumn("WartoscNetto2", typeof(decimal));
            SumVat.Columns.Add(col);
            col = new DataColumn("WartoscVat2", typeof(decimal));
            SumVat.Columns.Add(col);
            col = new DataColumn("WartoscBrutto2", typeof(decimal));
            SumVat.Columns.Add(col);
            bsSuma.DataSource = SumVat;
            Byte VATb = 0;
            decimal WartoscNetto = 0;
            decimal Wartosc = 0;
            decimal WartoscNetto2 = 0;
            decimal Wartosc2 = 0;
            decimal WartoscNetto3 = 0;
            decimal Wartosc3 = 0;
            for (Int32 i = 0; i < tabAsort.Rows.Count; i++)
            {
                // Convert.ToByte below throws for a rate that is negative or above 255, because
                // the VAT2 column is a Byte.
                if (tabAsort.Rows[i].RowState != DataRowState.Deleted)
                {
                    if (!_korekta)
                    {
                        WartoscNetto = (decimal)tabAsort.Rows[i][(Int32)AsortymentList2.Kolumna.dpoz_wnetto];
                        Wartosc = (decimal)tabAsort.Rows[i][(Int32)AsortymentList2.Kolumna.dpoz_wbrutto];
                        VATb = Convert.ToByte(tabAsort.Rows[i][(Int32)AsortymentList2.Kolumna.dpoz_vat]);
                        // Normal mode keeps one summary row per rate. The first line at a rate
                        // creates it, and later lines at that rate add their line net and gross
                        // into it.
                        Int32 find = bsSuma.Find("VAT2", VATb);
                        if (find == -1)
                        {
                            // Each new row is ended on itself: under Mono bsSuma.EndEdit ends the row at
                            // Position, which is not the new one, and the next AddNew drops it.
                            DataRowView rowN = (DataRowView)bsSuma.AddNew();
                            rowN["VAT2"] = VATb;
                            // Caption example: the StrPodstawowy text, then VAT (after Load), then
                            // 23%.
                            rowN["Stawka2"] = StrPodstawowy.Text + @" " + strVAT + @"  " + VATb + @"%";
                            rowN["WartoscNetto2"] = WartoscNetto;
                            rowN["WartoscBrutto2"] = Wartosc;
                            rowN.EndEdit();
                        }
                        else
                        {
                            bsSuma.Position = find;
                            DataRowView rowN = (DataRowView)bsSuma.Current;
                            rowN["WartoscNetto2"] = (decimal)rowN["WartoscNetto2"] + WartoscNetto;
                            rowN["WartoscBrutto2"] = (decimal)rowN["WartoscBrutto2"] + Wartosc;

                        }
                    }
                    else
                    {
                        // Correction mode reads a triple per pass, with the rate taken from its
                        // first row. Only that first row's state is checked for deletion.
                        VATb = Convert.ToByte(tabAsort.Rows[i][(Int32)AsortymentList2.Kolumna.dpoz_vat]);
                        WartoscNetto = (decimal)tabAsort.Rows[i]["dpoz_wnetto"];
                        Wartosc = (decimal)tabAsort.Rows[i]["dpoz_wbrutto"];
                        i++;
                        WartoscNetto2 = (decimal)tabAsort.Rows[i]["dpoz_wnetto"];
                        Wartosc2 = (decimal)tabAsort.Rows[i]["dpoz_wbrutto"];
                        i++;
                        WartoscNetto3 = (decimal)tabAsort.Rows[i]["dpoz_wnetto"];
                        Wartosc3 = (decimal)tabAsort.Rows[i]["dpoz_wbrutto"];
                        #region Wypełnienie DataTable
                        // The first triple at a rate appends three summary rows in order: first,
                        // correction and after. Later triples at that rate add into the rows at
                        // find, find+1 and find+2.
                        Int32 find = bsSuma.Find("VAT2", VATb);
                        if (find == -1)
                        {
                            DataRowView rowN = (DataRowView)bsSuma.AddNew();
                            rowN["VAT2"] = VATb;
                            rowN["Stawka2"] = StrPodstawowy.Text + @" " + strVAT + @"  " + VATb + @"%";
                            rowN["WartoscNetto2"] = WartoscNetto;
                            rowN["WartoscBrutto2"] = Wartosc;
                            rowN.EndEdit();

                            rowN = (DataRowView)bsSuma.AddNew();
                            rowN["VAT2"] = VATb;
                            rowN["Stawka2"] = StrKorekta.Text;
                            rowN["WartoscNetto2"] = WartoscNetto2;
                            rowN["WartoscBrutto2"] = Wartosc2;
                            rowN.EndEdit();

                            rowN = (DataRowView)bsSuma.AddNew();
                            rowN["VAT2"] = VATb;
                            rowN["Stawka2"] = StrPoKorekcie.Text;
                            rowN["WartoscNetto2"] = WartoscNetto3;
                            rowN["WartoscBrutto2"] = Wartosc3;
                            rowN.EndEdit();
                        }
                        else
                        {
                            bsSuma.Position = find;
                            DataRowView rowN = (DataRowView)bsSuma.Current;
                            rowN["WartoscNetto2"] = (decimal)rowN["WartoscNetto2"] + WartoscNetto;
                            rowN["WartoscBrutto2"] = (decimal)rowN["WartoscBrutto2"] + Wartosc;
                            bsSuma.Position = find + 1;
                            rowN = (DataRowView)bsSuma.Current;
                            rowN["WartoscNetto2"] = (decimal)rowN["WartoscNetto2"] + WartoscNetto2;
                            rowN["WartoscBrutto2"] = (decimal)rowN["WartoscBrutto2"] + Wartosc2;
                            bsSuma.Position = find + 2;
                            rowN = (DataRowView)bsSuma.Current;
                            rowN["WartoscNetto2"] = (decimal)rowN["WartoscNetto2"] + WartoscNetto3;
                            rowN["WartoscBrutto2"] = (decimal)rowN["WartoscBrutto2"] + Wartosc3;
                        }
                        #endregion
                    }
                }
            }

            decimal tmp2 = 0;
            decimal tmp3 = 0;
            decimal tmp4 = 0;
            //Dla korekty
            Int32 cKo = 0;
            DataRow rowK = SumVat.NewRow();
            DataRow rowK2 = SumVat.NewRow();
            // Totals are re-rounded from the summed values, so they can differ from the sum of
            // rounded line values. For example, two lines of net 0.07 at 23 give line gross 0.09
            // each (0.18 together), but 0.14 × 1.23 gives 0.17 here.
            foreach (DataRow row in SumVat.Rows)
            {
                decimal tmp = 1 + Convert.ToDecimal(row["VAT2"]) / 100;
                tmp2 = (decimal)row["WartoscNetto2"];
                tmp3 = OblwBrutto(tmp2,tmp);
                if (!WiodaceNetto)
                {
                    tmp3 = (decimal)row["WartoscBrutto2"];
                    tmp2 = OblwNetto(tmp3, tmp); 
                }
                tmp4 = OblwVat(tmp3, tmp2);
                
                    // Values are stored as F2 strings and converted back by the decimal columns,
                    // so each summary value has two decimals.
                    row["WartoscNetto2"] = tmp2.ToString("F2");
                    row["WartoscBrutto2"] = tmp3.ToString("F2");
                
                row["WartoscVat2"] = tmp4.ToString("F2");
                // For each rate triple, the middle summary row is overwritten with third minus
                // first, from the values just rounded. For example, first net 100.00 and third net
                // 80.00 give a middle of −20.00.
                if(_korekta)
                {
                 if ((cKo % 3) == 0)
                            {
                                rowK = row;
                            }
                            else if ((cKo % 3) == 1)
                            {
                                rowK2 = row;
                            }
                            else if ((cKo % 3) == 2)
                            {
                                
                                rowK2["WartoscNetto2"] = (Convert.ToDecimal(row["WartoscNetto2"]) - Convert.ToDecimal(rowK["WartoscNetto2"])).ToString("F2");
                                rowK2["WartoscBrutto2"] = (Convert.ToDecimal(row["WartoscBrutto2"]) - Convert.ToDecimal(rowK["WartoscBrutto2"])).ToString("F2");
                                rowK2["WartoscVat2"] = (Convert.ToDecimal(row["WartoscVat2"]) - Convert.ToDecimal(rowK["WartoscVat2"])).ToString("F2");
                            }                  
                    cKo++;
                }
            }
            return SumVat;
        }
        /// <summary>
        /// Unit net from line gross: divides by quantity, discount factor and VAT factor. Example:
        /// 33.21 / 3 / 0.9 / 1.23 = 10.00. A quantity of 0 or a discount of 100 (factor 0) throws
        /// DivideByZeroException, as in the other dividing helpers.
        /// </summary>
        private decimal OblNetto(decimal wBrutto, decimal ilosc, decimal rabat, decimal vat)
        {
            return decimal.Parse((wBrutto / ilosc / rabat / vat).ToString(strNetto));
        }
        /// <summary>
        /// Unit net from line net: 27.00 / 3 / 0.9 = 10.00, rounded with strNetto.
        /// </summary>
        private decimal OblNetto(decimal wNetto, decimal ilosc, decimal rabat)
        {
            return decimal.Parse((wNetto / ilosc / rabat).ToString(strNetto));
        }
        /// <summary>
        /// Net from gross by dividing by the VAT factor; used for unit and line values alike.
        /// Example: 12.30 / 1.23 = 10.00.
        /// </summary>
        private decimal OblwNetto(decimal wBrutto, decimal vat)
        {
            return decimal.Parse((wBrutto / vat).ToString(strNetto));
        }
        /// <summary>
        /// Line net from unit net: 10.00 × 3 × 0.9 = 27.00, rounded with strNetto.
        /// </summary>
        private decimal OblwNetto(decimal netto, decimal ilosc, decimal rabat)
        {
            return decimal.Parse((netto * ilosc * rabat).ToString(strNetto));
        }
        /// <summary>
        /// Unit gross from line net: 27.00 / 3 / 0.9 × 1.23 = 12.30, rounded to two places.
        /// </summary>
        private decimal OblBrutto(decimal wNetto, decimal ilosc, decimal rabat, decimal vat)
        {
            return decimal.Parse((wNetto/ilosc/rabat*vat).ToString("F2"));
        }
        /// <summary>
        /// Unit gross from line gross: 33.21 / 3 / 0.9 = 12.30.
        /// </summary>
        private decimal OblBrutto(decimal wBrutto, decimal ilosc, decimal rabat)
        {
            return decimal.Parse((wBrutto / ilosc / rabat).ToString("F2"));
        }
        /// <summary>
        /// Gross from net by the VAT factor; used for unit and line values alike. Example: 27.00 ×
        /// 1.23 = 33.21.
        /// </summary>
        private decimal OblwBrutto(decimal wNetto, decimal vat)
        {
            return decimal.Parse((wNetto*vat).ToString("F2"));
        }
        /// <summary>
        /// Line gross from unit gross: 12.30 × 3 × 0.9 = 33.21.
        /// </summary>
        private decimal OblwBrutto(decimal brutto, decimal ilosc, decimal rabat)
        {
            return decimal.Parse((brutto * ilosc * rabat).ToString("F2"));
        }
        /// <summary>
        /// VAT is gross minus net, with net first rounded to two places even if strNetto gives it
        /// more. Example: 33.21 − 27.00 = 6.21.
        /// </summary>
        private decimal OblwVat(decimal wBrutto, decimal wNetto)
        {
            return wBrutto - decimal.Parse(wNetto.ToString("F2"));
        }
        /// <summary>
        /// Set by PrzeliczSume, and zeroed by TextChanged while a numeric cell is being edited.
        /// </summary>
        public decimal SumaBrutto
        {
            get
            {
                return _SumaBrutto;
            }
        }
        /// <summary>
        /// Set only by PrzeliczSume.
        /// </summary>
        public decimal SumaNetto
        {
            get
            {
                return _SumaNetto;
            }
        }
        
        /// <summary>
        /// Ustawia wartość true, jeżeli dokonano jakichkolwiek zmian w asortymencie.
        /// </summary>
        public Boolean NastapilaZmiana
        {
            get
            {
                return _zmiana;
            }
        }
        /// <summary>
        /// The setter changes only the field that the calculation methods read; the grid and
        /// bsAsort stay bound to the table given to Start.
        /// </summary>
        public DataTable AsortymentDataTable
        {
            get
            {
                return tabAsort;
            }
            set
            {
                tabAsort = value;
            }
        }
        /// <summary>
        /// Dodaje nową pozycję asortymentu z pominięciem kontrorli Netto * Ilość i Brutto * Ilość.
        /// </summary>
        /// <param name="row"></param>
        public void DodajAsortyment(DataRow row)
        {
            // _edit is held true so RowsAdded ignores the insert, and the caller's value is
            // restored afterwards.
            Boolean blOk = _edit;
            _edit = true;
            // Taken before the add, so it is the new row's 1-based position.
            Int32 i = bsAsort.Count + 1;            
            asortymentDataGridView.AllowUserToAddRows = false;
            DataRow rv = tabAsort.NewRow();
            // Copies by ordinal, so row must have at least as many columns as tabAsort, in the
            // same order. The caller's row is not attached to this table.
            for (int j = 0; j < tabAsort.Columns.Count; j++)
            {
                rv[j] = row[j];
            }
            // In correction mode lp is kept as supplied; PoprawAsortyment passes DBNull for the
            // third row.
            if (!_korekta)
            {
                rv["dpoz_lp"] = i;
            }

            tabAsort.Rows.Add(rv);
            asortymentDataGridView.AllowUserToAddRows = true;
            _edit = blOk;

            // The new row is locked according to its index modulo 3.
            if (_korekta)
            {
                Int32 lR = bsAsort.Count - 1;
                KorektaBlokujKoloruj(lR);
            }
        }
        /// <summary>
        /// Dodaje nową pozycję asortymentu.
        /// </summary>
        /// <param name="dpoz_id"></param>
        /// <param name="asortymentID"></param>
        /// <param name="nazwa"></param>
        /// <param name="pkwiu"></param>
        /// <param name="ilosc"></param>
        /// <param name="jm"></param>
        /// <param name="rabatW"></param>
        /// <param name="vatW"></param>
        /// <param name="netto"></param>
        /// <param name="brutto"></param>
        public void DodajAsortyment(Int32 dpoz_id, Int32 asortymentID, string nazwa, string pkwiu, decimal ilosc, string jm, byte rabatW, double vatW,
            decimal netto, decimal brutto)
        {
            // rabatW and vatW are whole percentages turned into factors; for example, 10 and 23
            // become 0.9 and 1.23.
            decimal rabat = 1 - (decimal)rabatW / 100;
            decimal vat = 1 + (decimal)vatW / 100;
            

            // Only the leading unit price is trusted, and the other one is recomputed from it. For
            // example, with net leading, net 10.00 at 23 overrides any brutto passed in with
            // 12.30.
            if (WiodaceNetto)
            {
                brutto = OblwBrutto(netto, vat);
            }
            else
            {
                netto = OblwNetto(brutto, vat);
            }
            _edit = true;
            Int32 r = bsAsort.Count;
            tabAsort.Columns["dpoz_id"].ReadOnly = false;//zmiana ze stringh się wysypuje
            tabAsort.Columns["dpoz_asort_id"].ReadOnly = false;//zmiana ze stringh się wysypuje
            tabAsort.Columns["dpoz_lp"].ReadOnly = false;//zmiana ze stringh się wysypuje
            tabAsort.Columns["dpoz_wvat"].ReadOnly = false;//zmiana ze stringh się wysypuje
            // Under Mono the grid fails on BindingSource.AddNew beside its new-row line, so the row
            // goes straight into the table while that line is off (also in DodajAsortyment(DataRow)).
            asortymentDataGridView.AllowUserToAddRows = false;
            DataRow newD = tabAsort.NewRow();
            newD["dpoz_id"] = dpoz_id;
            // An asortymentID of 0 leaves the column at the table's default instead of storing 0.
            if (asortymentID != 0)            
                newD["dpoz_asort_id"] = asortymentID;            
            // Correction mode numbers only rows at indexes divisible by 3. With 6 rows already
            // present, the new row gets lp 3; the other two rows of a triple get no lp.
            if (!_korekta)
            {
                newD["dpoz_lp"] = ++r;
            }
            else
            {
                if (_korekta && ((r % 3) == 0))
                {
                    newD["dpoz_lp"] = Convert.ToByte(r / 3) + 1;
                }
            }
            newD["dpoz_nazwa"] = nazwa;
            newD["dpoz_pkwiu"] = pkwiu;
            newD["dpoz_ilosc"] = ilosc;
            newD["dpoz_jedn"] = jm;
            newD["dpoz_rabat"] = rabatW;
            newD["dpoz_vat"] = vatW;
            netto = decimal.Parse(netto.ToString(strNetto));
            brutto = decimal.Parse(brutto.ToString("F2"));
            decimal wNetto = OblwNetto(netto, ilosc, rabat);
            // Example with net leading: net 10.00, VAT 23, quantity 3, no discount gives gross
            // 12.30, value net 30.00, value gross 36.90 and VAT 6.90. Value gross comes from the
            // value net, as in PrzeliczWiersz, not from the rounded unit gross.
            decimal wBrutto = OblwBrutto(wNetto, vat);
            // Example with gross leading: gross 12.30, quantity 3 and no discount give line gross
            // 36.90, line net 30.00 and VAT 6.90.
            if (!WiodaceNetto)
            {
                wBrutto = OblwBrutto(brutto,ilosc,rabat);
                wNetto = OblwNetto(wBrutto, vat);
            }
            decimal wVat = OblwVat(wBrutto, wNetto);
            newD["dpoz_dok_id"] = 0;
            newD["dpoz_netto"] = netto;
            newD["dpoz_brutto"] = brutto;
            newD["dpoz_wnetto"] = decimal.Parse(wNetto.ToString(strNetto));
            newD["dpoz_wvat"] = decimal.Parse(string.Format("{0:F2}", wVat));
            newD["dpoz_wbrutto"] = decimal.Parse(string.Format("{0:F2}", wBrutto));
            tabAsort.Rows.Add(newD);
            asortymentDataGridView.AllowUserToAddRows = true;
            tabAsort.Columns["dpoz_id"].ReadOnly = true;
            tabAsort.Columns["dpoz_asort_id"].ReadOnly = true;
            tabAsort.Columns["dpoz_lp"].ReadOnly = true;
            tabAsort.Columns["dpoz_wvat"].ReadOnly = true;
            asortymentDataGridView.Refresh();

            if (_korekta)
            {
                Int32 lR = bsAsort.Count - 1;
                KorektaBlokujKoloruj(lR);
            }

            

            _edit = false;
        }

        /// <summary>
        /// Adds a row from a line gross value. The unit net is worked back from it, and the rest
        /// follows from the leading price.
        /// </summary>
        public void DodajAsortyment(string nazwa, string PKWIU, decimal ilosc, string jednostka, byte rabatB, double vatB,
            decimal wBrutto)
        {
            _edit = true;
            // AddNew leaves the row pending until the EndEdit below, and _edit keeps RowsAdded
            // from filling it with defaults.
            DataRowView row = (DataRowView)bsAsort.AddNew();
            row["dpoz_id"] = 0;
            row["dpoz_dok_id"] = 0;
            row["dpoz_asort_id"] = 0;
            decimal rabat = 1 - (decimal)rabatB / 100;
            decimal vat = 1 + (decimal)vatB / 100;
            // Example with net leading: 36.90 / 3 / 1 / 1.23 gives net 10.00, then gross 12.30,
            // line net 30.00 and line gross 36.90.
            decimal netto = OblNetto(wBrutto, ilosc, rabat, vat);
            decimal brutto = OblwBrutto(netto, vat);
            decimal wNetto = OblwNetto(netto, ilosc, rabat);
            if (WiodaceNetto)
            {
                wBrutto = OblwBrutto(wNetto, vat);
            }
            else
            {
                brutto = OblBrutto(wBrutto, ilosc, rabat);
                 netto = OblwNetto(brutto, vat);
                 wBrutto = OblwBrutto(brutto, ilosc, rabat);
                 wNetto = OblwNetto(wBrutto, vat);
            }
                // lp comes from the grid's current row, so the grid must have a current row at
                // this point.
                row["dpoz_lp"] = asortymentDataGridView.CurrentRow.Index + 1;
            row["dpoz_nazwa"] = nazwa;
            row["dpoz_pkwiu"] = PKWIU;
            row["dpoz_ilosc"] = ilosc;
            row["dpoz_jedn"] = jednostka;
            row["dpoz_rabat"] = rabatB;
            row["dpoz_netto"] = netto;
            row["dpoz_brutto"] = brutto;
            row["dpoz_vat"] = vatB;
            row["dpoz_wnetto"] = wNetto;
            // Line VAT here is a plain difference and does not go through OblwVat.
            row["dpoz_wvat"] = wBrutto - wNetto;
            row["dpoz_wbrutto"] = wBrutto;
            bsAsort.EndEdit();
            asortymentDataGridView.Refresh();
            _edit = false;
        }

        /// <summary>
        /// Greys out and locks cells of row vR by its place in a triple; vR % 3 picks first, middle
        /// or third. i is a grid column index compared with Kolumna, so grid columns must follow
        /// that order.
        /// </summary>
        private void KorektaBlokujKoloruj(Int32 vR)
        {
            for (int i = 0; i < asortymentDataGridView.Columns.Count; i++)
            {
                Int32 c = (vR % 3);
                if (c == 0)
                {
                    // First row: every column is locked except the name, which stays editable
                    // while dpoz_id (column 0) is empty or 0, so a new item can still pick its
                    // product.
                    if ((asortymentDataGridView[0, vR].Value.ToString() != "" && asortymentDataGridView[0, vR].Value.ToString() != "0") || i != (Int32)AsortymentList2.Kolumna.dpoz_nazwa)
                    {
                        asortymentDataGridView[i, vR].Style.BackColor = Color.Gainsboro;
                        asortymentDataGridView[i, vR].ReadOnly = true;
                    }
                }
                else if (c == 1)
                {
                    // Middle row: fully locked, because it only holds differences written by the
                    // code.
                    asortymentDataGridView[i, vR].Style.BackColor = Color.Gainsboro;
                    asortymentDataGridView[i, vR].ReadOnly = true;
                }
                else if (c == 2 && i <= (Int32)AsortymentList2.Kolumna.dpoz_nazwa)
                {
                    asortymentDataGridView[i, vR].Style.BackColor = Color.Gainsboro;
                    asortymentDataGridView[i, vR].ReadOnly = true;
                }
                else if (c == 2 && i == (Int32)AsortymentList2.Kolumna.dpoz_vat)//Kolumna vat w 3 wierszu
                {
                    // Third row: the VAT cell is locked when the first row of its triple (vR − 2)
                    // has a non-zero id. For example, vR = 5 checks row 3.
                    string l3 = asortymentDataGridView[0, vR].Value.ToString();
                    string l2 = asortymentDataGridView[0, (vR - 2)].Value.ToString();
                    if (l2 != "" && l2 != "0")
                    {
                        asortymentDataGridView[i, vR].Style.BackColor = Color.Gainsboro;
                        asortymentDataGridView[i, vR].ReadOnly = true;
                    }
                }
            }
        }
        /// <summary>
        /// Builds a new summary table on every read.
        /// </summary>
        public DataTable SumaVatDataTable
        {
            get
            {
                return SumaVat();
            }
        }
        /// <summary>
        /// Returns the live list, so a caller's changes to it affect this control.
        /// </summary>
        public List<Int64> UsunieteID
        {
            get
            {
                return _usunieteID;
            }
        }

        #region PoprawAsortyment(DataRow rowA)
        /// <summary>
        /// Poprawia pozycję korekty albo dodaje nową pozycję z wierszami korekty.
        /// </summary>
        /// <param name="rowA"></param>
        public void PoprawAsortyment(DataRow rowA)
        {                        
            // The four read-only columns are unlocked for the whole method, because both paths
            // write them.
            _edit = true;
            Int32 r = bsAsort.Count;
            tabAsort.Columns["dpoz_id"].ReadOnly = false;
            tabAsort.Columns["dpoz_asort_id"].ReadOnly = false;
            tabAsort.Columns["dpoz_lp"].ReadOnly = false;
            tabAsort.Columns["dpoz_wvat"].ReadOnly = false;
            // With dpoz_dpoz_id set, the row whose dpoz_id matches and the next two are updated as
            // a triple. Otherwise a new triple is appended.
            if (rowA["dpoz_dpoz_id"].ToString() != "")
            {
                Int32 dpoz_dpoz_id = Convert.ToInt32(rowA["dpoz_dpoz_id"]);
                Int32 pos = bsAsort.Find("dpoz_id", dpoz_dpoz_id);
                bsAsort.Position = pos;
                DataRowView row1 = (DataRowView)bsAsort.Current;
                bsAsort.Position = pos + 1;
                DataRowView row2 = (DataRowView)bsAsort.Current;
                bsAsort.Position = pos + 2;
                DataRowView row3 = (DataRowView)bsAsort.Current;
                // rowA's values go to the third row, and the middle row receives third minus first
                // for each value.
                if (row1 != null && row2 != null && row3 != null)
                {
                    row3["dpoz_id"] = rowA["dpoz_id"];
                    row3["dpoz_dpoz_id"] = rowA["dpoz_dpoz_id"];

                    row3["dpoz_pkwiu"] = rowA["dpoz_pkwiu"];
                    row2["dpoz_pkwiu"] = rowA["dpoz_pkwiu"];
                    row3["dpoz_jedn"] = rowA["dpoz_jedn"];
                    row2["dpoz_jedn"] = rowA["dpoz_jedn"];

                    row3["dpoz_ilosc"] = rowA["dpoz_ilosc"];
                    // Example: first row quantity 5 and rowA quantity 3 give a middle quantity of
                    // −2.
                    row2["dpoz_ilosc"] = (decimal)row3["dpoz_ilosc"] - (decimal)row1["dpoz_ilosc"];

                    row3["dpoz_rabat"] = rowA["dpoz_rabat"];
                    row2["dpoz_rabat"] = rowA["dpoz_rabat"];

                    row3["dpoz_vat"] = rowA["dpoz_vat"];
                    row2["dpoz_vat"] = rowA["dpoz_vat"];

                    decimal ilosc = (decimal)rowA["dpoz_ilosc"];
                    decimal rabat = 1 - Convert.ToDecimal(rowA["dpoz_rabat"]) / 100;
                    decimal vat = 1 + Convert.ToDecimal(rowA["dpoz_vat"]) / 100;
                    decimal netto = Convert.ToDecimal(rowA["dpoz_netto"]);
                    // Example with net leading: rowA net 8.00 at VAT 23 and quantity 3 give gross
                    // 9.84, line net 24.00, line gross 29.52 and VAT 5.52. With a first row line
                    // net of 30.00, the middle row's line net becomes −6.00.
                    decimal brutto = decimal.Parse(string.Format("{0:F2}", netto * vat));
                    netto = decimal.Parse(netto.ToString(strNetto));
                    decimal NETTO = OblwNetto(netto, ilosc, rabat);
                    decimal BRUTTO = OblwBrutto(NETTO, vat);
                    if (!WiodaceNetto)
                    {
                    BRUTTO = OblwBrutto(brutto, ilosc, rabat);
                    NETTO = OblwNetto(BRUTTO, vat);
                    }
                    decimal VAT = OblwVat(BRUTTO, NETTO);
                    row3["dpoz_netto"] = netto;
                    row2["dpoz_netto"] = decimal.Parse(string.Format("{0:" + strNetto + "}", (decimal)row3["dpoz_netto"] - (decimal)row1["dpoz_netto"]));

                    row3["dpoz_brutto"] = brutto;
                    row2["dpoz_brutto"] = decimal.Parse(string.Format("{0:F2}", (decimal)row3["dpoz_brutto"] - (decimal)row1["dpoz_brutto"]));

                    row3["dpoz_wnetto"] = decimal.Parse(string.Format("{0:" + strNetto + "}", NETTO));
                    row2["dpoz_wnetto"] = decimal.Parse(string.Format("{0:" + strNetto + "}", (decimal)row3["dpoz_wnetto"] - (decimal)row1["dpoz_wnetto"]));

                    row3["dpoz_wvat"] = decimal.Parse(string.Format("{0:F2}", VAT));
                    row2["dpoz_wvat"] = decimal.Parse(string.Format("{0:F2}", (decimal)row3["dpoz_wvat"] - (decimal)row1["dpoz_wvat"]));

                    row3["dpoz_wbrutto"] = decimal.Parse(string.Format("{0:F2}", BRUTTO));
                    row2["dpoz_wbrutto"] = decimal.Parse(string.Format("{0:F2}", (decimal)row3["dpoz_wbrutto"] - (decimal)row1["dpoz_wbrutto"]));
                }
            }
            else
            {
                // A new triple: a first row with zero prices, a StrKorekta row carrying rowA's
                // prices, and rowA itself as the third row. rowA is renamed and its lp cleared, so
                // the caller's row is changed.
                Int32 iAsort = 0;
                if (rowA["dpoz_asort_id"].ToString() != "")
                {
                    iAsort = (Int32)rowA["dpoz_asort_id"];
                }
                DodajAsortyment(0, iAsort, rowA["dpoz_nazwa"].ToString(), rowA["dpoz_pkwiu"].ToString(), Convert.ToDecimal(rowA["dpoz_ilosc"]),
                    rowA["dpoz_jedn"].ToString(), Convert.ToByte(rowA["dpoz_rabat"]), Convert.ToDouble(rowA["dpoz_vat"]), 0, 0);
                DodajAsortyment(0, iAsort, StrKorekta.Text, rowA["dpoz_pkwiu"].ToString(), Convert.ToDecimal(rowA["dpoz_ilosc"]),
                    rowA["dpoz_jedn"].ToString(), Convert.ToByte(rowA["dpoz_rabat"]), Convert.ToDouble(rowA["dpoz_vat"]), (decimal)rowA["dpoz_netto"],(decimal)rowA["dpoz_brutto"]);
                rowA["dpoz_nazwa"] = StrPoKorekcie.Text;
                rowA["dpoz_lp"] = System.DBNull.Value;
                DodajAsortyment(rowA);
            }
            tabAsort.Columns["dpoz_id"].ReadOnly = true;
            tabAsort.Columns["dpoz_asort_id"].ReadOnly = true;
            tabAsort.Columns["dpoz_lp"].ReadOnly = true;
            tabAsort.Columns["dpoz_wvat"].ReadOnly = true;

            asortymentDataGridView.Refresh();

            _edit = false;
        }
        #endregion
        
        /// <summary>
        /// Rewrites the middle row of a triple when its third row (rowCurrentChanged) was edited,
        /// as third minus first, using the values PrzeliczWiersz just worked out. Table row indexes
        /// are used as grid indexes, so the table must hold no deleted rows.
        /// </summary>
        private void RoznicaCen(decimal ilosc, decimal netto, decimal brutto,
                                    decimal wartoscNetto, decimal wartoscVat, decimal wartoscBrutto)
        {
            // Example: first row line net 30.00 and edited third row line net 24.00 give a middle
            // line net of −6.00. Discount and rate are copied from the third row.
            tabAsort.Rows[rowCurrentChanged - 1]["dpoz_ilosc"] = ilosc - (decimal)tabAsort.Rows[rowCurrentChanged - 2]["dpoz_ilosc"];
            tabAsort.Rows[rowCurrentChanged - 1]["dpoz_rabat"] = tabAsort.Rows[rowCurrentChanged]["dpoz_rabat"];
            tabAsort.Rows[rowCurrentChanged - 1]["dpoz_netto"] = netto - (decimal)tabAsort.Rows[rowCurrentChanged - 2]["dpoz_netto"];
            tabAsort.Rows[rowCurrentChanged - 1]["dpoz_brutto"] = brutto - (decimal)tabAsort.Rows[rowCurrentChanged - 2]["dpoz_brutto"];
            tabAsort.Rows[rowCurrentChanged - 1]["dpoz_wnetto"] = wartoscNetto - (decimal)tabAsort.Rows[rowCurrentChanged - 2]["dpoz_wnetto"];
                                    tabAsort.Rows[rowCurrentChanged - 1]["dpoz_vat"] = tabAsort.Rows[rowCurrentChanged]["dpoz_vat"];
            tabAsort.Columns["dpoz_wvat"].ReadOnly = false;
            // Correction VAT value is after VAT value - before VAT value.
            tabAsort.Rows[rowCurrentChanged - 1]["dpoz_wvat"] = wartoscVat - (decimal)tabAsort.Rows[rowCurrentChanged - 2]["dpoz_wvat"];
            tabAsort.Columns["dpoz_wvat"].ReadOnly = true;            
            tabAsort.Rows[rowCurrentChanged - 1]["dpoz_wbrutto"] = wartoscBrutto - (decimal)tabAsort.Rows[rowCurrentChanged - 2]["dpoz_wbrutto"];
            // A rate change in the third row is also copied into the first row, so all three rows
            // carry the same rate.
            if (colCurrentChanged == (Int32)AsortymentList2.Kolumna.dpoz_vat)
            {
                tabAsort.Rows[rowCurrentChanged - 2]["dpoz_vat"] = tabAsort.Rows[rowCurrentChanged]["dpoz_vat"];
            }
        }

        #endregion        
    }
}
