/*
 * Hosts a stop-DMI readout, a sign control and a button that opens the digital I/O dialog.
 * InitControl hands the config to the sign control and keeps the system and image resources for
 * that dialog, while UpdateInformation refreshes the stop distance from the recording state.
 */
using System;
using System.Windows.Forms;
using DrsMainLib;
using RptMain.Properties;

namespace RptMain.Controls
{
	public partial class RptMiscControl : UserControl
	{
		public RptMiscControl()
		{
			InitializeComponent();
			// Clears the designer's "-" placeholder so the label stays blank until the first
			// UpdateInformation.
			stopDmiLabel.Text = "";
		}

        private ImageResources imageResources;

        private RptDioSystem rptDioSystem;

        internal void InitControl(RptDioSystem system, ImageResources imageResources, TalmeTo.RptRecordConfig config)
        {
            this.imageResources = imageResources;

            rptDioSystem = system;

            signControl1.InitControl(config, imageResources);

        }


        public void UpdateInformation(DraleTra.FacilityInfo facilityInfo, DrsClientLib.RecordingState recordingState)
        {
            SyvoVio.Logger.I.WriteTrace("InformationControl.UpdateInformation {0}", SyvoVio.Util.ObjectToString(facilityInfo));
            stopDmiLabel.SetDmiInMeter(recordingState.GetStopStationInMeter());
        }

        private void rptDioButton_Click(object sender, EventArgs e)
        {
            RptDioControl control = new RptDioControl();
            control.InitControl(rptDioSystem, imageResources);
            // A new dialog is built on each click from the stored system and image resources, and
            // ShowDialog blocks here until it is closed.
            control.ShowDialog();

        }
    }
}
