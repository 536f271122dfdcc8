using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// The Monitor program's applet: its window shows the readings of the lines Control sends and
    /// is refreshed as each one comes in. Control's exit ends the program.
    /// </summary>
    public class MonitorApplet : AppletBase
    {
        public static MonitorRealTime Display;

        public override bool MainStart()
        {
            // The window and its handle come first, as the lines may come as soon as the applet
            // listens.
            Display = new MonitorRealTime();
            Messages.DisplayWindowHandle = Display.Handle;
            bool Result = base.MainStart();
            Messages.Requested = "DMI VELOCITY GPS IMS TEMPERATURE EVENT SET FILE CTRL";
            return Result;
        }

        public override bool MainStop()
        {
            if( Messages.Client != null )
                Messages.Client.Disconnect();
            return base.MainStop();
        }

        public override void Messages_MessageReceived( MessageKeys newMessage )
        {
            base.Messages_MessageReceived( newMessage );
            Display.BeginInvoke( (MethodInvoker)Display.UpdateRealTime );
        }

        public override void Messages_StateChanged( States newState )
        {
            base.Messages_StateChanged( newState );
            if( newState == States.Exit )
                Display.BeginInvoke( (MethodInvoker)Program.MainExit );
        }
    }
}
