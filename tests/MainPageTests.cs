/*
 * Drives the app through the stub UI. Each test runs the assembly's entry point, takes the
 * StackPanel from the page now in Window.Current, and presses buttons with PerformClick. Stored
 * reads the contacts file and Listed formats the list's items, both as pipe-joined strings, so the
 * two can be compared item by item and in order. Both tests share Window.Current and that file,
 * which xUnit allows because it runs the tests of one class one after another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Mvvm3_Basic.Model;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Xunit;

namespace Mvvm3_Basic.Tests
{
    public class MainPageTests
    {
        /// <summary>
        /// This is the same folder as the stub's ApplicationData.LocalFolder, which is
        /// AppContext.BaseDirectory plus LocalState.
        /// </summary>
        private static readonly string XmlPath = Path.Combine(AppContext.BaseDirectory, "LocalState", "ContactXML.xml");

        private static StackPanel Start()
        {
            typeof(Contact).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            return (StackPanel)((Page)Window.Current.Content).Content;
        }

        private static List<string> Stored()
        {
            // Joins each Contact element's child values in document order, so matching Listed
            // needs them stored as CGuid, Name, Email.
            return XDocument.Load(XmlPath).Descendants("Contact").Select(x => string.Join("|", x.Elements().Select(e => e.Value))).ToList();
        }

        private static IEnumerable<string> Listed(ListView list)
        {
            return ((IEnumerable<Contact>)list.ItemsSource).Select(c => c.CGuid + "|" + c.Name + "|" + c.Email);
        }

        private static void Press(StackPanel panel, string content)
        {
            panel.Children.OfType<Button>().Single(b => (string)b.Content == content).PerformClick();
        }

        [Fact]
        public void StartListsTheStoredContacts()
        {
            ListView list = Start().Children.OfType<ListView>().Single();

            // Without this check, an empty file and an empty list would pass the equality check
            // vacuously.
            Assert.NotEmpty(Stored());
            Assert.Equal(Stored(), Listed(list));
        }

        [Fact]
        public void AddUpdateAndDeleteAContact()
        {
            StackPanel panel = Start();
            ListView list = panel.Children.OfType<ListView>().Single();
            TextBox[] boxes = panel.Children.OfType<TextBox>().ToArray();
            List<string> before = Stored();
            // A fresh Guid makes the name unique, so Single below finds only this contact even if
            // the file already holds others.
            string name = "Added " + Guid.NewGuid();

            // With nothing selected, Update and Delete change nothing.
            Press(panel, "Update");
            Press(panel, "Delete");
            Assert.Equal(before, Stored());

            boxes[0].Text = name;
            boxes[1].Text = "a@example.com";
            Press(panel, "Add");
            Contact added = ((IEnumerable<Contact>)list.ItemsSource).Single(c => c.Name == name);
            // The page's new Contact sets no CGuid, so this assertion needs one to be present by
            // the time the list is read back.
            Assert.True(Guid.TryParse(added.CGuid, out _));
            Assert.Contains(added.CGuid + "|" + name + "|a@example.com", Stored());

            list.SelectedItem = added;
            boxes[0].Text = name + " 2";
            boxes[1].Text = "b@example.com";
            Press(panel, "Update");
            Assert.Contains(added.CGuid + "|" + name + " 2|b@example.com", Stored());
            Assert.Equal(Stored(), Listed(list));

            // The stub ListView keeps SelectedItem as set, so Delete acts on added, and the file
            // and list must end as they began.
            Press(panel, "Delete");
            Assert.Equal(before, Stored());
            Assert.Equal(before, Listed(list));
        }
    }
}
