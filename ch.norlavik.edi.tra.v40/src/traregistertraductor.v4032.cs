/*
 * Drives a native register traductor. Register data is streamed down from a line reader or up into
 * a line writer, with each handler reached through a TraPin callback slot.
 */
using System;

using ch.norlavik.edi.etb.v40;

namespace ch.norlavik.edi.tra.v40
{
	public class TraRegisterTraductor : TraOLRegisterTraductor
	{
		public TraRegisterTraductor (EtbPort port, uint flags) : base(port, flags)
		{
			// The native create call fills handle through ref; every later method passes that
			// handle to native code.
			Tra.checkError(TraCIface.tra_create_register_traductor_e(ref handle, port.getHandle(), flags));
		}

		public void etcomDownloadStream (UInt64 amsk, byte[] typs, TraLineReader reader)
		{
			// The reader's slot is not released here. TraPin frees it when the reader callback
			// returns -1, for example once readLine returns null.
			int idx = traPin.pin(reader, null);
			Tra.checkError(TraCIface.tra_etcom_download_register_stream_e(handle, amsk, typs.Length, typs, traPin.localTraLineReader, idx));
		}

		public void etcomDownloadStream (UInt64 amsk, byte[] typs, UInt32 skip, TraLineReader reader)
		{
			int idx = traPin.pin(reader, null);
			// Same as the overload above, except that skip is also passed to the native call.
			Tra.checkError(TraCIface.tra_etcom_download_register_stream_e2(handle, amsk, typs.Length, typs, skip, traPin.localTraLineReader, idx));
		}

		public bool registerDownloaded ()
		{
			bool ret = false;
			// The native call sets ret through the ref argument; false is returned unchanged if
			// the call leaves it untouched.
			Tra.checkError(TraCIface.tra_register_downloaded(handle, ref ret));
			return ret;
		}

		/// <summary>
		/// The writer's slot is released when the upload returns, or earlier when the writer ends
		/// it or a callback fails.
		/// </summary>
		public void etcomUploadStream (UInt64 amsk, byte[] typs, int from, int to, int maxSidx, TraEtcomLineWriter writer)
		{
			int idx = traPin.pin(writer, null);
			Tra.checkError(TraCIface.tra_etcom_upload_register_stream_e(handle, amsk, typs.Length, typs, from, to, maxSidx, traPin.localTraEtcomLineWriter, idx));
			traPin.unPin(idx);
		}
	}
}
