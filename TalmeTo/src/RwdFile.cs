/*
 * Derives every folder and file path for one recording from the .rwd file name. The data folder is
 * a sibling folder named after the file, and holds per-scanner subfolders named Gocator0,
 * Gocator0Images, Gocator0ImagesFlat, Gocator0Meta and so on. The scanner count is found once, in
 * the constructor, by probing for folders. The count bounds every later loop, including image
 * counting and folder creation. The class also supplies a throttled annotation predicate and
 * helpers to create, reset or clear these folders.
 */
using System;
using System.IO;
using System.Linq;

namespace TalmeTo
{
    public class RwdFile
    {
        public string RwdFilename { get; private set; }
        public string DataPath { get; private set; }
        public string Name { get; private set; }
        public string RwdPath { get; private set; }
        /// <summary>
        /// Fixed at construction; scanner folders created later are not counted unless a new
        /// instance is made.
        /// </summary>
        public int GocatorCount { get; private set; }
        /// <summary>
        /// Recomputed on every read by probing files on disk.
        /// </summary>
        public int ImageCount { get { return GetImageCount(); } }

        public Func<double,int,int,bool> AnnotateFunc { get; set; }
        public string PathTo(string filename)
        {
            return System.IO.Path.Combine(DataPath, filename);
        }

        public string PostProcessXmlFilename
        {
            get
            {
                return System.IO.Path.Combine(DataPath, "post_process.xml");
            }
        }

        public static string CommonPath { get { return "c:\\Evredor\\RWD"; } }

        public RwdFile(string filename)
        {
            RwdFilename = filename;
            Name = Path.GetFileNameWithoutExtension(filename);
            RwdPath = Path.GetDirectoryName(filename);
            // For "D:\runs\a.rwd" the data folder is "D:\runs\a".
            DataPath = Path.Combine(RwdPath, Name);

            // Starting at 499 means the first call only reaches 500, which is not above 500. The
            // second call with nccMax below 0.6 can return true. After that the counter resets to
            // 0 and counts every call, so true is returned at most once per 501 calls.
            int annotateCounter = 499;
            AnnotateFunc = (nccMax, imageIndex, row) =>
            {
                annotateCounter++;
                if (nccMax < .6 && annotateCounter > 500)
                {
                    annotateCounter = 0;
                    return true;
                }
                return false;
            };
            GocatorCount = 0;
            while (System.IO.Directory.Exists(Path.Combine(DataPath, string.Format("Gocator{0}", GocatorCount)))) GocatorCount++;
        }

        /// <summary>
        /// Takes the smallest flat-image count over all scanners, so only indices present for every
        /// scanner are covered. With no scanners this returns int.MaxValue.
        /// </summary>
        private int GetImageCount()
        {
            int lowest = int.MaxValue;
            for (int i = 0; i < GocatorCount; i++)
            {
                lowest = Math.Min(lowest, GetImageCount(i));
            }
            return lowest;
        }

        private int GetImageCount(int i)
        {
            int count = 0;
            while (File.Exists(GetFlatFilename(i, count))) count++;
            return count;
        }

        public string GetImagePathFlat(int gocatorid)
        {
            return Path.Combine(DataPath, string.Format("Gocator{0}ImagesFlat", gocatorid));
        }

        public string GetImagePath(int gocatorid)
        {
            return Path.Combine(DataPath, string.Format("Gocator{0}Images", gocatorid));
        }

        public string GetFlatFilename(int gocatorId, int imageIndex)
        {
            // Index 7 gives "a_Flat_0007.tif" for a recording named "a".
            return Path.Combine(GetImagePathFlat(gocatorId), string.Format("{0}_Flat_{1}.tif", Name, imageIndex.ToString("D4")));
        }

        public string GetFilename(int gocatorId, int imageIndex)
        {
            return Path.Combine(GetImagePath(gocatorId), string.Format("{0}_{1}.tif", Name, imageIndex.ToString("D4")));
        }

        public string GetBinFilename(int gocatorId, int imageIndex)
        {
            // Unlike GetBinaryFileName, this name uses the fixed prefix "TestData" and an unpadded
            // index, for example "TestData_1_12.bin".
            return Path.Combine(GetBinaryPath(gocatorId), string.Format("TestData_{0}_{1}.bin", gocatorId, imageIndex));
        }

        public bool DataPathExists { get { return Directory.Exists(DataPath); } }

        public bool AllBinaryPathExists { get { return AllPathsExist(GetBinaryPath); } }
        public bool AllImagePathExists { get { return AllPathsExist(GetImagePath); } }

        public bool AllImageFlatPathExists { get { return AllPathsExist(GetImagePathFlat); } }
        public bool AllImageMetaPathExists { get { return AllPathsExist(GetImagePathMeta); } }

        public string GetBinaryPath(int gocatorid)
        {
            return Path.Combine(DataPath, string.Format("Gocator{0}", gocatorid));
        }

        public string GetImagePathMeta(int gocatorid)
        {
            return Path.Combine(DataPath, string.Format("Gocator{0}Meta", gocatorid));
        }

        public string GetBinaryFileName(int gocatorid, int filenumber)
        {
            return Path.Combine(GetBinaryPath(gocatorid),
                string.Format("{0}_{1}_{2}.bin", Name, gocatorid, filenumber));
        }

        public void InitializeDataPath()
        {
            // The folder is removed together with everything it holds before it is created again.
            if (DataPathExists)
            {
                // GocatorCount keeps its constructor value after the folder is recreated empty.
                Directory.Delete(DataPath, true);
            }
            Directory.CreateDirectory(DataPath);
        }


        public void CreateImageFlatDirectories()
        {
            // Directory.CreateDirectory does nothing for folders that already exist, so a partial
            // set is simply completed.
            if (!AllImageFlatPathExists)
            {
                CreateAllPaths(GetImagePathFlat);
            }
        }

        public void CreateImageDirectories()
        {
            if (!AllImagePathExists)
            {
                CreateAllPaths(GetImagePath);
            }
        }

        public void CleanImageDirectories(int id)
        {
            {
                int ctr = 0;
                // Directory.GetFiles throws if the folder does not exist, so the image folders
                // must be created first.
                foreach (string s in Directory.GetFiles(GetImagePath(id), "*.tif"))
                {
                    File.Delete(s);
                    ctr++;
                }
                if (ctr > 0) Console.WriteLine("#{0}: Deleted {1} height files", id, ctr);
            }
            {
                int ctr = 0;
                foreach (string s in Directory.GetFiles(GetImagePathFlat(id), "*.tif"))
                {
                    File.Delete(s);
                    ctr++;
                }
                if (ctr > 0) Console.WriteLine("#{0}: Deleted {1} flat files", id, ctr);
            }
        }

        private void CreateAllPaths(Func<int, string> pathdelegate)
        {
            for (int i = 0; i < GocatorCount; i++)
            {
                Directory.CreateDirectory(pathdelegate(i));
            }
        }

        private bool AllPathsExist(Func<int, string> pathdelegate)
        {
            return Enumerable.Range(0, GocatorCount).All(p =>
            Directory.Exists(pathdelegate(p)));
        }

        public string GetDisplacementCsvFilename(int i, int j)
        {
            // Adjacent indices drop j from the name: (2,3) gives "displacements-2.csv" while (2,5)
            // gives "displacements-2_5.csv".
            if (i + 1 == j)
                return Path.Combine(DataPath, string.Format("displacements-{0}.csv", i, j));
            else
                return Path.Combine(DataPath, string.Format("displacements-{0}_{1}.csv", i, j));
        }

        public string GetBinningCsvFilename(int i)
        {
            return Path.Combine(DataPath, string.Format("binning-{0}.csv", i));
        }
    }
}
