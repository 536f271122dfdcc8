namespace Applets
{
    /// <summary>RSP_BINARY_DATA contains the binary status values for lasers and accelerometers received just before an RSP_BINARY_MACRO.</summary>
    public class RspBinaryData : State
    {
        /// <summary>Binary status values for lasers</summary>
        public int[] BinaryLasers = new int[20];

        /// <summary>Binary status values for accelerometers</summary>
        public int[] BinaryAccelerometers = new int[2];
    }
}
