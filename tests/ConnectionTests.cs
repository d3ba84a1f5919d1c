using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElsaZa;
using Microsoft.Win32;
using Xunit;

namespace SELVERIA.Tests
{
    [Collection("App")]
    public class ConnectionTests
    {
        private readonly App app;

        public ConnectionTests(App app)
        {
            this.app = app;
        }

        [Fact]
        public void MainWindowOpensWithTreeMenusToolBarStatusAndLog()
        {
            // Each control read goes through app.Get so it runs on the UI thread. Field itself
            // only reads a reference, so it can run on the test thread.
            Assert.True(app.Get(m => m.Visible));
            var tree = App.Field<TreeView>(app.Main, "TreeView");
            Assert.Equal(10, app.Get(m => tree.Nodes[0].Nodes.Count));
            Assert.Equal(4, app.Get(m => App.Field<MenuStrip>(m, "menuStrip1").Items.Count));
            Assert.NotNull(App.Field<RichTextBox>(app.Main, "rtbLog"));
            Assert.Contains("Порт:", app.Get(m => App.Field<ToolStripStatusLabel>(m, "StatusLabel1").Text));
        }

        [Fact]
        public void UsbConnectReadsIdentitySettingsValuesAndTaring()
        {
            app.Connect(__Protocol.USB);
            Assert.True(app.Get(m => m.device.online));
            Assert.Equal(64263, app.Get(m => (int)m.device.DeviceData.DeviceID.value));
            Assert.Equal(6000, app.Get(m => (int)m.device.DeviceData.work_distance.value));
            Assert.True(app.Get(m => m.device.TaringData_readed));
            Assert.True(app.Get(m => m.wSettings.Enabled));
            Assert.Contains("Зав. № ", app.Get(m => App.Field<ToolStripLabel>(m, "tsLabelInfo").Text));
        }

        [Fact]
        public void ModbusSettingsConnectAndAreSavedOnExitAndReadAtNextStart()
        {
            // Connect is not used here, because this test fills in more fields than Connect does,
            // so a live connection is dropped by hand first.
            if (app.Get(m => m.device.online))
                app.Click(app.Main, "BtnPortConnect_Click");
            app.OnForm<formConnectSett>(f =>
            {
                // The indices match the saved values checked below: protocol 2 gives "MODBUS",
                // baud rate 2 gives "9600", parity 1 gives "Even" and stop bits 1 gives "Two".
                App.Field<ComboBox>(f, "CBProtocol").SelectedIndex = 2;
                var port = App.Field<ComboBox>(f, "CBPort");
                port.Items.Add(app.Port);
                port.SelectedItem = app.Port;
                App.Field<ComboBox>(f, "CBBaudRate").SelectedIndex = 2;
                App.Field<TextBox>(f, "tbAdress").Text = "1";
                App.Field<ComboBox>(f, "cbParity").SelectedIndex = 1;
                App.Field<ComboBox>(f, "cbStopBits").SelectedIndex = 1;
                App.Field<Button>(f, "btnOK").PerformClick();
            });
            app.Click(app.Main, "TSMenuItemConnectSettings_Click");
            app.WaitIdle();
            Assert.True(app.Get(m => m.device.online));
            Assert.Equal(64263, app.Get(m => (int)m.device.DeviceData.DeviceID.value));
            Assert.Equal(6000, app.Get(m => (int)m.device.DeviceData.work_distance.value));
            Assert.Equal(2000f, app.Get(m => m.device.DeviceData.distance.value));
            Assert.True(app.Get(m => m.wSettings.Enabled));

            // The registry is read only after Stop, so the values checked are the ones written
            // when the window closed.
            app.Stop();
            using (var key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\BELTARA-RBU"))
            {
                Assert.Equal("MODBUS", key.GetValue("Protocol").ToString());
                Assert.Equal(app.Port, key.GetValue("Port").ToString());
                Assert.Equal("9600", key.GetValue("BaudRate").ToString());
                Assert.Equal("1", key.GetValue("DeviceAdress").ToString());
                Assert.Equal("Even", key.GetValue("PortParity").ToString());
                Assert.Equal("Two", key.GetValue("PortStopBits").ToString());
            }
            // Start runs a new MainForm on the same UI thread, and that form loads the saved
            // settings.
            app.Start();
            Assert.Equal(__Protocol.MODBUS, app.Get(m => m.Protocol));
            Assert.Equal(app.Port, app.Get(m => m.Port));
            Assert.Equal(9600, app.Get(m => m.BaudRate));
            Assert.Equal(1, app.Get(m => m.DeviceAdress));
            Assert.Equal(Parity.Even, app.Get(m => m.PortParity));
            Assert.Equal(StopBits.Two, app.Get(m => m.PortStopBits));

            // OK keeps a saved port that is not in the dialog's list
            app.OnForm<formConnectSett>(f => App.Field<Button>(f, "btnOK").PerformClick());
            // OnForm handlers are used once, so a new one is registered before each dialog opens.
            app.Click(app.Main, "TSMenuItemConnectSettings_Click");
            app.WaitIdle();
            Assert.Equal(app.Port, app.Get(m => m.Port));
            Assert.True(app.Get(m => m.device.online));
        }

        [Fact]
        public void HartConnectFindsTheDeviceAndReadsItBehindTheWaitWindow()
        {
            bool spinner = false;
            app.OnForm<formSpinner>(f => spinner = true);
            // Disconnecting first makes Connect open a fresh connection even if HART was already
            // online. Without it, Connect would return early and the wait window would never open.
            if (app.Get(m => m.device.online))
                app.Click(app.Main, "BtnPortConnect_Click");
            app.Connect(__Protocol.HART);
            Assert.True(app.Get(m => m.device.online));
            Assert.Equal(251, app.Get(m => m.device.hart.HartSettings.Manufacturer_code));
            Assert.Equal(7, app.Get(m => m.device.hart.HartSettings.Device_type));
            // The HART device ID must equal the low 24 bits of the serial number.
            Assert.Equal(app.Get(m => m.device.DeviceData.SerialNumber.value) & 0xFFFFFF, app.Get(m => m.device.HARTDeviceData.Device_ID));
            Assert.Equal(64263, app.Get(m => (int)m.device.DeviceData.DeviceID.value));
            Assert.Equal(6000, app.Get(m => (int)m.device.DeviceData.work_distance.value));
            Assert.Equal(2000f, app.Get(m => m.device.DeviceData.distance.value));
            Assert.True(spinner);
            // The third tree node's Tag follows the protocol: "Enable" under HART and "Disable"
            // after switching to USB.
            var hartNode = app.Get(m => App.Field<TreeView>(m, "TreeView").Nodes[0].Nodes[2]);
            Assert.Equal("Enable", app.Get(m => hartNode.Tag));

            app.Connect(__Protocol.USB);
            Assert.Equal("Disable", app.Get(m => hartNode.Tag));
        }

        [Fact]
        public void HartBadChecksumIsRejectedAndASilentLineDropsTheConnection()
        {
            using (var pty = new PtyPair())
            {
                // This device is separate from the main window's device and talks only to this pty
                // pair. It is built on the UI thread like the program's own device.
                var device = app.Get(m => new SELVERIA_Device(m, __Protocol.HART));
                app.Do(m => device.Connect(pty.PortName, 1200, 0, Parity.Odd, StopBits.One));

                // ReadWait blocks until a reply arrives or its tries run out, so it runs on a task
                // while the test answers as the slave.
                var bad = Task.Run(() => device.hart.ReadWait(1, new byte[0], false));
                byte[] request = pty.Read();
                Assert.NotEmpty(request);
                for (int i = 0; i < 3; i++)
                {
                    // Each retry must resend exactly the first request.
                    if (i > 0)
                        Assert.Equal(request, pty.Read());
                    // For cmd 1 with body 00 00 41 20 the frame is FF FF 06 80 01 04 00 00 41 20,
                    // and its XOR from byte 2 is E2. Flipping it with 0x55 gives B7, which must be
                    // rejected.
                    byte[] reply = HartReply(new byte[] { 0x80 }, 1, 0, 0, 0x41, 0x20);
                    reply[reply.Length - 1] ^= 0x55;
                    pty.Write(reply);
                }
                Assert.False(bad.Result.isDone);
                Assert.Empty(pty.Read(1500));

                // A late reply already waiting is not the answer; bytes after the checksum are not data.
                pty.Write(HartReply(new byte[] { 0x80 }, 1, 0, 0, 0x99, 0x99));
                // The pause lets the stale reply arrive before the next ReadWait starts, so that
                // ReadWait has to discard it.
                Thread.Sleep(300);
                var good = Task.Run(() => device.hart.ReadWait(1, new byte[0], false));
                pty.Read();
                // The first two body bytes come back as Status1 and Status2 and the rest as
                // InData. The two zeros after the checksum must be ignored.
                pty.Write(HartReply(new byte[] { 0x80 }, 1, 0, 0x10, 0x41, 0x20).Concat(new byte[] { 0, 0 }).ToArray());
                Assert.True(good.Result.isDone);
                Assert.Equal(1, good.Result.CMD);
                Assert.Equal(0, good.Result.Status1);
                Assert.Equal(0x10, good.Result.Status2);
                Assert.Equal(new byte[] { 0x41, 0x20 }, good.Result.InData);
                Assert.False(device.hart.IsBusy);

                app.Do(m => device.ReadDeviceInfo());
                pty.Read();
                // A five-byte address makes HartReply use the long-frame delimiter 0x86.
                pty.Write(HartReply(new byte[5], 165, 0, 0, 0xFB, 0x07, 0, 1, 0, 1, 0, 3, 1, 0, 0, 20));
                WaitDone(device);
                Assert.True(app.Get(m => device.online));

                // No answer: six exchanges of three tries each, then the connection drops.
                app.Do(m => device.ReadTaring());
                int tries = 0;
                while (pty.Read(3000).Length > 0)
                    tries++;
                WaitDone(device);
                Assert.Equal(18, tries);
                Assert.False(app.Get(m => device.online));
                Assert.False(app.Get(m => device.PortConnected));
            }
        }

        // A slave reply: preamble, delimiter (06 short address, 86 long), address, command, byte count, body, XOR.
        private static byte[] HartReply(byte[] address, byte cmd, params byte[] body)
        {
            // Byte 2 holds the delimiter: 0x06 for a one-byte address, 0x86 for any other length.
            var f = new List<byte> { 0xFF, 0xFF, (byte)(address.Length == 1 ? 0x06 : 0x86) };
            f.AddRange(address);
            f.Add(cmd);
            f.Add((byte)body.Length);
            f.AddRange(body);
            // The XOR covers everything after the two preamble bytes, from the delimiter through
            // the last body byte.
            f.Add(f.Skip(2).Aggregate((byte)0, (c, x) => (byte)(c ^ x)));
            return f.ToArray();
        }

        /// <summary>
        /// Polls this device's worker, not the main window's, for up to 300 × 100 ms = 30 s. It
        /// does not fail on timeout; the assertions that follow catch a job that never ended.
        /// </summary>
        private void WaitDone(SELVERIA_Device device)
        {
            for (int i = 0; i < 300 && app.Get(m => device.device_background_worker.IsBusy); i++)
                Thread.Sleep(100);
            Thread.Sleep(300);
        }
    }
}
