/*
 * Holds the recording lifecycle state and fans each call out to every registered IRecord in list
 * order. The required order is prepare, arm, start, stop. Arming throws unless the state is
 * Prepared, and starting throws unless it is Armed with a PrepareInfo present. Preparing and
 * stopping are accepted in any state, and stopping always resets to NotPrepared and clears the
 * prepare data.
 */
using System;
using System.Collections.Generic;
using DraleTra;
using SyvoVio;

namespace DrsClientLib
{
	// ******************************************* RecordingState ********************************************

	/// <summary>
	/// Keeps the recording state and forwards the recording commands to the record objects.
	/// PrepareRecording prepares the recording.
	/// StartRecording and StopRecording start/stop the recording.
	/// </summary>
	public class RecordingState : IRecord
	{
		private StartInfo startInfo;
		private StopInfo stopInfo;

		public MainState MainState { get; private set; } = MainState.NotPrepared;

		public PrepareInfo PrepareInfo { get; set; }

		public string FilePath { get; set; }

		public string Basename { get; set; }

		public List<IRecord> RecordObjects { get; set; }

		public RecordingState(string filePath)
		{
			FilePath = filePath;
			RecordObjects = new List<IRecord>();
		}

		public override string ToString()
		{
			return string.Format("(RecordingState FilePath=\"{0}\" Basename=\"{1}\")", FilePath, Basename);
		}

		// recorders creates filepath from senderid
		public void PrepareRecording(PrepareInfo prepareInfo)
		{
			// Preparing again, even in the middle of a recording, discards the earlier start and
			// stop info. A null prepareInfo is stored and passed on as is.
			PrepareInfo = prepareInfo;
			startInfo = null;
			stopInfo = null;

			RecordObjects.ForEach(record => record.PrepareRecording(prepareInfo));

			MainState = MainState.Prepared;
		}


		public void ArmRecording(ArmInfo armInfo)
		{
			if (MainState != MainState.Prepared)
				throw new Exception("Expected State.Prepared");

			RecordObjects.ForEach(record => record.ArmRecording(armInfo));

			MainState = MainState.Armed;
		}

		public void StartRecording(StartInfo startInfo)
		{
			// A repeated start while recording is ignored rather than rejected.
			if (MainState == MainState.Recording)
				return;

			if (MainState != MainState.Armed)
				throw new Exception("Expected State.Armed");

			if (PrepareInfo == null)
				throw new Exception("No PrepareInfo");

			this.startInfo = startInfo;
			stopInfo = null;

			Logger.I.Write("====== Start recording ======");

			MainState = MainState.Recording;

			RecordObjects.ForEach(record => record.StartRecording(startInfo));
		}

		public void StopRecording(StopInfo stopInfo)
		{
			// clear members that are changing everytime route loaded
			Basename = null;

			// Record objects only see a stop while a recording is running; a stop in the Prepared
			// or Armed state just resets the state.
			if (MainState == MainState.Recording)
			{
				this.stopInfo = stopInfo;

				Logger.I.Write("----- Stop recording -----");

				foreach (IRecord record in RecordObjects)
				{
					Logger.I.WriteDebug("StopRecording on {0}", record);
					record.StopRecording(stopInfo);
				}
			}

			startInfo = null;
			PrepareInfo = null;
			MainState = MainState.NotPrepared;

			Logger.I.WriteDebug("Exit StopRecording");
		}

		/// <summary>
		/// The station comes from the last stop info, which survives the reset at the end of
		/// StopRecording and is cleared only by the next prepare or start. NaN means there is no
		/// stop info.
		/// </summary>
		public double GetStopStationInMeter()
		{
			if (stopInfo == null)
				return Double.NaN;			// not recording

			return stopInfo.StopLocation.Station;
		}
	}
}
