/*
 * Drives the settings, HART, service and extended-settings pages through the shared App fixture,
 * checking that values written to the gauge come back on the next read. Helpers read and set
 * control text, snapshot the message list and arrange answers for dialogs. A handler is registered
 * with OnForm before the click that opens its dialog, and a handler may register the next one
 * before closing its own, so chained dialogs are answered in order. Device fields are overwritten
 * with other values before each read-back.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SELVERIA.Tests
{
    [Collection("App")]
    public class SettingsTests
    {
        private readonly App app;

        public SettingsTests(App app)
        {
            this.app = app;
        }

        private string Text(Control page, string box)
        {
            return app.Get(m => App.Field<Control>(page, box).Text);
        }

        private void SetText(Control page, string box, string text)
        {
            app.Do(m => App.Field<Control>(page, box).Text = text);
        }

        /// <summary>
        /// Returns only the messages added after a count taken earlier with MessageCount.
        /// </summary>
        private string[] MessagesSince(int count)
        {
            lock (app.Messages)
                return app.Messages.Skip(count).ToArray();
        }

        private int MessageCount()
        {
            lock (app.Messages)
                return app.Messages.Count;
        }

        /// <summary>
        /// Parses the page's clock label in its fixed day.month.two-digit-year format, whatever the
        /// test culture is.
        /// </summary>
        private static DateTime Clock(string label)
        {
            return DateTime.ParseExact(label, "dd.MM.yy HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>Прибор -> Ввести пароль...: the dialog gets the password, OK sends it.</summary>
        private void EnterPassword(string password)
        {
            // The handler must be registered before the menu click that shows the dialog.
            app.OnForm<formPassword>(f =>
            {
                App.Field<TextBox>(f, "tbPassword").Text = password;
                App.Field<Button>(f, "btnOk").PerformClick();
            });
            app.Click(app.Main, "TSMenuItemPassword_Click");
            // the password's result starts the extended settings read
            app.WaitIdle();
            app.WaitIdle();
        }

        /// <summary>The next message box (a question) is answered Yes; next runs first.</summary>
        private void AnswerYes(Action next)
        {
            // The message box form type is looked up by name in the Windows Forms assembly.
            // AnswerYesTo, a private generic, is closed over it by reflection because the type is
            // known only at run time.
            Type box = typeof(Form).Assembly.GetTypes().First(t => t.Name == "MessageBoxForm");
            GetType().GetMethod("AnswerYesTo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .MakeGenericMethod(box).Invoke(this, new object[] { next });
        }

        private void AnswerYesTo<T>(Action next) where T : Form
        {
            app.OnForm<T>(f =>
            {
                // next runs before the answer is set, so the handler for the following dialog is
                // in place before this box closes.
                if (next != null)
                    next();
                f.DialogResult = DialogResult.Yes;
            });
        }

        /// <summary>The calibration's current dialog gets current and OK; its question is answered Yes.</summary>
        private void Measure(float current, Action next)
        {
            app.OnForm<Calibration_form_current>(f =>
            {
                // Sets the measured current, arranges a Yes for the question that follows, then
                // confirms with OK.
                App.Field<NumericUpDown>(f, "nudCurrent").Value = (decimal)current;
                AnswerYes(next);
                f.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>
        /// Types the test current for loop 1 or 2 and clicks that loop's set button.
        /// </summary>
        private void SetCurrent(Control page, int loop, string current)
        {
            SetText(page, "tbSetCurrent" + loop, current);
            app.Click(page, "btnSetCurrent" + loop + "_Click");
            app.WaitIdle();
        }

        [Fact]
        public void MainSettingsReadWriteAndDeviceClock()
        {
            app.Connect(__Protocol.USB);
            var w = app.Get(m => m.wSettings);
            app.Click(w, "tsBtnRead_Click");
            app.WaitIdle();
            // Damping is raised by 1 so the written value differs from what was read.
            float dumping = app.Get(m => m.device.DeviceData.PVdumping.value) + 1;
            SetText(w, "tbDumping1", dumping.ToString());
            app.Click(w, "tsBtnWrite_Click");
            app.WaitIdle();

            // PVdumping is zeroed and Hours is set to 99, which is no valid hour, so the read must
            // refresh both.
            app.Do(m => { m.device.DeviceData.PVdumping.value = 0; m.device.DeviceData.Hours.value = 99; });
            app.Click(w, "tsBtnRead_Click");
            app.WaitIdle();
            Assert.Equal(dumping, app.Get(m => m.device.DeviceData.PVdumping.value));
            // The box shows the value with one decimal under the current culture.
            Assert.Equal(dumping.ToString("F1"), Text(w, "tbDumping1"));
            // The clock label must be at most 5 s ahead of the PC clock or 10 s behind it.
            Assert.InRange((DateTime.Now - Clock(Text(w, "labelDeviceClock"))).TotalSeconds, -5, 10);

            app.Do(m => m.device.DeviceData.Hours.value = 99);
            // Synchronising sets the device clock, and a separate time read must then show it
            // close to now.
            app.Click(w, "btnSynchro_Click");
            app.WaitIdle();
            app.Click(w, "tSBtnGetTime_Click");
            app.WaitIdle();
            Assert.InRange((DateTime.Now - Clock(Text(w, "labelDeviceClock"))).TotalSeconds, -5, 10);
        }

        [Fact]
        public void MainSettingsRefuseBadValueWithMessage()
        {
            app.Connect(__Protocol.USB);
            var w = app.Get(m => m.wSettings);
            ushort distance = app.Get(m => m.device.DeviceData.work_distance.value);
            int n = MessageCount();
            // A negative work distance is refused with a message, and the read afterwards shows
            // the stored value untouched.
            SetText(w, "tbWorkDistance", "-1");
            app.Click(w, "tsBtnWrite_Click");
            app.WaitIdle();
            Assert.Contains("Ошибка в значениях параметров", MessagesSince(n));

            app.Click(w, "tsBtnRead_Click");
            app.WaitIdle();
            Assert.Equal(distance, app.Get(m => m.device.DeviceData.work_distance.value));
            Assert.Equal(distance.ToString(), Text(w, "tbWorkDistance"));
        }

        [Fact]
        public void HartPageReadsAndWritesTagLongTagDescriptorMessageAndDate()
        {
            app.Connect(__Protocol.HART);
            var w = app.Get(m => m.wHartSettings);
            app.Click(w, "tsBtnRead_Click");
            app.WaitIdle();
            // The tag must be non-blank after a read before it is changed.
            Assert.NotEqual("", Text(w, "tbTag").Trim());

            // The short tag goes through packed ASCII, which holds only upper-case letters, so it
            // comes back upper-case, while the long tag keeps its case.
            SetText(w, "tbTag", "lt-02");
            SetText(w, "tbLongTag", "Long tag 02");
            SetText(w, "tbDescriptor", "TANK 2");
            SetText(w, "tbMessage", "CHECKED BY TEST");
            app.Do(m =>
            {
                App.Field<NumericUpDown>(w, "nudDay").Value = 15;
                App.Field<NumericUpDown>(w, "nudMonth").Value = 6;
                App.Field<NumericUpDown>(w, "nudYear").Value = 2023;
            });
            app.Click(w, "tsBtnWrite_Click");
            app.WaitIdle();

            // A fresh, empty HART data structure makes every field checked below come from the
            // read.
            app.Do(m => m.device.HARTDeviceData = new ElsaZa.SELVERIA_Device.__HART_DEVICE_DATA());
            app.Click(w, "tsBtnRead_Click");
            app.WaitIdle();
            var d = app.Get(m => m.device.HARTDeviceData);
            Assert.Equal("LT-02", d.Tag.Trim());
            Assert.Equal("Long tag 02", d.LongTag.Trim());
            Assert.Equal("TANK 2", d.Descriptor.Trim());
            Assert.Equal("CHECKED BY TEST", d.Message.Trim());
            Assert.Equal(new DateTime(2023, 6, 15), new DateTime(d.Data.year, d.Data.month, d.Data.day));
            // The page shows the message exactly as read, padding included, since it is compared
            // untrimmed.
            Assert.Equal(d.Message, Text(w, "tbMessage"));
        }

        [Fact]
        public void ServicePasswordUnlocksServicePagesAndMenuOnlyWhenRight()
        {
            app.Connect(__Protocol.USB);
            var nodes = app.Get(m => App.Field<TreeView>(m, "TreeView").Nodes[0].Nodes);
            var items = new[] { "TSMenuItemSetSerialNum", "TSMenuItemSaveAsFactory", "TSMenuItemLoadDefault", "TSMenuItemCalibration" };

            // A wrong password leaves the service flag off, both tree nodes tagged Disable and the
            // service menu items hidden.
            EnterPassword("1111");
            Assert.False(app.Get(m => m.device.ServicePasswordOk));
            Assert.Equal("Disable", app.Get(m => nodes["NodeExtendedSettings"].Tag));
            Assert.Equal("Disable", app.Get(m => nodes["NodeService"].Tag));
            Assert.DoesNotContain(items, i => app.Get(m => App.Field<ToolStripMenuItem>(m, i).Available));

            // The accepted password enables both nodes and makes every item both available and
            // enabled.
            EnterPassword("1234");
            Assert.True(app.Get(m => m.device.ServicePasswordOk));
            Assert.Equal("Enable", app.Get(m => nodes["NodeExtendedSettings"].Tag));
            Assert.Equal("Enable", app.Get(m => nodes["NodeService"].Tag));
            Assert.All(items, i => Assert.True(app.Get(m => App.Field<ToolStripMenuItem>(m, i).Available && App.Field<ToolStripMenuItem>(m, i).Enabled)));
        }

        [Fact]
        public void ExtendedSettingsReadWriteFlagsAndPiecewise()
        {
            app.Connect(__Protocol.USB);
            EnterPassword("1234");
            var w = app.Get(m => m.wExtSettings);
            app.Click(w, "btnRead_Click");
            app.WaitIdle();
            var before = app.Get(m => m.device.DeviceData);
            // Toggling cbFlag3 flips bit 3 of flags, value 8. For example, flags 5 becomes 5 ^ 8 =
            // 13, which the flags box must show.
            app.OnForm<formFlags>(f =>
            {
                var flag = App.Field<CheckBox>(f, "cbFlag3");
                flag.Checked = !flag.Checked;
                App.Field<Button>(f, "btnOk").PerformClick();
            });
            app.Click(w, "btnFlags_Click");
            Assert.Equal((before.flags.value ^ 8).ToString(), Text(w, "tbFlags"));
            SetText(w, "tbMinPeriod", (before.min_period.value + 1).ToString());
            app.Click(w, "btnWrite_Click");
            app.WaitIdle();

            // KfAK is zeroed though it was not edited, so matching its earlier value after the
            // read shows the write left it unchanged.
            app.Do(m => { m.device.DeviceData.flags.value = 0; m.device.DeviceData.min_period.value = 0; m.device.DeviceData.KfAK.value = 0; });
            app.Click(w, "btnRead_Click");
            app.WaitIdle();
            Assert.Equal(before.flags.value ^ 8, app.Get(m => m.device.DeviceData.flags.value));
            Assert.Equal(before.min_period.value + 1, app.Get(m => m.device.DeviceData.min_period.value));
            Assert.Equal(before.KfAK.value, app.Get(m => m.device.DeviceData.KfAK.value));
            Assert.Equal((before.min_period.value + 1).ToString(), Text(w, "tbMinPeriod"));

            // under a culture whose decimal separator is a dot, a typed dot is that separator
            // (Invoke restores the culture when the call returns)
            app.Do(m =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                App.Field<Control>(w, "tbKpofa").Text = "1.5";
                app.Click(w, "btnWrite_Click");
            });
            app.WaitIdle();
            Assert.Equal(1.5f, app.Get(m => m.device.DeviceData.kpofa.value));

            var grid = App.Field<DataGridView>(w, "dgvPiecewise");
            app.Click(w, "btnReadPiecewise_Click");
            app.WaitIdle();
            // Row 2 of the piecewise table gets input 7000 and output 6500. Zeroing them in the
            // device data before the read proves the values come from the gauge.
            app.Do(m => { grid[0, 2].Value = 7000f; grid[1, 2].Value = 6500f; });
            app.Click(w, "btnWritePiecewise_Click");
            app.WaitIdle();
            app.Do(m => { m.device.PiecewiseData[2].in_val = 0; m.device.PiecewiseData[2].out_val = 0; });
            app.Click(w, "btnReadPiecewise_Click");
            app.WaitIdle();
            Assert.Equal(7000f, app.Get(m => m.device.PiecewiseData[2].in_val));
            Assert.Equal(6500f, app.Get(m => m.device.PiecewiseData[2].out_val));
            Assert.Equal(6500f, app.Get(m => (float)grid[1, 2].Value));

            // over HART the page shows the gauge's slot 130 (kpofa, 1.5 as written above) and writes it back unchanged
            float kpofa = app.Get(m => m.device.DeviceData.kpofa.value);
            app.Connect(__Protocol.HART);
            EnterPassword("1234");
            Assert.Equal(kpofa.ToString("F2"), Text(w, "tbKpofa"));
            app.Click(w, "btnWrite_Click");
            app.WaitIdle();
            app.Connect(__Protocol.USB);
            Assert.Equal(kpofa, app.Get(m => m.device.DeviceData.kpofa.value));
        }

        [Fact]
        public void ExtendedSettingsTestCurrentsAndLoopCalibration()
        {
            app.Connect(__Protocol.USB);
            EnterPassword("1234");
            var w = app.Get(m => m.wExtSettings);
            // Fixing loop 1 at 12 must set bit 0x0800 of Status, which is read back with the
            // settings.
            SetCurrent(w, 1, "12");
            app.Click(w, "btnRead_Click");
            app.WaitIdle();
            Assert.Equal(0x0800, app.Get(m => m.device.Status & 0x0800));
            SetCurrent(w, 1, "0");
            SetCurrent(w, 2, "8");
            app.Click(w, "btnRead_Click");
            app.WaitIdle();
            Assert.Equal(8f, app.Get(m => m.device.DeviceData.fix_current_2.value));
            // The loop 2 box shows the fixed current to two decimals under the current culture.
            Assert.Equal((8f).ToString("F2"), Text(w, "tbSetCurrent2"));
            SetCurrent(w, 2, "0");

            int n = MessageCount();
            // Calibrating loop 1 over USB only shows a message that it needs HART.
            app.Click(w, "btnCalibrCurr1_Click");
            Assert.Contains("Только для подключения по протоколу HART", MessagesSince(n));

            var before = app.Get(m => m.device.DeviceData);
            // Two chained dialogs: 4.1 mA is measured at the low point and 19.9 mA at the high
            // point, each followed by a Yes.
            Measure(4.1f, () => Measure(19.9f, null));
            app.Click(w, "btnCalibrCurr2_Click");
            app.WaitIdle();
            // A low reading of 4.1 must lower the 4 mA DAC value, and a high reading of 19.9 must
            // raise the 20 mA one.
            Assert.True(app.Get(m => m.device.DeviceData.DAC2_4mA.value) < before.DAC2_4mA.value);
            Assert.True(app.Get(m => m.device.DeviceData.DAC2_20mA.value) > before.DAC2_20mA.value);
            Assert.Equal(app.Get(m => m.device.DeviceData.DAC2_4mA.value).ToString(), Text(w, "tbDAC2_4mA"));

            // Loop 1 is calibrated over HART after the password is entered again on the new
            // connection.
            app.Connect(__Protocol.HART);
            EnterPassword("1234");
            before = app.Get(m => m.device.DeviceData);
            Measure(4.1f, () => Measure(19.9f, null));
            app.Click(w, "btnCalibrCurr1_Click");
            app.WaitIdle();
            Assert.True(app.Get(m => m.device.DeviceData.DAC1_4mA.value) < before.DAC1_4mA.value);
            Assert.True(app.Get(m => m.device.DeviceData.DAC1_20mA.value) > before.DAC1_20mA.value);
            Assert.Equal(app.Get(m => m.device.DeviceData.DAC1_20mA.value).ToString(), Text(w, "tbDAC1_20mA"));
        }

        [Fact]
        public void ServiceInfoPageReadsSupplyBatteryAndTemperature()
        {
            app.Connect(__Protocol.USB);
            var w = app.Get(m => m.wServiceInfo);
            app.Do(m => { m.device.DeviceData.v5v5.value = 0; m.device.DeviceData.vbat.value = 0; m.device.DeviceData.temp_val.value = 0; });
            app.Click(w, "tsBtnRead_Click");
            app.WaitIdle();
            // The read must replace the zeros with the gauge's supply, battery and temperature
            // readings, formatted under the current culture.
            Assert.Equal((24f).ToString("F2"), Text(w, "tbV5v5"));
            Assert.Equal((3f).ToString("F2"), Text(w, "tbVbat"));
            Assert.Equal((35f).ToString("F1"), Text(w, "tbTemp"));
        }
    }
}
