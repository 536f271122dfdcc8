/*
 * Reads and writes a 5450 record holding two stations, a speed, ambient and pavement temperatures,
 * and an ambient pressure. Each value keeps its text form through FileText, so Write emits the
 * fields in the same positions that Read took them from.
 */
using System;
using System.Collections.Generic;

namespace Applets
{
    public class DataTeldevia5450ConditionData : IDataLineObsi
    {
        public NumericStationHighResolution From = new NumericStationHighResolution();
        public NumericStationHighResolution To = new NumericStationHighResolution();
        public NumericVelocity Speed = new NumericVelocity();
        public NumericTemperature TemperatureAmbient = new NumericTemperature();
        public NumericTemperature TemperaturePavement = new NumericTemperature();
        public NumericPressure PressureAmbient = new NumericPressure();
        #region IDataLine Members

        public void Read(string[] values)
        {
            // Seven fields, indices 0 to 6, are needed. Field 0 is not checked, and any extra
            // fields are ignored.
            if (values.Length < 7)
                throw new System.ArgumentException("5450 needs 7 fields");
            From.FileText = values[1];
            To.FileText = values[2];
            Speed.FileText = values[3];
            TemperatureAmbient.FileText = values[4];
            TemperaturePavement.FileText = values[5];
            PressureAmbient.FileText = values[6];
        }

        public List<string> Write()
        {
            return new List<string> { 
				"5450", 
				From.FileText, 
				To.FileText, 
				Speed.FileText, 
				TemperatureAmbient.FileText, 
				TemperaturePavement.FileText, 
				PressureAmbient.FileText };
        }

        #endregion


    }
}
