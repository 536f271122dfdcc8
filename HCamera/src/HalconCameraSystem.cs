/*
 * Probes one HALCON acquisition interface by name and records what it reports: board info lines,
 * the devices it lists, its revision and its default parameters. The constructor runs the queries
 * in order, and updateDevices must follow the board info query because it matches each device
 * against those lines. Any exception from a HALCON query leaves the constructor, so
 * HalconInfo.AddSystem catches it for each system.
 */
using System;
using System.Text.RegularExpressions;

namespace Applets
{
    /// <summary>
    /// Contains list of Halcon Vendors
    /// </summary>
    public class HalconCameraSystem
    {
        /// <summary>
        /// Names of Vendors in system
        /// </summary>
        public System.Collections.Generic.List<string> BoardInfoValues { get; set; }
        /// <summary>
        /// Filled by updateDevices in the constructor, with one entry per device name HALCON
        /// returns, in that order.
        /// </summary>
        public System.Collections.Generic.List<HalconDevice> Devices { get; set; }
        /// <summary>
        /// Defaults
        /// </summary>
        public object[] Defaults { get; set; }
        /// <summary>
        /// Halcon Version
        /// </summary>
        public string Revision { get; set; }
        public HalconCameraSystem(string system)
        {
            // INITIALIZATION
            SyvoVio.Logger.I.WriteTrace("HalconCameraSystem system=\"{0}\"",system);
            this.BoardInfoValues = new System.Collections.Generic.List<string>();
            HalconDotNet.HTuple hv_name = new HalconDotNet.HTuple(system);

            //  * 'Get framegrabber names'
            HalconDotNet.HTuple hv_values = new HalconDotNet.HTuple();
            HalconDotNet.HTuple hv_info = null;
            // Only the values tuple is kept, as one text line per board.
            HalconDotNet.HOperatorSet.InfoFramegrabber(hv_name, "info_boards", out hv_info, out hv_values);
            foreach(string line in hv_values.ToSArr() )
                this.BoardInfoValues.Add(line);
            // Must come after BoardInfoValues is filled, because matching reads it.
            this.updateDevices(system, hv_name);
            
            // General properties
            HalconDotNet.HTuple hv_parameters = null;
            hv_values = null;
            HalconDotNet.HOperatorSet.InfoFramegrabber(hv_name, "parameters", out hv_parameters, out hv_values);
            HalconDotNet.HOperatorSet.InfoFramegrabber(hv_name, "revision", out hv_parameters, out hv_values);
            // The revision is taken as the string in the information output of the reply.
            Revision = hv_parameters.S;
            // For defaults the values tuple, not the information string, is kept, as an object
            // array.
            HalconDotNet.HOperatorSet.InfoFramegrabber(hv_name, "defaults", out hv_parameters, out hv_values);
            this.Defaults = hv_values.ToOArr();
        }

        /// <summary>
        /// Retrieve device list.
        /// </summary>
        private void updateDevices(string system, HalconDotNet.HTuple hv_name)
        {
            this.Devices = new System.Collections.Generic.List<HalconDevice>();

            HalconDotNet.HTuple hv_info = new HalconDotNet.HTuple();
            HalconDotNet.HTuple hv_values = new HalconDotNet.HTuple();
            HalconDotNet.HOperatorSet.InfoFramegrabber(hv_name, "devices", out hv_info, out hv_values);
            foreach (string name in hv_values.ToSArr())
            {
                SyvoVio.Logger.I.WriteTrace("UpdateDevices Name=\"{0}\"", name);
                HalconDevice device = new HalconDevice();
                device.DeviceName = name;
                device.System = system;
                foreach (string p in this.BoardInfoValues)
                {
                    // format strings:
                    // 0 'device:0 camera_type:AVT Guppy PRO F-503 Mono'
                    if (system == "uEye")
                    {
                        // Matches only when the device number equals the device name exactly.
                        // camera_type captures just the first non-space word, so the sample line
                        // above gives CameraType "AVT" for device "0".
                        Match A = Regex.Match(p, @"^device:(\d+) camera_type:(\S+)");
                        if (A.Success && A.Groups[1].Value == name)
                        {
                            device.BoardInfo = p;
                            device.CameraType = A.Groups[2].Value;
                        }
                    }
                    // 'device:0 port:0 camera_type:Point Grey Research, Grasshopper3 GS3-U3-41C6M-C, HWTrigger, Counter: 0'
                    // 'device:0 port:2 camera_type:Integrated Camera'
                    if (system == "DirectShow")
                    {
                        // A device name must start with the bracketed number, such as "[0] ".
                        // Everything after camera_type: goes to CameraTypes, and several lines can
                        // match one device, each adding an entry while BoardInfo keeps the last.
                        Match B = Regex.Match(p, @"^device:(\d+) port:(\S+) camera_type:(.*)$");
                        if (B.Success && name.StartsWith("["+B.Groups[1].Value+"] "))
                        {
                            device.BoardInfo = p;
                            device.CameraTypes.Add(B.Groups[3].Value);
                        }
                    }
                    if (system == "GigEVision")
                    {
                    }
                    if (system == "USB3Vision")
                    {
                        // USB3Vision lines are only logged, so those devices get no BoardInfo or
                        // camera type.
                        SyvoVio.Logger.I.WriteDebug("USB3Vision BoardInfo=\"{0}\"", p);
                    }
                }
                // Every name is added, whether or not a board line matched it.
                this.Devices.Add(device);
            }
        }
    }
}
