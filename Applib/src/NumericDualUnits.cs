/*
 * Defines NumericDual subclasses for measured quantities, each of which can present its value in a
 * metric unit or a US unit. Each subclass supplies the two unit labels, a pair of ConvertUnit
 * calls that convert one way and back, and two composite format strings, which both constructors
 * set after the base constructor has run. Cloning goes through the overridden VirtualClone, which
 * builds a new instance with the parameterless constructor and lets CloneElements fill it in. The
 * public Clone only casts that result to the concrete type. NumericPressureHighResolution reuses
 * the pressure conversions with finer formats.
 */
using System.Windows.Forms;
using SyvoVio;
using DraleTra;



namespace Applets
{
    public class NumericTemperature : NumericDual
    {
        public override string MetricLabel { get { return "°C"; } }

        public override string UsLabel { get { return "°F"; } }

        /// <summary>
        /// ToUs and FromUs call opposite ConvertUnit routines; when one of them is changed, change
        /// the other to match.
        /// </summary>
        protected override double ToUs(double Value) { return ConvertUnit.CToF(Value); }

        protected override double FromUs(double Value) { return ConvertUnit.FToC(Value); }

        public NumericTemperature() : base() 
        {
            // These are .NET composite formats: "{0:0.0}" rounds to one decimal, so 21.46 shows as
            // "21.5".
            Format = "{0:0.0}";
            UsFormat = "{0:0.0}";
        }

        /// <summary>
        /// Every parameter is optional, yet new NumericTemperature() still binds to the
        /// parameterless constructor, because C# prefers an overload that needs no defaulted
        /// arguments; the min and max defaults hand the widest double range to the base.
        /// </summary>
        public NumericTemperature(double C = 0, double min = double.MinValue, double max = double.MaxValue, string messageprefix = "") :
            base(C, min, max, messageprefix) 
        {
            Format = "{0:0.0}";
            UsFormat = "{0:0.0}";
        }

        /// <summary>
        /// Overriding the virtual clone hook keeps the concrete type in the copy: the new instance
        /// starts from the parameterless constructor, then CloneElements fills it in.
        /// </summary>
        protected override object VirtualClone()
        {
            NumericTemperature ret = new NumericTemperature();
            CloneElements(ret);
            return ret;
        }

        /// <summary>
        /// A typed wrapper that only casts what VirtualClone returns.
        /// </summary>
        public NumericTemperature Clone()
        {
            return (NumericTemperature)VirtualClone();
        }
    }


    public class NumericPressure : NumericDual
    {
        public override string MetricLabel { get { return "kPa"; } }

        public override string UsLabel { get { return "psi"; } }

        protected override double ToUs(double Value) { return ConvertUnit.kPaToPsi(Value); }

        protected override double FromUs(double Value) { return ConvertUnit.PsiTokPa(Value); }

        public NumericPressure() : base() 
        {
            Format = "{0:0.0}";
            // The US format shows three decimals against one for Format, so 14.6959 shows as
            // "14.696".
            UsFormat = "{0:0.000}";
        }
        /// <summary>
        /// Unlike the temperature constructor, kpa has no default, so new NumericPressure() can
        /// only pick the parameterless overload.
        /// </summary>
        public NumericPressure(double kpa, double min = double.MinValue, double max = double.MaxValue, string messageprefix = "") : 
            base(kpa, min, max, messageprefix) 
        {
            Format = "{0:0.0}";
            UsFormat = "{0:0.000}";
        }

        protected override object VirtualClone()
        {
            NumericPressure ret = new NumericPressure();
            CloneElements(ret);
            return ret;
        }

        public NumericPressure Clone()
        {
            return (NumericPressure)VirtualClone();
        }
    }

    /// <summary>
    /// Takes its labels and conversions from NumericPressure and changes only the display
    /// precision.
    /// </summary>
    public class NumericPressureHighResolution : NumericPressure
    {
        public NumericPressureHighResolution()
            : base()
        {
            // The base constructor first sets the coarser pressure formats and these lines
            // overwrite them, so 101.325 shows as "101.32500".
            Format = "{0:0.00000}";
            UsFormat = "{0:0.000000}";
        }
        public NumericPressureHighResolution(double kpa, double min = double.MinValue, double max = double.MaxValue, string messageprefix = "")
            : base(kpa, min, max, messageprefix)
        {
            Format = "{0:0.00000}";
            UsFormat = "{0:0.000000}";
        }
        /// <summary>
        /// This override matters even when the base Clone is used: NumericPressure.Clone called on
        /// this object dispatches here and returns a high-resolution instance typed as
        /// NumericPressure.
        /// </summary>
        protected override object VirtualClone()
        {
            NumericPressureHighResolution ret = new NumericPressureHighResolution();
            CloneElements(ret);
            return ret;
        }
        /// <summary>
        /// Declared with new because NumericPressure already has a Clone that returns the base
        /// type; which of the two runs depends on the static type of the reference.
        /// </summary>
        public new NumericPressureHighResolution Clone()
        {
            return (NumericPressureHighResolution)VirtualClone();
        }
    }

    public class NumericMicron : NumericDual
    {
        public override string MetricLabel { get { return "mu"; } }

        public override string UsLabel { get { return "mil"; } }

        protected override double ToUs(double Value) { return ConvertUnit.MicronsToMils(Value); }

        protected override double FromUs(double Value) { return ConvertUnit.MilsToMicrons(Value); }

        public NumericMicron() : base() 
        {
            Format = "{0:0.0}";
            // Two decimals for the US value, so 12.347 shows as "12.35".
            UsFormat = "{0:0.00}";
        }

        public NumericMicron(double mu, double min = double.MinValue, double max = double.MaxValue, string messageprefix = "") : 
            base(mu, min, max, messageprefix) 
        {
            Format = "{0:0.0}";
            UsFormat = "{0:0.00}";
        }

        protected override object VirtualClone()
        {
            NumericMicron ret = new NumericMicron();
            CloneElements(ret);
            return ret;
        }

        public NumericMicron Clone()
        {
            return (NumericMicron)VirtualClone();
        }
    }

    public class NumericMilliMeter : NumericDual
    {
        public override string MetricLabel { get { return "mm"; } }

        public override string UsLabel { get { return "in"; } }

        protected override double ToUs(double Value) { return ConvertUnit.MmToInches(Value); }

        protected override double FromUs(double Value) { return ConvertUnit.InchesToMm(Value); }

        public NumericMilliMeter() : base() 
        {
            Format = "{0:0.0}";
            UsFormat = "{0:0.000}";
        }

        public NumericMilliMeter(double mm, double min = double.MinValue, double max = double.MaxValue, string messageprefix = "") : 
            base(mm, min, max, messageprefix) 
        {
            Format = "{0:0.0}";
            UsFormat = "{0:0.000}";
        }

        protected override object VirtualClone()
        {
            NumericMilliMeter ret = new NumericMilliMeter();
            CloneElements(ret);
            return ret;
        }

        public NumericMilliMeter Clone()
        {
            return (NumericMilliMeter)VirtualClone();
        }
    }

    public class NumericMeter : NumericDual
    {
        public override string MetricLabel { get { return "m"; } }

        public override string UsLabel { get { return "ft"; } }

        protected override double ToUs(double Value) { return ConvertUnit.MToFeet(Value); }

        protected override double FromUs(double Value) { return ConvertUnit.FeetToM(Value); }

        public NumericMeter() : base() 
        {
            Format = "{0:0.0}";
            UsFormat = "{0:0.00}";
        }

        public NumericMeter(double meter, double min = double.MinValue, double max = double.MaxValue, string messageprefix = "") : 
            base(meter, min, max, messageprefix) 
        {
            Format = "{0:0.0}";
            UsFormat = "{0:0.00}";
        }

        protected override object VirtualClone()
        {
            // Each subclass builds a new instance of its own type here, so the clone's labels and
            // conversions come from that type.
            NumericMeter ret = new NumericMeter();
            CloneElements(ret);
            return ret;
        }

        public NumericMeter Clone()
        {
            return (NumericMeter)VirtualClone();
        }
    }


    public class NumericArea : NumericDual
    {
        public override string MetricLabel { get { return "m²"; } }

        public override string UsLabel { get { return "ft²"; } }

        protected override double ToUs(double Value) { return ConvertUnit.SquareMToSquareFeet(Value); }

        protected override double FromUs(double Value) { return ConvertUnit.SquareFeetToSquareM(Value); }


        public NumericArea() : base() 
        {
            // Both formats round to one decimal, so 9.96 shows as "10.0" in either unit.
            Format = "{0:0.0}";
            UsFormat = "{0:0.0}";
        }

        public NumericArea(double squaremeter, double min = double.MinValue, double max = double.MaxValue, string messageprefix = "") : 
            base(squaremeter, min, max, messageprefix) 
        {
            Format = "{0:0.0}";
            UsFormat = "{0:0.0}";
        }

        protected override object VirtualClone()
        {
            NumericArea ret = new NumericArea();
            CloneElements(ret);
            return ret;
        }

        public NumericArea Clone()
        {
            return (NumericArea)VirtualClone();
        }
    }


    public class NumericVolume : NumericDual
    {
        public override string MetricLabel { get { return "m³"; } }

        public override string UsLabel { get { return "f³"; } }

        protected override double ToUs(double Value) { return ConvertUnit.CubicMToCubicFeet(Value); }

        protected override double FromUs(double Value) { return ConvertUnit.CubicFeetToCubicM(Value); }

        public NumericVolume() : base() 
        {
            Format = "{0:0.0}";
            // The US volume format drops all decimals, so 35.31 shows as "35", while Format keeps
            // one decimal.
            UsFormat = "{0:0}";
        }

        public NumericVolume(double qubic_m, double min = double.MinValue, double max = double.MaxValue, string messageprefix = "") : 
            base(qubic_m, min, max, messageprefix) 
        {
            Format = "{0:0.0}";
            UsFormat = "{0:0}";
        }

        protected override object VirtualClone()
        {
            NumericVolume ret = new NumericVolume();
            CloneElements(ret);
            return ret;
        }

        public NumericVolume Clone()
        {
            return (NumericVolume)VirtualClone();
        }
    }

    public class NumericIRI : NumericDual
    {
        public override string MetricLabel { get { return "m/km"; } }

        public override string UsLabel { get { return "in/ml"; } }

        protected override double ToUs(double Value) { return ConvertUnit.MeterPerKmToInPerMile(Value); }

        protected override double FromUs(double Value) { return ConvertUnit.InPerMileToMeterPerKm(Value); }

        public NumericIRI() : base() 
        {
            // Two decimals in Format and three in UsFormat, so 1.2346 shows as "1.23" or "1.235".
            Format = "{0:0.00}";
            UsFormat = "{0:0.000}";
        }

        public NumericIRI(double mPerKm, double min = double.MinValue, double max = double.MaxValue, string messageprefix = "") : 
            base(mPerKm, min, max, messageprefix) 
        {
            Format = "{0:0.00}";
            UsFormat = "{0:0.000}";
        }

        protected override object VirtualClone()
        {
            NumericIRI ret = new NumericIRI();
            CloneElements(ret);
            return ret;
        }

        public NumericIRI Clone()
        {
            return (NumericIRI)VirtualClone();
        }
    }
}
