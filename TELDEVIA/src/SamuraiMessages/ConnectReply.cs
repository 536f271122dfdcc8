/*
 * XmlSerializer maps a samtcp root element with no namespace onto this class, filling each string
 * property from the child element of the same name.
 */
using System.Xml.Serialization;

namespace Applets.SamuraiMessages
{
    [XmlRoot("samtcp",Namespace ="")]
    public class ConnectReply
    {
        public string cmd { get; set; }
        public string messageid { get; set; }
        public string copyright { get; set; }
        public string harmversion { get; set; }
        public string samversion { get; set; }
        public string status { get; set; }
        public string tcpautodisconnecttime { get; set; }
    }
}
