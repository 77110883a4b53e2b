// Stands in for Silverlight for Windows Phone's System.Windows.Input and System.Windows.Navigation: the
// gesture and navigation event arguments, and the page's NavigationService, which hands on to its frame.
using Microsoft.Phone.Controls;

namespace System.Windows.Input
{
    public class GestureEventArgs : EventArgs
    {
        public GestureEventArgs(object originalSource)
        {
            OriginalSource = originalSource;
        }

        public object OriginalSource { get; }
    }
}

namespace System.Windows.Navigation
{
    public sealed class NavigationService
    {
        readonly PhoneApplicationFrame frame;

        internal NavigationService(PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool Navigate(Uri source)
        {
            return frame.Navigate(source);
        }
    }

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(object content)
        {
            Content = content;
        }

        public object Content { get; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public NavigationFailedEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; }
    }
}
