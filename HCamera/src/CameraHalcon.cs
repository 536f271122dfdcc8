/*
 * Wraps a Halcon HFramegrabber behind CameraBase: it opens the grabber from the persisted setup
 * parameters and hands it to an HCameraThreads object that runs grabbing and triggering. It also
 * maps groups of WinForms controls (label, checkbox, textbox, button, combobox) onto framegrabber
 * parameters named by a token. The display and auto-exposure callbacks must be stored through
 * SetDisplayImageFunction and SetAutoExposureUpdateFunction before OpenCamera runs, because
 * OpenCamera copies them onto the threads object it creates. Shutdown is RequestStop followed by
 * polling IsStopped, which disposes the grabber once the threads report they have stopped.
 * Parameters can also be applied from ".hcam" text files of "type name value" lines, and grabbed
 * images can be written as JPEG either inline or on the thread pool.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HalconDotNet;
using System.IO;
using System.Text.RegularExpressions;
using SyvoVio;
using System.Threading;
using System.Xml.Schema;
using System.IO.Ports;
using System.Xml.Serialization;

using System.Diagnostics.Eventing.Reader;

namespace Applets
{
	public class CameraHalcon : CameraBase, IDisposable
	{
		/// <summary>
		/// Null until OpenCamera succeeds, and reset to null by CloseCamera and by IsStopped; the
		/// public entry points check for null before using it.
		/// </summary>
		private HCameraThreads hcameraThreads = null;
		/// <summary>
		/// GetDefaults fills the hv_DefaultInfo pair from InfoFramegrabber with the "defaults"
		/// query.
		/// </summary>
		public HTuple hv_DefaultInfo = null, hv_DefaultInfoValues = null,
			hv_GeneralInfo = null, hv_GeneralInfoValues = null,
			hv_RevInfo = null, hv_RevInfoValues = null,
			hv_BoardInfo = null, hv_BoardInfoValues = null,
			hv_ParameterInfo = null, hv_ParameterInfoValues = null;
		/// <summary>
		/// Null until OpenCamera succeeds and again after CloseCamera or a successful IsStopped;
		/// methods that use it directly throw while it is null.
		/// </summary>
		public HFramegrabber Framegrabber = null;
		/// <summary>
		/// Held here until OpenCamera assigns it to the new threads object; a value set after the
		/// camera is open does not reach the running threads.
		/// </summary>
		private HCameraThreads.NewImageDelegate newImageFunction = null;
		/// <summary>
		/// Subscribed to the auto-exposure update event only at OpenCamera time, like
		/// newImageFunction.
		/// </summary>
		private HalconAutoExposure.UpdateDelegate autoExposureUpdateFunction = null;

		// The local function returns always TRUE if not noted different.
		// It returns FALSE in the case of exception.
		public const int H_Error_DeviceClosed = 5300;
		public const int H_Error_WrongColorDepth = 5301;
		public const int H_Error_WrongDevice = 5302;
		public const int H_Error_WrongVideoFormat = 5303;
		public const int H_Error_NoVideoSignal = 5304;
		public const int H_Error_UnknownDevice = 5305;
		public const int H_Error_GrabFailed = 5306;
		public const int H_Error_WrongResolution = 5307;
		public const int H_Error_WrongImagePart = 5308;
		public const int H_Error_WrongPixelRatio = 5309;
		public const int H_Error_InvalidHandle = 5310;
		public const int H_Error_InvalidInstance = 5311;
		public const int H_Error_DeviceNotInitialized = 5312;
		public const int H_Error_ExternalTriggerNotSupported = 5313;
		public const int H_Error_WrongLineIn = 5314;
		public const int H_Error_WrongColorSpace = 5315;
		public const int H_Error_WrongPort = 5316;
		public const int H_Error_WrongCameraType = 5317;
		public const int H_Error_NoOfDevicesExceeded = 5318;
		public const int H_Error_DeviceBusy = 5319;
		public const int H_Error_UnsupportedAsyncGrab = 5320;
		public const int H_Error_UnsupportedParameter = 5321;
		public const int H_Error_Timeout = 5322;
		public const int H_Error_InvalidGain = 5323;
		public const int H_Error_InvalidField = 5324;
		public const int H_Error_InvalidParameterType = 5325;
		public const int H_Error_InvalidParameterValue = 5326;
		public const int H_Error_UnsupportedFunction = 5327;
		public const int H_Error_WrongInterfaceVersion = 5328;
		public const int H_Error_WrongParameter = 5329; // not yet
		public const int H_Error_CannotGetParameter = 5330; // not yet
		public const int H_Error_ParameterNotAvailable = 5331; // not yet
		public const int H_Error_CannotCloseDevice = 5332;
		public const int H_Error_CannotOpenConfigurationFile = 5333; // not yet
		public const int H_Error_UnsupportedCallback = 5334;
		public const int H_Error_DeviceLost = 5335;
		public const int H_Error_DeviceOrOperatorNotAvailable = 5104;
		public const int H_Error_NotEnoughMemory = 6001;

		public override void Dispose()
		{
			base.Dispose();
		}

		// INITIALIZE
		public override bool Initialize()
		{
			Logger.I.WriteDebug("Visible = true");

			bool success = false;
			Engine = "Halcon";
			// The Halcon-specific setup runs only when the base initialization succeeded, so a
			// base failure skips it and is reported as false.
			success = base.Initialize();
			if (success)
			{
				// create halcon system
				try
				{
					// Turns on Halcon's automatic parallelization of operators for the whole
					// process before any grabbing starts.
					HOperatorSet.SetSystem("parallelize_operators", "true");

					// make display visible
					HCameraApplet.Display.hWindowControl1.Visible = true;
					success = true;
				}
				catch (Exception ex)
				{
					MessageBox.Show(string.Format("Error Initializing Halcon System: {0}", ex.Message));
					success = false;
				}
			}

			// Terminate reads this flag, so the base is only terminated after an initialization
			// that fully succeeded.
			EngineInitialized = success;
			return success;
		}

		public override void Terminate()
		{
			if (EngineInitialized)
			{
				base.Terminate();
			}
			EngineInitialized = false;  // Halcon is not initialized
		}

		/// <summary>
		/// Fills a combobox from the semicolon-separated value list that InfoFramegrabber returns
		/// for key and selects the entry equal to txt. For values "a; b" and txt "b", the items are
		/// "a" and "b" and index 1 is selected. When the query throws or returns an empty list, the
		/// label and combobox stay disabled and show txt.
		/// </summary>
		private void GetSetupUtil(string key, Label lbl, ComboBox cbox, string txt)
		{
			HTuple hv_GeneralInfo = null, hv_GeneralInfoValues = null;
			int i = -1;

			// Set CBOX to DISABLED for now.
			lbl.Enabled = false;

			cbox.Items.Clear();
			cbox.Text = txt;
			cbox.Enabled = false;

			try
			{
				HOperatorSet.InfoFramegrabber((HTuple)System, (HTuple)key,
											  out hv_GeneralInfo, out hv_GeneralInfoValues);
			}
			catch
			{
				return;
			}

			string values = hv_GeneralInfoValues.ToString().Trim();

			if (values == "")
			{
				return;
			}

			string[] strs = values.Split(';');
			for (int j = 0; j < strs.Length; j++)
			{
				strs[j] = strs[j].Trim();
				cbox.Items.Add(strs[j]);
				if (strs[j] == txt)
				{
					i = j;
					cbox.SelectedIndex = j;
				}
			}

			if (strs.Length == 1)
			{
				cbox.Enabled = false;
			}

			// When txt matched no entry, the first entry is selected instead.
			if (i < 0)
			{
				cbox.Text = strs[0];
				cbox.SelectedIndex = 0;
			}

			lbl.Enabled = true;
			cbox.Enabled = true;
		}

		/// <summary>
		/// Returns false if the query throws, and in that case the hv_DefaultInfo fields keep their
		/// previous values.
		/// </summary>
		private bool GetDefaults()
		{
			try
			{
				HOperatorSet.InfoFramegrabber((HTuple)System, (HTuple)"defaults",
											  out hv_DefaultInfo, out hv_DefaultInfoValues);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public override bool OpenCamera(bool silent,
			string System, int HorizontalBinning, int VerticalBinning,
			int ImageWidth, int ImageHeight, int StartRow, int StartColumn,
			string Field, int BitsPerChannel, string ColorSpace,
			string Generic, string ExternalTrigger, string Type,
			string Device, string Moniker, int Port, int LineIn)
		{
			// launch default camera setup
			try
			{
				Logger.I.Write("OpenCamera System=\"{0}\", HorizontalBinning={1}, VerticalBinning={2}, ImageWidth={3}, ImageHeight={4},\r\n  StartRow={5}, StartColumn={6}, Field={7}, BitsPerChannel={8}, ColorSpace={9},\r\n  Generic={10}, ExternalTrigger={11}, Type={12}, Device=\"{13}\", Port={14},\r\n  LineIn={15}", System, HorizontalBinning, VerticalBinning, ImageWidth, ImageHeight, StartRow, StartColumn,
					Field, BitsPerChannel, ColorSpace, Generic, ExternalTrigger, Type, Device, Port, LineIn);

				if (string.IsNullOrEmpty(Type))
					Logger.I.WriteError("no type");

				// A Generic of "-1" is passed as the number -1.0; any other text is passed through
				// as a string.
				if (Generic == "-1")
					Framegrabber =
						new HFramegrabber(System, HorizontalBinning, VerticalBinning,
						ImageWidth, ImageHeight, StartRow, StartColumn, Field,
						BitsPerChannel, ColorSpace, -1.0, ExternalTrigger, Type, Device, Port, LineIn);
				else
					Framegrabber =
						new HFramegrabber(System, HorizontalBinning, VerticalBinning,
						ImageWidth, ImageHeight, StartRow, StartColumn, Field,
						BitsPerChannel, ColorSpace, Generic, ExternalTrigger, Type, Device, Port, LineIn);

				// Set as soon as the grabber is constructed, so a failure in the steps below is
				// still reported as a failed open with IsCameraOpen false.
				IsCameraOpen = true;

				// Log levels of 4 and above write every framegrabber parameter to the log before
				// the threads start.
				if (Logger.I.Level >= 4)
					DumpTestFrameGrabberParameters(Framegrabber);

				// Per the note on the call, creating this object starts the grab and trigger
				// threads, so the callbacks are attached only afterwards.
				hcameraThreads = new HCameraThreads(Framegrabber, ExternalTrigger == "true", this); // creates and starts grabbing thread, DoTriggerThread
				CameraAutoExposureParameters ce = (CameraAutoExposureParameters)CameraAutoExposureParameters.I.Clone();
				hcameraThreads.NewImageFunction = newImageFunction;
				hcameraThreads.AutoExposure.updateEvent += autoExposureUpdateFunction;

				return true;
			}
			catch (Exception ex)
			{
				Logger.I.WriteException(1, ex, "open framegrabber");

				if (!silent)
				{
					string s = string.Format("Open Camera failed: {0}", ex.Message);
					// Halcon messages that mention a device get the device name appended so that
					// the user can see which one failed.
					if (ex.Message.Contains(" device "))
						s += "\ndevice=" + Device;

					MessageBox.Show(s);
				}

				IsCameraOpen = false;
				return false;
			}
		}

		public override bool GrabberCapabilities()
		{
			return true;
		}

		public override void DisplayResizeBegin()
		{
		}

		public override void DisplayResize()
		{
			try
			{
			}
			catch { }
		}

		public override void DisplayResizeEnd()
		{
		}

		public override void DisplayClear()
		{
			try
			{
			}
			catch { }
		}


		/// <summary>
		/// Lists the grabber's parameters and logs the current value of each one. The second output
		/// of the "parameters" query is the value list, which holds the parameter names, and each
		/// name is then read from the grabber in turn. A read that fails is logged for that name
		/// only, and the loop goes on. The list is looked up for the persisted System rather than
		/// for the grabber's own interface.
		/// </summary>
		private static void DumpTestFrameGrabberParameters(HFramegrabber grabber)
		{
			try
			{
				Logger.I.WriteDebug("DumpTestFrameGrabberParameters");
				HTuple names, values;
				HOperatorSet.InfoFramegrabber((HTuple)HCameraApplet.PersistedCameraSetupParameters.System, (HTuple)"parameters", out values, out names);

				for (int i = 0; i < names.Length; i++)
				{
					try
					{
						HTuple result = grabber.GetFramegrabberParam(names[i].S);
						Logger.I.WriteDebug("#" + i + " " + names[i].S + "=" + result.ToString());
					}
					catch (Exception)
					{
						Logger.I.WriteDebug("#" + i + " ERROR RETRIEVING \"" + names[i].S + "\"");
					}
				}

				Logger.I.WriteDebug("(parameter count is {0})", names.Length);
			}
			catch (Exception ex)
			{
				Logger.I.WriteException(1, ex, "DumpTestFrameGrabberParameters");
			}
		}

		/// <summary>
		/// Both trigger kinds are marked available before opening, whatever the device supports.
		/// The camera is opened from the persisted setup with an empty Moniker.
		/// </summary>
		public override bool InitializeCamera(bool silent)
		{
			ExternalTriggerAvailable = true;
			SoftwareTriggerAvailable = true;
			bool success = OpenCamera(silent, HCameraApplet.PersistedCameraSetupParameters.System, HCameraApplet.PersistedCameraSetupParameters.HorizontalBinning,
						 HCameraApplet.PersistedCameraSetupParameters.VerticalBinning, HCameraApplet.PersistedCameraSetupParameters.ImageWidth, HCameraApplet.PersistedCameraSetupParameters.ImageHeight,
						 HCameraApplet.PersistedCameraSetupParameters.StartRow, HCameraApplet.PersistedCameraSetupParameters.StartColumn, HCameraApplet.PersistedCameraSetupParameters.Field,
						 HCameraApplet.PersistedCameraSetupParameters.BitsPerChannel, HCameraApplet.PersistedCameraSetupParameters.ColorSpace, HCameraApplet.PersistedCameraSetupParameters.Generic,
						 HCameraApplet.PersistedCameraSetupParameters.ExternalTrigger, HCameraApplet.PersistedCameraSetupParameters.Type, HCameraApplet.PersistedCameraSetupParameters.Device,
						 "", HCameraApplet.PersistedCameraSetupParameters.Port, HCameraApplet.PersistedCameraSetupParameters.LineIn);

			IsCameraOpen = success;

			if (!silent)
			{
				if (success == false)
				{
					MessageBox.Show("Error Initializing the Camera");
				}
			}

			if (success)
			{
				// The base implementation here only returns true, so the call has no effect on the
				// outcome.
				GrabberCapabilities();
			}

			return success;
		}

		/// <summary>
		/// Requires a camera opened by OpenCamera: without one, hcameraThreads is null, the
		/// exception is caught and logged, and false is returned.
		/// </summary>
		public override bool StartCamera(CameraAutoExposureParameters parameters)
		{
			// set default camera parameters, start grabbing image
			bool success = true;

			try
			{
				hcameraThreads.SetFramegrabberAutoExposureParameters(parameters);
				hcameraThreads.StartThreads();
			}
			catch (Exception ex)
			{
				App.IgnoreException(ex, "StartCamera");
				success = false;
			}

			return success;
		}

		/// <summary>
		/// Without an open camera the trigger is dropped, yet true is still returned.
		/// </summary>
		public override bool DoTrig(SnapObject snapObject)
		{
			if (hcameraThreads != null)
				hcameraThreads.DoTrigger(snapObject);
			return true;
		}

		/// <summary>
		/// Blanks a control group for a parameter the grabber lacks: the checkbox stays visible
		/// only when there is no textbox, the text is cleared, and the button and combobox are
		/// hidden. The label is left unchanged.
		/// </summary>
		private void HideControls(Label lbl, CheckBox chk, TextBox txt, Button btn, ComboBox cbx)
		{
			if (chk != null)
			{
				chk.Visible = txt == null;     // Label must call CHK first
			}
			if (txt != null)
			{
				txt.Text = "";
			}
			if (btn != null)
			{
				btn.Visible = false;
			}
			if (cbx != null)
			{
				cbx.Visible = false;
			}
		}

		/// <summary>
		/// Configures one control group from the grabber parameter named by token. It reads the
		/// current value and then the optional companions token_description, token_longdescription,
		/// token_values and token_range. Each companion is probed separately, so a missing one only
		/// skips its own step. The visibility of the checkbox and combobox at the end follows
		/// whichever of them ended up enabled.
		/// </summary>
		public override void InitializeControls(string key, string token, Label lbl, CheckBox chk,
			TextBox txt, Button btn, ComboBox cbx)
		{
			base.InitializeControls(key, token, lbl, chk, txt, btn, cbx);

			if (token == "")
			{
				HideControls(lbl, chk, txt, btn, cbx);
				return;
			}

			HTuple hv_Ans = null, hv_Descr = null, hv_Limits = null,
			  hv_Values = null;

			if (key == "frame_rate")
			{ 
			}
			try
			{
				hv_Ans = Framegrabber.GetFramegrabberParam(token);
			}
			catch (Exception ex)
			{
				// Expected "not supported" and "not available" messages are logged at lower
				// severity, and anything else is logged as an exception; in every case the group
				// is hidden.
				if (ex.Message.Contains("unsupported parameter"))
					Logger.I.WriteDebug("GetFramegrabberParam \"{0}\" is unsupported", token);
				else if (ex.Message.Contains("parameter not available in current configuration"))
					Logger.I.Write("GetFramegrabberParam \"{0}\" not available in current configuration", token);
				else if (ex.Message.Contains("could not query parameter setting"))
					Logger.I.Write("GetFramegrabberParam \"{0}\" could not query parameter setting", token);
				else
					Logger.I.WriteException(1, ex, "GetFramegrabberParam {0}", token);

				HideControls(lbl, chk, txt, btn, cbx);
				return;
			}

			// An empty answer leaves the controls as the base set them, and only the visibility
			// step at the end runs.
			if (hv_Ans.Length != 0)  // ignore unsupported parameters
			{
				if (txt != null)
				{
					txt.Text = hv_Ans.ToString();
				}

				try
				{
					hv_Descr = Framegrabber.GetFramegrabberParam(token + "_description");
				}
				catch { ; }
				try
				{
					// When both description queries succeed, the long description replaces the
					// short one in the tooltip.
					hv_Descr = Framegrabber.GetFramegrabberParam(token + "_longdescription");
				}
				catch { ; }

				if (lbl != null) // can't be null but what the heck
				{
					// The tooltip is attached only when this call is the one that enables the
					// label.
					if (lbl.Enabled == false)
					{
						lbl.Enabled = true;
						if (hv_Descr != null)
						{
							HCameraApplet.Adjustments.toolTip1.SetToolTip(lbl, hv_Descr.ToString());
						}
					}
				}
				try
				{
					hv_Values = Framegrabber.GetFramegrabberParam(token + "_values");
				}
				catch { ; }

				if (cbx != null)
				{
					cbx.Enabled = false;
					cbx.Items.Clear();
				}
				if (hv_Values != null)
				{
					if (hv_Values.Length > 0)
					{
						if (cbx != null)
						{
							string s, lc;
							// Frame rates are listed as numbers, and the last entry, which is the
							// final value the grabber reported, is selected.
							if (token == "available_frame_rates")
							{
								cbx.Enabled = true;
								for (int j = 0; j < hv_Values.Length; j++)
								{
									cbx.Items.Add(hv_Values[j].D.ToString());
								}
								cbx.Text = cbx.Items[hv_Values.Length - 1].ToString();
							}
							else
							{
								// Builds at most three items in a fixed order: the first off-like
								// value, then the first once/push value when a button exists, then
								// the first on-like value. For values Off, Once, Continuous with a
								// button, the items are Off, Once and Continuous and Off is shown.
								// SetParameter and GetParameter rely on this order: item 0 is
								// manual, the last item is auto, and item 1 is the one-shot value.
								for (int j = 0; j < hv_Values.Length; j++)
								{
									s = hv_Values[j].S.ToString();
									lc = s.ToLower();
									if (lc == "off" || lc == "false" || lc == "manual" || lc == "disable")
									{
										cbx.Items.Add(s);
										break;
									}
								}
								if (btn != null)
								{
									for (int j = 0; j < hv_Values.Length; j++)
									{
										s = hv_Values[j].S.ToString();
										lc = s.ToLower();
										if (lc.Contains("once") || lc.Contains("push"))
										{
											cbx.Items.Add(s);
											btn.Enabled = true;
											btn.Visible = true;
											break;
										}
									}
								}
								for (int j = 0; j < hv_Values.Length; j++)
								{
									s = hv_Values[j].S.ToString();
									lc = s.ToLower();
									if (lc == "on" || lc == "true" || lc == "auto" || lc == "enable" || lc == "continuous")
									{
										cbx.Items.Add(s);
										if (chk != null)
										{
											chk.Enabled = true;
											if (hv_Descr != null)
												HCameraApplet.Adjustments.toolTip1.SetToolTip(chk, hv_Descr.ToString());
										}
										break;
									}
								}
								if (cbx.Items.Count > 0)
								{
									cbx.Enabled = true;
									cbx.Text = cbx.Items[0].ToString();
								}
							}
						}
					}
				}

				// The range is read only when the textbox is still disabled, so a textbox the base
				// already enabled keeps its settings.
				if (txt != null)
				{
					if (txt.Enabled == false)
					{
						try
						{
							hv_Limits = Framegrabber.GetFramegrabberParam(token + "_range");
							if (hv_Limits.Length >= 4)
							{
								txt.Enabled = true;
								// The _range tuple is read as min, max, then index 3 as the
								// default value. Index 4, when present, is a mode string.
								txt.Text = hv_Limits[3].D.ToString();
								HCameraApplet.Adjustments.toolTip1.SetToolTip(txt, "Min:" + hv_Limits[0].D.ToString()
									+ " Max:" + hv_Limits[1].D.ToString());
								HCameraApplet.AutoExposureForm.SetRange(key, hv_Limits[0].D, hv_Limits[1].D);
								// A fifth range element of "auto" or "manual" is treated as a sign
								// that the parameter has an automatic mode, and the checkbox is
								// enabled for it.
								if (chk != null && hv_Limits.Length > 4)
								{
									if ((string)hv_Limits[4] == "auto" || (string)hv_Limits[4] == "manual")
									{
										chk.Enabled = true;
									}
								}
							}
						}
						catch { ; }
					}
				}
			}

			// When a checkbox exists, the label's enabled state is overwritten here to match the
			// checkbox's visibility, even if it was enabled above.
			if (chk != null)
			{
				chk.Visible = chk.Enabled;
				if (lbl != null)
				{
					lbl.Enabled = chk.Visible;
				}
			}
			if (cbx != null)
			{
				cbx.Visible = cbx.Enabled;
			}
		}

		public override void InitializeDialogButtons(Button dlg1, Button dlg2)
		{
			base.InitializeDialogButtons(dlg1, dlg2);
			dlg1.Enabled = false;
			dlg2.Enabled = false;
		}

		public override void OpenDialog(string dlgname)
		{ }


		/// <summary>
		/// Writes a control group's state to the grabber and returns true if at least one write
		/// call returned without an exception. An empty token falls back to key. The base
		/// implementation gets the first chance, and a true result from it ends the call. Because
		/// Set logs and swallows HalconException itself, true means the call returned, not that the
		/// grabber accepted the value.
		/// </summary>
		public override bool SetParameter(string key, string token, CheckBox chk, TextBox txt, Button btn, ComboBox cbx)
		{
			bool success = false;
			HTuple val, limits = null, values = null;

			string use_token = token;

			if (use_token == "")
				use_token = key;

			// Handle baslers bitrate value which don't populate the _values attribute as expected
			if (base.SetParameter(key, use_token, chk, txt, btn, cbx))
				return true;

			if (txt != null)
			{
				if (txt.Enabled == true)
				{
					if (txt.Text != "")
					{
						try
						{
							// Text that cannot be parsed is written as 0.0, after being clamped
							// into the range below.
							val = (HTuple)(Util.ToDouble(txt.Text));
						}
						catch
						{
							val = 0.0;
						}
						try
						{
							limits = Framegrabber.GetFramegrabberParam(use_token + "_range");
							// The value is clamped into [min, max] and the textbox is rewritten.
							// For example, with a range of 10 to 1000 and the text "5", the value
							// 10 is written and "10" is shown.
							if (limits.Length >= 4)
							{
								if (val < limits[0])
								{
									val = limits[0];
									txt.Text = val.ToString();
								}
								if (val > limits[1])
								{
									val = limits[1];
									txt.Text = val.ToString();
								}
							}
						}
						catch { ; }

						try
						{
							Set(use_token, val.ToString());
							success = true;
						}
						catch { ; }
					}
				}
			}

			if (chk != null)
			{
				if (chk.Enabled == true)
				{
					// The value is chosen in three layers, and each later layer that succeeds
					// replaces the earlier one: first "auto"/"manual", then the last or first
					// combobox item, then the last or first entry of token_values. For the items
					// Off, Once, Continuous, a checked box gives Continuous.
					if (chk.Checked)
					{
						val = "auto";
					}
					else
					{
						val = "manual";
					}
					try
					{
						if (cbx != null)
						{
							if (chk.Checked)
							{
								val = cbx.Items[cbx.Items.Count - 1].ToString();
							}
							else
							{
								if (cbx.Items.Count > 0)
									val = cbx.Items[0].ToString();
								else
									val = "manual";
							}
						}
					}
					catch { ; }

					try
					{
						values = Framegrabber.GetFramegrabberParam(use_token + "_values");
						if (chk.Checked)
						{
							val = (HTuple)values[values.Length - 1];
						}
						else
						{
							val = (HTuple)values[0];
						}
					}
					catch { ; }

					try
					{
						Set(use_token, val.ToString());
						success = true;
					}
					catch { ; }

					if (btn != null)
					{
						// The one-shot button can be used only while automatic mode is off.
						btn.Enabled = (!chk.Checked || !chk.Enabled);
					}
				}
			}

			// A group with only a button triggers a one-shot adjustment. It uses combobox item 1
			// when there are at least two items, which is where InitializeControls puts the
			// once/push value when an off-like value came first; otherwise it uses "once".
			if (chk == null && txt == null && btn != null)
			{
				val = "once";
				if (cbx != null)
				{
					if (cbx.Items.Count >= 2)
					{
						val = cbx.Items[1].ToString();
					}
				}
				try
				{
					Set(use_token, val.ToString());
					success = true;
				}
				catch (Exception ex)
				{
					App.IgnoreException(ex, "SetFramegrabberParam cbx");
				}
			}

			// For frame_rate, the combobox text is parsed as a number and written after any other
			// writes above.
			if (key == "frame_rate")
			{
				if (cbx != null)
				{
					if (cbx.Enabled == true)
					{
						try
						{
							double v = Util.ToDouble(cbx.Text);
							val = v;
							Set(use_token, val.ToString());
							success = true;
						}
						catch { ; }
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Reads a parameter into the controls. The grabber name comes from TranslateParaName(key),
		/// and token is used only for the base call. It returns false only when the read throws.
		/// </summary>
		public override bool GetParameter(string key, string token, CheckBox chk, TextBox txt, Button btn, ComboBox cbx)
		{
			HTuple val = null;

			string use_token = TranslateParaName(key);

			if (base.GetParameter(key, use_token, chk, txt, btn, cbx))
				return true;

			try
			{
				val = Framegrabber.GetFramegrabberParam(use_token);
			}
			catch { return false; }

			if (txt != null)
			{
				if (val.Length == 0)
					txt.Text = "";

				else
				{
					try
					{
						double dval = val.D;

						// Whole values are shown without decimals and fractional values with three
						// decimals: 100.0 becomes "100" and 12.5 becomes "12.500". A non-numeric
						// value throws on .D and leaves the text unchanged.
						if (Convert.ToInt32(dval) == dval)
							txt.Text = dval.ToString("0");
						else
							txt.Text = dval.ToString("0.000");
					}
					catch
					{
					}
				}
			}

			if (chk != null)
			{
				if (val.Length != 0)
				{
					try
					{
						// The checkbox is checked when the value equals the last combobox item and
						// cleared when it equals the first. With one item both match and the box
						// ends up cleared. With no combobox, the access throws and the box is left
						// unchanged.
						bool auto = (val.S == (string)cbx.Items[cbx.Items.Count - 1]);
						bool manual = (val.S == (string)cbx.Items[0]);
						if (auto) { chk.Checked = true; }
						if (manual) { chk.Checked = false; }
					}
					catch
					{
					}
				}
			}

			return true;
		}
		//-----------------------------------------------------------------------------

		private static string GenerateImageFilename()
		{
			// Produces "<prefix> <id> <camera number>.<extension>" under the local path. The
			// quality check runs here so that an invalid setting throws before any image is
			// written.
			string id = Messages.MessageData.Trigger.Station.FileText;
			string extension = CameraOptionsParameters.I.Extension;

			string fullpath = HCameraApplet.FileNamePrefix + " " + id + " " + HCameraApplet.CameraNumber + "." + extension;


			if (!Regex.Match(CameraOptionsParameters.I.Quality, "^[0-9]+$").Success)
				throw new Exception("Image quality must be a number");

			return SyvoVio.Util.LocalPath(fullpath);
		}

		public static void SaveHalconImage(HImage himage)
		{
			string fullpath = GenerateImageFilename();

			// The format is always JPEG with the quality appended, so "90" gives "jpeg 90",
			// whatever extension the file name carries.
			HOperatorSet.WriteImage(himage, "jpeg " + CameraOptionsParameters.I.Quality, 0, fullpath);
		}


		public static void SaveHalconImageThreaded(HImage himage)
		{
			// The file name and quality are read on the calling thread, so a settings change made
			// after queueing does not affect the write. Errors in the file name are thrown to the
			// caller rather than from the pool.
			string fullpath = GenerateImageFilename();			
			string quality = CameraOptionsParameters.I.Quality;

			ThreadPool.QueueUserWorkItem(himage_object =>
			{
				try
				{
					// The worker disposes the image after writing it, so the caller passes
					// ownership and must not use himage after this call.
					using (HImage image = himage_object as HImage)
					HOperatorSet.WriteImage(image, "jpeg " + quality, 0, fullpath);
				}
				catch (Exception ex)
				{
					Logger.I.WriteException(1, ex, "SaveHalconImageThreaded " + fullpath);
				}
			}, himage);
		}


		/// <summary>
		/// Drops the threads reference without calling RequestStop on it; the path that waits for
		/// the threads is RequestStop followed by IsStopped.
		/// </summary>
		public override void CloseCamera()
		{
			if (Framegrabber != null) Framegrabber.Dispose();
			Framegrabber = null;
			hcameraThreads = null;
		}

		/// <summary>
		/// Marks the camera closed at once and asks the threads to stop; callers then poll
		/// IsStopped until it returns true.
		/// </summary>
		public void RequestStop()
		{
			Logger.I.Write("RequestStop");
			IsCameraOpen = false;
			if( hcameraThreads != null )
				hcameraThreads.RequestStop();
		}

		/// <summary>
		/// Returns true with no camera. Once the threads report stopped, it disposes the grabber
		/// and clears both references, so later calls return true at once.
		/// </summary>
		public bool IsStopped()
		{
			if ( hcameraThreads == null)
				return true;  // if close then ok

			if (hcameraThreads.IsStopped() == false)
				return false;

			// close framegrabber if possible	
			Logger.I.Write("IsStopped is disposing framegrabber");
			Framegrabber.Dispose();
			Framegrabber = null;
			hcameraThreads = null;
			return true;
		}

		public void SetDisplayImageFunction(HCameraThreads.NewImageDelegate func)
		{
			newImageFunction = func;
		}

		public void SetFramegrabberAutoExposureParameters(CameraAutoExposureParameters parameters)
		{
			if (hcameraThreads != null)
				hcameraThreads.SetFramegrabberAutoExposureParameters(parameters);

		}

		public void SetAutoExposureUpdateFunction(HalconAutoExposure.UpdateDelegate func)
		{
			autoExposureUpdateFunction = func;
		}



		/// <summary>
		/// Resets the threads' counters when a camera is open and returns true in every case.
		/// </summary>
		public bool DoSetDmi()
		{
			if (hcameraThreads != null)
				hcameraThreads.ClearCounters();
			return true;
		}

		/// <summary>
		/// Tries four sources in turn, and any exception moves on to the next one. The sources are
		/// sensor_size, then SensorWidth and SensorHeight, then the largest "WxH" among
		/// available_media_types, then a "WxH" inside camera_type. The pattern needs at least three
		/// width digits and two height digits.
		/// </summary>
		public bool GetSensorSize(out int widthMax, out int heightMax)
		{
			widthMax = 0;
			heightMax = 0;
			HTuple Ans;

			// Baumer specific, provides sensor_size.
			try
			{
				Ans = Framegrabber.GetFramegrabberParam("sensor_size");
				widthMax = Ans[0].I;
				heightMax = Ans[1].I;
				return true;
			}
			catch { }
			try
			{
				widthMax = Framegrabber.GetFramegrabberParam("SensorWidth").I;
				heightMax = Framegrabber.GetFramegrabberParam("SensorHeight").I;
				return true;
			}
			catch { }
			try
			{
				string[] svals = Framegrabber.GetFramegrabberParam("available_media_types").ToSArr();
				foreach (string s in svals)
				{
					// Among media types, the largest pixel count wins: "640x480" and "1280x720"
					// give 1280x720.
					Match m = Regex.Match(s, @"(\d\d\d+)x(\d\d+)");
					if (m.Success)
					{
						int width = int.Parse(m.Groups[1].Value);
						int height = int.Parse(m.Groups[2].Value);
						if (width * height > widthMax * heightMax)
						{
							widthMax = width;
							heightMax = height;
						}
					}
				}
				if (widthMax > 0)
				{
					Logger.I.Write("Detecting sensor size via camera_type: {0}x{1}", widthMax, heightMax);
					return true;
				}
			}
			catch { }

			try
			{
				Ans = Framegrabber.GetFramegrabberParam("camera_type");
				Match m = Regex.Match((string)Ans, @"(\d\d\d+)x(\d\d+)");
				if (m.Success)
				{
					widthMax = int.Parse(m.Groups[1].Value);
					heightMax = int.Parse(m.Groups[2].Value);
					Logger.I.Write("Detecting sensor size via camera_type: {0}x{1}", widthMax, heightMax);
					return true;
				}
			}
			catch
			{
			}

				return false;
		}

		public HImage GrabHalconImage()
		{
			// Grabs synchronously on the calling thread and throws while no camera is open.
			return Framegrabber.GrabImage();
		}

		public string GetFramegrabberString( string param)
		{
			// Any failure, including a value that is not a string, returns an empty string.
			try { return Framegrabber.GetFramegrabberParam(param).S; } catch { return ""; }
		}

		public void DumpParameters_GO_5000C()
		{
			// This is hand-coded to alleviate dependency on a custom dialog
			Logger.I.Write("TriggerMode {0}", GetFramegrabberString("TriggerMode"));
			Logger.I.Write("TriggerSource {0}", GetFramegrabberString("TriggerSource"));
			Logger.I.Write("TriggerOption {0}", GetFramegrabberString("TriggerOption"));
			Logger.I.Write("ExposureMode {0}", GetFramegrabberString("ExposureMode"));
			Logger.I.Write("ExposureAuto {0}", GetFramegrabberString("ExposureAuto"));
			Logger.I.Write("BalanceWhiteAuto {0}", GetFramegrabberString("BalanceWhiteAuto"));
			// The numeric values share one try, so the first one that fails stops the rest from
			// being logged.
			try
			{
				Logger.I.Write("ALCReference {0}", Framegrabber.GetFramegrabberParam("ALCReference").D);
				Logger.I.Write("AutoShutterControlExposureMin {0}", Framegrabber.GetFramegrabberParam("AutoShutterControlExposureMin").D);
				Logger.I.Write("AutoShutterControlExposureMax {0}", Framegrabber.GetFramegrabberParam("AutoShutterControlExposureMax").D);
				Logger.I.Write("AutoGainControlGainRawMin {0}", Framegrabber.GetFramegrabberParam("AutoGainControlGainRawMin").D);
				Logger.I.Write("AutoGainControlGainRawMax {0}", Framegrabber.GetFramegrabberParam("AutoGainControlGainRawMax").D);
				Logger.I.Write("ALCControlSpeed {0}", Framegrabber.GetFramegrabberParam("ALCControlSpeed").D);
				Logger.I.Write("");
			}
			catch( HalconException ex )
			{
				Logger.I.WriteException(1, ex, "DumpParameters_GO_5000C");
			}
		}

		/// <summary>
		/// Every Set overload logs success at debug level and logs and swallows HalconException.
		/// Other exceptions, for example from a null Framegrabber, reach the caller.
		/// </summary>
		protected void Set(string param, string value)
		{
			try
			{
				Framegrabber.SetFramegrabberParam(param, value);
				Logger.I.WriteDebug("Set-s {0} to \"{1}\"", param, value);
			}
			catch(HalconException ex)
			{
				Logger.I.WriteException(1, ex, param + " " + value);
			}
		}

		protected void Set(string param, double value)
		{
			try
			{
				Framegrabber.SetFramegrabberParam((HTuple)param, (HTuple)value);
				Logger.I.WriteDebug("Set-d {0} to {1}", param, value);
			}
			catch (HalconException ex)
			{
				Logger.I.WriteException(1, ex, param + " " + value);
			}
		}

		protected void Set(string param, int value)
		{
			try
			{
				Framegrabber.SetFramegrabberParam((HTuple)param, (HTuple)value);
				Logger.I.WriteDebug("Set-i {0} to {1}", param, value);
			}
			catch (HalconException ex)
			{
				Logger.I.WriteException(1, ex, param + " " + value + " (int)");
			}
		}


		protected void Set(string param, long value)
		{
			try
			{
				Framegrabber.SetFramegrabberParam( (HTuple)param, (HTuple)value );
				Logger.I.WriteDebug("Set-l {0} to {1}", param, value);
			}
			catch (HalconException ex)
			{
				Logger.I.WriteException(1, ex, param + " " + value + " (long)");
			}
		}

		/// <summary>
		/// Parses value according to htype and writes it through the matching overload. It returns
		/// null on completion and a message for an unsupported type. Parse errors such as
		/// FormatException are not caught here.
		/// </summary>
		public string Set(string param, string value, HTupleType htype)
		{
			string response = string.Format("Cannot set {0} to {1} of type {2}", param, value, htype);

			try
			{
				switch (htype)
				{
					case HTupleType.INTEGER:
						Set(param, Int32.Parse(value));
						break;

					case HTupleType.LONG:
						Set(param, Int64.Parse(value));
						break;

					case HTupleType.DOUBLE:
						Set(param, Util.ToD(value));
						break;

					case HTupleType.STRING:
						Set(param, value);
						break;

					default:
						return response + ": unsupported type";
				}
			}
			catch (HalconException ex)
			{
				return response + ": exception " + ex.Message;
			}

			return null;
		}


		/// <summary>
		/// Applies the .hcam file for system and model, logging any exception instead of throwing
		/// it.
		/// </summary>
		protected void SetParametersFromFile(string system, string deviceModelName)
		{

			try
			{
				SetParametersFromFileInternal(system, deviceModelName);
			}
			catch (Exception ex)
			{
				Logger.I.WriteException(1, ex, "SetParametersFromFile " + deviceModelName);
			}
		}

		/// <summary>
		/// Yields each non-blank line that does not start with "#", split on spaces into at most
		/// three fields, so the value keeps any inner spaces: "STRING DeviceUserID left cam" gives
		/// "STRING", "DeviceUserID" and "left cam". Being an iterator, it reads the file only when
		/// enumeration starts.
		/// </summary>
		public IEnumerable<string[]> GetParametersFromFile(string filename)
		{
			Logger.I.Write( "Load \"{0}\"", filename );

			foreach (string line in File.ReadAllLines(filename))
			{
				if (line.StartsWith("#") || string.IsNullOrWhiteSpace(line))
				{
					continue;
				}

				yield return line.Split(new char[] { ' ' }, 3);
			}
		}

		private void SetParametersFromFileInternal(string system, string deviceModelName)
		{
			// A missing file is created empty, so the same path gives the user a file to fill in.
			string filename = GetHcamFilename(system, deviceModelName);

			if (File.Exists(filename))
			{
				foreach (string[] ss in GetParametersFromFile(filename))
				{
					// A short line is logged and skipped, so later lines still apply.
					if (ss.Length < 3)
					{
						Logger.I.WriteError("SetParametersFromFileInternal {0} fields", ss.Length);
						continue;
					}

					string htypename = ss[0];
					string param = ss[1];
					string value = ss[2];

					try
					{
						// The first field must be an HTupleType member name with matching case,
						// such as "DOUBLE". A bad name or value is logged for that line only.
						Set(param, value, (HTupleType)Enum.Parse(typeof(HTupleType), htypename));
					}
					catch( Exception ex )
					{
						Logger.I.WriteException(1, ex, "HTupleType " + htypename + " for " + param);
					}
				}
			}
			else File.WriteAllText(filename, "");
		}


		/// <summary>
		/// Without a model name, the path is "&lt;system&gt;_&lt;applet instance&gt;.hcam". With
		/// one, a per-instance "&lt;system&gt;_&lt;model&gt;#&lt;instance&gt;.hcam" is preferred if
		/// it exists, and the shared "&lt;system&gt;_&lt;model&gt;.hcam" is used otherwise.
		/// </summary>
		public static string GetHcamFilename(string system, string deviceModelName)
		{
			string filename;
			if (string.IsNullOrEmpty(deviceModelName))
			{				
				deviceModelName = Command.AppletInstance.ToString ();

				string hcamFile = string.Format("{0}_{1}.hcam", system, deviceModelName);
				return SyvoVio.Util.LocalPath(Path.Combine("c:\\Evredor\\Elements", hcamFile));
			}
			else
			{
				filename = SyvoVio.Util.LocalPath(Path.Combine("c:\\Evredor\\Elements", string.Format("{0}_{1}#{2}.hcam", system, deviceModelName, Command.AppletInstance)));

				if (!File.Exists(filename))
					filename = SyvoVio.Util.LocalPath(Path.Combine("c:\\Evredor\\Elements", string.Format("{0}_{1}.hcam", system, deviceModelName)));

				return filename;
			}
		}

		/// <summary>
		/// Unlike GetHcamFilename, a model name always gives the per-instance path, so saved
		/// settings never go into the shared model file.
		/// </summary>
		public static string GetHcamFilenameForWriting(string system, string deviceModelName)
		{
			string filename;

			if (string.IsNullOrEmpty(deviceModelName))
			{
				deviceModelName = Command.AppletInstance.ToString();

				string hcamFile = string.Format("{0}_{1}.hcam", system, deviceModelName);
				return SyvoVio.Util.LocalPath(Path.Combine("c:\\Evredor\\Elements", hcamFile));
			}
			else
			{
				filename = SyvoVio.Util.LocalPath(Path.Combine("c:\\Evredor\\Elements", string.Format("{0}_{1}#{2}.hcam", system, deviceModelName, Command.AppletInstance)));
				return filename;
			}
		}


		internal IEnumerable<HalconParameter> GetParameters()
		{
			// Lists the open grabber's parameters through HalconInfo.
			return HalconInfo.GetParameters(Framegrabber);
		}
	}	
}
