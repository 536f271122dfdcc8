using System;
using System.Collections.Generic;
using DrsClientLib;
using DrsMainLib;
using Xunit;

namespace DrsMainLibTests
{
    public class SystemManagerTests
    {
        class TestSystem : ISystem
        {
            /// <summary>
            /// Static, so one list records the order across all systems.
            /// </summary>
            public static List<string> Calls = new List<string>();
            public string Name { get; set; }
            public void InitSystem() { Calls.Add("init " + Name); }
            /// <summary>
            /// B fails to connect. C must still connect, and the exception must not leave Connect.
            /// </summary>
            public void Connect() { Calls.Add("connect " + Name); if (Name == "B") throw new Exception("no device"); }
            public void Disconnect() { Calls.Add("disconnect " + Name); }
            public void Shutdown() { Calls.Add("shutdown " + Name); }
        }

        /// <summary>
        /// Only C implements IRequestStop, so only C is returned at the end.
        /// </summary>
        class RecordingSystem : TestSystem, IRequestStop
        {
            public bool RequestStop() { return true; }
            public bool IsStopped() { return true; }
        }

        [Fact]
        public void SystemsStartInTheirOrderAndEndInReverseAndOneFailingDoesNotStopTheOthers()
        {
            var manager = new SystemManager();
            var c = new RecordingSystem { Name = "C" };
            manager.AddSystem(new TestSystem { Name = "A" });
            manager.AddSystem(new TestSystem { Name = "B" });
            manager.AddSystem(c);

            // Init and connect follow the order of adding. Disconnect and shutdown run in reverse.
            manager.InitSystems();
            manager.Connect();
            manager.Disconnect();
            manager.ShutdownSystems();

            Assert.Equal(new[] { "init A", "init B", "init C", "connect A", "connect B", "connect C",
                "disconnect C", "disconnect B", "disconnect A", "shutdown C", "shutdown B", "shutdown A" }, TestSystem.Calls);
            Assert.Equal(new IRequestStop[] { c }, manager.GetSystemsImplementing<IRequestStop>());
        }
    }
}
