namespace ch.norlavik.edi.dsa.v40
{
	/// <summary>
	/// What an RTV handler is called back with: its register lists and the caller's object.
	/// </summary>
	internal class DsaRTVParam
	{
		internal int nr;
		internal DsaRTVData[] read;
		internal DsaRTVData[] write;
		internal object param;

		internal DsaRTVParam(int nr, DsaRTVData[] read, DsaRTVData[] write, object param)
		{
			this.nr = nr;
			this.read = read;
			this.write = write;
			this.param = param;
		}
	}
}
