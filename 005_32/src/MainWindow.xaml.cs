/*
 * Runs a colouring exercise page. Picking the т_Алый_copy image makes its OpacityMask the active
 * brush, and clicking the right shapes fills them. The shapes form three groups of two, three and
 * one. Finishing a group swaps its image for the revealed copy and reports to Molodec. After the
 * third group, Molodec shows praise, resets the page at once through Clear and, 3.5 seconds later,
 * shows the smilles panel. Wrong picks, and any shape click while Х_Фиолетовый_copy is active,
 * call Podum for a timed hint. Timed UI changes sleep on a new thread and come back through
 * Dispatcher.Invoke, because the elements belong to the UI thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Threading;
namespace Т3_2
{
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : Page
    {
        /// <summary>
        /// Counts groups finished since the last reset; Molodec praises on the third, and Clear
        /// sets it back to 0.
        /// </summary>
        int Npl = 0;
        System.Media.SoundPlayer sp = new System.Media.SoundPlayer();
        Brush MainBrush = new SolidColorBrush();
        /// <summary>
        /// Marks which tool is active. The two selection handlers each set one flag and clear the
        /// other, so at most one is true. Sel1 fills shapes; Sel2 only ever leads to the hint.
        /// </summary>
        bool Sel1 = false, Sel2 = false;
        /// <summary>
        /// Counts shapes filled so far in the g41/g42 group and the g51/g52/g53 group; each goes
        /// back to 0 once its group completes.
        /// </summary>
        int n1 = 0, n2 = 0;
        /// <summary>
        /// Set when either tool is picked; while it is true, entering the гуси area hides the
        /// pointer and shows bbr1.
        /// </summary>
        bool brOn = false;
        /// <summary>
        /// Counts the calls to Clear, so the delayed self-assessment after praise can tell that the
        /// page was reset again since.
        /// </summary>
        int clears = 0;

        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the Подумай hint with a sound, and hides it 3.5 seconds later from a worker
        /// thread.
        /// </summary>
        void Podum() //подумай
        {
            Подумай.Visibility = Visibility.Visible;
            sp.Stream = Properties.Resources.Slide_fl_Texavery_8987_hifi;
            sp.Play();
            Thread f = new Thread (() =>
                {
                    Thread.Sleep(3500);
                    Dispatcher.Invoke(new Action(() =>
                        {
                            Подумай.Visibility = Visibility.Hidden;
                        }));
                });
            f.Start();
        }
        void Molodec(int i) //молодец
        {
            Npl++;
            // Example: finishing the g41 group gives 1, the g51 group 2 and g61 3; only the third
            // call praises, and earlier calls just count.
            if (Npl >= 3)
            {
                Молодец.Visibility = Visibility.Visible;
                // The Clear below is this praise's own reset.
                int c = clears + 1;
                // Clear runs right after this thread starts, so the shapes reset immediately while
                // Молодец stays visible, since Clear does not touch it.
                Thread f = new Thread (() =>
                {
                    Thread.Sleep(3500);
                    Dispatcher.Invoke(new Action(() =>
                    {
                        // A later reset or a group finished since belongs to the new picture: the
                        // praise goes, but its count stays and no self-assessment covers it.
                        if (c != clears || Npl != 0) { Молодец.Visibility = Visibility.Hidden; return; }
                        Npl = 0;
                        // Only i == 1 goes on to the smilles panel; every call site passes 1.
                        if (i == 1)
                        {
                            Молодец.Visibility = Visibility.Hidden;
                            smilles.Visibility = Visibility.Visible;
                            проверка.Visibility = Visibility.Hidden;
                        }
                    }));
                });
                f.Start();
                Clear();
            }
        }

        private void Path_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Sel1)
            {
                // This is a reference comparison with the current brush, so a shape already filled
                // with it gives the hint instead of being counted twice.
                if ((((sender as Path).Fill) != MainBrush))
                {
                    if (((sender as Path).Name == g41.Name) || ((sender as Path).Name == g42.Name) ||
                        ((sender as Path).Name == g51.Name) || ((sender as Path).Name == g52.Name) || ((sender as Path).Name == g53.Name) ||
                        ((sender as Path).Name == g61.Name))
                    {
                        (sender as Path).Fill = MainBrush;
                        sp.Stream = Properties.Resources.BonusStar;
                        sp.Play();
                        // Each filled shape adds to its own group's count; the group completes
                        // when its count reaches its size (2, 3, or 1 for g61).
                        if (((sender as Path).Name == g41.Name) || ((sender as Path).Name == g42.Name))
                        {
                            n1++;
                            if (n1 == 2)
                            {
                                _44.Visibility = Visibility.Hidden;
                                _4_copy.Visibility = Visibility.Visible;
                                // On the third group, Molodec's Clear has already zeroed n1 before
                                // this line runs.
                                Molodec(1); n1 = 0;
                            }
                        }
                        if (((sender as Path).Name == g51.Name) || ((sender as Path).Name == g52.Name) || ((sender as Path).Name == g53.Name))
                        {
                            n2++;
                            if (n2 == 3)
                            {
                                _55.Visibility = Visibility.Hidden;
                                _5_copy.Visibility = Visibility.Visible;
                                Molodec(1); n2 = 0;
                            }
                        }
                        if ((sender as Path).Name == g61.Name)
                        {
                            _66.Visibility = Visibility.Hidden;
                            _6_copy.Visibility = Visibility.Visible;
                            Molodec(1);
                        }
                    }
                    else Podum();
                }
                else Podum();
            }
            // Sel2 mode has no correct target: clicking any shape gives the hint.
            if (Sel2)
            {
                Podum();
            }
        }
        private void т_Алый_copy_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The chosen brush is the image's OpacityMask object, which Path_MouseDown later
            // compares by reference.
            MainBrush = (sender as Image).OpacityMask;
            Sel1 = true; Sel2 = false; brOn = true;
        }
        private void Х_Фиолетовый_copy_MouseUp(object sender, MouseButtonEventArgs e)
        {
            Sel2 = true; Sel1 = false; brOn = true;
        }

        /// <summary>
        /// Returns every shape to white and each group to its unfinished image, drops the tool,
        /// counters and praise count, and shows проверка again. Incrementing clears lets a pending
        /// praise timer notice the reset.
        /// </summary>
        void Clear()
        {
            clears++;
            brOn = false;
            Sel1 = false; Sel2 = false;
            n1 = 0; n2 = 0;
            _44.Visibility = Visibility.Visible;
            _4_copy.Visibility = Visibility.Hidden;
            _55.Visibility = Visibility.Visible;
            _5_copy.Visibility = Visibility.Hidden;
            _66.Visibility = Visibility.Visible;
            _6_copy.Visibility = Visibility.Hidden;
            g41.Fill = new SolidColorBrush(System.Windows.Media.Colors.White);
            g42.Fill = new SolidColorBrush(System.Windows.Media.Colors.White);
            g51.Fill = new SolidColorBrush(System.Windows.Media.Colors.White);
            g52.Fill = new SolidColorBrush(System.Windows.Media.Colors.White);
            g53.Fill = new SolidColorBrush(System.Windows.Media.Colors.White);
            g61.Fill = new SolidColorBrush(System.Windows.Media.Colors.White);
            Npl = 0;
            smilles.Visibility = Visibility.Hidden;
            проверка.Visibility = Visibility.Visible;
        }

        private void sbr_MouseUp(object sender, MouseButtonEventArgs e)//НАЧАТЬ ЗАНОВО
        {
            Clear();
        }

        private void zakr_MouseUp(object sender, MouseButtonEventArgs e)//ВЫХОД
        {
            Application.Current.MainWindow.Close();
        }

        /// <summary>
        /// Reveals all three finished images without filling any shape or changing counters, then
        /// after one second swaps проверка for the smilles panel.
        /// </summary>
        private void проверка_MouseUp(object sender, MouseButtonEventArgs e)
        {
            _44.Visibility = Visibility.Hidden;
            _4_copy.Visibility = Visibility.Visible;
            _55.Visibility = Visibility.Hidden;
            _5_copy.Visibility = Visibility.Visible;
            _66.Visibility = Visibility.Hidden;
            _6_copy.Visibility = Visibility.Visible;
            Thread f = new Thread(() =>
                {
                    Thread.Sleep(1000);
                    Dispatcher.Invoke(new Action(() =>
                        {
                            smilles.Visibility = Visibility.Visible;
                            проверка.Visibility = Visibility.Hidden;
                        }));
                });
            f.Start();
        }

        private void viewbox_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Dismissing the smilles panel also starts a fresh round; sm2_Click does the same.
            smilles.Visibility = Visibility.Hidden;
            Clear();
        }

        private void sm2_Click(object sender, RoutedEventArgs e)
        {
            smilles.Visibility = Visibility.Hidden;
            Clear();
        }

        private void Page_MouseMove(object sender, MouseEventArgs e)
        {
            // Places bbr1 2 units right of and 35 units above the pointer, in LayoutRoot
            // coordinates.
            bbr1.Margin = new System.Windows.Thickness(e.GetPosition(this.LayoutRoot).X + 2, e.GetPosition(this.LayoutRoot).Y - 35, 0, 0);
        }

        private void Viewbox_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void Viewbox_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        private void гуси_MouseEnter(object sender, MouseEventArgs e)
        {
            // Without a picked tool, the normal pointer stays.
            if (brOn)
            {
                bbr1.Visibility = Visibility.Visible;
                alll.Cursor = Cursors.None;
                a1.Cursor = Cursors.None;
                a2.Cursor = Cursors.None;
            }
        }

        private void гуси_MouseLeave(object sender, MouseEventArgs e)
        {
            // Restores the arrow on all three elements even when no tool was picked.
            bbr1.Visibility = Visibility.Hidden;
            alll.Cursor = Cursors.Arrow;
            a1.Cursor = Cursors.Arrow;
            a2.Cursor = Cursors.Arrow;
        }

        private void _6_copy_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // The revealed g61 image also answers a Sel2 click with the hint.
            if (Sel2) Podum();
        }
    }
}
