namespace ObdaNor
{
    partial class KonfiguracjaForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.zastosujBtn = new System.Windows.Forms.Button();
            this.anulujBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbSposMie = new System.Windows.Forms.RadioButton();
            this.rbSposRok = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbGodzina45 = new System.Windows.Forms.RadioButton();
            this.rbGodzina60 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbFakura = new System.Windows.Forms.RadioButton();
            this.rbRachunek = new System.Windows.Forms.RadioButton();
            this.cbRachunki2 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tbDokPrzed = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbRachunek = new System.Windows.Forms.TextBox();
            this.tbFaktura = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNazwaKursu = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbNazwaJedn = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.nudPodatek = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPodatek)).BeginInit();
            this.SuspendLayout();
            // 
            // zastosujBtn
            // 
            this.zastosujBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zastosujBtn.Image = global::ObdaNor.Properties.Resources.button_ok;
            this.zastosujBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.zastosujBtn.Location = new System.Drawing.Point(250, 386);
            this.zastosujBtn.Name = "zastosujBtn";
            this.zastosujBtn.Size = new System.Drawing.Size(75, 23);
            this.zastosujBtn.TabIndex = 4;
            this.zastosujBtn.Text = "&Zapisz";
            this.zastosujBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.zastosujBtn.UseVisualStyleBackColor = true;
            this.zastosujBtn.Click += new System.EventHandler(this.zastosujBtn_Click);
            // 
            // anulujBtn
            // 
            this.anulujBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.anulujBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.anulujBtn.Image = global::ObdaNor.Properties.Resources.button_cancel;
            this.anulujBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.anulujBtn.Location = new System.Drawing.Point(331, 386);
            this.anulujBtn.Name = "anulujBtn";
            this.anulujBtn.Size = new System.Drawing.Size(75, 23);
            this.anulujBtn.TabIndex = 5;
            this.anulujBtn.Text = "&Anuluj";
            this.anulujBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.anulujBtn.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbSposMie);
            this.groupBox1.Controls.Add(this.rbSposRok);
            this.groupBox1.Location = new System.Drawing.Point(12, 68);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(390, 51);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sposób rozliczania rachunków";
            // 
            // rbSposMie
            // 
            this.rbSposMie.AutoSize = true;
            this.rbSposMie.Location = new System.Drawing.Point(195, 19);
            this.rbSposMie.Name = "rbSposMie";
            this.rbSposMie.Size = new System.Drawing.Size(169, 17);
            this.rbSposMie.TabIndex = 1;
            this.rbSposMie.TabStop = true;
            this.rbSposMie.Text = "Miesięczny - numer/misiąc/rok";
            this.rbSposMie.UseVisualStyleBackColor = true;
            // 
            // rbSposRok
            // 
            this.rbSposRok.AutoSize = true;
            this.rbSposRok.Location = new System.Drawing.Point(6, 19);
            this.rbSposRok.Name = "rbSposRok";
            this.rbSposRok.Size = new System.Drawing.Size(119, 17);
            this.rbSposRok.TabIndex = 0;
            this.rbSposRok.TabStop = true;
            this.rbSposRok.Text = "Roczny - numer/rok";
            this.rbSposRok.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbGodzina45);
            this.groupBox2.Controls.Add(this.rbGodzina60);
            this.groupBox2.Location = new System.Drawing.Point(13, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(389, 51);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Godzina lekcyjna";
            // 
            // rbGodzina45
            // 
            this.rbGodzina45.AutoSize = true;
            this.rbGodzina45.Location = new System.Drawing.Point(197, 21);
            this.rbGodzina45.Name = "rbGodzina45";
            this.rbGodzina45.Size = new System.Drawing.Size(166, 17);
            this.rbGodzina45.TabIndex = 1;
            this.rbGodzina45.TabStop = true;
            this.rbGodzina45.Text = "Godzina lekcyjna trwa 45 min.";
            this.rbGodzina45.UseVisualStyleBackColor = true;
            // 
            // rbGodzina60
            // 
            this.rbGodzina60.AutoSize = true;
            this.rbGodzina60.Location = new System.Drawing.Point(6, 21);
            this.rbGodzina60.Name = "rbGodzina60";
            this.rbGodzina60.Size = new System.Drawing.Size(166, 17);
            this.rbGodzina60.TabIndex = 0;
            this.rbGodzina60.TabStop = true;
            this.rbGodzina60.Text = "Godzina lekcyjna trwa 60 min.";
            this.rbGodzina60.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbFakura);
            this.groupBox3.Controls.Add(this.rbRachunek);
            this.groupBox3.Location = new System.Drawing.Point(13, 124);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(390, 51);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Domyślny wystawiany dokument";
            // 
            // rbFakura
            // 
            this.rbFakura.AutoSize = true;
            this.rbFakura.Location = new System.Drawing.Point(197, 20);
            this.rbFakura.Name = "rbFakura";
            this.rbFakura.Size = new System.Drawing.Size(55, 17);
            this.rbFakura.TabIndex = 1;
            this.rbFakura.TabStop = true;
            this.rbFakura.Text = "Faktur";
            this.rbFakura.UseVisualStyleBackColor = true;
            // 
            // rbRachunek
            // 
            this.rbRachunek.AutoSize = true;
            this.rbRachunek.Location = new System.Drawing.Point(8, 20);
            this.rbRachunek.Name = "rbRachunek";
            this.rbRachunek.Size = new System.Drawing.Size(83, 17);
            this.rbRachunek.TabIndex = 0;
            this.rbRachunek.TabStop = true;
            this.rbRachunek.Text = "Rachunków";
            this.rbRachunek.UseVisualStyleBackColor = true;
            // 
            // cbRachunki2
            // 
            this.cbRachunki2.AutoSize = true;
            this.cbRachunki2.Location = new System.Drawing.Point(8, 19);
            this.cbRachunki2.Name = "cbRachunki2";
            this.cbRachunki2.Size = new System.Drawing.Size(210, 17);
            this.cbRachunki2.TabIndex = 0;
            this.cbRachunki2.Text = "Widoczny na głównym menu programu";
            this.cbRachunki2.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbRachunki2);
            this.groupBox4.Location = new System.Drawing.Point(13, 338);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(390, 42);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Uproszczony moduł wystawiania dokumentów księgowych";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tbDokPrzed);
            this.groupBox5.Location = new System.Drawing.Point(13, 181);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(282, 51);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Domyślny przedrostek dla wystawianych dokumentów";
            // 
            // tbDokPrzed
            // 
            this.tbDokPrzed.Location = new System.Drawing.Point(8, 19);
            this.tbDokPrzed.MaxLength = 3;
            this.tbDokPrzed.Name = "tbDokPrzed";
            this.tbDokPrzed.Size = new System.Drawing.Size(100, 20);
            this.tbDokPrzed.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.tbRachunek);
            this.groupBox6.Controls.Add(this.tbFaktura);
            this.groupBox6.Location = new System.Drawing.Point(12, 232);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(390, 51);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Wygląd dokumentów";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(193, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Rachunków";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Faktur";
            // 
            // tbRachunek
            // 
            this.tbRachunek.Location = new System.Drawing.Point(262, 22);
            this.tbRachunek.MaxLength = 64;
            this.tbRachunek.Name = "tbRachunek";
            this.tbRachunek.Size = new System.Drawing.Size(122, 20);
            this.tbRachunek.TabIndex = 0;
            // 
            // tbFaktura
            // 
            this.tbFaktura.Location = new System.Drawing.Point(63, 22);
            this.tbFaktura.MaxLength = 64;
            this.tbFaktura.Name = "tbFaktura";
            this.tbFaktura.Size = new System.Drawing.Size(122, 20);
            this.tbFaktura.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 290);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(272, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Domyślny opis asortymentu drukowany na dokumentach";
            // 
            // tbNazwaKursu
            // 
            this.tbNazwaKursu.Location = new System.Drawing.Point(12, 307);
            this.tbNazwaKursu.Name = "tbNazwaKursu";
            this.tbNazwaKursu.Size = new System.Drawing.Size(272, 20);
            this.tbNazwaKursu.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(304, 290);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Jednostka";
            // 
            // tbNazwaJedn
            // 
            this.tbNazwaJedn.Location = new System.Drawing.Point(307, 307);
            this.tbNazwaJedn.Name = "tbNazwaJedn";
            this.tbNazwaJedn.Size = new System.Drawing.Size(95, 20);
            this.tbNazwaJedn.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(304, 191);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Domyślny podatek";
            // 
            // nudPodatek
            // 
            this.nudPodatek.Location = new System.Drawing.Point(307, 211);
            this.nudPodatek.Name = "nudPodatek";
            this.nudPodatek.Size = new System.Drawing.Size(95, 20);
            this.nudPodatek.TabIndex = 8;
            // 
            // KonfiguracjaForm
            // 
            this.AcceptButton = this.zastosujBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.anulujBtn;
            this.ClientSize = new System.Drawing.Size(418, 421);
            this.Controls.Add(this.nudPodatek);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbNazwaJedn);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbNazwaKursu);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.zastosujBtn);
            this.Controls.Add(this.anulujBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KonfiguracjaForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuracja";
            this.Load += new System.EventHandler(this.ConfiguracjaForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPodatek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button zastosujBtn;
        private System.Windows.Forms.Button anulujBtn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbSposMie;
        private System.Windows.Forms.RadioButton rbSposRok;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbGodzina45;
        private System.Windows.Forms.RadioButton rbGodzina60;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbFakura;
        private System.Windows.Forms.RadioButton rbRachunek;
        private System.Windows.Forms.CheckBox cbRachunki2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox tbDokPrzed;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbRachunek;
        private System.Windows.Forms.TextBox tbFaktura;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbNazwaKursu;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbNazwaJedn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudPodatek;
    }
}
