// Stand-in for HALCON's HalconDotNet.HFramegrabber, an image acquisition handle. The cameras can't be
// had here: each acquisition interface (GigEVision, USB3Vision, DirectShow, 1394IIDC, uEye) has one
// simulated monochrome camera. It keeps its parameters (GenICam names on GigEVision and USB3Vision, the
// generic names elsewhere) with their _range, _values and _description, takes the values set within
// them, and grabs at its frame rate a grey gradient whose brightness follows exposure and gain.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace HalconDotNet
{
    public class HFramegrabber : IDisposable
    {
        class Feature
        {
            public HTuple Value, Default, Range, Values;
            public string Description;
        }

        const int SensorWidth = 1280, SensorHeight = 1024;
        // Exposure in microseconds that maps the brightest part of the scene to grey value 255 at gain 0.
        const double FullScaleExposure = 10000;
        const string Model = "SimCam1280";

        readonly Dictionary<string, Feature> features = new Dictionary<string, Feature>();
        readonly string exposureName, gainName, rateName;
        readonly int width, height;
        readonly Stopwatch clock = Stopwatch.StartNew();
        long nextFrame;
        bool open = true;

        /// <summary>
        /// Only the interface name, resolution, image part, device and external trigger are read;
        /// field, bits, color space, generic, camera type, port and line are ignored.
        /// </summary>
        public HFramegrabber(string name, int horizontalResolution, int verticalResolution,
            int imageWidth, int imageHeight, int startRow, int startColumn, string field,
            int bitsPerChannel, string colorSpace, HTuple generic, string externalTrigger,
            string cameraType, string device, int port, int lineIn)
        {
            string deviceName = DeviceName(name);
            if (device != "default" && device != "" && device != deviceName)
                throw new HalconException(5305, "Image acquisition: unknown device " + device + " in operator open_framegrabber");
            // A resolution of 1, 2 or 4 divides the sensor; a larger one is the size itself.
            int fullWidth = horizontalResolution > 4 ? horizontalResolution : SensorWidth / Math.Max(1, horizontalResolution);
            int fullHeight = verticalResolution > 4 ? verticalResolution : SensorHeight / Math.Max(1, verticalResolution);
            width = imageWidth > 0 ? imageWidth : fullWidth - startColumn;
            height = imageHeight > 0 ? imageHeight : fullHeight - startRow;
            if (width <= 0 || height <= 0 || startColumn < 0 || startRow < 0
                || startColumn + width > fullWidth || startRow + height > fullHeight)
                throw new HalconException(5308, "Image acquisition: wrong image part in operator open_framegrabber");

            bool genicam = name == "GigEVision" || name == "USB3Vision";
            exposureName = genicam ? "ExposureTime" : "exposure";
            gainName = genicam ? "Gain" : "video_gain";
            rateName = genicam ? "AcquisitionFrameRate" : "frame_rate";
            Add(exposureName, 5000.0, "Exposure time in microseconds", HTuple.Of(20.0, 1000000.0, 1.0));
            Add(gainName, 0.0, "Gain in dB", HTuple.Of(0.0, 24.0, 0.1));
            Add(rateName, 10.0, "Frames per second", HTuple.Of(1.0, 60.0, 0.1));
            Add("grab_timeout", 5000, "Grab timeout in milliseconds (-1: none)", HTuple.Of(-1, int.MaxValue, 1));
            Add("start_async_after_grab_async", "enable", "Start the next asynchronous grab after each grab", null, HTuple.Of("disable", "enable"));
            if (genicam)
            {
                Add("DeviceVendorName", "Simulated", "Vendor");
                Add("DeviceModelName", Model, "Model");
                Add("DeviceVersion", "1.0", "Device version");
                Add("DeviceManufacturerInfo", "stand-in camera", "Manufacturer information");
                Add("WidthMax", SensorWidth, "Maximum image width");
                Add("HeightMax", SensorHeight, "Maximum image height");
                Add("SensorWidth", SensorWidth, "Sensor width");
                Add("SensorHeight", SensorHeight, "Sensor height");
                Add("PixelFormat", "Mono8", "Pixel format", null, HTuple.Of("Mono8"));
                Add("ExposureAuto", "Off", "Automatic exposure", null, HTuple.Of("Off", "Once", "Continuous"));
                Add("GainAuto", "Off", "Automatic gain", null, HTuple.Of("Off", "Once", "Continuous"));
                Add("AcquisitionMode", "Continuous", "Acquisition mode", null, HTuple.Of("Continuous", "SingleFrame", "MultiFrame"));
                Add("TriggerSelector", "FrameStart", "Trigger selector", null, HTuple.Of("AcquisitionStart", "FrameStart"));
                Add("TriggerMode", "Off", "Trigger mode", null, HTuple.Of("Off", "On"));
                Add("TriggerSource", "Software", "Trigger source", null, HTuple.Of("Software", "Line1", "Line2", "Line3"));
                Add("TriggerSoftware", 0, "Generates a software trigger");
                Add("ReverseX", 0, "Flips the image horizontally", HTuple.Of(0, 1, 1));
                Add("ReverseY", 0, "Flips the image vertically", HTuple.Of(0, 1, 1));
            }
            else
            {
                Add("camera_type", Model + " " + SensorWidth + "x" + SensorHeight, "Camera type");
                Add("sensor_size", HTuple.Of(SensorWidth, SensorHeight), "Sensor width and height");
                Add("external_trigger", externalTrigger == "true" ? "true" : "false", "External trigger", null, HTuple.Of("false", "true"));
                Add("trigger_signal", "software", "Trigger signal", null, HTuple.Of("falling", "rising", "software"));
                Add("trigger_source", "software", "Trigger source", null, HTuple.Of("falling", "rising", "software"));
                Add("disconnect_graph", "false", "Disconnect the capture graph", null, HTuple.Of("false", "true"));
            }
        }

        void Add(string name, HTuple value, string description, HTuple range = null, HTuple values = null)
        {
            features[name] = new Feature { Value = value, Default = value, Description = description, Range = range, Values = values };
        }

        static string DeviceName(string name)
        {
            switch (name)
            {
                case "GigEVision":
                case "USB3Vision":
                    return "000000000001_Simulated_" + Model;
                case "DirectShow":
                    return "[0] " + Model;
                case "1394IIDC":
                case "uEye":
                    return "0";
            }
            throw new HalconException(5104, "Image acquisition: interface " + name + " not available");
        }

        // The answers of info_framegrabber for an interface.
        internal static HTuple Info(string name, string query, out HTuple information)
        {
            string device = DeviceName(name);
            information = query;
            switch (query)
            {
                case "info_boards":
                    return name == "DirectShow" ? "device:0 port:0 camera_type:" + Model : "device:" + device + " camera_type:" + Model;
                case "devices":
                    return device;
                case "parameters":
                    using (HFramegrabber grabber = new HFramegrabber(name, 1, 1, 0, 0, 0, 0, "default", -1, "default", -1.0, "false", "default", "default", 0, -1))
                        return new HTuple(grabber.features.Keys.ToArray());
                case "revision":
                    information = "1.0";
                    return new HTuple();
                case "defaults":
                    return HTuple.Of(1, 1, 0, 0, 0, 0, "default", -1, "default", -1.0, "false", "default", device, 0, -1);
            }
            throw new HalconException(1202, "Wrong value of control parameter 2 (" + query + ") in operator info_framegrabber");
        }

        public static implicit operator HTuple(HFramegrabber grabber)
        {
            return HTuple.Of(grabber);
        }

        void Check()
        {
            if (!open)
                throw new HalconException(5310, "Image acquisition: invalid handle");
        }

        public HTuple GetFramegrabberParam(HTuple param)
        {
            string name = param.S;
            lock (features)
            {
                Check();
                Feature f;
                if (name == "available_param_names")
                    return new HTuple(features.Keys.ToArray());
                if (features.TryGetValue(name, out f))
                    return f.Value.Clone();
                int i = name.LastIndexOf('_');
                if (i > 0 && features.TryGetValue(name.Substring(0, i), out f))
                {
                    string suffix = name.Substring(i + 1);
                    if (suffix == "description" && f.Description != null)
                        return f.Description;
                    if (suffix == "range" && f.Range != null)
                        return f.Range.TupleConcat(f.Default);
                    if (suffix == "values" && f.Values != null)
                        return f.Values.Clone();
                }
                throw new HalconException(5321, "Image acquisition: unsupported parameter " + name + " in operator get_framegrabber_param");
            }
        }

        // A value is taken within the parameter's range (as its number type) or from its values;
        // a parameter the camera does not know is kept as given.
        public void SetFramegrabberParam(HTuple param, HTuple value)
        {
            string name = param.S;
            lock (features)
            {
                Check();
                Feature f;
                // HALCON rejects a parameter the interface does not know; this stub stores it
                // instead.
                if (!features.TryGetValue(name, out f))
                {
                    features[name] = new Feature { Value = value.Clone(), Default = value.Clone() };
                    return;
                }
                string text = value.Length == 1 ? value.ToString() : null;
                double v;
                if (f.Range != null && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out v)
                    && v >= f.Range[0].D && v <= f.Range[1].D)
                    f.Value = f.Default.items[0] is double ? (HTuple)v : (int)Math.Round(v);
                else if (f.Values != null && f.Values.ToSArr().Contains(text))
                    f.Value = f.Values[Array.IndexOf(f.Values.ToSArr(), text)];
                else if (f.Range != null || f.Values != null)
                    throw new HalconException(5326, "Image acquisition: invalid parameter value " + value.ToString() + " for " + name + " in operator set_framegrabber_param");
                else
                    f.Value = value.Clone();
            }
        }

        public HImage GrabImage()
        {
            double exposure, gain, rate;
            bool flipX, flipY;
            lock (features)
            {
                Check();
                exposure = features[exposureName].Value.D;
                gain = features[gainName].Value.D;
                rate = features[rateName].Value.D;
                flipX = features.ContainsKey("ReverseX") && features["ReverseX"].Value.D != 0;
                flipY = features.ContainsKey("ReverseY") && features["ReverseY"].Value.D != 0;
            }
            // grab_timeout, TriggerMode and external_trigger are never read here: a grab always
            // waits for the next frame time and never times out or waits for a trigger.
            long wait = nextFrame - clock.ElapsedMilliseconds;
            if (wait > 0)
                Thread.Sleep((int)wait);
            nextFrame = clock.ElapsedMilliseconds + (long)(1000 / rate);

            // The scene brightens from 0.1 at the top left to 1 at the bottom right; one level per
            // sum of row and column.
            double scale = 255 * exposure / FullScaleExposure * Math.Pow(10, gain / 20);
            byte[] level = new byte[width + height - 1];
            for (int i = 0; i < level.Length; i++)
                level[i] = (byte)Math.Min(255, Math.Round(scale * (0.1 + 0.9 * i / Math.Max(1, width + height - 2))));
            byte[] pixels = new byte[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    pixels[y * width + x] = level[(flipX ? width - 1 - x : x) + (flipY ? height - 1 - y : y)];
            return new HImage(width, height, pixels);
        }

        /// <summary>
        /// Only checks the handle: no asynchronous grab is started and maxDelay is ignored, unlike
        /// HALCON, which starts the acquisition here.
        /// </summary>
        public void GrabImageStart(double maxDelay)
        {
            lock (features)
                Check();
        }

        public void Dispose()
        {
            lock (features)
                open = false;
        }
    }
}
