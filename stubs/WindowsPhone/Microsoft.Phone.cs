// Stands in for the Windows Phone 7.1 SDK's Microsoft.Phone assembly: the frame that navigates between the
// app's XAML pages, the page with its orientation and application bar, and the application service.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public enum PageOrientation
    {
        None,
        Portrait,
        Landscape,
        PortraitUp,
        PortraitDown,
        LandscapeLeft,
        LandscapeRight
    }

    public enum SupportedPageOrientation
    {
        Portrait,
        Landscape,
        PortraitOrLandscape
    }

    public class OrientationChangedEventArgs : EventArgs
    {
        public OrientationChangedEventArgs(PageOrientation orientation)
        {
            Orientation = orientation;
        }

        public PageOrientation Orientation { get; }
    }

    public class PhoneApplicationPage : UserControl
    {
        PageOrientation orientation = PageOrientation.PortraitUp;

        // The phone sets it when it turns; the example and the tests set it as the user's hand.
        public PageOrientation Orientation
        {
            get { return orientation; }
            set
            {
                if (value == orientation)
                    return;
                orientation = value;
                OrientationChanged?.Invoke(this, new OrientationChangedEventArgs(value));
            }
        }

        public event EventHandler<OrientationChangedEventArgs> OrientationChanged;

        public SupportedPageOrientation SupportedOrientations { get; set; }

        public Shell.ApplicationBar ApplicationBar { get; set; }

        public NavigationService NavigationService { get; internal set; }
    }

    public class PhoneApplicationFrame : ContentControl
    {
        readonly Stack<object> backStack = new Stack<object>();
        readonly NavigationService navigationService;

        public PhoneApplicationFrame()
        {
            navigationService = new NavigationService(this);
        }

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public bool CanGoBack => backStack.Count > 0;

        // Creates the page of the app's XAML resource at source's path, by its x:Class, and shows it.
        public bool Navigate(Uri source)
        {
            var assembly = Application.Current.GetType().Assembly;
            var xaml = XamlLoader.Read(assembly, source.OriginalString.TrimStart('/'));
            if (xaml == null)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs(source));
                return false;
            }
            var page = (PhoneApplicationPage)Activator.CreateInstance(assembly.GetType(xaml.Attribute(XamlLoader.X + "Class").Value));
            page.NavigationService = navigationService;
            if (Content != null)
                backStack.Push(Content);
            Show(page);
            return true;
        }

        // The Back key: the example and the tests press it as the user's hand.
        public void GoBack()
        {
            Show(backStack.Pop());
        }

        void Show(object page)
        {
            Content = page;
            Navigated?.Invoke(this, new NavigationEventArgs(page));
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ClosingEventArgs> Closing;

        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;

        // The phone starts and closes the app: the example raises these as the phone.
        public void RaiseLaunching()
        {
            Launching?.Invoke(this, new LaunchingEventArgs());
        }

        public void RaiseClosing()
        {
            Closing?.Invoke(this, new ClosingEventArgs());
        }
    }

    public class ApplicationBar
    {
        public IList MenuItems { get; } = new ArrayList();
    }

    public class ApplicationBarMenuItem
    {
        public string Text { get; set; }

        public event EventHandler Click;

        // The user's tap on the item: the example and the tests click it as the user's hand.
        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }
}
