using Mvvm3_Basic.Model;
using Mvvm3_Basic.ViewModel;
using System.Collections.ObjectModel;
using Windows.UI.Xaml.Controls;

namespace Mvvm3_Basic
{
    /// <summary>
    /// The main page, built in code, since XAML can't be compiled here.
    /// </summary>
    public sealed class MainPage : Page
    {
        private DB db = new DB();
        private ListView list = new ListView();

        public MainPage()
        {
            // DB refills this same collection, so the list shows each load.
            db.contactlist = new ObservableCollection<Contact>();
            db.GetContactList();
            list.ItemsSource = db.contactlist;
            list.DisplayMemberPath = "Name";
            Content = list;
        }
    }
}
