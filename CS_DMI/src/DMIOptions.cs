using System;
using System.Windows.Forms;

namespace Applets
{
	/// <summary>
	/// The station unit the display shows: "Default" follows the main application's unit, any
	/// other choice is kept for this applet.
	/// </summary>
	public partial class DMIOptions : Form
	{
		public DMIOptions()
		{
			InitializeComponent();
			App.DataBaseText.GetLocalizedForm(this);
			comboBoxUnit.Items.Add("Default");
			foreach (StationUnits unit in new StationUnits[] { StationUnits.kilometers, StationUnits.meters, StationUnits.miles,
				StationUnits.milesfeet, StationUnits.inches, StationUnits.feet, StationUnits.yards, StationUnits.stationfeet, StationUnits.stationmeters })
				comboBoxUnit.Items.Add(Unit.StationUnitsToString(unit));
			// A saved name not in the list leaves no selection, so the next line falls back to
			// "Default" at index 0.
			comboBoxUnit.SelectedItem = App.DataBase.LoadString(Name, "StationUnit", "Default");
			if (comboBoxUnit.SelectedIndex < 0) comboBoxUnit.SelectedIndex = 0;
		}

		private void Options_Load(object sender, EventArgs e)
		{
			Icon = App.Icon;
			App.DataBase.LoadForm(this);
		}

		private void Options_FormClosing(object sender, FormClosingEventArgs e)
		{
			App.DataBase.SaveForm(this);
			// Only a user close becomes a hide, so the form is kept for the next show. Other close
			// reasons let it close. Its layout is saved either way.
			if (e.CloseReason != CloseReason.UserClosing) return;
			e.Cancel = true;
			Hide();
			Messages.ReleaseFocus();
		}

		public void Terminate()
		{
		}

		private void comboBoxUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			string unit = (string)comboBoxUnit.SelectedItem;
			Unit.UseGlobalStationUnits = unit == "Default";
			Unit.UserStationUnit = Unit.UseGlobalStationUnits ? Unit.GlobalStationUnit : Unit.StringToStationUnits(unit, Unit.UserStationUnit);
			App.DataBase.SavePara(Name, "StationUnit", unit);
		}
	}
}
