using System.Runtime.InteropServices;

namespace Applets
{
    /// <summary>
    /// System parameters as read from AcquisitionParams.cfg
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sLcmsSystemParam
    {
        /// <summary>
        /// Pack = 1 with Sequential layout places these fields back to back in this exact order.
        /// Inserting, removing or retyping one shifts the offset of every field that follows it.
        /// </summary>
        public double dEncoderCountPerMeter;
        public double dAcquisitionResolution_mm;
        public double dRoadSectionLength_m;
        public double dInterSensorDistance_um;
        public float fSensorAngle_deg;
        public int iEncoderOutputSelect;
        public int iSensorOverlap_pix;
        public int iFrameGrabberFifoLength;
        public int iAgcEnable;
        public int iAgcType;
        public int iAecEnable;
        public int iAwcEnable;
        public int iSCSCalibId;
    };
}
