using System;
using System.Linq;

namespace Applets
{
    /// <summary>Data from MT_SECTION_MODE</summary>
    public class SectionData
    {
        /// <summary>Data file name</summary>
        public string Name = "";     // My test section
        /// <summary>Name of section</summary>
        public string Code = "";     // LAD-11
        /// <summary>Heading, text field mixed upper lower</summary>
        public string Heading = "";
        /// <summary>Name of start place, text, mixed</summary>
        public string Start = "";
        /// <summary>Name of start point, text, mixed</summary>
        public string StartPoint = "";
        /// <summary>Name of start station of the section</summary>
        public NumericStation StartStation = new NumericStation();
        /// <summary>Latitude GPS position of the start of the section</summary>
        public double StartLatitude = 0;
        /// <summary>Longitude GPS position of the start of the section</summary>
        public double StartLongitude = 0;
        /// <summary>Altitude GPS position of the start of the section</summary>
        public double StartAltitude = 0;
        // version V3
        /// <summary>Name of the end place, text, mixed</summary>
        public string End = "";       // End Short
        /// <summary>Name of the end point, text, mixed</summary>
        public string EndPoint = "";
        /// <summary>Name of the end station of the section</summary>
        public NumericStation EndStation = new NumericStation();
        /// <summary>Latitude GPS position of the end of the section</summary>
        public double EndLatitude = 0;
        /// <summary>Longitude GPS position of the end of the section</summary>
        public double EndLongitude = 0;
        /// <summary>Altitude GPS position of the end of the section</summary>
        public double EndAltitude = 0;
        /// <summary>Lane</summary>
        public string Lane = ""; // 7 LANE Listing (non-uniform type length ST:EN/pipe) 
        /// <summary>Number of lane</summary>
        public string LaneNumber = ""; // 7 Lane Number 1=Europe, 1,2,3=USA
        /// <summary>Comment</summary>
        public string Comment = ""; 
        /// <summary>Type of section</summary>
        public string Type = ""; // Flexible 
        /// <summary>Surface type</summary>
        public string Surface = "";  // AC upper latin1, Grooved Portland Cement Concrete with Positive Texture Treatment
        /// <summary>Speed limit</summary>
        public NumericVelocity Speed = new NumericVelocity(0, double.MinValue, double.MaxValue, "");
        /// <summary>Traffic</summary>
        public string Traffic = ""; // lower ascii
        /// <summary>Length of section</summary>
        public NumericStation Length = new NumericStation();
        /// <summary>Width of section</summary>
        public NumericMeter Width = new NumericMeter();
        /// <summary>Area of section</summary>
        public NumericArea Area = new NumericArea();
        /// <summary>Width of edge</summary>
        public NumericMeter EdgeWidth = new NumericMeter();

        // V4
        /// <summary>TestSetup name</summary>
        public string TestSetup = ""; // TestSetup name
        /// <summary>New information flag</summary>
        public bool News = false;
     }
}
