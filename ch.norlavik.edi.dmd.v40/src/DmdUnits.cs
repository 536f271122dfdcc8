namespace ch.norlavik.edi.dmd.v40
{
	/**
	 * The unit of a value, as the exponents of its base units
	 */
	public class DmdUnits
	{
		private int second;
		private int position;
		private int volt;
		private int ampere;
		private int period;
		private int force;
		private int temp;

		/// <summary>
		/// Sets all seven exponents in the same order as the DmdLocalUnits fields. The arguments
		/// are positional ints, so two swapped arguments still compile.
		/// </summary>
		public void set(int second, int position, int volt, int ampere, int period, int force, int temp)
		{
			this.second = second;
			this.position = position;
			this.volt = volt;
			this.ampere = ampere;
			this.period = period;
			this.force = force;
			this.temp = temp;
		}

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
