/*
 * Builds a support bundle XML document in memory and writes it to a file on demand. writeElement
 * works on three levels: a root element (SUPPORT_BUNDLE by default), group elements found or
 * created by tag name plus matching attributes, and child elements under those groups. Root and
 * group attributes are strings, while attributes of a child under a non-root group are byte arrays
 * stored as Base64 text, matching the byte criteria SupportDataReader passes for PROC and
 * CallInstance lookups. Callers create the root first, add elements, then call commit, which
 * rewrites the whole file each time.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
using javax.xml.parsers;
using javax.xml.transform;
using javax.xml.transform.dom;
using javax.xml.transform.stream;
using org.w3c.dom;
namespace devmgr.sdksupport{ 

    public class XMLWriter : java.lang.Object
    {

        /// <summary>
        /// Empty DOM created in initialize; all elements live here until commit serializes them.
        /// </summary>
        private Document m_Document;

        /// <summary>
        /// Only named here; the file is not opened or created until commit.
        /// </summary>
        private File m_File;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"javax.xml.parsers.ParserConfigurationException"})]
        public XMLWriter(string str)
        {
            this.m_Document = (Document) null;
            this.m_File = (File) null;
            this.initialize(str);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void writeElement(string str1, Map m1, string str2, Map m2)
        {
            // With no parent the call sets up the root, or adds m2 to an existing root as string
            // attributes.
            if (str1 == null)
            {
                if (this.m_Document.getDocumentElement() == null)
                    this.createRoot(str2, m2);
                else
                    this.addAttributesToElement(this.m_Document.getDocumentElement(), m2, false);
            }
            else if (str1.Equals((object) "SUPPORT_BUNDLE"))
            {
                // A root child is added only when no element named str2 with matching string
                // attributes exists anywhere in the document, so repeating the same call adds
                // nothing.
                if (this.getElement(str2, m2) == null)
                {
                    Element element1 = this.m_Document.createElement(str2);
                    this.addAttributesToElement(element1, m2, false);
                    Element element2 = this.getElement(str1, m1);
                    // The root is created here on demand when it is missing; an existing root
                    // takes the attributes instead, as a document has a single root element.
                    if (element2 == null)
                        element2 = this.m_Document.getDocumentElement() == null ? this.createRoot(str1, m1) : this.addAttributesToElement(this.m_Document.getDocumentElement(), m1, false);
                    ((Node) element2).appendChild((Node) element1);
                }
            }
            else
            {
                // Any other parent is found by name and attributes; a new group is appended to the
                // document element, so a root must already exist for this branch to work.
                Element element = this.getElement(str1, m1);
                if (element == null)
                {
                    Element element1 = this.m_Document.createElement(str1);
                    this.addAttributesToElement(element1, m1, false);
                    Element element2 = this.m_Document.createElement(str2);
                    // true: every value in m2 must be a byte array and is stored as Base64 text.
                    this.addAttributesToElement(element2, m2, true);
                    ((Node) element1).appendChild((Node) element2);
                    ((Node) this.m_Document.getDocumentElement()).appendChild((Node) element1);
                }
                else
                {
                    // Unlike the root branch, this one checks for no duplicate, so repeating a
                    // call appends another identical child.
                    Element element1 = this.m_Document.createElement(str2);
                    this.addAttributesToElement(element1, m2, true);
                    ((Node) element).appendChild((Node) element1);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void commit()
        {
            // Transformer errors are printed and not rethrown; the configuration exception is
            // caught before its base type TransformerException, as C# requires the more specific
            // catch first.
            try
            {
                DOMSource source = new DOMSource((Node) this.m_Document);
                StreamResult outputTarget = new StreamResult(this.m_File);
                // newTransformer with no stylesheet copies the DOM unchanged to the output file.
                Transformer transformer = TransformerFactory.newInstance().newTransformer();
                transformer.transform((Source) source, (Result) outputTarget);
            }
            catch (TransformerConfigurationException ex)
            {
                ((TransformerException) ex).printStackTrace();
            }
            catch (TransformerException ex)
            {
                ex.printStackTrace();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"javax.xml.parsers.ParserConfigurationException"})]
        private void initialize(string a)
        {
            DocumentBuilder documentBuilder = DocumentBuilderFactory.newInstance().newDocumentBuilder();
            this.m_Document = documentBuilder.newDocument();
            XMLWriter xmlWriter = this;
            File file = new File(a);
            xmlWriter.m_File = file;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Element createRoot(string a, Map b)
        {
            Element element;
            // A null name gives the default root tag SUPPORT_BUNDLE.
            if (a == null)
                element = this.m_Document.createElement("SUPPORT_BUNDLE");
            else
                element = this.m_Document.createElement(a);
            // Values are cast to string, so this path takes only string-valued maps.
            if (b != null)
            {
                Iterator iterator = b.keySet().iterator();
                while (true)
                {
                    if (iterator.hasNext())
                    {
                        string nameHashKey = (string) iterator.next();
                        string str = (string) b.get((object) nameHashKey);
                        element.setAttribute(nameHashKey, str);
                    }
                    else
                        break;
                }
            }
            ((Node) this.m_Document).appendChild((Node) element);
            // The new element has just become the document element.
            return element;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Element addAttributesToElement(Element a, Map b, bool c)
        {
            // When c is set, every value is treated as a byte array and Base64-encoded; for
            // example, bytes 01 02 03 become "AQID".
            int num1 = c ? 1 : 0;
            if (b != null)
            {
                Iterator iterator = b.keySet().iterator();
                while (true)
                {
                    if (iterator.hasNext())
                    {
                        string nameHashKey = (string) iterator.next();
                        if (num1 != 0)
                        {
                            byte[] arr = (byte[]) b.get((object) nameHashKey);
                            a.setAttribute(nameHashKey, arr == null ? null : System.Convert.ToBase64String(arr));
                            continue;
                        }
                        // Otherwise each value must be a string, and setAttribute overwrites an
                        // attribute already present under the same name.
                        string str = (string) b.get((object) nameHashKey);
                        a.setAttribute(nameHashKey, str);
                    }
                    else
                        break;
                }
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Element getElement(string a, Map b)
        {
            // A null tag name matches nothing.
            if (a == null)
                return (Element) null;
            // getElementsByTagName lists matches in document order, so the first element whose
            // attributes match wins.
            NodeList elementsByTagName = this.m_Document.getElementsByTagName(a);
            int index = 0;
            while (true)
            {
                if (index < elementsByTagName.getLength())
                {
                    Element element = (Element) elementsByTagName.item(index);
                    // Attributes are read as plain strings here, so Base64 child attributes would
                    // be compared in their encoded form.
                    Map attributesFromElement = this.getAttributesFromElement(element, false);
                    if (this.matchAttributes(b, attributesFromElement))
                        return element;
                    ++index;
                }
                else
                    break;
            }
            return (Element) null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Map getAttributesFromElement(Element a, bool b)
        {
            // The only caller here passes false; when true, every value is Base64-decoded into a
            // byte array.
            int num1 = b ? 1 : 0;
            HashMap hashMap = new HashMap();
            NamedNodeMap attributes = ((Node) a).getAttributes();
            int length = attributes.getLength();
            int index = 0;
            while (true)
            {
                if (index < length)
                {
                    Node node = attributes.item(index);
                    string nodeName = node.getNodeName();
                    string nodeValue = node.getNodeValue();
                    if (num1 != 0)
                    {
                        ((Map) hashMap).put((object) nodeName, (object) System.Convert.FromBase64String(nodeValue));
                        ++index;
                        continue;
                    }
                    ((Map) hashMap).put((object) nodeName, (object) nodeValue);
                    ++index;
                }
                else
                    break;
            }
            return (Map) hashMap;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool matchAttributes(Map a, Map b)
        {
            int num = 0;
            // No criteria, or an empty map, matches any element.
            if (a == null || a.isEmpty())
                return true;
            // An element with fewer attributes than the criteria cannot hold them all, so the
            // match fails early.
            if (a.size() > b.size())
                return num != 0;
            // The criteria must be a subset of the element's attributes: a = {CallNumber: "549"}
            // matches b = {CallNumber: "549", x: "1"}, and a key absent from b yields null, which
            // never equals, so the match fails.
            Iterator iterator = a.keySet().iterator();
            while (true)
            {
                if (iterator.hasNext())
                {
                    string nameHashKey = (string) iterator.next();
                    string str1 = (string) a.get((object) nameHashKey);
                    string str2 = (string) b.get((object) nameHashKey);
                    if (str1.Equals((object) str2))
                    {
                        // Success is recorded only after the last criterion compares equal; any
                        // mismatch breaks out with num still 0.
                        if (!iterator.hasNext())
                            num = 1;
                        else
                            continue;
                    }
                }
                break;
            }
            return num != 0;
        }
    }
}
