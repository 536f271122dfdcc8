using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using DrsMainLib;
using Microsoft.CSharp;
using Xunit;

namespace DrsMainLibTests
{
    public class AppletsStarterTests
    {
        [Fact]
        public void StartsEnabledAppletsFoundBesideWithTheLauncherArguments()
        {
            // a small applet that writes its arguments beside itself
            var exe = AppletsStarter.GetPathTo("ProbeApplet.exe");
            // The applet writes beside its own executable, so this path must be the same folder.
            var output = AppletsStarter.GetPathTo("probe-args.txt");
            File.Delete(output);
            var result = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = exe },
                "class P { static void Main(string[] a) { System.IO.File.AppendAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, \"probe-args.txt\"), string.Join(\" \", a) + \"\\n\"); } }");
            Assert.Empty(result.Errors);

            // Entries that cannot be started must not keep the probe from starting.
            var starter = new AppletsStarter(new List<AppletConfig>
            {
                new AppletConfig { Name = "Missing.exe", Enabled = 1, Instance = 1 },
                new AppletConfig { Name = "ProbeApplet.exe", Enabled = 1, Instance = 1 },
                new AppletConfig { Name = "RPT-DAQ", Enabled = 1, Instance = 1 },
            });
            starter.StartApplets("9100-001", true, "German");

            // Wait up to 10 s for the file. The extra pause lets a second start append a second
            // line, which the exact match would catch.
            for (int i = 0; i < 100 && !File.Exists(output); i++)
                Thread.Sleep(100);
            Thread.Sleep(300);
            // The file must hold exactly one line, carrying the serial and the language given to
            // the launcher.
            Assert.Equal("9100-001 /8 /N:1 /S /UA /L:German\n", File.ReadAllText(output));

            // not enabled: not started
            File.Delete(output);
            new AppletsStarter(new List<AppletConfig> { new AppletConfig { Name = "ProbeApplet.exe", Enabled = 0, Instance = 1 } })
                .StartApplets("9100-001", false, "English");
            // With no file to wait for, a fixed pause gives a wrongly started applet time to
            // write.
            Thread.Sleep(1500);
            Assert.False(File.Exists(output));
        }
    }
}
