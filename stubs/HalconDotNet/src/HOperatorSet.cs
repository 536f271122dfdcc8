// Stand-in for HALCON's HalconDotNet.HOperatorSet: the operators HCamera calls, computed on the
// stand-in's regions and byte images; the acquisition operators go to the simulated cameras.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace HalconDotNet
{
    public class HOperatorSet
    {
        static readonly Dictionary<string, HTuple> system = new Dictionary<string, HTuple>
        {
            { "width", 128 }, { "height", 128 }, { "parallelize_operators", "true" }
        };

        /// <summary>
        /// Any name is stored and read back but changes nothing; HALCON rejects unknown names and
        /// acts on known ones such as parallelize_operators.
        /// </summary>
        public static void SetSystem(HTuple systemParameter, HTuple value)
        {
            lock (system)
                system[systemParameter.S] = value.Clone();
        }

        /// <summary>
        /// Only width, height, parallelize_operators and names set before are known here; HALCON
        /// answers many more queries.
        /// </summary>
        public static void GetSystem(HTuple query, out HTuple information)
        {
            lock (system)
                if (!system.TryGetValue(query.S, out information))
                    throw new HalconException(1201, "Wrong value of control parameter 1 (" + query.ToString() + ") in operator get_system");
            information = information.Clone();
        }

        public static void InfoFramegrabber(HTuple name, HTuple query, out HTuple information, out HTuple valueList)
        {
            valueList = HFramegrabber.Info(name.S, query.S, out information);
        }

        public static void GetFramegrabberParam(HTuple acqHandle, HTuple param, out HTuple value)
        {
            value = Grabber(acqHandle).GetFramegrabberParam(param);
        }

        public static void SetFramegrabberParam(HTuple acqHandle, HTuple param, HTuple value)
        {
            Grabber(acqHandle).SetFramegrabberParam(param, value);
        }

        static HFramegrabber Grabber(HTuple handle)
        {
            HFramegrabber grabber = handle.Length == 1 ? handle.items[0] as HFramegrabber : null;
            if (grabber == null)
                throw new HalconException(5310, "Image acquisition: invalid handle");
            return grabber;
        }

        public static void GenEmptyObj(out HObject emptyObject)
        {
            emptyObject = new HObject();
        }

        public static void GenRectangle1(out HObject rectangle, HTuple row1, HTuple column1, HTuple row2, HTuple column2)
        {
            int r1 = Round(row1), c1 = Round(column1), r2 = Round(row2), c2 = Round(column2);
            rectangle = new HObject { Runs = Enumerable.Range(r1, Math.Max(0, r2 - r1 + 1)).Select(r => new[] { r, c1, c2 }).ToList() };
        }

        static int Round(HTuple value)
        {
            return (int)Math.Round(value.D, MidpointRounding.AwayFromZero);
        }

        public static void Union2(HObject region1, HObject region2, out HObject regionUnion)
        {
            regionUnion = new HObject { Runs = HObject.Normalize(region1.Region.Concat(region2.Region)) };
        }

        public static void AreaCenter(HObject regions, out HTuple area, out HTuple row, out HTuple column)
        {
            long n = 0;
            double rows = 0, columns = 0;
            foreach (int[] r in regions.Region)
            {
                int length = r[2] - r[1] + 1;
                n += length;
                rows += (double)r[0] * length;
                columns += length * (r[1] + r[2]) / 2.0;
            }
            area = n;
            row = n > 0 ? rows / n : 0.0;
            column = n > 0 ? columns / n : 0.0;
        }

        public static void GetImageSize(HObject image, out HTuple width, out HTuple height)
        {
            width = image.Image.Width;
            height = image.Image.Height;
        }

        // The new domain is the region within the old domain.
        public static void ReduceDomain(HObject image, HObject region, out HObject imageReduced)
        {
            HObject i = image.Image;
            IEnumerable<int[]> runs = HObject.Clip(region.Region, i.Width, i.Height);
            if (i.Runs != null)
                runs = runs.SelectMany(r => i.Runs.Where(d => d[0] == r[0] && d[1] <= r[2] && d[2] >= r[1])
                    .Select(d => new[] { r[0], Math.Max(r[1], d[1]), Math.Min(r[2], d[2]) }));
            imageReduced = new HObject(i.Width, i.Height, i.Pixels, HObject.Normalize(runs));
        }

        public static void Intensity(HObject regions, HObject image, out HTuple mean, out HTuple deviation)
        {
            HObject i = image.Image;
            bool[] domain = i.DomainMask();
            long n = 0;
            double sum = 0, squares = 0;
            foreach (int[] r in HObject.Clip(regions.Region, i.Width, i.Height))
                for (int c = r[1]; c <= r[2]; c++)
                {
                    int k = r[0] * i.Width + c;
                    if (domain != null && !domain[k])
                        continue;
                    sum += i.Pixels[k];
                    squares += (double)i.Pixels[k] * i.Pixels[k];
                    n++;
                }
            mean = n > 0 ? sum / n : 0.0;
            deviation = n > 0 ? Math.Sqrt(Math.Max(0, squares / n - (sum / n) * (sum / n))) : 0.0;
        }

        public static void LutTrans(HObject image, out HObject imageResult, HTuple lut)
        {
            HObject i = image.Image;
            if (lut.Length != 256)
                throw new HalconException(1302, "Wrong number of values of control parameter 1 in operator lut_trans");
            byte[] table = Enumerable.Range(0, 256).Select(j => (byte)Math.Max(0, Math.Min(255, lut[j].I))).ToArray();
            imageResult = new HObject(i.Width, i.Height, i.Pixels.Select(p => table[p]).ToArray(), i.Runs);
        }

        // Writes "jpeg [quality]"; pixels outside the domain get fillColor. A file name without a
        // JPEG extension gets ".jpg".
        public static void WriteImage(HObject image, HTuple format, HTuple fillColor, HTuple fileName)
        {
            HObject i = image.Image;
            string[] f = format.S.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (f.Length == 0 || f[0] != "jpeg")
                throw new HalconException(5200, "Image format " + format.ToString() + " not supported in operator write_image");
            long quality = f.Length > 1 ? long.Parse(f[1]) : 75;
            string path = fileName.S;
            string extension = Path.GetExtension(path).ToLowerInvariant();
            if (extension != ".jpg" && extension != ".jpeg")
                path += ".jpg";
            bool[] domain = i.DomainMask();
            byte fill = (byte)Math.Max(0, Math.Min(255, fillColor.D));
            using (Bitmap bitmap = new Bitmap(i.Width, i.Height, PixelFormat.Format24bppRgb))
            {
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, i.Width, i.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                byte[] row = new byte[data.Stride];
                for (int y = 0; y < i.Height; y++)
                {
                    for (int x = 0; x < i.Width; x++)
                    {
                        int k = y * i.Width + x;
                        row[3 * x] = row[3 * x + 1] = row[3 * x + 2] = domain == null || domain[k] ? i.Pixels[k] : fill;
                    }
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, data.Stride);
                }
                bitmap.UnlockBits(data);
                ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                try
                {
                    bitmap.Save(path, jpeg, parameters);
                }
                catch (Exception e)
                {
                    throw new HalconException(5101, "Cannot write " + path + " in operator write_image: " + e.Message);
                }
            }
        }
    }
}
