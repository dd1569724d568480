/*
 * Event handlers append text items to the statusbar1 control from the markup; each call adds after
 * existing items rather than replacing them, so repeated events accumulate entries.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Т3_2
{
    /// <summary>
    /// Логика взаимодействия для Window1.xaml
    /// </summary>
    public partial class Window1
    {
        public Window1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds two items in sequence, so the ready text always precedes the line-count text.
        /// </summary>
        private void createstatusbar(object sender, RoutedEventArgs e)
        {
            var item0 = new StatusBarItem();
            item0.Content = "Готово";
            statusbar1.Items.Add(item0);
            var item1 = new StatusBarItem();
            item1.Content = "Создано 999 строк";
            statusbar1.Items.Add(item1);
        }

        private void createcolorstatus(object sender, RoutedEventArgs e)
        {
            // Adds only a text item, placed after whatever the bar already holds.
            var itemColor = new StatusBarItem();
            itemColor.Content = "Числа > 500?";
            statusbar1.Items.Add(itemColor);
        }
    }
}
