namespace SELVERIA
{
    partial class ucTaring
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvTaring = new System.Windows.Forms.DataGridView();
            this.ColumnIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaring)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvTaring);
            this.groupBox1.Controls.Add(this.panelButtons);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 560);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Тарирование";
            // 
            // dgvTaring
            // 
            this.dgvTaring.AllowUserToAddRows = false;
            this.dgvTaring.AllowUserToDeleteRows = false;
            this.dgvTaring.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTaring.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnIn,
            this.ColumnOut});
            this.dgvTaring.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvTaring.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgvTaring.Location = new System.Drawing.Point(3, 55);
            this.dgvTaring.Name = "dgvTaring";
            this.dgvTaring.RowHeadersVisible = false;
            this.dgvTaring.Size = new System.Drawing.Size(320, 502);
            this.dgvTaring.TabIndex = 1;
            // 
            // ColumnIn
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Format = "N3";
            this.ColumnIn.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColumnIn.HeaderText = "Уровень";
            this.ColumnIn.Name = "ColumnIn";
            this.ColumnIn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnIn.Width = 150;
            // 
            // ColumnOut
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Format = "N3";
            this.ColumnOut.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnOut.HeaderText = "Объем";
            this.ColumnOut.Name = "ColumnOut";
            this.ColumnOut.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnOut.Width = 150;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnRead);
            this.panelButtons.Controls.Add(this.btnWrite);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panelButtons.Location = new System.Drawing.Point(3, 19);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(594, 36);
            this.panelButtons.TabIndex = 0;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(6, 5);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(135, 26);
            this.btnRead.TabIndex = 0;
            this.btnRead.Text = "Считать";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(150, 5);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(135, 26);
            this.btnWrite.TabIndex = 1;
            this.btnWrite.Text = "Записать";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // ucTaring
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "ucTaring";
            this.Size = new System.Drawing.Size(600, 560);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaring)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvTaring;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOut;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
    }
}
