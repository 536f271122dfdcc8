using System.Runtime.InteropServices;

namespace ch.norlavik.edi.dsa.v40
{
	/// <summary>
	/// One value per group slot, in the slot order of the group.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class DsaVector
	{
		public const int MAX_AXES = 64;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_AXES)]
		private double[] val = new double[MAX_AXES];

		public double this[int axis]
		{
			get { return val[axis]; }
			set { val[axis] = value; }
		}
	}
}
