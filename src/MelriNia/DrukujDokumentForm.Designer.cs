namespace ObdaNor.MelriNia
{
    partial class DrukujDokumentForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrukujDokumentForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bttnOtwKase = new System.Windows.Forms.Button();
            this.gbOblReszte = new System.Windows.Forms.GroupBox();
            this.tbReszta = new System.Windows.Forms.TextBox();
            this.tbNaleznosc = new System.Windows.Forms.TextBox();
            this.tbZaplacono = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblReszta = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbDrukuj = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.StrOpis01 = new System.Windows.Forms.Label();
            this.StrStat01 = new System.Windows.Forms.Label();
            this.StrStat10 = new System.Windows.Forms.Label();
            this.StrStat09 = new System.Windows.Forms.Label();
            this.StrStat08 = new System.Windows.Forms.Label();
            this.StrStat07 = new System.Windows.Forms.Label();
            this.StrStat06 = new System.Windows.Forms.Label();
            this.StrStat05 = new System.Windows.Forms.Label();
            this.StrStat04 = new System.Windows.Forms.Label();
            this.StrStat03 = new System.Windows.Forms.Label();
            this.StrStat02 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.llPowieksz = new System.Windows.Forms.LinkLabel();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.cbKopia = new System.Windows.Forms.CheckBox();
            this.cbParagon = new System.Windows.Forms.CheckBox();
            this.cbFiskalizuj = new System.Windows.Forms.CheckBox();
            this.cbOryginal = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.gbOblReszte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbDrukuj.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ObdaNor.Properties.Resources.button_cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDrukuj
            // 
            resources.ApplyResources(this.btnDrukuj, "btnDrukuj");
            this.btnDrukuj.Image = global::ObdaNor.Properties.Resources.print16;
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Image = global::ObdaNor.Properties.Resources.button_preview;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.bttnOtwKase);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnPreview);
            this.panel1.Controls.Add(this.btnDrukuj);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // bttnOtwKase
            // 
            resources.ApplyResources(this.bttnOtwKase, "bttnOtwKase");
            this.bttnOtwKase.Name = "bttnOtwKase";
            this.bttnOtwKase.UseVisualStyleBackColor = true;
            this.bttnOtwKase.Click += new System.EventHandler(this.bttnOtwKase_Click);
            // 
            // gbOblReszte
            // 
            this.gbOblReszte.Controls.Add(this.tbReszta);
            this.gbOblReszte.Controls.Add(this.tbNaleznosc);
            this.gbOblReszte.Controls.Add(this.tbZaplacono);
            this.gbOblReszte.Controls.Add(this.pictureBox1);
            this.gbOblReszte.Controls.Add(this.lblReszta);
            this.gbOblReszte.Controls.Add(this.label2);
            this.gbOblReszte.Controls.Add(this.label1);
            resources.ApplyResources(this.gbOblReszte, "gbOblReszte");
            this.gbOblReszte.Name = "gbOblReszte";
            this.gbOblReszte.TabStop = false;
            // 
            // tbReszta
            // 
            resources.ApplyResources(this.tbReszta, "tbReszta");
            this.tbReszta.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbReszta.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbReszta.Name = "tbReszta";
            this.tbReszta.ReadOnly = true;
            // 
            // tbNaleznosc
            // 
            resources.ApplyResources(this.tbNaleznosc, "tbNaleznosc");
            this.tbNaleznosc.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbNaleznosc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbNaleznosc.Name = "tbNaleznosc";
            this.tbNaleznosc.ReadOnly = true;
            // 
            // tbZaplacono
            // 
            resources.ApplyResources(this.tbZaplacono, "tbZaplacono");
            this.tbZaplacono.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbZaplacono.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbZaplacono.Name = "tbZaplacono";
            this.tbZaplacono.TextChanged += new System.EventHandler(this.tbZaplacono_TextChanged);
            this.tbZaplacono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbZaplacono_KeyPress);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblReszta
            // 
            resources.ApplyResources(this.lblReszta, "lblReszta");
            this.lblReszta.Name = "lblReszta";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // gbDrukuj
            // 
            this.gbDrukuj.Controls.Add(this.label3);
            this.gbDrukuj.Controls.Add(this.StrOpis01);
            this.gbDrukuj.Controls.Add(this.StrStat01);
            this.gbDrukuj.Controls.Add(this.StrStat10);
            this.gbDrukuj.Controls.Add(this.StrStat09);
            this.gbDrukuj.Controls.Add(this.StrStat08);
            this.gbDrukuj.Controls.Add(this.StrStat07);
            this.gbDrukuj.Controls.Add(this.StrStat06);
            this.gbDrukuj.Controls.Add(this.StrStat05);
            this.gbDrukuj.Controls.Add(this.StrStat04);
            this.gbDrukuj.Controls.Add(this.StrStat03);
            this.gbDrukuj.Controls.Add(this.StrStat02);
            this.gbDrukuj.Controls.Add(this.panel2);
            this.gbDrukuj.Controls.Add(this.cbKopia);
            this.gbDrukuj.Controls.Add(this.cbParagon);
            this.gbDrukuj.Controls.Add(this.cbFiskalizuj);
            this.gbDrukuj.Controls.Add(this.cbOryginal);
            resources.ApplyResources(this.gbDrukuj, "gbDrukuj");
            this.gbDrukuj.Name = "gbDrukuj";
            this.gbDrukuj.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // StrOpis01
            // 
            resources.ApplyResources(this.StrOpis01, "StrOpis01");
            this.StrOpis01.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrOpis01.Name = "StrOpis01";
            // 
            // StrStat01
            // 
            resources.ApplyResources(this.StrStat01, "StrStat01");
            this.StrStat01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.StrStat01.Name = "StrStat01";
            // 
            // StrStat10
            // 
            resources.ApplyResources(this.StrStat10, "StrStat10");
            this.StrStat10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.StrStat10.Name = "StrStat10";
            // 
            // StrStat09
            // 
            resources.ApplyResources(this.StrStat09, "StrStat09");
            this.StrStat09.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.StrStat09.Name = "StrStat09";
            // 
            // StrStat08
            // 
            resources.ApplyResources(this.StrStat08, "StrStat08");
            this.StrStat08.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.StrStat08.Name = "StrStat08";
            // 
            // StrStat07
            // 
            resources.ApplyResources(this.StrStat07, "StrStat07");
            this.StrStat07.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.StrStat07.Name = "StrStat07";
            // 
            // StrStat06
            // 
            resources.ApplyResources(this.StrStat06, "StrStat06");
            this.StrStat06.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.StrStat06.Name = "StrStat06";
            // 
            // StrStat05
            // 
            resources.ApplyResources(this.StrStat05, "StrStat05");
            this.StrStat05.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.StrStat05.Name = "StrStat05";
            // 
            // StrStat04
            // 
            resources.ApplyResources(this.StrStat04, "StrStat04");
            this.StrStat04.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.StrStat04.Name = "StrStat04";
            // 
            // StrStat03
            // 
            resources.ApplyResources(this.StrStat03, "StrStat03");
            this.StrStat03.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.StrStat03.Name = "StrStat03";
            // 
            // StrStat02
            // 
            resources.ApplyResources(this.StrStat02, "StrStat02");
            this.StrStat02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.StrStat02.Name = "StrStat02";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.llPowieksz);
            this.panel2.Controls.Add(this.reportViewer1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.panel2.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // llPowieksz
            // 
            resources.ApplyResources(this.llPowieksz, "llPowieksz");
            this.llPowieksz.BackColor = System.Drawing.Color.White;
            this.llPowieksz.LinkColor = System.Drawing.Color.CornflowerBlue;
            this.llPowieksz.Name = "llPowieksz";
            this.llPowieksz.TabStop = true;
            this.llPowieksz.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // reportViewer1
            // 
            resources.ApplyResources(this.reportViewer1, "reportViewer1");
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ShowToolBar = false;
            this.reportViewer1.RenderingComplete += new Microsoft.Reporting.WinForms.RenderingCompleteEventHandler(this.reportViewer1_RenderingComplete);
            this.reportViewer1.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // cbKopia
            // 
            resources.ApplyResources(this.cbKopia, "cbKopia");
            this.cbKopia.Name = "cbKopia";
            this.cbKopia.UseVisualStyleBackColor = true;
            this.cbKopia.CheckedChanged += new System.EventHandler(this.cbOryginal_CheckedChanged);
            // 
            // cbParagon
            // 
            resources.ApplyResources(this.cbParagon, "cbParagon");
            this.cbParagon.Name = "cbParagon";
            this.cbParagon.UseVisualStyleBackColor = true;
            this.cbParagon.CheckedChanged += new System.EventHandler(this.cbOryginal_CheckedChanged);
            // 
            // cbFiskalizuj
            // 
            resources.ApplyResources(this.cbFiskalizuj, "cbFiskalizuj");
            this.cbFiskalizuj.Name = "cbFiskalizuj";
            this.cbFiskalizuj.UseVisualStyleBackColor = true;
            this.cbFiskalizuj.CheckedChanged += new System.EventHandler(this.cbOryginal_CheckedChanged);
            // 
            // cbOryginal
            // 
            resources.ApplyResources(this.cbOryginal, "cbOryginal");
            this.cbOryginal.Name = "cbOryginal";
            this.cbOryginal.UseVisualStyleBackColor = true;
            this.cbOryginal.CheckedChanged += new System.EventHandler(this.cbOryginal_CheckedChanged);
            // 
            // DrukujDokumentForm
            // 
            this.AcceptButton = this.btnDrukuj;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.gbDrukuj);
            this.Controls.Add(this.gbOblReszte);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DrukujDokumentForm";
            this.Load += new System.EventHandler(this.DrukujDokumentForm_Load);
            this.Shown += new System.EventHandler(this.DrukujDokumentForm_Shown);
            this.panel1.ResumeLayout(false);
            this.gbOblReszte.ResumeLayout(false);
            this.gbOblReszte.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbDrukuj.ResumeLayout(false);
            this.gbDrukuj.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDrukuj;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbOblReszte;
        private System.Windows.Forms.GroupBox gbDrukuj;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblReszta;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbKopia;
        private System.Windows.Forms.CheckBox cbFiskalizuj;
        private System.Windows.Forms.CheckBox cbOryginal;
        private System.Windows.Forms.TextBox tbReszta;
        private System.Windows.Forms.TextBox tbNaleznosc;
        private System.Windows.Forms.TextBox tbZaplacono;
        private System.Windows.Forms.Panel panel2;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.Label StrOpis01;
        private System.Windows.Forms.Label StrStat01;
        private System.Windows.Forms.Label StrStat10;
        private System.Windows.Forms.Label StrStat09;
        private System.Windows.Forms.Label StrStat08;
        private System.Windows.Forms.Label StrStat07;
        private System.Windows.Forms.Label StrStat06;
        private System.Windows.Forms.Label StrStat05;
        private System.Windows.Forms.Label StrStat04;
        private System.Windows.Forms.Label StrStat03;
        private System.Windows.Forms.Label StrStat02;
        private System.Windows.Forms.LinkLabel llPowieksz;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button bttnOtwKase;
        private System.Windows.Forms.CheckBox cbParagon;
    }
}
