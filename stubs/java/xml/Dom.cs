// Stands in for the JDK's XML API: org.w3c.dom (over System.Xml), javax.xml.parsers, javax.xml.transform and org.xml.sax.
using System.Xml;

namespace org.w3c.dom
{
	/// A DOM node: a view of a System.Xml node.
	public class Node : java.lang.Object
	{
		internal readonly XmlNode node;

		internal Node(XmlNode node) { this.node = node; }

		internal static Node of(XmlNode node) =>
			node == null ? null : node is XmlDocument d ? new Document(d) : node is XmlElement e ? new Element(e) : new Node(node);

		public string getNodeName() => node.Name;

		/// The value of an attribute or text node; null for elements and documents.
		public string getNodeValue() => node is XmlElement || node is XmlDocument ? null : node.Value;

		/// <summary>
		/// On a document node this gives the text of the whole tree, unlike org.w3c.dom, where
		/// getTextContent returns null for a document.
		/// </summary>
		public string getTextContent() => node.InnerText;
		public bool hasAttributes() => node.Attributes != null && node.Attributes.Count > 0;
		public NamedNodeMap getAttributes() => node.Attributes == null ? null : new NamedNodeMap(node.Attributes);
		public NodeList getChildNodes() => new NodeList(node.ChildNodes);
		public Node getFirstChild() => of(node.FirstChild);

		public Node appendChild(Node child)
		{
			node.AppendChild(child.node);
			return child;
		}

		public override bool equals(object obj) => obj is Node n && n.node == node;
		public override int hashCode() => node.GetHashCode();
	}

	public class Element : Node
	{
		internal Element(XmlElement element) : base(element) { }

		public void setAttribute(string name, string value) => ((XmlElement)node).SetAttribute(name, value);
		public string getAttribute(string name) => ((XmlElement)node).GetAttribute(name);
		public NodeList getElementsByTagName(string name) => new NodeList(((XmlElement)node).GetElementsByTagName(name));
	}

	public class Document : Node
	{
		internal Document(XmlDocument document) : base(document) { }

		internal XmlDocument xml => (XmlDocument)node;

		public Element getDocumentElement() => (Element)of(xml.DocumentElement);
		public Element createElement(string name) => new Element(xml.CreateElement(name));
		public NodeList getElementsByTagName(string name) => new NodeList(xml.GetElementsByTagName(name));
	}

	public class NodeList : java.lang.Object
	{
		private readonly XmlNodeList list;

		internal NodeList(XmlNodeList list) { this.list = list; }

		public int getLength() => list.Count;
		public Node item(int index) => Node.of(list[index]);
	}

	public class NamedNodeMap : java.lang.Object
	{
		private readonly XmlAttributeCollection attributes;

		internal NamedNodeMap(XmlAttributeCollection attributes) { this.attributes = attributes; }

		public int getLength() => attributes.Count;
		public Node item(int index) => Node.of(attributes[index]);
		public Node getNamedItem(string name) => Node.of(attributes[name]);
	}
}

namespace org.xml.sax
{
	public class SAXException : java.lang.Exception
	{
		public SAXException(string message) : base(message) { }
	}

	/// Where a document is read from: a byte stream.
	public class InputSource : java.lang.Object
	{
		private readonly java.io.InputStream stream;

		public InputSource(java.io.InputStream byteStream) { stream = byteStream; }

		public java.io.InputStream getByteStream() => stream;
	}
}

namespace javax.xml.parsers
{
	public class ParserConfigurationException : java.lang.Exception
	{
		public ParserConfigurationException(string message) : base(message) { }
	}

	public class DocumentBuilderFactory : java.lang.Object
	{
		public static DocumentBuilderFactory newInstance() => new DocumentBuilderFactory();

		public DocumentBuilder newDocumentBuilder() => new DocumentBuilder();
	}

	/// Makes DOM documents: empty, or parsed from a file or an input source (malformed XML gives SAXException).
	public class DocumentBuilder : java.lang.Object
	{
		public org.w3c.dom.Document newDocument() => (org.w3c.dom.Document)org.w3c.dom.Node.of(new XmlDocument());

		public org.w3c.dom.Document parse(java.io.File file) => parse(new java.io.FileInputStream(file.getPath()));

		public org.w3c.dom.Document parse(org.xml.sax.InputSource source) => parse(source.getByteStream());

		private static org.w3c.dom.Document parse(java.io.InputStream stream)
		{
			// XmlDocument's PreserveWhitespace is false by default, so whitespace-only text
			// between elements is dropped while loading, unlike the JDK's default DocumentBuilder,
			// which keeps those text nodes in getChildNodes.
			var document = new XmlDocument();
			try
			{
				document.Load(new ikvm.io.InputStreamWrapper(stream));
			}
			catch (XmlException e)
			{
				throw new org.xml.sax.SAXException(e.Message);
			}
			finally
			{
				stream.close();
			}
			return (org.w3c.dom.Document)org.w3c.dom.Node.of(document);
		}
	}
}

namespace javax.xml.transform
{
	public interface Source { }

	public interface Result { }

	public class TransformerException : java.lang.Exception
	{
		public TransformerException(string message) : base(message) { }
	}

	public class TransformerConfigurationException : TransformerException
	{
		public TransformerConfigurationException(string message) : base(message) { }
	}

	public class TransformerFactory : java.lang.Object
	{
		public static TransformerFactory newInstance() => new TransformerFactory();

		public Transformer newTransformer() => new Transformer();
	}

	/// The identity transform: writes a DOM node to a file.
	public class Transformer : java.lang.Object
	{
		public void transform(Source source, Result result)
		{
			// Only a DOMSource and a StreamResult made from a file are handled, and any other
			// Source or Result fails the casts with InvalidCastException, where the JDK
			// transformer also accepts stream sources and results over streams or writers.
			XmlNode node = ((dom.DOMSource)source).getNode().node;
			try
			{
				using (var writer = XmlWriter.Create(((stream.StreamResult)result).getFile().getPath(), new XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false) }))
					node.WriteTo(writer);
			}
			catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException || e is XmlException)
			{
				throw new TransformerException(e.Message);
			}
		}
	}
}

namespace javax.xml.transform.dom
{
	public class DOMSource : java.lang.Object, Source
	{
		private readonly org.w3c.dom.Node node;

		public DOMSource(org.w3c.dom.Node n) { node = n; }

		public org.w3c.dom.Node getNode() => node;
	}
}

namespace javax.xml.transform.stream
{
	public class StreamResult : java.lang.Object, Result
	{
		private readonly java.io.File file;

		public StreamResult(java.io.File f) { file = f; }

		public java.io.File getFile() => file;
	}
}
