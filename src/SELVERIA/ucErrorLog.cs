using System.Windows.Forms;

namespace SELVERIA
{
    /// <summary>
    /// Лог прибора: пустая страница (её узел в дереве помечен "Disable" и ничем не включается).
    /// </summary>
    public partial class ucErrorLog : UserControl
    {
        public ucErrorLog(MainForm mainf)
        {
            InitializeComponent();
        }
    }
}
