/*
 * Specializes the dual-unit number for speeds, storing kilometres per hour and presenting miles
 * per hour whenever the US system is selected.
 */
using System;

namespace Applets
{
    public class NumericVelocity : NumericDual
    {
        public override string MetricLabel { get { return "kph"; } }
        public override string UsLabel { get { return "mph"; } }

        /// <summary>
        /// Every US path in NumericDual, for display text and file text alike, calls this pair, so
        /// they decide all kph and mph conversion.
        /// </summary>
        protected override double ToUs(double Value)
        {
            return ConvertUnit.KphToMph(Value);
        }

        protected override double FromUs(double Value)
        {
            return ConvertUnit.MphToKph(Value);
        }


        public NumericVelocity() : base()
        {
            Format = "{0:0.0}";
            UsFormat = "{0:0.0}";
        }

        public NumericVelocity(double kph, double min = Double.MinValue, double max = Double.MaxValue, string messageprefix = "") : base(kph, min, max, messageprefix)
        {
            Format = "{0:0.0}";
            UsFormat = "{0:0.0}";
        }

        /// <summary>
        /// Overridden so a clone made through a NumericDual or NumericBase reference stays a
        /// NumericVelocity with its conversions.
        /// </summary>
        protected override object VirtualClone()
        {
            var clone = new NumericVelocity();
            CloneElements(clone);
            return clone;
        }

        new public NumericVelocity Clone()
        {
            return (NumericVelocity)VirtualClone();
        }
    }
}
