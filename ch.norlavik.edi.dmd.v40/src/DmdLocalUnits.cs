using System.Runtime.InteropServices;

namespace ch.norlavik.edi.dmd.v40
{
	/**
	 * The units structure as the native library returns it
	 */
	[StructLayout(LayoutKind.Sequential)]
	internal struct DmdLocalUnits
	{
		/// <summary>
		/// The layout is sequential, so the field order and types must match the native struct.
		/// Reordering, adding or retyping a field breaks marshalling.
		/// </summary>
		private int second;
		private int position;
		private int volt;
		private int ampere;
		private int period;
		private int force;
		private int temp;

		public int getSecondExp()
		{
			return second;
		}

		public int getPositionExp()
		{
			return position;
		}

		public int getVoltExp()
		{
			return volt;
		}

		public int getAmpereExp()
		{
			return ampere;
		}

		public int getPeriodExp()
		{
			return period;
		}

		public int getForceExp()
		{
			return force;
		}

		public int getTempExp()
		{
			return temp;
		}
	}
}
