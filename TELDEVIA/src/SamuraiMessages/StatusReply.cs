/*
 * Deserialization target for a samtcp status reply, with the command, message id, start, trigger
 * and export fields kept as raw strings.
 */
namespace Applets.SamuraiMessages
{
    [System.Xml.Serialization.XmlRoot("samtcp", Namespace = "")]
    public class StatusReply
    {
        public string cmd { get; set; }
        public string messageid { get; set; }
        public string status { get; set; }
        public string starttime { get; set; }
        public string trigger { get; set; }
        public string automaticexport { get; set; }
    }
}
