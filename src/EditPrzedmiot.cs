/*
 * Dialog that edits the two names of one subject row held as a DataRowView. The constructor copies
 * the row's Rzeczownik and Przymiotnik into text boxes limited to 20 characters each. OK writes
 * them back into the row and closes with DialogResult.OK, while Anuluj closes with Cancel and
 * leaves the row as it was.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ObdaNor
{
    public class EditPrzedmiot : Form
    {
        #region auto fields

        System.Data.DataRowView przeView = null;

        #endregion auto fields

        IContainer components;
        private Button zapiszBtn;
        private Button anulujBtn;
        private TextBox rzeczownikTextBox;
        private TextBox przymiotnikTextBox;

        public EditPrzedmiot(System.Data.DataRowView przeView)
        {
            InitializeComponent();

            this.przeView = przeView;

            this.rzeczownikTextBox.Text = przeView["Rzeczownik"].ToString();
            this.przymiotnikTextBox.Text = przeView["Przymiotnik"].ToString();
        }

        private void EditPrzedmiot_Load(object sender, EventArgs e)
        {
            rzeczownikTextBox.Select();
        }

        /// <summary>
        /// Dispose closes the dialog, so the caller's ShowDialog returns with this result.
        /// </summary>
        private void anulujBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Dispose();
        }

        /// <summary>
        /// Only the in-memory row changes here; this form sends nothing to the database.
        /// </summary>
        private void zapiszBtn_Click(object sender, EventArgs e)
        {
            this.przeView["Rzeczownik"] = this.rzeczownikTextBox.Text;
            this.przeView["Przymiotnik"] = this.przymiotnikTextBox.Text;

            DialogResult = DialogResult.OK;
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.zapiszBtn = new System.Windows.Forms.Button();
            this.anulujBtn = new System.Windows.Forms.Button();
            this.rzeczownikTextBox = new System.Windows.Forms.TextBox();
            this.przymiotnikTextBox = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label rzeczownikLabel;
            System.Windows.Forms.Label przymiotnikLabel;
            rzeczownikLabel = new System.Windows.Forms.Label();
            przymiotnikLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rzeczownikLabel
            // 
            rzeczownikLabel.AutoSize = true;
            rzeczownikLabel.Location = new System.Drawing.Point(12, 15);
            rzeczownikLabel.Name = "rzeczownikLabel";
            rzeczownikLabel.Size = new System.Drawing.Size(104, 13);
            rzeczownikLabel.TabIndex = 0;
            rzeczownikLabel.Text = "Nazwa Rzeczownik:";
            // 
            // przymiotnikLabel
            // 
            przymiotnikLabel.AutoSize = true;
            przymiotnikLabel.Location = new System.Drawing.Point(12, 41);
            przymiotnikLabel.Name = "przymiotnikLabel";
            przymiotnikLabel.Size = new System.Drawing.Size(99, 13);
            przymiotnikLabel.TabIndex = 2;
            przymiotnikLabel.Text = "Nazwa Przymiotnik:";
            // 
            // zapiszBtn
            // 
            this.zapiszBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zapiszBtn.Image = global::ObdaNor.Properties.Resources.button_ok;
            this.zapiszBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.zapiszBtn.Location = new System.Drawing.Point(132, 71);
            this.zapiszBtn.Name = "zapiszBtn";
            this.zapiszBtn.Size = new System.Drawing.Size(75, 23);
            this.zapiszBtn.TabIndex = 5;
            this.zapiszBtn.Text = "&Ok";
            this.zapiszBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.zapiszBtn.UseVisualStyleBackColor = true;
            this.zapiszBtn.Click += new System.EventHandler(this.zapiszBtn_Click);
            // 
            // anulujBtn
            // 
            this.anulujBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.anulujBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.anulujBtn.Image = global::ObdaNor.Properties.Resources.button_cancel;
            this.anulujBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.anulujBtn.Location = new System.Drawing.Point(213, 71);
            this.anulujBtn.Name = "anulujBtn";
            this.anulujBtn.Size = new System.Drawing.Size(75, 23);
            this.anulujBtn.TabIndex = 4;
            this.anulujBtn.Text = "&Anuluj";
            this.anulujBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.anulujBtn.UseVisualStyleBackColor = true;
            this.anulujBtn.Click += new System.EventHandler(this.anulujBtn_Click);
            // 
            // rzeczownikTextBox
            // 
            this.rzeczownikTextBox.Location = new System.Drawing.Point(122, 12);
            this.rzeczownikTextBox.MaxLength = 20;
            this.rzeczownikTextBox.Name = "rzeczownikTextBox";
            this.rzeczownikTextBox.Size = new System.Drawing.Size(166, 20);
            this.rzeczownikTextBox.TabIndex = 1;
            // 
            // przymiotnikTextBox
            // 
            this.przymiotnikTextBox.Location = new System.Drawing.Point(122, 38);
            this.przymiotnikTextBox.MaxLength = 20;
            this.przymiotnikTextBox.Name = "przymiotnikTextBox";
            this.przymiotnikTextBox.Size = new System.Drawing.Size(166, 20);
            this.przymiotnikTextBox.TabIndex = 3;
            // 
            // EditPrzedmiot
            // 
            this.AcceptButton = this.zapiszBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.anulujBtn;
            this.ClientSize = new System.Drawing.Size(300, 105);
            this.ControlBox = false;
            this.Controls.Add(rzeczownikLabel);
            this.Controls.Add(this.rzeczownikTextBox);
            this.Controls.Add(przymiotnikLabel);
            this.Controls.Add(this.przymiotnikTextBox);
            this.Controls.Add(this.zapiszBtn);
            this.Controls.Add(this.anulujBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EditPrzedmiot";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dodaj, edituj przedmiot";
            this.Load += new System.EventHandler(this.EditPrzedmiot_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
