/*
 * Shows one window that lists sales documents, cash documents, assortment items and groups, and
 * yearly archive lists in a single grid, switching between them by the node picked in a tree. Each
 * tree selection goes through Widok, which calls one widok* method. That method rebuilds the grid
 * columns, loads a DataTable for the chosen year or Active state into widokDataTable and binds it
 * through widokBindingSource. Add, edit, delete and double-click dispatch on the same node name to
 * per-type handlers. Those handlers open a dialog and then write the result back into the current
 * bound row, or cancel the pending edit. The _edit flag keeps Widok idle until the form is first
 * shown, so the first list loads exactly once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using CKWSQL;

namespace ObdaNor.MelriNia
{
    /// <summary>
    /// The tree node names are the keys every dispatcher here switches on ("Faktury", "NodeKP",
    /// "Faktury2" and so on), so a renamed node in the resources silently falls through every
    /// switch. Only one instance is meant to be reached, through Instance().
    /// </summary>
    public class MDIFaktury : Form
    {
        /// <summary>
        /// Shared instance handed out by Instance(); Dispose sets it back to null so the next
        /// Instance() call builds a fresh form instead of returning a disposed one.
        /// </summary>
        public static MDIFaktury aForm = null;
        /// <summary>
        /// Starts true and is cleared only at the end of MDIFaktury_Shown; while true, Widok
        /// returns at once, so the AfterSelect, year and checkbox events raised during construction
        /// and Load do not query the database.
        /// </summary>
        private bool _edit = true;
        /// <summary>
        /// The one binding source behind every list; its Current row is what all add, edit and
        /// delete handlers work on, and its Filter is what the search box sets.
        /// </summary>
        private BindingSource widokBindingSource = new BindingSource();
        /// <summary>
        /// Resource set that T reads strings from; it is looked up in the assembly that holds
        /// CDokument.
        /// </summary>
        private static ResourceManager LocRM = new ResourceManager("ObdaNor.MelriNia.CDokument", typeof(CDokument).Assembly);

        /// <summary>
        /// Designer container; Dispose disposes it together with the components registered in it,
        /// such as errorProvider1.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRok;
        private System.Windows.Forms.DataGridView widokGridView;
        private System.Windows.Forms.NumericUpDown rokUpDown;
        private System.Windows.Forms.PictureBox pbUsun;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox dodajPicBox;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel llDodaj;
        private System.Windows.Forms.LinkLabel llEdytuj;
        private System.Windows.Forms.LinkLabel llUsun;
        private System.Windows.Forms.Label lblOpis;
        private System.Windows.Forms.Label labTytul;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.PictureBox korektaPictureBox;
        private System.Windows.Forms.LinkLabel llKorekta;
        private System.Windows.Forms.CheckBox cbActive;
        private System.Windows.Forms.Label lblOplaty;
        /// <summary>
        /// These labels, down to StrCol08, get their Text from the form resources through
        /// ApplyResources, and the code reads that text as localized titles, link captions, column
        /// headers and message-box strings for the assortment, group and archive views.
        /// </summary>
        private System.Windows.Forms.Label lbl_Grupy;
        private System.Windows.Forms.Label lbl_Asort;
        private System.Windows.Forms.Label lbl_Korekty;
        private System.Windows.Forms.Label lbl_Proformy;
        private System.Windows.Forms.Label lbl_Faktury;
        private System.Windows.Forms.Label rb_Grupy;
        private System.Windows.Forms.Label rb_Asort;
        private System.Windows.Forms.Label rb_Korekty;
        private System.Windows.Forms.Label rb_Rachunki;
        private System.Windows.Forms.Label rb_Proformy;
        private System.Windows.Forms.Label rb_Faktury;
        private System.Windows.Forms.Label lbl_OpGrupy;
        private System.Windows.Forms.Label lbl_OpAsort;
        private System.Windows.Forms.Label lbl_OpKorekty;
        private System.Windows.Forms.Label lbl_OpProf;
        private System.Windows.Forms.Label lbl_OpFaktury;
        private System.Windows.Forms.Label ll_FalUsun;
        private System.Windows.Forms.Label ll_FalEdit;
        private System.Windows.Forms.Label ll_FalDodaj;
        private System.Windows.Forms.Label ll_GrupUsun;
        private System.Windows.Forms.Label ll_AsoUsun;
        private System.Windows.Forms.Label ll_KorUsun;
        private System.Windows.Forms.Label ll_ProfUsun;
        private System.Windows.Forms.Label ll_GrupEdit;
        private System.Windows.Forms.Label ll_AsoEdit;
        private System.Windows.Forms.Label ll_KorEdit;
        private System.Windows.Forms.Label ll_ProfEdit;
        private System.Windows.Forms.Label ll_GrupDodaj;
        private System.Windows.Forms.Label ll_AsoDodaj;
        private System.Windows.Forms.Label ll_ProfDodaj;
        private System.Windows.Forms.Label MsgBox01;
        private System.Windows.Forms.Label MsgBox11;
        private System.Windows.Forms.Label MsgBox10;
        private System.Windows.Forms.Label MsgBox09;
        private System.Windows.Forms.Label MsgBox08;
        private System.Windows.Forms.Label MsgBox07;
        private System.Windows.Forms.Label MsgBox06;
        private System.Windows.Forms.Label MsgBox05;
        private System.Windows.Forms.Label MsgBox03;
        private System.Windows.Forms.Label MsgBox04;
        private System.Windows.Forms.Label MsgBox02;
        private System.Windows.Forms.Label StrCol07;
        private System.Windows.Forms.Label StrCol06;
        private System.Windows.Forms.Label StrCol05;
        private System.Windows.Forms.Label StrCol04;
        private System.Windows.Forms.Label StrCol03;
        private System.Windows.Forms.Label StrCol02;
        private System.Windows.Forms.Label StrCol01;
        private System.Windows.Forms.Label StrCol13;
        private System.Windows.Forms.Label StrCol12;
        private System.Windows.Forms.Label StrCol11;
        private System.Windows.Forms.Label StrCol10;
        private System.Windows.Forms.Label StrCol09;
        private System.Windows.Forms.Label StrCol08;
        private System.Windows.Forms.TextBox tbSzukaj;
        private System.Windows.Forms.ComboBox cbSzukaj;
        private System.Windows.Forms.TreeView tvMenu;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblFiltr;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.LinkLabel llExportCsv;
        private System.Windows.Forms.LinkLabel llRejestrSprzedazy;
        /// <summary>
        /// Read only by the four archive views when they build the Numer column; set once in
        /// MDIFaktury_Load.
        /// </summary>
        private bool SposNumFaktur;
        /// <summary>
        /// Table of the view now shown; each widok* method replaces it, the search handler checks
        /// its columns, and dodajGrupeAsortymentu adds rows to it directly.
        /// </summary>
        private DataTable widokDataTable;

        /// <summary>
        /// Builds the form on first call and returns the same object afterwards, until Dispose
        /// clears aForm.
        /// </summary>
        public static MDIFaktury Instance()
        {
            // No locking; the check and the assignment assume calls from the UI thread only.
            if (aForm == null)
                aForm = new MDIFaktury();
            return aForm;
        }

        /// <summary>
        /// Standard designer dispose, followed by clearing the shared instance so a closed window
        /// is never handed out again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Runs after base.Dispose, so aForm is cleared even when disposing is false.
            MDIFaktury.aForm = null;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIFaktury));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvMenu = new System.Windows.Forms.TreeView();
            this.ll_FalDodaj = new System.Windows.Forms.Label();
            this.ll_FalEdit = new System.Windows.Forms.Label();
            this.ll_FalUsun = new System.Windows.Forms.Label();
            this.widokGridView = new System.Windows.Forms.DataGridView();
            this.lblRok = new System.Windows.Forms.Label();
            this.rokUpDown = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbSzukaj = new System.Windows.Forms.TextBox();
            this.cbSzukaj = new System.Windows.Forms.ComboBox();
            this.lblFiltr = new System.Windows.Forms.Label();
            this.cbActive = new System.Windows.Forms.CheckBox();
            this.pbUsun = new System.Windows.Forms.PictureBox();
            this.lblOpis = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.korektaPictureBox = new System.Windows.Forms.PictureBox();
            this.dodajPicBox = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.llKorekta = new System.Windows.Forms.LinkLabel();
            this.llDodaj = new System.Windows.Forms.LinkLabel();
            this.llEdytuj = new System.Windows.Forms.LinkLabel();
            this.llUsun = new System.Windows.Forms.LinkLabel();
            this.labTytul = new System.Windows.Forms.Label();
            this.lblOplaty = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.StrCol13 = new System.Windows.Forms.Label();
            this.StrCol12 = new System.Windows.Forms.Label();
            this.StrCol11 = new System.Windows.Forms.Label();
            this.StrCol10 = new System.Windows.Forms.Label();
            this.StrCol09 = new System.Windows.Forms.Label();
            this.StrCol08 = new System.Windows.Forms.Label();
            this.StrCol07 = new System.Windows.Forms.Label();
            this.StrCol06 = new System.Windows.Forms.Label();
            this.StrCol05 = new System.Windows.Forms.Label();
            this.StrCol04 = new System.Windows.Forms.Label();
            this.StrCol03 = new System.Windows.Forms.Label();
            this.StrCol02 = new System.Windows.Forms.Label();
            this.StrCol01 = new System.Windows.Forms.Label();
            this.ll_GrupUsun = new System.Windows.Forms.Label();
            this.ll_AsoUsun = new System.Windows.Forms.Label();
            this.ll_KorUsun = new System.Windows.Forms.Label();
            this.ll_ProfUsun = new System.Windows.Forms.Label();
            this.rb_Grupy = new System.Windows.Forms.Label();
            this.lbl_OpGrupy = new System.Windows.Forms.Label();
            this.lbl_Grupy = new System.Windows.Forms.Label();
            this.ll_GrupEdit = new System.Windows.Forms.Label();
            this.ll_AsoEdit = new System.Windows.Forms.Label();
            this.ll_KorEdit = new System.Windows.Forms.Label();
            this.ll_ProfEdit = new System.Windows.Forms.Label();
            this.rb_Asort = new System.Windows.Forms.Label();
            this.lbl_OpAsort = new System.Windows.Forms.Label();
            this.lbl_Asort = new System.Windows.Forms.Label();
            this.MsgBox11 = new System.Windows.Forms.Label();
            this.MsgBox10 = new System.Windows.Forms.Label();
            this.MsgBox09 = new System.Windows.Forms.Label();
            this.MsgBox08 = new System.Windows.Forms.Label();
            this.MsgBox07 = new System.Windows.Forms.Label();
            this.MsgBox06 = new System.Windows.Forms.Label();
            this.MsgBox05 = new System.Windows.Forms.Label();
            this.MsgBox03 = new System.Windows.Forms.Label();
            this.MsgBox04 = new System.Windows.Forms.Label();
            this.MsgBox02 = new System.Windows.Forms.Label();
            this.MsgBox01 = new System.Windows.Forms.Label();
            this.ll_GrupDodaj = new System.Windows.Forms.Label();
            this.ll_AsoDodaj = new System.Windows.Forms.Label();
            this.ll_ProfDodaj = new System.Windows.Forms.Label();
            this.rb_Korekty = new System.Windows.Forms.Label();
            this.lbl_OpKorekty = new System.Windows.Forms.Label();
            this.lbl_Korekty = new System.Windows.Forms.Label();
            this.rb_Rachunki = new System.Windows.Forms.Label();
            this.rb_Proformy = new System.Windows.Forms.Label();
            this.lbl_OpProf = new System.Windows.Forms.Label();
            this.lbl_Proformy = new System.Windows.Forms.Label();
            this.rb_Faktury = new System.Windows.Forms.Label();
            this.lbl_OpFaktury = new System.Windows.Forms.Label();
            this.lbl_Faktury = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.llExportCsv = new System.Windows.Forms.LinkLabel();
            this.llRejestrSprzedazy = new System.Windows.Forms.LinkLabel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.widokGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rokUpDown)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUsun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.korektaPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dodajPicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvMenu);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ll_FalDodaj);
            this.splitContainer1.Panel2.Controls.Add(this.ll_FalEdit);
            this.splitContainer1.Panel2.Controls.Add(this.ll_FalUsun);
            this.splitContainer1.Panel2.Controls.Add(this.widokGridView);
            // 
            // tvMenu
            // 
            resources.ApplyResources(this.tvMenu, "tvMenu");
            this.tvMenu.FullRowSelect = true;
            this.tvMenu.Name = "tvMenu";
            this.tvMenu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tvMenu.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tvMenu.Nodes1"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tvMenu.Nodes2"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tvMenu.Nodes3"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tvMenu.Nodes4")))});
            this.tvMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMenu_AfterSelect);
            // 
            // ll_FalDodaj
            // 
            resources.ApplyResources(this.ll_FalDodaj, "ll_FalDodaj");
            this.ll_FalDodaj.ForeColor = System.Drawing.Color.Fuchsia;
            this.ll_FalDodaj.Name = "ll_FalDodaj";
            // 
            // ll_FalEdit
            // 
            resources.ApplyResources(this.ll_FalEdit, "ll_FalEdit");
            this.ll_FalEdit.ForeColor = System.Drawing.Color.Fuchsia;
            this.ll_FalEdit.Name = "ll_FalEdit";
            // 
            // ll_FalUsun
            // 
            resources.ApplyResources(this.ll_FalUsun, "ll_FalUsun");
            this.ll_FalUsun.ForeColor = System.Drawing.Color.Fuchsia;
            this.ll_FalUsun.Name = "ll_FalUsun";
            // 
            // widokGridView
            // 
            this.widokGridView.AllowUserToAddRows = false;
            this.widokGridView.AllowUserToDeleteRows = false;
            this.widokGridView.AllowUserToResizeRows = false;
            this.widokGridView.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.widokGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(199)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.widokGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.widokGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(199)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.widokGridView.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.widokGridView, "widokGridView");
            this.widokGridView.MultiSelect = false;
            this.widokGridView.Name = "widokGridView";
            this.widokGridView.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(199)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.widokGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.widokGridView.RowHeadersVisible = false;
            this.widokGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.widokGridView.Sorted += new System.EventHandler(this.widokGridView_Sorted);
            this.widokGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.widokGridView_CellDoubleClick);
            // 
            // lblRok
            // 
            resources.ApplyResources(this.lblRok, "lblRok");
            this.lblRok.Name = "lblRok";
            // 
            // rokUpDown
            // 
            resources.ApplyResources(this.rokUpDown, "rokUpDown");
            this.rokUpDown.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.rokUpDown.Minimum = new decimal(new int[] {
            2008,
            0,
            0,
            0});
            this.rokUpDown.Name = "rokUpDown";
            this.rokUpDown.Value = new decimal(new int[] {
            2008,
            0,
            0,
            0});
            this.rokUpDown.ValueChanged += new System.EventHandler(this.rokUpDown_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.pictureBox7);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.llExportCsv);
            this.panel1.Controls.Add(this.llRejestrSprzedazy);
            this.panel1.Controls.Add(this.tbSzukaj);
            this.panel1.Controls.Add(this.cbSzukaj);
            this.panel1.Controls.Add(this.lblFiltr);
            this.panel1.Controls.Add(this.lblRok);
            this.panel1.Controls.Add(this.cbActive);
            this.panel1.Controls.Add(this.rokUpDown);
            this.panel1.Controls.Add(this.pbUsun);
            this.panel1.Controls.Add(this.lblOpis);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.korektaPictureBox);
            this.panel1.Controls.Add(this.dodajPicBox);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.llKorekta);
            this.panel1.Controls.Add(this.llDodaj);
            this.panel1.Controls.Add(this.llEdytuj);
            this.panel1.Controls.Add(this.llUsun);
            this.panel1.Controls.Add(this.labTytul);
            this.panel1.Controls.Add(this.lblOplaty);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tbSzukaj
            // 
            resources.ApplyResources(this.tbSzukaj, "tbSzukaj");
            this.tbSzukaj.Name = "tbSzukaj";
            this.tbSzukaj.TextChanged += new System.EventHandler(this.tbSzukaj_TextChanged);
            // 
            // cbSzukaj
            // 
            this.cbSzukaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSzukaj.FormattingEnabled = true;
            this.cbSzukaj.Items.AddRange(new object[] {
            resources.GetString("cbSzukaj.Items"),
            resources.GetString("cbSzukaj.Items1"),
            resources.GetString("cbSzukaj.Items2"),
            resources.GetString("cbSzukaj.Items3"),
            resources.GetString("cbSzukaj.Items4")});
            resources.ApplyResources(this.cbSzukaj, "cbSzukaj");
            this.cbSzukaj.Name = "cbSzukaj";
            this.cbSzukaj.SelectedIndexChanged += new System.EventHandler(this.tbSzukaj_TextChanged);
            // 
            // lblFiltr
            // 
            resources.ApplyResources(this.lblFiltr, "lblFiltr");
            this.lblFiltr.Name = "lblFiltr";
            // 
            // cbActive
            // 
            resources.ApplyResources(this.cbActive, "cbActive");
            this.cbActive.Checked = true;
            this.cbActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbActive.Name = "cbActive";
            this.cbActive.UseVisualStyleBackColor = true;
            this.cbActive.CheckedChanged += new System.EventHandler(this.activeCB_CheckedChanged);
            // 
            // pbUsun
            // 
            this.pbUsun.Image = global::ObdaNor.Properties.Resources.del_doc;
            resources.ApplyResources(this.pbUsun, "pbUsun");
            this.pbUsun.Name = "pbUsun";
            this.pbUsun.TabStop = false;
            // 
            // lblOpis
            // 
            resources.ApplyResources(this.lblOpis, "lblOpis");
            this.lblOpis.ForeColor = System.Drawing.Color.Black;
            this.lblOpis.Name = "lblOpis";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::ObdaNor.Properties.Resources.edit_doc;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // korektaPictureBox
            // 
            this.korektaPictureBox.Image = global::ObdaNor.Properties.Resources.add_doc;
            resources.ApplyResources(this.korektaPictureBox, "korektaPictureBox");
            this.korektaPictureBox.Name = "korektaPictureBox";
            this.korektaPictureBox.TabStop = false;
            // 
            // dodajPicBox
            // 
            this.dodajPicBox.Image = global::ObdaNor.Properties.Resources.add_doc;
            resources.ApplyResources(this.dodajPicBox, "dodajPicBox");
            this.dodajPicBox.Name = "dodajPicBox";
            this.dodajPicBox.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::ObdaNor.Properties.Resources.help;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // llKorekta
            // 
            this.llKorekta.ActiveLinkColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.llKorekta, "llKorekta");
            this.llKorekta.LinkColor = System.Drawing.Color.CornflowerBlue;
            this.llKorekta.Name = "llKorekta";
            this.llKorekta.TabStop = true;
            this.llKorekta.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.korektaLink_LinkClicked);
            // 
            // llDodaj
            // 
            resources.ApplyResources(this.llDodaj, "llDodaj");
            this.llDodaj.LinkColor = System.Drawing.Color.CornflowerBlue;
            this.llDodaj.Name = "llDodaj";
            this.llDodaj.TabStop = true;
            this.llDodaj.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDodaj_LinkClicked);
            // 
            // llEdytuj
            // 
            resources.ApplyResources(this.llEdytuj, "llEdytuj");
            this.llEdytuj.LinkColor = System.Drawing.Color.CornflowerBlue;
            this.llEdytuj.Name = "llEdytuj";
            this.llEdytuj.TabStop = true;
            this.llEdytuj.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llEdytuj_LinkClicked);
            // 
            // llUsun
            // 
            resources.ApplyResources(this.llUsun, "llUsun");
            this.llUsun.LinkColor = System.Drawing.Color.CornflowerBlue;
            this.llUsun.Name = "llUsun";
            this.llUsun.TabStop = true;
            this.llUsun.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUsun_LinkClicked);
            // 
            // labTytul
            // 
            resources.ApplyResources(this.labTytul, "labTytul");
            this.labTytul.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labTytul.Name = "labTytul";
            // 
            // lblOplaty
            // 
            resources.ApplyResources(this.lblOplaty, "lblOplaty");
            this.lblOplaty.ForeColor = System.Drawing.Color.Red;
            this.lblOplaty.Name = "lblOplaty";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.StrCol13);
            this.panel2.Controls.Add(this.StrCol12);
            this.panel2.Controls.Add(this.StrCol11);
            this.panel2.Controls.Add(this.StrCol10);
            this.panel2.Controls.Add(this.StrCol09);
            this.panel2.Controls.Add(this.StrCol08);
            this.panel2.Controls.Add(this.StrCol07);
            this.panel2.Controls.Add(this.StrCol06);
            this.panel2.Controls.Add(this.StrCol05);
            this.panel2.Controls.Add(this.StrCol04);
            this.panel2.Controls.Add(this.StrCol03);
            this.panel2.Controls.Add(this.StrCol02);
            this.panel2.Controls.Add(this.StrCol01);
            this.panel2.Controls.Add(this.ll_GrupUsun);
            this.panel2.Controls.Add(this.ll_AsoUsun);
            this.panel2.Controls.Add(this.ll_KorUsun);
            this.panel2.Controls.Add(this.ll_ProfUsun);
            this.panel2.Controls.Add(this.rb_Grupy);
            this.panel2.Controls.Add(this.lbl_OpGrupy);
            this.panel2.Controls.Add(this.lbl_Grupy);
            this.panel2.Controls.Add(this.ll_GrupEdit);
            this.panel2.Controls.Add(this.ll_AsoEdit);
            this.panel2.Controls.Add(this.ll_KorEdit);
            this.panel2.Controls.Add(this.ll_ProfEdit);
            this.panel2.Controls.Add(this.rb_Asort);
            this.panel2.Controls.Add(this.lbl_OpAsort);
            this.panel2.Controls.Add(this.lbl_Asort);
            this.panel2.Controls.Add(this.MsgBox11);
            this.panel2.Controls.Add(this.MsgBox10);
            this.panel2.Controls.Add(this.MsgBox09);
            this.panel2.Controls.Add(this.MsgBox08);
            this.panel2.Controls.Add(this.MsgBox07);
            this.panel2.Controls.Add(this.MsgBox06);
            this.panel2.Controls.Add(this.MsgBox05);
            this.panel2.Controls.Add(this.MsgBox03);
            this.panel2.Controls.Add(this.MsgBox04);
            this.panel2.Controls.Add(this.MsgBox02);
            this.panel2.Controls.Add(this.MsgBox01);
            this.panel2.Controls.Add(this.ll_GrupDodaj);
            this.panel2.Controls.Add(this.ll_AsoDodaj);
            this.panel2.Controls.Add(this.ll_ProfDodaj);
            this.panel2.Controls.Add(this.rb_Korekty);
            this.panel2.Controls.Add(this.lbl_OpKorekty);
            this.panel2.Controls.Add(this.lbl_Korekty);
            this.panel2.Controls.Add(this.rb_Rachunki);
            this.panel2.Controls.Add(this.rb_Proformy);
            this.panel2.Controls.Add(this.lbl_OpProf);
            this.panel2.Controls.Add(this.lbl_Proformy);
            this.panel2.Controls.Add(this.rb_Faktury);
            this.panel2.Controls.Add(this.lbl_OpFaktury);
            this.panel2.Controls.Add(this.lbl_Faktury);
            this.panel2.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // StrCol13
            // 
            resources.ApplyResources(this.StrCol13, "StrCol13");
            this.StrCol13.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrCol13.Name = "StrCol13";
            // 
            // StrCol12
            // 
            resources.ApplyResources(this.StrCol12, "StrCol12");
            this.StrCol12.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrCol12.Name = "StrCol12";
            // 
            // StrCol11
            // 
            resources.ApplyResources(this.StrCol11, "StrCol11");
            this.StrCol11.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrCol11.Name = "StrCol11";
            // 
            // StrCol10
            // 
            resources.ApplyResources(this.StrCol10, "StrCol10");
            this.StrCol10.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrCol10.Name = "StrCol10";
            // 
            // StrCol09
            // 
            resources.ApplyResources(this.StrCol09, "StrCol09");
            this.StrCol09.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrCol09.Name = "StrCol09";
            // 
            // StrCol08
            // 
            resources.ApplyResources(this.StrCol08, "StrCol08");
            this.StrCol08.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrCol08.Name = "StrCol08";
            // 
            // StrCol07
            // 
            resources.ApplyResources(this.StrCol07, "StrCol07");
            this.StrCol07.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrCol07.Name = "StrCol07";
            // 
            // StrCol06
            // 
            resources.ApplyResources(this.StrCol06, "StrCol06");
            this.StrCol06.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrCol06.Name = "StrCol06";
            // 
            // StrCol05
            // 
            resources.ApplyResources(this.StrCol05, "StrCol05");
            this.StrCol05.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrCol05.Name = "StrCol05";
            // 
            // StrCol04
            // 
            resources.ApplyResources(this.StrCol04, "StrCol04");
            this.StrCol04.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrCol04.Name = "StrCol04";
            // 
            // StrCol03
            // 
            resources.ApplyResources(this.StrCol03, "StrCol03");
            this.StrCol03.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrCol03.Name = "StrCol03";
            // 
            // StrCol02
            // 
            resources.ApplyResources(this.StrCol02, "StrCol02");
            this.StrCol02.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrCol02.Name = "StrCol02";
            // 
            // StrCol01
            // 
            resources.ApplyResources(this.StrCol01, "StrCol01");
            this.StrCol01.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrCol01.Name = "StrCol01";
            // 
            // ll_GrupUsun
            // 
            resources.ApplyResources(this.ll_GrupUsun, "ll_GrupUsun");
            this.ll_GrupUsun.ForeColor = System.Drawing.Color.Fuchsia;
            this.ll_GrupUsun.Name = "ll_GrupUsun";
            // 
            // ll_AsoUsun
            // 
            resources.ApplyResources(this.ll_AsoUsun, "ll_AsoUsun");
            this.ll_AsoUsun.ForeColor = System.Drawing.Color.Fuchsia;
            this.ll_AsoUsun.Name = "ll_AsoUsun";
            // 
            // ll_KorUsun
            // 
            resources.ApplyResources(this.ll_KorUsun, "ll_KorUsun");
            this.ll_KorUsun.ForeColor = System.Drawing.Color.Fuchsia;
            this.ll_KorUsun.Name = "ll_KorUsun";
            // 
            // ll_ProfUsun
            // 
            resources.ApplyResources(this.ll_ProfUsun, "ll_ProfUsun");
            this.ll_ProfUsun.ForeColor = System.Drawing.Color.Fuchsia;
            this.ll_ProfUsun.Name = "ll_ProfUsun";
            // 
            // rb_Grupy
            // 
            resources.ApplyResources(this.rb_Grupy, "rb_Grupy");
            this.rb_Grupy.ForeColor = System.Drawing.Color.Fuchsia;
            this.rb_Grupy.Name = "rb_Grupy";
            // 
            // lbl_OpGrupy
            // 
            this.lbl_OpGrupy.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.lbl_OpGrupy, "lbl_OpGrupy");
            this.lbl_OpGrupy.Name = "lbl_OpGrupy";
            // 
            // lbl_Grupy
            // 
            resources.ApplyResources(this.lbl_Grupy, "lbl_Grupy");
            this.lbl_Grupy.ForeColor = System.Drawing.Color.Fuchsia;
            this.lbl_Grupy.Name = "lbl_Grupy";
            // 
            // ll_GrupEdit
            // 
            resources.ApplyResources(this.ll_GrupEdit, "ll_GrupEdit");
            this.ll_GrupEdit.ForeColor = System.Drawing.Color.Fuchsia;
            this.ll_GrupEdit.Name = "ll_GrupEdit";
            // 
            // ll_AsoEdit
            // 
            resources.ApplyResources(this.ll_AsoEdit, "ll_AsoEdit");
            this.ll_AsoEdit.ForeColor = System.Drawing.Color.Fuchsia;
            this.ll_AsoEdit.Name = "ll_AsoEdit";
            // 
            // ll_KorEdit
            // 
            resources.ApplyResources(this.ll_KorEdit, "ll_KorEdit");
            this.ll_KorEdit.ForeColor = System.Drawing.Color.Fuchsia;
            this.ll_KorEdit.Name = "ll_KorEdit";
            // 
            // ll_ProfEdit
            // 
            resources.ApplyResources(this.ll_ProfEdit, "ll_ProfEdit");
            this.ll_ProfEdit.ForeColor = System.Drawing.Color.Fuchsia;
            this.ll_ProfEdit.Name = "ll_ProfEdit";
            // 
            // rb_Asort
            // 
            resources.ApplyResources(this.rb_Asort, "rb_Asort");
            this.rb_Asort.ForeColor = System.Drawing.Color.Fuchsia;
            this.rb_Asort.Name = "rb_Asort";
            // 
            // lbl_OpAsort
            // 
            this.lbl_OpAsort.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.lbl_OpAsort, "lbl_OpAsort");
            this.lbl_OpAsort.Name = "lbl_OpAsort";
            // 
            // lbl_Asort
            // 
            resources.ApplyResources(this.lbl_Asort, "lbl_Asort");
            this.lbl_Asort.ForeColor = System.Drawing.Color.Fuchsia;
            this.lbl_Asort.Name = "lbl_Asort";
            // 
            // MsgBox11
            // 
            this.MsgBox11.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.MsgBox11, "MsgBox11");
            this.MsgBox11.Name = "MsgBox11";
            // 
            // MsgBox10
            // 
            this.MsgBox10.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.MsgBox10, "MsgBox10");
            this.MsgBox10.Name = "MsgBox10";
            // 
            // MsgBox09
            // 
            this.MsgBox09.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.MsgBox09, "MsgBox09");
            this.MsgBox09.Name = "MsgBox09";
            // 
            // MsgBox08
            // 
            this.MsgBox08.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.MsgBox08, "MsgBox08");
            this.MsgBox08.Name = "MsgBox08";
            // 
            // MsgBox07
            // 
            this.MsgBox07.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.MsgBox07, "MsgBox07");
            this.MsgBox07.Name = "MsgBox07";
            // 
            // MsgBox06
            // 
            this.MsgBox06.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.MsgBox06, "MsgBox06");
            this.MsgBox06.Name = "MsgBox06";
            // 
            // MsgBox05
            // 
            this.MsgBox05.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.MsgBox05, "MsgBox05");
            this.MsgBox05.Name = "MsgBox05";
            // 
            // MsgBox03
            // 
            this.MsgBox03.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.MsgBox03, "MsgBox03");
            this.MsgBox03.Name = "MsgBox03";
            // 
            // MsgBox04
            // 
            this.MsgBox04.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.MsgBox04, "MsgBox04");
            this.MsgBox04.Name = "MsgBox04";
            // 
            // MsgBox02
            // 
            this.MsgBox02.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.MsgBox02, "MsgBox02");
            this.MsgBox02.Name = "MsgBox02";
            // 
            // MsgBox01
            // 
            this.MsgBox01.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.MsgBox01, "MsgBox01");
            this.MsgBox01.Name = "MsgBox01";
            // 
            // ll_GrupDodaj
            // 
            resources.ApplyResources(this.ll_GrupDodaj, "ll_GrupDodaj");
            this.ll_GrupDodaj.ForeColor = System.Drawing.Color.Fuchsia;
            this.ll_GrupDodaj.Name = "ll_GrupDodaj";
            // 
            // ll_AsoDodaj
            // 
            resources.ApplyResources(this.ll_AsoDodaj, "ll_AsoDodaj");
            this.ll_AsoDodaj.ForeColor = System.Drawing.Color.Fuchsia;
            this.ll_AsoDodaj.Name = "ll_AsoDodaj";
            // 
            // ll_ProfDodaj
            // 
            resources.ApplyResources(this.ll_ProfDodaj, "ll_ProfDodaj");
            this.ll_ProfDodaj.ForeColor = System.Drawing.Color.Fuchsia;
            this.ll_ProfDodaj.Name = "ll_ProfDodaj";
            // 
            // rb_Korekty
            // 
            resources.ApplyResources(this.rb_Korekty, "rb_Korekty");
            this.rb_Korekty.ForeColor = System.Drawing.Color.Fuchsia;
            this.rb_Korekty.Name = "rb_Korekty";
            // 
            // lbl_OpKorekty
            // 
            this.lbl_OpKorekty.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.lbl_OpKorekty, "lbl_OpKorekty");
            this.lbl_OpKorekty.Name = "lbl_OpKorekty";
            // 
            // lbl_Korekty
            // 
            resources.ApplyResources(this.lbl_Korekty, "lbl_Korekty");
            this.lbl_Korekty.ForeColor = System.Drawing.Color.Fuchsia;
            this.lbl_Korekty.Name = "lbl_Korekty";
            // 
            // rb_Rachunki
            // 
            resources.ApplyResources(this.rb_Rachunki, "rb_Rachunki");
            this.rb_Rachunki.ForeColor = System.Drawing.Color.Fuchsia;
            this.rb_Rachunki.Name = "rb_Rachunki";
            // 
            // rb_Proformy
            // 
            resources.ApplyResources(this.rb_Proformy, "rb_Proformy");
            this.rb_Proformy.ForeColor = System.Drawing.Color.Fuchsia;
            this.rb_Proformy.Name = "rb_Proformy";
            // 
            // lbl_OpProf
            // 
            this.lbl_OpProf.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.lbl_OpProf, "lbl_OpProf");
            this.lbl_OpProf.Name = "lbl_OpProf";
            // 
            // lbl_Proformy
            // 
            resources.ApplyResources(this.lbl_Proformy, "lbl_Proformy");
            this.lbl_Proformy.ForeColor = System.Drawing.Color.Fuchsia;
            this.lbl_Proformy.Name = "lbl_Proformy";
            // 
            // rb_Faktury
            // 
            resources.ApplyResources(this.rb_Faktury, "rb_Faktury");
            this.rb_Faktury.ForeColor = System.Drawing.Color.Fuchsia;
            this.rb_Faktury.Name = "rb_Faktury";
            // 
            // lbl_OpFaktury
            // 
            this.lbl_OpFaktury.ForeColor = System.Drawing.Color.Fuchsia;
            resources.ApplyResources(this.lbl_OpFaktury, "lbl_OpFaktury");
            this.lbl_OpFaktury.Name = "lbl_OpFaktury";
            // 
            // lbl_Faktury
            // 
            resources.ApplyResources(this.lbl_Faktury, "lbl_Faktury");
            this.lbl_Faktury.ForeColor = System.Drawing.Color.Fuchsia;
            this.lbl_Faktury.Name = "lbl_Faktury";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::ObdaNor.Properties.Resources.button_export;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::ObdaNor.Properties.Resources.print16;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // llExportCsv
            // 
            resources.ApplyResources(this.llExportCsv, "llExportCsv");
            this.llExportCsv.LinkColor = System.Drawing.Color.CornflowerBlue;
            this.llExportCsv.Name = "llExportCsv";
            this.llExportCsv.TabStop = true;
            this.llExportCsv.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llExportCsv_LinkClicked);
            // 
            // llRejestrSprzedazy
            // 
            resources.ApplyResources(this.llRejestrSprzedazy, "llRejestrSprzedazy");
            this.llRejestrSprzedazy.LinkColor = System.Drawing.Color.CornflowerBlue;
            this.llRejestrSprzedazy.Name = "llRejestrSprzedazy";
            this.llRejestrSprzedazy.TabStop = true;
            this.llRejestrSprzedazy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llRejestrSprzedazy_LinkClicked);
            // 
            // MDIFaktury
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "MDIFaktury";
            this.Load += new System.EventHandler(this.MDIFaktury_Load);
            this.Shown += new System.EventHandler(this.MDIFaktury_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.widokGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rokUpDown)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUsun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.korektaPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dodajPicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Builds the controls, restores node names from their Tags, maximizes the window, fixes
        /// the tree pane width at 120 pixels and drops the Fiskalizacja branch for product versions
        /// below 0.26.
        /// </summary>
        public MDIFaktury()
        {
            // Must run first: every node, Name lookup and control used below is created here.
            InitializeComponent();
            // Under Mono a deserialized TreeNode loses its Name; the resources repeat it in Tag.
            foreach (TreeNode tn in this.tvMenu.Nodes)
            {
                // Only the top two tree levels are renamed; every node on them must carry a Tag,
                // since ToString on a null Tag throws. The Nodes["..."] lookups elsewhere match on
                // Name, so without this loop they would find nothing.
                tn.Name = tn.Tag.ToString();
                foreach (TreeNode tn2 in tn.Nodes)
                    tn2.Name = tn2.Tag.ToString();
            }
            // Maximized before the splitter is set so the 120-pixel tree pane is measured inside
            // the final window size.
            this.WindowState = FormWindowState.Maximized;
            splitContainer1.SplitterDistance = 120;
            if (new Version(Application.ProductVersion) < new Version(0, 26))
            {
                // The resources must contain a top-level Fiskalizacja node; the string indexer
                // returns null when it is missing, and Remove on null throws.
                this.tvMenu.Nodes["Fiskalizacja"].Remove();
            }
        }
        /// <summary>
        /// Prepares the controls before the first list is shown: trims the tree for older versions,
        /// reads settings, resets the search column, expands the tree, shows the licence label and
        /// sets the year. No list is loaded here, because _edit is still true.
        /// </summary>
        private void MDIFaktury_Load(object sender, EventArgs e)
        {
            // Runs before the tree is trimmed, so it sees every node.
            TlumaczTreeView();

            if (new Version(Application.ProductVersion) < new Version(0, 30, 0, 0))
            {
                TreeNode tn = this.tvMenu.Nodes["Kasowe"];
                // The null check lets Load run even when the resources have no Kasowe node.
                if (tn != null)
                {
                    tn.Remove();
                }
            }
            // SposNumFaktur decides whether the month is put into the built document numbers in
            // the archive lists; RozRokMie on means yearly numbering (as in CDokument).
            this.SposNumFaktur = !Settings.Zajecia.RozRokMie;
            // Raises SelectedIndexChanged, which is wired to tbSzukaj_TextChanged; the search box
            // is still empty, so that handler only clears the filter and never reaches
            // widokDataTable, which is still null here.
            this.cbSzukaj.SelectedIndex = 0;
            // Expanding every node makes the child nodes visible, so Widok's redirects from group
            // nodes to their first child are shown in the tree.
            this.tvMenu.ExpandAll();
            // SprLicence(false) returning false shows the red lblOplaty notice; a valid licence
            // hides it.
            if (!mod_start.LicenceKey.SprLicence(false))
            {
                this.lblOplaty.Visible = true;
            }
            else
            {
                this.lblOplaty.Visible = false;
            }
            // The value must lie inside the designer range 2008 to 2100, or the NumericUpDown
            // setter throws. Setting it raises ValueChanged and so calls Widok, which returns
            // because _edit is still true.
            this.rokUpDown.Value = DateTime.Today.Year;
            // Gives the grid the keyboard focus, so keys go to the list once it is filled.
            this.widokGridView.Select();
        }

        /// <summary>
        /// Runs once, when the window first appears; it enables Widok and selects the starting
        /// node, which loads the first list through AfterSelect.
        /// </summary>
        private void MDIFaktury_Shown(object sender, EventArgs e)
        {
            // The border is set to Fixed3D and straight back to Sizable; the window ends with a
            // sizable border.
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            DataBase.Basic.ExecuteDataTable("SELECT * FROM  [NazwaObiektu] WHERE (NazwaObiektuID = 0)");
            // Cleared before a node is selected below, so that selection's AfterSelect reaches
            // Widok and actually loads data.
            this._edit = false;

            // Settings.Zajecia.Rachunek false starts on Rachunki, true starts on Faktury; both
            // need a Fakturowanie node with that child.
            if (!Settings.Zajecia.Rachunek)
            {
                TreeNode rachunki = this.tvMenu.Nodes["Fakturowanie"].Nodes["Rachunki"];
                // HideSelection false keeps the chosen node highlighted when focus moves to the
                // grid, so the user can see which list is shown.
                tvMenu.HideSelection = false;
                this.tvMenu.SelectedNode = rachunki;
            }
            else
            {
                TreeNode faktury = this.tvMenu.Nodes["Fakturowanie"].Nodes["Faktury"];
                tvMenu.HideSelection = false;
                this.tvMenu.SelectedNode = faktury;
            }
        }

        /// <summary>
        /// Correction action, visible only in the invoice list: loads the current row's document by
        /// dok_id into DokumentForm with true as the second argument. On OK the row is rewritten
        /// from the document and recoloured; otherwise pending edits on the row are cancelled.
        /// </summary>
        private void korektaLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DataRowView dRV1 = (DataRowView)widokBindingSource.Current;
            // With an empty list Current is null and the click does nothing.
            if (dRV1 != null)
            {
                CDokument dok = new CDokument((int)dRV1["dok_id"]);
                DokumentForm view = new DokumentForm(dok, true);
                if (view.ShowDialog() == DialogResult.OK)
                {
                    // false here matches DokumentEdytuj; DokumentDodaj passes true when it fills a
                    // newly added row.
                    CDokument.GetTableView(dok, dRV1, false);
                    widokBindingSource.EndEdit();
                    // Colours by the saved document's own type rather than by the current node.
                    CDokument.ColorDataGridView(widokGridView, dok.dok_typ);
                }
                else
                {
                    widokBindingSource.CancelEdit();
                }
                // Redraws the grid so the rewritten cells and colours show without rebinding.
                widokGridView.Refresh();
            }
        }

        private void llDodaj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Dodaj();
        }

        private void llEdytuj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Edytuj();
        }

        private void widokGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Edytuj();
        }

        private void llUsun_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Usun();
        }

        /// <summary>
        /// Add action for the node in view: sales documents go to DokumentDodaj with their type,
        /// cash nodes to dodajKasowy, and the two assortment nodes to their own handlers. Group
        /// nodes and the archive nodes have no case, so the link does nothing there.
        /// </summary>
        private void Dodaj()
        {
            switch (this.tvMenu.SelectedNode.Name)
            {
                case "Faktury":
                    DokumentDodaj(CDokument.DokumentTyp.Faktura);
                    break;
                case "Proformy":
                    DokumentDodaj(CDokument.DokumentTyp.Proforma);
                    break;
                case "Rachunki":
                    DokumentDodaj(CDokument.DokumentTyp.Rachunek);
                    break;

                // The KorektyFaktur list hides its add link, so this case is reached only if the
                // link is made visible again.
                case "KorektyFaktur":
                    DokumentDodaj(CDokument.DokumentTyp.FakturaKor);
                    break;

                case "Paragony":
                    DokumentDodaj(CDokument.DokumentTyp.Paragon);
                    break;

                case "NodeKP":
                    dodajKasowy(CDokKasowe.DokKasTyp.KP);
                    break;
                case "NodeKW":
                    dodajKasowy(CDokKasowe.DokKasTyp.KW);
                    break;
                case "NodeBP":
                    dodajKasowy(CDokKasowe.DokKasTyp.BP);
                    break;
                case "NodeBW":
                    dodajKasowy(CDokKasowe.DokKasTyp.BW);
                    break;

                case "Asortyment":
                    dodajAsortyment();
                    break;

                case "GrupyAsortymentu":
                    dodajGrupeAsortymentu();
                    break;
            }
        }

        /// <summary>
        /// Edit action, reached from the link and from a double-click on any grid cell. All five
        /// sales-document nodes share DokumentEdytuj, because it loads the document by dok_id
        /// whatever its type. None of the archive nodes has a case, so double-clicking an archive
        /// row does nothing.
        /// </summary>
        private void Edytuj()
        {
            switch (this.tvMenu.SelectedNode.Name)
            {
                case "Faktury":
                    DokumentEdytuj();
                    break;
                case "Proformy":
                    DokumentEdytuj();
                    break;
                case "Rachunki":
                    DokumentEdytuj();
                    break;
                case "KorektyFaktur":
                    DokumentEdytuj();
                    break;

                case "Paragony":
                    DokumentEdytuj();
                    break;

                case "NodeKP":
                    edytujKasowy();
                    break;
                case "NodeKW":
                    edytujKasowy();
                    break;
                case "NodeBP":
                    edytujKasowy();
                    break;
                case "NodeBW":
                    edytujKasowy();
                    break;

                case "Asortyment":
                    edytujAsortyment();
                    break;

                case "GrupyAsortymentu":
                    edytujGrupeAsortymentu();
                    break;
            }
        }

        /// <summary>
        /// Delete action with the same grouping as Edytuj; for nodes without a case nothing
        /// happens. Whether deletion is allowed at all is decided earlier, by the view that enabled
        /// or disabled llUsun.
        /// </summary>
        private void Usun()
        {
            switch (this.tvMenu.SelectedNode.Name)
            {
                case "Faktury":
                    DokumentUsun();
                    break;
                case "Proformy":
                    DokumentUsun();
                    break;
                case "Rachunki":
                    DokumentUsun();
                    break;
                case "KorektyFaktur":
                    DokumentUsun();
                    break;

                case "Paragony":
                    DokumentUsun();
                    break;

                case "NodeKP":
                    usunKasowy();
                    break;
                case "NodeKW":
                    usunKasowy();
                    break;
                case "NodeBP":
                    usunKasowy();
                    break;
                case "NodeBW":
                    usunKasowy();
                    break;

                case "Asortyment":
                    usunAsortyment();
                    break;

                case "GrupyAsortymentu":
                    usunGrupeAsortymentu();
                    break;
            }
        }

        /// <summary>
        /// Central view switch, called on tree selection, on a year change and on a change of the
        /// Active checkbox, so each of these reloads the current list from the database. Group
        /// nodes do not load anything themselves; they select their first child, and that selection
        /// calls Widok again.
        /// </summary>
        private void Widok()
        {
            // Guard against the events raised while the form is still being built and loaded; see
            // _edit.
            if (this._edit)
            {
                return;
            }
            TreeNode selectedNode = this.tvMenu.SelectedNode;
            tvMenu.HideSelection = false;
            // The archive views switch the links off; every other view starts with them on.
            llDodaj.Enabled = llEdytuj.Enabled = llUsun.Enabled = true;
            // A node name with no case leaves the grid as it was, with the three links re-enabled
            // above.
            switch (selectedNode.Name)
            {
                // Example: clicking Fakturowanie sets SelectedNode to its Faktury child,
                // AfterSelect fires again and this switch then runs widokFaktury for that child.
                case "Fakturowanie":
                    this.tvMenu.SelectedNode = this.tvMenu.Nodes["Fakturowanie"].Nodes["Faktury"];
                    break;

                case "Faktury":
                    widokFaktury();
                    break;

                case "Proformy":
                    widokProformy();
                    break;

                case "Rachunki":
                    widokRachunek();
                    break;

                case "KorektyFaktur":
                    widokKorekty();
                    break;

                // The Fiskalizacja branch is removed in the constructor for versions below 0.26,
                // so this case and Paragony arise only on later versions.
                case "Fiskalizacja":
                    this.tvMenu.SelectedNode = this.tvMenu.Nodes["Fiskalizacja"].Nodes["Paragony"];
                    break;

                case "Paragony":
                    widokParagony();
                    break;

                // Kasowe is removed in MDIFaktury_Load for versions below 0.30; when it is
                // present, selecting it opens the KP list.
                case "Kasowe":
                    this.tvMenu.SelectedNode = this.tvMenu.Nodes["Kasowe"].Nodes["NodeKP"];
                    break;

                case "NodeKP":
                    widokKasowe(CDokKasowe.DokKasTyp.KP);
                    break;
                case "NodeKW":
                    widokKasowe(CDokKasowe.DokKasTyp.KW);
                    break;
                case "NodeBP":
                    widokKasowe(CDokKasowe.DokKasTyp.BP);
                    break;
                case "NodeBW":
                    widokKasowe(CDokKasowe.DokKasTyp.BW);
                    break;

                case "Towary":
                    this.tvMenu.SelectedNode = this.tvMenu.Nodes["Towary"].Nodes["Asortyment"];
                    break;

                case "Asortyment":
                    widokAsortyment();
                    break;

                case "GrupyAsortymentu":
                    widokGrupyAsortymentu();
                    break;

                // Opening the archive group shows the invoice archive first; the other archive
                // nodes must be picked directly.
                case "Archiwum":
                    this.tvMenu.SelectedNode = this.tvMenu.Nodes["Archiwum"].Nodes["Faktury2"];
                    break;

                case "Faktury2":
                    widokArchiwumFaktur();
                    break;

                case "Proformy2":
                    widokArchiwumProform();
                    break;

                case "Rachunki2":
                    widokArchiwumRachunkow();
                    break;

                case "KorektyFaktur2":
                    widokArchiwumKorekt();
                    break;
            }
        }

        /// <summary>
        /// Fires for user clicks and for every SelectedNode assignment in code, including Widok's
        /// own redirects.
        /// </summary>
        private void tvMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Widok();
        }

        /// <summary>
        /// Receipt list: the same sequence as the other sales-document lists. Reset the grid and
        /// binding, show the search controls, set the captions from CDokument.T, allow delete only
        /// for user level 0, build columns through CDokument.GetTableView, load the year's rows
        /// through CDokument.GetTable and bind. It differs from the others by showing no correction
        /// link and calling no ColorDataGridView.
        /// </summary>
        private void widokParagony()
        {
            // Columns, sort, filter and both data sources are dropped first, so the previous
            // view's columns, sort order and filter are never applied to the new table.
            widokGridView.Columns.Clear();
            if (widokBindingSource.Sort != null) widokBindingSource.RemoveSort();
            widokBindingSource.RemoveFilter();
            widokBindingSource.DataSource = null;
            widokGridView.DataSource = null;

            cbSzukaj.Visible = true;
            tbSzukaj.Visible = true;
            // Clearing the text raises TextChanged; with fewer than three characters that handler
            // only removes the filter.
            tbSzukaj.Text = "";
            lblFiltr.Visible = true;

            labTytul.Text = CDokument.T("ParagonyFiskalne");
            lblOpis.Text = CDokument.T("Paragon_opis");
            llDodaj.Text = CDokument.T("DodajParagon");
            llEdytuj.Text = CDokument.T("EdytujParagon");
            llUsun.Text = CDokument.T("UsunParagon");

            llDodaj.Visible = true;
            dodajPicBox.Visible = true;
            // Only user level 0 may delete; any other level sees the delete link and icon disabled
            // but still visible.
            if (CUser.ActiveUserPoziom == 0)
            {
                llUsun.Enabled = true;
                pbUsun.Enabled = true;
            }
            else
            {
                llUsun.Enabled = false;
                pbUsun.Enabled = false;
            }
            lblRok.Visible = true;
            rokUpDown.Visible = true;
            korektaPictureBox.Visible = false;
            llKorekta.Visible = false;
            cbActive.Visible = false;

            this.Update();
            // Columns are created before the data source is set, and the grid binds the new rows
            // to them.
            CDokument.GetTableView(CDokument.DokumentTyp.Paragon, widokGridView);
            this.Update();
            // The year comes from rokUpDown, so a year change through rokUpDown_ValueChanged
            // reloads this list for that year.
            this.widokDataTable = CDokument.GetTable(CDokument.DokumentTyp.Paragon, (int)rokUpDown.Value);
            widokBindingSource.DataSource = widokDataTable;
            widokGridView.DataSource = widokBindingSource;
            // Makes the last row of the bound list the current row, which is the row the edit and
            // delete actions then use.
            widokBindingSource.MoveLast();
            this.Update();
        }

        /// <summary>
        /// Invoice list: same steps as widokParagony, but the correction link and icon are shown.
        /// Only this view shows them, and the grid is coloured for Faktura after binding.
        /// </summary>
        private void widokFaktury()
        {
            widokGridView.Columns.Clear();
            if (widokBindingSource.Sort != null) widokBindingSource.RemoveSort();
            widokBindingSource.RemoveFilter();
            widokBindingSource.DataSource = null;
            widokGridView.DataSource = null;

            cbSzukaj.Visible = true;
            tbSzukaj.Visible = true;
            tbSzukaj.Text = "";
            lblFiltr.Visible = true;

            labTytul.Text = CDokument.T("Faktury_tytul");
            lblOpis.Text = CDokument.T("Faktury_opis");
            llDodaj.Text = CDokument.T("Faktury_add");
            llEdytuj.Text = CDokument.T("Faktury_edit");
            llUsun.Text = CDokument.T("Faktury_del");

            llDodaj.Visible = true;
            dodajPicBox.Visible = true;
            if (CUser.ActiveUserPoziom == 0)
            {
                llUsun.Enabled = true;
                pbUsun.Enabled = true;
            }
            else
            {
                llUsun.Enabled = false;
                pbUsun.Enabled = false;
            }
            lblRok.Visible = true;
            rokUpDown.Visible = true;
            cbActive.Visible = false;
            korektaPictureBox.Visible = true;
            llKorekta.Visible = true;
            this.Update();
            CDokument.GetTableView(CDokument.DokumentTyp.Faktura, widokGridView);
            this.Update();
            this.widokDataTable = CDokument.GetTable(CDokument.DokumentTyp.Faktura, (int)rokUpDown.Value);
            widokBindingSource.DataSource = widokDataTable;
            widokGridView.DataSource = widokBindingSource;
            widokBindingSource.MoveLast();
            this.Update();
            // Called after the data source is set, once the grid holds the rows to colour;
            // widokGridView_Sorted repeats it after a header sort.
            CDokument.ColorDataGridView(widokGridView, CDokument.DokumentTyp.Faktura);
        }

        /// <summary>
        /// Pro-forma list: same steps as widokFaktury without the correction link, coloured for
        /// Proforma after binding.
        /// </summary>
        private void widokProformy()
        {
            widokGridView.Columns.Clear();
            if (widokBindingSource.Sort != null) widokBindingSource.RemoveSort();
            widokBindingSource.RemoveFilter();
            widokBindingSource.DataSource = null;
            widokGridView.DataSource = null;

            cbSzukaj.Visible = true;
            tbSzukaj.Visible = true;
            tbSzukaj.Text = "";
            lblFiltr.Visible = true;

            labTytul.Text = CDokument.T("Proformy_tytul");
            lblOpis.Text = CDokument.T("Proformy_opis");
            llDodaj.Text = CDokument.T("Proformy_add");
            llEdytuj.Text = CDokument.T("Proformy_edit");
            llUsun.Text = CDokument.T("Proformy_del");

            llDodaj.Visible = true;
            dodajPicBox.Visible = true;
            if (CUser.ActiveUserPoziom == 0)
            {
                llUsun.Enabled = true;
                pbUsun.Enabled = true;
            }
            else
            {
                llUsun.Enabled = false;
                pbUsun.Enabled = false;
            }
            lblRok.Visible = true;
            rokUpDown.Visible = true;
            korektaPictureBox.Visible = false;
            llKorekta.Visible = false;
            cbActive.Visible = false;
            this.Update();
            CDokument.GetTableView(CDokument.DokumentTyp.Proforma, widokGridView);
            this.Update();
            this.widokDataTable = CDokument.GetTable(CDokument.DokumentTyp.Proforma, (int)rokUpDown.Value);
            widokBindingSource.DataSource = widokDataTable;
            widokGridView.DataSource = widokBindingSource;
            widokBindingSource.MoveLast();
            this.Update();
            CDokument.ColorDataGridView(widokGridView, CDokument.DokumentTyp.Proforma);
        }

        /// <summary>
        /// Bill list: same steps as widokProformy, loading and colouring the Rachunek type.
        /// </summary>
        private void widokRachunek()
        {
            widokGridView.Columns.Clear();
            if (widokBindingSource.Sort != null) widokBindingSource.RemoveSort();
            widokBindingSource.RemoveFilter();
            widokBindingSource.DataSource = null;
            widokGridView.DataSource = null;

            cbSzukaj.Visible = true;
            tbSzukaj.Visible = true;
            tbSzukaj.Text = "";
            lblFiltr.Visible = true;

            labTytul.Text = CDokument.T("Rachunek_tytul");
            lblOpis.Text = CDokument.T("Rachunek_opis");
            llDodaj.Text = CDokument.T("Rachunek_add");
            llEdytuj.Text = CDokument.T("Rachunek_edit");
            llUsun.Text = CDokument.T("Rachunek_del");

            llDodaj.Visible = true;
            dodajPicBox.Visible = true;
            if (CUser.ActiveUserPoziom == 0)
            {
                llUsun.Enabled = true;
                pbUsun.Enabled = true;
            }
            else
            {
                llUsun.Enabled = false;
                pbUsun.Enabled = false;
            }
            lblRok.Visible = true;
            rokUpDown.Visible = true;
            korektaPictureBox.Visible = false;
            llKorekta.Visible = false;
            cbActive.Visible = false;
            this.Update();
            CDokument.GetTableView(CDokument.DokumentTyp.Rachunek, widokGridView);
            this.Update();
            this.widokDataTable = CDokument.GetTable(CDokument.DokumentTyp.Rachunek, (int)rokUpDown.Value);
            widokBindingSource.DataSource = widokDataTable;
            widokGridView.DataSource = widokBindingSource;
            widokBindingSource.MoveLast();
            this.Update();
            CDokument.ColorDataGridView(widokGridView, CDokument.DokumentTyp.Rachunek);
        }

        /// <summary>
        /// Correction list: same steps as the other document lists, but the add link and its icon
        /// are hidden, so new corrections are not started from this list. The correction link stays
        /// hidden as well.
        /// </summary>
        private void widokKorekty()
        {
            widokGridView.Columns.Clear();
            if (widokBindingSource.Sort != null) widokBindingSource.RemoveSort();
            widokBindingSource.RemoveFilter();
            widokBindingSource.DataSource = null;
            widokGridView.DataSource = null;

            labTytul.Text = CDokument.T("Korekta_tytul");
            lblOpis.Text = CDokument.T("Korekta_opis");
            llDodaj.Text = CDokument.T("Korekta_add");
            llEdytuj.Text = CDokument.T("Korekta_edit");
            llUsun.Text = CDokument.T("Korekta_del");

            cbSzukaj.Visible = true;
            tbSzukaj.Visible = true;
            tbSzukaj.Text = "";
            lblFiltr.Visible = true;

            // Hidden instead of disabled; Dodaj would still route KorektyFaktur to DokumentDodaj
            // if it were called.
            llDodaj.Visible = false;
            dodajPicBox.Visible = false;
            lblRok.Visible = true;
            rokUpDown.Visible = true;
            korektaPictureBox.Visible = false;
            llKorekta.Visible = false;
            cbActive.Visible = false;
            if (CUser.ActiveUserPoziom == 0)
            {
                llUsun.Enabled = true;
                pbUsun.Enabled = true;
            }
            else
            {
                llUsun.Enabled = false;
                pbUsun.Enabled = false;
            }
            this.Update();
            CDokument.GetTableView(CDokument.DokumentTyp.FakturaKor, widokGridView);
            this.Update();
            this.widokDataTable = CDokument.GetTable(CDokument.DokumentTyp.FakturaKor, (int)rokUpDown.Value);
            widokBindingSource.DataSource = widokDataTable;
            widokGridView.DataSource = widokBindingSource;
            widokBindingSource.MoveLast();
            this.Update();
            CDokument.ColorDataGridView(widokGridView, CDokument.DokumentTyp.Rachunek);
        }

        /// <summary>
        /// Cash-document list for one of KP, KW, BP or BW. It takes its captions from CDokKasowe.T
        /// and its columns from CDokKasowe.GetTableView, and loads rows by year and type. Rows
        /// carry dks_id, which the cash edit and delete handlers read.
        /// </summary>
        private void widokKasowe(CDokKasowe.DokKasTyp dokKasTyp)
        {
            widokGridView.Columns.Clear();
            if (widokBindingSource.Sort != null) widokBindingSource.RemoveSort();
            widokBindingSource.RemoveFilter();
            this.widokBindingSource.DataSource = null;
            widokGridView.DataSource = null;

            cbSzukaj.Visible = true;
            tbSzukaj.Visible = true;
            tbSzukaj.Text = "";
            lblFiltr.Visible = true;

            labTytul.Text = CDokKasowe.T("DokKasowe");
            lblOpis.Text = CDokKasowe.T("WykazDokKasowych");
            llDodaj.Text = CDokKasowe.T("Dodaj");
            llEdytuj.Text = CDokKasowe.T("Edytuj");
            llUsun.Text = CDokKasowe.T("Usun");

            llDodaj.Visible = true;
            dodajPicBox.Visible = true;
            if (CUser.ActiveUserPoziom == 0)
            {
                llUsun.Enabled = true;
                pbUsun.Enabled = true;
            }
            else
            {
                llUsun.Enabled = false;
                pbUsun.Enabled = false;
            }
            lblRok.Visible = true;
            rokUpDown.Visible = true;
            korektaPictureBox.Visible = false;
            llKorekta.Visible = false;
            cbActive.Visible = false;

            this.Update();
            // The column layout is the same for all four cash types; only the rows loaded below
            // differ by dokKasTyp.
            CDokKasowe.GetTableView(widokGridView, false);
            this.Update();
            this.widokDataTable = CDokKasowe.GetTable((int)rokUpDown.Value, dokKasTyp);
            widokBindingSource.DataSource = widokDataTable;
            widokGridView.DataSource = widokBindingSource;
            widokBindingSource.MoveLast();
            this.Update();
        }

        /// <summary>
        /// Assortment list: not bound to a year, so the year and search controls are hidden and the
        /// Active checkbox is shown. Rows come from a parameterized query joined with the group
        /// table. The grid gets eight named text columns, each bound to the table column of the
        /// same name.
        /// </summary>
        private void widokAsortyment()
        {
            //Columns: 0=AsortymentID, GrupaID, VAT, Nazwa, PKWiU, Jednostka, Grupa, Netto
            widokGridView.Columns.Clear();
            if (widokBindingSource.Sort != null) widokBindingSource.RemoveSort();
            widokBindingSource.RemoveFilter();
            widokBindingSource.DataSource = null;
            widokGridView.DataSource = null;

            // Search is hidden here because the search columns do not exist in this table.
            cbSzukaj.Visible = false;
            tbSzukaj.Visible = false;
            tbSzukaj.Text = "";
            lblFiltr.Visible = false;

            labTytul.Text = lbl_Asort.Text;
            lblOpis.Text = lbl_OpAsort.Text;
            llDodaj.Text = ll_AsoDodaj.Text;
            llEdytuj.Text = ll_AsoEdit.Text;
            llUsun.Text = ll_AsoUsun.Text;

            llDodaj.Visible = true;
            dodajPicBox.Visible = true;
            lblRok.Visible = false;
            rokUpDown.Visible = false;
            widokGridView.Visible = true;
            korektaPictureBox.Visible = false;
            llKorekta.Visible = false;
            // Ticking or clearing the checkbox calls Widok, which reruns this query for the new
            // Active value.
            cbActive.Visible = true;

            string cmd = "SELECT     Asortyment.*, AsortymentGrupy.Nazwa AS Grupa FROM         Asortyment INNER JOIN AsortymentGrupy ON Asortyment.GrupaID = AsortymentGrupy.GrupaID " +
                " WHERE     (Asortyment.Active = @Active) " +
                " ORDER BY Asortyment.Nazwa";
            Command comm = new Command(cmd);
            // The checkbox's bool is passed with SqlDbType.Int, so the query keeps rows whose
            // Active matches it; ticked shows active items.
            comm.AddParameter("@Active", SqlDbType.Int, cbActive.Checked);
            this.widokDataTable = DataBase.Basic.ExecuteDataTable(comm);
            // Every column is made writable, so values can be written into rows through
            // DataRowView, as dodajAsortyment does with AsortymentID.
            foreach (DataColumn col in widokDataTable.Columns) col.ReadOnly = false;

            widokBindingSource.DataSource = widokDataTable;
            // The binding source sorts by Nazwa too, so rows added later are placed by name as
            // well.
            widokBindingSource.Sort = "Nazwa";
            // ColumnCount creates eight plain text columns; the names set next must match the
            // query's column names, because each name is copied into DataPropertyName below.
            widokGridView.ColumnCount = 8;
            int colCount = 0;
            widokGridView.Columns[colCount++].Name = "AsortymentID";
            widokGridView.Columns[colCount++].Name = "GrupaID";
            widokGridView.Columns[colCount++].Name = "VAT";
            widokGridView.Columns[colCount++].Name = "Nazwa";
            widokGridView.Columns[colCount++].Name = "PKWiU";
            widokGridView.Columns[colCount++].Name = "Jednostka";
            widokGridView.Columns[colCount++].Name = "Grupa";
            widokGridView.Columns[colCount++].Name = "Netto";

            // Binds each grid column to the DataTable column with the same name; a name absent
            // from the table leaves that column empty.
            for (int ii = 0; ii < widokGridView.ColumnCount; ii++)
            {
                widokGridView.Columns[ii].DataPropertyName = widokGridView.Columns[ii].Name;
            }
            // The id and VAT values stay in the row for the edit form but are not shown.
            widokGridView.Columns["AsortymentID"].Visible = false;
            widokGridView.Columns["GrupaID"].Visible = false;
            widokGridView.Columns["VAT"].Visible = false;

            // Display order differs from creation order: PKWiU, Nazwa, Jednostka, Grupa, Netto.
            widokGridView.Columns["PKWiU"].DisplayIndex = 1;
            widokGridView.Columns["Nazwa"].DisplayIndex = 2;
            widokGridView.Columns["Jednostka"].DisplayIndex = 3;
            widokGridView.Columns["Grupa"].DisplayIndex = 4;
            widokGridView.Columns["Netto"].DisplayIndex = 5;

            widokGridView.Columns["PKWiU"].HeaderText = this.StrCol08.Text;
            widokGridView.Columns["Nazwa"].HeaderText = this.StrCol09.Text;
            widokGridView.Columns["Jednostka"].HeaderText = this.StrCol10.Text;
            widokGridView.Columns["Grupa"].HeaderText = this.StrCol11.Text;
            widokGridView.Columns["Netto"].HeaderText = this.StrCol12.Text;

            widokGridView.Columns["Netto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Nazwa takes the width left over; the other columns size to their contents over all
            // rows.
            widokGridView.Columns["Nazwa"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            widokGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            // Bound last, after the columns are named, hidden and styled.
            widokGridView.DataSource = widokBindingSource;

        }
        /// <summary>
        /// Assortment-group list: Active-filtered like widokAsortyment, with three bound columns
        /// (hidden GrupaID, Nazwa filling the width, and Active fixed at 30 pixels). The year and
        /// search controls are hidden.
        /// </summary>
        private void widokGrupyAsortymentu()
        {
            widokGridView.Columns.Clear();
            if (widokBindingSource.Sort != null) widokBindingSource.RemoveSort();
            widokBindingSource.RemoveFilter();
            widokBindingSource.DataSource = null;
            widokGridView.DataSource = null;

            cbSzukaj.Visible = false;
            tbSzukaj.Visible = false;
            tbSzukaj.Text = "";
            lblFiltr.Visible = false;

            labTytul.Text = lbl_Grupy.Text;
            lblOpis.Text = lbl_OpGrupy.Text;
            llDodaj.Text = ll_GrupDodaj.Text;
            llEdytuj.Text = ll_GrupEdit.Text;
            llUsun.Text = ll_GrupUsun.Text;

            llDodaj.Visible = true;
            dodajPicBox.Visible = true;
            lblRok.Visible = false;
            rokUpDown.Visible = false;
            korektaPictureBox.Visible = false;
            llKorekta.Visible = false;
            cbActive.Visible = true;

            string cmd = "SELECT [GrupaID], [Nazwa], [Active] FROM [AsortymentGrupy] " +
                " WHERE     (Active = @Active) " +
                "ORDER BY [Nazwa]";
            Command comm = new Command(cmd);
            // Same Active filter as the assortment list; the checkbox reruns this query through
            // Widok.
            comm.AddParameter("@Active", SqlDbType.Int, cbActive.Checked);
            this.widokDataTable = DataBase.Basic.ExecuteDataTable(comm);
            widokBindingSource.DataSource = widokDataTable;
            widokBindingSource.Sort = "Nazwa";
            // Three columns named after the query's three fields; GrupaID stays hidden but is read
            // by edit, delete and the Find after an add.
            widokGridView.ColumnCount = 3;
            int colCount = 0;
            widokGridView.Columns[colCount++].Name = "GrupaID";
            widokGridView.Columns[colCount++].Name = "Nazwa";
            widokGridView.Columns[colCount++].Name = "Active";

            for (int ii = 0; ii < widokGridView.ColumnCount; ii++)
            {
                widokGridView.Columns[ii].DataPropertyName = widokGridView.Columns[ii].Name;
            }
            widokGridView.Columns["GrupaID"].Visible = false;
            widokGridView.Columns["Nazwa"].HeaderText = this.StrCol13.Text;
            widokGridView.Columns["Nazwa"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            widokGridView.Columns["Active"].HeaderText = "Active";
            widokGridView.Columns["Active"].Width = 30;
            // None here, so the fixed 30-pixel Active width is kept while Nazwa fills the rest.
            widokGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            widokGridView.DataSource = widokBindingSource;
            widokGridView.Visible = true;
        }
        // archiwum

        private void widokArchiwumFaktur()
        {
            // Archive views disable add, edit and delete; Widok turns them back on for the other
            // views.
            this.llDodaj.Enabled = false;
            this.llEdytuj.Enabled = false;
            this.llUsun.Enabled = false;
            // The same reset as the live lists follows, but this list is built from a direct query
            // instead of CDokument.GetTable.
            widokGridView.Columns.Clear();
            widokBindingSource.RemoveFilter();
            if (widokBindingSource.Sort != null) widokBindingSource.RemoveSort();
            widokBindingSource.DataSource = null;
            widokGridView.DataSource = null;

            cbSzukaj.Visible = true;
            tbSzukaj.Visible = true;
            tbSzukaj.Text = "";
            lblFiltr.Visible = true;

            labTytul.Text = lbl_Faktury.Text;
            lblOpis.Text = lbl_OpFaktury.Text;
            llDodaj.Text = ll_FalDodaj.Text;
            llEdytuj.Text = ll_FalEdit.Text;
            llUsun.Text = ll_FalUsun.Text;

            // The add link and icon stay visible, but the link is disabled above and Dodaj has no
            // archive case.
            llDodaj.Visible = true;
            dodajPicBox.Visible = true;
            lblRok.Visible = true;
            rokUpDown.Visible = true;
            cbActive.Visible = false;
            korektaPictureBox.Visible = false;
            llKorekta.Visible = false;
            this.Update();

            // DataBase.Basic.ToString() names the database class; every class other than CMsCeSQL
            // gets the first query, which sums each invoice in SQL. CMsCeSQL gets the second query
            // followed by the merge loop below.
            if (DataBase.Basic.ToString() != "CMsCeSQL")
            {
                #region CmdArchwumFaktur
                // Wartosc is the net total after discount: a line with Netto 100, Ilosc 2 and
                // Rabat 10 adds 100 × 2 × 0.9 = 180. The LEFT OUTER JOIN keeps invoices with no
                // lines, and their Wartosc comes back empty.
                string cmd = @"
    SELECT     Faktury.FakturaID, Faktury.DataWystawienia AS Data, Faktury.FakturaNr, Uczen.Nazwisko, Uczen.Firma, SUM(FakturaAsortyment.Netto * FakturaAsortyment.Ilosc * ((100.0 - FakturaAsortyment.Rabat) / 100)) 
                       AS Wartosc, Faktury.TerminPlatnosci, Faktury.Zaplacono, Faktury.Zaliczkowa, Uczen.Wojewodztwo AS NIP, Uczen.Adres, Uczen.Email 
 FROM         Faktury LEFT OUTER JOIN
                       FakturaAsortyment ON Faktury.FakturaID = FakturaAsortyment.FakturaID INNER JOIN
                       Uczen ON Faktury.UczenID = Uczen.UczenID
 WHERE     (Faktury.DataWystawienia >= @DataS) AND (Faktury.DataWystawienia < @DataK)
 GROUP BY Faktury.FakturaID, Faktury.FakturaNr, Faktury.DataWystawienia, Uczen.Nazwisko, Uczen.Firma, Faktury.TerminPlatnosci, Faktury.Zaplacono, Faktury.Zaliczkowa, Uczen.Wojewodztwo, Uczen.Adres, Uczen.Email 
 ORDER BY Data";
                #endregion

                Command comm = new Command(cmd);
                // The range covers one calendar year, end excluded: for 2024 it is from 1 January
                // 2024 up to but not including 1 January 2025.
                comm.AddParameter("@DataS", SqlDbType.DateTime, new DateTime((int)rokUpDown.Value, 1, 1));
                comm.AddParameter("@DataK", SqlDbType.DateTime, new DateTime((int)rokUpDown.Value + 1, 1, 1));
                this.widokDataTable = DataBase.Basic.ExecuteDataTable(comm);
            }
            else
            {
                #region Command
                // Same columns as the other query, but Netto is also in GROUP BY, so an invoice
                // whose lines have different Netto values returns one row per distinct value.
                // ORDER BY adds FakturaID so that those rows stay together.
                string cmd = @"
SELECT     Faktury.FakturaID, Faktury.DataWystawienia AS Data, Faktury.FakturaNr, Uczen.Nazwisko, Uczen.Firma, SUM(FakturaAsortyment.Netto * FakturaAsortyment.Ilosc * ((100.0 - FakturaAsortyment.Rabat) / 100))
                      AS Wartosc, Faktury.TerminPlatnosci, Faktury.Zaplacono, Faktury.Zaliczkowa, Uczen.Wojewodztwo AS NIP, Uczen.Adres, Uczen.Email
 FROM         Faktury LEFT OUTER JOIN
                      FakturaAsortyment ON Faktury.FakturaID = FakturaAsortyment.FakturaID INNER JOIN
                      Uczen ON Faktury.UczenID = Uczen.UczenID
 WHERE     (Faktury.DataWystawienia >= @DataS) AND (Faktury.DataWystawienia < @DataK)
 GROUP BY Faktury.FakturaID, Faktury.FakturaNr, Faktury.DataWystawienia, Uczen.Nazwisko, Uczen.Firma, FakturaAsortyment.Netto, Faktury.TerminPlatnosci, Faktury.Zaplacono, Faktury.Zaliczkowa, Uczen.Wojewodztwo, Uczen.Adres, Uczen.Email
 ORDER BY Data, Faktury.FakturaID";
                #endregion

                Command comm = new Command(cmd);
                comm.AddParameter("@DataS", SqlDbType.DateTime, new DateTime((int)rokUpDown.Value, 1, 1));
                comm.AddParameter("@DataK", SqlDbType.DateTime, new DateTime((int)rokUpDown.Value + 1, 1, 1));
                this.widokDataTable = DataBase.Basic.ExecuteDataTable(comm);
                // Made writable only for the merge, and then read-only again.
                widokDataTable.Columns["Wartosc"].ReadOnly = false;
                if (widokDataTable.Rows.Count > 0)
                {
                    DataRow dr2 = null, dr1 = null;
                    // Walks backwards so removing dr1 does not shift the indexes still to be
                    // visited; dr2 is the row of the same FakturaID that absorbs each later
                    // duplicate.
                    for (int ii = widokDataTable.Rows.Count - 1; ii >= 0; ii--)
                    {
                        dr1 = widokDataTable.Rows[ii];
                        if (dr2 == null)
                        {
                            dr2 = dr1;
                            continue;
                        }
                        // A new FakturaID starts a new run; the row just reached becomes the
                        // target for the rows before it.
                        if ((int)dr2["FakturaID"] != (int)dr1["FakturaID"])
                        {
                            dr2 = dr1;
                            continue;
                        }
                        // The CE query groups by line Netto too, so one document can come back as
                        // several rows; ORDER BY Data, FakturaID keeps rows sharing an ID next to
                        // each other, and this backward walk folds each run of equal IDs into the
                        // earliest row of the run. Example: three rows for FakturaID 7 worth
                        // 10.00, 5.00 and 2.50 end as one row worth 17.50.
                        dr2["Wartosc"] = (decimal)dr2["Wartosc"] + (decimal)dr1["Wartosc"];
                        widokDataTable.Rows.Remove(dr1);
                    }
                }
                widokDataTable.Columns["Wartosc"].ReadOnly = true;
            }
            // Numer and Nabywca exist only in this DataTable; both are filled in the loop below
            // for every row.
            DataColumn col = new DataColumn("Numer", System.Type.GetType("System.String"));
            widokDataTable.Columns.Add(col);
            col = new DataColumn("Nabywca", System.Type.GetType("System.String"));
            widokDataTable.Columns.Add(col);

            // The query results can be read-only; every column written in the loop below is
            // unlocked first.
            widokDataTable.Columns["Nazwisko"].AllowDBNull = true;
            widokDataTable.Columns["Firma"].ReadOnly = false;
            widokDataTable.Columns["Data"].ReadOnly = false;
            widokDataTable.Columns["FakturaNr"].ReadOnly = false;
            widokDataTable.Columns["Nabywca"].ReadOnly = false;
            widokDataTable.Columns["Wartosc"].ReadOnly = false;
            widokDataTable.Columns["Numer"].ReadOnly = false;
            widokDataTable.Columns["Zaliczkowa"].ReadOnly = false;

            // The invoice prefix text is read once and used for every row in the loop below.
            string opis = DataBase.Basic.ExecuteScalar("SELECT [Opis] FROM [OpisTab] WHERE ([Nazwa] = 'FakPrzedr')").ToString();
            string opisTEMP = "", prze;
            foreach (DataRow dr in widokDataTable.Rows)
            {
                // Data is replaced with Helper.PoczatekDnia's result before its month and year are
                // used for Numer and before the overdue check.
                dr["Data"] = Helper.PoczatekDnia((DateTime)dr["Data"]);

                // For an advance invoice with a non-empty PrzedrostekZal, that prefix goes first,
                // then a slash and opis when opis is non-empty. Other invoices use opis alone.
                if (Settings.Faktury.PrzedrostekZal != "" && Convert.ToBoolean(dr["Zaliczkowa"]))
                {
                    if (opis != null && opis != "")
                        prze = Settings.Faktury.PrzedrostekZal + "/" + opis;
                    else
                        prze = Settings.Faktury.PrzedrostekZal;
                }
                else
                    prze = opis;

                // Example: FakturaNr 12, prefix part "ZAL/A", dated March 2024 gives "FS
                // 12/ZAL/A/3/2024" when SposNumFaktur is true and "FS 12/ZAL/A/2024" when it is
                // false; with no prefix it becomes "FS 12/2024".
                if (prze != null && prze != "")
                    opisTEMP = string.Format("FS {0}/{1}/", dr["FakturaNr"].ToString(), prze);
                else
                    opisTEMP = string.Format("FS {0}/", dr["FakturaNr"].ToString());
                if (SposNumFaktur)
                    opisTEMP += ((DateTime)dr["Data"]).Month.ToString() + "/";
                opisTEMP += ((DateTime)dr["Data"]).Year.ToString();
                dr["Numer"] = opisTEMP;
                // The company name is preferred; a row with an empty Firma shows the surname
                // instead.
                if (dr["Firma"].ToString() != "")
                {
                    dr["Nabywca"] = dr["Firma"].ToString();
                }
                else
                {
                    dr["Nabywca"] = dr["Nazwisko"].ToString();
                }
                // An invoice without lines has an empty sum, which becomes 0 here so the parse
                // below has a number.
                if (dr["Wartosc"].ToString() == "")
                {
                    dr["Wartosc"] = 0.0;
                }
                // Formatting with F2 and parsing back keeps two decimals, so 17.456 is stored as
                // 17.46; both steps use the current culture, so they agree on the decimal
                // separator.
                dr["Wartosc"] = decimal.Parse(string.Format("{0:F2}", Convert.ToDecimal(dr["Wartosc"])));
            }

            this.Update();
            // Cleared before the new table is attached; the display sort is set again just before
            // binding.
            widokBindingSource.Sort = "";
            widokBindingSource.DataSource = widokDataTable;
            // Fourteen columns, each named after a table column and bound to it by the loop below.
            // NIP, Adres and Email are hidden, but the search box can still filter on them,
            // because the filter runs on the table, not on the grid.
            widokGridView.ColumnCount = 14;
            int colCount = 0;
            widokGridView.Columns[colCount++].Name = "FakturaID";
            widokGridView.Columns[colCount++].Name = "FakturaNr";
            widokGridView.Columns[colCount++].Name = "Nazwisko";
            widokGridView.Columns[colCount++].Name = "Firma";
            widokGridView.Columns[colCount++].Name = "TerminPlatnosci";
            widokGridView.Columns[colCount++].Name = "Zaliczkowa";
            widokGridView.Columns[colCount++].Name = "Data";
            widokGridView.Columns[colCount++].Name = "Numer";
            widokGridView.Columns[colCount++].Name = "Nabywca";
            widokGridView.Columns[colCount++].Name = "Wartosc";
            widokGridView.Columns[colCount++].Name = "Zaplacono";
            widokGridView.Columns[colCount++].Name = "NIP";
            widokGridView.Columns["NIP"].Visible = false;
            widokGridView.Columns[colCount++].Name = "Adres";
            widokGridView.Columns["Adres"].Visible = false;
            widokGridView.Columns[colCount++].Name = "Email";
            widokGridView.Columns["Email"].Visible = false;
            for (int ii = 0; ii < widokGridView.ColumnCount; ii++)
            {
                widokGridView.Columns[ii].DataPropertyName = widokGridView.Columns[ii].Name;
            }
            // Only Data, Numer, Nabywca and Wartosc stay visible; the hidden columns feed Numer,
            // Nabywca and the overdue check.
            widokGridView.Columns["FakturaID"].Visible = false;
            widokGridView.Columns["FakturaNr"].Visible = false;
            widokGridView.Columns["Nazwisko"].Visible = false;
            widokGridView.Columns["Firma"].Visible = false;
            widokGridView.Columns["TerminPlatnosci"].Visible = false;
            widokGridView.Columns["Zaliczkowa"].Visible = false;
            widokGridView.Columns["Zaplacono"].Visible = false;

            widokGridView.Columns["Data"].HeaderText = this.StrCol01.Text;
            widokGridView.Columns["Numer"].HeaderText = this.StrCol02.Text;
            widokGridView.Columns["Nabywca"].HeaderText = this.StrCol04.Text;
            widokGridView.Columns["Wartosc"].HeaderText = this.StrCol05.Text;

            widokGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            widokGridView.Columns["Data"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            widokGridView.Columns["Numer"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            widokGridView.Columns["Wartosc"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            widokGridView.Columns["Wartosc"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            widokGridView.Columns["Wartosc"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            widokGridView.Columns["Nabywca"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            this.Update();
            // Rows are ordered by date and then by invoice number, so MoveLast below lands on the
            // latest invoice of the year.
            widokBindingSource.Sort = "Data, FakturaNr";
            widokGridView.DataSource = widokBindingSource;
            widokGridView.Visible = true;


            // The Data cell turns red when the invoice is unpaid, has a payment term and that term
            // is before today. Example: unpaid with a term of 10 May, viewed on 11 May, turns red;
            // a paid one never does. widokGridView_Sorted has no case for archive nodes, so it
            // does not reapply these colours.
            foreach (DataGridViewRow dgvr in widokGridView.Rows)
            {
                if (!Convert.ToBoolean(dgvr.Cells["Zaplacono"].Value) && dgvr.Cells["TerminPlatnosci"].Value.ToString() != "" && (DateTime)dgvr.Cells["TerminPlatnosci"].Value < DateTime.Today)
                    dgvr.Cells["Data"].Style.BackColor = Color.Red;
            }

            widokBindingSource.MoveLast();
        }

        /// <summary>
        /// Pro-forma archive: built like widokArchiwumFaktur. It sums lines per ProformaID (merging
        /// the rows the CE query splits) and numbers rows with a fixed "pro" part and no letter
        /// prefix. It colours the number by state: cancelled, not yet invoiced (overdue term in
        /// red) or invoiced.
        /// </summary>
        private void widokArchiwumProform()
        {
            this.llDodaj.Enabled = false;
            this.llEdytuj.Enabled = false;
            this.llUsun.Enabled = false;
            widokGridView.Columns.Clear();
            if (widokBindingSource.Sort != null) widokBindingSource.RemoveSort();
            widokBindingSource.RemoveFilter();
            widokBindingSource.DataSource = null;
            widokGridView.DataSource = null;

            cbSzukaj.Visible = true;
            tbSzukaj.Visible = true;
            tbSzukaj.Text = "";
            lblFiltr.Visible = true;

            labTytul.Text = lbl_Proformy.Text;
            lblOpis.Text = lbl_OpProf.Text;
            llDodaj.Text = ll_ProfDodaj.Text;
            llEdytuj.Text = ll_ProfEdit.Text;
            llUsun.Text = ll_ProfUsun.Text;

            llDodaj.Visible = true;
            dodajPicBox.Visible = true;
            lblRok.Visible = true;
            rokUpDown.Visible = true;
            cbActive.Visible = false;
            korektaPictureBox.Visible = false;
            llKorekta.Visible = false;
            this.Update();

            // Same database split as the invoice archive: one query sums in SQL, while CMsCeSQL
            // groups by line Netto and needs the merge below.
            if (DataBase.Basic.ToString() != "CMsCeSQL")
            {
                #region CmdArchwumProf
                string cmd = @"
    SELECT     Proformy.ProformaID, Proformy.DataWystawienia AS Data, Proformy.TerminPlatnosci, Proformy.ProformaNr, Uczen.Nazwisko, Uczen.Firma, SUM(ProformaAsortyment.Netto * ProformaAsortyment.Ilosc * ((100.0 - ProformaAsortyment.Rabat) / 100)) 
                          AS Wartosc, Proformy.FakturaID, Proformy.Anulowano, Uczen.Wojewodztwo AS NIP, Uczen.Adres, Uczen.Email 
     FROM         Proformy LEFT OUTER JOIN
                          ProformaAsortyment ON Proformy.ProformaID = ProformaAsortyment.ProformaID INNER JOIN
                          Uczen ON Proformy.UczenID = Uczen.UczenID
     WHERE     (Proformy.DataWystawienia >= @DataS) AND (Proformy.DataWystawienia < @DataK)
     GROUP BY Proformy.ProformaID, Proformy.DataWystawienia, Proformy.TerminPlatnosci, Proformy.ProformaNr, Uczen.Nazwisko, Uczen.Firma, Proformy.FakturaID, Proformy.Anulowano, Uczen.Wojewodztwo, Uczen.Adres, Uczen.Email 
     ORDER BY Data";
                #endregion

                Command comm = new Command(cmd);
                comm.AddParameter("@DataS", SqlDbType.DateTime, new DateTime((int)rokUpDown.Value, 1, 1));
                comm.AddParameter("@DataK", SqlDbType.DateTime, new DateTime((int)rokUpDown.Value + 1, 1, 1));
                this.widokDataTable = DataBase.Basic.ExecuteDataTable(comm);
            }
            else
            {
                #region Command
                string cmd = @"
SELECT     Proformy.ProformaID, Proformy.DataWystawienia AS Data, Proformy.TerminPlatnosci, Proformy.ProformaNr, Uczen.Nazwisko, Uczen.Firma, SUM(ProformaAsortyment.Netto * ProformaAsortyment.Ilosc * ((100.0 - ProformaAsortyment.Rabat) / 100))
                      AS Wartosc, Proformy.FakturaID, Proformy.Anulowano, Uczen.Wojewodztwo AS NIP, Uczen.Adres, Uczen.Email
 FROM         Proformy LEFT OUTER JOIN
                      ProformaAsortyment ON Proformy.ProformaID = ProformaAsortyment.ProformaID INNER JOIN
                      Uczen ON Proformy.UczenID = Uczen.UczenID
 WHERE     (Proformy.DataWystawienia >= @DataS) AND (Proformy.DataWystawienia < @DataK)
 GROUP BY Proformy.ProformaID, Proformy.FakturaID, Proformy.ProformaNr, Proformy.DataWystawienia, Proformy.TerminPlatnosci, Uczen.Nazwisko, Uczen.Firma, ProformaAsortyment.Netto, Proformy.Anulowano, Uczen.Wojewodztwo, Uczen.Adres, Uczen.Email
 ORDER BY Data, Proformy.ProformaID";
                #endregion

                Command comm = new Command(cmd);
                comm.AddParameter("@DataS", SqlDbType.DateTime, new DateTime((int)rokUpDown.Value, 1, 1));
                comm.AddParameter("@DataK", SqlDbType.DateTime, new DateTime((int)rokUpDown.Value + 1, 1, 1));
                this.widokDataTable = DataBase.Basic.ExecuteDataTable(comm);
                widokDataTable.Columns["Wartosc"].ReadOnly = false;
                if (this.widokDataTable.Rows.Count > 0)
                {
                    DataRow dr2 = null, dr1 = null;
                    // Backward merge of rows with the same ProformaID into the earliest row of
                    // each run, as in widokArchiwumFaktur.
                    for (int ii = this.widokDataTable.Rows.Count - 1; ii >= 0; ii--)
                    {
                        dr1 = this.widokDataTable.Rows[ii];
                        if (dr2 == null)
                        {
                            dr2 = dr1;
                            continue;
                        }
                        if ((int)dr2["ProformaID"] != (int)dr1["ProformaID"])
                        {
                            dr2 = dr1;
                            continue;
                        }
                        dr2["Wartosc"] = (decimal)dr2["Wartosc"] + (decimal)dr1["Wartosc"];
                        this.widokDataTable.Rows.Remove(dr1);
                    }
                }
                widokDataTable.Columns["Wartosc"].ReadOnly = true;
            }

            DataColumn col = new DataColumn("Numer", System.Type.GetType("System.String"));
            widokDataTable.Columns.Add(col);
            col = new DataColumn("Nabywca", System.Type.GetType("System.String"));
            widokDataTable.Columns.Add(col);

            widokDataTable.Columns["Nazwisko"].AllowDBNull = true;
            widokDataTable.Columns["Firma"].ReadOnly = false;
            widokDataTable.Columns["Data"].ReadOnly = false;
            widokDataTable.Columns["ProformaNr"].ReadOnly = false;
            widokDataTable.Columns["Nabywca"].ReadOnly = false;
            widokDataTable.Columns["Wartosc"].ReadOnly = false;
            widokDataTable.Columns["Numer"].ReadOnly = false;
            widokDataTable.Columns["Anulowano"].ReadOnly = false;

            // A fixed part replaces the OpisTab lookup used by the other archives, so ProformaNr 7
            // dated March 2024 becomes "7/pro/3/2024" or "7/pro/2024", depending on SposNumFaktur.
            string opis = "pro";
            string opisTEMP = "";
            foreach (DataRow dr in widokDataTable.Rows)
            {
                opisTEMP = string.Format("{0}/{1}/", dr["ProformaNr"].ToString(), opis);
                if (opis != null && opis != "")
                    opisTEMP = string.Format("{0}/{1}/", dr["ProformaNr"].ToString(), opis);
                else
                    opisTEMP = string.Format("{0}/", dr["ProformaNr"].ToString());
                if (SposNumFaktur)
                    opisTEMP += ((DateTime)dr["Data"]).Month.ToString() + "/";
                opisTEMP += ((DateTime)dr["Data"]).Year.ToString();
                dr["Numer"] = opisTEMP;
                if (dr["Firma"].ToString() != "")
                {
                    dr["Nabywca"] = dr["Firma"].ToString();
                }
                else
                {
                    dr["Nabywca"] = dr["Nazwisko"].ToString();
                }
                if (dr["Wartosc"].ToString() == "")
                {
                    dr["Wartosc"] = 0.0;
                }
                dr["Wartosc"] = decimal.Parse(string.Format("{0:F2}", Convert.ToDecimal(dr["Wartosc"])));
            }

            widokBindingSource.Sort = "";
            widokBindingSource.DataSource = widokDataTable;
            this.Update();
            // Fourteen named columns; FakturaID and Anulowano are hidden but still read by the
            // colouring loop below, and NIP, Adres and Email stay available to the search filter.
            widokGridView.ColumnCount = 14;
            int colCount = 0;
            widokGridView.Columns[colCount++].Name = "ProformaID";
            widokGridView.Columns[colCount++].Name = "FakturaID";
            widokGridView.Columns[colCount++].Name = "ProformaNr";
            widokGridView.Columns[colCount++].Name = "Nazwisko";
            widokGridView.Columns[colCount++].Name = "Firma";
            widokGridView.Columns[colCount++].Name = "Anulowano";
            widokGridView.Columns[colCount++].Name = "Data";
            widokGridView.Columns[colCount++].Name = "Numer";
            widokGridView.Columns[colCount++].Name = "TerminPlatnosci";
            widokGridView.Columns[colCount++].Name = "Nabywca";
            widokGridView.Columns[colCount++].Name = "Wartosc";
            widokGridView.Columns[colCount++].Name = "NIP";
            widokGridView.Columns["NIP"].Visible = false;
            widokGridView.Columns[colCount++].Name = "Adres";
            widokGridView.Columns["Adres"].Visible = false;
            widokGridView.Columns[colCount++].Name = "Email";
            widokGridView.Columns["Email"].Visible = false;

            for (int ii = 0; ii < widokGridView.ColumnCount; ii++)
            {
                widokGridView.Columns[ii].DataPropertyName = widokGridView.Columns[ii].Name;
            }
            widokGridView.Columns["ProformaID"].Visible = false;
            widokGridView.Columns["ProformaNr"].Visible = false;
            widokGridView.Columns["Nazwisko"].Visible = false;
            widokGridView.Columns["Firma"].Visible = false;
            widokGridView.Columns["FakturaID"].Visible = false;
            widokGridView.Columns["Anulowano"].Visible = false;

            widokGridView.Columns["Data"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            widokGridView.Columns["Numer"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            widokGridView.Columns["TerminPlatnosci"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            widokGridView.Columns["Nabywca"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            widokGridView.Columns["Wartosc"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            widokGridView.Columns["Wartosc"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            widokGridView.Columns["Wartosc"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            widokGridView.Columns["Data"].HeaderText = this.StrCol01.Text;
            widokGridView.Columns["Numer"].HeaderText = this.StrCol02.Text;
            widokGridView.Columns["TerminPlatnosci"].HeaderText = this.StrCol03.Text;
            widokGridView.Columns["Nabywca"].HeaderText = this.StrCol04.Text;
            widokGridView.Columns["Wartosc"].HeaderText = this.StrCol05.Text;

            widokGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            widokGridView.DataSource = widokBindingSource;
            this.Update();

            // An Anulowano row gets a CornflowerBlue number. A row with no FakturaID gets
            // MistyRose, plus a red TerminPlatnosci when the term has passed. Any other row has an
            // invoice and gets LightGreen.
            foreach (DataGridViewRow dgvr in widokGridView.Rows)
            {
                if (Convert.ToBoolean(dgvr.Cells["Anulowano"].Value))
                    dgvr.Cells["Numer"].Style.BackColor = Color.CornflowerBlue;
                else if (dgvr.Cells["FakturaID"].Value.ToString() == "")
                {
                    dgvr.Cells["Numer"].Style.BackColor = Color.MistyRose;
                    // Reached only for rows without an invoice; the cast expects TerminPlatnosci
                    // to hold a date there.
                    if ((DateTime)dgvr.Cells["TerminPlatnosci"].Value < DateTime.Today)
                    {
                        dgvr.Cells["TerminPlatnosci"].Style.BackColor = Color.Red;
                    }
                }
                else dgvr.Cells["Numer"].Style.BackColor = Color.LightGreen;
            }

            widokBindingSource.MoveLast();
        }

        /// <summary>
        /// Bill archive: a single query on every database. Links are disabled, captions come from
        /// CDokument.T, numbers start with "RS", and Wartosc is summed from gross values.
        /// </summary>
        private void widokArchiwumRachunkow()
        {
            this.llDodaj.Enabled = false;
            this.llEdytuj.Enabled = false;
            this.llUsun.Enabled = false;
            widokGridView.Columns.Clear();
            if (widokBindingSource.Sort != null) widokBindingSource.RemoveSort();
            widokBindingSource.RemoveFilter();
            widokBindingSource.DataSource = null;
            widokGridView.DataSource = null;

            cbSzukaj.Visible = true;
            tbSzukaj.Visible = true;
            tbSzukaj.Text = "";
            lblFiltr.Visible = true;

            labTytul.Text = CDokument.T("Rachunek_tytul");
            lblOpis.Text = CDokument.T("Rachunek_opis");
            llDodaj.Text = CDokument.T("Rachunek_add");
            llEdytuj.Text = CDokument.T("Rachunek_edit");
            llUsun.Text = CDokument.T("Rachunek_del");

            llDodaj.Visible = true;
            dodajPicBox.Visible = true;
            lblRok.Visible = true;
            rokUpDown.Visible = true;
            cbActive.Visible = false;
            korektaPictureBox.Visible = false;
            llKorekta.Visible = false;

            #region Command
            // Wartosc is gross after discount: Brutto 50, Ilosc 3 and Rabat 20 give 50 × 3 × (1 −
            // 0.2) = 120. A bill without lines comes back empty and is set to 0 in the loop.
            string cmd = "SELECT     Rachunek.RachunekID, Rachunek.DataWystawienia AS Data, Rachunek.RachunekNr, Uczen.Nazwisko, Uczen.Firma, SUM(RachunekAsortyment.Brutto * RachunekAsortyment.Ilosc * (1.0 - RachunekAsortyment.Rabat / 100.0)) " +
                "      AS Wartosc, Uczen.Wojewodztwo AS NIP, Uczen.Adres, Uczen.Email " +
                "FROM         Rachunek LEFT OUTER JOIN " +
                "                     RachunekAsortyment ON Rachunek.RachunekID = RachunekAsortyment.RachunekID INNER JOIN " +
                "                     Uczen ON Rachunek.UczenID = Uczen.UczenID " +
                "WHERE     (Rachunek.DataWystawienia >= @DataS) AND (Rachunek.DataWystawienia < @DataK) " +
                "GROUP BY Rachunek.RachunekID, Rachunek.RachunekNr, Rachunek.DataWystawienia, Uczen.Nazwisko, Uczen.Firma, Uczen.Wojewodztwo, Uczen.Adres, Uczen.Email " +
                " ORDER BY Data";
            #endregion

            Command comm = new Command(cmd);
            // Same one-year window as the other archives: from 1 January of the chosen year up to,
            // but not including, 1 January of the next.
            comm.AddParameter("@DataS", SqlDbType.DateTime, new DateTime((int)rokUpDown.Value, 1, 1));
            comm.AddParameter("@DataK", SqlDbType.DateTime, new DateTime((int)rokUpDown.Value + 1, 1, 1));
            this.widokDataTable = DataBase.Basic.ExecuteDataTable(comm);
            DataColumn col = new DataColumn("Numer", System.Type.GetType("System.String"));
            widokDataTable.Columns.Add(col);
            col = new DataColumn("Nabywca", System.Type.GetType("System.String"));
            widokDataTable.Columns.Add(col);

            widokDataTable.Columns["Nazwisko"].AllowDBNull = true;
            widokDataTable.Columns["Firma"].ReadOnly = false;
            widokDataTable.Columns["Data"].ReadOnly = false;
            widokDataTable.Columns["RachunekNr"].ReadOnly = false;
            widokDataTable.Columns["Nabywca"].ReadOnly = false;
            widokDataTable.Columns["Wartosc"].ReadOnly = false;
            widokDataTable.Columns["Numer"].ReadOnly = false;

            // Uses the RachPrzedr text; RachunekNr 5 with that text "B", dated 2024, gives "RS
            // 5/B/2024", with the month inserted when SposNumFaktur is true.
            string opis = DataBase.Basic.ExecuteScalar("SELECT [Opis] FROM [OpisTab] WHERE ([Nazwa] = 'RachPrzedr')").ToString();
            string opis1 = "";
            foreach (DataRow dr in widokDataTable.Rows)
            {
                if (opis != null && opis != "")
                    opis1 = string.Format("RS {0}/{1}/", dr["RachunekNr"].ToString(), opis);
                else
                    opis1 = string.Format("RS {0}/", dr["RachunekNr"].ToString());
                if (SposNumFaktur)
                    opis1 += ((DateTime)dr["Data"]).Month.ToString() + "/";
                opis1 += ((DateTime)dr["Data"]).Year.ToString();
                dr["Numer"] = opis1;
                if (dr["Firma"].ToString() != "")
                {
                    dr["Nabywca"] = dr["Firma"].ToString();
                }
                else
                {
                    dr["Nabywca"] = dr["Nazwisko"].ToString();
                }
                if (dr["Wartosc"].ToString() == "")
                {
                    dr["Wartosc"] = 0.0;
                }
                dr["Wartosc"] = decimal.Parse(string.Format("{0:F2}", Convert.ToDecimal(dr["Wartosc"])));
            }

            widokBindingSource.Sort = "";
            widokBindingSource.DataSource = widokDataTable;
            // Eleven named columns with no TerminPlatnosci, so this archive has no overdue
            // colouring; its value header comes from StrCol06.
            widokGridView.ColumnCount = 11;
            int colCount = 0;
            widokGridView.Columns[colCount++].Name = "RachunekID";
            widokGridView.Columns[colCount++].Name = "RachunekNr";
            widokGridView.Columns[colCount++].Name = "Nazwisko";
            widokGridView.Columns[colCount++].Name = "Firma";
            widokGridView.Columns[colCount++].Name = "Data";
            widokGridView.Columns[colCount++].Name = "Numer";
            widokGridView.Columns[colCount++].Name = "Nabywca";
            widokGridView.Columns[colCount++].Name = "Wartosc";
            widokGridView.Columns[colCount++].Name = "NIP";
            widokGridView.Columns["NIP"].Visible = false;
            widokGridView.Columns[colCount++].Name = "Adres";
            widokGridView.Columns["Adres"].Visible = false;
            widokGridView.Columns[colCount++].Name = "Email";
            widokGridView.Columns["Email"].Visible = false;

            for (int ii = 0; ii < widokGridView.ColumnCount; ii++)
            {
                widokGridView.Columns[ii].DataPropertyName = widokGridView.Columns[ii].Name;
            }
            widokGridView.Columns["RachunekID"].Visible = false;
            widokGridView.Columns["RachunekNr"].Visible = false;
            widokGridView.Columns["Nazwisko"].Visible = false;
            widokGridView.Columns["Firma"].Visible = false;

            widokGridView.Columns["Data"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            widokGridView.Columns["Numer"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            widokGridView.Columns["Nabywca"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            widokGridView.Columns["Wartosc"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            widokGridView.Columns["Wartosc"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            widokGridView.Columns["Wartosc"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            widokGridView.Columns["Data"].HeaderText = this.StrCol01.Text;
            widokGridView.Columns["Numer"].HeaderText = this.StrCol02.Text;
            widokGridView.Columns["Nabywca"].HeaderText = this.StrCol04.Text;
            widokGridView.Columns["Wartosc"].HeaderText = this.StrCol06.Text;

            widokGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            widokGridView.DataSource = widokBindingSource;
            widokGridView.Visible = true;
            // No explicit display sort is set here, so the query's ORDER BY Data decides which row
            // MoveLast reaches.
            widokBindingSource.MoveLast();
        }

        /// <summary>
        /// Correction archive. It does not disable the links that Widok enabled, but it hides the
        /// add link, and Edytuj and Usun have no KorektyFaktur2 case. Netto is read directly from
        /// each correction row, so no summing or merging is needed.
        /// </summary>
        private void widokArchiwumKorekt()
        {
            widokGridView.Columns.Clear();
            if (widokBindingSource.Sort != null) widokBindingSource.RemoveSort();
            widokBindingSource.RemoveFilter();
            widokBindingSource.DataSource = null;
            widokGridView.DataSource = null;

            cbSzukaj.Visible = true;
            tbSzukaj.Visible = true;
            tbSzukaj.Text = "";
            lblFiltr.Visible = true;

            labTytul.Text = lbl_Korekty.Text;
            lblOpis.Text = lbl_OpKorekty.Text;
            // llDodaj keeps its previous text because it is hidden in this view.
            llEdytuj.Text = ll_KorEdit.Text;
            llUsun.Text = ll_KorUsun.Text;

            llDodaj.Visible = false;
            dodajPicBox.Visible = false;
            lblRok.Visible = true;
            rokUpDown.Visible = true;
            korektaPictureBox.Visible = false;
            llKorekta.Visible = false;
            cbActive.Visible = false;

            #region Commimand
            // No join to line items: each correction contributes exactly one row with its stored
            // Netto.
            string cmd = "SELECT     KorektyFaktur.KorektaID, KorektyFaktur.KorektaNr, KorektyFaktur.DataWystawienia AS Data, KorektyFaktur.Netto, Uczen.Nazwisko, " +
                      "                      Uczen.Firma, Uczen.Wojewodztwo AS NIP, Uczen.Adres, Uczen.Email, KorektyFaktur.dok_id FROM         KorektyFaktur INNER JOIN " +
                      "                      Uczen ON KorektyFaktur.UczenID = Uczen.UczenID WHERE     (KorektyFaktur.DataWystawienia >= @DataS) AND (KorektyFaktur.DataWystawienia < @DataK)  ORDER BY Data";
            #endregion

            Command comm = new Command(cmd);
            comm.AddParameter("@DataS", SqlDbType.DateTime, new DateTime((int)rokUpDown.Value, 1, 1));
            comm.AddParameter("@DataK", SqlDbType.DateTime, new DateTime((int)rokUpDown.Value + 1, 1, 1));
            this.widokDataTable = DataBase.Basic.ExecuteDataTable(comm);
            DataColumn col = new DataColumn("Numer", System.Type.GetType("System.String"));
            widokDataTable.Columns.Add(col);
            col = new DataColumn("Nabywca", System.Type.GetType("System.String"));
            widokDataTable.Columns.Add(col);

            widokDataTable.Columns["Nazwisko"].AllowDBNull = true;
            widokDataTable.Columns["Firma"].ReadOnly = false;
            widokDataTable.Columns["Data"].ReadOnly = false;
            widokDataTable.Columns["KorektaNr"].ReadOnly = false;
            widokDataTable.Columns["Nabywca"].ReadOnly = false;
            widokDataTable.Columns["Netto"].ReadOnly = false;
            widokDataTable.Columns["Numer"].ReadOnly = false;

            // Corrections reuse the invoice prefix text; KorektaNr 4 with that text "A", dated
            // 2024, gives "KFS 4/A/2024", with the month inserted when SposNumFaktur is true.
            string opis = DataBase.Basic.ExecuteScalar("SELECT [Opis] FROM [OpisTab] WHERE ([Nazwa] = 'FakPrzedr')").ToString();
            string opis1 = "";
            foreach (DataRow dr in widokDataTable.Rows)
            {
                if (opis != null && opis != "")
                    opis1 = string.Format("KFS {0}/{1}/", dr["KorektaNr"].ToString(), opis);
                else
                    opis1 = string.Format("KFS {0}/", dr["KorektaNr"].ToString());
                if (SposNumFaktur)
                    opis1 += ((DateTime)dr["Data"]).Month.ToString() + "/";
                opis1 += ((DateTime)dr["Data"]).Year.ToString();
                dr["Numer"] = opis1;
                if (dr["Firma"].ToString() != "")
                {
                    dr["Nabywca"] = dr["Firma"].ToString();
                }
                else
                {
                    dr["Nabywca"] = dr["Nazwisko"].ToString();
                }
                // Casts Netto straight to decimal with no empty-value step, unlike the other
                // archives; the two-decimal rounding is the same.
                dr["Netto"] = decimal.Parse(string.Format("{0:F2}", (decimal)dr["Netto"]));
            }

            widokBindingSource.Sort = "";
            widokBindingSource.DataSource = widokDataTable;
            // Twelve columns, including dok_id, which is kept hidden with the other ids and name
            // parts.
            widokGridView.ColumnCount = 12;
            int colCount = 0;
            widokGridView.Columns[colCount++].Name = "KorektaID";
            widokGridView.Columns[colCount++].Name = "KorektaNr";
            widokGridView.Columns[colCount++].Name = "Nazwisko";
            widokGridView.Columns[colCount++].Name = "Firma";
            widokGridView.Columns[colCount++].Name = "Data";
            widokGridView.Columns[colCount++].Name = "Numer";
            widokGridView.Columns[colCount++].Name = "Nabywca";
            widokGridView.Columns[colCount++].Name = "Netto";
            widokGridView.Columns[colCount++].Name = "NIP";
            widokGridView.Columns["NIP"].Visible = false;
            widokGridView.Columns[colCount++].Name = "Adres";
            widokGridView.Columns["Adres"].Visible = false;
            widokGridView.Columns[colCount++].Name = "Email";
            widokGridView.Columns["Email"].Visible = false;
            widokGridView.Columns[colCount++].Name = "dok_id";
            for (int ii = 0; ii < widokGridView.ColumnCount; ii++)
            {
                widokGridView.Columns[ii].DataPropertyName = widokGridView.Columns[ii].Name;
            }
            widokGridView.Columns["KorektaID"].Visible = false;
            widokGridView.Columns["dok_id"].Visible = false;
            widokGridView.Columns["KorektaNr"].Visible = false;
            widokGridView.Columns["Nazwisko"].Visible = false;
            widokGridView.Columns["Firma"].Visible = false;
            widokGridView.Columns["dok_id"].Visible = false;

            // Data and Numer are moved to the front and Nabywca to position 5; hidden columns
            // still count toward these display indexes.
            widokGridView.Columns["Data"].DisplayIndex = 1;
            widokGridView.Columns["Data"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            widokGridView.Columns["Numer"].DisplayIndex = 2;
            widokGridView.Columns["Numer"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            widokGridView.Columns["Nabywca"].DisplayIndex = 5;
            widokGridView.Columns["Nabywca"].DisplayIndex = 5;
            widokGridView.Columns["Nabywca"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            widokGridView.Columns["Netto"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            widokGridView.Columns["Netto"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            widokGridView.Columns["Netto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            widokGridView.Columns["Data"].HeaderText = this.StrCol01.Text;
            widokGridView.Columns["Numer"].HeaderText = this.StrCol02.Text;
            widokGridView.Columns["Nabywca"].HeaderText = this.StrCol04.Text;
            widokGridView.Columns["Netto"].HeaderText = this.StrCol05.Text;

            widokGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            widokGridView.DataSource = widokBindingSource;
            widokGridView.Visible = true;
            widokBindingSource.MoveLast();
        }


        /// <summary>
        /// Adds a sales document of type dt: the row exists in the list while the dialog is open,
        /// and on OK it is filled from the saved document.
        /// </summary>
        private void DokumentDodaj(CDokument.DokumentTyp dt)
        {
            DataRowView dRV;
            // The new row is added to the binding source before the dialog; cancelling the dialog
            // removes it again through CancelEdit. The row is ended on itself and the list reset
            // (here and in the other Dodaj methods): under Mono the binding source ends the row
            // at its position, and the grid keeps an extra blank row after the add.
            dRV = (DataRowView)widokBindingSource.AddNew();
            // Starts as false so a new row never holds an empty fiscal flag; DokumentUsun reads
            // this column with Convert.ToBoolean.
            dRV["dok_fiskalny"] = false;
            // A new CDokument of the chosen type is handed to DokumentForm without an id, unlike
            // edit, which loads by dok_id.
            CDokument dok = new CDokument(dt);
            DokumentForm view = new DokumentForm(dok);
            if (view.ShowDialog() == DialogResult.OK)
            {
                // true marks the target as the newly added row; edit and correction pass false for
                // an existing one.
                CDokument.GetTableView(dok, dRV, true);
                dRV.EndEdit();
            }
            else
            {
                dRV.CancelEdit();
            }
            widokBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Edits the current sales document: reloads it by dok_id, and on OK rewrites the row and
        /// recolours the grid by the document's type. Cancel drops any pending edits on the row.
        /// </summary>
        private void DokumentEdytuj()
        {
            DataRowView selectedRow = (DataRowView)widokBindingSource.Current;
            // An empty list gives a null Current, and nothing happens.
            if (selectedRow != null)
            {
                CDokument dok = new CDokument((int)selectedRow["dok_id"]);
                DokumentForm view = new DokumentForm(dok);
                if (view.ShowDialog() == DialogResult.OK)
                {
                    CDokument.GetTableView(dok, selectedRow, false);
                    widokBindingSource.EndEdit();
                    CDokument.ColorDataGridView(widokGridView, dok.dok_typ);
                }
                else
                {
                    widokBindingSource.CancelEdit();
                }
                widokGridView.Refresh();
            }
        }

        /// <summary>
        /// Deletes through CDokument.Usun with the id, full number, issue date and fiscal flag; the
        /// row leaves the list only when Usun returns true. A null Current short-circuits before
        /// Usun is called.
        /// </summary>
        private void DokumentUsun()
        {
            DataRowView selectedRow = (DataRowView)widokBindingSource.Current;
            if ((selectedRow != null) && CDokument.Usun((int)selectedRow["dok_id"], selectedRow["dok_nrpelny"].ToString(), (DateTime)selectedRow["dok_datawyst"], Convert.ToBoolean(selectedRow["dok_fiskalny"])))
            {
                widokBindingSource.RemoveCurrent();
            }
        }

        /// <summary>
        /// Cash counterpart of DokumentDodaj: adds a row, edits a new CDokKasowe of the given type,
        /// fills the row on OK or cancels it, then resets the bindings.
        /// </summary>
        private void dodajKasowy(CDokKasowe.DokKasTyp dokKasTyp)
        {
            DataRowView dRV;
            dRV = (DataRowView)widokBindingSource.AddNew();
            CDokKasowe dks = new CDokKasowe(dokKasTyp);
            DokKasoweForm view = new DokKasoweForm(dks);
            if (view.ShowDialog() == DialogResult.OK)
            {
                CDokKasowe.GetTableView(dks, dRV, true);
                dRV.EndEdit();
            }
            else
            {
                dRV.CancelEdit();
            }
            widokBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Cash counterpart of DokumentEdytuj, keyed by dks_id; there is no recolouring step for
        /// cash lists.
        /// </summary>
        private void edytujKasowy()
        {
            DataRowView selectedRow = (DataRowView)widokBindingSource.Current;
            if (selectedRow != null)
            {
                CDokKasowe dks = new CDokKasowe((int)selectedRow["dks_id"]);
                DokKasoweForm view = new DokKasoweForm(dks);
                if (view.ShowDialog() == DialogResult.OK)
                {
                    CDokKasowe.GetTableView(dks, selectedRow, false);
                    widokBindingSource.EndEdit();
                }
                else
                {
                    widokBindingSource.CancelEdit();
                }
                widokGridView.Refresh();
            }
        }

        /// <summary>
        /// Deletes through CDokKasowe.Usun with id, full number and payment date; the row is
        /// removed only when that call returns true.
        /// </summary>
        private void usunKasowy()
        {
            DataRowView selectedRow = (DataRowView)widokBindingSource.Current;
            if ((selectedRow != null) && CDokKasowe.Usun((int)selectedRow["dks_id"], selectedRow["dks_nrpelny"].ToString(), (DateTime)selectedRow["dks_dataplat"]))
            {
                widokBindingSource.RemoveCurrent();
            }
        }

        /// <summary>
        /// Adds an assortment row and lets AsortymentForm fill it; OK ends the row's edit, while
        /// Cancel drops the row.
        /// </summary>
        private void dodajAsortyment()
        {
            DataRowView dRV;
            dRV = (DataRowView)widokBindingSource.AddNew();
            // AsortymentID starts at 0 before the form receives the row; the form is given true as
            // its second argument here and false when editing.
            dRV["AsortymentID"] = 0;
            AsortymentForm view = new AsortymentForm(dRV, true);
            if (view.ShowDialog() == DialogResult.OK)
            {
                dRV.EndEdit();
            }
            else
            {
                dRV.CancelEdit();
            }
            // Refreshes the grid after the add or the cancel, as in the other Dodaj methods.
            widokBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// The form works on the current row directly; any result other than OK cancels the row's
        /// pending edits, and OK leaves them in place.
        /// </summary>
        private void edytujAsortyment()
        {
            DataRowView selectedRow = (DataRowView)widokBindingSource.Current;
            if (selectedRow == null)
                return;
            AsortymentForm view = new AsortymentForm(selectedRow, false);
            if (view.ShowDialog() != DialogResult.OK)
            {
                widokBindingSource.CancelEdit();
            }
            widokGridView.Refresh();
        }

        /// <summary>
        /// Asks with MsgBox02 (caption MsgBox01), deletes by AsortymentID in the database, and only
        /// after a successful statement removes the row from the list. A failed statement shows
        /// MsgBox03 and the row stays.
        /// </summary>
        private void usunAsortyment()
        {
            DataRowView selectedRow = (DataRowView)widokBindingSource.Current;
            if (selectedRow != null)
            {
                if (MessageBox.Show(this.MsgBox02.Text, this.MsgBox01.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Command comm = new Command("DELETE FROM [Asortyment] WHERE (AsortymentID = @AsortymentID)");
                    comm.AddParameter("@AsortymentID", SqlDbType.Int, selectedRow["AsortymentID"]);
                    // ExecuteNonQueryTry reports failure as false instead of throwing, so a failed
                    // delete is handled in the branch below.
                    if (!DataBase.Basic.ExecuteNonQueryTry(comm))
                    {
                        MessageBox.Show(this.MsgBox03.Text, this.MsgBox01.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        widokBindingSource.RemoveCurrent();
                        widokGridView.Refresh();
                        // When the current row is now the last one, stepping back and forward
                        // again leaves the same row current; with at least two rows this changes
                        // the position twice on the way.
                        if ((widokBindingSource.Count == (widokBindingSource.Position + 1)))
                        {
                            widokBindingSource.MovePrevious();
                            widokBindingSource.MoveNext();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens an empty group dialog; on OK it appends a row built from the id, name and Active
        /// flag the dialog returns, then makes that row current. This method itself sends nothing
        /// to the database.
        /// </summary>
        private void dodajGrupeAsortymentu()
        {
            GrupaAsortymentuForm view = new GrupaAsortymentuForm();
            if (view.ShowDialog() == DialogResult.OK)
            {
                DataRow dRow = widokDataTable.NewRow(); ;
                dRow["GrupaID"] = view.m_GrupaID;
                dRow["Nazwa"] = view.m_Nazwa;
                dRow["Active"] = view.m_Active;
                // Added to the table, not through the binding source, so no AddNew or EndEdit is
                // involved; the binding source sees the new row through the table.
                widokDataTable.Rows.Add(dRow);
                // Find looks the id up in the sorted view, so the row becomes current wherever the
                // Nazwa sort placed it.
                widokBindingSource.Position = widokBindingSource.Find("GrupaID", view.m_GrupaID);
            }
        }

        /// <summary>
        /// Passes the current row's id, name and Active flag to the dialog, and on OK copies the
        /// returned name and flag into the row. A group set inactive stays listed until Widok
        /// reruns the Active query.
        /// </summary>
        private void edytujGrupeAsortymentu()
        {
            DataRowView selectedRow = (DataRowView)widokBindingSource.Current;
            if (selectedRow == null)
                return;
            GrupaAsortymentuForm view = new GrupaAsortymentuForm(Convert.ToInt32(selectedRow["GrupaID"]), selectedRow["Nazwa"].ToString(), Convert.ToBoolean(selectedRow["Active"]));
            if (view.ShowDialog() == DialogResult.OK)
            {
                selectedRow["Nazwa"] = view.m_Nazwa;
                selectedRow["Active"] = view.m_Active;
                widokGridView.Refresh();
            }
        }

        /// <summary>
        /// Group counterpart of usunAsortyment: confirms with MsgBox06, deletes by GrupaID, removes
        /// the row only after a successful statement, and shows MsgBox07 when the statement fails.
        /// </summary>
        private void usunGrupeAsortymentu()
        {
            DataRowView selectedRow = (DataRowView)widokBindingSource.Current;
            if (selectedRow != null)
            {
                if (MessageBox.Show(this.MsgBox06.Text, this.MsgBox01.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Command comm = new Command("DELETE FROM [AsortymentGrupy] WHERE (GrupaID = @GrupaID)");
                    comm.AddParameter("@GrupaID", SqlDbType.Int, selectedRow["GrupaID"]);
                    if (!DataBase.Basic.ExecuteNonQueryTry(comm))
                    {
                        MessageBox.Show(this.MsgBox07.Text, this.MsgBox07.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        widokBindingSource.RemoveCurrent();
                        widokGridView.Refresh();
                        if ((widokBindingSource.Count == (widokBindingSource.Position + 1)))
                        {
                            widokBindingSource.MovePrevious();
                            widokBindingSource.MoveNext();
                        }
                    }
                }
            }
        }

        private void drukujFaktury()
        {
        }

        /// <summary>
        /// Reloads whatever view is current; the checkbox is only shown in the two assortment
        /// views, whose queries read it.
        /// </summary>
        private void activeCB_CheckedChanged(object sender, EventArgs e)
        {
            Widok();
        }

        /// <summary>
        /// Every document and archive list reads rokUpDown.Value, so a new year reloads the current
        /// list for that year.
        /// </summary>
        private void rokUpDown_ValueChanged(object sender, EventArgs e)
        {
            Widok();
        }

        /// <summary>
        /// Shared handler for the text box and for cbSzukaj's SelectedIndexChanged, so changing
        /// either the text or the search column reapplies the filter on the current table.
        /// </summary>
        private void tbSzukaj_TextChanged(object sender, EventArgs e)
        {
            // Fewer than three characters clear the filter: "ab" shows every row, "abc" filters.
            if (tbSzukaj.Text.Length < 3)
            {
                widokBindingSource.RemoveFilter();
                return;
            }
            // Wildcards and brackets are bracketed and single quotes doubled, so that search text
            // cannot break the filter expression: 50%' becomes 50[%]''.
            string szukaj = System.Text.RegularExpressions.Regex.Replace(this.tbSzukaj.Text, @"[\[\]*%]", "[$0]").Replace("'", "''");
            // Not every list has every search column (receipts have no buyer, cash documents no
            // NIP); a missing one leaves the list unfiltered instead of throwing.
            string[] kolumny = { "", "dok_firma", "NIP", "Adres", "Email" };
            // Index 0 needs no column; any other index is checked against the current table before
            // a filter is built.
            if (cbSzukaj.SelectedIndex > 0 && !widokDataTable.Columns.Contains(kolumny[cbSzukaj.SelectedIndex]))
            {
                widokBindingSource.RemoveFilter();
                return;
            }
            // Index 0 and any unlisted index clear the filter.
            switch (cbSzukaj.SelectedIndex)
            {
                case 1:
                    // Example: "abc" with index 1 gives "dok_firma LIKE '%abc%'", a match anywhere
                    // in the text.
                    widokBindingSource.Filter = string.Format("dok_firma LIKE '%{0}%'", szukaj);
                    return;

                case 2:
                    // NIP is matched from the start only: "123" finds "1234567890" but not "0123".
                    // In the archive lists this column is the Uczen.Wojewodztwo field under the
                    // alias NIP.
                    widokBindingSource.Filter = string.Format("NIP LIKE '{0}%'", szukaj);
                    return;

                case 3:
                    widokBindingSource.Filter = string.Format("Adres LIKE '%{0}%'", szukaj);
                    return;

                case 4:
                    widokBindingSource.Filter = string.Format("Email LIKE '%{0}%'", szukaj);
                    return;
            }
            widokBindingSource.RemoveFilter();
        }

        /// <summary>
        /// Shows the add, delete and correction controls for UserLoginForm.UserType "admin",
        /// "recep" and "mrecep", and hides them for any other value, including null.
        /// </summary>
        private void UsersWidokOkna() // jakie wyswietlić okna zależnie od uprawnień
        {
            string ut = UserLoginForm.UserType;
            switch (ut)
            {
                case "admin":
                    dodajPicBox.Visible = true;
                    llDodaj.Visible = true;
                    pbUsun.Visible = true;
                    llUsun.Visible = true;
                    korektaPictureBox.Visible = true;
                    llKorekta.Visible = true;
                    break;

                case "recep":
                    dodajPicBox.Visible = true;
                    llDodaj.Visible = true;
                    pbUsun.Visible = true;
                    llUsun.Visible = true;
                    korektaPictureBox.Visible = true;
                    llKorekta.Visible = true;
                    break;

                case "mrecep":
                    dodajPicBox.Visible = true;
                    llDodaj.Visible = true;
                    pbUsun.Visible = true;
                    llUsun.Visible = true;
                    korektaPictureBox.Visible = true;
                    llKorekta.Visible = true;
                    break;

                default:
                    dodajPicBox.Visible = false;
                    llDodaj.Visible = false;
                    pbUsun.Visible = false;
                    llUsun.Visible = false;
                    korektaPictureBox.Visible = false;
                    llKorekta.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// After a header click re-sorts the grid, recolours the invoice, pro-forma, bill and
        /// receipt lists through ColorDataGridView. Corrections and every node without a case are
        /// left as they are.
        /// </summary>
        private void widokGridView_Sorted(object sender, EventArgs e)
        {
            switch (tvMenu.SelectedNode.Name)
            {
                case "Faktury":
                    CDokument.ColorDataGridView(widokGridView, CDokument.DokumentTyp.Faktura);
                    break;
                case "Proformy":
                    CDokument.ColorDataGridView(widokGridView, CDokument.DokumentTyp.Proforma);
                    break;
                case "Rachunki":
                    CDokument.ColorDataGridView(widokGridView, CDokument.DokumentTyp.Rachunek);
                    break;

                case "KorektyFaktur":
                    break;

                case "Paragony":
                    CDokument.ColorDataGridView(widokGridView, CDokument.DokumentTyp.Paragon);
                    break;
            }
        }

        /// <summary>
        /// Looks a name up in the CDokument resource set through LocRM; ResourceManager returns
        /// null when the name is missing.
        /// </summary>
        public string T(string nazwa)
        {
            return LocRM.GetString(nazwa);
        }

        private void TlumaczTreeView()
        {
        }

        /// <summary>
        /// Opens PrzedzialDatForm for the document type of the node in view, and waits until that
        /// dialog closes.
        /// </summary>
        private void llRejestrSprzedazy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Nodes without a document list of their own leave the type Null.
            CDokument.DokumentTyp wybranyTyp = CDokument.DokumentTyp.Null;
            TreeNode selectedNode = tvMenu.SelectedNode;
            switch (selectedNode.Name)
            {
                case "Faktury":
                    wybranyTyp = CDokument.DokumentTyp.Faktura;
                    break;
                case "Proformy":
                    wybranyTyp = CDokument.DokumentTyp.Proforma;
                    break;
                case "Rachunki":
                    wybranyTyp = CDokument.DokumentTyp.Rachunek;
                    break;

                case "KorektyFaktur":
                    wybranyTyp = CDokument.DokumentTyp.FakturaKor;
                    break;

                case "Paragony":
                    wybranyTyp = CDokument.DokumentTyp.Paragon;
                    break;
            }
            // Shown modally; its result is not read here.
            PrzedzialDatForm view = new PrzedzialDatForm( wybranyTyp );
            view.ShowDialog();
        }

        /// <summary>
        /// Exports the grid as it stands, under a title built from the chosen year, through
        /// ExportDataGridToExel.Drukuj.
        /// </summary>
        private void llExportCsv_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // For 2024 the range runs from 1 January 2024 to 31 December 2024; the end is one day
            // before the next year starts.
            DateTime startDate = new DateTime((int)rokUpDown.Value, 1, 1);
            DateTime endDate = startDate.AddYears(1).AddDays(-1); ;

            // The dates are written with ToShortDateString, so their format follows the current
            // culture.
            string title = string.Format("Rejestr sprzedarzy\r\n" +
            "Data od {0} do {1}", startDate.ToShortDateString(), endDate.ToShortDateString());
            ExportDataGridToExel.Drukuj(widokGridView, title);
        }

        
    }
}
