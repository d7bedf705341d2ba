using java.util;
using javax.xml.parsers;
using org.w3c.dom;

namespace devmgr.sdksupport
{
    /// <summary>
    /// Reads back what XMLWriter wrote: the root's attributes as text, and the attributes of a
    /// parent's child elements, where those of a CallInstance are bytes written as base64.
    /// </summary>
    public class XMLReader : java.lang.Object
    {
        private const string BYTES_ELEMENT = "CallInstance";

        private readonly Document m_Document;

        [IKVM.Attributes.Throws(new string[] {"java.io.IOException", "org.xml.sax.SAXException"})]
        public XMLReader(string str)
        {
            m_Document = DocumentBuilderFactory.newInstance().newDocumentBuilder().parse(new java.io.File(str));
        }

        [IKVM.Attributes.Throws(new string[] {"java.io.IOException", "org.xml.sax.SAXException"})]
        public XMLReader(org.xml.sax.InputSource @is)
        {
            m_Document = DocumentBuilderFactory.newInstance().newDocumentBuilder().parse(@is);
        }

        /// <summary>
        /// With no parent, the attributes of the root element named str2. Else the attributes of
        /// the first str2 child, of the first str1 element whose attributes hold m1, whose
        /// attributes agree with m2: each value given there equals the element's attribute of
        /// that name, where it has one. An empty map when nothing matches.
        /// </summary>
        public virtual Map readElement(string str1, Map m1, string str2, Map m2)
        {
            if (str1 == null)
            {
                Element root = m_Document.getDocumentElement();
                return root != null && root.getNodeName().Equals(str2) ? attributesOf(root) : new HashMap();
            }
            NodeList parents = m_Document.getElementsByTagName(str1);
            for (int i = 0; i < parents.getLength(); i++)
            {
                Element parent = (Element)parents.item(i);
                if (!agree(m1, attributesOf(parent), false))
                {
                    continue;
                }
                NodeList children = parent.getElementsByTagName(str2);
                for (int j = 0; j < children.getLength(); j++)
                {
                    Map attributes = attributesOf((Element)children.item(j));
                    if (agree(m2, attributes, true))
                    {
                        return attributes;
                    }
                }
                break;
            }
            return new HashMap();
        }

        /// <summary>
        /// The different values of one attribute over all elements of a name, in document order.
        /// </summary>
        public virtual ArrayList getAttributeValues(string element, string attribute, bool distinct)
        {
            ArrayList values = new ArrayList();
            NodeList elements = m_Document.getElementsByTagName(element);
            for (int i = 0; i < elements.getLength(); i++)
            {
                object value = attributesOf((Element)elements.item(i)).get(attribute);
                if (value != null && !(distinct && contains(values, value)))
                {
                    values.add(value);
                }
            }
            return values;
        }

        public virtual NodeList getAllElements(string str)
        {
            return m_Document.getElementsByTagName(str);
        }

        private static Map attributesOf(Element element)
        {
            HashMap map = new HashMap();
            NamedNodeMap attributes = element.getAttributes();
            bool bytes = element.getNodeName().Equals(BYTES_ELEMENT);
            for (int i = 0; i < (attributes == null ? 0 : attributes.getLength()); i++)
            {
                Node node = attributes.item(i);
                map.put(node.getNodeName(), bytes ? (object)System.Convert.FromBase64String(node.getNodeValue()) : node.getNodeValue());
            }
            return map;
        }

        private static bool agree(Map wanted, Map attributes, bool lenient)
        {
            if (wanted == null)
            {
                return true;
            }
            Iterator keys = wanted.keySet().iterator();
            while (keys.hasNext())
            {
                object key = keys.next();
                object value = wanted.get(key);
                object actual = attributes.get(key);
                if (value == null || (lenient && actual == null))
                {
                    continue;
                }
                if (!same(value, actual))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool contains(ArrayList values, object value)
        {
            for (int i = 0; i < values.size(); i++)
            {
                if (same(values.get(i), value))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool same(object a, object b)
        {
            return a is byte[] x && b is byte[] y ? Arrays.equals(x, y) : java.lang.Object.Equals(a, b);
        }
    }
}
