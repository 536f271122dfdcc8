using Applets;

namespace MfvMain
{
    /// <summary>
    /// Localized UI strings, each loaded by a key prefixed with "MfvMain_" and falling back to the
    /// English text given.
    /// </summary>
    class Texts
    {
        public static Texts I;

        public string FileSize;
        public string Load;
        public string DirectoryNotFound;

        public Texts(string language)
        {
            System.Func<string, string, string> LOAD = (key, english) =>
            {
                return App.DataBaseText.LoadText("MfvMain_" + key, english);
            };
            FileSize = LOAD("FileSize", "File size");
            Load = LOAD("Load", "Load");
            DirectoryNotFound = LOAD("DirectoryNotFound", "Directory not found");
        }
    }
}
