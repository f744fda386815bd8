namespace ObdaNor.MelriNia
{
    partial class PodgladForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PodgladForm));
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.rpvBookingConfirmation = new Microsoft.Reporting.WinForms.ReportViewer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.StrStat01 = new System.Windows.Forms.Label();
            this.StrStat02 = new System.Windows.Forms.Label();
            this.StrStat03 = new System.Windows.Forms.Label();
            this.StrStat04 = new System.Windows.Forms.Label();
            this.StrStat05 = new System.Windows.Forms.Label();
            this.StrStat06 = new System.Windows.Forms.Label();
            this.StrStat07 = new System.Windows.Forms.Label();
            this.StrStat08 = new System.Windows.Forms.Label();
            this.StrStat09 = new System.Windows.Forms.Label();
            this.StrStat10 = new System.Windows.Forms.Label();
            this.StrStat11 = new System.Windows.Forms.Label();
            this.StrOpis01 = new System.Windows.Forms.Label();
            this.StrStat12 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDrukuj
            // 
            resources.ApplyResources(this.btnDrukuj, "btnDrukuj");
            this.btnDrukuj.Image = ObdaNor.Properties.Resources.print16;
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // rpvBookingConfirmation
            // 
            resources.ApplyResources(this.rpvBookingConfirmation, "rpvBookingConfirmation");
            this.rpvBookingConfirmation.Name = "rpvBookingConfirmation";
            this.rpvBookingConfirmation.RenderingComplete += new Microsoft.Reporting.WinForms.RenderingCompleteEventHandler(this.rpvBookingConfirmation_RenderingComplete);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDrukuj);
            this.panel1.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // StrStat01
            // 
            resources.ApplyResources(this.StrStat01, "StrStat01");
            this.StrStat01.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.StrStat01.Name = "StrStat01";
            // 
            // StrStat02
            // 
            resources.ApplyResources(this.StrStat02, "StrStat02");
            this.StrStat02.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.StrStat02.Name = "StrStat02";
            // 
            // StrStat03
            // 
            resources.ApplyResources(this.StrStat03, "StrStat03");
            this.StrStat03.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.StrStat03.Name = "StrStat03";
            // 
            // StrStat04
            // 
            resources.ApplyResources(this.StrStat04, "StrStat04");
            this.StrStat04.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.StrStat04.Name = "StrStat04";
            // 
            // StrStat05
            // 
            resources.ApplyResources(this.StrStat05, "StrStat05");
            this.StrStat05.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.StrStat05.Name = "StrStat05";
            // 
            // StrStat06
            // 
            resources.ApplyResources(this.StrStat06, "StrStat06");
            this.StrStat06.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.StrStat06.Name = "StrStat06";
            // 
            // StrStat07
            // 
            resources.ApplyResources(this.StrStat07, "StrStat07");
            this.StrStat07.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.StrStat07.Name = "StrStat07";
            // 
            // StrStat08
            // 
            resources.ApplyResources(this.StrStat08, "StrStat08");
            this.StrStat08.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.StrStat08.Name = "StrStat08";
            // 
            // StrStat09
            // 
            resources.ApplyResources(this.StrStat09, "StrStat09");
            this.StrStat09.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.StrStat09.Name = "StrStat09";
            // 
            // StrStat10
            // 
            resources.ApplyResources(this.StrStat10, "StrStat10");
            this.StrStat10.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.StrStat10.Name = "StrStat10";
            // 
            // StrStat11
            // 
            resources.ApplyResources(this.StrStat11, "StrStat11");
            this.StrStat11.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.StrStat11.Name = "StrStat11";
            // 
            // StrOpis01
            // 
            resources.ApplyResources(this.StrOpis01, "StrOpis01");
            this.StrOpis01.ForeColor = System.Drawing.Color.Fuchsia;
            this.StrOpis01.Name = "StrOpis01";
            // 
            // StrStat12
            // 
            resources.ApplyResources(this.StrStat12, "StrStat12");
            this.StrStat12.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.StrStat12.Name = "StrStat12";
            // 
            // PodgladForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StrOpis01);
            this.Controls.Add(this.StrStat01);
            this.Controls.Add(this.StrStat12);
            this.Controls.Add(this.StrStat11);
            this.Controls.Add(this.StrStat10);
            this.Controls.Add(this.StrStat09);
            this.Controls.Add(this.StrStat08);
            this.Controls.Add(this.StrStat07);
            this.Controls.Add(this.StrStat06);
            this.Controls.Add(this.StrStat05);
            this.Controls.Add(this.StrStat04);
            this.Controls.Add(this.StrStat03);
            this.Controls.Add(this.StrStat02);
            this.Controls.Add(this.rpvBookingConfirmation);
            this.Controls.Add(this.panel1);
            this.Name = "PodgladForm";
            this.Load += new System.EventHandler(this.PodgladForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnDrukuj;
        private Microsoft.Reporting.WinForms.ReportViewer rpvBookingConfirmation;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label StrStat01;
        private System.Windows.Forms.Label StrStat02;
        private System.Windows.Forms.Label StrStat03;
        private System.Windows.Forms.Label StrStat04;
        private System.Windows.Forms.Label StrStat05;
        private System.Windows.Forms.Label StrStat06;
        private System.Windows.Forms.Label StrStat07;
        private System.Windows.Forms.Label StrStat08;
        private System.Windows.Forms.Label StrStat09;
        private System.Windows.Forms.Label StrStat10;
        private System.Windows.Forms.Label StrStat11;
        private System.Windows.Forms.Label StrOpis01;
        private System.Windows.Forms.Label StrStat12;
    }
}
