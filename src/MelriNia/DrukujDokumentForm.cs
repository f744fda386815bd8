/*
 * Lets the user print a sales document from a report preview, send it to a fiscal printer, work
 * out change for a cash payment and then issue a follow-up receipt. The constructor stores the
 * document, the original document for corrections, and the item list. Load sets the default print
 * options for the document type and calls PodgladFaktur, which fills reportViewer1 and the shared
 * fields reportPath, rds1 to rds3 and p that the preview dialog reuses. btnDrukuj_Click fiscalizes
 * first through DrukujParagon and then prints the original. When a copy is still pending it sets
 * drukuj and re-renders, so reportViewer1_RenderingComplete finishes printing and closes the form
 * through WystawParagon.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

using VelveNia;
using KWKasiarz;

namespace ObdaNor.MelriNia
{
    public partial class DrukujDokumentForm : Form
    {
        /// <summary>
        /// Document being printed; its type, totals, payment ids and the dok_wydruk and
        /// dok_fiskalny flags decide the defaults and every printing step.
        /// </summary>
        private CDokument cDok;
        /// <summary>
        /// Read only for correction types (dok_typ 50 and above), where its full number goes into
        /// the FakturaID2 report parameter.
        /// </summary>
        private CDokument cDokOryg;
        /// <summary>
        /// True when the form follows issuing a document: the change group stays visible and the
        /// title-bar control box is removed. When false, the change group is hidden.
        /// </summary>
        private bool nowy;
        /// <summary>
        /// Screen point where Load places the form's bottom-right corner.
        /// </summary>
        Point prawyRog;

        /// <summary>
        /// Supplies the item table and the VAT summary table for the report, the lines sent to the
        /// fiscal printer, and the items of the follow-up receipt.
        /// </summary>
        AsortymentList2 asList;

        /// <summary>
        /// Stays true until the end of Load, so that the checkbox changes Load makes do not run the
        /// visibility logic in cbOryginal_CheckedChanged.
        /// </summary>
        bool _edit = true;
        /// <summary>
        /// When set, the next RenderingComplete continues printing. btnDrukuj_Click sets it for a
        /// pending copy or after a failed print dialog.
        /// </summary>
        bool drukuj = false;

        /// <summary>
        /// Label placed before the seller's and the buyer's tax-number lines in DaneSprzedawcy.
        /// </summary>
        string NIPNaz = "NIP";
        string strVAT = "VAT";

        /// <summary>
        /// Filled by PodgladFaktur and passed to PodgladForm by btnPreview_Click; rds3 is assigned
        /// only for correction types.
        /// </summary>
        string reportPath;
        ReportDataSource rds1;
        ReportDataSource rds2;
        ReportDataSource rds3;
        ReportParameter[] p;

        public DrukujDokumentForm(CDokument cDok, CDokument cDokOryg, bool nowy, Point prawyRog, AsortymentList2 asortList)
        {
            InitializeComponent();

            this.cDok = cDok;
            this.cDokOryg = cDokOryg;
            this.nowy = nowy;
            this.prawyRog = prawyRog;
            asList = asortList;
        }

        private void DrukujDokumentForm_Load(object sender, EventArgs e)
        {
            if (!nowy)
            {
                // An existing document never shows the change calculation.
                gbOblReszte.Visible = false;
            }
            else
            {
                // For a new document the dialog is left through its buttons rather than the
                // title-bar close box.
                ControlBox = false;
            }

            // Example: a point of (1000, 700) and a form of 400×300 give a location of (600, 400),
            // so the bottom-right corner lands on the given point.
            prawyRog.X -= this.Size.Width;
            prawyRog.Y -= this.Size.Height;
            this.Location = prawyRog;

            // Focus goes to the amount-paid box with all of its text selected, so the first
            // keystroke replaces the preset amount.
            tbZaplacono.Select();
            tbZaplacono.SelectAll();

            // Only payment parts with id 1 count toward the amount due. For example, part 1 of
            // 120.00 with id 1 and part 2 of 30.00 with id 3 give a due of 120.00.
            decimal naleznosc = 0;
            if (cDok.dok_platnosc1_id == 1)
            {
                naleznosc = cDok.dok_wbrutto1;
            }
            if (cDok.dok_platnosc2_id == 1)
            {
                naleznosc += cDok.dok_wbrutto2;
            }
            // A due of zero or less hides the change calculation, and this also lifts the change
            // check in btnDrukuj_Click.
            if (naleznosc <= 0)
                gbOblReszte.Visible = false;

            // Due and paid start equal, so the change starts at 0.00 until the user types a
            // different payment.
            tbNaleznosc.Text = naleznosc.ToString("F2");
            tbZaplacono.Text = naleznosc.ToString("F2");

            cbOryginal.Enabled = true;
            cbKopia.Enabled = true;
            btnPreview.Enabled = false;

            // Defaults by type: a receipt unchecks original and copy. Invoice-like types check
            // both only while dok_wydruk is false. The fiscal option is disabled by the matching
            // setting, and is pre-checked only when the document is not yet fiscal.
            if (cDok.dok_typ == CDokument.DokumentTyp.Paragon)
            {
                cbOryginal.Checked = false;
                cbKopia.Checked = false;
                if (!KWKasiarz.Settings.Option.DrukujParagon)
                    cbFiskalizuj.Enabled = false;
                else if (!cDok.dok_fiskalny)
                    cbFiskalizuj.Checked = true;
            }
            else if (cDok.dok_typ == CDokument.DokumentTyp.Faktura || cDok.dok_typ == CDokument.DokumentTyp.FakturaZal)
            {
                if (!cDok.dok_wydruk)
                {
                    cbOryginal.Checked = true;
                    cbKopia.Checked = true;
                }
                if (!KWKasiarz.Settings.Option.DrukujFakture)
                    cbFiskalizuj.Enabled = false;
                else if (!cDok.dok_fiskalny)
                    cbFiskalizuj.Checked = true;
            }
            else if (cDok.dok_typ == CDokument.DokumentTyp.FakturaKor)
            {
                if (!cDok.dok_wydruk)
                {
                    cbOryginal.Checked = true;
                    cbKopia.Checked = true;
                }
                cbFiskalizuj.Enabled = false;
            }
            else if (cDok.dok_typ == CDokument.DokumentTyp.Rachunek || cDok.dok_typ == CDokument.DokumentTyp.RachunekZal)
            {
                if (!cDok.dok_wydruk)
                {
                    cbOryginal.Checked = true;
                    cbKopia.Checked = true;
                    // With this layout the copy is left unchecked by default.
                    if (Settings.WygladDok.Recept == "Rachunek2.rdlc")
                        cbKopia.Checked = false;
                }
                if (!KWKasiarz.Settings.Option.DrukujRachunek)
                    cbFiskalizuj.Enabled = false;
                else if (!cDok.dok_fiskalny)
                    cbFiskalizuj.Checked = true;
            }
            else if (cDok.dok_typ == CDokument.DokumentTyp.Proforma || cDok.dok_typ == CDokument.DokumentTyp.ProformaZal)
            {
                // Pro forma documents are never sent to the fiscal printer.
                cbFiskalizuj.Checked = false;
                cbFiskalizuj.Enabled = false;
            }

            if (!nowy && !cbOryginal.Enabled && !cbKopia.Enabled && !cbFiskalizuj.Enabled)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Dispose();
            }

            // _edit is still true here, so the visibility of btnDrukuj must be set by hand from
            // the defaults chosen above.
            if (!cbOryginal.Checked && !cbKopia.Checked && !cbFiskalizuj.Checked)
                btnDrukuj.Visible = false;


            // A receipt cannot spawn a follow-up receipt, so that option is turned off and hidden.
            if (cDok.dok_typ == CDokument.DokumentTyp.Paragon)
            {
                cbParagon.Checked = false;
                cbParagon.Visible = false;
            }

            // Builds the report as an original; the copy label is swapped in later through the
            // "Oryginal" parameter.
            PodgladFaktur(cDok, asList.AsortymentDataTable, asList.SumaVatDataTable, cDok.userName, true);
            reportViewer1.RefreshReport();

            // From here on, checkbox changes update the visibility of btnDrukuj.
            _edit = false;
        }

        private void DrukujDokumentForm_Shown(object sender, EventArgs e)
        {
            // When no report path has been set, the preview panel is hidden.
            if (reportViewer1.LocalReport.ReportPath == null)
            {
                panel2.Visible = false;
            }

            Activate();
        }

        private void tbZaplacono_KeyPress(object sender, KeyPressEventArgs e)
        {
            Helper.Money2TextBox_KeyPress(sender, e);
        }

        private void tbZaplacono_TextChanged(object sender, EventArgs e)
        {
            // The helper normalises the text first. Example: due 87.50 and paid 100 give a change
            // of 12.50. Paid 80 gives -7.50, so the label switches to the short-payment text and
            // the change box is hidden, which btnDrukuj_Click treats as blocking.
            Helper.Money2TextBox_TextChanged(sender);

            decimal reszta = Convert.ToDecimal(tbZaplacono.Text) - Convert.ToDecimal(tbNaleznosc.Text);
            tbReszta.Text = reszta.ToString("F2");
            if (Convert.ToDecimal(tbReszta.Text) < 0 && Convert.ToDecimal(tbNaleznosc.Text) >= 0)
            {
                lblReszta.Text = CDokument.T("MalaReszta");
                tbReszta.Visible = false;
            }
            else
            {
                lblReszta.Text = CDokument.T("Reszta");
                tbReszta.Visible = true;
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Types below 50 use two data sources. Corrections also pass rds3, the correction
            // totals built in PodgladFaktur.
            if ((int)cDok.dok_typ < 50)
            {
                PodgladForm fpodgl = new PodgladForm(cDok, reportPath, rds1, rds2, p);
                fpodgl.ShowDialog();
                fpodgl.Dispose();
            }
            else
            {
                PodgladForm fpodgl = new PodgladForm(cDok, reportPath, rds1, rds2, rds3, p);
                fpodgl.ShowDialog();
                fpodgl.Dispose();
            }
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            // Nothing is printed while the visible change calculation shows an underpayment.
            if (gbOblReszte.Visible && !tbReszta.Visible)
                return;

            // Fiscalization comes first, and the document is marked fiscalized only when
            // DrukujParagon reports success.
            if (cbFiskalizuj.Checked)
            {
                if (DrukujParagon())
                    cDok.ZapiszZafiskalizowano();
            }

            bool zapisz = false;
            // On a successful print dialog the original is unchecked, so the copy branch below can
            // run in the same click. On an exception, drukuj is set so the next render handles
            // printing instead.
            if (cbOryginal.Checked)
            {
                try
                {
                    reportViewer1.PrintDialog();
                    cbOryginal.Checked = false;
                }
                catch (Exception)
                {
                    drukuj = true;
                }
                // The document is marked printed even when the print dialog threw.
                zapisz = true;
            }
            // The copy is not printed here. The "Oryginal" parameter switches to the copy text and
            // the report re-renders. Because drukuj is set, RenderingComplete prints the copy and
            // closes the form.
            if (cbKopia.Checked && cbOryginal.Checked == false)
            {
                drukuj = true;
                ReportParameter[] p = new ReportParameter[1];
                p[0] = new ReportParameter("Oryginal", StrStat06.Text);
                reportViewer1.LocalReport.SetParameters(p);
                reportViewer1.RefreshReport();
                zapisz = true;
            }

            if (zapisz)
                cDok.ZapiszWydrukowano();

            // Reached directly when only fiscalization was chosen, or when the original printed
            // and no copy is wanted: the follow-up receipt runs, then the form closes with OK.
            if (!cbOryginal.Checked && !cbKopia.Checked)
            {
                WystawParagon();

                this.DialogResult = DialogResult.OK;
                this.Dispose();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        /// <summary>
        /// Returns true only when the printer accepts the finished transaction. It returns false on
        /// a validation error, a failed open, a refused start or line, or a failed finish.
        /// </summary>
        private bool DrukujParagon()
        {
            // sprawdz numery PTU
            foreach (DataRow dr in asList.AsortymentDataTable.Rows)
            {
                // Deleted rows are skipped, both here and when the lines are sent below.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Each VAT rate must map to a PTU letter; a blank letter means there is no
                    // mapping, and the receipt is refused before the printer is touched.
                    decimal vatTmp = Convert.ToByte(dr["dpoz_vat"]);
                    if (CVAT.PTU(vatTmp) == ' ')
                    {
                        MessageBox.Show(string.Format(CDokument.T("Fiskal_BrakPTU"), vatTmp.ToString()));
                        return false;
                    }

                    // Any line with a gross value of zero or less stops fiscalization.
                    decimal cenaBrutto = Convert.ToDecimal(dr["dpoz_wbrutto"]);
                    if (cenaBrutto <= 0)
                    {
                        MessageBox.Show(CDokument.T("Fiskal_Cena0"));
                        return false;
                    }
                }
            }


            // If the printer cannot be opened, control falls through to the final return false.
            if (Kasiarz.DrukarkaOpen(false))
            {
                if (Kasiarz.Drukarka.TransactionStart() == false)
                {
                    // On "Yes" the open transaction is cancelled and the whole method runs again;
                    // its result is this call's result.
                    if (MessageBox.Show(CDokument.T("Fiskal_BladTransactionStart"), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Kasiarz.Drukarka.TransactionCancel();
                        return DrukujParagon();
                    }
                    return false;
                }

                // sumRabaty adds up price minus the per-unit discount rounded to two places, times
                // quantity. Example: price 19.99 with 10% off gives 1.999, rounded to 2.00, so 3
                // units add (19.99 - 2.00) × 3 = 53.97.
                decimal sumRabaty = 0;
                byte nr = 1;
                foreach (DataRow dr in asList.AsortymentDataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // Line numbers start at 1 and follow table order over non-deleted rows.
                        byte lp = nr++;
                        string nazwa = dr["dpoz_nazwa"].ToString();
                        decimal ilosc = Convert.ToDecimal(dr["dpoz_ilosc"]);
                        string jednostka = dr["dpoz_jedn"].ToString();
                        decimal vat = Convert.ToByte(dr["dpoz_vat"]);
                        decimal cenaBrutto = Convert.ToDecimal(dr["dpoz_brutto"]);
                        decimal rabat = Convert.ToDecimal(dr["dpoz_rabat"]);
                        decimal wartoscBrutto = Convert.ToDecimal(dr["dpoz_wbrutto"]);
                        char PTU = CVAT.PTU(vat);
                        decimal wartoscRabatu = cenaBrutto * (rabat / 100);
                        decimal wartoscRabatu2 = Convert.ToDecimal(wartoscRabatu.ToString("F2"));
                        sumRabaty += (cenaBrutto - wartoscRabatu2) * ilosc;
                        // A discounted line is sent with the undiscounted price × quantity and the
                        // discount rate passed separately. Without a discount, the stored line
                        // value is sent.
                        if (rabat > 0)
                            wartoscBrutto = cenaBrutto * ilosc;

                        // A refused line cancels the whole open transaction.
                        if (Kasiarz.Drukarka.TransactionLine(lp, nazwa, ilosc, jednostka, PTU, cenaBrutto, wartoscBrutto, rabat) == false)
                        {
                            Kasiarz.Drukarka.TransactionCancel();
                            return false;
                        }
                    }
                }

                // If the line-by-line total differs from the document total, the user can accept
                // the document total for the finish call. The message shows the document total
                // first, then the computed sum.
                if (sumRabaty != cDok.dok_wbrutto1 + cDok.dok_wbrutto2)
                {
                    if (MessageBox.Show(string.Format(CDokument.T("Fiskal_BRabat"), (cDok.dok_wbrutto1 + cDok.dok_wbrutto2).ToString(), sumRabaty.ToString()), "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        sumRabaty = cDok.dok_wbrutto1 + cDok.dok_wbrutto2;
                }

                // With payment printing off, the transaction finishes with a paid amount of 0 and
                // the total.
                if (!KWKasiarz.Settings.Option.DrukPlatnosc)
                {
                    if (Kasiarz.Drukarka.TransactionFinish(0, sumRabaty))
                        return true;
                    else
                        return false;
                }

                decimal platGot = 0;
                decimal platKarta = 0;
                decimal platKredyt = 0;

                // Payment id 1 counts as cash, 3 as card, and any other id as credit. Each switch
                // assigns rather than adds, so if both payments are of the same kind, the amount
                // from the second one is kept. The second switch runs only for a second amount.
                switch (cDok.dok_platnosc1_id)
                {
                    case 1: // gotowka:
                        platGot = cDok.dok_wbrutto1;
                        break;
                    case 3: // karta:
                        platKarta = cDok.dok_wbrutto1;
                        break;
                    default:
                        platKredyt = cDok.dok_wbrutto1;
                        break;
                }

                if (cDok.dok_wbrutto2 != 0)
                switch (cDok.dok_platnosc2_id)
                {
                    case 1: // gotowka:
                        platGot = cDok.dok_wbrutto2;
                        break;
                    case 3: // karta:
                        platKarta = cDok.dok_wbrutto2;
                        break;
                    default:
                        platKredyt = cDok.dok_wbrutto2;
                        break;
                }

                // An all-cash document passes the amount typed as paid. Otherwise the card and
                // credit parts are also passed, with blank strings for the last two arguments.
                if (platGot == cDok.dok_wbrutto1 + cDok.dok_wbrutto2)
                {
                    if (Kasiarz.Drukarka.TransactionFinish(Convert.ToDecimal(tbZaplacono.Text), sumRabaty))
                        return true;
                    else
                        return false;
                }
                else
                {
                    if (Kasiarz.Drukarka.TransactionFinish(Convert.ToDecimal(tbZaplacono.Text), platKarta, platKredyt, sumRabaty, " ", " "))
                        return true;
                    else
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Works on a copy with changes accepted, so deleted rows drop out of the report while the
        /// caller's table keeps its row states for DrukujParagon and WystawParagon.
        /// </summary>
        public void PodgladFaktur(CDokument cDok, DataTable asortymentDT1, DataTable sumaVatDT, string userName, bool oryginal)
        {
            DataTable asortymentDT = asortymentDT1.Copy();
            asortymentDT.AcceptChanges();

            // Sprzedawca
            string stopka = StrOpis01.Text;
            // The label text is the fallback for the footer and seller blocks when DaneSprzedawcy
            // finds no usable seller row.
            string sprzedawca = StrOpis01.Text;
            string nabywca = "";
            string miejsceWyst = Settings.Faktury.FakturaMiejsceWyst;
            DaneSprzedawcy(ref stopka, ref sprzedawca, ref nabywca, ref miejsceWyst, cDok.cUczen);

            // Data
            string data;
            string daneSprzedaz = "";
            // A sale date of DateTime.MinValue means there is none. The StrStat07 format then gets
            // the place and the issue date; otherwise StrStat10 gets the place, the sale date and
            // the issue date.
            if (cDok.dok_datasprz == DateTime.MinValue)
            {
                data = string.Format(StrStat07.Text, miejsceWyst, cDok.dok_datawyst.ToShortDateString());
            }
            else
            {
                data = string.Format(StrStat10.Text, miejsceWyst, cDok.dok_datasprz.ToShortDateString(), cDok.dok_datawyst.ToShortDateString());

            }

            // Potwierdzenie platnosci
            DataTable dt = CFormyPlatnosci.GetTable();
            // Rows.Find looks up the payment form by its key, and column 1 holds its name. With a
            // second amount the text becomes "name1: amount1", a line break, then "name2:
            // amount2".
            string platnosc = dt.Rows.Find(cDok.dok_platnosc1_id)[1].ToString();
            if (cDok.dok_wbrutto2 > 0)
            {
                platnosc += string.Format(": {1}\r\n{0}: {2}",
                                                dt.Rows.Find(cDok.dok_platnosc2_id)[1].ToString(),
                                                cDok.dok_wbrutto1.ToString("N2"),
                                                cDok.dok_wbrutto2.ToString("N2"));
            }

            string daneZaplaty = "";

            // Both dates are cut to the start of the day. An issue at 14:00 and a due date at
            // 09:00 fourteen days later give ilDni = 14. A later due date replaces the payment
            // text with the first form plus the StrStat08 term text.
            if (Helper.PoczatekDnia(cDok.dok_datawyst) < Helper.PoczatekDnia(cDok.dok_dataplat))
            {
                platnosc = dt.Rows.Find(cDok.dok_platnosc1_id)[1].ToString();
                TimeSpan okres = Helper.PoczatekDnia(cDok.dok_dataplat) - Helper.PoczatekDnia(cDok.dok_datawyst);
                int ilDni = okres.Days;
                platnosc += string.Format(StrStat08.Text, cDok.dok_dataplat.ToShortDateString(), ilDni);

                // The sign of the total picks the wording for paying or refunding, both for a
                // deferred payment and for one already settled.
                if (cDok.dok_wbrutto1 + cDok.dok_wbrutto2 >= 0)
                    daneZaplaty = CDokument.T("OpisPlatnosci_DoZaplaty");
                else
                    daneZaplaty = CDokument.T("OpisPlatnosci_DoZwrotu");
            }
            else
            {
                if (cDok.dok_wbrutto1 + cDok.dok_wbrutto2 >= 0)
                    daneZaplaty = CDokument.T("OpisPlatnosci_Zaplacono");
                else
                    daneZaplaty = CDokument.T("OpisPlatnosci_Zwrócono");
            }
            daneZaplaty += ":";

            // Nazwa dokumentu faktura/proforma
            string fakturaID = "";
            CDokument.DokumentTyp typ = cDok.dok_typ;
            if (typ == CDokument.DokumentTyp.Faktura || typ == CDokument.DokumentTyp.FakturaZal)
                fakturaID = Settings.Faktury.OpisFaktury;
            else if (typ == CDokument.DokumentTyp.FakturaKor)
                fakturaID = "Faktura korygująca";
            else if (typ == CDokument.DokumentTyp.Proforma || typ == CDokument.DokumentTyp.ProformaZal)
                fakturaID = "Faktura proforma";
            else if (typ == CDokument.DokumentTyp.Rachunek || typ == CDokument.DokumentTyp.RachunekZal)
                fakturaID = "Rachunek";
            else if (typ == CDokument.DokumentTyp.Paragon)
                fakturaID = "Paragon";
            // When the full number contains a space, the text from that space onward (space
            // included) is appended after the type name and a space.
            if (cDok.dok_nrpelny.IndexOf(' ') != -1)
                fakturaID += " " + cDok.dok_nrpelny.Substring(cDok.dok_nrpelny.IndexOf(' '));
            else
                fakturaID += " " + cDok.dok_nrpelny;

            string fakturaID2 = "";

            // The Administrator name is printed as a single space in the Wystawil parameter.
            if (userName == "Administrator")
                userName = " ";

            string uwagi = "";
            // Only remarks that begin with '=' are printed, and without the '=' sign.
            if (cDok.dok_uwagi.Length > 0 && cDok.dok_uwagi[0] == '=')
                uwagi = cDok.dok_uwagi.Substring(1);

            // Czy oryginał -> wydruk
            string drukStr;
            if (oryginal)
                drukStr = StrStat05.Text;
            else
                drukStr = StrStat06.Text;

            // Wybór listownia itp.
            switch (cDok.dok_typ)
            {
                // Bills use the configured receipt layout, corrections a fixed layout, and all
                // other types the configured bill layout, each from the document folder.
                case CDokument.DokumentTyp.Rachunek:
                case CDokument.DokumentTyp.RachunekZal:
                    reportPath = Settings.Pozostale.pathDoc + Settings.WygladDok.Recept;
                    break;
                case CDokument.DokumentTyp.FakturaKor:
                    reportPath = Settings.Pozostale.pathDoc + "Korekta.rdlc";
                    break;
                default:
                    reportPath = Settings.Pozostale.pathDoc + Settings.WygladDok.Bill;
                    break;
            }
            
            reportViewer1.LocalReport.ReportPath = reportPath;

            reportViewer1.LocalReport.EnableExternalImages = true;
            // The logo is passed as a file URI; EnableExternalImages lets the local report load
            // it.
            string imageFile = @"file:\\\" + Settings.Pozostale.pathDoc + "logo.jpg";

            DataTable asortymentDT2 = asortymentDT.Copy();
            foreach (DataRow row in asortymentDT2.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row["dpoz_ilosc"] = (double)(decimal)row["dpoz_ilosc"];
                }
            }

            // Each data source name must match a dataset name in the report layout.
            rds1 = new ReportDataSource();
            rds1.Name = "DataSet_Asortyment";
            rds1.Value = asortymentDT2;
            reportViewer1.LocalReport.DataSources.Add(rds1);

            rds2 = new ReportDataSource();
            rds2.Name = "DataSet_Suma";
            rds2.Value = sumaVatDT;
            reportViewer1.LocalReport.DataSources.Add(rds2);

            // For corrections, the VAT summary rows are read in groups of three: positions 1, 4,
            // 7… add into "Razem korekta" and positions 2, 5, 8… into "Razem po korekcie", while
            // positions 0, 3, 6… are not summed. Example with six rows: rows 1 and 4 make the
            // first total, rows 2 and 5 the second.
            if ((int)cDok.dok_typ >= 50)
            {
                // Korekta
                fakturaID2 = CDokument.T("Korekta_DoDokumentu") + " " + cDokOryg.dok_nrpelny;
                DataTable DataSet_Suma3 = new DataTable("Suma3");
                DataSet_Suma3.Columns.AddRange(new DataColumn[] {
                        new DataColumn("Stawka3", typeof(string)),
                        new DataColumn("WartoscNetto3", typeof(string)),
                        new DataColumn("WartoscVat3", typeof(string)),
                        new DataColumn("WartoscBrutto3", typeof(string))});

                int cnt = 0;
                decimal WartoscNetto = 0;
                decimal WartoscVat = 0;
                decimal WartoscBrutto = 0;
                decimal WartoscNetto2 = 0;
                decimal WartoscVat2 = 0;
                decimal WartoscBrutto2 = 0;
                foreach (DataRow dr in sumaVatDT.Rows)
                {
                    if (cnt % 3 == 1)
                    {
                        WartoscNetto += (decimal)dr["WartoscNetto2"];
                        WartoscVat += (decimal)dr["WartoscVat2"];
                        WartoscBrutto += (decimal)dr["WartoscBrutto2"];
                    }
                    if (cnt % 3 == 2)
                    {
                        WartoscNetto2 += (decimal)dr["WartoscNetto2"];
                        WartoscVat2 += (decimal)dr["WartoscVat2"];
                        WartoscBrutto2 += (decimal)dr["WartoscBrutto2"];
                    }
                    cnt++;
                }
                DataSet_Suma3.Rows.Add(new object[] { "Razem korekta:", WartoscNetto, WartoscVat, WartoscBrutto });
                DataSet_Suma3.Rows.Add(new object[] { "Razem po korekcie:", WartoscNetto2, WartoscVat2, WartoscBrutto2 });

                rds3 = new ReportDataSource();
                rds3.Name = "DataSet_Suma3";
                rds3.Value = DataSet_Suma3;
                reportViewer1.LocalReport.DataSources.Add(rds3);
            }

            // The total of both payment parts is written out in words after the StrStat03 caption.
            string slownieStr = StrStat03.Text + ": " + VelveNia.KwotaSlownie.LSlownie(cDok.dok_wbrutto1 + cDok.dok_wbrutto2);

            // Every name here must be declared as a parameter in the layout. DoZaplaty uses the
            // decimal's default formatting followed by " PLN".
            p = new ReportParameter[19] {
                        new ReportParameter("Obiekt", stopka),
                        new ReportParameter("Data", data),
                        new ReportParameter("FakturaID", fakturaID),
                        new ReportParameter("Sprzedawca", sprzedawca),
                        new ReportParameter("Nabywca", nabywca),
                        new ReportParameter("Platnosc", platnosc),
                        new ReportParameter("DoZaplaty", (cDok.dok_wbrutto1 + cDok.dok_wbrutto2) + " PLN"),
                        new ReportParameter("DoZaplatyOpis", daneZaplaty),
                        new ReportParameter("SlownieZl", slownieStr),
                        new ReportParameter("Wystawil", userName),
                        new ReportParameter("Uwagi", uwagi),
                        new ReportParameter("FakturaID2", fakturaID2),
                        new ReportParameter("FakturaID3", (cDok.dok_nrpelny)),
                        new ReportParameter("imageFile", imageFile),
                        new ReportParameter("StrVAT",strVAT),
                        new ReportParameter("VAT0", Settings.Faktury.VAT0),
                        new ReportParameter("VAT0opis", Settings.Faktury.VAT0opis),
                        new ReportParameter("Oryginal", drukStr),
                        new ReportParameter("Waluta", " PLN")};
            reportViewer1.LocalReport.SetParameters(p);
        }

        /// <summary>
        /// Runs after every render. Trace with both boxes checked and the original printed from the
        /// click: the click re-renders with the copy text, and this handler finds the original
        /// unchecked and the copy checked, so it prints the copy, runs WystawParagon and closes.
        /// </summary>
        private void reportViewer1_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            if (reportViewer1.LocalReport.ReportPath != null)
            {
                reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
                reportViewer1.ZoomMode = ZoomMode.Percent;
                reportViewer1.ShowPrintButton = false;
            }

            if (drukuj)
            {
                // An original still pending (after a failed dialog) is printed here. A wanted copy
                // then triggers one more render, which comes back to this handler; with no copy,
                // the form closes.
                if (cbOryginal.Checked)
                {
                    reportViewer1.PrintDialog();
                    cbOryginal.Checked = false;
                    if (cbKopia.Checked)
                    {
                        ReportParameter[] p = new ReportParameter[1];
                        p[0] = new ReportParameter("Oryginal", StrStat06.Text);
                        reportViewer1.LocalReport.SetParameters(p);
                        reportViewer1.RefreshReport();
                    }
                    else
                    {
                        WystawParagon();
                        this.DialogResult = DialogResult.OK;
                        this.Dispose();
                    }
                }
                else
                {
                    if (cbKopia.Checked)
                    {
                        reportViewer1.PrintDialog();
                        cbKopia.Checked = false;
                    }
                    WystawParagon();
                    this.DialogResult = DialogResult.OK;
                    this.Dispose();
                }
            }
        }

        private void DaneSprzedawcy(ref string stopka, ref string sprzedawca, ref string nabywcaStr, ref string miejsceWyst, CUczen cUczen)
        {
            // The first row supplies the seller block, the phone, e-mail, web and bank lines and
            // the NIP. The second row, if present, supplies the footer name and address and the
            // default place of issue; with one row, both come from the same row. A name of a
            // single space counts as unset.
            DataTable ustDT = DataBase.Basic.ExecuteDataTable("SELECT * FROM [NazwaObiektu]");

            if (ustDT.Rows.Count > 0 && ustDT.Rows[0]["Nazwa"].ToString() != " ")
            {
                DataRow dr = ustDT.Rows[0];
                DataRow dr2 = ustDT.Rows[0];
                if (ustDT.Rows.Count > 1)
                {
                    dr2 = ustDT.Rows[1];
                }

                stopka = string.Format("{0}\r\n\r\n{1}, {2} {3}\r\nTel.: {4}, e-mail: {5}",
                   dr2["Nazwa"].ToString(),
                   dr2["Ulica"].ToString(),
                   dr2["KodPocztowy"].ToString(),
                   dr2["Miejscowosc"].ToString(),
                   dr["Telefon"].ToString(),
                   dr["Email"].ToString()
                   );
                if (dr["www"].ToString() != "" && dr["www"].ToString() != " ")
                {
                    stopka += "\r\n" + dr["WWW"].ToString();
                }
                // Bank lines are added only when both the bank name and the account number are
                // present.
                if (dr["Bank"].ToString() != "" && dr["NrKontaBankowego"].ToString() != "")
                {
                    stopka += "\r\n" + dr["Bank"].ToString()
                        + "\r\n" + dr["NrKontaBankowego"].ToString()
                        + "\r\n";
                }
                string NIP = "";
                // The NIP line is added only when a value exists, and it comes after the seller's
                // town.
                if (dr["NIP"].ToString() != "")
                    NIP = string.Format("\r\n{0}: {1}", NIPNaz, dr["NIP"].ToString());

                sprzedawca = string.Format("{0}\r\n\r\n{1}\r\n{2} {3}{4}",
                    dr["Nazwa"].ToString(),
                    dr["Ulica"].ToString(),
                    dr["KodPocztowy"].ToString(),
                    dr["Miejscowosc"].ToString(),
                    NIP);

                // The configured place of issue wins; the town from the second row is only a
                // fallback.
                if (miejsceWyst == "")
                    miejsceWyst = dr2["Miejscowosc"].ToString();
            }

            string adresStr = "";
            // For company buyers, a non-blank Wojewodztwo value is printed under the NIP label.
            if (cUczen.Wojewodztwo != "" && cUczen.Wojewodztwo != " " && cUczen.IsFirma)
            {
                adresStr = string.Format("\r\n{0}: {1}", NIPNaz, cUczen.Wojewodztwo);
            }
            // Buyer block: surname and first name, a blank line, the address, then the optional
            // tax line.
            nabywcaStr = string.Format("{0} {1}\r\n\r\n{2}{3}",
                cUczen.Nazwisko, cUczen.Imie, cUczen.Adres, adresStr);
        }

        /// <summary>
        /// Shared by all four checkboxes: the print button shows whenever at least one of original,
        /// copy, fiscal or follow-up receipt is checked.
        /// </summary>
        private void cbOryginal_CheckedChanged(object sender, EventArgs e)
        {
            if (_edit)
                return;

            if (!cbOryginal.Checked && !cbKopia.Checked && !cbFiskalizuj.Checked && !cbParagon.Checked)
                btnDrukuj.Visible = false;
            else
                btnDrukuj.Visible = true;
        }

        private void bttnOtwKase_Click(object sender, EventArgs e)
        {
            // Opens the cash drawer only when the printer connection opens.
            if (Kasiarz.DrukarkaOpen(false))
                Kasiarz.Drukarka.OtworzKase();
        }

        /// <summary>
        /// This creates a follow-up receipt linked to this document through dok_dodok_id. It uses
        /// the same item table and the same payment forms.
        /// </summary>
        private void WystawParagon()
        {
            // Runs before every OK close, and does nothing unless the follow-up receipt is
            // checked.
            if (!cbParagon.Checked)
                return;
            CDokument cParag = new CDokument(CDokument.DokumentTyp.Paragon);
            cParag.cUczen = cDok.cUczen;
            // The receipt copies the buyer, the reservation id and both payment form ids, but not
            // the amounts.
            cParag.dok_rez_id = cDok.dok_rez_id;
            cParag.dok_platnosc1_id = cDok.dok_platnosc1_id;
            cParag.dok_platnosc2_id = cDok.dok_platnosc2_id;

            cParag.dok_dodok_id = cDok.dok_id;

            DokumentForm dokForm = new DokumentForm(cParag, asList.AsortymentDataTable);
            dokForm.StartPosition = FormStartPosition.CenterScreen;
            // This form is hidden while the receipt dialog is modal; the callers then set
            // DialogResult and dispose it.
            this.Visible = false;
            dokForm.ShowDialog();
            dokForm.Dispose();
        }
    }
}
