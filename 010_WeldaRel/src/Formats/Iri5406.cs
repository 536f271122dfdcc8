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
            // A 4-field line holds only Right; a 6-field line holds Left, Center and Right. Any
            // other length keeps only From and To.
            if (values.Length == 4)
            {
                this.Right = Util.ToDouble(values[3]);
            }
            else if (values.Length == 6)
            {
                this.Left = this.ToDouble(values[3]);
                this.Center = this.ToDouble(values[4]);
                this.Right = this.ToDouble(values[5]);
            }
		}

		public override List<string> Write(IUnitConverter convert)
		{
		    // Left starts at 0, not NaN, so the one-value form is written only when Left has been
		    // set to NaN elsewhere.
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
