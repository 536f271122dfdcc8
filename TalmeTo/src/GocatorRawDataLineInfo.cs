using System;

namespace TalmeTo
{
    /// <summary>
    /// Stamp and scaling of one profile row, kept beside the raw X and Z values.
    /// </summary>
    [Serializable]
    public class GocatorRawDataLineInfo
    {
        public ulong DigialInputs { get; set; }
        public ulong Encoder { get; set; }
        public ulong FrameIndex { get; set; }
        public ulong TimeStamp { get; set; }
        public double XOffset { get; set; }
        public double ZOffset { get; set; }
        public double XResolution { get; set; }
        public double ZResolution { get; set; }
        public uint Exposure { get; set; }
        public uint SyncValue { get; set; }
        public string SyncValueString { get; set; }
    }
}
