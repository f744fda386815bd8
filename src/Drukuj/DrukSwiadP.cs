/*
 * Shows a certificate laid out as a fixed form and prints it. The constructor takes the
 * PrzydzielID values to print. Load runs one query for those records into dataTableUczen, and
 * Shown, which comes after Load, copies the row values into the labels. The print button hides the
 * background picture and itself, hands the form to FormPrint.Print with 5-unit margins and then
 * disposes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;


namespace ObdaNor.Drukuj
{
    public partial class DrukSwiadP : Form
    {
        private DataTable dataTableUczen = new DataTable("ViewUczenPrint");
        /// <summary>
        /// Holds the PrzydzielID values that select the rows in WczytajDane; it must not be null,
        /// since the foreach there reads it directly.
        /// </summary>
        private List<int> lista;

        public DrukSwiadP(List<int> lista)
        {
            InitializeComponent();
            this.lista = lista;
        }

        private void DrukSwiadP_Load(object sender, EventArgs e)
        {
            WczytajDane();
        }

        private bool WczytajDane()
        {
            string command = @"SELECT     [Uczen].[Imie], [Uczen].[Nazwisko], [Uczen].[Plec], [Uczen].[DataUr], [Uczen].[MiejsceUr], [Uczen].[Wojewodztwo],
                      [Przedmiot].[Rzeczownik], [Przedmiot].[Przymiotnik], [Ocena].[Nazwa] AS Ocena, [Poziom].[Nazwa] AS Poziom, [Semestr].[DataRozp],
                      [Semestr].[DataKonc], [Kurs].[LpGodzin]
FROM         [Przedmiot] RIGHT OUTER JOIN
                      [Kurs] ON [Przedmiot].[PrzedmiotID] = [Kurs].[PrzedmiotID] LEFT OUTER JOIN
                      [Poziom] ON [Kurs].[PoziomID] = [Poziom].[PoziomID] RIGHT OUTER JOIN
                      [Przydziel] LEFT OUTER JOIN
                     [Ocena] ON [Przydziel].[OcenaID] = [Ocena].[OcenaID] ON [Kurs].[KursID] = [Przydziel].[KursID] LEFT OUTER JOIN
                      [Uczen] ON [Przydziel].[UczenID] = [Uczen].[UczenID] LEFT OUTER JOIN
                      [Semestr] ON [Przydziel].[SemestrID] = [Semestr].[SemestrID]
WHERE     ([Przydziel].[PrzydzielID] IN (0";
            
            // The seed 0 in the IN list keeps the SQL valid when lista is empty; with IDs 7 and 9
            // the clause ends as IN (0, 7, 9).
            foreach (int i in lista)
            {
                command += ", " + i.ToString();
            }

            command += "))";

            dataTableUczen = DataBase.Basic.ExecuteDataTable(command);

            return true;
        }

        private bool FillBoxs(DataRow row)
        {
            nazwiskoLabel.Text = row["Imie"].ToString() + " " + row["Nazwisko"].ToString();
            
            // Plec is cast straight to bool, so a DBNull in that column throws. True sets the
            // three suffix labels to "", "y" and "", false sets them to "i", "a" and "a".
            if ((bool)row["Plec"])
            {
                plecLabel1.Text = "";
                plecLabel.Text = "y";
                plecLabel3.Text = "";
            }
            else
            {
                plecLabel1.Text = "i";
                plecLabel.Text = "a";
                plecLabel3.Text = "a";
            }
            
            // A DBNull date converts to an empty string, which is how a missing birth date is
            // caught; "dd.MM.yyy" prints 5 March 1990 as 05.03.1990.
            if (row["DataUr"].ToString() != "")
            {
                dataUrLabel.Text = ((DateTime)row["DataUr"]).ToString("dd.MM.yyy");
            }
            else
            {
                dataUrLabel.Text = "";
            }
            
            miejsceUrLabel.Text = row["MiejsceUr"].ToString();
            wojewodztwoLabel.Text = row["Wojewodztwo"].ToString();
            kursuLabel.Text = "kursu " + row["Przymiotnik"].ToString();
            kursLabel.Text = "kurs " + row["Rzeczownik"].ToString();
            // Ocena and Poziom come from LEFT OUTER JOINs and may be NULL, so their phrases are
            // appended only when a value is present.
            if (row["Ocena"].ToString() != "")
            {
                kursLabel.Text += " z wynikiem " + row["Ocena"].ToString();
            }
            poziomLabel.Text = row["Przymiotnik"].ToString();
            if (row["Poziom"].ToString() != "")
            {
                poziomLabel.Text += " na poziomie " + row["Poziom"].ToString();
            }
            // DataRozp and DataKonc must not be DBNull. The "d MMMM yyyy" format gives the date
            // with the month's name in the current culture, as in "2 października 2006".
            dataRozpLabel.Text = string.Format("{0:d MMMM yyyy}", (DateTime)row["DataRozp"]);
            dataKoncLabel.Text = string.Format("{0:d MMMM yyyy}", (DateTime)row["DataKonc"]);
            // The closing date fills both the course-end label and the date label near the bottom
            // of the form.
            dniaLabel.Text = string.Format("{0:d MMMM yyyy}", (DateTime)row["DataKonc"]);
            

            return true;
        }

        private void drukujBtn_Click(object sender, EventArgs e)
        {
            pictureBox1.Visible = false;
            drukujBtn.Visible = false;
            Margins margins = new Margins(5, 5, 5, 5);
            GalneFen.Tools.FormPrint.Print(this, margins);
            // The form is disposed right after printing, so each instance prints once.
            base.Dispose();
        }

        private void DrukSwiadP_Shown(object sender, EventArgs e)
        {
            // Every row writes to the same labels, so with several rows the last one is what stays
            // on the form.
            foreach (DataRow row in dataTableUczen.Rows)
            {
                FillBoxs(row);
            }
        }

    }
}
