/*
 * Runs one recording session against a remote instrument as a state machine, reacting to replies
 * delivered through HandleEvent and HandleError. Prepare opens the output file and writes its
 * header, and Start resets the timers and lists and sends RUN. While waiting for stop, data lines
 * go to the file, current-data samples are buffered and intervals are recorded. After the stop,
 * each request in the export chain (STATUS, GETMEASUREMENTPATH, GETCONFIG, GETEXPORTPATH,
 * GETTRANSDUCERDB, AVAILABLERESULTS, UILOCK) is sent only when the reply to the previous one
 * arrives, and the replies fill Result. Callers poll IsDone for that Result, and Dispose closes
 * the file if it is still open.
 */
using SyvoVio;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using WeldaRel;
using WeldaRel.Formats;

namespace Applets
{
	public class RecordStateMachine : IDisposable
	{
		/// <summary>
		/// Filled in piece by piece along the export chain, so a field is set only once its step
		/// has been reached; Text is set only when a STOP reply arrives during recording.
		/// </summary>
		public class Result
		{
			public string Text;
			public double Time;
			public string MeasurementPath;
			public string ExportPath;
			public string TransducerDbXml;
			public string Filename;
		}

		/// <summary>
		/// One sample with the time since Start; both arrays come from the second data element of a
		/// CURRENTDATA reply.
		/// </summary>
		public class CurrentData
		{
			public TimeSpan Time;
			public double[] Leading;
			public double[] Trailing;
		}

		/// <summary>
		/// Intervals are contiguous, because each one begins where the previous one ended.
		/// </summary>
		public class IntervalData
		{
			public TimeSpan BeginTime;
			public TimeSpan EndTime;
			public Teldevia5450ConditionData ConditionData;
		}

		private enum State
		{
			Ready = 0,
			Run = 1,
			WaitForStop = 2,
			Stop = 3,
			WaitForExport = 4,
			GetConfig_Measurement = 5,
			GetMeasurementPath = 6,
			ExportPath = 7,
			GetTransducerDB = 8,
			AvailableResults_HistoryData = 9,
			UiLock = 10,
			Done = 11,
		}

		private Result result;
		private State state;
		private Stopwatch started;           // Time since Start()
		private TimeSpan beginIntervalTimeSpan;   // Stopper på lagda intervall
		private Stopwatch stateChanged;
		private Stopwatch dataTimer;
		private DateTime prevDateTime;        // Datum klockslag för förra loopen
		private DateTime exportDateTime;
		private TeldeviaFile teldeviaFile;
		private Stop5429 data5429Stop;
		private List<CurrentData> currentDataList;
		private List<IntervalData> intervalList;		// 5450
		private NumericStationHighResolution startStation;

		public RecordStateMachine()
		{
			state = State.Ready;
		}

		public void Stop(SamuraiSocketClient client, NumericStationHighResolution from, NumericStationHighResolution to)
		{
			// The start station is cloned before the state check, so it is replaced even when the
			// stop is rejected.
			startStation = from.Clone();
			if ((state == State.Run) || (state == State.WaitForStop))
			{
				// Stations are scaled by 1000, so 1.5 becomes 1500; this line is written last,
				// after post-processing.
				data5429Stop = new Stop5429()
				{
					From = from.Default * 1000,
					To = to.Default * 1000
				};
				SetState(State.Stop);
				client.SendStop();
			}
			else
			{
				Logger.I.WriteError("Did not expect HandleStop in state {0}", state);
			}
		}

		public void HandleNewInterval(Teldevia5450ConditionData conditionData)
		{
			// New intervals arriving outside WaitForStop are dropped without logging.
			if (state == State.WaitForStop)
			{
				IntervalData intervalData = new IntervalData()
				{
					BeginTime = beginIntervalTimeSpan,
					EndTime = started.Elapsed,
					ConditionData = conditionData
				};

				intervalList.Add(intervalData);

				Logger.I.WriteDebug("HandleNewInterval {0:0.000}-{1:0.000}ms: {2}",
					intervalData.BeginTime.TotalSeconds, intervalData.EndTime.TotalSeconds,
					string.Join(";", conditionData.Write(new PassThroughUnitConverter())));

				// With intervals ending at 2.5 s and then 4.0 s, the second one runs from 2.5 s to
				// 4.0 s.
				beginIntervalTimeSpan = intervalData.EndTime;
			}
		}

		public void Prepare(string serialNumber)
		{
			MessageData messages = Messages.MessageData;

			string filepath = Path.Combine(messages.FileData.Path, messages.FileData.Name + ".TELDEVIA");

			// An empty name falls back to a fixed file name in the working directory.
			if (string.IsNullOrEmpty(messages.FileData.Name) || string.IsNullOrEmpty(filepath))
				filepath = "no-filedata-name.teldevia";

			teldeviaFile = new TeldeviaFile(filepath);

			teldeviaFile.WriteObsiFileHeader(serialNumber, ObsiSetup.SpeedCorrect ? "Speed corrected" : "Not speed corrected");
		}

		// A new measurement has been Started by the operator
		// RECORD START
		public void Start(SamuraiSocketClient client, string guid)
		{
			// Prepare must have run first, because WriteDataLine and the finishing step use the
			// file it opened.
			started = Stopwatch.StartNew();
			beginIntervalTimeSpan = started.Elapsed;
			prevDateTime = DateTime.Now;
			exportDateTime = DateTime.Now;

			result = new Result()
			{
				Filename = Messages.MessageData.FileData.Name + ".teldevia"
			};

			currentDataList = new List<CurrentData>();
			intervalList = new List<IntervalData>();

			SetState(State.Run);

			Logger.I.Write("--- Send RUN to Samurai ---");
			client.SendRun(guid);
		}

		private void SetState(State state)
		{
			// Restarted on every transition, so it measures time spent in the current state.
			stateChanged = Stopwatch.StartNew();

			Logger.I.Write($"RecordSM: {this.state} -> {state}");
			this.state = state;
		}

		public bool IsRunning()
		{
			// True from Start until Done, including every export step.
			return (state != State.Done) && (state != State.Ready);
		}

		public bool IsDone(out Result result)
		{
			if (state == State.Done)
			{
				result = this.result;
				return true;
			}
			else
			{
				result = null;
				return false;
			}
		}

		public void HandleEvent(ObsiReply reply, SamuraiSocketClient client)
		{
			switch (state)
			{
			case State.Run:
				if (reply.Cmd == "RUN")
				{
					Logger.I.Write("Got RUN after {0}ms", started.ElapsedMilliseconds);

					// The RUN acknowledgement starts data collection; one CURRENTDATA request is
					// sent here.
					SetState(State.WaitForStop);
					dataTimer = Stopwatch.StartNew();
					RequestCurrentData(client);
					return;
				}
				break;
			case State.WaitForStop:
				if (reply.Cmd == "CURRENTDATA")
				{
					// At 200 samples the whole buffer is replaced, so all buffered samples are
					// lost, not only the oldest.
					if (currentDataList.Count >= 200)
					{
						Logger.I.WriteError("TOO MUCH CURRENTDATA! flushing");
						currentDataList = new List<CurrentData>();
					}

					try
					{
						XmlNodeList nodeList = reply.XmlDocument.SelectNodes("//data");
						CurrentData data = new CurrentData();

						data.Time = started.Elapsed;

						// The semicolon-separated text is split into doubles, so "1;2.5" gives [1,
						// 2.5]. A parse failure is logged and only that sample is skipped, and the
						// state does not change.
						string spectrumOctInnerText = Util.GetXpathInnerText(nodeList[1], "valueleqintensity");
						data.Leading = spectrumOctInnerText.Split(';').Select(x => Util.ToDouble(x)).ToArray();

						spectrumOctInnerText = nodeList[1].SelectSingleNode("valueleqpressure").InnerText;
						data.Trailing = spectrumOctInnerText.Split(';').Select(x => Util.ToDouble(x)).ToArray();

						currentDataList.Add(data);
					}
					catch (Exception e)
					{
						Logger.I.WriteException(LogLevel.Error, e, "CURRENTDATA");
					}
					return;
				}
				else if (reply.Cmd == "HISTORYDATA")
				{
					Logger.I.Write("got some history data!");
					return;
				}
				else if (reply.Cmd == "STOP")
				{
					SetState(State.Stop);

					result.Text = "stopped";
					return;
				}
				break;
			case State.Stop:
				// Stray data replies are ignored; any other reply, such as the STOP
				// acknowledgement, moves on and asks for STATUS.
				if ((reply.Cmd == "CURRENTDATA") || (reply.Cmd == "HISTORYDATA"))
				{
					// Skip these.
				}
				else
				{
					SetState(State.WaitForExport);
					client.SendSimpleCommand("STATUS");
				}
				return;
			case State.WaitForExport:
				if ((reply.Cmd == "CURRENTDATA") || (reply.Cmd == "HISTORYDATA"))
				{
					// Skip these.
					return;
				}
				else if (reply.Cmd == "STATUS")
				{
					SamuraiMessages.StatusReply statusReply = SamuraiSocketClient.DeserializeXml<SamuraiMessages.StatusReply>(reply.Message);

					Logger.I.Write($"State.WaitForExport: automaticexport={statusReply.automaticexport}");

					// With automatic export ON, the state stays WaitForExport and no new request
					// is sent, so only a later STATUS reply can move it on.
					if (statusReply.automaticexport == "ON")
					{
						ObsiApplet.Display.Log("automaticexport = ON");
						return;
					}

					// Next step is to work on exported file
					SetState(State.GetMeasurementPath);
					client.SendSimpleCommand("GETMEASUREMENTPATH");
					return;
				}
				break;
			case State.GetMeasurementPath:
				if (reply.Cmd == "GETMEASUREMENTPATH")
				{
					result.MeasurementPath = Util.GetXpathInnerText(reply.XmlDocument, "/samtcp/path");

					SetState(State.GetConfig_Measurement);

					client.SendXmlData("GETCONFIG", new XElement("setupgroup", "measurement"));
					return;
				}
				break;
			case State.GetConfig_Measurement:
				// The content of the GETCONFIG reply is not read; only its arrival advances the
				// chain.
				if (reply.Cmd == "GETCONFIG")
				{
					SetState(State.ExportPath);
					client.SendSimpleCommand("GETEXPORTPATH");
					return;
				}
				break;
			case State.ExportPath:
				if (reply.Cmd == "GETEXPORTPATH")
				{
					Logger.I.Write("Got GETEXPORTPATH reply");
					result.ExportPath = Util.GetXpathInnerText(reply.XmlDocument, "/samtcp/path");

					SetState(State.GetTransducerDB);
					client.SendSimpleCommand("GETTRANSDUCERDB");
					return;
				}
				break;
			case State.GetTransducerDB:
				if (reply.Cmd == "GETTRANSDUCERDB")
				{
					// The whole raw reply is kept, not just the parsed parts.
					result.TransducerDbXml = reply.Message;

					SetState(State.AvailableResults_HistoryData);
					client.SendXmlData(
						"AVAILABLERESULTS", new XElement("historydata", "1")
						);
					return;
				}
				break;

			case State.AvailableResults_HistoryData:
				if (reply.Cmd == "AVAILABLERESULTS")
				{
					// COMPLETE EXPORTING and send UI_LOCK false
					try
					{
						// The file is finished in this order: post-processing, then the stop line,
						// then close. A failure is logged and rethrown, so teldeviaFile stays set
						// and Dispose still closes it.
						teldeviaFile.PostProcess(result, intervalList, exportDateTime, startStation);
						teldeviaFile.WriteDataLine(data5429Stop);
						teldeviaFile.Close();
					}
					catch (Exception e)
					{
						Logger.I.WriteException(LogLevel.Error, e, "PostProcess");
						throw;
					}
					// Cleared only after a successful close, so Dispose will not close the file
					// again.
					teldeviaFile = null;

					SetState(State.UiLock);
					client.SendUiLock(false);
					return;
				}
				break;
			case State.UiLock:
				if (reply.Cmd == "UILOCK")
				{
					// The final STATUS is sent as the state becomes Done, and its reply reaches
					// the fallthrough below.
					client.SendSimpleCommand("STATUS");
					SetState(State.Done);
					return;
				}
				break;
			}

			// STATUS replies are sent from several steps and can arrive in any state, so they are
			// not logged as unexpected.
			if (reply.Cmd != "STATUS")
				Logger.I.WriteError("Did not expect {0} in state {1}", reply.Cmd, state);
		}

		public void HandleError(ObsiReply reply, SamuraiSocketClient client)
		{
			// A failed STOP takes the same path as a successful one: STATUS is requested and the
			// machine waits for export.
			if (state == State.Stop)
			{
				if (reply.Cmd == "STOP")
				{
					Logger.I.Write("*** STOP error in state WaitForStop ***");
					client.SendSimpleCommand("STATUS");
					SetState(State.WaitForExport);
				}
			}

			// This check runs after the one above, so a state just set there is not handled again
			// here. An error while recording moves to Stop, and the next reply moves on to
			// WaitForExport.
			if (state == State.WaitForStop)
			{

				if (!string.IsNullOrEmpty(reply.Error))
				{
					Logger.I.Write("Samurai returned error in state WaitForStop");
					SetState(State.Stop);
				}
			}
		}

		public void TimerEvent(SamuraiSocketClient client)
		{
			if (state == State.WaitForExport)
			{
				return;
			}
			if (state != State.WaitForStop)
				return;

			// Only restarts dataTimer each time 5000 ms have passed; nothing is sent to the
			// client.
			if (dataTimer.ElapsedMilliseconds >= 5000)
			{
				dataTimer = Stopwatch.StartNew();
			}
		}

		public void WriteDataLine(IDataLine dataLine)
		{
			// Lines arriving in any other state are dropped, so nothing is written before RUN is
			// acknowledged or after the stop.
			if (state == State.WaitForStop)
				teldeviaFile.WriteDataLine(dataLine);
		}

		/// <summary>
		/// Asks for the LEQ intensity and SPL values of two INTOCT channels in a single request.
		/// </summary>
		private static void RequestCurrentData(SamuraiSocketClient client)
		{
			// INTOCT
			client.SendXmlData("CURRENTDATA",
				  new XElement("data",
					  new XElement("channel", "INTOCT;1")
					, new XElement("spectrumoct", "100;53")
					, new XElement("value", "LEQ_INT;LEQ_SPL")
				)
				, new XElement("data",
					  new XElement("channel", "INTOCT;2")
					, new XElement("spectrumoct", "100;53")
					, new XElement("value", "LEQ_INT;LEQ_SPL")
				)
			);
		}

		private void RequestHistoryData(SamuraiSocketClient client)
		{
			// The window runs from the previous Time to now: with Time 0 and 12.5 s elapsed, it
			// covers 0 to 12.5 and leaves Time at 12.5 for the next call.
			string starttime = Util.DoubleToString(result.Time);
			result.Time = started.Elapsed.TotalSeconds;
			string stoptime = Util.DoubleToString(result.Time);

			client.SendXmlData("HISTORYDATA",
				new XElement("starttime", starttime), new XElement("stoptime", stoptime),

				new XElement("data",
					new XElement("channel", "OCTAVE;2"),
					new XElement("spectrumoct", "1;-4;12"),
					new XElement("value", "LIVE")
				),

				new XElement("data",
					  new XElement("channel", "INTOCT;1"),
					  new XElement("spectrumoct", "100;53"),
					new XElement("value", "LIVE_INT")
				)
			);
		}

		public void Dispose()
		{
			// The file is still open here only if the finishing step failed or was never reached.
			if (teldeviaFile != null)
			{
				teldeviaFile.Close();
				teldeviaFile = null;
			}
		}

	}
}
