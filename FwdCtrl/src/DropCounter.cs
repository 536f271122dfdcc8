/*
 * Keeps a drop count that survives restarts in a text file. The constructor loads the count, and
 * Increment adds one and rewrites both a running-total file and a per-day file in the dropcount
 * folder. In simulation mode the file names get a "sim-" prefix, so simulated drops never touch
 * the real counts.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SyvoVio;

namespace Applets
{
    class DropCounter
    {
        static readonly String Dir = SyvoVio.Util.LocalPath(@"c:\Temp\dropcount"); // cannot change, used by cshap and fwdjavaapp
        static readonly String DirTemp= SyvoVio.Util.LocalPath(@"c:\Temp"); // cannot change, used by cshap and fwdjavaapp
        private ulong dropCount;

        String filename;
        String basename = "count.txt";
        public DropCounter() 
        {
            if (Command.SimulationMode)
                basename = "sim-" + basename;

            filename = Path.Combine(Dir, basename);
            if (File.Exists(filename))
            {
                // If the file text does not parse as a ulong, TryParse leaves dropCount at 0 and
                // only a message is shown, so counting restarts from zero.
                if (ulong.TryParse(File.ReadAllText(filename), out dropCount) == false)
                {
                    MessageBox.Show("Cannot parse " + filename);
                }
            }
            else
                dropCount = 0;
        }
        public ulong GetCount()
        {
            return dropCount;
        }
        public void Increment()
        {
            dropCount++;
            Write();
        }
        public void Write()
        {
            try
            {
                String day = DateTime.Now.ToString("yyyy-MM-dd");
                if (!Directory.Exists(Dir))
                {
                    // CreateDirectory does nothing on a folder that already exists, so creating
                    // the parent here is harmless when c:\Temp is present.
                    Directory.CreateDirectory(DirTemp); // required on fresh install dot net app only
                    Directory.CreateDirectory(Dir);
                }
                // Directory to create is c:/temp/dropcount, not c:/dropcount
                WriteFile(filename);
                // The per-day file is named like yyyy-MM-dd-count.txt and holds the running total
                // as of that day's last write, not a tally for that day alone.
                WriteFile(Path.Combine(Dir,day +"-"+ basename));
            }
            catch (Exception e)
            {
                // Write errors are logged and then dropped, so the in-memory count still advances
                // when the disk cannot be written.
                Logger.I.WriteException(1, e, "Increment drop counter");
            }
        }

        private void WriteFile(String filename) 
        {
            File.WriteAllText(filename, dropCount.ToString());
        }

    } // DropCounter
}
