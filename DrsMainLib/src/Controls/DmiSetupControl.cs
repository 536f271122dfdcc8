using System;
using System.Windows.Forms;
using DrsClientLib;
using SyvoVio;

namespace DrsMainLib.Controls
{
	/// <summary>
	/// Start and stop distance of a recording and how each is used. The distances are entered in
	/// km and kept in the DmiSetup in metres; a start that is not a number gives NaN.
	/// </summary>
	public partial class DmiSetupControl : UserControl
	{
		public DmiSetupControl()
		{
			InitializeComponent();

			foreach (DmiMode mode in Enum.GetValues(typeof(DmiMode)))
			{
				startModeComboBox.Items.Add(mode);
				stopModeComboBox.Items.Add(mode);
			}
		}

		public void Init(DmiSetup dmiSetup)
		{
			startTextBox.Text = ToText(dmiSetup.Start);
			stopTextBox.Text = ToText(dmiSetup.Stop);
			startModeComboBox.SelectedItem = dmiSetup.StartDmiMode;
			stopModeComboBox.SelectedItem = dmiSetup.StopDmiMode;
		}

		public void GetDmiSetup(DmiSetup dmiSetup)
		{
			dmiSetup.Start = Util.ToDouble(startTextBox.Text.Trim()) * 1000;
			dmiSetup.Stop = Util.ToDouble(stopTextBox.Text.Trim()) * 1000;
			dmiSetup.StartDmiMode = (DmiMode)startModeComboBox.SelectedItem;
			dmiSetup.StopDmiMode = (DmiMode)stopModeComboBox.SelectedItem;
		}

		public void FocusStartDmi()
		{
			startTextBox.Focus();
			startTextBox.SelectAll();
		}

		private static string ToText(double meter)
		{
			return double.IsNaN(meter) ? "" : Util.DoubleToString(meter / 1000);
		}
	}
}
