using System.Xml;

namespace Valdera.Kernel.Xml
{
	/// <summary>
	/// XML helpers: parsing text to a document, finding a child element by name.
	/// </summary>
	public static class UbiXml
	{
		/// <summary>
		/// The document of the text; null text gives null.
		/// </summary>
		public static XmlDocument ParseXml(string s)
		{
			if (s == null)
				return null;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(s);
			return doc;
		}

		/// <summary>
		/// The first child element of that name, or null.
		/// </summary>
		public static XmlElement SelectChildElement(XmlElement elt, string name)
		{
			foreach (XmlNode node in elt.ChildNodes)
			{
				if (node is XmlElement child && child.Name == name)
					return child;
			}
			return null;
		}
	}
}
