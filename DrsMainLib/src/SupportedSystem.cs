namespace DrsMainLib
{
	/// <summary>
	/// A system a recording program can use: Name is the applet's exe (or the program's own
	/// system name), Title the text shown for it.
	/// </summary>
	public class SupportedSystem
	{
		public string Name { get; set; }
		public string Title { get; set; }

		public SupportedSystem(string name, string title)
		{
			Name = name;
			Title = title;
		}
	}
}
