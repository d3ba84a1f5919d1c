using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SELVERIA.Tests
{
    [Collection("App")]
    public class DeviceMenuTests
    {
        private readonly App app;

        public DeviceMenuTests(App app)
        {
            this.app = app;
        }

        /// <summary>
        /// The tests that use service menu items call this before their first menu action.
        /// </summary>
        private void EnterServicePassword()
        {
            app.OnForm<formPassword>(f =>
            {
                App.Field<TextBox>(f, "tbPassword").Text = "1234";
                App.Field<Button>(f, "btnOk").PerformClick();
            });
            app.Click(app.Main, "TSMenuItemPassword_Click");
            app.WaitIdle();
            Assert.True(app.Get(m => m.device.ServicePasswordOk));
        }

        private void Menu(string handler)
        {
            app.Click(app.Main, handler);
            app.WaitIdle();
        }

        /// <summary>
        /// The value is set and written in one UI-thread call, so the worker starts with the new
        /// value.
        /// </summary>
        private void WriteWorkDistance(ushort value)
        {
            app.Do(m =>
            {
                m.device.DeviceData.work_distance.value = value;
                m.device.WriteSettings();
            });
            app.WaitIdle();
        }

        /// <summary>
        /// Zeroing first means the returned value must have come from the device, not from a stale
        /// copy.
        /// </summary>
        private ushort ReadWorkDistance()
        {
            app.Do(m =>
            {
                m.device.DeviceData.work_distance.value = 0;
                m.device.ReadSettigs();
            });
            app.WaitIdle();
            return app.Get(m => m.device.DeviceData.work_distance.value);
        }

        /// <summary>
        /// The sequence runs: save 5100 as factory, write 5200, load factory (reads back 5100),
        /// then load defaults (reads back 6000).
        /// </summary>
        [Fact]
        public void DeviceMenuSavesAndLoadsFactoryLoadsDefaultsAndRestarts()
        {
            app.Connect(__Protocol.USB);
            EnterServicePassword();
            WriteWorkDistance(5100);
            Menu("TSMenuItemSaveAsFactory_Click");
            WriteWorkDistance(5200);
            Menu("TSMenuItemLoadFactory_Click");
            Assert.Equal(5100, ReadWorkDistance());
            Menu("TSMenuItemLoadDefault_Click");
            Assert.Equal(6000, ReadWorkDistance());
            // A fixed loop current (status 0x0800) is what a restart ends.
            app.Do(m => m.device.RunInternalProgramm(3, BitConverter.GetBytes(12f).Reverse().ToArray()));
            app.WaitIdle();
            app.Do(m => m.device.ReadDeviceVals());
            app.WaitIdle();
            Assert.Equal(0x0800, app.Get(m => (int)m.device.Status & 0x0800));
            // A reset drops the connection, so the test connects again before checking the status
            // bit.
            Menu("TSMenuItemResetDevice_Click");
            Assert.False(app.Get(m => m.device.online));
            app.Connect(__Protocol.USB);
            Assert.Equal(0, app.Get(m => (int)m.device.Status & 0x0800));
        }

        [Fact]
        public void SerialNumberReachesGaugeAndStatusBar()
        {
            app.Connect(__Protocol.USB);
            EnterServicePassword();
            // Adding one guarantees the serial number differs from the one already stored.
            uint serial = app.Get(m => m.device.DeviceData.SerialNumber.value) + 1;
            app.OnForm<formSerialNum>(f =>
            {
                App.Field<TextBox>(f, "tbSerialNum").Text = serial.ToString();
                App.Field<Button>(f, "btnOk").PerformClick();
            });
            Menu("TSMenuItemSetSerialNum_Click");
            Assert.EndsWith("Зав. № " + serial, app.Get(m => App.Field<ToolStripLabel>(m, "tsLabelInfo").Text));
            // The stored value is cleared and read back from the gauge, so the assertion proves
            // the gauge kept the new number.
            app.Do(m =>
            {
                m.device.DeviceData.SerialNumber.value = 0;
                m.device.ReadDeviceInfo();
            });
            app.WaitIdle();
            Assert.Equal(serial, app.Get(m => m.device.DeviceData.SerialNumber.value));
        }

        [Fact]
        public void CalibrationNamesAreKeptAcrossStarts()
        {
            app.Connect(__Protocol.USB);
            EnterServicePassword();
            app.OnForm<formCalibrationDevice>(f =>
            {
                App.Field<TextBox>(f, "tbSetuper").Text = "Иванов";
                App.Field<TextBox>(f, "tbControler").Text = "Петров";
                App.Field<Button>(f, "btnOk").PerformClick();
            });
            app.Click(app.Main, "TSMenuItemCalibration_Click");
            app.Stop();
            // What a new process reads: the saved user settings.
            object settings = typeof(MainForm).Assembly.GetType("SELVERIA.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.GetType().GetMethod("Reload").Invoke(settings, null);
            // The new main window must load both names from the reloaded settings.
            app.Start();
            Assert.Equal("Иванов", app.Get(m => m.Setuper));
            Assert.Equal("Петров", app.Get(m => m.Controler));
        }

        [Fact]
        public void RbuFileSavedAndLoadedBack()
        {
            app.Connect(__Protocol.USB);
            // Files go under app.Dir, which Dispose deletes.
            string path = Path.Combine(app.Dir, "settings.rbu");
            ushort distance = app.Get(m => m.device.DeviceData.work_distance.value);
            float pvmax = app.Get(m => m.device.DeviceData.PVmax.value);
            app.Do(m => m.Save_DeviceParameter2(path));
            // Both values are changed after saving, so loading must restore the saved ones.
            app.Do(m =>
            {
                m.device.DeviceData.work_distance.value = (ushort)(distance + 1);
                m.device.DeviceData.PVmax.value = pvmax + 1;
            });
            // Call is needed because the method is private. The message box it opens is closed by
            // App, and its text is kept in Messages.
            app.Call(app.Main, "Load_DeviceParameter2", path);
            Assert.Contains(app.Messages, s => s.StartsWith("Параметры загружены"));
            Assert.Equal(distance, app.Get(m => m.device.DeviceData.work_distance.value));
            Assert.Equal(pvmax, app.Get(m => m.device.DeviceData.PVmax.value));
        }

        [Fact]
        public void ExchangeLogShowsHidesClearsAndSaves()
        {
            var item = App.Field<ToolStripMenuItem>(app.Main, "TSMenuItemViewLog");
            var box = App.Field<GroupBox>(app.Main, "gbLog");
            var log = App.Field<RichTextBox>(app.Main, "rtbLog");
            // The log view is toggled away from its current state and back, leaving it as it was.
            // The handler is raised directly, so Checked is set by hand before each call.
            bool shown = app.Get(m => item.Checked);
            app.Do(m => item.Checked = !shown);
            app.Click(app.Main, "TSMenuItemViewLog_Click");
            Assert.Equal(!shown, app.Get(m => box.Visible));
            app.Do(m => item.Checked = shown);
            app.Click(app.Main, "TSMenuItemViewLog_Click");
            Assert.Equal(shown, app.Get(m => box.Visible));

            app.Do(m => m.logprintln("проверка журнала"));
            string path = Path.Combine(app.Dir, "log.txt");
            // Mono's SaveFileDialog is a CommonDialog.DialogForm: type the name and press Save.
            app.OnForm(typeof(Form).Assembly.GetType("System.Windows.Forms.CommonDialog+DialogForm"), f =>
            {
                object dialog = App.Field<CommonDialog>(f, "owner");
                FieldInfo name = typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo save = typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance);
                ((ComboBox)name.GetValue(dialog)).Text = path;
                ((Button)save.GetValue(dialog)).PerformClick();
            });
            // The save handler opens the dialog, so the handler above must be registered first.
            app.Click(app.Main, "ButtonSave_Click");
            Assert.Contains("проверка журнала", File.ReadAllText(path));

            app.Click(app.Main, "ButtonClear_Click");
            Assert.Equal("", app.Get(m => log.Text));
        }

        [Fact]
        public void SlotRecordsOfBothSizesAreParsed()
        {
            using (var pty = new PtyPair())
            {
                ElsaZa.SELVERIA_Device device = null;
                app.Do(m =>
                {
                    device = new ElsaZa.SELVERIA_Device(m, __Protocol.USB);
                    // This device talks only to the pty, not to the gauge; the test plays the
                    // device side.
                    device.Connect(pty.PortName, 921600, 0, Parity.None, StopBits.One);
                    device.ReadSettigs();
                });
                // The request's byte 4 holds the command: 150 for the first read and 153 for the
                // second.
                Assert.Equal(150, pty.Read()[4]);
                // Data bytes 17 70 and 13 88, read most significant byte first, give the 6000 and
                // 5000 asserted below.
                pty.Write(UsbReply(150, 7, 0x17, 0x70, 8, 0x13, 0x88));
                Assert.Equal(153, pty.Read()[4]);
                // flags 0x00010002, an unwritten record (slot 0), PV damping 2.5
                pty.Write(UsbReply(153, 101, 0, 1, 0, 2, 0, 0, 0, 0, 0, 115, 0x40, 0x20, 0, 0));
                // Waits up to 50 × 100 ms for the worker to finish parsing.
                for (int i = 0; i < 50 && app.Get(m => device.device_background_worker.IsBusy); i++)
                    Thread.Sleep(100);
                // The device is disconnected before PtyPair is disposed at the end of the using
                // block.
                app.Do(m => device.Disconnect());
                Assert.Equal(6000, device.DeviceData.work_distance.value);
                Assert.Equal(5000, device.DeviceData.base_height.value);
                Assert.Equal(0x00010002u, device.DeviceData.flags.value);
                Assert.Equal(2.5f, device.DeviceData.PVdumping.value);
            }
        }

        /// <summary>
        /// The frame is 1F 77, a length byte at index 2, the command at index 5, the data, and then
        /// 2F 55. The length counts the whole frame, trailer included: seven data bytes give 8 + 7
        /// + 2 = 17.
        /// </summary>
        private static byte[] UsbReply(byte cmd, params byte[] data)
        {
            var f = new List<byte> { 0x1F, 0x77, 0, 0, 0, cmd, 0, 0 };
            f.AddRange(data);
            f.Add(0x2F);
            f.Add(0x55);
            f[2] = (byte)f.Count;
            return f.ToArray();
        }
    }
}
