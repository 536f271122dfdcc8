/*
 * Builds a catalogue of the HALCON acquisition interfaces on the machine when constructed.
 * GigEVision, DirectShow and USB3Vision are always probed, and uEye only when an IDS uEye install
 * folder exists. Each probe's devices are appended to one flat list, and a probe that throws
 * becomes a line in Errors without stopping the others. Two static helpers support parameter
 * inspection: GetParameters lists the readable parameters of an open framegrabber as
 * HalconParameter objects, and htupleToString renders tuple values as text.
 */
using System;
using System.IO;

namespace Applets
{
    /// <summary>
    /// Halcon Camera systems.
    /// Looks like system independent or agnostic
    /// </summary>
    public class HalconInfo
    {
        /// <summary>
        /// Halcon Camera Systems
        /// </summary>
        public System.Collections.Generic.Dictionary<string, HalconCameraSystem> CameraSystems { get; set; }
        /// <summary>
        /// Devices.
        /// </summary>
        public System.Collections.Generic.List<HalconDevice> Devices { get; set; }
        /// <summary>
        /// One entry per system whose probe threw, formatted as "system: message".
        /// </summary>
        public System.Collections.Generic.List<string> Errors { get; set; }
        /// <summary>
        /// ctor
        /// </summary>
        public HalconInfo()
        {
            this.CameraSystems = new System.Collections.Generic.Dictionary<string, HalconCameraSystem>();
            this.Devices = new System.Collections.Generic.List<HalconDevice>();
            this.Errors = new System.Collections.Generic.List<string>();

            this.AddSystem("GigEVision"); 
            // Either program folder is enough; both paths go through SyvoVio.Util.LocalPath before
            // the existence check.
            if (Directory.Exists(SyvoVio.Util.LocalPath("C:\\Program Files\\IDS\\uEye"))
             || Directory.Exists(SyvoVio.Util.LocalPath("C:\\Program Files (x86)\\IDS\\uEye")))
                this.AddSystem("uEye"); 
            this.AddSystem("DirectShow"); 
            this.AddSystem("USB3Vision");
        }
        /// <summary>
        /// AddSystem.
        /// Push vendor, name, boardinfo and camera parameters
        /// </summary>
        /// <param name="system">e.g. GigEVision, USB3Vision, etc</param>
        void AddSystem(string system)
        {
            try
            {
                var t0 = System.Diagnostics.Stopwatch.StartNew();
                // If the constructor throws, nothing from that system reaches CameraSystems or
                // Devices, since both updates come after it.
                HalconCameraSystem cam = new HalconCameraSystem(system);
                // Indexer assignment replaces an earlier entry with the same name instead of
                // throwing.
                this.CameraSystems[system] = cam;
                foreach (HalconDevice dev in cam.Devices)
                    Devices.Add(dev);
                SyvoVio.Logger.I.WriteTrace(system + " camera probing took " + t0.ElapsedMilliseconds + "ms");
            }
            catch (Exception ex)
            {
                Errors.Add(system + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Enumerate the readable parameters of a framegrabber.
        /// </summary>
        /// <param name="framegrabber"></param>
        /// <returns>parameters that could be queried</returns>
        public static System.Collections.Generic.IEnumerable<HalconParameter> GetParameters(HalconDotNet.HFramegrabber framegrabber)
        {
            HalconDotNet.HTuple values;
            try
            {
                // If the framegrabber cannot list its parameters, a fixed set of common names is
                // tried instead.
                values = framegrabber.GetFramegrabberParam("available_param_names");
            }
            catch
            {
                values = new HalconDotNet.HTuple(new string[] { "contrast", "brightness", "exposure", "saturation", "sharpness", "frame_rate", "pan", "til", "zoom" });
            }
            for (int i = 0; i < values.Length; i++)
            {
                string name = values[i].S;
                // The listing includes its own name, which is skipped.
                if (name == "available_param_names")
                    continue;
                HalconParameter param = null;
                // A parameter whose value cannot be read makes the constructor throw and is left
                // out, so the sequence can be shorter than the name list. Being an iterator, the
                // method queries nothing until the result is enumerated.
                try
                {
                    param = new HalconParameter(framegrabber, name);
                }
                catch
                {
                    // ignore
                }
                if (param != null)
                    yield return param;
            }
        }

        /// <summary>
        /// Format a tuple as text.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string htupleToString(HalconDotNet.HTuple data)
        {
            string info = "";
            // Tuples of two or more elements are bracketed, and each element is formatted
            // recursively. The loop stops after index 31, so at most 32 elements are shown before
            // ".." and the full length. Example: the tuple 1, 2, 3 gives "[ 1 2 3 ] Length = 3".
            if (data.Length >= 2)
            {
                info += "[";
                for (int i = 0; i < data.Length; i++)
                {
                    info += " " + htupleToString(data[i]);
                    if (i > 30)
                    {
                        info += " ..";
                        break;
                    }
                }
                info += " ]";
                info += string.Format(" Length = {0}", data.Length);
            }
            else
            {
                // Zero or one element reaches the type switch; EMPTY gives "EMPTY", and a type not
                // listed leaves the empty string.
                switch (data.Type)
                {
                    case HalconDotNet.HTupleType.EMPTY:
                        info = string.Format("EMPTY");
                        break;
                    case HalconDotNet.HTupleType.INTEGER:
                        info = string.Format("{0}", data.I);
                        break;
                    case HalconDotNet.HTupleType.LONG:
                        info = string.Format("{0}", data.L);
                        break;
                    case HalconDotNet.HTupleType.DOUBLE:
                        // Doubles are formatted with the installed UI culture, so the decimal
                        // separator follows the machine's language, while the other cases use the
                        // current culture.
                        info = string.Format(System.Globalization.CultureInfo.InstalledUICulture, "{0}", data.D);
                        break;
                    case HalconDotNet.HTupleType.STRING:
                        info = string.Format("{0}", data.S);
                        break;
                    case HalconDotNet.HTupleType.MIXED:
                        info = string.Format("MIXED");
                        break;
                }
            }
            return info;
        }
    }
}
