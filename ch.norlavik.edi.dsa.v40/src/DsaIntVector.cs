using System.Runtime.InteropServices;

namespace ch.norlavik.edi.dsa.v40
{
	/// <summary>
	/// One value per group slot, in the slot order of the group.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class DsaIntVector
	{
		public const int MAX_AXES = 64;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_AXES)]
		private int[] val = new int[MAX_AXES];

		public int this[int axis]
		{
			get { return val[axis]; }
			set { val[axis] = value; }
		}
	}
}
