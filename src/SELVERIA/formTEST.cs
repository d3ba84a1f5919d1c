using System.Windows.Forms;

namespace SELVERIA
{
    /// <summary>
    /// Тестовый прототип: пустая форма (ни один элемент управления не открывает её).
    /// </summary>
    public partial class formTEST : Form
    {
        public formTEST(MainForm mainf)
        {
            InitializeComponent();
        }
    }
}
