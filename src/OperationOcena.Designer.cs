namespace ObdaNor
{
    partial class OperationOcena
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzany zasób powinien zostać zlikwidowany; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvOcena = new System.Windows.Forms.DataGridView();
            this.zastosujBtn = new System.Windows.Forms.Button();
            this.anulujBtn = new System.Windows.Forms.Button();
            this.nazwaTextBox = new System.Windows.Forms.TextBox();
            this.activeCheckBox = new System.Windows.Forms.CheckBox();
            this.usunBtn = new System.Windows.Forms.Button();
            this.edytujBtn = new System.Windows.Forms.Button();
            this.dodajBtn = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.Label nazwaLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOcena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // nazwaLabel
            // 
            nazwaLabel.AutoSize = true;
            nazwaLabel.Location = new System.Drawing.Point(9, 9);
            nazwaLabel.Name = "nazwaLabel";
            nazwaLabel.Size = new System.Drawing.Size(140, 13);
            nazwaLabel.TabIndex = 15;
            nazwaLabel.Text = "Kurs ukończony z wynikiem:";
            // 
            // dgvOcena
            // 
            this.dgvOcena.AllowUserToAddRows = false;
            this.dgvOcena.AllowUserToDeleteRows = false;
            this.dgvOcena.AllowUserToResizeColumns = false;
            this.dgvOcena.AllowUserToResizeRows = false;
            this.dgvOcena.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOcena.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvOcena.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOcena.Location = new System.Drawing.Point(167, 6);
            this.dgvOcena.Name = "dgvOcena";
            this.dgvOcena.ReadOnly = true;
            this.dgvOcena.RowHeadersVisible = false;
            this.dgvOcena.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOcena.Size = new System.Drawing.Size(223, 232);
            this.dgvOcena.TabIndex = 1;
            this.dgvOcena.SelectionChanged += new System.EventHandler(this.ocenaDataGridView_SelectionChanged);
            // 
            // zastosujBtn
            // 
            this.zastosujBtn.Image = global::ObdaNor.Properties.Resources.button_ok;
            this.zastosujBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.zastosujBtn.Location = new System.Drawing.Point(234, 244);
            this.zastosujBtn.Name = "zastosujBtn";
            this.zastosujBtn.Size = new System.Drawing.Size(75, 23);
            this.zastosujBtn.TabIndex = 14;
            this.zastosujBtn.Text = "     &Zapisz";
            this.zastosujBtn.UseVisualStyleBackColor = true;
            this.zastosujBtn.Click += new System.EventHandler(this.zastosujBtn_Click);
            // 
            // anulujBtn
            // 
            this.anulujBtn.Image = global::ObdaNor.Properties.Resources.button_cancel;
            this.anulujBtn.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.anulujBtn.Location = new System.Drawing.Point(315, 244);
            this.anulujBtn.Name = "anulujBtn";
            this.anulujBtn.Size = new System.Drawing.Size(75, 23);
            this.anulujBtn.TabIndex = 15;
            this.anulujBtn.Text = "    &Anuluj";
            this.anulujBtn.UseVisualStyleBackColor = true;
            this.anulujBtn.Click += new System.EventHandler(this.anulujBtn_Click);
            // 
            // nazwaTextBox
            // 
            this.nazwaTextBox.Location = new System.Drawing.Point(12, 25);
            this.nazwaTextBox.Name = "nazwaTextBox";
            this.nazwaTextBox.Size = new System.Drawing.Size(149, 20);
            this.nazwaTextBox.TabIndex = 16;
            // 
            // activeCheckBox
            // 
            this.helpProvider1.SetHelpString(this.activeCheckBox, "Jełśi jest zaznaczony ocena będzie widoczna w innych oknach programu");
            this.activeCheckBox.Location = new System.Drawing.Point(100, 51);
            this.activeCheckBox.Name = "activeCheckBox";
            this.helpProvider1.SetShowHelp(this.activeCheckBox, true);
            this.activeCheckBox.Size = new System.Drawing.Size(61, 24);
            this.activeCheckBox.TabIndex = 17;
            this.activeCheckBox.Text = "Active";
            this.activeCheckBox.UseVisualStyleBackColor = true;
            // 
            // usunBtn
            // 
            this.usunBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.helpProvider1.SetHelpString(this.usunBtn, "Usuń zaznaczoną ocenę na liście");
            this.usunBtn.Image = global::ObdaNor.Properties.Resources.del;
            this.usunBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.usunBtn.Location = new System.Drawing.Point(12, 137);
            this.usunBtn.Name = "usunBtn";
            this.helpProvider1.SetShowHelp(this.usunBtn, true);
            this.usunBtn.Size = new System.Drawing.Size(149, 23);
            this.usunBtn.TabIndex = 20;
            this.usunBtn.Text = "Usuń ocenę";
            this.usunBtn.UseVisualStyleBackColor = true;
            this.usunBtn.Click += new System.EventHandler(this.usunBtn_Click);
            // 
            // edytujBtn
            // 
            this.edytujBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.helpProvider1.SetHelpString(this.edytujBtn, "Zamień zaznaczoną nazwę oceny na liście na wpisaną w polu Nazwa");
            this.edytujBtn.Image = global::ObdaNor.Properties.Resources.edit;
            this.edytujBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.edytujBtn.Location = new System.Drawing.Point(12, 108);
            this.edytujBtn.Name = "edytujBtn";
            this.helpProvider1.SetShowHelp(this.edytujBtn, true);
            this.edytujBtn.Size = new System.Drawing.Size(149, 23);
            this.edytujBtn.TabIndex = 19;
            this.edytujBtn.Text = "Popraw ocenę";
            this.edytujBtn.UseVisualStyleBackColor = true;
            this.edytujBtn.Click += new System.EventHandler(this.edytujBtn_Click);
            // 
            // dodajBtn
            // 
            this.dodajBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.helpProvider1.SetHelpString(this.dodajBtn, "Dodaj nową ocenę wpisaną w polu Nazwa");
            this.dodajBtn.Image = global::ObdaNor.Properties.Resources.add;
            this.dodajBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dodajBtn.Location = new System.Drawing.Point(12, 79);
            this.dodajBtn.Name = "dodajBtn";
            this.helpProvider1.SetShowHelp(this.dodajBtn, true);
            this.dodajBtn.Size = new System.Drawing.Size(149, 23);
            this.dodajBtn.TabIndex = 18;
            this.dodajBtn.Text = "Dodaj ocenę";
            this.dodajBtn.UseVisualStyleBackColor = true;
            this.dodajBtn.Click += new System.EventHandler(this.dodajBtn_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(13, 169);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 69);
            this.label1.TabIndex = 21;
            this.label1.Text = "Pierwsza ocena na liście powinna być bez nazwy ze \"space\" lub \"-\". Ta ocena będzię" +
                " domyslnie przydzielana każdemu uczniowi.";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.Image = global::ObdaNor.Properties.Resources.help2;
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Location = new System.Drawing.Point(3, 241);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(30, 31);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 73;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // OperationOcena
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(402, 276);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.usunBtn);
            this.Controls.Add(this.edytujBtn);
            this.Controls.Add(this.dodajBtn);
            this.Controls.Add(this.activeCheckBox);
            this.Controls.Add(nazwaLabel);
            this.Controls.Add(this.nazwaTextBox);
            this.Controls.Add(this.zastosujBtn);
            this.Controls.Add(this.anulujBtn);
            this.Controls.Add(this.dgvOcena);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OperationOcena";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Oceny";
            this.Load += new System.EventHandler(this.OperationOcena_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOcena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvOcena;
        private System.Windows.Forms.Button zastosujBtn;
        private System.Windows.Forms.Button anulujBtn;
        private System.Windows.Forms.TextBox nazwaTextBox;
        private System.Windows.Forms.CheckBox activeCheckBox;
        private System.Windows.Forms.Button usunBtn;
        private System.Windows.Forms.Button edytujBtn;
        private System.Windows.Forms.Button dodajBtn;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
