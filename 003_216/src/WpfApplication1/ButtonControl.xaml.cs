/*
 * Code-behind for a WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace WpfApplication1
{
    public partial class ButtonControl : UserControl
    {
        public ButtonControl()
        {
            // Loads the markup; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
