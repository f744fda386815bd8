/*
 * Renames a level held in a DataRowView. The constructor copies the row's Nazwa into the text box,
 * and OK writes the edited text back into the same row view and returns DialogResult.OK. Cancel
 * closes the form through the button's designer-set Cancel result and leaves the row untouched.
 * Storing the change is left to whoever owns the row view.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ObdaNor.Properties;

namespace ObdaNor {
  public class AddPoziom : Form {
    private DataRowView poziomView;
    private System.ComponentModel.IContainer components;
    private Button btnAnuluj;
    private Button btnOK;
    private TextBox nazwaTextBox;
    public AddPoziom(DataRowView view) {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      poziomView = view;
      nazwaTextBox.Text = view["Nazwa"].ToString();
    }

    private void AddPoziom_Load(object sender, EventArgs e) {
      nazwaTextBox.Select();
    }

    /// <summary>
    /// Empty because the button's DialogResult of Cancel closes the form by itself.
    /// </summary>
    private void anulujBtn_Click(object sender, EventArgs e) {
    }

    private void zapiszBtn_Click(object sender, EventArgs e) {
      // The text is limited to 30 characters by MaxLength and is written back even when empty.
      poziomView["Nazwa"]=nazwaTextBox.Text;
      DialogResult=DialogResult.OK;
      Dispose();
    }

    /// <summary>
    ///  Czyszczenie wszystkich używanych zasobów.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if(disposing&&components!=null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Metoda wymagana do obsługi projektanta – nie należy modyfikować
    ///  jej zawartości w edytorze kodu.
    /// </summary>
    private void InitializeComponent() {
      btnAnuluj=new System.Windows.Forms.Button();
      btnOK=new System.Windows.Forms.Button();
      nazwaTextBox=new System.Windows.Forms.TextBox();
      System.Windows.Forms.Label lblPoziom=new System.Windows.Forms.Label();
      SuspendLayout();
      // 
      // lblPoziom
      // 
      lblPoziom.AutoSize=true;
      lblPoziom.Location=new System.Drawing.Point(12, 9);
      lblPoziom.Name="nazwaLabel";
      lblPoziom.Size=new System.Drawing.Size(85, 13);
      lblPoziom.TabIndex=0;
      lblPoziom.Text="Nazwa poziomu:";
      // 
      // btnAnuluj
      // 
      btnAnuluj.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Right)));
      btnAnuluj.DialogResult=DialogResult.Cancel;
      btnAnuluj.Image=Resources.button_cancel;
      btnAnuluj.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
      btnAnuluj.Location=new System.Drawing.Point(213, 40);
      btnAnuluj.Name="btnAnuluj";
      btnAnuluj.Size=new System.Drawing.Size(75, 23);
      btnAnuluj.TabIndex=3;
      btnAnuluj.Text="&Anuluj";
      btnAnuluj.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
      btnAnuluj.UseVisualStyleBackColor=true;
      btnAnuluj.Click+=new System.EventHandler(anulujBtn_Click);
      // 
      // btnOK
      // 
      btnOK.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Right)));
      btnOK.Image=Resources.button_ok;
      btnOK.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
      btnOK.Location=new System.Drawing.Point(132, 40);
      btnOK.Name="btnOK";
      btnOK.Size=new System.Drawing.Size(75, 23);
      btnOK.TabIndex=2;
      btnOK.Text="&Ok";
      btnOK.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
      btnOK.UseVisualStyleBackColor=true;
      btnOK.Click+=new System.EventHandler(zapiszBtn_Click);
      // 
      // nazwaTextBox
      // 
      nazwaTextBox.Location=new System.Drawing.Point(103, 6);
      nazwaTextBox.MaxLength=30;
      nazwaTextBox.Name="nazwaTextBox";
      nazwaTextBox.Size=new System.Drawing.Size(185, 20);
      nazwaTextBox.TabIndex=1;
      // 
      // AddPoziom
      // 
      AcceptButton=btnOK;
      AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
      CancelButton=btnAnuluj;
      ClientSize=new System.Drawing.Size(300, 75);
      ControlBox=false;
      Controls.Add(lblPoziom);
      Controls.Add(nazwaTextBox);
      Controls.Add(btnAnuluj);
      Controls.Add(btnOK);
      FormBorderStyle=FormBorderStyle.FixedDialog;
      Name="AddPoziom";
      ShowInTaskbar=false;
      StartPosition=FormStartPosition.CenterParent;
      Text="EditPoziom";
      Load+=new System.EventHandler(AddPoziom_Load);
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
}
