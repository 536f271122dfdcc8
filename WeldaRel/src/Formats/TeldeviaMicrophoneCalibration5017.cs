/*
 * Parses and writes the 5017 microphone calibration record: a calibration date and time, the hours
 * since it, four microphone sensitivities and a status text. Read and Write use the same
 * twelve-field order, with the code at index 0.
 */
using System;
using System.Collections.Generic;

namespace WeldaRel.Formats
{
    public class TeldeviaMicrophoneCalibration5017 : DataLine
    {
        public DateTime LastCalDate;
        public int HoursSinceLast;
        public double Mic1Sensitivity;
        public double Mic2Sensitivity;
        public double Mic3Sensitivity;
        public double Mic4Sensitivity;
        public string Status;
        public override void Read(IUnitConverter convert, string[] values)
        {
            // Status at index 11 is the last field read, hence the minimum of twelve.
            if (values.Length < 12)
                throw new ArgumentException("5017 needs 12 fields");

            try
            {
                // Fields are day, month, year, hour and minute at indexes 1 to 5; invalid values
                // fall back to DateTime.MinValue.
                LastCalDate = new DateTime(ToI(values[3]), ToI(values[2]), ToI(values[1]),
                    ToI(values[4]), ToI(values[5]), 0);
            }
            catch
            {
                LastCalDate = DateTime.MinValue;
            }
            HoursSinceLast = ToI(values[6]);
            Mic1Sensitivity = ToDouble(values[7]);
            Mic2Sensitivity = ToDouble(values[8]);
            Mic3Sensitivity = ToDouble(values[9]);
            Mic4Sensitivity = ToDouble(values[10]);
            Status = values[11];
        }


        public override List<string> Write(IUnitConverter convert)
        {
            // The date is split back into day, month, year, hour and minute, and seconds are not
            // written. A fallback MinValue date goes out as 1, 1, 1, 0, 0.
            var dt = LastCalDate;
            return new List<string> { "5017",
                 ToS(dt.Day), ToS(dt.Month), ToS(dt.Year), ToS(dt.Hour), ToS(dt.Minute),
                 ToS(HoursSinceLast),
                ToS(Mic1Sensitivity), ToS(Mic2Sensitivity), ToS(Mic3Sensitivity),
                ToS(Mic4Sensitivity), Status};
        }
    }
}
