/*
 * On launch, makes a new MainPage the window's content and then activates the window.
 */
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;

namespace Mvvm3_Basic
{
    sealed class App : Application
    {
        protected override void OnLaunched(LaunchActivatedEventArgs e)
        {
            Window.Current.Content = new MainPage();
            Window.Current.Activate();
        }
    }
}
