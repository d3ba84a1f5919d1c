using System;
using System.Windows.Forms;

namespace SELVERIA
{
    /// <summary>
    /// Ввод пароля доступа к дополнительным функциям.
    /// </summary>
    public partial class formPassword : Form
    {
        private MainForm main;

        public formPassword(MainForm mainf)
        {
            main = mainf;

            InitializeComponent();
        }

        /// <summary>
        /// The password goes into the device data and the dialog closes with OK; a value that is
        /// not a number from 0 to 65535 is refused and the dialog stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            ushort password;
            if (ushort.TryParse(tbPassword.Text, out password))
            {
                main.device.DeviceData.in_service_password.value = password;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Пароль должен быть числом от 0 до 65535", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
