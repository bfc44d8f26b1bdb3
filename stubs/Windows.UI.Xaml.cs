// Plain stand-in for Windows.UI.Xaml: it starts the app and holds what the window shows; nothing is drawn.
using Windows.ApplicationModel.Activation;

namespace Windows.ApplicationModel.Activation
{
    public class LaunchActivatedEventArgs
    {
    }
}

namespace Windows.UI.Xaml
{
    public delegate void ApplicationInitializationCallback(ApplicationInitializationCallbackParams p);

    public class ApplicationInitializationCallbackParams
    {
    }

    public class Application
    {
        public static Application Current { get; private set; }

        public Application()
        {
            Current = this;
        }

        public static void Start(ApplicationInitializationCallback callback)
        {
            callback(new ApplicationInitializationCallbackParams());
            Current.OnLaunched(new LaunchActivatedEventArgs());
        }

        protected virtual void OnLaunched(LaunchActivatedEventArgs args)
        {
        }
    }

    public class Window
    {
        public static Window Current { get; } = new Window();

        public UIElement Content { get; set; }

        public void Activate()
        {
        }
    }

    public class UIElement
    {
    }
}

namespace Windows.UI.Xaml.Controls
{
    public class Page : UIElement
    {
        public UIElement Content { get; set; }
    }

    public class ListView : UIElement
    {
        public object ItemsSource { get; set; }

        public string DisplayMemberPath { get; set; }
    }
}
