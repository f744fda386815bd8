/*
 * Builds a fixed-size dialog with a read-only ID box, a 50-character name box, a multiline address
 * box and a digit box masked as 999-999-99-99.
 */
using System;
namespace ObdaNor{
public class EditFirmaForm : System.Windows.Forms.Form{
System.ComponentModel.IContainer components;
System.Windows.Forms.TextBox firmaIDTextBox;
System.Windows.Forms.TextBox nazwaTextBox;
System.Windows.Forms.TextBox adresTextBox;
System.Windows.Forms.MaskedTextBox maskedTextBox1;

protected override void Dispose(bool disposing){
	if (disposing && (components != null)) components.Dispose();
	base.Dispose (disposing);
}
void InitializeComponent(){
	this.firmaIDTextBox = new System.Windows.Forms.TextBox();
	this.nazwaTextBox = new System.Windows.Forms.TextBox();
	this.adresTextBox = new System.Windows.Forms.TextBox();
	this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
	System.Windows.Forms.Label firmaIDLabel = new System.Windows.Forms.Label();
	System.Windows.Forms.Label nazwaLabel = new System.Windows.Forms.Label();
	System.Windows.Forms.Label adresLabel = new System.Windows.Forms.Label();
	System.Windows.Forms.Label nIPLabel = new System.Windows.Forms.Label();
	this.SuspendLayout();
	firmaIDLabel.AutoSize = true;
	firmaIDLabel.Location = new System.Drawing.Point(12, 35);
	firmaIDLabel.Name = "firmaIDLabel";
	firmaIDLabel.Size = new System.Drawing.Size(49, 13);
	firmaIDLabel.TabIndex = 1;
	firmaIDLabel.Text = "Firma ID:";
	nazwaLabel.AutoSize = true;
	nazwaLabel.Location = new System.Drawing.Point(12, 61);
	nazwaLabel.Name = "nazwaLabel";
	nazwaLabel.Size = new System.Drawing.Size(43, 13);
	nazwaLabel.TabIndex = 3;
	nazwaLabel.Text = "Nazwa:";
	adresLabel.AutoSize = true;
	adresLabel.Location = new System.Drawing.Point(12, 87);
	adresLabel.Name = "adresLabel";
	adresLabel.Size = new System.Drawing.Size(37, 13);
	adresLabel.TabIndex = 5;
	adresLabel.Text = "Adres:";
	nIPLabel.AutoSize = true;
	nIPLabel.Location = new System.Drawing.Point(12, 153);
	nIPLabel.Name = "nIPLabel";
	nIPLabel.Size = new System.Drawing.Size(28, 13);
	nIPLabel.TabIndex = 7;
	nIPLabel.Text = "NIP:";
	this.firmaIDTextBox.Location = new System.Drawing.Point(67, 32);
	this.firmaIDTextBox.Name = "firmaIDTextBox";
	this.firmaIDTextBox.ReadOnly = true;
	this.firmaIDTextBox.Size = new System.Drawing.Size(211, 20);
	this.firmaIDTextBox.TabIndex = 2;
	this.nazwaTextBox.Location = new System.Drawing.Point(67, 58);
	this.nazwaTextBox.MaxLength = 50;
	this.nazwaTextBox.Name = "nazwaTextBox";
	this.nazwaTextBox.Size = new System.Drawing.Size(211, 20);
	this.nazwaTextBox.TabIndex = 4;
	this.adresTextBox.Location = new System.Drawing.Point(67, 84);
	this.adresTextBox.Multiline = true;
	this.adresTextBox.Name = "adresTextBox";
	this.adresTextBox.Size = new System.Drawing.Size(211, 60);
	this.adresTextBox.TabIndex = 6;
	this.maskedTextBox1.Location = new System.Drawing.Point(67, 153);
	this.maskedTextBox1.Mask = "999-999-99-99";
	this.maskedTextBox1.Name = "maskedTextBox1";
	this.maskedTextBox1.Size = new System.Drawing.Size(211, 20);
	this.maskedTextBox1.TabIndex = 9;
	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.BackColor = System.Drawing.Color.WhiteSmoke;
	this.ClientSize = new System.Drawing.Size(290, 186);
	this.Controls.Add(this.maskedTextBox1);
	this.Controls.Add(firmaIDLabel);
	this.Controls.Add(this.firmaIDTextBox);
	this.Controls.Add(nazwaLabel);
	this.Controls.Add(this.nazwaTextBox);
	this.Controls.Add(adresLabel);
	this.Controls.Add(this.adresTextBox);
	this.Controls.Add(nIPLabel);
	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
	this.Name = "EditFirmaForm";
	this.Text = "Edycja firm";
	this.Load += new System.EventHandler(this.EditFirma_Load);
	this.ResumeLayout(false);
	this.PerformLayout();

}
public EditFirmaForm(){
	InitializeComponent();
}
/// <summary>
/// Runs on each Load because InitializeComponent subscribes it, but its body is empty, so the boxes
/// open blank.
/// </summary>
void EditFirma_Load(object sender, System.EventArgs e){
}

}
}
