namespace Applets {
    /// <summary>
    /// The MFV program's applet side, as the New File dialog reaches it. The program sets Applet
    /// after App.MainStart, so that the dialog's watchdog walks it.
    /// </summary>
    public static class Program {
        public static MfvApplet Applet;
    }
}
