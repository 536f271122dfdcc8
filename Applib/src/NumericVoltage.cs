namespace Applets
{
    /// <summary>
    /// Voltage in volts, the same in both unit systems.
    /// </summary>
    public class NumericVoltage : NumericDual
    {
        /// <summary>
        /// The label is the same in both systems, so no conversion applies.
        /// </summary>
        public override string MetricLabel { get { return "V"; } }
        public override string UsLabel { get { return "V"; } }

        public NumericVoltage() : base()
        {
            Format = "{0:0.00}";
            UsFormat = "{0:0.00}";
        }

        /// <summary>
        /// The clone starts with the two-decimal formats, and CloneElements copies the rest.
        /// </summary>
        protected override object VirtualClone()
        {
            var clone = new NumericVoltage();
            CloneElements(clone);
            return clone;
        }

        public new NumericVoltage Clone()
        {
            return (NumericVoltage)VirtualClone();
        }
    }
}
