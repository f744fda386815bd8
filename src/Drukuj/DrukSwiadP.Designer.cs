using ObdaNor;
namespace ObdaNor.Drukuj
{
    partial class DrukSwiadP
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrukSwiadP));
            this.nazwiskoLabel = new System.Windows.Forms.Label();
            this.plecLabel = new System.Windows.Forms.Label();
            this.dataUrLabel = new System.Windows.Forms.Label();
            this.miejsceUrLabel = new System.Windows.Forms.Label();
            this.wojewodztwoLabel = new System.Windows.Forms.Label();
            this.poziomLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dataKoncLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dataRozpLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.kursLabel = new System.Windows.Forms.Label();
            this.kursuLabel = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dniaLabel = new System.Windows.Forms.Label();
            this.drukujBtn = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.plecLabel1 = new System.Windows.Forms.Label();
            this.plecLabel3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // nazwiskoLabel
            // 
            this.nazwiskoLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nazwiskoLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nazwiskoLabel.Location = new System.Drawing.Point(173, 353);
            this.nazwiskoLabel.Name = "nazwiskoLabel";
            this.nazwiskoLabel.Size = new System.Drawing.Size(487, 25);
            this.nazwiskoLabel.TabIndex = 3;
            this.nazwiskoLabel.Text = "Nazwisko";
            this.nazwiskoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plecLabel
            // 
            this.plecLabel.AutoSize = true;
            this.plecLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.plecLabel.Location = new System.Drawing.Point(176, 402);
            this.plecLabel.Name = "plecLabel";
            this.plecLabel.Size = new System.Drawing.Size(14, 15);
            this.plecLabel.TabIndex = 10;
            this.plecLabel.Text = "a";
            // 
            // dataUrLabel
            // 
            this.dataUrLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataUrLabel.Location = new System.Drawing.Point(228, 392);
            this.dataUrLabel.Name = "dataUrLabel";
            this.dataUrLabel.Size = new System.Drawing.Size(432, 25);
            this.dataUrLabel.TabIndex = 4;
            this.dataUrLabel.Text = "Data Ur:";
            this.dataUrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // miejsceUrLabel
            // 
            this.miejsceUrLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.miejsceUrLabel.Location = new System.Drawing.Point(147, 433);
            this.miejsceUrLabel.Name = "miejsceUrLabel";
            this.miejsceUrLabel.Size = new System.Drawing.Size(252, 25);
            this.miejsceUrLabel.TabIndex = 14;
            this.miejsceUrLabel.Text = "Miejsce Ur:";
            this.miejsceUrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // wojewodztwoLabel
            // 
            this.wojewodztwoLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.wojewodztwoLabel.Location = new System.Drawing.Point(431, 433);
            this.wojewodztwoLabel.Name = "wojewodztwoLabel";
            this.wojewodztwoLabel.Size = new System.Drawing.Size(227, 25);
            this.wojewodztwoLabel.TabIndex = 16;
            this.wojewodztwoLabel.Text = "Wojewodztwo:";
            this.wojewodztwoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // poziomLabel
            // 
            this.poziomLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.poziomLabel.Location = new System.Drawing.Point(130, 669);
            this.poziomLabel.Name = "poziomLabel";
            this.poziomLabel.Size = new System.Drawing.Size(530, 33);
            this.poziomLabel.TabIndex = 18;
            this.poziomLabel.Text = "języka angielskiego na poziomie POZIOM";
            this.poziomLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(168, 633);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(196, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "kursu";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(399, 633);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(261, 25);
            this.label2.TabIndex = 2;
            this.label2.Text = "opanowanie";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataKoncLabel
            // 
            this.dataKoncLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataKoncLabel.Location = new System.Drawing.Point(469, 592);
            this.dataKoncLabel.Name = "dataKoncLabel";
            this.dataKoncLabel.Size = new System.Drawing.Size(178, 25);
            this.dataKoncLabel.TabIndex = 4;
            this.dataKoncLabel.Text = "19 czerwca 2007";
            this.dataKoncLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(253, 513);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(406, 25);
            this.label5.TabIndex = 5;
            this.label5.Text = "Szkołę Języka Angielskiego";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataRozpLabel
            // 
            this.dataRozpLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataRozpLabel.Location = new System.Drawing.Point(222, 592);
            this.dataRozpLabel.Name = "dataRozpLabel";
            this.dataRozpLabel.Size = new System.Drawing.Size(189, 25);
            this.dataRozpLabel.TabIndex = 6;
            this.dataRozpLabel.Text = "2 października 2006";
            this.dataRozpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(131, 553);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(529, 25);
            this.label7.TabIndex = 7;
            this.label7.Text = "Przykładowa Szkoła Językowa";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // kursLabel
            // 
            this.kursLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kursLabel.Location = new System.Drawing.Point(198, 472);
            this.kursLabel.Name = "kursLabel";
            this.kursLabel.Size = new System.Drawing.Size(461, 25);
            this.kursLabel.TabIndex = 8;
            this.kursLabel.Text = "kurs języka angielskiego";
            this.kursLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // kursuLabel
            // 
            this.kursuLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kursuLabel.Location = new System.Drawing.Point(351, 305);
            this.kursuLabel.Name = "kursuLabel";
            this.kursuLabel.Size = new System.Drawing.Size(309, 25);
            this.kursuLabel.TabIndex = 1;
            this.kursuLabel.Text = "kurs języka angielskiego";
            this.kursuLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.Location = new System.Drawing.Point(131, 831);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(300, 25);
            this.label10.TabIndex = 1;
            this.label10.Text = "Przykładów";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dniaLabel
            // 
            this.dniaLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dniaLabel.Location = new System.Drawing.Point(463, 831);
            this.dniaLabel.Name = "dniaLabel";
            this.dniaLabel.Size = new System.Drawing.Size(186, 25);
            this.dniaLabel.TabIndex = 1;
            this.dniaLabel.Text = "19 czerwca 2007";
            this.dniaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // drukujBtn
            // 
            this.drukujBtn.Location = new System.Drawing.Point(585, 146);
            this.drukujBtn.Name = "drukujBtn";
            this.drukujBtn.Size = new System.Drawing.Size(75, 23);
            this.drukujBtn.TabIndex = 0;
            this.drukujBtn.Text = "button1";
            this.drukujBtn.UseVisualStyleBackColor = true;
            this.drukujBtn.Click += new System.EventHandler(this.drukujBtn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(40, 36);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(708, 1048);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(204, 522);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "y";
            // 
            // plecLabel1
            // 
            this.plecLabel1.AutoSize = true;
            this.plecLabel1.Location = new System.Drawing.Point(155, 363);
            this.plecLabel1.Name = "plecLabel1";
            this.plecLabel1.Size = new System.Drawing.Size(9, 13);
            this.plecLabel1.TabIndex = 2;
            this.plecLabel1.Text = "i";
            // 
            // plecLabel3
            // 
            this.plecLabel3.AutoSize = true;
            this.plecLabel3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.plecLabel3.Location = new System.Drawing.Point(179, 481);
            this.plecLabel3.Name = "plecLabel3";
            this.plecLabel3.Size = new System.Drawing.Size(14, 15);
            this.plecLabel3.TabIndex = 10;
            this.plecLabel3.Text = "a";
            // 
            // DrukSwiadP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(773, 876);
            this.Controls.Add(this.plecLabel1);
            this.Controls.Add(this.drukujBtn);
            this.Controls.Add(this.kursuLabel);
            this.Controls.Add(this.poziomLabel);
            this.Controls.Add(this.wojewodztwoLabel);
            this.Controls.Add(this.miejsceUrLabel);
            this.Controls.Add(this.dataUrLabel);
            this.Controls.Add(this.plecLabel3);
            this.Controls.Add(this.plecLabel);
            this.Controls.Add(this.nazwiskoLabel);
            this.Controls.Add(this.kursLabel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dataRozpLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dataKoncLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dniaLabel);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DrukSwiadP";
            this.Text = "CDruk1Form";
            this.Load += new System.EventHandler(this.DrukSwiadP_Load);
            this.Shown += new System.EventHandler(this.DrukSwiadP_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label dataKoncLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label dataRozpLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label kursLabel;
        private System.Windows.Forms.Label kursuLabel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label dniaLabel;
        private System.Windows.Forms.Button drukujBtn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label nazwiskoLabel;
        private System.Windows.Forms.Label plecLabel;
        private System.Windows.Forms.Label dataUrLabel;
        private System.Windows.Forms.Label miejsceUrLabel;
        private System.Windows.Forms.Label wojewodztwoLabel;
        private System.Windows.Forms.Label poziomLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label plecLabel1;
        private System.Windows.Forms.Label plecLabel3;
    }
}
