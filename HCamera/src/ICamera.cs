/*
 * Declares what a camera driver must supply: setup and acquisition calls that return a bool,
 * display resize and clear calls, and parameter handling tied to Windows Forms controls. Only
 * member signatures are given, so each implementation decides the behaviour and any order of calls
 * it needs.
 */
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// Members every camera driver provides to the application.
    /// </summary>
    public interface ICamera
    {
        bool Initialize();

        void Terminate();

        void CloseCamera();

        bool OpenCamera(bool silent, string System, int HorizontalBinning, int VerticalBinning, int ImageWidth, int ImageHeight, int StartRow, int StartColumn, string Field, int BitsPerChannel, string ColorSpace, string Generic, string ExternalTrigger, string Type, string Device, string Moniker, int Port, int LineIn);

        bool GrabberCapabilities();

        bool InitializeCamera(bool silent);

        bool StartCamera(CameraAutoExposureParameters parameters);

        bool DoTrig(SnapObject snapObject);

        void DisplayResizeBegin();

        void DisplayResize();

        void DisplayResizeEnd();

        void DisplayClear();

        string TranslateParaName(string key);

        /// <summary>
        /// SetParameter and GetParameter below take the same key, token and set of controls,
        /// without the Label, so the same group of controls passed here can be passed to them too.
        /// </summary>
        void InitializeControls(string key, string token, Label lbl, CheckBox chk, TextBox txt, Button btn, ComboBox cbx);

        void InitializeDialogButtons(Button dlg1, Button dlg2);

        void OpenDialog(string dlgname);

        bool SetParameter(string key, string token, CheckBox chk, TextBox txt, Button btn, ComboBox cbx);

        bool GetParameter(string key, string token, CheckBox chk, TextBox txt, Button btn, ComboBox cbx);
    }
}
