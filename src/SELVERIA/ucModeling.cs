/*
 * A Windows Forms control that puts two device outputs, the first variable (PV) and the second
 * (SV), into a simulated value and takes them back out. The constructor builds the controls and
 * selects mode 0 in each combo, which fires the mode handlers to set the unit label, the allowed
 * range and a starting value from the device readings. EnablesAll and DisablesAll gate the two
 * groups by the device's capabilities. UpdateAll copies the device's modeling registers into
 * modeling1 and modeling2, and Check redraws the buttons from those flags. The Begin and Apply
 * buttons send a mode byte and a float through Modeling_1 or Modeling_2 to device program 15 or
 * 16.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SELVERIA
{
    public class ucModeling : UserControl
    {
        /// <summary>
        /// Owning form; every device access goes through main.device, which the mode handlers check
        /// for null because they already run inside the constructor.
        /// </summary>
        private MainForm main;

        private GroupBox gbModeling;

        private FlowLayoutPanel flowLayoutPanel1;
        private ToolStrip toolStrip1;

        private GroupBox gbSV;
        private GroupBox gbPV;

        private Label labelEdIzm1;
        private Button btnBeginModeling1;
        private Button btnApplyModeling1;
        private NumericUpDown nudVal1;
        private Label labelVal1;

        private ComboBox cbMode1;
        private Label label8;
        private ComboBox cbMode2;
        private Label label1;
        private Label labelVal2;
        private NumericUpDown nudVal2;
        private Button btnBeginModeling2;
        private Label labelEdIzm2;
        private Button btnApplyModeling2;
        /// <summary>
        /// Whether each output is in modeling; the Begin buttons toggle these flags and UpdateAll
        /// overwrites them from the device, and Check only reads them.
        /// </summary>
        private bool modeling1;
        private bool modeling2;
        private IContainer components;

        public ucModeling(MainForm mainf)
        {
            this.modeling1 = false;
            this.modeling2 = false;
            this.main = mainf;
            this.InitializeComponent();
            // Selecting index 0 raises the SelectedIndexChanged handlers, so the units and ranges
            // are set up before the control is shown.
            this.cbMode1.SelectedIndex = 0;
            this.cbMode2.SelectedIndex = 0;
        }

        /// <summary>
        /// The PV group is enabled only when the device reports isHasCurrent1, while SV is always
        /// enabled. On a relay device the SV combo offers only "Величина", so index 0 there means
        /// the value mode, which is why the SV buttons force mode 3.
        /// </summary>
        public void EnablesAll()
        {
            if (this.main.device.isHasCurrent1)
                this.gbPV.Enabled = true;
            else
                this.gbPV.Enabled = false;

            this.gbSV.Enabled = true;
            if (this.main.device.isHasRele)
            {
                this.gbSV.Text = "ВТОРАЯ переменная(SV)";
                this.cbMode2.Items.Clear();
                this.cbMode2.Items.Add("Величина");
            }
            else
            {
                this.gbSV.Text = "ВТОРАЯ переменная(SV)(Вторая токовая петля)";
                this.cbMode2.Items.Clear();
                this.cbMode2.Items.Add("Токовый выход");
                this.cbMode2.Items.Add("Проценты");
                this.cbMode2.Items.Add("Величина");
            }
            // Reselecting index 0 after rebuilding the items makes the SV handler set the unit and
            // range for the new list.
            this.cbMode2.SelectedIndex = 0;
        }

        public void DisablesAll()
        {
            this.gbPV.Enabled = false;
            this.gbSV.Enabled = false;
        }

        /// <summary>
        /// The PV flag is refreshed only when HardRev is 1; on other revisions the PV group is
        /// disabled and modeling1 keeps its previous value. Check runs last so the buttons match
        /// the flags.
        /// </summary>
        public void UpdateAll()
        {
            if (this.main.device.DeviceData.HardRev.value == 1)
            {
                if (this.main.device.DeviceData.modeling_mode_PV.value > 0)
                    this.modeling1 = true;
                else
                    this.modeling1 = false;
            }
            else
            {
                this.gbPV.Enabled = false;
            }
            if (this.main.device.DeviceData.modeling_mode_SV.value > 0)
                this.modeling2 = true;
            else
                this.modeling2 = false;
            this.Check();
        }

        /// <summary>
        /// While an output is modeling, its mode combo is locked so that Apply sends the same mode
        /// byte that Begin started. The value box and Apply are enabled only in that state.
        /// </summary>
        private void Check()
        {
            if (this.modeling1)
            {
                this.btnBeginModeling1.Text = "Завершить моделирование";
                this.btnApplyModeling1.Enabled = true;
                this.cbMode1.Enabled = false;
                this.nudVal1.Enabled = true;
                this.labelVal1.Enabled = true;
                this.labelEdIzm1.Enabled = true;
            }
            else
            {
                this.btnBeginModeling1.Text = "Начать моделирование";
                this.btnApplyModeling1.Enabled = false;
                this.cbMode1.Enabled = true;
                this.nudVal1.Enabled = false;
                this.labelVal1.Enabled = false;
                this.labelEdIzm1.Enabled = false;
            }
            if (this.modeling2)
            {
                this.btnBeginModeling2.Text = "Завершить моделирование";
                this.btnApplyModeling2.Enabled = true;
                this.cbMode2.Enabled = false;
                this.nudVal2.Enabled = true;
                this.labelVal2.Enabled = true;
                this.labelEdIzm2.Enabled = true;
            }
            else
            {
                this.btnBeginModeling2.Text = "Начать моделирование";
                this.btnApplyModeling2.Enabled = false;
                this.cbMode2.Enabled = true;
                this.nudVal2.Enabled = false;
                this.labelVal2.Enabled = false;
                this.labelEdIzm2.Enabled = false;
            }
        }

        /// <summary>
        /// The flag flips before anything is sent, so Check relabels the button to match the new
        /// state. Starting sends mode SelectedIndex+1, so 0 maps to 1 (current), 1 to 2 (percent)
        /// and 2 to 3 (value). Stopping sends mode 0 with value 0.
        /// </summary>
        private void btnBeginModeling1_Click(object sender, EventArgs e)
        {
            this.modeling1 = !this.modeling1;
            this.Check();
            float value;
            byte mode;
            if (this.modeling1)
            {
                value = (float) this.nudVal1.Value;
                mode = (byte) (this.cbMode1.SelectedIndex + 1);
            }
            else
            {
                value = 0.0f;
                mode = 0;
            }
            this.Modeling_1(mode, value);
        }

        /// <summary>
        /// Resends the current value without toggling; it is reachable only while modeling, since
        /// Check disables it otherwise.
        /// </summary>
        private void btnApplyModeling1_Click(object sender, EventArgs e)
        {
            float value = (float) this.nudVal1.Value;
            byte mode = (byte) (this.cbMode1.SelectedIndex + 1);
            this.Modeling_1(mode, value);
        }

        /// <summary>
        /// Minimum and Maximum are set before Value because NumericUpDown throws when Value is
        /// outside the range. Each catch falls back to the range's lower bound, for example when a
        /// reading above 20 mA is assigned in case 0.
        /// </summary>
        private void cbMode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.cbMode1.SelectedIndex)
            {
                case 0:
                    this.labelEdIzm1.Text = "мА";
                    this.nudVal1.Minimum = new Decimal(4);
                    this.nudVal1.Maximum = new Decimal(20);
                    try
                    {
                        if (this.main.device != null)
                        {
                            // A reading of 4 mA or less is replaced by 4, the range minimum,
                            // rather than being assigned and thrown on.
                            if (this.main.device.DeviceData.loop1_current.value > 4.0)
                                this.nudVal1.Value = (Decimal) this.main.device.DeviceData.loop1_current.value;
                            else
                                this.nudVal1.Value = new Decimal(4);
                            // When the device is null in this case, nudVal1 keeps its previous
                            // value, which is 4 from the designer on first use.
                            break;
                        }
                        break;
                    }
                    catch
                    {
                        this.nudVal1.Value = new Decimal(4);
                        break;
                    }
                case 1:
                    this.labelEdIzm1.Text = "%";
                    this.nudVal1.Minimum = Decimal.Zero;
                    this.nudVal1.Maximum = new Decimal(100);
                    try
                    {
                        if (this.main.device != null)
                        {
                            this.nudVal1.Value = (Decimal) this.main.device.DeviceData.loop1_percent.value;
                            break;
                        }
                        this.nudVal1.Value = Decimal.Zero;
                        break;
                    }
                    catch
                    {
                        this.nudVal1.Value = Decimal.Zero;
                        break;
                    }
                case 2:
                    this.labelEdIzm1.Text = "мм";
                    this.nudVal1.Minimum = Decimal.Zero;
                    this.nudVal1.Maximum = new Decimal(24000);
                    try
                    {
                        if (this.main.device != null)
                        {
                            this.nudVal1.Value = (Decimal) this.main.device.DeviceData.value1.value;
                            break;
                        }
                        this.nudVal1.Value = Decimal.Zero;
                        break;
                    }
                    catch
                    {
                        this.nudVal1.Value = Decimal.Zero;
                        break;
                    }
            }
        }

        /// <summary>
        /// Same toggle-then-send flow as the PV Begin button; on a relay device the mode is always
        /// 3, since the only item there is the value mode.
        /// </summary>
        private void btnBeginModeling2_Click(object sender, EventArgs e)
        {
            this.modeling2 = !this.modeling2;
            this.Check();
            float value;
            byte mode;
            if (this.modeling2)
            {
                value = (float) this.nudVal2.Value;
                if (this.main.device.isHasRele)
                    mode = 3;
                else
                    mode = (byte)(this.cbMode2.SelectedIndex + 1);
            }
            else
            {
                value = 0.0f;
                mode = 0;
            }
            this.Modeling_2(mode, value);
        }

        private void btnApplyModeling2_Click(object sender, EventArgs e)
        {
            float value = (float) this.nudVal2.Value;
            byte mode = (byte) (this.cbMode2.SelectedIndex + 1);
            if (this.main.device.isHasRele)
                mode = 3;
            this.Modeling_2(mode, value);
        }

        /// <summary>
        /// Packs five bytes: the mode, then the float's bytes in reverse BitConverter order, which
        /// on a little-endian host puts the most significant byte first. For example, 12.5f is
        /// 0x41480000, and GetBytes gives 00 00 48 41, so the payload with mode 1 is 01 41 48 00
        /// 00. It is sent as program 15.
        /// </summary>
        private void Modeling_1(byte mode, float val)
        {
            byte[] bytes = BitConverter.GetBytes(val);
            List<byte> list = new List<byte>();
            list.Add(mode);
            list.Add(bytes[3]);
            list.Add(bytes[2]);
            list.Add(bytes[1]);
            list.Add(bytes[0]);
            this.main.device.RunInternalProgrammNOBackground(15, list.ToArray());
        }

        /// <summary>
        /// Same five-byte layout as Modeling_1, but sent as program 16 for the second variable.
        /// </summary>
        private void Modeling_2(byte mode, float val)
        {
            byte[] bytes = BitConverter.GetBytes(val);
            List<byte> list = new List<byte>();
            list.Add(mode);
            list.Add(bytes[3]);
            list.Add(bytes[2]);
            list.Add(bytes[1]);
            list.Add(bytes[0]);
            this.main.device.RunInternalProgrammNOBackground(16, list.ToArray());
        }

        /// <summary>
        /// On a relay device only index 0 (value in mm) is handled, and any other index returns
        /// without changing the unit or range. Otherwise it mirrors the PV handler using the loop2
        /// readings and value2.
        /// </summary>
        private void cbMode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.main.device != null && this.main.device.isHasRele)
            {
                if (this.cbMode2.SelectedIndex != 0)
                    return;
                this.labelEdIzm2.Text = "мм";
                this.nudVal2.Minimum = Decimal.Zero;
                this.nudVal2.Maximum = new Decimal(24000);
                try
                {
                    if (this.main.device != null)
                    {
                        this.nudVal2.Value = (Decimal) this.main.device.DeviceData.value2.value;
                    }
                    else
                    {
                        this.nudVal2.Value = Decimal.Zero;
                    }
                }
                catch
                {
                    this.nudVal2.Value = Decimal.Zero;
                }
            }
            else
            {
                switch (this.cbMode2.SelectedIndex)
                {
                    case 0:
                        this.labelEdIzm2.Text = "мА";
                        this.nudVal2.Minimum = new Decimal(4);
                        this.nudVal2.Maximum = new Decimal(20);
                        try
                        {
                            if (this.main.device != null)
                            {
                                // Readings of 4 mA or less are clamped to 4 to stay inside the
                                // range just set.
                                if (this.main.device.DeviceData.loop2_current.value > 4.0)
                                    this.nudVal2.Value = (Decimal) this.main.device.DeviceData.loop2_current.value;
                                else
                                    this.nudVal2.Value = new Decimal(4);
                                break;
                            }
                            break;
                        }
                        catch
                        {
                            this.nudVal2.Value = new Decimal(4);
                            break;
                        }
                    case 1:
                        this.labelEdIzm2.Text = "%";
                        this.nudVal2.Minimum = Decimal.Zero;
                        this.nudVal2.Maximum = new Decimal(100);
                        try
                        {
                            if (this.main.device != null)
                            {
                                this.nudVal2.Value = (Decimal) this.main.device.DeviceData.loop2_percent.value;
                                break;
                            }
                            this.nudVal2.Value = Decimal.Zero;
                            break;
                        }
                        catch
                        {
                            this.nudVal2.Value = Decimal.Zero;
                            break;
                        }
                    case 2:
                        this.labelEdIzm2.Text = "мм";
                        this.nudVal2.Minimum = Decimal.Zero;
                        this.nudVal2.Maximum = new Decimal(24000);
                        try
                        {
                            if (this.main.device != null)
                            {
                                this.nudVal2.Value = (Decimal) this.main.device.DeviceData.value2.value;
                                break;
                            }
                            this.nudVal2.Value = Decimal.Zero;
                            break;
                        }
                        catch
                        {
                            this.nudVal2.Value = Decimal.Zero;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base control
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two identical groups, PV on the left and SV on the right. The starting 4–20 range
        /// and "мА" labels match mode index 0, and both Apply buttons start disabled, matching
        /// Check's not-modeling state.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbModeling = new GroupBox();
            this.toolStrip1 = new ToolStrip();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.gbSV = new GroupBox();
            this.gbPV = new GroupBox();
            this.labelEdIzm1 = new Label();
            this.btnBeginModeling1 = new Button();
            this.btnApplyModeling1 = new Button();
            this.nudVal1 = new NumericUpDown();
            this.labelVal1 = new Label();
            this.label8 = new Label();
            this.cbMode1 = new ComboBox();
            this.cbMode2 = new ComboBox();
            this.label1 = new Label();
            this.labelVal2 = new Label();
            this.nudVal2 = new NumericUpDown();
            this.btnBeginModeling2 = new Button();
            this.labelEdIzm2 = new Label();
            this.btnApplyModeling2 = new Button();
            this.gbModeling.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbSV.SuspendLayout();
            this.gbPV.SuspendLayout();
            this.nudVal1.BeginInit();
            this.nudVal2.BeginInit();
            this.SuspendLayout();
            this.gbModeling.Controls.Add(this.flowLayoutPanel1);
            this.gbModeling.Controls.Add(this.toolStrip1);
            this.gbModeling.Dock = DockStyle.Fill;
            this.gbModeling.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, (byte) 204);
            this.gbModeling.Location = new Point(0, 0);
            this.gbModeling.Name = "gbModeling";
            this.gbModeling.Size = new Size(864, 542);
            this.gbModeling.TabIndex = 0;
            this.gbModeling.TabStop = false;
            this.gbModeling.Text = "Моделирование выходного сигнала";
            this.toolStrip1.Location = new Point(3, 19);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(858, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.flowLayoutPanel1.Controls.Add(this.gbPV);
            this.flowLayoutPanel1.Controls.Add(this.gbSV);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(3, 44);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(858, 495);
            this.flowLayoutPanel1.TabIndex = 1;
            this.gbSV.Controls.Add(this.cbMode2);
            this.gbSV.Controls.Add(this.label1);
            this.gbSV.Controls.Add(this.labelVal2);
            this.gbSV.Controls.Add(this.nudVal2);
            this.gbSV.Controls.Add(this.btnBeginModeling2);
            this.gbSV.Controls.Add(this.labelEdIzm2);
            this.gbSV.Controls.Add(this.btnApplyModeling2);
            this.gbSV.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 204);
            this.gbSV.Location = new Point(417, 3);
            this.gbSV.Name = "gbSV";
            this.gbSV.Size = new Size(408, 171);
            this.gbSV.TabIndex = 0;
            this.gbSV.TabStop = false;
            this.gbSV.Text = "ВТОРАЯ переменная (SV) (Вторая токовая петля)";
            this.gbPV.Controls.Add(this.cbMode1);
            this.gbPV.Controls.Add(this.label8);
            this.gbPV.Controls.Add(this.labelVal1);
            this.gbPV.Controls.Add(this.nudVal1);
            this.gbPV.Controls.Add(this.btnBeginModeling1);
            this.gbPV.Controls.Add(this.labelEdIzm1);
            this.gbPV.Controls.Add(this.btnApplyModeling1);
            this.gbPV.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 204);
            this.gbPV.Location = new Point(3, 3);
            this.gbPV.Name = "gbPV";
            this.gbPV.Size = new Size(408, 171);
            this.gbPV.TabIndex = 0;
            this.gbPV.TabStop = false;
            this.gbPV.Text = "ПЕРВАЯ переменная (PV) (Первая токовая петля)";
            this.labelEdIzm1.AutoSize = true;
            this.labelEdIzm1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 204);
            this.labelEdIzm1.Location = new Point(361, 101);
            this.labelEdIzm1.Name = "labelEdIzm1";
            this.labelEdIzm1.Size = new Size(24, 13);
            this.labelEdIzm1.TabIndex = 6;
            this.labelEdIzm1.Text = "мА";
            this.btnBeginModeling1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
            this.btnBeginModeling1.Location = new Point(155, 61);
            this.btnBeginModeling1.Name = "btnBeginModeling1";
            this.btnBeginModeling1.Size = new Size(198, 23);
            this.btnBeginModeling1.TabIndex = 4;
            this.btnBeginModeling1.Text = "Начать моделирование";
            this.btnBeginModeling1.UseVisualStyleBackColor = true;
            this.btnBeginModeling1.Click += new EventHandler(this.btnBeginModeling1_Click);
            this.btnApplyModeling1.Enabled = false;
            this.btnApplyModeling1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
            this.btnApplyModeling1.Location = new Point(155, 128);
            this.btnApplyModeling1.Name = "btnApplyModeling1";
            this.btnApplyModeling1.Size = new Size(198, 23);
            this.btnApplyModeling1.TabIndex = 5;
            this.btnApplyModeling1.Text = "Принять значение моделирования";
            this.btnApplyModeling1.UseVisualStyleBackColor = true;
            this.btnApplyModeling1.Click += new EventHandler(this.btnApplyModeling1_Click);
            this.nudVal1.DecimalPlaces = 2;
            this.nudVal1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
            this.nudVal1.Location = new Point(155, 96);
            this.nudVal1.Maximum = new Decimal(new int[4]
            {
                20,
                0,
                0,
                0
            });
            this.nudVal1.Minimum = new Decimal(new int[4]
            {
                4,
                0,
                0,
                0
            });
            this.nudVal1.Name = "nudVal1";
            this.nudVal1.Size = new Size(198, 20);
            this.nudVal1.TabIndex = 3;
            this.nudVal1.TextAlign = HorizontalAlignment.Center;
            this.nudVal1.Value = new Decimal(new int[4]
            {
                4,
                0,
                0,
                0
            });
            this.labelVal1.AutoSize = true;
            this.labelVal1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
            this.labelVal1.Location = new Point(10, 98);
            this.labelVal1.Name = "labelVal1";
            this.labelVal1.Size = new Size(138, 13);
            this.labelVal1.TabIndex = 7;
            this.labelVal1.Text = "Значение моделирования";
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
            this.label8.Location = new Point(10, 31);
            this.label8.Name = "label8";
            this.label8.Size = new Size(123, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Измеряемое значение";
            this.cbMode1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
            this.cbMode1.FormattingEnabled = true;
            this.cbMode1.Items.AddRange(new object[3]
            {
                "Токовый выход",
                "Проценты",
                "Величина"
            });
            this.cbMode1.Location = new Point(155, 28);
            this.cbMode1.Name = "cbMode1";
            this.cbMode1.Size = new Size(198, 21);
            this.cbMode1.TabIndex = 9;
            this.cbMode1.SelectedIndexChanged += new EventHandler(this.cbMode1_SelectedIndexChanged);
            this.cbMode2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
            this.cbMode2.FormattingEnabled = true;
            this.cbMode2.Items.AddRange(new object[3]
            {
                "Токовый выход",
                "Проценты",
                "Величина"
            });
            this.cbMode2.Location = new Point(155, 28);
            this.cbMode2.Name = "cbMode2";
            this.cbMode2.Size = new Size(198, 21);
            this.cbMode2.TabIndex = 16;
            this.cbMode2.SelectedIndexChanged += new EventHandler(this.cbMode2_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
            this.label1.Location = new Point(10, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(123, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Измеряемое значение";
            this.labelVal2.AutoSize = true;
            this.labelVal2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
            this.labelVal2.Location = new Point(10, 98);
            this.labelVal2.Name = "labelVal2";
            this.labelVal2.Size = new Size(138, 13);
            this.labelVal2.TabIndex = 14;
            this.labelVal2.Text = "Значение моделирования";
            this.nudVal2.DecimalPlaces = 2;
            this.nudVal2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
            this.nudVal2.Location = new Point(155, 96);
            this.nudVal2.Maximum = new Decimal(new int[4]
            {
                20,
                0,
                0,
                0
            });
            this.nudVal2.Minimum = new Decimal(new int[4]
            {
                4,
                0,
                0,
                0
            });
            this.nudVal2.Name = "nudVal2";
            this.nudVal2.Size = new Size(198, 20);
            this.nudVal2.TabIndex = 10;
            this.nudVal2.TextAlign = HorizontalAlignment.Center;
            this.nudVal2.Value = new Decimal(new int[4]
            {
                4,
                0,
                0,
                0
            });
            this.btnBeginModeling2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
            this.btnBeginModeling2.Location = new Point(155, 61);
            this.btnBeginModeling2.Name = "btnBeginModeling2";
            this.btnBeginModeling2.Size = new Size(198, 23);
            this.btnBeginModeling2.TabIndex = 11;
            this.btnBeginModeling2.Text = "Начать моделирование";
            this.btnBeginModeling2.UseVisualStyleBackColor = true;
            this.btnBeginModeling2.Click += new EventHandler(this.btnBeginModeling2_Click);
            this.labelEdIzm2.AutoSize = true;
            this.labelEdIzm2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 204);
            this.labelEdIzm2.Location = new Point(361, 101);
            this.labelEdIzm2.Name = "labelEdIzm2";
            this.labelEdIzm2.Size = new Size(24, 13);
            this.labelEdIzm2.TabIndex = 13;
            this.labelEdIzm2.Text = "мА";
            this.btnApplyModeling2.Enabled = false;
            this.btnApplyModeling2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
            this.btnApplyModeling2.Location = new Point(155, 128);
            this.btnApplyModeling2.Name = "btnApplyModeling2";
            this.btnApplyModeling2.Size = new Size(198, 23);
            this.btnApplyModeling2.TabIndex = 12;
            this.btnApplyModeling2.Text = "Принять значение моделирования";
            this.btnApplyModeling2.UseVisualStyleBackColor = true;
            this.btnApplyModeling2.Click += new EventHandler(this.btnApplyModeling2_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gbModeling);
            this.Name = "ucModeling";
            this.Size = new Size(864, 542);
            this.gbModeling.ResumeLayout(false);
            this.gbModeling.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.gbSV.ResumeLayout(false);
            this.gbSV.PerformLayout();
            this.gbPV.ResumeLayout(false);
            this.gbPV.PerformLayout();
            this.nudVal1.EndInit();
            this.nudVal2.EndInit();
            this.ResumeLayout(false);
        }
    }
}
