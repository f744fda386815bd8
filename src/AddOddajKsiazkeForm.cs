/*
 * A modal dialog for one borrowed book: from the book ID it loads the open loan and shows who
 * borrowed it, a student or a lecturer, with their contact details. The constructor fills the
 * labels and then calls WczytajDaneWyporzyczającego, which stores the loan's ID in
 * m_KsiazkiWyporzyczoneID. Both action buttons later use that ID. One button marks the loan
 * returned as of today. The other saves a changed return date. Each closes the dialog with
 * DialogResult.OK only when exactly one loan row was updated.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ObdaNor
{
    public class AddOddajKsiazkeForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DateTimePicker oddanaDTP; 
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label autorLab;
        private System.Windows.Forms.Label idLab;
        private System.Windows.Forms.Label tytulLab;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button zapiszBtn;
        private System.Windows.Forms.Button anulujBtn;
        private System.Windows.Forms.Button oddajBtn;
        private System.Windows.Forms.Label nazwiskoLab;
        private System.Windows.Forms.Label uczenLektorLab;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label adresLab;
        private System.Windows.Forms.Label telefonLab;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label emailLab;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker wypozyczonaDTP;

        /// <summary>
        /// Primary key of the open loan row, set while the borrower's data loads; SQLOddaj and
        /// SQLPopraw both update the row with this ID.
        /// </summary>
        private int m_KsiazkiWyporzyczoneID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.oddanaDTP = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.autorLab = new System.Windows.Forms.Label();
            this.idLab = new System.Windows.Forms.Label();
            this.tytulLab = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.zapiszBtn = new System.Windows.Forms.Button();
            this.anulujBtn = new System.Windows.Forms.Button();
            this.oddajBtn = new System.Windows.Forms.Button();
            this.nazwiskoLab = new System.Windows.Forms.Label();
            this.uczenLektorLab = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.adresLab = new System.Windows.Forms.Label();
            this.telefonLab = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.emailLab = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.wypozyczonaDTP = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // oddanaDTP
            // 
            this.oddanaDTP.Location = new System.Drawing.Point(186, 284);
            this.oddanaDTP.Name = "oddanaDTP";
            this.oddanaDTP.Size = new System.Drawing.Size(200, 20);
            this.oddanaDTP.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(336, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "ID książki:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Autor:";
            // 
            // autorLab
            // 
            this.autorLab.BackColor = System.Drawing.Color.Gainsboro;
            this.autorLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.autorLab.Location = new System.Drawing.Point(12, 69);
            this.autorLab.Name = "autorLab";
            this.autorLab.Size = new System.Drawing.Size(468, 20);
            this.autorLab.TabIndex = 5;
            this.autorLab.Text = "Jasio wendrowniczek";
            // 
            // idLab
            // 
            this.idLab.BackColor = System.Drawing.Color.Gainsboro;
            this.idLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.idLab.Location = new System.Drawing.Point(396, 7);
            this.idLab.Name = "idLab";
            this.idLab.Size = new System.Drawing.Size(83, 20);
            this.idLab.TabIndex = 1;
            this.idLab.Text = "0";
            this.idLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tytulLab
            // 
            this.tytulLab.BackColor = System.Drawing.Color.Gainsboro;
            this.tytulLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tytulLab.Location = new System.Drawing.Point(12, 36);
            this.tytulLab.Name = "tytulLab";
            this.tytulLab.Size = new System.Drawing.Size(468, 20);
            this.tytulLab.TabIndex = 3;
            this.tytulLab.Text = "Jasio wendrowniczek";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(78, 288);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Termin oddania:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Tytuł:";
            // 
            // zapiszBtn
            // 
            this.zapiszBtn.Image = global::ObdaNor.Properties.Resources.button_ok;
            this.zapiszBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.zapiszBtn.Location = new System.Drawing.Point(242, 338);
            this.zapiszBtn.Name = "zapiszBtn";
            this.zapiszBtn.Size = new System.Drawing.Size(154, 23);
            this.zapiszBtn.TabIndex = 19;
            this.zapiszBtn.Text = "&Zapisz zmieniony termin";
            this.zapiszBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.zapiszBtn.UseVisualStyleBackColor = true;
            this.zapiszBtn.Click += new System.EventHandler(this.zapiszBtn_Click);
            // 
            // anulujBtn
            // 
            this.anulujBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.anulujBtn.Image = global::ObdaNor.Properties.Resources.button_cancel;
            this.anulujBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.anulujBtn.Location = new System.Drawing.Point(402, 338);
            this.anulujBtn.Name = "anulujBtn";
            this.anulujBtn.Size = new System.Drawing.Size(75, 23);
            this.anulujBtn.TabIndex = 20;
            this.anulujBtn.Text = "&Anuluj";
            this.anulujBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.anulujBtn.UseVisualStyleBackColor = true;
            // 
            // oddajBtn
            // 
            this.oddajBtn.Image = global::ObdaNor.Properties.Resources.wi0054_16;
            this.oddajBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.oddajBtn.Location = new System.Drawing.Point(81, 338);
            this.oddajBtn.Name = "oddajBtn";
            this.oddajBtn.Size = new System.Drawing.Size(155, 23);
            this.oddajBtn.TabIndex = 18;
            this.oddajBtn.Text = "&Książka została oddana";
            this.oddajBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oddajBtn.UseVisualStyleBackColor = true;
            this.oddajBtn.Click += new System.EventHandler(this.oddajBtn_Click);
            // 
            // nazwiskoLab
            // 
            this.nazwiskoLab.BackColor = System.Drawing.Color.Gainsboro;
            this.nazwiskoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nazwiskoLab.Location = new System.Drawing.Point(11, 133);
            this.nazwiskoLab.Name = "nazwiskoLab";
            this.nazwiskoLab.Size = new System.Drawing.Size(468, 20);
            this.nazwiskoLab.TabIndex = 7;
            this.nazwiskoLab.Text = "Jasio wendrowniczek";
            // 
            // uczenLektorLab
            // 
            this.uczenLektorLab.AutoSize = true;
            this.uczenLektorLab.Location = new System.Drawing.Point(9, 120);
            this.uczenLektorLab.Name = "uczenLektorLab";
            this.uczenLektorLab.Size = new System.Drawing.Size(105, 13);
            this.uczenLektorLab.TabIndex = 6;
            this.uczenLektorLab.Text = "Wyporzyczona przez";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 161);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Adres:";
            // 
            // adresLab
            // 
            this.adresLab.BackColor = System.Drawing.Color.Gainsboro;
            this.adresLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adresLab.Location = new System.Drawing.Point(58, 161);
            this.adresLab.Name = "adresLab";
            this.adresLab.Size = new System.Drawing.Size(422, 16);
            this.adresLab.TabIndex = 9;
            this.adresLab.Text = "Jasio wendrowniczek";
            // 
            // telefonLab
            // 
            this.telefonLab.BackColor = System.Drawing.Color.Gainsboro;
            this.telefonLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.telefonLab.Location = new System.Drawing.Point(58, 190);
            this.telefonLab.Name = "telefonLab";
            this.telefonLab.Size = new System.Drawing.Size(422, 16);
            this.telefonLab.TabIndex = 11;
            this.telefonLab.Text = "Jasio wendrowniczek";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 190);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Telefon:";
            // 
            // emailLab
            // 
            this.emailLab.BackColor = System.Drawing.Color.Gainsboro;
            this.emailLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.emailLab.Location = new System.Drawing.Point(58, 219);
            this.emailLab.Name = "emailLab";
            this.emailLab.Size = new System.Drawing.Size(422, 16);
            this.emailLab.TabIndex = 13;
            this.emailLab.Text = "Jasio wendrowniczek";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 219);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "E-mail";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(78, 262);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Data wypożyczenia:";
            // 
            // wypozyczonaDTP
            // 
            this.wypozyczonaDTP.Enabled = false;
            this.wypozyczonaDTP.Location = new System.Drawing.Point(186, 258);
            this.wypozyczonaDTP.Name = "wypozyczonaDTP";
            this.wypozyczonaDTP.Size = new System.Drawing.Size(200, 20);
            this.wypozyczonaDTP.TabIndex = 15;
            // 
            // AddOddajKsiazkeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(491, 372);
            this.ControlBox = false;
            this.Controls.Add(this.wypozyczonaDTP);
            this.Controls.Add(this.oddanaDTP);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.uczenLektorLab);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.emailLab);
            this.Controls.Add(this.telefonLab);
            this.Controls.Add(this.adresLab);
            this.Controls.Add(this.nazwiskoLab);
            this.Controls.Add(this.autorLab);
            this.Controls.Add(this.idLab);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tytulLab);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.oddajBtn);
            this.Controls.Add(this.zapiszBtn);
            this.Controls.Add(this.anulujBtn);
            this.Name = "AddOddajKsiazkeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Oddaj książkę";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The book ID goes into idLab before the loan is loaded, because
        /// WczytajDaneWyporzyczającego reads the ID back by parsing idLab.Text.
        /// </summary>
        public AddOddajKsiazkeForm(int id, string autor, string tytul)
        {
            InitializeComponent();

            idLab.Text = id.ToString();
            autorLab.Text = autor;
            tytulLab.Text = tytul;
            WczytajDaneWyporzyczającego();
        }

        /// <summary>
        /// The first query takes the unreturned loan (Oddana = 0) for the book and reads only the
        /// first row, so such a loan must exist. A UczenID that is neither empty nor 0 picks the
        /// Uczen table; otherwise the LektorID is looked up in Lektorzy. A NULL column turns into
        /// an empty string through ToString, so a loan with no student goes to the lecturer branch.
        /// </summary>
        public void WczytajDaneWyporzyczającego()
        {
            string sql;
            CKWSQL.Command cmd;
            DataTable dt;
            sql = "SELECT KsiazkiWypozyczone.KsiazkiWypozyczoneID, KsiazkiWypozyczone.UczenID, KsiazkiWypozyczone.LektorID, KsiazkiWypozyczone.DataStart, " +
                " KsiazkiWypozyczone.DataEnd FROM         Ksiazki INNER JOIN " +
                "                      KsiazkiWypozyczone ON Ksiazki.KsiazkaID = KsiazkiWypozyczone.KsiazkaID WHERE     (KsiazkiWypozyczone.Oddana = 0 AND Ksiazki.KsiazkaID = @KsiazkaID)";

            cmd = new CKWSQL.Command(sql);
            cmd.AddParameter("@KsiazkaID", System.Data.SqlDbType.Int, int.Parse(idLab.Text));

            dt = DataBase.Basic.ExecuteDataTable(cmd);

            m_KsiazkiWyporzyczoneID = (int)dt.Rows[0]["KsiazkiWypozyczoneID"];
            wypozyczonaDTP.Value = (DateTime)dt.Rows[0]["DataStart"];
            oddanaDTP.Value = (DateTime)dt.Rows[0]["DataEnd"];
            // pobierz uczen
            if (dt.Rows[0]["UczenID"].ToString() != "" && dt.Rows[0]["UczenID"].ToString() != "0")
            {
                sql = "SELECT * FROM Uczen WHERE (UczenID = @UczenID)";
                cmd = new CKWSQL.Command(sql);
                cmd.AddParameter("@UczenID", System.Data.SqlDbType.Int, (int)dt.Rows[0]["UczenID"]);
                        
                // Appends to the label's designer text, so the label reads as borrowed by a
                // student or by a lecturer.
                uczenLektorLab.Text += " ucznia:";
            }
            else
            {
                sql = "SELECT * FROM Lektorzy WHERE (LektorID = @LektorID)";
                cmd = new CKWSQL.Command(sql);
                cmd.AddParameter("@LektorID", System.Data.SqlDbType.Int, (int)dt.Rows[0]["LektorID"]);
                
                uczenLektorLab.Text += " lektora:";
            }
            // Runs whichever lookup the branch above built; both tables are read with the same
            // column names.
            dt = DataBase.Basic.ExecuteDataTable(cmd);
            nazwiskoLab.Text = dt.Rows[0]["Nazwisko"].ToString() + " " + dt.Rows[0]["Imie"].ToString();
            adresLab.Text = dt.Rows[0]["Adres"].ToString();
            telefonLab.Text = dt.Rows[0]["Telefon"].ToString();
            emailLab.Text = dt.Rows[0]["email"].ToString();
        }

        /// <summary>
        /// If the update does not change exactly one row, the dialog stays open and nothing is
        /// reported.
        /// </summary>
        private void oddajBtn_Click(object sender, EventArgs e)
        {
            if (SQLOddaj(m_KsiazkiWyporzyczoneID))
            {
                DialogResult = DialogResult.OK;
                Dispose();
            }
        }

        private void zapiszBtn_Click(object sender, EventArgs e)
        {
            if (SQLPopraw(m_KsiazkiWyporzyczoneID))
            {
                DialogResult = DialogResult.OK;
                Dispose();
            }
        }

        /// <summary>
        /// Marks the loan returned and overwrites DataEnd with today's date, not the date in
        /// oddanaDTP; success means exactly one row was affected.
        /// </summary>
        private bool SQLOddaj(int ksiazkiWyporzyczoneID)
        {
            string sql;
            CKWSQL.Command cmd;
            sql = "UPDATE [KsiazkiWypozyczone] SET [Oddana] = 1, [DataEnd] = @DataEnd WHERE [KsiazkiWypozyczoneID] = @KsiazkiWypozyczoneID";
            cmd = new CKWSQL.Command(sql);
            cmd.AddParameter("@KsiazkiWypozyczoneID", System.Data.SqlDbType.Int, ksiazkiWyporzyczoneID);
            cmd.AddParameter("@DataEnd", System.Data.SqlDbType.DateTime, DateTime.Today);

            int n = DataBase.Basic.ExecuteNonQuery(cmd);
            if (n == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keeps the loan open and changes only its due date. The picker value is rebuilt from
        /// year, month and day so that no time of day is stored. For example, 2024-05-10 14:30 is
        /// saved as 2024-05-10 00:00.
        /// </summary>
        private bool SQLPopraw(int ksiazkiWyporzyczoneID)
        {
            string sql;
            CKWSQL.Command cmd;
            sql = "UPDATE [KsiazkiWypozyczone] SET [DataEnd] = @DataEnd WHERE [KsiazkiWypozyczoneID] = @KsiazkiWypozyczoneID";
            cmd = new CKWSQL.Command(sql);
            cmd.AddParameter("@KsiazkiWypozyczoneID", System.Data.SqlDbType.Int, ksiazkiWyporzyczoneID);
            cmd.AddParameter("@DataEnd", System.Data.SqlDbType.DateTime, new DateTime(oddanaDTP.Value.Year, oddanaDTP.Value.Month, oddanaDTP.Value.Day));

            int n = DataBase.Basic.ExecuteNonQuery(cmd);
            if (n == 1)
            {
                return true;
            }
            return false;
        }
    }
}
