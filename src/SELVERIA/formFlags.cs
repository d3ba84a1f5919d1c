/*
 * Edits a 32-bit flag word through checkboxes cbFlag0 to cbFlag31, one per bit. The caller sets
 * Flags before showing the form, Shown copies its bits onto the boxes, and Ok reads them back into
 * Flags; Cancel leaves Flags unchanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace SELVERIA
{
    public partial class formFlags : Form
    {
        public UInt32 Flags = new UInt32();

        public formFlags()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Boxes are matched to bits by name, so on a little-endian machine the value 5 checks
        /// cbFlag0 and cbFlag2.
        /// </summary>
        private void showFlags(UInt32 val)
        {
            var c = BitConverter.GetBytes(val);
            var bits = new System.Collections.BitArray(c);

            foreach (CheckBox cb in groupBoxFlags.Controls.OfType<CheckBox>())
            {
                for (int i = 0; i < 32; i++)
                {
                    if (cb.Name == "cbFlag" + i.ToString())
                        cb.Checked = bits[i];
                }
            }
        }

        private UInt32 readFlags()
        {
            UInt32 val = 0;

            var c = BitConverter.GetBytes(val);
            var bits = new System.Collections.BitArray(c);

            foreach (CheckBox cb in groupBoxFlags.Controls.OfType<CheckBox>())
            {
                for (int i = 0; i < 32; i++)
                {
                    if (cb.Name == "cbFlag" + i.ToString())
                        bits[i] = cb.Checked;
                }
            }

            UInt32 res = 0;

            // Adds a power of two per set bit: cbFlag0 and cbFlag3 checked give 1 + 8 = 9.
            for (int i = 0; i < bits.Count; i++)
            {
                if (bits[i]) res += Convert.ToUInt32(Math.Pow(2, i));
            }

            return res;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Flags = readFlags();
        }

        private void formFlags_Shown(object sender, EventArgs e)
        {
            showFlags(Flags);
        }
    }
}
