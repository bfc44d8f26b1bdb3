/*
 * Builds the contact screen in code: a list bound to db's contactlist, name and email boxes, and
 * Add, Update and Delete buttons. Each button passes a Contact to db and then calls GetContactList
 * again. Update and Delete do nothing unless the list has a selected Contact.
 */
using Mvvm3_Basic.Model;
using Mvvm3_Basic.ViewModel;
using System.Collections.ObjectModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Mvvm3_Basic
{
    // Built in code, since XAML can't be compiled here.
    public sealed class MainPage : Page
    {
        private DB db = new DB();
        private ListView list = new ListView();
        private TextBox name = new TextBox();
        private TextBox email = new TextBox();

        public MainPage()
        {
            // ItemsSource takes this same collection instance, so the list reads whatever it holds
            // after each later GetContactList call.
            db.contactlist = new ObservableCollection<Contact>();
            db.GetContactList();
            list.ItemsSource = db.contactlist;
            list.DisplayMemberPath = "Name";

            StackPanel panel = new StackPanel();
            panel.Children.Add(list);
            panel.Children.Add(name);
            panel.Children.Add(email);
            panel.Children.Add(NewButton("Add", Add_Click));
            panel.Children.Add(NewButton("Update", Update_Click));
            panel.Children.Add(NewButton("Delete", Delete_Click));
            Content = panel;
        }

        private static Button NewButton(string content, RoutedEventHandler click)
        {
            Button button = new Button() { Content = content };
            button.Click += click;
            return button;
        }

        private void Add_Click(object sender, RoutedEventArgs e)
        {
            db.Save(new Contact() { Name = name.Text, Email = email.Text });
            db.GetContactList();
        }

        private void Update_Click(object sender, RoutedEventArgs e)
        {
            Contact c = list.SelectedItem as Contact;
            if (c != null)
            {
                // A new Contact is passed instead of the selected one, so the listed object stays
                // as it was. Only its CGuid is carried over, and Name and Email come from the
                // boxes.
                db.Update(new Contact() { CGuid = c.CGuid, Name = name.Text, Email = email.Text });
                db.GetContactList();
            }
        }

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            Contact c = list.SelectedItem as Contact;
            if (c != null)
            {
                db.Delete(c);
                db.GetContactList();
            }
        }
    }
}
