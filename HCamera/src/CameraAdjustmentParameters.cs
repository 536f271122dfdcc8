using System.Windows.Forms;
using System.Xml.Serialization;
using SyvoVio;

namespace Applets
{
    public class CameraAdjustmentParameters
    {
        /// <summary>
        /// Shared instance, created when the type is first used. Because the constructor is public,
        /// other instances can still be made, and Load and Save act only on the instance they are
        /// called on.
        /// </summary>
        public static CameraAdjustmentParameters I = new CameraAdjustmentParameters();

        /// <summary>
        /// Fields are public and not readonly so that Load can pass each one by ref and overwrite
        /// it in place.
        /// </summary>
        public bool BacklightCompensation = false;
        public bool AutoBrightness = false;
        /// <summary>
        /// Most numeric adjustments start at 50.0, each paired with the Auto flag declared just
        /// above it. The shown code stores the flag and the value independently and never relates
        /// the two.
        /// </summary>
        public double Brightness = 50.0;
        public bool AutoContrast = false;
        public double Contrast = 50.0;
        public bool AutoExposure = false;
        public double Exposure = 50.0;
        public bool FlipHorizontal = false;
        public bool FlipVertical = false;
        public bool AutoFocus = false;
        public double Focus = 50.0;
        public bool AutoFrameRate = false;
        /// <summary>
        /// FrameRate is the only numeric adjustment with a different starting value: 7.5 instead of
        /// 50.0.
        /// </summary>
        public double FrameRate = 7.5;
        public bool AutoGamma = false;
        public double Gamma = 50.0;
        public bool AutoHue = false;
        public double Hue = 50.0;
        public bool AutoSaturation = false;
        public double Saturation = 50.0;
        public bool AutoIris = false;
        public double Iris = 50.0;
        public bool AutoSharpness = false;
        public double Sharpness = 50.0;
        public bool AutoVideoGain = false;
        public double VideoGain = 50.0;
        public bool AutoWhiteBalance = false;
        public double WhiteBalance = 50.0;

        /// <summary>
        /// Makes one LoadPara call per field, passing the field by ref so the stored value replaces
        /// it. Each key string equals its field name, and Save uses the identical strings, so a key
        /// renamed in only one of the two methods breaks the round trip for that field.
        /// </summary>
        public void Load()
        {
            App.DataBase.LoadPara("Adjustments", "BacklightCompensation", ref this.BacklightCompensation);
            App.DataBase.LoadPara("Adjustments", "AutoBrightness", ref this.AutoBrightness);
            App.DataBase.LoadPara("Adjustments", "Brightness", ref this.Brightness);

            App.DataBase.LoadPara("Adjustments", "AutoContrast", ref this.AutoContrast);
            App.DataBase.LoadPara("Adjustments", "Contrast", ref this.Contrast);

            App.DataBase.LoadPara("Adjustments", "AutoExposure", ref this.AutoExposure);
            App.DataBase.LoadPara("Adjustments", "Exposure", ref this.Exposure);

            // The two flip flags, like BacklightCompensation, have no numeric partner and are read
            // as plain booleans.
            App.DataBase.LoadPara("Adjustments", "FlipHorizontal", ref this.FlipHorizontal);
            App.DataBase.LoadPara("Adjustments", "FlipVertical", ref this.FlipVertical);

            App.DataBase.LoadPara("Adjustments", "AutoFocus", ref this.AutoFocus);
            App.DataBase.LoadPara("Adjustments", "Focus", ref this.Focus);

            App.DataBase.LoadPara("Adjustments", "AutoFrameRate", ref this.AutoFrameRate);
            App.DataBase.LoadPara("Adjustments", "FrameRate", ref this.FrameRate);

            App.DataBase.LoadPara("Adjustments", "AutoGamma", ref this.AutoGamma);
            App.DataBase.LoadPara("Adjustments", "Gamma", ref this.Gamma);

            App.DataBase.LoadPara("Adjustments", "AutoHue", ref this.AutoHue);
            App.DataBase.LoadPara("Adjustments", "Hue", ref this.Hue);

            App.DataBase.LoadPara("Adjustments", "AutoSaturation", ref this.AutoSaturation);
            App.DataBase.LoadPara("Adjustments", "Saturation", ref this.Saturation);

            App.DataBase.LoadPara("Adjustments", "AutoIris", ref this.AutoIris);
            App.DataBase.LoadPara("Adjustments", "Iris", ref this.Iris);

            App.DataBase.LoadPara("Adjustments", "AutoSharpness", ref this.AutoSharpness);
            App.DataBase.LoadPara("Adjustments", "Sharpness", ref this.Sharpness);

            App.DataBase.LoadPara("Adjustments", "AutoVideoGain", ref this.AutoVideoGain);
            App.DataBase.LoadPara("Adjustments", "VideoGain", ref this.VideoGain);

            App.DataBase.LoadPara("Adjustments", "AutoWhiteBalance", ref this.AutoWhiteBalance);
            App.DataBase.LoadPara("Adjustments", "WhiteBalance", ref this.WhiteBalance);
        }

        /// <summary>
        /// Writes the current field values under the same section and key strings that Load reads,
        /// in the same order. Changes made to the fields survive only if Save runs before the next
        /// Load, because Load replaces every field.
        /// </summary>
        public void Save()
        {
            App.DataBase.SavePara("Adjustments", "BacklightCompensation", this.BacklightCompensation);
            App.DataBase.SavePara("Adjustments", "AutoBrightness", this.AutoBrightness);
            App.DataBase.SavePara("Adjustments", "Brightness", this.Brightness);

            App.DataBase.SavePara("Adjustments", "AutoContrast", this.AutoContrast);
            App.DataBase.SavePara("Adjustments", "Contrast", this.Contrast);

            App.DataBase.SavePara("Adjustments", "AutoExposure", this.AutoExposure);
            App.DataBase.SavePara("Adjustments", "Exposure", this.Exposure);

            App.DataBase.SavePara("Adjustments", "FlipHorizontal", this.FlipHorizontal);
            App.DataBase.SavePara("Adjustments", "FlipVertical", this.FlipVertical);

            App.DataBase.SavePara("Adjustments", "AutoFocus", this.AutoFocus);
            App.DataBase.SavePara("Adjustments", "Focus", this.Focus);

            App.DataBase.SavePara("Adjustments", "AutoFrameRate", this.AutoFrameRate);
            App.DataBase.SavePara("Adjustments", "FrameRate", this.FrameRate);

            App.DataBase.SavePara("Adjustments", "AutoGamma", this.AutoGamma);
            App.DataBase.SavePara("Adjustments", "Gamma", this.Gamma);

            App.DataBase.SavePara("Adjustments", "AutoHue", this.AutoHue);
            App.DataBase.SavePara("Adjustments", "Hue", this.Hue);

            App.DataBase.SavePara("Adjustments", "AutoSaturation", this.AutoSaturation);
            App.DataBase.SavePara("Adjustments", "Saturation", this.Saturation);

            App.DataBase.SavePara("Adjustments", "AutoIris", this.AutoIris);
            App.DataBase.SavePara("Adjustments", "Iris", this.Iris);

            App.DataBase.SavePara("Adjustments", "AutoSharpness", this.AutoSharpness);
            App.DataBase.SavePara("Adjustments", "Sharpness", this.Sharpness);

            App.DataBase.SavePara("Adjustments", "AutoVideoGain", this.AutoVideoGain);
            App.DataBase.SavePara("Adjustments", "VideoGain", this.VideoGain);

            App.DataBase.SavePara("Adjustments", "AutoWhiteBalance", this.AutoWhiteBalance);
            App.DataBase.SavePara("Adjustments", "WhiteBalance", this.WhiteBalance);
        }
    }
}
