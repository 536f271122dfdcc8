using System;
using System.Windows.Forms;

namespace Applets
{
	/// <summary>
	/// Main window of the DMI applet: the station of the odometer in the user's unit and the
	/// calibration in use. Its pop-up menu opens the setup, options, calibration and encoder windows.
	/// </summary>
	public partial class DMIDisplay : Form
	{
		bool FormMoving = false;
		int MouseX = 0;
		int MouseY = 0;

		public DMIDisplay()
		{
			InitializeComponent();
			App.DataBaseText.GetLocalizedForm(this);
			App.DataBaseText.GetLocalizedControl(PopUpMenu, Name);
		}

		private void Display_Load(object sender, EventArgs e)
		{
			Icon = App.Icon;
			App.DataBase.LoadForm(this, true);
			exitToolStripMenuItem.Visible = !Command.NoExitMenu;
			// The calibration window exists only for the primary applet on the main computer.
			calibrationToolStripMenuItem.Visible = DMIApplet.DmiCalibration != null;
			// The encoder port is opened, and its menu item shown, only when this applet drives it.
			encoderToolStripMenuItem.Visible = App.EncoderInterface != null;
			if (Equipment.ComPort > 0 && App.EncoderInterface != null)
			{
				App.EncoderInterface.OpenPort();
				App.EncoderInterface.SetCounter();
			}
			WatchDog.Start();
		}

		private void Display_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (WindowState == FormWindowState.Normal)
			{
				App.DataBase.SaveForm(this);
			}
		}

		public void Terminate()
		{
			WatchDog.Stop();
		}

		/// <summary>
		/// With the encoder or in simulation the station is the device's own; otherwise it is the
		/// DMI the main application sends.
		/// </summary>
		private void WatchDog_Tick(object sender, EventArgs e)
		{
			WatchDog.Stop();
			if (App.ExitFlag)
			{
				Program.MainExit();
				return;
			}
			Program.Applet.WalkingTheDog();
			NumericStation station = Messages.MessageData.Dmi;
			if (Equipment.ComPort > 0 || Command.SimulationMode) station = App.Devices.DmiDevice.Station;
			labelDmi.Text = station.UserText;
			labelUnit.Text = station.UnitLabel();
			labelCalibration.Text = App.Devices.DmiDevice.Calibration.ToString();
			WatchDog.Start();
		}

		private void setupToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DMIApplet.Setup.Show();
		}

		private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DMIApplet.Options.Show();
		}

		private void calibrationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DMIApplet.DmiCalibration.Show();
		}

		private void encoderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			App.EncoderInterface.Show();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Program.MainExit();
		}

		private void Display_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left || Command.NoFormMove) return;
			MouseX = e.Location.X;
			MouseY = e.Location.Y;
			Cursor = Cursors.SizeAll;
			FormMoving = true;
		}

		private void Display_MouseMove(object sender, MouseEventArgs e)
		{
			if (!FormMoving) return;
			Program.Applet.DragForms(e.Location.X - MouseX, e.Location.Y - MouseY);
		}

		private void Display_MouseUp(object sender, MouseEventArgs e)
		{
			if (!FormMoving) return;
			Cursor = Cursors.Default;
			FormMoving = false;
		}
	}
}
