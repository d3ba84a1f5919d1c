/*
 * Shows the loop-current simulation form; Ok only closes it without reading either current value.
 */
using System;
using System.Windows.Forms;

namespace SELVERIA
{
    public partial class formSimulate : Form
    {
        public formSimulate()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
