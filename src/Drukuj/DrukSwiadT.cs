/*
 * Loads the rows for a list of assignment IDs when the form loads, and when the form is shown
 * writes the course adjective and hour count of the rows into two labels. On the button click it
 * hides the picture and the button, passes the form to FormPrint.Print and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using ObdaNor.Properties;
using GalneFen.Tools;
using System.Data;


namespace ObdaNor.Drukuj
{
    public partial class DrukSwiadT : Form
    {
        DataTable dataTableUczen = new DataTable("ViewUczenPrint");
        /// <summary>
        /// Assignment IDs from the constructor, stored as given; each one is added to the query's
        /// IN list.
        /// </summary>
        List<int> lista;

        public DrukSwiadT(List<int> lista)
        {
            InitializeComponent();

            this.lista = lista;
        }

        private void DrukSwiadT_Load(object sender, EventArgs e)
        {
            // Load runs before Shown, so the table is filled before DrukSwiadT_Shown copies it
            // into the labels.
            WczytajDane();
        }

        private bool WczytajDane()
        {
            // The IN list starts with 0, so an empty list still gives valid SQL; for the IDs 4 and
            // 7 the clause ends as IN (0, 4, 7)).
            string sql = @"SELECT     [Uczen].[Imie], [Uczen].[Nazwisko], [Uczen].[Plec], [Uczen].[DataUr], [Uczen].[MiejsceUr], [Uczen].[Wojewodztwo],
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

            foreach (int przydzielID in lista)
            {
                sql = sql + ", " + przydzielID;
            }

            sql = sql + "))";
            

            // The query result replaces the empty table created with the field.
            dataTableUczen = DataBase.Basic.ExecuteDataTable(sql);

            return true;
        }

        private bool FillBoxs(DataRow row)  
        {
            // A database null in Przymiotnik prints as just "kurs ", since DBNull converts to an
            // empty string.
            przedmiotLabel.Text = "kurs " + row["Przymiotnik"].ToString();            
            lpGodzLabel.Text = row["LpGodzin"].ToString();
            return true;                      
        }

        private void drukujBtn_Click(object sender, EventArgs e)
        {
            pictureBox1.Visible = false;
            drukujBtn.Visible = false;

            // Printing margins are in hundredths of an inch, so 5 is a twentieth of an inch on
            // each side.
            Margins margins = new Margins(5, 5, 5, 5);
            FormPrint.Print(this, margins);
            // Disposing closes the form, so it prints once per opening.
            this.Dispose();
        }

        private void DrukSwiadT_Shown(object sender, EventArgs e)
        {
            pictureBox1.Visible = false;

            // Each row overwrites the same two labels, so only the last row's values stay; with no
            // rows the labels keep the designer text.
            foreach (DataRow rowUczen in dataTableUczen.Rows)
            {
                FillBoxs(rowUczen);
            }

        }
    }
}
