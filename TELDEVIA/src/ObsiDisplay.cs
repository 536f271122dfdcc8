using System;
using System.Windows.Forms;

namespace Applets
{
	/// <summary>
	/// Main form of the sound-intensity applet: station, status, state, the analyser link and a
	/// log of the analyser's news; its menu opens Setup and the test tyre. The WatchDog timer runs
	/// the applet and ends it on an exit request.
	/// </summary>
	public partial class ObsiDisplay : Form
	{
		public ObsiDisplay()
		{
			InitializeComponent();
			App.DataBaseText.GetLocalizedForm(this);
			exitToolStripMenuItem.Visible = !Command.NoExitMenu;
		}

		/// <summary>Adds a line to the log, from any thread</summary>
		public void Log(string text)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new Action<string>(Log), text);
				return;
			}
			SyvoVio.Logger.I.Write("Display: {0}", text);
			listBoxLog.Items.Add(DateTime.Now.ToString("HH:mm:ss ") + text);
			listBoxLog.TopIndex = listBoxLog.Items.Count - 1;
		}

		private void Display_Load(object sender, EventArgs e)
		{
			Icon = App.Icon;
			App.DataBase.LoadForm(this, true);
			WatchDog.Start();
		}

		private void Display_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (WindowState == FormWindowState.Normal)
				App.DataBase.SaveForm(this);
		}

		public void Terminate()
		{
			WatchDog.Stop();
		}

		public void LockDown()
		{
			PopUpMenu.Enabled = false;
		}

		public void UnLock()
		{
			PopUpMenu.Enabled = true;
		}

		private void WatchDog_Tick(object sender, EventArgs e)
		{
			WatchDog.Stop();
			if (App.ExitFlag)
			{
				Program.MainExit();
				return;
			}
			Program.Applet.WalkingTheDog();
			labelDMI.Text = Messages.MessageData.Dmi.UserText;
			labelStationUnit.Text = Messages.MessageData.Dmi.UnitLabel();
			labelStatus.Text = Messages.StatusName(Equipment.Status);
			labelState.Text = MainApplication.State.ToString();
			labelAnalyser.Text = ObsiApplet.Client.Connected ? "Analyser" : "No analyser";
			WatchDog.Start();
		}

		private void SetupToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ObsiApplet.Setup.Show();
		}

		private void TireToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ObsiApplet.Tire.Show();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Messages.SendMessage("CTRL QUIT");
			Program.MainExit();
		}

		private void PopUpMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			Messages.ReleaseFocus();
		}
	}
}
