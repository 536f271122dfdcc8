using System;
using System.IO;

namespace Applets
{
    /// <summary>Message with the filename parameters</summary>
    public class FileData
    {
        /// <summary>The fullname of the LCMS image file or the filename with error code for camera</summary>
        public string FullFileName { get { return Path + "\\" + Name + "." + Extension; } }
        /// <summary>Guid number when an OHMS file is opened</summary>
        public string Guid = "";
        /// <summary>Path of the data file, e.g. C:/Applets Data/SN_FPS600/TestFiles/09-Mar-2017</summary>
        public string Path = "";
        /// <summary>Backup Path of the data file, e.g. C:/Applets Data/SN_FPS600/Backups/TestFiles/09-Mar-2017</summary>
        public string BackupPath = "";
        /// <summary>Filename without path and extension of the data file, 1EV_2017-03-09_09-32-01_1 </summary>
        public string Name = "";
        /// <summary>Extension of data file without "." DTG</summary>
        public string Extension = "";
        /// <summary>Session number within the file, 1,2,3</summary>
        public int Session = 0;
        /// <summary>Station of the mark button hit that created the file</summary>
        public NumericStation OpenStation  = new NumericStation(0, double.MinValue, double.MaxValue, "");
        /// <summary>File is open for writing</summary>
        public bool IsOpen = false;
        /// <summary>RSP line of last OHMS event</summary>
        public string RspFileLine = "";
        /// <summary>RPT line of last report</summary>
        public string RptFileLine = "";
    }
}
