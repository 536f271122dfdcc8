namespace Applets
{
using System;
using System.IO;
	public class NetworkApplet : AppletBase, IDisposable
		{
		public static Display Display;
		public static NetworkOptions Options;
		public static DataBaseSections DataBaseSections;

		public static bool
			StartFlag = false,
			EndFlag = false,
			TestInProgress = false;

		//==============================================================================

		public override bool MainStart()
			{
				bool Result=base.MainStart();

				// An empty database name falls back to the fixed default path before the folder is
				// made.
				if (Messages.MessageData.NetworkDataBaseName=="")
					{
					Messages.MessageData.NetworkDataBaseName="C:\\Evredor\\Elements\\SectionLogs\\SectionLog.mdb";
					}
				// CreateDirectory makes any missing folders of the log path and leaves existing
				// ones alone.
				Directory.CreateDirectory(Path.GetDirectoryName(SyvoVio.Util.LocalPath(Messages.MessageData.NetworkDataBaseName)));
				DataBaseSections=new DataBaseSections();
				// Without the section log and its Sections table the applet does not start;
				// Display and Options are not created then.
				if (!DataBaseSections.OpenMdb() || !DataBaseSections.OpenTable("Sections"))
					{
					SyvoVio.Logger.I.WriteError("Section log {0} does not open",DataBaseSections.MDBName);
					return false;
					}
				try
					{
					Display=new Display();
					Options=new NetworkOptions();
					}
				catch (Exception ex)
					{
					SyvoVio.Logger.I.WriteError("Error occurred in MainStart: {0}",ex.Message);
					return false;
					}
				// Reading Handle creates the Display's window if it has none yet.
				Messages.DisplayWindowHandle=Display.Handle;
				Messages.Requested="DMI GPS CTRL STATUS SET FILE FACILITY SECTION FWDDATA";
				return Result;
			}

		//==============================================================================

		public override bool MainStop()
			{
				// The first exception skips the remaining steps, base.MainStop included, and the
				// call returns false.
				try
					{
					Options.Close();
					Display.Terminate();
					Display.Close();
					DataBaseSections.Close();
					base.MainStop();
					}
				catch (Exception ex)
					{
					SyvoVio.Logger.I.WriteDebug("Error occurred in MainStop: {0}",ex.Message);
					return false;
					}
				return true;
			}

		//==============================================================================

		public override void DragForms(int dX, int dY)
			{
				base.DragForms(dX,dY,Display);

				Util.DragForm(Display,dX,dY);
				Util.DragForm(Options,dX,dY,Display);
			}

		//==============================================================================

		public override void Messages_StateChanged(States newState)
			{
				base.Messages_StateChanged(newState);
				// MainApplication.State follows every state change, Pave systems included, since
				// it is set before their return.
				MainApplication.State=newState;

				// Pave sections follow the data file and the drops, see the Display's watchdog.
				if (Messages.MessageData.SystemType==SystemType.Pave) return;

				switch (newState)
					{
					case States.Started:
						// StartFlag is set only after the section's start fields are filled.
						SetSectionStart(StationOrDmi(Messages.MessageData.CtrlStartStation.Default));
						StartFlag=true;
						TestInProgress=true;
						break;
					case States.Stopped:
						// A Stopped without a prior Started, or a repeated Stopped, records no
						// section end.
						if (!TestInProgress) break;
						TestInProgress=false;
						SetSectionEnd(StationOrDmi(Messages.MessageData.CtrlStopStation.Default));
						EndFlag=true;
						break;
					}
			}

		//==============================================================================

		public override void Messages_StatusChanged(Status newStatus)
			{
				base.Messages_StatusChanged(newStatus);
				// WalkingTheDog locks the menu while the main application records
				Equipment.Status=newStatus;
			}

		//==============================================================================

		public override void Lock_Forms()
			{
				// Options is only hidden here; Unlock_Forms does not show it again.
				Options.Hide();
				Display.LockDown();
			}

		//==============================================================================

		public override void Unlock_Forms()
			{
				Display.UnLock();
			}

		//==============================================================================

		public void SetSectionStart(double dmi)
			{
				GpsStruct gps=GpsAt(dmi);
				Messages.MessageData.Section.StartStation.Default=dmi;
				Messages.MessageData.Section.StartLatitude=gps.Latitude;
				Messages.MessageData.Section.StartLongitude=gps.Longitude;
				Messages.MessageData.Section.StartAltitude=gps.Altitude;
			}

		//==============================================================================

		public void SetSectionEnd(double dmi)
			{
				GpsStruct gps=GpsAt(dmi);
				Messages.MessageData.Section.EndStation.Default=dmi;
				Messages.MessageData.Section.EndLatitude=gps.Latitude;
				Messages.MessageData.Section.EndLongitude=gps.Longitude;
				Messages.MessageData.Section.EndAltitude=gps.Altitude;
			}

		//==============================================================================

		static double StationOrDmi(double station)
			{
				// CTRL START and STOP may come without a station
				return Double.IsNaN(station) ? Messages.MessageData.Dmi.Default : station;
			}

		//==============================================================================

		static GpsStruct GpsAt(double dmi)
			{
				// The position at the station from the GPS buffer, else the last fix
				GpsStruct gps=new GpsStruct();
				gps.Station=dmi;
				if (!Gps.GpsQuery(ref gps))
					{
					gps.Latitude=Messages.GpsData.Latitude;
					gps.Longitude=Messages.GpsData.Longitude;
					gps.Altitude=Messages.GpsData.Altitude.Default;
					}
				return gps;
			}

		//==============================================================================
		}
	}
