namespace MfvMain
{
    public class MfvOptions
    {
        /// <summary>
        /// Defaults are English and the data folder mapped by Util.LocalPath.
        /// </summary>
        public string Language { get; set; } = "English";
        public bool PlaySound { get; set; }
        public bool DefaultFilenameIsData { get; set; }
        public string DefaultFilePath { get; set; } = SyvoVio.Util.LocalPath(@"C:\Evredor\Data");
        public string LastFilename { get; set; }
    }
}
