/*
 * Shows progress as a bar plus a text of the form value/total, e.g. 3/10; each setter clamps a
 * negative input to 0 and refreshes both the bar and the text.
 */
using System.Windows;
using System.Windows.Controls;

namespace PictureTailor
{
    /// <summary>
    /// Interaction logic for UcProgressBar.xaml
    /// </summary>
    public partial class UcProgressBar : UserControl
    {
        private int _value;
        private int _total = 100;

        public UcProgressBar()
        {
            InitializeComponent();
        }

        public int Total
        {
            get { return _total; }
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                _total = value;
                pressBar.Maximum = _total;
                txtValue.Text = string.Format("{0}/{1}", _value, _total);
            }
        }

        /// <summary>
        /// Value is not capped at Total, so a count past Total shows as, e.g., 11/10 in the text.
        /// </summary>
        public int Value
        {
            get { return _value; }
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                _value = value;
                pressBar.Value = value;
                txtValue.Text = string.Format("{0}/{1}", _value, _total);
            }
        }
    }
}
