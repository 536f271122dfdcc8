/*
 * Builds an Access database from a measurement report. The constructor reads the report and the
 * response file it names, which sits in the same folder. Save copies an embedded template database
 * to the target path and opens it through the ACE OLE DB provider. It first writes one Sessions
 * row, which also yields the plate radius, and then one Stations row and one Drops row for each
 * complete data record. Every insert goes through ExecuteCommand, which builds the SQL text from
 * the parameters already added to the command.
 */
using SyvoVio;
using System;
using System.Data.OleDb;
using System.Linq;
using System.Text;

namespace TalmeTo
{
    public class RptResultToMdbFile
    {
        private RptResult rptResult;
        private WeldaRel.RspFile rptFile;

        public RptResultToMdbFile(string filename)
        {
            rptResult = new RptResult(filename);
            // The response file path is the report's own folder plus the file name stored inside
            // the report, so the two files must stay side by side.
            string rspPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(filename), rptResult.RptFilename);
            rptFile = new WeldaRel.RspFile(rspPath, true, false, true);
        }

        public void Save(string filename)
        {
            // Any existing file is removed so the template copy starts from an empty database
            // rather than adding to old rows.
            if (System.IO.File.Exists(filename))
                System.IO.File.Delete(filename);
            System.IO.File.WriteAllBytes(filename, TalmeTo.Properties.Resources.SIDataMdbTemplate);
            var ConnectionInfo = "Provider =Microsoft.ACE.OLEDB.12.0";
            var DatabaseAndPasswordInfo = ";Data Source=" + filename + ";Jet OLEDB:Engine Type=5";
            var dbConnectionString = ConnectionInfo + DatabaseAndPasswordInfo;
            using (var connection = new OleDbConnection(dbConnectionString))
            {
                connection.Open();
                double radius;
                // Sessions must be written first because its radius output feeds the stress values
                // of every drop.
                InsertSessions(connection, out radius);
                InsertStationsAndDrops(connection, radius);
            }
            Logger.I.Write("Generated {0}", filename);

        }

        /// <summary>
        /// The parameter name doubles as the column name, since ExecuteCommand strips the "@" to
        /// build the column list.
        /// </summary>
        private void Add(OleDbCommand cmd, string name, OleDbType t, object v) => cmd.Parameters.Add(new OleDbParameter("@" + name, t)).Value = v;

        private string GetHeader(string key)
        {
            // A missing key yields "" rather than an exception, so the checks below treat an
            // absent field like an empty one.
            return (rptResult.Header.ContainsKey(key)) ? rptResult.Header[key] : "";
        }
        private int InsertSessions(OleDbConnection connection, out double radius_m)
        {
            string tablename = "Sessions";
            OleDbCommand c = new OleDbCommand();
            c.Connection = connection;
            // Only SI reports are accepted; a missing "Unit system" header also fails here because
            // it reads as "".
            if (GetHeader("Unit system") != "SI")
                throw new Exception("Expected SI unit system");
            Add(c, "Units", OleDbType.VarWChar, "Metric");
            Add(c, "Operator", OleDbType.VarWChar, GetHeader("Operator"));
            Add(c, "GUID", OleDbType.VarWChar, GetHeader("GUID"));
            Add(c, "Date", OleDbType.Date, rptFile.RspDateTime);
            Add(c, "FacilityName", OleDbType.VarWChar, rptFile.Facility.Name);
            Add(c, "SectionName", OleDbType.VarWChar, rptFile.Subsection.Name);
            Add(c, "Lane", OleDbType.VarWChar, rptFile.Subsection.LaneName);
            if (string.IsNullOrEmpty(GetHeader("Radius [mm]")))
                throw new Exception("Missing field: Radius [mm]");
            // The header number gets an "mm" suffix so RptResult.Convert parses it with its unit;
            // the result is kept in radius_m for the stress formula.
            radius_m = RptResult.Convert(GetHeader("Radius [mm]") + "mm");
            Add(c, "Radius", OleDbType.Double, radius_m * 1000); // meter to mm
            // The positions are comma separated, and empty entries are dropped, so "0,,300," gives
            // two values.
            string[] xarr = GetHeader("Deflection x-position [mm]").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Exactly 14 X/Y pairs are always written; for header "0,200,300" X1..X3 get 0, 200
            // and 300, X4..X14 get 0, and every Y is 0.
            for (int i = 1; i < 15; i++)
            {
                double d = (i <= xarr.Length) ? SyvoVio.Util.ToDouble(xarr[i - 1]) : 0;
                Add(c, "X" + i, OleDbType.Single, d);
                Add(c, "Y" + i, OleDbType.Single, 0);
            }
            return ExecuteCommand(tablename, c);
        }

        private void InsertComments(OleDbConnection connection)
        {
            foreach (var e in rptFile.RspLines.OfType<WeldaRel.Formats.KeyboardEvent5416>())
            {
                OleDbCommand c = new OleDbCommand();
                c.Connection = connection;
                Add(c, "SessionID", OleDbType.Integer, 1);
                Add(c, "Comment", OleDbType.VarWChar, e.Key);
                Add(c, "Station", OleDbType.Double, e.Station);
                ExecuteCommand("Comments", c);
            }
        }
        private void InsertStationsAndDrops(OleDbConnection connection, double radius_m)
        {
            // ctr only advances for records that pass the NaN check, so StationId numbers run 1,
            // 2, 3 with no gaps for skipped records.
            int ctr=1;
            foreach (var r in rptResult.GetData())
            {
                try
                {
                    if (r.Deflection.Any(double.IsNaN))
                    {
                        continue; // skip because we are missing one or more values
                    }
                    OleDbCommand cs = new OleDbCommand();
                    cs.Connection = connection;
                    Add(cs, "SessionID", OleDbType.Integer, 1);
                    // Station is divided by 1000 before storing, so 1500 becomes 1.5.
                    Add(cs, "Station", OleDbType.Double, r.Station / 1000);
                    Add(cs, "Latitude", OleDbType.Double, r.Latitude);
                    Add(cs, "Satellites", OleDbType.Double, 1);
                    Add(cs, "Longitude", OleDbType.Double, r.Longitude);
                    Add(cs, "Height", OleDbType.Double, r.Altitude);
                    Add(cs, "AsphaltTemperature", OleDbType.Single, System.DBNull.Value);
                    Add(cs, "Surfacetemperature", OleDbType.Double, r.SurfTemp);
                    Add(cs, "Airtemperature", OleDbType.Double, r.AirTemp);
                    ExecuteCommand("Stations", cs);

                    OleDbCommand cd = new OleDbCommand();
                    cd.Connection = connection;
                    Add(cd, "StationId", OleDbType.Integer, ctr++);
                    // With Load 50000 and radius_m 0.15 the divisor is π·0.0225·1000 ≈ 70.69,
                    // giving about 707.4.
                    Add(cd, "Stress", OleDbType.Double, r.Load / (Math.PI * radius_m * radius_m * 1000)); // KPa
                    Add(cd, "Force", OleDbType.Double, r.Load / 1000); // kN
                    // A record without a time leaves the DateTime column out of the insert
                    // altogether.
                    if (r.DateTime != DateTime.MinValue) Add(cd, "DateTime", OleDbType.Date, r.DateTime);
                    for (int i = 0; i < r.Deflection.Count(); i++)
                    {
                        // Deflections are scaled by one million and rounded, so 0.000123 is stored
                        // as 123.
                        double value = Math.Round(1000000 * r.Deflection[i]);
                        if (double.IsNaN(value))
                            Add(cd, "D" + (i + 1), OleDbType.Double, System.DBNull.Value);
                        else
                            Add(cd, "D" + (i + 1), OleDbType.Double, value);
                    }
                    ExecuteCommand("Drops", cd);
                }
                catch (Exception x)
                {
                    string msg = string.Format("Cannot insert in Stations and Drops at {0}m: ", r.Station)
                        + SyvoVio.Util.ObjectToString(r, 3) + "\r\nReason: " + x.Message;
                    Logger.I.WriteException(exception: x, l: LogLevel.Error, format: msg);
                    // Rethrowing stops the whole save at the first failing record; the using block
                    // still closes the connection.
                    throw new Exception(msg, x);
                }
            }
        }

        private static int ExecuteCommand(string tablename, OleDbCommand cmd)
        {
            var names = "";
            var refs = "";
            foreach (OleDbParameter p in cmd.Parameters)
            {
                string pname = p.ParameterName;
                string name = pname.Replace("@", "");
                names += ", [" + name + "]";
                refs += ", @" + name;
            }
            // Substring(2) removes the leading ", "; a command with no parameters would make this
            // throw, because the string is still empty.
            names = names.Substring(2);
            refs = refs.Substring(2);
            cmd.CommandText = "insert into " + tablename + " (" + names + ") values (" + refs + ")";
            var ret = cmd.ExecuteNonQuery();
            return ret;
        }
    }
}
