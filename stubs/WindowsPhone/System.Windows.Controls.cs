// Stand-in for the phone SDK (System.Windows.Controls): the controls that the app's views hold.
// No phone SDK runs on this machine and nothing is drawn; the controls keep their content and
// raise their events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;

namespace System.Windows.Controls
{
    /// <summary>
    /// Holds the controls' content and raises their events at once, with no layout pass and nothing
    /// drawn; where it acts otherwise than Silverlight on the phone, the line says so.
    /// </summary>
    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);

    public class TextChangedEventArgs : RoutedEventArgs
    {
    }

    /// <summary>
    /// A panel's children: adding an element makes the panel its parent.
    /// </summary>
    public class UIElementCollection : Collection<UIElement>
    {
        private UIElement m_owner;

        internal UIElementCollection(UIElement owner)
        {
            m_owner = owner;
        }

        protected override void InsertItem(int index, UIElement item)
        {
            // An element that already has a parent is moved here silently in this stub;
            // Silverlight throws an InvalidOperationException when an element is added while it is
            // still another element's child.
            item.m_parent = m_owner;
            base.InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            foreach (UIElement item in this)
            {
                item.m_parent = null;
            }
            base.ClearItems();
        }
    }

    public abstract class Panel : FrameworkElement
    {
        private UIElementCollection m_children;

        protected Panel()
        {
            m_children = new UIElementCollection(this);
        }

        public UIElementCollection Children
        {
            get { return m_children; }
        }

        internal override IEnumerable<UIElement> VisualChildren()
        {
            return m_children;
        }
    }

    public class Grid : Panel
    {
        private Collection<RowDefinition> m_rowDefinitions = new Collection<RowDefinition>();

        public Collection<RowDefinition> RowDefinitions
        {
            get { return m_rowDefinitions; }
        }
    }

    public class RowDefinition : DependencyObject
    {
        private GridLength m_height = new GridLength(1, GridUnitType.Star);

        public GridLength Height
        {
            get { return m_height; }
            set { m_height = value; }
        }
    }

    public class Control : FrameworkElement
    {
        /// <summary>
        /// The one control that has the focus, which receives the keys.
        /// </summary>
        internal static Control m_focused;

        public Brush Foreground { get; set; }

        public bool Focus()
        {
            // Focus always succeeds in this stub, even for a disabled control or one outside the
            // tree; in Silverlight it returns false when the control cannot take the focus.
            m_focused = this;
            return true;
        }
    }

    public class UserControl : Control
    {
        private UIElement m_content;

        public UIElement Content
        {
            get
            {
                return m_content;
            }
            set
            {
                if (m_content != null)
                {
                    m_content.m_parent = null;
                }
                m_content = value;
                if (m_content != null)
                {
                    m_content.m_parent = this;
                }
            }
        }

        internal override IEnumerable<UIElement> VisualChildren()
        {
            return m_content == null ? Enumerable.Empty<UIElement>() : new UIElement[] { m_content };
        }
    }

    public class TextBlock : FrameworkElement
    {
        private string m_text = "";

        public string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }

        public Brush Foreground { get; set; }
    }

    public class TextBox : Control
    {
        private string m_text = "";

        public event TextChangedEventHandler TextChanged;

        /// <summary>
        /// Raises TextChanged when the text changes.
        /// </summary>
        public string Text
        {
            get
            {
                return m_text;
            }
            set
            {
                if (m_text != value)
                {
                    m_text = value;
                    if (TextChanged != null)
                    {
                        TextChangedEventArgs e = new TextChangedEventArgs();
                        e.OriginalSource = this;
                        TextChanged(this, e);
                    }
                }
            }
        }
    }

    public class Button : Control
    {
        public event RoutedEventHandler Click;

        internal void RaiseClick()
        {
            if (Click != null)
            {
                RoutedEventArgs e = new RoutedEventArgs();
                e.OriginalSource = this;
                Click(this, e);
            }
        }
    }

    public class Image : FrameworkElement
    {
    }

    public class ListBoxItem : Control
    {
        public object Content { get; set; }
    }

    /// <summary>
    /// Maps a list's items to the ListBoxItem that holds each of them.
    /// </summary>
    public class ItemContainerGenerator
    {
        internal List<ListBoxItem> m_containers = new List<ListBoxItem>();

        public object ItemFromContainer(DependencyObject container)
        {
            ListBoxItem item = container as ListBoxItem;
            return item != null && m_containers.Contains(item) ? item.Content : null;
        }

        public DependencyObject ContainerFromIndex(int index)
        {
            return index >= 0 && index < m_containers.Count ? m_containers[index] : null;
        }
    }

    public class ListBox : Control
    {
        private IEnumerable m_itemsSource;
        private ItemContainerGenerator m_generator = new ItemContainerGenerator();

        public string DisplayMemberPath { get; set; }

        public ItemContainerGenerator ItemContainerGenerator
        {
            get { return m_generator; }
        }

        /// <summary>
        /// Makes one ListBoxItem, child of the list, for each item.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get
            {
                return m_itemsSource;
            }
            set
            {
                m_itemsSource = value;
                m_generator.m_containers.Clear();
                foreach (object item in value ?? new object[0])
                {
                    // Containers are made at once on each set, so ContainerFromIndex finds them
                    // straight away; Silverlight's ListBox makes them during layout and returns
                    // null from ContainerFromIndex before then.
                    ListBoxItem container = new ListBoxItem();
                    container.Content = item;
                    container.m_parent = this;
                    m_generator.m_containers.Add(container);
                }
            }
        }

        internal override IEnumerable<UIElement> VisualChildren()
        {
            return m_generator.m_containers;
        }
    }
}
