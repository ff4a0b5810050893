// Stand-in for the phone SDK's XAML reader, behind Application.LoadComponent: it builds the tree
// that a view's XAML, embedded in its assembly, describes onto the view. There is no layout
// engine, so Grid.Row and alignment attributes are accepted and left aside.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Media;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        private const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private const string ClrNamespace = "clr-namespace:";
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly string[] m_presentationNamespaces = { "System.Windows", "System.Windows.Controls", "System.Windows.Media", "System.Windows.Shapes" };
        private static readonly string[] m_layoutAttributes = { "HorizontalAlignment", "Stretch" };

        /// <summary>
        /// Loads "/Assembly;component/View.xaml" onto component; the names it gives go into the
        /// component's name scope.
        /// </summary>
        internal static void Load(object component, Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString.TrimStart('/');
            int split = path.IndexOf(";component/");
            XElement root = Read(Assembly.Load(path.Substring(0, split)), path.Substring(split + ";component/".Length));
            List<KeyValuePair<string, object>> names = new List<KeyValuePair<string, object>>();
            FrameworkElement element = component as FrameworkElement;
            if (element != null)
            {
                element.m_names = names;
            }
            Fill(component, root, component, names);
        }

        /// <summary>
        /// The class (x:Class) of the XAML at this path in the assembly.
        /// </summary>
        internal static Type ClassOf(Assembly assembly, string path)
        {
            return assembly.GetType((string)Read(assembly, path).Attribute(X + "Class"), true);
        }

        private static XElement Read(Assembly assembly, string path)
        {
            using (Stream stream = assembly.GetManifestResourceStream(path))
            {
                if (stream == null)
                {
                    throw new InvalidOperationException("no XAML at " + path + " in " + assembly.GetName().Name);
                }
                return XDocument.Load(stream).Root;
            }
        }

        private static object Make(XElement element, object component, List<KeyValuePair<string, object>> names)
        {
            object made = Activator.CreateInstance(TypeOf(element.Name.Namespace, element.Name.LocalName));
            Fill(made, element, component, names);
            return made;
        }

        /// <summary>
        /// Sets the attributes of element on target (events bound to the component's methods),
        /// then adds its property elements and its content.
        /// </summary>
        private static void Fill(object target, XElement element, object component, List<KeyValuePair<string, object>> names)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                if (attribute.Name == X + "Name")
                {
                    // Repeated x:Name values are all kept here, and FindName returns the first
                    // one. The phone's XAML parser instead rejects a name that is repeated within
                    // one name scope.
                    names.Add(new KeyValuePair<string, object>(attribute.Value, target));
                }
                else if (attribute.IsNamespaceDeclaration || attribute.Name.Namespace != XNamespace.None
                    || name.Contains('.') || m_layoutAttributes.Contains(name))
                {
                    continue;
                }
                else if (type.GetEvent(name) != null)
                {
                    EventInfo info = type.GetEvent(name);
                    MethodInfo handler = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    info.AddEventHandler(target, Delegate.CreateDelegate(info.EventHandlerType, component, handler));
                }
                else
                {
                    PropertyInfo property = type.GetProperty(name);
                    if (property == null)
                    {
                        // An unknown attribute throws InvalidOperationException in this stub,
                        // whereas the phone reports it as a XamlParseException.
                        throw new InvalidOperationException(type.Name + " has no property " + name);
                    }
                    property.SetValue(target, Convert(attribute.Value, property.PropertyType));
                }
            }
            foreach (XElement child in element.Elements())
            {
                string name = child.Name.LocalName;
                int dot = name.IndexOf('.');
                if (dot < 0)
                {
                    Add(target, type.GetProperty("Children") ?? type.GetProperty("Buttons") ?? type.GetProperty("Content"), Make(child, component, names), null);
                    continue;
                }
                Type owner = TypeOf(child.Name.Namespace, name.Substring(0, dot));
                string propertyName = name.Substring(dot + 1);
                foreach (XElement value in child.Elements())
                {
                    object made = Make(value, component, names);
                    if (owner.IsInstanceOfType(target))
                    {
                        Add(target, owner.GetProperty(propertyName), made, (string)value.Attribute(X + "Key"));
                    }
                    else
                    {
                        // An attached property, such as the toolkit's GestureService.GestureListener.
                        DependencyProperty attached = (DependencyProperty)owner.GetField(propertyName + "Property").GetValue(null);
                        ((DependencyObject)target).SetValue(attached, made);
                    }
                }
            }
        }

        /// <summary>
        /// Adds value to the collection or dictionary that the property holds, else sets it.
        /// </summary>
        private static void Add(object target, PropertyInfo property, object value, string key)
        {
            object current = property.GetValue(target);
            if (current is IDictionary)
            {
                ((IDictionary)current).Add(key, value);
            }
            else if (current is IList)
            {
                ((IList)current).Add(value);
            }
            else
            {
                property.SetValue(target, value);
            }
        }

        private static Type TypeOf(XNamespace xmlns, string name)
        {
            string uri = xmlns.NamespaceName;
            IEnumerable<string> candidates = uri == Presentation
                ? m_presentationNamespaces.Select(n => n + "." + name)
                : new string[] { uri.Substring(ClrNamespace.Length).Split(';')[0] + "." + name };
            foreach (string fullName in candidates)
            {
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type type = assembly.GetType(fullName);
                    if (type != null)
                    {
                        return type;
                    }
                }
            }
            throw new InvalidOperationException("unknown element " + name + " in " + uri);
        }

        /// <summary>
        /// Converts an attribute's text to the property's type; {StaticResource} and
        /// {Binding Path=..., Source={StaticResource ...}} are read once.
        /// </summary>
        private static object Convert(string text, Type type)
        {
            Match resource = Regex.Match(text, @"^\{StaticResource (\w+)\}$");
            if (resource.Success)
            {
                return Application.Current.Resources[resource.Groups[1].Value];
            }
            Match binding = Regex.Match(text, @"^\{Binding Path=([\w.]+), Source=\{StaticResource (\w+)\}\}$");
            if (binding.Success)
            {
                object source = Application.Current.Resources[binding.Groups[2].Value];
                foreach (string part in binding.Groups[1].Value.Split('.'))
                {
                    source = source.GetType().GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(source);
                }
                return source;
            }
            // Any other markup extension, such as a {Binding} with no Source, reaches this point
            // as plain text, so a string or object property gets the braces literally. The phone
            // would evaluate the extension instead.
            if (type == typeof(string) || type == typeof(object))
            {
                return text;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, text);
            }
            if (type == typeof(double))
            {
                return text == "Auto" ? double.NaN : double.Parse(text, CultureInfo.InvariantCulture);
            }
            if (type == typeof(GridLength))
            {
                if (text == "Auto")
                {
                    return GridLength.Auto;
                }
                return text.EndsWith("*")
                    ? new GridLength(text == "*" ? 1 : double.Parse(text.TrimEnd('*'), CultureInfo.InvariantCulture), GridUnitType.Star)
                    : new GridLength(double.Parse(text, CultureInfo.InvariantCulture));
            }
            if (type == typeof(Brush))
            {
                // Only #RRGGBB and #AARRGGBB are read here, and an opaque FF alpha is added to six
                // digits. A colour name such as Red, which the phone accepts for a brush, makes
                // uint.Parse throw in this stub.
                string hex = text.TrimStart('#');
                uint argb = uint.Parse(hex.Length == 6 ? "FF" + hex : hex, NumberStyles.HexNumber);
                return new SolidColorBrush(Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb));
            }
            if (type == typeof(Uri))
            {
                return new Uri(text, UriKind.RelativeOrAbsolute);
            }
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
