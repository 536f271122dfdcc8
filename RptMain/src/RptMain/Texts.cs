/*
 * Holds user-visible strings, each loaded from App.DataBaseText under a key prefixed with
 * "RptMain_", with the English wording passed as the second argument.
 */
using Applets;

namespace RptMain
{
    class Texts
    {
        public static Texts I;

        public string FileSize;
        public string Load;
        public string FileNotFound;
        public string DirectoryNotFound;
        public string DiskFree;

        public Texts(string language)
        {
            // For example, key FileSize is looked up as RptMain_FileSize.
            System.Func<string, string, string> LOAD = (key, english) =>
            {
                return App.DataBaseText.LoadText("RptMain_" + key, english);
            };
            FileNotFound = LOAD("FileNotFound", "File not found");
            FileSize = LOAD("FileSize", "File size");
            Load = LOAD("Load", "Load");
            DirectoryNotFound = LOAD("DirectoryNotFound", "Directory not found");
            DiskFree = LOAD("DiskFree", "Disk Free");
        }
    }
}
