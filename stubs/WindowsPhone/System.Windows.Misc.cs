// Stand-in for the phone SDK: shapes, input, navigation, and the namespaces that the app's files
// name in their using lines. No phone SDK runs on this machine.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace System.Windows.Shapes
{
    public class Rectangle : FrameworkElement
    {
    }
}

namespace System.Windows.Input
{
    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);

    public enum Key { None, Enter }

    public class KeyEventArgs : RoutedEventArgs
    {
        internal KeyEventArgs(Key key)
        {
            Key = key;
        }

        public Key Key { get; private set; }
    }

    public class MouseButtonEventArgs : RoutedEventArgs
    {
    }
}

namespace System.Windows.Ink
{
    /// <summary>
    /// Only here so that the namespace exists for the app's using lines.
    /// </summary>
    internal class Stroke
    {
    }
}

namespace System.Windows.Documents
{
    /// <summary>
    /// Only here so that the namespace exists for the app's using lines.
    /// </summary>
    internal class Run
    {
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
        internal NavigationEventArgs(object content, Uri uri)
        {
            Content = content;
            Uri = uri;
        }

        public object Content { get; private set; }

        public Uri Uri { get; private set; }
    }

    /// <summary>
    /// The frame's navigation: it makes and shows pages, keeps the pages to go back to and
    /// handles the back key.
    /// </summary>
    public sealed class NavigationService
    {
        private PhoneApplicationFrame m_frame;
        private Stack<KeyValuePair<PhoneApplicationPage, Uri>> m_backStack = new Stack<KeyValuePair<PhoneApplicationPage, Uri>>();
        private Uri m_currentUri;

        internal NavigationService(PhoneApplicationFrame frame)
        {
            m_frame = frame;
        }

        public bool CanGoBack
        {
            get { return m_backStack.Count > 0; }
        }

        /// <summary>
        /// Makes the page whose XAML stands at source (its x:Class) and shows it.
        /// </summary>
        public bool Navigate(Uri source)
        {
            Type pageType = XamlLoader.ClassOf(Application.Current.GetType().Assembly, source.OriginalString.TrimStart('/'));
            PhoneApplicationPage page = (PhoneApplicationPage)Activator.CreateInstance(pageType);
            if (m_frame.Content != null)
            {
                m_backStack.Push(new KeyValuePair<PhoneApplicationPage, Uri>((PhoneApplicationPage)m_frame.Content, m_currentUri));
            }
            Show(page, source);
            return true;
        }

        public void GoBack()
        {
            KeyValuePair<PhoneApplicationPage, Uri> previous = m_backStack.Pop();
            Show(previous.Key, previous.Value);
        }

        /// <summary>
        /// The hardware back key: the page may cancel it; otherwise the frame goes back, and back
        /// from the first page closes the app.
        /// </summary>
        internal void BackKeyPress()
        {
            CancelEventArgs e = new CancelEventArgs();
            ((PhoneApplicationPage)m_frame.Content).OnBackKeyPress(e);
            if (e.Cancel)
            {
                return;
            }
            if (CanGoBack)
            {
                GoBack();
            }
            else
            {
                PhoneApplicationService.Current.Close();
            }
        }

        private void Show(PhoneApplicationPage page, Uri uri)
        {
            m_currentUri = uri;
            Control.m_focused = null;
            page.m_navigationService = this;
            page.OnNavigatedTo(new NavigationEventArgs(page, uri));
            m_frame.Content = page;
            page.RaiseLoaded();
        }
    }
}
