/*
 * Specializes a Halcon-based camera for the "uEye" system. Initialize sets the System value before
 * delegating to the base class, and records the result in EngineInitialized, which Terminate
 * checks before tearing down. Parameter handling renames one internal key to its Halcon name
 * before passing it to the base control and setter methods. Once the base capability check
 * succeeds, GrabberCapabilities shows the sensor size on the setup form and configures triggering
 * from the persisted setup.
 */
using System;
using System.Windows.Forms;
using HalconDotNet;
using SyvoVio;


namespace Applets
{
    public class CameraHalconuEye : CameraHalcon, IDisposable
    {
        /// <summary>
        /// Overriding Dispose to release all resources
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Overridng Initialize to do additional custom processing
        /// </summary>
        public override bool Initialize()
        {
            Boolean b = false;

            // Assigned before the base call, so the value is already in place when base.Initialize
            // runs.
            System = "uEye";
            b = base.Initialize();
            EngineInitialized = b;
            return b;
        }

        public override void Terminate()
        {
            // Skips the base teardown when Initialize failed or never ran; the flag is cleared
            // either way, so a second Terminate does nothing.
            if (EngineInitialized)
            {
                base.Terminate();
            }
            EngineInitialized = false;
        }

        /// <summary>
        /// Translate internal parameter names back to the 'Halcon' names
        /// </summary>
        public override string TranslateParaName(string key)
        {
            string s = key;

            // Only "auto_video_gain" is renamed, to "agc"; any other key, for example "exposure",
            // comes back unchanged.
            switch (key)
            {
                case "auto_video_gain":
                    s = "agc";
                    break;
            }
            return s;
        }
        

        public override void InitializeControls
            (string key, string token, Label lbl, CheckBox chk, TextBox txt, Button btn, ComboBox cbx)
        {
            // The incoming token is ignored, and the translated key is passed as the token
            // instead.
            string s = TranslateParaName(key);
            base.InitializeControls(key, s, lbl, chk, txt, btn, cbx);
        }

        public override bool SetParameter(string key, string token, CheckBox chk, TextBox txt, Button btn, ComboBox cbx)
        {
            string s = TranslateParaName(key);
            return base.SetParameter(key, s, chk, txt, btn, cbx);
        }

        /// <summary>
        /// Properly set external trigger parameter
        /// </summary>
        public override bool GrabberCapabilities()
        {
            bool cap = base.GrabberCapabilities();
            if (!cap) return false;

            //read back the actual sensor size
            try
            {
                // The tuple holds width then height; if the read fails, the labels keep their
                // previous text and enabled state.
                HTuple htSensorSize = Framegrabber.GetFramegrabberParam("sensor_size");
                int width = htSensorSize[0].I;
                int height = htSensorSize[1].I;

                HCameraApplet.Setup.labelSensorWidth.Text = width.ToString();
                HCameraApplet.Setup.labelSensorHeight.Text = height.ToString();

                HCameraApplet.Setup.label17.Enabled = true;
                HCameraApplet.Setup.label18.Enabled = true;
            }
            catch { }

            //external trigger: rising edge and start grabbing; otherwise software trigger
            try
            {
                // Compared as the exact string "true"; any other value, including "True", selects
                // software triggering.
                if (HCameraApplet.PersistedCameraSetupParameters.ExternalTrigger == "true")
                {
                    Framegrabber.SetFramegrabberParam("trigger_signal", "rising");

                    // Asynchronous grabbing is started here only in the external-trigger case.
                    Framegrabber.GrabImageStart(-1.0);
                }
                else
                {
                    Framegrabber.SetFramegrabberParam("trigger_signal", "software");
                    Framegrabber.SetFramegrabberParam("start_async_after_grab_async", "disable");
                }
            }
            catch(HalconException ex)
            {
                // Trigger setup failures are only logged, and the method still returns true.
                Logger.I.WriteException(LogLevel.Debug, ex, "GGC SetTriggerParam");
            }
            return true;
        }

    }
}
