/*
 * Loads a whole RSP file in the constructor, turning each CSV row into a line object chosen by its
 * code and keeping the supported ones in RspLines. CreateRspLineObject also stores the latest
 * 5001, 5010, 5011, 5023, 5031, 5032 and 5429 objects in private fields, which the properties and
 * getters read. A 5010 row rebuilds the unit converter used for the rows after it, and 54xx rows
 * feed the first, minimum and maximum station. Parse errors either abort with the line text or,
 * when ignored, skip that row. A file without a 5010 row is rejected.
 */
using WeldaRel.Formats;
using SyvoVio;
using System;
using System.Collections.Generic;
using System.IO;

namespace WeldaRel
{
    public class RspFile
    {
        /// <summary>
        /// Holds only rows whose code has a type in CreateRspLineObject; other rows are counted but
        /// not kept.
        /// </summary>
        public List<Formats.IDataLine> RspLines { get; set; }

        /// <summary>
        /// Each field holds the object for the last row of its code, and stays null if no such row
        /// was read.
        /// </summary>
        private Formats.ProgramVersion5001 programVersion5001;
        private Formats.Units5010 units5010;
        private Formats.DateTime5011 datetime5011;
        private Formats.Facility5031 facility5031;
        private Formats.Subsection5032 subsection5032;
        private Formats.Dmi5023 dmi5023;
        private Formats.Stop5429 stop5429;

        /// <summary>
        /// The constructor's final check ensures units5010 is set, so this reflects the last 5010
        /// row.
        /// </summary>
        public StationUnit getLocationUnit()
        {
            return units5010.StationUnit;
        }

        /// <summary>
        /// Null when there is no 5011 row or when its date fields did not form a valid date.
        /// </summary>
        public DateTime? RspDateTime
        {
            get
            {
                if (datetime5011 == null)
                    return null;
                else
                    return datetime5011.DateTime;
            }
        }

        /// <summary>
        /// A missing 5031 row yields a new empty object on each call, so edits to it are not kept.
        /// </summary>
        public Formats.Facility5031 Facility
        {
            get
            {
                if (facility5031 == null)
                {
                    return (new Facility5031());
                }
                else
                {
                    return facility5031;
                }
            }
        }

        public Formats.Subsection5032 Subsection
        {
            get
            {
                if (subsection5032 == null)
                {
                    return (new Subsection5032());
                }
                else
                {
                    return subsection5032;
                }
            }
        }

        /// <summary>
        /// Taken from the last 5023 row read.
        /// </summary>
        public Boolean Descending
        {
            get
            {
                return dmi5023.Descending;
            }
        }

        /// <summary>
        /// Joins the program id and comment, so id 3 with comment "abc" gives "3 (abc)".
        /// </summary>
        public String getProgramVersion()
        {
            return (programVersion5001.ProgramId + " (" + programVersion5001.Comment + ")");
        }

        /// <summary>
        /// ignoreerrors turns a failed row into a skipped one. convertUnits chooses UnitConverter
        /// over PassThroughUnitConverter whenever a 5010 row is read.
        /// </summary>
        public RspFile(string filename, bool trimValues, bool ignoreerrors, bool convertUnits)
        {
            RspLines = new List<Formats.IDataLine>();
            // Marks that no 54xx station row has been seen yet.
            bool first = true;
            CodeCounts = new Dictionary<string, Tuple<int, Formats.IDataLine>>();
            // We will be re-assigning this while reading the file
            // RSP files can apparently change units "inline" so likely
            // we need to watch for 5010 lines being read and change
            // unit converters
            IUnitConverter converter = null;
            int lineCount = 0;
            // Using File.ReadLines instead of stream reader, so
            // users of RspFile class won't need to know about 
            // stream readers
            foreach (var line in File.ReadLines(filename))
            {
                bool errorParsingLine = false;
                lineCount++;

                // Parse it into fields according to comma seperator,
                // each field can be surrounded by " chars
                // ("xxx","yyy","zzz")
                // 
                var values = Util.SplitCsvLine(line);

                if (trimValues)
                {
                    for (int i = 0; i < values.Length; i++)
                        values[i] = values[i].Trim();
                }

                // Kept as text because CodeCounts is keyed by it and the station logic matches it
                // by prefix.
                var code = values[0];

                try
                {
                    // An unsupported code returns null and skips Read, but it is still counted
                    // below.
                    Formats.IDataLine rspObject = CreateRspLineObject(Convert.ToInt32(code) );

                    // if CreateRspLineObject returns null, it is a code
                    // we don't support
                    if ( rspObject != null )
                    {
                        // Read the object (for rawdata,it is just storing the original line)
                        rspObject.Read(converter, values);

                        // The converter changes only after the 5010 row's own Read, so it takes
                        // effect from the next row; each new 5010 row replaces it.
                        if (rspObject is Formats.Units5010)
                        {
                            if (convertUnits)
                            {
                                converter = new UnitConverter()
                                {
                                    Metric = units5010.SI,
                                    StationUnit = units5010.StationUnit
                                };
                            }
                            else
                            {
                                converter = new PassThroughUnitConverter();
                            }
                        }

                        RspLines.Add(rspObject);
                    }


                    // The tuple keeps the count and the object from the first row with that code,
                    // null for unsupported codes. For example, three 5406 rows give (3, first
                    // IRI5406).
                    if (CodeCounts.ContainsKey(code))
                    {
                        var tuple = CodeCounts[code];
                        // The tuple is immutable, making a new one
                        CodeCounts[code] = new Tuple<int, Formats.IDataLine>(
                            tuple.Item1 + 1, tuple.Item2);
                    }
                    else
                        CodeCounts[code] = new Tuple<int, Formats.IDataLine>(1, rspObject);


                }
                catch (Exception ex)
                {
                    // Wrap error with line and message
                    if (!ignoreerrors)
                    {
                        throw new Exception($"Error parsing \"{line}\": {ex.Message}", ex);
                    }
                    else
                    {
                        // A failed row also skips the station update below.
                        errorParsingLine = true;
                    }
                }

                if (!errorParsingLine)
                {
                    // Failures here are swallowed only when ignoreerrors is set. Otherwise the
                    // exception filter is false and the error escapes unwrapped, without the line
                    // text.
                    try
                    {
                    // Calc first-min-max station
                    if (code.StartsWith("54") && code != "5425" && code != "5416" && code != "5418")
                    {
                        var s1 = values[1];
                        var s2 = values[2];
                        // A "+" separator is removed before parsing, so "12+345.6" is parsed as
                        // "12345.6".
                        var station1 = Util.ToDouble(s1.Replace("+", ""));
                        var station2 = Util.ToDouble(s2.Replace("+", ""));
                        // The first station row sets all three values. Later rows only lower
                        // MinStation using field 1 or raise MaxStation using field 2.
                        if (first)
                        {
                            first = false;
                            FirstStation = station1;
                            MinStation = station1;
                            MaxStation = station2;
                        }
                        else
                        {
                            if (station1 < MinStation)
                                MinStation = station1;
                            if (station2 > MaxStation)
                                MaxStation = station2;
                        }

                    }
                    }
                    catch (Exception) when (ignoreerrors)
                    {
                    }
                }
            }

            // Class validation, all files are required to have a 5010
            // per docs
            if (units5010 == null)
                throw new System.IO.InvalidDataException("5010 line not found");
        }


        /// <summary>
        /// Besides picking the type, each supported code except 5406, 5416, 5420 and 5280 is stored
        /// in its private field, replacing any earlier one.
        /// </summary>
        private Formats.IDataLine CreateRspLineObject(int code)
        {
            Formats.IDataLine dataItem = null;
            switch (code)
            {
                case 5001: // program version
                    dataItem = programVersion5001 = new ProgramVersion5001();
                    break;
                case 5010: // metric/standard, station units, lat/lon-utm
                    dataItem = units5010 = new Units5010();
                    break;
                case 5011: // survey date/time
                    dataItem = datetime5011 = new DateTime5011();
                    break;
                case 5031: // facility
                    dataItem = facility5031 = new Formats.Facility5031();
                    break;
                case 5032: // subsection
                    dataItem = subsection5032 = new Formats.Subsection5032();
                    break;
                case 5023: // dmi calibration and surveying direction
                    dataItem = dmi5023 = new Dmi5023();
                    break;
                case 5406: // iri
                    dataItem = new IRI5406();
                    break;
                case 5416: // keyboard event
                    dataItem = new KeyboardEvent5416();
                    break;
                case 5420: // ims
                    dataItem = new IMS5420();
                    break;
                case 5429: // message station (start or stop)
                    dataItem = stop5429 = new Stop5429();
                    break;
                case 5280: // gps
                    dataItem = new Gps5280();
                    break;
                default:
                    break;
            }
            return dataItem;
        }



        // Dictionary for debugging 
        public Dictionary<string, Tuple<int, Formats.IDataLine>> CodeCounts { get; set; }

        /// <summary>
        /// These stay 0 when the file has no station rows.
        /// </summary>
        public double FirstStation { get; private set; }
        public double MinStation { get; private set; }
        public double MaxStation { get; private set; }

        /// <summary>
        /// Takes the station from the last space-separated token of the file name if that token is
        /// longer than three characters, and otherwise from the token before it. Both "run
        /// 1234.5.jpg" and "run 1234.5 L.jpg" pick "1234.5".
        /// </summary>
        public static double GetStationFromImageName(string imagePath)
        {
            double station = 0;

            var stationName = Path.GetFileNameWithoutExtension(imagePath);

            var tokens = stationName.Split(' ');
            // Names with no space are rejected.
            if (tokens.Length < 2)
            {
                throw new System.ArgumentException("input argument is not a Evredor image", "imagePath");
            }

            if ( tokens[tokens.Length-1].Length > 3 )
            {
                station = Util.ToDouble(tokens[tokens.Length - 1]);
            }
            else
            {
                station = Util.ToDouble(tokens[tokens.Length - 2]);
            }

            return (station);
        }
    }
}
