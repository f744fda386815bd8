/*
 * Shows the stored program settings in a dialog and saves the edited values. The Load handler
 * copies each setting into its control. The save button first requires an OK from UserLoginForm,
 * then copies every control back into Settings and calls Settings.Write before closing.
 */
using System;
using System.Windows.Forms;
using ObdaNor.Properties;

namespace ObdaNor
{
    public partial class KonfiguracjaForm : Form
    {
        public KonfiguracjaForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each radio pair is set from one flag: GodzLek true checks the 45-minute button and false
        /// checks the 60-minute one.
        /// </summary>
        private void ConfiguracjaForm_Load(object sender, EventArgs e)
        {
            this.rbGodzina60.Checked = Settings.Zajecia.GodzLek == false;
            this.rbGodzina45.Checked = Settings.Zajecia.GodzLek == true;
            if (Settings.Zajecia.RozRokMie)
                this.rbSposRok.Checked = true;
            else
                this.rbSposMie.Checked = true;
            this.rbRachunek.Checked = Settings.Zajecia.Rachunek == false;
            this.rbFakura.Checked = Settings.Zajecia.Rachunek == true;
            this.cbRachunki2.Checked = Settings.Zajecia.Rachunki2;
            this.tbDokPrzed.Text = Settings.Faktury.dok_nrroz;
            // The designer keeps the default 0–100 range, so a stored tax outside it makes this
            // assignment throw ArgumentOutOfRangeException.
            this.nudPodatek.Value = Settings.Faktury.DefaultTax;
            this.tbFaktura.Text = Settings.WygladDok.Bill;
            this.tbRachunek.Text = Settings.WygladDok.Recept;
            this.tbNazwaKursu.Text = Settings.Faktury.OpisKursu;
            this.tbNazwaJedn.Text = Settings.Faktury.OpisJedn;
        }

        private void zastosujBtn_Click(object sender, EventArgs e)
        {
            // The settings are changed in memory only after the administrator's login; a refused
            // login leaves them as they were.
            UserLoginForm ulf = new UserLoginForm();
            // Any result other than OK skips every assignment below.
            if (ulf.ShowDialog() != DialogResult.OK)
            {
                MessageBox.Show("Zmiany mogą zostać zapisane tylko przez administratora programu");
                this.DialogResult = DialogResult.OK;
                Dispose();
                return;
            }
            // The flag is stored inverted, so checking the 60-minute button saves false, which
            // matches how Load reads it.
            Settings.Zajecia.GodzLek = rbGodzina60.Checked == false;
            Settings.Zajecia.RozRokMie = this.rbSposRok.Checked;
            Settings.Zajecia.Rachunek = this.rbFakura.Checked;
            Settings.Zajecia.Rachunki2 = this.cbRachunki2.Checked;
            Settings.Faktury.dok_nrroz = this.tbDokPrzed.Text;
            Settings.Faktury.DefaultTax = (int)this.nudPodatek.Value;
            Settings.WygladDok.Bill = this.tbFaktura.Text;
            Settings.WygladDok.Recept = this.tbRachunek.Text;
            Settings.Faktury.OpisKursu = this.tbNazwaKursu.Text;
            Settings.Faktury.OpisJedn = this.tbNazwaJedn.Text;
            // Write runs only after all ten values are copied.
            Settings.Write();
            this.DialogResult = DialogResult.OK;
            Dispose();
        }
    }
}
