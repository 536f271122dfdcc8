using System;
using System.Windows.Forms;

namespace Applets
{
	/// <summary>
	/// Main form of the texture applet: station, status and state; its menu opens Setup and
	/// Options. The WatchDog timer runs the applet and ends it on an exit request.
	/// </summary>
	public partial class TextureDisplay : Form
	{
		public TextureDisplay()
		{
			// Localization runs after InitializeComponent, so the designer's controls and texts
			// exist before they are replaced.
			InitializeComponent();
			App.DataBaseText.GetLocalizedForm(this);
			// The exit item is hidden when Command.NoExitMenu is set.
			exitToolStripMenuItem.Visible = !Command.NoExitMenu;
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
			// The timer stays stopped while a tick runs and restarts only at the end, so ticks
			// never overlap. After an exit request it is not restarted.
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
			WatchDog.Start();
		}

		private void SetupToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TextureApplet.Setup.Show();
		}

		private void OptionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TextureApplet.Options.Show();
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
