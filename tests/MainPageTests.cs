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
        private static readonly string XmlPath = Path.Combine(AppContext.BaseDirectory, "ContactXML.xml");

        private static List<string> Stored()
        {
            return XDocument.Load(XmlPath).Descendants("Contact").Select(x => string.Join("|", x.Elements().Select(e => e.Value))).ToList();
        }

        private static IEnumerable<string> Listed(ListView list)
        {
            return ((IEnumerable<Contact>)list.ItemsSource).Select(c => c.CGuid + "|" + c.Name + "|" + c.Email);
        }

        [Fact]
        public void StartListsTheStoredContacts()
        {
            typeof(Contact).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            ListView list = (ListView)((Page)Window.Current.Content).Content;

            Assert.NotEmpty(Stored());
            Assert.Equal(Stored(), Listed(list));
        }
    }
}
