using System;
using System.Windows.Forms;

namespace SELVERIA
{
    /// <summary>
    /// Таблица тарирования: 20 пар "уровень - объем".
    /// </summary>
    public partial class ucTaring : UserControl
    {
        // ссылка на основную форму
        private MainForm main;

        public ucTaring(MainForm mainf)
        {
            main = mainf;

            InitializeComponent();
        }

        public void updateAll()
        {
            dgvTaring.Rows.Clear();
            for (int i = 0; i < ElsaZa.SELVERIA_Device.TARING_TABLE_SIZE; i++)
            {
                dgvTaring.Rows.Add(new object[] { main.device.TaringData[i].in_val, main.device.TaringData[i].out_val });
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            main.device.ReadTaring();
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (ReadFromDGVTaring())
            {
                main.device.WriteTaringTable();
            }
        }

        /// <summary>
        /// Rows are checked in order and copied into TaringData as they pass, as
        /// ucExtSettings.ReadFromDGVPiecewise does; the first bad cell stops the write.
        /// </summary>
        private bool ReadFromDGVTaring()
        {
            float val;
            for (int i = 0; i < ElsaZa.SELVERIA_Device.TARING_TABLE_SIZE; i++)
            {
                // Convert.ToString gives "" for an emptied cell, which then fails the parse.
                bool isError_x = !float.TryParse(Convert.ToString(dgvTaring[0, i].Value), out val);
                if (!isError_x)
                {
                    isError_x = val < 0;
                    if (!isError_x)
                        main.device.TaringData[i].in_val = val;
                }

                bool isError_y = !float.TryParse(Convert.ToString(dgvTaring[1, i].Value), out val);
                if (!isError_y)
                {
                    isError_y = val < 0;
                    if (!isError_y)
                        main.device.TaringData[i].out_val = val;
                }

                if (isError_x || isError_y)
                {
                    MessageBox.Show("Проверьте данные таблицы тарирования!\r\nСтрока № " + (i + 1), "Внимание!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }
    }
}
