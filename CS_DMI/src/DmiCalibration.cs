using System;
using System.Windows.Forms;

namespace Applets
{
	/// <summary>
	/// Calibration of the odometer over a known length between two photo-cell marks. Start arms
	/// the start mark: the applet keeps the photo count and the DMI there (StartCount, BaseDmi).
	/// Stop arms the stop mark: at it the DMI has run the measured distance, and the calibration
	/// becomes the present one times measured over known. A result inside the limits of the system
	/// type can be applied: it is saved with the DMI device and sent to the main application.
	/// </summary>
	public partial class DmiCalibration : Form
	{
		public bool ArmedForStart = false;
		public bool ArmedForStop = false;
		public long StartCount = 0;
		public long StopCount = 0;
		public double BaseDmi = 0;
		/// <summary>Calibration the last run gives, 0 while none</summary>
		public int NewCalibration = 0;

		bool Run = false;
		bool StopArmed = false;
		double StopDmi = double.NaN;

		public DmiCalibration()
		{
			InitializeComponent();
			App.DataBaseText.GetLocalizedForm(this);
			// Subscribed after the applet, so the stop mark is read here at the same DMI.
			Messages.MessageReceivedEvent += Messages_MessageReceived;
		}

		private void Calibration_Load(object sender, EventArgs e)
		{
			Icon = App.Icon;
			App.DataBase.LoadForm(this);
			textBoxLength.Text = App.Devices.DmiDevice.CalibrationLength.UserText;
			WatchDog.Start();
		}

		private void Calibration_FormClosing(object sender, FormClosingEventArgs e)
		{
			App.DataBase.SaveForm(this);
			if (e.CloseReason != CloseReason.UserClosing) return;
			e.Cancel = true;
			Hide();
			Messages.ReleaseFocus();
		}

		public void Terminate()
		{
			WatchDog.Stop();
			Messages.MessageReceivedEvent -= Messages_MessageReceived;
		}

		/// <summary>Takes the known length and arms the start mark; the photo-cell messages are asked for</summary>
		public void ArmStart()
		{
			App.Devices.DmiDevice.CalibrationLength.UserText = textBoxLength.Text;
			StopArmed = ArmedForStop = false;
			StopDmi = double.NaN;
			NewCalibration = 0;
			Run = true;
			if (!(" " + Messages.Requested + " ").Contains(" PHOTO ")) Messages.Requested += " PHOTO";
			ArmedForStart = true;
		}

		/// <summary>The stop mark is armed once the start mark has been passed</summary>
		public void ArmStop()
		{
			if (!Run || ArmedForStart) return;
			StopArmed = ArmedForStop = true;
		}

		private void Messages_MessageReceived(MessageKeys newMessage)
		{
			if (newMessage != MessageKeys.PHOTO || !StopArmed || ArmedForStop) return;
			StopArmed = Run = false;
			StopDmi = Messages.MessageData.Dmi.Default;
			NewCalibration = (int)Math.Round(App.Devices.DmiDevice.Calibration * Math.Abs(StopDmi - BaseDmi) / App.Devices.DmiDevice.CalibrationLength.Default);
		}

		public bool InLimits()
		{
			return NewCalibration >= DMIApplet.CalibrationMinimum && NewCalibration <= DMIApplet.CalibrationMaximum;
		}

		public void Apply()
		{
			if (!InLimits()) return;
			App.Devices.DmiDevice.Calibration = NewCalibration;
			App.Devices.DmiDevice.SaveDevice();
			Messages.Send_SET_DMI(Messages.MessageData.DmiDirection, Messages.MessageData.Dmi.Default, double.NaN, NewCalibration);
			NewCalibration = 0;
		}

		private void WatchDog_Tick(object sender, EventArgs e)
		{
			if (!textBoxLength.Focused) textBoxLength.Text = App.Devices.DmiDevice.CalibrationLength.UserText;
			labelLengthUnit.Text = App.Devices.DmiDevice.CalibrationLength.UnitLabel();
			labelStart.Text = ArmedForStart ? "..." : StartCount + " : " + new NumericStation(BaseDmi).UserText;
			labelStop.Text = ArmedForStop ? "..." : StopCount + " : " + new NumericStation(StopDmi).UserText;
			labelResult.Text = App.Devices.DmiDevice.Calibration + (NewCalibration == 0 ? "" : " > " + NewCalibration
				+ (InLimits() ? "" : " (" + DMIApplet.CalibrationMinimum + " - " + DMIApplet.CalibrationMaximum + ")"));
			buttonStop.Enabled = Run && !ArmedForStart && !StopArmed;
			buttonApply.Enabled = NewCalibration != 0 && InLimits();
		}

		private void buttonStart_Click(object sender, EventArgs e)
		{
			ArmStart();
		}

		private void buttonStop_Click(object sender, EventArgs e)
		{
			ArmStop();
		}

		private void buttonApply_Click(object sender, EventArgs e)
		{
			Apply();
		}
	}
}
