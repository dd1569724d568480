/*
 * Page that leaves itself on any key or mouse press by sending the main window's frame to a new
 * MainWindow.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Т2_16
{
    public partial class Popup : Page
    {
        public Popup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reaches the frame through the application's main window cast to Window1.
        /// </summary>
        private void Page_KeyDown(object sender, KeyEventArgs e)
        {
            (Application.Current.MainWindow as Window1).MainFrame.Navigate(new MainWindow());
        }

        private void Page_MouseDown(object sender, MouseButtonEventArgs e)
        {
            (Application.Current.MainWindow as Window1).MainFrame.Navigate(new MainWindow());
        }
    }
}
