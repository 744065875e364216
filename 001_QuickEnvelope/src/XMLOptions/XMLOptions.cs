using System.Xml;
using System.IO;

namespace XMLOptions
{
    public class XMLOptions
    {
        /// <summary>
        /// The file path for the options XML.
        /// </summary>
        private string _Path;

        /// <summary>
        /// Constructor
        /// </summary>
        public XMLOptions()
        {
            _Path = @"options.xml";
        }

        /// <summary>
        /// Specialized constructor for use only when creating an XML.
        /// </summary>
        public XMLOptions(string strPath)
        {
            _Path = strPath;
        }

        /// <summary>
        /// The file path for the options XML.
        /// </summary>
        public string Path
        {
            get
            {
                return _Path;
            }
            set
            {
                _Path = value;
            }
        }


        /// <summary>
        /// Stores the setting in the XML configuration file.
        /// </summary>
        /// <param name="Field">The field that will have a value set to it.</param>
        /// <param name="Value">The new value of the field</param>
        public void Save(string Field, string Value)
        {
            XmlDocument XMLDoc = new XmlDocument();
            // No resolver, so external references in the file are not fetched while loading.
            XMLDoc.XmlResolver = null;

            // A missing file starts a new document with an empty root element.
            if (!File.Exists(Path))
                XMLDoc.InnerXml = @"<root></root>";
            else
                XMLDoc.Load(this.Path);

            XmlNode node;
            // Field goes into the XPath unescaped, so an id holding a single quote breaks the
            // query.
            XmlNode oldnode = XMLDoc.SelectSingleNode(@"descendant::option[@id='" + Field + @"']");
            node = oldnode;

            // A new element is only created when no option with this id exists; otherwise the
            // existing node is updated in place.
            if( node == null )
            {
                // Create attribute node
                XmlAttribute idNode = XMLDoc.CreateAttribute("id");
                idNode.Value = Field;
        
                // Create element node
                node = XMLDoc.CreateNode(XmlNodeType.Element, "option", "");       
                // Append attribute node to element node.
                node.Attributes.Append(idNode);
            }
            // Set text of element node.
            node.InnerText = Value;  
  
            // ReplaceChild on the root assumes the old node is a direct child of the root; the
            // lookup above searches all descendants.
            if( oldnode == null )
                XMLDoc.ChildNodes[0].AppendChild(node);
            else
                XMLDoc.ChildNodes[0].ReplaceChild(node, oldnode);
            // Each call loads and rewrites the whole file, so saving several settings costs one
            // full round trip each.
            XMLDoc.Save(this.Path);
        }

        /// <summary>
        /// Reads a setting from the XML configuration file.
        /// </summary>
        /// <param name="Field">The field that the value will be read from.</param>
        /// <param name="DefaultValue">The default value to return of the Field doesn't exist.</param>
        public string Load(string Field, string DefaultValue)
        {
            XmlDocument XMLDoc = new XmlDocument();
            XMLDoc.XmlResolver = null;

            // A missing file or missing option both yield the caller's default, so first runs need
            // no file.
            if (!File.Exists(Path))
                return DefaultValue;

            XMLDoc.Load(this.Path);
            XmlNode node = XMLDoc.SelectSingleNode(@"descendant::option[@id='" + Field + @"']");
            if (node == null )
                return DefaultValue;

            return node.InnerText;
        }
    }
}
