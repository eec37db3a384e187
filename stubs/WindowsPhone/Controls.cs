// Stand-in of the phone's controls, its frame navigation and its shell service.
using System;
using System.Collections.Generic;
using System.Windows.Navigation;

namespace System.Windows.Controls
{
    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class StackPanel : Panel
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class Button : ContentControl
    {
        public bool IsEnabled { get; set; } = true;

        public event RoutedEventHandler Click;

        /// <summary>A finger's tap: raises Click only while the button is enabled.</summary>
        public void Tap()
        {
            if (IsEnabled)
                Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class Page : ContentControl
    {
        public NavigationService NavigationService { get; internal set; }
    }

    /// <summary>Shows one page at a time, made from the app's XAML, over a stack of the pages below it.</summary>
    public class Frame : ContentControl
    {
        readonly Stack<Page> backStack = new Stack<Page>();

        public event NavigatedEventHandler Navigated;

        public event NavigationFailedEventHandler NavigationFailed;

        public bool CanGoBack => backStack.Count > 0;

        /// <summary>
        /// Loads and shows the page before returning, while the platform's Navigate only starts a
        /// navigation that completes later.
        /// </summary>
        public void Navigate(Uri source)
        {
            var assembly = Application.Current.GetType().Assembly;
            var xaml = Application.ReadXaml(assembly, source.OriginalString.TrimStart('/'));
            if (xaml == null)
            {
                var failed = new NavigationFailedEventArgs(new InvalidOperationException("No page at " + source), source);
                NavigationFailed?.Invoke(this, failed);
                if (!failed.Handled)
                    throw failed.Exception;
                return;
            }
            var page = (Page)Activator.CreateInstance(assembly.GetType(xaml.Attribute(Application.X + "Class").Value, true));
            if (Content is Page current)
                backStack.Push(current);
            Show(page);
        }

        public void GoBack()
        {
            Show(backStack.Pop());
        }

        void Show(Page page)
        {
            Content = page;
            page.NavigationService ??= new NavigationService(this);
            // The arguments here are empty, while the platform's NavigationEventArgs carry the
            // target Uri and the new content.
            Navigated?.Invoke(this, new NavigationEventArgs());
            page.RaiseLoaded();
        }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationService
    {
        readonly Controls.Frame frame;

        internal NavigationService(Controls.Frame frame)
        {
            this.frame = frame;
        }

        public void Navigate(Uri source)
        {
            frame.Navigate(source);
        }

        public void GoBack()
        {
            frame.GoBack();
        }
    }

    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);

    public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);

    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        internal NavigationFailedEventArgs(Exception exception, Uri uri)
        {
            Exception = exception;
            Uri = uri;
        }

        public Exception Exception { get; }

        public bool Handled { get; set; }

        public Uri Uri { get; }
    }
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : System.Windows.Controls.Frame
    {
    }

    public class PhoneApplicationPage : System.Windows.Controls.Page
    {
    }
}

namespace Microsoft.Phone.Shell
{
    /// <summary>Joined to the app's lifetime handlers; the stand-in phone neither suspends nor resumes apps.</summary>
    public class PhoneApplicationService
    {
        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ClosingEventArgs> Closing;

        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;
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
}
