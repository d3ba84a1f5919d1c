using System;
using System.Windows.Forms;

namespace SELVERIA
{
    /// <summary>
    /// Ввод истинного значения тока при калибровке токовой петли.
    /// </summary>
    public partial class Calibration_form_current : Form
    {
        public Calibration_form_current() : this(4)
        {
        }

        public Calibration_form_current(float current)
        {
            InitializeComponent();

            nudCurrent.Value = (decimal)current;
        }

        /// <summary>
        /// Введённое значение тока, мА.
        /// </summary>
        public float Current
        {
            get { return (float)nudCurrent.Value; }
        }

        public void SetTitle(string title)
        {
            Text = title;
        }

        public void SetMessage(string message)
        {
            labelMessage.Text = message;
        }
    }
}
