using System.Collections.Concurrent;
using System.Threading;

namespace Applets.PELTATIA
{
    /// <summary>
    /// Takes the road sections from the sensor library on its own thread, so none is lost between
    /// two display ticks, and keeps them in CollectedRoadSection until GetSection takes them.
    /// </summary>
    public class Datacollector
    {
        const int WaitSection = 1000; // ms
        public ConcurrentQueue<sLcmsRoadSectionData> CollectedRoadSection = new ConcurrentQueue<sLcmsRoadSectionData>();
        private Thread thread;
        private volatile bool running = false;

        public void Start()
        {
            if (thread != null && thread.IsAlive)
            {
                return;
            }
            running = true;
            thread = new Thread(Collect);
            thread.IsBackground = true;
            thread.Name = "Datacollector";
            thread.Start();
        }

        public void Stop()
        {
            running = false;
            if (thread != null && thread != Thread.CurrentThread)
            {
                thread.Join();
            }
            thread = null;
        }

        private void Collect()
        {
            sLcmsRoadSectionData section = new sLcmsRoadSectionData();
            while (running)
            {
                LcmsError result = PELTATIALcmsAcq.GetRoadSection(WaitSection, ref section);
                if (result == LcmsError.NO_ERROR)
                {
                    CollectedRoadSection.Enqueue(section);
                }
                else if (result != LcmsError.Acquisition_TIMEOUT)
                {
                    // Acquisition stopped or not initialised: wait for it to run again
                    Thread.Sleep(WaitSection);
                }
            }
        }
    }
}
