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
			return true;
		}
		
		public void SetElementText(string xmlPath, string elementPath, string elementText)
		{
		}
		
		public void GetElementText(string xmlPath, string elementPath)
		{
		}
		
		private string XmlToString(XmlDocument doc, XmlElement root, XmlElement parentElement, string[] elementName)
		{
			return null;
		}
    }
}
