namespace TalmeTo
{
    /// <summary>
    /// Only Language, DefaultFilePath and TestSetup have defaults; the other strings start as null.
    /// </summary>
    public class RptOptions
    {
        public string Language { get; set; } = "English";
        public bool PlaySound { get; set; }
        public bool DefaultFilenameIsData { get; set; }
        /// <summary>
        /// LocalPath runs each time an instance is created, so the default is not fixed text.
        /// </summary>
        public string DefaultFilePath { get; set; } = SyvoVio.Util.LocalPath(@"C:\Evredor\Data");
        public string LastFilename { get; set; }
        public string StartupDocument { get; set; }
        public string TestSetup { get; set; } = "Default";
        public string Operator { get; set; }
        public string Driver { get; set; }
    }
}
