/*
 * Edits a CKurs object in a dialog. On Load it binds the semester combo and the subject and level
 * lists, then copies the object's fields into the controls with ClassToComp. Saving runs Zapisz,
 * which checks the selections and the name, copies the controls back with CompToClass and calls
 * Zapis on the object. The caller reads DialogResult: OK after a successful save, and Abort after
 * cancel or when no subjects or levels exist. The schedule button saves first and then opens
 * KursDniForm for the saved record.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ObdaNor.Properties;

namespace ObdaNor {
  public class AddGrupeForm : Form {
    #region Constructors
    /// <summary>
    /// For an object built by the caller, grupaID stays 0, so ClassToComp selects the first subject
    /// and level rather than the object's own.
    /// </summary>
    public AddGrupeForm(CKurs cKurs) {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      this.cKurs=cKurs;
    }

    public AddGrupeForm(DataRowView viewKurs) {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // The key comes from the row's KursID column and is also kept in grupaID, which marks the
      // form as editing an existing record.
      grupaID=(int)viewKurs["KursID"];
      cKurs=new CKurs(grupaID);
    }
    #endregion

    #region Local variables
    private CKurs cKurs;
    private int grupaID;
    #endregion
    private DataTable tabPoziom;
    private DataTable tabPrzedmiot;
    private System.ComponentModel.IContainer components;
    private Button zastosujBtn;
    private Button anulujBtn;
    private ListBox przedmiotListBox;
    private ListBox poziomListBox;
    private TextBox kursIDTextBox;
    private TextBox nazwaTextBox;
    private ComboBox cbSemestr;
    private Button btnPlanZajec;
    private NumericUpDown nudGodzin;
    private NumericUpDown nudCena;
    private Panel panel1;
    /// <summary>
    /// Binding sources let RefreshPoziom filter the level list without reloading the table.
    /// </summary>
    private BindingSource bsPoziom=new BindingSource();
    private BindingSource bsPrzedmiot=new BindingSource();

    #region Events handlers

    private void AddGrupeForm_Load(object sender, EventArgs e) {
      CSemestr.FillComboBox(cbSemestr);

      tabPrzedmiot=CPrzedmiot.GetTable();
      bsPrzedmiot.DataSource=tabPrzedmiot;
      przedmiotListBox.DataSource=bsPrzedmiot;

      tabPoziom=CPoziom.GetTable();
      bsPoziom.DataSource=tabPoziom;
      poziomListBox.DataSource=bsPoziom;
      // Leaving here skips ClassToComp, so nothing is selected; the Abort result tells the caller
      // that no group was made.
      if(bsPrzedmiot.Count<1||tabPoziom.Rows.Count<1) {
        MessageBox.Show(
          "Aby dodać nową grupę, muszą być wcześniej stworzone przedmioty i poziomy",
          "Uwaga",
          MessageBoxButtons.OK);
        DialogResult=DialogResult.Abort;
        Dispose();
        return;
      }

      ClassToComp();
      nazwaTextBox.Select();
    }

    private void RefreshPoziom() {
      DataRowView view=(DataRowView)bsPrzedmiot.Current;
      if(view!=null) {
        // Shows only the active levels of the current subject; for subject 5 the filter is "Active
        // = true AND PrzedmiotID = 5".
        bsPoziom.Filter="Active = true AND PrzedmiotID = "+(int)view["PrzedmiotID"];
        bsPrzedmiot.Filter="";
      }
    }

    private void zastosujBtn_Click(object sender, EventArgs e) {
      if(Zapisz()) {
        DialogResult=DialogResult.OK;
        Dispose();
      }
    }

    private bool Zapisz() {
      // A level must be selected too, so an empty filtered level list blocks saving.
      if(przedmiotListBox.SelectedIndex<0||poziomListBox.SelectedIndex<0) {
        MessageBox.Show("Przedmiot i poziom muszą być ustalone");
        return false;
      }
      // The hint text is itself rejected, so clicking save again without typing a name fails once
      // more instead of storing the hint as the name.
      if(nazwaTextBox.Text!=""&&nazwaTextBox.Text!="Podaj nazwe grupy") {
        CompToClass();
        // When Zapis fails, control falls through to return false and the dialog stays open.
        if(cKurs.Zapis()) {
          return true;
        }
      } else {
        nazwaTextBox.Text="Podaj nazwe grupy";
        nazwaTextBox.Select();
      }
      return false;
    }

    private void anulujBtn_Click(object sender, EventArgs e) {
      DialogResult=DialogResult.Abort;
      Dispose();
    }
    
    private void przedmiotListBox_SelectedIndexChanged(object sender, EventArgs e) {
      if(Visible) {
        RefreshPoziom();
      }
    }

    private void textBox_KeyPress(object sender, KeyPressEventArgs e) {
      // obsługa wyłączna cyfr i klawisza backspace
      e.Handled=!(Char.IsDigit(e.KeyChar)||e.KeyChar==(char)Keys.Back);
    }

    /// <summary>
    /// Putting "0" in an empty box and selecting it means the next key typed replaces it.
    /// </summary>
    private void SprawdzTextBox(TextBox textBox) {
      if(textBox.Text=="") {
        textBox.Text="0";
        textBox.SelectAll();
      }
    }

    private void lpGodzinTextBox_TextChanged(object sender, EventArgs e) {
      if((TextBox)sender!=null) {
        SprawdzTextBox((TextBox)sender);
      }
    }

    private void cenaTextBox_TextChanged(object sender, EventArgs e) {
      if((TextBox)sender!=null) {
        SprawdzTextBox((TextBox)sender);
      }
    }
    #endregion

    private void btnPlanZajec_Click(object sender, EventArgs e) {
      // jeżeli dodawana jest nowa grupa, należy ją najpierw zapisać
      if(cKurs.KursID==0) {
        if(MessageBox.Show(
          "Zapisać nowo utworzoną grupę?",
          "",
          MessageBoxButtons.YesNo,
            MessageBoxIcon.Question)==DialogResult.No) {
          return;
        }
      }
      if(Zapisz()) {
        // na podstawie danych z cKurs tworzony jest arkusz godzin
        KursDniForm kursDniForm=new KursDniForm(cKurs.KursID, (byte)nudGodzin.Value);
        if(kursDniForm.ShowDialog()==DialogResult.OK) {
          // Once a schedule is accepted the record is already saved, and with ControlBox off the
          // dialog can then close only through save.
          anulujBtn.Enabled=false;
        }
      }
    }

    /// <summary>
    /// Wyświetla dane z poszczególnych pól klasy cKurs w kontrolkach
    /// formularza.
    /// </summary>
    private void ClassToComp() {
      cbSemestr.SelectedValue=cKurs.SemestrID;
      nazwaTextBox.Text=cKurs.Nazwa;
      nudGodzin.Value=cKurs.LpGodzin;
      nudCena.Value=cKurs.Cena;
      // dodawanie nowych lub edycja istniejących cKurs i zaznaczenie wybranego
      if(grupaID!=0) {
        przedmiotListBox.SelectedValue=cKurs.PrzedmiotID;
        poziomListBox.SelectedValue=cKurs.PoziomID;
      } else {
        // dodawany jest nowy cKurs
        try {
          // Any exception here is swallowed, so a selection that cannot be made leaves the list
          // unselected instead of stopping Load.
          przedmiotListBox.SelectedIndex=0;
          poziomListBox.SelectedIndex=0;
        }catch { }
      }
    }

    /// <summary>
    /// Pobiera dane edytowane w formularzu oraz zapisuje je w odpowiednich
    /// polach klasy cKurs, skąd są zapisywane do bazy.
    /// </summary>
    private void CompToClass() {
      cKurs.SemestrID=(int)cbSemestr.SelectedValue;
      cKurs.PrzedmiotID=(int)przedmiotListBox.SelectedValue;
      cKurs.PoziomID=(int)poziomListBox.SelectedValue;
      cKurs.Nazwa=nazwaTextBox.Text;
      // The byte cast fits because the control stops at 127.
      cKurs.LpGodzin=(byte)nudGodzin.Value;
      cKurs.Cena=nudCena.Value;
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
      zastosujBtn=new System.Windows.Forms.Button();
      anulujBtn=new System.Windows.Forms.Button();
      przedmiotListBox=new System.Windows.Forms.ListBox();
      poziomListBox=new System.Windows.Forms.ListBox();
      kursIDTextBox=new System.Windows.Forms.TextBox();
      nazwaTextBox=new System.Windows.Forms.TextBox();
      cbSemestr=new System.Windows.Forms.ComboBox();
      btnPlanZajec=new System.Windows.Forms.Button();
      nudGodzin=new System.Windows.Forms.NumericUpDown();
      nudCena=new System.Windows.Forms.NumericUpDown();
      panel1=new System.Windows.Forms.Panel();
      System.Windows.Forms.Label lblSemestr=new System.Windows.Forms.Label();
      System.Windows.Forms.Label lblNazwa=new System.Windows.Forms.Label();
      System.Windows.Forms.Label lblGodzin=new System.Windows.Forms.Label();
      System.Windows.Forms.Label lblPrzedmiot=new System.Windows.Forms.Label();
      System.Windows.Forms.Label lblPoziom=new System.Windows.Forms.Label();
      System.Windows.Forms.Label lblCena=new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(nudGodzin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(nudCena)).BeginInit();
      panel1.SuspendLayout();
      SuspendLayout();
      // 
      // lblSemestr
      // 
      lblSemestr.AutoSize=true;
      lblSemestr.Location=new System.Drawing.Point(9, 15);
      lblSemestr.Name="SemestrIDLabel";
      lblSemestr.Size=new System.Drawing.Size(67, 13);
      lblSemestr.TabIndex=0;
      lblSemestr.Text="Okres nauki:";
      // 
      // lblNazwa
      // 
      lblNazwa.AutoSize=true;
      lblNazwa.Location=new System.Drawing.Point(9, 41);
      lblNazwa.Name="nazwaLabel";
      lblNazwa.Size=new System.Drawing.Size(72, 13);
      lblNazwa.TabIndex=2;
      lblNazwa.Text="Nazwa grupy:";
      // 
      // lblGodzin
      // 
      lblGodzin.AutoSize=true;
      lblGodzin.Location=new System.Drawing.Point(268, 16);
      lblGodzin.Name="lpGodzinLabel";
      lblGodzin.Size=new System.Drawing.Size(111, 13);
      lblGodzin.TabIndex=4;
      lblGodzin.Text="Lp Godzin lekcyjnych:";
      // 
      // lblPrzedmiot
      // 
      lblPrzedmiot.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Left)));
      lblPrzedmiot.AutoSize=true;
      lblPrzedmiot.Location=new System.Drawing.Point(8, 76);
      lblPrzedmiot.Name="rzeczownikLabel";
      lblPrzedmiot.Size=new System.Drawing.Size(56, 13);
      lblPrzedmiot.TabIndex=8;
      lblPrzedmiot.Text="Przedmiot:";
      // 
      // lblPoziom
      // 
      lblPoziom.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Left)));
      lblPoziom.AutoSize=true;
      lblPoziom.Location=new System.Drawing.Point(199, 76);
      lblPoziom.Name="nazwaLabel1";
      lblPoziom.Size=new System.Drawing.Size(44, 13);
      lblPoziom.TabIndex=10;
      lblPoziom.Text="Poziom:";
      // 
      // lblCena
      // 
      lblCena.AutoSize=true;
      lblCena.Location=new System.Drawing.Point(268, 42);
      lblCena.Name="cenaLabel";
      lblCena.Size=new System.Drawing.Size(97, 13);
      lblCena.TabIndex=6;
      lblCena.Text="Sugerowana cena:";
      // 
      // zastosujBtn
      // 
      zastosujBtn.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Left)));
      zastosujBtn.Image=Resources.button_ok;
      zastosujBtn.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
      zastosujBtn.Location=new System.Drawing.Point(308, 9);
      zastosujBtn.Name="zastosujBtn";
      zastosujBtn.Size=new System.Drawing.Size(75, 23);
      zastosujBtn.TabIndex=14;
      zastosujBtn.Text="&Zapisz";
      zastosujBtn.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
      zastosujBtn.UseVisualStyleBackColor=true;
      zastosujBtn.Click+=new System.EventHandler(zastosujBtn_Click);
      // 
      // anulujBtn
      // 
      anulujBtn.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Left)));
      anulujBtn.Image=Resources.button_cancel;
      anulujBtn.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
      anulujBtn.Location=new System.Drawing.Point(389, 9);
      anulujBtn.Name="anulujBtn";
      anulujBtn.Size=new System.Drawing.Size(75, 23);
      anulujBtn.TabIndex=13;
      anulujBtn.Text="&Anuluj";
      anulujBtn.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
      anulujBtn.UseVisualStyleBackColor=true;
      anulujBtn.Click+=new System.EventHandler(anulujBtn_Click);
      // 
      // przedmiotListBox
      // 
      przedmiotListBox.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Left)));
      przedmiotListBox.DisplayMember="Rzeczownik";
      przedmiotListBox.FormattingEnabled=true;
      przedmiotListBox.Location=new System.Drawing.Point(11, 92);
      przedmiotListBox.Name="przedmiotListBox";
      przedmiotListBox.Size=new System.Drawing.Size(185, 108);
      przedmiotListBox.TabIndex=9;
      przedmiotListBox.ValueMember="PrzedmiotID";
      przedmiotListBox.SelectedIndexChanged+=new System.EventHandler(przedmiotListBox_SelectedIndexChanged);
      // 
      // poziomListBox
      // 
      poziomListBox.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Left)));
      poziomListBox.DisplayMember="Nazwa";
      poziomListBox.FormattingEnabled=true;
      poziomListBox.Location=new System.Drawing.Point(202, 92);
      poziomListBox.Name="poziomListBox";
      poziomListBox.Size=new System.Drawing.Size(256, 108);
      poziomListBox.TabIndex=11;
      poziomListBox.ValueMember="PoziomID";
      // 
      // kursIDTextBox
      // 
      kursIDTextBox.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Left)));
      kursIDTextBox.BackColor=System.Drawing.Color.WhiteSmoke;
      kursIDTextBox.Enabled=false;
      kursIDTextBox.Location=new System.Drawing.Point(12, 12);
      kursIDTextBox.Name="kursIDTextBox";
      kursIDTextBox.Size=new System.Drawing.Size(30, 20);
      kursIDTextBox.TabIndex=17;
      // 
      // nazwaTextBox
      // 
      nazwaTextBox.Location=new System.Drawing.Point(87, 39);
      nazwaTextBox.Name="nazwaTextBox";
      nazwaTextBox.Size=new System.Drawing.Size(175, 20);
      nazwaTextBox.TabIndex=25;
      // 
      // cbSemestr
      // 
      cbSemestr.DisplayMember="SemestrID";
      cbSemestr.FormattingEnabled=true;
      cbSemestr.Location=new System.Drawing.Point(87, 13);
      cbSemestr.Name="cbSemestr";
      cbSemestr.Size=new System.Drawing.Size(175, 21);
      cbSemestr.TabIndex=32;
      cbSemestr.ValueMember="SemestrID";
      // 
      // btnPlanZajec
      // 
      btnPlanZajec.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Left)));
      btnPlanZajec.Image=Resources.edit;
      btnPlanZajec.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
      btnPlanZajec.Location=new System.Drawing.Point(48, 9);
      btnPlanZajec.Name="btnPlanZajec";
      btnPlanZajec.Size=new System.Drawing.Size(196, 23);
      btnPlanZajec.TabIndex=14;
      btnPlanZajec.Text="&Zarządzanie planem zajęć";
      btnPlanZajec.UseVisualStyleBackColor=true;
      btnPlanZajec.Click+=new System.EventHandler(btnPlanZajec_Click);
      // 
      // nudGodzin
      // 
      nudGodzin.Location=new System.Drawing.Point(383, 12);
      nudGodzin.Maximum=new decimal(new int[] {
            127,
            0,
            0,
            0});
      nudGodzin.Name="nudGodzin";
      nudGodzin.Size=new System.Drawing.Size(73, 20);
      nudGodzin.TabIndex=34;
      nudGodzin.TextAlign=System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // nudCena
      // 
      nudCena.DecimalPlaces=2;
      nudCena.Location=new System.Drawing.Point(383, 39);
      nudCena.Maximum=new decimal(new int[] {
            100000,
            0,
            0,
            0});
      nudCena.Name="nudCena";
      nudCena.Size=new System.Drawing.Size(73, 20);
      nudCena.TabIndex=34;
      nudCena.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // panel1
      // 
      panel1.Controls.Add(anulujBtn);
      panel1.Controls.Add(zastosujBtn);
      panel1.Controls.Add(btnPlanZajec);
      panel1.Controls.Add(kursIDTextBox);
      panel1.Dock=System.Windows.Forms.DockStyle.Bottom;
      panel1.Location=new System.Drawing.Point(0, 209);
      panel1.Name="panel1";
      panel1.Size=new System.Drawing.Size(479, 40);
      panel1.TabIndex=35;
      // 
      // AddGrupeForm
      // 
      AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
      BackColor=System.Drawing.Color.WhiteSmoke;
      ClientSize=new System.Drawing.Size(479, 249);
      ControlBox=false;
      Controls.Add(panel1);
      Controls.Add(nudCena);
      Controls.Add(nudGodzin);
      Controls.Add(cbSemestr);
      Controls.Add(nazwaTextBox);
      Controls.Add(lblCena);
      Controls.Add(lblPoziom);
      Controls.Add(poziomListBox);
      Controls.Add(lblPrzedmiot);
      Controls.Add(przedmiotListBox);
      Controls.Add(lblSemestr);
      Controls.Add(lblNazwa);
      Controls.Add(lblGodzin);
      FormBorderStyle=FormBorderStyle.FixedDialog;
      Name="AddGrupeForm";
      ShowIcon=false;
      ShowInTaskbar=false;
      StartPosition=FormStartPosition.CenterParent;
      Text="Dodaj, edytuj grupę.";
      Load+=new System.EventHandler(AddGrupeForm_Load);
      ((System.ComponentModel.ISupportInitialize)(nudGodzin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(nudCena)).EndInit();
      panel1.ResumeLayout(false);
      panel1.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion

  }
}
