/*
 * Adjusts exposure and gain on a Halcon frame grabber from the brightness of each grabbed image.
 * On the first frame it builds a region of thin horizontal strips below a horizon line. Each call
 * then measures the mean grey value there and converts it to a brightness on a 0 to 100 scale. It
 * moves exposure and gain toward the desired brightness within the configured limits and writes
 * changed values back to the grabber. The region, the mode and a reset flag persist between calls:
 * Reset only sets the flag, and the next call acts on it. Results, and failures to write values,
 * go to subscribers of updateEvent.
 */
using System;
using System.Linq;
using System.Text;
using HalconDotNet;

namespace Applets
{
    public class HalconAutoExposure
    {
        /// <summary>
        /// Fraction of the image width cut from each side of every strip: a 1000-pixel-wide image
        /// gives columns 150 to 850.
        /// </summary>
        public static readonly HTuple HvMargin = 0.15;
        public delegate void UpdateDelegate(bool change, double exposureTime, double gain, double brightness, string text);
        /// <summary>
        /// Receives whether any value was written, the exposure and gain read at the start of the
        /// call, the brightness and a status text.
        /// </summary>
        public event UpdateDelegate updateEvent;

        /// <summary>
        /// Built from the first image and cleared by a reset, so the next image rebuilds it.
        /// </summary>
        HObject ho_ROI_1 = null;
        HTuple hv_Area = new HTuple();
        public HTuple hv_WhiteArea = new HTuple();
        public HTuple hv_Brightness = new HTuple();
        public HTuple hv_Gain = new HTuple();
        /// <summary>
        /// Image size read on the first frame; init_roi reads these fields, so they must be set
        /// before it runs.
        /// </summary>
        public HTuple hv_W = new HTuple();
        public HTuple hv_H = new HTuple();
        public HTuple hv_NewExposureTime = new HTuple();
        public HTuple hv_Intensity = new HTuple();
        public HTuple hv_IntensityDeviation = new HTuple();
        bool reset = false;
        bool canAdjustGain = false;
        bool canAdjustExposure = false;
        /// <summary>
        /// Set once an exception has been logged, and not cleared anywhere in this class, so only
        /// the first exception is logged.
        /// </summary>
        bool errorState = false;
        enum AEmode { mingain = 1, adjgain = 2, maxgain = 3 };
        AEmode aemode = AEmode.mingain;
        private CameraHalcon cameraHalcon;
        string exposureName, gainName;
        /// <summary>
        /// False when the camera gives no name for the gain parameter; gain then reads as 0.0 and
        /// is never written.
        /// </summary>
        bool gainSupported;

        public HalconAutoExposure(CameraHalcon cameraHalcon)
        {
            this.cameraHalcon = cameraHalcon;

            // The parameter names come from the camera's TranslateParaName, so each camera class
            // decides what the grabber calls them.
            exposureName = cameraHalcon.TranslateParaName("exposure");
            gainName = cameraHalcon.TranslateParaName("video_gain");
            gainSupported = !string.IsNullOrEmpty(gainName);
        }

        /// <summary>
        /// Compares with an absolute tolerance of 1e-6, so smaller differences count as equal.
        /// </summary>
        private bool Same(double d1, double d2)
        {
            double d = d1 - d2;
            return Math.Abs(d) < 1.0e-6;
        }

        /// <summary>
        /// Horizon is a percentage measured up from the bottom of the image. For Horizon 40 and H =
        /// 1000, h1 is 0.6, so the first strip, 5 rows high, starts at row 600. Ten more strips
        /// follow at steps of (0.95 - 0.6) / 10 = 0.035 of the height, the last starting at row
        /// 950. The union of all eleven strips is returned with its area, and the centre outputs
        /// are discarded.
        /// </summary>
        public void init_roi(out HObject ho_ROI_1, HTuple hv_Horizon, out HTuple hv_Area)
        {
            hv_Horizon = hv_Horizon / 100.0;
            HObject[] OTemp = new HObject[20];
            HObject ho_ROI1 = null;
            HTuple hv_Horizontal = null;
            HTuple hv_Steps = null;
            HTuple hv_Index = null;
            HTuple hv_Column = null;
            HTuple hv_h1 = hv_Horizon.Clone();
            // Initialize local and output iconic variables 
            HOperatorSet.GenEmptyObj(out ho_ROI_1);
            HOperatorSet.GenEmptyObj(out ho_ROI1);
            hv_h1 = 1.0 - hv_h1;
            hv_Horizontal = hv_h1.Clone();
            ho_ROI_1.Dispose();
            HOperatorSet.GenRectangle1(out ho_ROI_1, hv_H * hv_Horizontal, hv_W * HvMargin
                , (hv_H * hv_Horizontal) + 5, hv_W - (hv_W * HvMargin));

            hv_Steps = 10;
            HTuple end_val35 = hv_Steps;
            HTuple step_val35 = 1;
            for (hv_Index = 1; hv_Index.Continue(end_val35, step_val35); hv_Index = hv_Index.TupleAdd(step_val35))
            {
                hv_Horizontal += ((0.95 - hv_h1) / hv_Steps);
                ho_ROI1.Dispose();
                HOperatorSet.GenRectangle1(out ho_ROI1, hv_H * hv_Horizontal, hv_W * HvMargin,
                    (hv_H * hv_Horizontal) + 5, hv_W - (hv_W * HvMargin));
                // Each pass builds the new union into a temporary and disposes the previous union
                // before taking the new one.
                HOperatorSet.Union2(ho_ROI_1, ho_ROI1, out OTemp[0]);
                ho_ROI_1.Dispose();
                ho_ROI_1 = OTemp[0];
            }
            HOperatorSet.AreaCenter(ho_ROI_1, out hv_Area, out hv_Horizontal, out hv_Column);
            ho_ROI1.Dispose();

        }
        /// <summary>
        /// Only sets the flag. The next AdjustExposureTimeInternal call picks a mode from the
        /// current gain, drops the region and skips that frame's correction step.
        /// </summary>
        public void Reset()
        {
            reset = true;
        }

        /**********************************************************************************
        /* The AdjustExposureTime routine sets the exposure_time parameter 
        /* so that no saturation occurs in the image and the entire dynamic 
        /* range of the image sensor is utilized to its extent. It returns 
        /* the measured brightness of the image, or -1.0 if the adjustment
        /* failed.
        .**********************************************************************************/
        public double AdjustExposureTime(HFramegrabber grabber, CameraAutoExposureParameters parameters, ref HImage ho_Image)
        {
            // Building the region needs the image size, so the first call reads W and H from the
            // image and uses the current Horizon; a later change to Horizon takes effect only
            // after a Reset.
            if (ho_ROI_1 == null)
            {
                HOperatorSet.GetImageSize(ho_Image, out hv_W, out hv_H);
                init_roi(out ho_ROI_1, parameters.Horizon, out hv_Area);
            }

            HTuple hv_Width;
            HOperatorSet.GetSystem("width",out hv_Width);
            
            // Exceptions from measuring or from reading grabber parameters arrive here; failures
            // to write values are caught inside and never reach this handler.
            try
            {
                return AdjustExposureTimeInternal(parameters, ho_Image
                                   , hv_Area, grabber, out hv_Brightness, out hv_NewExposureTime);
            }
            catch (Exception e)
            {
                if (!errorState)
                    SyvoVio.Logger.I.WriteException(1, e, "AdjustExposureTimeInternal");
                errorState = true;
            }
            return -1.0;
        }

        /// <summary>
        /// Needs ho_ROI_1 to be built already. Reads the current exposure and gain, computes new
        /// values unless a reset is pending, then clamps them and writes only those that changed.
        /// </summary>
        public double AdjustExposureTimeInternal(CameraAutoExposureParameters param, HObject ho_Image, HTuple hv_Area, HTuple hv_AcqHandle, out HTuple hv_Brightness, out HTuple hv_ExposureTime)
        {
            HObject ho_WhiteRegion;

            // Initialize local and output iconic variables 
            HOperatorSet.GenEmptyObj(out ho_WhiteRegion);
            ho_WhiteRegion.Dispose();
            HOperatorSet.ReduceDomain(ho_Image, ho_ROI_1, out ho_WhiteRegion);
            HOperatorSet.Intensity(ho_ROI_1, ho_Image, out hv_Intensity, out hv_IntensityDeviation);

            // brightness is 0-100
            hv_Brightness = hv_Intensity.D / 2.55;

            HOperatorSet.GetFramegrabberParam(hv_AcqHandle, exposureName, out hv_ExposureTime);
            GetGain(hv_AcqHandle, out hv_Gain);

            double gain = hv_Gain.D;
            double oldgain = hv_Gain.D;
            // The brightness scale assumes 8-bit grey values: a mean of 127.5 gives 50.
            double brightness = hv_Brightness.D;
            double desiredBrightness = param.DesiredBrightness;
            double exposure = hv_ExposureTime.D;
            double oldexposure = exposure;
            // A limit pair with equal ends marks that control as fixed: exposure is then left
            // alone, and gain is not written.
            canAdjustGain = param.MinGain != param.MaxGain;
            canAdjustExposure = param.MinExposureTime != param.MaxExposureTime;
            bool see = false;
            bool doVelocity = true;
            // A reset frame computes no correction; only the clamping below runs, which can still
            // pull values back inside the limits.
            if (reset)
            {
                reset = false;
                try
                {
                    if (Same(gain,param.MinGain))
                    {
                        aemode = AEmode.mingain;
                    }
                    else if (Same(gain, param.MaxGain))
                    {
                        aemode = AEmode.maxgain;
                    }
                    else
                    {
                        aemode = AEmode.adjgain;
                    }
                    // Dropping the region makes the next AdjustExposureTime call rebuild it from
                    // the current image size and Horizon.
                    ho_ROI_1 = null;
                }
                catch
                {
                    if (updateEvent != null)
                        updateEvent(true, -1.0, -1.0, -1.0, "SetFramegrabberParam failed");
                }
            }
            else
            {
                double mid = param.MidExposureTime;

                // Inside the dead band nothing changes: brightness 50 and target 53 give |db| = 3,
                // which is below 50 / 10 = 5.
                double db = brightness - desiredBrightness;
                if (Math.Abs(db) < brightness / 10)
                { 
                    /* closed loop when we are near the goal */
                }
                else
                {
                    bool opengain = true;
                    if (see)
                    {
                        const double limit = 40;
                        if (Math.Abs(db) > limit) db = db > 0 ? limit : -limit;
                        double c = Math.Pow(2, -db / 10);
                        if (!opengain)
                        {
                            gain = oldgain - 1 * db;
                        }
                        else if (aemode == AEmode.adjgain)
                        {
                            gain = oldgain - 1 * db;
                            if (gain <= param.MinGain) aemode = AEmode.mingain;
                            if (gain >= param.MaxGain) aemode = AEmode.maxgain;
                        }
                        else if (db > 0)
                        {
                            exposure = oldexposure * c;
                            if (aemode == AEmode.maxgain && exposure < mid)
                            {
                                exposure = mid;
                                aemode = AEmode.adjgain;
                            }
                        }
                        else
                        {
                            exposure = oldexposure * c;
                            if (aemode == AEmode.mingain && exposure > mid)
                            {
                                exposure = mid;
                                aemode = AEmode.adjgain;
                            }
                        }
                    }
                    if (doVelocity)
                    {
                        const double MAX_EXPINC = 0.30;
                        const double MAX_EXPDEC = 1.0 / 15.0;
                        if (!opengain)
                        {
                            gain = oldgain - MAX_EXPINC * db;
                        }
                        else
                        {
                            // Outside the dead band, the error db is split between exposure and
                            // gain by the weight w. Exposure is multiplied by 2^(-w*db/15) and
                            // gain shifted by -0.30*(1 - w)*db. With both controls movable, w
                            // stays 0.5 unless the step would push exposure further from
                            // MidExposureTime; then w drops to 0.2 and gain does most of the work.
                            // If only one control can move, w is 1 or 0, so that control takes the
                            // whole step.
                            double c = Math.Pow(2, -db * MAX_EXPDEC);
                            double w = 0.5;
                            double w2 = 1 - w;
                            if (db > 0)
                            {
                                // Too bright: for brightness 80 and target 50, db is 30. With
                                // exposure at or above mid, w = 0.5 halves exposure (2^-1) and
                                // lowers gain by 4.5. With exposure below mid, w = 0.2 scales
                                // exposure by 2^-0.4, about 0.76, and lowers gain by 7.2.
                                bool ok = oldexposure > param.MinExposureTime;
                                bool og = oldgain > param.MinGain;
                                if (!ok && !og)
                                {
                                    /* neither is available for decrease */
                                }
                                else
                                {
                                    if (ok && og)
                                    {
                                        if (oldexposure < mid)
                                        {
                                            w = 0.2;
                                        }
                                    }
                                    else if (ok)
                                    {
                                        w = 1;
                                    }
                                    else if (og)
                                    {
                                        w = 0;
                                    }
                                    w2 = 1 - w;
                                    if (w > 0)
                                    {
                                        c = Math.Pow(2, -MAX_EXPDEC * w * db);
                                        exposure = oldexposure * c;
                                    }
                                    if (w2 > 0)
                                    {
                                        gain = oldgain - MAX_EXPINC * w2 * db;
                                    }
                                }
                            }
                            else
                            {
                                // Too dark: a control can rise only while it is below its maximum;
                                // the weights mirror the case above, with w = 0.2 when exposure
                                // already exceeds mid.
                                bool ok = oldexposure < param.MaxExposureTime;
                                bool og = oldgain < param.MaxGain;
                                if (!ok && !og)
                                {
                                    /* neither is available for increase */
                                }
                                else
                                {
                                    if (ok && og)
                                    {
                                        if (oldexposure > mid)
                                        {
                                            w = 0.2;
                                        }
                                    }
                                    else if (ok)
                                    {
                                        w = 1;
                                    }
                                    else if (og)
                                    {
                                        w = 0;
                                    }
                                    w2 = 1 - w;
                                    if (w > 0)
                                    {
                                        c = Math.Pow(2, -MAX_EXPDEC * w * db);
                                        exposure = oldexposure * c;
                                    }
                                    if (w2 > 0)
                                    {
                                        gain = oldgain - MAX_EXPINC * w2 * db;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            bool change = false;            
            if (canAdjustExposure)
            {
                // LockExposure pins exposure to MidExposureTime whatever the computed step was.
                if (param.LockExposure)
                {
                    exposure = param.MidExposureTime;
                }
                else
                {
                    if (exposure > param.MaxExposureTime) exposure = param.MaxExposureTime;
                    if (exposure < param.MinExposureTime) exposure = param.MinExposureTime;
                }
                // The new value is compared with the exposure read from the grabber, so only a
                // real change is written. A write failure is reported through updateEvent and does
                // not stop the gain step.
                if (!Same(exposure, hv_ExposureTime.D))
                {
                    change = true;
                    try
                    {
                        SetExposureTime(hv_AcqHandle, exposure);
                    }
                    catch
                    {
                        if (updateEvent != null)
                            updateEvent(change, exposure, gain, brightness, "Cannot set exposure time to " + exposure);
                    }
                }
            }
            if (gainSupported && canAdjustGain)
            {
                // LockGain pins gain to MaxGain. Otherwise gain is clamped to the limits, and a
                // starting gain already below MinGain sets the result to MinGain whatever the step
                // was.
                if (param.LockGain)
                {
                    gain = param.MaxGain;
                }
                else
                {
                    if (gain < param.MinGain || oldgain < param.MinGain) gain = param.MinGain;
                    if (gain > param.MaxGain) gain = param.MaxGain;
                }
                if (!Same(gain, oldgain))
                {
                    change = true;
                    try
                    {
                        SetGain(hv_AcqHandle,gain);
                    }
                    catch
                    {
                        if (updateEvent != null)
                            updateEvent(change, exposure, gain, brightness, "Cannot set gain");
                    }
                }
            }
            // The reported exposure and gain are those read at the start of the call, not the new
            // values; the text is "~" whenever a value was written.
            if (updateEvent != null)
            {
                StringBuilder text = new StringBuilder();
                if (see)
                    text.Append("mode " + aemode);
                else
                    text.Append("");
                updateEvent(change, hv_ExposureTime.D, hv_Gain.D, brightness, change ? "~" : text.ToString());
            }
            ho_WhiteRegion.Dispose();

            // Brightness is returned even when a write failed, since those failures are caught
            // above.
            return brightness;
        }
        static double Scale(double value, double expoFactor, double minValue)
        {
            double result;
            if (minValue < 0)
            {
                double s = expoFactor * (value - minValue);
                result = s + minValue;
            }
            else
                result = expoFactor * value;
            return result;
        }

        void SetExposureTime(HTuple hv_AcqHandle, double exposureTime)
        {
            // Exposure is truncated to an integer before it is written, so 1234.9 is written as
            // 1234.
            HOperatorSet.SetFramegrabberParam(hv_AcqHandle, exposureName, (int)exposureTime);
        }
        void SetGain(HTuple hv_AcqHandle, double gain)
        {
            // Repeats the caller's two conditions, so nothing is written when gain is unsupported
            // or its limits are equal.
            if (gainSupported && canAdjustGain)
                HOperatorSet.SetFramegrabberParam(hv_AcqHandle, gainName, gain);
        }
        void GetGain(HTuple hv_AcqHandle, out HTuple hv_Gain)
        {
            // Without gain support, gain reads as 0.0 for both the step calculation and the
            // report.
            if (gainSupported)
                HOperatorSet.GetFramegrabberParam(hv_AcqHandle, gainName, out hv_Gain);
            else
                hv_Gain = 0.0;
        }
        double CalculateGain(double gain, bool increase, double brightness, double desiredBrightness)
        {
            return gain + (increase ? 1 : -1);
        }
    }
}
