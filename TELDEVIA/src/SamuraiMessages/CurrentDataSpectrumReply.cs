/*
 * Deserialization target for a samtcp reply that carries command, status and timing strings plus
 * one nested Livedata element.
 */
using System.Xml.Serialization;

namespace Applets.SamuraiMessages
{
    [XmlRoot("samtcp", Namespace = "")]
    public class CurrentDataSpectrumReply
    {
        [XmlElement(ElementName = "cmd")]
        public string cmd { get; set; }
        public string status { get; set; }
        public string time { get; set; }
        public string starttime { get; set; }
        public Livedata data { get; set; }
    }
}
