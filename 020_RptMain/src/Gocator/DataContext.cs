using DrsClientLib;
using System.Security;

namespace Gocator
{
	public class DataContext
	{
		public DataContext()
		{
		}

		/// <summary>
		/// Starts null because the constructor never sets it; callers must assign it.
		/// </summary>
		public Gocator4 Self;
	}
}
