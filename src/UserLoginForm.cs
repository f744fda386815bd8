/*
 * Checks a user name and password against the active rows of Users. In start mode a successful
 * login stores the user's ID and type in static fields and sets CUser.ActiveUserPoziom. Otherwise
 * the login succeeds only for the admin type and changes nothing shared. OK is set only on
 * success. Every failed check keeps the dialog open and shows a message in red; Anuluj or Esc
 * returns Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ObdaNor
{
    /// <summary>
    /// Logowanie użytkownika (tabela Users). Przy starcie programu ustala zalogowanego użytkownika;
    /// w innych miejscach (new UserLoginForm()) tylko potwierdza uprawnienia administratora.
    /// </summary>
    public class UserLoginForm : Form
    {
        /// <summary>
        /// Static and shared by the whole program; only a start-mode login writes it.
        /// </summary>
        public static int UserID;
        public static string UserType = "";

        private readonly bool start;
        private Label lblUzytkownik;
        private Label lblHaslo;
        private Label lblKomunikat;
        private TextBox tbUzytkownik;
        private TextBox tbHaslo;
        private Button btnOK;
        private Button btnAnuluj;

        public UserLoginForm() : this(false)
        {
        }

        public UserLoginForm(bool start)
        {
            this.start = start;
            InitializeComponent();
            if (!start)
            {
                this.Text = "Logowanie administratora";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (tbUzytkownik.Text == "" || tbHaslo.Text == "")
            {
                lblKomunikat.Text = "Wpisz nazwę użytkownika i hasło.";
                (tbUzytkownik.Text == "" ? tbUzytkownik : tbHaslo).Focus();
                return;
            }
            CKWSQL.Command command = new CKWSQL.Command("SELECT [UserID], [UserType] FROM [Users] WHERE ([UserName] = @UserName) AND ([Password] = @Password) AND ([Active] = 1)");
            command.AddParameter("@UserName", SqlDbType.NVarChar, tbUzytkownik.Text);
            command.AddParameter("@Password", SqlDbType.NVarChar, tbHaslo.Text);
            DataTable dt = DataBase.Basic.ExecuteDataTable(command);
            // Exactly one matching row is required, so both no match and several identical matches
            // are rejected.
            if (dt.Rows.Count != 1)
            {
                lblKomunikat.Text = "Nieprawidłowa nazwa użytkownika lub hasło.";
                tbHaslo.SelectAll();
                tbHaslo.Focus();
                return;
            }
            string typ = dt.Rows[0]["UserType"].ToString();
            if (start)
            {
                UserID = (int)dt.Rows[0]["UserID"];
                UserType = typ;
                // The stored text must equal a CUser.UserTypes member name, case included, or
                // Enum.Parse throws.
                CUser.ActiveUserPoziom = (int)Enum.Parse(typeof(CUser.UserTypes), typ);
            }
            else if (typ != CUser.UserTypes.admin.ToString())
            {
                lblKomunikat.Text = "Użytkownik nie jest administratorem programu.";
                tbUzytkownik.SelectAll();
                tbUzytkownik.Focus();
                return;
            }
            // Reached only after every check has passed. Setting DialogResult closes the modal
            // dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblUzytkownik = new Label();
            this.lblHaslo = new Label();
            this.lblKomunikat = new Label();
            this.tbUzytkownik = new TextBox();
            this.tbHaslo = new TextBox();
            this.btnOK = new Button();
            this.btnAnuluj = new Button();
            this.SuspendLayout();
            this.lblUzytkownik.Location = new Point(12, 15);
            this.lblUzytkownik.Size = new Size(100, 20);
            this.lblUzytkownik.Text = "Użytkownik:";
            this.tbUzytkownik.Location = new Point(115, 12);
            this.tbUzytkownik.Name = "tbUzytkownik";
            this.tbUzytkownik.Size = new Size(170, 20);
            this.lblHaslo.Location = new Point(12, 43);
            this.lblHaslo.Size = new Size(100, 20);
            this.lblHaslo.Text = "Hasło:";
            this.tbHaslo.Location = new Point(115, 40);
            this.tbHaslo.Name = "tbHaslo";
            this.tbHaslo.Size = new Size(170, 20);
            this.tbHaslo.UseSystemPasswordChar = true;
            this.lblKomunikat.ForeColor = Color.Red;
            this.lblKomunikat.Location = new Point(12, 68);
            this.lblKomunikat.Name = "lblKomunikat";
            this.lblKomunikat.Size = new Size(273, 20);
            this.btnOK.Location = new Point(115, 94);
            this.btnOK.Size = new Size(82, 25);
            this.btnOK.Text = "&Zaloguj";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnAnuluj.DialogResult = DialogResult.Cancel;
            this.btnAnuluj.Location = new Point(203, 94);
            this.btnAnuluj.Size = new Size(82, 25);
            this.btnAnuluj.Text = "&Anuluj";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new Size(297, 131);
            this.Controls.AddRange(new Control[] { this.lblUzytkownik, this.tbUzytkownik, this.lblHaslo, this.tbHaslo, this.lblKomunikat, this.btnOK, this.btnAnuluj });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Logowanie - EvneRix";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
