// Stand-in for the Blend SDK 2010 interactivity assembly (System.Windows.Interactivity), which no
// registry here serves: only what the lesson pages call, Interaction.Behaviors and the behaviours
// that it attaches to their element.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactivity", "System.Windows.Interactivity")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactions", "Microsoft.Expression.Interactivity.Layout")]

namespace System.Windows.Interactivity
{
    public static class Interaction
    {
        static readonly DependencyProperty BehaviorListProperty = DependencyProperty.RegisterAttached(
            "BehaviorList", typeof(BehaviorCollection), typeof(Interaction));

        /// <summary>
        /// The behaviours of an element; the XAML fills this collection, and each behaviour added
        /// to it attaches to the element.
        /// </summary>
        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorListProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection(obj);
                obj.SetValue(BehaviorListProperty, behaviors);
            }
            return behaviors;
        }
    }

    public class BehaviorCollection : Collection<Behavior>
    {
        readonly DependencyObject owner;

        internal BehaviorCollection(DependencyObject owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Behavior item)
        {
            base.InsertItem(index, item);
            item.Attach(owner);
        }
    }

    public abstract class Behavior
    {
        protected DependencyObject AssociatedObject { get; private set; }

        internal void Attach(DependencyObject obj)
        {
            AssociatedObject = obj;
            OnAttached();
        }

        protected abstract void OnAttached();
    }
}
