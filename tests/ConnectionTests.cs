using System.Windows.Forms;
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
    }
}
