using System.Globalization;
using System.Net;
using System.Text;
using TalmeTo;

namespace RptMain
{
    /// <summary>
    /// The Euclid sensors' UDP packets, one text line each. "DISCOVER" to the sensors' network's
    /// broadcast address, DiscoverPort, is answered by every sensor with "DISCOVERED serial id
    /// address networktype" (1 static, else DHCP); "SETIP serial address mask" there gives that
    /// sensor a static address. At a sensor's address, CommandPort: "GETSETUP" is answered with
    /// "SETUP serial mode master laser", "GETMONITOR" with "MONITOR serial row", row a line of
    /// EuclidCsvData; "LASER 1|0" switches the master's laser. A streaming sensor sends "STREAM
    /// serial row".
    /// </summary>
    public static class EuclidUdp
    {
        public const int DiscoverPort = 15850;
        public const int CommandPort = 15851;

        public class DiscoverResponse
        {
            public string Serial { get; set; }
            public int SensorId { get; set; }
            public IPAddress IpAddr { get; set; }
            public int NetworkType { get; set; }

            public override string ToString()
            {
                return Serial + " (" + IpAddr + ")";
            }
        }

        public class GetSetupResponse
        {
            public string Serial { get; set; }
            public EuclidSystemMode SystemMode { get; set; }
            public int Master { get; set; }
            public int LaserEnable { get; set; }
        }

        public class MonitorDataResponse
        {
            public string Serial { get; set; }
            public EuclidCsvData Data { get; set; }
        }

        public class StreamDataResponse : MonitorDataResponse
        {
        }

        /// <summary> The response in buffer, or null where it holds none </summary>
        public static object ParseResponse(byte[] buffer)
        {
            string[] words = Encoding.ASCII.GetString(buffer).Trim().Split(' ');
            IPAddress address;
            int id, type, mode, master, laser;
            if (words.Length == 5 && words[0] == "DISCOVERED" && int.TryParse(words[2], out id)
                && IPAddress.TryParse(words[3], out address) && int.TryParse(words[4], out type))
                return new DiscoverResponse { Serial = words[1], SensorId = id, IpAddr = address, NetworkType = type };
            if (words.Length == 5 && words[0] == "SETUP" && int.TryParse(words[2], out mode)
                && int.TryParse(words[3], out master) && int.TryParse(words[4], out laser))
                return new GetSetupResponse { Serial = words[1], SystemMode = (EuclidSystemMode)mode, Master = master, LaserEnable = laser };
            if (words.Length == 3 && (words[0] == "MONITOR" || words[0] == "STREAM"))
            {
                var data = words[0] == "MONITOR" ? new MonitorDataResponse() : new StreamDataResponse();
                data.Serial = words[1];
                data.Data = new EuclidCsvData().FromCsvLine(words[2]);
                return data;
            }
            return null;
        }

        public static byte[] Packet(string format, params object[] args)
        {
            return Encoding.ASCII.GetBytes(string.Format(CultureInfo.InvariantCulture, format, args));
        }
    }
}
