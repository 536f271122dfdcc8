using System.Collections.Generic;
using System.Linq;
using DraleTra;
using DrsMainLib;
using SyvoVio;
using WeldaRel;

namespace MfvMain
{
    /// <summary>
    /// mfv_record.xml of the MFV recorder: the applets it starts, its units, the facility of the
    /// next file and its options. Values left null are filled in when the file is loaded.
    /// </summary>
    public class MfvRecordConfig
    {
        public string SerialNumber { get; set; }
        public bool SimulationMode { get; set; }
        public List<AppletConfig> Applets { get; set; }
        public UnitConverter UnitConverter { get; set; }
        public UnitConverter FileUnitConverter { get; set; }
        public FacilityInfo FacilityInfo { get; set; }
        public MfvOptions MfvOptions { get; set; }

        public string ToXml()
        {
            return Util.ToXml(this);
        }

        public AppletConfig FindAppletConfig(string name)
        {
            return Applets.FirstOrDefault(p => p.Name == name);
        }
    }
}
