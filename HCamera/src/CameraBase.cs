/*
 * Defines the common camera contract, a factory that builds a camera from an engine name and a
 * system name, and the setup values kept between runs. CameraBase holds public state flags that
 * callers read and set directly. It leaves opening, initialising, starting and triggering
 * abstract; every other virtual member is a no-op or returns a fixed value. InstantiateCamera
 * picks a concrete class from the two names and calls Initialize on it before returning it.
 * CameraSetupParameters carries the values that OpenCamera takes, reading and writing each one
 * under the "Setup" section of App.DataBase.
 */
using System;
using HalconDotNet;
using SyvoVio;

namespace Applets
{
    /// <summary>
    /// Subclasses must implement the four abstract members; every other member has a do-nothing
    /// default, so a subclass overrides only what it needs.
    /// </summary>
    public abstract class CameraBase : ICamera, IDisposable
    {
        /// <summary>
        /// These are public fields, not properties, so callers read and write the flags directly;
        /// nothing in this base class changes them.
        /// </summary>
        public string Engine = "";
        public bool EngineInitialized = false;
        public string System = "";
        public string DeviceName = "default";
        public string DeviceIndex = "0";
        public bool IsImageOk = false;
        public bool IsCameraOpen = false;
        public bool IsCameraBusy = false;
        public bool ExternalTriggerAvailable = true;
        public bool SoftwareTriggerAvailable = true;

        protected CameraBase()
        {
        }
        /// <summary>
        /// Takes the same values that CameraSetupParameters stores, plus a silent flag.
        /// </summary>
        public abstract bool OpenCamera(bool silent,
            string System, int HorizontalBinning, int VerticalBinning, 
			int ImageWidth, int ImageHeight, int StartRow, int StartColumn,
			string Field, int BitsPerChannel, string ColorSpace,
			string Generic, string ExternalTrigger,
            string Type, string Device, string Moniker,
			int Port, int LineIn);
        public abstract bool InitializeCamera(bool silent);
        public abstract bool StartCamera(CameraAutoExposureParameters parameters);
		public abstract bool DoTrig(SnapObject snapObject);

        public virtual void Dispose()
        {
        }
        /// <summary>
        /// The default initialisation does nothing and reports success; InstantiateCamera calls it
        /// right after construction.
        /// </summary>
        public virtual bool Initialize()
        {
            bool success = true;
            return success;
        }
		public virtual void Terminate()
		{
		}

        public virtual void CloseCamera()
        {
        }
        public virtual bool GrabberCapabilities()
        {
            return true;
        }
        public virtual void DisplayResizeBegin()
        {
        }
        public virtual void DisplayResize()
        {
        }
        public virtual void DisplayResizeEnd()
        {
        }
        public virtual void DisplayClear()
        {
        }
        /// <summary>
        /// The default is an identity mapping. HalconAutoExposure asks this method for the
        /// "exposure" and "video_gain" names and treats a null or empty answer as no gain control.
        /// With this default both names pass through unchanged and gain counts as supported.
        /// </summary>
        public virtual string TranslateParaName(string key)
        {
            return key;
        }
        public virtual void InitializeControls(string key, string token, System.Windows.Forms.Label lbl,
            System.Windows.Forms.CheckBox chk,
            System.Windows.Forms.TextBox txt,
            System.Windows.Forms.Button btn,
            System.Windows.Forms.ComboBox cbx)
        {
        }
        public virtual void InitializeDialogButtons(
            System.Windows.Forms.Button dlg1, System.Windows.Forms.Button dlg2)
        {
        }
        public virtual void OpenDialog(string dlgname)
        {
        }
        /// <summary>
        /// The base versions handle no key and return false, so a caller sees every parameter as
        /// unhandled unless a subclass overrides them.
        /// </summary>
        public virtual bool SetParameter(string key, string token,
            System.Windows.Forms.CheckBox chk,
            System.Windows.Forms.TextBox txt,
            System.Windows.Forms.Button btn,
            System.Windows.Forms.ComboBox cbx)
        {
            return false;
        }
        public virtual bool GetParameter(string key, string token,
            System.Windows.Forms.CheckBox chk,
            System.Windows.Forms.TextBox txt,
            System.Windows.Forms.Button btn,
            System.Windows.Forms.ComboBox cbx)
        {
            return false;
        }
    }
    public static class CameraInstantiation
	{
        /// <summary>
        /// Returns null when Engine is anything other than "Halcon", including "UniBrain", and then
        /// no Initialize call is made, so callers must check for null. Within Halcon, a
        /// CameraSystem with no exact, case-sensitive match falls back to the DirectShow class; for
        /// example "gigevision" yields a DirectShow camera.
        /// </summary>
        public static CameraBase InstantiateCamera(string Engine, string CameraSystem)
        {
            Logger.I.Write("InstantiateCamera Engine={0} CameraSystem={1}", Engine, CameraSystem);
            CameraBase camera = null;
			switch (Engine)
			{
				case "Halcon":
					switch (CameraSystem)
					{
						case "GigEVision":
							camera = new CameraHalconGigEVision();
							break;
						case "DirectShow":
							camera = new CameraHalconDirectShow();
							break;
						case "1394IIDC":
							camera = new CameraHalcon1394IIDC();
							break;
                        case "uEye":
                            camera = new CameraHalconuEye();
                            break;
                        case "USB3Vision":
                            camera = new CameraHalconUSB3Vision();
                            break;
						default:
							camera = new CameraHalconDirectShow();
							break;
					}
					break;
                case "UniBrain":
                    camera = null;
                    break;
                default:
					break;
            }
			if (camera != null)
			{
				// The Initialize result is discarded, so the camera is returned even when its
				// initialisation reports false.
				camera.Initialize();
			}
            return (camera);
        }
    }
    /// <summary>
    /// Holds the setup values passed to OpenCamera, plus Engine, which selects the factory branch.
    /// </summary>
    public class CameraSetupParameters
    {
        public string Engine = "Halcon";
        public string System = "GigEVision";
        public int HorizontalBinning = 1;
        public int VerticalBinning = 1;
        public int ImageWidth = 0;
        public int ImageHeight = 0;
		public int StartRow = 0;
		public int StartColumn = 0;
        public string Field = "default";
        public int BitsPerChannel = -1;
        public string ColorSpace = "default";
        public string Generic = "";
		public string ExternalTrigger = "false";
        public string Type = "default";
        public string Device = "default";
        public string Moniker = "";
		public int Port = -1;
		public int LineIn = -1;

        /// <summary>
        /// Each field is passed by ref so that LoadPara can overwrite it in place with the value
        /// stored under the key of the same name. The log line afterwards records only a subset of
        /// the fields.
        /// </summary>
        public void Load()
        {
            App.DataBase.LoadPara("Setup", "Engine", ref Engine);
            App.DataBase.LoadPara("Setup", "System", ref System);
            App.DataBase.LoadPara("Setup", "HorizontalBinning", ref HorizontalBinning);
            App.DataBase.LoadPara("Setup", "VerticalBinning", ref VerticalBinning);
            App.DataBase.LoadPara("Setup", "ImageWidth", ref ImageWidth);
            App.DataBase.LoadPara("Setup", "ImageHeight", ref ImageHeight);
			App.DataBase.LoadPara("Setup", "StartRow", ref StartRow);
			App.DataBase.LoadPara("Setup", "StartColumn", ref StartColumn);
            App.DataBase.LoadPara("Setup", "Field", ref Field);
            App.DataBase.LoadPara("Setup", "BitsPerChannel", ref BitsPerChannel);
            App.DataBase.LoadPara("Setup", "ColorSpace", ref ColorSpace);
            App.DataBase.LoadPara("Setup", "Generic", ref Generic);
			App.DataBase.LoadPara("Setup", "ExternalTrigger", ref ExternalTrigger);
            App.DataBase.LoadPara("Setup", "Type", ref Type);
            App.DataBase.LoadPara("Setup", "Device", ref Device);
            App.DataBase.LoadPara("Setup", "Moniker", ref Moniker);
			App.DataBase.LoadPara("Setup", "Port", ref Port);
			App.DataBase.LoadPara("Setup", "LineIn", ref LineIn);
			Logger.I.Write("Load Engine={0}, System={1}, Device={2} ExternalTrigger={3} LineIn{4} Type={5}",
				Engine, System, Device, ExternalTrigger, LineIn, Type);
        }
        /// <summary>
        /// Writes every field back under the same "Setup" keys that Load reads, so a field added to
        /// one method must also be added to the other for it to round-trip.
        /// </summary>
        public void Save()
        {
            App.DataBase.SavePara("Setup", "Engine", Engine);
            App.DataBase.SavePara("Setup", "System", System);
            App.DataBase.SavePara("Setup", "HorizontalBinning", HorizontalBinning);
            App.DataBase.SavePara("Setup", "VerticalBinning", VerticalBinning);
            App.DataBase.SavePara("Setup", "ImageWidth", ImageWidth);
            App.DataBase.SavePara("Setup", "ImageHeight", ImageHeight);
			App.DataBase.SavePara("Setup", "StartRow", StartRow);
			App.DataBase.SavePara("Setup", "StartColumn", StartColumn);
			App.DataBase.SavePara("Setup", "Field", Field);
            App.DataBase.SavePara("Setup", "BitsPerChannel", BitsPerChannel);
            App.DataBase.SavePara("Setup", "ColorSpace", ColorSpace);
            App.DataBase.SavePara("Setup", "Generic", Generic);
			App.DataBase.SavePara("Setup", "ExternalTrigger", ExternalTrigger);
            App.DataBase.SavePara("Setup", "Type", Type);
            App.DataBase.SavePara("Setup", "Device", Device);
            App.DataBase.SavePara("Setup", "Moniker", Moniker);
			App.DataBase.SavePara("Setup", "Port", Port);
			App.DataBase.SavePara("Setup", "LineIn", LineIn);
            Logger.I.Write("Save Engine={0}, System={1}, Device={2} ExternalTrigger={3}",
				Engine, System, Device, ExternalTrigger);
        }

        /// <summary>
        /// A shallow copy is already fully independent here, because every field is an int or an
        /// immutable string.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
