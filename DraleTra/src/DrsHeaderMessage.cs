/*
 * Builds a protobuf header describing a facility and the local machine, tagged with a fresh GUID
 * string. EnvironmentInfo.Create samples machine name, user, OS details and the current region at
 * the moment it is called. The facility constructor calls it, whereas the parameterless
 * constructor leaves every property null.
 */
using System;
using System.Globalization;
using ProtoBuf;
using SyvoVio;

namespace DraleTra
{
    [ProtoContract]
    public class EnvironmentInfo
    {
        [ProtoMember(1)]
        public string MachineName { get; set; }

        [ProtoMember(2)]
        public string UserName { get; set; }

        [ProtoMember(3)]
        public string OS { get; set; }

        [ProtoMember(4)]
        public string Country { get; set; }

        public static EnvironmentInfo Create()
        {
            var r = RegionInfo.CurrentRegion;
            var item = new EnvironmentInfo();
            item.MachineName = Environment.MachineName;
            item.UserName = Environment.UserName;
            // Yields text such as "<OS version> / 64 bit / 8 cores / CLR <runtime version>", with
            // 32 on a 32-bit OS.
            item.OS = string.Format("{0} / {1} bit / {2} cores / CLR {3}",
                Environment.OSVersion,
                Environment.Is64BitOperatingSystem ? 64 : 32,
                Environment.ProcessorCount,
                Environment.Version);
            // Country is the English name of the region setting, not a located position.
            item.Country = r.EnglishName;
            return item;
        }

        public override string ToString()
        {
            return Util.ObjectToString(this);
        }
    }

    [ProtoContract]
    public class DrsHeaderMessage : IMessage
    {
        [ProtoMember(1)]
        public string Guid { get; set; }
        [ProtoMember(2)]
        public FacilityInfo Facility { get; set; }
        [ProtoMember(3)]
        public EnvironmentInfo Environment { get; set; }

        public override string ToString()
        {
            return SerializeUtil.MessageToDebugString(this);
        }

        public UInt32 GetTypeCode()
        {
            return (UInt32)MessageCode.DrsHeader;
        }

        public DrsHeaderMessage()
        {
        }

        public DrsHeaderMessage(FacilityInfo facilityInfo)
        {
            Facility = facilityInfo;
            Environment = EnvironmentInfo.Create();
            // A new GUID per header, stored as its default string form.
            Guid = System.Guid.NewGuid().ToString();
        }
    }
}
