/*
 * Lets the user choose the unit for station values and applies it to the static Unit settings. The
 * constructor restores each radio button's checked state from the application database and then
 * applies the result once through Changed; closing the form saves the states back. Button events
 * reach Changed only after Options_Load sets FormReady, so the restore steps never apply a
 * half-loaded selection. When the user closes the form it is hidden instead of closed, so it can
 * be shown again.
 */
using System;
using System.Windows.Forms;

using SyvoVio;

namespace Applets
{
    public partial class TriggerOptions : Form
    {
        private GroupBox groupBox1;
        private ToolTip toolTip1;
        /// <summary>
        /// Stays false until Options_Load has finished, so Button_CheckedChanged ignores the events
        /// raised while the constructor and LoadForm set up the buttons.
        /// </summary>
        bool FormReady = false;
        public RadioButton Button_miles;
        public RadioButton Button_km;
        public RadioButton ButtonDefault;
        public RadioButton Button_meters;
        public RadioButton Button_Stationmeters;
        public RadioButton Button_Stationfeet;
        public RadioButton Button_yards;
        public RadioButton Button_inches;
        public RadioButton Button_feet;
        public RadioButton Button_milesfeet;

        public TriggerOptions()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm( this );
            // Each load passes the designer state as its default, so when nothing is stored
            // ButtonDefault stays checked and every other button stays unchecked.
            ButtonDefault.Checked = App.DataBase.LoadBool( this.Name, "ButtonDefault", ButtonDefault.Checked );
            Button_km.Checked = App.DataBase.LoadBool( this.Name, "Button_km", Button_km.Checked );
            Button_meters.Checked = App.DataBase.LoadBool( this.Name, "Button_meters", Button_meters.Checked );
            Button_miles.Checked = App.DataBase.LoadBool( this.Name, "Button_miles", Button_miles.Checked );
            Button_milesfeet.Checked = App.DataBase.LoadBool( this.Name, "Button_milesfeet", Button_milesfeet.Checked );
            Button_inches.Checked = App.DataBase.LoadBool( this.Name, "Button_inches", Button_inches.Checked );
            Button_feet.Checked = App.DataBase.LoadBool( this.Name, "Button_feet", Button_feet.Checked );
            Button_yards.Checked = App.DataBase.LoadBool( this.Name, "Button_yards", Button_yards.Checked );
            Button_Stationfeet.Checked = App.DataBase.LoadBool( this.Name, "Button_Stationfeet", Button_Stationfeet.Checked );
            Button_Stationmeters.Checked = App.DataBase.LoadBool( this.Name, "Button_Stationmeters", Button_Stationmeters.Checked );
            SyvoVio.Logger.I.WriteDebug( "Display Units loaded from MDB" );
            // Needed because FormReady is still false here, so none of the CheckedChanged events
            // raised above applied anything.
            Changed();
        }

        void Options_Load( object sender, EventArgs e )
        {
            Icon = App.Icon;
            App.DataBase.LoadForm( this );
            Util.CheckFormSize( this, groupBox1 );
            FormReady = true;
        }

        void Options_FormClosing( object sender, FormClosingEventArgs e )
        {
            App.DataBase.SaveForm( this );
            App.DataBase.SavePara( this.Name, "ButtonDefault", ButtonDefault.Checked );
            App.DataBase.SavePara( this.Name, "Button_km", Button_km.Checked );
            App.DataBase.SavePara( this.Name, "Button_meters", Button_meters.Checked );
            App.DataBase.SavePara( this.Name, "Button_miles", Button_miles.Checked );
            App.DataBase.SavePara( this.Name, "Button_milesfeet", Button_milesfeet.Checked );
            App.DataBase.SavePara( this.Name, "Button_inches", Button_inches.Checked );
            App.DataBase.SavePara( this.Name, "Button_feet", Button_feet.Checked );
            App.DataBase.SavePara( this.Name, "Button_yards", Button_yards.Checked );
            App.DataBase.SavePara( this.Name, "Button_Stationfeet", Button_Stationfeet.Checked );
            App.DataBase.SavePara( this.Name, "Button_Stationmeters", Button_Stationmeters.Checked );
            SyvoVio.Logger.I.WriteDebug( "Display Units saved to MDB" );

            // The button states are saved for every close reason; only a close by the user is
            // turned into a hide.
            if( e.CloseReason != CloseReason.UserClosing )
                return; // Another task called the exit so respect it if possible 
            e.Cancel = true; // Don't let the form exit
            Hide();  // And don't let it show either
            Messages.ReleaseFocus();
        }

        public void Terminate()  // Called from "MainStop"
        {
        }

    	private void Changed()
    	{
    		// Default follows the global unit by copying GlobalStationUnit; any other choice
    		// clears UseGlobalStationUnits and leaves the unit to the checks below.
    		if( ButtonDefault.Checked )
    		{
    			Unit.UseGlobalStationUnits = true;
    			Unit.UserStationUnit  = Unit.GlobalStationUnit;
    		}
    		else
    		{
    			Unit.UseGlobalStationUnits = false;
    		}

    		// The checks run in order and a later match overwrites an earlier one. If only Default
    		// is checked, none of them assign. If no button is checked at all, the flag is cleared
    		// and UserStationUnit keeps its previous value.
    		if( Button_km.Checked )             { Unit.UserStationUnit  = StationUnits.Kilometer;}
    		if( Button_meters.Checked )         { Unit.UserStationUnit  = StationUnits.Meter;}
    		if( Button_miles.Checked )          { Unit.UserStationUnit  = StationUnits.Mile;}
    		if( Button_milesfeet.Checked )      { Unit.UserStationUnit  = StationUnits.MilesAndFeet;}
    		if( Button_inches.Checked )         { Unit.UserStationUnit  = StationUnits.Inch;}
    		if( Button_feet.Checked )           { Unit.UserStationUnit  = StationUnits.Feet;}
    		if( Button_yards.Checked )          { Unit.UserStationUnit  = StationUnits.Yard;}
    		if( Button_Stationfeet.Checked )    { Unit.UserStationUnit  = StationUnits.StationFeet;}
    		if( Button_Stationmeters.Checked )  { Unit.UserStationUnit  = StationUnits.StationMeter;}
    	}

    	void Button_CheckedChanged( object sender, EventArgs e )
    	{
    		// This event fires both for the button being unchecked and for the one being checked.
    		// Changed reads every button, so both calls give the same result.
    		if( FormReady )
    			Changed();
    	}
    }
}
