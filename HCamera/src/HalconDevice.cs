namespace Applets
{
	/// <summary>
	/// A Framegrabber has System, device, manufactyurer information
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("HalconDevice {System} {DeviceName}")]
	public class HalconDevice
	{
		/// <summary>
		/// Halcon device name
		/// </summary>
		public string DeviceName { get; set; }
		/// <summary>
		/// Halcon system name
		/// </summary>
		public string System { get; set; }
		/// <summary>
		/// BoardInfo (vendor, hardware
		/// </summary>
		public string BoardInfo { get; set; }
		/// <summary>
		/// Camera vendor device type (note may be multiple, old info.)
		/// e.g. for multiple entry dialogs only!!.
		/// </summary>
		public string CameraType { get; set; }
        /// <summary>
        /// Filled for DirectShow, where one device can match several board lines. uEye fills
        /// CameraType instead.
        /// </summary>
        public System.Collections.Generic.List<string> CameraTypes { get; set; }

        /// <summary>
        /// ctor
        /// </summary>
        public HalconDevice() { CameraTypes = new System.Collections.Generic.List<string>(); }
        /// <summary>
        /// tostring
        /// </summary>
        public override string ToString()
        {
            // ToString ignores CameraTypes, so a DirectShow device is shown by its name alone.
            if (!string.IsNullOrEmpty(CameraType))
                return DeviceName + " (" + CameraType + ")";
            else
                return DeviceName;
        }
    }
}
