using System;
using System.Windows.Forms;

namespace Applets
{
	/// <summary>
	/// Station unit of the texture applet's display: Default follows the main application, any
	/// other item is the unit itself. The choice is kept in the program's database.
	/// </summary>
	public partial class TextureOptions : Form
	{
		/// <summary>
		/// Stays false while LoadItems fills the combo box from the database, so Changed does not
		/// run on half-loaded values.
		/// </summary>
		private bool FormReady = false;

		public TextureOptions()
		{
			InitializeComponent();
			App.DataBaseText.GetLocalizedForm(this);
			foreach (StationUnits unit in new[] { StationUnits.kilometers, StationUnits.meters, StationUnits.miles, StationUnits.milesfeet,
				StationUnits.inches, StationUnits.feet, StationUnits.yards, StationUnits.stationfeet, StationUnits.stationmeters })
				comboBoxStationUnit.Items.Add(Unit.StationUnitsToString(unit));
			comboBoxStationUnit.SelectedIndex = 0;
		}

		public void LoadItems()
		{
			FormReady = false;
			App.DataBase.LoadControlValues(this);
			FormReady = true;
			// Called once after loading, because the SelectedIndexChanged calls during loading
			// were ignored.
			Changed();
			SyvoVio.Logger.I.WriteDebug("Texture options loaded from MDB");
		}

		private void Changed()
		{
			// Index 0 is the designer's "Default" item and -1 means no selection; both follow the
			// global unit.
			Unit.UseGlobalStationUnits = comboBoxStationUnit.SelectedIndex <= 0;
			if (Unit.UseGlobalStationUnits)
				Unit.UserStationUnit = Unit.GlobalStationUnit;
			else
				Unit.UserStationUnit = Unit.StringToStationUnits(comboBoxStationUnit.Text, Unit.UserStationUnit);
		}

		private void comboBoxStationUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (FormReady)
				Changed();
		}

		private void Options_Load(object sender, EventArgs e)
		{
			Icon = App.Icon;
			App.DataBase.LoadForm(this);
		}

		private void Options_FormClosing(object sender, FormClosingEventArgs e)
		{
			App.DataBase.SaveForm(this);
			App.DataBase.SaveControlValues(this);
			// Values are saved first on every close. Only a user close is turned into a hide, so
			// the form can be shown again.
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
