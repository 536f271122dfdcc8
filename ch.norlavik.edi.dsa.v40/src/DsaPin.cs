using System;
using System.Runtime.InteropServices;

namespace ch.norlavik.edi.dsa.v40
{
	// implementation of the pin mechanism for dsa with C#

	/// <summary>
	/// Keeps managed handlers reachable from native callbacks through a fixed table of 64 slots,
	/// addressed by the index passed back in each call. A command handler is called once and frees
	/// its slot; progress, RTV and cyclic transfer handlers keep theirs.
	/// </summary>
	internal class DsaPin
	{
		/// <summary>
		/// These delegate instances live in fields so they stay reachable as long as this object
		/// does. Native code calling back into a collected delegate would fail.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void LocalDsaHandler (nuint handle, int err, int idx);
		internal MulticastDelegate localDsaHandler;
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void LocalDsaDoubleHandler (nuint handle, int err, int idx, double data);
		internal MulticastDelegate localDsaDoubleHandler;
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void LocalDsaFloatHandler (nuint handle, int err, int idx, float data);
		internal MulticastDelegate localDsaFloatHandler;
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void LocalDsaIntHandler (nuint handle, int err, int idx, int data);
		internal MulticastDelegate localDsaIntHandler;
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void LocalDsaUintHandler (nuint handle, int err, int idx, uint data);
		internal MulticastDelegate localDsaUintHandler;
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void LocalDsaLongHandler (nuint handle, int err, int idx, long data);
		internal MulticastDelegate localDsaLongHandler;
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void LocalDsa2IntHandler (nuint handle, int err, int idx, int data1, int data2);
		internal MulticastDelegate localDsa2IntHandler;
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void LocalDsaStatusHandler (nuint handle, int err, int idx, [In, Out] DsaStatus status);
		internal MulticastDelegate localDsaStatusHandler;
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void LocalDsaProgress (string comment, int idx);
		internal MulticastDelegate localDsaProgress;
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void LocalDsaRTVHandler (nuint handle, int nr, int idx);
		internal MulticastDelegate localDsaRTVHandler;
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void LocalDsaCyclicTransferHandler (nuint handle, int size, int idx);
		internal MulticastDelegate localDsaCyclicTransferHandler;

		/// <summary>
		/// Slot indices run from 0 to 63. An idx coming back from native code outside this range
		/// makes the array access throw.
		/// </summary>
		private const int MAX_PIN = 64;

		private nuint handle;
		/// <summary>
		/// This array is also the lock shared by pin and release.
		/// </summary>
		private bool[] used = new bool[MAX_PIN];
		private object[] handlers = new object[MAX_PIN];
		private object[] parameters = new object[MAX_PIN];

		internal DsaPin (nuint handle)
		{
			this.handle = handle;
			localDsaHandler = new LocalDsaHandler(localDsaHandlerFct);
			localDsaDoubleHandler = new LocalDsaDoubleHandler(localDsaDoubleHandlerFct);
			localDsaFloatHandler = new LocalDsaFloatHandler(localDsaFloatHandlerFct);
			localDsaIntHandler = new LocalDsaIntHandler(localDsaIntHandlerFct);
			localDsaUintHandler = new LocalDsaUintHandler(localDsaUintHandlerFct);
			localDsaLongHandler = new LocalDsaLongHandler(localDsaLongHandlerFct);
			localDsa2IntHandler = new LocalDsa2IntHandler(localDsa2IntHandlerFct);
			localDsaStatusHandler = new LocalDsaStatusHandler(localDsaStatusHandlerFct);
			localDsaProgress = new LocalDsaProgress(localDsaProgressFct);
			localDsaRTVHandler = new LocalDsaRTVHandler(localDsaRTVHandlerFct);
			localDsaCyclicTransferHandler = new LocalDsaCyclicTransferHandler(localDsaCyclicTransferHandlerFct);
		}

		/// <summary>
		/// Returns the first free slot, or -1 when all 64 are taken.
		/// </summary>
		internal int pin (object handler, object param)
		{
			// The lock keeps two threads from claiming the same free slot.
			lock (used) {
				for (int i = 0; i < MAX_PIN; i++) {
					if (! used[i]) {
						used[i] = true;
						handlers[i] = handler;
						parameters[i] = param;
						return i;
					}
				}
			}
			// Callers must check for -1 before handing the index to native code.
			return -1; /* pinned table is full */
		}

		internal int pin (object handler)
		{
			return pin(handler, null);
		}

		/// <summary>
		/// Gives the handler of a slot and its param, and frees the slot.
		/// </summary>
		private object release (int idx, out object param)
		{
			// The slot is cleared and marked free under one lock, so pin may hand it out again at
			// once.
			lock (used) {
				object handler = handlers[idx];
				param = parameters[idx];
				handlers[idx] = null;
				parameters[idx] = null;
				used[idx] = false;
				return handler;
			}
		}

		/// <summary>
		/// The slot is released before the handler runs. It is freed even if the handler throws,
		/// and may already be reused meanwhile. The cast throws if the slot holds a different
		/// handler type.
		/// </summary>
		internal void localDsaHandlerFct (nuint handle, int err, int idx)
		{
			object param;
			((Dsa.Handler) release(idx, out param))(handle, err, param);
		}

		internal void localDsaDoubleHandlerFct (nuint handle, int err, int idx, double data)
		{
			object param;
			((Dsa.DoubleHandler) release(idx, out param))(handle, err, param, data);
		}

		internal void localDsaFloatHandlerFct (nuint handle, int err, int idx, float data)
		{
			object param;
			((Dsa.FloatHandler) release(idx, out param))(handle, err, param, data);
		}

		internal void localDsaIntHandlerFct (nuint handle, int err, int idx, int data)
		{
			object param;
			((Dsa.IntHandler) release(idx, out param))(handle, err, param, data);
		}

		internal void localDsaUintHandlerFct (nuint handle, int err, int idx, uint data)
		{
			object param;
			((Dsa.UintHandler) release(idx, out param))(handle, err, param, data);
		}

		internal void localDsaLongHandlerFct (nuint handle, int err, int idx, long data)
		{
			object param;
			((Dsa.LongHandler) release(idx, out param))(handle, err, param, data);
		}

		internal void localDsa2IntHandlerFct (nuint handle, int err, int idx, int data1, int data2)
		{
			object param;
			((Dsa.TwoIntHandler) release(idx, out param))(handle, err, param, data1, data2);
		}

		internal void localDsaStatusHandlerFct (nuint handle, int err, int idx, DsaStatus status)
		{
			object param;
			((Dsa.StatusHandler) release(idx, out param))(handle, err, param, status);
		}

		/// <summary>
		/// Progress, RTV and cyclic callbacks read the slot without the lock and without releasing
		/// it. The slot stays taken across repeated calls.
		/// </summary>
		internal void localDsaProgressFct (string comment, int idx)
		{
			((DsaProgress) handlers[idx]).progress(comment, parameters[idx]);
		}

		internal void localDsaRTVHandlerFct (nuint handle, int nr, int idx)
		{
			// The param pinned with an RTV handler must be a DsaRTVParam, or this cast throws.
			DsaRTVParam rtv = (DsaRTVParam) parameters[idx];
			((Dsa.RTVHandler) handlers[idx])(handle, nr, rtv.param, rtv.read, rtv.write);
		}

		internal void localDsaCyclicTransferHandlerFct (nuint handle, int size, int idx)
		{
			((Dsa.CyclicTransferHandler) handlers[idx])(handle, size, parameters[idx]);
		}
	}
}
