/*
 * Drives a fixed dialog that adds or edits one student record held in a CUczen instance. On load,
 * the instance's values are copied into the controls; on Zapisz they are copied back and saved
 * through cUczen.Zapis, and the dialog closes with OK. While the shown ID is empty or 0, typing
 * into either name box queries CUczen.GetTable and lists matches in a context menu, and picking
 * one loads that record into the form. A radio pair switches the layout between a private person
 * and a company.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ObdaNor.Properties;

namespace ObdaNor
{
	/// <summary>
	/// Dodaje ucznia.
	/// </summary>
	public class DodajUczniaForm : Form
	{
		#region Fields

		private BindingSource bsUczen = new BindingSource();
		private Button btnOK;
		private Button btnAnuluj2;
		private ContextMenuStrip cmsSzukaj;
		/// <summary>
		/// Record being edited. Every constructor sets it, and ClassToComp and CompToClass copy
		/// values between it and the controls.
		/// </summary>
		private CUczen cUczen;
		private IContainer components;
	
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private Label imieLabel;
		private TextBox imieTextBox;
		private Label miejsceUrLabel;
		private TextBox miejsceUrTextBox;
		private Panel panel1;
		private Panel panel2;
		private PictureBox pictureBox1;
		private Label lblBannerText2;
		private Label lblBannerText1;
		private TextBox uwagiTextBox;
		private TextBox poziomTextBox;
		private TextBox wojewodztwoTextBox;
		private TextBox telefonTextBox;
		private TextBox adresTextBox;
		private TextBox emailTextBox;
		private RadioButton rbKobieta;
		private RadioButton plecRadioButton;
		private TextBox nazwiskoTextBox;
		private TextBox uczenIDTextBox;
		/// <summary>
		/// Rows from the last search, in the same order as the menu items, so an item's index picks
		/// its row in cmsSzukaj_ItemClicked.
		/// </summary>
		private DataTable tabUczen;
		private Label poziomLabel;
		private Label wojewodztwoLabel;
		private Label dataUrLabel;
		private Label plecLabel;
		private Label nazwiskoLabel;
		private RadioButton rbOsobaFirma;
		private RadioButton rbOsobaPrywatna;
		private DateTimePicker dataUrDateTimePicker;
		#endregion Fields

		#region Constructors (3)

		/// <summary>
		/// Tworzy nowego ucznia.
		/// </summary>
		public DodajUczniaForm()
		{
			InitializeComponent();
			cUczen = new CUczen(0);
		}

		/// <summary>
		/// Tworzy oknao edycji ucznia dla zadanej isntancji ucznia.
		/// </summary>
		/// <param name="uczen"></param>
		public DodajUczniaForm(CUczen uczen)
		{
			InitializeComponent();
			cUczen = uczen;
		}

		/// <summary>
		/// Tworzy okno edycji dla ucznia o zadanym id.
		/// </summary>
		/// <param name="uczenID"></param>
		public DodajUczniaForm(int uczenID)
		{
			InitializeComponent();
			cUczen = new CUczen(uczenID);
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Clean
		/// </summary>
		/// <param name="disposing"></param>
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
			components = new Container();
			poziomLabel = new Label();
			wojewodztwoLabel = new Label();
			miejsceUrLabel = new Label();
			dataUrLabel = new Label();
			plecLabel = new Label();
			nazwiskoLabel = new Label();
			imieLabel = new Label();
			panel1 = new Panel();
			rbOsobaFirma = new RadioButton();
			rbOsobaPrywatna = new RadioButton();
			pictureBox1 = new PictureBox();
			lblBannerText2 = new Label();
			lblBannerText1 = new Label();
			cmsSzukaj = new ContextMenuStrip(components);
			uwagiTextBox = new TextBox();
			poziomTextBox = new TextBox();
			wojewodztwoTextBox = new TextBox();
			telefonTextBox = new TextBox();
			adresTextBox = new TextBox();
			emailTextBox = new TextBox();
			rbKobieta = new RadioButton();
			plecRadioButton = new RadioButton();
			nazwiskoTextBox = new TextBox();
			uczenIDTextBox = new TextBox();
			imieTextBox = new TextBox();
			miejsceUrTextBox = new TextBox();
			dataUrDateTimePicker = new DateTimePicker();
			panel2 = new Panel();
			btnOK = new Button();
			btnAnuluj2 = new Button();
			groupBox1 = new GroupBox();
			groupBox2 = new GroupBox();
			Label emailLabel = new Label();
			Label telefonLabel = new Label();
			Label adresLabel = new Label();
			Label uwagiLabel = new Label();
			Label uczenIDLabel = new Label();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			panel2.SuspendLayout();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			SuspendLayout();
			// 
			// emailLabel
			// 
			emailLabel.AutoSize = true;
			emailLabel.Location = new Point(6, 93);
			emailLabel.Name = "emailLabel";
			emailLabel.Size = new System.Drawing.Size(34, 13);
			emailLabel.TabIndex = 4;
			emailLabel.Text = "email:";
			// 
			// telefonLabel
			// 
			telefonLabel.AutoSize = true;
			telefonLabel.Location = new Point(6, 119);
			telefonLabel.Name = "telefonLabel";
			telefonLabel.Size = new System.Drawing.Size(46, 13);
			telefonLabel.TabIndex = 6;
			telefonLabel.Text = "Telefon:";
			// 
			// adresLabel
			// 
			adresLabel.AutoSize = true;
			adresLabel.Location = new Point(6, 47);
			adresLabel.Name = "adresLabel";
			adresLabel.Size = new System.Drawing.Size(37, 13);
			adresLabel.TabIndex = 2;
			adresLabel.Text = "Adres:";
			// 
			// uwagiLabel
			// 
			uwagiLabel.AutoSize = true;
			uwagiLabel.Location = new Point(6, 145);
			uwagiLabel.Name = "uwagiLabel";
			uwagiLabel.Size = new System.Drawing.Size(40, 13);
			uwagiLabel.TabIndex = 10;
			uwagiLabel.Text = "Uwagi:";
			// 
			// uczenIDLabel
			// 
			uczenIDLabel.AutoSize = true;
			uczenIDLabel.Location = new Point(180, 21);
			uczenIDLabel.Name = "uczenIDLabel";
			uczenIDLabel.Size = new System.Drawing.Size(55, 13);
			uczenIDLabel.TabIndex = 11;
			uczenIDLabel.Text = "Uczen ID:";
			// 
			// poziomLabel
			// 
			poziomLabel.AutoSize = true;
			poziomLabel.Location = new Point(6, 181);
			poziomLabel.Name = "poziomLabel";
			poziomLabel.Size = new System.Drawing.Size(44, 13);
			poziomLabel.TabIndex = 8;
			poziomLabel.Text = "Poziom:";
			// 
			// wojewodztwoLabel
			// 
			wojewodztwoLabel.AutoSize = true;
			wojewodztwoLabel.Location = new Point(6, 21);
			wojewodztwoLabel.Name = "wojewodztwoLabel";
			wojewodztwoLabel.Size = new System.Drawing.Size(77, 13);
			wojewodztwoLabel.TabIndex = 0;
			wojewodztwoLabel.Text = "Wojewodztwo:";
			// 
			// miejsceUrLabel
			// 
			miejsceUrLabel.AutoSize = true;
			miejsceUrLabel.Location = new Point(6, 155);
			miejsceUrLabel.Name = "miejsceUrLabel";
			miejsceUrLabel.Size = new System.Drawing.Size(60, 13);
			miejsceUrLabel.TabIndex = 9;
			miejsceUrLabel.Text = "Miejsce Ur:";
			// 
			// dataUrLabel
			// 
			dataUrLabel.AutoSize = true;
			dataUrLabel.Location = new Point(6, 130);
			dataUrLabel.Name = "dataUrLabel";
			dataUrLabel.Size = new System.Drawing.Size(47, 13);
			dataUrLabel.TabIndex = 7;
			dataUrLabel.Text = "Data Ur:";
			// 
			// plecLabel
			// 
			plecLabel.AutoSize = true;
			plecLabel.Location = new Point(6, 101);
			plecLabel.Name = "plecLabel";
			plecLabel.Size = new System.Drawing.Size(31, 13);
			plecLabel.TabIndex = 4;
			plecLabel.Text = "Plec:";
			// 
			// nazwiskoLabel
			// 
			nazwiskoLabel.AutoSize = true;
			nazwiskoLabel.Location = new Point(6, 73);
			nazwiskoLabel.Name = "nazwiskoLabel";
			nazwiskoLabel.Size = new System.Drawing.Size(56, 13);
			nazwiskoLabel.TabIndex = 2;
			nazwiskoLabel.Text = "Nazwisko:";
			// 
			// imieLabel
			// 
			imieLabel.AutoSize = true;
			imieLabel.Location = new Point(6, 47);
			imieLabel.Name = "imieLabel";
			imieLabel.Size = new System.Drawing.Size(29, 13);
			imieLabel.TabIndex = 0;
			imieLabel.Text = "Imię:";
			// 
			// panel1
			// 
			panel1.BackColor = Color.WhiteSmoke;
			panel1.Controls.Add(rbOsobaFirma);
			panel1.Controls.Add(rbOsobaPrywatna);
			panel1.Controls.Add(pictureBox1);
			panel1.Controls.Add(lblBannerText2);
			panel1.Controls.Add(lblBannerText1);
			panel1.Dock = DockStyle.Top;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(627, 49);
			panel1.TabIndex = 0;
			// 
			// rbOsobaFirma
			// 
			rbOsobaFirma.AutoSize = true;
			rbOsobaFirma.ImeMode = ImeMode.NoControl;
			rbOsobaFirma.Location = new Point(438, 13);
			rbOsobaFirma.Name = "rbOsobaFirma";
			rbOsobaFirma.Size = new System.Drawing.Size(50, 17);
			rbOsobaFirma.TabIndex = 32;
			rbOsobaFirma.Text = "Firma";
			rbOsobaFirma.UseVisualStyleBackColor = true;
			// 
			// rbOsobaPrywatna
			// 
			rbOsobaPrywatna.AutoSize = true;
			rbOsobaPrywatna.Checked = true;
			rbOsobaPrywatna.ImeMode = ImeMode.NoControl;
			rbOsobaPrywatna.Location = new Point(282, 14);
			rbOsobaPrywatna.Name = "rbOsobaPrywatna";
			rbOsobaPrywatna.Size = new System.Drawing.Size(102, 17);
			rbOsobaPrywatna.TabIndex = 31;
			rbOsobaPrywatna.TabStop = true;
			rbOsobaPrywatna.Text = "Osoba prywatna";
			rbOsobaPrywatna.UseVisualStyleBackColor = true;
			rbOsobaPrywatna.CheckedChanged += new EventHandler(rbOsobaPrywatna_CheckedChanged);
			// 
			// pictureBox1
			// 
			pictureBox1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			pictureBox1.Image = Resources.help2;
			pictureBox1.InitialImage = null;
			pictureBox1.Location = new Point(593, 3);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(30, 31);
			pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			pictureBox1.TabIndex = 17;
			pictureBox1.TabStop = false;
			pictureBox1.Visible = false;
			// 
			// lblBannerText2
			// 
			lblBannerText2.AutoSize = true;
			lblBannerText2.ForeColor = Color.Black;
			lblBannerText2.Location = new Point(5, 30);
			lblBannerText2.Name = "lblBannerText2";
			lblBannerText2.Size = new System.Drawing.Size(153, 13);
			lblBannerText2.TabIndex = 1;
			lblBannerText2.Text = "Dodaj nowego ucznia do bazy.";
			// 
			// lblBannerText1
			// 
			lblBannerText1.AutoSize = true;
			lblBannerText1.Font = new System.Drawing.Font("Arial Black", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			lblBannerText1.ForeColor = Color.CornflowerBlue;
			lblBannerText1.Location = new Point(3, 3);
			lblBannerText1.Name = "lblBannerText1";
			lblBannerText1.Size = new System.Drawing.Size(150, 27);
			lblBannerText1.TabIndex = 0;
			lblBannerText1.Text = "Dodaj Ucznia";
			// 
			// cmsSzukaj
			// 
			cmsSzukaj.Name = "cmsSzukaj";
			cmsSzukaj.ShowImageMargin = false;
			cmsSzukaj.Size = new System.Drawing.Size(36, 4);
			cmsSzukaj.ItemClicked += new ToolStripItemClickedEventHandler(cmsSzukaj_ItemClicked);
			// 
			// uwagiTextBox
			// 
			uwagiTextBox.Location = new Point(89, 142);
			uwagiTextBox.MaxLength = 200;
			uwagiTextBox.Multiline = true;
			uwagiTextBox.Name = "uwagiTextBox";
			uwagiTextBox.ScrollBars = ScrollBars.Vertical;
			uwagiTextBox.Size = new System.Drawing.Size(200, 40);
			uwagiTextBox.TabIndex = 11;
			// 
			// poziomTextBox
			// 
			poziomTextBox.Location = new Point(89, 178);
			poziomTextBox.MaxLength = 30;
			poziomTextBox.Name = "poziomTextBox";
			poziomTextBox.Size = new System.Drawing.Size(200, 20);
			poziomTextBox.TabIndex = 9;
			// 
			// wojewodztwoTextBox
			// 
			wojewodztwoTextBox.Location = new Point(89, 18);
			wojewodztwoTextBox.MaxLength = 20;
			wojewodztwoTextBox.Name = "wojewodztwoTextBox";
			wojewodztwoTextBox.Size = new System.Drawing.Size(200, 20);
			wojewodztwoTextBox.TabIndex = 1;
			// 
			// telefonTextBox
			// 
			telefonTextBox.Location = new Point(89, 116);
			telefonTextBox.MaxLength = 20;
			telefonTextBox.Name = "telefonTextBox";
			telefonTextBox.Size = new System.Drawing.Size(200, 20);
			telefonTextBox.TabIndex = 7;
			// 
			// adresTextBox
			// 
			adresTextBox.Location = new Point(89, 44);
			adresTextBox.MaxLength = 200;
			adresTextBox.Multiline = true;
			adresTextBox.Name = "adresTextBox";
			adresTextBox.ScrollBars = ScrollBars.Vertical;
			adresTextBox.Size = new System.Drawing.Size(200, 40);
			adresTextBox.TabIndex = 3;
			// 
			// emailTextBox
			// 
			emailTextBox.Location = new Point(89, 90);
			emailTextBox.MaxLength = 50;
			emailTextBox.Name = "emailTextBox";
			emailTextBox.Size = new System.Drawing.Size(200, 20);
			emailTextBox.TabIndex = 5;
			// 
			// rbKobieta
			// 
			rbKobieta.Checked = true;
			rbKobieta.Location = new Point(227, 95);
			rbKobieta.Name = "rbKobieta";
			rbKobieta.Size = new System.Drawing.Size(62, 24);
			rbKobieta.TabIndex = 6;
			rbKobieta.TabStop = true;
			rbKobieta.Text = "Kobieta";
			rbKobieta.UseVisualStyleBackColor = true;
			// 
			// plecRadioButton
			// 
			plecRadioButton.Location = new Point(89, 95);
			plecRadioButton.Name = "plecRadioButton";
			plecRadioButton.Size = new System.Drawing.Size(78, 24);
			plecRadioButton.TabIndex = 5;
			plecRadioButton.Text = "Mężczyzna";
			plecRadioButton.UseVisualStyleBackColor = true;
			// 
			// nazwiskoTextBox
			// 
			nazwiskoTextBox.Location = new Point(89, 70);
			nazwiskoTextBox.MaxLength = 127;
			nazwiskoTextBox.Name = "nazwiskoTextBox";
			nazwiskoTextBox.Size = new System.Drawing.Size(200, 20);
			nazwiskoTextBox.TabIndex = 3;
			nazwiskoTextBox.TextChanged += new EventHandler(nazwiskoTextBox_TextChanged);
			// 
			// uczenIDTextBox
			// 
			uczenIDTextBox.Enabled = false;
			uczenIDTextBox.Location = new Point(241, 18);
			uczenIDTextBox.Name = "uczenIDTextBox";
			uczenIDTextBox.Size = new System.Drawing.Size(48, 20);
			uczenIDTextBox.TabIndex = 12;
			// 
			// imieTextBox
			// 
			imieTextBox.Location = new Point(89, 44);
			imieTextBox.MaxLength = 20;
			imieTextBox.Name = "imieTextBox";
			imieTextBox.Size = new System.Drawing.Size(200, 20);
			imieTextBox.TabIndex = 1;
			imieTextBox.TextChanged += new EventHandler(imieTextBox_TextChanged);
			// 
			// miejsceUrTextBox
			// 
			miejsceUrTextBox.Location = new Point(89, 152);
			miejsceUrTextBox.MaxLength = 20;
			miejsceUrTextBox.Name = "miejsceUrTextBox";
			miejsceUrTextBox.Size = new System.Drawing.Size(200, 20);
			miejsceUrTextBox.TabIndex = 10;
			// 
			// dataUrDateTimePicker
			// 
			dataUrDateTimePicker.Location = new Point(89, 126);
			dataUrDateTimePicker.Name = "dataUrDateTimePicker";
			dataUrDateTimePicker.ShowCheckBox = true;
			dataUrDateTimePicker.Size = new System.Drawing.Size(200, 20);
			dataUrDateTimePicker.TabIndex = 8;
			// 
			// panel2
			// 
			panel2.BackColor = SystemColors.Control;
			panel2.Controls.Add(btnOK);
			panel2.Controls.Add(btnAnuluj2);
			panel2.Dock = DockStyle.Bottom;
			panel2.Location = new Point(0, 271);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(627, 40);
			panel2.TabIndex = 2;
			// 
			// btnOK
			// 
			btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			btnOK.Image = Resources.button_ok;
			btnOK.ImageAlign = ContentAlignment.MiddleLeft;
			btnOK.Location = new Point(459, 9);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 23);
			btnOK.TabIndex = 19;
			btnOK.Text = "&Zapisz";
			btnOK.TextAlign = ContentAlignment.MiddleRight;
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new EventHandler(btnOK_Click);
			// 
			// btnAnuluj2
			// 
			btnAnuluj2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			btnAnuluj2.Image = Resources.button_cancel;
			btnAnuluj2.ImageAlign = ContentAlignment.MiddleLeft;
			btnAnuluj2.Location = new Point(540, 9);
			btnAnuluj2.Name = "btnAnuluj2";
			btnAnuluj2.Size = new System.Drawing.Size(75, 23);
			btnAnuluj2.TabIndex = 13;
			btnAnuluj2.Text = "&Anuluj";
			btnAnuluj2.TextAlign = ContentAlignment.MiddleRight;
			btnAnuluj2.UseVisualStyleBackColor = true;
			btnAnuluj2.Click += new EventHandler(btnAnuluj_Click);
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(rbKobieta);
			groupBox1.Controls.Add(imieTextBox);
			groupBox1.Controls.Add(miejsceUrLabel);
			groupBox1.Controls.Add(plecRadioButton);
			groupBox1.Controls.Add(dataUrDateTimePicker);
			groupBox1.Controls.Add(poziomTextBox);
			groupBox1.Controls.Add(poziomLabel);
			groupBox1.Controls.Add(dataUrLabel);
			groupBox1.Controls.Add(imieLabel);
			groupBox1.Controls.Add(plecLabel);
			groupBox1.Controls.Add(uczenIDLabel);
			groupBox1.Controls.Add(nazwiskoLabel);
			groupBox1.Controls.Add(nazwiskoTextBox);
			groupBox1.Controls.Add(miejsceUrTextBox);
			groupBox1.Controls.Add(uczenIDTextBox);
			groupBox1.Location = new Point(8, 55);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(302, 208);
			groupBox1.TabIndex = 3;
			groupBox1.TabStop = false;
			groupBox1.Text = "Dane podstawowe";
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(wojewodztwoLabel);
			groupBox2.Controls.Add(emailLabel);
			groupBox2.Controls.Add(telefonLabel);
			groupBox2.Controls.Add(uwagiTextBox);
			groupBox2.Controls.Add(adresLabel);
			groupBox2.Controls.Add(wojewodztwoTextBox);
			groupBox2.Controls.Add(uwagiLabel);
			groupBox2.Controls.Add(telefonTextBox);
			groupBox2.Controls.Add(emailTextBox);
			groupBox2.Controls.Add(adresTextBox);
			groupBox2.Location = new Point(316, 55);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(302, 208);
			groupBox2.TabIndex = 4;
			groupBox2.TabStop = false;
			groupBox2.Text = "Dane adresowe";
			// 
			// DodajUczniaForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new System.Drawing.Size(627, 311);
			Controls.Add(groupBox2);
			Controls.Add(groupBox1);
			Controls.Add(panel2);
			Controls.Add(panel1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DodajUczniaForm";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Dodaj ucznia";
			Load += new EventHandler(DodajUczniaForm_Load);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			panel2.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			ResumeLayout(false);
		}
		#endregion


		private void DodajUczniaForm_Load(object sender, EventArgs e)
		{
			// Filling the name boxes fires their TextChanged handlers and so runs Szukaj; focus is
			// moved only after the controls are filled.
			ClassToComp();
			imieTextBox.Select();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{

			// The free-version limit is checked only when the licence call returns false and the
			// ID text is "0"; records with any other ID skip it.
			if (!mod_start.LicenceKey.SprLicence(false) && uczenIDTextBox.Text =="0")
			{
				if (LimitUczniow())
				{
					MessageBox.Show("Korzystasz z bezpłatnej wersji programu.\r\nWersja ta nie pozwala wprowadzić więcej niż 50 uczniów do bazy.", "Wersja bezpłatna", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
 
			}

			// The else branch writes the placeholder prompt into the box itself, so it is compared
			// here to keep it from being saved as a surname.
			if (nazwiskoTextBox.Text != "" && nazwiskoTextBox.Text != "Wprowadz nazwisko ucznia")
			{
				CompToClass();

				// If saving fails, the dialog stays open with the entered values.
				if (!cUczen.Zapis())
					return;

				DialogResult = DialogResult.OK;

				Dispose();
			}
			else
			{
				nazwiskoTextBox.Text = "Wprowadz nazwisko ucznia";
				nazwiskoTextBox.Select();
			}

		}

		/// <summary>
		/// Wersja bezpłatna pozwala wprowadzić najwyżej 50 uczniów: przy 50 w bazie kolejny jest odrzucany.
		/// </summary>
		private static bool LimitUczniow()
		{
			// Example: 49 rows gives false and the save goes ahead; 50 rows gives true and the new
			// student is refused.
			int count = Convert.ToInt32(DataBase.Basic.ExecuteScalar("SELECT COUNT(*) FROM Uczen"));
			return count >= 50;
		}

		private void btnAnuluj_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;

			Dispose();
		}

		private void imieTextBox_TextChanged(object sender, EventArgs e)
		{
			Szukaj(sender);
		}

		private void nazwiskoTextBox_TextChanged(object sender, EventArgs e)
		{
			Szukaj(sender);
		}

		private bool Szukaj(object sender)
		{
			// Searching runs only while the ID text is empty or "0", so a record showing a
			// non-zero ID never pops up matches.
			if (uczenIDTextBox.Text == "" || uczenIDTextBox.Text == "0")
			{
				cmsSzukaj.Visible = false;
				// More than two characters in either box starts a search; for example, "Kow" in
				// the surname with an empty first name is enough.
				if (imieTextBox.Text.Length > 2 || nazwiskoTextBox.Text.Length > 2)
				{
					TextBox txt = imieTextBox;
					cmsSzukaj.Items.Clear();
					cmsSzukaj.AutoSize = true;
					tabUczen = CUczen.GetTable(nazwiskoTextBox.Text, imieTextBox.Text);
					foreach (DataRow row in tabUczen.Rows)
						cmsSzukaj.Items.Add(row["Imie"] + " " + row["Nazwisko"] + " " + row["Adres"]);
					cmsSzukaj.AutoClose = false;
					// AutoSize is turned off after the items are added, so the height can be
					// capped at 180 pixels.
					cmsSzukaj.AutoSize = false;
					if (cmsSzukaj.Height > 180)
						cmsSzukaj.Height = 180;
					// The menu is anchored 200 pixels right of the first-name box, whichever box
					// raised the event.
					cmsSzukaj.Show(txt, 200, 0);
					cmsSzukaj.AutoClose = true;
					Helper.ZwolnijKlawiature(cmsSzukaj);
				}
				else
				{
					TextBox txt = imieTextBox;
					cmsSzukaj.Items.Clear();
					cmsSzukaj.Items.Add(" ");
					cmsSzukaj.AutoSize = true;             
					//show context menu
					cmsSzukaj.Show(txt, 200, 0);
					cmsSzukaj.Items.Clear();
					//show context menu
					cmsSzukaj.Show(txt, 200, 0);
					cmsSzukaj.AutoClose = true;
					cmsSzukaj.Close();
					Helper.ZwolnijKlawiature(cmsSzukaj);
				} 

			} 

			return true;
		}

		private void cmsSzukaj_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			ToolStripItem item = e.ClickedItem;
			int index = cmsSzukaj.Items.IndexOf(item);
			if (index > -1)
			{
				// Items were added in row order, so the index selects the matching row. Refilling
				// the controls then shows the loaded ID, and if that ID is non-zero, later Szukaj
				// calls stop searching.
				cUczen.Odczyt((int)(tabUczen.Rows[index]["UczenID"]));
				ClassToComp();
			} 
		}

		private void CompToClass()
		{
			cUczen.Imie = imieTextBox.Text;
			cUczen.Nazwisko = nazwiskoTextBox.Text;
			cUczen.Plec = plecRadioButton.Checked;
			// An unchecked picker is stored as new DateTime(0), which ClassToComp reads back as
			// "no date" and leaves the picker unchecked.
			if (dataUrDateTimePicker.Checked)
				cUczen.DataUr = dataUrDateTimePicker.Value;
			else cUczen.DataUr = new DateTime(0);
			cUczen.MiejsceUr = miejsceUrTextBox.Text;
			cUczen.Adres = adresTextBox.Text;
			cUczen.Email = emailTextBox.Text;
			cUczen.Telefon = telefonTextBox.Text;
			cUczen.Wojewodztwo = wojewodztwoTextBox.Text;
			cUczen.Poziom = poziomTextBox.Text;
			cUczen.Uwagi = uwagiTextBox.Text;
			// The disabled ID box is filled only by ClassToComp, so this carries the record's own
			// ID back into cUczen.
			cUczen.UczenID = Convert.ToInt32(uczenIDTextBox.Text);
			cUczen.IsFirma = rbOsobaFirma.Checked;

		}

		private void ClassToComp()
		{
			// The ID is set first so that the TextChanged events raised by the next two lines
			// already see it when Szukaj decides whether to search.
			uczenIDTextBox.Text = cUczen.UczenID.ToString();
			imieTextBox.Text = cUczen.Imie;
			nazwiskoTextBox.Text = cUczen.Nazwisko;
			plecRadioButton.Checked = cUczen.Plec;
			rbKobieta.Checked = !(cUczen.Plec);
			if (cUczen.DataUr != new DateTime(0))
			{
				dataUrDateTimePicker.Value = cUczen.DataUr;
				dataUrDateTimePicker.Checked = true;
			}
			else
				dataUrDateTimePicker.Checked = false;

			miejsceUrTextBox.Text = cUczen.MiejsceUr;
			adresTextBox.Text = cUczen.Adres;
			emailTextBox.Text = cUczen.Email;
			telefonTextBox.Text = cUczen.Telefon;
			wojewodztwoTextBox.Text = cUczen.Wojewodztwo;
			poziomTextBox.Text = cUczen.Poziom;
			uwagiTextBox.Text = cUczen.Uwagi;
			rbOsobaFirma.Checked = cUczen.IsFirma;
			// Setting this pair raises rbOsobaPrywatna_CheckedChanged when the state changes,
			// switching the layout to match the loaded record.
			rbOsobaPrywatna.Checked = !(cUczen.IsFirma);
		}

		private void rbOsobaPrywatna_CheckedChanged(object sender, EventArgs e)
		{
			if (rbOsobaPrywatna.Checked)
			{
				imieLabel.Visible = true;
				imieTextBox.Visible = true;
				nazwiskoLabel.Text = "Nazwisko";
				nazwiskoTextBox.Multiline = false;
				nazwiskoTextBox.Height = 20;

				plecLabel.Visible = plecRadioButton.Visible = rbKobieta.Visible =
				dataUrLabel.Visible = dataUrDateTimePicker.Visible =
				miejsceUrLabel.Visible = miejsceUrTextBox.Visible =
				poziomLabel.Visible = poziomTextBox.Visible =
				true;
				wojewodztwoLabel.Text = "Województwo";
			}
			else //firma
			{
				// Company mode reuses the surname box as a two-line company name and relabels the
				// Wojewodztwo box as NIP. The values still go to cUczen.Nazwisko and
				// cUczen.Wojewodztwo.
				imieLabel.Visible = imieTextBox.Visible = false;
				nazwiskoLabel.Text = "Firma";
				nazwiskoTextBox.Multiline = true;
				nazwiskoTextBox.Height = 40;

				plecLabel.Visible = plecRadioButton.Visible = rbKobieta.Visible =
				dataUrLabel.Visible = dataUrDateTimePicker.Visible =
				miejsceUrLabel.Visible = miejsceUrTextBox.Visible =
				poziomLabel.Visible = poziomTextBox.Visible =
				false;
				wojewodztwoLabel.Text = "NIP";
			}
		}

		#endregion Methods

	}
}
