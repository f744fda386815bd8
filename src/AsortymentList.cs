/*
 * Edits the line items of an invoice in a WinForms grid bound to an in-memory DataTable, with name
 * autocomplete from the active assortment catalogue and live net, VAT and gross arithmetic. Start
 * loads the catalogue and builds and binds the table. The grid's editing TextBox then feeds
 * KeyPress, TextChanged and Leave, which recompute the edited row through PrzeliczWiersz and the
 * totals through PrzeliczSume and SumaVat. The handlers share rowCurrentChanged and
 * colCurrentChanged as the cell being edited, and the _edit flag, which stops handlers from
 * reacting to the control's own writes. With WidokKorekta set, each item occupies three rows
 * (original, correction difference, after correction), and every index calculation relies on that
 * order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ObdaNor
{
    /// <summary>
    /// The handlers below address cells by column position 0 to 12, matching the order in which
    /// CreateAsortymentTable adds the columns and the Kolumna enum, so the grid must keep the
    /// table's column order.
    /// </summary>
    public class AsortymentList : UserControl
    {
        #region Konstruktor itp
        public AsortymentList()
        {
            InitializeComponent();
        }
        #endregion
        #region Zmienne

        /// <summary>
        /// Określa format dokładności liczb w polu
        /// </summary>
        string strNetto = "F2";

        //tablica DataTable z nazwami asortymentu
        private DataTable asortymentTab;

        DataRowView m_viewRowFaktura;

        ///  binding sourvce dla asortymentTab
        BindingSource asortymentBindingSource = new BindingSource();

        /// <summary>
        /// Binding dla Datatable z pozycjami asortymentu
        /// </summary>
        BindingSource m_AsortymentBindingSource = new BindingSource();

        /// <summary>
        ///  datatable pozycji asortymentu
        /// </summary>
        private DataTable m_AsortymentDataTable = null;

        /// <summary>
        /// Gross total from the latest PrzeliczSume; TextChanged resets it to 0 while a numeric
        /// cell is being typed, so SumaBrutto reads 0 until the next recalculation.
        /// </summary>
        private decimal _SumaBrutto;
        /// <summary>
        /// Net total from the latest PrzeliczSume; in correction mode it holds the sum of the
        /// correction rows, not of the original rows.
        /// </summary>
        private decimal _SumaNetto;
        /// <summary>
        /// Set by key presses, deletions, sign flips and recalculation on Leave; it is never reset
        /// here and is exposed as NastapilaZmiana.
        /// </summary>
        private bool _zmiana = false;
        /// <summary>
        /// Correction layout switch; it changes row numbering, row defaults, locking, per-rate
        /// grouping and which sums reach the labels.
        /// </summary>
        private bool _korekta = false;

        /// <summary>
        /// Przechowuje ID usuniętych pozycji
        /// </summary>
        private List<Int64> _usunieteID = new List<long>();
        /// <summary>
        /// Starts true so that RowsAdded ignores rows that appear while the grid is being bound,
        /// until Start clears it; each method that writes to the table itself sets it first and
        /// clears it afterwards, so RowsAdded and TextChanged skip those writes.
        /// </summary>
        private bool _edit = true;

        /// <summary>
        /// Identyfikator faktury (0 - gdy faktura jest dodawana)
        /// </summary>
        int m_FakturaID = 0;
        /// <summary>
        /// Row and column of the cell last put into edit mode; KeyPress, Leave, PrzeliczWiersz, the
        /// autocomplete click and RoznicaCen all act on this cell rather than on the grid's current
        /// cell.
        /// </summary>
        int rowCurrentChanged;
        int colCurrentChanged;
        /// <summary>
        /// Text placed between the base label and the rate in the Stawka2 column of the per-rate
        /// summary.
        /// </summary>
        private string strVAT = "VAT";
        /// <summary>
        /// Makes EditingControlShowing attach the editor handlers only once, so one edit does not
        /// fire them several times.
        /// </summary>
        bool raz = true;

        /// <summary>
        ///  StringPola do wyszukiwania
        /// </summary>
        private string m_asortNazwa = "";
        #endregion
        #region Właściwości

        /// <summary>
        /// Signature of PrzeliczonoBrutto; it carries no data, so subscribers read SumaBrutto and
        /// SumaNetto after it fires.
        /// </summary>
        public delegate void PrzeliczonoBruttoHandler();
        
        /// <summary>
        /// Zdarzenie, występujące podczas przeliczania brutto
        /// </summary>
        [Description("Kiedy zostanie przeliczona cena brutto"), Category("Action")]
        public event PrzeliczonoBruttoHandler PrzeliczonoBrutto;
        
        /// <summary>
        /// Raised at the end of every PrzeliczSume, after the labels and the total fields have been
        /// updated.
        /// </summary>
        protected virtual void OnPrzeliczonoBrutto()
        {
            if (PrzeliczonoBrutto != null) PrzeliczonoBrutto();
        }

        /// <summary>
        /// Must be set before Load to hide the delete and minus links, and before any rows are
        /// added, because the triple layout is decided per row as rows arrive.
        /// </summary>
        [DefaultValue(false), Category("Misc"), Browsable(true), Description("Widok korekty asortymentu")]
        public bool WidokKorekta
        {
            get { return _korekta; }
            set { _korekta = value; }
        }
        #endregion

        #region Eventy obiektu
        
        /// <summary>
        /// When the setting is on, net prices keep four decimals (F4) instead of two; VAT and gross
        /// amounts stay at two decimals throughout.
        /// </summary>
        private void AsortymentList_Load(object sender, EventArgs e)
        {
            strVAT = "VAT";
            if (Settings.Faktury.ObliczanieCenyBrutto)
                strNetto = "F4";
            // In correction mode rows cannot be deleted or sign-flipped, since that would break
            // the three-row grouping.
            if (_korekta)
            {
                pictureBox5.Visible = false;
                llUsun.Visible = false;
                pictureBox1.Visible = false;
                llMinus.Visible = false;
            }
        }

        /// <param name="fakturaID">Identyfikator faktury (0 - gdy faktura jest dodawana)</param>
        public void Start(int fakturaID)
        {
            // The invoice ID only decides whether CreateAsortymentTable builds a fresh schema; the
            // active catalogue is loaded ordered by name and kept in asortymentTab as the source
            // for autocomplete filtering.
            m_FakturaID = fakturaID;
            CKWSQL.Command polecenie = new CKWSQL.Command("SELECT * FROM [Asortyment] WHERE ([Active] = 1) ORDER BY Nazwa");
            this.asortymentTab = DataBase.Basic.ExecuteDataTable(polecenie);

            // tworzy wszystkie asortymenty znajdujące się w bazie
            // do zbindingowania cmsSzukaj
            this.asortymentBindingSource.DataSource = asortymentTab;
            // Builds or keeps the line-item table, binds it to the grid and sets up the grid's
            // columns. _edit is cleared only after this, so rows that appear during binding get no
            // defaults from RowsAdded.
            CreateAsortymentTable();
            _edit = false;
            cmsSzukajA.AutoSize = true;
            // A single placeholder item is shown below the grid header; clicking the grid clears
            // and hides it.
            cmsSzukajA.Items.Add("Start");
            cmsSzukajA.Show(asortymentDataGridView, 0, 40);
        }

        /// <summary>
        /// Tworzy tablicę i bindingi dla generowanego kodu
        /// </summary>
        private void CreateAsortymentTable()
        {
            // tworzy schemat tablicy asortyment
            if (m_AsortymentDataTable == null || m_FakturaID != 0)
            {
                // The schema is rebuilt when no table exists or an existing invoice is opened.
                // With ID 0, a table already assigned through AsortymentDataTable is kept and only
                // rebound.
                DataTable table = new DataTable("Asortyment");
                DataColumn column;

                // ID, Lp and WartoscVat are read-only; code that writes them lifts ReadOnly around
                // the write and then sets it back.
                column = new DataColumn("ID", Type.GetType("System.Int32"));
                column.ReadOnly = true;
                table.Columns.Add(column);

                column = new DataColumn("AsortymentID", Type.GetType("System.Int32"));
                table.Columns.Add(column);

                column = new DataColumn("Lp", Type.GetType("System.Int32"));
                column.ReadOnly = true;
                table.Columns.Add(column);

                column = new DataColumn("Nazwa", Type.GetType("System.String"));
                table.Columns.Add(column);

                column = new DataColumn("PKWiU", Type.GetType("System.String"));
                table.Columns.Add(column);

                column = new DataColumn("Ilosc", Type.GetType("System.Decimal"));
                table.Columns.Add(column);

                column = new DataColumn("Jednostka", Type.GetType("System.String"));
                table.Columns.Add(column);

                column = new DataColumn("Netto", Type.GetType("System.Decimal"));
                table.Columns.Add(column);

                // Rabat and VAT are whole percentages stored as bytes, turned into factors
                // elsewhere: a discount of 15 becomes 0.85 and a rate of 23 becomes 1.23.
                column = new DataColumn("Rabat", Type.GetType("System.Byte"));
                table.Columns.Add(column);

                column = new DataColumn("WartoscNetto", Type.GetType("System.Decimal"));
                table.Columns.Add(column);

                column = new DataColumn("VAT", Type.GetType("System.Byte"));
                table.Columns.Add(column);

                column = new DataColumn("WartoscVat", Type.GetType("System.Decimal"));
                column.ReadOnly = true;
                table.Columns.Add(column);

                column = new DataColumn("WartoscBrutto", Type.GetType("System.Decimal"));
                column.AllowDBNull = true;
                table.Columns.Add(column);

                m_AsortymentDataTable = table;
            }

            // wiązanie tablicy do kod
            m_AsortymentBindingSource.DataSource = m_AsortymentDataTable;
            // The grid generates its columns from the table here, so the column settings below can
            // only follow this binding.
            asortymentDataGridView.DataSource = m_AsortymentBindingSource;

            for (int gridColumnCounter = 0;
            gridColumnCounter < asortymentDataGridView.Columns.Count;
            gridColumnCounter++)
            {
                // Sorting is turned off because row order carries meaning: Lp numbering, and in
                // correction mode the original, correction and after-correction triples.
                asortymentDataGridView.Columns[gridColumnCounter].SortMode =
                    DataGridViewColumnSortMode.NotSortable;
            }
            // ustawia AutoResize Rows
            this.asortymentDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;

            // przestawienie wierszy do nowej lini ze słowami
            this.asortymentDataGridView.Columns["Nazwa"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // *** Dopasowanie kolumn i nagłówków
            this.asortymentDataGridView.Columns["ID"].Visible = false;
            // ID, AsortymentID and WartoscVat stay in the table for saving and for the totals but
            // are hidden from the user.
            this.asortymentDataGridView.Columns["AsortymentID"].Visible = false;
            this.asortymentDataGridView.Columns["WartoscVat"].Visible = false;

            // Header texts come from hidden label controls, so they follow whatever text the
            // control resources give those labels.
            this.asortymentDataGridView.Columns["Lp"].HeaderText = MsgCol01.Text;
            this.asortymentDataGridView.Columns["Nazwa"].HeaderText = MsgCol02.Text;
            this.asortymentDataGridView.Columns["PKWiU"].HeaderText = this.MsgCol03.Text;
            this.asortymentDataGridView.Columns["Ilosc"].HeaderText = this.MsgCol04.Text;
            this.asortymentDataGridView.Columns["Jednostka"].HeaderText = this.MsgCol05.Text;
            this.asortymentDataGridView.Columns["Netto"].HeaderText = this.MsgCol06.Text;
            this.asortymentDataGridView.Columns["Rabat"].HeaderText = this.MsgCol07.Text;
            this.asortymentDataGridView.Columns["WartoscNetto"].HeaderText = this.MsgCol08.Text;
            this.asortymentDataGridView.Columns["VAT"].HeaderText = this.MsgCol09.Text;
            this.asortymentDataGridView.Columns["WartoscVat"].HeaderText = this.MsgCol10.Text;
            this.asortymentDataGridView.Columns["WartoscBrutto"].HeaderText = this.MsgCol11.Text;

            // The widths below are fixed, and user resizing is turned off in InitializeComponent;
            // Nazwa fills the remaining space.
            this.asortymentDataGridView.Columns["ID"].Width = 30;
            this.asortymentDataGridView.Columns["AsortymentID"].Width = 30;
            this.asortymentDataGridView.Columns["Lp"].Width = 30;
            this.asortymentDataGridView.Columns["Nazwa"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.asortymentDataGridView.Columns["PKWiU"].Width = 50;
            this.asortymentDataGridView.Columns["Ilosc"].Width = 50;
            this.asortymentDataGridView.Columns["Jednostka"].Width = 50;
            this.asortymentDataGridView.Columns["Netto"].Width = 82;
            this.asortymentDataGridView.Columns["Rabat"].Width = 40;
            this.asortymentDataGridView.Columns["WartoscNetto"].Width = 80;
            this.asortymentDataGridView.Columns["VAT"].Width = 30;
            this.asortymentDataGridView.Columns["WartoscVat"].Width = 60;
            this.asortymentDataGridView.Columns["WartoscBrutto"].Width = 80;
            // *** Dopasowanie kolumn i nagłówków

        }

        /// <summary>
        /// Usuwanie itemu z cmsSzukaj po kliknięciu w sumu
        /// </summary>
        private void asortymentDataGridView_Click(object sender, EventArgs e)
        {

                // Any click on the grid closes the autocomplete menu and drops its items,
                // including the Start placeholder.
                cmsSzukajA.Items.Clear();
                cmsSzukajA.Hide();

        }

        /// <summary>
        /// Podpina obsługę zdarzeń kontrolki edycji
        /// keypress, textchanged, leave
        /// </summary>
        private void asortymentDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one TextBox editing control for its text columns, so handlers
            // attached once cover later cells; attaching them on every call would stack duplicates
            // and run each handler several times per key.
            if (raz)
            {
                // Add an event handler to handle the KeyPress event.
                e.Control.KeyPress += new KeyPressEventHandler(asortymentDataGridView_KeyPress);
                e.Control.TextChanged += new EventHandler(asortymentDataGridView_TextChanged);
                e.Control.Leave += new EventHandler(asortymentDataGridView_Leave);
                raz = false;

            }
            // Sprawdza numer komorki i kolumny podczas edycji czy 
            // jest inna od cell.rowindex i cell.columnindex

            rowCurrentChanged = ((DataGridView)sender).CurrentCell.RowIndex;
            colCurrentChanged = ((DataGridView)sender).CurrentCell.ColumnIndex;
        }
        /// <summary>
        /// Obsługa zdarzenia podczas
        /// zegrana linii w DataGridView
        /// </summary>
        private void asortymentDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Reacts only to a row the user starts, such as the new row; code that adds rows sets
            // _edit first, so this returns early for those rows.
            if (asortymentDataGridView.CurrentRow == null)
                return;
            if (_edit)
                return;
            int i = asortymentDataGridView.CurrentRow.Index;

            // Set before the cell writes below, because those writes and the rows added in
            // correction mode would otherwise run this handler again.
            _edit = true;
            decimal ilosc = 1;
            asortymentDataGridView.CurrentRow.Cells["ID"].Value = 0;
            if (!_korekta)
            {
                // In correction mode a new item starts at a row index that is a multiple of three;
                // that row gets quantity 0 and Lp = index / 3 + 1, so index 6 becomes item 3.
                asortymentDataGridView.CurrentRow.Cells["Lp"].Value = i + 1;
            }
            else if (i % 3 == 0)
            {
                ilosc = 0;
                i = i / 3;
                asortymentDataGridView.CurrentRow.Cells["Lp"].Value = i + 1;
            }
            asortymentDataGridView.CurrentRow.Cells["PKWiU"].Value = "";
            asortymentDataGridView.CurrentRow.Cells["Ilosc"].Value = ilosc;
            asortymentDataGridView.CurrentRow.Cells["Jednostka"].Value = this.lblSztuk.Text;
            asortymentDataGridView.CurrentRow.Cells["Rabat"].Value = 0;
            // Zero is formatted and parsed again so the stored value carries the chosen scale, F2
            // or F4.
            asortymentDataGridView.CurrentRow.Cells["Netto"].Value = decimal.Parse(0.ToString(strNetto));

            asortymentDataGridView.CurrentRow.Cells["VAT"].Value = Settings.Faktury.DefaultTax;

            asortymentDataGridView.CurrentRow.Cells["WartoscNetto"].Value = decimal.Parse(0.ToString(strNetto));
            // WartoscVAT is read-only in the grid, so the cell's ReadOnly is lifted for this one
            // write and then restored.
            asortymentDataGridView.CurrentRow.Cells["WartoscVAT"].ReadOnly = false;
            asortymentDataGridView.CurrentRow.Cells["WartoscVAT"].Value = decimal.Parse(0.ToString("F2"));
            asortymentDataGridView.CurrentRow.Cells["WartoscVAT"].ReadOnly = true;
            asortymentDataGridView.CurrentRow.Cells["WartoscBrutto"].Value = decimal.Parse(0.ToString("F2"));
            // Commits the new row to the table before correction rows are appended, so that the
            // count taken next points at it.
            m_AsortymentBindingSource.EndEdit();
            int j;
            if (_korekta)
            {
                // The first call locks the row just committed; two more rows follow (correction
                // with quantity 0, after-correction with quantity 1), each locked and coloured by
                // its position in the triple.
                j = m_AsortymentDataTable.Rows.Count - 1;
                KorektaBlokujKoloruj(j);

                DataRow rowK1 = m_AsortymentDataTable.NewRow();
                rowK1["Nazwa"] = StrKorekta.Text;
                rowK1["PKWiU"] = "";
                rowK1["Ilosc"] = 0;
                rowK1["Jednostka"] = lblSztuk.Text;
                rowK1["Rabat"] = 0;
                rowK1["VAT"] = Settings.Faktury.DefaultTax;
                rowK1["Netto"] = decimal.Parse(String.Format("{0:F2}", 0));
                rowK1["WartoscNetto"] = decimal.Parse(String.Format("{0:F2}", 0));
                rowK1["WartoscVat"] = decimal.Parse(String.Format("{0:F2}", 0));
                rowK1["WartoscBrutto"] = decimal.Parse(String.Format("{0:F2}", 0));
                m_AsortymentDataTable.Rows.Add(rowK1);
                m_AsortymentBindingSource.EndEdit();
                j = m_AsortymentDataTable.Rows.Count - 1;
                KorektaBlokujKoloruj(j);

                DataRow rowK2 = m_AsortymentDataTable.NewRow();
                rowK2["Nazwa"] = StrPoKorekcie.Text;
                rowK2["PKWiU"] = "";
                rowK2["Ilosc"] = 1;
                rowK2["Jednostka"] = lblSztuk.Text;
                rowK2["Rabat"] = 0;
                rowK2["VAT"] = Settings.Faktury.DefaultTax;
                rowK2["Netto"] = decimal.Parse(String.Format("{0:F2}", 0));
                rowK2["WartoscNetto"] = decimal.Parse(String.Format("{0:F2}", 0));
                rowK2["WartoscVat"] = decimal.Parse(String.Format("{0:F2}", 0));
                rowK2["WartoscBrutto"] = decimal.Parse(String.Format("{0:F2}", 0));
                m_AsortymentDataTable.Rows.Add(rowK2);
                m_AsortymentBindingSource.EndEdit();
                j = m_AsortymentDataTable.Rows.Count - 1;
                KorektaBlokujKoloruj(j);
            }
            asortymentDataGridView.Refresh();
            _edit = false;
        }

        /// <summary>
        /// Availbale only as an event handler for the TextBox cell,
        /// metoda wywoływana przez zdarzenie hendlowane w 
        /// asortymentDataGridView_EditingControlShowing,
        /// służy do sprawdzania poprawności danych wpisywanychw TextBox,
        /// Sprawdza wszystkie znaki wpisane w specificzne komórki w tablicy
        /// asortyment
        /// </summary>
        private void asortymentDataGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The grid itself is also wired to this handler in InitializeComponent; a key coming
            // from the grid is not a TextBox, so the cast fails and the key is swallowed.
            TextBox control;
            try
            {
                control = (TextBox)sender;
            }
            catch
            {
                e.Handled = true;
                return;
            }

            // On the row not yet committed to the table only the name column takes input; the item
            // must be chosen or named before numbers can be typed.
            if ((rowCurrentChanged >= m_AsortymentDataTable.Rows.Count) && (colCurrentChanged != 3))
            {
                e.Handled = true;
                return;
            }
            // Set for any key reaching the switch, even one that is then rejected.
            _zmiana = true;
            // Positions follow the table schema: ID, AsortymentID, Lp and WartoscVat reject all
            // keys, text columns accept any key, and numeric columns pass the key to Helper
            // filters or allow only digits and backspace.
            switch (colCurrentChanged)
            {
                // ID'
                    case 0:
                    e.Handled = true;
                    break;
                // Lp
                    case 2:
                    e.Handled = true;
                    break;
                // AsortymentID
                    case 1:
                    e.Handled = true;
                    break;
                    // nazwa
                    case 3:
                    e.Handled = false;
                    break;
                    // pkw
                    case 4:
                    e.Handled = false;
                    break;
                //Ilosc
                    case 5:
                    // Quantity filtering goes to Helper with limits 9 and 2, the same values
                    // TextChanged passes for this column.
                    Helper.NumericTextBox_KeyPress(control, e, 9, 2);
                    break;
                // Jednostka
                    case 6:
                    e.Handled = false;
                    break;
                // Netto
                    case 7:
                    Helper.Money4TextBox_KeyPress(sender, e);
                    break;
                // Rabat
                    case 8:
                    // Discount and VAT rate accept only digits and backspace, matching their byte
                    // columns; TextChanged then passes limits 2 and 0 to Helper.
                    if ((!Char.IsDigit(e.KeyChar)) && (e.KeyChar != (char)Keys.Back))
                        e.Handled = true;
                    break;
                // WartoscNetto
                    case 9:
                    Helper.Money4TextBox_KeyPress(sender, e);
                    break;
                // VAT
                    case 10:
                    if ((!Char.IsDigit(e.KeyChar)) && (e.KeyChar != (char)Keys.Back))
                        e.Handled = true;
                    break;
                // WartoscVat
                    case 11:
                    e.Handled = true;
                    break;
                // WartoscBrutto
                    case 12:
                    Helper.Money2TextBox_KeyPress(sender, e);
                    break;
            }
        } 
        /// <summary>
        /// Metoda odpalana przez ControlShowing którą dodaje jako multi metodę handlera,
        /// Służy do katywacji podglądu tablicy asortyment na kodek
        /// </summary>
        private void asortymentDataGridView_TextChanged(object sender, EventArgs e)
        {

            // Every write this control makes to the table or to the TextBox raises TextChanged
            // again; the flag makes those nested calls return at once.
            if (_edit)
                return;
            _edit = true;

            // The current cell is read again here, since typing can reach this handler without a
            // new EditingControlShowing.
            rowCurrentChanged = asortymentDataGridView.CurrentCell.RowIndex;
            colCurrentChanged = asortymentDataGridView.CurrentCell.ColumnIndex;

            TextBox control;
            try
            {
                control = (TextBox)sender;
            }
            catch
            {
                _edit = false;
                return;
            }
            // Each column gets a Helper text check with its own limit (255 for the name, 20 for
            // PKWiU, 5 for the unit); typing in the name column also refreshes the autocomplete
            // list.
            switch (colCurrentChanged)
            {
                // Nazwa
                case 3:
                    Helper.StringTextBox_TextChanged((TextBox)sender, 255);
                    SzukajA((TextBox)sender);
                    break;
                // PKWiU
                case 4:
                    Helper.StringTextBox_TextChanged((TextBox)sender, 20);
                    break;
                // Ilosc
                case 5:
                    Helper.NumericTextBox_TextChanged((TextBox)sender, 9, 2);
                    break;
                // Jednostka
                case 6:
                    Helper.StringTextBox_TextChanged((TextBox)sender, 5);
                    break;
                // Netto
                case 7:
                    Helper.Money4TextBox_TextChanged(sender);
                    break;
                //  Rabat
                case 8:
                    Helper.IntTextBox_TextChanged((TextBox)sender, 2, 0);

                    break;
                // WartoscNetto
                case 9:
                    Helper.Money4TextBox_TextChanged(sender);
                    break;
                // VAT
                case 10:
                    Helper.IntTextBox_TextChanged((TextBox)sender, 2, 0);
                    break;
                // WartoscVat
                case 11:
                    Helper.Money2TextBox_TextChanged(sender);
                    break;
                // WartoscBrutto
                case 12:
                    Helper.Money2TextBox_TextChanged(sender);
                    break;

            }
            // Jeśli zmiana dotyczyły którejś z wartości liczbowych to nastąpi przeliczenie wartości wiersza
            if (colCurrentChanged == 5 || colCurrentChanged == 7 || colCurrentChanged == 8 || colCurrentChanged == 9 || colCurrentChanged == 10 || colCurrentChanged == 12)
            {
                _SumaBrutto = 0;
                // PrzeliczWiersz writes to the table and refreshes the grid, which can reset the
                // editor's text and caret; text and selection are saved here and put back
                // afterwards so typing continues where it was.
                string txt = ((TextBox)sender).Text;
                int txts = ((TextBox)sender).SelectionStart;
                int txtl = ((TextBox)sender).SelectionLength;
                PrzeliczWiersz((TextBox)sender);
                ((TextBox)sender).Text = txt;
                ((TextBox)sender).SelectionStart = txts;
                ((TextBox)sender).SelectionLength = txtl;
            }

                // Totals show a placeholder while a cell is being edited; PrzeliczSume on Leave
                // writes the real values.
                lblSumaNetto.Text = "-,--";
                lblSumaBrutto.Text = "-,--";
                _edit = false;
        }

        /// <summary>
        /// Leaving the editor closes the autocomplete menu and always recalculates the totals, so
        /// the placeholders set during typing are replaced.
        /// </summary>
        private void asortymentDataGridView_Leave(object sender, EventArgs e)
        {
            //sprawdza czy kod ma na sobie właczony cmsSzukajA 
            //(wyszukiwania nazw z asortymentu) 
            //jeśli tak to go wyłącza
                cmsSzukajA.Hide();
            // After the gross column has been edited, the row is rebuilt forward from the stored
            // net price so that gross equals net times the rate after rounding. For example, gross
            // 10 at 23% gives net 8.13 and gross 10.00.
            if (colCurrentChanged == 12)
                if (rowCurrentChanged < m_AsortymentDataTable.Rows.Count)
                {
                    _edit = true;
                    decimal ilosc = (decimal)m_AsortymentDataTable.Rows[rowCurrentChanged]["Ilosc"];
                    // The discount factor is one minus the percentage; a discount of 20 gives
                    // 0.80.
                    decimal rabat = 1 - (byte)m_AsortymentDataTable.Rows[rowCurrentChanged]["Rabat"] / 100.0M;
                    decimal netto = (decimal)m_AsortymentDataTable.Rows[rowCurrentChanged]["Netto"];
                    decimal vat = 1 + (byte)m_AsortymentDataTable.Rows[rowCurrentChanged]["VAT"] / 100.0M;

                    decimal wNetto = OblwNetto(netto, ilosc, rabat);
                    decimal wBrutto = OblwBrutto(wNetto, vat);
                    decimal wVat = OblwVat(wBrutto, wNetto);

                    m_AsortymentDataTable.Rows[rowCurrentChanged]["WartoscNetto"] = wNetto;
                    m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = false;
                    m_AsortymentDataTable.Rows[rowCurrentChanged]["WartoscVat"] = wVat;
                    m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = true;
                    m_AsortymentDataTable.Rows[rowCurrentChanged]["WartoscBrutto"] = wBrutto;
                    m_AsortymentBindingSource.EndEdit();
                    asortymentDataGridView.Refresh();
                    _edit = false;
                    // Set only on this path; other leaves just recompute totals.
                    _zmiana = true;
                }
            PrzeliczSume();
        }
        #endregion


        #region Eventy
        
        private void llUsun_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Acts only when the grid's current cell lies on the binding source's current row, so
            // the row removed is the row the user sees selected.
            if (m_AsortymentBindingSource.Current != null)
            {
                if (asortymentDataGridView.CurrentCell.RowIndex == m_AsortymentBindingSource.Position)
                {
                    _zmiana = true;
                    DataRowView dr;
                    dr = (DataRowView)m_AsortymentBindingSource.Current;
                    // Rows loaded from the database carry their ID and are recorded in UsunieteID
                    // for deletion; rows added here have ID 0 or empty and are only dropped.
                    if (dr[0].ToString() != "")
                    {
                        Int64 id = System.Convert.ToInt64(dr[0]);
                        if (id != 0)
                            _usunieteID.Add(id);
                    }
                    m_AsortymentBindingSource.RemoveCurrent();
                    m_AsortymentBindingSource.EndEdit();
                    // Lp is renumbered 1..n over the remaining rows so the sequence has no gap;
                    // deleting the second of four rows gives 1, 2, 3.
                    int i = 0;
                    m_AsortymentDataTable.Columns["Lp"].ReadOnly = false;
                    foreach (DataRow row in m_AsortymentDataTable.Rows)
                    {
                        row["Lp"] = ++i;
                    }
                    m_AsortymentDataTable.Columns["Lp"].ReadOnly = true;
                    // Clearing the stored column keeps a later Leave from treating the gross
                    // column as the last edit and rebuilding a row at a shifted index.
                    colCurrentChanged = 0;
                }
            }
            PrzeliczSume();
        }

        private void llMinus_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (m_AsortymentBindingSource.Current != null)
            {
                if (asortymentDataGridView.CurrentCell.RowIndex == m_AsortymentBindingSource.Position)
                {
                    _zmiana = true;
                    DataRowView dr;
                    dr = (DataRowView)m_AsortymentBindingSource.Current;
                    // Net price and all three amounts change sign while quantity keeps its sign,
                    // so a line of 10.00 net becomes -10.00 and the totals drop by its value.
                    dr["Netto"] = Convert.ToDecimal(dr["Netto"]) * -1;
                    dr["WartoscNetto"] = Convert.ToDecimal(dr["WartoscNetto"]) * -1;
                    m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = false;
                    dr["WartoscVat"] = Convert.ToDecimal(dr["WartoscVat"]) * -1;
                    m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = true;
                    dr["WartoscBrutto"] = Convert.ToDecimal(dr["WartoscBrutto"]) * -1;
                    m_AsortymentBindingSource.EndEdit();
                    asortymentDataGridView.Refresh();
                }
            }
            PrzeliczSume();
        }
        #endregion
        #region Szukaj Asortyment

        /// <summary>
        /// Zabezpiecza tekst wstawiany do wyrażenia LIKE filtra DataTable
        /// </summary>
        private static string EscapeFiltr(string tekst)
        {
            // Prepares text for the LIKE pattern of DataTable.Select. The characters [ ] * % are
            // wrapped in brackets so they match literally, and a single quote is doubled. For
            // example, 50% becomes 50[%] and O'Neil becomes O''Neil.
            StringBuilder sb = new StringBuilder(tekst.Length);
            foreach (char c in tekst)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// OnEvent 
        /// Poszukiwanie w asortymencie nazw poszczegulnych
        /// asortymentów pasujących do wpisanej w aktualny miejsce
        /// kursorem
        /// </summary>
        private bool SzukajA(TextBox tb)
        {
            // Searching starts at two characters; with fewer, the menu is simply hidden and
            // m_asortNazwa is left empty, which makes a later item click do nothing.
            _edit = true;
            m_asortNazwa = "";

            cmsSzukajA.Visible = false;

            if (tb.Text.Length > 1)
            {
                cmsSzukajA.Items.Clear();
                cmsSzukajA.Show(tb, 0, 20);
                cmsSzukajA.Hide();
                cmsSzukajA.AutoSize = true;

                // polecenie to selecta w asortment 
                // z polami ograniczeszami do nazwy
                // nastepne to odpalenie selecta
                string filtr = String.Format("Nazwa LIKE '%{0}%'", EscapeFiltr(tb.Text));

                try
                {
                    DataRow[] bindingCurrent;
                    // wykonuje polecenie SQL-owe na datatablu
                    bindingCurrent = asortymentTab.Select(filtr, "Nazwa");
                    if (bindingCurrent.Length > 0)
                    {
                        foreach (DataRow datarow in bindingCurrent)
                        {
                            cmsSzukajA.Items.Add(datarow["Nazwa"].ToString());
                        }
                        // AutoClose is off while the menu is shown so that showing it beside the
                        // TextBox does not close it immediately, and it is turned back on
                        // afterwards; the height is capped at 200 pixels.
                        cmsSzukajA.AutoClose = false;
                        cmsSzukajA.AutoSize = false;
                        if (cmsSzukajA.Height > 200)
                            cmsSzukajA.Height = 200;
                        cmsSzukajA.Show(tb, 0, 20);
                        cmsSzukajA.AutoClose = true;
                        // The search text is stored only when there are matches; the click handler
                        // reruns the same filter with it to map the clicked item back to a
                        // catalogue row.
                        m_asortNazwa = tb.Text;
                    }
                }
                catch (Exception ex)
                {
                    // A failing Select (for example a malformed filter) leaves the menu hidden and
                    // returns false.
                    _edit = false;
                    return false;
                }
            }
            _edit = false;
            return true;
        }
        /// <summary>
        /// Metoda służąca za sprawdzanie aktualnego znaku w cmsSzukajA
        /// i uzupelnianiem w tablicy asortyment aktualnwgo wiersza
        /// informacji z bindingu asortymentTab
        /// </summary>
        private void cmsSzukajA_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            _edit = true;

            // Nothing happens unless the last search produced a list.
            if (m_asortNazwa != "")
            {
                // In correction mode the values go to the row after the edited one, with more
                // values mirrored into the rows before and after it; the name and AsortymentID
                // still go to the edited row itself.
                int r = rowCurrentChanged;
                if (_korekta)
                {
                    r++;
                }
                string filtr = string.Format("Nazwa LIKE '%{0}%'", EscapeFiltr(m_asortNazwa));

                // The filter is run again with the same text, so the clicked item's menu index
                // equals its index in ar; this holds only while the catalogue is unchanged between
                // the search and the click.
                DataRow[] ar = asortymentTab.Select(filtr, "Nazwa");
                // zmienia item na toolstripitem
                ToolStripItem ee = (ToolStripItem)e.ClickedItem;
                int i = cmsSzukajA.Items.IndexOf(ee);
                if (i > -1)
                {
                    // Usuwa trwałe zmianu o danym indeksie z bindingu asortyment najpierw,
                    // Resetuje na aktualną pozycję nazwy (ar)
                    asortymentBindingSource.CancelEdit();
                    // The catalogue binding moves to the chosen item; the AsortymentID cast
                    // requires that column to be an int in the loaded table.
                    asortymentBindingSource.Position = asortymentBindingSource.Find("AsortymentID", (int)ar[i]["AsortymentID"]);
                    
                    // ustawia AsortymentID na odpowiadający bieżącemu rodzajowi asortymnetu, 
                    // to robi się po to abym mógł ręcznie ustaletić wartość AsortymentID
                    m_AsortymentDataTable.Columns["AsortymentID"].ReadOnly = false;
                    m_AsortymentDataTable.Rows[rowCurrentChanged]["AsortymentID"] = (int)ar[i]["AsortymentID"];
                    m_AsortymentDataTable.Columns["AsortymentID"].ReadOnly = true;

                    // naadaje takie dane z ar[i] do wierszu rowCurrentChanged
                    // zeby było widać następna pozycje
                    m_AsortymentDataTable.Rows[rowCurrentChanged]["Nazwa"] = ar[i]["Nazwa"].ToString();
                    m_AsortymentDataTable.Rows[r]["PKWiU"] = ar[i]["PKWiU"].ToString();
                    // A picked item starts with quantity 1 and no discount, so the net value
                    // equals the net price.
                    m_AsortymentDataTable.Rows[r]["Ilosc"] = 1;
                    m_AsortymentDataTable.Rows[r]["Jednostka"] = ar[i]["Jednostka"].ToString();
                    decimal netto = (decimal)ar[i]["Netto"];
                    decimal vat = 1 + Convert.ToDecimal(ar[i]["VAT"]) / 100;
                    m_AsortymentDataTable.Rows[r]["Netto"] = decimal.Parse(netto.ToString(strNetto));
                    m_AsortymentDataTable.Rows[r]["Rabat"] = 0;
                    m_AsortymentDataTable.Rows[r]["WartoscNetto"] = decimal.Parse(netto.ToString(strNetto));
                    m_AsortymentDataTable.Rows[r]["VAT"] = ar[i]["VAT"].ToString();
                    m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = false;
                    // The VAT amount is the gross rounded to two decimals minus the net. For
                    // example, net 10.00 at 23% gives gross 12.30 and VAT 2.30.
                    m_AsortymentDataTable.Rows[r]["WartoscVat"] = decimal.Parse(String.Format("{0:F2}", netto * vat)) - netto;
                    m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = true;
                    m_AsortymentDataTable.Rows[r]["WartoscBrutto"] = decimal.Parse(String.Format("{0:F2}", netto * vat));

                    if (_korekta)
                    {
                        // The row before the target gets only the descriptive fields and the rate,
                        // while the row after gets full prices, so in the triple only the last row
                        // holds the catalogue amounts.
                        m_AsortymentDataTable.Rows[r - 1]["PKWiU"] = ar[i]["PKWiU"].ToString();
                        m_AsortymentDataTable.Rows[r + 1]["PKWiU"] = ar[i]["PKWiU"].ToString();
                        m_AsortymentDataTable.Rows[r + 1]["Ilosc"] = 1;
                        m_AsortymentDataTable.Rows[r - 1]["Jednostka"] = ar[i]["Jednostka"].ToString();
                        m_AsortymentDataTable.Rows[r + 1]["Jednostka"] = ar[i]["Jednostka"].ToString();
                        m_AsortymentDataTable.Rows[r + 1]["Netto"] = decimal.Parse(netto.ToString(strNetto));
                        m_AsortymentDataTable.Rows[r + 1]["Rabat"] = 0;
                        m_AsortymentDataTable.Rows[r + 1]["WartoscNetto"] = decimal.Parse(netto.ToString(strNetto));
                        m_AsortymentDataTable.Rows[r - 1]["VAT"] = ar[i]["VAT"].ToString();
                        m_AsortymentDataTable.Rows[r + 1]["VAT"] = ar[i]["VAT"].ToString();
                        m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = false;
                        m_AsortymentDataTable.Rows[r + 1]["WartoscVat"] = decimal.Parse(String.Format("{0:F2}", netto * vat)) - netto;
                        m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = true;
                        m_AsortymentDataTable.Rows[r + 1]["WartoscBrutto"] = decimal.Parse(String.Format("{0:F2}", netto * vat));
                    }
                }

                PrzeliczSume();

            }
            _edit = false;
        }
        #endregion
        #region Przelicz...
        // Metoda przeliczająca wiersz danych
        // w Kod-zie


        /// <summary>Przelicza wiersz danych [asortymentDataGridView]</summary>
        /// <param name="textBox">TextBox możor danymi do przeliczenia</param>
        private void PrzeliczWiersz(TextBox textBox)
        {
            // The typed text is stored first into the edited column by position; it must parse as
            // a decimal, or decimal.Parse throws.
            if (textBox != null)
            {
                m_AsortymentDataTable.Rows[rowCurrentChanged][colCurrentChanged] = decimal.Parse(textBox.Text);
            }
            decimal ilosc = (decimal)m_AsortymentDataTable.Rows[rowCurrentChanged]["Ilosc"];
            decimal rabat = 1 - (byte)m_AsortymentDataTable.Rows[rowCurrentChanged]["Rabat"] / 100.0M;
            decimal netto = (decimal)m_AsortymentDataTable.Rows[rowCurrentChanged]["Netto"];
            decimal wNetto = (decimal)m_AsortymentDataTable.Rows[rowCurrentChanged]["WartoscNetto"];
            decimal vat1 = 1 + (byte)m_AsortymentDataTable.Rows[rowCurrentChanged]["VAT"] / 100.0M;
            decimal wBruttoVat = (decimal)m_AsortymentDataTable.Rows[rowCurrentChanged]["WartoscVat"];
            decimal wBrutto = (decimal)m_AsortymentDataTable.Rows[rowCurrentChanged]["WartoscBrutto"];

            // For quantity, net price, discount or rate the row is computed forward. For example,
            // net 10, quantity 3, discount 10 and rate 23 give net value 27.00, gross 33.21 and
            // VAT 6.21.
            if (colCurrentChanged == 5 || colCurrentChanged == 8 || colCurrentChanged == 7 || colCurrentChanged == 10)
            {
                wNetto = OblwNetto(netto, ilosc, rabat);
                wBrutto = OblwBrutto(wNetto, vat1);
                wBruttoVat = OblwVat(wBrutto, wNetto);
                m_AsortymentDataTable.Rows[rowCurrentChanged]["WartoscNetto"] = wNetto;
                m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = false;
                m_AsortymentDataTable.Rows[rowCurrentChanged]["WartoscVat"] = wBruttoVat;
                m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = true;
                m_AsortymentDataTable.Rows[rowCurrentChanged]["WartoscBrutto"] = wBrutto;
            }
            else if (colCurrentChanged == 9)
            {
                // For a typed net value the unit price is derived back and rounded, then the row
                // is multiplied forward again. For example, 10 over quantity 3 gives price 3.33,
                // so gross and VAT come from 9.99.
                netto = OblNetto(wNetto, ilosc, rabat);
                wNetto = OblwNetto(netto, ilosc, rabat);
                wBrutto = OblwBrutto(wNetto, vat1);
                wBruttoVat = OblwVat(wBrutto, wNetto);
                m_AsortymentDataTable.Rows[rowCurrentChanged]["Netto"] = netto;
                m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = false;
                m_AsortymentDataTable.Rows[rowCurrentChanged]["WartoscVat"] = wBruttoVat;
                m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = true;
                m_AsortymentDataTable.Rows[rowCurrentChanged]["WartoscBrutto"] = decimal.Parse(String.Format("{0:F2}", wBrutto));
            }
            else if (colCurrentChanged == 12)
            {
                // For a typed gross value the net price is derived by dividing out quantity,
                // discount and rate. For example, gross 12.30 at 23% for one unit gives net 10.00
                // and VAT 2.30; the gross cell keeps the typed value until Leave rebuilds the row.
                netto = OblNetto(wBrutto, ilosc, rabat, vat1);
                decimal m = (netto * ilosc * rabat);
                wNetto = decimal.Parse(m.ToString(strNetto));
                wBrutto = decimal.Parse((wNetto * vat1).ToString("F2"));
                wBruttoVat = wBrutto - decimal.Parse(wNetto.ToString("F2"));
                m_AsortymentDataTable.Rows[rowCurrentChanged]["Netto"] = netto;
                m_AsortymentDataTable.Rows[rowCurrentChanged]["WartoscNetto"] = wNetto;
                m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = false;
                m_AsortymentDataTable.Rows[rowCurrentChanged]["WartoscVat"] = wBruttoVat;
                m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = true;
            }
            // In correction mode the edited row is the after-correction row, the only one with
            // open numeric cells, so the difference row above it is updated too.
            if (_korekta)
            {
                RoznicaCen(ilosc, netto, wNetto, wBruttoVat, wBrutto);
            }
            asortymentDataGridView.Refresh();
        }

        /// <summary>
        /// Metoda przeliczająca wszystkie wiersze [m_AsortymentDataTable]
        /// </summary>
        public void PrzeliczSume()
        {
            // The per-rate table is rebuilt from scratch on each call, so totals always reflect
            // the current rows.
            DataTable tableSuma = SumaVat();
            decimal wagoNetto = 0;
            decimal wagoBrutto = 0;
            decimal wagoVat = 0;
            decimal wagoNPo = 0;
            decimal wagoBPo = 0;
            decimal wagoVPo = 0;
            decimal wagoNKo = 0;
            decimal wagoBKo = 0;
            decimal wagoVKo = 0;

            for (int i = 0; i < tableSuma.Rows.Count; i++)
            {
                // In normal mode each summary row is one rate; in correction mode SumaVat produces
                // triples per rate (original, correction, after) and the loop steps through them
                // in threes.
                if (!_korekta)
                {
                    wagoNetto = wagoNetto + (decimal)tableSuma.Rows[i]["WartoscNetto2"];
                    wagoBrutto = wagoBrutto + (decimal)tableSuma.Rows[i]["WartoscBrutto2"];
                    wagoVat = wagoVat + (decimal)tableSuma.Rows[i]["WartoscVat2"];
                }
                else
                {
                    wagoNetto = wagoNetto + (decimal)tableSuma.Rows[i]["WartoscNetto2"];
                    wagoBrutto = wagoBrutto + (decimal)tableSuma.Rows[i]["WartoscBrutto2"];
                    wagoVat = wagoVat + (decimal)tableSuma.Rows[i]["WartoscVat2"];
                    i++;
                    wagoNKo = wagoNKo + (decimal)tableSuma.Rows[i]["WartoscNetto2"];
                    wagoBKo = wagoBKo + (decimal)tableSuma.Rows[i]["WartoscBrutto2"];
                    wagoVKo = wagoVKo + (decimal)tableSuma.Rows[i]["WartoscVat2"];
                    i++;
                    wagoNPo = wagoNPo + (decimal)tableSuma.Rows[i]["WartoscNetto2"];
                    wagoBPo = wagoBPo + (decimal)tableSuma.Rows[i]["WartoscBrutto2"];
                    wagoVPo = wagoVPo + (decimal)tableSuma.Rows[i]["WartoscVat2"];
                }
            }
            // Zaokrąglenie wartości w lblSuma
            if (!_korekta)
            {
                lblSumaNetto.Text = wagoNetto.ToString("F2");
                _SumaNetto = wagoNetto;
                lblSumaBrutto.Text = wagoBrutto.ToString("F2");
                _SumaBrutto = wagoBrutto;
            }
            else
            {
                // In correction mode the labels and the public totals carry the correction sums,
                // that is the difference between after and before.
                lblSumaNetto.Text = wagoNKo.ToString("F2");
                _SumaNetto = wagoNKo;
                lblSumaBrutto.Text = wagoBKo.ToString("F2");
                _SumaBrutto = wagoBKo;
            }
            // Subscribers are notified before the consistency check, so they receive the totals
            // even when the message box appears.
            OnPrzeliczonoBrutto();
            // Because each rate's VAT is its gross minus its net rounded to two decimals, the
            // summed VAT should equal gross minus net; any mismatch is reported to the user in a
            // message box.
            if (wagoVat != wagoBrutto - Convert.ToDecimal(wagoNetto.ToString("F2")))
            {
                MessageBox.Show("Error in invoice calculations.\r\nBłąd w obliczeniach faktury", "");
            }
        }

        /// <summary>
        /// Tworzy tabelę zwierającą sumę pozycji wg stawek VAT
        /// </summary>
        private DataTable SumaVat()
        {
            // Groups line amounts by VAT rate, with one summary row per rate found through
            // BindingSource.Find on VAT2, and computes gross and VAT once per rate from the summed
            // net.
            DataTable tableSuma = new DataTable("Suma");
            BindingSource b_tableSuma = new BindingSource();

            DataColumn column;
           
            column = new DataColumn("VAT2", Type.GetType("System.Byte"));
            tableSuma.Columns.Add(column);

            column = new DataColumn("Stawka2", Type.GetType("System.String"));
            tableSuma.Columns.Add(column);

            column = new DataColumn("WartoscNetto2", Type.GetType("System.Decimal"));
            tableSuma.Columns.Add(column);

            column = new DataColumn("WartoscVat2", Type.GetType("System.Decimal"));
            tableSuma.Columns.Add(column);

            column = new DataColumn("WartoscBrutto2", Type.GetType("System.Decimal"));
            tableSuma.Columns.Add(column);

            b_tableSuma.DataSource = tableSuma;
            byte vat = 0;

            decimal wNetto = 0;
            decimal wNettoKor = 0;
            decimal wNettoPo = 0;
            int position;
            // Normal rows are read by position, net value at 9 and rate at 10, and added to the
            // first summary row with the same rate.
            for (int i = 0; i < m_AsortymentDataTable.Rows.Count; i++)
            {
                if (!_korekta)
                {
                    wNetto = (decimal)m_AsortymentDataTable.Rows[i][9];
                    vat = Convert.ToByte(m_AsortymentDataTable.Rows[i][10]);
                    position = b_tableSuma.Find("VAT2", vat);
                    if (position == -1)
                    {
                        DataRowView add = (DataRowView)b_tableSuma.AddNew();
                        add["VAT2"] = vat;
                        add["Stawka2"] = this.StrPodstawowy.Text + " " + strVAT + "  " + vat.ToString() + "%";
                        add["WartoscNetto2"] = wNetto;
                        b_tableSuma.EndEdit();
                    }
                    else
                    {
                        b_tableSuma.Position = position;
                        DataRowView add = (DataRowView)b_tableSuma.Current;
                        add["WartoscNetto2"] = (decimal)add["WartoscNetto2"] + wNetto;
                    }
                }
                else
                {
                    // In correction mode three consecutive rows are read together and all use the
                    // first row's rate; the table's row count must be a multiple of three.
                    vat = Convert.ToByte(m_AsortymentDataTable.Rows[i][10]);
                    wNetto = (decimal)m_AsortymentDataTable.Rows[i]["WartoscNetto"];
                    i++;
                    wNettoKor = (decimal)m_AsortymentDataTable.Rows[i]["WartoscNetto"];
                    i++;
                    wNettoPo = (decimal)m_AsortymentDataTable.Rows[i]["WartoscNetto"];
                    position = b_tableSuma.Find("VAT2", vat);
                    if (position == -1)
                    {
                        DataRowView add = (DataRowView)b_tableSuma.AddNew();
                        add["VAT2"] = vat;
                        add["Stawka2"] = this.StrPodstawowy.Text + " " + strVAT + "  " + vat.ToString() + "%";
                        add["WartoscNetto2"] = wNetto;
                        b_tableSuma.EndEdit();
                        // A new rate appends three summary rows in a row, so Find on VAT2 returns
                        // the first of them and the next two positions hold that rate's correction
                        // and after-correction sums.
                        add = (DataRowView)b_tableSuma.AddNew();
                        add["VAT2"] = vat;
                        add["Stawka2"] = StrKorekta.Text;
                        add["WartoscNetto2"] = wNettoKor;
                        b_tableSuma.EndEdit();
                        add = (DataRowView)b_tableSuma.AddNew();
                        add["VAT2"] = vat;
                        add["Stawka2"] = StrPoKorekcie.Text;
                        add["WartoscNetto2"] = wNettoPo;
                        b_tableSuma.EndEdit();
                    }
                    else
                    {
                        b_tableSuma.Position = position;
                        DataRowView add = (DataRowView)b_tableSuma.Current;
                        add["WartoscNetto2"] = (decimal)add["WartoscNetto2"] + wNetto;
                        b_tableSuma.Position = position + 1;
                        add = (DataRowView)b_tableSuma.Current;
                        add["WartoscNetto2"] = (decimal)add["WartoscNetto2"] + wNettoKor;
                        b_tableSuma.Position = position + 2;
                        add = (DataRowView)b_tableSuma.Current;
                        add["WartoscNetto2"] = (decimal)add["WartoscNetto2"] + wNettoPo;
                    }
                }
            }
            int i2 = 0;
            // The two new rows only serve as starting values; they are replaced by real summary
            // rows before being read.
            DataRow rowK = tableSuma.NewRow();
            DataRow rowP = tableSuma.NewRow();
            foreach (DataRow rw in tableSuma.Rows)
            {
                // VAT is taken on each rate's total rather than summed per line, which can differ
                // by cents. For example, two lines of 0.02 at 23% give 0.00 VAT each, but their
                // 0.04 total gives 0.01.
                decimal v = 1 + Convert.ToDecimal(rw["VAT2"]) / 100;
                decimal w = (decimal)rw["WartoscNetto2"];
                decimal b = OblwBrutto(w, v);
                decimal wVat = OblwVat(b, w);
                rw["WartoscNetto2"] = w.ToString("F2");
                rw["WartoscBrutto2"] = b.ToString("F2");
                rw["WartoscVat2"] = wVat.ToString("F2");
                if (_korekta)
                {
                    // Within each triple the first row is kept as the original and the second as
                    // the correction, and when the third arrives the correction row is set to
                    // third minus first. For example, 100.00 before and 80.00 after give -20.00.
                    if (i2 % 3 == 0)
                    {
                        rowK = rw;
                    }
                    else if (i2 % 3 == 1)
                    {
                        rowP = rw;
                    }
                    else if (i2 % 3 == 2)
                    {
                        rowP["WartoscNetto2"] = (Convert.ToDecimal(rw["WartoscNetto2"]) - Convert.ToDecimal(rowK["WartoscNetto2"])).ToString("F2");
                        rowP["WartoscBrutto2"] = (Convert.ToDecimal(rw["WartoscBrutto2"]) - Convert.ToDecimal(rowK["WartoscBrutto2"])).ToString("F2");
                        rowP["WartoscVat2"] = (Convert.ToDecimal(rw["WartoscVat2"]) - Convert.ToDecimal(rowK["WartoscVat2"])).ToString("F2");
                    }
                    i2++;
                }
            }
            return tableSuma;
        }
        #endregion
        #region Formuły matematyczne
        // OblNetto wylicza netto z wartości brutto, usuwając vat, ilosc i rabat
        private decimal OblNetto(decimal wBrutto, decimal ilosc, decimal rabat, decimal vat)
        {
            // Dividing out quantity, discount factor and rate factor gives the unit net price
            // rounded to strNetto; zero quantity or a 100% discount divides by zero and throws.
            return decimal.Parse((wBrutto / ilosc / rabat / vat).ToString(strNetto));
        }

        // OblNetto wylicza netto z wartości netto z użyciem ilosc i rabat
        private decimal OblNetto(decimal wNetto, decimal ilosc, decimal rabat)
        {
            // The unit price is the net value divided by quantity and discount factor; zero in
            // either throws DivideByZeroException.
            return decimal.Parse((wNetto / ilosc / rabat).ToString(strNetto));
        }

        /// zwraca wartość netto wyliczoną z [netto * ilosc * rabat]
        private decimal OblwNetto(decimal netto, decimal ilosc, decimal rabat)
        {
            // Rounds with strNetto, so with F4 the net value can keep four decimals while gross
            // and VAT keep two.
            return decimal.Parse((netto * ilosc * rabat).ToString(strNetto));
        }

        // kwota netto * VAT podatek
        private decimal OblwBrutto(decimal wNetto, decimal vat)
        {
            // Gross is net times the rate factor, rounded to two decimals; net 8.13 at 1.23 gives
            // 9.9999, which becomes 10.00.
            return decimal.Parse((wNetto * vat).ToString("F2"));
        }
        // wartosc vat = wBrutto - wNetto
        private decimal OblwVat(decimal wBrutto, decimal wNetto)
        {
            // The net value is rounded to two decimals before subtracting, so the VAT amount stays
            // at two decimals even when net has four.
            return wBrutto - decimal.Parse(wNetto.ToString("F2"));
        }
        #endregion
        #region AND
        /// <summary>
        /// Zwraca sumę brutto wpisanych pozycji 
        /// </summary>
        public decimal SumaBrutto
        {
            get
            {
                // Value from the last PrzeliczSume, or 0 after typing in a numeric cell.
                return _SumaBrutto;
            }
        }

        /// <summary>
        /// Zwraca suma netto wpisanych pozycji
        /// </summary>
        public decimal SumaNetto
        {
            get
            {
                return _SumaNetto;
            }
        }

        public bool NastapilaZmiana
        {
            // True once any edit, deletion, sign flip or recalculation on Leave has happened since
            // the control was created.
            get { return _zmiana; }
        }

        /// <summary>
        /// Możliwośc odczytania tablicy danych
        /// </summary>
        public DataTable AsortymentDataTable
        {
            get { return m_AsortymentDataTable; }
            // Replacing the table does not rebind the grid by itself; CreateAsortymentTable binds
            // it on Start, and only when Start is called with invoice ID 0.
            set { m_AsortymentDataTable = value; }
        }
        #endregion

        #region Dodaj/popraw asortyment
        /// <summary>
        /// Dodaje wiersz asortymentu
        /// </summary>
        public void DodajAsortyment(int id, int asortymentID, string nazwa, string pkwiu, decimal ilosc, string jm, byte rabatW, byte vatW, decimal netto)
        {
            // _edit keeps RowsAdded from filling the new row with defaults when it reaches the
            // bound grid; the read-only columns are opened for the write and closed again.
            _edit = true;
            int wa = m_AsortymentDataTable.Rows.Count;
            m_AsortymentDataTable.Columns["ID"].ReadOnly = false;
            m_AsortymentDataTable.Columns["AsortymentID"].ReadOnly = false;
            m_AsortymentDataTable.Columns["Lp"].ReadOnly = false;
            m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = false;
            DataRow newRow = m_AsortymentDataTable.NewRow();
            newRow["ID"] = id;
            if (asortymentID != 0)
            {
                newRow["AsortymentID"] = asortymentID;
            }
            // Lp is the next count in normal mode; in correction mode only the first row of each
            // triple is numbered. For example, with six rows present the new row gets Lp 3, and
            // the following two rows get none.
            if (!_korekta)
            {
                newRow["Lp"] = ++wa;
            }
            else if (_korekta && wa % 3 == 0)
            {
                newRow["Lp"] = Convert.ToByte(wa / 3) + 1;
            }
            newRow["Nazwa"] = nazwa;
            newRow["PKWiU"] = pkwiu;
            newRow["Ilosc"] = ilosc;
            newRow["Jednostka"] = jm;
            newRow["Rabat"] = rabatW;
            newRow["VAT"] = vatW;
            decimal rabat = 1 - rabatW / 100.0M;
            decimal vat = 1 + vatW / 100.0M;
            // The net price is rounded to strNetto first, so the stored price and the amounts
            // derived from it agree.
            netto = decimal.Parse(netto.ToString(strNetto));
            decimal wNetto = OblwNetto(netto, ilosc, rabat);
            decimal wBrutto = OblwBrutto(wNetto, vat);
            decimal wVat = OblwVat(wBrutto, wNetto);
            newRow["Netto"] = netto;
            newRow["WartoscNetto"] = decimal.Parse(wNetto.ToString(strNetto));
            newRow["WartoscVat"] = decimal.Parse(String.Format("{0:F2}", wVat));
            newRow["WartoscBrutto"] = decimal.Parse(String.Format("{0:F2}", wBrutto));
            m_AsortymentDataTable.Rows.Add(newRow);
            m_AsortymentDataTable.Columns["ID"].ReadOnly = true;
            m_AsortymentDataTable.Columns["AsortymentID"].ReadOnly = true;
            m_AsortymentDataTable.Columns["Lp"].ReadOnly = true;
            m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = true;
            asortymentDataGridView.Refresh();
            // In correction mode each row is locked and coloured by its index in the triple as
            // soon as it is added.
            if (_korekta)
            {
                int j = m_AsortymentDataTable.Rows.Count - 1;
                KorektaBlokujKoloruj(j);
            }
            _edit = false;
        }


        /// <summary>
        /// Dodaje wiersz asortymentu
        /// </summary>
        public void DodajAsortyment(string nazwa, string PKWIU, decimal ilosc, string jednostka, byte rabatB, byte vatB, decimal wBrutto)
        {
            // Builds a row from a gross total instead of a unit price. For example, gross 12.30
            // for one unit at 23% gives net 10.00, and gross is then recomputed from that net. The
            // row is added through the binding source and numbered from the grid's current row, so
            // the grid must have a current row.
            _edit = true;
            DataRowView drAR;
            drAR = (DataRowView)m_AsortymentBindingSource.AddNew();
            drAR["AsortymentID"] = 0;

            decimal rabat = 1 - rabatB / 100.0M;
            decimal vat = 1 + vatB / 100.0M;
            decimal netto = OblNetto(wBrutto, ilosc, rabat, vat);
            decimal wNetto = OblwNetto(netto, ilosc, rabat);
            wBrutto = OblwBrutto(wNetto, vat);

            drAR["Lp"] = asortymentDataGridView.CurrentRow.Index + 1;
            drAR["Nazwa"] = nazwa;
            drAR["PKWiU"] = PKWIU;
            drAR["Ilosc"] = ilosc;
            drAR["Jednostka"] = jednostka;
            drAR["Rabat"] = rabatB;
            drAR["Netto"] = netto;
            drAR["VAT"] = vatB;
            drAR["WartoscNetto"] = wNetto;
            // The VAT here is gross minus net without rounding the net to two decimals, unlike
            // OblwVat.
            drAR["WartoscVAT"] = wBrutto - wNetto;
            drAR["WartoscBrutto"] = wBrutto;

            m_AsortymentBindingSource.EndEdit();
            asortymentDataGridView.Refresh();
            _edit = false;
        }

        /// <summary>
        /// Blokuje i koloruje komórki wiersza korekty
        /// </summary>
        private void KorektaBlokujKoloruj(int vR)
        {
            // The role of a row comes from its index modulo 3: 0 is the original, 1 the
            // correction, 2 the after-correction row.
            for (int i = 0; i < asortymentDataGridView.Columns.Count; i++)
            {
                int vC = vR % 3;
                if (vC == 0)
                {
                    // An original row is fully locked and grey, except the name cell when ID is
                    // empty or 0: a new item can still be named there, which fills the rows below.
                    if ((asortymentDataGridView[0, vR].Value.ToString() != "" && asortymentDataGridView[0, vR].Value.ToString() != "0") || i != 3)
                    {
                        asortymentDataGridView[i, vR].Style.BackColor = Color.Gainsboro;
                        asortymentDataGridView[i, vR].ReadOnly = true;
                    }
                }
                if (vC == 1)
                {
                    // Correction rows are derived by RoznicaCen and PoprawAsortyment, so no cell
                    // is editable.
                    asortymentDataGridView[i, vR].Style.BackColor = Color.Gainsboro;
                    asortymentDataGridView[i, vR].ReadOnly = true;
                }
                // On the after-correction row the identifying columns 0 to 3 are locked, leaving
                // quantity, unit, prices, discount and amounts editable.
                if (vC == 2 && i <= 3)
                {
                    asortymentDataGridView[i, vR].Style.BackColor = Color.Gainsboro;
                    asortymentDataGridView[i, vR].ReadOnly = true;
                }
                // For rows loaded with an ID the VAT rate of the after-correction row is locked
                // too.
                if (vC == 2 && i == 10 && (asortymentDataGridView[0, vR].Value.ToString() != "" && asortymentDataGridView[0, vR].Value.ToString() != "0"))
                {
                    asortymentDataGridView[i, vR].Style.BackColor = Color.Gainsboro;
                    asortymentDataGridView[i, vR].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Names the grid columns by position, in the same order as the table schema, 0 for ID
        /// through 12 for WBRU.
        /// </summary>
        public enum Kolumna
        {
            ID,
            ASID,
            LP,
            NAZW,
            PKW,
            ILOSC,
            JEDN,
            NETT,
            RABA,
            WNET,
            VAT,
            WVAT,
            WBRU
        }
        #endregion

        #region Get...
        /// <summary>
        /// Tworzy table zawierającą sumę pozycji wg stawek VAT
        /// </summary>
        public DataTable SumaVatDataTable
        {
            // Each read builds a new per-rate table from the current rows; changes to the returned
            // table do not reach the control.
            get { return SumaVat(); }
        }

        /// <summary>
        /// Zwraca listę ID usuniętych pozycji
        /// </summary>
        public List<Int64> UsunieteID
        {
            // The live list is returned, not a copy; IDs are appended on each deletion of a row
            // with a nonzero ID and never removed here.
            get { return _usunieteID; }
        }

        /// <summary>
        /// Popracza pozycję asortementu w dataTable Rows
        /// </summary>
        public void PoprawAsortyment(DataRow rowA)
        {
            // Applies changed values to an item in correction mode. With dpoz_id set, the item's
            // three rows are found from the ID of the original row; without it, a new triple is
            // appended.
            _edit = true;
            m_AsortymentDataTable.Columns["ID"].ReadOnly = false;
            m_AsortymentDataTable.Columns["AsortymentID"].ReadOnly = false;
            m_AsortymentDataTable.Columns["Lp"].ReadOnly = false;
            m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = false;
            if (rowA["dpoz_id"].ToString() != "")
            {
                int dpozID = Convert.ToInt32(rowA["dpoz_id"]);
                // Find locates the original row, and positions pos + 1 and pos + 2 are taken as
                // its correction and after-correction rows, which relies on the triple order.
                int pos = m_AsortymentBindingSource.Find("ID", dpozID);
                m_AsortymentBindingSource.Position = pos;
                DataRowView drCor = (DataRowView)m_AsortymentBindingSource.Current;
                m_AsortymentBindingSource.Position = pos + 1;
                DataRowView drKor = (DataRowView)m_AsortymentBindingSource.Current;
                m_AsortymentBindingSource.Position = pos + 2;
                DataRowView drPo = (DataRowView)m_AsortymentBindingSource.Current;
                if (drCor != null && drKor != null && drPo != null)
                {
                    drPo["PKWiU"] = rowA["PKWiU"];
                    drKor["PKWiU"] = rowA["PKWiU"];
                    drPo["Jednostka"] = rowA["Jednostka"];
                    drKor["Jednostka"] = rowA["Jednostka"];
                    drPo["Ilosc"] = rowA["Ilosc"];
                    // The after row takes the new values and the correction row is after minus
                    // original. For example, quantity 5 changed to 3 gives -2.
                    drKor["Ilosc"] = (decimal)drPo["Ilosc"] - (decimal)drCor["Ilosc"];
                    drPo["Rabat"] = rowA["Rabat"];
                    drKor["Rabat"] = rowA["Rabat"];
                    drPo["VAT"] = rowA["VAT"];
                    drKor["VAT"] = rowA["VAT"];

                    decimal iloscA = (decimal)rowA["Ilosc"];
                    decimal rabat = 1 - Convert.ToDecimal(rowA["Rabat"]) / 100;
                    decimal vat = 1 + Convert.ToDecimal(rowA["VAT"]) / 100;
                    decimal nettoA = Convert.ToDecimal(rowA["Netto"]);
                    nettoA = decimal.Parse(nettoA.ToString(strNetto));
                    decimal wNetto = OblwNetto(nettoA, iloscA, rabat);
                    decimal wBrutto = OblwBrutto(wNetto, vat);
                    decimal wBruttoVat = OblwVat(wBrutto, wNetto);

                    drPo["Netto"] = nettoA;
                    // Each money difference is rounded to the scale of its column: the price and
                    // net value to strNetto, VAT and gross to two decimals.
                    drKor["Netto"] = decimal.Parse(String.Format("{0:" + strNetto + "}", (decimal)drPo["Netto"] - (decimal)drCor["Netto"]));
                    drPo["WartoscNetto"] = decimal.Parse(String.Format("{0:" + strNetto + "}", wNetto));
                    drKor["WartoscNetto"] = decimal.Parse(String.Format("{0:" + strNetto + "}", (decimal)drPo["WartoscNetto"] - (decimal)drCor["WartoscNetto"]));
                    drPo["WartoscVat"] = decimal.Parse(String.Format("{0:F2}", wBruttoVat));
                    drKor["WartoscVat"] = decimal.Parse(String.Format("{0:F2}", (decimal)drPo["WartoscVat"] - (decimal)drCor["WartoscVat"]));
                    drPo["WartoscBrutto"] = decimal.Parse(String.Format("{0:F2}", wBrutto));
                    drKor["WartoscBrutto"] = decimal.Parse(String.Format("{0:F2}", (decimal)drPo["WartoscBrutto"] - (decimal)drCor["WartoscBrutto"]));
                }
            }
            else
            {
                int AsortymentID = 0;
                if (rowA["AsortymentID"].ToString() != "")
                {
                    AsortymentID = (int)rowA["AsortymentID"];
                }
                // A new item becomes three rows: an original with net price 0 and the given
                // quantity, then correction and after rows with the full price, so the correction
                // equals the after values.
                DodajAsortyment(0, AsortymentID, rowA["Nazwa"].ToString(), rowA["PKWiU"].ToString(), Convert.ToDecimal(rowA["Ilosc"]), rowA["Jednostka"].ToString(), Convert.ToByte(rowA["Rabat"]), Convert.ToByte(rowA["VAT"]), 0);
                DodajAsortyment(0, AsortymentID, StrKorekta.Text, rowA["PKWiU"].ToString(), Convert.ToDecimal(rowA["Ilosc"]), rowA["Jednostka"].ToString(), Convert.ToByte(rowA["Rabat"]), Convert.ToByte(rowA["VAT"]), (decimal)rowA["Netto"]);
                DodajAsortyment(0, AsortymentID, StrPoKorekcie.Text, rowA["PKWiU"].ToString(), Convert.ToDecimal(rowA["Ilosc"]), rowA["Jednostka"].ToString(), Convert.ToByte(rowA["Rabat"]), Convert.ToByte(rowA["VAT"]), (decimal)rowA["Netto"]);
            }
            // ReadOnly is restored here because the DodajAsortyment calls above restore it
            // themselves and the dpoz_id branch relies on it being lifted.
            m_AsortymentDataTable.Columns["ID"].ReadOnly = true;
            m_AsortymentDataTable.Columns["AsortymentID"].ReadOnly = true;
            m_AsortymentDataTable.Columns["Lp"].ReadOnly = true;
            m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = true;
            asortymentDataGridView.Refresh();

            _edit = false;

        }
        #endregion
        #region RoznicaCen
        /// <summary>
        /// Odpala się podczas przeliczenia wierszy, przelicza kwottę różnic i ustawia ją w wierszu Korekta albo Po Korekcie
        /// </summary>
        private void RoznicaCen(decimal ilosc, decimal netto, decimal wartoscNetto, decimal wartoscVat, decimal wartoscBrutto)
        {
            // The edited row is taken as the after-correction row, with the correction row one
            // above and the original two above. Each difference is written into the correction
            // row. For example, original net price 10 and edited 8 give -2.
            m_AsortymentDataTable.Rows[rowCurrentChanged - 1]["Ilosc"] = ilosc - (decimal)m_AsortymentDataTable.Rows[rowCurrentChanged - 2]["Ilosc"];
            m_AsortymentDataTable.Rows[rowCurrentChanged - 1]["Rabat"] = m_AsortymentDataTable.Rows[rowCurrentChanged]["Rabat"];
            m_AsortymentDataTable.Rows[rowCurrentChanged - 1]["Netto"] = netto - (decimal)m_AsortymentDataTable.Rows[rowCurrentChanged - 2]["Netto"];
            m_AsortymentDataTable.Rows[rowCurrentChanged - 1]["WartoscNetto"] = wartoscNetto - (decimal)m_AsortymentDataTable.Rows[rowCurrentChanged - 2]["WartoscNetto"];
            m_AsortymentDataTable.Rows[rowCurrentChanged - 1]["Vat"] = m_AsortymentDataTable.Rows[rowCurrentChanged]["Vat"];
            m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = false;
            m_AsortymentDataTable.Rows[rowCurrentChanged - 1]["WartoscVat"] = wartoscVat - (decimal)m_AsortymentDataTable.Rows[rowCurrentChanged - 2]["WartoscVat"];
            m_AsortymentDataTable.Columns["WartoscVat"].ReadOnly = true;
            m_AsortymentDataTable.Rows[rowCurrentChanged - 1]["WartoscBrutto"] = wartoscBrutto - (decimal)m_AsortymentDataTable.Rows[rowCurrentChanged - 2]["WartoscBrutto"];
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Holds components that need disposing, such as the autocomplete menu.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView asortymentDataGridView;
        private System.Windows.Forms.LinkLabel llMinus;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label lblSumNetto;
        private System.Windows.Forms.Label lblSumaNetto;
        private System.Windows.Forms.LinkLabel llUsun;
        private System.Windows.Forms.ContextMenuStrip cmsSzukajA;
        private System.Windows.Forms.Label lblSumaBrutto;
        /// <summary>
        /// These hidden labels serve only as text sources: MsgCol01 to MsgCol11 for the grid
        /// headers, StrKorekta and StrPoKorekcie for the names of correction rows, StrPodstawowy
        /// for summary labels and lblSztuk for the default unit.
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
        private System.Windows.Forms.Label StrKorekta;
        private System.Windows.Forms.Label StrPoKorekcie;
        private System.Windows.Forms.Label StrPodstawowy;
        private System.Windows.Forms.Label lblSztuk;

        /// <summary>
        /// Disposes the components container when disposing, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls and loads their layout and texts from the control's
        /// resources; it also wires the grid, link and menu handlers and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AsortymentList));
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
            this.asortymentDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.asortymentDataGridView_EditingControlShowing);
            this.asortymentDataGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.asortymentDataGridView_KeyPress);
            this.asortymentDataGridView.Click += new System.EventHandler(this.asortymentDataGridView_Click);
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
            // AsortymentList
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
            this.Name = "AsortymentList";
            this.Load += new System.EventHandler(this.AsortymentList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.asortymentDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }

}
