using System;
using System.Windows.Forms;

namespace SELVERIA
{
    /// <summary>
    /// Ввод серийного номера прибора.
    /// </summary>
    public partial class formSerialNum : Form
    {
        private MainForm main;

        public formSerialNum(MainForm mainf)
        {
            main = mainf;

            InitializeComponent();

            tbSerialNum.Text = main.device.DeviceData.SerialNumber.value.ToString();
        }

        /// <summary>
        /// The new number goes into the device data and the dialog closes with OK; the caller then
        /// writes it to the device. A value that is not an unsigned 32-bit number is refused.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            uint serial;
            if (uint.TryParse(tbSerialNum.Text, out serial))
            {
                main.device.DeviceData.SerialNumber.value = serial;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Серийный номер должен быть числом от 0 до 4294967295", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
