namespace Applets {
    /// <summary>
    /// The applet of the MFV program that holds the New File dialog: it asks the hub for the lines
    /// the dialog shows and follows the STATUS lines in Equipment.Status, which lets the dialog
    /// turn the DMI direction only when stopped.
    /// </summary>
    public class MfvApplet : AppletBase {
        public static MfvNewFile Display;

        public override bool MainStart() {
            Display = new MfvNewFile();
            Messages.DisplayWindowHandle = Display.Handle;
            bool Result = base.MainStart();
            Messages.Requested = "STATUS DMI SET FACILITY SECTION";
            return Result;
        }

        public override void Messages_StatusChanged(Status newStatus) {
            base.Messages_StatusChanged(newStatus);
            Equipment.Status = newStatus;
        }
    }
}
