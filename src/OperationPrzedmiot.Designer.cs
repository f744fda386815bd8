using System;
namespace ObdaNor
{
    public partial class OperationPrzedmiot
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.zapiszBtn = new System.Windows.Forms.Button();
            this.anulujBtn = new System.Windows.Forms.Button();
            this.usunBtn2 = new System.Windows.Forms.Button();
            this.usunBtn = new System.Windows.Forms.Button();
            this.edytujBtn2 = new System.Windows.Forms.Button();
            this.edytujBtn = new System.Windows.Forms.Button();
            this.dodajbtn2 = new System.Windows.Forms.Button();
            this.dodajBtn = new System.Windows.Forms.Button();
            this.dgvPrzedmiot = new System.Windows.Forms.DataGridView();
            this.dgvPoziom = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrzedmiot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoziom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // zapiszBtn
            // 
            this.zapiszBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.zapiszBtn, "Wyjdz i zapisz zmiany");
            this.zapiszBtn.Image = global::ObdaNor.Properties.Resources.button_ok;
            this.zapiszBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.zapiszBtn.Location = new System.Drawing.Point(253, 267);
            this.zapiszBtn.Name = "zapiszBtn";
            this.helpProvider1.SetShowHelp(this.zapiszBtn, true);
            this.zapiszBtn.Size = new System.Drawing.Size(75, 23);
            this.zapiszBtn.TabIndex = 9;
            this.zapiszBtn.Text = "OK";
            this.zapiszBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.zapiszBtn, "Wyjdz i zapisz zmiany");
            this.zapiszBtn.UseVisualStyleBackColor = true;
            this.zapiszBtn.Click += new System.EventHandler(this.zapiszBtn_Click);
            // 
            // anulujBtn
            // 
            this.anulujBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.anulujBtn, "Usuń zaznaczony poziom");
            this.anulujBtn.Image = global::ObdaNor.Properties.Resources.button_cancel;
            this.anulujBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.anulujBtn.Location = new System.Drawing.Point(334, 267);
            this.anulujBtn.Name = "anulujBtn";
            this.helpProvider1.SetShowHelp(this.anulujBtn, true);
            this.anulujBtn.Size = new System.Drawing.Size(75, 23);
            this.anulujBtn.TabIndex = 8;
            this.anulujBtn.Text = "Anuluj";
            this.anulujBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.anulujBtn, "Wyjdz bez zapisywania");
            this.anulujBtn.UseVisualStyleBackColor = true;
            this.anulujBtn.Click += new System.EventHandler(this.anulujBtn_Click);
            // 
            // usunBtn2
            // 
            this.usunBtn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.usunBtn2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.helpProvider1.SetHelpString(this.usunBtn2, "Usuń zaznaczony poziom");
            this.usunBtn2.Image = global::ObdaNor.Properties.Resources.del;
            this.usunBtn2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.usunBtn2.Location = new System.Drawing.Point(273, 231);
            this.usunBtn2.Name = "usunBtn2";
            this.helpProvider1.SetShowHelp(this.usunBtn2, true);
            this.usunBtn2.Size = new System.Drawing.Size(24, 23);
            this.usunBtn2.TabIndex = 7;
            this.toolTip1.SetToolTip(this.usunBtn2, "Usuń zaznaczony poziom");
            this.usunBtn2.UseVisualStyleBackColor = true;
            this.usunBtn2.Click += new System.EventHandler(this.usunBtn2_Click);
            // 
            // usunBtn
            // 
            this.usunBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.usunBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.helpProvider1.SetHelpString(this.usunBtn, "Usuń zaznaczony przedmiot");
            this.usunBtn.Image = global::ObdaNor.Properties.Resources.del;
            this.usunBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.usunBtn.Location = new System.Drawing.Point(72, 231);
            this.usunBtn.Name = "usunBtn";
            this.helpProvider1.SetShowHelp(this.usunBtn, true);
            this.usunBtn.Size = new System.Drawing.Size(24, 23);
            this.usunBtn.TabIndex = 4;
            this.toolTip1.SetToolTip(this.usunBtn, "Usuń zaznaczony przedmiot");
            this.usunBtn.UseVisualStyleBackColor = true;
            this.usunBtn.Click += new System.EventHandler(this.usunBtn_Click);
            // 
            // edytujBtn2
            // 
            this.edytujBtn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edytujBtn2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.helpProvider1.SetHelpString(this.edytujBtn2, "Edytuj zaznaczony poziom");
            this.edytujBtn2.Image = global::ObdaNor.Properties.Resources.edit;
            this.edytujBtn2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.edytujBtn2.Location = new System.Drawing.Point(243, 231);
            this.edytujBtn2.Name = "edytujBtn2";
            this.helpProvider1.SetShowHelp(this.edytujBtn2, true);
            this.edytujBtn2.Size = new System.Drawing.Size(24, 23);
            this.edytujBtn2.TabIndex = 6;
            this.toolTip1.SetToolTip(this.edytujBtn2, "Edytuj zaznaczony poziom");
            this.edytujBtn2.UseVisualStyleBackColor = true;
            this.edytujBtn2.Click += new System.EventHandler(this.edytujBtn2_Click);
            // 
            // edytujBtn
            // 
            this.edytujBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edytujBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.helpProvider1.SetHelpString(this.edytujBtn, "Edytuj zaznaczony przedmiot");
            this.edytujBtn.Image = global::ObdaNor.Properties.Resources.edit;
            this.edytujBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.edytujBtn.Location = new System.Drawing.Point(42, 231);
            this.edytujBtn.Name = "edytujBtn";
            this.helpProvider1.SetShowHelp(this.edytujBtn, true);
            this.edytujBtn.Size = new System.Drawing.Size(24, 23);
            this.edytujBtn.TabIndex = 3;
            this.toolTip1.SetToolTip(this.edytujBtn, "Edytuj zaznaczony przedmiot");
            this.edytujBtn.UseVisualStyleBackColor = true;
            this.edytujBtn.Click += new System.EventHandler(this.edytujBtn_Click);
            // 
            // dodajbtn2
            // 
            this.dodajbtn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dodajbtn2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.helpProvider1.SetHelpString(this.dodajbtn2, "Dodaj nowy poziom zaznaczonego przedmiotu");
            this.dodajbtn2.Image = global::ObdaNor.Properties.Resources.add;
            this.dodajbtn2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dodajbtn2.Location = new System.Drawing.Point(213, 231);
            this.dodajbtn2.Name = "dodajbtn2";
            this.helpProvider1.SetShowHelp(this.dodajbtn2, true);
            this.dodajbtn2.Size = new System.Drawing.Size(24, 23);
            this.dodajbtn2.TabIndex = 5;
            this.toolTip1.SetToolTip(this.dodajbtn2, "Dodaj nowy poziom zaznaczonego przedmiotu");
            this.dodajbtn2.UseVisualStyleBackColor = true;
            this.dodajbtn2.Click += new System.EventHandler(this.dodajbtn2_Click);
            // 
            // dodajBtn
            // 
            this.dodajBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dodajBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.helpProvider1.SetHelpString(this.dodajBtn, "Dodaj nowy przedmiot");
            this.dodajBtn.Image = global::ObdaNor.Properties.Resources.add;
            this.dodajBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dodajBtn.Location = new System.Drawing.Point(12, 231);
            this.dodajBtn.Name = "dodajBtn";
            this.helpProvider1.SetShowHelp(this.dodajBtn, true);
            this.dodajBtn.Size = new System.Drawing.Size(24, 23);
            this.dodajBtn.TabIndex = 2;
            this.toolTip1.SetToolTip(this.dodajBtn, "Dodaj nowy przedmiot");
            this.dodajBtn.UseVisualStyleBackColor = true;
            this.dodajBtn.Click += new System.EventHandler(this.dodajBtn_Click);
            // 
            // dgvPrzedmiot
            // 
            this.dgvPrzedmiot.AllowUserToAddRows = false;
            this.dgvPrzedmiot.AllowUserToDeleteRows = false;
            this.dgvPrzedmiot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvPrzedmiot.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPrzedmiot.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvPrzedmiot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpProvider1.SetHelpString(this.dgvPrzedmiot, "Pista przedmiotów");
            this.dgvPrzedmiot.Location = new System.Drawing.Point(12, 12);
            this.dgvPrzedmiot.Name = "dgvPrzedmiot";
            this.dgvPrzedmiot.ReadOnly = true;
            this.dgvPrzedmiot.RowHeadersVisible = false;
            this.dgvPrzedmiot.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.helpProvider1.SetShowHelp(this.dgvPrzedmiot, true);
            this.dgvPrzedmiot.Size = new System.Drawing.Size(195, 213);
            this.dgvPrzedmiot.TabIndex = 0;
            this.toolTip1.SetToolTip(this.dgvPrzedmiot, "Pista przedmiotów");
            this.dgvPrzedmiot.SelectionChanged += new System.EventHandler(this.przedmiotDataGridView_SelectionChanged);
            // 
            // dgvPoziom
            // 
            this.dgvPoziom.AllowUserToAddRows = false;
            this.dgvPoziom.AllowUserToDeleteRows = false;
            this.dgvPoziom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPoziom.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPoziom.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvPoziom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpProvider1.SetHelpString(this.dgvPoziom, "Przypisane do zaznaczonego przedmiotu poziomy");
            this.dgvPoziom.Location = new System.Drawing.Point(213, 12);
            this.dgvPoziom.Name = "dgvPoziom";
            this.dgvPoziom.ReadOnly = true;
            this.dgvPoziom.RowHeadersVisible = false;
            this.dgvPoziom.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.helpProvider1.SetShowHelp(this.dgvPoziom, true);
            this.dgvPoziom.Size = new System.Drawing.Size(195, 213);
            this.dgvPoziom.TabIndex = 1;
            this.toolTip1.SetToolTip(this.dgvPoziom, "Przypisane do zaznaczonego przedmiotu poziomy");
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "EvneRix.chm";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpKeyword(this.pictureBox1, "html\\3-2-przedmioty.html");
            this.helpProvider1.SetHelpNavigator(this.pictureBox1, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.helpProvider1.SetHelpString(this.pictureBox1, "");
            this.pictureBox1.Image = global::ObdaNor.Properties.Resources.help2;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(377, 231);
            this.pictureBox1.Name = "pictureBox1";
            this.helpProvider1.SetShowHelp(this.pictureBox1, true);
            this.pictureBox1.Size = new System.Drawing.Size(30, 31);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // OperationPrzedmiot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(421, 298);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dgvPoziom);
            this.Controls.Add(this.dgvPrzedmiot);
            this.Controls.Add(this.zapiszBtn);
            this.Controls.Add(this.anulujBtn);
            this.Controls.Add(this.usunBtn2);
            this.Controls.Add(this.usunBtn);
            this.Controls.Add(this.edytujBtn2);
            this.Controls.Add(this.edytujBtn);
            this.Controls.Add(this.dodajbtn2);
            this.Controls.Add(this.dodajBtn);
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword(this, "html\\3-2-przedmioty.html");
            this.MinimizeBox = false;
            this.Name = "OperationPrzedmiot";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edycja przedmiotów i poziomów";
            this.Load += new System.EventHandler(this.OperationPrzedmiot_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrzedmiot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoziom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button zapiszBtn;
        private System.Windows.Forms.Button anulujBtn;
        private System.Windows.Forms.Button usunBtn2;
        private System.Windows.Forms.Button usunBtn;
        private System.Windows.Forms.Button edytujBtn2;
        private System.Windows.Forms.Button edytujBtn;
        private System.Windows.Forms.Button dodajbtn2;
        private System.Windows.Forms.Button dodajBtn;
        private System.Windows.Forms.DataGridView dgvPrzedmiot;
        private System.Windows.Forms.DataGridView dgvPoziom;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
