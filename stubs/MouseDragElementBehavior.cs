// Stand-in for the Blend SDK 2010 interactions assembly's MouseDragElementBehavior, which no
// registry here serves. It really drags: the left button captures the mouse and raises DragBegun,
// moving shifts the element through its RenderTransform, and releasing the button raises
// DragFinished with the mouse-up's own event args.
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Media;

namespace Microsoft.Expression.Interactivity.Layout
{
    public class MouseDragElementBehavior : Behavior
    {
        Point last;

        public event MouseEventHandler DragBegun;
        public event MouseEventHandler DragFinished;

        UIElement Element
        {
            get { return (UIElement)AssociatedObject; }
        }

        protected override void OnAttached()
        {
            Element.MouseLeftButtonDown += OnMouseLeftButtonDown;
            Element.MouseMove += OnMouseMove;
            Element.MouseLeftButtonUp += OnMouseLeftButtonUp;
        }

        /// <summary>
        /// Movement is measured in the parent's coordinates, the space the RenderTransform moves
        /// the element in, so that a page scaled by a Viewbox drags true.
        /// </summary>
        Point PositionInParent(MouseEventArgs e)
        {
            return e.GetPosition(VisualTreeHelper.GetParent(Element) as IInputElement);
        }

        void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            last = PositionInParent(e);
            Element.CaptureMouse();
            if (DragBegun != null)
                DragBegun(Element, e);
        }

        void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (!Element.IsMouseCaptured)
                return;
            Point now = PositionInParent(e);
            // Starts from whatever transform the page left there, e.g. a new MatrixTransform.
            Matrix matrix = Element.RenderTransform.Value;
            matrix.Translate(now.X - last.X, now.Y - last.Y);
            Element.RenderTransform = new MatrixTransform(matrix);
            last = now;
        }

        void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!Element.IsMouseCaptured)
                return;
            Element.ReleaseMouseCapture();
            if (DragFinished != null)
                DragFinished(Element, e);
        }
    }
}
