// Stand-in for the System.Windows part of the Silverlight 2 runtime: only what KjoreskoleVer2 uses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public sealed class StartupEventArgs : EventArgs
    {
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Application
    {
        static Application current;

        public Application()
        {
            current = this;
        }

        public static Application Current { get { return current; } }

        public UIElement RootVisual { get; set; }

        public event StartupEventHandler Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        internal void OnStartup()
        {
            if (Startup != null) Startup(this, new StartupEventArgs());
        }

        internal void OnExit()
        {
            if (Exit != null) Exit(this, EventArgs.Empty);
        }

        internal void OnUnhandledException(ApplicationUnhandledExceptionEventArgs e)
        {
            if (UnhandledException != null) UnhandledException(this, e);
        }

        // Builds the XAML that the component's assembly holds as "/Assembly;component/Name.xaml" onto the component.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString;
            path = path.Substring(path.IndexOf(";component/") + ";component/".Length);
            Build(component, XElement.Load(component.GetType().Assembly.GetManifestResourceStream(path)), component);
        }

        static void Build(object component, XElement xml, object target)
        {
            foreach (XAttribute attribute in xml.Attributes())
            {
                string name = attribute.Name.LocalName;
                EventInfo ev = target.GetType().GetEvent(name);
                PropertyInfo property = target.GetType().GetProperty(name);
                if (name == "Name")
                    ((FrameworkElement)component).names[attribute.Value] = target;
                else if (ev != null)
                    ev.AddEventHandler(target, Delegate.CreateDelegate(ev.EventHandlerType, component, attribute.Value));
                else if (property != null && property.PropertyType.IsAssignableFrom(typeof(string)))
                    property.SetValue(target, attribute.Value, null);
            }
            foreach (XElement element in xml.Elements())
            {
                if (element.Name.LocalName.EndsWith(".Resources"))
                {
                    foreach (XElement resource in element.Elements())
                        Build(component, resource, Create(resource));
                }
                else if (!element.Name.LocalName.Contains("."))
                {
                    UIElement child = (UIElement)Create(element);
                    Build(component, element, child);
                    if (target is Panel)
                        ((Panel)target).Children.Add(child);
                    else
                        ((UserControl)target).Content = child;
                }
            }
        }

        static object Create(XElement element)
        {
            // Types are looked up by simple name, ignoring the XML namespace, and only in this
            // stub assembly, so a custom control from the application's own assembly cannot be
            // built.
            return Activator.CreateInstance(typeof(Application).Assembly.GetTypes().First(t => t.Name == element.Name.LocalName));
        }
    }

    public class Deployment
    {
        static Deployment current = new Deployment();
        Dispatcher dispatcher = new Dispatcher();

        public static Deployment Current { get { return current; } }

        public Dispatcher Dispatcher { get { return dispatcher; } }
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> names = new Dictionary<string, object>();

        public event RoutedEventHandler Loaded;

        public object FindName(string name)
        {
            object found;
            names.TryGetValue(name, out found);
            return found;
        }

        internal void OnLoaded()
        {
            if (Loaded != null) Loaded(this, new RoutedEventArgs());
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        Queue<Action> queue = new Queue<Action>();

        public void BeginInvoke(Action a)
        {
            queue.Enqueue(a);
        }

        internal void Run()
        {
            while (queue.Count > 0) queue.Dequeue()();
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        static HtmlWindow window = new HtmlWindow();

        public static HtmlWindow Window { get { return window; } }
    }

    // The browser's script engine: the page's console (standard error) shows the script it is given.
    public sealed class HtmlWindow
    {
        /// <summary>
        /// The script is only written out: unlike a browser, nothing is evaluated, and the result
        /// is always null.
        /// </summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}
