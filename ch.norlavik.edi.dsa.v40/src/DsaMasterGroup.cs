/*
 * Wraps a native group of masters: the constructor creates a group sized to the masters given and
 * fills slot j with the j-th master, and the finalizer destroys that handle.
 */
using System;

namespace ch.norlavik.edi.dsa.v40
{
	/// <summary>
	/// Groups together a number of masters, as <see cref="DsaDriveGroup"/> does for drives.
	/// </summary>
	public class DsaMasterGroup
	{
		protected internal UIntPtr handle;
		protected internal DsaMasterBase[] devs;

		public DsaMasterGroup(params DsaMasterBase[] devs)
		{
			// A copy, so later changes to the caller's array leave the recorded slots unchanged.
			this.devs = new DsaMasterBase[devs.Length];
			handle = UIntPtr.Zero;
			Int32 j = 0;
			Dsa.checkError(DsaCIface.dsa_create_master_group(ref handle, devs.Length));
			foreach(DsaMasterBase d in devs)
			{
				this.devs[j] = d;
				Dsa.checkError(DsaCIface.dsa_set_group_item(handle, j++, d.getHandle()));
			}
		}

		~DsaMasterGroup()
		{
			DsaCIface.dsa_destroy(ref handle);
		}

		public UIntPtr getHandle()
		{
			return handle;
		}
	}
}
