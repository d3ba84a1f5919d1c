/*
 * Edits the Setuper and Controler names held by MainForm: the text boxes open with the current
 * values, OK writes both back, and Cancel leaves MainForm unchanged.
 */
using System;
using System.Windows.Forms;

namespace SELVERIA
{
    /// <summary>
    /// Калибровка: имена наладчика и контролера, которые MainForm хранит в настройках.
    /// </summary>
    public partial class formCalibrationDevice : Form
    {
        private MainForm main;

        public formCalibrationDevice(MainForm mainf)
        {
            main = mainf;

            InitializeComponent();

            tbSetuper.Text = main.Setuper;
            tbControler.Text = main.Controler;
        }

        /// <summary>
        /// Runs before the dialog closes with the OK result set on the button.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            main.Setuper = tbSetuper.Text;
            main.Controler = tbControler.Text;
        }
    }
}
