// Stands in for Silverlight for Windows Phone's System.Windows.Controls: the containers keep each child's
// Parent, and refuse a child that already has one, as on the phone.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        object content;

        public object Content
        {
            get { return content; }
            set
            {
                Adopt(value);
                Release(content);
                content = value;
            }
        }

        /// <summary>
        /// The content is the direct visual child here. On the phone, a templated ContentControl
        /// such as ScrollViewer puts its template's elements in between.
        /// </summary>
        internal override IList<UIElement> VisualChildren => content is UIElement element ? [element] : [];
    }

    public class UserControl : ContentControl
    {
        public Brush Background { get; set; }
    }

    public class ScrollViewer : ContentControl
    {
    }

    public class Border : FrameworkElement
    {
        UIElement child;

        public UIElement Child
        {
            get { return child; }
            set
            {
                Adopt(value);
                Release(child);
                child = value;
            }
        }

        public Thickness BorderThickness { get; set; }

        public Brush BorderBrush { get; set; }

        internal override IList<UIElement> VisualChildren => child == null ? [] : [child];
    }

    public class UIElementCollection : Collection<UIElement>
    {
        readonly FrameworkElement owner;

        internal UIElementCollection(FrameworkElement owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, UIElement item)
        {
            owner.Adopt(item);
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            FrameworkElement.Release(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
                FrameworkElement.Release(item);
            base.ClearItems();
        }
    }

    public class Panel : FrameworkElement
    {
        public Panel()
        {
            Children = new UIElementCollection(this);
        }

        public UIElementCollection Children { get; }

        internal override IList<UIElement> VisualChildren => Children;
    }

    public enum Orientation
    {
        Vertical,
        Horizontal
    }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    public class Grid : Panel
    {
        static readonly ConditionalWeakTable<UIElement, object> rows = new ConditionalWeakTable<UIElement, object>();

        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();

        public static void SetRow(UIElement element, int value)
        {
            // The row is only stored. With no layout in this stub nothing reads it, whereas
            // Silverlight's Grid places the element in that row.
            rows.AddOrUpdate(element, value);
        }
    }

    public class RowDefinition
    {
        public GridLength Height { get; set; }
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class ProgressBar : FrameworkElement
    {
    }
}
