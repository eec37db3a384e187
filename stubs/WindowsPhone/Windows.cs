// Stand-in of the phone's System.Windows: the application, elements, message box and XAML loader.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public Interop.SilverlightHost Host { get; } = new Interop.SilverlightHost();

        public UIElement RootVisual { get; set; }

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        /// <summary>
        /// Nothing in this stub raises it, while the platform raises it for exceptions the app
        /// leaves unhandled.
        /// </summary>
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>Reads the embedded XAML that the uri names and builds it onto the component.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var path = resourceLocator.OriginalString;
            Fill(component, ReadXaml(component.GetType().Assembly, path.Substring(path.LastIndexOf('/') + 1)), component);
        }

        /// <summary>The root element of an embedded XAML file, or null when there is none.</summary>
        internal static XElement ReadXaml(Assembly assembly, string name)
        {
            using var stream = assembly.GetManifestResourceStream(name);
            return stream == null ? null : XDocument.Load(stream).Root;
        }

        static void Fill(object target, XElement element, object root)
        {
            var type = target.GetType();
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                var name = attribute.Name.LocalName;
                if (attribute.Name == X + "Name")
                {
                    ((FrameworkElement)target).Name = attribute.Value;
                    ((FrameworkElement)root).names[attribute.Value] = target;
                }
                else if (attribute.Name.Namespace != XNamespace.None)
                    continue;
                else if (type.GetEvent(name) is EventInfo handled)
                    handled.AddEventHandler(target, Delegate.CreateDelegate(handled.EventHandlerType, root, attribute.Value));
                else if (type.GetProperty(name) is PropertyInfo property && property.CanWrite)
                    property.SetValue(target, Convert.ChangeType(attribute.Value, property.PropertyType));
            }
            foreach (var child in element.Elements())
            {
                var dot = child.Name.LocalName.IndexOf('.');
                if (dot >= 0)
                {
                    var list = (IList)type.GetProperty(child.Name.LocalName.Substring(dot + 1)).GetValue(target);
                    foreach (var item in child.Elements())
                        list.Add(Make(item, root));
                }
                else if (target is Panel panel)
                    panel.Children.Add((UIElement)Make(child, root));
                else
                    ((ContentControl)target).Content = Make(child, root);
            }
        }

        static object Make(XElement element, object root)
        {
            var space = element.Name.NamespaceName;
            space = space.StartsWith("clr-namespace:") ? space.Substring(14, space.IndexOf(';') - 14) : "System.Windows.Controls";
            var made = Activator.CreateInstance(typeof(Application).Assembly.GetType(space + "." + element.Name.LocalName, true));
            Fill(made, element, root);
            return made;
        }
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> names = new Dictionary<string, object>();

        public string Name { get; set; }

        public event RoutedEventHandler Loaded;

        /// <summary>
        /// This looks only in names recorded on this element while it was the root of loaded XAML,
        /// so other elements find nothing. The platform searches the element's whole namescope.
        /// </summary>
        public object FindName(string name)
        {
            return names.TryGetValue(name, out var found) ? found : null;
        }

        internal void RaiseLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
        }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    public class ExceptionRoutedEventArgs : RoutedEventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
    }

    /// <summary>The phone's message box, dismissed at once: its text goes to standard output as one line.</summary>
    public static class MessageBox
    {
        /// <summary>
        /// Returns nothing and does not wait, unlike the platform's MessageBox.Show, which blocks
        /// until the box is dismissed and returns a MessageBoxResult.
        /// </summary>
        public static void Show(string messageBoxText)
        {
            Console.WriteLine(messageBoxText);
        }
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}

// The pages import these namespaces; a using needs one type in each.
namespace System.Windows.Ink
{
    public class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
    }
}
