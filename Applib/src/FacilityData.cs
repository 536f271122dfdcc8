using System;
using System.Linq;

namespace Applets
{
    /// <summary>Facility data from the MT_FACILITY_MODE</summary>
    public class FacilityData
    {
        /// <summary>State or province</summary>
        public string State = "";
        /// <summary>District within state</summary>
        public string District = "";
        /// <summary>Name of city</summary>
        public string City = "";
        /// <summary>Name of facility</summary>
        public Streng FacilityName = new Streng("", 80, "FACILITY NAME"); // mixed case description
        /// <summary>Name of facility</summary>
        public string Name = "";
        /// <summary>Code of facility, 5 chars</summary>
        public string Code = ""; // 5 FacilityCode
        /// <summary>Class of facilities, 3 chars select from 32 class codes</summary>
        public string Class = ""; // 3 FacilityClass
        /// <summary>Type of median, 2 chars select from 11 codes</summary>
        public string Median = "";
        /// <summary>Type of edge, 2 chars select from 8 codes</summary>
        public string Edge = "";
        /// <summary>Number lanes, 1 char</summary>
        public int Lanes = 1; // 1 inumber

        /// <summary>New data like distress flag</summary>
        public bool News = false;
    }
}
