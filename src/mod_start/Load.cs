/*
 * Runs program startup from an invisible 1×1 window. When the window is first shown, Uruchom runs
 * and its result becomes the window's DialogResult, which ends ShowDialog. It checks that the
 * database answers and compares its version, updating it or stopping as needed. It then loads the
 * settings and VAT data while a progress window shows each step. The start-mode login dialog comes
 * last, and its result, OK or Cancel, is what the window returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObdaNor.mod_start
{
    /// <summary>
    /// Start programu: połączenie z bazą, sprawdzenie jej wersji, wczytanie ustawień i logowanie.
    /// OK tylko po zalogowaniu użytkownika.
    /// </summary>
    public class Load : Form
    {
        public Load()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            // Kept borderless, off screen and out of the taskbar, so only the progress window and
            // the dialogs are visible.
            this.Location = new Point(-2000, -2000);
            this.Size = new Size(1, 1);
            this.Text = "EvneRix";
            this.Shown += new EventHandler(Load_Shown);
        }

        private void Load_Shown(object sender, EventArgs e)
        {
            // Assigning DialogResult to a form shown modally closes it, so the window ends as soon
            // as Uruchom returns.
            this.DialogResult = Uruchom();
        }

        private DialogResult Uruchom()
        {
            InfoWczytujeForm info = new InfoWczytujeForm();
            info.Show();
            try
            {
                info.ZmianaOpisu("Łączenie z bazą danych...");
                try
                {
                    DataBase.Basic.ExecuteScalar("SELECT 1");
                }
                catch (Exception ex)
                {
                    info.Close();
                    MessageBox.Show("Nie można połączyć się z bazą danych.\r\n" + ex.Message, "EvneRix", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return DialogResult.Cancel;
                }
                info.ZmianaOpisu("Sprawdzanie wersji bazy danych...");
                // 0 runs the update, and a failed update cancels with no message here; 2 stops
                // with an error. Any other value continues.
                switch (BazaDanych.SprawdzWersje())
                {
                    case 0:
                        if (!BazaDanych.Aktualizuj()) return DialogResult.Cancel;
                        break;
                    case 2:
                        info.Close();
                        MessageBox.Show("Wersja bazy danych jest nowsza niż zainstalowany program.\r\nZainstaluj nowszą wersję programu.", "EvneRix", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return DialogResult.Cancel;
                }
                info.ZmianaOpisu("Wczytywanie ustawień...");
                Settings.Read();
                MelriNia.CVAT.Odczyt();
            }
            finally
            {
                // Runs on every path out of the try, including the early returns, so the progress
                // window is gone before the login dialog.
                info.Close();
            }
            // Reached only when every startup step succeeded.
            using (UserLoginForm login = new UserLoginForm(true))
            {
                return login.ShowDialog();
            }
        }
    }
}
