/*
 * Holds a number stored in metric units and converts it to and from a US system for user display
 * and for file reading and writing. Each direction checks its own flag on Unit, so user text, file
 * output and file input can each be metric or US on their own. Unit conversion passes only through
 * ToUs and FromUs, which return the value unchanged here and are overridden by derived unit types,
 * while the formatting and label logic is shared. Cloning goes through VirtualClone so a derived
 * type copies itself as its own type.
 */
using System;
using System.Globalization;


namespace Applets
{
    [System.Diagnostics.DebuggerDisplay("Default = {number}, Format= {Format}, UsFormat={UsFormat} {this}")]

    public class NumericDual : NumericBase
    {
        /// <summary>
        /// Composite format for the US-converted value, kept apart from the metric Format so each
        /// system can show its own precision.
        /// </summary>
        protected string usformat;



        /// <summary>
        /// Both formats default to one decimal place, so 12.345 is shown as 12.3.
        /// </summary>
        public NumericDual() : base()
        {
            Format = "{0:0.0}";
            UsFormat = "{0:0.0}";
        }

        public NumericDual(double value, double min = Double.MinValue, double max = Double.MaxValue, string messageprefix = "") : base(value, min, max, messageprefix)
        {
            Format = "{0:0.0}";
            UsFormat = "{0:0.0}";
        }



        public string UsFormat { get => usformat; set => usformat = value; }


        /// <summary>
        /// When Unit.UserMetric is false the stored metric value goes through ToUs; FromUser is the
        /// inverse for values typed by the user.
        /// </summary>
        override public double ToUser(double Value)
        {
            if (Unit.UserMetric)
                return Value;
            else
                return ToUs(Value);
        }

        override public double ToFile(double Value)
        {
            if (Unit.FileWriteMetric)
                return Value;
            else
                return ToUs(Value);
        }


        override public double FromUser(double Value)
        {
            if (Unit.UserMetric)
                return Value;
            else
                return FromUs(Value);
        }

        override public double FromFile(double Value)
        {
            if (Unit.FileReadMetric)
                return Value;
            else
                return FromUs(Value);
        }

        //  Virtual methods overriden by derived classes

        virtual protected double ToUs(double Value) { return Value; }

        /// <summary>
        /// Inverse of ToUs; a derived type overrides both together so that FromUser followed by
        /// ToUser gives back the typed value.
        /// </summary>
        virtual protected double FromUs(double Value) { return Value; }

        // User Text

        virtual protected string ToMetricText(double Value)
        {
            // NaN stands for no value and gives empty text instead of a formatted NaN.
            if (double.IsNaN(Value))
                return "";
            else
               return String.Format(Format, Value);
        }

        virtual protected string ToUsText(double Value)
        {
            // The stored metric value is converted to US before UsFormat is applied.
            if (double.IsNaN(Value))
                return "";
            else
                return String.Format(UsFormat, ToUs(Value));
        }

        // File Text


        virtual protected string ToMetricFileText(double Value)
        {
            // The invariant culture keeps a period as decimal separator in files, while the user
            // text methods use the current culture, so 12.3 stays 12.3 in a file but a
            // comma-decimal culture shows 12,3 to the user.
            if (double.IsNaN(Value))
                return "";
            else
              return String.Format(CultureInfo.InvariantCulture,Format, Value);

        }

        virtual protected string ToUsFileText(double Value)
        {
            if (double.IsNaN(Value))
                return "";
            else
                return String.Format(CultureInfo.InvariantCulture, UsFormat, ToUs(Value));
        }



        public override string ToUserText(double Value)
        {
            return DesiredText(Unit.UserMetric, Value);
        }

        public override string ToFileText(double Value)
        {
            return DesiredFileText(Unit.FileWriteMetric, Value);
        }

        /// <summary>
        /// Gives the stored number in the requested system, without formatting.
        /// </summary>
        protected virtual double Desired(bool Metric)
        {
            if (Metric)
                return number;
            else
                return ToUs(number);
        }

        // user
        virtual protected string DesiredText(bool Metric)
        {
            return DesiredText(Metric, number);
        }

        virtual protected string DesiredText(bool Metric, double Value)
        {
            if (Metric)
                return ToMetricText(Value);
            else
                return ToUsText(Value);
        }

        // file

        virtual protected string DesiredFileText(bool Metric)
        {
            return DesiredFileText(Metric, number);
        }

        virtual protected string DesiredFileText(bool Metric, double Value)
        {
            if (Metric)
                return ToMetricFileText(Value);
            else
                return ToUsFileText(Value);
        }

        // User unit

        virtual public string UnitLabel(bool Metric)
        {
            if (Metric)
                return MetricLabel;
            else
                return UsLabel;
        }

        public override string UnitLabel()
        {
            return UnitLabel(Unit.UserMetric);
        }

        virtual public string UnitFileLabel()
        {
            return UnitLabel(Unit.FileWriteMetric);
        }

        /// <summary>
        /// Generic names that derived unit types override with real unit names.
        /// </summary>
        virtual public string MetricLabel { get { return "Metric"; } }
        virtual public string UsLabel { get { return "Us"; } }

        /// <summary>
        /// Copies base state and then UsFormat into an instance already built; derived types call
        /// this from their own VirtualClone.
        /// </summary>
        protected  void CloneElements(NumericDual nd)
        {
            base.CloneElements(nd);
            nd.UsFormat = UsFormat;
        }

        /// <summary>
        /// Derived types override this to build their own type, so Clone yields the most derived
        /// type while CloneElements stays shared.
        /// </summary>
        protected override object VirtualClone()
        {
            var dualclone = new NumericDual();
            CloneElements(dualclone);
            return dualclone;
        }

        /// <summary>
        /// Hides the base Clone to give a typed result; the cast holds because VirtualClone builds
        /// a NumericDual or a type derived from it.
        /// </summary>
        new public NumericDual Clone()
        {
            return (NumericDual)VirtualClone();
        }


    }
}
