namespace SELVERIA
{
    partial class ucHARTSettings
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxParams = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbTag = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbLongTag = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbDescriptor = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbMessage = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.nudDay = new System.Windows.Forms.NumericUpDown();
            this.nudMonth = new System.Windows.Forms.NumericUpDown();
            this.nudYear = new System.Windows.Forms.NumericUpDown();
            this.groupBoxIdent = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbManufacturer = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbDeviceType = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbDeviceID = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbProtocolRev = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbDeviceRev = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbSoftwareRev = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbPreambles = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnRead = new System.Windows.Forms.ToolStripButton();
            this.tsBtnWrite = new System.Windows.Forms.ToolStripButton();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBoxParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).BeginInit();
            this.groupBoxIdent.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(800, 500);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Параметры HART";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.groupBoxParams);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxIdent);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 50);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(794, 447);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // groupBoxParams
            // 
            this.groupBoxParams.Controls.Add(this.label1);
            this.groupBoxParams.Controls.Add(this.tbTag);
            this.groupBoxParams.Controls.Add(this.label2);
            this.groupBoxParams.Controls.Add(this.tbLongTag);
            this.groupBoxParams.Controls.Add(this.label3);
            this.groupBoxParams.Controls.Add(this.tbDescriptor);
            this.groupBoxParams.Controls.Add(this.label4);
            this.groupBoxParams.Controls.Add(this.tbMessage);
            this.groupBoxParams.Controls.Add(this.label5);
            this.groupBoxParams.Controls.Add(this.nudDay);
            this.groupBoxParams.Controls.Add(this.nudMonth);
            this.groupBoxParams.Controls.Add(this.nudYear);
            this.groupBoxParams.Location = new System.Drawing.Point(3, 3);
            this.groupBoxParams.Name = "groupBoxParams";
            this.groupBoxParams.Size = new System.Drawing.Size(400, 158);
            this.groupBoxParams.TabIndex = 0;
            this.groupBoxParams.TabStop = false;
            this.groupBoxParams.Text = "Параметры";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Тег";
            // 
            // tbTag
            // 
            this.tbTag.Location = new System.Drawing.Point(150, 23);
            this.tbTag.MaxLength = 8;
            this.tbTag.Name = "tbTag";
            this.tbTag.Size = new System.Drawing.Size(240, 20);
            this.tbTag.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Длинный тег";
            // 
            // tbLongTag
            // 
            this.tbLongTag.Location = new System.Drawing.Point(150, 49);
            this.tbLongTag.MaxLength = 32;
            this.tbLongTag.Name = "tbLongTag";
            this.tbLongTag.Size = new System.Drawing.Size(240, 20);
            this.tbLongTag.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Дескриптор";
            // 
            // tbDescriptor
            // 
            this.tbDescriptor.Location = new System.Drawing.Point(150, 75);
            this.tbDescriptor.MaxLength = 16;
            this.tbDescriptor.Name = "tbDescriptor";
            this.tbDescriptor.Size = new System.Drawing.Size(240, 20);
            this.tbDescriptor.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Сообщение";
            // 
            // tbMessage
            // 
            this.tbMessage.Location = new System.Drawing.Point(150, 101);
            this.tbMessage.MaxLength = 32;
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.Size = new System.Drawing.Size(240, 20);
            this.tbMessage.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Дата (д, м, г)";
            // 
            // nudDay
            // 
            this.nudDay.Location = new System.Drawing.Point(150, 127);
            this.nudDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudDay.Name = "nudDay";
            this.nudDay.Size = new System.Drawing.Size(50, 20);
            this.nudDay.TabIndex = 9;
            this.nudDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nudMonth
            // 
            this.nudMonth.Location = new System.Drawing.Point(206, 127);
            this.nudMonth.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudMonth.Name = "nudMonth";
            this.nudMonth.Size = new System.Drawing.Size(50, 20);
            this.nudMonth.TabIndex = 10;
            this.nudMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nudYear
            // 
            this.nudYear.Location = new System.Drawing.Point(262, 127);
            this.nudYear.Maximum = new decimal(new int[] {
            2155,
            0,
            0,
            0});
            this.nudYear.Name = "nudYear";
            this.nudYear.Size = new System.Drawing.Size(70, 20);
            this.nudYear.TabIndex = 11;
            this.nudYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxIdent
            // 
            this.groupBoxIdent.Controls.Add(this.label6);
            this.groupBoxIdent.Controls.Add(this.tbManufacturer);
            this.groupBoxIdent.Controls.Add(this.label7);
            this.groupBoxIdent.Controls.Add(this.tbDeviceType);
            this.groupBoxIdent.Controls.Add(this.label8);
            this.groupBoxIdent.Controls.Add(this.tbDeviceID);
            this.groupBoxIdent.Controls.Add(this.label9);
            this.groupBoxIdent.Controls.Add(this.tbAddress);
            this.groupBoxIdent.Controls.Add(this.label10);
            this.groupBoxIdent.Controls.Add(this.tbProtocolRev);
            this.groupBoxIdent.Controls.Add(this.label11);
            this.groupBoxIdent.Controls.Add(this.tbDeviceRev);
            this.groupBoxIdent.Controls.Add(this.label12);
            this.groupBoxIdent.Controls.Add(this.tbSoftwareRev);
            this.groupBoxIdent.Controls.Add(this.label13);
            this.groupBoxIdent.Controls.Add(this.tbPreambles);
            this.groupBoxIdent.Location = new System.Drawing.Point(409, 3);
            this.groupBoxIdent.Name = "groupBoxIdent";
            this.groupBoxIdent.Size = new System.Drawing.Size(318, 236);
            this.groupBoxIdent.TabIndex = 1;
            this.groupBoxIdent.TabStop = false;
            this.groupBoxIdent.Text = "Идентификация прибора";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Код производителя";
            // 
            // tbManufacturer
            // 
            this.tbManufacturer.Location = new System.Drawing.Point(209, 23);
            this.tbManufacturer.Name = "tbManufacturer";
            this.tbManufacturer.ReadOnly = true;
            this.tbManufacturer.Size = new System.Drawing.Size(100, 20);
            this.tbManufacturer.TabIndex = 1;
            this.tbManufacturer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Тип прибора";
            // 
            // tbDeviceType
            // 
            this.tbDeviceType.Location = new System.Drawing.Point(209, 49);
            this.tbDeviceType.Name = "tbDeviceType";
            this.tbDeviceType.ReadOnly = true;
            this.tbDeviceType.Size = new System.Drawing.Size(100, 20);
            this.tbDeviceType.TabIndex = 3;
            this.tbDeviceType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 78);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(126, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Идентификатор прибора";
            // 
            // tbDeviceID
            // 
            this.tbDeviceID.Location = new System.Drawing.Point(209, 75);
            this.tbDeviceID.Name = "tbDeviceID";
            this.tbDeviceID.ReadOnly = true;
            this.tbDeviceID.Size = new System.Drawing.Size(100, 20);
            this.tbDeviceID.TabIndex = 5;
            this.tbDeviceID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 104);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Адрес опроса";
            // 
            // tbAddress
            // 
            this.tbAddress.Location = new System.Drawing.Point(209, 101);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.ReadOnly = true;
            this.tbAddress.Size = new System.Drawing.Size(100, 20);
            this.tbAddress.TabIndex = 7;
            this.tbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 130);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(126, 13);
            this.label10.TabIndex = 8;
            this.label10.Text = "Версия протокола HART";
            // 
            // tbProtocolRev
            // 
            this.tbProtocolRev.Location = new System.Drawing.Point(209, 127);
            this.tbProtocolRev.Name = "tbProtocolRev";
            this.tbProtocolRev.ReadOnly = true;
            this.tbProtocolRev.Size = new System.Drawing.Size(100, 20);
            this.tbProtocolRev.TabIndex = 9;
            this.tbProtocolRev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 156);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "Версия прибора";
            // 
            // tbDeviceRev
            // 
            this.tbDeviceRev.Location = new System.Drawing.Point(209, 153);
            this.tbDeviceRev.Name = "tbDeviceRev";
            this.tbDeviceRev.ReadOnly = true;
            this.tbDeviceRev.Size = new System.Drawing.Size(100, 20);
            this.tbDeviceRev.TabIndex = 11;
            this.tbDeviceRev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 182);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Версия ПО";
            // 
            // tbSoftwareRev
            // 
            this.tbSoftwareRev.Location = new System.Drawing.Point(209, 179);
            this.tbSoftwareRev.Name = "tbSoftwareRev";
            this.tbSoftwareRev.ReadOnly = true;
            this.tbSoftwareRev.Size = new System.Drawing.Size(100, 20);
            this.tbSoftwareRev.TabIndex = 13;
            this.tbSoftwareRev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 208);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(114, 13);
            this.label13.TabIndex = 14;
            this.label13.Text = "Количество преамбул";
            // 
            // tbPreambles
            // 
            this.tbPreambles.Location = new System.Drawing.Point(209, 205);
            this.tbPreambles.Name = "tbPreambles";
            this.tbPreambles.ReadOnly = true;
            this.tbPreambles.Size = new System.Drawing.Size(100, 20);
            this.tbPreambles.TabIndex = 15;
            this.tbPreambles.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnRead,
            this.tsBtnWrite});
            this.toolStrip1.Location = new System.Drawing.Point(3, 19);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(794, 31);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsBtnRead
            // 
            this.tsBtnRead.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnRead.Name = "tsBtnRead";
            this.tsBtnRead.Size = new System.Drawing.Size(58, 28);
            this.tsBtnRead.Text = "Считать";
            this.tsBtnRead.Click += new System.EventHandler(this.tsBtnRead_Click);
            // 
            // tsBtnWrite
            // 
            this.tsBtnWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnWrite.Name = "tsBtnWrite";
            this.tsBtnWrite.Size = new System.Drawing.Size(62, 28);
            this.tsBtnWrite.Text = "Записать";
            this.tsBtnWrite.Click += new System.EventHandler(this.tsBtnWrite_Click);
            // 
            // ucHARTSettings
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "ucHARTSettings";
            this.Size = new System.Drawing.Size(800, 500);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBoxParams.ResumeLayout(false);
            this.groupBoxParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
            this.groupBoxIdent.ResumeLayout(false);
            this.groupBoxIdent.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBoxParams;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbTag;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbLongTag;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbDescriptor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbMessage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudDay;
        private System.Windows.Forms.NumericUpDown nudMonth;
        private System.Windows.Forms.NumericUpDown nudYear;
        private System.Windows.Forms.GroupBox groupBoxIdent;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbManufacturer;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbDeviceType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbDeviceID;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbProtocolRev;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbDeviceRev;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbSoftwareRev;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbPreambles;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsBtnRead;
        private System.Windows.Forms.ToolStripButton tsBtnWrite;
    }
}
