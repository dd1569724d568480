namespace Шаблон
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.IO;
    using System.Windows.Controls.Primitives;
    using System.Media;
    using System.Threading;
    using Microsoft.Expression.Interactivity.Layout;
    using System.Windows.Media.Animation;

    public partial class ProgPage : Page
    {
        SoundPlayer sp = new SoundPlayer();
        /// <summary>
        /// The messages are hidden before drop1 and BindEvent run, so the page opens with no praise
        /// or "think" message on it.
        /// </summary>
        public ProgPage()
        {
            InitializeComponent();
            Молодец.Visibility = Visibility.Hidden; ////сообщение молодец
            Подумай.Visibility = Visibility.Hidden;////сообщение а подумай
            drop1();
            // Hover handlers are attached in code here because they are needed on every piece
            // canvas, not only on the one named in the markup.
            BindEvent();
        }
        //настой всех домиков
        private void drop1()////возвращение элементов на исходную позицию
        {////обход каждого элемента контейнера детали
            // Only Canvas children are pieces, so any other kind of child is skipped.
            foreach (UIElement e in детали.Children)
            {
                if (e is Canvas)
                {
                    (e as Canvas).RenderTransform = new MatrixTransform();
                    (e as Canvas).Visibility = Visibility.Visible;
                }
            }
            // A Hidden image in d1 stands for an empty place, and ch relies on this to decide
            // whether the board is finished.
            foreach (UIElement e in d1.Children)
            {
                if (e is Image)
                {
                    (e as Image).Visibility = Visibility.Hidden;
                }
            }
        }

        private void MouseDragElementBehavior_DragFinished(object sender, MouseEventArgs e)
        {
            // The drop counts only when the pointer, taken relative to the target place, lands
            // inside an 82 by 72 box from that place's top-left corner. For example, a pointer at
            // (40, 30) fills the place, while one at (90, 30) or (40, -5) does not.
            if (e.GetPosition(Vector_Smart_Object11).X > 0 && e.GetPosition(Vector_Smart_Object11).Y > 0 && e.GetPosition(Vector_Smart_Object11).X < 82 && e.GetPosition(Vector_Smart_Object11).Y < 72)
            { с10.Visibility = Visibility.Hidden; Vector_Smart_Object11.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else
            {
                Подумай.Visibility = Visibility.Visible;///отображение а подумай

                // Every sound goes through the one shared SoundPlayer, so starting this sound
                // replaces any sound that is still playing.
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;///открытие звука
                sp.Play();///подальше слайд
                // MouseDragElementBehavior moves the piece through its RenderTransform, so an
                // empty matrix puts the piece back at its place in the layout.
                с10.RenderTransform = new MatrixTransform();///неудача возвращение обратно
                ThreadStart threadStart = () =>////обработчик события с задержкой
                {
                    // The wait runs on a separate thread so the page keeps responding to the mouse
                    // while the message is shown for 3.5 seconds.
                    System.Threading.Thread.Sleep(3500);////spящий поток,перехватчик потока,берет не основной код этот поток отдельный
                    // Visibility may be changed only on the thread that owns the page, so the
                    // hiding is sent back through the Dispatcher. Both messages are collapsed,
                    // whichever one was shown.
                    this.Dispatcher.Invoke(new ThreadStart(() => { Молодец.Visibility = Visibility.Collapsed; Подумай.Visibility = Visibility.Collapsed; }));
                };////в скобочках ничего потому что анонимная функция,собержание звучания и поведения кнопок после
                Thread thread = new Thread(threadStart);///добавляем в поток событие отдельно
                // Raising the piece to ZIndex 99 keeps it drawn above the other pieces.
                с10.SetValue(Canvas.ZIndexProperty, 99);
                thread.Start();////запуск потока
            }
            // This is called on both success and failure, so the board is checked after every
            // drop.
            ch();
        }
        private void MouseDragElementBehavior_DragFinished_1(object sender, MouseEventArgs e)
        {
            // This piece fits either of two places. Each branch also requires its place to be
            // still Hidden, so a place that is already filled is never filled twice and the piece
            // falls through to the other place.
            if (e.GetPosition(Vector_Smart_Object12).X > 0 && e.GetPosition(Vector_Smart_Object12).Y > 0 && e.GetPosition(Vector_Smart_Object12).X < 82 && e.GetPosition(Vector_Smart_Object12).Y < 72 && Vector_Smart_Object12.Visibility == Visibility.Hidden)
            { с9.Visibility = Visibility.Hidden; Vector_Smart_Object12.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else if (e.GetPosition(Vector_Smart_Object16).X > 0 && e.GetPosition(Vector_Smart_Object16).Y > 0 && e.GetPosition(Vector_Smart_Object16).X < 82 && e.GetPosition(Vector_Smart_Object16).Y < 72 && Vector_Smart_Object16.Visibility == Visibility.Hidden)
            { с9.Visibility = Visibility.Hidden; Vector_Smart_Object16.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else
            {
                Подумай.Visibility = Visibility.Visible;///отображение а подумай
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;///открытие звука
                sp.Play();///подальше слайд
                с9.RenderTransform = new MatrixTransform();///неудача возвращение обратно
                ThreadStart threadStart = () =>////обработчик события с задержкой
                {
                    System.Threading.Thread.Sleep(3500);////spящий поток,перехватчик потока,берет не основной код этот поток отдельный
                    this.Dispatcher.Invoke(new ThreadStart(() => { Молодец.Visibility = Visibility.Collapsed; Подумай.Visibility = Visibility.Collapsed; }));
                };////в скобочках ничего потому что анонимная функция,собержание звучания и поведения кнопок после
                Thread thr = new Thread(threadStart);///добавляем в поток событие отдельно
                thr.Start();////запуск потока
            }
            ch();
            с9.SetValue(Canvas.ZIndexProperty, 99);
        }

        private void MouseDragElementBehavior_DragFinished_2(object sender, MouseEventArgs e)
        {
            // The pieces in c8 and c_copy_4 share the places Vector_Smart_Object13 and
            // Vector_Smart_Object_copy_1, in the same way that с9 and с5 share their two places.
            if (e.GetPosition(Vector_Smart_Object13).X > 0 && e.GetPosition(Vector_Smart_Object13).Y > 0 && e.GetPosition(Vector_Smart_Object13).X < 82 && e.GetPosition(Vector_Smart_Object13).Y < 72 && Vector_Smart_Object13.Visibility == Visibility.Hidden)
            { c8.Visibility = Visibility.Hidden; Vector_Smart_Object13.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else if (e.GetPosition(Vector_Smart_Object_copy_1).X > 0 && e.GetPosition(Vector_Smart_Object_copy_1).Y > 0 && e.GetPosition(Vector_Smart_Object_copy_1).X < 82 && e.GetPosition(Vector_Smart_Object_copy_1).Y < 72 && Vector_Smart_Object_copy_1.Visibility == Visibility.Hidden)
            { c8.Visibility = Visibility.Hidden; Vector_Smart_Object_copy_1.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else
            {
                Подумай.Visibility = Visibility.Visible;///отображение а подумай
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;///открытие звука
                sp.Play();///подальше слайд
                c8.RenderTransform = new MatrixTransform();///неудача возвращение обратно
                ThreadStart threadStart = () =>////обработчик события с задержкой
                {
                    System.Threading.Thread.Sleep(3500);////spящий поток,перехватчик потока,берет не основной код этот поток отдельный
                    this.Dispatcher.Invoke(new ThreadStart(() => { Молодец.Visibility = Visibility.Collapsed; Подумай.Visibility = Visibility.Collapsed; }));
                };////в скобочках ничего потому что анонимная функция,собержание звучания и поведения кнопок после
                Thread thr = new Thread(threadStart);///добавляем в поток событие отдельно
                thr.Start();////запуск потока
            }
            ch();
            c8.SetValue(Canvas.ZIndexProperty, 99);
        }
        private void MouseDragElementBehavior_DragFinished_3(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(Vector_Smart_Object_copy_1).X > 0 && e.GetPosition(Vector_Smart_Object_copy_1).Y > 0 && e.GetPosition(Vector_Smart_Object_copy_1).X < 82 && e.GetPosition(Vector_Smart_Object_copy_1).Y < 72 && Vector_Smart_Object_copy_1.Visibility == Visibility.Hidden)
            { c_copy_4.Visibility = Visibility.Hidden; Vector_Smart_Object_copy_1.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else if (e.GetPosition(Vector_Smart_Object13).X > 0 && e.GetPosition(Vector_Smart_Object13).Y > 0 && e.GetPosition(Vector_Smart_Object13).X < 82 && e.GetPosition(Vector_Smart_Object13).Y < 72 && Vector_Smart_Object13.Visibility == Visibility.Hidden)
            { c_copy_4.Visibility = Visibility.Hidden; Vector_Smart_Object13.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else
            {
                Подумай.Visibility = Visibility.Visible;///отображение а подумай
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;///открытие звука
                sp.Play();///подальше слайд
                c_copy_4.RenderTransform = new MatrixTransform();///неудача возвращение обратно
                ThreadStart threadStart = () =>////обработчик события с задержкой
                {
                    System.Threading.Thread.Sleep(3500);////spящий поток,перехватчик потока,берет не основной код этот поток отдельный
                    this.Dispatcher.Invoke(new ThreadStart(() => { Молодец.Visibility = Visibility.Collapsed; Подумай.Visibility = Visibility.Collapsed; }));
                };////в скобочках ничего потому что анонимная функция,собержание звучания и поведения кнопок после
                Thread thr = new Thread(threadStart);///добавляем в поток событие отдельно
                thr.Start();////запуск потока
            }

            c_copy_4.SetValue(Canvas.ZIndexProperty, 99);
            ch();
        }
        private void MouseDragElementBehavior_DragFinished_4(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(Vector_Smart_Object14).X > 0 && e.GetPosition(Vector_Smart_Object14).Y > 0 && e.GetPosition(Vector_Smart_Object14).X < 82 && e.GetPosition(Vector_Smart_Object14).Y < 72)
            { с7.Visibility = Visibility.Hidden; Vector_Smart_Object14.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else
            {
                Подумай.Visibility = Visibility.Visible;///отображение а подумай

                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;///открытие звука
                sp.Play();///подальше слайд
                с7.RenderTransform = new MatrixTransform();///неудача возвращение обратно
                ThreadStart threadStart = () =>////обработчик события с задержкой
                {
                    System.Threading.Thread.Sleep(3500);////spящий поток,перехватчик потока,берет не основной код этот поток отдельный
                    this.Dispatcher.Invoke(new ThreadStart(() => { Молодец.Visibility = Visibility.Collapsed; Подумай.Visibility = Visibility.Collapsed; }));
                };////в скобочках ничего потому что анонимная функция,собержание звучания и поведения кнопок после
                Thread thread = new Thread(threadStart);///добавляем в поток событие отдельно
                thread.Start();////запуск потока
            }
            ch();
            с7.SetValue(Canvas.ZIndexProperty, 99);
        }
        private void MouseDragElementBehavior_DragFinished_5(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(Vector_Smart_Object15).X > 0 && e.GetPosition(Vector_Smart_Object15).Y > 0 && e.GetPosition(Vector_Smart_Object15).X < 82 && e.GetPosition(Vector_Smart_Object15).Y < 72)
            { c6.Visibility = Visibility.Hidden; Vector_Smart_Object15.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else
            {
                Подумай.Visibility = Visibility.Visible;///отображение а подумай

                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;///открытие звука
                sp.Play();///подальше слайд
                c6.RenderTransform = new MatrixTransform();///неудача возвращение обратно
                ThreadStart threadStart = () =>////обработчик события с задержкой
                {
                    System.Threading.Thread.Sleep(3500);////spящий поток,перехватчик потока,берет не основной код этот поток отдельный
                    this.Dispatcher.Invoke(new ThreadStart(() => { Молодец.Visibility = Visibility.Collapsed; Подумай.Visibility = Visibility.Collapsed; }));
                };////в скобочках ничего потому что анонимная функция,собержание звучания и поведения кнопок после
                Thread thread = new Thread(threadStart);///добавляем в поток событие отдельно
                thread.Start();////запуск потока
            }
            ch();
            c6.SetValue(Canvas.ZIndexProperty, 99);
        }
        private void MouseDragElementBehavior_DragFinished_6(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(Vector_Smart_Object16).X > 0 && e.GetPosition(Vector_Smart_Object16).Y > 0 && e.GetPosition(Vector_Smart_Object16).X < 82 && e.GetPosition(Vector_Smart_Object16).Y < 72 && Vector_Smart_Object16.Visibility == Visibility.Hidden)
            { с5.Visibility = Visibility.Hidden; Vector_Smart_Object16.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else if (e.GetPosition(Vector_Smart_Object12).X > 0 && e.GetPosition(Vector_Smart_Object12).Y > 0 && e.GetPosition(Vector_Smart_Object12).X < 82 && e.GetPosition(Vector_Smart_Object12).Y < 72 && Vector_Smart_Object12.Visibility == Visibility.Hidden)
            { с5.Visibility = Visibility.Hidden; Vector_Smart_Object12.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else
            {
                Подумай.Visibility = Visibility.Visible;///отображение а подумай
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;///открытие звука
                sp.Play();///подальше слайд
                с5.RenderTransform = new MatrixTransform();///неудача возвращение обратно
                ThreadStart threadStart = () =>////обработчик события с задержкой
                {
                    System.Threading.Thread.Sleep(3500);////spящий поток,перехватчик потока,берет не основной код этот поток отдельный
                    this.Dispatcher.Invoke(new ThreadStart(() => { Молодец.Visibility = Visibility.Collapsed; Подумай.Visibility = Visibility.Collapsed; }));
                };////в скобочках ничего потому что анонимная функция,собержание звучания и поведения кнопок после
                Thread thread = new Thread(threadStart);///добавляем в поток событие отдельно
                thread.Start();////запуск потока
            }

            ch();
            с5.SetValue(Canvas.ZIndexProperty, 99);
        }
        private void MouseDragElementBehavior_DragFinished_7(object sender, MouseEventArgs e)
        {
            // The pieces in с4 and с_copy_3 share the places Vector_Smart_Object17 and
            // Vector_Smart_Object_copy_5.
            if (e.GetPosition(Vector_Smart_Object17).X > 0 && e.GetPosition(Vector_Smart_Object17).Y > 0 && e.GetPosition(Vector_Smart_Object17).X < 82 && e.GetPosition(Vector_Smart_Object17).Y < 72 && Vector_Smart_Object17.Visibility == Visibility.Hidden)
            { с4.Visibility = Visibility.Hidden; Vector_Smart_Object17.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else if (e.GetPosition(Vector_Smart_Object_copy_5).X > 0 && e.GetPosition(Vector_Smart_Object_copy_5).Y > 0 && e.GetPosition(Vector_Smart_Object_copy_5).X < 82 && e.GetPosition(Vector_Smart_Object_copy_5).Y < 72 && Vector_Smart_Object_copy_5.Visibility == Visibility.Hidden)
            { с4.Visibility = Visibility.Hidden; Vector_Smart_Object_copy_5.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else
            {
                Подумай.Visibility = Visibility.Visible;///отображение а подумай
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;///открытие звука
                sp.Play();///подальше слайд
                с4.RenderTransform = new MatrixTransform();///неудача возвращение обратно
                ThreadStart threadStart = () =>////обработчик события с задержкой
                {
                    System.Threading.Thread.Sleep(3500);////spящий поток,перехватчик потока,берет не основной код этот поток отдельный
                    this.Dispatcher.Invoke(new ThreadStart(() => { Молодец.Visibility = Visibility.Collapsed; Подумай.Visibility = Visibility.Collapsed; }));
                };////в скобочках ничего потому что анонимная функция,собержание звучания и поведения кнопок после
                Thread thread = new Thread(threadStart);///добавляем в поток событие отдельно
                thread.Start();////запуск потока
            }
            ch();
            с4.SetValue(Canvas.ZIndexProperty, 99);



        }
        private void MouseDragElementBehavior_DragFinished_8(object sender, MouseEventArgs e)
        {

            if (e.GetPosition(Vector_Smart_Object_copy_5).X > 0 && e.GetPosition(Vector_Smart_Object_copy_5).Y > 0 && e.GetPosition(Vector_Smart_Object_copy_5).X < 82 && e.GetPosition(Vector_Smart_Object_copy_5).Y < 72 && Vector_Smart_Object_copy_5.Visibility == Visibility.Hidden)
            { с_copy_3.Visibility = Visibility.Hidden; Vector_Smart_Object_copy_5.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else if (e.GetPosition(Vector_Smart_Object17).X > 0 && e.GetPosition(Vector_Smart_Object17).Y > 0 && e.GetPosition(Vector_Smart_Object17).X < 82 && e.GetPosition(Vector_Smart_Object17).Y < 72 && Vector_Smart_Object17.Visibility == Visibility.Hidden)
            { с_copy_3.Visibility = Visibility.Hidden; Vector_Smart_Object17.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else
            {
                Подумай.Visibility = Visibility.Visible;///отображение а подумай
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;///открытие звука
                sp.Play();///подальше слайд
                с_copy_3.RenderTransform = new MatrixTransform();///неудача возвращение обратно
                ThreadStart threadStart = () =>////обработчик события с задержкой
                {
                    System.Threading.Thread.Sleep(3500);////spящий поток,перехватчик потока,берет не основной код этот поток отдельный
                    this.Dispatcher.Invoke(new ThreadStart(() => { Молодец.Visibility = Visibility.Collapsed; Подумай.Visibility = Visibility.Collapsed; }));
                };////в скобочках ничего потому что анонимная функция,собержание звучания и поведения кнопок после
                Thread thread = new Thread(threadStart);///добавляем в поток событие отдельно
                thread.Start();////запуск потока
            }
            ch();
            с_copy_3.SetValue(Canvas.ZIndexProperty, 99);
        }
        private void MouseDragElementBehavior_DragFinished_9(object sender, MouseEventArgs e)
        {
            // The pieces in с3 and с_copy_2 share the places Vector_Smart_Object18 and
            // Vector_Smart_Object_copy_6.
            if (e.GetPosition(Vector_Smart_Object18).X > 0 && e.GetPosition(Vector_Smart_Object18).Y > 0 && e.GetPosition(Vector_Smart_Object18).X < 82 && e.GetPosition(Vector_Smart_Object18).Y < 72 && Vector_Smart_Object18.Visibility == Visibility.Hidden)
            { с3.Visibility = Visibility.Hidden; Vector_Smart_Object18.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else if (e.GetPosition(Vector_Smart_Object_copy_6).X > 0 && e.GetPosition(Vector_Smart_Object_copy_6).Y > 0 && e.GetPosition(Vector_Smart_Object_copy_6).X < 82 && e.GetPosition(Vector_Smart_Object_copy_6).Y < 72 && Vector_Smart_Object_copy_6.Visibility == Visibility.Hidden)
            { с3.Visibility = Visibility.Hidden; Vector_Smart_Object_copy_6.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else
            {
                Подумай.Visibility = Visibility.Visible;///отображение а подумай
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;///открытие звука
                sp.Play();///подальше слайд
                с3.RenderTransform = new MatrixTransform();///неудача возвращение обратно
                ThreadStart threadStart = () =>////обработчик события с задержкой
                {
                    System.Threading.Thread.Sleep(3500);////spящий поток,перехватчик потока,берет не основной код этот поток отдельный
                    this.Dispatcher.Invoke(new ThreadStart(() => { Молодец.Visibility = Visibility.Collapsed; Подумай.Visibility = Visibility.Collapsed; }));
                };////в скобочках ничего потому что анонимная функция,собержание звучания и поведения кнопок после
                Thread thread = new Thread(threadStart);///добавляем в поток событие отдельно
                thread.Start();////запуск потока
            }
            ch();
            с3.SetValue(Canvas.ZIndexProperty, 99);
        }
        private void MouseDragElementBehavior_DragFinished_10(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(Vector_Smart_Object_copy_6).X > 0 && e.GetPosition(Vector_Smart_Object_copy_6).Y > 0 && e.GetPosition(Vector_Smart_Object_copy_6).X < 82 && e.GetPosition(Vector_Smart_Object_copy_6).Y < 72 && Vector_Smart_Object_copy_6.Visibility == Visibility.Hidden)
            { с_copy_2.Visibility = Visibility.Hidden; Vector_Smart_Object_copy_6.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else if (e.GetPosition(Vector_Smart_Object18).X > 0 && e.GetPosition(Vector_Smart_Object18).Y > 0 && e.GetPosition(Vector_Smart_Object18).X < 82 && e.GetPosition(Vector_Smart_Object18).Y < 72 && Vector_Smart_Object18.Visibility == Visibility.Hidden)
            { с_copy_2.Visibility = Visibility.Hidden; Vector_Smart_Object18.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else
            {
                Подумай.Visibility = Visibility.Visible;///отображение а подумай
                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;///открытие звука
                sp.Play();///подальше слайд
                с_copy_2.RenderTransform = new MatrixTransform();///неудача возвращение обратно
                ThreadStart threadStart = () =>////обработчик события с задержкой
                {
                    System.Threading.Thread.Sleep(3500);////spящий поток,перехватчик потока,берет не основной код этот поток отдельный
                    this.Dispatcher.Invoke(new ThreadStart(() => { Молодец.Visibility = Visibility.Collapsed; Подумай.Visibility = Visibility.Collapsed; }));
                };////в скобочках ничего потому что анонимная функция,собержание звучания и поведения кнопок после
                Thread thread = new Thread(threadStart);///добавляем в поток событие отдельно
                thread.Start();////запуск потока
            }
            ch();
            с_copy_2.SetValue(Canvas.ZIndexProperty, 99);
        }
        private void MouseDragElementBehavior_DragFinished_11(object sender, MouseEventArgs e)
        {
            if (e.GetPosition(Vector_Smart_Object19).X > 0 && e.GetPosition(Vector_Smart_Object19).Y > 0 && e.GetPosition(Vector_Smart_Object19).X < 82 && e.GetPosition(Vector_Smart_Object19).Y < 72)
            { с2.Visibility = Visibility.Hidden; Vector_Smart_Object19.Visibility = Visibility.Visible; }///погашение сработавших элементов
            else
            {
                Подумай.Visibility = Visibility.Visible;///отображение а подумай

                sp.Stream = Шаблон.Properties.Resources.Slide_fl_Texavery_8987_hifi;///открытие звука
                sp.Play();///подальше слайд
                с2.RenderTransform = new MatrixTransform();///неудача возвращение обратно
                ThreadStart threadStart = () =>////обработчик события с задержкой
                {
                    System.Threading.Thread.Sleep(3500);////spящий поток,перехватчик потока,берет не основной код этот поток отдельный
                    this.Dispatcher.Invoke(new ThreadStart(() => { Молодец.Visibility = Visibility.Collapsed; Подумай.Visibility = Visibility.Collapsed; }));
                };////в скобочках ничего потому что анонимная функция,собержание звучания и поведения кнопок после
                Thread thread = new Thread(threadStart);///добавляем в поток событие отдельно
                thread.Start();////запуск потока
            }
            ch();
            с2.SetValue(Canvas.ZIndexProperty, 99);
        }


        /// <summary>
        /// Runs after every drop. It snaps all pieces back to their layout positions, then shows
        /// the praise if no place in d1 is still Hidden.
        /// </summary>
        private void ch()
        {
            // Pieces that were placed are already Hidden, so resetting them too has no visible
            // effect. Only the remaining pieces return to their starting spots.
            foreach (UIElement e in детали.Children)
            {
                if (e is Canvas)
                {
                    (e as Canvas).RenderTransform = new MatrixTransform();
                }
            }
            // The flag starts true and is set to false by any empty place. If d1 had no images at
            // all, the board would count as finished straight away.
            bool flag = true;
            foreach (UIElement E in d1.Children)
            {
                if (E is Image)
                {
                    // Only Hidden counts as empty, so a place that is Collapsed would count as
                    // filled.
                    if ((E as Image).Visibility == Visibility.Hidden)
                    {
                        flag = false;
                    }
                }
            }
            // All twelve places are filled at this point.
            if (flag == true)
            {
                Молодец.Visibility = Visibility.Visible;

                sp.Stream = Шаблон.Properties.Resources.BonusStar;
                sp.Play();
                с2.RenderTransform = new MatrixTransform();
                ThreadStart threadStart = () =>////обработчик события с задержкой
                {
                    System.Threading.Thread.Sleep(3500);////spящий поток,перехватчик потока,берет не основной код этот поток отдельный
                         // drop1 runs here, on the page's thread, after the 3.5-second pause, so
                         // the praise is seen before the board resets. Pieces dropped during that
                         // pause are cleared by the reset.
                         this.Dispatcher.Invoke(new ThreadStart(() => { Молодец.Visibility = Visibility.Collapsed; Подумай.Visibility = Visibility.Collapsed; drop1(); }));////в скобочках ничего потому что анонимная функция,собержание звучания и поведения кнопок после

                };
                Thread thread = new Thread(threadStart);///добавляем в поток событие отдельно
                thread.Start();////запуск потока
            }
        }

        /// <summary>
        /// Closing the main window ends the exercise.
        /// </summary>
        private void exit1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ///выход
            Application.Current.MainWindow.Close();
        }

        /// <summary>
        /// This handler serves both the close canvas and the reset canvas, through sender. It
        /// recolours every TextBlock inside whichever canvas raised the event.
        /// </summary>
        private void exit1_MouseEnter(object sender, MouseEventArgs e)
        {
            ///голубое закрыть
            foreach (UIElement E in (sender as Canvas).Children)
            {
                if (E is TextBlock)
                {
                    (E as TextBlock).Foreground = new SolidColorBrush(Color.FromRgb(0, 192, 243));
                }
            }
        }

        /// <summary>
        /// Restores white text on whichever canvas raised the event, undoing the blue set on hover.
        /// </summary>
        private void exit1_MouseLeave(object sender, MouseEventArgs e)
        {
            ///белое закрыть
            foreach (UIElement E in (sender as Canvas).Children)
            {
                if (E is TextBlock)
                {
                    (E as TextBlock).Foreground = new SolidColorBrush(Color.FromRgb(255, 255, 255));
                }
            }
        }

        /// <summary>
        /// Reset can be pressed at any time. It does not hide a message that is already showing;
        /// that message's own timer hides it.
        /// </summary>
        private void drop12_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ///событие сброса
            drop1();
        }
        private void Vector_Smart_Object10_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }
        ///упрощенный код что бы не перечислять все
        private void BindEvent()////конкретный список объектов которые истуимлись при проверке и над которыми будет выполнен набор действи й
        {
            // Each Canvas child of детали is a piece. The hint canvas nested inside a piece is not
            // a direct child, so it gets no handlers of its own.
            foreach (UIElement element in детали.Children)
            {
                if (element is Canvas)
                {
                    (element as Canvas).MouseLeave += new MouseEventHandler(Piece_MouseLeave);
                    (element as Canvas).MouseEnter += new MouseEventHandler(Piece_MouseEnter);
                }
            }
        }

        private void Vector_Smart_Object10_MouseLeave(object sender, MouseEventArgs e)
        {
        }
        private void Vector_Smart_Object10_MouseEnter(object sender, MouseEventArgs e)
        {
        }
        private void MouseDragElementBehavior_DragBegun(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// A piece under the pointer is raised above the others, and its nested hint canvas is
        /// shown.
        /// </summary>
        private void Piece_MouseEnter(object sender, MouseEventArgs e)
        {
            (sender as Canvas).SetValue(Canvas.ZIndexProperty, 99);
            foreach (UIElement element in (sender as Canvas).Children)
            {
                if (element is Canvas)
                {
                    (element as Canvas).Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Leaving a piece resets its ZIndex to 0 and hides its hint again. A piece left at 99
        /// after a drop is lowered the next time the pointer leaves it.
        /// </summary>
        private void Piece_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as Canvas).SetValue(Canvas.ZIndexProperty, 0);
            foreach (UIElement element in (sender as Canvas).Children)
            {
                if (element is Canvas)
                {
                    (element as Canvas).Visibility = Visibility.Hidden;
                }

            }
        }
    }
}
