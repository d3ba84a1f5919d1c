namespace SELVERIA
{
    partial class ucExtSettings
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucExtSettings));
            this.gbExtSettings = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.tbMinPeriod = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbKpofa = new System.Windows.Forms.TextBox();
            this.comboBoxWinType = new System.Windows.Forms.ComboBox();
            this.tbPorogVpulse = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBoxAKMK = new System.Windows.Forms.GroupBox();
            this.tbKfMK2 = new System.Windows.Forms.TextBox();
            this.tbKfMK = new System.Windows.Forms.TextBox();
            this.tbKfAK = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBoxDACLoop1 = new System.Windows.Forms.GroupBox();
            this.btnCalibrCurr1 = new System.Windows.Forms.Button();
            this.btnSetCurrent1 = new System.Windows.Forms.Button();
            this.tbSetCurrent1 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbDAC1_4mA = new System.Windows.Forms.TextBox();
            this.tbDAC1_20mA = new System.Windows.Forms.TextBox();
            this.groupBoxDACLoop2 = new System.Windows.Forms.GroupBox();
            this.btnCalibrCurr2 = new System.Windows.Forms.Button();
            this.btnSetCurrent2 = new System.Windows.Forms.Button();
            this.tbSetCurrent2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbDAC2_4mA = new System.Windows.Forms.TextBox();
            this.tbDAC2_20mA = new System.Windows.Forms.TextBox();
            this.gbFlags = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.btnFlags = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.tbFlags = new System.Windows.Forms.TextBox();
            this.groupBoxAmplifier = new System.Windows.Forms.GroupBox();
            this.cbInhibitor = new System.Windows.Forms.CheckBox();
            this.tbAmplK = new System.Windows.Forms.TextBox();
            this.tbAmplZone2 = new System.Windows.Forms.TextBox();
            this.tbAmplZone1 = new System.Windows.Forms.TextBox();
            this.labelAmplK = new System.Windows.Forms.Label();
            this.labelAmpl2 = new System.Windows.Forms.Label();
            this.labelAmpl1 = new System.Windows.Forms.Label();
            this.cbAmplEnable = new System.Windows.Forms.CheckBox();
            this.panelPiecewise = new System.Windows.Forms.Panel();
            this.gbPiecewiseTable = new System.Windows.Forms.GroupBox();
            this.dgvPiecewise = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbPiecewiseButtos = new System.Windows.Forms.GroupBox();
            this.btnReadPiecewise = new System.Windows.Forms.Button();
            this.btnWritePiecewise = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnRead = new System.Windows.Forms.ToolStripButton();
            this.tsBtnWrite = new System.Windows.Forms.ToolStripButton();
            this.gbExtSettings.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.groupBoxAKMK.SuspendLayout();
            this.groupBoxDACLoop1.SuspendLayout();
            this.groupBoxDACLoop2.SuspendLayout();
            this.gbFlags.SuspendLayout();
            this.groupBoxAmplifier.SuspendLayout();
            this.panelPiecewise.SuspendLayout();
            this.gbPiecewiseTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPiecewise)).BeginInit();
            this.gbPiecewiseButtos.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbExtSettings
            // 
            this.gbExtSettings.Controls.Add(this.flowLayoutPanel1);
            this.gbExtSettings.Controls.Add(this.toolStrip1);
            this.gbExtSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbExtSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbExtSettings.Location = new System.Drawing.Point(0, 0);
            this.gbExtSettings.Name = "gbExtSettings";
            this.gbExtSettings.Size = new System.Drawing.Size(1047, 596);
            this.gbExtSettings.TabIndex = 0;
            this.gbExtSettings.TabStop = false;
            this.gbExtSettings.Text = "Расширенные настройки";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.groupBoxSettings);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxAKMK);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxDACLoop1);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxDACLoop2);
            this.flowLayoutPanel1.Controls.Add(this.gbFlags);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxAmplifier);
            this.flowLayoutPanel1.Controls.Add(this.panelPiecewise);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 50);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1041, 543);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.DoubleClick += new System.EventHandler(this.flowLayoutPanel1_DoubleClick);
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.tbMinPeriod);
            this.groupBoxSettings.Controls.Add(this.label12);
            this.groupBoxSettings.Controls.Add(this.label14);
            this.groupBoxSettings.Controls.Add(this.label3);
            this.groupBoxSettings.Controls.Add(this.tbKpofa);
            this.groupBoxSettings.Controls.Add(this.comboBoxWinType);
            this.groupBoxSettings.Controls.Add(this.tbPorogVpulse);
            this.groupBoxSettings.Controls.Add(this.label4);
            this.groupBoxSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxSettings.Location = new System.Drawing.Point(3, 3);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(318, 134);
            this.groupBoxSettings.TabIndex = 0;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "Параметры";
            // 
            // tbMinPeriod
            // 
            this.tbMinPeriod.Location = new System.Drawing.Point(229, 70);
            this.tbMinPeriod.Name = "tbMinPeriod";
            this.tbMinPeriod.Size = new System.Drawing.Size(80, 20);
            this.tbMinPeriod.TabIndex = 6;
            this.tbMinPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMinPeriod.TextChanged += new System.EventHandler(this.tbMinPeriod_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(214, 13);
            this.label12.TabIndex = 5;
            this.label12.Text = "Минимальный период зондирования, мс";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 99);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(188, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "Коэф. вероятности ложной тревоги";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(149, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Порог 5v для зондирования";
            // 
            // tbKpofa
            // 
            this.tbKpofa.Location = new System.Drawing.Point(209, 96);
            this.tbKpofa.Name = "tbKpofa";
            this.tbKpofa.Size = new System.Drawing.Size(100, 20);
            this.tbKpofa.TabIndex = 3;
            this.tbKpofa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbKpofa.TextChanged += new System.EventHandler(this.tbKpofa_TextChanged);
            // 
            // comboBoxWinType
            // 
            this.comboBoxWinType.FormattingEnabled = true;
            this.comboBoxWinType.Items.AddRange(new object[] {
            "Без наложения окна",
            "Окно Ханнинга",
            "Окно Хемминга",
            "Окно Бартлета",
            "Окно Блекмана-Харриса"});
            this.comboBoxWinType.Location = new System.Drawing.Point(209, 17);
            this.comboBoxWinType.Name = "comboBoxWinType";
            this.comboBoxWinType.Size = new System.Drawing.Size(100, 21);
            this.comboBoxWinType.TabIndex = 2;
            this.comboBoxWinType.SelectedIndexChanged += new System.EventHandler(this.comboBoxWinType_SelectedIndexChanged);
            // 
            // tbPorogVpulse
            // 
            this.tbPorogVpulse.Location = new System.Drawing.Point(209, 44);
            this.tbPorogVpulse.Name = "tbPorogVpulse";
            this.tbPorogVpulse.Size = new System.Drawing.Size(100, 20);
            this.tbPorogVpulse.TabIndex = 3;
            this.tbPorogVpulse.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPorogVpulse.TextChanged += new System.EventHandler(this.tbPorogVpulse_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Тип окна обработки сигнала";
            // 
            // groupBoxAKMK
            // 
            this.groupBoxAKMK.Controls.Add(this.tbKfMK2);
            this.groupBoxAKMK.Controls.Add(this.tbKfMK);
            this.groupBoxAKMK.Controls.Add(this.tbKfAK);
            this.groupBoxAKMK.Controls.Add(this.label9);
            this.groupBoxAKMK.Controls.Add(this.label8);
            this.groupBoxAKMK.Controls.Add(this.label7);
            this.groupBoxAKMK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxAKMK.Location = new System.Drawing.Point(327, 3);
            this.groupBoxAKMK.Name = "groupBoxAKMK";
            this.groupBoxAKMK.Size = new System.Drawing.Size(318, 134);
            this.groupBoxAKMK.TabIndex = 2;
            this.groupBoxAKMK.TabStop = false;
            this.groupBoxAKMK.Text = "Калибровочные коэффициенты";
            // 
            // tbKfMK2
            // 
            this.tbKfMK2.Location = new System.Drawing.Point(209, 19);
            this.tbKfMK2.Name = "tbKfMK2";
            this.tbKfMK2.Size = new System.Drawing.Size(100, 20);
            this.tbKfMK2.TabIndex = 6;
            this.tbKfMK2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbKfMK2.TextChanged += new System.EventHandler(this.tbKfMK2_TextChanged);
            // 
            // tbKfMK
            // 
            this.tbKfMK.Location = new System.Drawing.Point(209, 45);
            this.tbKfMK.Name = "tbKfMK";
            this.tbKfMK.Size = new System.Drawing.Size(100, 20);
            this.tbKfMK.TabIndex = 5;
            this.tbKfMK.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbKfMK.TextChanged += new System.EventHandler(this.tbKfMK_TextChanged);
            // 
            // tbKfAK
            // 
            this.tbKfAK.Location = new System.Drawing.Point(209, 71);
            this.tbKfAK.Name = "tbKfAK";
            this.tbKfAK.Size = new System.Drawing.Size(100, 20);
            this.tbKfAK.TabIndex = 4;
            this.tbKfAK.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbKfAK.TextChanged += new System.EventHandler(this.tbKfAK_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(102, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Коэффициент MK2";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Коэффициент MK";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Коэффициент AK";
            // 
            // groupBoxDACLoop1
            // 
            this.groupBoxDACLoop1.Controls.Add(this.btnCalibrCurr1);
            this.groupBoxDACLoop1.Controls.Add(this.btnSetCurrent1);
            this.groupBoxDACLoop1.Controls.Add(this.tbSetCurrent1);
            this.groupBoxDACLoop1.Controls.Add(this.label16);
            this.groupBoxDACLoop1.Controls.Add(this.label10);
            this.groupBoxDACLoop1.Controls.Add(this.label11);
            this.groupBoxDACLoop1.Controls.Add(this.tbDAC1_4mA);
            this.groupBoxDACLoop1.Controls.Add(this.tbDAC1_20mA);
            this.groupBoxDACLoop1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxDACLoop1.Location = new System.Drawing.Point(651, 3);
            this.groupBoxDACLoop1.Name = "groupBoxDACLoop1";
            this.groupBoxDACLoop1.Size = new System.Drawing.Size(318, 134);
            this.groupBoxDACLoop1.TabIndex = 3;
            this.groupBoxDACLoop1.TabStop = false;
            this.groupBoxDACLoop1.Text = "Калибровка ПЕРВОГО токового выхода";
            // 
            // btnCalibrCurr1
            // 
            this.btnCalibrCurr1.Location = new System.Drawing.Point(206, 21);
            this.btnCalibrCurr1.Name = "btnCalibrCurr1";
            this.btnCalibrCurr1.Size = new System.Drawing.Size(100, 23);
            this.btnCalibrCurr1.TabIndex = 12;
            this.btnCalibrCurr1.Text = "Калибровка";
            this.btnCalibrCurr1.UseVisualStyleBackColor = true;
            this.btnCalibrCurr1.Click += new System.EventHandler(this.btnCalibrCurr1_Click);
            // 
            // btnSetCurrent1
            // 
            this.btnSetCurrent1.Location = new System.Drawing.Point(206, 102);
            this.btnSetCurrent1.Name = "btnSetCurrent1";
            this.btnSetCurrent1.Size = new System.Drawing.Size(100, 23);
            this.btnSetCurrent1.TabIndex = 11;
            this.btnSetCurrent1.Text = "Поверка";
            this.btnSetCurrent1.UseVisualStyleBackColor = true;
            this.btnSetCurrent1.Click += new System.EventHandler(this.btnSetCurrent1_Click);
            // 
            // tbSetCurrent1
            // 
            this.tbSetCurrent1.Location = new System.Drawing.Point(124, 104);
            this.tbSetCurrent1.Name = "tbSetCurrent1";
            this.tbSetCurrent1.Size = new System.Drawing.Size(75, 20);
            this.tbSetCurrent1.TabIndex = 10;
            this.tbSetCurrent1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 107);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(87, 13);
            this.label16.TabIndex = 9;
            this.label16.Text = "Установить ток";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 79);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(106, 13);
            this.label10.TabIndex = 8;
            this.label10.Text = "Код ЦАП для 20 мА";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 53);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "Код ЦАП для 4 мА";
            // 
            // tbDAC1_4mA
            // 
            this.tbDAC1_4mA.Location = new System.Drawing.Point(206, 50);
            this.tbDAC1_4mA.Name = "tbDAC1_4mA";
            this.tbDAC1_4mA.Size = new System.Drawing.Size(100, 20);
            this.tbDAC1_4mA.TabIndex = 7;
            this.tbDAC1_4mA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDAC1_4mA.TextChanged += new System.EventHandler(this.tbDAC1_4mA_TextChanged);
            // 
            // tbDAC1_20mA
            // 
            this.tbDAC1_20mA.Location = new System.Drawing.Point(206, 76);
            this.tbDAC1_20mA.Name = "tbDAC1_20mA";
            this.tbDAC1_20mA.Size = new System.Drawing.Size(100, 20);
            this.tbDAC1_20mA.TabIndex = 8;
            this.tbDAC1_20mA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDAC1_20mA.TextChanged += new System.EventHandler(this.tbDAC1_20mA_TextChanged);
            // 
            // groupBoxDACLoop2
            // 
            this.groupBoxDACLoop2.Controls.Add(this.btnCalibrCurr2);
            this.groupBoxDACLoop2.Controls.Add(this.btnSetCurrent2);
            this.groupBoxDACLoop2.Controls.Add(this.tbSetCurrent2);
            this.groupBoxDACLoop2.Controls.Add(this.label6);
            this.groupBoxDACLoop2.Controls.Add(this.label13);
            this.groupBoxDACLoop2.Controls.Add(this.label5);
            this.groupBoxDACLoop2.Controls.Add(this.tbDAC2_4mA);
            this.groupBoxDACLoop2.Controls.Add(this.tbDAC2_20mA);
            this.groupBoxDACLoop2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxDACLoop2.Location = new System.Drawing.Point(3, 143);
            this.groupBoxDACLoop2.Name = "groupBoxDACLoop2";
            this.groupBoxDACLoop2.Size = new System.Drawing.Size(318, 134);
            this.groupBoxDACLoop2.TabIndex = 4;
            this.groupBoxDACLoop2.TabStop = false;
            this.groupBoxDACLoop2.Text = "Калибровка ВТОРОГО токового выхода";
            // 
            // btnCalibrCurr2
            // 
            this.btnCalibrCurr2.Location = new System.Drawing.Point(206, 21);
            this.btnCalibrCurr2.Name = "btnCalibrCurr2";
            this.btnCalibrCurr2.Size = new System.Drawing.Size(100, 23);
            this.btnCalibrCurr2.TabIndex = 12;
            this.btnCalibrCurr2.Text = "Калибровка";
            this.btnCalibrCurr2.UseVisualStyleBackColor = true;
            this.btnCalibrCurr2.Click += new System.EventHandler(this.btnCalibrCurr2_Click);
            // 
            // btnSetCurrent2
            // 
            this.btnSetCurrent2.Location = new System.Drawing.Point(206, 104);
            this.btnSetCurrent2.Name = "btnSetCurrent2";
            this.btnSetCurrent2.Size = new System.Drawing.Size(100, 23);
            this.btnSetCurrent2.TabIndex = 11;
            this.btnSetCurrent2.Text = "Поверка";
            this.btnSetCurrent2.UseVisualStyleBackColor = true;
            this.btnSetCurrent2.Click += new System.EventHandler(this.btnSetCurrent2_Click);
            // 
            // tbSetCurrent2
            // 
            this.tbSetCurrent2.Location = new System.Drawing.Point(124, 104);
            this.tbSetCurrent2.Name = "tbSetCurrent2";
            this.tbSetCurrent2.Size = new System.Drawing.Size(75, 20);
            this.tbSetCurrent2.TabIndex = 10;
            this.tbSetCurrent2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Код ЦАП для 20 мА";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 107);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(87, 13);
            this.label13.TabIndex = 9;
            this.label13.Text = "Установить ток";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Код ЦАП для 4 мА";
            // 
            // tbDAC2_4mA
            // 
            this.tbDAC2_4mA.Location = new System.Drawing.Point(206, 50);
            this.tbDAC2_4mA.Name = "tbDAC2_4mA";
            this.tbDAC2_4mA.Size = new System.Drawing.Size(100, 20);
            this.tbDAC2_4mA.TabIndex = 9;
            this.tbDAC2_4mA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDAC2_4mA.TextChanged += new System.EventHandler(this.tbDAC2_4mA_TextChanged);
            // 
            // tbDAC2_20mA
            // 
            this.tbDAC2_20mA.Location = new System.Drawing.Point(206, 76);
            this.tbDAC2_20mA.Name = "tbDAC2_20mA";
            this.tbDAC2_20mA.Size = new System.Drawing.Size(100, 20);
            this.tbDAC2_20mA.TabIndex = 10;
            this.tbDAC2_20mA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDAC2_20mA.TextChanged += new System.EventHandler(this.tbDAC2_20mA_TextChanged);
            // 
            // gbFlags
            // 
            this.gbFlags.Controls.Add(this.checkBox1);
            this.gbFlags.Controls.Add(this.checkBox2);
            this.gbFlags.Controls.Add(this.btnFlags);
            this.gbFlags.Controls.Add(this.label23);
            this.gbFlags.Controls.Add(this.tbFlags);
            this.gbFlags.Location = new System.Drawing.Point(327, 143);
            this.gbFlags.Name = "gbFlags";
            this.gbFlags.Size = new System.Drawing.Size(318, 134);
            this.gbFlags.TabIndex = 5;
            this.gbFlags.TabStop = false;
            this.gbFlags.Text = "Дополнительно";
            this.gbFlags.Enter += new System.EventHandler(this.gbFlags_Enter);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 52);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(65, 17);
            this.checkBox1.TabIndex = 15;
            this.checkBox1.Text = "check 1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(12, 75);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(65, 17);
            this.checkBox2.TabIndex = 15;
            this.checkBox2.Text = "check 2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // btnFlags
            // 
            this.btnFlags.Location = new System.Drawing.Point(133, 104);
            this.btnFlags.Name = "btnFlags";
            this.btnFlags.Size = new System.Drawing.Size(179, 23);
            this.btnFlags.TabIndex = 14;
            this.btnFlags.Text = "Посмотреть-изменить флаги";
            this.btnFlags.UseVisualStyleBackColor = true;
            this.btnFlags.Click += new System.EventHandler(this.btnFlags_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(9, 22);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 13);
            this.label23.TabIndex = 13;
            this.label23.Text = "Флаги";
            // 
            // tbFlags
            // 
            this.tbFlags.Location = new System.Drawing.Point(209, 21);
            this.tbFlags.Name = "tbFlags";
            this.tbFlags.Size = new System.Drawing.Size(100, 20);
            this.tbFlags.TabIndex = 12;
            this.tbFlags.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFlags.TextChanged += new System.EventHandler(this.tbFlags_TextChanged);
            // 
            // groupBoxAmplifier
            // 
            this.groupBoxAmplifier.Controls.Add(this.cbInhibitor);
            this.groupBoxAmplifier.Controls.Add(this.tbAmplK);
            this.groupBoxAmplifier.Controls.Add(this.tbAmplZone2);
            this.groupBoxAmplifier.Controls.Add(this.tbAmplZone1);
            this.groupBoxAmplifier.Controls.Add(this.labelAmplK);
            this.groupBoxAmplifier.Controls.Add(this.labelAmpl2);
            this.groupBoxAmplifier.Controls.Add(this.labelAmpl1);
            this.groupBoxAmplifier.Controls.Add(this.cbAmplEnable);
            this.groupBoxAmplifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxAmplifier.Location = new System.Drawing.Point(651, 143);
            this.groupBoxAmplifier.Name = "groupBoxAmplifier";
            this.groupBoxAmplifier.Size = new System.Drawing.Size(321, 134);
            this.groupBoxAmplifier.TabIndex = 7;
            this.groupBoxAmplifier.TabStop = false;
            this.groupBoxAmplifier.Text = "Усиление";
            // 
            // cbInhibitor
            // 
            this.cbInhibitor.AutoSize = true;
            this.cbInhibitor.Enabled = false;
            this.cbInhibitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbInhibitor.Location = new System.Drawing.Point(209, 19);
            this.cbInhibitor.Name = "cbInhibitor";
            this.cbInhibitor.Size = new System.Drawing.Size(98, 19);
            this.cbInhibitor.TabIndex = 3;
            this.cbInhibitor.Text = "Подавление";
            this.cbInhibitor.UseVisualStyleBackColor = true;
            this.cbInhibitor.CheckedChanged += new System.EventHandler(this.cbInhibitor_CheckedChanged);
            // 
            // tbAmplK
            // 
            this.tbAmplK.Enabled = false;
            this.tbAmplK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbAmplK.Location = new System.Drawing.Point(206, 101);
            this.tbAmplK.Name = "tbAmplK";
            this.tbAmplK.Size = new System.Drawing.Size(100, 21);
            this.tbAmplK.TabIndex = 2;
            this.tbAmplK.TextChanged += new System.EventHandler(this.tbAmplK_TextChanged);
            // 
            // tbAmplZone2
            // 
            this.tbAmplZone2.Enabled = false;
            this.tbAmplZone2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbAmplZone2.Location = new System.Drawing.Point(206, 74);
            this.tbAmplZone2.Name = "tbAmplZone2";
            this.tbAmplZone2.Size = new System.Drawing.Size(100, 21);
            this.tbAmplZone2.TabIndex = 2;
            this.tbAmplZone2.TextChanged += new System.EventHandler(this.tbAmplZone2_TextChanged);
            // 
            // tbAmplZone1
            // 
            this.tbAmplZone1.Enabled = false;
            this.tbAmplZone1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbAmplZone1.Location = new System.Drawing.Point(206, 47);
            this.tbAmplZone1.Name = "tbAmplZone1";
            this.tbAmplZone1.Size = new System.Drawing.Size(100, 21);
            this.tbAmplZone1.TabIndex = 2;
            this.tbAmplZone1.TextChanged += new System.EventHandler(this.tbAmplZone1_TextChanged);
            // 
            // labelAmplK
            // 
            this.labelAmplK.AutoSize = true;
            this.labelAmplK.Enabled = false;
            this.labelAmplK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelAmplK.Location = new System.Drawing.Point(6, 105);
            this.labelAmplK.Name = "labelAmplK";
            this.labelAmplK.Size = new System.Drawing.Size(148, 15);
            this.labelAmplK.TabIndex = 1;
            this.labelAmplK.Text = "Коэффициент усиления";
            // 
            // labelAmpl2
            // 
            this.labelAmpl2.AutoSize = true;
            this.labelAmpl2.Enabled = false;
            this.labelAmpl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelAmpl2.Location = new System.Drawing.Point(6, 78);
            this.labelAmpl2.Name = "labelAmpl2";
            this.labelAmpl2.Size = new System.Drawing.Size(90, 15);
            this.labelAmpl2.TabIndex = 1;
            this.labelAmpl2.Text = "Граница 2, мм";
            // 
            // labelAmpl1
            // 
            this.labelAmpl1.AutoSize = true;
            this.labelAmpl1.Enabled = false;
            this.labelAmpl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelAmpl1.Location = new System.Drawing.Point(6, 50);
            this.labelAmpl1.Name = "labelAmpl1";
            this.labelAmpl1.Size = new System.Drawing.Size(90, 15);
            this.labelAmpl1.TabIndex = 1;
            this.labelAmpl1.Text = "Граница 1, мм";
            // 
            // cbAmplEnable
            // 
            this.cbAmplEnable.AutoSize = true;
            this.cbAmplEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbAmplEnable.Location = new System.Drawing.Point(9, 24);
            this.cbAmplEnable.Name = "cbAmplEnable";
            this.cbAmplEnable.Size = new System.Drawing.Size(83, 19);
            this.cbAmplEnable.TabIndex = 0;
            this.cbAmplEnable.Text = "Включить";
            this.cbAmplEnable.UseVisualStyleBackColor = true;
            this.cbAmplEnable.CheckedChanged += new System.EventHandler(this.cbAmplEnable_CheckedChanged);
            // 
            // panelPiecewise
            // 
            this.panelPiecewise.Controls.Add(this.gbPiecewiseTable);
            this.panelPiecewise.Controls.Add(this.gbPiecewiseButtos);
            this.panelPiecewise.Location = new System.Drawing.Point(3, 283);
            this.panelPiecewise.Name = "panelPiecewise";
            this.panelPiecewise.Size = new System.Drawing.Size(318, 259);
            this.panelPiecewise.TabIndex = 6;
            // 
            // gbPiecewiseTable
            // 
            this.gbPiecewiseTable.Controls.Add(this.dgvPiecewise);
            this.gbPiecewiseTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPiecewiseTable.Location = new System.Drawing.Point(0, 44);
            this.gbPiecewiseTable.Name = "gbPiecewiseTable";
            this.gbPiecewiseTable.Size = new System.Drawing.Size(318, 215);
            this.gbPiecewiseTable.TabIndex = 7;
            this.gbPiecewiseTable.TabStop = false;
            this.gbPiecewiseTable.Text = "Таблица кусочно-линейной аппроксимации";
            // 
            // dgvPiecewise
            // 
            this.dgvPiecewise.AllowUserToAddRows = false;
            this.dgvPiecewise.AllowUserToDeleteRows = false;
            this.dgvPiecewise.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPiecewise.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5});
            this.dgvPiecewise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPiecewise.Location = new System.Drawing.Point(3, 16);
            this.dgvPiecewise.Name = "dgvPiecewise";
            this.dgvPiecewise.RowHeadersVisible = false;
            this.dgvPiecewise.RowHeadersWidth = 51;
            this.dgvPiecewise.Size = new System.Drawing.Size(312, 196);
            this.dgvPiecewise.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Format = "N3";
            dataGridViewCellStyle1.NullValue = "--";
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn4.Frozen = true;
            this.dataGridViewTextBoxColumn4.HeaderText = "Дальность измеренная";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 150;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Format = "N3";
            dataGridViewCellStyle2.NullValue = "--";
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn5.Frozen = true;
            this.dataGridViewTextBoxColumn5.HeaderText = "Дальность реальная";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 150;
            // 
            // gbPiecewiseButtos
            // 
            this.gbPiecewiseButtos.Controls.Add(this.btnReadPiecewise);
            this.gbPiecewiseButtos.Controls.Add(this.btnWritePiecewise);
            this.gbPiecewiseButtos.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbPiecewiseButtos.Location = new System.Drawing.Point(0, 0);
            this.gbPiecewiseButtos.Name = "gbPiecewiseButtos";
            this.gbPiecewiseButtos.Size = new System.Drawing.Size(318, 44);
            this.gbPiecewiseButtos.TabIndex = 8;
            this.gbPiecewiseButtos.TabStop = false;
            // 
            // btnReadPiecewise
            // 
            this.btnReadPiecewise.Location = new System.Drawing.Point(10, 13);
            this.btnReadPiecewise.Name = "btnReadPiecewise";
            this.btnReadPiecewise.Size = new System.Drawing.Size(135, 23);
            this.btnReadPiecewise.TabIndex = 2;
            this.btnReadPiecewise.Text = "Считать";
            this.btnReadPiecewise.UseVisualStyleBackColor = true;
            this.btnReadPiecewise.Click += new System.EventHandler(this.btnReadPiecewise_Click);
            // 
            // btnWritePiecewise
            // 
            this.btnWritePiecewise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWritePiecewise.Enabled = false;
            this.btnWritePiecewise.Location = new System.Drawing.Point(167, 13);
            this.btnWritePiecewise.Name = "btnWritePiecewise";
            this.btnWritePiecewise.Size = new System.Drawing.Size(139, 23);
            this.btnWritePiecewise.TabIndex = 3;
            this.btnWritePiecewise.Text = "Записать";
            this.btnWritePiecewise.UseVisualStyleBackColor = true;
            this.btnWritePiecewise.Click += new System.EventHandler(this.btnWritePiecewise_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnRead,
            this.tsBtnWrite});
            this.toolStrip1.Location = new System.Drawing.Point(3, 19);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1041, 31);
            this.toolStrip1.TabIndex = 6;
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
            this.tsBtnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // tsBtnWrite
            // 
            this.tsBtnWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnWrite.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnWrite.Image")));
            this.tsBtnWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnWrite.Name = "tsBtnWrite";
            this.tsBtnWrite.Size = new System.Drawing.Size(28, 28);
            this.tsBtnWrite.Text = "Записать";
            this.tsBtnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // ucExtSettings
            // 
            this.Controls.Add(this.gbExtSettings);
            this.Name = "ucExtSettings";
            this.Size = new System.Drawing.Size(1047, 596);
            this.Load += new System.EventHandler(this.ucExtSettings_Load);
            this.gbExtSettings.ResumeLayout(false);
            this.gbExtSettings.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.groupBoxAKMK.ResumeLayout(false);
            this.groupBoxAKMK.PerformLayout();
            this.groupBoxDACLoop1.ResumeLayout(false);
            this.groupBoxDACLoop1.PerformLayout();
            this.groupBoxDACLoop2.ResumeLayout(false);
            this.groupBoxDACLoop2.PerformLayout();
            this.gbFlags.ResumeLayout(false);
            this.gbFlags.PerformLayout();
            this.groupBoxAmplifier.ResumeLayout(false);
            this.groupBoxAmplifier.PerformLayout();
            this.panelPiecewise.ResumeLayout(false);
            this.gbPiecewiseTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPiecewise)).EndInit();
            this.gbPiecewiseButtos.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbPort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxCOM;
        private System.Windows.Forms.ComboBox comboBoxSpeed;
        private System.Windows.Forms.GroupBox gbExtSettings;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.ComboBox comboBoxWinType;
        private System.Windows.Forms.TextBox tbPorogVpulse;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBoxDACLoop2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbDAC2_4mA;
        private System.Windows.Forms.TextBox tbDAC2_20mA;
        private System.Windows.Forms.GroupBox groupBoxAKMK;
        private System.Windows.Forms.TextBox tbKfMK2;
        private System.Windows.Forms.TextBox tbKfMK;
        private System.Windows.Forms.TextBox tbKfAK;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBoxDACLoop1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbDAC1_4mA;
        private System.Windows.Forms.TextBox tbDAC1_20mA;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsBtnRead;
        private System.Windows.Forms.ToolStripButton tsBtnWrite;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbMinPeriod;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox gbFlags;
        private System.Windows.Forms.Button btnSetCurrent1;
        private System.Windows.Forms.TextBox tbSetCurrent1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnSetCurrent2;
        private System.Windows.Forms.TextBox tbSetCurrent2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnCalibrCurr1;
        private System.Windows.Forms.Button btnCalibrCurr2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tbFlags;
        private System.Windows.Forms.Button btnFlags;
        private System.Windows.Forms.Panel panelPiecewise;
        private System.Windows.Forms.GroupBox gbPiecewiseTable;
        private System.Windows.Forms.DataGridView dgvPiecewise;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.GroupBox gbPiecewiseButtos;
        private System.Windows.Forms.Button btnReadPiecewise;
        private System.Windows.Forms.Button btnWritePiecewise;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBoxAmplifier;
        private System.Windows.Forms.TextBox tbAmplK;
        private System.Windows.Forms.TextBox tbAmplZone2;
        private System.Windows.Forms.TextBox tbAmplZone1;
        private System.Windows.Forms.Label labelAmplK;
        private System.Windows.Forms.Label labelAmpl2;
        private System.Windows.Forms.Label labelAmpl1;
        private System.Windows.Forms.CheckBox cbAmplEnable;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbKpofa;
        private System.Windows.Forms.CheckBox cbInhibitor;
    }
}
