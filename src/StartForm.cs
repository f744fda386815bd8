/*
 * Holds a single help window that shows one web page in a browser filling the form. Instance()
 * returns that window, or builds a new one if there is none yet or the last one was closed and
 * disposed. Setting Url starts navigation in the embedded browser.
 */
using System.Windows.Forms;

namespace ObdaNor
{
    /// <summary>
    /// Okno pomocy: strona internetowa podana w Url.
    /// </summary>
    public class StartForm : Form
    {
        private static StartForm instance;
        private WebBrowser webBrowser;

        private StartForm()
        {
            this.webBrowser = new WebBrowser();
            this.webBrowser.Dock = DockStyle.Fill;
            this.Controls.Add(this.webBrowser);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Text = "Pomoc - EvneRix";
        }

        public static StartForm Instance()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new StartForm();
            }
            return instance;
        }

        public string Url
        {
            set { this.webBrowser.Navigate(value); }
        }
    }
}
