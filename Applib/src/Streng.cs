namespace Applets
{
    /// <summary>
    /// Text value with a maximum length and the prefix of the message that carries it; a longer
    /// text is cut to the maximum.
    /// </summary>
    public class Streng
    {
        private string text;
        public int MaxLength;
        public string MessagePrefix;

        public event StrengChangedEventHandler StrengChangedEvent;

        public Streng(string value, int maxLength, string messageprefix)
        {
            MaxLength = maxLength;
            MessagePrefix = messageprefix;
            Default = value;
        }

        public string Default
        {
            get { return text; }
            set
            {
                text = value ?? "";
                if (MaxLength > 0 && text.Length > MaxLength)
                    text = text.Substring(0, MaxLength);
                if (StrengChangedEvent != null) StrengChangedEvent(this, text);
            }
        }

        public override string ToString()
        {
            return text;
        }
    }
}
