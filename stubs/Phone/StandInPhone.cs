// The stand-in phone: no phone runs on this machine, so this console program is the phone. It
// creates the app as the phone's runtime does, opens its first page, then takes the user's input
// from standard input, one command a line (see README), and closes the app at the end of input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using FrenchKiss;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Phone
{
    public class StandInPhone
    {
        private PhoneApplicationFrame m_frame;

        /// <summary>
        /// Creates the app and opens /MainPage.xaml in its frame.
        /// </summary>
        public StandInPhone()
        {
            App app = new App();
            m_frame = (PhoneApplicationFrame)app.RootVisual;
            m_frame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }

        public static void Main()
        {
            StandInPhone phone = new StandInPhone();
            string line;
            while (!phone.IsClosed && (line = Console.ReadLine()) != null)
            {
                phone.Do(line);
            }
            phone.Close();
        }

        /// <summary>
        /// The page on the screen.
        /// </summary>
        public PhoneApplicationPage Page
        {
            get { return (PhoneApplicationPage)m_frame.Content; }
        }

        public bool IsClosed
        {
            get { return PhoneApplicationService.Current.IsClosed; }
        }

        /// <summary>
        /// Closes the app, as the phone does when the user leaves it.
        /// </summary>
        public void Close()
        {
            PhoneApplicationService.Current.Close();
        }

        /// <summary>
        /// Carries out one command: type, tap, key, appbar, back, wait or show.
        /// </summary>
        public void Do(string line)
        {
            string rest = line.TrimEnd('\r');
            string command = Word(ref rest);
            switch (command)
            {
                case "":
                    break;
                case "type":
                    TextBox box = Find(Word(ref rest)) as TextBox;
                    if (box == null)
                    {
                        Console.WriteLine("no text box by that name");
                        break;
                    }
                    box.Focus();
                    box.Text = rest;
                    break;
                case "tap":
                    Tap(Word(ref rest), rest);
                    break;
                case "key":
                    Key key;
                    if (!Enum.TryParse(rest, out key))
                    {
                        Console.WriteLine("unknown key: " + rest);
                        break;
                    }
                    (Control.m_focused ?? (UIElement)Page).RaiseKeyUp(key);
                    break;
                case "appbar":
                    ApplicationBarIconButton button = Page.ApplicationBar == null ? null
                        : Page.ApplicationBar.Buttons.OfType<ApplicationBarIconButton>().FirstOrDefault(b => b.Text == rest);
                    if (button == null)
                    {
                        Console.WriteLine("no application bar button " + rest);
                        break;
                    }
                    button.RaiseClick();
                    break;
                case "back":
                    m_frame.m_navigationService.BackKeyPress();
                    break;
                case "wait":
                    double milliseconds;
                    if (!double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out milliseconds))
                    {
                        Console.WriteLine("wait takes milliseconds");
                        break;
                    }
                    Clock.MoveOn(TimeSpan.FromMilliseconds(milliseconds));
                    break;
                case "show":
                    Console.WriteLine("page " + Page.GetType().Name);
                    Show(Page, "");
                    break;
                default:
                    Console.WriteLine("unknown command: " + command);
                    break;
            }
        }

        /// <summary>
        /// Takes the first word off the text.
        /// </summary>
        private static string Word(ref string text)
        {
            text = text.TrimStart();
            int space = text.IndexOf(' ');
            string word = space < 0 ? text : text.Substring(0, space);
            text = space < 0 ? "" : text.Substring(space + 1);
            return word;
        }

        /// <summary>
        /// The named element: the page's names first, then those of the controls in it.
        /// </summary>
        public object Find(string name)
        {
            return Find(Page, name);
        }

        private static object Find(FrameworkElement scope, string name)
        {
            object found = scope.FindName(name);
            foreach (FrameworkElement control in scope.m_names.Select(n => n.Value).OfType<FrameworkElement>())
            {
                if (found == null && control.m_names != null)
                {
                    found = Find(control, name);
                }
            }
            return found;
        }

        /// <summary>
        /// Taps the element, or the Nth item of a list: a button's Click, MouseLeftButtonUp, and
        /// the Tap of each gesture listener on it and up its parents.
        /// </summary>
        private void Tap(string name, string index)
        {
            UIElement element = Find(name) as UIElement;
            int n;
            if (element is ListBox && int.TryParse(index, out n))
            {
                element = ((ListBox)element).ItemContainerGenerator.ContainerFromIndex(n - 1) as UIElement;
            }
            if (element == null)
            {
                Console.WriteLine("nothing to tap at " + (name + " " + index).Trim());
                return;
            }
            if (element is Button)
            {
                ((Button)element).RaiseClick();
            }
            element.RaiseMouseLeftButtonUp();
            for (UIElement e = element; e != null; e = e.m_parent)
            {
                GestureListener listener = (GestureListener)e.GetValue(GestureService.GestureListenerProperty);
                if (listener != null)
                {
                    listener.RaiseTap(element);
                }
            }
        }

        /// <summary>
        /// Prints one line per named element of the view, with the elements of each control in it
        /// indented under the control.
        /// </summary>
        private static void Show(FrameworkElement scope, string indent)
        {
            foreach (KeyValuePair<string, object> named in scope.m_names)
            {
                Console.WriteLine(indent + named.Key + " " + named.Value.GetType().Name + Describe(named.Value, scope));
                FrameworkElement control = named.Value as FrameworkElement;
                if (control != null && control.m_names != null)
                {
                    Show(control, indent + "    ");
                }
            }
        }

        /// <summary>
        /// What the element shows: Collapsed where it is, its text and colour, its size where set,
        /// its scale, a list's items and a panel's unnamed children.
        /// </summary>
        private static string Describe(object value, FrameworkElement scope)
        {
            StringBuilder text = new StringBuilder();
            if (value is UIElement && ((UIElement)value).Visibility == Visibility.Collapsed)
            {
                text.Append(" Collapsed");
            }
            if (value is TextBlock)
            {
                TextBlock block = (TextBlock)value;
                text.Append(" \"" + block.Text + "\"");
                if (block.Foreground is SolidColorBrush)
                {
                    text.Append(" colour " + ((SolidColorBrush)block.Foreground).Color);
                }
            }
            if (value is TextBox)
            {
                text.Append(" \"" + ((TextBox)value).Text + "\"");
            }
            if (value is FrameworkElement)
            {
                FrameworkElement element = (FrameworkElement)value;
                text.Append(double.IsNaN(element.Width) ? "" : " width " + Number(element.Width));
                text.Append(double.IsNaN(element.Height) ? "" : " height " + Number(element.Height));
            }
            if (value is RowDefinition)
            {
                text.Append(" height " + ((RowDefinition)value).Height);
            }
            if (value is ScaleTransform)
            {
                ScaleTransform scale = (ScaleTransform)value;
                text.Append(" scale " + Number(scale.ScaleX) + " x " + Number(scale.ScaleY));
            }
            if (value is ListBox)
            {
                ListBox list = (ListBox)value;
                IEnumerable<object> items = (list.ItemsSource ?? new object[0]).Cast<object>();
                text.Append(" items: " + string.Join(", ", items.Select(i => i.GetType().GetProperty(list.DisplayMemberPath).GetValue(i))));
            }
            if (value is Panel)
            {
                List<UIElement> unnamed = ((Panel)value).Children.Where(c => !scope.m_names.Any(n => n.Value == c)).ToList();
                text.Append(unnamed.Count == 0 ? "" : " holds " + string.Join(", ", unnamed.Select(c => c.GetType().Name)));
            }
            return text.ToString();
        }

        private static string Number(double value)
        {
            return value.ToString("0.##", CultureInfo.InvariantCulture);
        }
    }
}
