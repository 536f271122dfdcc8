/*
 * Streams OBSI rows from a reader, splits each into fields, builds a line object for its leading
 * code and hands the objects to the caller one at a time. CreateObsiLineObject picks the type and
 * stores the 5001, 5010 and 5031 objects in public fields. ReadDataLines uses the stored 5010
 * object to build the unit converter for later rows. CodeCounts, LineCount and NotHandled collect
 * statistics over one pass, and the required 5001 check runs only once the whole sequence has been
 * enumerated.
 */
using WeldaRel.Formats;
using SyvoVio;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace WeldaRel
{
    public class ObsiFile
    {
        /// <summary>
        /// These are set by CreateObsiLineObject, and a later row with the same code replaces the
        /// earlier object.
        /// </summary>
        public ProgramVersion5001 ProgramVersion5001;
        public Units5010 Units5010;
        public Facility5031 Facility5031;

        /// <summary>
        /// Counts the rows seen per numeric code, including codes that have no dedicated type.
        /// </summary>
        public Dictionary<int, int> CodeCounts { get; set; }
        /// <summary>
        /// Static, so it needs no ObsiFile; the line's Write result goes to the writer as one CSV
        /// row.
        /// </summary>
        static public void WriteObsiLine(StreamWriter writer, UnitConverter converter, IDataLine obsiLine)
        {
            var writeValues = obsiLine.Write(converter);
            Util.WriteCsvLine(writer, writeValues);
        }

        /// <summary>
        /// Counts codes that fell through to RawDataLine; both counters are reset when enumeration
        /// starts.
        /// </summary>
        public int NotHandled = 0;
        public int LineCount = 0;

        /// <summary>
        /// This is an iterator, so nothing runs, including the counter resets, until the caller
        /// starts enumerating. Each row is parsed only when the next element is requested.
        /// </summary>
        public IEnumerable<IDataLine> ReadDataLines(StreamReader stream, bool trimValues, bool convertUnits)
        {
            CodeCounts = new Dictionary<int, int>();
            LineCount = 0;
            NotHandled = 0;

            // Rows before the first 5010, and the 5010 row itself, are read with a null converter.
            IUnitConverter converter = null;

            IDataLine obsiObject = null;
            while (!stream.EndOfStream)
            {
                var line = stream.ReadLine();
                LineCount++;

                // Parse it into fields according to comma seperator,
                // each field can be surrounded by " chars
                // ("xxx","yyy","zzz")
                // 
                var values = Util.SplitCsvLine(line);

                // Trimming happens before the code is parsed and before the line types see the
                // fields.
                if (trimValues)
                {
                    for (int i = 0; i < values.Length; i++)
                        values[i] = values[i].Trim();
                }

                try
                {
                    // A non-numeric first field throws here and is reported through the wrapping
                    // catch below.
                    var code = Convert.ToInt32(values[0]);
                    // Create a obsi line object based on the code
                    obsiObject = CreateObsiLineObject(code);

                    // If CreateObsiLineObject returns null, it will be because
                    // it is not a code we care about. Instead of checking for
                    // null at that point, we make it more generic here.
                    if (obsiObject == null)
                        obsiObject = new RawDataLine();

                    // Read the object (for rawdata,it is just storing the original line)
                    obsiObject.Read(converter, values);

                    // The 5010 row is checked after its own Read, so the converter built from
                    // Units5010 applies from the next row on; a second 5010 row replaces it.
                    if (obsiObject is Units5010)
                    {
                        if (convertUnits)
                        {
                            converter = new UnitConverter()
                            {
                                Metric = Units5010.SI,
                                StationUnit = Units5010.StationUnit
                            };
                        }
                        else
                            converter = new PassThroughUnitConverter();

                    }

                    if (CodeCounts.ContainsKey(code))
                    {
                        CodeCounts[code]++;
                    }
                    else
                        CodeCounts[code] = 1;
                }
                catch (Exception ex)
                {
                    // Wrap error with line and message
                    throw new Exception($"Error parsing \"{line}\": {ex.Message}", ex);
                }

                // The yield sits outside the try because C# does not allow yield return inside a
                // try block that has a catch clause. An error therefore ends the enumeration with
                // the wrapped exception.
                yield return obsiObject;
            }

            // This is reached only after the last row, so a caller that stops enumerating early
            // never gets the check.
            if (ProgramVersion5001 == null)
                throw new System.IO.InvalidDataException("5001 line not found");
        }

        /// <summary>
        /// Besides choosing the type, this records 5001, 5010 and 5031 in the public fields and
        /// counts unknown codes in NotHandled. Calling it outside ReadDataLines therefore also
        /// changes that state.
        /// </summary>
        public IDataLine CreateObsiLineObject(int code)
        {
            IDataLine obsiObject = null;
            switch (code)
            {

                case 5001:
                    obsiObject = ProgramVersion5001 = new ProgramVersion5001();
                    break;
                case 5002:
                    obsiObject = new PrimarySetupNames5002();
                    break;
                case 5010:
                    obsiObject = Units5010 = new Units5010();
                    break;
                case 5011:
                    obsiObject = new DateTime5011();
                    break;
                case 5012:
                    obsiObject = new TeldeviaCenterFrequencies5012();
                    break;
                case 5017:
                    obsiObject = new TeldeviaMicrophoneCalibration5017();
                    break;
                case 5023:
                    obsiObject = new Dmi5023();
                    break;
                case 5029:
                    obsiObject = new DriverName5029();
                    break;
                case 5030:
                    obsiObject = new OperatorName5030();
                    break;
                case 5031:
                    obsiObject = Facility5031 = new Facility5031();
                    break;
                case 5032:
                    obsiObject = new Subsection5032();
                    break;
                case 5033:
                    obsiObject = new Region5033();
                    break;
                case 5280:
                    obsiObject = new Gps5280();
                    break;
                case 5429:
                    obsiObject = new Stop5429();
                    break;
                case 5450:
                    obsiObject = new Teldevia5450ConditionData();
                    break;
                case 5451:
                    // Codes 5451 through 5460 all share one type.
                    obsiObject = new Teldevia5451to5460ObsiIntensityLevels();
                    break;
                case 5452:
                    obsiObject = new Teldevia5451to5460ObsiIntensityLevels();
                    break;
                case 5453:
                    obsiObject = new Teldevia5451to5460ObsiIntensityLevels();
                    break;
                case 5454:
                    obsiObject = new Teldevia5451to5460ObsiIntensityLevels();
                    break;
                case 5455:
                    obsiObject = new Teldevia5451to5460ObsiIntensityLevels();
                    break;
                case 5456:
                    obsiObject = new Teldevia5451to5460ObsiIntensityLevels();
                    break;
                case 5457:
                    obsiObject = new Teldevia5451to5460ObsiIntensityLevels();
                    break;
                case 5458:
                    obsiObject = new Teldevia5451to5460ObsiIntensityLevels();
                    break;
                case 5459:
                    obsiObject = new Teldevia5451to5460ObsiIntensityLevels();
                    break;
                case 5460:
                    obsiObject = new Teldevia5451to5460ObsiIntensityLevels();
                    break;
                case 5469:
                    obsiObject = new Teldevia5469OverallIntensity();
                    break;
                default:
                    // Returns null here, and ReadDataLines substitutes a RawDataLine so the row is
                    // still yielded.
                    NotHandled++;
                    break;
            }
            return obsiObject;
        }


    }
}
