using System.Xml;

namespace Applets
{
	/// <summary>
	/// One samtcp message from the sound analyser: the command it answers, the parsed document,
	/// the raw XML and the analyser's error text (empty when it reports none).
	/// </summary>
	public class ObsiReply
	{
		public string Cmd = "";
		public XmlDocument XmlDocument = new XmlDocument();
		public string Message = "";
		public string Error = "";

		public ObsiReply(string message)
		{
			Message = message;
			XmlDocument.LoadXml(message);
			XmlNode cmd = XmlDocument.SelectSingleNode("/samtcp/cmd");
			if (cmd != null)
				Cmd = cmd.InnerText.Trim().ToUpperInvariant();
			XmlNode error = XmlDocument.SelectSingleNode("/samtcp/error");
			if (error != null)
				Error = error.InnerText;
		}
	}
}
