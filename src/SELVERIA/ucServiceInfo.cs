/*
 * Displays three service readings from main.device.DeviceData in text boxes. The read button only
 * calls ReadServiceInfo and changes no text itself; the boxes change only when UpdateServiceInfo
 * runs.
 */
using System;
using System.Windows.Forms;

namespace SELVERIA
{
    /// <summary>
    /// Служебная информация: напряжение питания, напряжение батареи и внутренняя температура
    /// (слоты 184..186).
    /// </summary>
    public partial class ucServiceInfo : UserControl
    {
        // ссылка на основную форму
        private MainForm main;

        public ucServiceInfo(MainForm mainf)
        {
            main = mainf;

            InitializeComponent();
        }

        public void UpdateServiceInfo()
        {
            // Voltages show two decimals and temperature one, in the current culture's number
            // format.
            tbV5v5.Text = main.device.DeviceData.v5v5.value.ToString("F2");
            tbVbat.Text = main.device.DeviceData.vbat.value.ToString("F2");
            tbTemp.Text = main.device.DeviceData.temp_val.value.ToString("F1");
        }

        private void tsBtnRead_Click(object sender, EventArgs e)
        {
            main.device.ReadServiceInfo();
        }
    }
}
