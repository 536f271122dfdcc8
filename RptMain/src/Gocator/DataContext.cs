using DrsClientLib;
using System.Security;
using System.Runtime.InteropServices;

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

		private nint handle;

		/// <summary>
		/// The context as native code keeps it: a handle to this object (a class is not marshalled).
		/// </summary>
		public nint Handle => handle != 0 ? handle : (handle = GCHandle.ToIntPtr(GCHandle.Alloc(this)));

		public static DataContext FromHandle(nint handle) => (DataContext)GCHandle.FromIntPtr(handle).Target;
	}
}
