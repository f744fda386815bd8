namespace ObdaNor.MelriNia
{
    partial class DokKasoweForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnDodaj;
        private System.Windows.Forms.Label lblFakturaNr;
        private System.Windows.Forms.Button btnEdytuj;
        private System.Windows.Forms.TextBox tbNumer;
        private System.Windows.Forms.TextBox tbSzukajNabywca;
        private System.Windows.Forms.Label lblUczenID;
        private System.Windows.Forms.Label lblWyszukaj;
        private System.Windows.Forms.Label lblDataWystawienia;
        private System.Windows.Forms.DateTimePicker dtpData;
        private System.Windows.Forms.TextBox tbAdres;
        private System.Windows.Forms.TextBox klientIDTextBox;
        private System.Windows.Forms.TextBox tbRok;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbTytul;
        private System.Windows.Forms.Label lblUwagi;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.ComboBox cbUser;
        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.ComboBox cbFormaPlatnosci;
        private System.Windows.Forms.Label lblFormaPlat;
        private System.Windows.Forms.TextBox fakturaIDTextBox;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDrukuj;
        private System.Windows.Forms.Button btnZapisz;
        private System.Windows.Forms.NumericUpDown nudKwota;
        private System.Windows.Forms.ErrorProvider errorProvider1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DokKasoweForm));
            this.btnDodaj = new System.Windows.Forms.Button();
            this.lblFakturaNr = new System.Windows.Forms.Label();
            this.btnEdytuj = new System.Windows.Forms.Button();
            this.tbNumer = new System.Windows.Forms.TextBox();
            this.tbSzukajNabywca = new System.Windows.Forms.TextBox();
            this.lblUczenID = new System.Windows.Forms.Label();
            this.lblWyszukaj = new System.Windows.Forms.Label();
            this.lblDataWystawienia = new System.Windows.Forms.Label();
            this.dtpData = new System.Windows.Forms.DateTimePicker();
            this.tbAdres = new System.Windows.Forms.TextBox();
            this.klientIDTextBox = new System.Windows.Forms.TextBox();
            this.tbRok = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbTytul = new System.Windows.Forms.TextBox();
            this.lblUwagi = new System.Windows.Forms.Label();
            this.btnPreview = new System.Windows.Forms.Button();
            this.cbUser = new System.Windows.Forms.ComboBox();
            this.lblUserID = new System.Windows.Forms.Label();
            this.cbFormaPlatnosci = new System.Windows.Forms.ComboBox();
            this.lblFormaPlat = new System.Windows.Forms.Label();
            this.fakturaIDTextBox = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.nudKwota = new System.Windows.Forms.NumericUpDown();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudKwota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDodaj
            // 
            resources.ApplyResources(this.btnDodaj, "btnDodaj");
            this.btnDodaj.Image = global::ObdaNor.Properties.Resources.add;
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.UseVisualStyleBackColor = true;
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            // 
            // lblFakturaNr
            // 
            resources.ApplyResources(this.lblFakturaNr, "lblFakturaNr");
            this.lblFakturaNr.Name = "lblFakturaNr";
            // 
            // btnEdytuj
            // 
            resources.ApplyResources(this.btnEdytuj, "btnEdytuj");
            this.btnEdytuj.Image = global::ObdaNor.Properties.Resources.edit;
            this.btnEdytuj.Name = "btnEdytuj";
            this.btnEdytuj.UseVisualStyleBackColor = true;
            this.btnEdytuj.Click += new System.EventHandler(this.btnEdytuj_Click);
            // 
            // tbNumer
            // 
            resources.ApplyResources(this.tbNumer, "tbNumer");
            this.tbNumer.Name = "tbNumer";
            this.tbNumer.TextChanged += new System.EventHandler(this.tbNumer_TextChanged);
            this.tbNumer.Click += new System.EventHandler(this.tbNumer_Click);
            this.tbNumer.Leave += new System.EventHandler(this.tbNumer_Leave);
            this.tbNumer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumer_KeyPress);
            // 
            // tbSzukajNabywca
            // 
            resources.ApplyResources(this.tbSzukajNabywca, "tbSzukajNabywca");
            this.tbSzukajNabywca.Name = "tbSzukajNabywca";
            // 
            // lblUczenID
            // 
            resources.ApplyResources(this.lblUczenID, "lblUczenID");
            this.lblUczenID.Name = "lblUczenID";
            // 
            // lblWyszukaj
            // 
            resources.ApplyResources(this.lblWyszukaj, "lblWyszukaj");
            this.lblWyszukaj.Name = "lblWyszukaj";
            // 
            // lblDataWystawienia
            // 
            resources.ApplyResources(this.lblDataWystawienia, "lblDataWystawienia");
            this.lblDataWystawienia.Name = "lblDataWystawienia";
            // 
            // dtpData
            // 
            resources.ApplyResources(this.dtpData, "dtpData");
            this.dtpData.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpData.Name = "dtpData";
            this.dtpData.ValueChanged += new System.EventHandler(this.dtpData_ValueChanged);
            // 
            // tbAdres
            // 
            resources.ApplyResources(this.tbAdres, "tbAdres");
            this.tbAdres.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbAdres.Name = "tbAdres";
            this.tbAdres.ReadOnly = true;
            // 
            // klientIDTextBox
            // 
            this.klientIDTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.klientIDTextBox, "klientIDTextBox");
            this.klientIDTextBox.Name = "klientIDTextBox";
            this.klientIDTextBox.ReadOnly = true;
            // 
            // tbRok
            // 
            this.tbRok.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.tbRok, "tbRok");
            this.tbRok.Name = "tbRok";
            this.tbRok.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbTytul
            // 
            resources.ApplyResources(this.tbTytul, "tbTytul");
            this.tbTytul.Name = "tbTytul";
            // 
            // lblUwagi
            // 
            resources.ApplyResources(this.lblUwagi, "lblUwagi");
            this.lblUwagi.Name = "lblUwagi";
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Image = global::ObdaNor.Properties.Resources.button_preview;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // cbUser
            // 
            resources.ApplyResources(this.cbUser, "cbUser");
            this.cbUser.DisplayMember = "UserID";
            this.cbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUser.FormattingEnabled = true;
            this.cbUser.Name = "cbUser";
            this.cbUser.ValueMember = "UserID";
            // 
            // lblUserID
            // 
            resources.ApplyResources(this.lblUserID, "lblUserID");
            this.lblUserID.Name = "lblUserID";
            // 
            // cbFormaPlatnosci
            // 
            resources.ApplyResources(this.cbFormaPlatnosci, "cbFormaPlatnosci");
            this.cbFormaPlatnosci.DisplayMember = "UserID";
            this.cbFormaPlatnosci.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormaPlatnosci.FormattingEnabled = true;
            this.cbFormaPlatnosci.Name = "cbFormaPlatnosci";
            this.cbFormaPlatnosci.ValueMember = "UserID";
            // 
            // lblFormaPlat
            // 
            resources.ApplyResources(this.lblFormaPlat, "lblFormaPlat");
            this.lblFormaPlat.Name = "lblFormaPlat";
            // 
            // fakturaIDTextBox
            // 
            resources.ApplyResources(this.fakturaIDTextBox, "fakturaIDTextBox");
            this.fakturaIDTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.fakturaIDTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fakturaIDTextBox.Name = "fakturaIDTextBox";
            this.fakturaIDTextBox.ReadOnly = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ObdaNor.Properties.Resources.button_cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDrukuj
            // 
            resources.ApplyResources(this.btnDrukuj, "btnDrukuj");
            this.btnDrukuj.Image = global::ObdaNor.Properties.Resources.button_print;
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // btnZapisz
            // 
            resources.ApplyResources(this.btnZapisz, "btnZapisz");
            this.btnZapisz.Image = global::ObdaNor.Properties.Resources.button_ok;
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.UseVisualStyleBackColor = true;
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // nudKwota
            // 
            this.nudKwota.DecimalPlaces = 2;
            resources.ApplyResources(this.nudKwota, "nudKwota");
            this.nudKwota.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudKwota.Name = "nudKwota";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // DokKasoweForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nudKwota);
            this.Controls.Add(this.lblUwagi);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.cbUser);
            this.Controls.Add(this.lblUserID);
            this.Controls.Add(this.cbFormaPlatnosci);
            this.Controls.Add(this.lblFormaPlat);
            this.Controls.Add(this.fakturaIDTextBox);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDrukuj);
            this.Controls.Add(this.btnZapisz);
            this.Controls.Add(this.btnDodaj);
            this.Controls.Add(this.lblFakturaNr);
            this.Controls.Add(this.btnEdytuj);
            this.Controls.Add(this.tbNumer);
            this.Controls.Add(this.tbTytul);
            this.Controls.Add(this.tbSzukajNabywca);
            this.Controls.Add(this.lblUczenID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblWyszukaj);
            this.Controls.Add(this.lblDataWystawienia);
            this.Controls.Add(this.dtpData);
            this.Controls.Add(this.tbAdres);
            this.Controls.Add(this.klientIDTextBox);
            this.Controls.Add(this.tbRok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DokKasoweForm";
            this.Load += new System.EventHandler(this.DokKasoweForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudKwota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
