/*
 * Reads and writes a 5406 record with two stations and either one or three IRI values. The field
 * count seen by Read decides which IRI fields get filled. Write picks between a four-field and a
 * six-field layout by testing Left.
 */
using System;
using System.Collections.Generic;

namespace Applets
{
    public class DataRsp5406IRI : DataLineObsi
    {
        private string[] values;
        public NumericStationHighResolution From =
            new NumericStationHighResolution();
        public NumericStationHighResolution To =
            new NumericStationHighResolution();
        public NumericIRI Left = new NumericIRI();
        public NumericIRI Center = new NumericIRI();
        public NumericIRI Right = new NumericIRI();
        #region IDataLine Members

        public override void Read(string[] values)
        {
            if (values.Length < 3)
                throw new System.ArgumentException("5406 needs 3 fields");
            this.values = values;
            From.FileText = values[1];
            To.FileText = values[2];
            // Only lengths 4 and 6 load IRI values. A five-field line, or one with seven or more
            // fields, leaves Left, Center and Right as they were.
            if (values.Length == 4)
            {
                Right.FileText = values[3];
            }
            if (values.Length == 6)
            {
                Left.FileText = values[3];
                Center.FileText = values[4];
                Right.FileText = values[5];
            }
        }

        public override List<string> Write()
        {
            // The layout is chosen from Left.Default being NaN, not from how many fields Read saw.
            // Keep Left consistent with the form you want written.
            if (double.IsNaN(Left.Default))
            {
                return new List<string> { 
				"5406", 
				From.FileText, 
				To.FileText, 
				Right.FileText};
            }
            else
                return new List<string> { 
				"5406", 
				From.FileText, 
				To.FileText, 
				Left.FileText, 
				Center.FileText,
				Right.FileText};
        }

        #endregion
    }
}
