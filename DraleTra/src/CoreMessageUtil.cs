/*
 * Splits a byte stream into frames by looking at the first bytes. A first byte up to 0x08 starts a
 * binary frame whose 24-bit length sits at offsets 2 to 4. An HTTP verb prefix starts a header
 * that ends at a blank line, and anything else is a newline-terminated text line. GetMessageLength
 * works on a slice and reports a CoreProtocol, while GetFrameLength works from offset zero and
 * reports the protocol as a plain integer. Both return 0 when no complete frame is present.
 */
namespace DraleTra
{
    public static class CoreMessageUtil
    {
        /// <summary>
        /// endIndex is exclusive and the result counts bytes from beginIndex. protocol can already
        /// be set when 0 comes back because the frame is still incomplete.
        /// </summary>
        public static int GetMessageLength(
            byte[] buffer, int beginIndex, int endIndex, out CoreProtocol protocol)
        {
            protocol = CoreProtocol.Unknown;
            var length = endIndex - beginIndex;
            if (length == 0)
                return 0;
            var firstByte = buffer[beginIndex];
            if (firstByte > 0x08)
            {
                // Four bytes are needed to compare against the HTTP verb prefixes before a branch
                // is chosen.
                if (length < 4)
                    return 0;
                var second = buffer[beginIndex + 1];
                var third = buffer[beginIndex + 2];
                var fourth = buffer[beginIndex + 3];
                // HTTP START OF MESSAGE
                if ((firstByte == 'G' && second == 'E' && third == 'T' && fourth == ' ')
                    || (firstByte == 'H' && second == 'E' && third == 'A' && fourth == 'D')
                    || (firstByte == 'P' && second == 'O' && third == 'S' && fourth == 'T'))
                {
                    protocol = CoreProtocol.Http;
                    // Finds the first CR LF CR LF: for "GET / HTTP/1.0\r\n\r\n" the final LF is at
                    // offset 17, giving 18. Starting four bytes in keeps index - 3 inside the
                    // slice.
                    for (var index = beginIndex + 4; index < endIndex; ++index)
                    {
                        if (buffer[index - 3] == 13 &&
                            buffer[index - 2] == 10 &&
                            buffer[index - 1] == 13 &&
                            buffer[index] == 10)
                            return index + 1 - beginIndex;
                    }
                }
                    // DCC DATA
                else
                {
                    protocol = CoreProtocol.DccLineBased;
                    // Returns the length up to and including the first LF byte.
                    for (int index = beginIndex; index < endIndex; index++)
                    {
                        if (buffer[index] == 10)
                            return index + 1 - beginIndex;
                    }
                }
            }
                // DRS DATA
            else
            {
                protocol = CoreProtocol.DrsMessage;
                if (length >= 8)
                {
                    // Big-endian 24-bit length counted from beginIndex, so it includes the header
                    // itself. Bytes 0x00 0x01 0x10 give 272, which is returned only once at least
                    // 272 bytes are in range.
                    var messageLength =
                        ((uint)buffer[beginIndex + 2] << 16) +
                        ((uint)buffer[beginIndex + 3] << 8) +
                        buffer[beginIndex + 4];
                    if (length >= messageLength)
                        return (int) messageLength;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same detection on a buffer starting at index 0 with length valid bytes; id is not read.
        /// Protocol 2 and 81 equal CoreProtocol.DrsMessage and DccLineBased, and 0 means nothing
        /// matched.
        /// </summary>
        public static int GetFrameLength(int id, byte[] buffer, int length, out int protocol)
        {
            protocol = 0;
            // Five bytes are the minimum, so "ab\n" (length 3) yields 0 even though it holds a
            // full line.
            if (length <= 4)            
                return 0;

            var firstByte = buffer[0];
            var messageLength = 0;
            if (firstByte <= 0x08)
            {
                // DRS
                if (length >= 8)
                {
                    var newLength = (buffer[2] << 16) + (buffer[3] << 8) + buffer[4];
                    if (length >= newLength)
                    {
                        messageLength = newLength;
                        protocol = 2;
                    }
                }
            }
            else
            {
                // HTTP START OF MESSAGE
                if ((firstByte == 'G' && buffer[1] == 'E' && buffer[2] == 'T' && buffer[3] == ' ')
                    || (firstByte == 'H' && buffer[1] == 'E' && buffer[2] == 'A' && buffer[3] == 'D')
                    || (firstByte == 'P' && buffer[1] == 'O' && buffer[2] == 'S' && buffer[3] == 'T'))
                {
                }
                // DCC
                else
                {
                    // The scan does not stop at the first LF, so the frame runs to the last LF in
                    // the buffer: "a\nb\nc" gives 4.
                    for (int i = 0; i < length; i++)
                    {
                        if (buffer[i] == 10)
                        {
                            messageLength = i + 1;
                            protocol = 81;
                        }
                    }
                }
            }
            return messageLength;
        }
    }
}
