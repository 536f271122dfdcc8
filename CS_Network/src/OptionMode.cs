namespace Applets
	{
	/// <summary>
	/// What the form keeps of the last section once it is logged
	/// </summary>
	public enum OptionMode
		{
		Preserve,
		ClearMajor,
		ClearAll
		}
	}
