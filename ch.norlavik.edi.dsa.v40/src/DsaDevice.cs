namespace ch.norlavik.edi.dsa.v40
{
	/// <summary>
	/// A single device, drive or master, as the factories of <see cref="Dsa"/> return it.
	/// </summary>
	public interface DsaDevice : DsaDeviceBase
	{
	}
}
