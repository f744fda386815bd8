using System;

namespace ObdaNor {
	partial class AddOkresForm {
		
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.anulujBtn = new System.Windows.Forms.Button();
			this.oKBtn = new System.Windows.Forms.Button();
			this.semestrIDTextBox1 = new System.Windows.Forms.TextBox();
			this.dataRozpDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.dataKoncDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.nazwaTextBox = new System.Windows.Forms.TextBox();
			System.Windows.Forms.Label dataRozpLabel = new System.Windows.Forms.Label();
			System.Windows.Forms.Label dataKoncLabel = new System.Windows.Forms.Label();
			System.Windows.Forms.Label nazwaLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// dataRozpLabel
			// 
			dataRozpLabel.AutoSize = true;
			dataRozpLabel.Location = new System.Drawing.Point(22, 16);
			dataRozpLabel.Name = "dataRozpLabel";
			dataRozpLabel.Size = new System.Drawing.Size(61, 13);
			dataRozpLabel.TabIndex = 10;
			dataRozpLabel.Text = "Data Rozp:";
			// 
			// dataKoncLabel
			// 
			dataKoncLabel.AutoSize = true;
			dataKoncLabel.Location = new System.Drawing.Point(22, 42);
			dataKoncLabel.Name = "dataKoncLabel";
			dataKoncLabel.Size = new System.Drawing.Size(61, 13);
			dataKoncLabel.TabIndex = 12;
			dataKoncLabel.Text = "Data Konc:";
			// 
			// nazwaLabel
			// 
			nazwaLabel.AutoSize = true;
			nazwaLabel.Location = new System.Drawing.Point(22, 67);
			nazwaLabel.Name = "nazwaLabel";
			nazwaLabel.Size = new System.Drawing.Size(43, 13);
			nazwaLabel.TabIndex = 14;
			nazwaLabel.Text = "Nazwa:";
			// 
			// anulujBtn
			// 
			this.anulujBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.anulujBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.anulujBtn.Image = ObdaNor.Properties.Resources.button_cancel;
			this.anulujBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.anulujBtn.Location = new System.Drawing.Point(215, 96);
			this.anulujBtn.Name = "anulujBtn";
			this.anulujBtn.Size = new System.Drawing.Size(75, 23);
			this.anulujBtn.TabIndex = 8;
			this.anulujBtn.Text = "&Anuluj";
			this.anulujBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.anulujBtn.UseVisualStyleBackColor = true;
			this.anulujBtn.Click += new System.EventHandler(this.anulujBtn_Click);
			// 
			// oKBtn
			// 
			this.oKBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.oKBtn.Image = ObdaNor.Properties.Resources.button_ok;
			this.oKBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.oKBtn.Location = new System.Drawing.Point(134, 96);
			this.oKBtn.Name = "oKBtn";
			this.oKBtn.Size = new System.Drawing.Size(75, 23);
			this.oKBtn.TabIndex = 7;
			this.oKBtn.Text = "&Ok";
			this.oKBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.oKBtn.UseVisualStyleBackColor = true;
			this.oKBtn.Click += new System.EventHandler(this.oKBtn_Click);
			// 
			// semestrIDTextBox1
			// 
			this.semestrIDTextBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.semestrIDTextBox1.Enabled = false;
			this.semestrIDTextBox1.Location = new System.Drawing.Point(2, 107);
			this.semestrIDTextBox1.Name = "semestrIDTextBox1";
			this.semestrIDTextBox1.Size = new System.Drawing.Size(31, 20);
			this.semestrIDTextBox1.TabIndex = 9;
			// 
			// dataRozpDateTimePicker
			// 
			this.dataRozpDateTimePicker.Location = new System.Drawing.Point(90, 12);
			this.dataRozpDateTimePicker.Name = "dataRozpDateTimePicker";
			this.dataRozpDateTimePicker.Size = new System.Drawing.Size(200, 20);
			this.dataRozpDateTimePicker.TabIndex = 11;
			// 
			// dataKoncDateTimePicker
			// 
			this.dataKoncDateTimePicker.Location = new System.Drawing.Point(90, 38);
			this.dataKoncDateTimePicker.Name = "dataKoncDateTimePicker";
			this.dataKoncDateTimePicker.Size = new System.Drawing.Size(200, 20);
			this.dataKoncDateTimePicker.TabIndex = 13;
			// 
			// nazwaTextBox
			// 
			this.nazwaTextBox.Location = new System.Drawing.Point(90, 64);
			this.nazwaTextBox.Name = "nazwaTextBox";
			this.nazwaTextBox.Size = new System.Drawing.Size(200, 20);
			this.nazwaTextBox.TabIndex = 15;
			// 
			// AddOkresForm
			// 
			this.AcceptButton = this.oKBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.anulujBtn;
			this.ClientSize = new System.Drawing.Size(316, 127);
			this.ControlBox = false;
			this.Controls.Add(this.semestrIDTextBox1);
			this.Controls.Add(dataRozpLabel);
			this.Controls.Add(this.dataRozpDateTimePicker);
			this.Controls.Add(dataKoncLabel);
			this.Controls.Add(this.dataKoncDateTimePicker);
			this.Controls.Add(nazwaLabel);
			this.Controls.Add(this.nazwaTextBox);
			this.Controls.Add(this.anulujBtn);
			this.Controls.Add(this.oKBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "AddOkresForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dodaj, edytuj okres nauki";
			this.Load += new System.EventHandler(this.AddOkresForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button anulujBtn;
		private System.Windows.Forms.Button oKBtn;
		private System.Windows.Forms.TextBox semestrIDTextBox1;
		private System.Windows.Forms.DateTimePicker dataRozpDateTimePicker;
		private System.Windows.Forms.DateTimePicker dataKoncDateTimePicker;
		private System.Windows.Forms.TextBox nazwaTextBox;
	}
}
