// Stand-in for the browser plug-in runtime: the application object, its start and exit, its
// unhandled-error event, the dispatcher queue and the loader of embedded XAML pages.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; }

        public bool Handled { get; set; }
    }

    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public event StartupEventHandler Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        // Hook for the host: the plug-in raises Startup once the application is loaded.
        public void RaiseStartup()
        {
            Startup?.Invoke(this, new StartupEventArgs());
        }

        // Hook for the host: the plug-in raises Exit when the page goes away.
        public void RaiseExit()
        {
            Exit?.Invoke(this, EventArgs.Empty);
        }

        // Runs an input handler as the plug-in does: an exception that escapes it goes to
        // UnhandledException, and on up unless a handler marks it handled; then the actions
        // queued on the dispatcher run.
        internal static void Deliver(Action handler)
        {
            try
            {
                handler();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs(exception);
                Current.UnhandledException?.Invoke(Current, args);
                if (!args.Handled)
                {
                    throw;
                }
            }
            Deployment.Current.Dispatcher.RunQueued();
        }

        // Reads "/Assembly;component/Page.xaml", embedded in that assembly, and builds what it
        // declares: a UserControl's one child element becomes its Content, found by its x:Name.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using Stream stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[0] + "." + parts[1]);
            XElement root = XElement.Load(stream);
            if (component is UserControl control)
            {
                XElement child = root.Elements().Single();
                Type type = typeof(Application).Assembly.GetTypes().Single(t => t.Name == child.Name.LocalName);
                FrameworkElement element = (FrameworkElement)Activator.CreateInstance(type);
                control.Content = element;
                control.Names[(string)child.Attribute(XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml"))] = element;
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Dispatcher
    {
        private readonly Queue<Action> queued = new Queue<Action>();

        public void BeginInvoke(Action action)
        {
            queued.Enqueue(action);
        }

        internal void RunQueued()
        {
            while (queued.Count > 0)
            {
                queued.Dequeue()();
            }
        }
    }
}
