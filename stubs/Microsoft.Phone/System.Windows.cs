// Stand-in for the phone's Silverlight runtime (System.Windows): only the members that Calceng, its
// XAML and the console phone call. LoadComponent reads a page's XAML resource for real.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;

[assembly: InternalsVisibleTo("Phone")]

namespace System.Windows
{
    public class Application
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }
        public Interop.SilverlightHost Host { get; } = new Interop.SilverlightHost();
        public IList ApplicationLifetimeObjects { get; } = new List<object>();
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public Application()
        {
            Current = this;
        }

        /// <summary>Raises UnhandledException; true where a handler marked it handled.</summary>
        internal bool OnUnhandledException(Exception exception)
        {
            var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }

        /// <summary>The app's XAML at "/Calceng;component/Pages/Calc.xaml" or "/Pages/Calc.xaml"; null where there is none.</summary>
        internal static XElement ReadXaml(Uri uri)
        {
            string path = uri.OriginalString;
            int component = path.IndexOf(";component/");
            path = component < 0 ? path.TrimStart('/') : path.Substring(component + ";component/".Length);
            var stream = Current.GetType().Assembly.GetManifestResourceStream(path);
            return stream == null ? null : XElement.Load(stream);
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            // Only a small part of XAML is understood here: plain attributes set through type
            // converters, x:Name, event handlers, collection property elements, StackPanel
            // children and single content. Attached properties such as Grid.Row are silently
            // skipped, and markup extensions such as {StaticResource} are not evaluated, unlike
            // Silverlight's parser.
            Load(ReadXaml(resourceLocator), component, component);
        }

        /// <summary>Sets the element's attributes, binds its events to the component's methods and loads its children.</summary>
        internal static object Load(XElement xaml, object element, object component)
        {
            if (element == null)
            {
                string xmlns = xaml.Name.NamespaceName;
                string clrNamespace = xmlns.StartsWith("clr-namespace:") ? xmlns.Substring(14).Split(';')[0] : "System.Windows.Controls";
                element = Activator.CreateInstance(typeof(Application).Assembly.GetType(clrNamespace + "." + xaml.Name.LocalName));
            }
            foreach (var attribute in xaml.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                string member = attribute.Name == X + "Name" ? "Name" : attribute.Name.Namespace == XNamespace.None ? attribute.Name.LocalName : null;
                if (member == null)
                    continue;
                if (member == "Name")
                    ((FrameworkElement)component).Names[attribute.Value] = element;
                var handler = element.GetType().GetEvent(member);
                if (handler != null)
                {
                    var method = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    handler.AddEventHandler(element, Delegate.CreateDelegate(handler.EventHandlerType, component, method));
                }
                else if (element.GetType().GetProperty(member) is PropertyInfo property)
                {
                    property.SetValue(element, property.PropertyType.IsAssignableFrom(typeof(string)) ? attribute.Value
                        : TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(attribute.Value));
                }
            }
            foreach (var child in xaml.Elements())
            {
                int dot = child.Name.LocalName.IndexOf('.');
                if (dot >= 0)
                {
                    var collection = (IList)element.GetType().GetProperty(child.Name.LocalName.Substring(dot + 1)).GetValue(element);
                    foreach (var item in child.Elements())
                        collection.Add(Load(item, null, component));
                }
                else if (element is StackPanel panel)
                    panel.Children.Add((UIElement)Load(child, null, component));
                else
                    ((ContentControl)element).Content = Load(child, null, component);
            }
            return element;
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class UIElement
    {
        public event EventHandler<MouseButtonEventArgs> MouseLeftButtonDown;
        public event EventHandler<MouseButtonEventArgs> MouseLeftButtonUp;

        /// <summary>A finger's press and release on the element.</summary>
        internal virtual void Tap()
        {
            MouseLeftButtonDown?.Invoke(this, new MouseButtonEventArgs());
            MouseLeftButtonUp?.Invoke(this, new MouseButtonEventArgs());
        }
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public string Name { get; set; }
        public double FontSize { get; set; }
        public FontWeight FontWeight { get; set; }
        public event EventHandler<RoutedEventArgs> Loaded;

        public object FindName(string name)
        {
            return Names.TryGetValue(name, out var element) ? element : null;
        }

        internal void OnLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
        }
    }

    public enum FontWeight
    {
        Normal,
        Black
    }

    public static class FontWeights
    {
        public const FontWeight Normal = FontWeight.Normal;
        public const FontWeight Black = FontWeight.Black;
    }

    public static class MessageBox
    {
        /// <summary>Shows the message on the phone's screen.</summary>
        public static void Show(string messageBoxText)
        {
            // Writes the text to the console and returns at once, whereas the phone shows a modal
            // dialog until the user dismisses it; the real method also returns a MessageBoxResult.
            Console.WriteLine("MessageBox: " + messageBoxText);
        }
    }
}

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class Button : ContentControl
    {
        public event EventHandler<RoutedEventArgs> Click;

        internal override void Tap()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = string.Empty;
    }

    public class TextBox : FrameworkElement
    {
        public string Text { get; set; } = string.Empty;
        public event EventHandler<TextCompositionEventArgs> TextInput;

        /// <summary>The phone's keyboard: the typed text, then TextInput.</summary>
        internal void Type(string text)
        {
            Text = text;
            TextInput?.Invoke(this, new TextCompositionEventArgs());
        }
    }

    public class StackPanel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }
}

namespace System.Windows.Input
{
    public class MouseButtonEventArgs : RoutedEventArgs
    {
    }

    public class TextCompositionEventArgs : RoutedEventArgs
    {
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
        /// <summary>
        /// Setting this has no effect here; on the phone, it shows the frame-rate counters on the
        /// screen.
        /// </summary>
        public bool EnableFrameRateCounter { get; set; }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationService
    {
        readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool Navigate(Uri source)
        {
            return frame.Navigate(source);
        }
    }

    /// <summary>
    /// Carries no Uri or Content, unlike Silverlight's NavigationEventArgs.
    /// </summary>
    public class NavigationEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Carries no Exception, Uri or Handled, unlike Silverlight's NavigationFailedEventArgs.
    /// </summary>
    public class NavigationFailedEventArgs : EventArgs
    {
    }
}
