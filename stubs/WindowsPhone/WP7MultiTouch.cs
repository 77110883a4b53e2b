// Stands in for the third-party WP7MultiTouch library: the behavior that moves its element, with no touch
// input of its own.
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Media;

namespace WP7MultiTouch
{
    public class MultiTouchBehavior : Behavior<FrameworkElement>
    {
        // Moves the element so that its centre lies at point.
        public void Move(Point point, double width, double height)
        {
            AssociatedObject.RenderTransform = new TranslateTransform { X = point.X - width / 2, Y = point.Y - height / 2 };
        }
    }
}
