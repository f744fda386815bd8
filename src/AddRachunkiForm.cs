/*
 * Edits a single bill held in a CRachunki object and can print it through a local ReportViewer
 * report. The bill is issued either to a student, picked by period, group and row in a grid, or to
 * a firm, typed in or picked from a search menu. ClassToComp copies the object into the controls
 * during Load, and CompToClass copies them back when Zapisz saves after ValidateForm passes. The
 * _edit flag stays true until Load ends, so handlers raised while controls are filled change
 * nothing; it also stops the price, quantity and total boxes from recomputing each other in a
 * loop. Printing saves first, then PodgladForm fills the report and the RenderingComplete handler
 * prints the original, an optional copy, and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObdaNor.Properties;
using Microsoft.Reporting.WinForms;

namespace ObdaNor
{
	//============================================================================================
	public class AddRachunkiForm : Form
	{
		#region Variables
		//------------------------------------------------------------------------------------------
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Filtered view over tabFirma, which stays null until SzukajFirme first needs it and then
		/// loads it from CFirma.GetTable. SzukajFirme sets the name filter, and
		/// cmsSzukaj_ItemClicked moves Position to read the chosen firm.
		/// </summary>
		private BindingSource bsFirma = new BindingSource();
		//------------------------------------------------------------------------------------------
		private DataTable tabFirma;
		/// <summary>
		/// Student list built by Start with the columns UczenID, KursID, Nazwisko and Adres, and
		/// refilled by FillUczniow each time the period changes.
		/// </summary>
		private DataTable tabUczen;
		/// <summary>
		/// View over tabUczen, filtered by KursID to the selected group. Its Current row is the
		/// chosen student for validation, saving and the printed buyer.
		/// </summary>
		private BindingSource bsUczen;
		/// <summary>
		/// Group list returned by CKurs.FillComboBox and filtered by SemestrID to the groups of the
		/// selected period.
		/// </summary>
		private BindingSource bsGrupa;
		/// <summary>
		/// Set when the user answers No in UpdateFirma, so that later edits to the loaded firm's
		/// fields change that firm without asking again. Picking a firm from the menu clears it.
		/// </summary>
		private bool _updateFirma = false;
		/// <summary>
		/// Starts true, so every handler that checks it does nothing while the constructor and Load
		/// fill the controls. AddRachunkiForm_Load sets it to false last. The three value handlers
		/// also set it briefly to block re-entry.
		/// </summary>
		private bool _edit = true;
		/// <summary>
		/// Read from the settings here and read again in AddRachunkiForm_Load.
		/// </summary>
		private bool _rozliczRokMie = Settings.Zajecia.RozRokMie;
		/// <summary>
		/// True while the original is being rendered. rpvBookingConfirmation_RenderingComplete uses it to
		/// print the original first and then, when cbDrukujKopie is ticked, the copy.
		/// </summary>
		private bool oryginal;
        /// <summary>
        /// Shows the Adres of the current student row; PodgladForm prints this text as the buyer's
        /// address on the student tab.
        /// </summary>
        private System.Windows.Forms.Label adressLabel;
        private System.Windows.Forms.Label adresLabel; //-
										   //------------------------------------------------------------------------------------------
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label tytulLabel;
        private System.Windows.Forms.Label cenaLabel;
        /// <summary>
        /// Hidden viewer used only for printing. Its report resource is chosen in the constructors,
        /// and its RenderingComplete handler drives printing.
        /// </summary>
        private ReportViewer rpvBookingConfirmation;
        /// <summary>
        /// Total value of the line. It is the field ValidateCena checks and the amount saved as
        /// Cena and spelled out in words on the printout.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudWartosc;
        /// <summary>
        /// Quantity, starting at 1; with nudCena it produces nudWartosc.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudIlosc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Unit price. It is not stored on the bill; ClassToComp derives it from total divided by
        /// quantity.
        /// </summary>
        private NumericUpDown nudCena;
		#endregion
        #region InitializeComponent
        /// <summary>
        /// Builds the controls and wires the handlers. tbJednostka's Validated event is wired to
        /// tytulTextBox_Validated, so leaving the unit box re-checks the title.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Label rachunekNrLabel;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.okresLabel = new System.Windows.Forms.Label();
			this.grupaLabel = new System.Windows.Forms.Label();
			this.tytulLabel = new System.Windows.Forms.Label();
			this.cenaLabel = new System.Windows.Forms.Label();
			this.tbTytul = new System.Windows.Forms.TextBox();
			this.lblRok = new System.Windows.Forms.Label();
			this.tbRachunekNr = new System.Windows.Forms.TextBox();
			this.dtpData = new System.Windows.Forms.DateTimePicker();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rbPrzelew = new System.Windows.Forms.RadioButton();
			this.rbGotowka = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rachunekNaTabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.adressLabel = new System.Windows.Forms.Label();
			this.adresLabel = new System.Windows.Forms.Label();
			this.rpvBookingConfirmation = new Microsoft.Reporting.WinForms.ReportViewer();
			this.dgvUczen = new System.Windows.Forms.DataGridView();
			this.uczenLabel = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.uczniaRadioButton = new System.Windows.Forms.RadioButton();
			this.rbDowolny = new System.Windows.Forms.RadioButton();
			this.nipTB = new System.Windows.Forms.TextBox();
			this.nazwaFirmaTB = new System.Windows.Forms.TextBox();
			this.adresFirmaTB = new System.Windows.Forms.TextBox();
			this.nazwaFirmaLabel = new System.Windows.Forms.Label();
			this.nipFirmaLabel = new System.Windows.Forms.Label();
			this.adresFirmaLabel = new System.Windows.Forms.Label();
			this.cbOkres = new System.Windows.Forms.ComboBox();
			this.cbGrupa = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cbDrukujKopie = new System.Windows.Forms.CheckBox();
			this.cmsSzukaj = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.nudWartosc = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.nudIlosc = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.nudCena = new System.Windows.Forms.NumericUpDown();
			this.dtpTermin = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.zastosujBtn = new System.Windows.Forms.Button();
			this.anulujBtn = new System.Windows.Forms.Button();
			this.drukujBtn = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.tbJednostka = new System.Windows.Forms.TextBox();
			rachunekNrLabel = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.rachunekNaTabControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvUczen)).BeginInit();
			this.tabPage2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudWartosc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIlosc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCena)).BeginInit();
			this.SuspendLayout();
			// 
			// rachunekNrLabel
			// 
			rachunekNrLabel.AutoSize = true;
			rachunekNrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			rachunekNrLabel.Location = new System.Drawing.Point(18, 20);
			rachunekNrLabel.Name = "rachunekNrLabel";
			rachunekNrLabel.Size = new System.Drawing.Size(86, 13);
			rachunekNrLabel.TabIndex = 0;
			rachunekNrLabel.Text = "Rachunek Nr:";
			// 
			// okresLabel
			// 
			okresLabel.AutoSize = true;
			okresLabel.Location = new System.Drawing.Point(6, 62);
			okresLabel.Name = "okresLabel";
			okresLabel.Size = new System.Drawing.Size(67, 13);
			okresLabel.TabIndex = 2;
			okresLabel.Text = "Okres nauki:";
			// 
			// grupaLabel
			// 
			grupaLabel.AutoSize = true;
			grupaLabel.Location = new System.Drawing.Point(6, 89);
			grupaLabel.Name = "grupaLabel";
			grupaLabel.Size = new System.Drawing.Size(39, 13);
			grupaLabel.TabIndex = 4;
			grupaLabel.Text = "Grupa:";
			// 
			// tytulLabel
			// 
			this.tytulLabel.AutoSize = true;
			this.tytulLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tytulLabel.Location = new System.Drawing.Point(6, 26);
			this.tytulLabel.Name = "tytulLabel";
			this.tytulLabel.Size = new System.Drawing.Size(41, 13);
			this.tytulLabel.TabIndex = 0;
			this.tytulLabel.Text = "Tytuł:";
			// 
			// cenaLabel
			// 
			this.cenaLabel.AutoSize = true;
			this.cenaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cenaLabel.Location = new System.Drawing.Point(232, 212);
			this.cenaLabel.Name = "cenaLabel";
			this.cenaLabel.Size = new System.Drawing.Size(58, 13);
			this.cenaLabel.TabIndex = 9;
			this.cenaLabel.Text = "Wartość:";
			// 
			// tbTytul
			// 
			this.tbTytul.Location = new System.Drawing.Point(79, 23);
			this.tbTytul.MaxLength = 255;
			this.tbTytul.Name = "tbTytul";
			this.tbTytul.Size = new System.Drawing.Size(298, 20);
			this.tbTytul.TabIndex = 1;
			this.tbTytul.Validated += new System.EventHandler(this.tytulTextBox_Validated);
			// 
			// lblRok
			// 
			this.lblRok.AutoSize = true;
			this.lblRok.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblRok.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblRok.Location = new System.Drawing.Point(151, 15);
			this.lblRok.Name = "lblRok";
			this.lblRok.Size = new System.Drawing.Size(54, 20);
			this.lblRok.TabIndex = 2;
			this.lblRok.Text = "/2008";
			// 
			// tbRachunekNr
			// 
			this.tbRachunekNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tbRachunekNr.Location = new System.Drawing.Point(106, 11);
			this.tbRachunekNr.MaxLength = 4;
			this.tbRachunekNr.Name = "tbRachunekNr";
			this.tbRachunekNr.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tbRachunekNr.Size = new System.Drawing.Size(45, 26);
			this.tbRachunekNr.TabIndex = 1;
			this.tbRachunekNr.Text = "0";
			this.tbRachunekNr.TextChanged += new System.EventHandler(this.rachunekNrTextBox_TextChanged);
			this.tbRachunekNr.Validated += new System.EventHandler(this.rachunekNrTextBox_Validated);
			this.tbRachunekNr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// dtpData
			// 
			this.dtpData.Location = new System.Drawing.Point(235, 14);
			this.dtpData.Name = "dtpData";
			this.dtpData.Size = new System.Drawing.Size(154, 20);
			this.dtpData.TabIndex = 3;
			this.dtpData.ValueChanged += new System.EventHandler(this.dataDateTimePicker_ValueChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.rbPrzelew);
			this.groupBox2.Controls.Add(this.rbGotowka);
			this.groupBox2.Location = new System.Drawing.Point(12, 236);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(170, 38);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Forma płatności";
			// 
			// rbPrzelew
			// 
			this.rbPrzelew.AutoSize = true;
			this.rbPrzelew.Location = new System.Drawing.Point(88, 15);
			this.rbPrzelew.Name = "rbPrzelew";
			this.rbPrzelew.Size = new System.Drawing.Size(62, 17);
			this.rbPrzelew.TabIndex = 1;
			this.rbPrzelew.Text = "Przelew";
			this.rbPrzelew.UseVisualStyleBackColor = true;
			// 
			// rbGotowka
			// 
			this.rbGotowka.AutoSize = true;
			this.rbGotowka.Checked = true;
			this.rbGotowka.Location = new System.Drawing.Point(9, 15);
			this.rbGotowka.Name = "rbGotowka";
			this.rbGotowka.Size = new System.Drawing.Size(68, 17);
			this.rbGotowka.TabIndex = 0;
			this.rbGotowka.TabStop = true;
			this.rbGotowka.Text = "Gotówka";
			this.rbGotowka.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.rachunekNaTabControl);
			this.groupBox1.Location = new System.Drawing.Point(402, 14);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(436, 260);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Rachunek wystawiony na:";
			// 
			// rachunekNaTabControl
			// 
			this.rachunekNaTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rachunekNaTabControl.Controls.Add(this.tabPage1);
			this.rachunekNaTabControl.Controls.Add(this.tabPage2);
			this.rachunekNaTabControl.Location = new System.Drawing.Point(3, 16);
			this.rachunekNaTabControl.Name = "rachunekNaTabControl";
			this.rachunekNaTabControl.SelectedIndex = 0;
			this.rachunekNaTabControl.Size = new System.Drawing.Size(430, 241);
			this.rachunekNaTabControl.TabIndex = 0;
			this.rachunekNaTabControl.SelectedIndexChanged += new System.EventHandler(this.rachunekNaTabControl_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.adressLabel);
			this.tabPage1.Controls.Add(this.adresLabel);
			this.tabPage1.Controls.Add(this.rpvBookingConfirmation);
			this.tabPage1.Controls.Add(this.dgvUczen);
			this.tabPage1.Controls.Add(this.uczenLabel);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(422, 215);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Ucznia";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// adressLabel
			// 
			this.adressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.adressLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.adressLabel.Location = new System.Drawing.Point(108, 174);
			this.adressLabel.Name = "adressLabel";
			this.adressLabel.Size = new System.Drawing.Size(308, 35);
			this.adressLabel.TabIndex = 3;
			// 
			// adresLabel
			// 
			this.adresLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.adresLabel.AutoSize = true;
			this.adresLabel.Location = new System.Drawing.Point(53, 174);
			this.adresLabel.Name = "adresLabel";
			this.adresLabel.Size = new System.Drawing.Size(37, 13);
			this.adresLabel.TabIndex = 2;
			this.adresLabel.Text = "Adres:";
			// 
			// rpvBookingConfirmation
			// 
			this.rpvBookingConfirmation.LocalReport.ReportEmbeddedResource = "ObdaNor.Doc.Rachunek.rdlc";
			this.rpvBookingConfirmation.Location = new System.Drawing.Point(1, 1);
			this.rpvBookingConfirmation.Name = "rpvBookingConfirmation";
			this.rpvBookingConfirmation.Size = new System.Drawing.Size(196, 263);
			this.rpvBookingConfirmation.TabIndex = 14;
			this.rpvBookingConfirmation.Visible = false;
			this.rpvBookingConfirmation.RenderingComplete += new Microsoft.Reporting.WinForms.RenderingCompleteEventHandler(this.rpvBookingConfirmation_RenderingComplete);
			// 
			// dgvUczen
			// 
			this.dgvUczen.AllowUserToAddRows = false;
			this.dgvUczen.AllowUserToDeleteRows = false;
			this.dgvUczen.AllowUserToResizeRows = false;
			this.dgvUczen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvUczen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvUczen.BackgroundColor = System.Drawing.Color.Gainsboro;
			this.dgvUczen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvUczen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvUczen.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgvUczen.EnableHeadersVisualStyles = false;
			this.dgvUczen.Location = new System.Drawing.Point(6, 19);
			this.dgvUczen.MultiSelect = false;
			this.dgvUczen.Name = "dgvUczen";
			this.dgvUczen.ReadOnly = true;
			this.dgvUczen.RowHeadersVisible = false;
			this.dgvUczen.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
			this.dgvUczen.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			this.dgvUczen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvUczen.Size = new System.Drawing.Size(410, 149);
			this.dgvUczen.TabIndex = 1;
			this.dgvUczen.Validated += new System.EventHandler(this.uczniowieDataGridView_Validated);
			this.dgvUczen.SelectionChanged += new System.EventHandler(this.uczniowieDataGridView_SelectionChanged);
			// 
			// uczenLabel
			// 
			this.uczenLabel.AutoSize = true;
			this.uczenLabel.Location = new System.Drawing.Point(3, 3);
			this.uczenLabel.Name = "uczenLabel";
			this.uczenLabel.Size = new System.Drawing.Size(270, 13);
			this.uczenLabel.TabIndex = 0;
			this.uczenLabel.Text = "Wybierz ucznia z grupy - wybranej po lewej stronie okna";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.uczniaRadioButton);
			this.tabPage2.Controls.Add(this.rbDowolny);
			this.tabPage2.Controls.Add(this.nipTB);
			this.tabPage2.Controls.Add(this.nazwaFirmaTB);
			this.tabPage2.Controls.Add(this.adresFirmaTB);
			this.tabPage2.Controls.Add(this.nazwaFirmaLabel);
			this.tabPage2.Controls.Add(this.nipFirmaLabel);
			this.tabPage2.Controls.Add(this.adresFirmaLabel);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(422, 215);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Firmę";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// uczniaRadioButton
			// 
			this.uczniaRadioButton.Checked = true;
			this.uczniaRadioButton.Location = new System.Drawing.Point(7, 123);
			this.uczniaRadioButton.Name = "uczniaRadioButton";
			this.uczniaRadioButton.Size = new System.Drawing.Size(341, 30);
			this.uczniaRadioButton.TabIndex = 7;
			this.uczniaRadioButton.TabStop = true;
			this.uczniaRadioButton.Text = "Rachunek na firmę pojedyńczego ucznia (wymagane uzupełnienie danych z poprzedniej" +
				" zakładki \"Ucznia\"";
			this.uczniaRadioButton.UseVisualStyleBackColor = true;
			this.uczniaRadioButton.CheckedChanged += new System.EventHandler(this.uczniaRadioButton_CheckedChanged);
			// 
			// rbDowolny
			// 
			this.rbDowolny.AutoSize = true;
			this.rbDowolny.Location = new System.Drawing.Point(7, 103);
			this.rbDowolny.Name = "rbDowolny";
			this.rbDowolny.Size = new System.Drawing.Size(335, 17);
			this.rbDowolny.TabIndex = 6;
			this.rbDowolny.Text = "Rachunek dowolny (np.: Firma płaci za zajęcia kilku osób na raz) ";
			this.rbDowolny.UseVisualStyleBackColor = true;
			this.rbDowolny.CheckedChanged += new System.EventHandler(this.rbDowolny_CheckedChanged);
			// 
			// nipTB
			// 
			this.nipTB.Location = new System.Drawing.Point(59, 78);
			this.nipTB.MaxLength = 13;
			this.nipTB.Name = "nipTB";
			this.nipTB.Size = new System.Drawing.Size(113, 20);
			this.nipTB.TabIndex = 5;
			this.nipTB.TextChanged += new System.EventHandler(this.nipTB_TextChanged);
			this.nipTB.Validated += new System.EventHandler(this.nipTB_Validated);
			// 
			// nazwaFirmaTB
			// 
			this.nazwaFirmaTB.Location = new System.Drawing.Point(59, 6);
			this.nazwaFirmaTB.MaxLength = 100;
			this.nazwaFirmaTB.Name = "nazwaFirmaTB";
			this.nazwaFirmaTB.Size = new System.Drawing.Size(305, 20);
			this.nazwaFirmaTB.TabIndex = 1;
			this.nazwaFirmaTB.TextChanged += new System.EventHandler(this.nazwaFirmaTB_TextChanged);
			this.nazwaFirmaTB.Validated += new System.EventHandler(this.nazwaFirmaTB_Validated);
			// 
			// adresFirmaTB
			// 
			this.adresFirmaTB.Location = new System.Drawing.Point(59, 32);
			this.adresFirmaTB.MaxLength = 255;
			this.adresFirmaTB.Multiline = true;
			this.adresFirmaTB.Name = "adresFirmaTB";
			this.adresFirmaTB.Size = new System.Drawing.Size(305, 40);
			this.adresFirmaTB.TabIndex = 3;
			this.adresFirmaTB.TextChanged += new System.EventHandler(this.adresFirmaTB_TextChanged);
			this.adresFirmaTB.Validated += new System.EventHandler(this.adresFirmaTB_Validated);
			// 
			// nazwaFirmaLabel
			// 
			this.nazwaFirmaLabel.AutoSize = true;
			this.nazwaFirmaLabel.Location = new System.Drawing.Point(9, 6);
			this.nazwaFirmaLabel.Name = "nazwaFirmaLabel";
			this.nazwaFirmaLabel.Size = new System.Drawing.Size(43, 13);
			this.nazwaFirmaLabel.TabIndex = 0;
			this.nazwaFirmaLabel.Text = "Nazwa:";
			// 
			// nipFirmaLabel
			// 
			this.nipFirmaLabel.AutoSize = true;
			this.nipFirmaLabel.Location = new System.Drawing.Point(9, 80);
			this.nipFirmaLabel.Name = "nipFirmaLabel";
			this.nipFirmaLabel.Size = new System.Drawing.Size(28, 13);
			this.nipFirmaLabel.TabIndex = 4;
			this.nipFirmaLabel.Text = "NIP:";
			// 
			// adresFirmaLabel
			// 
			this.adresFirmaLabel.AutoSize = true;
			this.adresFirmaLabel.Location = new System.Drawing.Point(9, 40);
			this.adresFirmaLabel.Name = "adresFirmaLabel";
			this.adresFirmaLabel.Size = new System.Drawing.Size(37, 13);
			this.adresFirmaLabel.TabIndex = 2;
			this.adresFirmaLabel.Text = "Adres:";
			// 
			// cbOkres
			// 
			this.cbOkres.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOkres.FormattingEnabled = true;
			this.cbOkres.Location = new System.Drawing.Point(79, 59);
			this.cbOkres.Name = "cbOkres";
			this.cbOkres.Size = new System.Drawing.Size(298, 21);
			this.cbOkres.TabIndex = 3;
			this.cbOkres.SelectedIndexChanged += new System.EventHandler(this.okresComboBox_SelectedIndexChanged);
			this.cbOkres.Validated += new System.EventHandler(this.okresComboBox_Validated);
			// 
			// cbGrupa
			// 
			this.cbGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGrupa.FormattingEnabled = true;
			this.cbGrupa.Location = new System.Drawing.Point(79, 86);
			this.cbGrupa.Name = "cbGrupa";
			this.cbGrupa.Size = new System.Drawing.Size(298, 21);
			this.cbGrupa.TabIndex = 5;
			this.cbGrupa.SelectedIndexChanged += new System.EventHandler(this.grupaComboBox_SelectedIndexChanged);
			this.cbGrupa.Validated += new System.EventHandler(this.grupaComboBox_Validated);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.tytulLabel);
			this.groupBox3.Controls.Add(this.grupaLabel);
			this.groupBox3.Controls.Add(this.tbTytul);
			this.groupBox3.Controls.Add(this.cbGrupa);
			this.groupBox3.Controls.Add(this.cbOkres);
			this.groupBox3.Controls.Add(this.okresLabel);
			this.groupBox3.Location = new System.Drawing.Point(12, 55);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(384, 123);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Rachunek wystawiony za:";
			// 
			// cbDrukujKopie
			// 
			this.cbDrukujKopie.AutoSize = true;
			this.cbDrukujKopie.Checked = true;
			this.cbDrukujKopie.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbDrukujKopie.Location = new System.Drawing.Point(235, 250);
			this.cbDrukujKopie.Name = "cbDrukujKopie";
			this.cbDrukujKopie.Size = new System.Drawing.Size(125, 17);
			this.cbDrukujKopie.TabIndex = 12;
			this.cbDrukujKopie.Text = "Drukuj również kopię";
			this.cbDrukujKopie.UseVisualStyleBackColor = true;
			// 
			// cmsSzukaj
			// 
			this.cmsSzukaj.Name = "cmsSzukaj";
			this.cmsSzukaj.ShowImageMargin = false;
			this.cmsSzukaj.Size = new System.Drawing.Size(36, 4);
			this.cmsSzukaj.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsSzukaj_ItemClicked);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// nudWartosc
			// 
			this.nudWartosc.DecimalPlaces = 2;
			this.nudWartosc.Location = new System.Drawing.Point(299, 210);
			this.nudWartosc.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
			this.nudWartosc.Name = "nudWartosc";
			this.nudWartosc.Size = new System.Drawing.Size(90, 20);
			this.nudWartosc.TabIndex = 10;
			this.nudWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudWartosc.ValueChanged += new System.EventHandler(this.nudWartosc_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(261, 186);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "Ilość:";
			// 
			// nudIlosc
			// 
			this.nudIlosc.DecimalPlaces = 2;
			this.nudIlosc.Location = new System.Drawing.Point(299, 184);
			this.nudIlosc.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.nudIlosc.Name = "nudIlosc";
			this.nudIlosc.Size = new System.Drawing.Size(90, 20);
			this.nudIlosc.TabIndex = 8;
			this.nudIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudIlosc.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudIlosc.ValueChanged += new System.EventHandler(this.nudIlosc_ValueChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label2.Location = new System.Drawing.Point(18, 186);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(98, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Cena jednostkowa:";
			// 
			// nudCena
			// 
			this.nudCena.DecimalPlaces = 2;
			this.nudCena.Location = new System.Drawing.Point(130, 184);
			this.nudCena.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.nudCena.Name = "nudCena";
			this.nudCena.Size = new System.Drawing.Size(90, 20);
			this.nudCena.TabIndex = 6;
			this.nudCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudCena.ValueChanged += new System.EventHandler(this.nudCena_ValueChanged);
			// 
			// dtpTermin
			// 
			this.dtpTermin.Location = new System.Drawing.Point(110, 281);
			this.dtpTermin.Name = "dtpTermin";
			this.dtpTermin.Size = new System.Drawing.Size(154, 20);
			this.dtpTermin.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(18, 285);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(86, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Termin płatności";
			// 
			// zastosujBtn
			// 
			this.zastosujBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.zastosujBtn.Image = global::ObdaNor.Properties.Resources.button_ok;
			this.zastosujBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.zastosujBtn.Location = new System.Drawing.Point(682, 280);
			this.zastosujBtn.Name = "zastosujBtn";
			this.zastosujBtn.Size = new System.Drawing.Size(75, 23);
			this.zastosujBtn.TabIndex = 15;
			this.zastosujBtn.Text = "     &Zapisz";
			this.zastosujBtn.UseVisualStyleBackColor = true;
			this.zastosujBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// anulujBtn
			// 
			this.anulujBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.anulujBtn.Image = global::ObdaNor.Properties.Resources.button_cancel;
			this.anulujBtn.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.anulujBtn.Location = new System.Drawing.Point(763, 280);
			this.anulujBtn.Name = "anulujBtn";
			this.anulujBtn.Size = new System.Drawing.Size(75, 23);
			this.anulujBtn.TabIndex = 16;
			this.anulujBtn.Text = "    &Anuluj";
			this.anulujBtn.UseVisualStyleBackColor = true;
			this.anulujBtn.Click += new System.EventHandler(this.anulujBtn_Click);
			// 
			// drukujBtn
			// 
			this.drukujBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.drukujBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.drukujBtn.Image = global::ObdaNor.Properties.Resources.print16;
			this.drukujBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.drukujBtn.Location = new System.Drawing.Point(527, 280);
			this.drukujBtn.Name = "drukujBtn";
			this.drukujBtn.Size = new System.Drawing.Size(149, 23);
			this.drukujBtn.TabIndex = 14;
			this.drukujBtn.Text = "Zapisz i &drukuj";
			this.drukujBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.drukujBtn.UseVisualStyleBackColor = true;
			this.drukujBtn.Click += new System.EventHandler(this.drukujBtn_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(18, 213);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(83, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Jednostka miary";
			// 
			// tbJednostka
			// 
			this.tbJednostka.Location = new System.Drawing.Point(130, 210);
			this.tbJednostka.MaxLength = 6;
			this.tbJednostka.Name = "tbJednostka";
			this.tbJednostka.Size = new System.Drawing.Size(90, 20);
			this.tbJednostka.TabIndex = 1;
			this.tbJednostka.Text = "godz.";
			this.tbJednostka.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbJednostka.Validated += new System.EventHandler(this.tytulTextBox_Validated);
			// 
			// AddRachunkiForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(854, 313);
			this.ControlBox = false;
			this.Controls.Add(this.zastosujBtn);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.tbJednostka);
			this.Controls.Add(this.anulujBtn);
			this.Controls.Add(this.nudIlosc);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.nudWartosc);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblRok);
			this.Controls.Add(this.drukujBtn);
			this.Controls.Add(this.nudCena);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(rachunekNrLabel);
			this.Controls.Add(this.dtpData);
			this.Controls.Add(this.tbRachunekNr);
			this.Controls.Add(this.cbDrukujKopie);
			this.Controls.Add(this.dtpTermin);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cenaLabel);
			this.Name = "AddRachunkiForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Dodaj \\ Edytuj Rachunek";
			this.Load += new System.EventHandler(this.AddRachunkiForm_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.rachunekNaTabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvUczen)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudWartosc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIlosc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCena)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        # endregion
        Label okresLabel;
        Label grupaLabel;
        TextBox tbTytul;
        /// <summary>
        /// Shows the year suffix cRachunki.rokNr next to the number, and carries the
        /// duplicate-number error icon.
        /// </summary>
        Label lblRok;
        Button anulujBtn;
        Button drukujBtn;
        TextBox tbRachunekNr;
        DateTimePicker dtpData;
        GroupBox groupBox2;
        RadioButton rbPrzelew;
        RadioButton rbGotowka;
        GroupBox groupBox1;
        Button zastosujBtn;
        TabControl rachunekNaTabControl;
        TabPage tabPage1;
        TabPage tabPage2;
        TextBox adresFirmaTB;
        Label nazwaFirmaLabel;
        Label adresFirmaLabel;
        TextBox nipTB;
        TextBox nazwaFirmaTB;
        Label nipFirmaLabel;
        Label uczenLabel;
        ComboBox cbOkres;
        ComboBox cbGrupa;
        GroupBox groupBox3;
        /// <summary>
        /// Ticked by default; when set, RenderingComplete renders and prints a second pass marked
        /// as a copy.
        /// </summary>
        CheckBox cbDrukujKopie;
        RadioButton uczniaRadioButton;
        RadioButton rbDowolny;
        /// <summary>
        /// Drop-down of matching firm names, filled by SzukajFirme in the order of the filtered
        /// bsFirma rows.
        /// </summary>
        ContextMenuStrip cmsSzukaj;
        DataGridView dgvUczen;
        DateTimePicker dtpTermin;
        /// <summary>
        /// The bill being edited. Both constructors create it before Load, and ClassToComp and
        /// CompToClass move data between it and the controls.
        /// </summary>
        CRachunki cRachunki;
        Label label3;
        TextBox tbJednostka;
        Label label4;

        //=========================== Inicjalizacja/Zamykanie  =====================================
		#region Inicjalizacja/Zamykanie
		//------------------------------------------------------------------------------------------
		public AddRachunkiForm(int uczenID, int grupaID)
		{
			
                // Creates a new bill (ID 0) already tied to a student and group, so ClassToComp
                // can select that period, group and student row during Load.
                InitializeComponent();

				// Must come after InitializeComponent, which sets Rachunek.rdlc; this setting
				// switches to the Faktura layout instead.
				if (Settings.Zajecia.Rachunek)
				{
					rpvBookingConfirmation.LocalReport.ReportEmbeddedResource = "ObdaNor.Doc.Faktura.rdlc";
				}

				cRachunki = new CRachunki(0);
				cRachunki.UczenID = uczenID;
				cRachunki.KursID = grupaID;
				// The period is looked up from the student and group, since ClassToComp selects
				// the period before the group.
				cRachunki.SemestrID = CSemestr.GetSemestrID(uczenID, grupaID);
			
		}
		//------------------------------------------------------------------------------------------
		public AddRachunkiForm(int rachunekID)
		{
			// Opens an existing bill by ID, or a new blank one when the ID is 0.
			InitializeComponent();

				if (Settings.Zajecia.Rachunek)
				{
					rpvBookingConfirmation.LocalReport.ReportEmbeddedResource = "ObdaNor.Doc.Faktura.rdlc";
				}

				cRachunki = new CRachunki(rachunekID);
				// A new bill with no student opens on the firm tab with the free-form option
				// ticked, whose CheckedChanged handler hides the period and group fields.
				if (rachunekID == 0)
				{
					rachunekNaTabControl.SelectedIndex = 1;
					rbDowolny.Checked = true;
				}
			}
				
		//------------------------------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// Releases the designer components, including cmsSzukaj and errorProvider1.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//------------------------------------------------------------------------------------------
		private void AddRachunkiForm_Load(object sender, EventArgs e)
		{
			// Order matters: Start creates tabUczen and bsUczen and bsGrupa is assigned before
			// ClassToComp selects a period, because the period handler filters bsGrupa and refills
			// tabUczen.
			_rozliczRokMie = Settings.Zajecia.RozRokMie;
			Start();

			bsGrupa = CKurs.FillComboBox(cbGrupa);
			CSemestr.FillComboBox(cbOkres);

			// Runs while _edit is still true, so the firm and value handlers raised by filling the
			// controls are ignored.
			ClassToComp();

			tbTytul.Select();
			// From here on, typing in the firm fields searches and may prompt, and the three value
			// boxes recompute each other.
			_edit = false;
		}

		//------------------------------------------------------------------------------------------
		private void Start()
		{
			//UWAGA uczniowie inaczej bo dane ucznia (nazwisko + imie)
			tabUczen = new DataTable("Uczniowie");
			// UczenID is read-only and never null; rows whose UczenID is missing fail to add and
			// are skipped by FillUczniow.
			DataColumn tabUczenCol = new DataColumn("UczenID", System.Type.GetType("System.Int32"));
			tabUczenCol.ReadOnly = true;
			tabUczenCol.AllowDBNull = false;
			tabUczen.Columns.Add(tabUczenCol);
			tabUczen.Columns.Add(new DataColumn("KursID", System.Type.GetType("System.Int32")));
			tabUczen.Columns.Add(new DataColumn("Nazwisko", System.Type.GetType("System.String")));
			tabUczen.Columns.Add(new DataColumn("Adres", System.Type.GetType("System.String")));
			bsUczen = new BindingSource();
			bsUczen.DataSource = tabUczen;
			dgvUczen.DataSource = bsUczen;
			// Columns[0] is UczenID, so only Nazwisko stays visible in the grid.
			dgvUczen.Columns[0].Visible = false;
			dgvUczen.Columns["KursID"].Visible = false;
			dgvUczen.Columns["UczenID"].Visible = false;
			dgvUczen.Columns["Adres"].Visible = false;
		}
		//------------------------------------------------------------------------------------------
		private void FillUczniow(int SemestrID)
		{
			if (tabUczen != null)
			{
				// Clearing first means each early return below leaves an empty student list.
				tabUczen.Rows.Clear();
			}

			// Without a selected group, or with group value 0, no students are loaded.
			if (cbGrupa.SelectedItem == null || (int)cbGrupa.SelectedValue == 0)
			{
				return;
			}

			int kursID = (int)cbGrupa.SelectedValue;
			// The query returns every active student assigned in the given period; narrowing to
			// one group is done afterwards by bsUczen's KursID filter. A student assigned to
			// several groups in the period appears once per assignment.
			string sql = "SELECT Uczen.UczenID, Uczen.Nazwisko, Uczen.Imie, Uczen.Adres, Przydziel.KursID " +
						 "FROM Przydziel INNER JOIN Uczen ON Przydziel.UczenID = Uczen.UczenID " +
						 "WHERE (Przydziel.SemestrID = @SemestrID AND Uczen.Active = 1) ORDER BY Uczen.Nazwisko";
			CKWSQL.Command sqlCom = new CKWSQL.Command(sql);
			sqlCom.AddParameter("@SemestrID", SqlDbType.Int, SemestrID);

			DataTable tab = DataBase.Basic.ExecuteDataTable(sqlCom);
			foreach (DataRow row in tab.Rows)
			{
				
				try
				{
					// Surname and first name are joined into the Nazwisko column, e.g. "Kowalska"
					// and "Anna" give "Kowalska Anna". A row that cannot be added is dropped
					// without a message.
					tabUczen.Rows.Add(row["UczenID"], row["KursID"], row["Nazwisko"].ToString() + " " + row["Imie"].ToString(), row["Adres"]);
				}
				catch
				{
					
				}
			}
			// The binding is set again so the grid shows the refilled table, and any old KursID
			// filter is cleared until the group handler sets it.
			bsUczen.DataSource = tabUczen;						 
			bsUczen.Filter = "";
			dgvUczen.DataSource = bsUczen;
			dgvUczen.Columns["UczenID"].Visible = false;
		}
		//------------------------------------------------------------------------------------------
		private bool CzyIstniejeRachunekNr(int rachunekNr)
		{
			// True when CRachunki reports the number as not free for the year of the chosen issue
			// date.
			return !CRachunki.CzyWolnyRachunekNr(dtpData.Value, rachunekNr);
		}
        #endregion
		//====================================== Eventy ============================================
		#region Eventy
		//------------------------------------------------------------------------------------------
		private void dataDateTimePicker_ValueChanged(object sender, EventArgs e)
		{
			// The date is stored at the start of the day, and the number box shows whatever
			// FillRachunekNr leaves in RachunekNr for that date, with the year suffix beside it.
			cRachunki.Data = Helper.PoczatekDnia(dtpData.Value);
			cRachunki.FillRachunekNr();
			tbRachunekNr.Text = cRachunki.RachunekNr.ToString();
			lblRok.Text = cRachunki.rokNr; 
		}
		//------------------------------------------------------------------------------------------
		private void okresComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// No period, or period value 0, filters groups to SemestrID 0 and empties the student
			// list.
			if (cbOkres.SelectedValue == null || Convert.ToInt32(cbOkres.SelectedValue) == 0)
			{
				bsGrupa.Filter = "SemestrID = 0";
				tabUczen.Rows.Clear();
				return;
			}

			bsGrupa.Filter = "SemestrID = " +
			                  ((int) cbOkres.SelectedValue).ToString();
			// After filtering groups and reloading students, the group handler is called directly
			// so the student filter follows whichever group is now selected.
			FillUczniow((int)cbOkres.SelectedValue);
			grupaComboBox_SelectedIndexChanged(null, null);
		}
		//------------------------------------------------------------------------------------------
		private void grupaComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With students loaded and a period chosen, the grid shows only the selected group;
			// for group 7 the filter is "KursID = 7". Otherwise the filter is cleared.
			if (bsUczen != null && tabUczen.Rows.Count > 0 && cbOkres.SelectedItem != null)
			{
				bsUczen.Filter = "KursID = " +
				                  ((int) cbGrupa.SelectedValue).ToString();
			} else
			{
				bsUczen.Filter = "";
			}
		}
		//------------------------------------------------------------------------------------------
		private void uczniowieDataGridView_SelectionChanged(object sender, EventArgs e)
		{
			// Current is null when the filtered list is empty, which leaves the address blank.
			DataRowView row = (DataRowView) bsUczen.Current;
			if (row != null)
			{
				adressLabel.Text = row["Adres"].ToString();
			} else
			{
				adressLabel.Text = "";
			}
		}
		//------------------------------------------------------------------------------------------
		private void nazwaFirmaTB_TextChanged(object sender, EventArgs e)
		{
			// Typing in the name searches matching firms first, then checks whether a loaded firm
			// is being changed.
			SzukajFirme(sender);
			UpdateFirma();
		}
		//------------------------------------------------------------------------------------------
		private void adresFirmaTB_TextChanged(object sender, EventArgs e)
		{
			UpdateFirma();
		}
		//------------------------------------------------------------------------------------------
		private void nipTB_TextChanged(object sender, EventArgs e)
		{
			UpdateFirma();
		}
		//------------------------------------------------------------------------------------------
		private void UpdateFirma()
		{
			//dopóki nie wyjdziemy z trybu edycji dopóty nie nastąpi aktualizacja danych poniżej
			if (_edit)
			{
				return;
			}
			// Asks only when a saved firm is loaded, the user has not already chosen to correct
			// it, and the form is visible.
			if (cRachunki.FirmaID != 0 && !_updateFirma && this.Visible)
			{
				if (MessageBox.Show("Kliknij na\nTak - jeśli chcesz wprowadzić nową firmę,\nNie - jeśli chcesz poprawić dane obecnie wczytanej firmy.", "Wybierz", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Yes starts a new firm: FirmaID 0 means Zapisz saves the firm as a new one.
					// Clearing the texts raises TextChanged again, but with FirmaID now 0 there is
					// no second prompt.
					cRachunki.FirmaID = 0;
					nazwaFirmaTB.Text = "";
					adresFirmaTB.Text = "";
					nipTB.Text = "";
				}
				else	// User chose No.
				{
					// No keeps FirmaID, so Zapisz writes the edited fields to the loaded firm.
					_updateFirma = true;
				}

			}
			return;
		}
		//------------------------------------------------------------------------------------------
		private bool SzukajFirme(object sender)
		{
			// Returns false only while loading; otherwise it returns true whether or not a menu
			// was shown.
			if (_edit)
			{
				return false;
			}
			if (tabFirma == null)
			{
				tabFirma = CFirma.GetTable();
				bsFirma.DataSource = tabFirma;
			}
			// The menu is hidden on every keystroke, so names of two characters or fewer show
			// nothing.
			cmsSzukaj.Visible = false;
			// The menu appears only after more than two characters. It lists the firms whose name
			// contains the text, in the order of bsFirma, and cmsSzukaj_ItemClicked relies on that order.
			if (nazwaFirmaTB.Text.Length > 2)
			{
                TextBox tb = nazwaFirmaTB;
				cmsSzukaj.Items.Clear();
                cmsSzukaj.AutoSize = true;
                // For the text "abc" the filter is "Nazwa LIKE '%abc%'", matching names containing
                // abc anywhere.
                string sFilter = string.Format("Nazwa LIKE '%{0}%'", nazwaFirmaTB.Text);
				bsFirma.Filter = sFilter;
				foreach (DataRowView drFound in bsFirma)
				{
					cmsSzukaj.Items.Add(drFound["Nazwa"].ToString());
				}
				// AutoClose is off while the menu is sized and shown, then restored, and the list
				// is capped at 180 pixels high.
				cmsSzukaj.AutoClose = false;
                cmsSzukaj.AutoSize = true;
                if (cmsSzukaj.Height > 180)
                {
                    cmsSzukaj.Height = 180;
                }
				// Shown beside the name box, 300 pixels to the right of its left edge.
				cmsSzukaj.Show(tb, 300, 0);
                cmsSzukaj.AutoSize = false;
                cmsSzukaj.AutoClose = true;
				Helper.ZwolnijKlawiature(cmsSzukaj);
			}
			return true;
		}
		//------------------------------------------------------------------------------------------
		private void cmsSzukaj_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			ToolStripItem tsi = e.ClickedItem;
			// The item index equals the row index in the filtered bsFirma, because SzukajFirme adds
			// one item per filtered row in order.
			int index = cmsSzukaj.Items.IndexOf(tsi);
			if (index > -1)
			{
				// Any pending edit in bsFirma is dropped before moving to the chosen row.
				bsFirma.CancelEdit();
				bsFirma.Position = index;
				// The row is read before the text fields change, because setting nazwaFirmaTB
				// raises TextChanged, which runs SzukajFirme again and changes bsFirma's filter.
				DataRowView drv = (DataRowView)bsFirma.Current;
				nazwaFirmaTB.Text = drv["Nazwa"].ToString();
				adresFirmaTB.Text = drv["Adres"].ToString();
				nipTB.Text = drv["NIP"].ToString();
				// FirmaID is set after the three fields, so the handlers raised by those sets
				// still see the previous FirmaID.
				cRachunki.FirmaID = (int)drv["FirmaID"];
				// Cleared so that the next manual edit of this firm asks again whether it is a new
				// firm.
				_updateFirma = false;
			}
		}
        #endregion
		#region Zapis/Drukowanie
		//------------------------------------------------------------------------------------------
		private bool Zapisz()
		{
			// Nothing is copied or saved when any check fails; error icons show which field
			// stopped it.
			if (!ValidateForm())
			{
				return false;                
			}
			CompToClass();
			//Dodajemy firmę oddzielnie dla dobra programu (zaleźności)
			if (rachunekNaTabControl.SelectedIndex == 1)
			{
				CFirma firma = cRachunki.cFirma;
				firma.Zapis();
				// The firm's ID is copied back after its save, so the bill written next refers to
				// it.
				cRachunki.FirmaID = firma.FirmaID;
			}
			//zapis całości
			if (cRachunki.Zapis())
			{
				return true;
			}
			return false;
		}
		//------------------------------------------------------------------------------------------
		private static string LSlownie(char[] setka)
		{
			// Turns up to three digit characters into Polish words: hundreds from the first of
			// three digits, tens or a teen word from the middle one, units from the last.
			string sSetki = "";
			string sDziesiatka = "";
			string sJednosci = "";
			string sKwota = "";
			char iZnak = ' ';

			// More than three digits returns the error word "Błąd".
			if (setka.Length > 3)
			{
				return "Błąd";
			}
			if (setka.Length == 3)
			{
				iZnak = setka[0];
				if (iZnak == '1')
				{
					sSetki = "sto";
				}
				else if (iZnak == '2')
				{
					sSetki = "dwieście";
				}
				else if (iZnak == '3')
				{
					sSetki = "trzysta";
				}
				else if (iZnak == '4')
				{
					sSetki = "czterysta";
				}
				else if (iZnak == '5')
				{
					sSetki = "pięćset";
				}
				else if (iZnak == '6')
				{
					sSetki = "sześćset";
				}
				else if (iZnak == '7')
				{
					sSetki = "siedemset";
				}
				else if (iZnak == '8')
				{
					sSetki = "osiemset";
				}
				else if (iZnak == '9')
				{
					sSetki = "dziewięćset";
				}
			}

			if (setka.Length >= 2)
			{
				if (setka.Length == 3)
				{
					iZnak = setka[1];
				}
				else if (setka.Length == 2)
				{
					iZnak = setka[0];
				}
				// A tens digit of 1 selects a teen word from the next digit, e.g. "17" gives
				// "siedemnaście", and the units step below is then skipped.
				if (iZnak == '1')
				{

					if (setka.Length == 3)
					{
						iZnak = setka[2];
					}
					else if (setka.Length == 2)
					{
						iZnak = setka[1];
					}

					if (iZnak == '0')
					{
						sJednosci = "dziesięć";
					}
					else if (iZnak == '1')
					{
						sJednosci = "jedenaście";
					}
					else if (iZnak == '2')
					{
						sJednosci = "dwanaście";
					}
					else if (iZnak == '3')
					{
						sJednosci = "trzynaście";
					}
					else if (iZnak == '4')
					{
						sJednosci = "czternaście";
					}
					else if (iZnak == '5')
					{
						sJednosci = "piętnaście";
					}
					else if (iZnak == '6')
					{
						sJednosci = "szesnaście";
					}
					else if (iZnak == '7')
					{
						sJednosci = "siedemnaście";
					}
					else if (iZnak == '8')
					{
						sJednosci = "osiemnaście";
					}
					else if (iZnak == '9')
					{
						sJednosci = "dziewiętnaście";
					}

				}
				else if (iZnak == '2')
				{
					sDziesiatka = "dwadzieścia";
				}
				else if (iZnak == '3')
				{
					sDziesiatka = "trzydzieści";
				}
				else if (iZnak == '4')
				{
					sDziesiatka = "czterdzieści";
				}
				else if (iZnak == '5')
				{
					sDziesiatka = "pięćdziesiąt";
				}
				else if (iZnak == '6')
				{
					sDziesiatka = "sześćdziesiąt";
				}
				else if (iZnak == '7')
				{
					sDziesiatka = "siedemdziesiąt";
				}
				else if (iZnak == '8')
				{
					sDziesiatka = "osiemdziesiąt";
				}
				else if (iZnak == '9')
				{
					sDziesiatka = "dziewięćdziesiąt";
				}
			}
			// Units are added only when no teen word was chosen; a zero digit adds no word.
			if (setka.Length >= 1 && sJednosci == "")
			{
				if (setka.Length == 3)
				{
					iZnak = setka[2];
				}
				else if (setka.Length == 2)
				{
					iZnak = setka[1];
				}
				else if (setka.Length == 1)
				{
					iZnak = setka[0];
				}
				if (iZnak == '1')
				{
					sJednosci = "jeden";
				}
				else if (iZnak == '2')
				{
					sJednosci = "dwa";
				}
				else if (iZnak == '3')
				{
					sJednosci = "trzy";
				}
				else if (iZnak == '4')
				{
					sJednosci = "cztery";
				}
				else if (iZnak == '5')
				{
					sJednosci = "pięć";
				}
				else if (iZnak == '6')
				{
					sJednosci = "sześć";
				}
				else if (iZnak == '7')
				{
					sJednosci = "siedem";
				}
				else if (iZnak == '8')
				{
					sJednosci = "osiem";
				}
				else if (iZnak == '9')
				{
					sJednosci = "dziewięć";
				}
			}

			// Parts are joined with single spaces even when empty. Example: "215" gives "dwieście"
			// and "piętnaście" with an empty middle part, so two spaces separate them.
			sKwota = String.Format("{0} {1} {2}",
				sSetki, sDziesiatka, sJednosci);
			return sKwota;
		}
		//------------------------------------------------------------------------------------------
		public static string LSlownie(decimal kwota)
		{
			// Spells an amount as words for the whole złoty part plus grosze in hundredths.
			string slowo = "";
			string pelneZlote = "";
			char[] tabZnak = new char[3] {' ', ' ', ' '};
			// The whole part is the text of kwota up to its first comma, e.g. 45,50 gives "45".
			foreach (char znak in kwota.ToString().ToCharArray())
			{
				if (znak == ',')
				{
					break;
				}
				
				pelneZlote += znak;
			}

			// Amounts above one million return an empty string.
			if (kwota > 1000000)
			{
				return "";
			}
			if (kwota >= 1000)
			{
				// For 1000 and above, every digit except the last three is spelled first, followed
				// by the thousands word.
				tabZnak = pelneZlote.Remove(pelneZlote.Length - 3).ToCharArray();
				slowo += LSlownie(tabZnak);
				slowo += " tysiące. ";
			}
			
			int ostatnie3Znaki = 0;
			// The counter ends at the smaller of the digit count and 3, so the last one to three
			// digits are spelled.
			for (int i = 0; i < pelneZlote.Length; i++)
			{
				if (++ostatnie3Znaki >= 3)
				{
					break;
				}
			}
			tabZnak = pelneZlote.ToCharArray(pelneZlote.Length - ostatnie3Znaki,
				ostatnie3Znaki);
			slowo += LSlownie(tabZnak);
			// Grosze are the fraction times 100, cut to an integer. Example: 45,50 gives "
			// czterdzieści pięć zł. 50/100".
			int groszy = (int) ((kwota - decimal.Parse(pelneZlote)) * 100);

			slowo += " zł. " + groszy + "/100";
			return slowo;
		}
		//------------------------------------------------------------------------------------------
		private bool Drukuj()
		{
			// Reads the registration row and assembles the issuer, buyer and amount strings into
			// locals. It returns false with a message when the registration row is missing, and
			// true otherwise.
			DataTable dtNazwaObiektu =
				DataBase.Basic.ExecuteDataTable("SELECT * FROM [NazwaObiektu]");
			if (dtNazwaObiektu.Rows.Count == 0)
			{
				MessageBox.Show("Przed wystawieniem rachunku należy wcześniej zarejestrować program,\r\n"
				                + "w menu Pomoc -> Rejestracja");
				return false;
			}
	
			string sNazwaObiektu = String.Format("{0}\r\n{1}\r\n{2} {3}\r\nNIP: {4}\r\nTel.: {5}",
												dtNazwaObiektu.Rows[0]["Nazwa"],
												dtNazwaObiektu.Rows[0]["Ulica"],
												dtNazwaObiektu.Rows[0]["KodPocztowy"],
												dtNazwaObiektu.Rows[0]["Miejscowosc"],
												dtNazwaObiektu.Rows[0]["NIP"],
												dtNazwaObiektu.Rows[0]["Telefon"]);
			string sNazwaObiektu2 = String.Format("{0}\r\n{1}\r\n{2} {3}\r\nNIP: {4}",
											dtNazwaObiektu.Rows[0]["Nazwa"],
											dtNazwaObiektu.Rows[0]["Ulica"],
											dtNazwaObiektu.Rows[0]["KodPocztowy"],
											dtNazwaObiektu.Rows[0]["Miejscowosc"],
											dtNazwaObiektu.Rows[0]["NIP"]);
			string sMiejsceOrazDataWystawienia = dtNazwaObiektu.Rows[0]["Miejscowosc"] + ", " +
								   dtpData.Value.ToShortDateString();
			string sNrFaktury = tbRachunekNr.Text + "/" + dtpData.Value.Year;
			string sNazwaTowaruOrazOKres = tbTytul.Text;
			int sWartoscBrutto = int.Parse(nudWartosc.Text);
			bool isGotowka = rbGotowka.Checked;
			



			string sKogoFaktura;
			if (rachunekNaTabControl.SelectedIndex == 0)
			{
				DataRowView row = (DataRowView) bsUczen.Current;
				sKogoFaktura = row["Nazwisko"] + "\r\n"
				               + adressLabel.Text;
			}
			else
			{
				// On the firm tab, the buyer text is built from the first row of the Firma table
				// when that table has any rows, and from the typed fields only when it is empty.
				string sQuery = "SELECT * FROM  [Firma]";
				CKWSQL.Command cmdCommand = new CKWSQL.Command(sQuery);
				DataTable dtFirma = DataBase.Basic.ExecuteDataTable(cmdCommand);
				if (dtFirma.Rows.Count == 0)
				{
					sKogoFaktura = nazwaFirmaTB.Text + "\r\n" + adresFirmaTB.Text +
					               "\r\nNIP: " + nipTB.Text;
				}
				else
				{
					
					sKogoFaktura = String.Format("{0}\r\n{1}\r\nNIP: {2}\r",
					                              dtFirma.Rows[0]["Nazwa"], 
													dtFirma.Rows[0]["Adres"], 
													dtFirma.Rows[0]["NIP"]); 
					
				}
				
			}
			return true;
		}

        private void drukujBtn_Click(object sender, EventArgs e)
        {
            // Printing starts only after a successful save. RefreshReport renders the original;
            // rpvBookingConfirmation_RenderingComplete then prints it and renders the copy, if one is wanted.
            if (Zapisz())
            {
                oryginal = true;
                if (PodgladForm(true))
                {
                    rpvBookingConfirmation.RefreshReport();
                }
            }
        }

        /// <summary>
        /// Loads the report's data source and all ten parameters from the current controls. With no
        /// registration row, it shows a message, closes the form with OK and returns false; from
        /// drukujBtn_Click the bill has already been saved at that point.
        /// </summary>
        public bool PodgladForm(bool oryginal)
        {
            DataTable dtNazwaObiektu =
                DataBase.Basic.ExecuteDataTable("SELECT * FROM [NazwaObiektu]");
            if (dtNazwaObiektu.Rows.Count == 0)
            {
                MessageBox.Show("Przed wystawieniem rachunku należy wcześniej zarejestrować program,\r\n"
                                + "w menu Pomoc -> Rejestracja");
                DialogResult = DialogResult.OK;
                Dispose();
                return false;
            }

            // The issuer block also carries the bank name and account number, while the seller
            // block below stops at the NIP.
            string sNazwaObiektu = String.Format("{0}\r\n{1}\r\n{2} {3}\r\nNIP: {4}\r\nTel.: {5}\r\n{6}\r\n{7}",
                                                dtNazwaObiektu.Rows[0]["Nazwa"],
                                                dtNazwaObiektu.Rows[0]["Ulica"],
                                                dtNazwaObiektu.Rows[0]["KodPocztowy"],
                                                dtNazwaObiektu.Rows[0]["Miejscowosc"],
                                                dtNazwaObiektu.Rows[0]["NIP"],
                                                dtNazwaObiektu.Rows[0]["Telefon"],
												dtNazwaObiektu.Rows[0]["Bank"],
												dtNazwaObiektu.Rows[0]["NrKontaBankowego"]);
            string sNazwaObiektu2 = String.Format("{0}\r\n{1}\r\n{2} {3}\r\nNIP: {4}",
                                            dtNazwaObiektu.Rows[0]["Nazwa"],
                                            dtNazwaObiektu.Rows[0]["Ulica"],
                                            dtNazwaObiektu.Rows[0]["KodPocztowy"],
                                            dtNazwaObiektu.Rows[0]["Miejscowosc"],
                                            dtNazwaObiektu.Rows[0]["NIP"]);
            string sMiejsceOrazDataWystawienia = dtNazwaObiektu.Rows[0]["Miejscowosc"] + ", " +
                                   dtpData.Value.ToShortDateString();
            string sNrFaktury = tbRachunekNr.Text + "/" + dtpData.Value.Year;
            string sNazwaTowaruOrazOKres = tbTytul.Text;
            int sWartoscBrutto = Convert.ToInt32(nudWartosc.Value);
            bool isGotowka = rbGotowka.Checked;




            string sKogoFaktura;
            // On the student tab, the buyer is the current grid row's name and the address label;
            // this assumes a current row, which ValidateForm has required before the save.
            if (rachunekNaTabControl.SelectedIndex == 0)
            {
                DataRowView row = (DataRowView)bsUczen.Current;
                sKogoFaktura = row["Nazwisko"] + "\r\n"
                               + adressLabel.Text;
            }
            else
            {
                sKogoFaktura = nazwaFirmaTB.Text + "\r\n" + adresFirmaTB.Text +
                               "\r\nNIP: " + nipTB.Text;
            }


            // The item table is registered under the name DataSet_Asortyment, which is the name
            // the report uses to find it.
            ReportDataSource datassetSource = new ReportDataSource();
            datassetSource.Name = "DataSet_Asortyment";
            datassetSource.Value = CreateAsortymentTable();
            rpvBookingConfirmation.LocalReport.DataSources.Add(datassetSource);

            string sForma;
            if (rbGotowka.Checked)
            {
                sForma = "gotówka";
            }
            else
            {
                sForma = "przelew";
            }
            // A due date later than the issue date adds the deferral text. Example: issued on the
            // 1st, due on the 15th gives 14 days, since both dates are cut to the start of the
            // day.
            if (Helper.PoczatekDnia(dtpData.Value) < 
                Helper.PoczatekDnia(dtpTermin.Value))
            {
                TimeSpan ts = Helper.PoczatekDnia(dtpTermin.Value) -
                              Helper.PoczatekDnia(dtpData.Value);
                double iloscNaPrzelew = ts.TotalDays;
                sForma += String.Format(" w terminie {0} dni = {1} (odroczony {0} dni)",
                    iloscNaPrzelew, dtpTermin.Value.ToShortDateString());
            }

            // External images must be enabled for the logo, which is loaded from the Doc folder
            // under the program's startup path as a file URI.
            rpvBookingConfirmation.LocalReport.EnableExternalImages = true;
            string str = "file:\\\\\\" + Application.StartupPath + @"\Doc\logo.jpg";
            ReportParameter[] parms = new ReportParameter[10];
            parms[0] = new ReportParameter("Miejsce", Convert.ToString(dtNazwaObiektu.Rows[0]["Miejscowosc"]));
            parms[1] = new ReportParameter("Data", dtpData.Value.ToShortDateString());
            // The number is printed as the typed number followed by lblRok's year suffix.
            parms[2] = new ReportParameter("FakturaID", " " + tbRachunekNr.Text + lblRok.Text);
            parms[3] = new ReportParameter("Obiekt", sNazwaObiektu);
            parms[4] = new ReportParameter("Sprzedawca", sNazwaObiektu2);
            parms[5] = new ReportParameter("Nabywca", sKogoFaktura);
            parms[6] = new ReportParameter("Platnosc", sForma);
            // The amount in words comes from VelveNia.KwotaSlownie.LSlownie applied to the total.
            parms[7] = new ReportParameter("SlownieZl", VelveNia.KwotaSlownie.LSlownie(nudWartosc.Value));
            parms[8] = new ReportParameter("imageFile", str);
            // Always starts as the original; RenderingComplete replaces this parameter with "
            // kopia" for the second pass.
            parms[9] = new ReportParameter("Oryginal", " oryginał");
            rpvBookingConfirmation.LocalReport.SetParameters(parms);
            return true;
        }

		//------------------------------------------------------------------------------------------
		private DataTable CreateAsortymentTable() 
		{
			// Builds the single line item the report prints, with Lp as its unique primary key.
			DataTable asortymentTable = new DataTable("Asortyment");
			DataColumn column;

			// Create idColumn DataColumn and set properties.
			column = new DataColumn("RachunekAsortymentID", System.Type.GetType("System.Int32"));
			column.ReadOnly = true;
			asortymentTable.Columns.Add(column);

			// Create Lp DataColumn and set properties.
			column = new DataColumn("Lp", System.Type.GetType("System.Int32"));
			column.ReadOnly = true;
			column.AllowDBNull = false;
			column.Unique = true;
			asortymentTable.Columns.Add(column);

			// Create AsortymentID DataColumn and set properties.
			column = new DataColumn("AsortymentID", System.Type.GetType("System.Int32"));
			asortymentTable.Columns.Add(column);

			column = new DataColumn("Nazwa", System.Type.GetType("System.String"));
			asortymentTable.Columns.Add(column);

			column = new DataColumn("PKWiU", System.Type.GetType("System.String"));
			asortymentTable.Columns.Add(column);

			column = new DataColumn("Ilosc", System.Type.GetType("System.Decimal"));
			asortymentTable.Columns.Add(column);

			column = new DataColumn("Jednostka", System.Type.GetType("System.String"));
			asortymentTable.Columns.Add(column);

			// Create Price DataColumn and set properties.
			column = new DataColumn("Brutto", System.Type.GetType("System.Decimal"));
			asortymentTable.Columns.Add(column);

			// Create Rabat DataColumn and set properties.
			column = new DataColumn("Rabat", System.Type.GetType("System.Byte"));
			asortymentTable.Columns.Add(column);

			column = new DataColumn("WartoscBrutto", System.Type.GetType("System.Decimal"));
			asortymentTable.Columns.Add(column);

			// Make the Lp column the primary key column.
			DataColumn[] PrimaryKeyColumns = new DataColumn[1];
			PrimaryKeyColumns[0] = asortymentTable.Columns["Lp"];
			asortymentTable.PrimaryKey = PrimaryKeyColumns;

            // The quantity goes in as a double and is converted to the Decimal type of the Ilosc
            // column when the row is added.
            double ilosc = Convert.ToDouble(nudIlosc.Value);

            // Values follow the column order: three fixed 1 values for the IDs and Lp, the title
            // as the name, an empty PKWiU, quantity, unit, unit price as Brutto, Rabat 0 and the
            // total. Example: 3 godz. at 45,50 gives WartoscBrutto 136,50.
            asortymentTable.Rows.Add(1, 
                                     1,
                                     1, 
                                     tbTytul.Text,
									"",
									 ilosc,
									 tbJednostka.Text,
                                     nudCena.Value, 
									0,
                                     nudWartosc.Value);
			return asortymentTable;
		}
		#endregion
		#region Przyciski i obsluga pol
		//------------------------------------------------------------------------------------------
		private void anulujBtn_Click(object sender, EventArgs e)
		{
			// Closes without saving; Dispose ends the dialog with the Cancel result.
			DialogResult = DialogResult.Cancel;
			Dispose();
		}
		//------------------------------------------------------------------------------------------
		private void okBtn_Click(object sender, EventArgs e)
		{
			// The form stays open when validation or the save fails.
			if (Zapisz())
			{
				DialogResult = DialogResult.OK;
				Dispose();
			}
		}
		//------------------------------------------------------------------------------------------
		private void textBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits and Backspace reach the number box, which with MaxLength 4 keeps typed
			// numbers between 0 and 9999.
			if (Char.IsDigit(e.KeyChar) || (e.KeyChar == (char)Keys.Back))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;

			}
		}

		//------------------------------------------------------------------------------------------
		private void SprawdzTextBox(TextBox textBox)
		{
			// An emptied box becomes "0" with the text selected, so typing cannot leave it empty
			// for the int.Parse calls in ValidateRachunekNr and CompToClass.
			if (textBox.Text == "")
			{
				textBox.Text = "0";
				textBox.SelectAll();
			}
		}
		//------------------------------------------------------------------------------------------
		private void rachunekNrTextBox_TextChanged(object sender, EventArgs e)
		{
			if ((TextBox) sender != null)
			{
				SprawdzTextBox((TextBox)sender);
			}
		}
		//------------------------------------------------------------------------------------------
		private void cenaTextBox_TextChanged(object sender, EventArgs e)
		{
			if ((TextBox) sender != null)
			{
				SprawdzTextBox((TextBox)sender);
			}
		}
        #endregion
		#region Validacja
		//------------------------------------------------------------------------------------------
		private void rachunekNrTextBox_Validated(object sender, EventArgs e)
		{
			ValidateRachunekNr();
		}
        //------------------------------------------------------------------------------------------
		private void tytulTextBox_Validated(object sender, EventArgs e)
		{
			ValidateTytul();
		}
		//------------------------------------------------------------------------------------------
        private void okresComboBox_Validated(object sender, EventArgs e)
		{
			ValidateOkres();
		}
		//------------------------------------------------------------------------------------------
		private void grupaComboBox_Validated(object sender, EventArgs e)
		{
			ValidateGrupa();
		}
		//------------------------------------------------------------------------------------------
		private void uczniowieDataGridView_Validated(object sender, EventArgs e)
		{
			ValidateUczen();
		}
		//------------------------------------------------------------------------------------------
		private void cenaTextBox_Validated(object sender, EventArgs e)
		{
			ValidateCena();
		}
		//------------------------------------------------------------------------------------------
		private void nazwaFirmaTB_Validated(object sender, EventArgs e)
		{
			ValidateNazwaFirmy();
		}
		//------------------------------------------------------------------------------------------
		private void adresFirmaTB_Validated(object sender, EventArgs e)
		{
			ValidateAdresFirmy();
		}
		//------------------------------------------------------------------------------------------
		private void nipTB_Validated(object sender, EventArgs e)
		{
			ValidateNIPFirmy();
		}
		//------------------------------------------------------------------------------------------
		private void rachunekNaTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Re-checks the student on each tab switch; on the firm tab with the free-form option,
			// the student-related errors are then cleared.
			ValidateUczen();

			if (rachunekNaTabControl.SelectedIndex == 1)
			{
				if (!uczniaRadioButton.Checked)
				{
					errorProvider1.SetError(okresLabel, "");
					errorProvider1.SetError(grupaLabel, "");
					errorProvider1.SetError(uczenLabel, "");
					errorProvider1.SetError(uczniaRadioButton, "");
				}
			}

			ZmianaSposobuWystRachunku();
		}
		//------------------------------------------------------------------------------------------
		private void uczniaRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Ticking the student option re-checks period, group and student; unticking removes
			// their error icons.
			if (uczniaRadioButton.Checked)
			{
				ValidateOkres();
				ValidateGrupa();
				ValidateUczen();
			}
			else
			{
				errorProvider1.SetError(okresLabel, "");
				errorProvider1.SetError(grupaLabel, "");
				errorProvider1.SetError(uczenLabel, "");
				errorProvider1.SetError(uczniaRadioButton, "");
			}
		}
		//------------------------------------------------------------------------------------------
		private bool ValidateForm()
		{
			// The && chains stop at the first failing check, so later fields keep whatever error
			// icon they already had.
			if (rachunekNaTabControl.SelectedIndex == 0)
			{
				//Ucznia
				if (ValidateRachunekNr()
					&& ValidateTytul()
					&& ValidateCena()
					&& ValidateOkres()
					&& ValidateGrupa()
					&& ValidateUczen()
					)
				{
					return true;
				}
			}
			else
			{
				//Firmy
				// Na Firmę pojedyncze zajęcia
				if (uczniaRadioButton.Checked)
				{
					// A firm bill for one student needs both the student data and the firm data.
					if (ValidateRachunekNr()
					&& ValidateTytul()
					&& ValidateCena()
					&& ValidateOkres()
					&& ValidateGrupa()
					&& ValidateUczen()
					&& ValidateNazwaFirmy()
					&& ValidateAdresFirmy()
					&& ValidateNIPFirmy()
					)
					{
						return true;
					}
				}
				//Zwykła - bez zwiazku z jakimś uczniem, wystawiona na firmę
				else
				{
					// A free-form firm bill skips period, group and student, which are hidden in
					// that mode.
					if (ValidateRachunekNr()
					&& ValidateTytul()
					&& ValidateCena()
					&& ValidateNazwaFirmy()
					&& ValidateAdresFirmy()
					&& ValidateNIPFirmy()
					)
					{
						return true;
					}
				}
			}
			return false;
		}
		//------------------------------------------------------------------------------------------
		private bool ValidateRachunekNr()
		{          
			// czyIstnieje is the negation of CRachunki.CzyWolnyRachunekNr for the issue date
			// and number. When true, it blocks a new bill and an edited bill whose number was
			// changed. An edited bill that keeps its number always passes.
			bool czyIstnieje = CzyIstniejeRachunekNr(int.Parse(tbRachunekNr.Text));
			if (cRachunki.RachunekID == 0)
			{
				if (czyIstnieje)
				{
					errorProvider1.SetError(lblRok, "Podany nr rachunku już istnieje");
					return false;
				}
			}
			if (cRachunki.RachunekNr != int.Parse(tbRachunekNr.Text))
			{
				if (czyIstnieje)
				{
					errorProvider1.SetError(lblRok, "Podany nr rachunku już istnieje");
					return false;
				}
			}

			errorProvider1.SetError(lblRok, "");
			return true;
		}
		//------------------------------------------------------------------------------------------
		private bool ValidateTytul()
		{
			if (tbTytul.Text == "")
			{
				errorProvider1.SetError(tytulLabel, "Podaj tytuł rachunku");
				return false;
			}
			errorProvider1.SetError(tytulLabel, "");
			return true;         
		}
		//------------------------------------------------------------------------------------------
		private bool ValidateOkres()
		{
			// An empty period fails only when student data is required: on the student tab, or on
			// the firm tab with the student option.
			if (cbOkres.SelectedItem == null)
			{
				if (rachunekNaTabControl.SelectedIndex == 0 ||
				    ((rachunekNaTabControl.SelectedIndex == 1 && uczniaRadioButton.Checked))
				  )
				{

					errorProvider1.SetError(okresLabel,
						"Opcja wystawienia rachunku na ucznia wymaga wybrania odpowiedniego Okresu nauki, Grupy i Ucznia");
					// Also marks the student option on the firm tab, pointing the user back to the
					// student tab.
					ValidateuczniaRadioButton();
					return false;

				}
			}
			errorProvider1.SetError(okresLabel, "");
			errorProvider1.SetError(rbDowolny, "");
			return true;         
		}
		//------------------------------------------------------------------------------------------
		private bool ValidateGrupa()
		{
			// Same rule as ValidateOkres, applied to the group box.
			if (cbGrupa.SelectedItem == null)
			{
				if (rachunekNaTabControl.SelectedIndex == 0 ||
				    ((rachunekNaTabControl.SelectedIndex == 1 && uczniaRadioButton.Checked))
				  )
				{

						errorProvider1.SetError(grupaLabel,
							"Opcja wystawienia rachunku na ucznia wymaga wybrania odpowiedniego Okresu nauki, Grupy i Ucznia");
						ValidateuczniaRadioButton();
						return false;
					
				}
			}
			errorProvider1.SetError(grupaLabel, "");
			errorProvider1.SetError(rbDowolny, "");
			return true;         
		}
		//------------------------------------------------------------------------------------------
		private bool ValidateUczen()
		{
			// Current is null when no student row exists under the current filter, for example in
			// a group with no active students.
			DataRowView row = (DataRowView) bsUczen.Current;
			if (row == null)
			{
				if (rachunekNaTabControl.SelectedIndex == 0 ||
				    ((rachunekNaTabControl.SelectedIndex == 1 && uczniaRadioButton.Checked))
				    )
				{

					errorProvider1.SetError(uczenLabel,
						"Opcja wystawienia rachunku na ucznia wymaga wybrania odpowiedniego Okresu nauki, Grupy i Ucznia");
					ValidateuczniaRadioButton();
					return false;
				}
			}
			errorProvider1.SetError(uczenLabel, "");
			errorProvider1.SetError(uczniaRadioButton, "");
			return true;         
		}
		//------------------------------------------------------------------------------------------
		private bool ValidateuczniaRadioButton()
		{
			// Adds an error to the student option only on the firm tab with that option ticked,
			// and returns false in that case.
			if ((rachunekNaTabControl.SelectedIndex == 1 && uczniaRadioButton.Checked))
			{
				errorProvider1.SetError(uczniaRadioButton,
					"Zaznaczona opcja wymaga ustalenia również: Okresu nauki, Grupy i Ucznia (z zakładku \"Ucznia\")");
				return false;
			}
			return true;
		}
		//------------------------------------------------------------------------------------------
		private bool ValidateCena()
		{
			// Checks the total, not the unit price, which is why the error sits on the label
			// "Wartość:".
			if (nudWartosc.Value <= 0)
			{
				errorProvider1.SetError(cenaLabel, "Cena musi być większa od \"O\"");
				return false;
			}
			errorProvider1.SetError(cenaLabel, "");
			return true;         
		}
		//------------------------------------------------------------------------------------------
		private bool ValidateNazwaFirmy()
		{
			// The three firm checks only require non-empty text.
			if (nazwaFirmaTB.Text == "")
			{
				errorProvider1.SetError(nazwaFirmaLabel, "Wprowadz nazwe firmy");
				return false;
			}
			errorProvider1.SetError(nazwaFirmaLabel, "");
			return true;         
		}
		//------------------------------------------------------------------------------------------
		private bool ValidateAdresFirmy()
		{
			if (adresFirmaTB.Text == "")
			{
				errorProvider1.SetError(adresFirmaLabel, "Wprowadz adres firmy");
				return false;
			}
			errorProvider1.SetError(adresFirmaLabel, "");
			return true;         
		}
		//------------------------------------------------------------------------------------------
		private bool ValidateNIPFirmy()
		{
			if (nipTB.Text == "")
			{
				errorProvider1.SetError(nipFirmaLabel, "Wprowadz nip firmy");
				return false;
			}
			errorProvider1.SetError(nipFirmaLabel, "");
			return true;         
		}
        #endregion

        private void rpvBookingConfirmation_RenderingComplete(object sender, Microsoft.Reporting.WinForms.RenderingCompleteEventArgs e)
        {
            // Runs after each render. With oryginal set and the copy ticked, the original is printed
            // and the report is rebuilt as the copy. The next render (or the first, with the copy
            // unticked) goes to the else branch, which prints and closes the form with OK.
            if (oryginal && cbDrukujKopie.Checked)
            {
                rpvBookingConfirmation.PrintDialog();
                // Rebuilds the report content and parameters from the controls, then the Oryginal
                // parameter is overridden with " kopia".
                PodgladForm(false);


                ReportParameter[] parms = new ReportParameter[1];
                parms[0] = new ReportParameter("Oryginal", " kopia");
                rpvBookingConfirmation.LocalReport.SetParameters(parms);

                rpvBookingConfirmation.RefreshReport();
                // Cleared here so the RenderingComplete raised for the copy takes the else branch.
                oryginal = false;
            }
            else
            {
                rpvBookingConfirmation.PrintDialog();
                DialogResult = DialogResult.OK;
                Dispose();
            }
        }

		//-------------------------------------Wymiana danych --------------------------------------
		#region Wymiana danych
		//------------------------------------------------------------------------------------------
		private void ClassToComp()
		{
			// Number and year come from cRachunki before the date is set.
			tbRachunekNr.Text = cRachunki.RachunekNr.ToString();
			lblRok.Text = cRachunki.rokNr;
			// Changing dtpData raises dataDateTimePicker_ValueChanged, which calls
			// cRachunki.FillRachunekNr and rewrites tbRachunekNr and lblRok. Both are set again
			// from cRachunki afterwards.
			dtpData.Value = cRachunki.Data;
			tbRachunekNr.Text = cRachunki.RachunekNr.ToString();
			// The title box has MaxLength 255.
			tbTytul.Text = cRachunki.Tytul;
			// A new bill with no group and at least one period starts on the first period;
			// otherwise the saved period is chosen before the group, so bsGrupa's filter already
			// holds that group when cbGrupa is set.
			if (cRachunki.RachunekID == 0 && cbOkres.Items.Count > 0 && cRachunki.KursID == 0)
			{
				cbOkres.SelectedIndex = 0;
			}
			else
			{
				cbOkres.SelectedValue = cRachunki.SemestrID;
				cbGrupa.SelectedValue = cRachunki.KursID;
			}

			// The total is set before the quantity; with _edit still true their handlers do
			// nothing, so the unit price is derived here. Example: 136,50 over 3 gives 45,50, and
			// 100 over 3 gives 33,33.
			nudWartosc.Value = cRachunki.Cena;
			nudIlosc.Value = cRachunki.Ilosc;
			if (nudIlosc.Value != 0)
			{
				nudCena.Value = decimal.Parse((nudWartosc.Value / nudIlosc.Value).ToString("F2"));
			}
			else
			{
				nudCena.Value = 0;
			}
			// Status 1 means cash, any other value means transfer; CompToClass writes 1 or 0 back.
			if (cRachunki.Status == 1)
			{
				rbGotowka.Checked = true;
			}
			else
			{
				rbPrzelew.Checked = true;
			}
			if (cRachunki.RachunekID == 0 && cbOkres.Items.Count > 0 && cRachunki.SemestrID == 0)
			{
				cbOkres.SelectedIndex = 0;
			}

			if (cRachunki.UczenID != 0)
			{
				// Selects the bill's student in the grid once the period selection above has
				// loaded that period's students.
				bsUczen.Position = bsUczen.Find("UczenID", cRachunki.UczenID);
			}

			// A firm bill switches to the firm tab and loads the firm into the three fields; their
			// TextChanged handlers do nothing while _edit is true.
			if (cRachunki.FirmaID != 0)
			{
				rachunekNaTabControl.SelectedIndex = 1;
				cRachunki.cFirma = new CFirma(cRachunki.FirmaID);
				nazwaFirmaTB.Text = cRachunki.cFirma.Nazwa;
				adresFirmaTB.Text = cRachunki.cFirma.Adres;
				nipTB.Text = cRachunki.cFirma.NIP;
				if (cRachunki.UczenID == 0)
				{
					rbDowolny.Checked = true;
					// A firm bill without a student is free-form, and period value 0 takes the
					// period handler's empty branch, which clears the student list.
					cbOkres.SelectedValue = 0;
				}
			}
			// The year suffix is written again here, as the last step after the period and date
			// changes.
			lblRok.Text = cRachunki.rokNr;
			// Without a saved due date, the due date equals the issue date, so PodgladForm adds no
			// deferral text.
			if (cRachunki.Termin != null)
			{
				dtpTermin.Value = (DateTime) cRachunki.Termin;
			}
			else
			{
                dtpTermin.Value = dtpData.Value;
			}
			tbJednostka.Text = cRachunki.Jednostka;
		}
        //------------------------------------------------------------------------------------------
        private void CompToClass()
        {
            // The number box is digits only and never empty, so Convert.ToInt32 gets a valid
            // number of up to four digits.
            cRachunki.RachunekNr = Convert.ToInt32(tbRachunekNr.Text);
            cRachunki.Data = dtpData.Value;
            cRachunki.Tytul = tbTytul.Text;

            // A missing period or group is saved as 0.
            if (cbOkres.SelectedValue != null)
            {
                cRachunki.SemestrID = (int) cbOkres.SelectedValue;
            }
            else
            {
                cRachunki.SemestrID = 0;
            }

            if (cbGrupa.SelectedValue != null)
            {
                cRachunki.KursID = (int) cbGrupa.SelectedValue;
            }
            else
            {
                cRachunki.KursID = 0;
            }
			cRachunki.Cena = nudWartosc.Value;
			cRachunki.Ilosc = nudIlosc.Value;
			// The due date is always stored from the picker, so a saved bill always has a Termin.
			cRachunki.Termin = dtpTermin.Value;

            if (rbGotowka.Checked)
            {
                cRachunki.Status = 1;
            }
            else
            {
                cRachunki.Status = 0;
            }

            // The student is taken from the grid when a row is current; on the firm tab with the
            // free-form option it is then reset to 0 below.
            if (bsUczen.Current != null)
            {
                cRachunki.UczenID = (int)((DataRowView)bsUczen.Current)["UczenID"];
            }

			// Firm fields are copied only on the firm tab; Zapisz saves that firm before the bill.
			if (rachunekNaTabControl.SelectedIndex != 0)
			{
                cRachunki.cFirma.Nazwa = nazwaFirmaTB.Text;
                cRachunki.cFirma.Adres = adresFirmaTB.Text;
                cRachunki.cFirma.NIP = nipTB.Text;
				if (rbDowolny.Checked)
				{
					cRachunki.UczenID = 0;
				}
			}
			cRachunki.Jednostka = tbJednostka.Text;
        }

        #endregion
		#region Inne
		//------------------------------------------------------------------------------------------
		private void nudCena_ValueChanged(object sender, EventArgs e)
        {
            // Ignored while loading, and while another value handler is writing.
            if (_edit)
            {
				return;
            }
			// Setting nudWartosc raises nudWartosc_ValueChanged, which would recompute nudCena and
			// fire this handler again; the flag breaks that loop. Example: 3 × 45,50 gives 136,50.
			// The value's Maximum is the product of the quantity's and the price's, so any product fits.
			_edit = true;
            nudWartosc.Value = decimal.Parse((nudIlosc.Value * nudCena.Value).ToString("F2"));
			_edit = false;
        }
		//------------------------------------------------------------------------------------------
        private void nudIlosc_ValueChanged(object sender, EventArgs e)
        {
			// A new quantity recomputes the total from the unit price, the same way as a new price
			// does.
			if (_edit)
			{
				return;
			}
			_edit = true;
			nudWartosc.Value = decimal.Parse((nudIlosc.Value * nudCena.Value).ToString("F2"));
			_edit = false;
        }
		//------------------------------------------------------------------------------------------
        private void nudWartosc_ValueChanged(object sender, EventArgs e)
        {
			// Ignored while loading, and while a price or quantity change is writing the total.
			if (_edit)
			{
				return;
			}
			_edit = true;
			// The unit price follows the total, rounded to two places. Example: total 100 and
			// quantity 3 give 33,33, while the total stays 100. A quantity of 0 sets the price to
			// 0 to avoid division by zero.
			if (nudIlosc.Value != 0)
			{
				nudCena.Value = decimal.Parse((nudWartosc.Value / nudIlosc.Value).ToString("F2"));
			}
			else
			{
				nudCena.Value = 0;
			}
			_edit = false;
        }
		//------------------------------------------------------------------------------------------
		private void rbDowolny_CheckedChanged(object sender, EventArgs e)
		{
			ZmianaSposobuWystRachunku();
		}
		//------------------------------------------------------------------------------------------
		public DateTime DataWystawienia
		{
            // The issue date cut to the start of the day, for callers of this form.
            get { return Helper.PoczatekDnia(dtpData.Value); }
		}
		//------------------------------------------------------------------------------------------
		void ZmianaSposobuWystRachunku()
		{
			//Czy okres i grupa ma być na wystawionego rachunku
			if (rachunekNaTabControl.SelectedIndex == 1 && rbDowolny.Checked)
			{
				// A free-form firm bill hides period and group, since ValidateForm does not check
				// them in that mode.
				okresLabel.Visible = false;
				cbOkres.Visible = false;
				grupaLabel.Visible = false;
				cbGrupa.Visible = false;
			}
			else
			{
				okresLabel.Visible = true;
				cbOkres.Visible = true;
				grupaLabel.Visible = true;
				cbGrupa.Visible = true;
			}
		}
		#endregion
	}
}
