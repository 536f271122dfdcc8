using System.IO;
using SyvoVio;
using TalmeTo;

namespace RptMain
{
    /// <summary>
    /// A named test setup: the sensor setup applied to the systems when RptMain connects or the
    /// setup is chosen. Kept as c:\Evredor\RWD\TestSetup\name.xml.
    /// </summary>
    public class RptTestSetup
    {
        public const string Folder = @"c:\Evredor\RWD\TestSetup";

        public GocatorSetupInfo GocatorSetupInfo { get; set; } = new GocatorSetupInfo();

        static string PathTo(string name)
        {
            return Path.Combine(Util.LocalPath(Folder), name + ".xml");
        }

        /// <summary> null when there is no such setup </summary>
        public static RptTestSetup ReadTestSetupFile(string name)
        {
            string path = PathTo(name);
            if (!File.Exists(path))
            {
                Logger.I.Write("Test setup \"{0}\" not found", path);
                return null;
            }
            return Util.FromXmlFile<RptTestSetup>(path);
        }

        public void WriteSetup(string name)
        {
            Directory.CreateDirectory(Util.LocalPath(Folder));
            File.WriteAllText(PathTo(name), Util.ToXml(this));
        }
    }
}
