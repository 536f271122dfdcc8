/*
 * Keeps the settings of an auto-exposure routine and moves them between fields and the
 * "AutoExposure" section of the parameter store. The settings cover exposure time and gain limits,
 * brightness targets, a horizon value, gamma correction and filter choices. Load and Save use
 * matching key strings equal to the field names, so the two methods must change together. Clone
 * returns a copy that can be edited without touching the original, because every instance field is
 * a bool or a double.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using SyvoVio;

namespace Applets
{
    public class CameraAutoExposureParameters
    {
        /// <summary>
        /// Shared instance, created on first use of the type. The public constructor still allows
        /// other instances, and Clone produces more of them.
        /// </summary>
        public static CameraAutoExposureParameters I = new CameraAutoExposureParameters();

        public bool AutoExposureActive = false;
        public bool AutoApply = true;
        /// <summary>
        /// The default exposure times rise from 100 to 2000 to 8000. Nothing in this class checks
        /// that Min, Mid and Max keep that order after Load.
        /// </summary>
        public double MinExposureTime = 100;
        public double ExposureFactor1 = 1.04;
        public double MidExposureTime = 2000;
        public double ExposureFactor2 = 1.19;
        public double MaxExposureTime = 8000;
        public double MaxGain = 17;
        public double MinGain = 1;
        public bool LockExposure = false;
        public bool LockGain = false;
        public double MinBrightness = 10;
        /// <summary>
        /// By default DesiredBrightness (25) lies between MinBrightness (10) and MaxBrightness
        /// (90). As with the exposure times, nothing here keeps that order.
        /// </summary>
        public double DesiredBrightness = 25;
        public double MaxBrightness = 90;
        public double Horizon = 60;
        public bool AutoWhiteBalance = false;
        public bool GammaCorrection = false;
        public double GammaCorrectionValue = 1.2;
        /// <summary>
        /// By default only NoFilter is set. Load and Save handle each of the three filter flags on
        /// its own, so no rule in this class keeps exactly one of them set.
        /// </summary>
        public bool NoFilter = true;
        public bool GrayFilter = false;
        public bool BlueFilter = false;

        /// <summary>
        /// Overwrites each field in place, through ref, with the value stored under its name in the
        /// "AutoExposure" section.
        /// </summary>
        public void Load()
        {
            App.DataBase.LoadPara("AutoExposure", "AutoExposureActive", ref this.AutoExposureActive);
            App.DataBase.LoadPara("AutoExposure", "AutoApply", ref this.AutoApply);
            App.DataBase.LoadPara("AutoExposure", "MinExposureTime", ref this.MinExposureTime);
            App.DataBase.LoadPara("AutoExposure", "ExposureFactor1", ref this.ExposureFactor1);
            App.DataBase.LoadPara("AutoExposure", "MidExposureTime", ref this.MidExposureTime);
            App.DataBase.LoadPara("AutoExposure", "ExposureFactor2", ref this.ExposureFactor2);
            App.DataBase.LoadPara("AutoExposure", "MaxExposureTime", ref this.MaxExposureTime);
            App.DataBase.LoadPara("AutoExposure", "MaxGain", ref this.MaxGain);
            App.DataBase.LoadPara("AutoExposure", "MinGain", ref this.MinGain);
            App.DataBase.LoadPara("AutoExposure", "LockExposure", ref this.LockExposure);
            App.DataBase.LoadPara("AutoExposure", "LockGain", ref this.LockGain);
            App.DataBase.LoadPara("AutoExposure", "MinBrightness", ref this.MinBrightness);
            App.DataBase.LoadPara("AutoExposure", "DesiredBrightness", ref this.DesiredBrightness);
            App.DataBase.LoadPara("AutoExposure", "MaxBrightness", ref this.MaxBrightness);
            App.DataBase.LoadPara("AutoExposure", "Horizon", ref this.Horizon);
            App.DataBase.LoadPara("AutoExposure", "AutoWhiteBalance", ref this.AutoWhiteBalance);
            App.DataBase.LoadPara("AutoExposure", "GammaCorrection", ref this.GammaCorrection);
            App.DataBase.LoadPara("AutoExposure", "GammaCorrectionValue", ref this.GammaCorrectionValue);
            App.DataBase.LoadPara("AutoExposure", "NoFilter", ref this.NoFilter);
            App.DataBase.LoadPara("AutoExposure", "GrayFilter", ref this.GrayFilter);
            App.DataBase.LoadPara("AutoExposure", "BlueFilter", ref this.BlueFilter);
        }

        /// <summary>
        /// Writes every field under the same key it is loaded from. MinGain and MaxGain are written
        /// in the opposite order to Load, but each still goes under its own key.
        /// </summary>
        public void Save()
        {
            App.DataBase.SavePara("AutoExposure", "AutoExposureActive", this.AutoExposureActive);
            App.DataBase.SavePara("AutoExposure", "AutoApply", this.AutoApply);
            App.DataBase.SavePara("AutoExposure", "MinExposureTime", this.MinExposureTime);
            App.DataBase.SavePara("AutoExposure", "ExposureFactor1", this.ExposureFactor1);
            App.DataBase.SavePara("AutoExposure", "MidExposureTime", this.MidExposureTime);
            App.DataBase.SavePara("AutoExposure", "ExposureFactor2", this.ExposureFactor2);
            App.DataBase.SavePara("AutoExposure", "MaxExposureTime", this.MaxExposureTime);
            App.DataBase.SavePara("AutoExposure", "MinGain", this.MinGain);
            App.DataBase.SavePara("AutoExposure", "MaxGain", this.MaxGain);
            App.DataBase.SavePara("AutoExposure", "LockExposure", this.LockExposure);
            App.DataBase.SavePara("AutoExposure", "LockGain", this.LockGain);
            App.DataBase.SavePara("AutoExposure", "MinBrightness", this.MinBrightness);
            App.DataBase.SavePara("AutoExposure", "DesiredBrightness", this.DesiredBrightness);
            App.DataBase.SavePara("AutoExposure", "MaxBrightness", this.MaxBrightness);
            App.DataBase.SavePara("AutoExposure", "Horizon", this.Horizon);
            App.DataBase.SavePara("AutoExposure", "AutoWhiteBalance", this.AutoWhiteBalance);
            App.DataBase.SavePara("AutoExposure", "GammaCorrection", this.GammaCorrection);
            App.DataBase.SavePara("AutoExposure", "GammaCorrectionValue", this.GammaCorrectionValue);
            App.DataBase.SavePara("AutoExposure", "NoFilter", this.NoFilter);
            App.DataBase.SavePara("AutoExposure", "GrayFilter", this.GrayFilter);
            App.DataBase.SavePara("AutoExposure", "BlueFilter", this.BlueFilter);
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
