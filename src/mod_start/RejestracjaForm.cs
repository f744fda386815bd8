/*
 * A dialog that collects the contact and invoice details of the business and keeps them in the one
 * NazwaObiektu row with ID 0. The load handler reads that row into the controls, and Zapisz writes
 * it back with an INSERT or an UPDATE. The three constructors choose a mode: full registration,
 * plain data entry, or a paid-licence order, where zapiszBtn is relabelled and routed to
 * SendOrder. Both sending paths validate the form, write licence.xml, point the embedded browser
 * at a registration URL with Base64 query values, and mail the order with that file attached. The
 * form then closes through DialogResult and base.Dispose.
 */
using System;
using System.Drawing;
using KMail;
using Kmail.SMTP;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using CKWSQL;
using System.Data;
using System.Xml;
using System.Threading;

namespace ObdaNor.mod_start
{
    /// <summary>
    /// Summary description for RejestracjaForm.
    /// </summary>
    public class RejestracjaForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Panel panel1;
        private Label nazwiskoLabel;
        private Label nazwaLabel;
        private Label ulicaLabel;
        private Label nipLabel;
        private Label telefonLabel;
        private Label emailLabel;
        private TextBox nazwiskoTextBox;
        private TextBox nazwaTextBox;
        private TextBox ulicaTextBox;
        private TextBox nipTextBox;
        private TextBox telefonTextBox;
        private TextBox emailTextBox;
        private Button anulujBtn;
        private Button zapiszBtn;
        private ErrorProvider errorProvider1;
        private TextBox miejscowoscTextBox;
        private TextBox kodTextBox;
        private Label miejscowoscLabel;
        private Label kodLabel;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label label10;
        private Label label9;
        private TextBox nrKontaTextBox;
        private TextBox bankTextBox;
        private Label label16;
        private Label label15;
        private Button sendBtn;
        private Label label18;
        private TextBox wwwTextBox;
        private Label wwwLabel;
        private WebBrowser webBrowser1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TextBox opisTextBox;
        private TextBox opis2TextBox;
        private CheckBox referencjeCB;
        private LinkLabel referencjeLL;
        private Label referencjeL;
        private Panel panel2;
        private PictureBox pictureBox1;
        private Label label1;
        private System.Windows.Forms.Timer tmr;
        private Label label2;
        private Label label4;
        private Label label5;
        private ComboBox cbObdaNorWersja;
        private Label label6;
        private TextBox tbUwagi;
        private LinkLabel linkLabel1;
        /// <summary>
        /// Read by Zapisz: when a Key row exists and this is true, the user must confirm before the
        /// details are overwritten. In this file it is only ever set, to false, by
        /// zmianaTextBox_TextChanged.
        /// </summary>
        private bool zmianyBool;

        #region (podstawowa)
        /// <summary>
        /// Passed by tmr_Tick to SprawdzZarejestrujZapisz as the hardware part of the hashed
        /// registration key.
        /// </summary>
        private string _hardwareKey1="";

        /// <summary>
        /// Full registration layout as designed, with the send button, referral consent controls
        /// and default texts all visible.
        /// </summary>
        public RejestracjaForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// The value of pom is never read; only its type picks this plain data-entry mode. It hides
        /// sending and referral consent, and relabels the buttons with Alt+Z and Alt+P mnemonics.
        /// </summary>
        public RejestracjaForm(bool pom)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            sendBtn.Visible = false;
            referencjeCB.Visible = false;
            referencjeL.Visible = false;
            referencjeLL.Visible = false;
            zapiszBtn.Text = "&Zapisz";
            anulujBtn.Text = "&Później";

            opisTextBox.Text = "Wprowadz dane obiektu.\r\nWprowadzone dane można poprawić w menu Narzędzia-> Dane obiektu.";
            opis2TextBox.Text = "Wprowadź również nazwę banku i numer konta, tylko jeśli chcesz, żeby te dane znalazły się również na drukowanych fakturach.";

        }
        /// <summary>
        /// Order mode; the value of pom is never read. zapiszBtn_Click recognises this mode by
        /// comparing the button text with "Zamawiam", so both strings must change together.
        /// </summary>
        public RejestracjaForm(int pom)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            opisTextBox.Visible = false;
            sendBtn.Visible = false;
            zapiszBtn.Text = "Zamawiam";

            // Index 0 is the "-- Wybierz --" placeholder, which SendOrder rejects until a real
            // edition is chosen.
            cbObdaNorWersja.SelectedIndex = 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RejestracjaForm));
            this.nazwiskoLabel = new System.Windows.Forms.Label();
            this.nazwaLabel = new System.Windows.Forms.Label();
            this.ulicaLabel = new System.Windows.Forms.Label();
            this.nipLabel = new System.Windows.Forms.Label();
            this.telefonLabel = new System.Windows.Forms.Label();
            this.emailLabel = new System.Windows.Forms.Label();
            this.nazwiskoTextBox = new System.Windows.Forms.TextBox();
            this.nazwaTextBox = new System.Windows.Forms.TextBox();
            this.ulicaTextBox = new System.Windows.Forms.TextBox();
            this.nipTextBox = new System.Windows.Forms.TextBox();
            this.telefonTextBox = new System.Windows.Forms.TextBox();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.anulujBtn = new System.Windows.Forms.Button();
            this.zapiszBtn = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.kodLabel = new System.Windows.Forms.Label();
            this.kodTextBox = new System.Windows.Forms.TextBox();
            this.miejscowoscLabel = new System.Windows.Forms.Label();
            this.miejscowoscTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.bankTextBox = new System.Windows.Forms.TextBox();
            this.nrKontaTextBox = new System.Windows.Forms.TextBox();
            this.sendBtn = new System.Windows.Forms.Button();
            this.wwwLabel = new System.Windows.Forms.Label();
            this.wwwTextBox = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.opisTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbUwagi = new System.Windows.Forms.TextBox();
            this.cbObdaNorWersja = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.referencjeLL = new System.Windows.Forms.LinkLabel();
            this.referencjeCB = new System.Windows.Forms.CheckBox();
            this.referencjeL = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.opis2TextBox = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tmr = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // nazwiskoLabel
            // 
            this.nazwiskoLabel.AutoSize = true;
            this.nazwiskoLabel.Location = new System.Drawing.Point(6, 3);
            this.nazwiskoLabel.Name = "nazwiskoLabel";
            this.nazwiskoLabel.Size = new System.Drawing.Size(174, 13);
            this.nazwiskoLabel.TabIndex = 0;
            this.nazwiskoLabel.Text = "&Nazwisko i imię osoby kontaktowej:";
            // 
            // nazwaLabel
            // 
            this.nazwaLabel.AutoSize = true;
            this.nazwaLabel.Location = new System.Drawing.Point(6, 46);
            this.nazwaLabel.Name = "nazwaLabel";
            this.nazwaLabel.Size = new System.Drawing.Size(81, 13);
            this.nazwaLabel.TabIndex = 3;
            this.nazwaLabel.Text = "Nazwa &obiektu:";
            // 
            // ulicaLabel
            // 
            this.ulicaLabel.AutoSize = true;
            this.ulicaLabel.Location = new System.Drawing.Point(6, 72);
            this.ulicaLabel.Name = "ulicaLabel";
            this.ulicaLabel.Size = new System.Drawing.Size(34, 13);
            this.ulicaLabel.TabIndex = 6;
            this.ulicaLabel.Text = "&Ulica:";
            // 
            // nipLabel
            // 
            this.nipLabel.AutoSize = true;
            this.nipLabel.Location = new System.Drawing.Point(6, 124);
            this.nipLabel.Name = "nipLabel";
            this.nipLabel.Size = new System.Drawing.Size(28, 13);
            this.nipLabel.TabIndex = 14;
            this.nipLabel.Text = "N&IP:";
            // 
            // telefonLabel
            // 
            this.telefonLabel.AutoSize = true;
            this.telefonLabel.Location = new System.Drawing.Point(6, 150);
            this.telefonLabel.Name = "telefonLabel";
            this.telefonLabel.Size = new System.Drawing.Size(73, 13);
            this.telefonLabel.TabIndex = 17;
            this.telefonLabel.Text = "&Telefon kont.:";
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(212, 150);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(38, 13);
            this.emailLabel.TabIndex = 19;
            this.emailLabel.Text = "&E-mail:";
            // 
            // nazwiskoTextBox
            // 
            this.nazwiskoTextBox.Location = new System.Drawing.Point(6, 17);
            this.nazwiskoTextBox.MaxLength = 30;
            this.nazwiskoTextBox.Name = "nazwiskoTextBox";
            this.nazwiskoTextBox.Size = new System.Drawing.Size(457, 20);
            this.nazwiskoTextBox.TabIndex = 1;
            // 
            // nazwaTextBox
            // 
            this.nazwaTextBox.Location = new System.Drawing.Point(93, 43);
            this.nazwaTextBox.MaxLength = 60;
            this.nazwaTextBox.Name = "nazwaTextBox";
            this.nazwaTextBox.Size = new System.Drawing.Size(370, 20);
            this.nazwaTextBox.TabIndex = 4;
            this.nazwaTextBox.TextChanged += new System.EventHandler(this.zmianaTextBox_TextChanged);
            // 
            // ulicaTextBox
            // 
            this.ulicaTextBox.Location = new System.Drawing.Point(93, 69);
            this.ulicaTextBox.MaxLength = 100;
            this.ulicaTextBox.Name = "ulicaTextBox";
            this.ulicaTextBox.Size = new System.Drawing.Size(370, 20);
            this.ulicaTextBox.TabIndex = 7;
            this.ulicaTextBox.TextChanged += new System.EventHandler(this.zmianaTextBox_TextChanged);
            // 
            // nipTextBox
            // 
            this.nipTextBox.Location = new System.Drawing.Point(93, 121);
            this.nipTextBox.MaxLength = 15;
            this.nipTextBox.Name = "nipTextBox";
            this.nipTextBox.Size = new System.Drawing.Size(370, 20);
            this.nipTextBox.TabIndex = 15;
            this.nipTextBox.TextChanged += new System.EventHandler(this.zmianaTextBox_TextChanged);
            // 
            // telefonTextBox
            // 
            this.telefonTextBox.Location = new System.Drawing.Point(93, 147);
            this.telefonTextBox.MaxLength = 20;
            this.telefonTextBox.Name = "telefonTextBox";
            this.telefonTextBox.Size = new System.Drawing.Size(113, 20);
            this.telefonTextBox.TabIndex = 18;
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(256, 147);
            this.emailTextBox.MaxLength = 40;
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(207, 20);
            this.emailTextBox.TabIndex = 20;
            // 
            // anulujBtn
            // 
            this.anulujBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.anulujBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.anulujBtn.Location = new System.Drawing.Point(416, 409);
            this.anulujBtn.Name = "anulujBtn";
            this.anulujBtn.Size = new System.Drawing.Size(81, 23);
            this.anulujBtn.TabIndex = 4;
            this.anulujBtn.Text = "&Anuluj";
            this.anulujBtn.UseVisualStyleBackColor = true;
            this.anulujBtn.Click += new System.EventHandler(this.anulujBtn_Click);
            // 
            // zapiszBtn
            // 
            this.zapiszBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.zapiszBtn.Location = new System.Drawing.Point(249, 409);
            this.zapiszBtn.Name = "zapiszBtn";
            this.zapiszBtn.Size = new System.Drawing.Size(161, 23);
            this.zapiszBtn.TabIndex = 3;
            this.zapiszBtn.Text = "&Zapisz bez wysyłania danych";
            this.zapiszBtn.UseVisualStyleBackColor = true;
            this.zapiszBtn.Click += new System.EventHandler(this.zapiszBtn_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // kodLabel
            // 
            this.kodLabel.AutoSize = true;
            this.kodLabel.Location = new System.Drawing.Point(6, 98);
            this.kodLabel.Name = "kodLabel";
            this.kodLabel.Size = new System.Drawing.Size(77, 13);
            this.kodLabel.TabIndex = 9;
            this.kodLabel.Text = "Kod pocztowy:";
            // 
            // kodTextBox
            // 
            this.kodTextBox.Location = new System.Drawing.Point(93, 95);
            this.kodTextBox.MaxLength = 6;
            this.kodTextBox.Name = "kodTextBox";
            this.kodTextBox.Size = new System.Drawing.Size(77, 20);
            this.kodTextBox.TabIndex = 10;
            // 
            // miejscowoscLabel
            // 
            this.miejscowoscLabel.AutoSize = true;
            this.miejscowoscLabel.Location = new System.Drawing.Point(176, 98);
            this.miejscowoscLabel.Name = "miejscowoscLabel";
            this.miejscowoscLabel.Size = new System.Drawing.Size(68, 13);
            this.miejscowoscLabel.TabIndex = 11;
            this.miejscowoscLabel.Text = "Miejscowość";
            // 
            // miejscowoscTextBox
            // 
            this.miejscowoscTextBox.Location = new System.Drawing.Point(250, 95);
            this.miejscowoscTextBox.MaxLength = 100;
            this.miejscowoscTextBox.Name = "miejscowoscTextBox";
            this.miejscowoscTextBox.Size = new System.Drawing.Size(213, 20);
            this.miejscowoscTextBox.TabIndex = 12;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(469, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 17);
            this.label9.TabIndex = 2;
            this.label9.Text = "(*)";
            this.label9.UseCompatibleTextRendering = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(469, 46);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 17);
            this.label10.TabIndex = 5;
            this.label10.Text = "(*)";
            this.label10.UseCompatibleTextRendering = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(469, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(16, 17);
            this.label11.TabIndex = 8;
            this.label11.Text = "(*)";
            this.label11.UseCompatibleTextRendering = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(469, 98);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 17);
            this.label12.TabIndex = 13;
            this.label12.Text = "(*)";
            this.label12.UseCompatibleTextRendering = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(469, 124);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(16, 17);
            this.label13.TabIndex = 16;
            this.label13.Text = "(*)";
            this.label13.UseCompatibleTextRendering = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(469, 150);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 17);
            this.label14.TabIndex = 21;
            this.label14.Text = "(*)";
            this.label14.UseCompatibleTextRendering = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 13);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(219, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "&Nazwa banku drukowanego na rachunkach:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(249, 13);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 13);
            this.label16.TabIndex = 2;
            this.label16.Text = "&Nr konta bankowego:";
            // 
            // bankTextBox
            // 
            this.bankTextBox.Location = new System.Drawing.Point(7, 32);
            this.bankTextBox.MaxLength = 50;
            this.bankTextBox.Name = "bankTextBox";
            this.bankTextBox.Size = new System.Drawing.Size(230, 20);
            this.bankTextBox.TabIndex = 1;
            // 
            // nrKontaTextBox
            // 
            this.nrKontaTextBox.Location = new System.Drawing.Point(249, 32);
            this.nrKontaTextBox.MaxLength = 100;
            this.nrKontaTextBox.Name = "nrKontaTextBox";
            this.nrKontaTextBox.Size = new System.Drawing.Size(238, 20);
            this.nrKontaTextBox.TabIndex = 3;
            // 
            // sendBtn
            // 
            this.sendBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.sendBtn.Location = new System.Drawing.Point(3, 396);
            this.sendBtn.Name = "sendBtn";
            this.sendBtn.Size = new System.Drawing.Size(210, 44);
            this.sendBtn.TabIndex = 2;
            this.sendBtn.Text = "&Zamów wersję programu bez ograniczeń";
            this.sendBtn.UseVisualStyleBackColor = true;
            this.sendBtn.Click += new System.EventHandler(this.sendBtn_Click);
            // 
            // wwwLabel
            // 
            this.wwwLabel.AutoSize = true;
            this.wwwLabel.Location = new System.Drawing.Point(6, 176);
            this.wwwLabel.Name = "wwwLabel";
            this.wwwLabel.Size = new System.Drawing.Size(176, 13);
            this.wwwLabel.TabIndex = 22;
            this.wwwLabel.Text = "Adres strony internetowej ( WWW ):";
            // 
            // wwwTextBox
            // 
            this.wwwTextBox.Location = new System.Drawing.Point(195, 173);
            this.wwwTextBox.MaxLength = 100;
            this.wwwTextBox.Name = "wwwTextBox";
            this.wwwTextBox.Size = new System.Drawing.Size(268, 20);
            this.wwwTextBox.TabIndex = 23;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(469, 176);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(16, 17);
            this.label18.TabIndex = 24;
            this.label18.Text = "(*)";
            this.label18.UseCompatibleTextRendering = true;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(5, 174);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(482, 175);
            this.webBrowser1.TabIndex = 5;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(3, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(501, 401);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.opisTextBox);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.tbUwagi);
            this.tabPage1.Controls.Add(this.cbObdaNorWersja);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.linkLabel1);
            this.tabPage1.Controls.Add(this.referencjeLL);
            this.tabPage1.Controls.Add(this.referencjeCB);
            this.tabPage1.Controls.Add(this.nazwiskoLabel);
            this.tabPage1.Controls.Add(this.nazwaLabel);
            this.tabPage1.Controls.Add(this.referencjeL);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.nazwiskoTextBox);
            this.tabPage1.Controls.Add(this.nazwaTextBox);
            this.tabPage1.Controls.Add(this.ulicaTextBox);
            this.tabPage1.Controls.Add(this.emailTextBox);
            this.tabPage1.Controls.Add(this.wwwTextBox);
            this.tabPage1.Controls.Add(this.ulicaLabel);
            this.tabPage1.Controls.Add(this.nipLabel);
            this.tabPage1.Controls.Add(this.wwwLabel);
            this.tabPage1.Controls.Add(this.kodLabel);
            this.tabPage1.Controls.Add(this.telefonLabel);
            this.tabPage1.Controls.Add(this.miejscowoscLabel);
            this.tabPage1.Controls.Add(this.kodTextBox);
            this.tabPage1.Controls.Add(this.telefonTextBox);
            this.tabPage1.Controls.Add(this.emailLabel);
            this.tabPage1.Controls.Add(this.miejscowoscTextBox);
            this.tabPage1.Controls.Add(this.nipTextBox);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(493, 375);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Dane podstawowe";
            // 
            // opisTextBox
            // 
            this.opisTextBox.BackColor = System.Drawing.Color.White;
            this.opisTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.opisTextBox.ForeColor = System.Drawing.Color.Red;
            this.opisTextBox.Location = new System.Drawing.Point(6, 261);
            this.opisTextBox.Multiline = true;
            this.opisTextBox.Name = "opisTextBox";
            this.opisTextBox.ReadOnly = true;
            this.opisTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.opisTextBox.Size = new System.Drawing.Size(476, 105);
            this.opisTextBox.TabIndex = 31;
            this.opisTextBox.Text = resources.GetString("opisTextBox.Text");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 336);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 26);
            this.label6.TabIndex = 36;
            this.label6.Text = "Uwagi do\r\nzamówienia:";
            // 
            // tbUwagi
            // 
            this.tbUwagi.Location = new System.Drawing.Point(93, 330);
            this.tbUwagi.Multiline = true;
            this.tbUwagi.Name = "tbUwagi";
            this.tbUwagi.Size = new System.Drawing.Size(388, 34);
            this.tbUwagi.TabIndex = 35;
            // 
            // cbObdaNorWersja
            // 
            this.cbObdaNorWersja.FormattingEnabled = true;
            this.cbObdaNorWersja.Items.AddRange(new object[] {
            "-- Wybierz --",
            "ObdaNor Pro",
            "ObdaNor Standard",
            "ObdaNor Light"});
            this.cbObdaNorWersja.Location = new System.Drawing.Point(307, 263);
            this.cbObdaNorWersja.Name = "cbObdaNorWersja";
            this.cbObdaNorWersja.Size = new System.Drawing.Size(174, 21);
            this.cbObdaNorWersja.TabIndex = 33;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(6, 264);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(295, 16);
            this.label4.TabIndex = 32;
            this.label4.Text = "Zamawiam jedną z płatnych licencji na program:";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(6, 282);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(256, 13);
            this.linkLabel1.TabIndex = 29;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://www.velvenia.example/program-hotelowy/oplaty.html";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // referencjeLL
            // 
            this.referencjeLL.AutoSize = true;
            this.referencjeLL.Location = new System.Drawing.Point(239, 231);
            this.referencjeLL.Name = "referencjeLL";
            this.referencjeLL.Size = new System.Drawing.Size(190, 13);
            this.referencjeLL.TabIndex = 29;
            this.referencjeLL.TabStop = true;
            this.referencjeLL.Text = "http://www.velvenia.example/referencje.html ";
            this.referencjeLL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.referencjeLL_LinkClicked);
            // 
            // referencjeCB
            // 
            this.referencjeCB.Checked = true;
            this.referencjeCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.referencjeCB.Location = new System.Drawing.Point(9, 224);
            this.referencjeCB.Name = "referencjeCB";
            this.referencjeCB.Size = new System.Drawing.Size(222, 33);
            this.referencjeCB.TabIndex = 28;
            this.referencjeCB.Text = "Zgadzam się na umieszczenie na stronie\r\nmojej nazwy obiektu i miejscowości.";
            this.referencjeCB.UseVisualStyleBackColor = true;
            // 
            // referencjeL
            // 
            this.referencjeL.AutoSize = true;
            this.referencjeL.ForeColor = System.Drawing.Color.Red;
            this.referencjeL.Location = new System.Drawing.Point(469, 226);
            this.referencjeL.Name = "referencjeL";
            this.referencjeL.Size = new System.Drawing.Size(16, 17);
            this.referencjeL.TabIndex = 30;
            this.referencjeL.Text = "(*)";
            this.referencjeL.UseCompatibleTextRendering = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(469, 203);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 17);
            this.label2.TabIndex = 27;
            this.label2.Text = "(*)";
            this.label2.UseCompatibleTextRendering = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 297);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(475, 30);
            this.label5.TabIndex = 34;
            this.label5.Text = "Po otrzymaniu zgłoszenia, odsyłamy fakturą proforma. Następnie po zaksięgowaniu pieniędzy na naszym koncie odsyłamy link do pobrania wybranej wersji programu oraz klucz licencji.";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.webBrowser1);
            this.tabPage2.Controls.Add(this.opis2TextBox);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.bankTextBox);
            this.tabPage2.Controls.Add(this.nrKontaTextBox);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(493, 375);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Dane opcjonalne";
            // 
            // opis2TextBox
            // 
            this.opis2TextBox.BackColor = System.Drawing.Color.White;
            this.opis2TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.opis2TextBox.ForeColor = System.Drawing.Color.Red;
            this.opis2TextBox.Location = new System.Drawing.Point(5, 58);
            this.opis2TextBox.Multiline = true;
            this.opis2TextBox.Name = "opis2TextBox";
            this.opis2TextBox.ReadOnly = true;
            this.opis2TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.opis2TextBox.Size = new System.Drawing.Size(482, 110);
            this.opis2TextBox.TabIndex = 4;
            this.opis2TextBox.Text = resources.GetString("opis2TextBox.Text");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(100, 424);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 1;
            this.panel1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(5, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(190, 90);
            this.panel2.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(10, 28);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Przesyłanie danych..";
            // 
            // tmr
            // 
            this.tmr.Interval = 2000;
            // 
            // RejestracjaForm
            // 
            this.AcceptButton = this.zapiszBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.anulujBtn;
            this.ClientSize = new System.Drawing.Size(507, 444);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zapiszBtn);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.sendBtn);
            this.Controls.Add(this.anulujBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RejestracjaForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Internetowa rejestracja programu";
            this.Load += new System.EventHandler(this.RejestracjaForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Runs after the constructor, so values read from the database replace the designer
        /// defaults, including the referral checkbox.
        /// </summary>
        private void RejestracjaForm_Load(object sender, System.EventArgs e)
        {
            Odczytaj();
        }

        /// <summary>
        /// Encodes the string in the system ANSI code page, then as Base64. For example, "Ala"
        /// gives bytes 41 6C 61, which become "QWxh". Null input returns null, which String.Format
        /// writes as an empty value.
        /// </summary>
        private string  KodujBase64(string data)
        {
            if (data != null)
                return Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(data));
            else
                return null;
        }

        /// <summary>
        /// Reverses KodujBase64 using the same ANSI code page; Convert.FromBase64String throws
        /// FormatException on text that is not valid Base64.
        /// </summary>
        private string DekodujBase64(string data)
        {
            if (data != null)
                return System.Text.Encoding.Default.GetString(Convert.FromBase64String(data));
            else
                return null;
        }
        /// <summary>
        /// The &amp;&amp; short-circuits, so Zapisz runs only after all required fields pass. If
        /// Zapisz returns false (the user declined or the row count was not 1), nothing is sent.
        /// </summary>
        private void sendBtn_Click(object sender, System.EventArgs e)
        {
            if (this.ValidateForm() && Zapisz())
            {
                // pobierz wersje
                System.Reflection.Assembly r = System.Reflection.Assembly.GetExecutingAssembly();
                FileVersionInfo version = FileVersionInfo.GetVersionInfo(r.Location);
                // Version's constructor throws if the assembly's file version string is not in the
                // "major.minor[.build[.revision]]" form.
                Version ver = new Version(version.FileVersion);

                // pobierz kluck
                string key = string.Concat(LicenceKey.GetCPUIdList());

                // Shows the "sending" panel over the tabs. The explicit Update calls force a
                // repaint, because everything that follows runs synchronously on the UI thread and
                // would otherwise block painting until the handler returns.
                panel1.Location = new Point(146, 109);
                panel1.Visible = true; this.Update();
                panel1.Update();

                // This fixed program name goes into both the XML Program element and the Base64
                // Program query value.
                string nazwaP = "EvneRix";
                string program = nazwaP;

                // utworz plik licencji
                string filename = "licence.xml";
                // The relative name puts the file in the current working directory and overwrites
                // any earlier copy. The writer must be closed at 873 before the mailer attaches
                // the file by name.
                XmlTextWriter writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
                writer.IndentChar = ' ';
                writer.Indentation = 4;
                writer.Formatting = Formatting.Indented;
                writer.WriteStartElement("Licence");
                writer.WriteElementString("Nazwisko", this.nazwiskoTextBox.Text);
                writer.WriteElementString("Nazwa", this.nazwaTextBox.Text);
                writer.WriteElementString("Ulica", this.ulicaTextBox.Text);
                writer.WriteElementString("KodPocztowy", this.kodTextBox.Text);
                writer.WriteElementString("Miejscowosc", this.miejscowoscTextBox.Text);
                writer.WriteElementString("NIP", this.nipTextBox.Text);
                writer.WriteElementString("Telefon", this.telefonTextBox.Text);
                writer.WriteElementString("WWW", this.wwwTextBox.Text);
                writer.WriteElementString("Email", this.emailTextBox.Text);

                // bool.ToString yields "True" or "False".
                writer.WriteElementString("Ref", this.referencjeCB.Checked.ToString());

                writer.WriteElementString("Program", program);
                writer.WriteElementString("Version", ver.ToString(2));
                writer.WriteElementString("CPU", key);

                // The licence limit fields are written as "free", and the key element is left
                // empty.
                writer.WriteElementString("LicenceDateEnd", "free");
                writer.WriteElementString("LicencePokoi", "free");
                writer.WriteElementString("LicenceMod", "free");
                writer.WriteElementString("LicenceKey", "");
                writer.WriteEndElement();
                writer.Close();

                // pobierz link do strony z kluczem
                string val = "http://register.velvenia.example/VelveNia/users/ProgramRegister.aspx?";

                // Every personal field and the program name are Base64-encoded through
                // KodujBase64. Ref, Version and CPU are appended as plain text.
                val += String.Format("Nazwisko={0}&Nazwa={1}&Ulica={2}&"
                    , KodujBase64(this.nazwiskoTextBox.Text)
                    , KodujBase64(this.nazwaTextBox.Text)
                    , KodujBase64(this.ulicaTextBox.Text));

                val += String.Format("KodPocztowy={0}&Miejscowosc={1}&NIP={2}&"
                    , KodujBase64(this.kodTextBox.Text)
                    , KodujBase64(this.miejscowoscTextBox.Text)
                    , KodujBase64(this.nipTextBox.Text));

                val += String.Format("Telefon={0}&WWW={1}&Email={2}&Program={3}&Ref={4}&Version={5}&CPU={6}"
                    , KodujBase64(this.telefonTextBox.Text)
                    , KodujBase64(this.wwwTextBox.Text)
                    , KodujBase64(this.emailTextBox.Text)
                    , KodujBase64(program)
                    , this.referencjeCB.Checked.ToString()
                    , ver.ToString()
                    , key
                    );

                // Navigate returns at once and the page loads in the background while the mail is
                // sent. tmr_Tick is the code that reads the loaded page through DocumentText.
                this.webBrowser1.Navigate(val);

                // pobierz klucz
                string LicenceKey1 = KMail.LicenceKey.Hash(
                    this.nazwaTextBox.Text.ToUpper() +
                    this.ulicaTextBox.Text.ToUpper() +
                    this.nipTextBox.Text.ToUpper());

                // wysylanie maila
                string subject = "Zamówienie na program KSzkoła";
                subject += " - " + ver.ToString();

                // A plain-text body with one detail per line; the city follows the postal code on
                // the same line, and the hashed key is sent as "Key".
                string body = string.Format("{0}\r\n{1}\r\n{2}\r\n{3} {4}\r\nNIP: {5}\r\nTelefon: {6}\r\nwww: {7}\r\nKey: {8}\r\nReferencje: {9}\r\n",
                    this.nazwiskoTextBox.Text,
                    this.nazwaTextBox.Text,
                    this.ulicaTextBox.Text,
                    this.kodTextBox.Text,
                    this.miejscowoscTextBox.Text,
                    this.nipTextBox.Text,
                    this.telefonTextBox.Text,
                    this.wwwTextBox.Text,
                    LicenceKey1,
                    this.referencjeCB.Checked.ToString());

                // The attachment refers to licence.xml by file name, so the file written above
                // must still exist when SendMail runs.
                Kmail.SMTP.Mailer m = new Kmail.SMTP.Mailer();
                Kmail.SmtpAttachment att = new Kmail.SmtpAttachment();
                att.FileName = filename;
                KMail.AttachType attype = new KMail.AttachType();
                att.ContentType = attype.ContentType;
                att.Location = Kmail.AttachmentLocation.FileName;
                m.Attachments.Add(att);
                // Repaints the panel again just before the blocking network call.
                panel1.Update();
                // The user's e-mail, a fixed address, the subject and body, plain-text format, a
                // fixed sending account and server on port 587 are passed. SendMail's bool result
                // chooses between the two branches below.
                if (m.SendMail(emailTextBox.Text, "programy@velvenia.example",
                    subject, body,
                    Kmail.SMTP.Mailer.MailFormat.Text,
                    "send@velvenia.example", "<SMTP_PASSWORD>",
                    "velvenia.example", 587))
                {
                    MessageBox.Show("Dane zostały przesłane.\r\nW przeciąg najbliższych paru godzin otrzymają Państwo mail z fakturą oraz kluczem licencji.",
                        "Informacja");
                    panel1.Visible = false;
                    this.Update();
                    // Success ends the dialog with Abort rather than OK, so the caller can tell
                    // that the order was mailed.
                    DialogResult = DialogResult.Abort;
                    base.Dispose();
                }
                else
                {
                    panel1.Visible = false;
                    this.Update();
                    // On failure the form stays open for another attempt, and the user is pointed
                    // to licence.xml in the program folder to send by hand.
                    string msg = "Próba przesłania internetowej prośby o rejestrację nie powiodła się.\r\n" +
                        "Sprawdź czy wszystkie wymagane pola zostały poprawnie uzupełnione\r\n" +
                        "i spróbuj ponownie przesłać nam swoje dane.\r\n" +
                        "Jeśli problem się powtórzy, konieczne będzie przejście do katalogu głównego programu\r\n" +
                        "(domyślnie: C:\\VelveNia\\ObdaNor) i przesłanie nam z tego katalogu pliku 'licence.xml'.";
                    MessageBox.Show(msg);
                }
            }
        }

        /// <summary>
        /// Builds the expected key by hashing a fixed prefix joined to hardwareKey1, then searches
        /// for it in the downloaded page text. Only whether it appears matters, not where. When
        /// found, the key is stored in the Key row with ID 0 and true is returned.
        /// </summary>
        private bool SprawdzZarejestrujZapisz(string hardwareKey1, string docText)
        {
            string key = KMail.LicenceKey.Hash("EvneRix12" + hardwareKey1);

            int i = docText.LastIndexOf(key);
            if (i != -1)
            {
                        string sql = "UPDATE [Key] SET [Key].[Key]=@Key WHERE ([KeyID] = 0)";
                        Command cmd = new Command(sql);
                        cmd.AddParameter("@Key", System.Data.SqlDbType.NVarChar, key);
                        // An UPDATE affecting no rows means row 0 does not exist yet, so it is
                        // inserted instead. The result is one Key row whether or not one existed
                        // before.
                        if (DataBase.Basic.ExecuteNonQuery(cmd) == 0)
                        {
                            sql = "INSERT INTO [Key] ([KeyID], [Key]) VALUES (0, @Key)";
                            cmd = new Command(sql);
                            cmd.AddParameter("@Key", System.Data.SqlDbType.NVarChar, key);
                            DataBase.Basic.ExecuteNonQuery(cmd);
                        }
                        return true;
            }
            return false;
        }

        /// <summary>
        /// validuje i sprawdza formularz
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zapiszBtn_Click(object sender, System.EventArgs e)
        {
            // Order mode, set by the int constructor, bypasses the registration checks and the
            // database save.
            if (zapiszBtn.Text == "Zamawiam")
            {
                SendOrder();
                return;
            }

            // A missing row or an empty stored key both count as "not registered", and then no
            // warning is shown.
            object licence = DataBase.Basic.ExecuteScalar("SELECT [Key] FROM [Key] WHERE [KeyID] = 0");
            string licenceStr = "";
            if (licence != null)
                licenceStr = licence.ToString();
            // The braceless if covers only the prompt. When a key is stored and the user answers
            // No, the handler returns without saving; otherwise it falls through to validation.
            if (licenceStr != "")
                if (MessageBox.Show("Program został już zarejestrowany! Do czasu ponownej rejestracji, " +
                    "\r\nzmiana niektórych danych, może spowodować zablokowanie programu. " +
                    "\r\n(W razie konieczności przywróć uprzednio zarejestrowane dane). " +
                    "\r\nCzy chcesz poprawić zarejestrowane uprzednio dane?", 
                    "Uwaga",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
            // Closes with OK only when every required field is filled and Zapisz affected exactly
            // one row.
            if (ValidateForm() && Zapisz())
            {
                DialogResult = DialogResult.OK;
                base.Dispose();
            }
        }

        private void anulujBtn_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            base.Dispose();
        }

        #endregion

        #region Zapis i odczyt danych z bazy

        /// <summary>
        /// Writes the form into the NazwaObiektu row with ID 0 and returns true only when exactly
        /// one row was affected. A declined confirmation closes the form with Cancel and returns
        /// false, so callers skip their follow-up steps.
        /// </summary>
        private bool Zapisz()
        {
            DataTable dt1 = DataBase.Basic.ExecuteDataTable("SELECT * FROM [Key] WHERE ([KeyID] = 0)");

            if (dt1.Rows.Count > 0 && zmianyBool)
            {
                if (MessageBox.Show("Program został już zarejestrowany!\r\n" +
                    "Po zmianie danych konieczna będzie jego ponowna rejestracja.\nCzy jesteś pewien, że chcesz zmienić wprowadzone nowe dane?",
                    "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    DialogResult = DialogResult.Cancel;
                    base.Dispose();
                    return false;
                }
            }

            string query;

            // The fixed ID 0 keeps a single details record; whether it exists decides between
            // INSERT and UPDATE, and both use the same parameter set.
            DataTable table = DataBase.Basic.ExecuteDataTable("SELECT * FROM  [NazwaObiektu] WHERE (NazwaObiektuID = 0)");
            if (table.Rows.Count == 0)
            {
                query = "INSERT INTO [NazwaObiektu] "
                    + "([NazwaObiektuID], [Nazwisko], [Nazwa], [Ulica], [KodPocztowy], "
                    + "[Miejscowosc], [Kraj], [NIP], [Telefon], [Email], [Bank], [NrKontaBankowego], "
                    + "[WWW], [Referencje]) "
                    + "VALUES (0, @Nazwisko, @Nazwa, @Ulica, @KodPocztowy, "
                    + "@Miejscowosc, @Kraj, @NIP, @Telefon, @Email, @Bank, @NrKontaBankowego, @WWW, @Referencje)";
            }
            else
            {
                query = "UPDATE [NazwaObiektu] "
                    + " SET Nazwisko = @Nazwisko, Nazwa = @Nazwa, Ulica = @Ulica, KodPocztowy = @KodPocztowy, "
                    + "Miejscowosc = @Miejscowosc, Kraj = @Kraj, NIP = @NIP, Telefon = @Telefon, Email = @Email, "
                    + "Bank = @Bank, NrKontaBankowego = @NrKontaBankowego, WWW = @WWW, Referencje = @Referencje "
                    + " WHERE ([NazwaObiektuID] = 0)";
            }
            Command cmd = new Command(query);

            cmd.AddParameter("@Nazwisko", System.Data.SqlDbType.NVarChar, nazwiskoTextBox.Text);
            cmd.AddParameter("@Nazwa", System.Data.SqlDbType.NVarChar, nazwaTextBox.Text);
            cmd.AddParameter("@Ulica", System.Data.SqlDbType.NVarChar, ulicaTextBox.Text);
            cmd.AddParameter("@KodPocztowy", System.Data.SqlDbType.NVarChar, kodTextBox.Text);
            cmd.AddParameter("@Miejscowosc", System.Data.SqlDbType.NVarChar, miejscowoscTextBox.Text);
            // The country is always stored as "Polska"; the form has no field for it.
            cmd.AddParameter("@Kraj", System.Data.SqlDbType.NVarChar, "Polska");
            cmd.AddParameter("@NIP", System.Data.SqlDbType.NVarChar, nipTextBox.Text);
            cmd.AddParameter("@Telefon", System.Data.SqlDbType.NVarChar, telefonTextBox.Text);
            cmd.AddParameter("@Email", System.Data.SqlDbType.NVarChar, emailTextBox.Text);
            cmd.AddParameter("@Bank", System.Data.SqlDbType.NVarChar, this.bankTextBox.Text);
            cmd.AddParameter("@NrKontaBankowego", System.Data.SqlDbType.NVarChar, this.nrKontaTextBox.Text);
            cmd.AddParameter("@WWW", System.Data.SqlDbType.NVarChar, this.wwwTextBox.Text);
            // The checkbox is stored as a Bit column and read back by Odczytaj through
            // Convert.ToBoolean.
            cmd.AddParameter("@Referencje", System.Data.SqlDbType.Bit, referencjeCB.Checked);

            int rowCount = DataBase.Basic.ExecuteNonQuery(cmd);
            if (rowCount == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns false, leaving the designer's empty fields, when row 0 does not exist. The
        /// checkbox is set to checked first, so a first run shows consent as given.
        /// </summary>
        private bool Odczytaj()
        {
            string query = "SELECT * FROM  [NazwaObiektu] WHERE (NazwaObiektuID = 0)";

            Command cmd = new Command(query);
            DataTable dt = DataBase.Basic.ExecuteDataTable(cmd);

            referencjeCB.Checked = true;
            // jeżeli brak danych to zakończ
            if (dt.Rows.Count == 0) return false;

            nazwiskoTextBox.Text = dt.Rows[0]["Nazwisko"].ToString();
            nazwaTextBox.Text = dt.Rows[0]["Nazwa"].ToString();
            ulicaTextBox.Text = dt.Rows[0]["Ulica"].ToString();
            kodTextBox.Text = dt.Rows[0]["KodPocztowy"].ToString();
            miejscowoscTextBox.Text = dt.Rows[0]["Miejscowosc"].ToString();
            nipTextBox.Text = dt.Rows[0]["NIP"].ToString();
            telefonTextBox.Text = dt.Rows[0]["Telefon"].ToString();
            emailTextBox.Text = dt.Rows[0]["Email"].ToString();
            wwwTextBox.Text = dt.Rows[0]["WWW"].ToString();

            bankTextBox.Text = dt.Rows[0]["Bank"].ToString();
            nrKontaTextBox.Text = dt.Rows[0]["NrKontaBankowego"].ToString();
            // The Referencje column must hold a non-null value, because Convert.ToBoolean cannot
            // convert DBNull.
            referencjeCB.Checked = Convert.ToBoolean(dt.Rows[0]["Referencje"]);
            // A stored single space is turned into an empty box, so the required-field checks
            // treat it as missing. Nazwa, WWW, Bank and NrKontaBankowego are not treated this way.
            if (nazwiskoTextBox.Text == " ") nazwiskoTextBox.Text = "";
            if (ulicaTextBox.Text == " ") ulicaTextBox.Text = "";
            if (kodTextBox.Text == " ") kodTextBox.Text = "";
            if (miejscowoscTextBox.Text == " ") miejscowoscTextBox.Text = "";
            if (nipTextBox.Text == " ") nipTextBox.Text = "";
            if (telefonTextBox.Text == " ") telefonTextBox.Text = "";
            if (emailTextBox.Text == " ") emailTextBox.Text = "";

            return true;
        }

        #endregion

        #region Walidacja

        // validuje cale okno
        private bool ValidateForm()
        {
            // Checks run in field order and stop at the first empty field. Only that field's error
            // icon is updated, and later fields keep whatever error state they had before.
            if (ValidateNazwisko()
                    && ValidateNazwa()
                    && ValidateUlica()
                    && ValidateKod()
                    && ValidateMiejscowosc()
                    && ValidateNIP()
                    && ValidateTelefon()
                    && ValidateEmail())
                return true;
            return false;
        }

        /// <summary>
        /// sprawdza wprowadzone nazwisko
        /// </summary>
        /// <returns></returns>
        private bool ValidateNazwisko()
        {
            // jezeli nie jest wprowadzony tekst
            if (nazwiskoTextBox.Text.Length == 0)
            {
                // zapisanie informacji o bledzie
                errorProvider1.SetError(nazwiskoLabel, "Nazwisko musi być wprowadzone");
                // The error icon is attached to the label, not the text box. Only length zero
                // fails, so a single space passes.
                return false;
            }
            else
            {
                errorProvider1.SetError(nazwiskoLabel, "");
                return true;
            }
        }

        private bool ValidateNazwa()
        {
            // jezeli nie jest wprowadzony tekst
            if (nazwaTextBox.Text.Length == 0)
            {
                // zapisanie informacji o bledzie
                errorProvider1.SetError(nazwaLabel, "Wprowadz nazwę swojego obiektu");
                return false;
            }
            else
            {
                errorProvider1.SetError(nazwaLabel, "");
                return true;
            }
        }

        private bool ValidateUlica()
        {
            // jezeli nie jest wprowadzony tekst
            if (ulicaTextBox.Text.Length == 0)
            {
                // zapisanie informacji o bledzie
                errorProvider1.SetError(ulicaLabel, "Wprowadz adres obiektu");
                return false;
            }
            else
            {
                errorProvider1.SetError(ulicaLabel, "");
                return true;
            }
        }

        private bool ValidateKod()
        {
            // jezeli nie jest wprowadzony tekst
            if (kodTextBox.Text.Length == 0)
            {
                // zapisanie informacji o bledzie
                errorProvider1.SetError(kodLabel, "Wprowadz kod pocztowy");
                return false;
            }
            else
            {
                errorProvider1.SetError(kodLabel, "");
                return true;
            }
        }

        private bool ValidateMiejscowosc()
        {
            // jezeli nie jest wprowadzony tekst
            if (miejscowoscTextBox.Text.Length == 0)
            {
                // zapisanie informacji o bledzie
                errorProvider1.SetError(miejscowoscLabel, "Wprowadz nazwę miejscowości");
                return false;
            }
            else
            {
                errorProvider1.SetError(miejscowoscLabel, "");
                return true;
            }
        }

        private bool ValidateNIP()
        {
            // jezeli nie jest wprowadzony tekst
            if (nipTextBox.Text.Length == 0)
            {
                // zapisanie informacji o bledzie
                errorProvider1.SetError(nipLabel, "Wprowadz nip");
                return false;
            }
            else
            {
                errorProvider1.SetError(nipLabel, "");
                return true;
            }
        }

        private bool ValidateTelefon()
        {
            // jezeli nie jest wprowadzony tekst
            if (telefonTextBox.Text.Length == 0)
            {
                // zapisanie informacji o bledzie
                errorProvider1.SetError(telefonLabel, "Wprowadz telefon");
                return false;
            }
            else
            {
                errorProvider1.SetError(telefonLabel, "");
                return true;
            }
        }

        private bool ValidateEmail()
        {
            // jezeli nie jest wprowadzony tekst
            if (emailTextBox.Text.Length == 0)
            {
                // zapisanie informacji o bledzie
                errorProvider1.SetError(emailLabel, "Wprowadz adres e-mail");
                return false;
            }
            else
            {
                errorProvider1.SetError(emailLabel, "");
                return true;
            }
        }

        #endregion

        #region Zdarzenia kontrolek

        /// <summary>
        /// Any edit of the name, street or NIP sets the flag to false, which skips Zapisz's
        /// overwrite confirmation.
        /// </summary>
        private void zmianaTextBox_TextChanged(object sender, System.EventArgs e)
        {
            zmianyBool = false;
        }
        #endregion

        /// <summary>
        /// Polls the embedded browser every 2000 ms and does nothing while its status text is
        /// empty. The timer is disabled first, so the check after a load runs only once.
        /// </summary>
        private void tmr_Tick(object sender, System.EventArgs e)
        {
            if (webBrowser1.StatusText == "")
                return;

            tmr.Enabled = false;

            Kmail.SMTP.Mailer m = new Kmail.SMTP.Mailer();

            panel1.Visible = false;
            this.Update();

            // The two outcomes differ in the status mail ("Udane" or "NieUdane"), the message
            // shown and the DialogResult: Yes when the page contained the key, Abort otherwise.
            // Neither SendMail result is checked.
            string docText = webBrowser1.DocumentText;
            if (docText != "" && SprawdzZarejestrujZapisz(this._hardwareKey1, docText))
            {
                m.SendMail(emailTextBox.Text, "programy@velvenia.example",
                "Udane", "Udane",
                Kmail.SMTP.Mailer.MailFormat.Text,
                "send@velvenia.example", "<SMTP_PASSWORD>",
                "velvenia.example", 587);
                MessageBox.Show("Dziękujemy za rejestrację naszego programu.\r\n" +
                    "Od tej chwili, program jest już w pełni aktywny\r\n" +
                    "i można z niego korzystać bez ograniczeń.");
                DialogResult = DialogResult.Yes;
                base.Dispose();
            }
            else
            {
                m.SendMail(emailTextBox.Text, "programy@velvenia.example",
                    "NieUdane", "NieUdane",
                    Kmail.SMTP.Mailer.MailFormat.Text,
                    "send@velvenia.example", "<SMTP_PASSWORD>",
                    "velvenia.example", 587);
                MessageBox.Show("W przeciągu najbliższych paru dni otrzymasz e-mail\r\n" +
                    "z klucz licencyjny potrzebny do zarejestrowania programu.");
                DialogResult = DialogResult.Abort;
                base.Dispose();
            }                
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the address through the shell, which uses the system's default browser.
            Process.Start("http://www.velvenia.example/program-hotelowy/oplaty.html");
        }

        private void referencjeLL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.velvenia.example/referencje.html");
        }

        /// <summary>
        /// Follows the same path as sendBtn_Click, with four differences. It does not save to the
        /// database, it requires an edition choice that becomes the program name, it adds the Uwagi
        /// text to the mail, and it ends with OK instead of Abort.
        /// </summary>
        private void SendOrder()
        {
            if (this.ValidateForm())
            {
                // bez rejestracji
                {
                    // pobierz wersje
                    System.Reflection.Assembly r = System.Reflection.Assembly.GetExecutingAssembly();
                    FileVersionInfo version = FileVersionInfo.GetVersionInfo(r.Location);
                    Version ver = new Version(version.FileVersion);

                    // pobierz kluck
                    string key = string.Concat(LicenceKey.GetCPUIdList());

                    panel1.Location = new Point(146, 109);
                    panel1.Visible = true; this.Update();
                    panel1.Update();

                    string nazwaP = "";

                    // Indexes 1 to 3 map to the listed editions. The combo box keeps the default
                    // editable style, so typed text gives index -1, which matches no case and
                    // leaves the name empty.
                    switch (cbObdaNorWersja.SelectedIndex)
                    {
                        case 0:
                            MessageBox.Show("Nie wybrano żadnej wersji programu.");
                            // The panel was shown above before this check, so it is hidden again
                            // before returning.
                            panel1.Visible = false;
                            return;
                        case 1:
                            nazwaP = "ObdaNor Pro";
                            break;
                        case 2:
                            nazwaP = "ObdaNor Standard";
                            break;
                        case 3:
                            nazwaP = "ObdaNor Light";
                            break;
                    }
                    string program = nazwaP;

                    // utworz plik licencji
                    string filename = "licence.xml";
                    XmlTextWriter writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
                    writer.IndentChar = ' ';
                    writer.Indentation = 4;
                    writer.Formatting = Formatting.Indented;
                    writer.WriteStartElement("Licence");
                    writer.WriteElementString("Nazwisko", this.nazwiskoTextBox.Text);
                    writer.WriteElementString("Nazwa", this.nazwaTextBox.Text);
                    writer.WriteElementString("Ulica", this.ulicaTextBox.Text);
                    writer.WriteElementString("KodPocztowy", this.kodTextBox.Text);
                    writer.WriteElementString("Miejscowosc", this.miejscowoscTextBox.Text);
                    writer.WriteElementString("NIP", this.nipTextBox.Text);
                    writer.WriteElementString("Telefon", this.telefonTextBox.Text);
                    writer.WriteElementString("WWW", this.wwwTextBox.Text);
                    writer.WriteElementString("Email", this.emailTextBox.Text);

                    writer.WriteElementString("Ref", this.referencjeCB.Checked.ToString());

                    writer.WriteElementString("Program", program);
                    writer.WriteElementString("Version", ver.ToString(2));
                    writer.WriteElementString("CPU", key);

                    writer.WriteElementString("LicenceDateEnd", "free");
                    writer.WriteElementString("LicencePokoi", "free");
                    writer.WriteElementString("LicenceMod", "free");
                    writer.WriteElementString("LicenceKey", "");
                    writer.WriteEndElement();
                    writer.Close();

                    // pobierz link do strony z kluczem
                    string val = "http://register.velvenia.example/VelveNia/users/ProgramRegister.aspx?";

                    val += String.Format("Nazwisko={0}&Nazwa={1}&Ulica={2}&"
                        , KodujBase64(this.nazwiskoTextBox.Text)
                        , KodujBase64(this.nazwaTextBox.Text)
                        , KodujBase64(this.ulicaTextBox.Text));

                    val += String.Format("KodPocztowy={0}&Miejscowosc={1}&NIP={2}&"
                        , KodujBase64(this.kodTextBox.Text)
                        , KodujBase64(this.miejscowoscTextBox.Text)
                        , KodujBase64(this.nipTextBox.Text));

                    val += String.Format("Telefon={0}&WWW={1}&Email={2}&Program={3}&Ref={4}&Version={5}&CPU={6}"
                        , KodujBase64(this.telefonTextBox.Text)
                        , KodujBase64(this.wwwTextBox.Text)
                        , KodujBase64(this.emailTextBox.Text)
                        , KodujBase64(program)
                        , this.referencjeCB.Checked.ToString()
                        , ver.ToString()
                        , key
                        );

                    this.webBrowser1.Navigate(val);

                    // pobierz klucz
                    string LicenceKey1 = KMail.LicenceKey.Hash(
                        this.nazwaTextBox.Text.ToUpper() +
                        this.ulicaTextBox.Text.ToUpper() +
                        this.nipTextBox.Text.ToUpper());

                    // wysylanie maila
                    string subject = "Zamówienie na program " + nazwaP;
                    subject += " - " + ver.ToString();

                    // Same layout as the registration mail, followed by a blank line and the
                    // user's order notes.
                    string body = string.Format("{0}\r\n{1}\r\n{2}\r\n{3} {4}\r\nNIP: {5}\r\nTelefon: {6}\r\nwww: {7}\r\nKey: {8}\r\nReferencje: {9}\r\n\r\nUwagi: {10}",
                        this.nazwiskoTextBox.Text,
                        this.nazwaTextBox.Text,
                        this.ulicaTextBox.Text,
                        this.kodTextBox.Text,
                        this.miejscowoscTextBox.Text,
                        this.nipTextBox.Text,
                        this.telefonTextBox.Text,
                        this.wwwTextBox.Text,
                        LicenceKey1,
                        this.referencjeCB.Checked.ToString(),
                        this.tbUwagi.Text);

                    Kmail.SMTP.Mailer m = new Kmail.SMTP.Mailer();
                    Kmail.SmtpAttachment att = new Kmail.SmtpAttachment();
                    att.FileName = filename;
                    KMail.AttachType attype = new KMail.AttachType();
                    att.ContentType = attype.ContentType;
                    att.Location = Kmail.AttachmentLocation.FileName;
                    m.Attachments.Add(att);
                    panel1.Update();
                    if (m.SendMail(emailTextBox.Text, "programy@velvenia.example",
                        subject, body,
                        Kmail.SMTP.Mailer.MailFormat.Text,
                        "send@velvenia.example", "<SMTP_PASSWORD>",
                        "velvenia.example", 587))
                    {
                        MessageBox.Show("Dziękujemy za złożenie zamówienia.",
                            "Informacja");
                        panel1.Visible = false;
                        this.Update();
                        DialogResult = DialogResult.OK;
                        base.Dispose();
                    }
                    else
                    {
                        // On failure the panel is hidden and the form stays open; the message
                        // gives other ways to place the order.
                        panel1.Visible = false;
                        MessageBox.Show("Nie udało się przesłać zamówienia. \r\nProsimy złożyć zamówienie na nasz e-mail: biuro@velvenia.example lub telefonicznie.",
                            "Bład wysyłania");
                    }
                }
            }
        }
    }
}
