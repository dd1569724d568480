/*
 * Runs a colouring page: a colour button sets the current brush, and clicking a shape in the four
 * layers fills it. When CheckPaint finds every shape non-white, the page shows a praise image,
 * plays a sound and starts a thread that after 3.5 seconds resets everything through Clear and
 * shows the smiley panel. Shared state lives in fields: MainBrush and brOn hold the colour choice,
 * and b1 to b4 record whether each draggable piece с1 to с4 was dropped inside Изображение.
 * Refresh returns fills and brush to their start, and Clear also resets cursors, swatch marks,
 * piece positions and flags.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Threading;

namespace Т2_16
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Page
    {
        int Npl=0;
        /// <summary>
        /// Player shared by the готовво button; Path_MouseDown builds its own local player instead.
        /// </summary>
        System.Media.SoundPlayer sp = new System.Media.SoundPlayer();

        /// <summary>
        /// Brush applied to clicked shapes. Black means no colour is chosen: Path_MouseDown ignores
        /// clicks while it is black, and Refresh puts it back to black.
        /// </summary>
        Brush MainBrush = new SolidColorBrush(System.Windows.Media.Colors.Black);
        /// <summary>
        /// Becomes true once a colour button is clicked and gates showing HintBox over the layers;
        /// Clear and Заново set it back to false.
        /// </summary>
        bool brOn = false;
        /// <summary>
        /// Each flag is true while the matching piece с1 to с4 was last dropped inside Изображение,
        /// which suppresses that piece's hover hint; Clear resets the flags together with the piece
        /// positions.
        /// </summary>
        bool b1=false, b2 = false, b3 = false, b4 = false;

        public MainWindow()
        {
            InitializeComponent();

            BindEvent();
        }

        /// <summary>
        /// Attaches Path_MouseDown to each Path child of layers 2, 4, 5 and 6; other children get
        /// no handler, so only shapes can be painted.
        /// </summary>
        private void BindEvent()
        {
            foreach (UIElement elem in Layer_2.Children)
                if (elem is Path)
                    (elem as Path).MouseDown += new MouseButtonEventHandler(Path_MouseDown);

            foreach (UIElement elem in Layer_4.Children)
                if (elem is Path)
                    (elem as Path).MouseDown += new MouseButtonEventHandler(Path_MouseDown);

            foreach (UIElement elem in Layer_5.Children)
                if (elem is Path)
                    (elem as Path).MouseDown += new MouseButtonEventHandler(Path_MouseDown);

            foreach (UIElement elem in Layer_6.Children)
                if (elem is Path)
                    (elem as Path).MouseDown += new MouseButtonEventHandler(Path_MouseDown);
        }

        void Path_MouseDown(object sender, MouseButtonEventArgs e)
        {
            System.Media.SoundPlayer s = new System.Media.SoundPlayer();
            // Built on every click but started only when the picture is complete. It sleeps off
            // the UI thread so the praise stays visible for 3.5 seconds, then goes through
            // Dispatcher.Invoke because Clear and the visibility changes touch UI elements, which
            // only the dispatcher thread may do.
            Thread th = new Thread(() =>
                {
                    Thread.Sleep(3500);
                    this.Dispatcher.Invoke(new ThreadStart(() =>
                        {
                            Молодец.Visibility = System.Windows.Visibility.Hidden;
                            Clear();
                            Смайлы.Visibility = System.Windows.Visibility.Visible;                           
                        }), null);
                    });

            // A black shape is left as it is, and a black MainBrush means no colour has been
            // picked, so either case makes the click do nothing. For example, right after Refresh
            // every click is ignored until Button_Click sets a colour.
            if ((((sender as Path).Fill as SolidColorBrush).Color == System.Windows.Media.Colors.Black) || ((MainBrush as SolidColorBrush).Color == System.Windows.Media.Colors.Black))
            {
            }
            else
            {
                (sender as Path).Fill = MainBrush;

                // Checked after each fill, so painting the last white shape triggers the praise,
                // the sound and the delayed reset.
                if (CheckPaint())
                {
                    Молодец.Visibility = System.Windows.Visibility.Visible;
                    s.Stream = Properties.Resources.BonusStar;
                    s.Play();
                    th.Start();
                    // Runs at once, whitening the shapes and blacking the brush while the praise
                    // is showing, so clicks do nothing until a colour is picked again; the delayed
                    // Clear then finishes the reset.
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Counts shapes in the four layers whose fill is not white, black ones included, and
        /// returns true only when that count equals the total number of children in those layers.
        /// For example, 30 children with 29 painted or black and 1 white gives 29 against 30, so
        /// false.
        /// </summary>
        bool CheckPaint()
        {
            int i = 0;

            foreach (UIElement elem in Layer_2.Children)
                if (elem is Path)
                    if (((elem as Path).Fill as SolidColorBrush).Color != System.Windows.Media.Colors.White)
                    {
                        i++;
                    }
            foreach (UIElement elem in Layer_4.Children)
                if (elem is Path)
                    if (((elem as Path).Fill as SolidColorBrush).Color != System.Windows.Media.Colors.White)
                    {
                        i++;
                    }
            foreach (UIElement elem in Layer_5.Children)
                if (elem is Path)
                    if (((elem as Path).Fill as SolidColorBrush).Color != System.Windows.Media.Colors.White)
                    {
                        i++;
                    }
            foreach (UIElement elem in Layer_6.Children)
                if (elem is Path)
                    if (((elem as Path).Fill as SolidColorBrush).Color != System.Windows.Media.Colors.White)
                    {
                        i++;
                    }

            if (i == (Layer_2.Children.Count + Layer_4.Children.Count + Layer_5.Children.Count + Layer_6.Children.Count))
                return true;

            return false;

        }

        /// <summary>
        /// Whitens every non-black shape, leaving black ones untouched, then makes the brush black
        /// again so Path_MouseDown ignores clicks until a new colour is chosen. It does not change
        /// brOn, and setting the page cursor does not override the Cursors.None set locally on the
        /// layers; Clear and Заново reset those themselves.
        /// </summary>
        private void Refresh()
        {
            foreach (UIElement elem in Layer_2.Children)
                if (elem is Path)
                    if (((elem as Path).Fill as SolidColorBrush).Color != System.Windows.Media.Colors.Black)
                        (elem as Path).Fill = new SolidColorBrush(System.Windows.Media.Colors.White);
            foreach (UIElement elem in Layer_4.Children)
                if (elem is Path)
                    if (((elem as Path).Fill as SolidColorBrush).Color != System.Windows.Media.Colors.Black)
                        (elem as Path).Fill = new SolidColorBrush(System.Windows.Media.Colors.White);
            foreach (UIElement elem in Layer_5.Children)
                if (elem is Path)
                    if (((elem as Path).Fill as SolidColorBrush).Color != System.Windows.Media.Colors.Black)
                        (elem as Path).Fill = new SolidColorBrush(System.Windows.Media.Colors.White);
            foreach (UIElement elem in Layer_6.Children)
                if (elem is Path)
                    if (((elem as Path).Fill as SolidColorBrush).Color != System.Windows.Media.Colors.Black)
                        (elem as Path).Fill = new SolidColorBrush(System.Windows.Media.Colors.White);


            MainBrush = new SolidColorBrush(System.Windows.Media.Colors.Black);

            this.Cursor = Cursors.Arrow;            
        }

        /// <summary>
        /// Takes the clicked button's background as the paint brush and shows it in BrushPreview.
        /// The system cursor is hidden over the layers, and with brOn set, Layer_MouseEnter shows
        /// HintBox, which Page_MouseMove keeps beside the pointer.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            MainBrush = (sender as Button).Background;
            brOn = true;

            Layer_2.Cursor = Cursors.None;
            Layer_4.Cursor = Cursors.None;
            Layer_5.Cursor = Cursors.None;
            Layer_6.Cursor = Cursors.None;

            BrushPreview.Fill = (sender as Button).Background;
        }

        private void CloseCanvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            App.Current.MainWindow.Close();
        }

        private void ResetCanvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Full reset used by the reset control and by the delayed completion thread: hides the
        /// smiley panel, runs Refresh, forgets the colour choice, restores arrow cursors, hides the
        /// swatch marks and returns the pieces to their start.
        /// </summary>
        void Clear()
        {
            Смайлы.Visibility = System.Windows.Visibility.Hidden;

            Refresh();
            brOn = false;

            Layer_2.Cursor = Cursors.Arrow;
            Layer_4.Cursor = Cursors.Arrow;
            Layer_5.Cursor = Cursors.Arrow;
            Layer_6.Cursor = Cursors.Arrow;

            SelectedMark1.Visibility = System.Windows.Visibility.Hidden;
            SelectedMark2.Visibility = System.Windows.Visibility.Hidden;
            SelectedMark3.Visibility = System.Windows.Visibility.Hidden;

            // A new MatrixTransform is the identity, so any offset held in the pieces' render
            // transforms is dropped and they sit at their laid-out positions; the b flags are
            // cleared to match.
            с1.RenderTransform = new MatrixTransform();
            с2.RenderTransform = new MatrixTransform();
            с3.RenderTransform = new MatrixTransform();
            с4.RenderTransform = new MatrixTransform();
            b1 = b2 = b3 = b4 = false;
        }

        private void Page_MouseMove(object sender, MouseEventArgs e)
        {
            // Keeps HintBox 2 pixels right of and 35 above the pointer, measured against the root
            // of the visual tree. For example, a pointer at (100, 200) gives a left margin of 102
            // and a top margin of 165.
            HintBox.Margin = new Thickness(e.GetPosition(null).X+2, e.GetPosition(null).Y - 35, 0, 0);
        }

        /// <summary>
        /// HintBox appears only once a colour is chosen; Layer_MouseLeave hides it on every exit.
        /// </summary>
        private void Layer_MouseEnter(object sender, MouseEventArgs e)
        {
            if(brOn)
            HintBox.Visibility = System.Windows.Visibility.Visible;            
        }

        private void Layer_MouseLeave(object sender, MouseEventArgs e)
        {
            HintBox.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Plays the same completion sequence as Path_MouseDown but without checking the picture,
        /// using the shared sp player.
        /// </summary>
        private void готовво_MouseUp(object sender, MouseButtonEventArgs e)
        {
            Thread th = new Thread(() =>
            {
                Thread.Sleep(3500);
                this.Dispatcher.Invoke(new ThreadStart(() =>
                {
                    Молодец.Visibility = System.Windows.Visibility.Hidden;
                    Clear();
                    Смайлы.Visibility = System.Windows.Visibility.Visible;
                }), null);
            });

         
           Молодец.Visibility = System.Windows.Visibility.Visible;
           sp.Stream = Properties.Resources.BonusStar;
           sp.Play();
           th.Start();
           Refresh();          
            
        }

        private void Заново_MouseUp(object sender, MouseButtonEventArgs e)
        {
            Refresh();
            // Refresh only makes the brush black; the colour choice and the hidden cursor go too,
            // as in Clear, so a colour must be picked again before painting.
            brOn = false;
            Layer_2.Cursor = Layer_4.Cursor = Layer_5.Cursor = Layer_6.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Only one of the three selection marks is visible at a time; each swatch handler shows
        /// its own mark and hides the other two.
        /// </summary>
        private void ColorSwatch1_MouseUp(object sender, MouseButtonEventArgs e)
        {
            SelectedMark1.Visibility = System.Windows.Visibility.Visible;
            SelectedMark2.Visibility = System.Windows.Visibility.Hidden;
            SelectedMark3.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ColorSwatch2_MouseUp(object sender, MouseButtonEventArgs e)
        {
            SelectedMark2.Visibility = System.Windows.Visibility.Visible;
            SelectedMark1.Visibility = System.Windows.Visibility.Hidden;
            SelectedMark3.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ColorSwatch3_MouseUp(object sender, MouseButtonEventArgs e)
        {
            SelectedMark3.Visibility = System.Windows.Visibility.Visible;
            SelectedMark1.Visibility = System.Windows.Visibility.Hidden;
            SelectedMark2.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// A piece's hint appears on hover only while its flag says it has not been dropped on
        /// Изображение.
        /// </summary>
        private void с1_MouseEnter(object sender, MouseEventArgs e)
        {
            if(!b1)
            PieceHint1.Visibility = System.Windows.Visibility.Visible;
        }

        private void с1_MouseLeave(object sender, MouseEventArgs e)
        {
            PieceHint1.Visibility = System.Windows.Visibility.Hidden;
        }

        private void с2_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!b2)
                PieceHint2.Visibility = System.Windows.Visibility.Visible;
        }

        private void с2_MouseLeave(object sender, MouseEventArgs e)
        {
            PieceHint2.Visibility = System.Windows.Visibility.Hidden;
        }

        private void с3_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!b3)
                PieceHint3.Visibility = System.Windows.Visibility.Visible;
        }

        private void с3_MouseLeave(object sender, MouseEventArgs e)
        {
            PieceHint3.Visibility = System.Windows.Visibility.Hidden;
        }

        private void с4_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!b4)
                PieceHint4.Visibility = System.Windows.Visibility.Visible;
        }

        private void с4_MouseLeave(object sender, MouseEventArgs e)
        {
            PieceHint4.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Sets b1 true only when the drop point lies strictly inside Изображение, with 0 &lt; X
        /// &lt; Width and 0 &lt; Y &lt; Height in its own coordinates. For example, with a Width of
        /// 400, a drop at X = 400 or X = 0 counts as outside. The three handlers below do the same
        /// for b2, b3 and b4.
        /// </summary>
        private void MouseDragElementBehavior_DragFinished(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(Изображение).X < Изображение.Width && e.GetPosition(Изображение).Y < Изображение.Height && e.GetPosition(Изображение).X>0 && e.GetPosition(Изображение).Y>0)
            {
                b1 = true;
            }
            else
                b1 = false;
        }

        private void MouseDragElementBehavior_DragFinished_1(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(Изображение).X < Изображение.Width && e.GetPosition(Изображение).Y < Изображение.Height && e.GetPosition(Изображение).X > 0 && e.GetPosition(Изображение).Y > 0)
            {
                b2 = true;
            }
            else
                b2 = false;
        }

        private void MouseDragElementBehavior_DragFinished_2(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(Изображение).X < Изображение.Width && e.GetPosition(Изображение).Y < Изображение.Height && e.GetPosition(Изображение).X > 0 && e.GetPosition(Изображение).Y > 0)
            {
                b3 = true;
            }
            else
                b3 = false;
        }

        private void MouseDragElementBehavior_DragFinished_3(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(Изображение).X < Изображение.Width && e.GetPosition(Изображение).Y < Изображение.Height && e.GetPosition(Изображение).X > 0 && e.GetPosition(Изображение).Y > 0)
            {
                b4 = true;
            }
            else
                b4 = false;
        }
       
    }
}
