/*
 * Starts the XAML application by passing Application.Start a callback that constructs the App
 * object.
 */
using Windows.UI.Xaml;

namespace Mvvm3_Basic
{
    public class Program
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        static void Main(string[] args)
        {
            // The framework calls this callback during startup, so App is created only once the
            // framework is ready.
            global::Windows.UI.Xaml.Application.Start((p) => new App());
        }
    }
}
