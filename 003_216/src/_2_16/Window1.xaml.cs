/*
 * Hosts pages in MainFrame and, on a key press, replaces a page named Page1 with a new MainWindow.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace Т2_16
{
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Matching on the shown page's Name leaves key presses on any other page unhandled.
            if((MainFrame.Content as Page).Name == "Page1")
                MainFrame.Navigate(new MainWindow());
        }
    }
}
