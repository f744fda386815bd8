namespace ObdaNor.Drukuj
{
    partial class DrukSwiadT
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.przedmiotLabel = new System.Windows.Forms.Label();
            this.drukujBtn = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lpGodzLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // przedmiotLabel
            // 
            this.przedmiotLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.przedmiotLabel.Location = new System.Drawing.Point(181, 200);
            this.przedmiotLabel.Name = "przedmiotLabel";
            this.przedmiotLabel.Size = new System.Drawing.Size(338, 25);
            this.przedmiotLabel.TabIndex = 2;
            this.przedmiotLabel.Text = "kurs języka angielskiego";
            this.przedmiotLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // drukujBtn
            // 
            this.drukujBtn.Location = new System.Drawing.Point(630, 67);
            this.drukujBtn.Name = "drukujBtn";
            this.drukujBtn.Size = new System.Drawing.Size(75, 23);
            this.drukujBtn.TabIndex = 0;
            this.drukujBtn.Text = "button1";
            this.drukujBtn.UseVisualStyleBackColor = true;
            this.drukujBtn.Click += new System.EventHandler(this.drukujBtn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(35, 36);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(708, 1048);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // lpGodzLabel
            // 
            this.lpGodzLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lpGodzLabel.Location = new System.Drawing.Point(525, 200);
            this.lpGodzLabel.Name = "lpGodzLabel";
            this.lpGodzLabel.Size = new System.Drawing.Size(96, 25);
            this.lpGodzLabel.TabIndex = 3;
            this.lpGodzLabel.Text = "kurs języka angielskiego";
            this.lpGodzLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(147, 200);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DrukSwiadT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(785, 365);
            this.Controls.Add(this.drukujBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lpGodzLabel);
            this.Controls.Add(this.przedmiotLabel);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DrukSwiadT";
            this.Text = "CDruk2Form";
            this.Load += new System.EventHandler(this.DrukSwiadT_Load);
            this.Shown += new System.EventHandler(this.DrukSwiadT_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label przedmiotLabel;
        private System.Windows.Forms.Button drukujBtn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lpGodzLabel;
        private System.Windows.Forms.Label label1;
    }
}
