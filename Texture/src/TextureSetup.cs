using System;
using System.Windows.Forms;

namespace Applets
{
	/// <summary>
	/// Setup of the texture instrument: which sides' macro texture is recorded. The items are kept
	/// in the program's database.
	/// </summary>
	public partial class TextureSetup : Form
	{
		public TextureSetup()
		{
			InitializeComponent();
			App.DataBaseText.GetLocalizedForm(this);
		}

		public void LoadItems()
		{
			App.DataBase.LoadControlValues(this);
			SyvoVio.Logger.I.WriteDebug("Texture setup loaded from MDB");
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
