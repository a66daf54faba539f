using System.Windows;
using System.Windows.Controls;

namespace PictureTailor
{
    /// <summary>
    /// Interaction logic for WinWatermark.xaml
    /// </summary>
    public partial class WinWatermark : Window
    {
        /// <summary>
        /// Window with an empty layout; nothing in MainWindow opens it.
        /// </summary>
        public WinWatermark()
        {
            InitializeComponent();
        }
    }
}
