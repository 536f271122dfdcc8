using System;
using System.Collections.Generic;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class  IRI5406 : DataLine
	{
		public double From;

		public double To;

		public double Left;

		public double Center;

		public double Right;

	    public override void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 3)
			  throw new ArgumentException("5406 needs 3 fields");
			this.From = convert.Station(values[1]);
			this.To = convert.Station(values[2]);
            // A 4-field line holds only Right, Left and Center stay NaN; a 6-field line holds Left,
            // Center and Right. Any other length keeps only From and To.
            if (values.Length == 4)
            {
                this.Left = this.Center = double.NaN;
                this.Right = convert.IRI(values[3]);
            }
            else if (values.Length == 6)
            {
                this.Left = convert.IRI(values[3]);
                this.Center = convert.IRI(values[4]);
                this.Right = convert.IRI(values[5]);
            }
		}

		public override List<string> Write(IUnitConverter convert)
		{
		    // Left is NaN when only Right was read: the one-value form.
		    if (double.IsNaN(Left))
		    {
				return new List<string>
				{
					"5406",
					convert.Station(From),
					convert.Station(To),
					ToS(convert.IRI(Right),"G4")
				};
		    }
		    else
		    {
				return new List<string>
				{
					"5406",
					convert.Station(From),
					convert.Station(To),
					ToS(convert.IRI(Left),"G4"),
					ToS(convert.IRI(Center),"G4"),
					ToS(convert.IRI(Right),"G4")
				};
		    }
		}
	}
}
