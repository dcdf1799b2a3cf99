using System.Xml;
using System.Windows.Forms;

namespace CalneRia
{
	/// <summary>
	/// Helpers for creating XML settings files and for reading or writing element text by path.
	/// </summary>
	public class SkXml
	{
		public bool CreateXml(string savePath, string rootElementName)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
			doc.AppendChild(doc.CreateElement(rootElementName));
			try
			{
				doc.Save(savePath);
				return true;
			}
			catch (System.IO.IOException)
			{
				return false;
			}
			catch (System.UnauthorizedAccessException)
			{
				return false;
			}
		}
		
		public void SetElementText(string xmlPath, string elementPath, string elementText)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(xmlPath);
			XmlToString(doc, doc.DocumentElement, doc.DocumentElement, elementPath.Split('/'));
			doc.DocumentElement.SelectSingleNode(elementPath).InnerText = elementText;
			doc.Save(xmlPath);
		}
		
		public string GetElementText(string xmlPath, string elementPath)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(xmlPath);
			return XmlToString(null, doc.DocumentElement, doc.DocumentElement, elementPath.Split('/'));
		}
		
		/// <summary>
		/// Walks from parentElement down the element names and returns the text of the last one.
		/// With a document, missing elements on the path are created; without one, a missing
		/// element gives null.
		/// </summary>
		private string XmlToString(XmlDocument doc, XmlElement root, XmlElement parentElement, string[] elementName)
		{
			XmlElement element = parentElement;
			foreach (string name in elementName)
			{
				XmlElement child = element[name];
				if (child == null)
				{
					if (doc == null)
					{
						return null;
					}
					child = (XmlElement)element.AppendChild(doc.CreateElement(name));
				}
				element = child;
			}
			return element.InnerText;
		}
    }
}
