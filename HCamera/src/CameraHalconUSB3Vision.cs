/*
 * Adapts the generic HALCON camera base class to the USB3Vision interface. Initialize selects that
 * interface and records whether the engine came up, and Terminate only shuts the base down when it
 * did. TranslateParaName maps the applet's generic setting keys to camera feature names, returning
 * an empty string for keys this interface does not handle. InitializeControls and SetParameter
 * both route through it, handling the paired "auto_" key together with the plain key.
 * GrabberCapabilities logs the device identity, shows the sensor size in the setup dialog, puts
 * the camera into continuous triggered acquisition with a hardware or software source, and then
 * applies parameters from file.
 */
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// HALCON USB3 Vision framegrabber 
    /// </summary>
    public class CameraHalconUSB3Vision : CameraHalcon
    {
        /// <summary>
        /// real destructor
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public override bool Initialize()
        {
            bool terminate = false;

            // Assigned before base.Initialize is called, so the interface name is in place when
            // the base initializes; the same value is later passed to SetParametersFromFile in
            // GrabberCapabilities.
            System = "USB3Vision";
            terminate = base.Initialize();

            if (terminate == true)
            {
            }

            //work around to be abel to fill out manual params second time around
            EngineInitialized = terminate;

            return terminate;
        }

        public override void Terminate()
        {
            // The flag check keeps base.Terminate from running after a failed Initialize or a
            // second Terminate; the flag is cleared in either case, so repeated calls do nothing.
            if (EngineInitialized)
                base.Terminate();
            EngineInitialized = false;
        }

        /// <summary>
        /// TranslateParaName
        /// </summary>
        public override string TranslateParaName(string key)
        {
            // Any key not listed below, and every listed key mapped to "" (brightness, contrast,
            // sharpness, gamma, hue, saturation, iris, focus, backlight compensation), yields the
            // empty string; InitializeControls and SetParameter test for it before touching auto
            // keys.
            string name = "";
            switch (key)
            {
                // Exposure
                case "exposure":
                    name = "ExposureTime";
                    break;
                case "auto_exposure":
                    name = "ExposureAuto";
                    break;
                // Gain
                case "video_gain":
                    name = "Gain";
                    break;
                case "auto_video_gain":
                    name = "GainAuto";
                    break;

                // Brightness (seems not supported)
                case "brightness":
                    name = "";
                    break;
                case "auto_brightness":
                    name = "";
                    break;

                // Contrast
                case "contrast":
                    name = "";
                    break;
                case "auto_contrast":
                    name = "";
                    break;

                // Sharpness
                case "sharpness":
                    name = "";
                    break;
                case "auto_sharpness":
                    name = "";
                    break;

                // White balance
                case "white_balance":
                    name = "BalanceWhite";
                    break;
                case "auto_white_balance":
                    name = "BalanceWhiteAuto";
                    break;

                //Gamma
                case "gamma":
                    name = "";
                    break;
                case "auto_gamma":
                    name = "";
                    break;

                //Hue
                case "hue":
                    name = "";
                    break;
                case "auto_hue":
                    name = "";
                    break;

                //Saturation
                case "saturation":
                    name = "";
                    break;
                case "auto_saturation":
                    name = "";
                    break;

                // Iris
                case "iris":
                    name = "";
                    break;
                case "auto_iris":
                    name = "";
                    break;

                // Focus
                case "focus":
                    name = "";
                    break;
                case "auto_focus":
                    name = "";
                    break;
                // Frame rate
                case "frame_rate":
                    name = "AcquisitionFrameRate";
                    break;
                case "auto_frame_rate":
                    name = "AcquisitionFrameRateAuto";
                    break;

                case "backlight_compensation":
                    name = "";
                    break;

                // Flip. reverseX,reverseY seems the right one
                case "flip_horizontal":
                    name = "ReverseX";
                    break;
                case "flip_vertical":
                    name = "ReverseY";
                    break;

                // Unlike the other keys, grab_timeout passes through under its own name rather
                // than mapping to a camera feature name.
                case "grab_timeout":
                    name = "grab_timeout";
                    break;

                // We have no auxiliary grab mode, but we have a soft trigger
                case "do_force_trigger":
                    name = "TriggerSoftware";
                    break;
            }
            return name;
        }
        /// <summary>
        /// Initialize UI controls
        /// </summary>
        /// <param name="key">setup name</param>
        /// <param name="token">parameter name</param>
        /// <param name="lbl">Text Label</param>
        /// <param name="chk">Checkbox</param>
        /// <param name="txt">Textbox</param>
        /// <param name="btn">Auto button</param>
        /// <param name="cbx">Combobox</param>
        public override void InitializeControls(string key, string token, Label lbl, CheckBox chk, TextBox txt, Button btn, ComboBox cbx)
        {
            string p;

            // The auto variant is set up first, and only when it has a mapping, while the plain
            // key is always passed on even if its own mapping is empty. For example, "exposure"
            // initializes "auto_exposure"/ExposureAuto and then "exposure"/ExposureTime, while
            // "gamma" skips the auto step and passes an empty name.
            p = TranslateParaName("auto_" + key);
            if (p != "")
            {
                base.InitializeControls("auto_" + key, p, lbl, chk, txt, btn, cbx);
            }

            p = TranslateParaName(key);
            base.InitializeControls(key, p, lbl, chk, txt, btn, cbx);
        }

        /// <summary>
        /// SetParameter
        /// </summary>
        public override bool SetParameter(string key, string token, CheckBox chk, TextBox txt, Button btn, ComboBox cbx)
        {
            bool retval = false;
            string paramName;

            // set special params
            paramName = TranslateParaName(key);

            // For exposure, video_gain and frame_rate the checkbox drives the matching auto
            // feature; the manual value is written only while the box is unchecked, that is, while
            // auto is off.
            if (chk != null)
            {
                switch (key)
                {
                    // auto params are not listed
                    case "exposure":
                        // Example: with the box checked only ExposureAuto is written; unchecked
                        // with a textbox, ExposureAuto and then ExposureTime are written, and
                        // retval keeps the result of the last write.
                        retval = base.SetParameter("auto_exposure", "ExposureAuto", chk, null, btn, cbx);
                        if (!chk.Checked && txt != null)
                        {
                            retval = base.SetParameter(key, paramName, null, txt, null, null);
                        }
                        break;
                    case "video_gain":
                        retval = base.SetParameter("auto_video_gain", "GainAuto", chk, null, btn, cbx);
                        if (!chk.Checked && txt != null)
                        {
                            retval = base.SetParameter(key, paramName, null, txt, null, null);
                        }
                        break;
                    case "frame_rate":
                        // No button goes to the auto write here. The manual rate may come from the
                        // combobox, the textbox or both; when both are given the textbox is
                        // written second and its result is kept.
                        retval = base.SetParameter("auto_frame_rate", "AcquisitionFrameRateAuto", chk, null, null, cbx);
                        if (!chk.Checked)
                        {
                            if (cbx != null)
                            {
                                retval = base.SetParameter(key, paramName, null, null, null, cbx);
                            }
                            if (txt != null)
                            {
                                retval = base.SetParameter(key, paramName, null, txt, null, null);
                            }
                        }
                        break;
                    default:
                        // Other keys are written with the checkbox value under their own mapped
                        // name, for example flip_horizontal as ReverseX, and then with the textbox
                        // if the box is unchecked.
                        retval = base.SetParameter(key, paramName, chk, null, btn, cbx);
                        if (!chk.Checked && txt != null)
                        {
                            retval = base.SetParameter(key, paramName, null, txt, null, null);
                        }
                        break;
                }
                // Only a successful write returns here. After a failure, control falls through, so
                // a supplied textbox is written again by the block below.
                if (retval) return retval;
            }

            // set textbox
            if (txt != null)
            {
                // Returning here means the auto button is not considered whenever a textbox is
                // present.
                retval = base.SetParameter(key, paramName, null, txt, null, null);
                return retval;
            }

            // set auto button
            if (btn != null)
            {
                // this is where automatic feedback happens
                paramName = TranslateParaName("auto_" + key);
                // check if key is supported
                if (paramName != "")
                {
                    // Keys without an auto mapping, such as "gamma", skip this call and return
                    // false.
                    retval = base.SetParameter("auto_" + key, paramName, null, null, btn, cbx);
                }
            }
            // Holds the result of the last write attempted, or false if no write was made.
            return retval;
        }

        /// <summary>
        /// GrabberCapabilities
        /// </summary>
        public override bool GrabberCapabilities()
        {
            // Query grabber capabilities
            string vendor = GetFramegrabberString("DeviceVendorName");
            // The model string selects the parameter file and the GO-5000C-USB dump at the end of
            // this method.
            string model = GetFramegrabberString("DeviceModelName");
            string version = GetFramegrabberString("DeviceVersion");
            string userid = GetFramegrabberString("DeviceManufacturerInfo");
            SyvoVio.Logger.I.Write("GrabberCapabilities \"{0}\" \"{1}\" \"{2}\" \"{3}\"", vendor, model, userid, version);

            // If the base check fails, none of the acquisition or trigger setup below runs and
            // false goes back to the caller.
            bool retval = base.GrabberCapabilities();
            if (retval == false)
            {
                // error checking in caller
                return false;
            }

            try
            {
                // Any exception, whether from the read or from the int cast, skips the whole
                // block, so neither label is updated and neither caption is enabled.
                int wmax = (int)Framegrabber.GetFramegrabberParam("WidthMax");
                int hmax = (int)Framegrabber.GetFramegrabberParam("HeightMax");
                HCameraApplet.Setup.labelSensorWidth.Text = wmax.ToString();
                HCameraApplet.Setup.labelSensorHeight.Text = hmax.ToString();
                HCameraApplet.Setup.label17.Enabled = true;
                HCameraApplet.Setup.label18.Enabled = true;
            }
            catch { }

            try
            {
                // Each feature is written in its own try so that a camera rejecting one of them
                // still receives the rest; failures are only logged.
                Framegrabber.SetFramegrabberParam("AcquisitionMode", "Continuous");
            }
            catch (HalconDotNet.HalconException herr)
            {
                SyvoVio.Logger.I.WriteException(1, herr, "AcquisitionMode Continuous");
            }

            try
            {
                // The selector is set before TriggerMode because GenICam trigger features apply to
                // the currently selected trigger, here frame start.
                Framegrabber.SetFramegrabberParam("TriggerSelector", "FrameStart");
            }
            catch (HalconDotNet.HalconException herr)
            {
                SyvoVio.Logger.I.WriteException(1, herr, "TriggerSelector FrameStart");
            }

            try
            {
                Framegrabber.SetFramegrabberParam("TriggerMode", "On");
            }
            catch (HalconDotNet.HalconException herr)
            {
                SyvoVio.Logger.I.WriteException(1, herr, "TriggerMode On");
            }

            try
            {
                // Only the exact string "true" selects the Line1 hardware input; any other value,
                // including "True", selects the software trigger.
                if (HCameraApplet.PersistedCameraSetupParameters.ExternalTrigger == "true")
                {
                    Framegrabber.SetFramegrabberParam("TriggerSource", "Line1");
                    SyvoVio.Logger.I.WriteDebug("GrabberCapabilities HW trigger");
                }
                else
                {
                    Framegrabber.SetFramegrabberParam("TriggerSource", "Software"); 
                    SyvoVio.Logger.I.WriteDebug("GrabberCapabilities SW trigger");
                }

                // This write shares a try with TriggerSource, so a failed TriggerSource write
                // skips it.
                Framegrabber.SetFramegrabberParam("start_async_after_grab_async", "enable");
            }
            catch (HalconDotNet.HalconException herr)
            {
                SyvoVio.Logger.I.WriteException(1, herr, "GGC SetTriggerParam");
            }
            if (vendor == "The Imaging Source Europe GmbH")
            {                
            }
            // Runs whether or not the trigger writes succeeded, and the method then reports true
            // regardless.
            SetParametersFromFile(System, model);
            if (model == "GO-5000C-USB")
            {
                DumpParameters_GO_5000C();
            }
            return true;
        }
    }
}
