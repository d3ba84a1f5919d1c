/*
 * Keeps a settings page in step with the device configuration held in main.device.DeviceData.
 * UpdateSettings copies every stored value into the controls, clears the orange edit markers and
 * unlocks the page. The write button parses the controls back into DeviceData and calls
 * WriteSettings only when every value passed. Each change handler paints its control orange to
 * show what differs from the last load. The unit combos depend on the chosen quantity: FillPVEdizm
 * and FillSVEdizm list names from one of the four tables built by Initedizm, and SetPVEdizm and
 * SetSVEdizm pick the entry whose code matches the device, while a one-second timer shows the
 * computer clock and greys the device clock once it goes stale.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SELVERIA
{
    public partial class ucSettings : UserControl
    {
        private const bool TimeEnable = false;
        // ссылка на основную форму
        private MainForm main;
        /// <summary>
        /// Counts RTCtimer ticks since the last UpdateSettings. RTCtimer_Tick greys the device
        /// clock once this passes 10, and UpdateSettings sets it back to 0.
        /// </summary>
        uint count1sec = 0;

        /// <summary>
        /// Builds the controls and the unit tables, then leaves the page locked with its timer
        /// stopped until UpdateSettings fills it from the device.
        /// </summary>
        public ucSettings(MainForm mainf)
        {
            main = mainf;

            InitializeComponent();


            // Must run before the first UpdateSettings, because the unit combos are filled from
            // these tables and their positions are the combo indexes.
            Initedizm();
            disableAll();
            // RTCtimer_Tick checks only Enabled, so the clock still updates while this group is
            // hidden.
            groupBoxTime.Visible = false;
        }




        /// <summary>
        /// Locks every editable group and the write button so values from an earlier load cannot be
        /// sent. The read button is not touched, so a new read can still be started. Stopping the
        /// timer freezes both clocks, and the computer clock is blanked so it does not show an old
        /// time.
        /// </summary>
        public void disableAll()
        {
            groupBoxSettings.Enabled = false;
            groupBoxMode.Enabled = false;
            groupBoxPV.Enabled = false;
            groupBoxSV.Enabled = false;
            groupBoxTime.Enabled = false;
            groupBoxFilters.Enabled = false;
            tsBtnWrite.Enabled = false;
            RTCtimer.Stop();
            labelComputerClock.Text = "";
        }

        /// <summary>
        /// Reverse of disableAll. UpdateSettings calls it as its last step, so the page becomes
        /// editable only after all fields hold device values.
        /// </summary>
        public void enableAll()
        {
            groupBoxSettings.Enabled = true;
            groupBoxMode.Enabled = true;
            groupBoxPV.Enabled = true;
            groupBoxSV.Enabled = true;
            groupBoxTime.Enabled = true;
            groupBoxFilters.Enabled = true;
            tsBtnWrite.Enabled = true;
            RTCtimer.Start();
        }

        /// <summary>
        /// Copies DeviceData into the controls. Setting Text or SelectedIndex fires the change
        /// handlers, which paint controls orange. The white reset block near the end must therefore
        /// come after every assignment, or a control would look edited right after a load.
        /// </summary>
        public void UpdateSettings() 
        {
            // With a relay, the second variable's range and alarm controls are captioned as relay
            // setpoints and relay state. Only the captions change: the three alarm entries still
            // map to codes 0, 1 and 239 here and in tsBtnWrite.
            if(main.device.isHasRele)
            {
                groupBoxRangeSV.Text = "Границы срабатывания реле (уставки)";
                labelAlarm2.Text = "Реле при аварии";
                // The list is rebuilt on every call to match the current device, and the selection
                // is set again further down.
                cbAlarmCode2.Items.Clear();
                cbAlarmCode2.Items.Add("Включено");
                cbAlarmCode2.Items.Add("Отключено");
                cbAlarmCode2.Items.Add("Последнее состояние");
                labelMin2.Text = "Уставка откл.";
                labelMax2.Text = "Уставка вкл.";
            }
            else
            {
                groupBoxRangeSV.Text = "Диапазон измерения";
                labelAlarm2.Text = "Ток аварии";
                cbAlarmCode2.Items.Clear();
                cbAlarmCode2.Items.Add("Высокий(21 мА)");
                cbAlarmCode2.Items.Add("Низкий(3.8 мА)");
                cbAlarmCode2.Items.Add("Удерживать последний");
                labelMin2.Text = "Минимум";
                labelMax2.Text = "Максимум"; 

            }


            tbWorkDistance.Text = main.device.DeviceData.work_distance.value.ToString();
            tbBaseHeight.Text = main.device.DeviceData.base_height.value.ToString();

            // CBVal1 has five entries, so an index of 5 or more falls back to entry 0 instead of
            // throwing ArgumentOutOfRangeException.
            ushort v = main.device.DeviceData.indexPV.value;
            if (v < 5) CBVal1.SelectedIndex = v;
            else CBVal1.SelectedIndex = 0;
            // CBVal1 must be set first, because FillPVEdizm chooses its table from it. Clearing
            // the list leaves no unit selected, so if SetPVEdizm finds no matching code the combo
            // stays empty and tsBtnWrite refuses to write.
            FillPVEdizm();
            SetPVEdizm();
            tbDumping1.Text = main.device.DeviceData.PVdumping.value.ToString("F1");
            // Device codes 0, 1 and 239 map to entries 0, 1 and 2. Any other code is shown as
            // entry 0, so reading code 5 and then writing sends 0.
            switch (main.device.DeviceData.index_alarm1.value)
            {
                case 0: cbAlarmCode1.SelectedIndex = 0; break; //high
                case 1: cbAlarmCode1.SelectedIndex = 1; break; // low
                case 239: cbAlarmCode1.SelectedIndex = 2; break; //last
                default: cbAlarmCode1.SelectedIndex = 0; break; // high
            }
            // The range uses three decimals and dumping uses one. ToString and TryParse both
            // follow the current culture, so the decimal separator shown is the one tsBtnWrite
            // accepts.
            tbMax1.Text = main.device.DeviceData.PVmax.value.ToString("F3");
            tbMin1.Text = main.device.DeviceData.PVmin.value.ToString("F3");

            v = main.device.DeviceData.indexSV.value;
            if (v < 5) CBVal2.SelectedIndex = v;
            else CBVal2.SelectedIndex = 0;
            FillSVEdizm();
            SetSVEdizm();
            tbDumping2.Text = main.device.DeviceData.SVdumping.value.ToString("F1");
            switch (main.device.DeviceData.index_alarm2.value)
            {
                case 0: cbAlarmCode2.SelectedIndex = 0; break; // high
                case 1: cbAlarmCode2.SelectedIndex = 1; break; // low
                case 239: cbAlarmCode2.SelectedIndex = 2; break; // last
                default: cbAlarmCode2.SelectedIndex = 0; break; // high
            }
            tbMax2.Text = main.device.DeviceData.SVmax.value.ToString("F3");
            tbMin2.Text = main.device.DeviceData.SVmin.value.ToString("F3");
            // Thresholds are shown without decimals but parsed back as float, so a typed fraction
            // is kept on write.
            tbTreshold1.Text = main.device.DeviceData.threshold_1.value.ToString("F0");
            tbTreshold2.Text = main.device.DeviceData.threshold_2.value.ToString("F0");

            // All three buttons are cleared first, so a mode code other than 0, 1 or 2 leaves none
            // checked. tsBtnWrite then writes mode 0.
            radioButtonMode0.Checked = radioButtonMode1.Checked = radioButtonMode2.Checked = false;
            switch (main.device.DeviceData.mode.value)
            {
                case 0: radioButtonMode0.Checked = true; break;
                case 1: radioButtonMode1.Checked = true; break;
                case 2: radioButtonMode2.Checked = true; break;
                default: break;
            }
            // An out-of-range filter number clears the selection, and a write is then refused.
            if (main.device.DeviceData.out_filter_num.value < cbDetectorsFilter.Items.Count)
                cbDetectorsFilter.SelectedIndex = main.device.DeviceData.out_filter_num.value;
            else
                cbDetectorsFilter.SelectedIndex = -1;
            tbBlank.Text = main.device.DeviceData.blank.value.ToString();

            // Each clock field is cast to byte and printed with two digits, in the same dd.MM.yy
            // HH:mm:ss layout as the computer clock. For example, day 5, month 3, year 24 and
            // 9:07:00 become 05.03.24 09:07:00.
            byte day = (byte)main.device.DeviceData.Date.value;
            byte month = (byte)main.device.DeviceData.Month.value;
            byte year = (byte)main.device.DeviceData.Year.value;
            byte hour = (byte)main.device.DeviceData.Hours.value;
            byte min = (byte)main.device.DeviceData.Minutes.value;
            byte sec = (byte)main.device.DeviceData.Seconds.value;
            labelDeviceClock.Text = day.ToString("D2") + "." + month.ToString("D2") + "." + year.ToString("D2") + " " +
                                    hour.ToString("D2") + ":" + min.ToString("D2") + ":" + sec.ToString("D2");

            tbFtrackWin.Text = main.device.DeviceData.f_track_win.value.ToString();
            tbFtrackTim.Text = main.device.DeviceData.f_track_tim.value.ToString();
            tbLPFborder.Text = main.device.DeviceData.lpf_border.value.ToString();
            // Setting Checked on the tracking and LPF boxes fires their CheckedChanged handlers,
            // which enable or disable the matching window, time and border fields.
            cbFilter07.Checked = main.device.getSwitch(ElsaZa.SELVERIA_Device.SWITCH_FILTER_P0);
            cbFilter09.Checked = main.device.getSwitch(ElsaZa.SELVERIA_Device.SWITCH_FILTER_P1);
            cbTrackFiltr.Checked = main.device.getSwitch(ElsaZa.SELVERIA_Device.SWITCH_TRACKING_FILTER);
            cbLPF.Checked = main.device.getSwitch(ElsaZa.SELVERIA_Device.SWITCH_LPF);

            // A fresh load restores the device clock to black and restarts the staleness count
            // used by RTCtimer_Tick.
            labelDeviceClock.ForeColor = Color.Black;
            count1sec = 0;

            // Device flag 6 shows the hysteresis group and also decides whether tsBtnWrite parses
            // its value.
            gbHysteresis.Visible = main.device.getFlag(6);
            tbHysteresis.Text = main.device.DeviceData.hysteresis.value.ToString();
            


            // Undoes the orange set by the change handlers during the assignments above. The two
            // unit combos are reset inside SetPVEdizm and SetSVEdizm instead.
            tbWorkDistance.BackColor = Color.White;
            tbBaseHeight.BackColor = Color.White;
            tbDumping1.BackColor = Color.White;
            tbDumping2.BackColor = Color.White;
            tbMax1.BackColor = Color.White;
            tbMax2.BackColor = Color.White;
            tbMin1.BackColor = Color.White;
            tbMin2.BackColor = Color.White;
            cbAlarmCode1.BackColor = Color.White;
            cbAlarmCode2.BackColor = Color.White;
            CBVal1.BackColor = Color.White;
            CBVal2.BackColor = Color.White;
            tbTreshold1.BackColor = Color.White;
            tbTreshold2.BackColor = Color.White;
            cbDetectorsFilter.BackColor = Color.White;
            tbBlank.BackColor = Color.White;
            tbFtrackWin.BackColor = Color.White;
            tbFtrackTim.BackColor = Color.White;
            tbLPFborder.BackColor = Color.White;
            tbHysteresis.BackColor = Color.White;
            enableAll();
        }

        /// <summary>
        /// Orange marks a field edited since the last UpdateSettings. Only UpdateSettings turns it
        /// white again; a write does not.
        /// </summary>
        private void tbBaseHeight_TextChanged(object sender, EventArgs e)
        {
            tbBaseHeight.BackColor = Color.Orange;
        }

        private void tbWorkDistance_TextChanged(object sender, EventArgs e)
        {
            tbWorkDistance.BackColor = Color.Orange;
        }

        /// <summary>
        /// Parses every field into DeviceData and sends the settings only if all checks pass.
        /// retval is combined with &amp;=, so the later checks still run after one fails. TryParse
        /// stores its result, or zero on failure, directly into the DeviceData field, so DeviceData
        /// already holds the parsed values when the error box appears.
        /// </summary>
        private void tsBtnWrite_Click(object sender, EventArgs e)
        {
            bool retval;
            retval = true;

            // ushort fields accept only whole numbers from 0 to 65535, so "-1", "1.5" or "70000"
            // fails.
            retval &= ushort.TryParse(tbWorkDistance.Text, out main.device.DeviceData.work_distance.value);
            retval &= ushort.TryParse(tbBaseHeight.Text, out main.device.DeviceData.base_height.value);

            retval &= float.TryParse(tbDumping1.Text, out main.device.DeviceData.PVdumping.value);
            retval &= float.TryParse(tbDumping2.Text, out main.device.DeviceData.SVdumping.value);
            retval &= float.TryParse(tbMax1.Text, out main.device.DeviceData.PVmax.value);
            retval &= float.TryParse(tbMin1.Text, out main.device.DeviceData.PVmin.value);
            retval &= float.TryParse(tbMax2.Text, out main.device.DeviceData.SVmax.value);
            retval &= float.TryParse(tbMin2.Text, out main.device.DeviceData.SVmin.value);
            retval &= float.TryParse(tbTreshold1.Text, out main.device.DeviceData.threshold_1.value);
            retval &= float.TryParse(tbTreshold2.Text, out main.device.DeviceData.threshold_2.value);

            // Zero is refused here even when it parses. Empty or bad text, which TryParse turns
            // into 0, therefore fails twice.
            retval &= (main.device.DeviceData.work_distance.value > 0);
            retval &= (main.device.DeviceData.base_height.value > 0);
            retval &= ushort.TryParse(tbBlank.Text, out main.device.DeviceData.blank.value);
            retval &= ushort.TryParse(tbFtrackWin.Text, out main.device.DeviceData.f_track_win.value);
            retval &= ushort.TryParse(tbFtrackTim.Text, out main.device.DeviceData.f_track_tim.value);
            retval &= float.TryParse(tbLPFborder.Text, out main.device.DeviceData.lpf_border.value);
            // Hysteresis is parsed only when flag 6 is set, matching the group's visibility;
            // otherwise its stored value is left as it was.
            if (main.device.getFlag(6))
            {
                retval &= ushort.TryParse(tbHysteresis.Text, out main.device.DeviceData.hysteresis.value);
            }

            // Quantity indexes are stored as they are, with no range check at this point.
            main.device.DeviceData.indexPV.value = (ushort)CBVal1.SelectedIndex;
            main.device.DeviceData.indexSV.value = (ushort)CBVal2.SelectedIndex;

            // Switch bits follow the checkboxes even when the related fields are disabled.
            if (cbTrackFiltr.Checked) main.device.setSwitch(ElsaZa.SELVERIA_Device.SWITCH_TRACKING_FILTER);
            else main.device.resetSwitch(ElsaZa.SELVERIA_Device.SWITCH_TRACKING_FILTER);
            if (cbFilter07.Checked) main.device.setSwitch(ElsaZa.SELVERIA_Device.SWITCH_FILTER_P0);
            else main.device.resetSwitch(ElsaZa.SELVERIA_Device.SWITCH_FILTER_P0);
            if (cbFilter09.Checked) main.device.setSwitch(ElsaZa.SELVERIA_Device.SWITCH_FILTER_P1);
            else main.device.resetSwitch(ElsaZa.SELVERIA_Device.SWITCH_FILTER_P1);
            if (cbLPF.Checked) main.device.setSwitch(ElsaZa.SELVERIA_Device.SWITCH_LPF);
            else main.device.resetSwitch(ElsaZa.SELVERIA_Device.SWITCH_LPF);

            // Inverse of the mapping in UpdateSettings: entry 2 is sent as code 239, and no
            // selection (-1) falls to code 0.
            switch (cbAlarmCode1.SelectedIndex)
            {
                case 0: main.device.DeviceData.index_alarm1.value = 0;              break;
                case 1: main.device.DeviceData.index_alarm1.value = 1;              break;
                case 2: main.device.DeviceData.index_alarm1.value = 239;            break;
                default: main.device.DeviceData.index_alarm1.value = 0;             break;
            }
            // No selection (-1) becomes 65535 after the ushort cast. The next line refuses the
            // write in that case.
            main.device.DeviceData.out_filter_num.value = (ushort)cbDetectorsFilter.SelectedIndex;
            retval &= cbDetectorsFilter.SelectedIndex > -1;

            switch (cbAlarmCode2.SelectedIndex)
            {
                case 0: main.device.DeviceData.index_alarm2.value = 0;              break;
                case 1: main.device.DeviceData.index_alarm2.value = 1;              break;
                case 2: main.device.DeviceData.index_alarm2.value = 239;            break;
                default: main.device.DeviceData.index_alarm2.value = 0;             break;
            }
            // Mode starts at 0, so mode 0 is written when no radio button is checked.
            main.device.DeviceData.mode.value = 0;
            if (radioButtonMode0.Checked) main.device.DeviceData.mode.value = 0;
            else if (radioButtonMode1.Checked) main.device.DeviceData.mode.value = 1;
            else if (radioButtonMode2.Checked) main.device.DeviceData.mode.value = 2;
            // Takes the unit code from the table that matches the quantity, the same table
            // FillPVEdizm used. For example, quantity entry 2 with unit entry 1 gives
            // edizm_temperature[1].code, which is 0x23. Entries 0 and 1 share the length table. If
            // no unit is selected, the write is refused and PVunitcode keeps its old value.
            if(cbPVedizm.SelectedIndex > -1)
            {
                ushort ppvcode = 0;
                int v = cbPVedizm.SelectedIndex;
                int i = CBVal1.SelectedIndex;
                switch (i)
                {
                    case 0:
                    case 1: ppvcode = edizm_lenth[v].code;
                            break;
                    case 2: ppvcode = edizm_temperature[v].code;
                            break;
                    case 3: ppvcode = edizm_voltage[v].code;
                            break;
                    case 4: ppvcode = edizm_tarirov[v].code;
                            break;
                }
                main.device.DeviceData.PVunitcode.value = ppvcode;
               

            }
            else
            {
                retval = false;
            }
            // Same lookup as for the first variable, using CBVal2 and SVunitcode.
            if (cbSVedizm.SelectedIndex > -1)
            {
                ushort psvcode = 0;
                int v = cbSVedizm.SelectedIndex;
                int i = CBVal2.SelectedIndex;
                switch (i)
                {
                    case 0:
                    case 1: psvcode = edizm_lenth[v].code;
                        break;
                    case 2: psvcode = edizm_temperature[v].code;
                        break;
                    case 3: psvcode = edizm_voltage[v].code;
                        break;
                    case 4: psvcode = edizm_tarirov[v].code;
                        break;
                }
                main.device.DeviceData.SVunitcode.value = psvcode;
            }
            else
            {
                retval = false;
            }

            // WriteSettings is called only when every parse and check above succeeded. Otherwise
            // an error box is shown and nothing is sent.
            if (retval)
            {
                main.device.WriteSettings();
            }
            else
            {
                MessageBox.Show("Ошибка в значениях параметров", "Внимание!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Only asks the device to read. This handler does not refresh the fields; they change only
        /// when UpdateSettings is called.
        /// </summary>
        private void tsBtnRead_Click(object sender, EventArgs e)
        {
            main.device.ReadSettigs();
        }

        /// <summary>
        /// Changing the quantity reloads the unit list and selects its first entry, and both combos
        /// are marked orange. When UpdateSettings changes CBVal1 this also runs, after which
        /// UpdateSettings refills the list and picks the device's unit itself.
        /// </summary>
        private void CBVal1_SelectedIndexChanged(object sender, EventArgs e)
        {
            CBVal1.BackColor = Color.Orange;
            FillPVEdizm();
            // Each table built by Initedizm has at least two entries, so index 0 exists for any
            // quantity entry from 0 to 4.
            cbPVedizm.SelectedIndex = 0;
            cbPVedizm.BackColor = Color.Orange;
        }

        private void tbDumping1_TextChanged(object sender, EventArgs e)
        {
            tbDumping1.BackColor = Color.Orange;
        }

        private void cbAlarmCode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbAlarmCode1.BackColor = Color.Orange;
        }

        private void tbMin1_TextChanged(object sender, EventArgs e)
        {
            tbMin1.BackColor = Color.Orange;
        }

        private void tbMax1_TextChanged(object sender, EventArgs e)
        {
            tbMax1.BackColor = Color.Orange;
        }

        private void CBVal2_SelectedIndexChanged(object sender, EventArgs e)
        {
            CBVal2.BackColor = Color.Orange;
            FillSVEdizm();
            cbSVedizm.SelectedIndex = 0;
            cbSVedizm.BackColor = Color.Orange;
        }


        private void tbDumping2_TextChanged(object sender, EventArgs e)
        {
            tbDumping2.BackColor = Color.Orange;
        }

        private void cbAlarmCode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbAlarmCode2.BackColor = Color.Orange;
        }

        private void tbMin2_TextChanged(object sender, EventArgs e)
        {
            tbMin2.BackColor = Color.Orange;
        }

        private void tbMax2_TextChanged(object sender, EventArgs e)
        {
            tbMax2.BackColor = Color.Orange;
        }

        private void tbTreshold1_TextChanged(object sender, EventArgs e)
        {
            tbTreshold1.BackColor = Color.Orange;
        }

        private void tbTreshold2_TextChanged(object sender, EventArgs e)
        {
            tbTreshold2.BackColor = Color.Orange;
        }

        private void cbDetectorsFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbDetectorsFilter.BackColor = Color.Orange;
        }

        private void tbBlank_TextChanged(object sender, EventArgs e)
        {
            tbBlank.BackColor = Color.Orange;
        }

        /// <summary>
        /// Runs every 1000 ms once enableAll starts it. On the 11th tick since the last
        /// UpdateSettings, about 11 seconds, the device clock turns gray to show its value is old.
        /// </summary>
        private void RTCtimer_Tick(object sender, EventArgs e)
        {
            if (groupBoxTime.Enabled)
            {
                DateTime dt = DateTime.Now;
                labelComputerClock.Text = dt.ToString(@"dd.MM.yy HH:mm:ss");
                count1sec++;
                if (count1sec > 10) labelDeviceClock.ForeColor = Color.Gray;
            }
        }

        private void ucSettings_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends the computer's current local time to the device. The device clock label is not
        /// updated here.
        /// </summary>
        private void btnSynchro_Click(object sender, EventArgs e)
        {
            main.device.SetDateTime(DateTime.Now);
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The toolbar button wired to this handler is created hidden, so the handler runs only if
        /// that button is made visible.
        /// </summary>
        private void tSBtnGetTime_Click(object sender, EventArgs e)
        {
            main.device.GetDateTime();
        }

        private void tbFtrackWin_TextChanged(object sender, EventArgs e)
        {
            tbFtrackWin.BackColor = Color.Orange;
        }

        private void tbFtrackTim_TextChanged(object sender, EventArgs e)
        {
            tbFtrackTim.BackColor = Color.Orange;
        }

        /// <summary>
        /// The window and time fields can be edited only while tracking is on. tsBtnWrite still
        /// parses their text when it is off.
        /// </summary>
        private void cbTrackFiltr_CheckedChanged(object sender, EventArgs e)
        {
            labelFtrackWin.Enabled = cbTrackFiltr.Checked;
            labelFtrackTim.Enabled = cbTrackFiltr.Checked;
            tbFtrackTim.Enabled = cbTrackFiltr.Checked;
            tbFtrackWin.Enabled = cbTrackFiltr.Checked;
        }

        /// <summary>
        /// The border field can be edited only while the filter is on, but its text is parsed on
        /// every write.
        /// </summary>
        private void cbLPF_CheckedChanged(object sender, EventArgs e)
        {
            labelLPFborder.Enabled = cbLPF.Checked;
            tbLPFborder.Enabled = cbLPF.Checked;
        }
        
        /// <summary>
        /// Rebuilds the first variable's unit list from the table chosen by CBVal1: entries 0 and 1
        /// use edizm_lenth, 2 uses temperature, 3 uses voltage and 4 uses edizm_tarirov. Clearing
        /// leaves no selection, so the caller must pick one, and an index outside 0 to 4 leaves the
        /// list empty.
        /// </summary>
        private void FillPVEdizm()
        {
            int i = CBVal1.SelectedIndex;
            cbPVedizm.Items.Clear();
            cbPVedizm.Text = "";
            switch (i)
            {
                case 0:
                case 1:
                    for (int x = 0; x < edizm_lenth.Count; x++)
                    {
                        cbPVedizm.Items.Add(edizm_lenth[x].name);
                    }
                break;
                case 2:
                    for (int x = 0; x < edizm_temperature.Count; x++)
                    {
                        cbPVedizm.Items.Add(edizm_temperature[x].name);
                    }
                break;
                case 3:
                    for (int x = 0; x < edizm_voltage.Count; x++)
                    {
                        cbPVedizm.Items.Add(edizm_voltage[x].name);
                    }
                break;
                case 4:
                    for (int x = 0; x < edizm_tarirov.Count; x++)
                    {
                        cbPVedizm.Items.Add(edizm_tarirov[x].name);
                    }
                break;



            }
            cbPVedizm.BackColor = Color.White;
        }

        /// <summary>
        /// Selects the first unit whose code equals PVunitcode, searching the table FillPVEdizm
        /// filled, so FillPVEdizm must run first for the indexes to line up. If nothing matches,
        /// the selection is left as it is. The closing white reset undoes the orange that
        /// cbPVedizm_SelectedIndexChanged sets when the index is assigned.
        /// </summary>
        private void SetPVEdizm()
        {
            int i = CBVal1.SelectedIndex;
            switch (i)
            {
                case 0:
                case 1:
                    for (int x = 0; x < edizm_lenth.Count; x++)
                    {
                        if (edizm_lenth[x].code == main.device.DeviceData.PVunitcode.value)
                        {
                            cbPVedizm.SelectedIndex = x;
                            break;
                        }
                    }
                    break;
                case 2:
                    for (int x = 0; x < edizm_temperature.Count; x++)
                    {
                        if (edizm_temperature[x].code == main.device.DeviceData.PVunitcode.value)
                        {
                            cbPVedizm.SelectedIndex = x;
                            break;
                        }
                    }
                    break;
                case 3:
                    for (int x = 0; x < edizm_voltage.Count; x++)
                    {
                        if (edizm_voltage[x].code == main.device.DeviceData.PVunitcode.value)
                        {
                            cbPVedizm.SelectedIndex = x;
                            break;
                        }
                    }
                    break;
                case 4:
                    for (int x = 0; x < edizm_tarirov.Count; x++)
                    {
                        if (edizm_tarirov[x].code == main.device.DeviceData.PVunitcode.value)
                        {
                            cbPVedizm.SelectedIndex = x;
                            break;
                        }
                    }
                    break;


            }
            cbPVedizm.BackColor = Color.White;
        }

        /// <summary>
        /// Same as FillPVEdizm for the second variable, keyed on CBVal2.
        /// </summary>
        private void FillSVEdizm()
        {
            int i = CBVal2.SelectedIndex;
            cbSVedizm.Items.Clear();
            cbSVedizm.Text = "";
            switch (i)
            {
                case 0:
                case 1:
                    for (int x = 0; x < edizm_lenth.Count; x++)
                    {
                        cbSVedizm.Items.Add(edizm_lenth[x].name);
                    }
                    break;
                case 2:
                    for (int x = 0; x < edizm_temperature.Count; x++)
                    {
                        cbSVedizm.Items.Add(edizm_temperature[x].name);
                    }
                    break;
                case 3:
                    for (int x = 0; x < edizm_voltage.Count; x++)
                    {
                        cbSVedizm.Items.Add(edizm_voltage[x].name);
                    }
                    break;
                case 4:
                    for (int x = 0; x < edizm_tarirov.Count; x++)
                    {
                        cbSVedizm.Items.Add(edizm_tarirov[x].name);
                    }
                    break;



            }
            cbSVedizm.BackColor = Color.White;
        }

        /// <summary>
        /// Same as SetPVEdizm for the second variable, matching SVunitcode.
        /// </summary>
        private void SetSVEdizm()
        {
            int i = CBVal2.SelectedIndex;
            switch (i)
            {
                case 0:
                case 1:
                    for (int x = 0; x < edizm_lenth.Count; x++)
                    {
                        if (edizm_lenth[x].code == main.device.DeviceData.SVunitcode.value)
                        {
                            cbSVedizm.SelectedIndex = x;
                            break;
                        }
                    }
                    break;
                case 2:
                    for (int x = 0; x < edizm_temperature.Count; x++)
                    {
                        if (edizm_temperature[x].code == main.device.DeviceData.SVunitcode.value)
                        {
                            cbSVedizm.SelectedIndex = x;
                            break;
                        }
                    }
                    break;
                case 3:
                    for (int x = 0; x < edizm_voltage.Count; x++)
                    {
                        if (edizm_voltage[x].code == main.device.DeviceData.SVunitcode.value)
                        {
                            cbSVedizm.SelectedIndex = x;
                            break;
                        }
                    }
                    break;
                case 4:
                    for (int x = 0; x < edizm_tarirov.Count; x++)
                    {
                        if (edizm_tarirov[x].code == main.device.DeviceData.SVunitcode.value)
                        {
                            cbSVedizm.SelectedIndex = x;
                            break;
                        }
                    }
                    break;


            }
            cbSVedizm.BackColor = Color.White;
        }

        /// <summary>
        /// Fills the four unit tables in display order. Each entry's position is its combo index,
        /// and its code is what tsBtnWrite sends. Clearing first keeps a repeated call from
        /// duplicating entries. Reordering changes which index sends which code, but SetPVEdizm
        /// still finds the right entry because it matches by code.
        /// </summary>
        private void Initedizm()
        {
            edizm_lenth.Clear();
            edizm_lenth.Add(new _ED_IZM(0x31,"мм"));
            edizm_lenth.Add(new _ED_IZM(0x30, "см"));
            edizm_lenth.Add(new _ED_IZM(0x2D, "м"));

            edizm_voltage.Clear();
            edizm_voltage.Add(new _ED_IZM(0x24, "мВ"));
            edizm_voltage.Add(new _ED_IZM(0x3A, "В"));

            edizm_temperature.Clear();
            edizm_temperature.Add(new _ED_IZM(0x20, "°C"));
            edizm_temperature.Add(new _ED_IZM(0x23, "°K"));
            edizm_temperature.Add(new _ED_IZM(0x21, "°F"));

            edizm_tarirov.Clear();
            edizm_tarirov.Add(new _ED_IZM(0x29, "Литры"));
            edizm_tarirov.Add(new _ED_IZM(0x2B, "м3"));
        }

        private void cbSVedizm_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbSVedizm.BackColor = Color.Orange;
        }

        private void cbPVedizm_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbPVedizm.BackColor = Color.Orange;
        }

        /// <summary>
        /// Pairs a device unit code with the name shown in the unit combos. The byte code widens to
        /// the ushort unit fields on write and in the comparisons in SetPVEdizm and SetSVEdizm.
        /// </summary>
        public struct _ED_IZM
        {
            public byte code; 
            public string name;
            public _ED_IZM(byte incode, string inname)
            {
                code = incode;
                name = inname;
            }
        }
        /// <summary>
        /// Field initializers run before the constructor body, so these lists already exist when
        /// Initedizm clears and fills them.
        /// </summary>
        private List<_ED_IZM> edizm_lenth = new List<_ED_IZM>();
        private List<_ED_IZM> edizm_temperature = new List<_ED_IZM>();
        private List<_ED_IZM> edizm_voltage = new List<_ED_IZM>();
        private List<_ED_IZM> edizm_tarirov = new List<_ED_IZM>();

        private void tbLPFborder_TextChanged(object sender, EventArgs e)
        {
            tbLPFborder.BackColor = Color.Orange;
        }

        private void tbHysteresis_TextChanged(object sender, EventArgs e)
        {
            tbHysteresis.BackColor = Color.Orange;
        }
    }
}
