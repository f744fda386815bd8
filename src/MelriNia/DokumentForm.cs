/*
 * Edits a sales document held in a CDokument, with its item lines shown in an AsortymentList2
 * grid. One of three constructors sets the document, the correction flag and optional rows to
 * copy. Przygotuj then passes the net and correction settings to the grid before it loads. On Load
 * the form fills the lists and builds the grid rows: loaded, copied, or three per corrected
 * invoice line. ClassToComp then copies the document into the controls while m_edit still blocks
 * the change handlers. Saving runs CompToClass and CDokument.Zapisz, and only a successful save
 * opens the print window and returns OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CKWSQL;

namespace ObdaNor.MelriNia
{
    /// <summary>
    /// Wystawia albo poprawia dokument sprzedaży (faktura, zaliczkowa, proforma, rachunek,
    /// paragon, korekta faktury). Pozycje są w AsortymentList2. Po zapisie otwiera okno wydruku;
    /// OK zwraca tylko wtedy, gdy dokument został zapisany.
    /// </summary>
    public class DokumentForm : Form
    {
        /// <summary>
        /// Document being edited; CompToClass writes the control values back into it, and btnZapisz
        /// hands it to the print window.
        /// </summary>
        private CDokument cDok;
        /// <summary>
        /// Faktura korygowana (tylko dla korekty).
        /// </summary>
        private CDokument cDokOryg;
        /// <summary>
        /// Decides whether the grid gets three rows per invoice line and hides the advance-payment
        /// checkbox.
        /// </summary>
        private bool korekta;
        /// <summary>
        /// Set in Przygotuj from dok_id 0; a new document gets its number suffix rebuilt and keeps
        /// the advance-payment box enabled.
        /// </summary>
        private bool nowy;
        /// <summary>
        /// Pozycje innego dokumentu do skopiowania do nowego (paragon do faktury).
        /// </summary>
        private DataTable pozycje;
        /// <summary>
        /// Jak w DokKasoweForm: true, dopóki ClassToComp wypełnia kontrolki, żeby ich zdarzenia
        /// nie zmieniały dokumentu.
        /// </summary>
        private bool m_edit = true;

        private Label lblFakturaNr;
        private TextBox tbNumer;
        private TextBox tbRok;
        private CheckBox cbZaliczkowa;
        private Label lblDataWystawienia;
        private DateTimePicker dtpData;
        private Label lblDataSprzedazy;
        private DateTimePicker dtpDataSprz;
        private Label lblDataPlatnosci;
        private DateTimePicker dtpDataPlat;
        private Label lblWyszukaj;
        private TextBox tbSzukajNabywca;
        private Button btnDodaj;
        private Button btnEdytuj;
        private TextBox tbAdres;
        private Label lblUserID;
        private ComboBox cbUser;
        private Label lblFormaPlat;
        private ComboBox cbFormaPlatnosci;
        private TextBox tbKwota1;
        private Label lblFormaPlat2;
        private ComboBox cbFormaPlatnosci2;
        private NumericUpDown nudKwota2;
        private CheckBox cbStatus;
        private Label lblUwagi;
        private TextBox tbUwagi;
        private AsortymentList2 asList;
        private Button btnZapisz;
        private Button btnCancel;
        private ErrorProvider errorProvider1;

        /// <summary>
        /// Nowy dokument (dok_id 0) albo poprawa zapisanego; dokument typu korekty otwiera się
        /// z pozycjami faktury, którą koryguje (dok_dodok_id).
        /// </summary>
        public DokumentForm(CDokument cDok)
        {
            InitializeComponent();
            this.cDok = cDok;
            // Type values of 50 or more are treated as corrections; the corrected invoice is
            // loaded only when dok_dodok_id points at one.
            korekta = (int)cDok.dok_typ >= 50;
            if (korekta && cDok.dok_dodok_id != 0)
                cDokOryg = new CDokument(cDok.dok_dodok_id);
            Przygotuj();
        }

        /// <summary>
        /// Korekta faktury cDok: nowy dokument KFS z nabywcą i płatnościami faktury. cDok zostaje
        /// fakturą, bo wywołujący wpisuje go z powrotem do jej wiersza listy.
        /// </summary>
        public DokumentForm(CDokument cDok, bool korekta)
        {
            InitializeComponent();
            this.korekta = korekta;
            if (korekta)
            {
                cDokOryg = cDok;
                // The new correction takes the buyer, reservation and both payment forms of the
                // invoice.
                this.cDok = new CDokument(CDokument.DokumentTyp.FakturaKor);
                this.cDok.cUczen = cDok.cUczen;
                this.cDok.dok_rez_id = cDok.dok_rez_id;
                this.cDok.dok_platnosc1_id = cDok.dok_platnosc1_id;
                this.cDok.dok_platnosc2_id = cDok.dok_platnosc2_id;
                // This link is what the first constructor uses to reload the invoice when the
                // saved correction is reopened.
                this.cDok.dok_dodok_id = cDok.dok_id;
            }
            else
            {
                this.cDok = cDok;
            }
            Przygotuj();
        }

        /// <summary>
        /// Nowy dokument z pozycjami skopiowanymi z innego (jako nowe wiersze).
        /// </summary>
        public DokumentForm(CDokument cDok, DataTable pozycje)
        {
            InitializeComponent();
            this.cDok = cDok;
            this.pozycje = pozycje;
            Przygotuj();
        }

        private void Przygotuj()
        {
            // Must be set before Load, since ClassToComp and tbNumer_Leave both read it.
            nowy = cDok.dok_id == 0;
            // AsortymentList2 czyta oba ustawienia w swoim Load i przy każdym wierszu, więc idą
            // przed pokazaniem okna.
            asList.WiodaceNetto = cDok.oblNetto;
            asList.WidokKorekta = korekta;
        }

        private void InitializeComponent()
        {
            this.lblFakturaNr = new Label();
            this.tbNumer = new TextBox();
            this.tbRok = new TextBox();
            this.cbZaliczkowa = new CheckBox();
            this.lblDataWystawienia = new Label();
            this.dtpData = new DateTimePicker();
            this.lblDataSprzedazy = new Label();
            this.dtpDataSprz = new DateTimePicker();
            this.lblDataPlatnosci = new Label();
            this.dtpDataPlat = new DateTimePicker();
            this.lblWyszukaj = new Label();
            this.tbSzukajNabywca = new TextBox();
            this.btnDodaj = new Button();
            this.btnEdytuj = new Button();
            this.tbAdres = new TextBox();
            this.lblUserID = new Label();
            this.cbUser = new ComboBox();
            this.lblFormaPlat = new Label();
            this.cbFormaPlatnosci = new ComboBox();
            this.tbKwota1 = new TextBox();
            this.lblFormaPlat2 = new Label();
            this.cbFormaPlatnosci2 = new ComboBox();
            this.nudKwota2 = new NumericUpDown();
            this.cbStatus = new CheckBox();
            this.lblUwagi = new Label();
            this.tbUwagi = new TextBox();
            this.asList = new AsortymentList2();
            this.btnZapisz = new Button();
            this.btnCancel = new Button();
            this.errorProvider1 = new ErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwota2)).BeginInit();
            this.SuspendLayout();
            // 
            // numer i daty
            // 
            UstawEtykiete(this.lblFakturaNr, "Numer:", 12, 15);
            this.tbNumer.Location = new Point(120, 12);
            this.tbNumer.Size = new Size(70, 20);
            this.tbNumer.Click += new EventHandler(this.tbNumer_Click);
            this.tbNumer.KeyPress += new KeyPressEventHandler(this.tbNumer_KeyPress);
            this.tbNumer.Leave += new EventHandler(this.tbNumer_Leave);
            this.tbRok.BackColor = Color.WhiteSmoke;
            this.tbRok.ReadOnly = true;
            this.tbRok.TabStop = false;
            this.tbRok.Location = new Point(192, 12);
            this.tbRok.Size = new Size(110, 20);
            this.cbZaliczkowa.Text = "Zaliczkowa";
            this.cbZaliczkowa.AutoSize = true;
            this.cbZaliczkowa.Location = new Point(316, 13);
            this.cbZaliczkowa.CheckedChanged += new EventHandler(this.cbZaliczkowa_CheckedChanged);
            UstawEtykiete(this.lblDataWystawienia, "Data wystawienia:", 480, 15);
            this.dtpData.Format = DateTimePickerFormat.Short;
            this.dtpData.Location = new Point(600, 12);
            this.dtpData.Size = new Size(110, 20);
            this.dtpData.ValueChanged += new EventHandler(this.dtpData_ValueChanged);
            UstawEtykiete(this.lblDataSprzedazy, "Data sprzedaży:", 480, 43);
            this.dtpDataSprz.Format = DateTimePickerFormat.Short;
            this.dtpDataSprz.Location = new Point(600, 40);
            this.dtpDataSprz.Size = new Size(110, 20);
            UstawEtykiete(this.lblDataPlatnosci, "Termin płatności:", 480, 71);
            this.dtpDataPlat.Format = DateTimePickerFormat.Short;
            this.dtpDataPlat.Location = new Point(600, 68);
            this.dtpDataPlat.Size = new Size(110, 20);
            // 
            // nabywca
            // 
            UstawEtykiete(this.lblWyszukaj, "Nabywca:", 12, 43);
            this.tbSzukajNabywca.BackColor = Color.WhiteSmoke;
            this.tbSzukajNabywca.ReadOnly = true;
            this.tbSzukajNabywca.Location = new Point(120, 40);
            this.tbSzukajNabywca.Size = new Size(250, 20);
            this.btnDodaj.Image = global::ObdaNor.Properties.Resources.add;
            this.btnDodaj.Location = new Point(376, 38);
            this.btnDodaj.Size = new Size(26, 24);
            this.btnDodaj.Click += new EventHandler(this.btnDodaj_Click);
            this.btnEdytuj.Image = global::ObdaNor.Properties.Resources.edit;
            this.btnEdytuj.Location = new Point(406, 38);
            this.btnEdytuj.Size = new Size(26, 24);
            this.btnEdytuj.Click += new EventHandler(this.btnEdytuj_Click);
            this.tbAdres.BackColor = Color.WhiteSmoke;
            this.tbAdres.ReadOnly = true;
            this.tbAdres.Multiline = true;
            this.tbAdres.TabStop = false;
            this.tbAdres.Location = new Point(120, 66);
            this.tbAdres.Size = new Size(312, 40);
            // 
            // wystawił, płatności, status, uwagi
            // 
            UstawEtykiete(this.lblUserID, "Wystawił:", 480, 99);
            this.cbUser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUser.Location = new Point(600, 96);
            this.cbUser.Size = new Size(160, 21);
            UstawEtykiete(this.lblFormaPlat, "Forma płatności:", 12, 117);
            this.cbFormaPlatnosci.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFormaPlatnosci.Location = new Point(120, 114);
            this.cbFormaPlatnosci.Size = new Size(150, 21);
            this.tbKwota1.BackColor = Color.WhiteSmoke;
            this.tbKwota1.ReadOnly = true;
            this.tbKwota1.TabStop = false;
            this.tbKwota1.TextAlign = HorizontalAlignment.Right;
            this.tbKwota1.Location = new Point(276, 114);
            this.tbKwota1.Size = new Size(90, 20);
            UstawEtykiete(this.lblFormaPlat2, "Druga płatność:", 12, 145);
            this.cbFormaPlatnosci2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFormaPlatnosci2.Location = new Point(120, 142);
            this.cbFormaPlatnosci2.Size = new Size(150, 21);
            this.nudKwota2.DecimalPlaces = 2;
            this.nudKwota2.Minimum = -99999.99M;
            this.nudKwota2.Maximum = 99999.99M;
            this.nudKwota2.TextAlign = HorizontalAlignment.Right;
            this.nudKwota2.Location = new Point(276, 142);
            this.nudKwota2.Size = new Size(90, 20);
            this.nudKwota2.ValueChanged += new EventHandler(this.nudKwota2_ValueChanged);
            this.cbStatus.AutoSize = true;
            this.cbStatus.Location = new Point(600, 124);
            UstawEtykiete(this.lblUwagi, "Uwagi:", 12, 173);
            this.tbUwagi.MaxLength = 128;
            this.tbUwagi.Location = new Point(120, 170);
            this.tbUwagi.Size = new Size(640, 20);
            // 
            // pozycje
            // 
            this.asList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.asList.Location = new Point(12, 200);
            this.asList.Size = new Size(836, 370);
            this.asList.PrzeliczonoBrutto += new AsortymentList2.PrzeliczonoBruttoHandler(this.asList_PrzeliczonoBrutto);
            // 
            // przyciski
            // 
            this.btnZapisz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Image = global::ObdaNor.Properties.Resources.button_ok;
            this.btnZapisz.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnZapisz.Location = new Point(662, 582);
            this.btnZapisz.Size = new Size(90, 26);
            this.btnZapisz.Click += new EventHandler(this.btnZapisz_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Text = "Anuluj";
            this.btnCancel.Image = global::ObdaNor.Properties.Resources.button_cancel;
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(758, 582);
            this.btnCancel.Size = new Size(90, 26);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.errorProvider1.ContainerControl = this;
            // 
            // DokumentForm
            // 
            this.ClientSize = new Size(860, 620);
            this.Controls.AddRange(new Control[] {
                this.lblFakturaNr, this.tbNumer, this.tbRok, this.cbZaliczkowa,
                this.lblDataWystawienia, this.dtpData, this.lblDataSprzedazy, this.dtpDataSprz,
                this.lblDataPlatnosci, this.dtpDataPlat, this.lblWyszukaj, this.tbSzukajNabywca,
                this.btnDodaj, this.btnEdytuj, this.tbAdres, this.lblUserID, this.cbUser,
                this.lblFormaPlat, this.cbFormaPlatnosci, this.tbKwota1, this.lblFormaPlat2,
                this.cbFormaPlatnosci2, this.nudKwota2, this.cbStatus, this.lblUwagi, this.tbUwagi,
                this.asList, this.btnZapisz, this.btnCancel });
            this.MinimizeBox = false;
            this.MinimumSize = new Size(700, 500);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "DokumentForm";
            this.Load += new EventHandler(this.DokumentForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudKwota2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Gives each label its text, auto size and position in one call.
        /// </summary>
        private static void UstawEtykiete(Label lbl, string tekst, int x, int y)
        {
            lbl.Text = tekst;
            lbl.AutoSize = true;
            lbl.Location = new Point(x, y);
        }

        private void DokumentForm_Load(object sender, EventArgs e)
        {
            // Lists are filled before ClassToComp, because it selects the payment forms and the
            // user by SelectedValue, which needs the items present.
            CFormyPlatnosci.FillComboBox(cbFormaPlatnosci, false);
            CFormyPlatnosci.FillComboBox(cbFormaPlatnosci2, false);
            CUser.FillComboBox(cbUser, false);

            // Kolumny w kolejności AsortymentList2.Kolumna; dok_id 0 daje pustą tabelę.
            DataTable tabPoz = CDokPozycja.Wczytaj(korekta || pozycje != null ? 0 : cDok.dok_id);
            // In correction and copy modes the grid starts empty and gets rows only from the loops
            // below.
            asList.Start(tabPoz);
            if (korekta && cDokOryg != null)
            {
                // Każda pozycja faktury daje trzy wiersze: przed korektą (zablokowany), korekta
                // (różnica, na początku 0) i po korekcie (do poprawienia).
                foreach (DataRow dr in CDokPozycja.Wczytaj(cDokOryg.dok_id).Rows)
                {
                    asList.DodajAsortyment(dr);
                    DataRow kor = tabPoz.NewRow();
                    // The middle row clones the invoice row, then loses its id and ordinal and
                    // gets zero quantity, prices and totals, so it starts as a zero difference
                    // named by the grid's StrKorekta control text.
                    kor.ItemArray = dr.ItemArray;
                    kor["dpoz_id"] = 0;
                    kor["dpoz_lp"] = DBNull.Value;
                    kor["dpoz_nazwa"] = asList.Controls["StrKorekta"].Text;
                    foreach (string kol in new string[] { "dpoz_ilosc", "dpoz_netto", "dpoz_brutto", "dpoz_wnetto", "dpoz_wvat", "dpoz_wbrutto" })
                        kor[kol] = 0M;
                    asList.DodajAsortyment(kor);
                    // The after-correction row keeps the invoice figures, so the user edits from
                    // those values.
                    DataRow po = tabPoz.NewRow();
                    po.ItemArray = dr.ItemArray;
                    po["dpoz_id"] = 0;
                    po["dpoz_lp"] = DBNull.Value;
                    po["dpoz_nazwa"] = asList.Controls["StrPoKorekcie"].Text;
                    asList.DodajAsortyment(po);
                }
                // Zapisana korekta: jej wiersze "po korekcie" wracają na swoje miejsca.
                if (!nowy)
                {
                    // Runs only after the loop above, because the three-row groups must already
                    // exist for the saved rows to be applied to them.
                    foreach (DataRow dr in CDokPozycja.Wczytaj(cDok.dok_id).Rows)
                        asList.PoprawAsortyment(dr);
                }
            }
            else if (pozycje != null)
            {
                foreach (DataRow dr in pozycje.Rows)
                {
                    // Values of a deleted DataRow cannot be read, so such rows are skipped.
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    DataRow nowa = tabPoz.NewRow();
                    nowa.ItemArray = dr.ItemArray;
                    // Copies lose the source row id and document id, so they enter the grid as
                    // rows of no stored document.
                    nowa["dpoz_id"] = 0;
                    nowa["dpoz_dok_id"] = 0;
                    asList.DodajAsortyment(nowa);
                }
            }

            // Order matters: the ValueChanged and CheckedChanged handlers return early while
            // m_edit is true, and clearing it last makes them react only to the user.
            ClassToComp();
            asList.PrzeliczSume();
            m_edit = false;
        }

        private void ClassToComp()
        {
            // Title is the document name, plus the full number only for a saved document that has
            // one.
            Text = NazwaDokumentu() + (cDok.dok_nrpelny != "" && !nowy ? " " + cDok.dok_nrpelny : "");
            // 0 to numer automatyczny, pokazywany jako "(AUTO)".
            if (cDok.Dok_nr == 0)
                tbNumer.Text = "(AUTO)";
            else
                tbNumer.Text = cDok.Dok_nr.ToString();
            dtpData.Value = cDok.dok_datawyst;
            dtpDataSprz.Value = cDok.dok_datasprz;
            dtpDataPlat.Value = cDok.dok_dataplat;
            // A new document gets its suffix rebuilt from its series and the issue date just set;
            // a saved one shows dok_rok as stored.
            if (nowy)
                UstawRok();
            else
                tbRok.Text = cDok.dok_rok;

            // Base type: an advance type is its base + 20, so for a base type b, (b + 20) % 20
            // gives b again.
            int typ = (int)cDok.dok_typ % 20;
            // The box appears only for invoice, bill and proforma base types and never on
            // corrections.
            cbZaliczkowa.Visible = !korekta && (typ == (int)CDokument.DokumentTyp.Faktura || typ == (int)CDokument.DokumentTyp.Rachunek || typ == (int)CDokument.DokumentTyp.Proforma);
            // Any type above 20 shows as checked, except corrections, whose types are 50 or more.
            cbZaliczkowa.Checked = (int)cDok.dok_typ > 20 && !korekta;
            // Only a new document can switch to or from the advance variant.
            cbZaliczkowa.Enabled = nowy;

            // A zero payment id leaves the combo on its default selection.
            if (cDok.dok_platnosc1_id != 0)
                cbFormaPlatnosci.SelectedValue = cDok.dok_platnosc1_id;
            if (cDok.dok_platnosc2_id != 0)
                cbFormaPlatnosci2.SelectedValue = cDok.dok_platnosc2_id;
            // The stored value must lie within the ±99999.99 range set in InitializeComponent.
            nudKwota2.Value = cDok.dok_wbrutto2;
            cbUser.SelectedValue = cDok.dok_user_id;
            tbUwagi.Text = cDok.dok_uwagi;
            // Dla proform status znaczy anulowanie, dla pozostałych zapłatę.
            if (typ == (int)CDokument.DokumentTyp.Proforma)
                cbStatus.Text = "Anulowana";
            else
                cbStatus.Text = "Zapłacono";
            cbStatus.Checked = cDok.dok_status;
            CUczenToComp();
        }

        /// <summary>
        /// Title text per type; any type not listed gives an empty string.
        /// </summary>
        private string NazwaDokumentu()
        {
            switch (cDok.dok_typ)
            {
                case CDokument.DokumentTyp.Paragon:
                    return "Paragon";
                case CDokument.DokumentTyp.Faktura:
                    return "Faktura VAT";
                case CDokument.DokumentTyp.FakturaZal:
                    return "Faktura zaliczkowa";
                case CDokument.DokumentTyp.Rachunek:
                    return "Rachunek";
                case CDokument.DokumentTyp.RachunekZal:
                    return "Rachunek zaliczkowy";
                case CDokument.DokumentTyp.Proforma:
                case CDokument.DokumentTyp.ProformaZal:
                    return "Faktura proforma";
                case CDokument.DokumentTyp.FakturaKor:
                    return "Faktura korygująca" + (cDokOryg != null ? " do " + cDokOryg.dok_nrpelny : "");
            }
            return "";
        }

        /// <summary>
        /// Część numeru po numerze kolejnym, z której CDokument składa dok_nrpelny: "/" + seria
        /// (dok_nrroz), miesiąc przy numeracji miesięcznej i rok daty wystawienia, np. "/ZAL/03/2024".
        /// </summary>
        private void UstawRok()
        {
            // Reads dtpData, so it runs again after the issue date or type changes. For example,
            // no series and no monthly numbering give just "/" followed by the year.
            string rok = "/";
            if (cDok.dok_nrroz != "")
                rok += cDok.dok_nrroz + "/";
            if (cDok.dok_nrmie)
                rok += dtpData.Value.Month.ToString("D2") + "/";
            tbRok.Text = rok + dtpData.Value.Year.ToString();
        }

        private void CUczenToComp()
        {
            // Clears the missing-buyer mark that Zapisz sets.
            errorProvider1.SetError(tbSzukajNabywca, "");
            tbSzukajNabywca.Text = (cDok.cUczen.Nazwisko + " " + cDok.cUczen.Imie).Trim();
            tbAdres.Text = cDok.cUczen.Adres;
            // The NIP line is added only for company buyers with a non-empty Wojewodztwo, which is
            // printed as that number.
            if (cDok.cUczen.IsFirma && cDok.cUczen.Wojewodztwo != "")
            {
                tbAdres.Text += "\r\nNIP    " + cDok.cUczen.Wojewodztwo;
            }
        }

        private void CompToClass()
        {
            int numer;
            // "(AUTO)" or any other non-numeric text becomes 0, the automatic-number value used by
            // ClassToComp.
            if (!int.TryParse(tbNumer.Text, out numer))
                numer = 0;
            cDok.dok_datawyst = dtpData.Value;
            cDok.dok_datasprz = dtpDataSprz.Value;
            cDok.dok_dataplat = dtpDataPlat.Value;
            // dok_rok przed Dok_nr: jego setter składa z nich dok_nrpelny.
            cDok.dok_rok = tbRok.Text;
            cDok.Dok_nr = numer;
            // Needs a selected first payment form, since the cast requires a non-null
            // SelectedValue.
            cDok.dok_platnosc1_id = (int)cbFormaPlatnosci.SelectedValue;
            cDok.dok_wbrutto2 = nudKwota2.Value;
            // Druga forma płatności liczy się tylko z kwotą.
            cDok.dok_platnosc2_id = cDok.dok_wbrutto2 != 0 ? (int)cbFormaPlatnosci2.SelectedValue : 0;
            cDok.dok_wnetto = asList.SumaNetto;
            // The first payment is the rest of the gross total: a total of 500.00 with 120.00 in
            // the second payment gives 380.00, the same figure tbKwota1 shows.
            cDok.dok_wbrutto1 = asList.SumaBrutto - cDok.dok_wbrutto2;
            if (cbUser.SelectedValue != null)
                cDok.dok_user_id = (int)cbUser.SelectedValue;
            cDok.userName = cbUser.Text;
            cDok.dok_uwagi = tbUwagi.Text;
            cDok.dok_status = cbStatus.Checked;
            // Nabywca w wierszu listy dokumentów (tam Uczen.Nazwisko AS dok_firma).
            cDok.dok_firma = cDok.cUczen.Nazwisko;
        }

        /// <summary>
        /// Zapisuje dokument z pozycjami; false, gdy czegoś brakuje albo zapis się nie udał.
        /// </summary>
        private bool Zapisz()
        {
            // Jak w DokKasoweForm: błąd numeru przy tbRok wstrzymuje zapis.
            if (errorProvider1.GetError(tbRok).Length > 0)
                return false;
            // A buyer is required only when the document's oblKlient flag is set.
            if (cDok.oblKlient && cDok.cUczen.UczenID == 0)
            {
                errorProvider1.SetError(tbSzukajNabywca, "Wybierz nabywcę");
                return false;
            }
            // Wiersz poprawiany w siatce zostaje zatwierdzony, żeby zapis go widział.
            foreach (DataRow dr in asList.AsortymentDataTable.Rows)
            {
                if (dr.HasVersion(DataRowVersion.Proposed))
                    dr.EndEdit();
            }
            CompToClass();
            // The result decides whether btnZapisz goes on to print and return OK.
            return cDok.Zapisz(asList);
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            if (!Zapisz())
                return;
            // Okno wydruku staje prawym dolnym rogiem w rogu tego okna.
            DrukujDokumentForm druk = new DrukujDokumentForm(cDok, cDokOryg, nowy, new Point(Right, Bottom), asList);
            // The print window is modal, so OK is set only after it closes.
            druk.ShowDialog();
            DialogResult = DialogResult.OK;
            Dispose();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Dispose();
        }

        private void btnDodaj_Click(object sender, EventArgs e)
        {
            // A fresh buyer with id 0 replaces the document's buyer only on OK, so cancelling
            // keeps the previous one.
            CUczen cUczen = new CUczen(0);
            DodajUczniaForm form = new DodajUczniaForm(cUczen);
            if (form.ShowDialog() == DialogResult.OK)
            {
                cDok.cUczen = cUczen;
                CUczenToComp();
            }
        }

        private void btnEdytuj_Click(object sender, EventArgs e)
        {
            DodajUczniaForm form = new DodajUczniaForm(cDok.cUczen);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Ponowne przypisanie zrównuje dok_klient_id z id ucznia zapisanego dopiero teraz.
                cDok.cUczen = cDok.cUczen;
                CUczenToComp();
            }
        }

        private void asList_PrzeliczonoBrutto()
        {
            // Recomputed whenever the grid reports new totals or nudKwota2 changes: gross total
            // minus the second amount.
            tbKwota1.Text = (asList.SumaBrutto - nudKwota2.Value).ToString("F2");
        }

        private void nudKwota2_ValueChanged(object sender, EventArgs e)
        {
            asList_PrzeliczonoBrutto();
        }

        private void cbZaliczkowa_CheckedChanged(object sender, EventArgs e)
        {
            if (m_edit)
                return;
            // Typ zaliczkowy to typ podstawowy + 20; Dok_typ ustawia też jego serię numeracji.
            int typ = (int)cDok.dok_typ % 20;
            cDok.Dok_typ = cbZaliczkowa.Checked ? typ + 20 : typ;
            Text = NazwaDokumentu();
            // Runs after the type change, so the suffix uses the series that Dok_typ has just set.
            UstawRok();
        }

        private void dtpData_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while the controls are being filled; after Load, every date change rebuilds
            // the suffix, including on saved documents.
            if (m_edit)
                return;
            UstawRok();
        }

        private void tbNumer_Click(object sender, EventArgs e)
        {
            // With the placeholder selected, one keystroke replaces it.
            if (tbNumer.Text == "(AUTO)")
                tbNumer.SelectAll();
        }

        private void tbNumer_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Tylko cyfry i backspace; pierwsza cyfra zastępuje "(AUTO)".
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
            else if (tbNumer.Text == "(AUTO)")
            {
                // Cleared before the key is applied, so only the typed digit remains.
                tbNumer.Text = "";
            }
        }

        private void tbNumer_Leave(object sender, EventArgs e)
        {
            errorProvider1.SetError(tbRok, "");
            int numer;
            // An empty, non-numeric or zero number goes back to "(AUTO)" without a duplicate
            // check.
            if (!int.TryParse(tbNumer.Text, out numer) || numer == 0)
            {
                tbNumer.Text = "(AUTO)";
                return;
            }
            // A saved document's unchanged number needs no check.
            if (numer == cDok.Dok_nr && !nowy)
                return;
            // Ręczny numer nie może powtórzyć pełnego numeru innego dokumentu.
            Command cmd = new Command("SELECT COUNT(*) FROM [dok_dokument] WHERE [dok_nrpelny] = @dok_nrpelny AND [dok_id] <> @dok_id");
            // The full number is the optional prefix and a space, then the number, then the tbRok
            // text; with no prefix, number 15 gives "15" followed by that suffix.
            cmd.AddParameter("@dok_nrpelny", SqlDbType.NVarChar, (cDok.dok_przedr != "" ? cDok.dok_przedr + " " : "") + numer + tbRok.Text);
            // Excluding its own dok_id lets a saved document keep its number; a new document has
            // id 0, so every row is compared.
            cmd.AddParameter("@dok_id", SqlDbType.Int, cDok.dok_id);
            if (Convert.ToInt32(DataBase.Basic.ExecuteScalar(cmd)) > 0)
                errorProvider1.SetError(tbRok, CDokument.T("DocNrExists"));
        }
    }
}
