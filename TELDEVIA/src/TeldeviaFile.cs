using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Applets.TextFormats;
using SyvoVio;
using WeldaRel;
using WeldaRel.Formats;

namespace Applets
{
	/// <summary>
	/// The run's OBSI file (.TELDEVIA), in the file units of the FILE UNITS line. The header is
	/// written at prepare, data lines while recording; after the stop PostProcess adds the
	/// microphone calibration and, for each interval, its conditions and the levels of the
	/// analyser's export.
	/// </summary>
	public class TeldeviaFile
	{
		/// <summary>Centre frequencies (Hz) of the third-octave bands the analyser exports</summary>
		public static readonly int[] CenterFrequencies = { 500, 630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000 };
		/// <summary>Speed (km/h, 60 mph) that speed corrected levels are normalized to</summary>
		public const double ReferenceSpeed = 96.56;

		private StreamWriter writer;
		private UnitConverter converter;

		public TeldeviaFile(string path)
		{
			writer = new StreamWriter(SyvoVio.Util.LocalPath(path));
			converter = new UnitConverter() { Metric = Unit.FileWriteMetric, StationUnit = ToStationUnit(Unit.FileWriteStationUnit) };
		}

		public void WriteObsiFileHeader(string serialNumber, string speedText)
		{
			Version version = App.ApplicationAssembly.GetName().Version;
			ProgramVersion5001 programVersion = new ProgramVersion5001()
			{
				ProgramId = Util.ToDouble(version.Major + "." + version.Minor),
				HeaderCount = 1,
				Comment = App.Identity
			};
			List<IDataLine> header = new List<IDataLine>()
			{
				programVersion,
				new PrimarySetupNames5002() { Text1 = serialNumber, Text2 = speedText, Text3 = Messages.MessageData.TestSetupName, Text4 = MainApplication.VehicleIdentification },
				new Units5010() { SI = converter.Metric, StationUnit = converter.StationUnit },
				new DateTime5011() { DateTime = System.DateTime.Now },
				new TeldeviaCenterFrequencies5012() { Frequencies = CenterFrequencies.ToList() },
				new DriverName5029() { DriverName = MainApplication.DriverName },
				new OperatorName5030() { OperatorName = MainApplication.OperatorName },
				new Facility5031() { Name = Messages.MessageData.Facility.Name }
			};
			programVersion.HeaderLineCount = header.Count;
			foreach (IDataLine line in header)
				WriteDataLine(line);
		}

		public void WriteDataLine(IDataLine dataLine)
		{
			ObsiFile.WriteObsiLine(writer, converter, dataLine);
			writer.Flush();
		}

		/// <summary>
		/// Levels of each interval from the export the analyser wrote since the run started:
		/// conditions (5450), third-octave intensity of the leading and trailing probes, their
		/// average and normalized levels, pressure-intensity indices (5451-5458) and the overall
		/// levels (5469). Normalized levels are corrected to the reference speed when the setup
		/// asks for speed correction, else they are the measured ones.
		/// </summary>
		public void PostProcess(RecordStateMachine.Result result, List<RecordStateMachine.IntervalData> intervals, System.DateTime exportDateTime, NumericStationHighResolution startStation)
		{
			Logger.I.Write("PostProcess {0} from {1}: measurement {2}, export {3}", result.Filename, startStation.FileText, result.MeasurementPath, result.ExportPath);
			WriteDataLine(MicrophoneCalibration(result.TransducerDbXml, exportDateTime));

			List<SoundIntensity>[] probes = ReadExport(result.ExportPath, exportDateTime);
			foreach (RecordStateMachine.IntervalData interval in intervals)
			{
				Teldevia5450ConditionData condition = interval.ConditionData;
				ProbeLevels leading = new ProbeLevels(probes[0], interval);
				ProbeLevels trailing = new ProbeLevels(probes[1], interval);
				double[] average = leading.Intensity.Zip(trailing.Intensity, (l, t) => EnergyMean(l, t)).ToArray();
				double quality = Math.Min(leading.Quality, trailing.Quality);
				double correction = 0;
				if (ObsiSetup.SpeedCorrect && condition.Speed > 0)
					correction = -30 * Math.Log10(condition.Speed / ReferenceSpeed);

				WriteDataLine(condition);
				WriteLevels(ObsiDataCode.Leading, condition, leading.Quality, leading.Intensity, 0);
				WriteLevels(ObsiDataCode.Trailing, condition, trailing.Quality, trailing.Intensity, 0);
				WriteLevels(ObsiDataCode.Average, condition, quality, average, 0);
				WriteLevels(ObsiDataCode.NormalizedLeading, condition, leading.Quality, leading.Intensity, correction);
				WriteLevels(ObsiDataCode.NormalizedTrailing, condition, trailing.Quality, trailing.Intensity, correction);
				WriteLevels(ObsiDataCode.NormalizedAverage, condition, quality, average, correction);
				WriteIndex(ObsiDataCode.LeadingPiIndex, condition, leading);
				WriteIndex(ObsiDataCode.TrailingPiIndex, condition, trailing);
				WriteDataLine(new Teldevia5469OverallIntensity()
				{
					From = condition.From,
					To = condition.To,
					Leading = Overall(leading.Intensity),
					Trailing = Overall(trailing.Intensity),
					Average = Overall(average),
					NormalizedLeading = Overall(leading.Intensity) + correction,
					NormalizedTrailing = Overall(trailing.Intensity) + correction,
					NormalizedAverage = Overall(average) + correction
				});
			}
		}

		public void Close()
		{
			writer.Close();
		}

		private void WriteLevels(ObsiDataCode code, Teldevia5450ConditionData condition, double quality, double[] levels, double correction)
		{
			double[] values = levels.Select(l => l + correction).ToArray();
			WriteDataLine(new Teldevia5451to5460ObsiIntensityLevels()
			{
				ObsiDataCode = code,
				From = condition.From,
				To = condition.To,
				DataQuality = quality,
				OverallValue = Overall(values),
				Intensities = values.ToList()
			});
		}

		private void WriteIndex(ObsiDataCode code, Teldevia5450ConditionData condition, ProbeLevels probe)
		{
			WriteDataLine(new Teldevia5451to5460ObsiIntensityLevels()
			{
				ObsiDataCode = code,
				From = condition.From,
				To = condition.To,
				DataQuality = probe.Quality,
				OverallValue = probe.PiIndex.Average(),
				Intensities = probe.PiIndex.ToList()
			});
		}

		/// <summary>Energy sum of band levels (dB)</summary>
		private static double Overall(double[] levels)
		{
			return 10 * Math.Log10(levels.Sum(l => Math.Pow(10, l / 10)));
		}

		private static double EnergyMean(double a, double b)
		{
			return 10 * Math.Log10((Math.Pow(10, a / 10) + Math.Pow(10, b / 10)) / 2);
		}

		/// <summary>
		/// Energy average of a probe's samples within an interval, the mean of their
		/// pressure-intensity indices, and as quality the percentage of band values whose intensity
		/// flows forward (no "(-)" indicator).
		/// </summary>
		private class ProbeLevels
		{
			public double[] Intensity;
			public double[] PiIndex;
			public double Quality;

			public ProbeLevels(List<SoundIntensity> samples, RecordStateMachine.IntervalData interval)
			{
				int bands = CenterFrequencies.Length;
				DoubleArrayEnergyAverage intensity = new DoubleArrayEnergyAverage(bands);
				DoubleArrayAverager piIndex = new DoubleArrayAverager();
				int forward = 0;
				foreach (SoundIntensity sample in samples)
				{
					if (sample.getTime() <= interval.BeginTime.TotalSeconds || sample.getTime() > interval.EndTime.TotalSeconds)
						continue;
					intensity.Add(sample.GetIntensityValues(), 1, bands);
					piIndex.Add(sample.getPiIndex().Select(x => Util.ToDouble(x)).ToArray(), 1, bands);
					forward += sample.getIntensityLevelsWithIndicator().Skip(1).Count(x => !x.Contains("(-)"));
				}
				if (intensity.Count == 0)
				{
					Intensity = Enumerable.Repeat(double.NaN, bands).ToArray();
					PiIndex = Enumerable.Repeat(double.NaN, bands).ToArray();
					Quality = 0;
					return;
				}
				Intensity = intensity.GetValues();
				PiIndex = piIndex.GetAverages();
				Quality = 100.0 * forward / (intensity.Count * bands);
			}
		}

		/// <summary>
		/// The analyser's newest export since the run started: after a title line, three lines
		/// per sample and probe (intensity, pressure, pressure-intensity index), the probe's number
		/// in the first field.
		/// </summary>
		private static List<SoundIntensity>[] ReadExport(string exportPath, System.DateTime since)
		{
			List<SoundIntensity>[] probes = { new List<SoundIntensity>(), new List<SoundIntensity>() };
			FileInfo export = new DirectoryInfo(SyvoVio.Util.LocalPath(exportPath)).GetFiles("*.txt")
				.Where(f => f.LastWriteTime >= since).OrderBy(f => f.LastWriteTime).LastOrDefault();
			if (export == null)
				throw new FileNotFoundException("No analyser export since " + since, exportPath);
			string[] lines = File.ReadAllLines(export.FullName).Where(l => l.Length > 0 && char.IsDigit(l[0])).ToArray();
			for (int i = 0; i + 2 < lines.Length; i += 3)
				probes[lines[i].StartsWith("2;") ? 1 : 0].Add(new SoundIntensity(new[] { lines[i], lines[i + 1], lines[i + 2] }));
			return probes;
		}

		/// <summary>The four microphones of the two probes, from the analyser's transducer database</summary>
		private static TeldeviaMicrophoneCalibration5017 MicrophoneCalibration(string transducerDbXml, System.DateTime now)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(transducerDbXml);
			XmlNodeList transducers = document.SelectNodes("//transducer");
			double[] sensitivity = { double.NaN, double.NaN, double.NaN, double.NaN };
			System.DateTime last = System.DateTime.MinValue;
			for (int i = 0; i < transducers.Count && i < 4; i++)
			{
				sensitivity[i] = Util.ToDouble(Util.GetXpathInnerText(transducers[i], "sensitivity"));
				System.DateTime calibrated = System.DateTime.Parse(Util.GetXpathInnerText(transducers[i], "calibrationdate"), CultureInfo.InvariantCulture);
				if (calibrated > last)
					last = calibrated;
			}
			return new TeldeviaMicrophoneCalibration5017()
			{
				LastCalDate = last,
				HoursSinceLast = (int)(now - last).TotalHours,
				Mic1Sensitivity = sensitivity[0],
				Mic2Sensitivity = sensitivity[1],
				Mic3Sensitivity = sensitivity[2],
				Mic4Sensitivity = sensitivity[3],
				Status = transducers.Count == 4 ? "OK" : "INCOMPLETE"
			};
		}

		private static StationUnit ToStationUnit(StationUnits unit)
		{
			switch (unit)
			{
				case StationUnits.stationmeters: return StationUnit.StationMeter;
				case StationUnits.meters: return StationUnit.Meter;
				case StationUnits.inches: return StationUnit.Inch;
				case StationUnits.feet: return StationUnit.Feet;
				case StationUnits.yards: return StationUnit.Yard;
				case StationUnits.miles: return StationUnit.Miles;
				case StationUnits.stationfeet: return StationUnit.StationFeet;
				case StationUnits.milesfeet: return StationUnit.MilesFeet;
				default: return StationUnit.Kilometer;
			}
		}
	}
}
