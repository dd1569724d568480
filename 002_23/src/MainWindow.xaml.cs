/*
 * Runs a coloring and drag-and-drop page. The user picks a color from palette buttons and clicks
 * shapes inside l1 to fill them, and drags pieces b1–b7 onto their targets t1–t7. The color (149,
 * 70, 70) means "nothing chosen": it is the starting value of MainBrush and br1, Refresh restores
 * it, and the click and hover handlers compare against it. While a color is held, the system
 * cursor is hidden and bbr1 follows the mouse in its place. Refresh is the shared reset used at
 * startup, by the reset buttons, on completion and by the delayed timer. Timed changes run on
 * background threads that sleep, then return to the UI thread through the Dispatcher.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using Media = System.Windows.Media;
using Input = System.Windows.Input;

namespace И2_3
{
    public partial class MainPage : Page
    {
        /// <summary>
        /// Brush applied to the next clicked shape. While it holds the (149, 70, 70) color, clicks
        /// on shapes paint nothing.
        /// </summary>
        Media.Brush MainBrush = new Media.SolidColorBrush(Media.Color.FromRgb(149, 70, 70));
        /// <summary>
        /// One player is shared by every sound on the page. Each use assigns the resource stream
        /// again before calling Play.
        /// </summary>
        System.Media.SoundPlayer sp = new System.Media.SoundPlayer();

        public MainPage()
        {
            InitializeComponent();
            // Only Path children of l1 that exist at construction get the click handler. Shapes
            // added later would not respond.
            BindEvent();
            // Starts the page in the same state that the reset buttons produce.
            Refresh();
        }
        private void BindEvent()
        {
            foreach (UIElement U in l1.Children)
                if (U is Path)
                    (U as Path).MouseDown += Path_MouseDown;
        }
        public void mol_S()
        {
            // Play does not block the UI thread, so drag and click handlers return at once.
            sp.Stream = Properties.Resources.BonusStar;
            sp.Play();
        }
        private void Path_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            
            // The thread is built on every click but started only once the picture is complete.
            // After 2 seconds it hides the two feedback elements. It goes through
            // Dispatcher.Invoke because WPF elements may only be changed on the thread that
            // created them.
            Thread thr = new Thread(() => {
                System.Threading.Thread.Sleep(2000);

                this.Dispatcher.Invoke(new ThreadStart(() => {
                    Молодец.Visibility = Visibility.Collapsed;
                    Пробуй_еще_раз.Visibility = Visibility.Collapsed;

                }));
            });
            // A background thread ends with the window instead of keeping the closed program alive.
            thr.IsBackground = true;

            // Two guards apply. A shape already in the (149, 70, 70) color is never repainted, and
            // nothing happens until a palette color has been chosen. A shape filled with another
            // color can be repainted with the new one.
            if ((((sender as Path).Fill as Media.SolidColorBrush).Color != Media.Color.FromRgb(149, 70, 70))
                && ((MainBrush as Media.SolidColorBrush).Color != Media.Color.FromRgb(149, 70, 70)))
            {
                (sender as Path).Fill = MainBrush;
                sp.Stream = Properties.Resources.BonusStar;
                sp.Play();
                // Completion is checked only after a fill actually happened.
                if (CheckPaint())
                {
                    thr.Start();
                    // Refresh must run before Смайлы is shown, because Refresh hides it. Swapping
                    // the two lines would leave it hidden. Refresh also turns the finished shapes
                    // back to white.
                    Refresh();
                    Смайлы.Visibility = Visibility.Visible;
                }
            }
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's Foreground is the chosen color. br1 shows it as a preview, and
            // Col_MouseLeave and Button_MouseLeave later test br1 to see whether a color is held.
            MainBrush = (sender as Button).Foreground;
            br1.Fill = (sender as Button).Foreground;
            // The system cursor is hidden so that bbr1, moved by Window_MouseMove, stands in for
            // it.
            Col.Cursor = Input.Cursors.None;
            this.Cursor = Input.Cursors.None;
            bbr1.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Returns true only when the number of non-white Path children equals the total child
        /// count of l1.
        /// </summary>
        private bool CheckPaint()
        {
            int Correct = 0;

            foreach (UIElement U in l1.Children)
                if (U is Path)
                {
                    // White is the "unpainted" state that Refresh sets. Any other color, including
                    // (149, 70, 70), counts as done.
                    if ((((U as Path).Fill as Media.SolidColorBrush).Color != Media.Colors.White))
                    {
                        Correct++;
                    }
                }
            // The total includes children that are not Paths. Example: 10 children, all Paths, 9
            // of them non-white gives 9 against 10, so the result is false.
            if (Correct == l1.Children.Count)
                return true;
            return false;

        }

        private void ExitBtn_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.MainWindow.Close();
        }

        private void RefreshBtn_Click(object sender, RoutedEventArgs e)
        {
            Refresh();
            // The reset button also closes the mon2 panel. The other reset paths leave it as it
            // is.
            mon2.Visibility = Visibility.Hidden;
        }
        private void Refresh()
        {
            foreach (UIElement U in l1.Children)
                if (U is Path)
                {
                    // Shapes in the (149, 70, 70) color keep it. All others go back to a fresh
                    // white brush, which makes them paintable and uncounted by CheckPaint.
                    if ((((U as Path).Fill as Media.SolidColorBrush).Color != Media.Color.FromRgb(149, 70, 70)))
                        (U as Path).Fill = new Media.SolidColorBrush(Media.Colors.White);
                }
            s1.Visibility = Visibility.Hidden;
            s2.Visibility = Visibility.Hidden;
            s3.Visibility = Visibility.Hidden;
            // Re-enables the three choice buttons that sm1_Click, sm2_Click and sm3_Click disable.
            sm1.IsEnabled = true;
            sm2.IsEnabled = true;
            sm3.IsEnabled = true;
            Смайлы.Visibility = Visibility.Hidden;
            // All draggable pieces come back and all targets are hidden, undoing every successful
            // drop.
            b1.Visibility = Visibility.Visible;
            b2.Visibility = Visibility.Visible;
            b3.Visibility = Visibility.Visible;
            b4.Visibility = Visibility.Visible;
            b5.Visibility = Visibility.Visible;
            b6.Visibility = Visibility.Visible;
            b7.Visibility = Visibility.Visible;
            t1.Visibility = Visibility.Hidden;
            t2.Visibility = Visibility.Hidden;
            t3.Visibility = Visibility.Hidden;
            t4.Visibility = Visibility.Hidden;
            t5_1.Visibility = Visibility.Hidden;
            t5_2.Visibility = Visibility.Hidden;
            t5_3.Visibility = Visibility.Hidden;
            t6.Visibility = Visibility.Hidden;
            t7.Visibility = Visibility.Hidden;

            // Dropping the held color back to the sentinel blocks painting until a palette button
            // is clicked again.
            MainBrush = new Media.SolidColorBrush(Media.Color.FromRgb(149, 70, 70));
            this.Cursor = Input.Cursors.Arrow;
            bbr1.Visibility = Visibility.Hidden;
            br1.Fill = new Media.SolidColorBrush(Media.Color.FromRgb(149, 70, 70));
        }

        private void Rounded_Rectangle_4_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        private void Window_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // GetPosition(null) is taken relative to the root element. Example: a mouse at (100,
            // 200) gives a left margin of 102 and a top margin of 165, so bbr1 sits just right of
            // and above the pointer.
            bbr1.Margin = new Thickness(e.GetPosition(null).X + 2, e.GetPosition(null).Y - 35, 0, 0);

        }

        private void Col_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Over the palette, the normal arrow returns so the user can aim at a color.
            bbr1.Visibility = Visibility.Hidden;
            Col.Cursor = Input.Cursors.Arrow;
            this.Cursor = Input.Cursors.Arrow;
        }

        private void Col_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // On leaving the palette, bbr1 and the hidden cursor return only if br1 shows a chosen
            // color. With the sentinel color the arrow stays.
            if ((br1.Fill as Media.SolidColorBrush).Color == Media.Color.FromRgb(149, 70, 70))
            {
                bbr1.Visibility = Visibility.Hidden;
            }
            else
            {
                bbr1.Visibility = Visibility.Visible;
                this.Cursor = Input.Cursors.None;
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Opens the mon2 panel. Button_Click_3 closes it after a delay.
            mon2.Visibility = Visibility.Visible;
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        private void Button_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bbr1.Visibility = Visibility.Hidden;
            this.Cursor = Input.Cursors.Arrow;
        }

        private void Button_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Same rule as Col_MouseLeave: the custom cursor comes back only while a color is
            // held.
            if ((br1.Fill as Media.SolidColorBrush).Color == Media.Color.FromRgb(149, 70, 70))
            {
                bbr1.Visibility = Visibility.Hidden;
            }
            else
            {
                bbr1.Visibility = Visibility.Visible;
                this.Cursor = Input.Cursors.None;
            }
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // After 6 seconds the thread hides mon2 and resets the page on the UI thread. Each
            // click starts its own thread, so two clicks cause two resets.
            Thread thr = new Thread(() => {

                System.Threading.Thread.Sleep(6000);

                this.Dispatcher.Invoke(new ThreadStart(() => {
                    mon2.Visibility = Visibility.Hidden;
                    Refresh();

                }));

            });
            thr.IsBackground = true;
            thr.Start();
        }
        
        private void MouseDragElementBehavior_DragFinished_7(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // A new MatrixTransform is the identity, which discards the drag offset. The piece
            // snaps back whether or not the drop hits.
            b7.RenderTransform = new Media.MatrixTransform();
            // The drop point, measured from t7's top-left corner, must lie strictly inside a 20 by
            // 20 box. For example, (10, 5) hits, while (0, 5) and (20, 5) miss.
            if (
                (e.GetPosition(t7).X < 20) &&
                (e.GetPosition(t7).Y < 20) &&
                (e.GetPosition(t7).X > 0) &&
                (e.GetPosition(t7).Y > 0)
                )
            {
                t7.Visibility = Visibility.Visible;
                b7.RenderTransform = new Media.MatrixTransform();
                b7.Visibility = Visibility.Hidden;
                mol_S();
            }
        }

        private void MouseDragElementBehavior_DragFinished_6(object sender, System.Windows.Input.MouseEventArgs e)
        {
            b6.RenderTransform = new Media.MatrixTransform();
            // Hit box for t6 is 97 by 97, open on every edge.
            if (
                (e.GetPosition(t6).X < 97) &&
                (e.GetPosition(t6).Y < 97) &&
                (e.GetPosition(t6).X > 0) &&
                (e.GetPosition(t6).Y > 0)
                )
            {
                t6.Visibility = Visibility.Visible;
                b6.RenderTransform = new Media.MatrixTransform();
                b6.Visibility = Visibility.Hidden;
                mol_S();
            }
        }

        private void MouseDragElementBehavior_DragFinished_5(object sender, System.Windows.Input.MouseEventArgs e)
        {
            b5.RenderTransform = new Media.MatrixTransform();
            // Only t5_1's 140 by 77 box is tested, but a hit reveals all three t5 parts at once.
            if (
                (e.GetPosition(t5_1).X < 140) &&
                (e.GetPosition(t5_1).Y < 77) &&
                (e.GetPosition(t5_1).X > 0) &&
                (e.GetPosition(t5_1).Y > 0)
                )
            {
                t5_1.Visibility = Visibility.Visible;
                t5_2.Visibility = Visibility.Visible;
                t5_3.Visibility = Visibility.Visible;
                b5.RenderTransform = new Media.MatrixTransform();
                b5.Visibility = Visibility.Hidden;
                mol_S();
            }
        }

        private void MouseDragElementBehavior_DragFinished_4(object sender, System.Windows.Input.MouseEventArgs e)
        {
            b4.RenderTransform = new Media.MatrixTransform();
            // Hit box for t4 is 137 by 117. A drop at (50, 60) lands and one at (140, 60) misses.
            if (
                (e.GetPosition(t4).X < 137) &&
                (e.GetPosition(t4).Y < 117) &&
                (e.GetPosition(t4).X > 0) &&
                (e.GetPosition(t4).Y > 0)
                )
            {
                t4.Visibility = Visibility.Visible;
                b4.RenderTransform = new Media.MatrixTransform();
                b4.Visibility = Visibility.Hidden;
                mol_S();
            }
        }

        private void MouseDragElementBehavior_DragFinished_3(object sender, System.Windows.Input.MouseEventArgs e)
        {
            b3.RenderTransform = new Media.MatrixTransform();
            // Hit box for t3 is 39 wide by 71 high.
            if (
                (e.GetPosition(t3).X < 39) && 
                (e.GetPosition(t3).Y < 71) &&
                (e.GetPosition(t3).X > 0) &&
                (e.GetPosition(t3).Y > 0)
                )
            {
                t3.Visibility = Visibility.Visible;
                b3.RenderTransform = new Media.MatrixTransform();
                b3.Visibility = Visibility.Hidden;
                mol_S();
            }
        }

        private void MouseDragElementBehavior_DragFinished_2(object sender, System.Windows.Input.MouseEventArgs e)
        {
            b2.RenderTransform = new Media.MatrixTransform();
            // Hit box for t2 is 83 wide by 56 high.
            if (
                (e.GetPosition(t2).X < 83) &&
                (e.GetPosition(t2).Y < 56) &&
                (e.GetPosition(t2).X > 0) &&
                (e.GetPosition(t2).Y > 0)
                )
            {
                t2.Visibility = Visibility.Visible;
                b2.RenderTransform = new Media.MatrixTransform();
                b2.Visibility = Visibility.Hidden;
                mol_S();
            }
        }

        private void MouseDragElementBehavior_DragFinished_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            b1.RenderTransform = new Media.MatrixTransform();
            // Hit box for t1 is 26 wide by 48 high.
            if (
                (e.GetPosition(t1).X < 26) &&
                (e.GetPosition(t1).Y < 48) &&
                (e.GetPosition(t1).X > 0) &&
                (e.GetPosition(t1).Y > 0)
                )
            {
                t1.Visibility = Visibility.Visible;
                b1.RenderTransform = new Media.MatrixTransform();
                b1.Visibility = Visibility.Hidden;
                mol_S();
            }
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            // Closes the application's main window rather than only this page.
            Application.Current.MainWindow.Close();
        }

        private void clear_Click(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        private void sm1_Click(object sender, RoutedEventArgs e)
        {
            // Choosing one option shows its s element and disables the other two. The choice stays
            // locked until Refresh re-enables them.
            s1.Visibility = Visibility.Visible;
            sm2.IsEnabled = false;
            sm3.IsEnabled = false;
        }

        private void sm2_Click(object sender, RoutedEventArgs e)
        {
            s2.Visibility = Visibility.Visible;
            sm1.IsEnabled = false;
            sm3.IsEnabled = false;
        }

        private void sm3_Click(object sender, RoutedEventArgs e)
        {
            s3.Visibility = Visibility.Visible;
            sm2.IsEnabled = false;
            sm1.IsEnabled = false;
        }

        private void b1_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // bt1 is shown only while the pointer is over b1. The same enter and leave pair
            // repeats for b2 to b7 below.
            bt1.Visibility = Visibility.Hidden;
        }
        private void b1_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bt1.Visibility = Visibility.Visible;
        }
        private void b2_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bt2.Visibility = Visibility.Hidden;
        }
        private void b2_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bt2.Visibility = Visibility.Visible;
        }
        private void b3_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bt3.Visibility = Visibility.Hidden;
        }

        private void b3_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bt3.Visibility = Visibility.Visible;
        }

        private void b4_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bt4.Visibility = Visibility.Hidden;
        }
        private void b4_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bt4.Visibility = Visibility.Visible;
        }

        private void b5_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bt5.Visibility = Visibility.Hidden;
        }
        private void b5_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bt5.Visibility = Visibility.Visible;
        }

        private void b6_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bt6.Visibility = Visibility.Hidden;
        }
        private void b6_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bt6.Visibility = Visibility.Visible;
        }

        private void b7_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bt7.Visibility = Visibility.Hidden;
        }
        
        private void b7_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bt7.Visibility = Visibility.Visible;
        }
    }
}
