// Plain stand-in for Windows.UI.Xaml: it starts the app and holds what the window shows.
using System.Collections.Generic;
using Windows.ApplicationModel.Activation;

namespace Windows.ApplicationModel.Activation
{
    public class LaunchActivatedEventArgs
    {
    }
}

namespace Windows.UI.Xaml
{
    public delegate void ApplicationInitializationCallback(object p);

    public class Application
    {
        public static Application Current { get; private set; }

        public Application()
        {
            Current = this;
        }

        public static void Start(ApplicationInitializationCallback callback)
        {
            // Runs the callback, then OnLaunched on the last Application constructed, and returns;
            // the Windows Runtime Start also runs the message loop and returns only when the app
            // exits.
            callback(null);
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

    public class RoutedEventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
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

        public object SelectedItem { get; set; }
    }

    public class TextBox : UIElement
    {
        public string Text { get; set; }
    }

    public class Button : UIElement
    {
        public object Content { get; set; }

        public event RoutedEventHandler Click;

        // For tests.
        public void PerformClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class StackPanel : UIElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }
}
