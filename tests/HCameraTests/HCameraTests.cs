using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using Applets;
using HalconDotNet;
using Xunit;

namespace HCameraTests
{
    [Collection("HCamera")]
    public class HCameraTests
    {
        readonly HCameraFixture app;

        /// <summary>
        /// xUnit makes a new instance for each test, so the shared parameter singletons are reset
        /// here, whatever the test before changed: one trigger, saving on, no GPS tags, no offset,
        /// no auto exposure or gamma.
        /// </summary>
        public HCameraTests(HCameraFixture app)
        {
            this.app = app;
            CameraOptionsParameters.I.Trigger = 1;
            CameraOptionsParameters.I.SaveImages = true;
            CameraOptionsParameters.I.SaveGpsTags = false;
            CameraOptionsParameters.I.Offset.Default = 0;
            CameraAutoExposureParameters.I.AutoExposureActive = false;
            CameraAutoExposureParameters.I.GammaCorrection = false;
            Camera.SetFramegrabberAutoExposureParameters(CameraAutoExposureParameters.I);
        }

        static CameraHalcon Camera { get { return (CameraHalcon)HCameraApplet.Display.Camera; } }

        /// <summary>Names a session as the hubs do; the name is new for each run</summary>
        string OpenSession(string path)
        {
            // Six hex digits of a new GUID, so each run gets a fresh, empty session folder.
            string name = "Run" + Guid.NewGuid().ToString("N").Substring(0, 6);
            app.Writer.WriteLine("FILE PATH " + path);
            app.Writer.WriteLine("FILE NAME " + name);
            // Waits until both lines are taken, since the prefix ends with the name only after
            // FILE NAME is applied.
            HCameraFixture.WaitFor(() => HCameraApplet.FileNamePrefix != null && HCameraApplet.FileNamePrefix.EndsWith(name));
            return name;
        }

        /// <summary>The JPEG once it is written whole (it ends with its end marker)</summary>
        static Bitmap ReadImage(string file)
        {
            HCameraFixture.WaitFor(() =>
            {
                byte[] bytes = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
                // A JPEG ends with the FF D9 marker; opening the file before that marker is there
                // would read a half-written image.
                return bytes.Length > 2 && bytes[bytes.Length - 2] == 0xFF && bytes[bytes.Length - 1] == 0xD9;
            });
            return new Bitmap(file);
        }

        [Fact]
        public void ATriggerOfThisCameraSavesItsImageInTheSessionFolderWithItsGpsPosition()
        {
            CameraOptionsParameters.I.SaveGpsTags = true;
            CameraOptionsParameters.I.Height.Default = 2.0;
            // The drive does not exist here: the session goes to C.
            string name = OpenSession(@"Q:\Data");
            string folder = SyvoVio.Util.LocalPath(@"C:\Data\" + name + @"\Cam1\");
            Assert.True(Directory.Exists(folder));

            // The trigger for camera 2 must leave nothing in this camera's folder; the single file
            // checked below shows it.
            app.Writer.WriteLine("TRIGGER SAVE 2 0.005000");
            app.Writer.WriteLine("TRIGGER SAVE 1 0.010000 43200 46.5 7.25 500");
            // Waiting on station 0.01 makes sure the second trigger has been handled, not only the
            // first.
            HCameraFixture.WaitFor(() => HCameraApplet.Display.LastSnap != null && HCameraApplet.Display.LastSnap.Station.Default == 0.01);
            using (Bitmap image = ReadImage(folder + name + " 0.010 1.JPG"))
                Assert.Equal(new Size(1280, 1024), image.Size);
            SnapObject snap = HCameraApplet.Display.LastSnap;
            Assert.True(snap.Save);
            Assert.Equal(@"C:\Data\" + name + @"\Cam1\" + name + " 0.010 1.JPG", snap.FileName);
            Assert.Equal(46.5, snap.GpsPoint.Latitude);
            Assert.Equal(7.25, snap.GpsPoint.Longitude);
            // The altitude of 500 from the trigger plus the camera height of 2.0 set above gives
            // 502.
            Assert.Equal(502, snap.GpsPoint.Altitude, 9);
            Assert.Equal(new[] { name + " 0.010 1.JPG" }, Directory.GetFiles(folder).Select(Path.GetFileName));

            // A camera trigger (out of a recording) shows its image and saves none.
            HCameraFixture.Snap("TRIGGER Camera 1 0.020000");
            Assert.False(HCameraApplet.Display.LastSnap.Save);
            System.Threading.Thread.Sleep(300);
            Assert.Single(Directory.GetFiles(folder));
        }

        [Fact]
        public void TheCameraFoundIsOpenedFromTheSavedSetupWithItsParameterFileAndAdjustmentsWithinRange()
        {
            HCameraSetup setup = HCameraApplet.Setup;
            setup.buttonSearch_Click(null, null);
            HalconDevice[] devices = setup.comboBoxCamera.Items.Cast<HalconDevice>().ToArray();
            // The search lists the systems in this order; devices[2] is the USB3Vision camera
            // opened below.
            Assert.Equal(new[] { "GigEVision", "DirectShow", "USB3Vision" }, devices.Select(d => d.System));
            setup.comboBoxCamera.SelectedItem = devices[2];
            setup.buttonApply_Click(null, null);
            try
            {
                Assert.IsType<CameraHalconUSB3Vision>(HCameraApplet.Display.Camera);
                Assert.True(Camera.IsCameraOpen);
                Assert.Equal("1280", setup.labelSensorWidth.Text);
                Assert.True(setup.label17.Enabled);
                var saved = new CameraSetupParameters();
                saved.Load();
                Assert.Equal("USB3Vision", saved.System);
                Assert.Equal(devices[2].DeviceName, saved.Device);

                HCameraAdjustments adjustments = HCameraApplet.Adjustments;
                Assert.Equal("5000", adjustments.Rows["exposure"].Text.Text);
                // 2000000 lies above the exposure limit, so Apply brings it down to 1000000, as
                // the next checks show.
                adjustments.Rows["exposure"].Text.Text = "2000000";
                adjustments.Rows["video_gain"].Text.Text = "6";
                adjustments.buttonApply_Click(null, null);
                Assert.Equal("1000000", adjustments.Rows["exposure"].Text.Text);
                Assert.Equal(1000000.0, Camera.Framegrabber.GetFramegrabberParam("ExposureTime").D);
                Assert.Equal(6.0, Camera.Framegrabber.GetFramegrabberParam("Gain").D);

                adjustments.buttonSave_Click(null, null);
                string file = CameraHalcon.GetHcamFilenameForWriting("USB3Vision", "SimCam1280");
                Assert.Contains("DOUBLE ExposureTime 1000000", File.ReadAllLines(file));
                // Other values are set before the reopen, so the checks after it show that opening
                // reads the saved file back.
                Camera.Framegrabber.SetFramegrabberParam("ExposureTime", 3000.0);
                Camera.Framegrabber.SetFramegrabberParam("Gain", 0.0);
                HCameraApplet.Display.CloseCamera();
                Assert.True(HCameraApplet.Display.OpenCamera());
                Assert.Equal(1000000.0, Camera.Framegrabber.GetFramegrabberParam("ExposureTime").D);
                Assert.Equal(6.0, Camera.Framegrabber.GetFramegrabberParam("Gain").D);
            }
            finally
            {
                // The GigEVision camera is selected again so the other tests find it open.
                setup.comboBoxCamera.SelectedItem = devices[0];
                setup.buttonApply_Click(null, null);
            }
        }

        [Fact]
        public void AShortLineOfTheParameterFileIsSkippedAndTheLinesAfterItApply()
        {
            string file = CameraHalcon.GetHcamFilenameForWriting("GigEVision", "SimCam1280");
            // The second line has no value: it is skipped, ExposureTime keeps its 5000, and Gain
            // on the next line still applies.
            File.WriteAllLines(file, new[] { "# exposure and gain", "DOUBLE ExposureTime", "DOUBLE Gain 3.5" });
            try
            {
                HCameraApplet.Display.CloseCamera();
                Assert.True(HCameraApplet.Display.OpenCamera());
                Assert.Equal(3.5, Camera.Framegrabber.GetFramegrabberParam("Gain").D);
                Assert.Equal(5000.0, Camera.Framegrabber.GetFramegrabberParam("ExposureTime").D);
            }
            finally
            {
                // Reopening without the file leaves no gain of 3.5 for the tests after.
                File.Delete(file);
                HCameraApplet.Display.CloseCamera();
                HCameraApplet.Display.OpenCamera();
            }
        }

        [Fact]
        public void AutoExposureStepsExposureAndGainTowardTheWantedBrightness()
        {
            Camera.Framegrabber.SetFramegrabberParam("ExposureTime", 1000.0);
            Camera.Framegrabber.SetFramegrabberParam("Gain", 0.0);
            CameraAutoExposureParameters p = CameraAutoExposureParameters.I;
            p.AutoExposureActive = true;
            p.DesiredBrightness = 25;
            Camera.SetFramegrabberAutoExposureParameters(p);
            double[] brightness = new double[8];
            for (int i = 0; i < brightness.Length; i++)
            {
                // Each trigger gets its own station: 1.000, 1.001 and so on.
                HCameraFixture.Snap(string.Format(CultureInfo.InvariantCulture, "TRIGGER Camera 1 {0:0.000000}", 1 + i / 1000.0));
                brightness[i] = HCameraApplet.Display.CameraThreads.Brightness;
            }
            // Brightness must never fall and must end within 10% of 25 (22.5 to 27.5) after eight
            // images, with exposure and gain both raised from where they began.
            Assert.InRange(brightness[0], 5, 8);
            for (int i = 1; i < brightness.Length; i++)
                Assert.True(brightness[i] >= brightness[i - 1], string.Join(" ", brightness));
            Assert.InRange(brightness[brightness.Length - 1], 22.5, 27.5);
            Assert.InRange(Camera.Framegrabber.GetFramegrabberParam("ExposureTime").D, 1500, p.MaxExposureTime);
            Assert.InRange(Camera.Framegrabber.GetFramegrabberParam("Gain").D, p.MinGain + 1, p.MaxGain);
        }

        [Fact]
        public void TheGammaTableIsAppliedToTheImagesSaved()
        {
            Camera.Framegrabber.SetFramegrabberParam("ExposureTime", 5000.0);
            Camera.Framegrabber.SetFramegrabberParam("Gain", 0.0);
            string name = OpenSession(@"C:\Data");
            string folder = SyvoVio.Util.LocalPath(@"C:\Data\" + name + @"\Cam1\");
            HCameraFixture.Snap("TRIGGER SAVE 1 2.000000");
            CameraAutoExposureParameters.I.GammaCorrection = true;
            CameraAutoExposureParameters.I.GammaCorrectionValue = 2.0;
            Camera.SetFramegrabberAutoExposureParameters(CameraAutoExposureParameters.I);
            HCameraFixture.Snap("TRIGGER SAVE 1 2.001000");

            // The middle of the grey gradient is 70 at this exposure; gamma 2 makes it 255*(70/255)^0.5.
            using (Bitmap plain = ReadImage(folder + name + " 2.000 1.JPG"), corrected = ReadImage(folder + name + " 2.001 1.JPG"))
            {
                Assert.InRange(plain.GetPixel(640, 512).G, 67, 73);
                // 255*(70/255)^0.5 is about 134, so 131 to 137 is ±3 around it; the plain image
                // stays at 67 to 73.
                Assert.InRange(corrected.GetPixel(640, 512).G, 131, 137);
            }
        }
    }
}
