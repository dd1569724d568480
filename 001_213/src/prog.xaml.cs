/*
 * Runs a drag-and-drop matching game on a WPF page. Five pieces, b1 to b5, are dragged onto five
 * targets, win1 to win5. Each drag-finished handler tests the release point against every target.
 * For each enabled target it hits, the handler shows the grid that pairs that target with that
 * piece, hides the piece, disables the target and then calls try_mol. try_mol reads the grids as a
 * 5×5 matrix: a full diagonal (gr1_1 to gr5_5) raises Молодец, any full board raises Подумай, and
 * both outcomes reset the board through clear. Each notice hides itself 3.5 seconds later from a
 * background thread, via the page's Dispatcher.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Threading;

namespace И2_13
{
    /// <summary>
    /// Interaction logic for prog.xaml
    /// </summary>
    public partial class Prog : Page
    {
        /// <summary>
        /// One player serves both notices, so each notice swaps in its own sound stream right
        /// before calling Play.
        /// </summary>
        System.Media.SoundPlayer sp = new System.Media.SoundPlayer();
        /// <summary>
        /// How many times each notice has been shown; only the timer of the latest showing hides it,
        /// so a notice shown again within 3.5 seconds still stays up for its full 3.5 seconds.
        /// </summary>
        int shownO = 0, shownMol = 0;
        public Prog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows Подумай and plays its sound, then starts a thread that waits 3.5 seconds before
        /// hiding the notice. The wait runs off the UI thread, so the page stays responsive during
        /// the delay.
        /// </summary>
        public void zaderhkaO()
        {
            Подумай.Visibility = Visibility.Visible;
            // Each showing captures its own number here, and the hide step later compares against
            // it. Example: a showing at t=0 gets n=1 and one at t=2 gets n=2, so the first timer
            // at 3.5 s does nothing and the second hides the notice at 5.5 s.
            int n = ++shownO;
            sp.Stream = Properties.Resources.Slide_fl_Texavery_8987_hifi;
            sp.Play();
            // A new thread is started for each showing. Repeated triggers therefore leave several
            // sleepers pending, and only the newest one acts.
            Thread trd = new Thread(() =>
            {
                Thread.Sleep(3500);
                // Visibility belongs to the UI thread, so the hide is marshalled through the
                // Dispatcher rather than set from the sleeping thread.
                this.Dispatcher.Invoke((ThreadStart)delegate
                {
                    // The counter is incremented on the UI thread and read here inside the
                    // Dispatcher call, so both accesses happen on the same thread.
                    if (n == shownO)
                        Подумай.Visibility = Visibility.Hidden;
                });
            });
            trd.Start();
        }
        /// <summary>
        /// Same scheme as zaderhkaO, but for the Молодец notice with its own sound and its own
        /// counter. Each notice's timers only ever compare against that notice's own count.
        /// </summary>
        public void Mol()
        {
            Молодец.Visibility = Visibility.Visible;
            int n = ++shownMol;
            sp.Stream = Properties.Resources.BonusStar;
            sp.Play();
            Thread trd = new Thread(() =>
            {
                Thread.Sleep(3500);
                this.Dispatcher.Invoke((ThreadStart)delegate
                {
                    if (n == shownMol)
                        Молодец.Visibility = Visibility.Hidden;
                });
            });
            trd.Start();
        }
        /// <summary>
        /// Judges the board after every drop. Grid grR_C is shown when target R holds the piece
        /// that the handlers map to column C: b3→1, b1→2, b4→3, b5→4, b2→5. The diagonal therefore
        /// means win1 holds b3, win2 b1, win3 b4, win4 b5 and win5 b2.
        /// </summary>
        private void try_mol() {
            // The correct-board test comes first; a full correct board also satisfies the
            // full-board test below, so this order is what lets it win.
            if (((gr1_1.Visibility == Visibility.Visible) && (gr2_2.Visibility == Visibility.Visible) && (gr3_3.Visibility == Visibility.Visible) && (gr4_4.Visibility == Visibility.Visible)) && (gr5_5.Visibility == Visibility.Visible))
            {
                // The notice is raised before clear runs. Its 3.5-second timer is independent of
                // the board, so it stays visible over the freshly reset pieces.
                Mol();
                clear();
                win1.IsEnabled = true;
                win2.IsEnabled = true;
                win3.IsEnabled = true;
                win4.IsEnabled = true;
                win5.IsEnabled = true;
            }
            else if ((((gr1_1.Visibility == Visibility.Visible) || (gr1_2.Visibility == Visibility.Visible) || (gr1_3.Visibility == Visibility.Visible) || (gr1_4.Visibility == Visibility.Visible) || (gr1_5.Visibility == Visibility.Visible)) &&
   ((gr2_2.Visibility == Visibility.Visible) || (gr2_1.Visibility == Visibility.Visible) || (gr2_3.Visibility == Visibility.Visible) || (gr2_4.Visibility == Visibility.Visible) || (gr2_5.Visibility == Visibility.Visible))
   && ((gr3_3.Visibility == Visibility.Visible) || (gr3_2.Visibility == Visibility.Visible) || (gr3_1.Visibility == Visibility.Visible) || (gr3_4.Visibility == Visibility.Visible) || (gr3_5.Visibility == Visibility.Visible))
   && ((gr4_4.Visibility == Visibility.Visible) || (gr4_2.Visibility == Visibility.Visible) || (gr4_3.Visibility == Visibility.Visible) || (gr4_1.Visibility == Visibility.Visible) || (gr4_5.Visibility == Visibility.Visible)))
   && (((gr5_5.Visibility == Visibility.Visible) || (gr5_2.Visibility == Visibility.Visible) || (gr5_3.Visibility == Visibility.Visible) || (gr5_4.Visibility == Visibility.Visible) || (gr5_1.Visibility == Visibility.Visible))))
            {
                // This branch is reached when every row R has at least one visible grR_*, meaning
                // all five targets are filled but not on the diagonal. Each target disables after
                // one piece, so each row holds at most one shown grid. A board with an empty
                // target matches neither branch and is left as it is.
                zaderhkaO();
                clear();
            }

        }


        /// <summary>
        /// Handles the end of a drag of b1, whose grids sit in column 2 of each target's row. The
        /// same five-target test is repeated in the handlers for b2 to b5; only the column and the
        /// piece differ.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished(object sender, MouseEventArgs e)
        {
            // GetPosition gives the release point in win1's own coordinates, so each target is
            // tested in its own frame regardless of where it sits on the page.
            Point position = e.GetPosition(win1);
            var x = position.X; var y = position.Y;
            // A point counts as inside only when both coordinates lie strictly between 0 and 159.
            // For example, (80, 40) is accepted, while (159, 10) or (0, 50) are rejected. A target
            // that is already disabled is skipped, so a filled target cannot take a second piece.
            if (x < 159 && y < 159 && x > 0 && y > 0 & win1.IsEnabled)
            {
                gr1_2.Visibility = Visibility.Visible;
                b1.Visibility = Visibility.Hidden;
                win1.IsEnabled = false;
            }
            Point position1 = e.GetPosition(win2);
            var x1 = position1.X; var y1 = position1.Y;
            if (x1 < 159 && y1 < 159 && x1 > 0 && y1 > 0 & win2.IsEnabled)
            {
                gr2_2.Visibility = Visibility.Visible;
                b1.Visibility = Visibility.Hidden;
                win2.IsEnabled = false;
            }
            Point position2 = e.GetPosition(win3);
            var x2 = position2.X; var y2 = position2.Y;
            if (x2 < 159 && y2 < 159 && x2 > 0 && y2 > 0 && win3.IsEnabled)
            {
                gr3_2.Visibility = Visibility.Visible;
                b1.Visibility = Visibility.Hidden;
                win3.IsEnabled = false;
            }
            Point position3 = e.GetPosition(win4);
            var x3 = position3.X; var y3 = position3.Y;
            if (x3 < 159 && y3 < 159 && x3 > 0 && y3 > 0 && win4.IsEnabled)
            {
                gr4_2.Visibility = Visibility.Visible;
                b1.Visibility = Visibility.Hidden;
                win4.IsEnabled = false;
            }
            Point position4 = e.GetPosition(win5);
            var x4 = position4.X; var y4 = position4.Y;
            if (x4 < 159 && y4 < 159 && x4 > 0 && y4 > 0 && win5.IsEnabled)
            {
                gr5_2.Visibility = Visibility.Visible;
                b1.Visibility = Visibility.Hidden;
                win5.IsEnabled = false;
            }
            else
            {
                // This else pairs only with the win5 test, so the piece's drag offset is cleared
                // whenever the drop missed win5 or win5 was already filled. That snaps a rejected
                // piece back to its start. A piece accepted elsewhere is already hidden, and one
                // accepted into win5 keeps its offset until clear resets it.
                b1.RenderTransform = new MatrixTransform();
            }
            // Runs after every drop, even a rejected one, so a board completed by an earlier drop
            // is still judged.
            try_mol();
        }

        /// <summary>
        /// Handles the end of a drag of b2. It uses the same target tests as the b1 handler but
        /// shows the column-5 grid of the target that was hit, so win5 is the matching target for
        /// this piece.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished_1(object sender, MouseEventArgs e)
        {
            Point position = e.GetPosition(win1);
            var x = position.X; var y = position.Y;
            if (x < 159 && y < 159 && x > 0 && y > 0 & win1.IsEnabled)
            {
                gr1_5.Visibility = Visibility.Visible;
                b2.Visibility = Visibility.Hidden;
                win1.IsEnabled = false;
            }
            Point position1 = e.GetPosition(win2);
            var x1 = position1.X; var y1 = position1.Y;
            if (x1 < 159 && y1 < 159 && x1 > 0 && y1 > 0 & win2.IsEnabled)
            {
                gr2_5.Visibility = Visibility.Visible;
                b2.Visibility = Visibility.Hidden;
                win2.IsEnabled = false;
            }
            Point position2 = e.GetPosition(win3);
            var x2 = position2.X; var y2 = position2.Y;
            if (x2 < 159 && y2 < 159 && x2 > 0 && y2 > 0 & win3.IsEnabled)
            {
                gr3_5.Visibility = Visibility.Visible;
                b2.Visibility = Visibility.Hidden;
                win3.IsEnabled = false;
            }
            Point position3 = e.GetPosition(win4);
            var x3 = position3.X; var y3 = position3.Y;
            if (x3 < 159 && y3 < 159 && x3 > 0 && y3 > 0 & win4.IsEnabled)
            {
                gr4_5.Visibility = Visibility.Visible;
                b2.Visibility = Visibility.Hidden;
                win4.IsEnabled = false;
            }
            Point position4 = e.GetPosition(win5);
            var x4 = position4.X; var y4 = position4.Y;
            if (x4 < 159 && y4 < 159 && x4 > 0 && y4 > 0 & win5.IsEnabled)
            {
                gr5_5.Visibility = Visibility.Visible;
                b2.Visibility = Visibility.Hidden;
                win5.IsEnabled = false;
            }
            else
            {
                b2.RenderTransform = new MatrixTransform();
            }
            try_mol();
        }

        /// <summary>
        /// Handles the end of a drag of b3. It fills column 1, so win1 is the matching target for
        /// this piece.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished_2(object sender, MouseEventArgs e)
        {
            Point position = e.GetPosition(win1);
            var x = position.X; var y = position.Y;
            if (x < 159 && y < 159 && x > 0 && y > 0 & win1.IsEnabled)
            {
                gr1_1.Visibility = Visibility.Visible;
                b3.Visibility = Visibility.Hidden;
                win1.IsEnabled = false;
            }
            Point position1 = e.GetPosition(win2);
            var x1 = position1.X; var y1 = position1.Y;
            if (x1 < 159 && y1 < 159 && x1 > 0 && y1 > 0 & win2.IsEnabled)
            {
                gr2_1.Visibility = Visibility.Visible;
                b3.Visibility = Visibility.Hidden;
                win2.IsEnabled = false;
            }
            Point position2 = e.GetPosition(win3);
            var x2 = position2.X; var y2 = position2.Y;
            if (x2 < 159 && y2 < 159 && x2 > 0 && y2 > 0 & win3.IsEnabled)
            {
                gr3_1.Visibility = Visibility.Visible;
                b3.Visibility = Visibility.Hidden;
                win3.IsEnabled = false;
            }
            Point position3 = e.GetPosition(win4);
            var x3 = position3.X; var y3 = position3.Y;
            if (x3 < 159 && y3 < 159 && x3 > 0 && y3 > 0 & win4.IsEnabled)
            {
                gr4_1.Visibility = Visibility.Visible;
                b3.Visibility = Visibility.Hidden;
                win4.IsEnabled = false;
            }
            Point position4 = e.GetPosition(win5);
            var x4 = position4.X; var y4 = position4.Y;
            if (x4 < 159 && y4 < 159 && x4 > 0 && y4 > 0 & win5.IsEnabled)
            {
                gr5_1.Visibility = Visibility.Visible;
                b3.Visibility = Visibility.Hidden;
                win5.IsEnabled = false;
            }
            else
            {
                b3.RenderTransform = new MatrixTransform();
            }
            try_mol();
        }


        /// <summary>
        /// Lets the user reset the board by hand, using the same reset that try_mol runs after
        /// judging a full board.
        /// </summary>
        private void clear_Click(object sender, RoutedEventArgs e)
        {
            clear();
        }

        /// <summary>
        /// Returns the game to its start state: pieces back in place and visible, all grid marks
        /// hidden and every target accepting drops again.
        /// </summary>
        private void clear()
        {
            // A new identity MatrixTransform discards the offset that the drag behaviour applied,
            // which puts each piece back at its laid-out position.
            b1.RenderTransform = new MatrixTransform();
            b3.RenderTransform = new MatrixTransform();
            b2.RenderTransform = new MatrixTransform();
            b4.RenderTransform = new MatrixTransform();
            b5.RenderTransform = new MatrixTransform();
            // The loop casts every child of gr_col to Grid, so gr_col must hold only Grid
            // children. Any other element type there would throw an InvalidCastException during
            // reset.
            foreach (Grid el in gr_col.Children)
            {
                el.Visibility = Visibility.Hidden;
            }
            b1.Visibility = Visibility.Visible;
            b2.Visibility = Visibility.Visible;
            b3.Visibility = Visibility.Visible;
            b4.Visibility = Visibility.Visible;
            b5.Visibility = Visibility.Visible;
            // Re-enabling the targets matters because the drop handlers test IsEnabled; without
            // this, no target filled before the reset could take a piece again.
            win1.IsEnabled = true;
            win2.IsEnabled = true;
            win3.IsEnabled = true;
            win4.IsEnabled = true;
            win5.IsEnabled = true;
        }
        /// <summary>
        /// Closes the application's main window rather than navigating away from this page.
        /// </summary>
        private void exit_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.MainWindow.Close();
        }
        /// <summary>
        /// Hovering a piece shows its matching bt element, and leaving the piece hides it again.
        /// The same pairing holds for b2/bt2 through b5/bt5.
        /// </summary>
        private void b1_MouseEnter(object sender, MouseEventArgs e)
        {
            bt1.Visibility = Visibility.Visible;
        }

        private void b1_MouseLeave(object sender, MouseEventArgs e)
        {
            bt1.Visibility = Visibility.Hidden;
        }

        private void b2_MouseEnter(object sender, MouseEventArgs e)
        {
            bt2.Visibility = Visibility.Visible;
        }

        private void b2_MouseLeave(object sender, MouseEventArgs e)
        {
            bt2.Visibility = Visibility.Hidden;
        }

        private void b3_MouseEnter(object sender, MouseEventArgs e)
        {
            bt3.Visibility = Visibility.Visible;
        }

        private void b3_MouseLeave(object sender, MouseEventArgs e)
        {
            bt3.Visibility = Visibility.Hidden;
        }

        private void b4_MouseEnter(object sender, MouseEventArgs e)
        {
            bt4.Visibility = Visibility.Visible;
        }

        private void b4_MouseLeave(object sender, MouseEventArgs e)
        {
            bt4.Visibility = Visibility.Hidden;
        }

        private void b5_MouseEnter(object sender, MouseEventArgs e)
        {
            bt5.Visibility = Visibility.Visible;
        }

        private void b5_MouseLeave(object sender, MouseEventArgs e)
        {
            bt5.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Handles the end of a drag of b4. It fills column 3, so win3 is the matching target for
        /// this piece.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished_3(object sender, MouseEventArgs e)
        {
            Point position = e.GetPosition(win1);
            var x = position.X; var y = position.Y;
            if (x < 159 && y < 159 && x > 0 && y > 0 & win1.IsEnabled)
            {
                gr1_3.Visibility = Visibility.Visible;
                b4.Visibility = Visibility.Hidden;
                win1.IsEnabled = false;
            }
            Point position1 = e.GetPosition(win2);
            var x1 = position1.X; var y1 = position1.Y;
            if (x1 < 159 && y1 < 159 && x1 > 0 && y1 > 0 & win2.IsEnabled)
            {
                gr2_3.Visibility = Visibility.Visible;
                b4.Visibility = Visibility.Hidden;
                win2.IsEnabled = false;
            }
            Point position2 = e.GetPosition(win3);
            var x2 = position2.X; var y2 = position2.Y;
            if (x2 < 159 && y2 < 159 && x2 > 0 && y2 > 0 & win3.IsEnabled)
            {
                gr3_3.Visibility = Visibility.Visible;
                b4.Visibility = Visibility.Hidden;
                win3.IsEnabled = false;
            }
            Point position3 = e.GetPosition(win4);
            var x3 = position3.X; var y3 = position3.Y;
            if (x3 < 159 && y3 < 159 && x3 > 0 && y3 > 0 & win4.IsEnabled)
            {
                gr4_3.Visibility = Visibility.Visible;
                b4.Visibility = Visibility.Hidden;
                win4.IsEnabled = false;
            }
            Point position4 = e.GetPosition(win5);
            var x4 = position4.X; var y4 = position4.Y;
            if (x4 < 159 && y4 < 159 && x4 > 0 && y4 > 0 & win5.IsEnabled)
            {
                gr5_3.Visibility = Visibility.Visible;
                b4.Visibility = Visibility.Hidden;
                win5.IsEnabled = false;
            }
            else
            {
                b4.RenderTransform = new MatrixTransform();
            }
            try_mol();
        }

        /// <summary>
        /// Handles the end of a drag of b5. It fills column 4, so win4 is the matching target for
        /// this piece.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished_4(object sender, MouseEventArgs e)
        {
            Point position = e.GetPosition(win1);
            var x = position.X; var y = position.Y;
            if (x < 159 && y < 159 && x > 0 && y > 0 & win1.IsEnabled)
            {
                gr1_4.Visibility = Visibility.Visible;
                b5.Visibility = Visibility.Hidden;
                win1.IsEnabled = false;
            }
            Point position1 = e.GetPosition(win2);
            var x1 = position1.X; var y1 = position1.Y;
            if (x1 < 159 && y1 < 159 && x1 > 0 && y1 > 0 & win2.IsEnabled)
            {
                gr2_4.Visibility = Visibility.Visible;
                b5.Visibility = Visibility.Hidden;
                win2.IsEnabled = false;
            }
            Point position2 = e.GetPosition(win3);
            var x2 = position2.X; var y2 = position2.Y;
            if (x2 < 159 && y2 < 159 && x2 > 0 && y2 > 0 & win3.IsEnabled)
            {
                gr3_4.Visibility = Visibility.Visible;
                b5.Visibility = Visibility.Hidden;
                win3.IsEnabled = false;
            }
            Point position3 = e.GetPosition(win4);
            var x3 = position3.X; var y3 = position3.Y;
            if (x3 < 159 && y3 < 159 && x3 > 0 && y3 > 0 & win4.IsEnabled)
            {
                gr4_4.Visibility = Visibility.Visible;
                b5.Visibility = Visibility.Hidden;
                win4.IsEnabled = false;
            }
            Point position4 = e.GetPosition(win5);
            var x4 = position4.X; var y4 = position4.Y;
            if (x4 < 159 && y4 < 159 && x4 > 0 && y4 > 0 && win5.IsEnabled)
            {
                gr5_4.Visibility = Visibility.Visible;
                b5.Visibility = Visibility.Hidden;
                win5.IsEnabled = false;
            }
            else
            {
                b5.RenderTransform = new MatrixTransform();
            }
            try_mol();
        }

        /// <summary>
        /// Raises the Молодец notice directly. It does not check the board, and the board is not
        /// cleared.
        /// </summary>
        private void bt2_1_Click(object sender, RoutedEventArgs e)
        {
            Mol();
        }

        /// <summary>
        /// Raises the Подумай notice directly. It does not check the board, and the board is not
        /// cleared.
        /// </summary>
        private void bt2_2_Click(object sender, RoutedEventArgs e)
        {
            zaderhkaO();
        }
    }
}
