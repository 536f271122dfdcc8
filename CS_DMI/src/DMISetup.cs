using System;
using System.Windows.Forms;

namespace Applets
{
	/// <summary>
	/// The encoder box this applet drives: its serial port (0 for none) and its maker. Both are read
	/// when the form is made, before the applet decides whether it drives the encoder, and a change
	/// counts from the next start.
	/// </summary>
	public partial class DMISetup : Form
	{
		public DMISetup()
		{
			InitializeComponent();
			App.DataBaseText.GetLocalizedForm(this);
			EncoderParameters.Load();
			App.DataBase.LoadPara(Name, "Brand", ref Equipment.Brand);
			comboBoxBrand.Items.AddRange(Enum.GetNames(typeof(EquipmentType)));
		}

		private void Setup_Load(object sender, EventArgs e)
		{
			Icon = App.Icon;
			App.DataBase.LoadForm(this);
		}

		private void Setup_VisibleChanged(object sender, EventArgs e)
		{
			if (!Visible) return;
			numericUpDownPort.Value = Math.Max(0, EncoderParameters.ComPortLocal);
			comboBoxBrand.SelectedIndex = Equipment.Brand;
		}

		private void Setup_FormClosing(object sender, FormClosingEventArgs e)
		{
			App.DataBase.SaveForm(this);
			if (e.CloseReason != CloseReason.UserClosing) return;
			e.Cancel = true;
			Hide();
			Messages.ReleaseFocus();
		}

		public void Terminate()
		{
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			EncoderParameters.ComPortLocal = Util.ToI(numericUpDownPort.Text);
			Equipment.Brand = comboBoxBrand.SelectedIndex;
			EncoderParameters.Save();
			App.DataBase.SavePara(Name, "Brand", Equipment.Brand);
			Hide();
			Messages.ReleaseFocus();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Hide();
			Messages.ReleaseFocus();
		}
	}
}
