// Stand-in for the phone's own runtime (Microsoft.Phone): the frame that navigates between pages, the
// page, and the application service that tells the app of its lifetime. Only what Calceng, its XAML
// and the console phone call.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl
    {
        public NavigationService NavigationService { get; internal set; }
    }

    public class PhoneApplicationFrame : ContentControl
    {
        readonly Stack<(Uri source, object page)> backStack = new Stack<(Uri, object)>();

        public Uri CurrentSource { get; private set; }
        public bool CanGoBack => backStack.Count > 0;
        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        /// <summary>Creates the page's x:Class, or a plain page where its XAML names none, and shows it.</summary>
        public bool Navigate(Uri source)
        {
            var xaml = Application.ReadXaml(source);
            if (xaml == null)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                return false;
            }
            var pageClass = (string)xaml.Attribute(Application.X + "Class");
            PhoneApplicationPage page;
            if (pageClass == null)
            {
                page = new PhoneApplicationPage();
                Application.Load(xaml, page, page);
            }
            else
                page = (PhoneApplicationPage)Activator.CreateInstance(Application.Current.GetType().Assembly.GetType(pageClass));
            page.NavigationService = new NavigationService(this);
            if (Content != null)
                backStack.Push((CurrentSource, Content));
            // The page is shown, and Navigated and the page's Loaded are raised, before Navigate
            // returns; on the phone, navigation is asynchronous and these come later.
            Show(source, page);
            return true;
        }

        public void GoBack()
        {
            var (source, page) = backStack.Pop();
            Show(source, page);
        }

        void Show(Uri source, object page)
        {
            CurrentSource = source;
            Content = page;
            Navigated?.Invoke(this, new NavigationEventArgs());
            ((FrameworkElement)page).OnLoaded();
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        public static PhoneApplicationService Current { get; private set; }
        public IdleDetectionMode UserIdleDetectionMode { get; set; }
        public event EventHandler<LaunchingEventArgs> Launching;
        /// <summary>
        /// No member here raises Activated or Deactivated, whereas the phone raises them when the
        /// user leaves the app and comes back to it.
        /// </summary>
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
        public event EventHandler<ClosingEventArgs> Closing;

        public PhoneApplicationService()
        {
            Current = this;
        }

        internal void Launch()
        {
            Launching?.Invoke(this, new LaunchingEventArgs());
        }

        internal void Close()
        {
            Closing?.Invoke(this, new ClosingEventArgs());
        }
    }

    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }
}
