namespace ObdaNor.MelriNia
{
    partial class AsortymentForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label lblPKWiU;
        private System.Windows.Forms.Label lblNazwa;
        private System.Windows.Forms.Label lblBrutto;
        private System.Windows.Forms.Label lblPodatek;
        private System.Windows.Forms.Label lblMiara;
        private System.Windows.Forms.Label lblGrupa;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNetto;
        private System.Windows.Forms.TextBox pKWiUTextBox;
        private System.Windows.Forms.TextBox nazwaTextBox;
        private System.Windows.Forms.TextBox bruttoTextBox;
        private System.Windows.Forms.TextBox podatekTextBox;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnZapisz;
        private System.Windows.Forms.ComboBox grupaComboBox;
        private System.Windows.Forms.TextBox nettoTextBox;
        private System.Windows.Forms.CheckBox cbActive;
        private System.Windows.Forms.TextBox jednostkaTextBox;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AsortymentForm));
            this.lblPKWiU = new System.Windows.Forms.Label();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.lblBrutto = new System.Windows.Forms.Label();
            this.lblPodatek = new System.Windows.Forms.Label();
            this.lblMiara = new System.Windows.Forms.Label();
            this.lblGrupa = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNetto = new System.Windows.Forms.Label();
            this.pKWiUTextBox = new System.Windows.Forms.TextBox();
            this.nazwaTextBox = new System.Windows.Forms.TextBox();
            this.bruttoTextBox = new System.Windows.Forms.TextBox();
            this.podatekTextBox = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.grupaComboBox = new System.Windows.Forms.ComboBox();
            this.nettoTextBox = new System.Windows.Forms.TextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.jednostkaTextBox = new System.Windows.Forms.TextBox();
            this.cbActive = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPKWiU
            // 
            this.lblPKWiU.AccessibleDescription = null;
            this.lblPKWiU.AccessibleName = null;
            resources.ApplyResources(this.lblPKWiU, "lblPKWiU");
            this.errorProvider1.SetError(this.lblPKWiU, resources.GetString("lblPKWiU.Error"));
            this.errorProvider1.SetIconAlignment(this.lblPKWiU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPKWiU.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblPKWiU, ((int)(resources.GetObject("lblPKWiU.IconPadding"))));
            this.lblPKWiU.Name = "lblPKWiU";
            // 
            // lblNazwa
            // 
            this.lblNazwa.AccessibleDescription = null;
            this.lblNazwa.AccessibleName = null;
            resources.ApplyResources(this.lblNazwa, "lblNazwa");
            this.errorProvider1.SetError(this.lblNazwa, resources.GetString("lblNazwa.Error"));
            this.errorProvider1.SetIconAlignment(this.lblNazwa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNazwa.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblNazwa, ((int)(resources.GetObject("lblNazwa.IconPadding"))));
            this.lblNazwa.Name = "lblNazwa";
            // 
            // lblBrutto
            // 
            this.lblBrutto.AccessibleDescription = null;
            this.lblBrutto.AccessibleName = null;
            resources.ApplyResources(this.lblBrutto, "lblBrutto");
            this.errorProvider1.SetError(this.lblBrutto, resources.GetString("lblBrutto.Error"));
            this.errorProvider1.SetIconAlignment(this.lblBrutto, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBrutto.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblBrutto, ((int)(resources.GetObject("lblBrutto.IconPadding"))));
            this.lblBrutto.Name = "lblBrutto";
            // 
            // lblPodatek
            // 
            this.lblPodatek.AccessibleDescription = null;
            this.lblPodatek.AccessibleName = null;
            resources.ApplyResources(this.lblPodatek, "lblPodatek");
            this.errorProvider1.SetError(this.lblPodatek, resources.GetString("lblPodatek.Error"));
            this.errorProvider1.SetIconAlignment(this.lblPodatek, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPodatek.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblPodatek, ((int)(resources.GetObject("lblPodatek.IconPadding"))));
            this.lblPodatek.Name = "lblPodatek";
            // 
            // lblMiara
            // 
            this.lblMiara.AccessibleDescription = null;
            this.lblMiara.AccessibleName = null;
            resources.ApplyResources(this.lblMiara, "lblMiara");
            this.errorProvider1.SetError(this.lblMiara, resources.GetString("lblMiara.Error"));
            this.errorProvider1.SetIconAlignment(this.lblMiara, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMiara.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblMiara, ((int)(resources.GetObject("lblMiara.IconPadding"))));
            this.lblMiara.Name = "lblMiara";
            // 
            // lblGrupa
            // 
            this.lblGrupa.AccessibleDescription = null;
            this.lblGrupa.AccessibleName = null;
            resources.ApplyResources(this.lblGrupa, "lblGrupa");
            this.errorProvider1.SetError(this.lblGrupa, resources.GetString("lblGrupa.Error"));
            this.errorProvider1.SetIconAlignment(this.lblGrupa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblGrupa.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblGrupa, ((int)(resources.GetObject("lblGrupa.IconPadding"))));
            this.lblGrupa.Name = "lblGrupa";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.SystemColors.Window;
            this.errorProvider1.SetError(this.label1, resources.GetString("label1.Error"));
            this.errorProvider1.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // lblNetto
            // 
            this.lblNetto.AccessibleDescription = null;
            this.lblNetto.AccessibleName = null;
            resources.ApplyResources(this.lblNetto, "lblNetto");
            this.errorProvider1.SetError(this.lblNetto, resources.GetString("lblNetto.Error"));
            this.errorProvider1.SetIconAlignment(this.lblNetto, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNetto.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblNetto, ((int)(resources.GetObject("lblNetto.IconPadding"))));
            this.lblNetto.Name = "lblNetto";
            // 
            // pKWiUTextBox
            // 
            this.pKWiUTextBox.AccessibleDescription = null;
            this.pKWiUTextBox.AccessibleName = null;
            resources.ApplyResources(this.pKWiUTextBox, "pKWiUTextBox");
            this.pKWiUTextBox.BackgroundImage = null;
            this.errorProvider1.SetError(this.pKWiUTextBox, resources.GetString("pKWiUTextBox.Error"));
            this.errorProvider1.SetIconAlignment(this.pKWiUTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pKWiUTextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.pKWiUTextBox, ((int)(resources.GetObject("pKWiUTextBox.IconPadding"))));
            this.pKWiUTextBox.Name = "pKWiUTextBox";
            // 
            // nazwaTextBox
            // 
            this.nazwaTextBox.AccessibleDescription = null;
            this.nazwaTextBox.AccessibleName = null;
            resources.ApplyResources(this.nazwaTextBox, "nazwaTextBox");
            this.nazwaTextBox.BackgroundImage = null;
            this.errorProvider1.SetError(this.nazwaTextBox, resources.GetString("nazwaTextBox.Error"));
            this.errorProvider1.SetIconAlignment(this.nazwaTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nazwaTextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.nazwaTextBox, ((int)(resources.GetObject("nazwaTextBox.IconPadding"))));
            this.nazwaTextBox.Name = "nazwaTextBox";
            this.nazwaTextBox.Validated += new System.EventHandler(this.nazwaTextBox_Validated);
            // 
            // bruttoTextBox
            // 
            this.bruttoTextBox.AccessibleDescription = null;
            this.bruttoTextBox.AccessibleName = null;
            resources.ApplyResources(this.bruttoTextBox, "bruttoTextBox");
            this.bruttoTextBox.BackgroundImage = null;
            this.errorProvider1.SetError(this.bruttoTextBox, resources.GetString("bruttoTextBox.Error"));
            this.errorProvider1.SetIconAlignment(this.bruttoTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("bruttoTextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.bruttoTextBox, ((int)(resources.GetObject("bruttoTextBox.IconPadding"))));
            this.bruttoTextBox.Name = "bruttoTextBox";
            this.bruttoTextBox.TextChanged += new System.EventHandler(this.bruttoTextBox_TextChanged);
            this.bruttoTextBox.Click += new System.EventHandler(this.SelectAllTextBox_Click);
            this.bruttoTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.moneyTextBox_KeyPress);
            // 
            // podatekTextBox
            // 
            this.podatekTextBox.AccessibleDescription = null;
            this.podatekTextBox.AccessibleName = null;
            resources.ApplyResources(this.podatekTextBox, "podatekTextBox");
            this.podatekTextBox.BackgroundImage = null;
            this.errorProvider1.SetError(this.podatekTextBox, resources.GetString("podatekTextBox.Error"));
            this.errorProvider1.SetIconAlignment(this.podatekTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("podatekTextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.podatekTextBox, ((int)(resources.GetObject("podatekTextBox.IconPadding"))));
            this.podatekTextBox.Name = "podatekTextBox";
            this.podatekTextBox.TextChanged += new System.EventHandler(this.intTextBox_TextChanged);
            this.podatekTextBox.Click += new System.EventHandler(this.SelectAllTextBox_Click);
            this.podatekTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.intTextBox_KeyPress);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider1.SetError(this.btnCancel, resources.GetString("btnCancel.Error"));
            this.errorProvider1.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding"))));
            this.btnCancel.Image = global::ObdaNor.Properties.Resources.button_cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnZapisz
            // 
            this.btnZapisz.AccessibleDescription = null;
            this.btnZapisz.AccessibleName = null;
            resources.ApplyResources(this.btnZapisz, "btnZapisz");
            this.btnZapisz.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnZapisz, resources.GetString("btnZapisz.Error"));
            this.errorProvider1.SetIconAlignment(this.btnZapisz, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnZapisz.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnZapisz, ((int)(resources.GetObject("btnZapisz.IconPadding"))));
            this.btnZapisz.Image = global::ObdaNor.Properties.Resources.button_ok;
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.UseVisualStyleBackColor = true;
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // grupaComboBox
            // 
            this.grupaComboBox.AccessibleDescription = null;
            this.grupaComboBox.AccessibleName = null;
            resources.ApplyResources(this.grupaComboBox, "grupaComboBox");
            this.grupaComboBox.BackgroundImage = null;
            this.grupaComboBox.DisplayMember = "GrupaID";
            this.errorProvider1.SetError(this.grupaComboBox, resources.GetString("grupaComboBox.Error"));
            this.grupaComboBox.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.grupaComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grupaComboBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.grupaComboBox, ((int)(resources.GetObject("grupaComboBox.IconPadding"))));
            this.grupaComboBox.Name = "grupaComboBox";
            this.grupaComboBox.ValueMember = "GrupaID";
            this.grupaComboBox.Validated += new System.EventHandler(this.grupaComboBox_Validated);
            // 
            // nettoTextBox
            // 
            this.nettoTextBox.AccessibleDescription = null;
            this.nettoTextBox.AccessibleName = null;
            resources.ApplyResources(this.nettoTextBox, "nettoTextBox");
            this.nettoTextBox.BackgroundImage = null;
            this.errorProvider1.SetError(this.nettoTextBox, resources.GetString("nettoTextBox.Error"));
            this.errorProvider1.SetIconAlignment(this.nettoTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nettoTextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.nettoTextBox, ((int)(resources.GetObject("nettoTextBox.IconPadding"))));
            this.nettoTextBox.Name = "nettoTextBox";
            this.nettoTextBox.TextChanged += new System.EventHandler(this.nettoTextBox_TextChanged);
            this.nettoTextBox.Click += new System.EventHandler(this.SelectAllTextBox_Click);
            this.nettoTextBox.Leave += new System.EventHandler(this.nettoTextBox_Leave);
            this.nettoTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.moneyTextBox_KeyPress);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // jednostkaTextBox
            // 
            this.jednostkaTextBox.AccessibleDescription = null;
            this.jednostkaTextBox.AccessibleName = null;
            resources.ApplyResources(this.jednostkaTextBox, "jednostkaTextBox");
            this.jednostkaTextBox.BackgroundImage = null;
            this.errorProvider1.SetError(this.jednostkaTextBox, resources.GetString("jednostkaTextBox.Error"));
            this.errorProvider1.SetIconAlignment(this.jednostkaTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("jednostkaTextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.jednostkaTextBox, ((int)(resources.GetObject("jednostkaTextBox.IconPadding"))));
            this.jednostkaTextBox.Name = "jednostkaTextBox";
            // 
            // cbActive
            // 
            this.cbActive.AccessibleDescription = null;
            this.cbActive.AccessibleName = null;
            resources.ApplyResources(this.cbActive, "cbActive");
            this.cbActive.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbActive, resources.GetString("cbActive.Error"));
            this.errorProvider1.SetIconAlignment(this.cbActive, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbActive.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbActive, ((int)(resources.GetObject("cbActive.IconPadding"))));
            this.cbActive.Name = "cbActive";
            this.cbActive.UseVisualStyleBackColor = true;
            // 
            // AsortymentForm
            // 
            this.AcceptButton = this.btnZapisz;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.cbActive);
            this.Controls.Add(this.lblGrupa);
            this.Controls.Add(this.grupaComboBox);
            this.Controls.Add(this.lblMiara);
            this.Controls.Add(this.lblPKWiU);
            this.Controls.Add(this.jednostkaTextBox);
            this.Controls.Add(this.pKWiUTextBox);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.nazwaTextBox);
            this.Controls.Add(this.lblNetto);
            this.Controls.Add(this.nettoTextBox);
            this.Controls.Add(this.lblBrutto);
            this.Controls.Add(this.bruttoTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblPodatek);
            this.Controls.Add(this.podatekTextBox);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnZapisz);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AsortymentForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AsortymentForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
