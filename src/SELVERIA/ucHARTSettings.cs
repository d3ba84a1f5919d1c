using System;
using System.Windows.Forms;

namespace SELVERIA
{
    /// <summary>
    /// Дополнительные параметры HART: тег, длинный тег, дескриптор, сообщение, дата и
    /// идентификация прибора.
    /// </summary>
    public partial class ucHARTSettings : UserControl
    {
        // ссылка на основную форму
        private MainForm main;

        public ucHARTSettings(MainForm mainf)
        {
            main = mainf;

            InitializeComponent();

            DisableAll();
        }

        /// <summary>
        /// The write button is disabled together with the parameters, so nothing is written
        /// before a read has filled the fields.
        /// </summary>
        public void DisableAll()
        {
            groupBoxParams.Enabled = false;
            tsBtnWrite.Enabled = false;
        }

        public void UpdateHARTSettings()
        {
            tbTag.Text = main.device.HARTDeviceData.Tag;
            tbLongTag.Text = main.device.HARTDeviceData.LongTag;
            tbDescriptor.Text = main.device.HARTDeviceData.Descriptor;
            tbMessage.Text = main.device.HARTDeviceData.Message;
            nudDay.Value = main.device.HARTDeviceData.Data.day;
            nudMonth.Value = main.device.HARTDeviceData.Data.month;
            nudYear.Value = main.device.HARTDeviceData.Data.year;

            tbManufacturer.Text = main.device.HARTDeviceData.Manufacturer.ToString();
            tbDeviceType.Text = main.device.HARTDeviceData.Manufacturer_device_type.ToString();
            tbDeviceID.Text = main.device.HARTDeviceData.Device_ID.ToString();
            tbAddress.Text = main.device.HARTDeviceData.ShortAddres.ToString();
            tbProtocolRev.Text = main.device.HARTDeviceData.HART_Protocol_Major_Revision.ToString();
            tbDeviceRev.Text = main.device.HARTDeviceData.HART_Device_Revision_Level.ToString();
            tbSoftwareRev.Text = main.device.HARTDeviceData.HART_Software_version.ToString();
            tbPreambles.Text = main.device.HARTDeviceData.HART_Minimum_number_of_preambul.ToString();

            groupBoxParams.Enabled = true;
            tsBtnWrite.Enabled = true;
        }

        private void tsBtnRead_Click(object sender, EventArgs e)
        {
            main.device.ReadHartInfo();
        }

        /// <summary>
        /// Tag, descriptor and message are sent as packed ASCII, which has upper case letters
        /// only; the long tag is sent as it is typed.
        /// </summary>
        private void tsBtnWrite_Click(object sender, EventArgs e)
        {
            main.device.HARTDeviceData.Tag = tbTag.Text.ToUpper();
            main.device.HARTDeviceData.LongTag = tbLongTag.Text;
            main.device.HARTDeviceData.Descriptor = tbDescriptor.Text.ToUpper();
            main.device.HARTDeviceData.Message = tbMessage.Text.ToUpper();
            main.device.HARTDeviceData.Data.day = (byte)nudDay.Value;
            main.device.HARTDeviceData.Data.month = (byte)nudMonth.Value;
            main.device.HARTDeviceData.Data.year = (ushort)nudYear.Value;

            main.device.WriteHartInfo();
        }
    }
}
