using System.Runtime.InteropServices;

namespace ch.norlavik.edi.dsa.v40
{
	/// <summary>
	/// The drive status words as the native library fills them.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class DsaStatus
	{
		public const uint DSA_SW1_POWER_ON = 0x0001;
		public const uint DSA_SW1_MOVING = 0x0002;
		public const uint DSA_SW1_HOMING_DONE = 0x0004;

		private uint sw1;
		private uint sw2;

		public bool isPowerOn() { return (sw1 & DSA_SW1_POWER_ON) != 0; }
		public bool isMoving() { return (sw1 & DSA_SW1_MOVING) != 0; }
		public bool isHomingDone() { return (sw1 & DSA_SW1_HOMING_DONE) != 0; }
	}
}
