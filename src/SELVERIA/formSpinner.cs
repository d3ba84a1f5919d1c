using System.Drawing;
using System.Windows.Forms;

namespace SELVERIA
{
    /// <summary>
    /// Окно ожидания: маленькое окно без рамки с картинкой.
    /// </summary>
    public partial class formSpinner : Form
    {
        public formSpinner(Image image)
        {
            InitializeComponent();

            pictureBox1.Image = image;
        }
    }
}
