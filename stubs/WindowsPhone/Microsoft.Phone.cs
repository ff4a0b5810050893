// Stand-in for the phone SDK (Microsoft.Phone and the phone toolkit): pages, the frame,
// gestures, the shell, the launchers and the marketplace licence. No phone runs on this machine:
// a launcher writes one line to standard output naming what the phone would open, and the
// browser has no script engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : UserControl
    {
        internal NavigationService m_navigationService;

        public ApplicationBar ApplicationBar { get; set; }

        public NavigationService NavigationService
        {
            get { return m_navigationService; }
        }

        protected internal virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        protected internal virtual void OnBackKeyPress(CancelEventArgs e)
        {
        }
    }

    /// <summary>
    /// The app's root: it shows one page at a time.
    /// </summary>
    public class PhoneApplicationFrame : UserControl
    {
        internal NavigationService m_navigationService;

        public PhoneApplicationFrame()
        {
            m_navigationService = new NavigationService(this);
        }

        public bool Navigate(Uri source)
        {
            return m_navigationService.Navigate(source);
        }
    }

    public class GestureEventArgs : EventArgs
    {
        internal GestureEventArgs(object originalSource)
        {
            OriginalSource = originalSource;
        }

        public object OriginalSource { get; private set; }
    }

    public class GestureListener : DependencyObject
    {
        public event EventHandler<GestureEventArgs> Tap;

        internal void RaiseTap(object originalSource)
        {
            if (Tap != null)
            {
                Tap(this, new GestureEventArgs(originalSource));
            }
        }
    }

    public static class GestureService
    {
        public static readonly DependencyProperty GestureListenerProperty = DependencyProperty.Register("GestureListener", typeof(GestureListener), typeof(GestureService), new PropertyMetadata(null, null));

        /// <summary>
        /// The element's listener, made on first use.
        /// </summary>
        public static GestureListener GetGestureListener(DependencyObject obj)
        {
            GestureListener listener = (GestureListener)obj.GetValue(GestureListenerProperty);
            if (listener == null)
            {
                listener = new GestureListener();
                obj.SetValue(GestureListenerProperty, listener);
            }
            return listener;
        }
    }

    public class WebBrowser : Control
    {
        /// <summary>
        /// The browser is a renderer that this machine lacks: there is no script to run.
        /// </summary>
        public object InvokeScript(string scriptName, params string[] args)
        {
            throw new InvalidOperationException("no script engine: " + scriptName);
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode { Enabled, Disabled }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class PhoneApplicationService
    {
        private static PhoneApplicationService m_current;
        private bool m_closed;

        public PhoneApplicationService()
        {
            m_current = this;
        }

        public static PhoneApplicationService Current
        {
            get { return m_current; }
        }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<ClosingEventArgs> Closing;

#pragma warning disable 67
        /// <summary>
        /// Never raised: the stand-in phone runs one app and does not switch away from it.
        /// </summary>
        public event EventHandler<DeactivatedEventArgs> Deactivated;
#pragma warning restore 67

        internal bool IsClosed
        {
            get { return m_closed; }
        }

        /// <summary>
        /// The app closes, once: Closing is raised.
        /// </summary>
        internal void Close()
        {
            if (!m_closed)
            {
                m_closed = true;
                if (Closing != null)
                {
                    Closing(this, new ClosingEventArgs());
                }
            }
        }
    }

    public class ApplicationBar
    {
        private IList m_buttons = new List<object>();

        public IList Buttons
        {
            get { return m_buttons; }
        }
    }

    public class ApplicationBarIconButton
    {
        public string Text { get; set; }

        public event EventHandler Click;

        internal void RaiseClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }
    }
}

namespace Microsoft.Phone.Tasks
{
    public enum MarketplaceContentType { Applications }

    public class WebBrowserTask
    {
        public string URL { get; set; }

        public void Show()
        {
            Console.WriteLine("phone opens the browser at " + URL);
        }
    }

    public class MarketplaceReviewTask
    {
        public void Show()
        {
            Console.WriteLine("phone opens the marketplace review page of this app");
        }
    }

    public class MarketplaceDetailTask
    {
        public string ContentIdentifier { get; set; }

        public MarketplaceContentType ContentType { get; set; }

        public void Show()
        {
            Console.WriteLine("phone opens the marketplace page of app " + ContentIdentifier);
        }
    }

    public class EmailComposeTask
    {
        public string To { get; set; }

        public string Subject { get; set; }

        public void Show()
        {
            Console.WriteLine("phone opens a mail to " + To + ", subject: " + Subject);
        }
    }
}

namespace Microsoft.Phone.Marketplace
{
    /// <summary>
    /// The marketplace's licence: there is no marketplace here, so the app is never bought.
    /// </summary>
    public class LicenseInformation
    {
        public bool IsTrial()
        {
            return true;
        }
    }
}
