/*
 * Reads status, warning and error codes, single registers, arrays, paired quick reads, status
 * waits, upload data and external IO values from a drive through the native DsaCIface functions,
 * always on the instance's handle. Each synchronous method prepares a zeroed local, an out value,
 * a fresh DsaStatus or a caller array, calls an _s function and passes the returned code to
 * Dsa.checkError before handing back the value. Asynchronous overloads instead pin the handler and
 * its param with dsaPin and pass the resulting int token, together with one of dsaPin's local
 * handlers, to an _a function. Overloads without a timeout argument pass -2 in its place, or -2L
 * for the upload starters. Upload reads convert the byte count returned by the native call into an
 * element count for the array type.
 */
using System;

namespace ch.norlavik.edi.dsa.v40 {
	// =================================================================================
	// 	Class DsaDrive
	// =================================================================================

	public partial class DsaDrive : DsaDriveBase, DsaDeviceBase, DsaDevice {

		// --------------------------------------------------------------------------
		// Status
		// --------------------------------------------------------------------------
		public DsaStatus getStatusFromDrive(int timeout) {
			// A new DsaStatus is created on each call and given to the native call to write into;
			// that same object is returned once checkError has seen the return code.
			DsaStatus status = new DsaStatus();
			// The caller's timeout is forwarded unchanged; the parameterless overload below
			// differs only by passing -2 here.
			Dsa.checkError(DsaCIface.dsa_get_status_from_drive(handle, status, timeout));
			return status;
		}

		public DsaStatus getStatusFromDrive() {
			DsaStatus status = new DsaStatus();
			// Same path as the timed overload, with the fixed value -2 passed as the timeout.
			Dsa.checkError(DsaCIface.dsa_get_status_from_drive(handle, status, -2));
			return status;
		}
		// --------------------------------------------------------------------------
		// DSA Info
		// --------------------------------------------------------------------------
		public DsaXInfo getXInfo() {
			// The info object is filled by dsa_get_x_info, which takes no timeout argument, so
			// this method has no timed overload.
			DsaXInfo info = new DsaXInfo();
			Dsa.checkError(DsaCIface.dsa_get_x_info(handle, info));
			return info;
		}

		// --------------------------------------------------------------------------
		// Warning Code
		// --------------------------------------------------------------------------
		public int getWarningCode(int kind, int timeout) {
			// warningCode starts at 0 and is passed by ref; whatever the native call leaves in it
			// is returned after checkError.
			int warningCode = 0;
			Dsa.checkError(DsaCIface.dsa_get_warning_code_s(handle, ref warningCode, kind, timeout));
			return warningCode;
		}

		public int getWarningCode(int kind) {
			int warningCode = 0;
			// kind is forwarded and -2 is passed as the timeout.
			Dsa.checkError(DsaCIface.dsa_get_warning_code_s(handle, ref warningCode, kind, -2));
			return warningCode;
		}

		public int getWarningCode() {
			int warningCode = 0;
			// Both kind and timeout are fixed here: kind 0 and timeout -2.
			Dsa.checkError(DsaCIface.dsa_get_warning_code_s(handle, ref warningCode, 0, -2));
			return warningCode;
		}

		public void getWarningCode(int kind, Dsa.IntHandler handler, object param) {
			// pin turns the handler and param into an int token; the native call receives that
			// token and dsaPin.localDsaIntHandler, not the caller's delegate, so the delegate
			// object itself is not passed to native code.
			int pinHandle = dsaPin.pin(handler, param);

			// This overload has no timeout argument and returns nothing; checkError only sees the
			// code returned when the request is issued.
			Dsa.checkError(DsaCIface.dsa_get_warning_code_a(handle, kind, dsaPin.localDsaIntHandler, pinHandle));
		}

		public void getWarningCode(int kind, Dsa.IntHandler handler) {
			// Identical to the overload above except that null is pinned as the param.
			int pinHandle = dsaPin.pin(handler, null);

			Dsa.checkError(DsaCIface.dsa_get_warning_code_a(handle, kind, dsaPin.localDsaIntHandler, pinHandle));
		}

		// --------------------------------------------------------------------------
		// Error Code
		// --------------------------------------------------------------------------
		public int getErrorCode(int kind, int timeout) {
			// The error code has no native call of its own: it is read as a plain register with
			// typ 3, idx 0x40 and sidx 0 through getRegister, so kind and timeout follow the same
			// rules as any register read.
			return getRegister(3, 0x40, 0, kind, timeout);
		}

		public int getErrorCode(int kind) {
			// Chain for a call with kind 5: getErrorCode(5) calls getErrorCode(5, -2), which calls
			// getRegister(3, 0x40, 0, 5, -2).
			return getErrorCode(kind, -2);
		}

		public int getErrorCode() {
			// Uses kind 0 and timeout -2, the same defaults as the parameterless getWarningCode.
			return getErrorCode(0, -2);
		}

		public void getErrorCode(int kind, Dsa.IntHandler handler, object param) {
			// Asynchronous error code reads go through getRegister's pinning overload, so the
			// handler gets the same treatment as any register handler.
			getRegister(3, 0x40, 0, kind, handler, param);
		}

		public void getErrorCode(int kind, Dsa.IntHandler handler) {
			// Passes null explicitly as param to the six-argument getRegister overload rather than
			// calling the five-argument one.
			getRegister(3, 0x40, 0, kind, handler, null);
		}

		// ---------------------------------------
		// Trace sample rates
		// ---------------------------------------
		public double queryMinimumSampleTime() {
			// sampleTime is written back by the native call through ref; the query takes no
			// timeout.
			double sampleTime = 0.0;
			Dsa.checkError(DsaCIface.dsa_query_minimum_sample_time(handle, ref sampleTime));
			return sampleTime;
		}

		public double querySampleTime(double time) {
			double sampleTime = 0.0;
			// time goes in by value and the returned number is the one the native call writes into
			// sampleTime, not time itself.
			Dsa.checkError(DsaCIface.dsa_query_sample_time(handle, time, ref sampleTime));
			return sampleTime;
		}

		// --------------------------------------------------------------------------
		// Register requests
		// --------------------------------------------------------------------------
		public int getRegister(int typ, int idx, int sidx, int kind, int timeout) {
			// Generic register read: the typ, idx and sidx triple selects the register, and the
			// int result comes back through the ref local.
			int val = 0;
			Dsa.checkError(DsaCIface.dsa_get_register_s(handle, typ, idx, sidx, ref val, kind, timeout));
			return val;
		}

		public int getRegister(int typ, int idx, int sidx, int kind) {
			int val = 0;
			// Same as the timed overload with -2 as the timeout.
			Dsa.checkError(DsaCIface.dsa_get_register_s(handle, typ, idx, sidx, ref val, kind, -2));
			return val;
		}

		public void getRegister(int typ, int idx, int sidx, int kind, Dsa.IntHandler handler, object param) {
			// The token from pin goes with dsaPin.localDsaIntHandler to dsa_get_register_a; the
			// method returns before any value is delivered.
			int pinHandle = dsaPin.pin(handler, param);

			Dsa.checkError(DsaCIface.dsa_get_register_a(handle, typ, idx, sidx, kind, dsaPin.localDsaIntHandler, pinHandle));
		}

		public void getRegister(int typ, int idx, int sidx, int kind, Dsa.IntHandler handler) {
			// Same as above with a null param pinned.
			int pinHandle = dsaPin.pin(handler, null);

			Dsa.checkError(DsaCIface.dsa_get_register_a(handle, typ, idx, sidx, kind, dsaPin.localDsaIntHandler, pinHandle));
		}


		/// <summary>
		/// The Int32 family takes the same parameters and returns int like getRegister, but it
		/// calls the separate _int32_ native functions.
		/// </summary>
		public int getRegisterInt32(int typ, int idx, int sidx, int kind,  int timeout) {
			int val = 0;
			// val starts at 0 and is overwritten through ref by the native call.
			Dsa.checkError(DsaCIface.dsa_get_register_int32_s(handle, typ, idx, sidx, ref val, kind, timeout));
			return val;
		}

		public int getRegisterInt32(int typ, int idx, int sidx, int kind) {
			int val = 0;
			Dsa.checkError(DsaCIface.dsa_get_register_int32_s(handle, typ, idx, sidx, ref val, kind, -2));
			return val;
		}

		public void getRegisterInt32(int typ, int idx, int sidx, int kind, Dsa.IntHandler handler, object param) {
			// Asynchronous Int32 reads also use IntHandler and localDsaIntHandler, exactly like
			// getRegister.
			int pinHandle = dsaPin.pin(handler, param);

			Dsa.checkError(DsaCIface.dsa_get_register_int32_a(handle, typ, idx, sidx, kind, dsaPin.localDsaIntHandler, pinHandle));
		}

		public void getRegisterInt32(int typ, int idx, int sidx, int kind, Dsa.IntHandler handler) {
			int pinHandle = dsaPin.pin(handler, null);

			Dsa.checkError(DsaCIface.dsa_get_register_int32_a(handle, typ, idx, sidx, kind, dsaPin.localDsaIntHandler, pinHandle));
		}
		

		/// <summary>
		/// The Int64 family keeps the int addressing parameters but stores the result in a long,
		/// and its asynchronous overloads use LongHandler with localDsaLongHandler.
		/// </summary>
		public long getRegisterInt64(int typ, int idx, int sidx, int kind, int timeout) {
			long val = 0L;
			Dsa.checkError(DsaCIface.dsa_get_register_int64_s(handle, typ, idx, sidx, ref val, kind, timeout));
			return val;
		}

		public long getRegisterInt64(int typ, int idx, int sidx, int kind) {
			long val = 0L;
			// -2 is passed as the timeout; val is a long initialised to 0L.
			Dsa.checkError(DsaCIface.dsa_get_register_int64_s(handle, typ, idx, sidx, ref val, kind, -2));
			return val;
		}

		public void getRegisterInt64(int typ, int idx, int sidx, int kind, Dsa.LongHandler handler, object param) {
			// The handler type here is Dsa.LongHandler, so it is paired with
			// dsaPin.localDsaLongHandler rather than the int one.
			int pinHandle = dsaPin.pin(handler, param);

			Dsa.checkError(DsaCIface.dsa_get_register_int64_a(handle, typ, idx, sidx, kind, dsaPin.localDsaLongHandler, pinHandle));
		}

		public void getRegisterInt64(int typ, int idx, int sidx, int kind, Dsa.LongHandler handler) {
			int pinHandle = dsaPin.pin(handler, null);

			Dsa.checkError(DsaCIface.dsa_get_register_int64_a(handle, typ, idx, sidx, kind, dsaPin.localDsaLongHandler, pinHandle));
		}
		

		/// <summary>
		/// The Float32 family returns float; the asynchronous overloads use FloatHandler with
		/// localDsaFloatHandler.
		/// </summary>
		public float getRegisterFloat32(int typ, int idx, int sidx, int kind, int timeout) {
			float val = 0;
			// The float local starts at 0 and is filled through ref.
			Dsa.checkError(DsaCIface.dsa_get_register_float32_s(handle, typ, idx, sidx, ref val, kind, timeout));
			return val;
		}

		public float getRegisterFloat32(int typ, int idx, int sidx, int kind) {
			float val = 0;
			Dsa.checkError(DsaCIface.dsa_get_register_float32_s(handle, typ, idx, sidx, ref val, kind, -2));
			return val;
		}

		public void getRegisterFloat32(int typ, int idx, int sidx, int kind, Dsa.FloatHandler handler, object param) {
			int pinHandle = dsaPin.pin(handler, param);

			Dsa.checkError(DsaCIface.dsa_get_register_float32_a(handle, typ, idx, sidx, kind, dsaPin.localDsaFloatHandler, pinHandle));
		}

		public void getRegisterFloat32(int typ, int idx, int sidx, int kind, Dsa.FloatHandler handler) {
			int pinHandle = dsaPin.pin(handler, null);

			Dsa.checkError(DsaCIface.dsa_get_register_float32_a(handle, typ, idx, sidx, kind, dsaPin.localDsaFloatHandler, pinHandle));
		}
		

		/// <summary>
		/// The Float64 family returns double; the asynchronous overloads use DoubleHandler with
		/// localDsaDoubleHandler.
		/// </summary>
		public double getRegisterFloat64(int typ, int idx, int sidx, int kind, int timeout) {
			double val = 0.0;
			// val starts at 0.0 and is overwritten through ref before being returned.
			Dsa.checkError(DsaCIface.dsa_get_register_float64_s(handle, typ, idx, sidx, ref val, kind, timeout));
			return val;
		}

		public double getRegisterFloat64(int typ, int idx, int sidx, int kind) {
			double val = 0.0;
			Dsa.checkError(DsaCIface.dsa_get_register_float64_s(handle, typ, idx, sidx, ref val, kind, -2));
			return val;
		}

		public void getRegisterFloat64(int typ, int idx, int sidx, int kind, Dsa.DoubleHandler handler, object param) {
			// The token and dsaPin.localDsaDoubleHandler go to dsa_get_register_float64_a; nothing
			// is returned here.
			int pinHandle = dsaPin.pin(handler, param);

			Dsa.checkError(DsaCIface.dsa_get_register_float64_a(handle, typ, idx, sidx, kind, dsaPin.localDsaDoubleHandler, pinHandle));
		}

		public void getRegisterFloat64(int typ, int idx, int sidx, int kind, Dsa.DoubleHandler handler) {
			int pinHandle = dsaPin.pin(handler, null);

			Dsa.checkError(DsaCIface.dsa_get_register_float64_a(handle, typ, idx, sidx, kind, dsaPin.localDsaDoubleHandler, pinHandle));
		}

		// --------------------------------------------------------------------------
		// Array requests
		// --------------------------------------------------------------------------
		
		public void getArray(int typ, int idx, int nidx, int sidx, int[] val, int kind, int timeout) {
			// The caller owns val and the native call writes into it; 4 is the byte size of one
			// int element, and the array length is not passed.
			Dsa.checkError( DsaCIface.dsa_get_array_s(handle, typ, idx, nidx, sidx, val, 4, kind, timeout) );
		}

		public void getArray(int typ, int idx, int nidx, int sidx, int[] val, int kind) {
			// Same as above with -2 as the timeout.
			Dsa.checkError( DsaCIface.dsa_get_array_s(handle, typ, idx, nidx, sidx, val, 4, kind, -2) );
		}



		// ---------------------------------------


		public void getArrayInt32(int typ, int idx, int nidx, int sidx, int[] val, int kind, int timeout) {
			// The Int32 array read also passes 4, the byte size of an int, but calls the _int32_
			// native function.
			Dsa.checkError( DsaCIface.dsa_get_array_int32_s(handle, typ, idx, nidx, sidx, val, 4, kind, timeout) );
		}

		public void getArrayInt32(int typ, int idx, int nidx, int sidx, int[] val, int kind) {
			Dsa.checkError( DsaCIface.dsa_get_array_int32_s(handle, typ, idx, nidx, sidx, val, 4, kind, -2) );
		}
		
		public void getArrayInt64(int typ, int idx, int nidx, int sidx, long[] val, int kind, int timeout) {
			// For long elements the element size passed is 8.
			Dsa.checkError( DsaCIface.dsa_get_array_int64_s(handle, typ, idx, nidx, sidx, val, 8, kind, timeout) );
		}

		public void getArrayInt64(int typ, int idx, int nidx, int sidx, long[] val, int kind) {
			Dsa.checkError( DsaCIface.dsa_get_array_int64_s(handle, typ, idx, nidx, sidx, val, 8, kind, -2) );
		}

		public void getArrayFloat32(int typ, int idx, int nidx, int sidx, float[] val, int kind, int timeout) {
			// float elements are 4 bytes each, so 4 is passed.
			Dsa.checkError( DsaCIface.dsa_get_array_float32_s(handle, typ, idx, nidx, sidx, val, 4, kind, timeout) );
		}

		public void getArrayFloat32(int typ, int idx, int nidx, int sidx, float[] val, int kind) {
			Dsa.checkError( DsaCIface.dsa_get_array_float32_s(handle, typ, idx, nidx, sidx, val, 4, kind, -2) );
		}

		public void getArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val, int kind, int timeout) {
			// double elements are 8 bytes each, so 8 is passed.
			Dsa.checkError( DsaCIface.dsa_get_array_float64_s(handle, typ, idx, nidx, sidx, val, 8, kind, timeout) );
		}

		public void getArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val, int kind) {
			Dsa.checkError( DsaCIface.dsa_get_array_float64_s(handle, typ, idx, nidx, sidx, val, 8, kind, -2) );
		}

		// --------------------------------------------------------------------------
		// Iso-register requests
		// --------------------------------------------------------------------------
		public double getIsoRegister(int typ, int idx, int sidx, int conv, int kind, int timeout) {
			double val = 0.0;
			// The iso read adds conv, which is forwarded unchanged, and always returns its value
			// as a double, whatever typ selects.
			Dsa.checkError(DsaCIface.dsa_get_iso_register_s(handle, typ, idx, sidx, ref val, conv, kind, timeout));
			return val;
		}

		public double getIsoRegister(int typ, int idx, int sidx, int conv, int kind) {
			double val = 0.0;
			// -2 is passed as the timeout; conv and kind are forwarded.
			Dsa.checkError(DsaCIface.dsa_get_iso_register_s(handle, typ, idx, sidx, ref val, conv, kind, -2));
			return val;
		}

		public void getIsoRegister(int typ, int idx, int sidx, int conv, int kind, Dsa.DoubleHandler handler, object param) {
			int pinHandle = dsaPin.pin(handler, param);

			// The asynchronous iso read delivers through DoubleHandler, so it uses
			// dsaPin.localDsaDoubleHandler.
			Dsa.checkError(DsaCIface.dsa_get_iso_register_a(handle, typ, idx, sidx, conv, kind, dsaPin.localDsaDoubleHandler, pinHandle));
		}

		public void getIsoRegister(int typ, int idx, int sidx, int conv, int kind, Dsa.DoubleHandler handler) {
			int pinHandle = dsaPin.pin(handler, null);

			Dsa.checkError(DsaCIface.dsa_get_iso_register_a(handle, typ, idx, sidx, conv, kind, dsaPin.localDsaDoubleHandler, pinHandle));
		}
		// --------------------------------------------------------------------------
		// Iso-array requests
		// --------------------------------------------------------------------------
		
		public void getIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv, int kind, int timeout) {
			// The iso array is always double, so the element size is 8; conv is forwarded as in
			// getIsoRegister.
			Dsa.checkError( DsaCIface.dsa_get_iso_array_s(handle, typ, idx, nidx, sidx, val, 8, conv, kind, timeout) );
		}

		public void getIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv, int kind)	{
			// Same as above with -2 as the timeout.
			Dsa.checkError(DsaCIface.dsa_get_iso_array_s(handle, typ, idx, nidx, sidx, val, 8, conv, kind, -2));
		}

		// --------------------------------------------------------------------------
		public void quickRegisterRequest(int typ1, int idx1, int sidx1, out int val1, int typ2, int idx2, int sidx2, out int val2, out int rx_time, int timeout) {
			// Out parameters must be definitely assigned before they can be passed as ref
			// arguments, so all three are zeroed first and then overwritten by the native call.
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			// A single native call reads two registers, each chosen by its own typ, idx and sidx
			// triple, and also fills rx_time.
			Dsa.checkError(DsaCIface.dsa_quick_register_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, timeout));
		}

		public void quickRegisterRequest(int typ1, int idx1, int sidx1, out int val1, int typ2, int idx2, int sidx2, out int val2, out int rx_time) {
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			// Same as the timed overload with -2 as the timeout.
			Dsa.checkError(DsaCIface.dsa_quick_register_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, -2));
		}

		public void quickRegisterRequest(int typ1, int idx1, int sidx1, int typ2, int idx2, int sidx2, Dsa.TwoIntHandler handler, object param) {
			// The TwoIntHandler and param are pinned, and the token goes to the native call with
			// dsaPin.localDsa2IntHandler.
			int pinHandle = dsaPin.pin(handler, param);

			// The unsafe block is required because the value and rx_time arguments are int
			// pointers.
			unsafe {
				// Null pointers are passed for val1, val2 and rx_time, so this call writes nothing
				// into caller memory, and the method itself gives back no values.
				int *val1 = null, val2 = null, rx_time = null;

				Dsa.checkError(DsaCIface.dsa_quick_register_request_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, rx_time, dsaPin.localDsa2IntHandler, pinHandle));
			}
		}

		public void quickRegisterRequest(int typ1, int idx1, int sidx1, int typ2, int idx2, int sidx2, Dsa.TwoIntHandler handler) {
			// Same as above with a null param pinned.
			int pinHandle = dsaPin.pin(handler, null);

			unsafe {
				int *val1 = null, val2 = null, rx_time = null;

				Dsa.checkError(DsaCIface.dsa_quick_register_request_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, rx_time, dsaPin.localDsa2IntHandler, pinHandle));
			}
		}

		// --------------------------------------------------------------------------
		public void quickRegisterInt32Request(int typ1, int idx1, int sidx1, out int val1, int typ2, int idx2, int sidx2, out int val2, out int rx_time, int timeout) {
			// Out values are zeroed first so they can be passed by ref; this family calls the
			// _int32_ native request instead.
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			Dsa.checkError(DsaCIface.dsa_quick_register_int32_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, timeout));
		}

		public void quickRegisterInt32Request(int typ1, int idx1, int sidx1, out int val1, int typ2, int idx2, int sidx2, out int val2, out int rx_time) {
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			Dsa.checkError(DsaCIface.dsa_quick_register_int32_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, -2));
		}

		public void quickRegisterInt32Request(int typ1, int idx1, int sidx1, int typ2, int idx2, int sidx2, Dsa.TwoIntHandler handler, object param) {
			// The asynchronous Int32 pair also uses TwoIntHandler and localDsa2IntHandler, with
			// null pointers for all three outputs.
			int pinHandle = dsaPin.pin(handler, param);

			unsafe {
				int *val1 = null, val2 = null, rx_time = null;

				Dsa.checkError(DsaCIface.dsa_quick_register_int32_request_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, rx_time, dsaPin.localDsa2IntHandler, pinHandle));
			}
		}
		
		public void quickRegisterInt32Request(int typ1, int idx1, int sidx1, int typ2, int idx2, int sidx2, Dsa.TwoIntHandler handler) {
			int pinHandle = dsaPin.pin(handler, null);

			unsafe {
				int *val1 = null, val2 = null, rx_time = null;

				Dsa.checkError(DsaCIface.dsa_quick_register_int32_request_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, rx_time, dsaPin.localDsa2IntHandler, pinHandle));
			}
		}
		
		// --------------------------------------------------------------------------
		public void quickRegisterInt64Request(int typ1, int idx1, int sidx1, out long val1, int typ2, int idx2, int sidx2, out long val2, out int rx_time, int timeout) {
			// The two values are long here, while rx_time stays an int.
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			Dsa.checkError(DsaCIface.dsa_quick_register_int64_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, timeout));
		}

		public void quickRegisterInt64Request(int typ1, int idx1, int sidx1, out long val1, int typ2, int idx2, int sidx2, out long val2, out int rx_time) {
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			// Same as the timed overload with -2 as the timeout; this family and the float ones
			// below have no asynchronous overloads.
			Dsa.checkError(DsaCIface.dsa_quick_register_int64_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, -2));
		}

		// --------------------------------------------------------------------------
		public void quickRegisterFloat32Request(int typ1, int idx1, int sidx1, out float val1, int typ2, int idx2, int sidx2, out float val2, out int rx_time, int timeout) {
			// The float pair also zeroes its outs first, because out arguments cannot be passed as
			// ref until they are assigned.
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			Dsa.checkError(DsaCIface.dsa_quick_register_float32_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, timeout));
		}

		public void quickRegisterFloat32Request(int typ1, int idx1, int sidx1, out float val1, int typ2, int idx2, int sidx2, out float val2, out int rx_time) {
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			// Same as the timed overload with -2 as the timeout.
			Dsa.checkError(DsaCIface.dsa_quick_register_float32_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, -2));
		}
		
		// --------------------------------------------------------------------------
		public void quickRegisterFloat64Request(int typ1, int idx1, int sidx1, out double val1, int typ2, int idx2, int sidx2, out double val2, out int rx_time, int timeout) {
			// The double pair follows the same pattern; rx_time is still an int.
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			Dsa.checkError(DsaCIface.dsa_quick_register_float64_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, timeout));
		}

		public void quickRegisterFloat64Request(int typ1, int idx1, int sidx1, out double val1, int typ2, int idx2, int sidx2, out double val2, out int rx_time) {
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			Dsa.checkError(DsaCIface.dsa_quick_register_float64_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, -2));
		}

		// --------------------------------------------------------------------------
		public void quickAddressRequest(UInt32 addr1, out int val1, UInt32 addr2, out int val2, int timeout) {
			// The quick address request reads two values by UInt32 address instead of a register
			// triple, and it has no rx_time output.
			val1 = 0;
			val2 = 0;
			Dsa.checkError(DsaCIface.dsa_quick_address_request_s(handle, addr1, ref val1, addr2, ref val2, timeout));
		}

		public void quickAddressRequest(UInt32 addr1, out int val1, UInt32 addr2, out int val2) {
			val1 = 0;
			val2 = 0;
			// Same as the timed overload with -2 as the timeout.
			Dsa.checkError(DsaCIface.dsa_quick_address_request_s(handle, addr1, ref val1, addr2, ref val2, -2));
		}

		public void quickAddressRequest(UInt32 addr1, UInt32 addr2, Dsa.TwoIntHandler handler, object param) {
			// The handler is pinned and delivered through localDsa2IntHandler, the same path used
			// by the quick register requests.
			int pinHandle = dsaPin.pin(handler, param);

			unsafe {
				// Only the two value pointers exist in this form, and both are passed as null.
				int *val1 = null, val2 = null;

				Dsa.checkError(DsaCIface.dsa_quick_address_request_a(handle, addr1, val1, addr2, val2, dsaPin.localDsa2IntHandler, pinHandle));
			}
		}

		public void quickAddressRequest(UInt32 addr1, UInt32 addr2, Dsa.TwoIntHandler handler) {
			int pinHandle = dsaPin.pin(handler, null);

			unsafe {
				int *val1 = null, val2 = null;

				Dsa.checkError(DsaCIface.dsa_quick_address_request_a(handle, addr1, val1, addr2, val2, dsaPin.localDsa2IntHandler, pinHandle));
			}
		}
		
		// --------------------------------------------------------------------------
		// Wait For Status Variable
		// --------------------------------------------------------------------------
		
		public DsaStatus waitStatusEqual(DsaStatus mask, DsaStatus reference, int timeout) {
			// mask and reference are passed to the native call unchanged; status is a fresh object
			// that receives what the call writes, and it is returned once checkError has seen the
			// code.
			DsaStatus status = new DsaStatus();
			Dsa.checkError(DsaCIface.dsa_wait_status_equal_s(handle, mask, reference, status, timeout));
			return status;
		}

		public DsaStatus waitStatusEqual(DsaStatus mask, DsaStatus reference) {
			DsaStatus status = new DsaStatus();
			// Same as the timed overload with -2 as the timeout.
			Dsa.checkError(DsaCIface.dsa_wait_status_equal_s(handle, mask, reference, status, -2));
			return status;
		}

		public void waitStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.StatusHandler handler, object param) {
			// The StatusHandler and param are pinned; the token goes with
			// dsaPin.localDsaStatusHandler to the asynchronous wait, which takes no timeout.
			int pinHandle = dsaPin.pin(handler, param);

			Dsa.checkError(DsaCIface.dsa_wait_status_equal_a(handle, mask, reference, dsaPin.localDsaStatusHandler, pinHandle));
		}

		public void waitStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.StatusHandler handler) {
			int pinHandle = dsaPin.pin(handler, null);

			Dsa.checkError(DsaCIface.dsa_wait_status_equal_a(handle, mask, reference, dsaPin.localDsaStatusHandler, pinHandle));
		}

		// --------------------------------------------------------------------------
		public DsaStatus waitStatusNotEqual(DsaStatus mask, DsaStatus reference, int timeout) {
			DsaStatus status = new DsaStatus();
			// This is the same shape as waitStatusEqual but calls the not-equal native wait.
			Dsa.checkError(DsaCIface.dsa_wait_status_not_equal_s(handle, mask, reference, status, timeout));
			return status;
		}

		public DsaStatus waitStatusNotEqual(DsaStatus mask, DsaStatus reference) {
			DsaStatus status = new DsaStatus();
			Dsa.checkError(DsaCIface.dsa_wait_status_not_equal_s(handle, mask, reference, status, -2));
			return status;
		}

		public void waitStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.StatusHandler handler, object param) {
			int pinHandle = dsaPin.pin(handler, param);

			// The asynchronous not-equal wait shares localDsaStatusHandler with the other status
			// waits.
			Dsa.checkError(DsaCIface.dsa_wait_status_not_equal_a(handle, mask, reference, dsaPin.localDsaStatusHandler, pinHandle));
		}

		public void waitStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.StatusHandler handler) {
			int pinHandle = dsaPin.pin(handler, null);

			Dsa.checkError(DsaCIface.dsa_wait_status_not_equal_a(handle, mask, reference, dsaPin.localDsaStatusHandler, pinHandle));
		}

		// --------------------------------------------------------------------------
		public DsaStatus waitStatusChange(DsaStatus mask, int timeout) {
			DsaStatus status = new DsaStatus();
			// The change wait takes only a mask, with no reference status.
			Dsa.checkError(DsaCIface.dsa_wait_status_change_s(handle, mask, status, timeout));
			return status;
		}

		public DsaStatus waitStatusChange(DsaStatus mask) {
			DsaStatus status = new DsaStatus();
			Dsa.checkError(DsaCIface.dsa_wait_status_change_s(handle, mask, status, -2));
			return status;
		}

		public void waitStatusChange(DsaStatus mask, Dsa.StatusHandler handler, object param) {
			int pinHandle = dsaPin.pin(handler, param);

			// The pinned token and localDsaStatusHandler go to dsa_wait_status_change_a, and the
			// method returns without a status.
			Dsa.checkError(DsaCIface.dsa_wait_status_change_a(handle, mask, dsaPin.localDsaStatusHandler, pinHandle));
		}

		public void waitStatusChange(DsaStatus mask, Dsa.StatusHandler handler) {
			int pinHandle = dsaPin.pin(handler, null);

			Dsa.checkError(DsaCIface.dsa_wait_status_change_a(handle, mask, dsaPin.localDsaStatusHandler, pinHandle));
		}

		// --------------------------------------------------------------------------
		// Upload / Download
		// --------------------------------------------------------------------------
		public void startUploadTrace(int trace_typ, int trace_idx, int start_idx, int end_idx, int step_idx, bool fast, long timeout) {
			// The upload starters take their timeout as a long, unlike the int timeouts elsewhere
			// in this class; fast is forwarded unchanged.
			Dsa.checkError(DsaCIface.dsa_start_upload_trace_s(handle, trace_typ, trace_idx, start_idx, end_idx, step_idx, fast, timeout));
		}

		public void startUploadTrace(int trace_typ, int trace_idx, int start_idx, int end_idx, int step_idx, bool fast) {
			// The default timeout here is the long literal -2L, to match the long parameter.
			Dsa.checkError(DsaCIface.dsa_start_upload_trace_s(handle, trace_typ, trace_idx, start_idx, end_idx, step_idx, fast, -2L));
		}

		public void startUploadSequence(long timeout) {
			// The sequence upload starter takes no arguments besides the handle and timeout.
			Dsa.checkError(DsaCIface.dsa_start_upload_sequence_s(handle, timeout));
		}

		public void startUploadSequence() {
			Dsa.checkError(DsaCIface.dsa_start_upload_sequence_s(handle, -2L));
		}

		public void startUploadRegister(int typ, int start_idx, int end_idx, int sidx, long timeout) {
			// start_idx, end_idx and sidx are forwarded unchanged for the chosen typ.
			Dsa.checkError(DsaCIface.dsa_start_upload_register_s(handle, typ, start_idx, end_idx, sidx, timeout));
		}

		public void startUploadRegister(int typ, int start_idx, int end_idx, int sidx) {
			Dsa.checkError(DsaCIface.dsa_start_upload_register_s(handle, typ, start_idx, end_idx, sidx, -2L));
		}

		/// <summary>
		/// Returns number of values actually read
		/// </summary>
		public int uploadData(byte[] datas, int timeout) {
			// For a byte array the element count equals the byte capacity, so Length is passed
			// directly; a null array is passed with capacity 0.
			int result = DsaCIface.dsa_upload_data_s(handle, datas, ((datas != null) ? datas.Length : 0), timeout);
			// A negative result is an error code and goes to checkError; if checkError returns,
			// the method reports 0 values read.
			if(result < 0) {
				Dsa.checkError(result);
				return 0;
			}
			else
				return result;
		}

		public int uploadData(int[] datas, int timeout) {
			// The capacity is given in bytes, so it is Length * 4: for example, 10 ints give 40. A
			// null array gives 0.
			int	result = DsaCIface.dsa_upload_data_s(handle, datas, ((datas != null) ? datas.Length : 0) * 4, timeout);
			if(result < 0) {
				Dsa.checkError(result);
				return 0;
			}
			else
				return result / 4;
		}

		public int uploadData(UInt32[] datas, int timeout) {
			// UInt32 elements are also 4 bytes, so the capacity and result conversion match the
			// int[] overload.
			int	result = DsaCIface.dsa_upload_data_s(handle, datas, ((datas != null) ? datas.Length : 0) * 4, timeout);
			if(result < 0) {
				Dsa.checkError(result);
				return 0;
			}
			else
				return result / 4;
		}

		public int uploadData(long[] datas, int timeout) {
			// long elements are 8 bytes: a 5-element array passes 40, and a returned 40 becomes 5.
			int result = DsaCIface.dsa_upload_data_s(handle, datas, ((datas != null) ? datas.Length : 0) * 8, timeout);
			if(result < 0) {
				Dsa.checkError(result);
				return 0;
			}
			else
				return result / 8;
		}

		public int uploadData(UInt64[] datas, int timeout) {
			// UInt64 uses the same factor of 8 as long.
			int result = DsaCIface.dsa_upload_data_s(handle, datas, ((datas != null) ? datas.Length : 0) * 8, timeout);
			if(result < 0) {
				Dsa.checkError(result);
				return 0;
			}
			else
				return result / 8;
		}

		public int uploadData(float[] datas, int timeout) {
			// float elements use the factor 4, like int.
			int result = DsaCIface.dsa_upload_data_s(handle, datas, ((datas != null) ? datas.Length : 0) * 4, timeout);
			if(result < 0) {
				Dsa.checkError(result);
				return 0;
			}
			else
				return result / 4;
		}

		public int uploadData(double[] datas, int timeout) {
			// double elements use the factor 8, like long.
			int result = DsaCIface.dsa_upload_data_s(handle, datas, ((datas != null) ? datas.Length : 0) * 8, timeout);
			if(result < 0) {
				Dsa.checkError(result);
				return 0;
			}
			else
				return result / 8;
		}

		#region ExternalIO
		public uint externalIOGetDigitalOutput(int outputIdx, bool fast, int timeout) {
			// valueRead starts at 0 and receives the output value through ref; outputIdx and fast
			// are forwarded unchanged.
			uint valueRead = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_digital_output_s(handle, outputIdx, ref valueRead, fast, timeout));
			return valueRead;
		}

		public uint externalIOGetDigitalOutput(int outputIdx, bool fast) {
			uint valueRead = 0;
			// Same as the timed overload with -2 as the timeout.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_digital_output_s(handle, outputIdx, ref valueRead, fast, -2));
			return valueRead;
		}

		public uint externalIOGetDigitalOutputState(int outputIdx, bool fast, int timeout) {
			uint valueRead = 0;
			// The same shape as externalIOGetDigitalOutput, but it calls the _state_ native
			// function.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_digital_output_state_s(handle, outputIdx, ref valueRead, fast, timeout));
			return valueRead;
		}

		public uint externalIOGetDigitalOutputState(int outputIdx, bool fast) {
			uint valueRead = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_digital_output_state_s(handle, outputIdx, ref valueRead, fast, -2));
			return valueRead;
		}

		public uint externalIOGetMaskedDigitalOutput(int firstOutputIdx, int numberBits, bool fast, int timeout) {
			uint valueRead = 0;
			// Reads numberBits outputs starting at firstOutputIdx into a single uint filled
			// through ref.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_masked_digital_output_s(handle, firstOutputIdx, numberBits, ref valueRead, fast, timeout));
			return valueRead;
		}

		public uint externalIOGetMaskedDigitalOutput(int firstOutputIdx, int numberBits, bool fast) {
			uint valueRead = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_masked_digital_output_s(handle, firstOutputIdx, numberBits, ref valueRead, fast, -2));
			return valueRead;
		}

		public uint externalIOGetMaskedDigitalOutputState(int firstOutputIdx, int numberBits, bool fast, int timeout) {
			uint valueRead = 0;
			// The masked state variant takes the same firstOutputIdx and numberBits arguments and
			// calls the _state_ function.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_masked_digital_output_state_s(handle, firstOutputIdx, numberBits, ref valueRead, fast, timeout));
			return valueRead;
		}

		public uint externalIOGetMaskedDigitalOutputState(int firstOutputIdx, int numberBits, bool fast) {
			uint valueRead = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_masked_digital_output_state_s(handle, firstOutputIdx, numberBits, ref valueRead, fast, -2));
			return valueRead;
		}

		public uint externalIOGetAnalogOutputRawData(int outputIdx, bool fast, int timeout) {
			uint valueRead = 0;
			// The raw analog output value comes back as a uint.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_raw_data_s(handle, outputIdx, ref valueRead, fast, timeout));
			return valueRead;
		}

		public uint externalIOGetAnalogOutputRawData(int outputIdx, bool fast) {
			uint valueRead = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_raw_data_s(handle, outputIdx, ref valueRead, fast, -2));
			return valueRead;
		}

		public uint externalIOGetAnalogOutputRawDataState(int outputIdx, bool fast, int timeout) {
			uint valueRead = 0;
			// The raw analog state variant also returns a uint through ref.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_raw_data_state_s(handle, outputIdx, ref valueRead, fast, timeout));
			return valueRead;
		}

		public uint externalIOGetAnalogOutputRawDataState(int outputIdx, bool fast) {
			uint valueRead = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_raw_data_state_s(handle, outputIdx, ref valueRead, fast, -2));
			return valueRead;
		}

		public float externalIOGetAnalogOutputConvertedData(int outputIdx, bool fast, int timeout) {
			float valueRead = 0;
			// The converted analog output is read into a float instead of a uint.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_converted_data_s(handle, outputIdx, ref valueRead, fast, timeout));
			return valueRead;
		}

		public float externalIOGetAnalogOutputConvertedData(int outputIdx, bool fast) {
			float valueRead = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_converted_data_s(handle, outputIdx, ref valueRead, fast, -2));
			return valueRead;
		}

		public float externalIOGetAnalogOutputConvertedDataState(int outputIdx, bool fast, int timeout) {
			float valueRead = 0;
			// The converted analog state variant also returns a float.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_converted_data_state_s(handle, outputIdx, ref valueRead, fast, timeout));
			return valueRead;
		}

		public float externalIOGetAnalogOutputConvertedDataState(int outputIdx, bool fast) {
			float valueRead = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_converted_data_state_s(handle, outputIdx, ref valueRead, fast, -2));
			return valueRead;
		}

		public uint externalIOGetDigitalInputState(int inputIdx, bool fast, int timeout) {
			uint valueRead = 0;
			// The digital input state read has only this timed form; no overload supplies -2.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_digital_input_state_s(handle, inputIdx, ref valueRead, fast, timeout));
			return valueRead;
		}
		#endregion //ExternalIO
	}
}
