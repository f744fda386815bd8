/*
 * Adds or updates one row of AsortymentGrupy. The constructor takes the id, name and active flag,
 * and Load copies them into the controls. Saving checks the name and writes it with INSERT or
 * UPDATE, leaving the result in the public fields. Id 0 means a new group, whose key is read back
 * from the insert.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CKWSQL;

namespace ObdaNor.MelriNia
{
    /// <summary>
    /// Dodaje albo poprawia grupę asortymentu (tabela AsortymentGrupy). Zapisuje ją sama; po OK
    /// wywołujący czyta m_GrupaID, m_Nazwa i m_Active.
    /// </summary>
    public class GrupaAsortymentuForm : Form
    {
        /// <summary>
        /// Zero means the group is not stored yet; after an insert it holds the new key.
        /// </summary>
        public int m_GrupaID;
        public string m_Nazwa = "";
        public bool m_Active = true;

        private Label lblNazwa;
        private TextBox tbNazwa;
        private CheckBox cbActive;
        private Button btnZapisz;
        private Button btnCancel;
        private ErrorProvider errorProvider1;

        public GrupaAsortymentuForm()
        {
            InitializeComponent();
        }

        public GrupaAsortymentuForm(int grupaID, string nazwa, bool active)
        {
            InitializeComponent();
            m_GrupaID = grupaID;
            m_Nazwa = nazwa;
            m_Active = active;
        }

        private void InitializeComponent()
        {
            this.lblNazwa = new Label();
            this.tbNazwa = new TextBox();
            this.cbActive = new CheckBox();
            this.btnZapisz = new Button();
            this.btnCancel = new Button();
            this.errorProvider1 = new ErrorProvider();
            this.SuspendLayout();
            this.lblNazwa.Text = "Nazwa grupy:";
            this.lblNazwa.Location = new System.Drawing.Point(12, 15);
            this.lblNazwa.AutoSize = true;
            this.tbNazwa.Location = new System.Drawing.Point(100, 12);
            this.tbNazwa.Size = new System.Drawing.Size(220, 20);
            this.tbNazwa.MaxLength = 30;
            this.cbActive.Text = "Aktywna";
            this.cbActive.Location = new System.Drawing.Point(100, 40);
            this.cbActive.AutoSize = true;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Image = global::ObdaNor.Properties.Resources.button_ok;
            this.btnZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZapisz.Location = new System.Drawing.Point(140, 72);
            this.btnZapisz.Size = new System.Drawing.Size(90, 26);
            this.btnZapisz.Click += new EventHandler(this.btnZapisz_Click);
            this.btnCancel.Text = "Anuluj";
            this.btnCancel.Image = global::ObdaNor.Properties.Resources.button_cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(236, 72);
            this.btnCancel.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.errorProvider1.ContainerControl = this;
            this.ClientSize = new System.Drawing.Size(340, 110);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.tbNazwa);
            this.Controls.Add(this.cbActive);
            this.Controls.Add(this.btnZapisz);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnZapisz;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "GrupaAsortymentuForm";
            this.Text = "Grupa asortymentu";
            this.Load += new EventHandler(this.GrupaAsortymentuForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void GrupaAsortymentuForm_Load(object sender, EventArgs e)
        {
            tbNazwa.Text = m_Nazwa;
            cbActive.Checked = m_Active;
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name writes nothing, and the stored name is trimmed.
            if (tbNazwa.Text.Trim().Length == 0)
            {
                errorProvider1.SetError(tbNazwa, "Podaj nazwę grupy");
                return;
            }
            m_Nazwa = tbNazwa.Text.Trim();
            m_Active = cbActive.Checked;

            string sql;
            if (m_GrupaID == 0)
                sql = "INSERT INTO [AsortymentGrupy] ([Nazwa], [Active]) VALUES (@Nazwa, @Active); SELECT @@IDENTITY";
            else
                sql = "UPDATE [AsortymentGrupy] SET [Nazwa] = @Nazwa, [Active] = @Active WHERE ([GrupaID] = @GrupaID)";
            Command cmd = new Command(sql);
            // Added for both statements; the INSERT does not use it.
            cmd.AddParameter("@GrupaID", SqlDbType.Int, m_GrupaID);
            cmd.AddParameter("@Nazwa", SqlDbType.NVarChar, m_Nazwa);
            cmd.AddParameter("@Active", SqlDbType.Bit, m_Active);

            if (m_GrupaID == 0)
            {
                // Jak w AsortymentForm: nowy klucz zwraca samo polecenie INSERT.
                m_GrupaID = Convert.ToInt32(DataBase.Basic.ExecuteScalar(cmd));
            }
            else
                DataBase.Basic.ExecuteNonQuery(cmd);

            // Set only after the database call returns, so OK means the write completed.
            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // On cancel the public fields keep the values passed in.
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }
    }
}
