/*
 * Pressing any key in the window swaps out the page named Popup1 in frame1 for a new ProgPage and
 * gives the frame a fixed background colour.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Шаблон
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // The as-cast assumes the frame holds a Page, because a null result would fail on
            // Name.
            if ((frame1.Content as Page).Name == "Popup1")
            {
                frame1.Navigate(new ProgPage());
                frame1.Background = new SolidColorBrush(Color.FromRgb(0, 192, 243));
            }
        }
    }
}
