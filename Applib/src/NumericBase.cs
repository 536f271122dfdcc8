using System;
using System.Globalization;

namespace Applets
{
    /// <summary>
    /// A number held in the unit the programs work in (metric), with its limits, the prefix of the
    /// message that carries it and the time it was last updated. The base class shows and writes
    /// the number as it is; NumericDual adds the US units.
    /// </summary>
    public class NumericBase : INumeric
    {
        protected double number;
        protected double minimum = double.MinValue;
        protected double maximum = double.MaxValue;
        protected string messageprefix = "";

        public event NumericChangedEventHandler NumericChangedEvent;

        /// <summary>Set when a new value has arrived</summary>
        public bool News = false;
        /// <summary>Cleared when the value is simulated</summary>
        public bool Live = false;
        /// <summary>Time of the last update</summary>
        public DateTime DateTime = DateTime.Now.AddSeconds(-5);

        public NumericBase()
        {
            Format = "{0}";
        }

        public NumericBase(double value, double min, double max, string messageprefix) : this()
        {
            number = value;
            minimum = min;
            maximum = max;
            this.messageprefix = messageprefix;
        }

        public string Format { get; set; }

        public double Default
        {
            get { return number; }
            set
            {
                number = value;
                if (NumericChangedEvent != null) NumericChangedEvent(this, value);
            }
        }

        /// <summary>Stamps a received value as news, live unless it was simulated</summary>
        public void Update(bool fake = false)
        {
            News = true;
            DateTime = DateTime.Now;
            Live = !fake;
        }

        public virtual double ToUser(double Value) { return Value; }
        public virtual double ToFile(double Value) { return Value; }
        public virtual double FromUser(double Value) { return Value; }
        public virtual double FromFile(double Value) { return Value; }
        public virtual double FromUser(string Value) { return FromUser(Util.ToDouble(Value)); }
        public virtual double FromFile(string Value) { return FromFile(Util.ToDouble(Value)); }

        public virtual string ToUserText(double Value)
        {
            if (double.IsNaN(Value))
                return "";
            return String.Format(Format, ToUser(Value));
        }

        public virtual string ToFileText(double Value)
        {
            if (double.IsNaN(Value))
                return "";
            return String.Format(CultureInfo.InvariantCulture, Format, ToFile(Value));
        }

        public virtual string UnitLabel() { return ""; }

        /// <summary>True when the number lies within its limits</summary>
        public bool Test()
        {
            return !(number < minimum) && !(number > maximum);
        }

        /// <summary>True when the number has limits other than the full range</summary>
        public bool Limited()
        {
            return (minimum > double.MinValue) || (maximum < double.MaxValue);
        }

        /// <summary>Brings the number within its limits; true when it had to be changed</summary>
        public bool Crop()
        {
            if (number < minimum) { Default = minimum; return true; }
            if (number > maximum) { Default = maximum; return true; }
            return false;
        }

        public string MinText { get { return ToUserText(minimum); } }
        public string MaxText { get { return ToUserText(maximum); } }
        public string UserText { get { return ToUserText(number); } set { Default = FromUser(value); } }
        public string FileText { get { return ToFileText(number); } set { Default = FromFile(value); } }
        public string DefaultText
        {
            get { return Convert.ToString(number, CultureInfo.InvariantCulture); }
            set { Default = Util.ToDouble(value); }
        }
        public string MessagePrefix { get { return messageprefix; } set { messageprefix = value; } }
        public bool Boolean { get { return number != 0; } set { Default = value ? 1 : 0; } }
        public string BooleanText { get { return Boolean ? "1" : "0"; } set { Boolean = Util.ToI(value) != 0; } }

        protected void CloneElements(NumericBase nb)
        {
            nb.number = number;
            nb.minimum = minimum;
            nb.maximum = maximum;
            nb.messageprefix = messageprefix;
            nb.Format = Format;
            nb.News = News;
            nb.Live = Live;
            nb.DateTime = DateTime;
        }

        protected virtual object VirtualClone()
        {
            var clone = new NumericBase();
            CloneElements(clone);
            return clone;
        }

        public NumericBase Clone()
        {
            return (NumericBase)VirtualClone();
        }
    }
}
