/*
 * Routes callbacks from native code to managed handlers through a fixed table of 64 slots. A
 * caller pins a handler and gets a slot index, then passes that index to native code together with
 * one of the three delegates. When native code calls back with the index, the delegate forwards
 * the call to that slot. The slot checks the handler's type and invokes it. A slot is freed by an
 * explicit unpin, or automatically whenever its callback returns -1.
 */
using System;
using System.Runtime.InteropServices;

using ch.norlavik.edi.etb.v40;

namespace ch.norlavik.edi.tra.v40
{
	// implementation of the pin mechanism for tra with C#

	public interface TraLineReader
	{
			string readLine(TraAbstractTraductor tra);
	}

	public interface TraEtcomLineWriter
	{
			bool writeLine(TraAbstractTraductor tra, string line, EtbEtcom rec);
	}

	internal class TraPin
	{
		/// <summary>
		/// Each delegate type fixes the Cdecl signature that native code calls. Each instance is
		/// held in an internal field, so it stays referenced for as long as this TraPin lives.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int LocalTraLineReader (UIntPtr handle, [In][Out] [MarshalAs(UnmanagedType.LPArray, SizeConst = 255)] char[] buffer, int bufferSize, int idx);
		internal MulticastDelegate localTraLineReader;
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int LocalTraEtcomLineWriter (UIntPtr handle, string buffer, int idx, [In] [Out] EtbEtcom rec);
		internal MulticastDelegate localTraEtcomLineWriter;
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int LocalEtbIsoConverter (UIntPtr handle, [In] [Out] EtbEtcomIncrement incr, ref double iso, int incrType, int conv, int axis, bool to_iso, int idx);
		internal MulticastDelegate localEtbIsoConverter;

		/// <summary>
		/// Size of the slot table; pin returns -1 once all 64 slots are in use.
		/// </summary>
		private const int MAX_PIN = 64;

		private TraAbstractTraductor tra;
		private EtbBus bus;
		private PinnedElement[] pinned;
		/// <summary>
		/// Slot of the most recently pinned EtbIsoConverter, or -1 when none is recorded.
		/// </summary>
		private int etbIsoConverterIdx = -1;

		internal TraPin (TraAbstractTraductor tra, EtbBus bus)
		{
			this.tra = tra;
			this.bus = bus;
			pinned = new PinnedElement[MAX_PIN];
			for (int i = 0; i < MAX_PIN; i++) pinned[i] = new PinnedElement();
			localTraLineReader = new LocalTraLineReader(localTraLineReaderFct);
			localTraEtcomLineWriter = new LocalTraEtcomLineWriter(localTraEtcomLineWriterFct);
			localEtbIsoConverter = new LocalEtbIsoConverter(localEtbIsoConverterFct);
		}

		/// <summary>
		/// One slot holds a handler together with the traductor and bus it was pinned for. These
		/// are passed on to the handler when it is called.
		/// </summary>
		private class PinnedElement
		{
			private bool used;
			private object handler;
			private object param;
			private TraAbstractTraductor tra;
			private EtbBus bus;

			internal PinnedElement ()
			{
				used = false;
				handler = null;
				param = null;
			}

			internal void setElement (TraAbstractTraductor tra, EtbBus bus, object handler, object param)
			{
				this.tra = tra;
				this.bus = bus;
				this.handler = handler;
				this.param = param;
				used = true;
			}

			internal void clearElement ()
			{
				handler = null;
				param = null;
				used = false;
			}

			internal bool isUsed ()
			{
				return used;
			}

			internal int callTraLineReader (UIntPtr handle, char[] buffer, int bufferSize)
			{
				// The line is copied with a terminating NUL, so it must satisfy line.Length <
				// capacity. With a 255-char buffer, a 254-char line fits and a 255-char line does
				// not. Capacity is the smaller of bufferSize and the array length, or 0 for a null
				// buffer.
				if (this.handler is TraLineReader) {
					string line = ((TraLineReader) this.handler).readLine(this.tra);
					int capacity = (buffer == null) ? 0 : Math.Min(bufferSize, buffer.Length);
					if (line != null && line.Length < capacity) {
						line.CopyTo(0, buffer, 0, line.Length);
						buffer[line.Length] = '\0';
						return 0;
					}
				}
				// A null line, a line that is too long, or a handler of another type all end here:
				// the slot is freed and -1 is returned.
				clearElement();
				return -1;
			}

			internal int callTraEtcomLineWriter (UIntPtr handle, string buffer, EtbEtcom rec)
			{
				if (this.handler is TraEtcomLineWriter) {
					// If writeLine returns false, the slot is kept and 0 is returned. If it
					// returns true, or the handler is of another type, the slot is freed and -1 is
					// returned.
					if (! ((TraEtcomLineWriter) this.handler).writeLine(this.tra, buffer, rec))
						return 0;
				}
				clearElement();
				return -1;
			}

			internal int callEtbIsoConverter (UIntPtr handle, EtbEtcomIncrement incr, ref double iso, int incrType, int conv, int axis, bool to_iso)
			{
				if (this.handler is EtbIsoConverter) {
					if (to_iso) {
						// 96 has both the 64 and 32 bits set, so it is tested before the
						// single-bit checks; otherwise 96 would take the 64 branch. Values with
						// neither bit set use the Int32 methods.
						if (incrType == 96)
							iso = ((EtbIsoConverter) handler).convertFloat64ToIso(bus, conv, axis, incr.getFloat64());
						else if ((incrType & 64) == 64)
							iso = ((EtbIsoConverter) handler).convertInt64ToIso(bus, conv, axis, incr.getInt64());
						else if ((incrType & 32) == 32)
							iso = ((EtbIsoConverter) handler).convertFloat32ToIso(bus, conv, axis, incr.getFloat32());
						else
							iso = ((EtbIsoConverter) handler).convertInt32ToIso(bus, conv, axis, incr.getInt32());
						return 0;
					} else {
						// In the other direction, iso is read and the converted value is written
						// into incr.
						if (incrType == 96)
							incr.setFloat64(((EtbIsoConverter) handler).convertFloat64FromIso(bus, conv, axis, iso));
						else if ((incrType & 64) == 64)
							incr.setInt64(((EtbIsoConverter) handler).convertInt64FromIso(bus, conv, axis, iso));
						else if ((incrType & 32) == 32)
							incr.setFloat32(((EtbIsoConverter) handler).convertFloat32FromIso(bus, conv, axis, iso));
						else
							incr.setInt32(((EtbIsoConverter) handler).convertInt32FromIso(bus, conv, axis, iso));
						return 0;
					}
				}
				clearElement();
				return -1;
			}
		}

		internal int pin (object handler, object param)
		{
			// First-fit scan: the lowest free index is taken, so an index is reused as soon as its
			// slot clears.
			for (int i = 0; i < MAX_PIN; i++) {
				if (! pinned[i].isUsed()) {
					pinned[i].setElement(tra, bus, handler, param);
					if (handler is EtbIsoConverter)
						etbIsoConverterIdx = i;
					return i;
				}
			}
			return -1; /* pinned table is full */
		}

		internal void unPin (int idx)
		{
			pinned[idx].clearElement();
		}

		internal void unPinEtbIsoConverter ()
		{
			if (etbIsoConverterIdx != -1) {
				pinned[etbIsoConverterIdx].clearElement();
				etbIsoConverterIdx = -1;
			}
		}

		/// <summary>
		/// idx is the value that pin returned, handed back by native code. It selects the slot to
		/// call.
		/// </summary>
		internal int localTraLineReaderFct (UIntPtr handle, char[] buffer, int bufferSize, int idx)
		{
			return pinned[idx].callTraLineReader(handle, buffer, bufferSize);
		}

		internal int localTraEtcomLineWriterFct (UIntPtr handle, string buffer, int idx, EtbEtcom rec)
		{
			return pinned[idx].callTraEtcomLineWriter(handle, buffer, rec);
		}

		internal int localEtbIsoConverterFct (UIntPtr handle, EtbEtcomIncrement incr, ref double iso, int incrType, int conv, int axis, bool to_iso, int idx)
		{
			return pinned[idx].callEtbIsoConverter(handle, incr, ref iso, incrType, conv, axis, to_iso);
		}
	}
}
