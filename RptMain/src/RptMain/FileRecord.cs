using System.IO;
using DrsClientLib;

namespace RptMain
{
    /// <summary>
    /// A text file of a recording: named when prepared, open from start to stop. Lines written
    /// while it is not open are dropped.
    /// </summary>
    public class FileRecord
    {
        string filename;
        StreamWriter stream;

        public void PrepareRecording(PrepareInfo prepareInfo)
        {
            filename = prepareInfo.MainFilename;
        }

        public void StartRecording(StartInfo startInfo)
        {
            if (filename == null || stream != null)
                return;
            stream = new StreamWriter(filename, true);
        }

        public void StopRecording(StopInfo stopInfo)
        {
            stream?.Close();
            stream = null;
        }

        public void WriteLine(string line)
        {
            stream?.WriteLine(line);
        }
    }
}
