using System;
using System.Windows.Forms;

namespace ObdaNor
{
    /// <summary>
    /// Główne okno programu.
    /// </summary>
    public class MDIParent : Form
    {
        private MenuStrip menuStrip;
        private ToolStripMenuItem programToolStripMenuItem;
        private ToolStripMenuItem koniecToolStripMenuItem;

        public MDIParent()
        {
            InitializeComponent();
        }

        private void koniecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.programToolStripMenuItem = new ToolStripMenuItem();
            this.koniecToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.programToolStripMenuItem });
            this.menuStrip.Name = "menuStrip";
            this.programToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.koniecToolStripMenuItem });
            this.programToolStripMenuItem.Text = "&Program";
            this.koniecToolStripMenuItem.Text = "&Koniec";
            this.koniecToolStripMenuItem.Click += new EventHandler(this.koniecToolStripMenuItem_Click);
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MDIParent";
            this.Text = "EvneRix";
            this.WindowState = FormWindowState.Maximized;
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
