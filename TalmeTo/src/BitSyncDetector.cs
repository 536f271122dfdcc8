namespace TalmeTo
{
    /// <summary>
    /// Reads a counter sent one bit per frame, most significant bit first, in words of
    /// frameBits bits whose last counterBits bits hold the counter. The word boundary is found
    /// when syncWords words in a row each hold the counter of the word before plus one; from then
    /// on Counter is the last word read, until a word breaks the count (SyncLostCount) or
    /// ResetState is called.
    /// </summary>
    public class BitSyncDetector
    {
        private readonly string name;
        private readonly int counterBits;
        private readonly int frameBits;
        private readonly int syncWords;
        private readonly ulong mask;
        private ulong bits;
        private int bitCount;
        private int matches;
        private int bitsSinceMatch;

        public int SyncLostCount { get; private set; }
        public uint? Counter { get; private set; }

        public BitSyncDetector(string name, int counterBits, int frameBits, int syncWords)
        {
            this.name = name;
            this.counterBits = counterBits;
            this.frameBits = frameBits;
            this.syncWords = syncWords;
            mask = counterBits >= 32 ? uint.MaxValue : (1UL << counterBits) - 1;
        }

        public void ResetState()
        {
            bits = 0;
            bitCount = 0;
            matches = 0;
            bitsSinceMatch = 0;
            Counter = null;
        }

        public void AddBit(uint bit)
        {
            bits = (bits << 1) | (bit & 1);
            if (bitCount < frameBits + counterBits && ++bitCount < frameBits + counterBits)
                return;
            ulong word = bits & mask;
            ulong previous = (bits >> frameBits) & mask;
            bool match = ((previous + 1) & mask) == word;
            if (matches == 0)
            {
                if (match)
                {
                    matches = 1;
                    bitsSinceMatch = 0;
                }
                return;
            }
            if (++bitsSinceMatch < frameBits)
                return;
            bitsSinceMatch = 0;
            if (match)
            {
                matches++;
                if (matches >= syncWords)
                {
                    if (Counter == null)
                        SyvoVio.Logger.I.WriteDebug("{0} sync at {1}", name, word);
                    Counter = (uint)word;
                }
            }
            else
            {
                if (Counter != null)
                    SyncLostCount++;
                matches = 0;
                Counter = null;
            }
        }
    }
}
