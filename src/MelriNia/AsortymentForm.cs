/*
 * Edits one assortment item in a dialog, reading from and writing back to a DataRowView supplied
 * by the caller. On load it fills the group list from the database and then either copies the
 * row's values into the controls or sets defaults for a new item. The netto, brutto and tax fields
 * recalculate each other as their text changes, and the m_edit flag stops each recalculation from
 * triggering the opposite one. Saving validates name, group and unit, copies the control values
 * into the row, runs an INSERT or UPDATE chosen by the constructor's nowy flag, and disposes the
 * form with DialogResult.OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using CKWSQL;


namespace ObdaNor.MelriNia
{
    public partial class AsortymentForm : System.Windows.Forms.Form
    {
    

        /// <summary>
        /// The caller's row. The form reads it on load and overwrites its columns on save, so after
        /// an OK result the caller sees the edited values, and for a new item also the new id.
        /// </summary>
        private DataRowView m_rowAsortyment;
        /// <summary>
        /// True when saving inserts a new Asortyment record; false when it updates the record with
        /// the row's AsortymentID.
        /// </summary>
        private bool m_nowy;
        /// <summary>
        /// Number format for the netto text: two decimals by default, four when
        /// Settings.Faktury.ObliczanieCenyBrutto is set. Brutto is always shown with two.
        /// </summary>
        string strNetto = "F2";
        /// <summary>
        /// Re-entrancy guard. It is set while a handler writes to a price field, so the TextChanged
        /// raised by that write does not start the opposite calculation and loop back.
        /// </summary>
        bool m_edit;

        public AsortymentForm(DataRowView rowAsortyment, bool nowy)
        {
            InitializeComponent();
            if (Settings.Faktury.ObliczanieCenyBrutto) 
            { 
                strNetto = "F4"; 
            }
            m_rowAsortyment = rowAsortyment;
            m_nowy = nowy;
        }

        private DataTable asortymentGrupyTab;

        private BindingSource asortymentGrupyBindingSource = new BindingSource();
        
        private void AsortymentForm_Load(object sender, System.EventArgs e)
        {
            UsersWidokOkna();
            // Only active groups are offered, and the edited item's own group, so an inactive group
            // cannot be newly chosen.
            Command asortymentGrupyCmd = new Command("SELECT * FROM [AsortymentGrupy] WHERE ([Active] = 1) OR ([GrupaID] = @GrupaID)");
            asortymentGrupyCmd.AddParameter("@GrupaID", SqlDbType.Int, m_rowAsortyment["GrupaID"]);
            asortymentGrupyTab = DataBase.Basic.ExecuteDataTable(asortymentGrupyCmd);
            asortymentGrupyBindingSource.DataSource = asortymentGrupyTab;

            grupaComboBox.DataSource = asortymentGrupyBindingSource;
            grupaComboBox.DisplayMember = "Nazwa";
            grupaComboBox.ValueMember = "GrupaID";

            if(!m_nowy)
            {
                nazwaTextBox.Text = m_rowAsortyment["Nazwa"].ToString();
                grupaComboBox.SelectedValue = (int) m_rowAsortyment["GrupaID"];
                jednostkaTextBox.Text = m_rowAsortyment["Jednostka"].ToString();
                pKWiUTextBox.Text = m_rowAsortyment["PKWiU"].ToString();
                podatekTextBox.Text = m_rowAsortyment["VAT"].ToString();
                nettoTextBox.Text = m_rowAsortyment["Netto"].ToString();
                cbActive.Checked = Convert.ToBoolean(m_rowAsortyment["Active"]);
                // nettoTextBox.Text was set above with m_edit false, so brutto has already been
                // derived from it. This pass writes the stored netto again in the strNetto format.
                if (!m_edit)
                {
                    m_edit = true;
                    nettoTextBox.Text = Convert.ToDecimal(m_rowAsortyment["Netto"]).ToString(strNetto);
                    m_edit = false;
                }
            }
            else
            {
                // Defaults for a new item are the unit "szt.", the configured default tax rate,
                // and the active flag set.
                jednostkaTextBox.Text = "szt.";
                podatekTextBox.Text = Settings.Faktury.DefaultTax.ToString();
                cbActive.Checked = true;
            }
        }

        #region --- keypress  ---

        // kwota netto z dokładnoscia do 4 miejsc po przecinku
        private void moneyTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            Helper.Money4TextBox_KeyPress(sender, e);
        }
        private void intTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only digits and Backspace get through, so the tax field holds a non-negative whole
            // number, or "0" once it has been emptied.
            e.Handled = !Char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }
        #endregion

        // kwota netto z dokładnoscia do 4 miejsc po przecinku
        private void nettoTextBox_TextChanged(object sender, EventArgs e)
        {
            // Typing netto reformats it through the helper and then derives brutto. For example,
            // netto 100 with tax 23 gives 100 * 1.23 = 123.00.
            if (!m_edit)
            {
                m_edit = true;
                Helper.Money4TextBox_TextChanged(sender);
                ObliczBrutto();
                m_edit = false;
            }
        }
        /// <summary>
        /// Typing brutto works the other way and derives netto. For example, brutto 123.00 with tax
        /// 23 gives 123 / 1.23 = 100, shown as 100.00 or 100.0000 depending on strNetto.
        /// </summary>
        private void bruttoTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!m_edit)
            {
                m_edit = true;
                Helper.Money2TextBox_TextChanged(sender);
                ObliczNetto();
                m_edit = false;
            }
        }

        /// <summary>
        /// A tax change keeps brutto and re-derives netto. For example, brutto 123.00 with the tax
        /// changed to 8 gives 123 / 1.08 = 113.888..., shown as 113.89 under F2.
        /// </summary>
        private void intTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // An emptied field is refilled with "0" so the parses in ObliczNetto and ObliczBrutto
            // have a number. Assigning the text raises this handler again before the rest of this
            // call runs.
            if (tb.Text == "")
            {
                tb.Text = "0"; tb.SelectAll(); 
            }
            if (!m_edit)
            {
                m_edit = true;
                Helper.IntTextBox_TextChanged(tb, 2, 0);
                ObliczNetto();
                m_edit = false;
            }
        }

        /// <summary>
        /// When focus leaves netto, brutto is derived once more from the netto text as it stands at
        /// that moment.
        /// </summary>
        private void nettoTextBox_Leave(object sender, EventArgs e)
        {
            if(!m_edit)
            {
                m_edit = true;
                ObliczBrutto();
                m_edit = false;
            }
        }

        /// <summary>
        /// Brutto is netto * (1 + tax/100), rounded to two decimals by the F2 format.
        /// </summary>
        private void ObliczBrutto()
        {
            decimal netto = decimal.Parse(nettoTextBox.Text);
            // The tax is parsed as a byte here, so it must be between 0 and 255; ObliczNetto
            // parses the same text as a decimal.
            decimal proc = byte.Parse(podatekTextBox.Text);
            decimal brutto = netto * (1 + proc / 100);
            bruttoTextBox.Text = brutto.ToString("F2");
        }

        private void ObliczNetto()
        {
            decimal brutto = decimal.Parse(bruttoTextBox.Text);
            decimal proc = decimal.Parse(podatekTextBox.Text);
            decimal netto = brutto / (1 + proc / 100);
            nettoTextBox.Text = netto.ToString(strNetto);
        }

        private void btnZapisz_Click(object sender, System.EventArgs e)
        {
            // The checks short-circuit and stop at the first failure, so only that control gets
            // its error icon on this click.
            if(!ValidateForm())
            {
                return;
            }

            m_rowAsortyment["GrupaID"] = grupaComboBox.SelectedValue;
            m_rowAsortyment["PKWiU"] = pKWiUTextBox.Text;
            m_rowAsortyment["Nazwa"] = nazwaTextBox.Text;
            m_rowAsortyment["Jednostka"] = jednostkaTextBox.Text;
            m_rowAsortyment["Netto"] = decimal.Parse(nettoTextBox.Text);
            m_rowAsortyment["VAT"] = byte.Parse(podatekTextBox.Text);
            
            // Grupa holds the group's display name in the caller's row only; the SQL below does
            // not write it.
            m_rowAsortyment["Grupa"] = grupaComboBox.Text;
            m_rowAsortyment["Active"] = cbActive.Checked;

            string sql = "";
            if(m_nowy)
                sql = @"INSERT INTO [Asortyment] ([GrupaID], [PKWiU], [Nazwa], [Jednostka], [Netto], [VAT], [Active]) VALUES ( @GrupaID, @PKWiU, @Nazwa, @Jednostka, @Netto, @VAT, @Active); SELECT @@IDENTITY";
            else
                sql = @"UPDATE [Asortyment] SET [GrupaID] = @GrupaID, [PKWiU] = @PKWiU, [Nazwa] = @Nazwa, [Jednostka] = @Jednostka, [Netto] = @Netto, [VAT] = @VAT , [Active] = @Active WHERE (([AsortymentID] = @AsortymentID))";

            Command cmd = new Command(sql);
            
            // Both statements receive every parameter; the INSERT text does not reference
            // @AsortymentID.
            cmd.AddParameter("@AsortymentID", SqlDbType.Int, m_rowAsortyment["AsortymentID"]);
            cmd.AddParameter("@GrupaID", SqlDbType.Int, m_rowAsortyment["GrupaID"]);
            cmd.AddParameter("@PKWiU", SqlDbType.NVarChar, m_rowAsortyment["PKWiU"]);
            cmd.AddParameter("@Nazwa", SqlDbType.NVarChar, m_rowAsortyment["Nazwa"]);
            cmd.AddParameter("@Jednostka", SqlDbType.NVarChar, m_rowAsortyment["Jednostka"]);
            cmd.AddParameter("@Netto", SqlDbType.Decimal, m_rowAsortyment["Netto"]);
            cmd.AddParameter("@VAT", SqlDbType.TinyInt, m_rowAsortyment["VAT"]);
            cmd.AddParameter("@Active", SqlDbType.Bit, m_rowAsortyment["Active"]);

            if(m_nowy)
            {
                // The id of the row just inserted comes back from the insert's own command, and
                // is stored back into the caller's row.
                m_rowAsortyment["AsortymentID"] = Convert.ToInt32(DataBase.Basic.ExecuteScalar(cmd));
            }
            else
                DataBase.Basic.ExecuteNonQuery(cmd);

            // Disposing ends the dialog, and the caller reads DialogResult to learn whether the
            // row was saved.
            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        private bool ValidateForm()
        {
            if(ValidateNazwa() && ValidateGrupa() && ValidateMiara())
            {
                return true;
            }

            return false;
        }
    
        private bool ValidateNazwa()
        {
            if( nazwaTextBox.Text.Length == 0 )
            {
                errorProvider1.SetError(nazwaTextBox, "Podaj nazwę asortymentu");
                return false;
            }
			
            errorProvider1.SetError(nazwaTextBox, "");

            return true;
        }

        private bool ValidateGrupa()
        {
            // A group is valid when one is selected and its id is not negative. An empty group
            // list leaves SelectedValue null, which blocks saving with the message below.
            if(grupaComboBox.SelectedValue != null && Convert.ToInt32(grupaComboBox.SelectedValue) >= 0 )
            {
                errorProvider1.SetError(grupaComboBox, "");
                return true;
            }
			
            errorProvider1.SetError(grupaComboBox, "Przed dodaniem nowego asortymentu, trzeba dodać (wybrać) grupy ich podziału.");
            return false;
        }

        private bool ValidateMiara()
        {
            if( jednostkaTextBox.Text.Length == 0 )
            {
                errorProvider1.SetError(jednostkaTextBox, "Podaj nazwę jednostki miary");
                return false;
            }
            errorProvider1.SetError(jednostkaTextBox, "");

            return true;
        }

        private void nazwaTextBox_Validated(object sender, System.EventArgs e)
        {
            ValidateNazwa();		
        }

        private void grupaComboBox_Validated(object sender, System.EventArgs e)
        {
            ValidateGrupa();
        }

        private void jednostkaTextBox_Validated(object sender, System.EventArgs e)
        {
            ValidateMiara();
        }

        /// <summary>
        /// Selecting the whole text on click lets a new value be typed straight over the old one.
        /// </summary>
        private void SelectAllTextBox_Click(object sender, System.EventArgs e)
        {
            TextBox tb = ((TextBox)sender);
            tb.SelectAll();
        }

        private void UsersWidokOkna()
        {
            // Only the admin, recep and mrecep user types see the save button; for every other
            // type it is hidden.
            switch (UserLoginForm.UserType)
            {
                case "admin":
                    btnZapisz.Visible = true;
                    break;
                case "recep":
                    btnZapisz.Visible = true;
                    break;
                case "mrecep":
                    btnZapisz.Visible = true;
                    break;
                default:
                    btnZapisz.Visible = false;
                    break;
            }
        }

    }
}
