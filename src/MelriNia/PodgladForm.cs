/*
 * Shows a document in a ReportViewer as a print preview and drives its printing. Each constructor
 * sets the report file, attaches named data sources and sets report parameters. The invoice,
 * receipt-style and correction constructors build the seller, buyer, date and payment texts from
 * database rows, from label captions loaded from resources and from Settings. Loading the form
 * switches the viewer to print layout and starts rendering. After Drukuj has been called, each
 * finished rendering opens the print dialog: the first pass swaps the Oryginal parameter and
 * renders again, and the second closes the form with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using VelveNia;



namespace ObdaNor.MelriNia
{
    public partial class PodgladForm : Form
    {
        /// <summary>
        /// Looks up strings from the MelriNia.resx.MelriNia resources embedded in this form's
        /// assembly.
        /// </summary>
        private System.Resources.ResourceManager LocRM = new System.Resources.ResourceManager("MelriNia.resx.MelriNia", typeof(PodgladForm).Assembly);

        /// <summary>
        /// The document number and FakturaID format template are saved by the invoice constructors;
        /// opis1 is formatted with {0} for the number and {1} for the original/copy marker.
        /// </summary>
        string numerDoc = "";
        string opis1;
        /// <summary>
        /// Fixed captions: NIPNaz prefixes tax numbers in the seller and buyer blocks, and strVAT
        /// is passed to the report as StrVAT.
        /// </summary>
        string NIPNaz = "NIP";
        string strVAT = "VAT";


        /// <summary>
        /// Generic preview where the caller supplies the report path, two data sources and all
        /// parameters, so their names must match what that report declares.
        /// </summary>
        public PodgladForm(CDokument cDok, string reportPath, ReportDataSource rds1, ReportDataSource rds2, ReportParameter[] p)
        {
            InitializeComponent();
            this.rpvBookingConfirmation.LocalReport.ReportPath = reportPath;
            // External images must be enabled for the report to load the logo from a file path.
            this.rpvBookingConfirmation.LocalReport.EnableExternalImages = true;
            // Builds a file-scheme path to logo.jpg in the documents folder taken from Settings.
            String logoPath = "file:\\\\\\" + Settings.Pozostale.pathDoc + "logo.jpg";

            // Sources are added in argument order; their Name values must match the dataset names
            // in the report.
            this.rpvBookingConfirmation.LocalReport.DataSources.Add(rds1);
            this.rpvBookingConfirmation.LocalReport.DataSources.Add(rds2);
            this.rpvBookingConfirmation.LocalReport.SetParameters(p);
        }

        /// <summary>
        /// Same as the two-source constructor, with a third data source for reports that need one.
        /// </summary>
        public PodgladForm(CDokument cDok, string reportPath, ReportDataSource rds1, ReportDataSource rds2, ReportDataSource rds3, ReportParameter[] p)
        {
            InitializeComponent();
            this.rpvBookingConfirmation.LocalReport.ReportPath = reportPath;
            this.rpvBookingConfirmation.LocalReport.EnableExternalImages = true;
            String logoPath = "file:\\\\\\" + Settings.Pozostale.pathDoc + "logo.jpg";

            this.rpvBookingConfirmation.LocalReport.DataSources.Add(rds1);
            this.rpvBookingConfirmation.LocalReport.DataSources.Add(rds2);
            this.rpvBookingConfirmation.LocalReport.DataSources.Add(rds3);
            this.rpvBookingConfirmation.LocalReport.SetParameters(p);
        }


        /// <summary>
        /// Invoice with a VAT summary: the report file comes from Settings.WygladDok.Bill, the line
        /// items and VAT table become the DataSet_Asortyment and DataSet_Suma sources, and the
        /// remaining arguments become report parameters.
        /// </summary>
        public PodgladForm(String numerDoc, string opisFak1, string opisFak2, string opisFak3, DataRowView klientView, DataTable asortymentDT, DataTable sumaVatDT, decimal sumaBrutto, DateTime dataSprzedazy, DateTime dataWystawienia, DateTime dataPlatnosci, string forma, string uwagi, bool oryginal, string wystawil)
        {
            InitializeComponent();
            // The Administrator account is printed as a single space in the Wystawil field, so no
            // name appears for it.
            if (wystawil == "Administrator")
                wystawil = " ";

            this.numerDoc = numerDoc;
            this.opis1 = opisFak1;
            this.rpvBookingConfirmation.LocalReport.ReportPath = Settings.Pozostale.pathDoc + Settings.WygladDok.Bill;
            this.rpvBookingConfirmation.LocalReport.EnableExternalImages = true;
            String logoPath = "file:\\\\\\" + Settings.Pozostale.pathDoc + "logo.jpg";

            // Works on a copy so that reformatting prices leaves the caller's table unchanged.
            DataTable asortymentDT2 = asortymentDT.Copy();
            foreach (DataRow r in asortymentDT2.Rows)
            {
                // Each net value is rewritten through ToString("F2"), e.g. 12.5 becomes "12.50"; a
                // DBNull cell makes the decimal cast throw InvalidCastException.
                r["Netto"] = ((decimal)r["Netto"]).ToString("F2");
                r["WartoscNetto"] = ((decimal)r["WartoscNetto"]).ToString("F2");
            }

            ReportDataSource rds = new ReportDataSource();
            // Data source names must match the dataset names declared in the report file.
            rds.Name = "DataSet_Asortyment";
            rds.Value = asortymentDT2;
            this.rpvBookingConfirmation.LocalReport.DataSources.Add(rds);

            rds = new ReportDataSource();
            rds.Name = "DataSet_Suma";
            rds.Value = sumaVatDT;
            this.rpvBookingConfirmation.LocalReport.DataSources.Add(rds);

            // Seller texts start as the StrOpis01 caption and keep it when DaneSprzedawcy finds no
            // usable seller row; the place of issue starts from Settings and is filled from the
            // database only when empty.
            String stopka = StrOpis01.Text;
            String sprzedawca = StrOpis01.Text;
            String nabywca = "";
            String miejsceWyst = Settings.Faktury.FakturaMiejsceWyst;
            DaneSprzedawcy(ref stopka, ref sprzedawca, ref nabywca, ref miejsceWyst, klientView);

            // The payment caption defaults to StrStat12 and becomes StrStat11 when payment is not
            // due after the issue day.
            String doZaplatyOpis = StrStat12.Text;
            String data;
            // DateTime.MinValue marks a missing sale date: then only place and issue date fill the
            // StrStat07 template, otherwise StrStat10 takes place, sale date and issue date as
            // {0}, {1} and {2}.
            if (dataSprzedazy == DateTime.MinValue)
                data = String.Format(StrStat07.Text, miejsceWyst, dataWystawienia.ToShortDateString());
            else
                data = String.Format(StrStat10.Text, miejsceWyst, dataSprzedazy.ToShortDateString(), dataWystawienia.ToShortDateString());

            String strStopka;
            {
                String forma2 = String.Format("{0}", forma);
                // Dates are compared after Helper.PoczatekDnia, while the day count below uses the
                // raw difference: issued 1 March at 14:00 and due 15 March at 00:00 gives 13 days
                // 10 hours, so dni is 13.
                if (Helper.PoczatekDnia(dataWystawienia) < Helper.PoczatekDnia(dataPlatnosci))
                {
                    TimeSpan timeSpan = dataPlatnosci - dataWystawienia;
                    int dni = timeSpan.Days;
                    // StrStat08 is a template taking the due date as {0} and the day count as {1}.
                    forma2 += String.Format(StrStat08.Text, dataPlatnosci.ToShortDateString(), dni);
                }
                else
                    doZaplatyOpis = StrStat11.Text;
                strStopka = forma2;
            
                // The gross total in words comes from KwotaSlownie.LSlownie and is prefixed with
                // the StrStat03 caption.
                string StrSlownie = StrStat03.Text + ": " + VelveNia.KwotaSlownie.LSlownie(sumaBrutto);
                // FakturaID leaves marker slot {1} empty here; the original/copy marker goes to
                // the separate Oryginal parameter instead.
                opisFak1 = String.Format(opis1, numerDoc, "");
              
                    string orig;
                // Oryginal starts as StrStat05 or StrStat06; when printing through Drukuj it is
                // later switched to StrStat06 for the second pass.
                if (oryginal)
                    orig = StrStat05.Text;
                else
                    orig = StrStat06.Text;
 
                // Only a UI culture named exactly "pl" keeps the amount in words; any other name,
                // "pl-PL" included, prints a single space.
                if (Thread.CurrentThread.CurrentUICulture.Name != "pl")
                    StrSlownie = " ";

                // Each name must exist as a parameter in the report file; DoZaplaty formats
                // sumaBrutto with the current culture and appends the currency.
                ReportParameter[] rp = { new ReportParameter("Obiekt", stopka),
                                         new ReportParameter("Data", data),
                                         new ReportParameter("FakturaID", opisFak1),
                                         new ReportParameter("Sprzedawca", sprzedawca),
                                         new ReportParameter("Nabywca", nabywca),
                                         new ReportParameter("Platnosc", strStopka),
                                         new ReportParameter("DoZaplaty", sumaBrutto + " PLN"),
                                         new ReportParameter("DoZaplatyOpis", doZaplatyOpis),
                                         new ReportParameter("SlownieZl", StrSlownie),
                                         new ReportParameter("Wystawil", wystawil),
                                         new ReportParameter("Uwagi", uwagi),
                                         new ReportParameter("FakturaID2", " "),
                                         new ReportParameter("FakturaID3", opisFak3),
                                         new ReportParameter("imageFile", logoPath),
                                         new ReportParameter("StrVAT", strVAT),
                                         new ReportParameter("VAT0", Settings.Faktury.VAT0),
                                         new ReportParameter("VAT0opis", Settings.Faktury.VAT0opis),
                                         new ReportParameter("Oryginal", orig),
                                         new ReportParameter("Waluta", " PLN")
                                     };

                this.rpvBookingConfirmation.LocalReport.SetParameters(rp);
            }
        }

        /// <summary>
        /// Receipt-style preview from the fixed Rachunek.rdlc file: it has no VAT summary data
        /// source and no DoZaplatyOpis, VAT0 or VAT0opis parameters, and otherwise builds the same
        /// texts as the invoice constructor.
        /// </summary>
        public PodgladForm(String numerDoc, string opisFak1, string opisFak2, string opisFak3, DataRowView klientView, DataTable asortymentDT, decimal sumaBrutto, DateTime dataSprzedazy, DateTime dataWystawienia, DateTime dataPlatnosci, string forma, string uwagi, bool oryginal, string wystawil)
        {
            InitializeComponent();
            if (wystawil == "Administrator")
                wystawil = " ";

            this.numerDoc = numerDoc;
            this.opis1 = opisFak1;
            this.rpvBookingConfirmation.LocalReport.ReportPath = Settings.Pozostale.pathDoc + "Rachunek.rdlc";
            this.rpvBookingConfirmation.LocalReport.EnableExternalImages = true;
            String logoPath = "file:\\\\\\" + Settings.Pozostale.pathDoc + "logo.jpg";

            ReportDataSource rds = new ReportDataSource();
            rds.Name = "DataSet_Asortyment";
            rds.Value = asortymentDT;
            this.rpvBookingConfirmation.LocalReport.DataSources.Add(rds);

            String stopka = StrOpis01.Text;
            String sprzedawca2 = StrOpis01.Text;
            String nabywca2 = "";
            String miejsceWyst2 = Settings.Faktury.FakturaMiejsceWyst;
            DaneSprzedawcy(ref stopka, ref sprzedawca2, ref nabywca2, ref miejsceWyst2, klientView);

            String data;
            if (dataSprzedazy == DateTime.MinValue)
                data = String.Format(StrStat07.Text, miejsceWyst2, dataWystawienia.ToShortDateString());
            else
                data = String.Format(StrStat10.Text, miejsceWyst2, dataSprzedazy.ToShortDateString(), dataWystawienia.ToShortDateString());

            String strStopka;
            {
                strStopka = String.Format("{0}", forma);
                // Unlike the invoice constructor, a payment due on or before the issue day appends
                // the StrStat09 template with the issue date instead of changing a caption.
                if (Helper.PoczatekDnia(dataWystawienia) < Helper.PoczatekDnia(dataPlatnosci))
                {
                    TimeSpan timeSpan = dataPlatnosci - dataWystawienia;
                    int dni = timeSpan.Days;
                    strStopka += String.Format(StrStat08.Text, dataPlatnosci.ToShortDateString(), dni);
                }
                else
                    strStopka += String.Format(StrStat09.Text, dataWystawienia.ToShortDateString());

                string StrSlownie = StrStat03.Text + ": " + VelveNia.KwotaSlownie.LSlownie(sumaBrutto);
                opisFak1 = String.Format(opis1, numerDoc, "");
                string orig;
                if (oryginal)
                    orig = StrStat05.Text;
                else
                    orig = StrStat06.Text;

                if (Thread.CurrentThread.CurrentUICulture.Name != "pl")
                    StrSlownie = " ";

                ReportParameter[] rp = { new ReportParameter("Obiekt", stopka),
                                         new ReportParameter("Data", data),
                                         new ReportParameter("FakturaID", opisFak1),
                                         new ReportParameter("Sprzedawca", sprzedawca2),
                                         new ReportParameter("Nabywca", nabywca2),
                                         new ReportParameter("Platnosc", strStopka),
                                         new ReportParameter("DoZaplaty", sumaBrutto + " PLN"),
                                         new ReportParameter("SlownieZl", StrSlownie),
                                         new ReportParameter("Wystawil", wystawil),
                                         new ReportParameter("Uwagi", uwagi),
                                         new ReportParameter("FakturaID2", " "),
                                         new ReportParameter("FakturaID3", opisFak3),
                                         new ReportParameter("imageFile", logoPath),
                                         new ReportParameter("StrVAT", strVAT),
                                         new ReportParameter("Oryginal", orig),
                                         new ReportParameter("Waluta", " PLN")
                                     };

                this.rpvBookingConfirmation.LocalReport.SetParameters(rp);
            }

        }


        /// <summary>
        /// Correction document from Korekta.rdlc: besides the item and VAT sources it derives a
        /// two-row DataSet_Suma3 of totals, and it chooses the amount due from those totals.
        /// </summary>
        public PodgladForm(String numerDoc, string opisFak1, string opisFak2, string opisFak3, DataRowView klientView, DataTable asortymentDT, DataTable sumaVatDT, decimal sumaBrutto, DateTime dataWystawienia, DateTime dataPlatnosci, string forma, string uwagi, bool oryginal, string wystawil)
        {
            InitializeComponent();
            if (wystawil == "Administrator")
                wystawil = " ";

            this.numerDoc = numerDoc;
            this.opis1 = opisFak1;
            this.rpvBookingConfirmation.LocalReport.ReportPath = Settings.Pozostale.pathDoc + "Korekta.rdlc";
            this.rpvBookingConfirmation.LocalReport.EnableExternalImages = true;
            String logoPath = "file:\\\\\\" + Settings.Pozostale.pathDoc + "logo.jpg";

            ReportDataSource rds = new ReportDataSource();
            rds.Name = "DataSet_Asortyment";
            rds.Value = asortymentDT;
            this.rpvBookingConfirmation.LocalReport.DataSources.Add(rds);

            rds = new ReportDataSource();
            rds.Name = "DataSet_Suma";
            rds.Value = sumaVatDT;
            this.rpvBookingConfirmation.LocalReport.DataSources.Add(rds);

            // Table for the two summary rows: a caption column followed by the net, VAT and gross
            // columns.
            DataTable sumaVatDT3 = new DataTable("Suma3");
            sumaVatDT3.Columns.AddRange(new DataColumn[] { new DataColumn("Stawka3", Type.GetType("System.String")),
					            new DataColumn("WartoscNetto3", Type.GetType("System.String")),
				 	            new DataColumn("WartoscVat3", Type.GetType("System.String")),
						        new DataColumn("WartoscBrutto3", Type.GetType("System.String"))});

            int i = 0;
            decimal n2 = 0, v2 = 0, b2 = 0, n3 = 0, v3 = 0, b3 = 0;
            // sumaVatDT rows are read in groups of three by position: index % 3 == 1 adds to the
            // correction totals (n2, v2, b2), == 2 adds to the after-correction totals (n3, v3,
            // b3), and rows where index % 3 == 0 are skipped. With six rows, rows 1 and 4 feed n2
            // and rows 2 and 5 feed n3.
            foreach (DataRow r in sumaVatDT.Rows)
            {
                if ((i % 3) == 1)
                {
                    // WartoscNetto2, WartoscVat2 and WartoscBrutto2 must hold decimals, or the
                    // cast throws.
                    n2 += (decimal)(r["WartoscNetto2"]);
                    v2 += (decimal)(r["WartoscVat2"]);
                    b2 += (decimal)(r["WartoscBrutto2"]);
                }
                if ((i % 3) == 2)
                {
                    n3 += (decimal)(r["WartoscNetto2"]);
                    v3 += (decimal)(r["WartoscVat2"]);
                    b3 += (decimal)(r["WartoscBrutto2"]);
                }
                i++;
            }

            // Row order sets the order in the report: correction totals first, after-correction
            // totals second.
            sumaVatDT3.Rows.Add(new Object[] { "Razem korekta:", n2, v2, b2 });
            sumaVatDT3.Rows.Add(new Object[] { "Razem po korekcie:", n3, v3, b3 });

            rds = new ReportDataSource();
            rds.Name = "DataSet_Suma3";
            rds.Value = sumaVatDT3;
            this.rpvBookingConfirmation.LocalReport.DataSources.Add(rds);

            String stopka = StrOpis01.Text;
            String sprzedawca2 = StrOpis01.Text;
            String nabywca2 = "";
            String miejsceWyst2 = Settings.Faktury.FakturaMiejsceWyst;
            DaneSprzedawcy(ref stopka, ref sprzedawca2, ref nabywca2, ref miejsceWyst2, klientView);

            // This document always uses the StrStat07 template, which takes only the place and the
            // issue date.
            String data = String.Format(StrStat07.Text, miejsceWyst2, dataWystawienia.ToShortDateString());

            String strStopka;
            {
                strStopka = String.Format("{0}", forma);
                // dniOpoz stays 0 unless payment falls after the issue day, and it decides which
                // total is shown as due.
                int dniOpoz = 0;
                if (Helper.PoczatekDnia(dataWystawienia) < Helper.PoczatekDnia(dataPlatnosci))
                {
                    TimeSpan timeSpan = dataPlatnosci - dataWystawienia;
                    dniOpoz = timeSpan.Days;
                    strStopka += String.Format(StrStat08.Text, dataPlatnosci.ToShortDateString(), dniOpoz);
                }
                else
                    strStopka += String.Format(StrStat09.Text, dataWystawienia.ToShortDateString());

                String doZaplaty;
                string StrSlownie;
                // There are three cases. If time is left to pay, the after-correction gross b3 is
                // shown under StrStat04. Otherwise a non-negative b2 is shown under StrStat01. A
                // negative b2 is flipped positive and shown under StrStat02, e.g. b2 = -50.00
                // prints 50.00.
                if (dniOpoz > 0) // jeszcze trzeba zaplacic
                {
                    doZaplaty = StrStat04.Text + ": " + b3.ToString() + " PLN";
                    StrSlownie = StrStat03.Text + ": " + VelveNia.KwotaSlownie.LSlownie(b3);
                }
                else if (b2 >= 0) // normalna faktura (nie korekta stornujaca)
                {
                    doZaplaty = StrStat01.Text + ": " + b2.ToString() + " PLN";
                    StrSlownie = StrStat03.Text + ": " + VelveNia.KwotaSlownie.LSlownie(b2);
                }
                else //zaplacono za duzo, trzeba oddac
                {
                    b2 = -b2;
                    doZaplaty = StrStat02.Text + ": " + b2.ToString() + " PLN";
                    StrSlownie = StrStat03.Text + ": " + VelveNia.KwotaSlownie.LSlownie(b2);
                }

                string orig;
                // Here the marker fills slot {1} of the FakturaID template as well as the Oryginal
                // parameter.
                if (oryginal)
                {
                    opisFak1 = String.Format(opis1, numerDoc, StrStat05.Text);
                    orig = StrStat05.Text;
                }
                else
                {
                    opisFak1 = String.Format(opis1, numerDoc, StrStat06.Text);
                    orig = StrStat06.Text;
                }

                if (Thread.CurrentThread.CurrentUICulture.Name != "pl")
                    StrSlownie = " ";

                // Unlike the invoice constructors, FakturaID2 takes opisFak2, and DoZaplaty
                // carries the chosen caption and amount.
                ReportParameter[] rp = { new ReportParameter("Obiekt", stopka),
                                         new ReportParameter("Data", data),
                                         new ReportParameter("FakturaID", opisFak1),
                                         new ReportParameter("Sprzedawca", sprzedawca2),
                                         new ReportParameter("Nabywca", nabywca2),
                                         new ReportParameter("Platnosc", strStopka),
                                         new ReportParameter("DoZaplaty", doZaplaty),
                                         new ReportParameter("SlownieZl", StrSlownie),
                                         new ReportParameter("Wystawil", wystawil),
                                         new ReportParameter("Uwagi", uwagi),
                                         new ReportParameter("FakturaID2", opisFak2),
                                         new ReportParameter("FakturaID3", opisFak3),
                                         new ReportParameter("StrVAT", strVAT),
                                         new ReportParameter("VAT0", Settings.Faktury.VAT0),
                                         new ReportParameter("VAT0opis", Settings.Faktury.VAT0opis),
                                         new ReportParameter("Oryginal", orig),
                                         new ReportParameter("imageFile", logoPath),
                                         new ReportParameter("Waluta", " PLN")
                                     };

                this.rpvBookingConfirmation.LocalReport.SetParameters(rp);
            }

        }


        /// <summary>
        /// Runs after construction, so the report path, sources and parameters are already set;
        /// RefreshReport starts rendering, which raises RenderingComplete.
        /// </summary>
        private void PodgladForm_Load(object sender, EventArgs e)
        {
            this.rpvBookingConfirmation.SetDisplayMode(DisplayMode.PrintLayout);
            this.rpvBookingConfirmation.ZoomMode = ZoomMode.PageWidth;

            // The viewer's own print button is hidden; printing goes through btnDrukuj or Drukuj.
            rpvBookingConfirmation.ShowPrintButton = false;
            rpvBookingConfirmation.RefreshReport();
        }


        /// <summary>
        /// drukuj turns on automatic printing in RenderingComplete; oryginak stays true until the
        /// first automatic print pass has run.
        /// </summary>
        bool drukuj;
        bool oryginak = true;
        /// <summary>
        /// Switches the form to unattended printing by hiding the buttons, control box, panel and
        /// toolbar, and lets the next RenderingComplete open the print dialog. If this is called
        /// after rendering has finished, nothing prints until the report renders again.
        /// </summary>
        public void Drukuj()
        {
            btnDrukuj.Visible = false;
            btnCancel.Visible = false;
            this.ControlBox = false;
            panel1.Visible = false;
            this.rpvBookingConfirmation.ShowToolBar = false;

            drukuj = true;
        }
        /// <summary>
        /// With drukuj set, this prints after every render. First pass: it clears oryginak, sets
        /// only the Oryginal parameter to StrStat06 and refreshes, so this handler runs again.
        /// Second pass: it prints the copy, sets DialogResult.OK and disposes the form.
        /// </summary>
        private void rpvBookingConfirmation_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            if (drukuj)
            {
                rpvBookingConfirmation.PrintDialog();
                if (oryginak)
                {
                    oryginak = false;
                    ReportParameter[] rp = { new ReportParameter("Oryginal", StrStat06.Text) };
                    this.rpvBookingConfirmation.LocalReport.SetParameters(rp);
                    rpvBookingConfirmation.RefreshReport();


                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                    base.Dispose();
                }
            }
        }


        /// <summary>
        /// Fills the seller footer, the seller block, the buyer block and, if empty, the place of
        /// issue. The first NazwaObiektu row is the seller. A second row, when present, supplies
        /// the footer name and address and the place of issue, while phone, e-mail, web, bank and
        /// NIP come from the first row.
        /// </summary>
        private void DaneSprzedawcy(ref string stopka, ref string sprzedawca, ref string nabywcaStr, ref string miejsceWyst, DataRowView klientView)
        {
            DataTable dt = DataBase.Basic.ExecuteDataTable("SELECT * FROM [NazwaObiektu]");
            // With no rows, or a first Nazwa of a single space, the seller texts and place of
            // issue keep the values the caller passed in.
            if (dt.Rows.Count > 0 && dt.Rows[0]["Nazwa"].ToString() != " ")
            {
                DataRow sprzedawcaRow = dt.Rows[0];
                DataRow wystRow = dt.Rows[0];
                if (dt.Rows.Count > 1)
                {
                    wystRow = dt.Rows[1];
                }
                stopka = String.Format("{0}\r\n\r\n{1}, {2} {3}\r\nTel.: {4}, e-mail: {5}",
                                                         wystRow["Nazwa"].ToString(),
                                                         wystRow["Ulica"].ToString(),
                                                         wystRow["KodPocztowy"].ToString(),
                                                         wystRow["Miejscowosc"].ToString(),
                                                         sprzedawcaRow["Telefon"].ToString(),
                                                         sprzedawcaRow["Email"].ToString());

                // Empty or single-space web values are skipped; the bank block is added only when
                // both bank name and account number are non-empty.
                if (sprzedawcaRow["www"].ToString() != "" && sprzedawcaRow["www"].ToString() != " ")
                    stopka += "\r\n" + sprzedawcaRow["WWW"].ToString();
                if (sprzedawcaRow["Bank"].ToString() != "" && sprzedawcaRow["NrKontaBankowego"].ToString() != "")
                    stopka += "" + "\r\n" + sprzedawcaRow["Bank"].ToString() + "\r\n" + sprzedawcaRow["NrKontaBankowego"].ToString() + "\r\n" ;

                String NIP = "";
                // The seller NIP is appended only when non-empty, on its own line as the NIPNaz
                // caption, a colon and the value.
                if (sprzedawcaRow["NIP"].ToString() != "")
                    NIP = String.Format("\r\n{0}: {1}", NIPNaz, sprzedawcaRow["NIP"].ToString());
                sprzedawca = String.Format("{0}\r\n\r\n{1}\r\n{2} {3}{4}",
                                                 sprzedawcaRow["Nazwa"].ToString(),
                                                 sprzedawcaRow["Ulica"].ToString(),
                                                 sprzedawcaRow["KodPocztowy"].ToString(),
                                                 sprzedawcaRow["Miejscowosc"].ToString(), NIP);
                // A place of issue set in Settings takes precedence over the database row.
                if (miejsceWyst == "")
                    miejsceWyst = wystRow["Miejscowosc"].ToString();
            }

            String klientNIP = "";
            // The buyer block is filled even when no seller row exists, and klientView must have
            // NIP, Firma, Nazwisko and Adres columns. A company name takes precedence over the
            // surname.
            if (klientView["NIP"].ToString() != "" && klientView["NIP"].ToString() != " ")
                klientNIP = String.Format("\r\n{0}: {1}", NIPNaz, klientView["NIP"].ToString());
            if (klientView["Firma"].ToString() != "")
                nabywcaStr = String.Format("{0}\r\n\r\n{1}{2}", klientView["Firma"].ToString(), klientView["Adres"].ToString(), klientNIP);
            else
                nabywcaStr = String.Format("{0}\r\n\r\n{1}{2}", klientView["Nazwisko"].ToString(), klientView["Adres"].ToString(), klientNIP);
        }


        /// <summary>
        /// Manual print from the button. If PrintDialog throws, drukuj is set with oryginak already
        /// cleared, so the next RenderingComplete prints once and closes with DialogResult.OK.
        /// </summary>
        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            try
            {
               rpvBookingConfirmation.PrintDialog();
            }
            catch (Exception)
            {
                drukuj = true;
                oryginak = false;
            }
        }
    }
}
