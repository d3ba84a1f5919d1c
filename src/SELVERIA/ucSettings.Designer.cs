namespace SELVERIA
{
    partial class ucSettings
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSettings));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.tbBlank = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbTreshold2 = new System.Windows.Forms.TextBox();
            this.tbTreshold1 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.tbWorkDistance = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbBaseHeight = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxMode = new System.Windows.Forms.GroupBox();
            this.pictureBoxMode = new System.Windows.Forms.PictureBox();
            this.radioButtonMode2 = new System.Windows.Forms.RadioButton();
            this.radioButtonMode1 = new System.Windows.Forms.RadioButton();
            this.radioButtonMode0 = new System.Windows.Forms.RadioButton();
            this.groupBoxPV = new System.Windows.Forms.GroupBox();
            this.cbPVedizm = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbMin1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbMax1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbAlarmCode1 = new System.Windows.Forms.ComboBox();
            this.tbDumping1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSelectVal1 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.CBVal1 = new System.Windows.Forms.ComboBox();
            this.groupBoxSV = new System.Windows.Forms.GroupBox();
            this.cbSVedizm = new System.Windows.Forms.ComboBox();
            this.groupBoxRangeSV = new System.Windows.Forms.GroupBox();
            this.tbMin2 = new System.Windows.Forms.TextBox();
            this.labelMin2 = new System.Windows.Forms.Label();
            this.tbMax2 = new System.Windows.Forms.TextBox();
            this.labelMax2 = new System.Windows.Forms.Label();
            this.labelAlarm2 = new System.Windows.Forms.Label();
            this.cbAlarmCode2 = new System.Windows.Forms.ComboBox();
            this.tbDumping2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnSelectVal2 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.CBVal2 = new System.Windows.Forms.ComboBox();
            this.groupBoxFilters = new System.Windows.Forms.GroupBox();
            this.groupBoxLPF = new System.Windows.Forms.GroupBox();
            this.cbLPF = new System.Windows.Forms.CheckBox();
            this.labelLPFborder = new System.Windows.Forms.Label();
            this.tbLPFborder = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbTrackFiltr = new System.Windows.Forms.CheckBox();
            this.labelFtrackTim = new System.Windows.Forms.Label();
            this.labelFtrackWin = new System.Windows.Forms.Label();
            this.tbFtrackTim = new System.Windows.Forms.TextBox();
            this.tbFtrackWin = new System.Windows.Forms.TextBox();
            this.cbFilter09 = new System.Windows.Forms.CheckBox();
            this.cbFilter07 = new System.Windows.Forms.CheckBox();
            this.cbDetectorsFilter = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBoxTime = new System.Windows.Forms.GroupBox();
            this.labelComputerClock = new System.Windows.Forms.Label();
            this.btnSynchro = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.labelDeviceClock = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnRead = new System.Windows.Forms.ToolStripButton();
            this.tsBtnWrite = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSBtnGetTime = new System.Windows.Forms.ToolStripButton();
            this.RTCtimer = new System.Windows.Forms.Timer(this.components);
            this.gbHysteresis = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbHysteresis = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.groupBoxMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMode)).BeginInit();
            this.groupBoxPV.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBoxSV.SuspendLayout();
            this.groupBoxRangeSV.SuspendLayout();
            this.groupBoxFilters.SuspendLayout();
            this.groupBoxLPF.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxTime.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.gbHysteresis.SuspendLayout();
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
            this.groupBox1.Size = new System.Drawing.Size(1369, 552);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Основные настройки";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.groupBoxSettings);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxMode);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxPV);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxSV);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxFilters);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxTime);
            this.flowLayoutPanel1.Controls.Add(this.gbHysteresis);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 50);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1363, 499);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.tbBlank);
            this.groupBoxSettings.Controls.Add(this.label18);
            this.groupBoxSettings.Controls.Add(this.tbTreshold2);
            this.groupBoxSettings.Controls.Add(this.tbTreshold1);
            this.groupBoxSettings.Controls.Add(this.label20);
            this.groupBoxSettings.Controls.Add(this.label21);
            this.groupBoxSettings.Controls.Add(this.tbWorkDistance);
            this.groupBoxSettings.Controls.Add(this.label3);
            this.groupBoxSettings.Controls.Add(this.tbBaseHeight);
            this.groupBoxSettings.Controls.Add(this.label1);
            this.groupBoxSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxSettings.Location = new System.Drawing.Point(3, 3);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(331, 182);
            this.groupBoxSettings.TabIndex = 0;
            this.groupBoxSettings.TabStop = false;
            // 
            // tbBlank
            // 
            this.tbBlank.Location = new System.Drawing.Point(224, 118);
            this.tbBlank.Name = "tbBlank";
            this.tbBlank.Size = new System.Drawing.Size(91, 20);
            this.tbBlank.TabIndex = 10;
            this.tbBlank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbBlank.TextChanged += new System.EventHandler(this.tbBlank_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 121);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 13);
            this.label18.TabIndex = 9;
            this.label18.Text = "Пропуск, мм";
            // 
            // tbTreshold2
            // 
            this.tbTreshold2.Location = new System.Drawing.Point(224, 92);
            this.tbTreshold2.Name = "tbTreshold2";
            this.tbTreshold2.Size = new System.Drawing.Size(91, 20);
            this.tbTreshold2.TabIndex = 5;
            this.tbTreshold2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTreshold2.TextChanged += new System.EventHandler(this.tbTreshold2_TextChanged);
            // 
            // tbTreshold1
            // 
            this.tbTreshold1.Location = new System.Drawing.Point(224, 66);
            this.tbTreshold1.Name = "tbTreshold1";
            this.tbTreshold1.Size = new System.Drawing.Size(91, 20);
            this.tbTreshold1.TabIndex = 4;
            this.tbTreshold1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTreshold1.TextChanged += new System.EventHandler(this.tbTreshold1_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Enabled = false;
            this.label20.Location = new System.Drawing.Point(6, 95);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(47, 13);
            this.label20.TabIndex = 7;
            this.label20.Text = "Порог 2";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 69);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(47, 13);
            this.label21.TabIndex = 8;
            this.label21.Text = "Порог 1";
            // 
            // tbWorkDistance
            // 
            this.tbWorkDistance.Location = new System.Drawing.Point(224, 14);
            this.tbWorkDistance.Name = "tbWorkDistance";
            this.tbWorkDistance.Size = new System.Drawing.Size(91, 20);
            this.tbWorkDistance.TabIndex = 1;
            this.tbWorkDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbWorkDistance.TextChanged += new System.EventHandler(this.tbWorkDistance_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(206, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Максимальная рабочая дальность, мм";
            // 
            // tbBaseHeight
            // 
            this.tbBaseHeight.Location = new System.Drawing.Point(224, 40);
            this.tbBaseHeight.Name = "tbBaseHeight";
            this.tbBaseHeight.Size = new System.Drawing.Size(91, 20);
            this.tbBaseHeight.TabIndex = 2;
            this.tbBaseHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbBaseHeight.TextChanged += new System.EventHandler(this.tbBaseHeight_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(212, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Базовая высота установки прибора, мм";
            // 
            // groupBoxMode
            // 
            this.groupBoxMode.Controls.Add(this.pictureBoxMode);
            this.groupBoxMode.Controls.Add(this.radioButtonMode2);
            this.groupBoxMode.Controls.Add(this.radioButtonMode1);
            this.groupBoxMode.Controls.Add(this.radioButtonMode0);
            this.groupBoxMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxMode.Location = new System.Drawing.Point(340, 3);
            this.groupBoxMode.Name = "groupBoxMode";
            this.groupBoxMode.Size = new System.Drawing.Size(331, 182);
            this.groupBoxMode.TabIndex = 3;
            this.groupBoxMode.TabStop = false;
            this.groupBoxMode.Text = "Режим определения уровня";
            // 
            // pictureBoxMode
            // 
            this.pictureBoxMode.Location = new System.Drawing.Point(16, 109);
            this.pictureBoxMode.Name = "pictureBoxMode";
            this.pictureBoxMode.Size = new System.Drawing.Size(300, 65);
            this.pictureBoxMode.TabIndex = 2;
            this.pictureBoxMode.TabStop = false;
            // 
            // radioButtonMode2
            // 
            this.radioButtonMode2.AutoSize = true;
            this.radioButtonMode2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioButtonMode2.Location = new System.Drawing.Point(12, 83);
            this.radioButtonMode2.Name = "radioButtonMode2";
            this.radioButtonMode2.Size = new System.Drawing.Size(313, 17);
            this.radioButtonMode2.TabIndex = 8;
            this.radioButtonMode2.Text = "по второму по амплитуде сигналу перед максимальным";
            this.radioButtonMode2.UseVisualStyleBackColor = true;
            // 
            // radioButtonMode1
            // 
            this.radioButtonMode1.AutoSize = true;
            this.radioButtonMode1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioButtonMode1.Location = new System.Drawing.Point(12, 56);
            this.radioButtonMode1.Name = "radioButtonMode1";
            this.radioButtonMode1.Size = new System.Drawing.Size(314, 17);
            this.radioButtonMode1.TabIndex = 7;
            this.radioButtonMode1.Text = "по второму по амплитуде сигналу после максимального";
            this.radioButtonMode1.UseVisualStyleBackColor = true;
            // 
            // radioButtonMode0
            // 
            this.radioButtonMode0.AutoSize = true;
            this.radioButtonMode0.Checked = true;
            this.radioButtonMode0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioButtonMode0.Location = new System.Drawing.Point(12, 29);
            this.radioButtonMode0.Name = "radioButtonMode0";
            this.radioButtonMode0.Size = new System.Drawing.Size(166, 17);
            this.radioButtonMode0.TabIndex = 6;
            this.radioButtonMode0.TabStop = true;
            this.radioButtonMode0.Text = "по максимальному сигналу";
            this.radioButtonMode0.UseVisualStyleBackColor = true;
            // 
            // groupBoxPV
            // 
            this.groupBoxPV.Controls.Add(this.cbPVedizm);
            this.groupBoxPV.Controls.Add(this.groupBox4);
            this.groupBoxPV.Controls.Add(this.label12);
            this.groupBoxPV.Controls.Add(this.cbAlarmCode1);
            this.groupBoxPV.Controls.Add(this.tbDumping1);
            this.groupBoxPV.Controls.Add(this.label6);
            this.groupBoxPV.Controls.Add(this.label8);
            this.groupBoxPV.Controls.Add(this.btnSelectVal1);
            this.groupBoxPV.Controls.Add(this.label5);
            this.groupBoxPV.Controls.Add(this.label7);
            this.groupBoxPV.Controls.Add(this.CBVal1);
            this.groupBoxPV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxPV.Location = new System.Drawing.Point(677, 3);
            this.groupBoxPV.Name = "groupBoxPV";
            this.groupBoxPV.Size = new System.Drawing.Size(331, 182);
            this.groupBoxPV.TabIndex = 2;
            this.groupBoxPV.TabStop = false;
            this.groupBoxPV.Text = "Переменная 1 (Primary Variable)";
            // 
            // cbPVedizm
            // 
            this.cbPVedizm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbPVedizm.FormattingEnabled = true;
            this.cbPVedizm.Location = new System.Drawing.Point(142, 42);
            this.cbPVedizm.Name = "cbPVedizm";
            this.cbPVedizm.Size = new System.Drawing.Size(90, 21);
            this.cbPVedizm.TabIndex = 25;
            this.cbPVedizm.SelectedIndexChanged += new System.EventHandler(this.cbPVedizm_SelectedIndexChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbMin1);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.tbMax1);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox4.Location = new System.Drawing.Point(6, 121);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(319, 50);
            this.groupBox4.TabIndex = 24;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Диапазон измерения";
            // 
            // tbMin1
            // 
            this.tbMin1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbMin1.Location = new System.Drawing.Point(82, 19);
            this.tbMin1.Name = "tbMin1";
            this.tbMin1.Size = new System.Drawing.Size(70, 20);
            this.tbMin1.TabIndex = 14;
            this.tbMin1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbMin1.TextChanged += new System.EventHandler(this.tbMin1_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(7, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Минимум:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMax1
            // 
            this.tbMax1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbMax1.Location = new System.Drawing.Point(239, 19);
            this.tbMax1.Name = "tbMax1";
            this.tbMax1.Size = new System.Drawing.Size(70, 20);
            this.tbMax1.TabIndex = 15;
            this.tbMax1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbMax1.TextChanged += new System.EventHandler(this.tbMax1_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(169, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Максимум:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label12.Location = new System.Drawing.Point(6, 97);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 13);
            this.label12.TabIndex = 23;
            this.label12.Text = "Ток аварии";
            // 
            // cbAlarmCode1
            // 
            this.cbAlarmCode1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbAlarmCode1.FormattingEnabled = true;
            this.cbAlarmCode1.Items.AddRange(new object[] {
            "Высокий (21 мА)",
            "Низкий (3.8 мА)",
            "Удерживать последний"});
            this.cbAlarmCode1.Location = new System.Drawing.Point(142, 94);
            this.cbAlarmCode1.Name = "cbAlarmCode1";
            this.cbAlarmCode1.Size = new System.Drawing.Size(173, 21);
            this.cbAlarmCode1.TabIndex = 12;
            this.cbAlarmCode1.SelectedIndexChanged += new System.EventHandler(this.cbAlarmCode1_SelectedIndexChanged);
            // 
            // tbDumping1
            // 
            this.tbDumping1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbDumping1.Location = new System.Drawing.Point(142, 68);
            this.tbDumping1.Name = "tbDumping1";
            this.tbDumping1.Size = new System.Drawing.Size(90, 20);
            this.tbDumping1.TabIndex = 11;
            this.tbDumping1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbDumping1.TextChanged += new System.EventHandler(this.tbDumping1_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(237, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "сек";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new System.Drawing.Point(6, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Время демпфирования";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSelectVal1
            // 
            this.btnSelectVal1.Enabled = false;
            this.btnSelectVal1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSelectVal1.Location = new System.Drawing.Point(240, 40);
            this.btnSelectVal1.Name = "btnSelectVal1";
            this.btnSelectVal1.Size = new System.Drawing.Size(75, 23);
            this.btnSelectVal1.TabIndex = 10;
            this.btnSelectVal1.Text = "Установить";
            this.btnSelectVal1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(6, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 3;
            this.label5.Text = "Величина 1";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.Location = new System.Drawing.Point(6, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 17);
            this.label7.TabIndex = 7;
            this.label7.Text = "Ед. изм.";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CBVal1
            // 
            this.CBVal1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CBVal1.FormattingEnabled = true;
            this.CBVal1.Items.AddRange(new object[] {
            "Уровень продукта",
            "Дальность продукта",
            "Температура",
            "Амплитуда",
            "Тарирование"});
            this.CBVal1.Location = new System.Drawing.Point(142, 15);
            this.CBVal1.Name = "CBVal1";
            this.CBVal1.Size = new System.Drawing.Size(173, 21);
            this.CBVal1.TabIndex = 9;
            this.CBVal1.Text = "Уровень жидкости";
            this.CBVal1.SelectedIndexChanged += new System.EventHandler(this.CBVal1_SelectedIndexChanged);
            // 
            // groupBoxSV
            // 
            this.groupBoxSV.Controls.Add(this.cbSVedizm);
            this.groupBoxSV.Controls.Add(this.groupBoxRangeSV);
            this.groupBoxSV.Controls.Add(this.labelAlarm2);
            this.groupBoxSV.Controls.Add(this.cbAlarmCode2);
            this.groupBoxSV.Controls.Add(this.tbDumping2);
            this.groupBoxSV.Controls.Add(this.label13);
            this.groupBoxSV.Controls.Add(this.label14);
            this.groupBoxSV.Controls.Add(this.btnSelectVal2);
            this.groupBoxSV.Controls.Add(this.label15);
            this.groupBoxSV.Controls.Add(this.label16);
            this.groupBoxSV.Controls.Add(this.CBVal2);
            this.groupBoxSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxSV.Location = new System.Drawing.Point(1014, 3);
            this.groupBoxSV.Name = "groupBoxSV";
            this.groupBoxSV.Size = new System.Drawing.Size(331, 182);
            this.groupBoxSV.TabIndex = 2;
            this.groupBoxSV.TabStop = false;
            this.groupBoxSV.Text = "Переменная 2 (Secondary Variable)";
            // 
            // cbSVedizm
            // 
            this.cbSVedizm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbSVedizm.FormattingEnabled = true;
            this.cbSVedizm.Location = new System.Drawing.Point(142, 41);
            this.cbSVedizm.Name = "cbSVedizm";
            this.cbSVedizm.Size = new System.Drawing.Size(90, 21);
            this.cbSVedizm.TabIndex = 25;
            this.cbSVedizm.SelectedIndexChanged += new System.EventHandler(this.cbSVedizm_SelectedIndexChanged);
            // 
            // groupBoxRangeSV
            // 
            this.groupBoxRangeSV.Controls.Add(this.tbMin2);
            this.groupBoxRangeSV.Controls.Add(this.labelMin2);
            this.groupBoxRangeSV.Controls.Add(this.tbMax2);
            this.groupBoxRangeSV.Controls.Add(this.labelMax2);
            this.groupBoxRangeSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxRangeSV.Location = new System.Drawing.Point(6, 121);
            this.groupBoxRangeSV.Name = "groupBoxRangeSV";
            this.groupBoxRangeSV.Size = new System.Drawing.Size(319, 50);
            this.groupBoxRangeSV.TabIndex = 24;
            this.groupBoxRangeSV.TabStop = false;
            this.groupBoxRangeSV.Text = "Диапазон измерения";
            // 
            // tbMin2
            // 
            this.tbMin2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbMin2.Location = new System.Drawing.Point(85, 19);
            this.tbMin2.Name = "tbMin2";
            this.tbMin2.Size = new System.Drawing.Size(70, 20);
            this.tbMin2.TabIndex = 21;
            this.tbMin2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbMin2.TextChanged += new System.EventHandler(this.tbMin2_TextChanged);
            // 
            // labelMin2
            // 
            this.labelMin2.AutoSize = true;
            this.labelMin2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelMin2.Location = new System.Drawing.Point(7, 22);
            this.labelMin2.Name = "labelMin2";
            this.labelMin2.Size = new System.Drawing.Size(58, 13);
            this.labelMin2.TabIndex = 9;
            this.labelMin2.Text = "Минимум:";
            this.labelMin2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMax2
            // 
            this.tbMax2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbMax2.Location = new System.Drawing.Point(239, 19);
            this.tbMax2.Name = "tbMax2";
            this.tbMax2.Size = new System.Drawing.Size(70, 20);
            this.tbMax2.TabIndex = 22;
            this.tbMax2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbMax2.TextChanged += new System.EventHandler(this.tbMax2_TextChanged);
            // 
            // labelMax2
            // 
            this.labelMax2.AutoSize = true;
            this.labelMax2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelMax2.Location = new System.Drawing.Point(165, 22);
            this.labelMax2.Name = "labelMax2";
            this.labelMax2.Size = new System.Drawing.Size(64, 13);
            this.labelMax2.TabIndex = 11;
            this.labelMax2.Text = "Максимум:";
            this.labelMax2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAlarm2
            // 
            this.labelAlarm2.AutoSize = true;
            this.labelAlarm2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelAlarm2.Location = new System.Drawing.Point(6, 97);
            this.labelAlarm2.Name = "labelAlarm2";
            this.labelAlarm2.Size = new System.Drawing.Size(65, 13);
            this.labelAlarm2.TabIndex = 23;
            this.labelAlarm2.Text = "Ток аварии";
            // 
            // cbAlarmCode2
            // 
            this.cbAlarmCode2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbAlarmCode2.FormattingEnabled = true;
            this.cbAlarmCode2.Items.AddRange(new object[] {
            "Высокий (21 мА)",
            "Низкий (3.8 мА)",
            "Удерживать последний"});
            this.cbAlarmCode2.Location = new System.Drawing.Point(142, 94);
            this.cbAlarmCode2.Name = "cbAlarmCode2";
            this.cbAlarmCode2.Size = new System.Drawing.Size(173, 21);
            this.cbAlarmCode2.TabIndex = 20;
            this.cbAlarmCode2.SelectedIndexChanged += new System.EventHandler(this.cbAlarmCode2_SelectedIndexChanged);
            // 
            // tbDumping2
            // 
            this.tbDumping2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbDumping2.Location = new System.Drawing.Point(142, 68);
            this.tbDumping2.Name = "tbDumping2";
            this.tbDumping2.Size = new System.Drawing.Size(90, 20);
            this.tbDumping2.TabIndex = 19;
            this.tbDumping2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbDumping2.TextChanged += new System.EventHandler(this.tbDumping2_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label13.Location = new System.Drawing.Point(237, 71);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(25, 13);
            this.label13.TabIndex = 20;
            this.label13.Text = "сек";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label14.Location = new System.Drawing.Point(6, 71);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(125, 13);
            this.label14.TabIndex = 19;
            this.label14.Text = "Время демпфирования";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSelectVal2
            // 
            this.btnSelectVal2.Enabled = false;
            this.btnSelectVal2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSelectVal2.Location = new System.Drawing.Point(240, 40);
            this.btnSelectVal2.Name = "btnSelectVal2";
            this.btnSelectVal2.Size = new System.Drawing.Size(75, 23);
            this.btnSelectVal2.TabIndex = 18;
            this.btnSelectVal2.Text = "Установить";
            this.btnSelectVal2.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label15.Location = new System.Drawing.Point(6, 14);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 20);
            this.label15.TabIndex = 3;
            this.label15.Text = "Величина 1";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label16.Location = new System.Drawing.Point(6, 42);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 17);
            this.label16.TabIndex = 7;
            this.label16.Text = "Ед. изм.";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CBVal2
            // 
            this.CBVal2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CBVal2.FormattingEnabled = true;
            this.CBVal2.Items.AddRange(new object[] {
            "Уровень продукта",
            "Дальность продукта",
            "Температура",
            "Амплитуда",
            "Тарирование"});
            this.CBVal2.Location = new System.Drawing.Point(142, 15);
            this.CBVal2.Name = "CBVal2";
            this.CBVal2.Size = new System.Drawing.Size(173, 21);
            this.CBVal2.TabIndex = 17;
            this.CBVal2.Text = "Уровень жидкости";
            this.CBVal2.SelectedIndexChanged += new System.EventHandler(this.CBVal2_SelectedIndexChanged);
            // 
            // groupBoxFilters
            // 
            this.groupBoxFilters.Controls.Add(this.groupBoxLPF);
            this.groupBoxFilters.Controls.Add(this.groupBox2);
            this.groupBoxFilters.Controls.Add(this.cbFilter09);
            this.groupBoxFilters.Controls.Add(this.cbFilter07);
            this.groupBoxFilters.Controls.Add(this.cbDetectorsFilter);
            this.groupBoxFilters.Controls.Add(this.label17);
            this.groupBoxFilters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxFilters.Location = new System.Drawing.Point(3, 191);
            this.groupBoxFilters.Name = "groupBoxFilters";
            this.groupBoxFilters.Size = new System.Drawing.Size(331, 260);
            this.groupBoxFilters.TabIndex = 5;
            this.groupBoxFilters.TabStop = false;
            this.groupBoxFilters.Text = "Фильтры";
            // 
            // groupBoxLPF
            // 
            this.groupBoxLPF.Controls.Add(this.cbLPF);
            this.groupBoxLPF.Controls.Add(this.labelLPFborder);
            this.groupBoxLPF.Controls.Add(this.tbLPFborder);
            this.groupBoxLPF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxLPF.Location = new System.Drawing.Point(12, 182);
            this.groupBoxLPF.Name = "groupBoxLPF";
            this.groupBoxLPF.Size = new System.Drawing.Size(313, 70);
            this.groupBoxLPF.TabIndex = 6;
            this.groupBoxLPF.TabStop = false;
            this.groupBoxLPF.Text = "Фильтр верхнего неизмеряемого уровня";
            // 
            // cbLPF
            // 
            this.cbLPF.AutoSize = true;
            this.cbLPF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbLPF.Location = new System.Drawing.Point(6, 20);
            this.cbLPF.Name = "cbLPF";
            this.cbLPF.Size = new System.Drawing.Size(83, 19);
            this.cbLPF.TabIndex = 0;
            this.cbLPF.Text = "Включить";
            this.cbLPF.UseVisualStyleBackColor = true;
            this.cbLPF.CheckedChanged += new System.EventHandler(this.cbLPF_CheckedChanged);
            // 
            // labelLPFborder
            // 
            this.labelLPFborder.AutoSize = true;
            this.labelLPFborder.Enabled = false;
            this.labelLPFborder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLPFborder.Location = new System.Drawing.Point(6, 42);
            this.labelLPFborder.Name = "labelLPFborder";
            this.labelLPFborder.Size = new System.Drawing.Size(136, 15);
            this.labelLPFborder.TabIndex = 3;
            this.labelLPFborder.Text = "Граница фильтра, мм";
            // 
            // tbLPFborder
            // 
            this.tbLPFborder.Enabled = false;
            this.tbLPFborder.Location = new System.Drawing.Point(207, 39);
            this.tbLPFborder.Name = "tbLPFborder";
            this.tbLPFborder.Size = new System.Drawing.Size(100, 21);
            this.tbLPFborder.TabIndex = 5;
            this.tbLPFborder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLPFborder.TextChanged += new System.EventHandler(this.tbLPFborder_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbTrackFiltr);
            this.groupBox2.Controls.Add(this.labelFtrackTim);
            this.groupBox2.Controls.Add(this.labelFtrackWin);
            this.groupBox2.Controls.Add(this.tbFtrackTim);
            this.groupBox2.Controls.Add(this.tbFtrackWin);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(6, 74);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(319, 102);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Фильтр слежения";
            // 
            // cbTrackFiltr
            // 
            this.cbTrackFiltr.AutoSize = true;
            this.cbTrackFiltr.Location = new System.Drawing.Point(12, 21);
            this.cbTrackFiltr.Name = "cbTrackFiltr";
            this.cbTrackFiltr.Size = new System.Drawing.Size(83, 19);
            this.cbTrackFiltr.TabIndex = 0;
            this.cbTrackFiltr.Text = "Включить";
            this.cbTrackFiltr.UseVisualStyleBackColor = true;
            this.cbTrackFiltr.CheckedChanged += new System.EventHandler(this.cbTrackFiltr_CheckedChanged);
            // 
            // labelFtrackTim
            // 
            this.labelFtrackTim.AutoSize = true;
            this.labelFtrackTim.Enabled = false;
            this.labelFtrackTim.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFtrackTim.Location = new System.Drawing.Point(10, 69);
            this.labelFtrackTim.Name = "labelFtrackTim";
            this.labelFtrackTim.Size = new System.Drawing.Size(126, 15);
            this.labelFtrackTim.TabIndex = 3;
            this.labelFtrackTim.Text = "Время фильтра, сек";
            // 
            // labelFtrackWin
            // 
            this.labelFtrackWin.AutoSize = true;
            this.labelFtrackWin.Enabled = false;
            this.labelFtrackWin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFtrackWin.Location = new System.Drawing.Point(10, 45);
            this.labelFtrackWin.Name = "labelFtrackWin";
            this.labelFtrackWin.Size = new System.Drawing.Size(116, 15);
            this.labelFtrackWin.TabIndex = 3;
            this.labelFtrackWin.Text = "Окно фильтра, мм";
            // 
            // tbFtrackTim
            // 
            this.tbFtrackTim.Enabled = false;
            this.tbFtrackTim.Location = new System.Drawing.Point(213, 66);
            this.tbFtrackTim.Name = "tbFtrackTim";
            this.tbFtrackTim.Size = new System.Drawing.Size(100, 21);
            this.tbFtrackTim.TabIndex = 5;
            this.tbFtrackTim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFtrackTim.TextChanged += new System.EventHandler(this.tbFtrackTim_TextChanged);
            // 
            // tbFtrackWin
            // 
            this.tbFtrackWin.Enabled = false;
            this.tbFtrackWin.Location = new System.Drawing.Point(213, 39);
            this.tbFtrackWin.Name = "tbFtrackWin";
            this.tbFtrackWin.Size = new System.Drawing.Size(100, 21);
            this.tbFtrackWin.TabIndex = 5;
            this.tbFtrackWin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFtrackWin.TextChanged += new System.EventHandler(this.tbFtrackWin_TextChanged);
            // 
            // cbFilter09
            // 
            this.cbFilter09.AutoSize = true;
            this.cbFilter09.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbFilter09.Location = new System.Drawing.Point(224, 50);
            this.cbFilter09.Name = "cbFilter09";
            this.cbFilter09.Size = new System.Drawing.Size(92, 19);
            this.cbFilter09.TabIndex = 4;
            this.cbFilter09.Text = "Фильтр 0,9";
            this.cbFilter09.UseVisualStyleBackColor = true;
            // 
            // cbFilter07
            // 
            this.cbFilter07.AutoSize = true;
            this.cbFilter07.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbFilter07.Location = new System.Drawing.Point(19, 50);
            this.cbFilter07.Name = "cbFilter07";
            this.cbFilter07.Size = new System.Drawing.Size(92, 19);
            this.cbFilter07.TabIndex = 4;
            this.cbFilter07.Text = "Фильтр 0,7";
            this.cbFilter07.UseVisualStyleBackColor = true;
            // 
            // cbDetectorsFilter
            // 
            this.cbDetectorsFilter.FormattingEnabled = true;
            this.cbDetectorsFilter.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cbDetectorsFilter.Location = new System.Drawing.Point(225, 20);
            this.cbDetectorsFilter.Name = "cbDetectorsFilter";
            this.cbDetectorsFilter.Size = new System.Drawing.Size(100, 23);
            this.cbDetectorsFilter.TabIndex = 3;
            this.cbDetectorsFilter.SelectedIndexChanged += new System.EventHandler(this.cbDetectorsFilter_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label17.Location = new System.Drawing.Point(16, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(118, 15);
            this.label17.TabIndex = 3;
            this.label17.Text = "Фильтр детектора";
            // 
            // groupBoxTime
            // 
            this.groupBoxTime.Controls.Add(this.labelComputerClock);
            this.groupBoxTime.Controls.Add(this.btnSynchro);
            this.groupBoxTime.Controls.Add(this.label22);
            this.groupBoxTime.Controls.Add(this.label19);
            this.groupBoxTime.Controls.Add(this.labelDeviceClock);
            this.groupBoxTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxTime.Location = new System.Drawing.Point(340, 191);
            this.groupBoxTime.Name = "groupBoxTime";
            this.groupBoxTime.Size = new System.Drawing.Size(331, 106);
            this.groupBoxTime.TabIndex = 4;
            this.groupBoxTime.TabStop = false;
            this.groupBoxTime.Text = "Время";
            // 
            // labelComputerClock
            // 
            this.labelComputerClock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelComputerClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelComputerClock.Location = new System.Drawing.Point(163, 47);
            this.labelComputerClock.Name = "labelComputerClock";
            this.labelComputerClock.Size = new System.Drawing.Size(152, 21);
            this.labelComputerClock.TabIndex = 6;
            this.labelComputerClock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSynchro
            // 
            this.btnSynchro.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSynchro.Location = new System.Drawing.Point(163, 74);
            this.btnSynchro.Name = "btnSynchro";
            this.btnSynchro.Size = new System.Drawing.Size(152, 23);
            this.btnSynchro.TabIndex = 3;
            this.btnSynchro.Text = "Синхронизировать";
            this.btnSynchro.UseVisualStyleBackColor = true;
            this.btnSynchro.Click += new System.EventHandler(this.btnSynchro_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label22.Location = new System.Drawing.Point(3, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(97, 15);
            this.label22.TabIndex = 1;
            this.label22.Text = "Время прибора";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label19.Location = new System.Drawing.Point(3, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(121, 15);
            this.label19.TabIndex = 1;
            this.label19.Text = "Время компьютера";
            // 
            // labelDeviceClock
            // 
            this.labelDeviceClock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDeviceClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelDeviceClock.Location = new System.Drawing.Point(163, 22);
            this.labelDeviceClock.Name = "labelDeviceClock";
            this.labelDeviceClock.Size = new System.Drawing.Size(152, 21);
            this.labelDeviceClock.TabIndex = 5;
            this.labelDeviceClock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnRead,
            this.tsBtnWrite,
            this.toolStripSeparator1,
            this.tSBtnGetTime});
            this.toolStrip1.Location = new System.Drawing.Point(3, 19);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1363, 31);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsBtnRead
            // 
            this.tsBtnRead.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnRead.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnRead.Image")));
            this.tsBtnRead.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRead.Name = "tsBtnRead";
            this.tsBtnRead.Size = new System.Drawing.Size(28, 28);
            this.tsBtnRead.Text = "Считать";
            this.tsBtnRead.Click += new System.EventHandler(this.tsBtnRead_Click);
            // 
            // tsBtnWrite
            // 
            this.tsBtnWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnWrite.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnWrite.Image")));
            this.tsBtnWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnWrite.Name = "tsBtnWrite";
            this.tsBtnWrite.Size = new System.Drawing.Size(28, 28);
            this.tsBtnWrite.Text = "Записать";
            this.tsBtnWrite.Click += new System.EventHandler(this.tsBtnWrite_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tSBtnGetTime
            // 
            this.tSBtnGetTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBtnGetTime.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnGetTime.Image")));
            this.tSBtnGetTime.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnGetTime.Name = "tSBtnGetTime";
            this.tSBtnGetTime.Size = new System.Drawing.Size(28, 28);
            this.tSBtnGetTime.Text = "Получить время прибора";
            this.tSBtnGetTime.Visible = false;
            this.tSBtnGetTime.Click += new System.EventHandler(this.tSBtnGetTime_Click);
            // 
            // RTCtimer
            // 
            this.RTCtimer.Interval = 1000;
            this.RTCtimer.Tick += new System.EventHandler(this.RTCtimer_Tick);
            // 
            // gbHysteresis
            // 
            this.gbHysteresis.Controls.Add(this.label9);
            this.gbHysteresis.Controls.Add(this.tbHysteresis);
            this.gbHysteresis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbHysteresis.Location = new System.Drawing.Point(677, 191);
            this.gbHysteresis.Name = "gbHysteresis";
            this.gbHysteresis.Size = new System.Drawing.Size(313, 65);
            this.gbHysteresis.TabIndex = 6;
            this.gbHysteresis.TabStop = false;
            this.gbHysteresis.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new System.Drawing.Point(6, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(185, 15);
            this.label9.TabIndex = 3;
            this.label9.Text = "Гистерезис ступенчатого тока";
            // 
            // tbHysteresis
            // 
            this.tbHysteresis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbHysteresis.Location = new System.Drawing.Point(207, 20);
            this.tbHysteresis.Name = "tbHysteresis";
            this.tbHysteresis.Size = new System.Drawing.Size(100, 21);
            this.tbHysteresis.TabIndex = 5;
            this.tbHysteresis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbHysteresis.TextChanged += new System.EventHandler(this.tbHysteresis_TextChanged);
            // 
            // ucSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "ucSettings";
            this.Size = new System.Drawing.Size(1369, 552);
            this.Load += new System.EventHandler(this.ucSettings_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.groupBoxMode.ResumeLayout(false);
            this.groupBoxMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMode)).EndInit();
            this.groupBoxPV.ResumeLayout(false);
            this.groupBoxPV.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBoxSV.ResumeLayout(false);
            this.groupBoxSV.PerformLayout();
            this.groupBoxRangeSV.ResumeLayout(false);
            this.groupBoxRangeSV.PerformLayout();
            this.groupBoxFilters.ResumeLayout(false);
            this.groupBoxFilters.PerformLayout();
            this.groupBoxLPF.ResumeLayout(false);
            this.groupBoxLPF.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxTime.ResumeLayout(false);
            this.groupBoxTime.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbHysteresis.ResumeLayout(false);
            this.gbHysteresis.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.TextBox tbBaseHeight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsBtnRead;
        private System.Windows.Forms.ToolStripButton tsBtnWrite;
        private System.Windows.Forms.TextBox tbWorkDistance;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBoxPV;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tbMin1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbMax1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbAlarmCode1;
        private System.Windows.Forms.TextBox tbDumping1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnSelectVal1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox CBVal1;
        private System.Windows.Forms.GroupBox groupBoxSV;
        private System.Windows.Forms.GroupBox groupBoxRangeSV;
        private System.Windows.Forms.TextBox tbMin2;
        private System.Windows.Forms.Label labelMin2;
        private System.Windows.Forms.TextBox tbMax2;
        private System.Windows.Forms.Label labelMax2;
        private System.Windows.Forms.Label labelAlarm2;
        private System.Windows.Forms.ComboBox cbAlarmCode2;
        private System.Windows.Forms.TextBox tbDumping2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnSelectVal2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox CBVal2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbTreshold2;
        private System.Windows.Forms.TextBox tbTreshold1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox groupBoxMode;
        private System.Windows.Forms.PictureBox pictureBoxMode;
        private System.Windows.Forms.RadioButton radioButtonMode2;
        private System.Windows.Forms.RadioButton radioButtonMode1;
        private System.Windows.Forms.RadioButton radioButtonMode0;
        private System.Windows.Forms.ComboBox cbDetectorsFilter;
        private System.Windows.Forms.TextBox tbBlank;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBoxTime;
        private System.Windows.Forms.Button btnSynchro;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Timer RTCtimer;
        private System.Windows.Forms.Label labelDeviceClock;
        private System.Windows.Forms.Label labelComputerClock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tSBtnGetTime;
        private System.Windows.Forms.GroupBox groupBoxFilters;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbTrackFiltr;
        private System.Windows.Forms.Label labelFtrackTim;
        private System.Windows.Forms.Label labelFtrackWin;
        private System.Windows.Forms.TextBox tbFtrackTim;
        private System.Windows.Forms.TextBox tbFtrackWin;
        private System.Windows.Forms.CheckBox cbFilter09;
        private System.Windows.Forms.CheckBox cbFilter07;
        private System.Windows.Forms.ComboBox cbPVedizm;
        private System.Windows.Forms.ComboBox cbSVedizm;
        private System.Windows.Forms.GroupBox groupBoxLPF;
        private System.Windows.Forms.CheckBox cbLPF;
        private System.Windows.Forms.Label labelLPFborder;
        private System.Windows.Forms.TextBox tbLPFborder;
        private System.Windows.Forms.GroupBox gbHysteresis;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbHysteresis;
    }
}
