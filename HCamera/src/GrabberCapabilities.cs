/*
 * Adapts a shared HALCON camera class to three acquisition interfaces, IEEE 1394 IIDC, DirectShow
 * and GigE Vision, with one subclass for each. Each subclass sets System before calling the base
 * Initialize and stores the result in EngineInitialized; Terminate calls the base only while that
 * flag is set. TranslateParaName turns generic UI parameter keys into interface-specific names,
 * which then go with the form controls to the base InitializeControls and SetParameter.
 * GrabberCapabilities runs only after the base version succeeds. It configures triggering from the
 * persisted ExternalTrigger and LineIn settings, and for GigE it adds model-specific setup.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using HalconDotNet;
using SyvoVio;

namespace Applets
{
    /// <summary>
    /// Camera on HALCON's 1394IIDC interface. Almost every key passes through unchanged, and the
    /// trigger source is chosen in GrabberCapabilities.
    /// </summary>
    public class CameraHalcon1394IIDC:CameraHalcon,IDisposable
    {
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Sets the interface name before the base call. The base result is both stored in
        /// EngineInitialized and returned.
        /// </summary>
        public override bool Initialize()
        {
            bool rc = false;

            this.System = "1394IIDC";
            rc = base.Initialize();
            if (rc)
            {
            }

            EngineInitialized = rc;
            return rc;
        }

        /// <summary>
        /// Calls the base only when Initialize succeeded. The flag is cleared either way, so a
        /// second Terminate skips the base call.
        /// </summary>
        public override void Terminate()
        {
            if (EngineInitialized == true)
            {
                base.Terminate();
            }
            EngineInitialized = false;
        }


        /// <summary>
        /// Renames only two keys. Every other key, including unknown ones, comes back unchanged.
        /// For example, "white_balance" becomes "ub", "do_force_trigger" becomes "do_trigger", and
        /// "gain" stays "gain".
        /// </summary>
        public override string TranslateParaName(string key)
        {
            string rc = key;

            switch (key)
            {
                case "white_balance":
                    rc = "ub";
                    break;

                case "do_force_trigger":
                    rc = "do_trigger";
                    break;

                default:
                    break;
            }
            return rc;
        }

        public override void InitializeControls(
                string key,
                string token,
                Label lbl,
                CheckBox chk,
                TextBox txt,
                Button btn,
                ComboBox cbx)
        {
            // The incoming token is ignored; the controls are bound to the name translated from
            // key.
            string newtoken = TranslateParaName(key);

            base.InitializeControls(key, newtoken, lbl, chk, txt, btn, cbx);
        }


        //-------------------------------------------------------------

        public override bool SetParameter(
                string key,
                string token,
                CheckBox chk,
                TextBox txt,
                Button btn,
                ComboBox cbx)
        {
            // The checkbox is applied first, without the text box. If it ends up checked, the text
            // box is skipped and the checkbox result is returned. Otherwise the text box, when
            // present, is applied and its result replaces the checkbox result. With neither
            // control, the result is false.
            bool rc = false;
            string newtoken = TranslateParaName(key);

            if (chk != null)
            {
                rc = base.SetParameter(key, newtoken, chk, null, btn, cbx);
                if (chk.Checked)
                {
                    return rc;
                }
            }

            if (txt != null)
            {
                rc = base.SetParameter(key, newtoken, null, txt, null, null);
                return rc;
            }
            else
            {
                return rc;
            }
        }


        //-------------------------------------------------------------

        public override bool GrabberCapabilities()
        {
            // Trigger setup runs only if the base capabilities step succeeded; a base failure
            // returns false immediately.
            bool rc = base.GrabberCapabilities();
            if (rc == false)
            {
                return false;
            }

            try
            {
                // ExternalTrigger is a string compared exactly with "true", so values such as
                // "True" or "1" select the software trigger.
                if (HCameraApplet.PersistedCameraSetupParameters.ExternalTrigger == "true")
                {
                    this.Framegrabber.SetFramegrabberParam("trigger_source", "rising");
                }
                else
                {
                    this.Framegrabber.SetFramegrabberParam("trigger_source", "software");
                }
            }
            catch (HalconDotNet.HalconException e)
            {
                // A failure to set the trigger source is logged but does not fail the method. It
                // returns true once the base step has succeeded.
                Logger.I.WriteException(1, e, "SetTriggerParam");
            }
            return true;
        }
    }

    //____________________________________________________________________________________________
    //____________________________________________________________________________________________
    //____________________________________________________________________________________________
    public class CameraHalconDirectShow:CameraHalcon,IDisposable
    {
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Same pattern as the 1394 class, with System set to "DirectShow".
        /// </summary>
        public override bool Initialize()
        {
            bool rc = false;

            this.System = "DirectShow";
            rc = base.Initialize();
            if (rc)
            {
            }

            EngineInitialized = rc;
            return rc;
        }

        public override void Terminate()
        {
            if (EngineInitialized == true)
            {
                base.Terminate();
            }
            EngineInitialized = false;
        }

        /// <summary>
        /// Maps exposure onto the "brightness" name, frame rate onto "available_frame_rates", and
        /// video gain onto an empty name. Any other key is returned unchanged.
        /// </summary>
        public override string TranslateParaName(string key)
        {
            string rc = key;
            switch (key)
            {
                case "exposure":
                    rc = "brightness";
                    break;

                case "video_gain":
                    rc = "";
                    break;

                case "frame_rate":
                    rc = "available_frame_rates";
                    break;

                default:
                    break;
            }
            return rc;
        }


        public override void InitializeControls(
                string key,
                string token,
                Label lbl,
                CheckBox chk,
                TextBox txt,
                Button btn,
                ComboBox cbx)
        {
            string newtoken = TranslateParaName(key);

            base.InitializeControls(key, newtoken, lbl, chk, txt, btn, cbx);
        }

        /// <summary>
        /// Labels and enables up to two dialog buttons from the ';'-separated "available_dialogs"
        /// value. For example, "A;B;C" gives dlg1 the text "A" and dlg2 the text "B", and "C" is
        /// dropped. An empty value or any exception leaves both buttons as the base call set them.
        /// </summary>
        public override void InitializeDialogButtons(
                Button dlg1,
                Button dlg2)
        {
            base.InitializeDialogButtons(dlg1, dlg2);

            try
            {
                HTuple paramTemp_name;
                string name;
                paramTemp_name = this.Framegrabber.GetFramegrabberParam("available_dialogs");
                name = paramTemp_name.ToString().Trim();
                if (name == "")
                {
                    return;
                }

                string[] parts = name.Split(new char[] { ';' });

                if (parts.Length > 0)
                {
                    dlg1.Text = parts[0];
                    dlg1.Enabled = true;
                }
                if (parts.Length > 1)
                {
                    dlg2.Text = parts[1];
                    dlg2.Enabled = true;
                }
            }
            catch { }
        }


        /// <summary>
        /// When the dialog name contains "pin", the camera is closed before the dialog opens and
        /// silently re-initialized afterwards, even if opening the dialog threw. Any other dialog
        /// opens on the running camera.
        /// </summary>
        public override void OpenDialog(string dlgname)
        {
            bool offlaptop = (dlgname.IndexOf("pin") >= 0);

            if (offlaptop == true)
            {
                this.CloseCamera();
            }

            try
            {
                this.Framegrabber.SetFramegrabberParam("do_open_dialog", dlgname);
            }
            catch { }

            if (offlaptop == true)
            {
                this.InitializeCamera(true);
            }
        }
        //--------------------------------------------------

        public override bool SetParameter(
                string key,
                string token,
                CheckBox chk,
                TextBox txt,
                Button btn,
                ComboBox cbx)
        {
            // With a checkbox, the checkbox is always applied; the text box (and, for frame rate,
            // the combo box) is applied only when it is unchecked. The value returned is whatever
            // the last call returned. Without a checkbox, only the text box is applied.
            bool rc = false;
            string newtoken = TranslateParaName(key);

            if (chk != null)
            {
                switch (key)
                {
                    case "frame_rate":
                        // For frame rate, the checkbox and the combo box go to
                        // "available_frame_rates", while the manual text value below goes to the
                        // untranslated "frame_rate" name.
                        newtoken = "available_frame_rates";
                        rc = base.SetParameter(key, newtoken, chk, null, null, cbx);
                        if (chk.Checked == false)
                        {
                            if (cbx != null)
                            {
                                rc = base.SetParameter(key, newtoken, null, null, null, cbx);
                            }
                            if (txt != null)
                            {
                                rc = base.SetParameter(key, "frame_rate", null, txt, null, null);
                            }
                        }
                        break;

                    default:
                        rc = base.SetParameter(key, newtoken, chk, null, btn, cbx);
                        if (chk.Checked == false)
                        {
                            if (txt != null)
                            {
                                rc = base.SetParameter(key, newtoken, null, txt, null, null);
                            }
                        }
                        break;
                }

                return rc;
            }
            else
            {
                if (txt != null)
                {
                    rc = base.SetParameter(key, newtoken, null, txt, null, null);
                }
                return rc;
            }
        }

        /// <summary>
        /// Runs two extra setup steps only after the base InitializeCamera succeeds. Neither step
        /// can change the returned result.
        /// </summary>
        public override bool InitializeCamera(bool silent)
        {
            bool rc = false;
            rc = base.InitializeCamera(silent);
            if (rc == false)
            {
                return rc;
            }

            try
            {
                this.Framegrabber.SetFramegrabberParam("disconnect_graph", "true");
            }
            catch (Exception e)
            {
                // A failure to set "disconnect_graph" is handed to App.IgnoreException, and setup
                // continues.
                App.IgnoreException(e, "SetFramegrabberParam disconnect_graph");
            }

            try
            {
                // Passes the persisted ExternalTrigger string as it is. Success marks the external
                // trigger available. Any exception marks both the external and the software
                // trigger unavailable.
                this.Framegrabber.SetFramegrabberParam("external_trigger",
                        HCameraApplet.PersistedCameraSetupParameters.ExternalTrigger);
                this.ExternalTriggerAvailable = true;
            }
            catch
            {
                this.ExternalTriggerAvailable = false;
                this.SoftwareTriggerAvailable = false;
            }

            return rc;
        }

        //-------------------------------------------------------------
        // GrabberCapabilities

        public override bool GrabberCapabilities()
        {
            bool rc = base.GrabberCapabilities();
            if (rc == false)
            {
                return false;
            }

            // Applies file-based parameters for this interface with a null model argument. The
            // GigE class, by contrast, passes the detected model.
            this.SetParametersFromFile(this.System, null);


            return true;
        }
    }
    //____________________________________________________________________________________________
    //____________________________________________________________________________________________
    //____________________________________________________________________________________________
    public class CameraHalconGigEVision:CameraHalcon,IDisposable
    {
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Same pattern as the other subclasses, with System set to "GigEVision".
        /// </summary>
        public override bool Initialize()
        {
            bool rc = false;

            this.System = "GigEVision";
            rc = base.Initialize();
            if (rc)
            {
            }

            EngineInitialized = rc;
            return rc;
        }

        public override void Terminate()
        {
            if (EngineInitialized == true)
            {
                base.Terminate();
            }
            EngineInitialized = false;
        }


        /// <summary>
        /// Unlike the other two classes, unknown keys map to "" rather than to themselves, and so
        /// do keys with no GigE feature. Callers in this class treat "" as "no auto feature" and
        /// skip the auto_ step. For example, "exposure" maps to "ExposureTime", "auto_exposure" to
        /// "ExposureAuto", and "gamma" to "".
        /// </summary>
        public override string TranslateParaName(string key)
        {
            string rc = "";

            switch (key)
            {
                case "exposure":
                    rc = "ExposureTime";
                    break;
                case "auto_exposure":
                    rc = "ExposureAuto";
                    break;

                case "video_gain":
                    rc = "Gain";
                    break;
                case "auto_video_gain":
                    rc = "GainAuto";
                    break;

                case "brightness":
                    rc = "";
                    break;
                case "auto_brightness":
                    rc = "";
                    break;

                case "contrast":
                    rc = "";
                    break;
                case "auto_contrast":
                    rc = "";
                    break;

                case "sharpness":
                    rc = "";
                    break;
                case "auto_sharpness":
                    rc = "";
                    break;

                case "white_balance":
                    rc = "BalanceWhite";
                    break;
                case "auto_white_balance":
                    rc = "BalanceWhiteAuto";
                    break;

                case "gamma":
                    rc = "";
                    break;
                case "auto_gamma":
                    rc = "";
                    break;

                case "hue":
                    rc = "";
                    break;
                case "auto_hue":
                    rc = "";
                    break;

                case "saturation":
                    rc = "";
                    break;
                case "auto_saturation":
                    rc = "";
                    break;

                case "iris":
                    rc = "";
                    break;
                case "auto_iris":
                    rc = "";
                    break;

                case "focus":
                    rc = "";
                    break;
                case "auto_focus":
                    rc = "";
                    break;

                case "frame_rate":
                    rc = "AcquisitionFrameRate";
                    break;
                case "auto_frame_rate":
                    rc = "AcquisitionFrameRateAuto";
                    break;

                case "backlight_compensation":
                    rc = "";
                    break;

                case "flip_horizontal":
                    rc = "ReverseX";
                    break;

                case "flip_vertical":
                    rc = "ReverseY";
                    break;

                // grab_timeout keeps its own name; it is not renamed like the camera features.
                case "grab_timeout":
                    rc = "grab_timeout";
                    break;

                case "do_force_trigger":
                    rc = "TriggerSoftware";
                    break;

                default:
                    break;
            }
            return rc;
        }

        //--------------------------------------------------

        public override void InitializeControls(
                string key,
                string token,
                Label lbl,
                CheckBox chk,
                TextBox txt,
                Button btn,
                ComboBox cbx)
        {
            Logger.I.WriteDebug("CameraHalconGigEVision, InitializeControls, Key:{0}", key);

            string newtoken;

            // The auto_<key> can be set independently on GigE cameras
            newtoken = TranslateParaName("auto_" + key);
            // An empty name, as for "auto_gamma", skips the auto step, so only the plain key below
            // is initialized.
            if (newtoken != "")
            {
                base.InitializeControls("auto_" + key, newtoken, lbl, chk, txt, btn, cbx);
            }

            newtoken = TranslateParaName(key);
            // If the checkbox is enabled at this point, the plain key is initialized without the
            // checkbox and the combo box, so those two stay bound to the auto feature. A disabled
            // or missing checkbox is passed on along with all the other controls.
            if (chk != null)
            {
                if (chk.Enabled == true)
                {
                    base.InitializeControls(key, newtoken, lbl, null, txt, btn, null);
                    if (chk != null) Logger.I.WriteDebug("2. Key={0} CheckBox.Enabled={1}", key, chk.Enabled);
                }
                else
                {
                    base.InitializeControls(key, newtoken, lbl, chk, txt, btn, cbx);
                }
            }
            else
            {
                base.InitializeControls(key, newtoken, lbl, chk, txt, btn, cbx);
            }
        }


        //-------------------------------------------------------------

        public override bool SetParameter(
                string key,
                string token,
                CheckBox chk,
                TextBox txt,
                Button btn,
                ComboBox cbx)
        {
            // Exposure, video gain and frame rate send the checkbox to their separate auto_
            // feature, and the manual value to the plain feature only when the checkbox is
            // unchecked. Any other key sends the checkbox under its own translated name.
            bool rc = false;
            string newtoken = this.TranslateParaName(key);

            if (chk != null)
            {
                switch (key)
                {
                    case "exposure":
                        // The exposure checkbox drives "ExposureAuto". The text box goes to
                        // "ExposureTime" only while the checkbox is unchecked.
                        rc = base.SetParameter("auto_exposure", this.TranslateParaName("auto_exposure"), chk, null, btn, cbx);
                        if (chk.Checked == false)
                        {
                            if (txt != null)
                            {
                                rc = base.SetParameter(key, newtoken, null, txt, null, null);
                            }
                        }
                        break;

                    case "video_gain":
                        rc = base.SetParameter("auto_video_gain", this.TranslateParaName("auto_video_gain"), chk, null, btn, cbx);
                        if (chk.Checked == false)
                        {
                            if (txt != null)
                            {
                                rc = base.SetParameter(key, newtoken, null, txt, null, null);
                            }
                        }
                        break;

                    case "frame_rate":
                        // With the checkbox unchecked, both the combo box and the text box go to
                        // "AcquisitionFrameRate". The text box is applied last, so its result is
                        // the one kept.
                        rc = base.SetParameter("auto_frame_rate", this.TranslateParaName("auto_frame_rate"), chk, null, null, cbx);
                        if (chk.Checked == false)
                        {
                            if (cbx != null)
                            {
                                rc = base.SetParameter(key, newtoken, null, null, null, cbx);
                            }
                            if (txt != null)
                            {
                                rc = base.SetParameter(key, newtoken, null, txt, null, null);
                            }
                        }
                        break;

                    default:
                        rc = base.SetParameter(key, newtoken, chk, null, btn, cbx);
                        if (chk.Checked == false)
                        {
                            if (txt != null)
                            {
                                rc = base.SetParameter(key, newtoken, null, txt, null, null);
                            }
                        }
                        break;
                }
                // A true result ends the method here. A false result falls through, so the text
                // box is applied once more with the manual name even when the checkbox is checked.
                if (rc == true)
                {
                    return rc;
                }
            }


            if (txt != null)
            {
                rc = base.SetParameter(key, newtoken, null, txt, null, null);
                return rc;
            }
            else
            {
                // With no text box but a button, the button and combo box go to the auto_ feature,
                // if the key has one.
                if (btn != null)
                {
                    newtoken = TranslateParaName("auto_" + key);
                    if (newtoken != "")
                    {
                        rc = base.SetParameter("auto_" + key, newtoken, null, null, btn, cbx);
                        return rc;
                    }
                }
            }
            // False here means no control was applied, or the last call applied failed.
            return rc;
        }

        public override bool GrabberCapabilities()
        {
            // The device strings are read before the base call, so they are logged even when the
            // base step fails.
            string vendor = this.GetFramegrabberString("DeviceVendorName");
            string model = this.GetFramegrabberString("DeviceModelName");
            string version = this.GetFramegrabberString("DeviceVersion");
            string manufacturer = this.GetFramegrabberString("DeviceManufacturerInfo");
            Logger.I.Write("GrabberCapabilities \"{0}\" \"{1}\" \"{2}\" \"{3}\"",
                    vendor, model, manufacturer, version);

            bool rc = base.GrabberCapabilities();
            if (rc == false)
            {
                return false;
            }

            // Initialize the maximum sensor size
            try
            {
                // The maximum sensor size is shown on the setup form and enables its labels. Any
                // failure, including a failed cast, leaves those labels as they were.
                int swid = (int)this.Framegrabber.GetFramegrabberParam("WidthMax");
                int sht = (int)this.Framegrabber.GetFramegrabberParam("HeightMax");

                HCameraApplet.Setup.labelSensorWidth.Text = swid.ToString();
                HCameraApplet.Setup.labelSensorHeight.Text = sht.ToString();
                HCameraApplet.Setup.label17.Enabled = true;
                HCameraApplet.Setup.label18.Enabled = true;
            }
            catch { }


            // Set parameters associated with external hardware triggered images
            try
            {
                // Each trigger-mode step has its own try, so a feature the camera rejects is
                // logged and the remaining steps still run.
                this.Framegrabber.SetFramegrabberParam("AcquisitionMode", "Continuous");
            }
            catch (HalconDotNet.HalconException e)
            {
                Logger.I.WriteException(1, e, "AcquisitionMode Continuous");
            }

            try
            {
                this.Framegrabber.SetFramegrabberParam("TriggerSelector", "FrameStart");
            }
            catch (HalconDotNet.HalconException e)
            {
                Logger.I.WriteException(1, e, "TriggerSelector FrameStart");
            }

            try
            {
                this.Framegrabber.SetFramegrabberParam("TriggerMode", "On");
            }
            catch (HalconDotNet.HalconException e)
            {
                Logger.I.WriteException(1, e, "TriggerMode On");
            }

            try
            {
                if (HCameraApplet.PersistedCameraSetupParameters.ExternalTrigger == "true")
                {
                    // The HW trigger for the GigE camera is the camera.ini LineIn value
                    string trigin = "Line1";
                    // A negative LineIn falls back to "Line1". For example, LineIn 2 gives "Line2"
                    // and LineIn -1 gives "Line1".
                    if (HCameraApplet.PersistedCameraSetupParameters.LineIn >= 0)
                    {
                        trigin = "Line" + HCameraApplet.PersistedCameraSetupParameters.LineIn.ToString();
                    }

                    this.Framegrabber.SetFramegrabberParam("TriggerSource", trigin);
                    Logger.I.WriteDebug("GrabberCapabilities HW trigger");
                }
                else
                {
                    this.Framegrabber.SetFramegrabberParam("TriggerSource", "Software");
                    Logger.I.WriteDebug("GrabberCapabilities SW trigger");
                }
                // This shares a try with the TriggerSource call, so if setting the source throws,
                // this is not set either.
                this.Framegrabber.SetFramegrabberParam("start_async_after_grab_async", "enable");
            }
            catch (HalconDotNet.HalconException e)
            {
                Logger.I.WriteException(1, e, "GGC SetTriggerParam TriggerSource");
            }


            //=================================================================================
            // For certain cameras do extra initialization based on vendor or model keywords

            // For the Imaging Source camera
            if (vendor == "The Imaging Source Europe GmbH")
            {
                // An exact match on one vendor name selects a Bayer pixel format. A failure is
                // logged and setup continues.
                Logger.I.Write("Detected an Imaging Source camera: " + model);
                try
                {
                    this.Framegrabber.SetFramegrabberParam("PixelFormat", "BayerGB8");
                }
                catch (Exception e)
                {
                    Logger.I.WriteException(1, e, "PixelFormat");
                }
            }


            // For one specific model name, both image axes are reversed.
            if (model == "evo4050CFLGEC")
            {
                try
                {
                    this.Framegrabber.SetFramegrabberParam("ReverseY", 1);
                    this.Framegrabber.SetFramegrabberParam("ReverseX", 1);
                    Logger.I.Write("ReverseY/X <- 1");
                }
                catch (Exception e)
                {
                    Logger.I.WriteException(1, e, "Reverse");
                }
            }


            // For the GT1920C camera
            if (model == "GT1920C")
            {
                // For another model, the TriggerSource chosen above is replaced by "Line2"
                // whatever ExternalTrigger and LineIn say. The pixel format and a DSP subregion
                // are also set.
                try
                {
                    this.Framegrabber.SetFramegrabberParam("TriggerSource", "Line2");
                    this.Framegrabber.SetFramegrabberParam("PixelFormat", "YUV422Packed");

                    this.Framegrabber.SetFramegrabberParam("DSPSubregionBottom", 1456);
                }
                catch (Exception e)
                {
                    Logger.I.WriteException(1, e, "GT1920C");
                }
            }

            // File-based parameters are applied after the hard-coded model settings and receive
            // the detected model name.
            this.SetParametersFromFile(this.System, model);

            // A parameter dump runs only for one model name, after all setup is done.
            if (model == "GO-5000C-PGE")
            {
                this.DumpParameters_GO_5000C();
            }


            // Returns true whenever the base step succeeded; each failure above is only logged.
            return true;
        }
    }
}
