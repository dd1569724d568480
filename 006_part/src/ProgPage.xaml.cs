/*
 * Runs a two-round drag-and-drop matching exercise on a WPF page, with sounds and timed feedback
 * messages. In round one the pieces ci1–ci5 are dropped onto i1–i5, and in round two cii1–cii5 are
 * dropped onto ii1–ii5. Each drop handler tests the pointer against a 194×206 area of its own
 * target. On a hit it shows the matching i_N_Copy or ii_N element, hides the piece and calls
 * check1 or check2, which finish the round once all five pieces are hidden. A miss snaps the piece
 * back and shows Подумай; a finished round shows Молодец, and each message is hidden 3.5 s later
 * by a short-lived thread that goes back to the UI thread through the Dispatcher.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Шаблон
{
    public partial class ProgPage : Page
    {
        /// <summary>
        /// One player shared by every handler. Each feedback sets Stream to the wanted resource and
        /// then calls Play, which returns at once while the sound plays, so no handler waits for a
        /// sound to end.
        /// </summary>
        System.Media.SoundPlayer sp = new System.Media.SoundPlayer();
        public ProgPage()
        {
            InitializeComponent();
            // Подумай, Молодец, Оценка_Работы_, _1 and the five round-one copies start hidden; the
            // drop handlers and check methods switch them on later.
            Подумай.Visibility = System.Windows.Visibility.Hidden;
            Молодец.Visibility = System.Windows.Visibility.Hidden;
            _1.Visibility = System.Windows.Visibility.Hidden;
            Оценка_Работы_.Visibility = System.Windows.Visibility.Hidden;
            i_1_Copy.Visibility = System.Windows.Visibility.Hidden;
            i_2_Copy.Visibility = System.Windows.Visibility.Hidden;
            i_3_Copy.Visibility = System.Windows.Visibility.Hidden;
            i_4_Copy.Visibility = System.Windows.Visibility.Hidden;
            i_5_Copy.Visibility = System.Windows.Visibility.Hidden;
            // Must follow InitializeComponent, which assigns the named fields sCAN1 and sCAN2 that
            // BindEvent walks; called before it, those fields would still be null.
            BindEvent();
        }
        /// <summary>
        /// Closes Application.Current.MainWindow outright; nothing on this page is reset or stored
        /// first.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.MainWindow.Close();
        }
        
        /// <summary>
        /// Called after each successful round-one drop and does nothing until all five pieces
        /// ci1–ci5 are hidden. A piece's Hidden state is the only record that it was placed.
        /// Example: after ci1, ci2 and ci3 are placed, the test fails on ci4 and returns; the fifth
        /// hit passes and the round is rewarded and rebuilt.
        /// </summary>
        private void check1()
        {
            // The drop handlers set Hidden, not Collapsed, so the test compares against Hidden
            // exactly.
            if((ci1.Visibility == Visibility.Hidden &&
                ci2.Visibility == Visibility.Hidden &&
                ci3.Visibility == Visibility.Hidden &&
                ci4.Visibility == Visibility.Hidden &&
                    ci5.Visibility == Visibility.Hidden))
            {
            Молодец.Visibility = System.Windows.Visibility.Visible;
             sp.Stream = Шаблон.Properties.Resources.BonusStar;
            sp.Play();
            // Praise timer: a new thread sleeps 3500 ms so the UI thread stays responsive, then
            // hides Молодец. Timers are never cancelled, so each one fires once whatever happens
            // in the meantime.
            System.Threading.Thread Поток = new System.Threading.Thread(
            new System.Threading.ThreadStart(() =>
            {
                System.Threading.Thread.Sleep(3500);
                // WPF elements may only be changed on the thread that owns them, so the hide is
                // marshalled back with Dispatcher.Invoke; the sleeping thread blocks until the UI
                // thread has run it.
                this.Dispatcher.Invoke(
                    new System.Threading.ThreadStart(() => 
                    {
                        Молодец.Visibility = System.Windows.Visibility.Hidden;
                    }));
            }));
            Поток.Start();
            // The reset runs at once without waiting for the timer, so the pieces come back while
            // Молодец is still on screen. It also sets _1 visible and _2 hidden and hides the
            // round-two ii_ elements.
            _1.Visibility = System.Windows.Visibility.Visible;
            _2.Visibility = System.Windows.Visibility.Hidden;
                ci1.Visibility = System.Windows.Visibility.Visible;
                ci2.Visibility = System.Windows.Visibility.Visible;
                ci3.Visibility = System.Windows.Visibility.Visible;
                ci4.Visibility = System.Windows.Visibility.Visible;
                ci5.Visibility = System.Windows.Visibility.Visible;
                i_1_Copy.Visibility = System.Windows.Visibility.Hidden;
                i_2_Copy.Visibility = System.Windows.Visibility.Hidden;
                i_3_Copy.Visibility = System.Windows.Visibility.Hidden;
                i_4_Copy.Visibility = System.Windows.Visibility.Hidden;
                i_5_Copy.Visibility = System.Windows.Visibility.Hidden;
                ii_1.Visibility = System.Windows.Visibility.Hidden;
            ii_2.Visibility = System.Windows.Visibility.Hidden;
            ii_3.Visibility = System.Windows.Visibility.Hidden;
            ii_4.Visibility = System.Windows.Visibility.Hidden;
            ii_5.Visibility = System.Windows.Visibility.Hidden;
                // A new MatrixTransform is the identity, so any drag offset held in
                // RenderTransform is dropped and each piece is drawn at its laid-out spot again.
                // Without this step, the pieces made visible above would stay where they were
                // dropped.
                ci1.RenderTransform = new MatrixTransform();
            ci2.RenderTransform = new MatrixTransform();
            ci3.RenderTransform = new MatrixTransform();
            ci4.RenderTransform = new MatrixTransform();
            ci5.RenderTransform = new MatrixTransform();
        }}

        /// <summary>
        /// Drop handler for piece ci5 and target i5. The five round-one handlers differ only in
        /// these names: _1 pairs ci4 with i4, _2 ci1 with i1, _3 ci3 with i3, and _4 ci2 with i2.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished(object sender, MouseEventArgs e)
        {
            // GetPosition(i5) gives the pointer in i5's own coordinates. The test asks whether the
            // pointer, not the piece's bounds, ended strictly inside the 194×206 rectangle at i5's
            // top-left corner. Example: (100, 50) is a hit, while (0, 50), (194, 10) and (-5, 80)
            // are misses, because every bound is exclusive.
            if (e.GetPosition(i5).X > 0 && e.GetPosition(i5).Y > 0 && e.GetPosition(i5).X < 194 && e.GetPosition(i5).Y < 206)
            {
                // Hiding the piece is what marks it as placed for check1, so both lines must run
                // before the call.
                i_5_Copy.Visibility = Visibility.Visible;
                ci5.Visibility = Visibility.Hidden;
                check1();
            }
            else
            {
                // Miss: resetting the transform snaps the piece back to its start. Then Подумай is
                // shown and the miss sound plays.
                ci5.RenderTransform = new MatrixTransform();
                Подумай.Visibility = System.Windows.Visibility.Visible;
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;
                sp.Play();
                // After 3500 ms both messages are hidden, so a miss also ends any praise still
                // showing. With quick repeated misses, the first timer to finish hides the message
                // that a later miss showed.
                System.Threading.Thread Поток = new System.Threading.Thread(
                new System.Threading.ThreadStart(() =>
                {
                    System.Threading.Thread.Sleep(3500);
                    this.Dispatcher.Invoke(
                        new System.Threading.ThreadStart(() =>
                        {
                            Молодец.Visibility = System.Windows.Visibility.Hidden;
                            Подумай.Visibility = System.Windows.Visibility.Hidden;
                        }));
                }));
                Поток.Start();
            }
        }

        /// <summary>
        /// Same as the ci5 handler, for piece ci4 dropped onto i4; a hit shows i_4_Copy.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished_1(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(i4).X > 0 && e.GetPosition(i4).Y > 0 && e.GetPosition(i4).X < 194 && e.GetPosition(i4).Y < 206)
            {
                i_4_Copy.Visibility = Visibility.Visible;
                ci4.Visibility = Visibility.Hidden;
                check1();
            }
            else
            {
                ci4.RenderTransform = new MatrixTransform();
                Подумай.Visibility = System.Windows.Visibility.Visible;
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;
                sp.Play();
                System.Threading.Thread Поток = new System.Threading.Thread(
                new System.Threading.ThreadStart(() =>
                {
                    System.Threading.Thread.Sleep(3500);
                    this.Dispatcher.Invoke(
                        new System.Threading.ThreadStart(() =>
                        {
                            Молодец.Visibility = System.Windows.Visibility.Hidden;
                            Подумай.Visibility = System.Windows.Visibility.Hidden;
                        })); }));
                Поток.Start();
            }
        }

        /// <summary>
        /// Same as the ci5 handler, for piece ci1 dropped onto i1; a hit shows i_1_Copy.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished_2(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(i1).X > 0 && e.GetPosition(i1).Y > 0 && e.GetPosition(i1).X < 194 && e.GetPosition(i1).Y < 206)
            {
                i_1_Copy.Visibility = Visibility.Visible;
                ci1.Visibility = Visibility.Hidden;
                check1();
            }
            else
            {
                ci1.RenderTransform = new MatrixTransform();
                Подумай.Visibility = System.Windows.Visibility.Visible;
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;
                sp.Play();
                System.Threading.Thread Поток = new System.Threading.Thread(
                new System.Threading.ThreadStart(() =>
                {
                    System.Threading.Thread.Sleep(3500);
                    this.Dispatcher.Invoke(
                        new System.Threading.ThreadStart(() =>
                        {
                            Молодец.Visibility = System.Windows.Visibility.Hidden;
                            Подумай.Visibility = System.Windows.Visibility.Hidden;
                        })); }));
                Поток.Start();
            }
        }

        /// <summary>
        /// Same as the ci5 handler, for piece ci3 dropped onto i3; a hit shows i_3_Copy.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished_3(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(i3).X > 0 && e.GetPosition(i3).Y > 0 && e.GetPosition(i3).X < 194 && e.GetPosition(i3).Y < 206)
            {
                i_3_Copy.Visibility = Visibility.Visible;
                ci3.Visibility = Visibility.Hidden;
                check1();
            }
            else
            {
                ci3.RenderTransform = new MatrixTransform();
                Подумай.Visibility = System.Windows.Visibility.Visible;
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;
                sp.Play();
                System.Threading.Thread Поток = new System.Threading.Thread(
                new System.Threading.ThreadStart(() =>
                {
                    System.Threading.Thread.Sleep(3500);
                    this.Dispatcher.Invoke(
                        new System.Threading.ThreadStart(() =>
                        {
                            Молодец.Visibility = System.Windows.Visibility.Hidden;
                            Подумай.Visibility = System.Windows.Visibility.Hidden;
                        })); }));
                Поток.Start();
            }
        }

        /// <summary>
        /// Same as the ci5 handler, for piece ci2 dropped onto i2; a hit shows i_2_Copy.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished_4(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(i2).X > 0 && e.GetPosition(i2).Y > 0 && e.GetPosition(i2).X < 194 && e.GetPosition(i2).Y < 206)
            {
                i_2_Copy.Visibility = Visibility.Visible;
                ci2.Visibility = Visibility.Hidden;
                check1();
            }
            else
            {
                ci2.RenderTransform = new MatrixTransform();
                Подумай.Visibility = System.Windows.Visibility.Visible;
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;
                sp.Play();
                System.Threading.Thread Поток = new System.Threading.Thread(
                new System.Threading.ThreadStart(() =>
                {
                    System.Threading.Thread.Sleep(3500);
                    this.Dispatcher.Invoke(
                        new System.Threading.ThreadStart(() =>
                        {
                            Молодец.Visibility = System.Windows.Visibility.Hidden;
                            Подумай.Visibility = System.Windows.Visibility.Hidden;
                        })); }));
                Поток.Start();
            }
        }

        /// <summary>
        /// Round-two counterpart of check1, run after each hit of cii1–cii5 and acting only once
        /// all five are hidden. It plays the same praise but, unlike check1, leaves the finished
        /// board as it is until the timer fires.
        /// </summary>
        private void check2()
        {
            // As in check1, only Hidden counts as placed.
            if ((cii1.Visibility == Visibility.Hidden &&
                cii2.Visibility == Visibility.Hidden &&
                cii3.Visibility == Visibility.Hidden &&
                cii4.Visibility == Visibility.Hidden &&
                    cii5.Visibility == Visibility.Hidden))
            {
                Молодец.Visibility = System.Windows.Visibility.Visible;
                sp.Stream = Шаблон.Properties.Resources.BonusStar;
                sp.Play();
                System.Threading.Thread Поток = new System.Threading.Thread(
                new System.Threading.ThreadStart(() =>
                {
                    System.Threading.Thread.Sleep(3500);
                    // After 3500 ms, on the UI thread: hide Молодец, show Оценка_Работы_, hide _1
                    // and _2, and restore every round-two piece as visible with an identity
                    // transform, its ii_ element hidden.
                    this.Dispatcher.Invoke(
                        new System.Threading.ThreadStart(() =>
                        {
                            Молодец.Visibility = System.Windows.Visibility.Hidden;
                            Оценка_Работы_.Visibility = System.Windows.Visibility.Visible;
                            _1.Visibility = System.Windows.Visibility.Hidden;
                            _2.Visibility = System.Windows.Visibility.Hidden;
                            ii_1.Visibility = System.Windows.Visibility.Hidden;
                            cii1.Visibility = System.Windows.Visibility.Visible;
                            cii1.RenderTransform = new MatrixTransform();
                            ii_2.Visibility = System.Windows.Visibility.Hidden;
                            cii2.Visibility = System.Windows.Visibility.Visible;
                            cii2.RenderTransform = new MatrixTransform();
                            ii_3.Visibility = System.Windows.Visibility.Hidden;
                            cii3.Visibility = System.Windows.Visibility.Visible;
                            cii3.RenderTransform = new MatrixTransform();
                            ii_4.Visibility = System.Windows.Visibility.Hidden;
                            cii4.Visibility = System.Windows.Visibility.Visible;
                            cii4.RenderTransform = new MatrixTransform();
                            ii_5.Visibility = System.Windows.Visibility.Hidden;
                            cii5.Visibility = System.Windows.Visibility.Visible;
                            cii5.RenderTransform = new MatrixTransform();
                        })); }));
                Поток.Start();
                // These run at once, before the timer, so _1 and _2 are both hidden for the whole
                // 3.5 s and stay hidden after the timer's reset.
                _2.Visibility = System.Windows.Visibility.Hidden;
                _1.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// Round-two drop handler for cii1 and ii1. A hit shows ii_1 (round two shows ii_N, not a
        /// _Copy element), hides cii1 and calls check2. The other four pair _6 with cii4/ii4, _7
        /// with cii2/ii2, _8 with cii3/ii3 and _9 with cii5/ii5.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished_5(object sender, MouseEventArgs e)
        {
            // Same exclusive 194×206 pointer test as round one, taken relative to ii1.
            if (e.GetPosition(ii1).X > 0 && e.GetPosition(ii1).Y > 0 && e.GetPosition(ii1).X < 194 && e.GetPosition(ii1).Y < 206)
            {
                ii_1.Visibility = Visibility.Visible;
                cii1.Visibility = Visibility.Hidden;
                check2();
            }
            else
            {
                // Miss handling matches round one: snap back, show Подумай, play the miss sound,
                // and hide both messages after 3500 ms.
                cii1.RenderTransform = new MatrixTransform();
                Подумай.Visibility = System.Windows.Visibility.Visible;
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;
                sp.Play();
                System.Threading.Thread Поток = new System.Threading.Thread(
                new System.Threading.ThreadStart(() =>
                {
                    System.Threading.Thread.Sleep(3500);
                    this.Dispatcher.Invoke(
                        new System.Threading.ThreadStart(() =>
                        {
                            Молодец.Visibility = System.Windows.Visibility.Hidden;
                            Подумай.Visibility = System.Windows.Visibility.Hidden;
                        })); }));
                Поток.Start();
            }
        }

        /// <summary>
        /// Same as the cii1 handler, for cii4 on ii4; a hit shows ii_4.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished_6(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(ii4).X > 0 && e.GetPosition(ii4).Y > 0 && e.GetPosition(ii4).X < 194 && e.GetPosition(ii4).Y < 206)
            {
                ii_4.Visibility = Visibility.Visible;
                cii4.Visibility = Visibility.Hidden;
                check2();
            }
            else
            {
                cii4.RenderTransform = new MatrixTransform();
                Подумай.Visibility = System.Windows.Visibility.Visible;
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;
                sp.Play();
                System.Threading.Thread Поток = new System.Threading.Thread(
                new System.Threading.ThreadStart(() =>
                {
                    System.Threading.Thread.Sleep(3500);
                    this.Dispatcher.Invoke(
                        new System.Threading.ThreadStart(() =>
                        {
                            Молодец.Visibility = System.Windows.Visibility.Hidden;
                            Подумай.Visibility = System.Windows.Visibility.Hidden;
                        })); }));
                Поток.Start();
            }
        }

        /// <summary>
        /// Same as the cii1 handler, for cii2 on ii2; a hit shows ii_2.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished_7(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(ii2).X > 0 && e.GetPosition(ii2).Y > 0 && e.GetPosition(ii2).X < 194 && e.GetPosition(ii2).Y < 206)
            {
                ii_2.Visibility = Visibility.Visible;
                cii2.Visibility = Visibility.Hidden;
                check2();
            }
            else
            {
                cii2.RenderTransform = new MatrixTransform();
                Подумай.Visibility = System.Windows.Visibility.Visible;
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;
                sp.Play();
                System.Threading.Thread Поток = new System.Threading.Thread(
                new System.Threading.ThreadStart(() =>
                {
                    System.Threading.Thread.Sleep(3500);
                    this.Dispatcher.Invoke(
                        new System.Threading.ThreadStart(() =>
                        {
                            Молодец.Visibility = System.Windows.Visibility.Hidden;
                            Подумай.Visibility = System.Windows.Visibility.Hidden;
                        })); }));
                Поток.Start();
            }
        }

        /// <summary>
        /// Same as the cii1 handler, for cii3 on ii3; a hit shows ii_3.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished_8(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(ii3).X > 0 && e.GetPosition(ii3).Y > 0 && e.GetPosition(ii3).X < 194 && e.GetPosition(ii3).Y < 206)
            {
                ii_3.Visibility = Visibility.Visible;
                cii3.Visibility = Visibility.Hidden;
                check2();
            }
            else
            {
                cii3.RenderTransform = new MatrixTransform();
                Подумай.Visibility = System.Windows.Visibility.Visible;
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;
                sp.Play();
                System.Threading.Thread Поток = new System.Threading.Thread(
                new System.Threading.ThreadStart(() =>
                {
                    System.Threading.Thread.Sleep(3500);
                    this.Dispatcher.Invoke(
                        new System.Threading.ThreadStart(() =>
                        {
                            Молодец.Visibility = System.Windows.Visibility.Hidden;
                            Подумай.Visibility = System.Windows.Visibility.Hidden;
                        })); }));
                Поток.Start();
            }
        }

        /// <summary>
        /// Same as the cii1 handler, for cii5 on ii5; a hit shows ii_5.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished_9(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(ii5).X > 0 && e.GetPosition(ii5).Y > 0 && e.GetPosition(ii5).X < 194 && e.GetPosition(ii5).Y < 206)
            {
                ii_5.Visibility = Visibility.Visible;
                cii5.Visibility = Visibility.Hidden;
                check2();
            }
            else
            {
                cii5.RenderTransform = new MatrixTransform();
                Подумай.Visibility = System.Windows.Visibility.Visible;
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;
                sp.Play();
                System.Threading.Thread Поток = new System.Threading.Thread(
                new System.Threading.ThreadStart(() =>
                {
                    System.Threading.Thread.Sleep(3500);
                    this.Dispatcher.Invoke(
                        new System.Threading.ThreadStart(() =>
                        {
                             Молодец.Visibility = System.Windows.Visibility.Hidden;
                            Подумай.Visibility = System.Windows.Visibility.Hidden;
                        })); }));
                Поток.Start();
            }
        }

        /// <summary>
        /// Resets round one (pieces visible at their start, copies and ii_ elements hidden), then
        /// resets round two in the same call. It ends with _2 visible and _1 hidden, because the
        /// first block's _1/_2 settings are overwritten a few lines later.
        /// </summary>
        private void Button_Click1(object sender, RoutedEventArgs e)
        {
            _1.Visibility = System.Windows.Visibility.Visible;
             _2.Visibility = System.Windows.Visibility.Hidden;
                ci1.Visibility = System.Windows.Visibility.Visible;
                ci2.Visibility = System.Windows.Visibility.Visible;
                ci3.Visibility = System.Windows.Visibility.Visible;
                ci4.Visibility = System.Windows.Visibility.Visible;
                ci5.Visibility = System.Windows.Visibility.Visible;
                i_1_Copy.Visibility = System.Windows.Visibility.Hidden;
                i_2_Copy.Visibility = System.Windows.Visibility.Hidden;
                i_3_Copy.Visibility = System.Windows.Visibility.Hidden;
                i_4_Copy.Visibility = System.Windows.Visibility.Hidden;
                i_5_Copy.Visibility = System.Windows.Visibility.Hidden;
                ii_1.Visibility = System.Windows.Visibility.Hidden;
            ii_2.Visibility = System.Windows.Visibility.Hidden;
            ii_3.Visibility = System.Windows.Visibility.Hidden;
            ii_4.Visibility = System.Windows.Visibility.Hidden;
            ii_5.Visibility = System.Windows.Visibility.Hidden;
                ci1.RenderTransform = new MatrixTransform();
            ci2.RenderTransform = new MatrixTransform();
            ci3.RenderTransform = new MatrixTransform();
            ci4.RenderTransform = new MatrixTransform();
            ci5.RenderTransform = new MatrixTransform();

            // From here the code repeats Canvas_MouseDown's round-two reset, except that
            // Оценка_Работы_ is left as it is.
            _1.Visibility = System.Windows.Visibility.Hidden;
            _2.Visibility = System.Windows.Visibility.Visible;
            ii_1.Visibility = System.Windows.Visibility.Hidden;
            cii1.Visibility = System.Windows.Visibility.Visible;
            cii1.RenderTransform = new MatrixTransform();
            ii_2.Visibility = System.Windows.Visibility.Hidden;
            cii2.Visibility = System.Windows.Visibility.Visible;
            cii2.RenderTransform = new MatrixTransform();
            ii_3.Visibility = System.Windows.Visibility.Hidden;
            cii3.Visibility = System.Windows.Visibility.Visible;
            cii3.RenderTransform = new MatrixTransform();
            ii_4.Visibility = System.Windows.Visibility.Hidden;
            cii4.Visibility = System.Windows.Visibility.Visible;
            cii4.RenderTransform = new MatrixTransform();
            ii_5.Visibility = System.Windows.Visibility.Hidden;
            cii5.Visibility = System.Windows.Visibility.Visible;
            cii5.RenderTransform = new MatrixTransform();
        }

        /// <summary>
        /// Switches to round two: hides _1, shows _2, puts every cii piece back as visible at its
        /// laid-out spot, and hides the ii_ elements and Оценка_Работы_. Round-one state is not
        /// touched, so it is kept for later.
        /// </summary>
        private void Canvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            _1.Visibility = System.Windows.Visibility.Hidden;
            _2.Visibility = System.Windows.Visibility.Visible;
            ii_1.Visibility = System.Windows.Visibility.Hidden;
            cii1.Visibility = System.Windows.Visibility.Visible;
            cii1.RenderTransform = new MatrixTransform();
            ii_2.Visibility = System.Windows.Visibility.Hidden;
            cii2.Visibility = System.Windows.Visibility.Visible;
            cii2.RenderTransform = new MatrixTransform();
            ii_3.Visibility = System.Windows.Visibility.Hidden;
            cii3.Visibility = System.Windows.Visibility.Visible;
            cii3.RenderTransform = new MatrixTransform();
            ii_4.Visibility = System.Windows.Visibility.Hidden;
            cii4.Visibility = System.Windows.Visibility.Visible;
            cii4.RenderTransform = new MatrixTransform();
            ii_5.Visibility = System.Windows.Visibility.Hidden;
            cii5.Visibility = System.Windows.Visibility.Visible;
            cii5.RenderTransform = new MatrixTransform();
            Оценка_Работы_.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Hooks the hover handlers onto each Canvas that is a direct child of sCAN1 or sCAN2;
        /// children of other types are skipped. Calling this twice would attach each handler twice,
        /// which is harmless here because the handlers only set visibility.
        /// </summary>
        private void BindEvent()
        {
            foreach (UIElement item in sCAN1.Children)
            {
                if (item is Canvas)
                {
                    (item as Canvas).MouseEnter += Picture_MouseEnter;
                    (item as Canvas).MouseLeave += Picture_MouseLeave;
                }
            }
            foreach (UIElement item in sCAN2.Children)
            {
                if (item is Canvas)
                {
                    (item as Canvas).MouseEnter += Picture_MouseEnter;
                    (item as Canvas).MouseLeave += Picture_MouseLeave;
                }
            }
        }
        /// <summary>
        /// Serves every draggable picture in both rounds: it shows the picture's
        /// hint canvas. The picture's Image children are not Canvas and stay as they are.
        /// </summary>
        private void Picture_MouseEnter(object sender, MouseEventArgs e)
        {
            // The cast relies on BindEvent having attached this handler only to Canvas elements.
            // Only the sender's direct children are checked, so deeper canvases keep their own
            // visibility.
            foreach (UIElement item in (sender as Canvas).Children)
            {
                if (item is Canvas) (item as Canvas).Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// Mirror of Picture_MouseEnter: hides each direct Canvas child of the canvas the pointer
        /// left, so that content shows only while the pointer is over its parent.
        /// </summary>
        private void Picture_MouseLeave(object sender, MouseEventArgs e)
        {
            foreach (UIElement item in (sender as Canvas).Children)
            {
                if (item is Canvas) (item as Canvas).Visibility = Visibility.Hidden;
            }
        }
        /// <summary>
        /// Same body as the MouseButtonEventArgs overload above. This overload takes
        /// RoutedEventArgs, so it matches the signature of any routed event handler, such as a
        /// Click.
        /// </summary>
        private void Canvas_MouseDown(object sender, RoutedEventArgs e)
        {
            _1.Visibility = System.Windows.Visibility.Hidden;
            _2.Visibility = System.Windows.Visibility.Visible;
            ii_1.Visibility = System.Windows.Visibility.Hidden;
            cii1.Visibility = System.Windows.Visibility.Visible;
            cii1.RenderTransform = new MatrixTransform();
            ii_2.Visibility = System.Windows.Visibility.Hidden;
            cii2.Visibility = System.Windows.Visibility.Visible;
            cii2.RenderTransform = new MatrixTransform();
            ii_3.Visibility = System.Windows.Visibility.Hidden;
            cii3.Visibility = System.Windows.Visibility.Visible;
            cii3.RenderTransform = new MatrixTransform();
            ii_4.Visibility = System.Windows.Visibility.Hidden;
            cii4.Visibility = System.Windows.Visibility.Visible;
            cii4.RenderTransform = new MatrixTransform();
            ii_5.Visibility = System.Windows.Visibility.Hidden;
            cii5.Visibility = System.Windows.Visibility.Visible;
            cii5.RenderTransform = new MatrixTransform();
            Оценка_Работы_.Visibility = System.Windows.Visibility.Hidden;
        }
        /// <summary>
        /// Hover colour for buttons: the foreground turns to RGB (0, 192, 243) on enter. The sender
        /// must be a Button, because the cast result is used directly.
        /// </summary>
        private void Button_MouseEnter(object sender, MouseEventArgs e)
        {
            (sender as Button).Foreground = new SolidColorBrush(Color.FromRgb(0, 192, 243));
        }
        /// <summary>
        /// Sets the foreground back to white, the resting colour for this pair of handlers.
        /// </summary>
        private void Button_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as Button).Foreground = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        }
    }
}
