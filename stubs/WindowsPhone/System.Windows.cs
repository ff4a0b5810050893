// Stand-in for the phone SDK (System.Windows): dependency properties, elements, layout values
// and the Application. No phone SDK runs on this machine; these keep their values and raise
// their events as the members say, with no renderer behind them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows
{
    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public enum Visibility { Visible, Collapsed }

    public enum GridUnitType { Auto, Pixel, Star }

    /// <summary>
    /// Keeps one value per dependency property and object, and calls the property's callback when
    /// a value changes.
    /// </summary>
    public class DependencyObject
    {
        private Dictionary<DependencyProperty, object> m_values = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty dp)
        {
            object value;
            if (m_values.TryGetValue(dp, out value))
            {
                return value;
            }
            return dp.m_defaultValue;
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            object oldValue = GetValue(dp);
            m_values[dp] = value;
            if (!Equals(oldValue, value) && dp.m_callback != null)
            {
                dp.m_callback(this, new DependencyPropertyChangedEventArgs(oldValue, value));
            }
        }
    }

    public class DependencyProperty
    {
        internal object m_defaultValue;
        internal PropertyChangedCallback m_callback;

        private static HashSet<string> m_registered = new HashSet<string>();

        /// <summary>
        /// A name may be registered once per owner type; a second time throws, as on the phone.
        /// </summary>
        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            if (!m_registered.Add(ownerType.FullName + "." + name))
            {
                throw new ArgumentException(name + " is already registered for " + ownerType.Name);
            }
            DependencyProperty dp = new DependencyProperty();
            dp.m_defaultValue = typeMetadata.m_defaultValue;
            dp.m_callback = typeMetadata.m_callback;
            return dp;
        }
    }

    public class PropertyMetadata
    {
        internal object m_defaultValue;
        internal PropertyChangedCallback m_callback;

        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
        {
            m_defaultValue = defaultValue;
            m_callback = propertyChangedCallback;
        }
    }

    public class DependencyPropertyChangedEventArgs : EventArgs
    {
        internal DependencyPropertyChangedEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }

        public object NewValue { get; private set; }
    }

    public class RoutedEventArgs : EventArgs
    {
        public object OriginalSource { get; internal set; }
    }

    public class UIElement : DependencyObject
    {
        internal UIElement m_parent;

        public Visibility Visibility { get; set; }

        public Transform RenderTransform { get; set; }

        public event KeyEventHandler KeyUp;

        public event MouseButtonEventHandler MouseLeftButtonUp;

        /// <summary>
        /// The elements directly under this one, for Loaded and for walking the tree.
        /// </summary>
        internal virtual IEnumerable<UIElement> VisualChildren()
        {
            return Enumerable.Empty<UIElement>();
        }

        /// <summary>
        /// A key released here, bubbling up through the parents.
        /// </summary>
        internal void RaiseKeyUp(Key key)
        {
            KeyEventArgs e = new KeyEventArgs(key);
            e.OriginalSource = this;
            for (UIElement element = this; element != null; element = element.m_parent)
            {
                if (element.KeyUp != null)
                {
                    element.KeyUp(element, e);
                }
            }
        }

        /// <summary>
        /// A finger lifted here, bubbling up through the parents.
        /// </summary>
        internal void RaiseMouseLeftButtonUp()
        {
            MouseButtonEventArgs e = new MouseButtonEventArgs();
            e.OriginalSource = this;
            for (UIElement element = this; element != null; element = element.m_parent)
            {
                if (element.MouseLeftButtonUp != null)
                {
                    element.MouseLeftButtonUp(element, e);
                }
            }
        }
    }

    public class FrameworkElement : UIElement
    {
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN, null));
        public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN, null));

        /// <summary>
        /// The names that this element's XAML gives, in document order; set on the root of each
        /// loaded view only.
        /// </summary>
        internal List<KeyValuePair<string, object>> m_names;

        public event RoutedEventHandler Loaded;

        public double Width
        {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        public double Height
        {
            get { return (double)GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }

        /// <summary>
        /// Looks the name up in the name scope of the nearest view that holds this element.
        /// </summary>
        public object FindName(string name)
        {
            for (UIElement element = this; element != null; element = element.m_parent)
            {
                FrameworkElement scope = element as FrameworkElement;
                if (scope != null && scope.m_names != null)
                {
                    return scope.m_names.Where(n => n.Key == name).Select(n => n.Value).FirstOrDefault();
                }
            }
            return null;
        }

        /// <summary>
        /// Raises Loaded here and then on every element below, as when a page is shown.
        /// </summary>
        internal void RaiseLoaded()
        {
            if (Loaded != null)
            {
                Loaded(this, new RoutedEventArgs());
            }
            foreach (FrameworkElement child in VisualChildren().OfType<FrameworkElement>().ToList())
            {
                child.RaiseLoaded();
            }
        }
    }

    public struct GridLength
    {
        private double m_value;
        private GridUnitType m_unitType;

        public GridLength(double pixels) : this(pixels, GridUnitType.Pixel)
        {
        }

        public GridLength(double value, GridUnitType type)
        {
            m_value = value;
            m_unitType = type;
        }

        public static GridLength Auto
        {
            get { return new GridLength(1, GridUnitType.Auto); }
        }

        public override string ToString()
        {
            if (m_unitType == GridUnitType.Auto)
            {
                return "Auto";
            }
            string value = m_value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return m_unitType == GridUnitType.Star ? (m_value == 1 ? "*" : value + "*") : value;
        }
    }

    public struct Duration
    {
        private TimeSpan? m_timeSpan;

        public Duration(TimeSpan timeSpan)
        {
            m_timeSpan = timeSpan;
        }

        public static implicit operator Duration(TimeSpan timeSpan)
        {
            return new Duration(timeSpan);
        }

        /// <summary>
        /// False for the default, automatic duration.
        /// </summary>
        public bool HasTimeSpan
        {
            get { return m_timeSpan.HasValue; }
        }

        public TimeSpan TimeSpan
        {
            get { return m_timeSpan.Value; }
        }
    }

    public class PropertyPath
    {
        internal DependencyProperty m_property;

        public PropertyPath(DependencyProperty property)
        {
            m_property = property;
        }
    }

    public class ResourceDictionary : Dictionary<object, object>
    {
    }

    public class Application
    {
        private static Application m_current;
        private ResourceDictionary m_resources = new ResourceDictionary();
        private IList m_lifetimeObjects = new List<object>();

        public Application()
        {
            m_current = this;
        }

        public static Application Current
        {
            get { return m_current; }
        }

        public ResourceDictionary Resources
        {
            get { return m_resources; }
        }

        public IList ApplicationLifetimeObjects
        {
            get { return m_lifetimeObjects; }
        }

        public UIElement RootVisual { get; set; }

        /// <summary>
        /// Builds the tree that the XAML at resourceLocator ("/Assembly;component/View.xaml")
        /// describes onto component.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator);
        }
    }
}
