// Stands in for the Blend SDK's System.Windows.Interactivity: one behavior collection an object, and adding
// a behavior to it attaches the behavior to that object.
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

namespace System.Windows.Interactivity
{
    public abstract class Behavior : DependencyObject
    {
        internal abstract void Attach(DependencyObject dependencyObject);
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected T AssociatedObject { get; private set; }

        internal override void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = (T)dependencyObject;
        }
    }

    public class BehaviorCollection : Collection<Behavior>
    {
        readonly DependencyObject owner;

        internal BehaviorCollection(DependencyObject owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Removing a behavior leaves it attached in this stub, unlike the Blend SDK, which
        /// detaches it.
        /// </summary>
        protected override void InsertItem(int index, Behavior item)
        {
            item.Attach(owner);
            base.InsertItem(index, item);
        }
    }

    public static class Interaction
    {
        static readonly ConditionalWeakTable<DependencyObject, BehaviorCollection> behaviors = new ConditionalWeakTable<DependencyObject, BehaviorCollection>();

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            return behaviors.GetValue(obj, owner => new BehaviorCollection(owner));
        }
    }
}
