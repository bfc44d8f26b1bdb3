using System;
using System.Linq;
using System.IO;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.Data.Xml.Dom;
using Mvvm3_Basic.Model;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace Mvvm3_Basic.ViewModel
{
    /// <summary>
    /// Each public method reopens ContactXML.xml from the local folder, so no document is cached
    /// between calls.
    /// </summary>
    class DB
    {
        private ObservableCollection<Contact> _ContactList;

        public ObservableCollection<Contact> contactlist
        {
            get { return _ContactList; }
            set { _ContactList = value; }
        }

        // The install folder is read-only, so the contacts are kept in a copy in the local folder.
        private async Task<StorageFile> GetFileAsync()
        {
            StorageFolder local = ApplicationData.Current.LocalFolder;
            if (!File.Exists(Path.Combine(local.Path, "ContactXML.xml")))
                await (await Windows.ApplicationModel.Package.Current.InstalledLocation.GetFileAsync("ContactXML.xml")).CopyAsync(local);
            return await local.GetFileAsync("ContactXML.xml");
        }

        /// <summary>
        /// Callers cannot await this, so contactlist is filled only after the file read completes.
        /// </summary>
        public async void GetContactList()
        {
            StorageFile file = await GetFileAsync();
            // filestream for reading with set file property
            using IRandomAccessStream stream = await file.OpenAsync(Windows.Storage.FileAccessMode.Read);

            // readfile and run query
            var xml = XDocument.Load(stream.AsStreamForRead());
            // Every Contact element needs CGuid, Name and Email children, or Element returns null
            // and Value throws.
            var contacts = from data in xml.Descendants("Contact")
                           select new
                           {
                               CGuid = data.Element("CGuid").Value,
                               Name = data.Element("Name").Value,
                               Email = data.Element("Email").Value
                           };

            // read content and feed it into the contact list
            if (contactlist == null)
                contactlist = new ObservableCollection<Contact>();

            // The existing collection is reused and cleared, so a repeated load replaces entries
            // and bindings keep the same instance.
            contactlist.Clear();

            foreach (var c in contacts)
            {
                contactlist.Add(new Contact() { CGuid = c.CGuid, Name = c.Name, Email = c.Email });
            }
        }

        public async void Save(Contact c)
        {
            //accessing xml
            StorageFile file = await GetFileAsync();
            XmlDocument doc = null;

            using (IRandomAccessStream stream = await file.OpenAsync(Windows.Storage.FileAccessMode.ReadWrite))
            {
                doc = await Windows.Data.Xml.Dom.XmlDocument.LoadFromFileAsync(file);

                // Get the first node of the xml doc for a parent and create a Contact node
                XmlElement xmlroot = doc.DocumentElement;
                XmlElement contacttag = doc.CreateElement("Contact");

                XmlElement CGuidtag = doc.CreateElement("CGuid");
                // The stored id is always a new Guid, and c.CGuid is never written.
                CGuidtag.InnerText = Guid.NewGuid().ToString();

                XmlElement nametag = doc.CreateElement("Name");
                nametag.InnerText = c.Name;

                XmlElement emailtag = doc.CreateElement("Email");
                emailtag.InnerText = c.Email;

                // Keep this child order, because Update and Delete reach Name and Email as the
                // first and second sibling after CGuid.
                contacttag.AppendChild(CGuidtag);
                contacttag.AppendChild(nametag);
                contacttag.AppendChild(emailtag);

                xmlroot.AppendChild(contacttag);
            }

            // The whole document is written back, replacing the file.
            if (doc != null)
                await doc.SaveToFileAsync(file);
        }

        public async void Update(Contact c)
        {
            //accessing xml
            StorageFile file = await GetFileAsync();
            XmlDocument doc = null;

            using (IRandomAccessStream stream = await file.OpenAsync(Windows.Storage.FileAccessMode.ReadWrite))
            {
                doc = await Windows.Data.Xml.Dom.XmlDocument.LoadFromFileAsync(file);

                // Get the first node of the xml doc for a parent && select child node to update
                XmlElement xmlroot = doc.DocumentElement;
                // The first Contact whose CGuid text equals c.CGuid is used.
                IXmlNode node = xmlroot.SelectSingleNode("//Contact/CGuid[.='" + c.CGuid + "']");

                // update value of child to match c
                node.NextSibling.NextSibling.InnerText = c.Email;
                // Name must directly follow CGuid, and Email must follow Name.
                node.NextSibling.InnerText = c.Name;
            }

            if (doc != null)
                await doc.SaveToFileAsync(file);
        }

        public async void Delete(Contact c)
        {
            //accessing xml
            StorageFile file = await GetFileAsync();
            XmlDocument doc = null;

            using (IRandomAccessStream stream = await file.OpenAsync(Windows.Storage.FileAccessMode.ReadWrite))
            {
                doc = await Windows.Data.Xml.Dom.XmlDocument.LoadFromFileAsync(file);

                // Get the first node of the xml doc for a parent && select child node to delete
                XmlElement xmlroot = doc.DocumentElement;
                IXmlNode node = xmlroot.SelectSingleNode("//Contact/CGuid[.='" + c.CGuid + "']");
                // The Contact is captured here, because node's parent is gone once node is
                // detached.
                IXmlNode contactnode = node.ParentNode;

                // remove all childs first
                node.ParentNode.RemoveChild(node.NextSibling.NextSibling); //email node
                // CGuid must be removed last, since every removal goes through node.ParentNode.
                node.ParentNode.RemoveChild(node.NextSibling); //name node
                node.ParentNode.RemoveChild(node); //CGuid node

                //removing the parent node
                contactnode.ParentNode.RemoveChild(contactnode);
            }

            if (doc != null)
                await doc.SaveToFileAsync(file);
        }
    }
}
