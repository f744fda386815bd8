namespace ObdaNor
{
    partial class DniWolneForm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label dataStartLabel;
            System.Windows.Forms.Label dataEndLabel;
            this.zapiszBtn = new System.Windows.Forms.Button();
            this.anulujBtn = new System.Windows.Forms.Button();
            this.kursDniWolneDataGridView = new System.Windows.Forms.DataGridView();
            this.dataStartDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.dataEndDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.dellDzienTBtn = new System.Windows.Forms.Button();
            this.addDzienTBtn = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            dataStartLabel = new System.Windows.Forms.Label();
            dataEndLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.kursDniWolneDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataStartLabel
            // 
            dataStartLabel.AutoSize = true;
            dataStartLabel.Location = new System.Drawing.Point(9, 16);
            dataStartLabel.Name = "dataStartLabel";
            dataStartLabel.Size = new System.Drawing.Size(93, 13);
            dataStartLabel.TabIndex = 36;
            dataStartLabel.Text = "Data rozpoczęcia:";
            // 
            // dataEndLabel
            // 
            dataEndLabel.AutoSize = true;
            dataEndLabel.Location = new System.Drawing.Point(9, 42);
            dataEndLabel.Name = "dataEndLabel";
            dataEndLabel.Size = new System.Drawing.Size(66, 13);
            dataEndLabel.TabIndex = 37;
            dataEndLabel.Text = "Data końca:";
            // 
            // zapiszBtn
            // 
            this.zapiszBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zapiszBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.zapiszBtn.Image = global::ObdaNor.Properties.Resources.button_ok;
            this.zapiszBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.zapiszBtn.Location = new System.Drawing.Point(90, 235);
            this.zapiszBtn.Name = "zapiszBtn";
            this.zapiszBtn.Size = new System.Drawing.Size(75, 23);
            this.zapiszBtn.TabIndex = 34;
            this.zapiszBtn.Text = "&Zapisz";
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
            this.anulujBtn.Location = new System.Drawing.Point(171, 235);
            this.anulujBtn.Name = "anulujBtn";
            this.anulujBtn.Size = new System.Drawing.Size(75, 23);
            this.anulujBtn.TabIndex = 35;
            this.anulujBtn.Text = "&Anuluj";
            this.anulujBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.anulujBtn.UseVisualStyleBackColor = true;
            // 
            // kursDniWolneDataGridView
            // 
            this.kursDniWolneDataGridView.AllowUserToAddRows = false;
            this.kursDniWolneDataGridView.AllowUserToDeleteRows = false;
            this.kursDniWolneDataGridView.AllowUserToResizeColumns = false;
            this.kursDniWolneDataGridView.AllowUserToResizeRows = false;
            this.kursDniWolneDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kursDniWolneDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.kursDniWolneDataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.kursDniWolneDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.kursDniWolneDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.kursDniWolneDataGridView.Location = new System.Drawing.Point(12, 89);
            this.kursDniWolneDataGridView.MultiSelect = false;
            this.kursDniWolneDataGridView.Name = "kursDniWolneDataGridView";
            this.kursDniWolneDataGridView.RowHeadersVisible = false;
            this.kursDniWolneDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kursDniWolneDataGridView.Size = new System.Drawing.Size(234, 139);
            this.kursDniWolneDataGridView.TabIndex = 36;
            // 
            // dataStartDateTimePicker
            // 
            this.dataStartDateTimePicker.Location = new System.Drawing.Point(108, 12);
            this.dataStartDateTimePicker.Name = "dataStartDateTimePicker";
            this.dataStartDateTimePicker.Size = new System.Drawing.Size(138, 20);
            this.dataStartDateTimePicker.TabIndex = 37;
            // 
            // dataEndDateTimePicker
            // 
            this.dataEndDateTimePicker.Location = new System.Drawing.Point(108, 38);
            this.dataEndDateTimePicker.Name = "dataEndDateTimePicker";
            this.dataEndDateTimePicker.Size = new System.Drawing.Size(138, 20);
            this.dataEndDateTimePicker.TabIndex = 38;
            // 
            // dellDzienTBtn
            // 
            this.dellDzienTBtn.Image = global::ObdaNor.Properties.Resources.del;
            this.dellDzienTBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dellDzienTBtn.Location = new System.Drawing.Point(171, 64);
            this.dellDzienTBtn.Name = "dellDzienTBtn";
            this.dellDzienTBtn.Size = new System.Drawing.Size(75, 23);
            this.dellDzienTBtn.TabIndex = 40;
            this.dellDzienTBtn.Text = "&Usuń";
            this.dellDzienTBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dellDzienTBtn.UseVisualStyleBackColor = true;
            this.dellDzienTBtn.Click += new System.EventHandler(this.dellDzienTBtn_Click);
            // 
            // addDzienTBtn
            // 
            this.addDzienTBtn.Image = global::ObdaNor.Properties.Resources.add;
            this.addDzienTBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addDzienTBtn.Location = new System.Drawing.Point(12, 65);
            this.addDzienTBtn.Name = "addDzienTBtn";
            this.addDzienTBtn.Size = new System.Drawing.Size(75, 23);
            this.addDzienTBtn.TabIndex = 39;
            this.addDzienTBtn.Text = "&Dodaj";
            this.addDzienTBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addDzienTBtn.UseVisualStyleBackColor = true;
            this.addDzienTBtn.Click += new System.EventHandler(this.addDzienTBtn_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(94, 70);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(24, 13);
            this.textBox1.TabIndex = 41;
            // 
            // DniWolneForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(259, 266);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.dellDzienTBtn);
            this.Controls.Add(this.addDzienTBtn);
            this.Controls.Add(dataEndLabel);
            this.Controls.Add(this.dataEndDateTimePicker);
            this.Controls.Add(dataStartLabel);
            this.Controls.Add(this.dataStartDateTimePicker);
            this.Controls.Add(this.kursDniWolneDataGridView);
            this.Controls.Add(this.zapiszBtn);
            this.Controls.Add(this.anulujBtn);
            this.MinimizeBox = false;
            this.Name = "DniWolneForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dni wolne od zajęć";
            this.Load += new System.EventHandler(this.DniWolneForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kursDniWolneDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button zapiszBtn;
        private System.Windows.Forms.Button anulujBtn;
        private System.Windows.Forms.DataGridView kursDniWolneDataGridView;
        private System.Windows.Forms.BindingSource bsKursDniWolne = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.DateTimePicker dataStartDateTimePicker;
        private System.Windows.Forms.DateTimePicker dataEndDateTimePicker;
        private System.Windows.Forms.Button dellDzienTBtn;
        private System.Windows.Forms.Button addDzienTBtn;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Data.DataTable tabKursDniWolne;
        private object daKursDniWolne;
    }
}
