/*
 * Binds the extended device settings held in main.device.DeviceData to the editing controls and
 * sends edits back through the device object. UpdateExtSettigs copies device values into the
 * fields, clears the orange change marks and unlocks the panels that the constructor locked with
 * disablesAll. btnWrite_Click parses the fields back into DeviceData, validates them and calls
 * WriteExtSettings only if every check passed. Each edit handler paints its control orange, so
 * unsent changes stay visible until the next UpdateExtSettigs. Two step-by-step calibration
 * routines drive the current outputs through modal dialogs, and a grid loads, validates and writes
 * the piecewise-linear table in main.device.PiecewiseData.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace SELVERIA
{
    public partial class ucExtSettings : UserControl
    {
        /// <summary>
        /// Owner form; every device access goes through main.device, so the device object and its
        /// DeviceData are shared with the rest of the program.
        /// </summary>
        MainForm main;

        public ucExtSettings(MainForm mainf)
        {
            main = mainf;
            InitializeComponent();

            // Runs after InitializeComponent because the panels exist only then; they stay locked
            // until UpdateExtSettigs has filled them with device values.
            disablesAll();
        }

        /// <summary>
        /// Unlocks the editable panels and the write button. groupBoxAmplifier and the read button
        /// tsBtnRead are not touched here or in disablesAll, so reading stays possible while the
        /// rest is locked.
        /// </summary>
        public void enablesAll()
        {
            groupBoxSettings.Enabled = true;
            groupBoxAKMK.Enabled = true;
            groupBoxDACLoop1.Enabled = true;
            groupBoxDACLoop2.Enabled = true;

            tsBtnWrite.Enabled = true;
            gbFlags.Enabled = true;
            panelPiecewise.Enabled = true;
        }

        /// <summary>
        /// Counterpart of enablesAll over the same seven controls, so the two always leave them in
        /// matching states.
        /// </summary>
        public void disablesAll()
        {
            groupBoxSettings.Enabled = false;
            groupBoxAKMK.Enabled = false;
            groupBoxDACLoop1.Enabled = false;
            groupBoxDACLoop2.Enabled = false;

            tsBtnWrite.Enabled = false;
            gbFlags.Enabled = false;
            panelPiecewise.Enabled = false;
        }

        /// <summary>
        /// Fills every field from DeviceData, then resets colours and unlocks the panels. The order
        /// matters: setting Text or Checked fires the change handlers, which paint the controls
        /// orange, so the white and Control colours must be reapplied after all values are set, or
        /// every field would look edited right after a refill.
        /// </summary>
        public void UpdateExtSettigs()
        {
            // A stored window type outside the combo's range falls back to index 0; with the five
            // items shown, a value of 7 selects the first entry instead of throwing.
            if (main.device.DeviceData.window_type.value < comboBoxWinType.Items.Count)
                comboBoxWinType.SelectedIndex = main.device.DeviceData.window_type.value;
            else
                comboBoxWinType.SelectedIndex = 0;

            tbDAC1_4mA.Text = main.device.DeviceData.DAC1_4mA.value.ToString();
            tbDAC1_20mA.Text = main.device.DeviceData.DAC1_20mA.value.ToString();

            // Loop 1's fixed-current state is derived only over HART, from bit 0x0800 of Status;
            // under any other protocol tbSetCurrent1 keeps whatever text and style it already had.
            if (main.Protocol == __Protocol.HART)
            {
                main.device.IsFixCurrent = (main.device.Status & 0x0800) != 0;
                if (main.device.IsFixCurrent)
                {
                    tbSetCurrent1.Text = main.device.DeviceData.loop1_current.value.ToString("F2");
                    // A fixed current shows bold dark blue, otherwise 0.00 in regular black. A new
                    // Font is built from the current one each time because a Font's style cannot
                    // be changed in place.
                    tbSetCurrent1.Font = new System.Drawing.Font(tbSetCurrent1.Font, System.Drawing.FontStyle.Bold);
                    tbSetCurrent1.ForeColor = System.Drawing.Color.DarkBlue;
                }
                else
                {
                    tbSetCurrent1.Text = (0f).ToString("F2");
                    tbSetCurrent1.Font = new System.Drawing.Font(tbSetCurrent1.Font, System.Drawing.FontStyle.Regular);
                    tbSetCurrent1.ForeColor = System.Drawing.Color.Black;
                }
            }

            tbDAC2_4mA.Text = main.device.DeviceData.DAC2_4mA.value.ToString();
            tbDAC2_20mA.Text = main.device.DeviceData.DAC2_20mA.value.ToString();

            tbSetCurrent2.Text = main.device.DeviceData.fix_current_2.value.ToString("F2");
            // Loop 2 has no status bit here; a stored fix_current_2 above 0.001 counts as an
            // active fixed current, so 0.0005 shows as regular black 0.00.
            if (main.device.DeviceData.fix_current_2.value > 0.001)
            {
                tbSetCurrent2.Font = new System.Drawing.Font(tbSetCurrent2.Font, System.Drawing.FontStyle.Bold);
                tbSetCurrent2.ForeColor = System.Drawing.Color.DarkBlue;
            }
            else
            {
                tbSetCurrent2.Font = new System.Drawing.Font(tbSetCurrent2.Font, System.Drawing.FontStyle.Regular);
                tbSetCurrent2.ForeColor = System.Drawing.Color.Black;
            }

            tbKfAK.Text = main.device.DeviceData.KfAK.value.ToString("F6");
            tbKfMK.Text = main.device.DeviceData.KfMK.value.ToString("F6");
            tbKfMK2.Text = main.device.DeviceData.KfMK2.value.ToString("F6");

            tbPorogVpulse.Text = main.device.DeviceData.porogVimpuls.value.ToString("F2");
            tbMinPeriod.Text = main.device.DeviceData.min_period.value.ToString();

            tbFlags.Text = main.device.DeviceData.flags.value.ToString();

            tbAmplZone1.Text = main.device.DeviceData.ampl_zone1.value.ToString();
            tbAmplZone2.Text = main.device.DeviceData.ampl_zone2.value.ToString();
            tbAmplK.Text = main.device.DeviceData.ampl_K.value.ToString();
            // Assigning Checked fires cbAmplEnable_CheckedChanged only when the value actually
            // changes, which also enables or disables the zone, gain and inhibitor controls to
            // match.
            cbAmplEnable.Checked = main.device.getSwitch(ElsaZa.SELVERIA_Device.SWITCH_AMPL);
            cbInhibitor.Checked = main.device.getSwitch(ElsaZa.SELVERIA_Device.SWITCH_INHIB);

            tbKpofa.Text = main.device.DeviceData.kpofa.value.ToString("F2");

            comboBoxWinType.BackColor = System.Drawing.Color.White;
            tbDAC1_4mA.BackColor = System.Drawing.Color.White;
            tbDAC1_20mA.BackColor = System.Drawing.Color.White;
            tbDAC2_4mA.BackColor = System.Drawing.Color.White;
            tbDAC2_20mA.BackColor = System.Drawing.Color.White;
            tbKfAK.BackColor = System.Drawing.Color.White;
            tbKfMK.BackColor = System.Drawing.Color.White;
            tbKfMK2.BackColor = System.Drawing.Color.White;
            tbPorogVpulse.BackColor = System.Drawing.Color.White;
            tbMinPeriod.BackColor = System.Drawing.Color.White;
            tbFlags.BackColor = System.Drawing.Color.White;
            tbAmplZone1.BackColor = System.Drawing.Color.White;
            tbAmplZone2.BackColor = System.Drawing.Color.White;
            tbAmplK.BackColor = System.Drawing.Color.White;
            cbAmplEnable.BackColor = System.Drawing.SystemColors.Control;
            cbInhibitor.BackColor = System.Drawing.SystemColors.Control;
            tbKpofa.BackColor = System.Drawing.Color.White;

            enablesAll();
        }

        /// <summary>
        /// Only requests a read; this handler does not touch the fields, which change only when
        /// UpdateExtSettigs runs.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            main.device.ReadExtSettigs();
        }

        /// <summary>
        /// Parses every field straight into DeviceData, then sends the whole block. The
        /// non-short-circuit &amp;= lets every parse and range check run even after one has failed,
        /// so check ends true only if all passed. A failed TryParse leaves 0 in its DeviceData
        /// field, and the switches are set or reset before the verdict, so even a rejected write
        /// changes the in-memory model, just not the device.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            bool check = true;

            // With no selection SelectedIndex is -1, and the unchecked cast to ushort turns that
            // into 65535.
            main.device.DeviceData.window_type.value = (ushort)comboBoxWinType.SelectedIndex;

            // DAC codes and min_period use the current culture's integer rules; text such as 70000
            // or -1 falls outside the ushort range and clears check.
            check &= ushort.TryParse(tbDAC1_4mA.Text, out main.device.DeviceData.DAC1_4mA.value);
            check &= ushort.TryParse(tbDAC1_20mA.Text, out main.device.DeviceData.DAC1_20mA.value);
            check &= ushort.TryParse(tbDAC2_4mA.Text, out main.device.DeviceData.DAC2_4mA.value);
            check &= ushort.TryParse(tbDAC2_20mA.Text, out main.device.DeviceData.DAC2_20mA.value);

            // A typed comma becomes a dot and the value parses with the invariant culture, so a
            // comma and a dot are both read as the decimal separator under any culture.
            check &= float.TryParse(tbKfAK.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out main.device.DeviceData.KfAK.value);
            check &= float.TryParse(tbKfMK.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out main.device.DeviceData.KfMK.value);
            check &= float.TryParse(tbKfMK2.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out main.device.DeviceData.KfMK2.value);

            check &= float.TryParse(tbPorogVpulse.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out main.device.DeviceData.porogVimpuls.value);
            check &= ushort.TryParse(tbMinPeriod.Text, out main.device.DeviceData.min_period.value);

            check &= float.TryParse(tbKpofa.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out main.device.DeviceData.kpofa.value);

            // Nonzero loop 1 DAC codes are required only when HardRev is 1; nonzero loop 2 codes,
            // a positive pulse threshold and a nonzero KfMK are required for every revision.
            // Example: a DAC2_4mA of 0 parses fine but fails here and blocks the write.
            if (main.device.DeviceData.HardRev.value == 1)
            {
                check &= main.device.DeviceData.DAC1_4mA.value > 0;
                check &= main.device.DeviceData.DAC1_20mA.value > 0;
            }
            check &= main.device.DeviceData.DAC2_4mA.value > 0;
            check &= main.device.DeviceData.DAC2_20mA.value > 0;

            check &= main.device.DeviceData.porogVimpuls.value > 0;
            check &= main.device.DeviceData.KfMK.value != 0;

            // The switches are applied to the device object whatever check turns out to be.
            if (cbAmplEnable.Checked)
                main.device.setSwitch(ElsaZa.SELVERIA_Device.SWITCH_AMPL);
            else
                main.device.resetSwitch(ElsaZa.SELVERIA_Device.SWITCH_AMPL);

            if (cbInhibitor.Checked)
                main.device.setSwitch(ElsaZa.SELVERIA_Device.SWITCH_INHIB);
            else
                main.device.resetSwitch(ElsaZa.SELVERIA_Device.SWITCH_INHIB);

            check &= ushort.TryParse(tbAmplZone1.Text, out main.device.DeviceData.ampl_zone1.value);
            check &= ushort.TryParse(tbAmplZone2.Text, out main.device.DeviceData.ampl_zone2.value);
            check &= ushort.TryParse(tbAmplK.Text, out main.device.DeviceData.ampl_K.value);

            // Nothing is sent unless every check passed, and the error box does not say which
            // field failed.
            if (check == true)
            {
                main.device.WriteExtSettings();
            }
            else
            {
                MessageBox.Show("Ошибка в значених параметров", "Внимание!",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Marks the control as edited until UpdateExtSettigs clears the mark after the next
        /// refill; each TextChanged handler below follows the same pattern for its own field.
        /// </summary>
        private void comboBoxWinType_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxWinType.BackColor = System.Drawing.Color.Orange;
        }

        private void tbPorogVpulse_TextChanged(object sender, EventArgs e)
        {
            tbPorogVpulse.BackColor = System.Drawing.Color.Orange;
        }

        private void tbDAC1_4mA_TextChanged(object sender, EventArgs e)
        {
            tbDAC1_4mA.BackColor = System.Drawing.Color.Orange;
        }

        private void tbDAC1_20mA_TextChanged(object sender, EventArgs e)
        {
            tbDAC1_20mA.BackColor = System.Drawing.Color.Orange;
        }

        private void tbDAC2_4mA_TextChanged(object sender, EventArgs e)
        {
            tbDAC2_4mA.BackColor = System.Drawing.Color.Orange;
        }

        private void tbDAC2_20mA_TextChanged(object sender, EventArgs e)
        {
            tbDAC2_20mA.BackColor = System.Drawing.Color.Orange;
        }

        private void tbKfAK_TextChanged(object sender, EventArgs e)
        {
            tbKfAK.BackColor = System.Drawing.Color.Orange;
        }

        private void tbKfMK_TextChanged(object sender, EventArgs e)
        {
            tbKfMK.BackColor = System.Drawing.Color.Orange;
        }

        private void tbKfMK2_TextChanged(object sender, EventArgs e)
        {
            tbKfMK2.BackColor = System.Drawing.Color.Orange;
        }

        private void tbMinPeriod_TextChanged(object sender, EventArgs e)
        {
            tbMinPeriod.BackColor = System.Drawing.Color.Orange;
        }

        private void ucExtSettings_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends the typed current for loop 1 as device program 3 without writing any setting.
        /// BitConverter returns the float in host byte order and the four bytes are added in
        /// reverse, so on a little-endian host the value goes most significant byte first: 4.0
        /// becomes 40 80 00 00.
        /// </summary>
        private void btnSetCurrent1_Click(object sender, EventArgs e)
        {
            float val;
            // This text is parsed in the current culture as typed, without the comma-to-dot
            // replacement and invariant culture used for the settings fields.
            if (float.TryParse(tbSetCurrent1.Text, out val))
            {
                byte[] data = BitConverter.GetBytes(val);
                System.Collections.Generic.List<byte> datapack = new System.Collections.Generic.List<byte>();
                datapack.Add(data[3]);
                datapack.Add(data[2]);
                datapack.Add(data[1]);
                datapack.Add(data[0]);
                main.device.RunInternalProgramm(3, datapack.ToArray());
            }
            else
            {
                MessageBox.Show("Ошибка в значении тока поверки (петля 1)", "Внимание!",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same packing as btnSetCurrent1_Click but as program 11 and with no protocol check; 20.0
        /// is sent as 41 A0 00 00 on a little-endian host.
        /// </summary>
        private void btnSetCurrent2_Click(object sender, EventArgs e)
        {
            float val;
            if (float.TryParse(tbSetCurrent2.Text, out val))
            {
                byte[] data = BitConverter.GetBytes(val);
                System.Collections.Generic.List<byte> datapack = new System.Collections.Generic.List<byte>();
                datapack.Add(data[3]);
                datapack.Add(data[2]);
                datapack.Add(data[1]);
                datapack.Add(data[0]);
                main.device.RunInternalProgramm(11, datapack.ToArray());
            }
            else
            {
                MessageBox.Show("Ошибка в значении тока поверки (петля 2)", "Внимание!",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shared stage of whichever calibration routine is running: 1 waits for the 4 mA reading,
        /// 2 switches to 20 mA, 3 waits for the 20 mA reading, any value of 4 or more ends the
        /// loop, and 0 means idle.
        /// </summary>
        ushort Calibration_stage = 0;
        private void btnCalibrCurr1_Click(object sender, EventArgs e)
        {
            // Loop 1 calibration uses HART commands 40, 45 and 46, so it is offered only over
            // HART; loop 2 calibration runs without this check.
            if (main.Protocol == __Protocol.HART)
            {
                Calibration_Loop_1();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Только для подключения по протоколу HART", "ВНИМАНИЕ!",
                                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnCalibrCurr2_Click(object sender, EventArgs e)
        {
            Calibration_Loop_2();
        }

        /// <summary>
        /// Fixes the output at 4 mA, then steps through Calibration_stage until the operator
        /// finishes or cancels. Each OK trims with the current the operator measured; answering No
        /// keeps the stage, so the same step repeats with a fresh dialog until the operator
        /// confirms. Stage 2 moves the output to 20 mA with no dialog. Cancel at either prompt ends
        /// the loop at once.
        /// </summary>
        private void Calibration_Loop_1()
        {
            Calibration_stage = 1;

            // Sent before the loop so the first dialog measures an output already held at 4 mA.
            float val = main.device.Command_40_Set_FIXED_CurrentLoop(4);
            while (Calibration_stage < 4)
            {
                switch (Calibration_stage)
                {
                    case 1:
                        Calibration_form_current frm = new Calibration_form_current();
                        frm.SetTitle("Калибровка ПЕРВОЙ токовой петли");
                        frm.SetMessage("Введите истинное значение тока");

                        switch (frm.ShowDialog())
                        {
                            case DialogResult.OK:
                                float cur = frm.Current;
                                frm.Close();
                                // The zero trim is sent before the question, so each No and retry
                                // sends another trim.
                                val = main.device.Command_45_Trim_LoopCurrent_Zero(cur);
                                if (System.Windows.Forms.MessageBox.Show("Значение истинное значение соответствует 4 мА?", "Ответьте на вопрос",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    Calibration_stage = 2;
                                }
                                break;

                            case DialogResult.Cancel:
                                Calibration_stage = 5;
                                break;
                        }
                        break;

                    case 2:
                        val = main.device.Command_40_Set_FIXED_CurrentLoop(20);
                        Calibration_stage = 3;
                        break;

                    case 3:
                        Calibration_form_current frm1 = new Calibration_form_current(20);
                        frm1.SetTitle("Калибровка ПЕРВОЙ токовой петли");
                        frm1.SetMessage("Введите истинное значение тока");

                        switch (frm1.ShowDialog())
                        {
                            case DialogResult.OK:
                                float cur = frm1.Current;
                                frm1.Close();
                                val = main.device.Command_46_Trim_LoopCurrent_Gain(cur);
                                if (System.Windows.Forms.MessageBox.Show("Значение истинное значение соответствует 20 мА?", "Ответьте на вопрос",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    Calibration_stage = 5;
                                }
                                break;

                            case DialogResult.Cancel:
                                Calibration_stage = 5;
                                break;
                        }
                        break;
                }
            }
            // Runs however the loop ended: clears the stage, releases the fixed current by sending
            // 0 and rereads the settings so the fields reflect the device after calibration.
            Calibration_stage = 0;
            val = main.device.Command_40_Set_FIXED_CurrentLoop(0);
            main.device.ReadExtSettigs();
        }

        /// <summary>
        /// Packs a mode byte followed by the float in the reversed byte order used elsewhere here
        /// and runs device program 16. On a little-endian host Modeling_2(1, 4) sends 01 40 80 00
        /// 00, and Modeling_2(0, 0), used when loop 2 calibration ends, sends five zero bytes.
        /// </summary>
        private void Modeling_2(byte mode, float val)
        {
            byte[] data = BitConverter.GetBytes(val);
            System.Collections.Generic.List<byte> datapack = new System.Collections.Generic.List<byte>();
            datapack.Add(mode);
            datapack.Add(data[3]);
            datapack.Add(data[2]);
            datapack.Add(data[1]);
            datapack.Add(data[0]);
            main.device.RunInternalProgrammNOBackground(16, datapack.ToArray());
        }

        /// <summary>
        /// Loop 2 counterpart of Calibration_Loop_1 with the same stages, retries and cancel
        /// behaviour, but every step goes through device programs: 16 via Modeling_2 to force the
        /// output, 12 for the 4 mA reading and 13 for the 20 mA reading.
        /// </summary>
        private void Calibration_Loop_2()
        {
            Calibration_stage = 1;

            Modeling_2(1, 4);
            while (Calibration_stage < 4)
            {
                switch (Calibration_stage)
                {
                    case 1:
                        Calibration_form_current frm = new Calibration_form_current();
                        frm.SetTitle("Калибровка ВТОРОЙ токовой петли");
                        frm.SetMessage("Введите истинное значение тока");

                        switch (frm.ShowDialog())
                        {
                            case DialogResult.OK:
                                float cur = frm.Current;
                                frm.Close();
                                {
                                    // The measured current goes out in the same reversed byte
                                    // order as in btnSetCurrent1_Click.
                                    byte[] data = BitConverter.GetBytes(cur);
                                    System.Collections.Generic.List<byte> datapack = new System.Collections.Generic.List<byte>();
                                    datapack.Add(data[3]);
                                    datapack.Add(data[2]);
                                    datapack.Add(data[1]);
                                    datapack.Add(data[0]);
                                    main.device.RunInternalProgrammNOBackground(12, datapack.ToArray());
                                }
                                if (System.Windows.Forms.MessageBox.Show("Значение истинное значение соответствует 4 мА?", "Ответьте на вопрос",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    Calibration_stage = 2;
                                }
                                break;

                            case DialogResult.Cancel:
                                Calibration_stage = 5;
                                break;
                        }
                        break;

                    case 2:
                        Modeling_2(1, 20);
                        Calibration_stage = 3;
                        break;

                    case 3:
                        Calibration_form_current frm1 = new Calibration_form_current(20);
                        frm1.SetTitle("Калибровка ВТОРОЙ токовой петли");
                        frm1.SetMessage("Введите истинное значение тока");

                        switch (frm1.ShowDialog())
                        {
                            case DialogResult.OK:
                                float cur = frm1.Current;
                                frm1.Close();
                                {
                                    byte[] data = BitConverter.GetBytes(cur);
                                    System.Collections.Generic.List<byte> datapack = new System.Collections.Generic.List<byte>();
                                    datapack.Add(data[3]);
                                    datapack.Add(data[2]);
                                    datapack.Add(data[1]);
                                    datapack.Add(data[0]);
                                    main.device.RunInternalProgrammNOBackground(13, datapack.ToArray());
                                }
                                if (System.Windows.Forms.MessageBox.Show("Значение истинное значение соответствует 20 мА?", "Ответьте на вопрос",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    Calibration_stage = 5;
                                }
                                break;

                            case DialogResult.Cancel:
                                Calibration_stage = 5;
                                break;
                        }
                        break;
                }
            }
            // Clears the stage, ends the forced output with mode 0 and rereads the settings,
            // whichever way the loop ended.
            Calibration_stage = 0;
            Modeling_2(0, 0);
            main.device.ReadExtSettigs();
        }

        private void tbFlags_TextChanged(object sender, EventArgs e)
        {
            tbFlags.BackColor = System.Drawing.Color.Orange;
        }

        /// <summary>
        /// Edits the flags word in a dialog. Only OK copies the result into DeviceData and the text
        /// box, which turns the box orange; btnWrite_Click never parses tbFlags, so text typed into
        /// it by hand does not reach DeviceData.
        /// </summary>
        private void btnFlags_Click(object sender, EventArgs e)
        {
            formFlags ff = new formFlags();
            ff.Flags = main.device.DeviceData.flags.value;
            if (ff.ShowDialog() == DialogResult.OK)
            {
                main.device.DeviceData.flags.value = ff.Flags;
                tbFlags.Text = main.device.DeviceData.flags.value.ToString();
            }
            // Disposed explicitly because a form shown with ShowDialog is not disposed when it
            // closes.
            ff.Dispose();
        }

        private void gbFlags_Enter(object sender, EventArgs e)
        {
        }

        private void flowLayoutPanel1_DoubleClick(object sender, EventArgs e)
        {
        }

        #region Piecewise

        /// <summary>
        /// Rebuilds the grid with one row per table entry, input value in column 0 and output value
        /// in column 1. Writing stays disabled from the designer until this has run once, so a
        /// table can only be written after one has been loaded into the grid.
        /// </summary>
        public void UpdatePiecewise()
        {
            dgvPiecewise.Rows.Clear();
            for (byte i = 0; i < ElsaZa.SELVERIA_Device.PIECEWISE_TABLE_SIZE; i++)
            {
                dgvPiecewise.Rows.Add(new object[] { main.device.PiecewiseData[i].in_val, main.device.PiecewiseData[i].out_val });
            }
            btnWritePiecewise.Enabled = true;
        }

        private void btnReadPiecewise_Click(object sender, EventArgs e)
        {
            // Only requests the table; the grid changes when UpdatePiecewise runs.
            main.device.ReadPiecewise();
        }

        private void btnWritePiecewise_Click(object sender, EventArgs e)
        {
            SavePiecewiseTable();
        }

        /// <summary>
        /// Sends nothing if any row fails validation, leaving the device table as it was.
        /// </summary>
        public void SavePiecewiseTable()
        {
            if (ReadFromDGVPiecewise())
            {
                main.device.WritePiecewiseTable();
            }
        }

        /// <summary>
        /// Copies the grid back into PiecewiseData row by row and stops at the first bad row. Cells
        /// are parsed with the current culture and negative values are rejected. Valid cells are
        /// stored as they are checked, so earlier rows, and a valid cell in the failing row, are
        /// already changed when false is returned. The reported row number is zero-based: a bad
        /// third row shows as 2.
        /// </summary>
        private bool ReadFromDGVPiecewise()
        {
            float val;
            for (int i = 0; i < ElsaZa.SELVERIA_Device.PIECEWISE_TABLE_SIZE; i++)
            {
                bool isError_x = !float.TryParse(dgvPiecewise[0, i].Value.ToString(), out val);
                if (!isError_x)
                {
                    isError_x = val < 0;
                    if (!isError_x)
                        main.device.PiecewiseData[i].in_val = val;
                }

                bool isError_y = !float.TryParse(dgvPiecewise[1, i].Value.ToString(), out val);
                if (!isError_y)
                {
                    isError_y = val < 0;
                    if (!isError_y)
                        main.device.PiecewiseData[i].out_val = val;
                }

                if (isError_x || isError_y)
                {
                    System.Windows.Forms.MessageBox.Show("Проверьте данные Кусочно-линейной аппроксимации!\r\nСтрока № " + i);
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region external amplifier

        /// <summary>
        /// The flag goes straight to the device object when the box changes, independent of
        /// btnWrite_Click; UpdateExtSettigs never sets these boxes.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            main.device.isExternalCorrection2 = checkBox2.Checked;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            main.device.isExternalCorrection1 = checkBox1.Checked;
        }

        private void tbAmplZone1_TextChanged(object sender, EventArgs e)
        {
            tbAmplZone1.BackColor = System.Drawing.Color.Orange;
        }

        private void tbAmplZone2_TextChanged(object sender, EventArgs e)
        {
            tbAmplZone2.BackColor = System.Drawing.Color.Orange;
        }

        private void tbAmplK_TextChanged(object sender, EventArgs e)
        {
            tbAmplK.BackColor = System.Drawing.Color.Orange;
        }

        /// <summary>
        /// Marks the box edited and makes the zone, gain and inhibitor controls follow it, so they
        /// are editable only while the amplifier is enabled. The designer starts them disabled,
        /// which matches an unchecked box.
        /// </summary>
        private void cbAmplEnable_CheckedChanged(object sender, EventArgs e)
        {
            cbAmplEnable.BackColor = System.Drawing.Color.Orange;

            labelAmpl1.Enabled = cbAmplEnable.Checked;
            labelAmpl2.Enabled = cbAmplEnable.Checked;
            labelAmplK.Enabled = cbAmplEnable.Checked;
            tbAmplZone1.Enabled = cbAmplEnable.Checked;
            tbAmplZone2.Enabled = cbAmplEnable.Checked;
            tbAmplK.Enabled = cbAmplEnable.Checked;
            cbInhibitor.Enabled = cbAmplEnable.Checked;
        }

        private void tbKpofa_TextChanged(object sender, EventArgs e)
        {
            tbKpofa.BackColor = System.Drawing.Color.Orange;
        }

        /// <summary>
        /// Marks the inhibitor as edited; its state reaches the device switch only on the next
        /// btnWrite_Click.
        /// </summary>
        private void cbInhibitor_CheckedChanged(object sender, EventArgs e)
        {
            cbInhibitor.BackColor = System.Drawing.Color.Orange;
        }

        #endregion
    }
}
