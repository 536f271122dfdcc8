using System;
using System.Collections.Generic;
using System.Threading;
using HalconDotNet;
using SyvoVio;

namespace Applets
{
    /// <summary>
    /// The grab thread of one camera. DoTrigger queues a snap; the thread grabs its image (after a
    /// software trigger when the camera is not triggered on its input line), runs the auto
    /// exposure and the gamma table on it, hands it to the display and saves it when the snap says
    /// so. With the external trigger every image the camera delivers is grabbed and goes with the
    /// oldest queued snap, if any.
    /// </summary>
    public class HCameraThreads
    {
        public delegate void NewImageDelegate(HCameraThreads sender, HImage image, SnapObject snapObject);

        public NewImageDelegate NewImageFunction { get; set; }
        public HalconAutoExposure AutoExposure { get; private set; }
        /// <summary>
        /// Triggers queued, images grabbed, images saved and grabs or saves that failed, since the
        /// last ClearCounters.
        /// </summary>
        public int Triggers = 0;
        public int Images = 0;
        public int Saved = 0;
        public int Errors = 0;
        /// <summary>
        /// Brightness (0-100) of the last image the auto exposure measured; -1 when none.
        /// </summary>
        public double Brightness = -1.0;

        private readonly HFramegrabber framegrabber;
        private readonly bool externalTrigger;
        private readonly CameraHalcon camera;
        private readonly Queue<SnapObject> snaps = new Queue<SnapObject>();
        private readonly HalconGammaCorrect gammaCorrect = new HalconGammaCorrect();
        private readonly Thread grabThread;
        private CameraAutoExposureParameters parameters = CameraAutoExposureParameters.I;
        private volatile bool stopRequested = false;
        private bool started = false;

        public HCameraThreads(HFramegrabber framegrabber, bool externalTrigger, CameraHalcon camera)
        {
            this.framegrabber = framegrabber;
            this.externalTrigger = externalTrigger;
            this.camera = camera;
            AutoExposure = new HalconAutoExposure(camera);
            grabThread = new Thread(GrabThread);
            grabThread.Name = "HCamera grab";
            grabThread.IsBackground = true;
        }

        /// <summary>
        /// The thread works on its own copy; the auto exposure starts again from the new settings.
        /// </summary>
        public void SetFramegrabberAutoExposureParameters(CameraAutoExposureParameters parameters)
        {
            this.parameters = (CameraAutoExposureParameters)parameters.Clone();
            AutoExposure.Reset();
        }

        public void StartThreads()
        {
            if (started)
                return;
            started = true;
            grabThread.Start();
        }

        public void DoTrigger(SnapObject snapObject)
        {
            lock (snaps)
            {
                snaps.Enqueue(snapObject);
                Triggers++;
                Monitor.Pulse(snaps);
            }
        }

        public void RequestStop()
        {
            stopRequested = true;
            lock (snaps)
                Monitor.Pulse(snaps);
        }

        public bool IsStopped()
        {
            return !grabThread.IsAlive;
        }

        public void ClearCounters()
        {
            Triggers = 0;
            Images = 0;
            Saved = 0;
            Errors = 0;
        }

        private void GrabThread()
        {
            Logger.I.Write("Grab thread started, external trigger {0}", externalTrigger);
            while (!stopRequested)
            {
                SnapObject snapObject = null;
                lock (snaps)
                {
                    if (snaps.Count == 0 && !externalTrigger)
                        Monitor.Wait(snaps, 100);
                    if (snaps.Count > 0)
                        snapObject = snaps.Dequeue();
                }
                if (stopRequested)
                    break;
                if (snapObject == null && !externalTrigger)
                    continue;

                HImage image;
                try
                {
                    if (!externalTrigger)
                        SoftwareTrigger();
                    image = framegrabber.GrabImage();
                    Images++;
                }
                catch (Exception ex)
                {
                    Errors++;
                    Logger.I.WriteException(1, ex, "GrabImage");
                    continue;
                }
                NewImage(image, snapObject);
            }
            Logger.I.Write("Grab thread stopped");
        }

        private void SoftwareTrigger()
        {
            string token = camera.TranslateParaName("do_force_trigger");
            if (token == "")
                return;
            try
            {
                framegrabber.SetFramegrabberParam(token, 1);
            }
            catch (HalconException ex)
            {
                App.IgnoreException(ex, "SoftwareTrigger " + token);
            }
        }

        private void NewImage(HImage image, SnapObject snapObject)
        {
            CameraAutoExposureParameters p = parameters;
            if (p.AutoExposureActive)
                Brightness = AutoExposure.AdjustExposureTime(framegrabber, p, ref image);
            if (p.GammaCorrection)
            {
                HObject corrected = gammaCorrect.GammaCorrect(image, p.GammaCorrectionValue);
                image = new HImage(corrected);
                corrected.Dispose();
            }

            if (NewImageFunction != null)
                NewImageFunction(this, image, snapObject);

            if (snapObject == null || !snapObject.Save)
            {
                image.Dispose();
                return;
            }
            try
            {
                // Tagging rewrites the file, so a tagged image is written before the thread goes
                // on; otherwise the write is left to the thread pool, which disposes the image.
                if (CameraOptionsParameters.I.SaveGpsTags)
                {
                    CameraHalcon.SaveHalconImage(image);
                    image.Dispose();
                    Saved++;
                    Exif.WriteGpsTags(false, false, SyvoVio.Util.LocalPath(snapObject.FileName),
                        snapObject.GpsPoint.Latitude, snapObject.GpsPoint.Longitude, snapObject.GpsPoint.Altitude);
                }
                else
                {
                    CameraHalcon.SaveHalconImageThreaded(image);
                    Saved++;
                }
            }
            catch (Exception ex)
            {
                Errors++;
                Logger.I.WriteException(1, ex, "Save {0}", snapObject.FileName);
            }
        }
    }
}
