namespace SELVERIA
{
    partial class formSimulate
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBoxLoop1 = new System.Windows.Forms.GroupBox();
            this.btnSetLoop1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.nudCurrentLoop1 = new System.Windows.Forms.NumericUpDown();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxLoop2 = new System.Windows.Forms.GroupBox();
            this.btnSetLoop2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.nudCurrentLoop2 = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxLoop1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentLoop1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBoxLoop2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentLoop2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(243, 13);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBoxLoop1
            // 
            this.groupBoxLoop1.Controls.Add(this.btnSetLoop1);
            this.groupBoxLoop1.Controls.Add(this.label1);
            this.groupBoxLoop1.Controls.Add(this.nudCurrentLoop1);
            this.groupBoxLoop1.Location = new System.Drawing.Point(3, 3);
            this.groupBoxLoop1.Name = "groupBoxLoop1";
            this.groupBoxLoop1.Size = new System.Drawing.Size(343, 91);
            this.groupBoxLoop1.TabIndex = 2;
            this.groupBoxLoop1.TabStop = false;
            this.groupBoxLoop1.Text = "Тестирование основной токовой петли";
            // 
            // btnSetLoop1
            // 
            this.btnSetLoop1.Location = new System.Drawing.Point(255, 22);
            this.btnSetLoop1.Name = "btnSetLoop1";
            this.btnSetLoop1.Size = new System.Drawing.Size(75, 23);
            this.btnSetLoop1.TabIndex = 21;
            this.btnSetLoop1.Text = "Установить";
            this.btnSetLoop1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Значение токва в петле, мА";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudCurrentLoop1
            // 
            this.nudCurrentLoop1.DecimalPlaces = 2;
            this.nudCurrentLoop1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudCurrentLoop1.Location = new System.Drawing.Point(174, 25);
            this.nudCurrentLoop1.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.nudCurrentLoop1.Name = "nudCurrentLoop1";
            this.nudCurrentLoop1.Size = new System.Drawing.Size(75, 20);
            this.nudCurrentLoop1.TabIndex = 20;
            this.nudCurrentLoop1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.groupBoxLoop1);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxLoop2);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(355, 206);
            this.flowLayoutPanel1.TabIndex = 14;
            // 
            // groupBoxLoop2
            // 
            this.groupBoxLoop2.Controls.Add(this.btnSetLoop2);
            this.groupBoxLoop2.Controls.Add(this.label2);
            this.groupBoxLoop2.Controls.Add(this.nudCurrentLoop2);
            this.groupBoxLoop2.Location = new System.Drawing.Point(3, 100);
            this.groupBoxLoop2.Name = "groupBoxLoop2";
            this.groupBoxLoop2.Size = new System.Drawing.Size(343, 100);
            this.groupBoxLoop2.TabIndex = 2;
            this.groupBoxLoop2.TabStop = false;
            this.groupBoxLoop2.Text = "Тестирование дополнительной токовой петли";
            // 
            // btnSetLoop2
            // 
            this.btnSetLoop2.Location = new System.Drawing.Point(255, 22);
            this.btnSetLoop2.Name = "btnSetLoop2";
            this.btnSetLoop2.Size = new System.Drawing.Size(75, 23);
            this.btnSetLoop2.TabIndex = 21;
            this.btnSetLoop2.Text = "Установить";
            this.btnSetLoop2.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Значение токва в петле, мА";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudCurrentLoop2
            // 
            this.nudCurrentLoop2.DecimalPlaces = 2;
            this.nudCurrentLoop2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudCurrentLoop2.Location = new System.Drawing.Point(174, 25);
            this.nudCurrentLoop2.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.nudCurrentLoop2.Name = "nudCurrentLoop2";
            this.nudCurrentLoop2.Size = new System.Drawing.Size(75, 20);
            this.nudCurrentLoop2.TabIndex = 20;
            this.nudCurrentLoop2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 206);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(355, 48);
            this.panel1.TabIndex = 15;
            // 
            // formSimulate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 254);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Name = "frmSimulate";
            this.Text = "Моделирование";
            this.groupBoxLoop1.ResumeLayout(false);
            this.groupBoxLoop1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentLoop1)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBoxLoop2.ResumeLayout(false);
            this.groupBoxLoop2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentLoop2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBoxLoop1;
        private System.Windows.Forms.Button btnSetLoop1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudCurrentLoop1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBoxLoop2;
        private System.Windows.Forms.Button btnSetLoop2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudCurrentLoop2;
        private System.Windows.Forms.Panel panel1;
    }
}
