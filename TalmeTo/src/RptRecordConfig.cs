using DraleTra;
using DrsMainLib;
using System.Collections.Generic;
using System.Linq;
using WeldaRel;

namespace TalmeTo
{
    /// <summary>
    /// Record.xml of the RPT recorder. Velocities are in m/s; values left at 0 or null are filled
    /// in when the file is loaded.
    /// </summary>
    public class RptRecordConfig
    {
        public string SerialNumber { get; set; }
        public bool SimulationMode { get; set; }
        public List<AppletConfig> Applets { get; set; }
        public UnitConverter DisplayUnitConverter { get; set; }
        public UnitConverter FileUnitConverter { get; set; }
        public FacilityInfo FacilityInfo { get; set; }
        public RptOptions RptOptions { get; set; }
        public RptDaqConfig RptDaqConfig { get; set; }
        public Tc08Config Tc08Config { get; set; }
        public List<GocatorConfig> Gocators { get; set; }
        public double MeterPerEncoderTicks { get; set; }
        public double MeterPerEncoderTicksRight { get; set; }
        public double MeterPerEncoderTicksLeft { get; set; }
        public double MeterPerEncoderTicksCal { get; set; }
        public double RecordVelocityThreshold { get; set; }
        public int RowsPerGocatorFile { get; set; }
        public bool Binning { get; set; }
        public int BinningWidth { get; set; }
        public int GocatorSkipEvery { get; set; }
        public bool RetrieveGocatorLog { get; set; }
        public string SignComPort { get; set; }
        public int SelectedTabIndex { get; set; }
        public string EuclidSerialNumbers { get; set; }
        public int EuclidFrequencyFactor { get; set; }
        public List<Load> Loads { get; set; }

        /// <summary>
        /// In the order of Gocators, which is the order in Record.xml.
        /// </summary>
        public IEnumerable<string> GetGocatorIpAddresses()
        {
            return Gocators.Select(p => p.IpAddress);
        }
    }
}
