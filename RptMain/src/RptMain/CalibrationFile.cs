/*
 * Reads per-sensor calibration constants from a CSV file into one object when it is constructed.
 * The constructor creates the file with only a header line if it is absent, and loads it through
 * SyvoVio.Util.LoadCsvFile as columns keyed by header text. It then walks the rows in order. Each
 * row's Name picks a sensor, whose Offset property takes the Param1 value and whose Slope property
 * takes Param2; Date and Param3 are never read. Unknown names are logged and skipped, and a row
 * whose numbers fail to parse shows a message box instead of stopping the load.
 */
using System;
using System.IO;
using System.Globalization;
using SyvoVio;
using System.Windows.Forms;


namespace RptMain
{
    public class CalibrationFile
    {
        /// <summary>
        /// Properties come in Offset/Slope pairs, one pair per name accepted by the switch below,
        /// and the text before the underscore is the exact Name that fills the pair. A sensor with
        /// no row in the file keeps 0 for both values.
        /// </summary>
        public double LoadCellRight_Offset { get; set; }
        public double LoadCellRight_Slope { get; set; }
        public double LoadCellLeft_Offset { get; set; }
        public double LoadCellLeft_Slope { get; set; }
        public double Kistler1_Offset { get; set; }
        public double Kistler1_Slope { get; set; }
        public double Kistler2_Offset { get; set; }
        public double Kistler2_Slope { get; set; }
        public double Kistler3_Offset { get; set; }
        public double Kistler3_Slope { get; set; }
        public double Kistler4_Offset { get; set; }
        public double Kistler4_Slope { get; set; }
        public double Acc1AxisWheelRight_Offset { get; set; }
        public double Acc1AxisWheelRight_Slope { get; set; }
        public double Acc1AxisWheelLeft_Offset { get; set; }
        public double Acc1AxisWheelLeft_Slope { get; set; }
        public double Acc3AxisBeamRearX_Offset { get; set; }
        public double Acc3AxisBeamRearX_Slope { get; set; }
        public double Acc3AxisBeamRearY_Offset { get; set; }
        public double Acc3AxisBeamRearY_Slope { get; set; }
        public double Acc3AxisBeamRearZ_Offset { get; set; }
        public double Acc3AxisBeamRearZ_Slope { get; set; }
        public double Acc3AxisBeamMiddleX_Offset { get; set; }
        public double Acc3AxisBeamMiddleX_Slope { get; set; }
        public double Acc3AxisBeamMiddleY_Offset { get; set; }
        public double Acc3AxisBeamMiddleY_Slope { get; set; }
        public double Acc3AxisBeamMiddleZ_Offset { get; set; }
        public double Acc3AxisBeamMiddleZ_Slope { get; set; }
        public double Acc3AxisBeamFrontX_Offset { get; set; }
        public double Acc3AxisBeamFrontX_Slope { get; set; }
        public double Acc3AxisBeamFrontY_Offset { get; set; }
        public double Acc3AxisBeamFrontY_Slope { get; set; }
        public double Acc3AxisBeamFrontZ_Offset { get; set; }
        public double Acc3AxisBeamFrontZ_Slope { get; set; }
        public double BatteryLevel_Offset { get; set; }
        public double BatteryLevel_Slope { get; set; }
        public double SpareAnalog2_Offset { get; set; }
        public double SpareAnalog2_Slope { get; set; }
        /// <summary>
        /// All loading happens here, and the class has no other way to reload, so an instance
        /// reflects the file as it was when constructed.
        /// </summary>
        public CalibrationFile(string filename)
        {
            // A missing file is replaced by a header-only file so the Name, Param1 and Param2
            // lookups below have their columns; with no data rows every property stays 0.
            if ( !File.Exists(filename) )
            {
                File.WriteAllText(filename, "Name,Date,Param1,Param2,Param3");
            }
            string[] headers;
            // cols gives one list per column, keyed by header text, and all of them are read at
            // the same row index ii; headers is not used further.
            var cols = SyvoVio.Util.LoadCsvFile(filename, out headers);
            var names = cols["Name"];
            // Rows are applied in file order, so if the same Name appears twice, the later row's
            // values overwrite the earlier ones.
            for ( int ii = 0; ii < names.Count; ii++ )
            {
                var name = names[ii];
                var p1 = cols["Param1"][ii];
                var p2 = cols["Param2"][ii];
                Logger.I.WriteTrace("Calibration \"{0}\" \"{1}\" \"{2}\"", names[ii], p1, p2);
                // Values are parsed with the invariant culture, so a value like "1.5" reads the
                // same on every machine whatever its decimal separator.
                Func<string, double> d = s => double.Parse(s, CultureInfo.InvariantCulture);
                try
                {
                    // Matching is exact and case-sensitive: "kistler1", or "Kistler1" with a
                    // trailing space, falls through to the default branch.
                    switch ( name )
                    {
                        case "LoadCellRight":
                            // Param1 is parsed and stored before Param2, so if only Param2 is
                            // malformed, the offset is already updated while the slope keeps its
                            // previous value (0 unless an earlier row set it).
                            this.LoadCellRight_Offset = d(p1);
                            this.LoadCellRight_Slope = d(p2);
                            break;
                        case "LoadCellLeft":
                            this.LoadCellLeft_Offset = d(p1);
                            this.LoadCellLeft_Slope = d(p2);
                            break;
                        case "Kistler1":
                            this.Kistler1_Offset = d(p1);
                            this.Kistler1_Slope = d(p2);
                            break;
                        case "Kistler2":
                            this.Kistler2_Offset = d(p1);
                            this.Kistler2_Slope = d(p2);
                            break;
                        case "Kistler3":
                            this.Kistler3_Offset = d(p1);
                            this.Kistler3_Slope = d(p2);
                            break;
                        case "Kistler4":
                            this.Kistler4_Offset = d(p1);
                            this.Kistler4_Slope = d(p2);
                            break;
                        case "Acc1AxisWheelRight":
                            this.Acc1AxisWheelRight_Offset = d(p1);
                            this.Acc1AxisWheelRight_Slope = d(p2);
                            break;
                        case "Acc1AxisWheelLeft":
                            this.Acc1AxisWheelLeft_Offset = d(p1);
                            this.Acc1AxisWheelLeft_Slope = d(p2);
                            break;
                        case "Acc3AxisBeamRearX":
                            this.Acc3AxisBeamRearX_Offset = d(p1);
                            this.Acc3AxisBeamRearX_Slope = d(p2);
                            break;
                        case "Acc3AxisBeamRearY":
                            this.Acc3AxisBeamRearY_Offset = d(p1);
                            this.Acc3AxisBeamRearY_Slope = d(p2);
                            break;
                        case "Acc3AxisBeamRearZ":
                            this.Acc3AxisBeamRearZ_Offset = d(p1);
                            this.Acc3AxisBeamRearZ_Slope = d(p2);
                            break;
                        case "Acc3AxisBeamMiddleX":
                            this.Acc3AxisBeamMiddleX_Offset = d(p1);
                            this.Acc3AxisBeamMiddleX_Slope = d(p2);
                            break;
                        case "Acc3AxisBeamMiddleY":
                            this.Acc3AxisBeamMiddleY_Offset = d(p1);
                            this.Acc3AxisBeamMiddleY_Slope = d(p2);
                            break;
                        case "Acc3AxisBeamMiddleZ":
                            this.Acc3AxisBeamMiddleZ_Offset = d(p1);
                            this.Acc3AxisBeamMiddleZ_Slope = d(p2);
                            break;
                        case "Acc3AxisBeamFrontX":
                            this.Acc3AxisBeamFrontX_Offset = d(p1);
                            this.Acc3AxisBeamFrontX_Slope = d(p2);
                            break;
                        case "Acc3AxisBeamFrontY":
                            this.Acc3AxisBeamFrontY_Offset = d(p1);
                            this.Acc3AxisBeamFrontY_Slope = d(p2);
                            break;
                        case "Acc3AxisBeamFrontZ":
                            this.Acc3AxisBeamFrontZ_Offset = d(p1);
                            this.Acc3AxisBeamFrontZ_Slope = d(p2);
                            break;
                        case "BatteryLevel":
                            this.BatteryLevel_Offset = d(p1);
                            this.BatteryLevel_Slope = d(p2);
                            break;
                        case "SpareAnalog2":
                            this.SpareAnalog2_Offset = d(p1);
                            this.SpareAnalog2_Slope = d(p2);
                            break;
                        // An unrecognised name is not treated as an error; the row is only logged
                        // and the loop moves on.
                        default:
                            Logger.I.WriteError("Ignore calibration paramaters for \"{0}\"", name);
                            break;
                    }
                }
                catch ( Exception )
                {
                    MessageBox.Show(string.Format("Error in calibration.csv file for {0} (line {1})", name, ii + 1));
                }
            }
        }
    }
}
