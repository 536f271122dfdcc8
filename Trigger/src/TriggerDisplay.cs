using System;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// Main form of the trigger applet: station, triggers fired and the last trigger's jitter. Its
    /// menu opens the station units and the encoder box. The WatchDog timer runs the applet and
    /// ends it on an exit request.
    /// </summary>
    public partial class TriggerDisplay : Form
    {
        public TriggerDisplay()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm( this );
            exitToolStripMenuItem.Visible = !Command.NoExitMenu;
        }

        void Display_Load( object sender, EventArgs e )
        {
            Icon = App.Icon;
            App.DataBase.LoadForm( this, true );
            // The encoder box is opened, and its menu item shown, only when the applet made one.
            if( App.EncoderInterface != null )
            {
                App.EncoderInterface.OpenPort();
                EncoderInterfaceToolStripMenuItem.Visible = true;
                App.EncoderInterface.SetCounter();
                App.EncoderInterface.SendSource();
            }
            WatchDog.Start();
        }

        void Display_FormClosing( object sender, FormClosingEventArgs e )
        {
            if( WindowState == FormWindowState.Normal )
                App.DataBase.SaveForm( this );
        }

        public void Terminate()  // Called from "MainStop"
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

        void WatchDog_Tick( object sender, EventArgs e )
        {
            WatchDog.Stop();
            if( App.ExitFlag )
            {
                Program.MainExit();
                return;
            }
            Program.Applet.WalkingTheDog();
            NumericStation station = App.EncoderInterface != null ? App.Devices.DmiDevice.Station : Messages.MessageData.Dmi;
            labelDMI.Text = station.UserText;
            labelStationUnit.Text = station.UnitLabel();
            labelTriggers.Text = TriggerApplet.CameraTrigger.Triggers.ToString();
            labelJitter.Text = TriggerApplet.CameraTrigger.Jitter.UserText + " " + TriggerApplet.CameraTrigger.Jitter.UnitLabel();
            WatchDog.Start();
        }

        void OptionsToolStripMenuItem_Click( object sender, EventArgs e )
        {
            TriggerApplet.Options.Show();
        }

        void EncoderInterfaceToolStripMenuItem_Click( object sender, EventArgs e )
        {
            App.EncoderInterface.Show();
        }

        void exitToolStripMenuItem_Click( object sender, EventArgs e )
        {
            Messages.SendMessage( "CTRL QUIT" );
            Program.MainExit();
        }

        void PopUpMenu_Closing( object sender, ToolStripDropDownClosingEventArgs e )
        {
            Messages.ReleaseFocus();
        }
    }
}
