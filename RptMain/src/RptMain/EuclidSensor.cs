using System;
using System.Diagnostics;
using System.Net;

namespace RptMain
{
    /// <summary>
    /// One discovered Euclid sensor: asked for its setup and monitor data every second; it counts
    /// as connected from its first answer until it has not answered for 3 s.
    /// </summary>
    public class EuclidSensor
    {
        /// <summary>
        /// Each event reports one change; the other fields stay null or default. Only Discover,
        /// Connected and the counts are always filled, by Raise.
        /// </summary>
        public class ViewStateEventArgs : EventArgs
        {
            public EuclidUdp.DiscoverResponse Discover { get; set; }
            public bool ConnectionChange { get; set; }
            public Exception ConnectError { get; set; }
            public bool Connected { get; set; }
            public EuclidUdp.GetSetupResponse GetSetupResponse { get; set; }
            public int RxMessageCount { get; set; }
            public int RecordedCount { get; set; }
            public EuclidSystemMode? EuclidSystemMode { get; set; }
            public EuclidUdp.MonitorDataResponse MonitorDataResponse { get; set; }
            public EuclidUdp.StreamDataResponse StreamDataResponse { get; set; }
        }

        public delegate void ViewStateHandler(object sender, ViewStateEventArgs args);
        public event ViewStateHandler ViewStateEvent;

        /// <summary>
        /// Only read while Connected, and OnResponse restarts it before setting Connected.
        /// </summary>
        Stopwatch lastAnswer = new Stopwatch();
        int rxMessageCount, recordedCount;
        EuclidSystemMode? mode;

        public EuclidSensor(EuclidUdp.DiscoverResponse discover)
        {
            Discover = discover;
        }

        public EuclidUdp.DiscoverResponse Discover { get; set; }
        public bool Connected { get; private set; }
        public bool Master { get; private set; }
        public IPEndPoint EndPoint => new IPEndPoint(Discover.IpAddr, EuclidUdp.CommandPort);

        /// <summary> Each second: whether it still answers </summary>
        public void Poll()
        {
            // With polling once a second, a lost sensor is noticed 3 to 4 s after its last answer.
            if (Connected && lastAnswer.ElapsedMilliseconds > 3000)
            {
                Connected = false;
                Raise(new ViewStateEventArgs { ConnectionChange = true });
            }
        }

        public void OnResponse(object response)
        {
            // Counts every response, including those of none of the three types below.
            rxMessageCount++;
            lastAnswer.Restart();
            // The connection change is raised before the response's own event, so its handlers
            // already see Connected true.
            if (!Connected)
            {
                Connected = true;
                Raise(new ViewStateEventArgs { ConnectionChange = true });
            }
            var setup = response as EuclidUdp.GetSetupResponse;
            if (setup != null)
            {
                Master = setup.Master == 1;
                Raise(new ViewStateEventArgs { GetSetupResponse = setup });
                // The mode is raised only when it changes. mode starts null, so the first setup
                // that carries a mode raises it.
                if (mode != setup.SystemMode)
                {
                    mode = setup.SystemMode;
                    Raise(new ViewStateEventArgs { EuclidSystemMode = mode });
                }
            }
            else if (response is EuclidUdp.StreamDataResponse)
            {
                // The recorded count is the number of stream data responses.
                recordedCount++;
                Raise(new ViewStateEventArgs { StreamDataResponse = (EuclidUdp.StreamDataResponse)response });
            }
            else if (response is EuclidUdp.MonitorDataResponse)
                Raise(new ViewStateEventArgs { MonitorDataResponse = (EuclidUdp.MonitorDataResponse)response });
        }

        void Raise(ViewStateEventArgs args)
        {
            // Every event carries the current identity, state and counts, whatever it reports.
            args.Discover = Discover;
            args.Connected = Connected;
            args.RxMessageCount = rxMessageCount;
            args.RecordedCount = recordedCount;
            ViewStateEvent?.Invoke(this, args);
        }
    }
}
