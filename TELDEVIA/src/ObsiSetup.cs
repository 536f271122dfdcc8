using System;
using System.Windows.Forms;

namespace Applets
{
	/// <summary>
	/// Setup of the sound-intensity run: whether the normalized levels are corrected to the
	/// reference speed. Kept in the program's database.
	/// </summary>
	public partial class ObsiSetup : Form
	{
		public static bool SpeedCorrect = false;

		public ObsiSetup()
		{
			InitializeComponent();
			App.DataBaseText.GetLocalizedForm(this);
		}

		public void LoadItems()
		{
			App.DataBase.LoadControlValues(this);
			SpeedCorrect = checkBoxSpeedCorrect.Checked;
		}

		private void checkBoxSpeedCorrect_CheckedChanged(object sender, EventArgs e)
		{
			SpeedCorrect = checkBoxSpeedCorrect.Checked;
		}

		private void Setup_Load(object sender, EventArgs e)
		{
			Icon = App.Icon;
			App.DataBase.LoadForm(this);
		}

		private void Setup_FormClosing(object sender, FormClosingEventArgs e)
		{
			App.DataBase.SaveForm(this);
			App.DataBase.SaveControlValues(this);
			if (e.CloseReason != CloseReason.UserClosing)
				return;
			e.Cancel = true;
			Hide();
			Messages.ReleaseFocus();
		}

		public void Terminate()
		{
		}
	}
}
