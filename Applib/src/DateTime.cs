/*
 * Wraps one DateTime and exposes it as a raw value, as user text and as file text, with subclasses
 * choosing how the text is produced and parsed. DateTimeBase holds the stored value and sends
 * UserText and FileText through the abstract conversion hooks. Date and DateAndTime override only
 * those hooks, picking an ISO or a US routine in Util from flags in Unit. File text is written
 * under one flag and read under another, so a round trip gives back the same text only when both
 * flags agree.
 */
using System;

namespace Applets
{
    public abstract class DateTimeAbstract
    {
        protected abstract string ToUserText(DateTime Value);
        protected abstract string ToFileText(DateTime Value);
        protected abstract DateTime FromUserText(string Value);
        protected abstract DateTime FromFileText(string Value);
    }

    public class DateTimeBase : DateTimeAbstract
    {
        /// <summary>
        /// Holds the current time until a constructor or the Default setter replaces it.
        /// </summary>
        protected DateTime datetime = DateTime.Now;
        public DateTimeBase() { }
        public DateTimeBase(DateTime value) : this() { datetime = value; }
        protected override string ToUserText(DateTime Value) { return Value.ToString(); }
        protected override string ToFileText(DateTime Value) { return Value.ToString(); }
        /// <summary>
        /// The base parsers ignore the text and return the current time; Date and DateAndTime
        /// override both of them.
        /// </summary>
        protected override DateTime FromUserText(string Value) { return DateTime.Now; }
        protected override DateTime FromFileText(string Value) { return DateTime.Now; }
        public DateTime Default { get { return datetime; } set { datetime = value; } }
        public string UserText { get { return ToUserText(datetime); } set { datetime = FromUserText(value); } }
        public string FileText { get { return ToFileText(datetime); } set { datetime = FromFileText(value); } }
    }

    public class Date : DateTimeBase
    {
        public Date() : base() { }
        /// <summary>
        /// Chains to the parameterless constructor, so the field first holds DateTime.Now and is
        /// then replaced by value.
        /// </summary>
        public Date(DateTime value) : this() { datetime = value; }
        private string ToText(DateTime Value, bool metric)
        {
            if (metric)
            {
                return Util.DateToStringIso(Value);
            }
            else
            {
                return Util.DateToStringUs(Value);
            }
        }
        protected override string ToUserText(DateTime Value) { return ToText(Value, Unit.UserMetric); }
        /// <summary>
        /// Writing checks Unit.FileWriteMetric, while FromFileText reads with Unit.FileReadMetric,
        /// so file text can be written and read under different conventions.
        /// </summary>
        protected override string ToFileText(DateTime Value) { return ToText(Value, Unit.FileWriteMetric); }
        private DateTime FromText(string Value, bool metric)
        {
            if (metric)
            {
                return Util.StringIsoToDate(Value);
            }
            else
            {
                return Util.StringUsToDate(Value);
            }
        }
        protected override DateTime FromUserText(string Value) { return FromText(Value,Unit.UserMetric); }
        protected override DateTime FromFileText(string Value) { return FromText(Value,Unit.FileReadMetric); }
    }

    public class DateAndTime : DateTimeBase
    {
        public DateAndTime() : base() { }
        public DateAndTime(DateTime value) : this() { datetime = value; }
        /// <summary>
        /// Makes the same ISO or US choice as Date, but calls the date-and-time routines of Util
        /// instead of the date-only ones.
        /// </summary>
        private string ToText(DateTime Value, bool metric)
        {
            if (metric)
            {
                return Util.DateTimeToStringIso(Value);
            }
            else
            {
                return Util.DateTimeToStringUs(Value);
            }
        }
        protected override string ToUserText(DateTime Value) { return ToText(Value, Unit.UserMetric); }
        protected override string ToFileText(DateTime Value) { return ToText(Value, Unit.FileWriteMetric); }
        private DateTime FromText(string Value, bool metric)
        {
            if (metric)
            {
                return Util.StringIsoToDateTime(Value);
            }
            else
            {
                return Util.StringUsToDateTime(Value);
            }
        }
        protected override DateTime FromUserText(string Value) { return FromText(Value, Unit.UserMetric); }
        protected override DateTime FromFileText(string Value) { return FromText(Value, Unit.FileReadMetric); }
    }

}
