// Stands in for Silverlight for Windows Phone's System.Windows: the application object and the element base
// classes. There is no renderer and no layout pass, so ActualWidth and ActualHeight stay 0.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public IList ApplicationLifetimeObjects { get; } = new ArrayList();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        // Reads the XAML resource that resourceLocator names ("/Assembly;component/Path.xaml") onto component.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator);
        }
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
    }

    public class DependencyObject
    {
        // The children that VisualTreeHelper walks.
        internal virtual IList<UIElement> VisualChildren => [];
    }

    public class UIElement : DependencyObject
    {
        public double Opacity { get; set; } = 1;

        public Media.Transform RenderTransform { get; set; }

        public event EventHandler<Input.GestureEventArgs> DoubleTap;

        // The user's double tap: the example and the tests raise it as the user's hand.
        public void RaiseDoubleTap()
        {
            DoubleTap?.Invoke(this, new Input.GestureEventArgs(this));
        }
    }

    public class FrameworkElement : UIElement
    {
        readonly Dictionary<string, object> names = new Dictionary<string, object>();

        public string Name { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public double ActualWidth { get; }

        public double ActualHeight { get; }

        public object DataContext { get; set; }

        public DependencyObject Parent { get; private set; }

        public Thickness Margin { get; set; }

        public VerticalAlignment VerticalAlignment { get; set; }

        // The elements that this element's own XAML names with x:Name.
        public object FindName(string name)
        {
            return names.GetValueOrDefault(name);
        }

        internal void RegisterName(string name, object element)
        {
            names[name] = element;
        }

        // Makes this element the parent of child; an element may have only one parent, as on the phone.
        internal void Adopt(object child)
        {
            if (child is FrameworkElement element)
            {
                if (element.Parent != null)
                    throw new InvalidOperationException("Element is already the child of another element.");
                element.Parent = this;
            }
        }

        internal static void Release(object child)
        {
            if (child is FrameworkElement element)
                element.Parent = null;
        }
    }

    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom,
        Stretch
    }

    public struct Thickness
    {
        public Thickness(double uniformLength) : this(uniformLength, uniformLength, uniformLength, uniformLength)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    public struct Point
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public enum GridUnitType
    {
        Auto,
        Pixel,
        Star
    }

    public struct GridLength
    {
        public GridLength(double value, GridUnitType type = GridUnitType.Pixel)
        {
            Value = value;
            GridUnitType = type;
        }

        public static GridLength Auto => new GridLength(1, GridUnitType.Auto);

        public double Value { get; }
        public GridUnitType GridUnitType { get; }
    }
}
