namespace DrsMainLib
{
	/// <summary>
	/// One applet or system of a recording program, as kept in its record XML. Enabled is 1 when
	/// chosen; Instance is the number of copies started.
	/// </summary>
	public class AppletConfig
	{
		public string Name { get; set; }
		public int Enabled { get; set; }
		public int Instance { get; set; }
	}
}
