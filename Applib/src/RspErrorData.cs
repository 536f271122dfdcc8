using DraleTra;

namespace Applets
{
    /// <summary>RSP_ERROR_DATA contains the error status values for lasers and accelerometers received just before an RSP_ERROR_MACRO.</summary>
    public class RspErrorData : State
    {
        /// <summary>Error status values for lasers</summary>
        public int[] ErrorLasers = new int[20];

        /// <summary>Error status values for accelerometers</summary>
        public int[] ErrorAccelerometers = new int[2];
    }
}
