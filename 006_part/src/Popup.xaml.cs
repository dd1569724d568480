/*
 * A page that closes itself on a key press or a mouse press. Both handlers find the app's main
 * window, set its frame1 background to the same fixed colour MainWindow uses, and send that frame
 * to a new ProgPage.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Шаблон
{
    /// <summary>
    /// Логика взаимодействия для Popup.xaml
    /// </summary>
    public partial class Popup : Page
    {
        public Popup()
        {
            InitializeComponent();
        }
        private void Popup1_KeyDown(object sender, KeyEventArgs e)
        {
            (Application.Current.MainWindow as MainWindow).frame1.Background = new SolidColorBrush(Color.FromRgb(0, 192, 243));
            (Application.Current.MainWindow as MainWindow).frame1.Navigate(new ProgPage());
        }

        /// <summary>
        /// These are the same steps as the key handler, so both kinds of input leave the page in
        /// the same state.
        /// </summary>
        private void Popup1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            (Application.Current.MainWindow as MainWindow).frame1.Background = new SolidColorBrush(Color.FromRgb(0, 192, 243));
            (Application.Current.MainWindow as MainWindow).frame1.Navigate(new ProgPage());
        }
    }
}
