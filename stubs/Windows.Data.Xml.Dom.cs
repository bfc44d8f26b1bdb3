// Stand-in for the Windows Runtime XML DOM that DB.cs calls: a working replacement over System.Xml.
using System.Threading.Tasks;
using Windows.Storage;

namespace Windows.Data.Xml.Dom
{
    public interface IXmlNode
    {
        string InnerText { set; }

        IXmlNode NextSibling { get; }

        IXmlNode ParentNode { get; }

        IXmlNode RemoveChild(IXmlNode node);
    }

    public class XmlElement : IXmlNode
    {
        private System.Xml.XmlNode _Node;

        public string InnerText
        {
            set { _Node.InnerText = value; }
        }

        public IXmlNode NextSibling
        {
            get { return Wrap(_Node.NextSibling); }
        }

        public IXmlNode ParentNode
        {
            get { return Wrap(_Node.ParentNode); }
        }

        public IXmlNode AppendChild(IXmlNode newChild)
        {
            return Wrap(_Node.AppendChild(((XmlElement)newChild)._Node));
        }

        public IXmlNode RemoveChild(IXmlNode node)
        {
            return Wrap(_Node.RemoveChild(((XmlElement)node)._Node));
        }

        public IXmlNode SelectSingleNode(string xpath)
        {
            return Wrap(_Node.SelectSingleNode(xpath));
        }

        internal static XmlElement Wrap(System.Xml.XmlNode node)
        {
            return node == null ? null : new XmlElement() { _Node = node };
        }
    }

    public class XmlDocument
    {
        private readonly System.Xml.XmlDocument _Document = new System.Xml.XmlDocument();

        public XmlElement DocumentElement
        {
            get { return XmlElement.Wrap(_Document.DocumentElement); }
        }

        public XmlElement CreateElement(string tagName)
        {
            return XmlElement.Wrap(_Document.CreateElement(tagName));
        }

        public static Task<XmlDocument> LoadFromFileAsync(StorageFile file)
        {
            XmlDocument doc = new XmlDocument();
            // Reads the file synchronously and returns a finished task; the Windows Runtime method
            // loads asynchronously and returns an IAsyncOperation.
            doc._Document.Load(file.Path);
            return Task.FromResult(doc);
        }

        public Task SaveToFileAsync(StorageFile file)
        {
            // Also saves synchronously, unlike the asynchronous Windows Runtime method.
            _Document.Save(file.Path);
            return Task.CompletedTask;
        }
    }
}
