/*
 * Loading window that shows progress text while the caller runs long work on the UI thread. Load
 * clears the description, and each ZmianaOpisu call sets new text and forces it to paint.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObdaNor {
  public class InfoWczytujeForm : System.Windows.Forms.Form {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblTytul;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label lblOpis;

    public InfoWczytujeForm() {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }
    private void InfoWczytujeForm_Load(object sender, System.EventArgs e) {
      lblOpis.Text="";
    }

    public void ZmianaOpisu(string opis) {
      lblOpis.Text=opis;
      Activate();
      Update();
      Refresh();
      // Pumping queued messages lets the label repaint while the caller keeps the UI thread busy;
      // any other queued events, such as clicks, also run at this point.
      Application.DoEvents();
    }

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
      System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(InfoWczytujeForm));
      lblTytul=new System.Windows.Forms.Label();
      pictureBox1=new System.Windows.Forms.PictureBox();
      lblOpis=new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
      SuspendLayout();
      // 
      // lblTytul
      // 
      resources.ApplyResources(lblTytul, "lblTytul");
      lblTytul.Name="lblTytul";
      // 
      // pictureBox1
      // 
      resources.ApplyResources(pictureBox1, "pictureBox1");
      pictureBox1.Name="pictureBox1";
      pictureBox1.TabStop=false;
      // 
      // lblOpis
      // 
      resources.ApplyResources(lblOpis, "lblOpis");
      lblOpis.Name="lblOpis";
      // 
      // InfoWczytujeForm
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
      BackColor=System.Drawing.Color.White;
      Controls.Add(lblOpis);
      Controls.Add(pictureBox1);
      Controls.Add(lblTytul);
      FormBorderStyle=FormBorderStyle.FixedToolWindow;
      Name="InfoWczytujeForm";
      Load+=new System.EventHandler(InfoWczytujeForm_Load);
      ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion

  }
}
