using System;
using System.Windows.Forms;
using SyvoVio;
using WeldaRel;
using WeldaRel.Formats;

namespace Applets
{
	/// <summary>
	/// Sound-intensity (OBSI) applet. It runs the sound analyser over its TCP link through the
	/// record state machine: the .TELDEVIA file is made at CTRL PREPARE, the analyser runs from
	/// CTRL START to CTRL STOP, GPS fixes are written while it records, and each wheel mark ends
	/// an interval whose conditions the post-processing reports with the levels.
	/// </summary>
	public class ObsiApplet : AppletBase, IDisposable
	{
		public static ObsiDisplay Display;
		public static ObsiSetup Setup;
		public static ObsiTire Tire;
		public static SamuraiSocketClient Client;
		public static RecordStateMachine Machine = new RecordStateMachine();
		/// <summary>Where the analyser listens, settings of the program's database</summary>
		public static string AnalyserAddress = "127.0.0.1";
		public static int AnalyserPort = 7000;

		private NumericStationHighResolution intervalFrom = new NumericStationHighResolution();
		private RecordStateMachine.Result reported;

		public override bool MainStart()
		{
			// This result is overwritten by the try block below.
			bool Result = base.MainStart();

			try
			{
				Display = new ObsiDisplay();
				Setup = new ObsiSetup();
				Tire = new ObsiTire();
				Result = true;
			}
			catch (Exception)
			{
				Result = false;
			}

			Messages.DisplayWindowHandle = Display.Handle;
			Setup.LoadItems();
			Messages.Requested = "STATUS CTRL DMI VELOCITY GPS TEMPERATURE EVENT FILE SET";

			// Database values win; the field values are only fallbacks.
			AnalyserAddress = App.DataBase.LoadString("App", "AnalyserAddress", AnalyserAddress);
			AnalyserPort = App.DataBase.LoadInt("App", "AnalyserPort", AnalyserPort);
			Client = new SamuraiSocketClient();
			// Subscribed before connecting, so the CONNECT reply is not missed.
			Client.ReplyReceived += Client_ReplyReceived;
			Client.AsyncConnect(AnalyserAddress, AnalyserPort);

			return Result;
		}

		public override bool MainStop()
		{
			try
			{
				Client.Dispose();
				Machine.Dispose();
				Tire.Terminate();
				Tire.Close();
				Setup.Terminate();
				Setup.Close();
				Display.Terminate();
				Display.Close();
				base.MainStop();
			}
			catch (Exception MA)
			{
				Logger.I.WriteDebug("Error occurred in MainStop: {0}", MA.Message);
				return false;
			}
			return true;
		}

		public override void DragForms(int dX, int dY)
		{
			base.DragForms(dX, dY);

			Util.DragForm(Display, dX, dY);
			Util.DragForm(Setup, dX, dY, Display);
			Util.DragForm(Tire, dX, dY, Display);
		}

		/// <summary>Replies of the analyser, handled one at a time with Control's lines</summary>
		private void Client_ReplyReceived(ObsiReply reply)
		{
			// The same lock as WalkingTheDog, so replies and timer ticks never drive the machine
			// at once.
			lock (Messages.MessageData)
			{
				try
				{
					// CONNECT is only logged; it never reaches the machine.
					if (reply.Cmd == "CONNECT")
					{
						SamuraiMessages.ConnectReply connect = SamuraiSocketClient.DeserializeXml<SamuraiMessages.ConnectReply>(reply.Message);
						Display.Log("Analyser " + connect.samversion + " (" + connect.harmversion + ") " + connect.status);
					}
					else if (string.IsNullOrEmpty(reply.Error))
						Machine.HandleEvent(reply, Client);
					else
					{
						Display.Log(reply.Cmd + ": " + reply.Error);
						Machine.HandleError(reply, Client);
					}
				}
				catch (Exception e)
				{
					// Caught here, so a failing reply is only logged and shown.
					Logger.I.WriteException(LogLevel.Error, e, "Analyser reply {0}", reply.Cmd);
					Display.Log(reply.Cmd + " failed: " + e.Message);
				}
			}
		}

		public override void Messages_MessageReceived(MessageKeys newMessage)
		{
			base.Messages_MessageReceived(newMessage);

			switch (newMessage)
			{
				case MessageKeys.Gps:
					GpsData gps = Messages.GpsData;
					// Fixes are written only while the machine runs; From and To are the same
					// station, scaled by 1000, e.g. 1.234 gives 1234.
					if (Machine.IsRunning())
						Machine.WriteDataLine(new Gps5280()
						{
							From = gps.Station.Default * 1000,
							To = gps.Station.Default * 1000,
							Flag = (int)gps.Flag,
							UniversalTimeCode = gps.UniversalTimeCode,
							GpxPoint = new GpxPoint() { Latitude = gps.Latitude, Longitude = gps.Longitude, Elevation = gps.Altitude.Default },
							Type = (int)gps.Status,
							SatelliteCount = gps.SpaceVehicles,
							BeaconId = gps.Beacon.ToString(),
							AgeOfDifferentialCorrections = Util.DoubleToString(gps.Age),
							HDOP = gps.HDOP
						});
					break;
				case MessageKeys.EVENT:
					if (Messages.MessageData.MarkEvent.News)
					{
						// News is cleared first, so each mark ends one interval only.
						Messages.MessageData.MarkEvent.News = false;
						EndInterval(Messages.MessageData.MarkEvent.Station);
					}
					break;
			}
		}

		/// <summary>The interval from the last mark (or the start) ends here, with the conditions now</summary>
		private void EndInterval(NumericStationHighResolution to)
		{
			// Stations are scaled by 1000 as for the GPS lines; no pressure source exists here, so
			// it is NaN.
			Machine.HandleNewInterval(new Teldevia5450ConditionData()
			{
				From = intervalFrom.Default * 1000,
				To = to.Default * 1000,
				Speed = Messages.MessageData.Velocity.Default,
				TemperatureAmbient = App.Devices.AmbientTemperatureDevice.Temperature.Default,
				TemperaturePavement = App.Devices.PavementTemperatureDevice.Temperature.Default,
				PressureAmbient = double.NaN
			});
			// A clone, so the next interval's start does not share the object passed in.
			intervalFrom = to.Clone();
		}

		public override void Messages_StateChanged(States newState)
		{
			base.Messages_StateChanged(newState);

			Logger.I.WriteDebug("State changed to '{0}'", newState);
			MessageData messages = Messages.MessageData;

			switch (newState)
			{
				case States.Prepared:
					// A PREPARE during a run is ignored and keeps the running machine.
					if (Machine.IsRunning())
					{
						Display.Log("PREPARE while the analyser is busy");
						break;
					}
					Machine.Dispose();
					Machine = new RecordStateMachine();
					Machine.Prepare(Equipment.SerialNumber);
					// Cleared so the new machine's result is logged even if a reference matches.
					reported = null;
					break;
				case States.Started:
					if (!Client.Connected)
						Display.Log("Analyser not connected");
					// The first interval runs from the CTRL START station.
					intervalFrom = messages.CtrlStartStation.Clone();
					Machine.Start(Client, messages.FileData.Guid);
					break;
				case States.Stopped:
					// The last interval, up to the stop station, is handed over before the machine
					// stops.
					EndInterval(messages.CtrlStopStation);
					Machine.Stop(Client, messages.CtrlStartStation, messages.CtrlStopStation);
					break;
			}

			// Set after the machine has handled the new state.
			MainApplication.State = newState;
		}

		public override void Messages_StatusChanged(Status newStatus)
		{
			base.Messages_StatusChanged(newStatus);

			Logger.I.WriteDebug("Status changed to '{0}'", newStatus);
			Equipment.Status = newStatus;
		}

		public override void Lock_Forms()
		{
			Setup.Hide();
			Tire.Hide();
			Display.LockDown();
		}

		public override void Unlock_Forms()
		{
			Display.UnLock();
		}

		public override void WalkingTheDog()
		{
			base.WalkingTheDog();

			RecordStateMachine.Result result;
			lock (Messages.MessageData)
			{
				Machine.TimerEvent(Client);
				// Compared by reference, so each result is logged only once.
				if (Machine.IsDone(out result) && result != reported)
				{
					reported = result;
					Display.Log("Done: " + result.Filename);
				}
			}
		}
	}
}
