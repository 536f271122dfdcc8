/*
 * Runs one long-lived background task that writes chunks queued by GocatorBinFile and recycles
 * their buffers. A producer takes a PoolObject from GetPoolObject, fills it and passes it to
 * EnqueuePoolObject. The task polls the concurrent queue every 10 ms, writes each object and hands
 * it back to the pool through ReturnToPool, also when the write fails. Destroy ends the loop, and
 * objects still queued at that moment are not written.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Threading.Tasks;
using BitMiracle.LibTiff.Classic;
using TalmeTo;
using DraleTra;
using SyvoVio;

namespace RptMain.Gocator
{
    public class PoolObject
    {
        public GocatorRawData Data { get; private set; }
        public string Filename { get; set; }
        public int? BinningWidth { get; set; }
        public long Id { get; set; }
        public int RowsPerFile { get; set; }

        /// <summary>
        /// Incremented with Interlocked, so ids stay unique when objects are created on several
        /// threads.
        /// </summary>
        static long s_id;

        public PoolObject()
        {
            Data = new GocatorRawData();
            Id = Interlocked.Increment(ref s_id);
        }
        public override string ToString()
        {
            if (Data.LineInfo == null)
            {
                return $"(PoolObject #{Id} \"{Filename}\" {RowsPerFile})";
            }
            return $"(PoolObject #{Id} \"{Filename}\" {RowsPerFile} Length={Data.LineInfo.Length})";
        }
    }
    public class GocatorBinFileWriterThread
    {
        public int ObjectPoolCount => object_pool.Count;
        public int FileQueueCount => fileQueue.Count;
        private ConcurrentQueue<PoolObject> fileQueue = new ConcurrentQueue<PoolObject>();
        private ConcurrentBag<PoolObject> object_pool = new ConcurrentBag<PoolObject>();
        private CancellationTokenSource tokenSource = new CancellationTokenSource();
        public GocatorBinFileWriterThread()
        {
            string libTiffVersion = Tiff.AssemblyVersion;
            Logger.I.Write("GocatorBinFileWriterThread (Tiff {0})", libTiffVersion);
            Task.Factory.StartNew(GocatorBinFileThreadFunc, TaskCreationOptions.LongRunning);
        }
        public void GocatorBinFileThreadFunc()
        {
            System.Threading.Thread.CurrentThread.Name = "GocatorBinFileThreadFunc";
            while (!tokenSource.IsCancellationRequested)
            {
                PoolObject obj;
                if (fileQueue.TryDequeue(out obj))
                {
                    try
                    {
                        this.SerializePoolObject(obj);
                    }
                    catch (Exception ex)
                    {
                        Logger.I.Write("GocatorBinFileWriterThread write failed for {0}: {1}", obj, ex);
                        // A failed write is logged and the object still goes back to the pool,
                        // because SerializePoolObject's own ReturnToPool is skipped by the
                        // exception.
                        ReturnToPool(obj);
                    }
                }
                else
                {
                    Thread.Sleep(10);
                }
            }
            Logger.I.WriteDebug("GocatorBinFileWriterThread thread exit");
        }
        public void EnqueuePoolObject(PoolObject obj)
        {
            fileQueue.Enqueue(obj);
        }
        /// <summary>
        /// Reuses any pooled object or creates one. LineInfo is only replaced when too short, so it
        /// can be longer than rowsPerFile, while X/Z keep their old sizes for GetTempBuffer to
        /// check.
        /// </summary>
        public PoolObject GetPoolObject(int rowsPerFile)
        {
            PoolObject obj;
            if (!object_pool.TryTake(out obj))
            {
                obj = new PoolObject();
            }
            GocatorRawData data = obj.Data;
            if (data.LineInfo == null || rowsPerFile > data.LineInfo.Length)
            {
                data.LineInfo = new GocatorRawDataLineInfo[rowsPerFile];
                for (int i = 0; i < rowsPerFile; i++)
                {
                    data.LineInfo[i] = new GocatorRawDataLineInfo();
                }
            }
            return obj;
        }
        public void ReturnToPool(PoolObject obj)
        {
            // Resets the row count and a few line fields only; X/Z contents and the other metadata
            // stay and are overwritten as new rows arrive.
            obj.Filename = "in-pool";
            obj.BinningWidth = null;
            obj.Data.Height = 0;
            for (int y = 0; y < obj.Data.LineInfo.Length; y++)
            {
                GocatorRawDataLineInfo info = obj.Data.LineInfo[y];
                info.DigialInputs = info.FrameIndex = info.Encoder = 0;
            }
            object_pool.Add(obj);
        }
        internal void Destroy()
        {
            Logger.I.WriteDebug("GocatorBinFileWriterThread.Destroy Count={0}", object_pool.Count);
            tokenSource.Cancel();
        }
        /// <summary>
        /// Binning takes precedence; without it a .bin name selects the binary format and any other
        /// name TIFF plus CSV.
        /// </summary>
        private void SerializePoolObject(PoolObject obj)
        {
            GocatorRawData data = obj.Data;
            if (obj.BinningWidth != null)
            {
                GocatorBinFile.WriteFileWithBinning(obj.Filename, data, obj.BinningWidth.Value);
            }
            else if (obj.Filename.EndsWith(".bin"))
            {
                GocatorBinFile.ToBinaryFile(data, obj.Filename);
            }
            else
            {
                GocatorBinFile.ToTiffAndCsvFile(data, obj.Filename);
            }
            ReturnToPool(obj);
        }
    }
}
