/*
 * MDI child form that hosts a rich-text editor and prints one filled-in document per Przydziel
 * record. It opens start.rtf from the application's startup folder when the form loads. Przemianuj
 * reads one record's student, course, level, subject and grade, and loads placeholder/value pairs
 * into the editor; Drukuj repeats that step and prints for each ID. Instance() keeps a single form
 * in the static aForm, and Dispose clears it so the next call builds a new form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;

using System.ComponentModel;
using System.Windows.Forms;

namespace ObdaNor {
    public class MDIChildEdytorRtf : System.Windows.Forms.Form {

        #region Zmienne

        /// <summary>
        /// Set only by Instance(). A form built directly with new is not stored here.
        /// </summary>
        public static MDIChildEdytorRtf aForm;
        #endregion

        #region Konstruktor
        public static MDIChildEdytorRtf Instance() {
            if (aForm == null) {
                aForm = new MDIChildEdytorRtf();
            }
            return aForm;
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

            // Cleared after disposal so Instance() does not hand back a disposed form.
            aForm = null;
        }
        #endregion

        #region Windows Form Designer
        private IContainer components;
        
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        internal TextRuler.AdvancedTextEditorControl.AdvancedTextEditor advancedTextEditor1;

        private void InitializeComponent() {
            this.advancedTextEditor1 = new TextRuler.AdvancedTextEditorControl.AdvancedTextEditor();
            this.SuspendLayout();

            // 
            // advancedTextEditor1
            // 
            this.advancedTextEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedTextEditor1.Location = new System.Drawing.Point(0, 0);
            this.advancedTextEditor1.Name = "advancedTextEditor1";
            this.advancedTextEditor1.Size = new System.Drawing.Size(676, 414);
            this.advancedTextEditor1.TabIndex = 2;
            this.advancedTextEditor1.VisibleTextEdytorPrint = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 414);
            this.ControlBox = false;
            this.Controls.Add(this.advancedTextEditor1);
            this.Name = "MDIChildEdytorRtf";
            this.Text = "Edytor RTF";
            this.Load += new System.EventHandler(this.MDIChildEdytorRtf_Load);
            this.ResumeLayout(false);

        }
        #endregion
        #region Zdarzenia
        public MDIChildEdytorRtf() {
            InitializeComponent();

            this.WindowState = FormWindowState.Maximized;
            this.advancedTextEditor1.VisibleTextEdytorPrint = false;
        }

        #endregion

        #region Funkcje Publiczne
        /// <summary>
        /// For each ID the placeholders are refilled and the document printed. The loop stops at
        /// the first ID that fails, after earlier ones have already printed; an empty list prints
        /// nothing and returns true.
        /// </summary>
        public bool Drukuj(List<int> przydzielIDs) {
            foreach (int przydzielID in przydzielIDs) {
                if (!this.Przemianuj(przydzielID)) {
                    return false;
                }
                advancedTextEditor1.Drukuj(false);
            }
            return true;
        }
        #endregion
        
        #region Funkcje Prywatne
        /// <summary>
        /// Works on the form returned by Instance(), which need not be this object, and returns
        /// false when aForm is null. The LEFT OUTER JOIN keeps records that have no grade, giving
        /// an empty Ocena value. Any missing inner join, such as a course with no level, returns no
        /// row.
        /// </summary>
        public bool Przemianuj(int przydzielID) {
            if (MDIChildEdytorRtf.aForm != null) {
                MDIChildEdytorRtf edytorRtf = MDIChildEdytorRtf.Instance();

                string sql = @"
    SELECT     Uczen.Imie, Uczen.Nazwisko, Kurs.Nazwa AS Kurs, Ocena.Nazwa AS Ocena, Przedmiot.Rzeczownik AS PrzedmiotRz,  
                          Przedmiot.Przymiotnik AS PrzedmiotPr, Poziom.Nazwa AS Poziom 
    FROM         Przydziel INNER JOIN 
                          Uczen ON Przydziel.UczenID = Uczen.UczenID INNER JOIN 
                          Kurs ON Przydziel.KursID = Kurs.KursID INNER JOIN
                          Poziom ON Kurs.PoziomID = Poziom.PoziomID INNER JOIN
                          Przedmiot ON Kurs.PrzedmiotID = Przedmiot.PrzedmiotID LEFT OUTER JOIN 
                          Ocena ON Przydziel.OcenaID = Ocena.OcenaID 
    WHERE     (Przydziel.PrzydzielID = @PrzydzielID)
";
                CKWSQL.Command sqlComm = new CKWSQL.Command(sql);
                sqlComm.AddParameter("@PrzydzielID", SqlDbType.Int, przydzielID);
                DataTable dtDane = DataBase.Basic.ExecuteDataTable2(sqlComm);

                if (dtDane.Rows.Count == 0) {
                    return false;
                }

                // text and value are parallel lists: entry i of text is a placeholder and entry i
                // of value is its replacement. Both are cleared so the previous record's values do
                // not remain. $Grupa and $Kurs both take the course name.
                edytorRtf.advancedTextEditor1.text.Clear();
                edytorRtf.advancedTextEditor1.value.Clear();

                edytorRtf.advancedTextEditor1.text.Add("$Nazwisko");
                edytorRtf.advancedTextEditor1.value.Add(dtDane.Rows[0]["Nazwisko"].ToString());

                edytorRtf.advancedTextEditor1.text.Add("$Imie");
                edytorRtf.advancedTextEditor1.value.Add(dtDane.Rows[0]["Imie"].ToString());

                edytorRtf.advancedTextEditor1.text.Add("$Grupa");
                edytorRtf.advancedTextEditor1.value.Add(dtDane.Rows[0]["Kurs"].ToString());
  
                edytorRtf.advancedTextEditor1.text.Add("$Ocena");
                edytorRtf.advancedTextEditor1.value.Add(dtDane.Rows[0]["Ocena"].ToString());

                edytorRtf.advancedTextEditor1.text.Add("$PrzedmiotRz");
                edytorRtf.advancedTextEditor1.value.Add(dtDane.Rows[0]["PrzedmiotRz"].ToString());

                edytorRtf.advancedTextEditor1.text.Add("$PrzedmiotPr");
                edytorRtf.advancedTextEditor1.value.Add(dtDane.Rows[0]["PrzedmiotPr"].ToString());

                edytorRtf.advancedTextEditor1.text.Add("$Poziom");
                edytorRtf.advancedTextEditor1.value.Add(dtDane.Rows[0]["Poziom"].ToString());

                edytorRtf.advancedTextEditor1.text.Add("$Kurs");
                edytorRtf.advancedTextEditor1.value.Add(dtDane.Rows[0]["Kurs"].ToString());

                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// The path is the startup folder joined with a backslash.
        /// </summary>
        private void MDIChildEdytorRtf_Load(object sender, EventArgs e) {
            string applicationPath = Application.StartupPath + "\\start.rtf";
            advancedTextEditor1.Open(applicationPath);
        }
    }

}
