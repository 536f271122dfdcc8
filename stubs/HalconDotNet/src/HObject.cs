// Stand-in for HALCON's HalconDotNet.HObject, an iconic object: here a region (a list of row runs)
// or a one-channel byte image with its domain (null: the whole image).
using System;
using System.Collections.Generic;
using System.Linq;

namespace HalconDotNet
{
    public class HObject : IDisposable
    {
        // A run covers the columns [1]..[2] of row [0].
        internal List<int[]> Runs = new List<int[]>();
        internal int Width, Height;
        internal byte[] Pixels;
        bool disposed;

        internal HObject() { }

        internal HObject(int width, int height, byte[] pixels, List<int[]> domain)
        {
            Width = width;
            Height = height;
            Pixels = pixels;
            Runs = domain;
        }

        internal HObject Image
        {
            get
            {
                if (disposed) throw new HalconException(4056, "Iconic object has been disposed");
                if (Pixels == null) throw new HalconException(4050, "Object is not an image");
                return this;
            }
        }

        internal List<int[]> Region
        {
            get
            {
                if (disposed) throw new HalconException(4056, "Iconic object has been disposed");
                if (Runs != null) return Runs;
                return Enumerable.Range(0, Height).Select(r => new[] { r, 0, Width - 1 }).ToList();
            }
        }

        // Marks the pixels of the domain; null for a full domain.
        internal bool[] DomainMask()
        {
            if (Image.Runs == null) return null;
            bool[] mask = new bool[Width * Height];
            foreach (int[] run in Clip(Runs, Width, Height))
                for (int c = run[1]; c <= run[2]; c++)
                    mask[run[0] * Width + c] = true;
            return mask;
        }

        internal static IEnumerable<int[]> Clip(IEnumerable<int[]> runs, int width, int height)
        {
            return runs.Where(r => r[0] >= 0 && r[0] < height && r[2] >= 0 && r[1] < width)
                .Select(r => new[] { r[0], Math.Max(r[1], 0), Math.Min(r[2], width - 1) });
        }

        // Sorts the runs and merges those that touch or overlap in a row.
        internal static List<int[]> Normalize(IEnumerable<int[]> runs)
        {
            List<int[]> result = new List<int[]>();
            foreach (int[] r in runs.OrderBy(r => r[0]).ThenBy(r => r[1]))
            {
                int[] last = result.Count > 0 ? result[result.Count - 1] : null;
                if (last != null && last[0] == r[0] && r[1] <= last[2] + 1)
                    last[2] = Math.Max(last[2], r[2]);
                else
                    result.Add(new[] { r[0], r[1], r[2] });
            }
            return result;
        }

        public void Dispose()
        {
            disposed = true;
            Pixels = null;
            Runs = null;
        }
    }
}
