using System.Diagnostics;

namespace Applets
{
    /// <summary>Properties of the camera trigger</summary>
    public class CameraTrigger
    {
        // Event detail structure
        // Indicates the camera has been overrun
        /// <summary>Indicates camera overrun</summary>
        public bool Overrun = false;
        /// <summary>The previous A-channel high level bit</summary>
        public bool PreviousA = false;
        /// <summary>The current A-channel high level bit</summary>
        public bool CurrentA = false;
        /// <summary>Indicates the A-channel fired</summary>
        public bool AFired = false;
        /// <summary>Preset is the number of pulses needed per frame</summary>
        public int Preset = 10000;
        /// <summary>Step is the actual length of a pulse</summary>
        public double Step = 0.01d;
        /// <summary>Step is the actual length of a pulse with backing sign</summary>
        public double SignedStep = 0.01d;
        /// <summary>Count is the actual count reached already on file</summary>
        public int Count = 0;
        /// <summary>Actual is the actual triggered position</summary>
        public double Actual = 0;
        /// <summary>Desired is the desired triggered position</summary>
        public double Desired = 0;
        /// <summary>Increase indicates a step up or step down</summary>
        public bool Increase = true;
        /// <summary>Triggers is the number of images taken in this run</summary>
        public int Triggers = 0;
        /// <summary>Last station where trigger pulse was fired</summary>
        public double LastStation = double.NaN;
        /// <summary>Next station for next trigger pulse</summary>
        public double NextStation = double.NaN;
        /// <summary>Interval between the last and this trigger pulse</summary>
        public long Interval = 0;


        /// <summary>Trigger jitter is the triggered position error</summary>
        public NumericMilliMeter Jitter;
        /// <summary>
        /// Both stopwatches start in the constructor, so elapsed times count from construction
        /// until something restarts them.
        /// </summary>
        public Stopwatch StopWatch;
        public Stopwatch StopWatchAll;

        /// <summary>Constructor</summary>
        public CameraTrigger()
        {
            // Container for the triggered position error
            Jitter = new NumericMilliMeter();
            StopWatch = new Stopwatch();
            StopWatchAll = new Stopwatch();
            StopWatch.Restart();
            StopWatchAll.Restart();
        }

        /// <summary>Reset the event parameters</summary>
        public void Reset()
        {
            // Reset clears only the per-run counters and jitter. Preset, Step, SignedStep, the
            // A-channel bits, Increase, LastStation, NextStation, Interval and both stopwatches
            // keep their values across a Reset.
            Overrun = false;
            AFired = false;
            Count = 0;
            Actual = 0;
            Desired = 0;
            Triggers = 0;
            // The Jitter object itself is kept; only its value is zeroed.
            Jitter.Default = 0;
        }

    }
}
