// Stand-in for the Silverlight browser plug-in: it starts a Silverlight application, shows its RootVisual
// as text on the terminal and, for each number typed, clicks that control and shows the page again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Silverlight
{
    public class Host
    {
        TextWriter output;
        List<UIElement> inTree = new List<UIElement>();
        List<ContentControl> controls = new List<ContentControl>();
        List<Panel> parents = new List<Panel>();

        public Host(TextWriter output)
        {
            this.output = output;
        }

        // Silverlight.dll <application assembly> <entry type>: one command a line until end of input.
        public static int Main(string[] args)
        {
            Host host = new Host(Console.Out);
            try
            {
                host.Start(Assembly.LoadFrom(args[0]).GetType(args[1]));
                string line;
                while ((line = Console.ReadLine()) != null)
                    host.Command(line);
                host.End();
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return 1;
            }
        }

        public void Start(Type entry)
        {
            Application application = (Application)Activator.CreateInstance(entry);
            Raise(application.OnStartup);
            Show();
        }

        public void Command(string line)
        {
            int n;
            if (int.TryParse(line, out n) && n >= 1 && n <= controls.Count)
            {
                RadioButton radio = controls[n - 1] as RadioButton;
                Button button = controls[n - 1] as Button;
                if (radio != null)
                {
                    // Only IsChecked changes, on this radio button and on the other radio buttons
                    // in the same panel; unlike a click in Silverlight, no Checked or Click event
                    // is raised.
                    foreach (RadioButton other in parents[n - 1].Children.OfType<RadioButton>())
                        other.IsChecked = other == radio;
                }
                else if (button.IsEnabled)
                    Raise(button.OnClick);
            }
            Show();
        }

        public void End()
        {
            Raise(Application.Current.OnExit);
        }

        // What the application's code leaves unhandled goes to Application.UnhandledException, as in Silverlight.
        void Raise(Action work)
        {
            try
            {
                work();
            }
            catch (Exception e)
            {
                ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = e };
                Application.Current.OnUnhandledException(args);
                if (!args.Handled)
                    throw;
            }
        }

        void Show()
        {
            List<UIElement> before = inTree;
            inTree = new List<UIElement>();
            Load(Application.Current.RootVisual, before);
            // The dispatcher queue runs only here, after Loaded, so work queued with BeginInvoke
            // waits until the page is next shown instead of running on its own.
            Raise(Deployment.Current.Dispatcher.Run);
            controls.Clear();
            parents.Clear();
            Print(Application.Current.RootVisual, null);
        }

        void Load(object element, List<UIElement> before)
        {
            FrameworkElement framework = element as FrameworkElement;
            if (framework == null)
                return;
            inTree.Add(framework);
            if (!before.Contains(framework))
                Raise(framework.OnLoaded);
            foreach (object child in Children(framework))
                Load(child, before);
        }

        void Print(object element, Panel parent)
        {
            TextBlock text = element as TextBlock;
            ContentControl control = element as ContentControl;
            UserControl user = element as UserControl;
            if (element is string)
                output.WriteLine(element);
            else if (text != null && !string.IsNullOrEmpty(text.Text))
                output.WriteLine(text.Text);
            else if (element is RadioButton || element is Button)
            {
                RadioButton radio = element as RadioButton;
                controls.Add(control);
                parents.Add(parent);
                output.WriteLine(controls.Count + (radio == null ? " [" + control.Content + "]" + (control.IsEnabled ? "" : " disabled")
                    : (radio.IsChecked == true ? " (x) " : " ( ) ") + control.Content));
                return;
            }
            else if (user != null)
                output.WriteLine("<" + user.GetType().Name + string.Concat(user.names.Where(p => p.Value is Storyboard)
                    .Select(p => " " + p.Key + ": " + ((Storyboard)p.Value).GetCurrentState()).ToArray()) + ">");
            foreach (object child in Children(element))
                Print(child, element as Panel);
        }

        static IEnumerable<object> Children(object element)
        {
            if (element is Panel)
                return ((Panel)element).Children.Cast<object>();
            if (element is UserControl)
                return new object[] { ((UserControl)element).Content };
            if (element is ContentControl)
                return new object[] { ((ContentControl)element).Content };
            return new object[0];
        }
    }
}
