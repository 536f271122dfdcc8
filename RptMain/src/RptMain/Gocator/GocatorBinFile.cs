/*
 * Buffers profile rows from one sensor into fixed-size chunks and hands each full chunk to a
 * background writer, which saves it as TIFF plus CSV or as a binary file. For each row the caller
 * gets a scratch buffer from GetTempBuffer, fills it with 4-byte x/z records, stores the line's
 * metadata with UpdateLineInfo and then commits the row with AddRow or AddRowZ. When RowsPerFile
 * rows are held, FlushDataToDisk swaps in a fresh pool object and queues the full one. The static
 * helpers do the writing on the writer thread, optionally resampling rows onto a fixed-width grid
 * first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using TalmeTo;
using DraleTra;
using BitMiracle.LibTiff.Classic;
using SyvoVio;
using System.Globalization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Concurrent;
using System.Runtime;
namespace RptMain.Gocator
{
    public class GocatorBinFile
    {
        public string DataFolder { get; private set; }
        public double Frequency { get; private set; }
        /// <summary>
        /// Counts the chunks flushed so far and also numbers the next chunk's file.
        /// </summary>
        public int FileCount => chunkCounts;
        public int RowsPerFile { get; private set; }
        public int? BinningWidth { get; set; }

        /// <summary>
        /// The chunk being filled; once FlushDataToDisk queues it, the object belongs to the writer
        /// thread and a new one takes its place here.
        /// </summary>
        PoolObject poolObject;
        int chunkCounts;
        string pathPrefix;
        int index;
        /// <summary>
        /// Scratch buffer for one raw row (width × structSize bytes), reused between rows while
        /// that size stays the same.
        /// </summary>
        byte[] tempBuffer;
        GocatorBinFileWriterThread writer;
        /// <summary>
        /// Width and record size from the last GetTempBuffer call; GetPointsFromTempBuffer decodes
        /// with them.
        /// </summary>
        int lastWidth;
        int lastStructSize;

        public GocatorBinFile(int index, int rowsPerFile, int? binningWidth, string pathPrefix, GocatorBinFileWriterThread writer)
        {
            this.index = index;
            this.pathPrefix = pathPrefix;
            RowsPerFile = rowsPerFile;
            BinningWidth = binningWidth;
            this.writer = writer;
            // With no prefix DataFolder stays null and chunk files later get bare file names,
            // relative to the working directory.
            if (!string.IsNullOrEmpty(pathPrefix))
            {
                DataFolder = Path.Combine(pathPrefix, "Gocator" + index);
                Directory.CreateDirectory(DataFolder);
            }
            // The X/Z arrays of this first chunk are sized later by GetTempBuffer, once the row
            // width is known.
            poolObject = writer.GetPoolObject(rowsPerFile);
        }
        /// <summary>
        /// Called before each row: records width and record size, e.g. width 1280 with 4-byte
        /// records gives a 5120-byte buffer, and makes sure the current chunk holds width ×
        /// RowsPerFile samples. The X/Z arrays are replaced without copying, so rows already in the
        /// chunk are lost if the width changes mid-chunk.
        /// </summary>
        public byte[] GetTempBuffer(int width, int structSize)
        {
            lastWidth = width;
            lastStructSize = structSize;
            var size = width * structSize;
            if (tempBuffer == null || tempBuffer.Length != size)
            {
                tempBuffer = new byte[size];
            }
            GocatorRawData data = poolObject.Data;
            // A pooled object may have been sized for another RowsPerFile, so a change there also
            // rebuilds the arrays.
            var heightChanged = this.RowsPerFile != this.poolObject.RowsPerFile;
            if (data.Width == 0 || data.Width != width || heightChanged)
            {
                data.X = new short[width * RowsPerFile];
                data.Z = new short[width * RowsPerFile];
                data.Width = width;
                this.poolObject.RowsPerFile = this.RowsPerFile;
            }
            return tempBuffer;
        }
        /// <summary>
        /// Decodes the scratch buffer into caller arrays without touching the chunk. It returns 0
        /// when no buffer was set up, an array is null or records are not 4 bytes; otherwise it
        /// fills min(lastWidth, x.Length) points but still returns lastWidth.
        /// </summary>
        public int GetPointsFromTempBuffer(short[] x, short[] z)
        {
            if(lastWidth == 0 || x == null || z == null)
            {
                return 0;
            }
            if(lastStructSize != 4)
            {
                return 0;
            }
            var src = tempBuffer;
            int index = 0;
            for (int i = 0; i < Math.Min(lastWidth, x.Length); i++)
            {
                ushort high;
                high = src[index + 1];
                // Each record is x then z, each a little-endian 16-bit value: bytes 0x34 0x12 give
                // 0x1234 = 4660, and 0xFF 0xFF gives -1 after the cast to short.
                x[i] = (short)(src[index] | (high << 8));
                high = src[index + 3];
                z[i] = (short)(src[index + 2] | (high << 8));
                index += 4;
            }
            return lastWidth;
        }


        /// <summary>
        /// Writes the metadata slot at index Height, the row that the next AddRow or AddRowZ
        /// commits, so it must come before that call. A missing sync value is stored as 0 with an
        /// empty string, which the CSV shows as an empty column.
        /// </summary>
        internal void UpdateLineInfo(ulong inputs, ulong encoder, ulong frameIndex, ulong timestamp, double xoffset, double zoffset, double xres, double zres, uint exposure, uint? syncValue)
        {
            GocatorRawDataLineInfo info = this.poolObject.Data.LineInfo[poolObject.Data.Height];
            info.DigialInputs = inputs;
            info.Encoder = encoder;
            info.FrameIndex = frameIndex;
            info.TimeStamp = timestamp;
            info.XOffset = xoffset;
            info.ZOffset = zoffset;
            info.XResolution = xres;
            info.ZResolution = zres;
            info.Exposure = exposure;
            info.SyncValue = syncValue ?? 0;
            info.SyncValueString = syncValue == null ? "" : syncValue.Value.ToString();
        }
        /// <summary>
        /// Copies data.Width 4-byte x/z records from the scratch buffer into the chunk at offset
        /// Width × Height; with width 1000, row 3 fills samples 3000–3999. The row that brings
        /// Height to RowsPerFile triggers the flush.
        /// </summary>
        public void AddRow(UInt32 id)
        {
            GocatorRawData data = this.poolObject.Data;
            var adder = data.Width * data.Height;
            int index = 0;
            for (int x = 0; x < data.Width; x++)
            {
                ushort high;
                byte[] t = this.tempBuffer;
                high = t[index + 1];
                data.X[adder + x] = (short)(t[index] | (high << 8));
                high = t[index + 3];
                data.Z[adder + x] = (short)(t[index + 2] | (high << 8));
                index += 4;
            }
            data.Height++;
            if (data.Height == RowsPerFile)
            {
                FlushDataToDisk();
            }
        }

        /// <summary>
        /// Stores only Z, copying data.Width items, so zArray must hold at least that many; the
        /// row's X entries keep whatever the pooled array held before.
        /// </summary>
        public void AddRowZ(UInt32 id, short[] zArray)
        {
            GocatorRawData data = this.poolObject.Data;
            var n = zArray.Length;
            var adder = data.Width * data.Height;
            Array.Copy(zArray, 0, data.Z, adder, data.Width);
            if (++data.Height == RowsPerFile)
            {
                FlushDataToDisk();
            }
        }

        /// <summary>
        /// Queues the current chunk, full or partial, and continues with a fresh pool object.
        /// </summary>
        public void FlushDataToDisk()
        {
            GocatorRawData data = this.poolObject.Data;
            if (data.Height > 100)  // compute Frequency only when we have enough data
            {
                // Rows divided by the timestamp span scaled by 1024 × 1000: 200 rows over a span
                // of 2,048,000 give 200 / 2 = 100. Chunks of 100 rows or fewer leave the previous
                // value in place.
                var time = data.LineInfo[data.Height - 1].TimeStamp - data.LineInfo[0].TimeStamp;
                Frequency = 1.0 * data.Height / (((double)time) / (1024.0 * 1000.0));
            }
            // Zero-padded sensor index and chunk number, e.g. index 3, chunk 12 gives
            // go_03_000012.tiff; the .tiff extension makes the writer produce TIFF plus CSV.
            string filename = $"go_{index:D2}_{chunkCounts:D6}.tiff";
            ++chunkCounts;
            PoolObject oldPoolObject = poolObject;
            // GetPoolObject never blocks, since it creates an object when the pool is empty, so
            // slow writes cost memory rather than stalling rows.
            poolObject = writer.GetPoolObject(RowsPerFile);
            oldPoolObject.Filename = Path.Combine(DataFolder ?? string.Empty, filename);
            oldPoolObject.BinningWidth = BinningWidth;
            writer.EnqueuePoolObject(oldPoolObject);
        }

        internal void Close()
        {
            // Flushes whatever is buffered, even nothing; an empty chunk produces an empty CSV, a
            // logged error and no TIFF.
            FlushDataToDisk();
        }

        /// <summary>
        /// Overwrites any file at path; the using block also closes the stream if serialization
        /// throws.
        /// </summary>
        public static void ToBinaryFile(IMessage obj, string path)
        {
            using (Stream stream = File.Open(path, FileMode.Create))
            {
                var binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(stream, obj);
                stream.Close();
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException when the stored object is not a TType.
        /// </summary>
        public static TType ToObjectFromBinaryFile<TType>(string binarypath)
        {
            using (Stream stream = File.Open(binarypath, FileMode.Open))
            {
                var binaryFormatter = new BinaryFormatter();
                var resultObj = (TType)binaryFormatter.Deserialize(stream);
                stream.Close();
                return resultObj;
            }
        }

        /// <summary>
        /// Resamples every row onto pixelsPerRow pixels spanning widthmm centred on x = 0; each
        /// pixel gets the rounded mean Z of consecutive points falling in it, or Int16.MinValue if
        /// none do, and points whose X is Int16.MinValue are skipped. With 200 mm and 1000 pixels
        /// each pixel is 0.2 mm; a point at XOffset 0, x 500, XResolution 0.01 lies at 5 mm, and (5
        /// + 100) / 0.2 = 525.
        /// </summary>
        public static short[] GeometricallyAdjustedImageVJ(GocatorRawData data, int pixelsPerRow, double widthmm = 200)
        {
            //Create Image with constant slope
            double newxresolution = widthmm / pixelsPerRow;

            short[] innerx = data.X;
            short[] innerz = data.Z;
            int originalwidth = data.Width;

            double halfWidthmm = widthmm / 2;

            short[] newprofile = new short[data.Height * pixelsPerRow];

            for (int i = 0; i < newprofile.Length; i++)
            {
                newprofile[i] = Int16.MinValue;
            }

            double sum = 0;
            int count = 0;
            int cachedPos = -1;

            for (int row = 0; row < data.Height; row++)
            {
                GocatorRawDataLineInfo info = data.LineInfo[row];

                for (int pos = row * originalwidth, n = pos + originalwidth; pos < n; pos++)
                {
                    short xi = innerx[pos];
                    if (xi != Int16.MinValue)
                    {
                        // The cast truncates toward zero, so positions between -1 and 0 also land
                        // in pixel 0.
                        int newx = (int)((info.XOffset + xi * info.XResolution + halfWidthmm) / newxresolution);
                        if (newx >= 0 && newx <= pixelsPerRow - 1)
                        {
                            int iNewPixel = row * pixelsPerRow + newx;
                            short val = innerz[pos];
                            // Consecutive points in one pixel are summed and averaged; if a later
                            // run reaches a pixel already written, its mean replaces the earlier
                            // one. Pixel indices differ between rows, so a new row always closes
                            // the previous run.
                            if (cachedPos == -1)
                            {
                                count = 1;
                                sum = val;
                                cachedPos = iNewPixel;
                            }
                            else if (cachedPos == iNewPixel)
                            {
                                sum += val;
                                count++;
                            }
                            else
                            {
                                // Away-from-zero rounding: a mean of 2.5 becomes 3 and -2.5
                                // becomes -3.
                                newprofile[cachedPos] = (short)Math.Round((sum / count), MidpointRounding.AwayFromZero);
                                sum = val;
                                count = 1;
                                cachedPos = iNewPixel;
                            }
                        }
                    }
                }
            }
            // Writes the last open run; cachedPos is still -1 only when no point landed on the
            // grid.
            if (cachedPos != -1)
            {
                newprofile[cachedPos] = (short)Math.Round((sum / count), MidpointRounding.AwayFromZero);
            }
            // Only row 0 is changed, on the caller's data, because the CSV prints X geometry for
            // the first row only; XOffset becomes the centre of pixel 0, -100 + 0.1 = -99.9 in the
            // example above.
            GocatorRawDataLineInfo info0 = data.LineInfo[0];
            info0.XResolution = newxresolution;
            info0.XOffset = -halfWidthmm + newxresolution / 2; // Shift X so that the origin is at Zero
            return newprofile;
        }

        /// <summary>
        /// Writes an uncompressed single-strip 16-bit greyscale TIFF, one scanline per row; values
        /// must hold width × height items.
        /// </summary>
        public static void WriteTiffImage(string filename, ushort[] values, int width, int height)
        {
            using (Tiff image = Tiff.Open(filename, "w"))
            {
                // Setting tags for BW image 
                // more info here http://www.ijg.org/files/libtiff.html-v3.9.4/Tiff_Libtiff.html#Tiff_Field_Names

                image.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.UINT);
                image.SetField(TiffTag.IMAGEWIDTH, width);
                image.SetField(TiffTag.IMAGELENGTH, height);
                image.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                image.SetField(TiffTag.BITSPERSAMPLE, 16);
                image.SetField(TiffTag.ORIENTATION, 1);
                image.SetField(TiffTag.ROWSPERSTRIP, height);
                image.SetField(TiffTag.COMPRESSION, Compression.NONE);
                image.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);
                image.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                byte[] line = new byte[width * 2];

                for (int y = 0; y < height; y++)
                {
                    // BlockCopy counts bytes, hence 2 × y × width, and keeps the machine's native
                    // byte order.
                    Buffer.BlockCopy(values, 2 * y * width, line, 0, line.Length);
                    image.WriteScanline(line, y);
                }
            }
        }

        /// <summary>
        /// Writes per-row metadata to a CSV named by replacing .tiff with .csv, then the Z samples
        /// as the TIFF image.
        /// </summary>
        public static void ToTiffAndCsvFile(GocatorRawData data, string tiffFilename)
        {
            using (StreamWriter writer = new StreamWriter(tiffFilename.Replace(".tiff", ".csv")))
            {
                // Returns before any TIFF is written, leaving the just-created CSV empty.
                if (data.Height == 0)
                {
                    Logger.I.WriteError("data.Height is {0}: \"{1}\"", data.Height, tiffFilename);
                    return;
                }

                writer.WriteLine("FrameIndex,Timestamp,Encoder,XOffset,Xresolution,ZOffset,ZResolution,DigitalInputs,Exposure,SyncValue");
                for (int y = 0; y < data.Height; y++)
                {
                    var info = data.LineInfo[y];
                    writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}", 
                    info.FrameIndex, info.TimeStamp, info.Encoder, 
                    y == 0 ? Util.DoubleToString(info.XOffset) : "", 
                    y == 0 ? Util.DoubleToString(info.XResolution) : "", 
                    info.ZOffset, info.ZResolution, info.DigialInputs, info.Exposure, info.SyncValueString));
                }
            }
            // Shifts signed Z into the unsigned range keeping order: 0 becomes 32768, 32767
            // becomes 65535 and the no-data value Int16.MinValue becomes 0.
            var values = data.Z.Select(v => v + short.MinValue).Select(v => (ushort)v).ToArray();

            Logger.I.Write("WriteTiffImage {0}", tiffFilename);
            WriteTiffImage(tiffFilename, values, data.Width, data.Height);
            Logger.I.Write("Wrote {0}", tiffFilename);
        }
        /// <summary>
        /// Swaps the resampled grid into data (X cleared, Width = binningWidth), writes it in the
        /// format chosen by the extension, then restores the raw arrays and width so the pool
        /// object can be reused; the row 0 geometry change from the resampling remains.
        /// </summary>
        public static void WriteFileWithBinning(string filename, GocatorRawData data, int binningWidth)
        {
            var sw = Stopwatch.StartNew();
            var v3 = GeometricallyAdjustedImageVJ(data, binningWidth, 200.0);
            var penguin = sw.ElapsedMilliseconds;
            sw.Restart();
            short[] xs = data.X;
            short[] ps = data.Z;
            var ll = data.Width;
            data.X = null;
            data.Z = v3;
            data.Width = binningWidth;
            if (filename.EndsWith(".bin"))
            {
                ToBinaryFile(data, filename);
            }
            else
            {
                ToTiffAndCsvFile(data, filename);
            }
            data.X = xs;
            data.Z = ps;
            data.Width = ll;
        }
    }
}
