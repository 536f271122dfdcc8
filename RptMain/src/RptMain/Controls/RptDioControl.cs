/*
 * Shows a modal window of digital I/O state for a system that reports its pins as two strings,
 * Inputs and Outputs, with one character per pin. InitControl must run first: it stores the system
 * and fetches the circle images. A designer timer ticks every second to recolor the connection
 * indicator and, when both strings are long enough, paint ten input and ten output boxes green for
 * '0' and gray otherwise. Ctrl-clicking one of the first four output boxes sends that pin its
 * opposite state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrsMainLib;
using RptMain.Properties;

namespace RptMain.Controls
{
    public partial class RptDioControl : Form
    {
        private ImageResources imageResources;

        private Image green;
        private Image gray;
        private Image blue;
        /// <summary>
        /// Name of the color last shown on the indicator; it starts empty, so the first tick always
        /// sets the image even though InitControl already showed gray.
        /// </summary>
        string currentColor = "";

        /// <summary>
        /// Null until InitControl, and while it is null the timer tick does nothing.
        /// </summary>
        private RptDioSystem rptDioSystem;

        public RptDioControl()
        {
            InitializeComponent();
        }

        internal void InitControl(RptDioSystem system, ImageResources imageResources)
        {
            this.imageResources = imageResources;

            rptDioSystem = system;

            // Each color name maps to an index in the small circle image list; the three images
            // are fetched once here and reused on every tick.
            int colorIndexGreen = imageResources.getCircleImageColorIndex("green");
            green = this.imageResources.getSmallCircleImageList().Images[colorIndexGreen];

            int colorIndexGray = imageResources.getCircleImageColorIndex("grey");
            gray = this.imageResources.getSmallCircleImageList().Images[colorIndexGray];

            int colorIndexBlue = imageResources.getCircleImageColorIndex("blue");
            blue = this.imageResources.getSmallCircleImageList().Images[colorIndexBlue];

            connectedPictureBox.Image = gray;
        }

		public void UpdateInformation(DraleTra.FacilityInfo facilityInfo, DrsClientLib.RecordingState recordingState)
		{
			SyvoVio.Logger.I.WriteTrace("InformationControl.UpdateInformation {0}",SyvoVio.Util.ObjectToString(facilityInfo));


		}

			/// <summary>
			/// Any state not listed keeps grey, and the image is swapped only when the name differs
			/// from currentColor, so an unchanged state costs one string compare per tick.
			/// </summary>
			private void SetConnectedColor()
        {
            string type = "grey";

            switch (rptDioSystem.ConnectState)
            {
                case SyvoVio.ConnectState.Connecting:
                    type = "orange";
                    break;
                case SyvoVio.ConnectState.Open:
                    type = "green";
                    break;
                case SyvoVio.ConnectState.Closed:
                    type = "red";
                    break;
            }

            if (type != currentColor)
            {
                currentColor = type;
                int colorIndex = imageResources.getCircleImageColorIndex(type);
                connectedPictureBox.Image = imageResources.getSmallCircleImageList().Images[colorIndex];
            }
        }

        private void out1_Click(object sender, EventArgs e)
        {
            SetOutput(1, sender);
        }

        private void out2_Click(object sender, EventArgs e)
        {
            SetOutput(2, sender);
        }

        private void out3_Click(object sender, EventArgs e)
        {
            SetOutput(3, sender);
        }

        private void out4_Click(object sender, EventArgs e)
        {
            SetOutput(4, sender);
        }

        void SetOutput(int pin, object sender)
        {
            // Plain clicks are ignored; only a click with Ctrl held changes an output.
            if (ModifierKeys.HasFlag(Keys.Control))
            {
                // Pin is 1-based and read at index pin - 1; the output is inverted. With fewer
                // than 10 output characters, true is sent; with no system, nothing.
                bool state = true;
                if (rptDioSystem != null && rptDioSystem.Outputs.Length >= 10)
                {
                    state = rptDioSystem.Outputs[pin - 1] != '1';
                }

                rptDioSystem?.SetOutput(pin, state, 0);
                PictureBox pictureBox = sender as PictureBox;
                if (pictureBox != null)
                {
                    // Blue lasts until the next tick repaints the box green or gray from the
                    // refreshed Outputs string, so at most about one second.
                    pictureBox.Image = blue;
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (rptDioSystem != null)
            {
                // This runs before the length check, so the indicator still updates while the I/O
                // strings are short.
                SetConnectedColor();
                string inputs = rptDioSystem.Inputs;
                string outputs = rptDioSystem.Outputs;
                // Shorter strings leave every pin image as last painted. Example: Outputs
                // "0100000000" shows out2 gray and out1 and out3 to out10 green.
                if (inputs.Length >= 10 && outputs.Length >= 10)
                {
                    out1.Image = outputs[0] == '0' ? green : gray;
                    out2.Image = outputs[1] == '0' ? green : gray;
                    out3.Image = outputs[2] == '0' ? green : gray;
                    out4.Image = outputs[3] == '0' ? green : gray;
                    out5.Image = outputs[4] == '0' ? green : gray;
                    out6.Image = outputs[5] == '0' ? green : gray;
                    out7.Image = outputs[6] == '0' ? green : gray;
                    out8.Image = outputs[7] == '0' ? green : gray;
                    out9.Image = outputs[8] == '0' ? green : gray;
                    out10.Image = outputs[9] == '0' ? green : gray;

                    in1.Image = inputs[0] == '0' ? green : gray;
                    in2.Image = inputs[1] == '0' ? green : gray;
                    in3.Image = inputs[2] == '0' ? green : gray;
                    in4.Image = inputs[3] == '0' ? green : gray;
                    in5.Image = inputs[4] == '0' ? green : gray;
                    in6.Image = inputs[5] == '0' ? green : gray;
                    in7.Image = inputs[6] == '0' ? green : gray;
                    in8.Image = inputs[7] == '0' ? green : gray;
                    in9.Image = inputs[8] == '0' ? green : gray;
                    in10.Image = inputs[9] == '0' ? green : gray;

                }
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Closing ends the ShowDialog call that opened this window in RptMiscControl.
            Close();
        }
    }
}
