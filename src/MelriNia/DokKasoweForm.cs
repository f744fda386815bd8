/*
 * Edits one cash document held in a CDokKasowe. On load it fills the payment-form and user lists,
 * copies the object into the controls and blocks saving of existing documents for non-admin users.
 * The number box shows either digits or the marker "(AUTO)", which becomes number 0 when copied
 * back. The m_edit flag mutes the change handlers while code itself sets control values. The
 * duplicate-number check leaves its result as an error on tbRok, which btnZapisz_Click reads
 * before CompToClass and Zapisz store the document.
 */
using System;
using System.Windows.Forms;

namespace ObdaNor.MelriNia
{
    public partial class DokKasoweForm : Form
    {
        private CDokKasowe cDokKasowe;
        /// <summary>
        /// Starts true so that setting dtpData and tbNumer during the first ClassToComp neither
        /// rebuilds tbRok nor resets the number. Load clears it once the controls are filled.
        /// </summary>
        private bool m_edit = true;

        public DokKasoweForm(CDokKasowe cDokKasowe)
        {
            InitializeComponent();
            this.cDokKasowe = cDokKasowe;
        }

        private void DokKasoweForm_Load(object sender, EventArgs e)
        {
            CFormyPlatnosci.FillComboBox(cbFormaPlatnosci, false);
            CUser.FillComboBox(cbUser, false);
            ClassToComp();

            string userType = UserLoginForm.UserType;
            // A document with a nonzero dks_id already exists. Any user type other than "admin"
            // gets a message and can no longer save it.
            if (cDokKasowe.dks_id != 0 && userType != "admin")
            {
                MessageBox.Show(CDokKasowe.T("UserEdit"));
                btnZapisz.Enabled = false;
            }
            m_edit = false;
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            // A duplicate number reported by ValidateFaktura blocks the save.
            if (errorProvider1.GetError(tbRok).Length > 0)
                return;

            CompToClass();
            // If Zapisz fails, the dialog stays open with the entered values.
            if (cDokKasowe.Zapisz())
            {
                DialogResult = DialogResult.OK;
                Dispose();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Dispose();
        }

        private void btnDodaj_Click(object sender, EventArgs e)
        {
            // A blank pupil is attached to the document only when its dialog ends with OK.
            CUczen cUczen = new CUczen(0);
            DodajUczniaForm form = new DodajUczniaForm(cUczen);
            if (form.ShowDialog() == DialogResult.OK)
            {
                cDokKasowe.cUczen = cUczen;
                CUczenToComp();
            }
            form.Dispose();
        }

        private void btnEdytuj_Click(object sender, EventArgs e)
        {
            DodajUczniaForm form = new DodajUczniaForm(cDokKasowe.cUczen);
            if (form.ShowDialog() == DialogResult.OK)
            {
                CUczenToComp();
            }
            form.Dispose();
        }

        private void dtpData_ValueChanged(object sender, EventArgs e)
        {
            if (m_edit)
                return;

            // Month 3 gives "/03/" followed by the four-digit year, the suffix shown after the
            // document number.
            tbRok.Text = "/" + dtpData.Value.Month.ToString("D2") + "/" + dtpData.Value.Year.ToString();
        }

        private void tbNumer_Click(object sender, EventArgs e)
        {
            ZaznaczAuto();
        }

        private void ZaznaczAuto()
        {
            m_edit = true;
            // Selecting all six characters of "(AUTO)" lets the first typed digit replace the
            // marker.
            if (tbNumer.Text == "(AUTO)")
            {
                tbNumer.SelectionStart = 0;
                tbNumer.SelectionLength = 6;
            }
            m_edit = false;
        }

        private void tbNumer_Leave(object sender, EventArgs e)
        {
            ValidateFaktura();
        }

        private bool ValidateFaktura()
        {
            // Clears the error and skips the check while the marker is shown or while code is
            // changing the text.
            if (m_edit || tbNumer.Text == "(AUTO)")
            {
                errorProvider1.SetError(tbRok, "");
                return false;
            }

            // The key and text handlers below leave only digits or "(AUTO)" in the box, so the
            // text parses as a number here.
            int numer = int.Parse(tbNumer.Text);
            // SprawdzNumer gets the number together with the selected date. A false result marks
            // the number as already taken.
            if (!cDokKasowe.SprawdzNumer(numer, dtpData.Value))
            {
                errorProvider1.SetError(tbRok, CDokument.T("DocNrExists"));
                return false;
            }

            errorProvider1.SetError(tbRok, "");
            return false;
        }

        private void tbNumer_KeyPress(object sender, KeyPressEventArgs e)
        {
            m_edit = true;
            // Swallows any non-digit other than Backspace, and also Backspace while the marker is
            // shown, so the marker cannot be partly erased.
            if ((tbNumer.Text == "(AUTO)" && e.KeyChar == (char)Keys.Back) || (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back))
            {
                e.Handled = true;
            }
            else
            {
                // Typing a digit over the marker first empties the box. Because m_edit is still
                // true, TextChanged does not put the marker straight back.
                if (tbNumer.Text == "(AUTO)")
                    tbNumer.Text = "";
                e.Handled = false;
            }
            m_edit = false;
        }

        private void tbNumer_TextChanged(object sender, EventArgs e)
        {
            if (m_edit)
                return;

            errorProvider1.SetError(tbRok, "");
            m_edit = true;
            try
            {
                // Empty or non-numeric text, for example after Backspace removes the last digit,
                // falls back to "(AUTO)" with the marker selected.
                int.Parse(tbNumer.Text);
            }
            catch (Exception)
            {
                tbNumer.Text = "(AUTO)";
                tbNumer.Select(0, 6);
            }
            m_edit = false;
        }

        private void ClassToComp()
        {
            // Number 0 means no number has been assigned yet and is shown as the marker.
            if (cDokKasowe.Dks_nr == 0)
                tbNumer.Text = "(AUTO)";
            else
                tbNumer.Text = cDokKasowe.Dks_nr.ToString();

            tbRok.Text = cDokKasowe.dks_rok;
            dtpData.Value = cDokKasowe.Dks_dataplat;
            tbTytul.Text = cDokKasowe.dks_tytul;
            nudKwota.Value = cDokKasowe.dks_kwota;
            cbFormaPlatnosci.SelectedValue = cDokKasowe.dks_platnosc1_id;
            cbUser.SelectedValue = cDokKasowe.dks_user_id;
            CUczenToComp();
        }

        private void CUczenToComp()
        {
            tbSzukajNabywca.Text = cDokKasowe.cUczen.Nazwisko + " " + cDokKasowe.cUczen.Imie;
            tbAdres.Text = cDokKasowe.cUczen.Adres;
            // For a company with a non-empty Wojewodztwo, that value is appended to the address
            // after the "NIP" label.
            if (cDokKasowe.cUczen.IsFirma && cDokKasowe.cUczen.Wojewodztwo != "")
            {
                tbAdres.Text += "NIP    " + cDokKasowe.cUczen.Wojewodztwo;
            }
        }

        private void CompToClass()
        {
            int numer = cDokKasowe.Dks_nr;
            // "(AUTO)" or any text that is not an integer is stored as 0.
            if (!int.TryParse(tbNumer.Text, out numer))
                numer = 0;

            cDokKasowe.Dks_nr = numer;
            cDokKasowe.Dks_dataplat = dtpData.Value;
            cDokKasowe.dks_rok = tbRok.Text;
            cDokKasowe.dks_tytul = tbTytul.Text;
            cDokKasowe.dks_kwota = nudKwota.Value;
            // With no payment form or no user selected, the previously stored ID is kept.
            if (cbFormaPlatnosci.SelectedValue != null)
                cDokKasowe.dks_platnosc1_id = (int)cbFormaPlatnosci.SelectedValue;
            if (cbUser.SelectedValue != null)
                cDokKasowe.dks_user_id = (int)cbUser.SelectedValue;
            cDokKasowe.dks_klient_id = cDokKasowe.cUczen.UczenID;
        }
    }
}
