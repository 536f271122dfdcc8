/*
 * Wraps one native acquisition object, held as an opaque handle, behind managed methods. Most
 * methods forward their arguments unchanged to a matching DsaCIface function and pass the returned
 * status to Dsa.checkError. The usual order is to create the object for a device, then configure
 * traces, a trigger and the timing, then acquire. After that, the real timing values and the
 * sampled data are read back with the upload methods, which first check that the time and value
 * arrays are the same length. The asynchronous overloads register the caller's handler with a
 * shared DsaPin and give native code only an id and a common callback.
 */
using System;

namespace ch.norlavik.edi.dsa.v40 {
	/// <summary>
	/// The native object is released only by the finalizer below. No Dispose method is shown, so
	/// the handle stays live until this instance is collected and finalized.
	/// </summary>
	public class DsaAcquisition {
	///@cond
	/** variables **/
		private UIntPtr      handle;	
		/// <summary>
		/// Holds the handlers registered for the asynchronous overloads. pin returns an int id, and
		/// native code receives that id together with dsaPin.localDsaHandler instead of the
		/// caller's delegate.
		/// </summary>
		private DsaPin       dsaPin;
	///@endcond
	/** properties **/
	/** constructors **/
		public DsaAcquisition (DsaDeviceBase dev) {
			// Forces a collection and pauses 10 ms before the native object is created. The
			// collection can queue the finalizers of unreachable acquisitions, which destroy their
			// native objects, but Collect itself does not wait for those finalizers to run.
			System.GC.Collect();
			System.Threading.Thread.Sleep (10);
			handle = new UIntPtr ();
			// The handle is passed by ref so that the native call can fill it, and dev's handle
			// ties the new object to that device.
			Dsa.checkError (DsaCIface.dsa_create_acquisition (ref handle, dev.getHandle ()));
			// DsaPin is built from the same device handle that was given to the native create
			// call.
			dsaPin = new DsaPin (dev.getHandle());
		}
		/// <summary>
		/// Runs on the finalizer thread at a time the program does not control. The status returned
		/// by the destroy call is ignored, because there is no caller to report it to.
		/// </summary>
		~DsaAcquisition () {
			DsaCIface.dsa_destroy_acquisition (ref handle);
		}
	/** public methods **/
		public void	 reserve	() {
			Dsa.checkError (DsaCIface.dsa_acquisition_reserve (handle));
		}
		public void	 unreserve	() {
			Dsa.checkError (DsaCIface.dsa_acquisition_unreserve (handle));
		}
		public void	 setName	(string name) {
			Dsa.checkError (DsaCIface.dsa_acquisition_set_name (handle, name));
		}
		/// <summary>
		/// Static, so it needs no instance: only the name is passed to native code, and the
		/// instance handle is not involved.
		/// </summary>
		public static void	 unreserveAll	(string name) {
			Dsa.checkError (DsaCIface.dsa_acquisition_unreserve_all (name));
		}
		public UIntPtr	 getHandle	() {
			return handle;
		}
		/// <summary>
		/// dev is passed on each call and may be a different device from the constructor's. Its
		/// handle is sent along with the acquisition handle, traceIdx selects the trace slot, and
		/// typ, idx and sidx are forwarded unchanged.
		/// </summary>
		public void	 configTrace	(DsaDeviceBase dev, int traceIdx, int typ, int idx, int sidx) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_trace (handle, dev.getHandle(), traceIdx, typ, idx, sidx));
		}
		/// <summary>
		/// The general trigger setter: trigTraceIdx names a configured trace, and trigLevel is
		/// interpreted with the trigLevelConv code. The methods that follow each configure one
		/// specific kind of trigger with their own arguments.
		/// </summary>
		public void	 configTrigger	(DsaDeviceBase dev, int trigMode, int trigTraceIdx, double trigLevel, int trigLevelConv) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_trigger (handle, dev.getHandle(), trigMode, trigTraceIdx, trigLevel, trigLevelConv));
		}
		/// <summary>
		/// Takes no condition at all; only the two handles reach native code.
		/// </summary>
		public void	 configImmediateTrigger	(DsaDeviceBase dev) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_immediate_trigger (handle, dev.getHandle()));
		}
		/// <summary>
		/// The begin- and end-of-movement triggers take the same arguments, an ipolGrp number and a
		/// delay, and differ only in the native function they call.
		/// </summary>
		public void	 configBeginOfMovementTrigger	(DsaDeviceBase dev, int ipolGrp, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_begin_of_movement_trigger (handle, dev.getHandle(), ipolGrp, delay));
		}
		public void	 configEndOfMovementTrigger	(DsaDeviceBase dev, int ipolGrp, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_end_of_movement_trigger (handle, dev.getHandle(), ipolGrp, delay));
		}
		/// <summary>
		/// The double position is paired with a conv code. The Int64 variant below has no conv
		/// argument and sends its position as a raw integer.
		/// </summary>
		public void	 configPositionTrigger	(DsaDeviceBase dev, int edge, double position, int conv, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_position_trigger (handle, dev.getHandle(), edge, position, conv, delay));
		}
		public void	 configPositionInt64Trigger	(DsaDeviceBase dev, int edge, Int64 position, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_position_int64_trigger (handle, dev.getHandle(), edge, position, delay));
		}
		/// <summary>
		/// This trace-based trigger and its typed variants share edge, trace_idx and delay. Only
		/// the double variant here carries a conv code; the Int32, Int64, Float32 and Float64
		/// variants send the value in that type without conversion.
		/// </summary>
		public void	 configTraceIdxTrigger	(DsaDeviceBase dev, int edge, int trace_idx, double value, int conv, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_trace_idx_trigger (handle, dev.getHandle(), edge, trace_idx, value, conv, delay));
		}
		public void	 configTraceIdxInt32Trigger	(DsaDeviceBase dev, int edge, int trace_idx, int value, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_trace_idx_int32_trigger (handle, dev.getHandle(), edge, trace_idx, value, delay));
		}
		public void	 configTraceIdxInt64Trigger	(DsaDeviceBase dev, int edge, int trace_idx, Int64 value, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_trace_idx_int64_trigger (handle, dev.getHandle(), edge, trace_idx, value, delay));
		}
		public void	 configTraceIdxFloat32Trigger	(DsaDeviceBase dev, int edge, int trace_idx, float value, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_trace_idx_float32_trigger (handle, dev.getHandle(), edge, trace_idx, value, delay));
		}
		public void	 configTraceIdxFloat64Trigger	(DsaDeviceBase dev, int edge, int trace_idx, double value, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_trace_idx_float64_trigger (handle, dev.getHandle(), edge, trace_idx, value, delay));
		}
		/// <summary>
		/// Like the trace triggers, except that the watched value is named by typ, idx and sidx
		/// instead of a trace index. This double form has conv, and the typed forms below do not.
		/// </summary>
		public void	 configRegisterTrigger	(DsaDeviceBase dev, int edge, int typ, int idx, int sidx, double value, int conv, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_register_trigger (handle, dev.getHandle(), edge, typ, idx, sidx, value, conv, delay));
		}
		public void	 configRegisterInt32Trigger	(DsaDeviceBase dev, int edge, int typ, int idx, int sidx, int value, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_register_int32_trigger (handle, dev.getHandle(), edge, typ, idx, sidx, value, delay));
		}
		public void	 configRegisterInt64Trigger	(DsaDeviceBase dev, int edge, int typ, int idx, int sidx, Int64 value, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_register_int64_trigger (handle, dev.getHandle(), edge, typ, idx, sidx, value, delay));
		}
		public void	 configRegisterFloat32Trigger	(DsaDeviceBase dev, int edge, int typ, int idx, int sidx, float value, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_register_float32_trigger (handle, dev.getHandle(), edge, typ, idx, sidx, value, delay));
		}
		public void	 configRegisterFloat64Trigger	(DsaDeviceBase dev, int edge, int typ, int idx, int sidx, double value, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_register_float64_trigger (handle, dev.getHandle(), edge, typ, idx, sidx, value, delay));
		}
		/// <summary>
		/// Takes two 32-bit masks, low_state and high_state, and no edge argument. The Int64
		/// variant has the same shape with 64-bit masks.
		/// </summary>
		public void	 configInt32BitFieldStateTrigger	(DsaDeviceBase dev, int typ, int idx, int sidx, UInt32 low_state, UInt32 high_state, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_int32_bit_field_state_trigger (handle, dev.getHandle(), typ, idx, sidx, low_state, high_state, delay));
		}
		public void	 configInt64BitFieldStateTrigger	(DsaDeviceBase dev, int typ, int idx, int sidx, UInt64 low_state, UInt64 high_state, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_int64_bit_field_state_trigger (handle, dev.getHandle(), typ, idx, sidx, low_state, high_state, delay));
		}
		/// <summary>
		/// Takes rising_edge and falling_edge masks, again with no edge argument, in 32-bit and
		/// 64-bit forms.
		/// </summary>
		public void	 configInt32BitFieldChangeTrigger	(DsaDeviceBase dev, int typ, int idx, int sidx, UInt32 rising_edge, UInt32 falling_edge, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_int32_bit_field_change_trigger (handle, dev.getHandle(), typ, idx, sidx, rising_edge, falling_edge, delay));
		}
		public void	 configInt64BitFieldChangeTrigger	(DsaDeviceBase dev, int typ, int idx, int sidx, UInt64 rising_edge, UInt64 falling_edge, double delay) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_int64_bit_field_change_trigger (handle, dev.getHandle(), typ, idx, sidx, rising_edge, falling_edge, delay));
		}
		/// <summary>
		/// Sets the number of points and the total time together, plus the synchro and upload mode
		/// codes. The three configWith* methods further down each take a different pair of timing
		/// quantities.
		/// </summary>
		public void	 configFrequency	(int nbPoints, double totalTime, int synchroMode, int uploadMode) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_frequency (handle, nbPoints, totalTime, synchroMode, uploadMode));
		}
		/// <summary>
		/// Reads the total time back from native code rather than returning the value passed to
		/// configFrequency, so it can be compared with what was requested.
		/// </summary>
		public double	 getRealTotalTime	() {
			double realTime;
			Dsa.checkError (DsaCIface.dsa_acquisition_get_real_total_time (handle, out realTime));
			return realTime;
		}
		/// <summary>
		/// Takes a DsaDevice, not the DsaDeviceBase used by the config methods, and reports the
		/// point count for one trace. getRealNbrPoints reports a count for the whole acquisition.
		/// </summary>
		public int	 getRealNbPoints	(DsaDevice dev, int traceIdx) {
			int nbPts;
			Dsa.checkError (DsaCIface.dsa_acquisition_get_trace_real_nb_points (handle, dev.getHandle(), traceIdx, out nbPts));
			return nbPts;
		}
		/// <summary>
		/// The point count sent to native code is the length of time. A null array counts as length
		/// 0. For example, time of length 100 with trace null gives 100 against 0, so
		/// DsaException(-322) is thrown before any native call. Both arrays null gives 0 against 0,
		/// and the native call proceeds with a count of 0.
		/// </summary>
		public void	 uploadTrace	(DsaDevice dev, int traceIdx, double[] time, double[] trace, int traceConv) {
			int nbPts = 0, nbPtsTrace = 0;
			if (time != null) { nbPts = time.Length; }
			if (trace != null) { nbPtsTrace = trace.Length; }
			if (nbPts != nbPtsTrace) { throw new DsaException (-322); }
			Dsa.checkError (DsaCIface.dsa_acquisition_upload_trace (handle, dev.getHandle(), traceIdx, nbPts, time, trace, traceConv));
		}
		/// <summary>
		/// Same length rule as uploadTrace, but with int values and no conversion argument. The
		/// Int32, Int64, Float32 and Float64 uploads below repeat the pattern with their own value
		/// type.
		/// </summary>
		public void	 uploadIncTrace	(DsaDevice dev, int traceIdx, double[] time, int[] trace) {
			int nbPts = 0, nbPtsTrace = 0;
			if (time != null) { nbPts = time.Length; }
			if (trace != null) { nbPtsTrace = trace.Length; }
			if (nbPts != nbPtsTrace) { throw new DsaException (-322); }
			Dsa.checkError (DsaCIface.dsa_acquisition_upload_inctrace (handle, dev.getHandle(), traceIdx, nbPts, time, trace));
		}
		public void	 uploadInt32Trace	(DsaDevice dev, int traceIdx, double[] time, int[] trace) {
			int nbPts = 0, nbPtsTrace = 0;
			if (time != null) { nbPts = time.Length; }
			if (trace != null) { nbPtsTrace = trace.Length; }
			if (nbPts != nbPtsTrace) { throw new DsaException (-322); }
			Dsa.checkError (DsaCIface.dsa_acquisition_upload_int32_trace (handle, dev.getHandle(), traceIdx, nbPts, time, trace));
		}
		public void	 uploadInt64Trace	(DsaDevice dev, int traceIdx, double[] time, Int64[] trace) {
			int nbPts = 0, nbPtsTrace = 0;
			if (time != null) { nbPts = time.Length; }
			if (trace != null) { nbPtsTrace = trace.Length; }
			if (nbPts != nbPtsTrace) { throw new DsaException (-322); }
			Dsa.checkError (DsaCIface.dsa_acquisition_upload_int64_trace (handle, dev.getHandle(), traceIdx, nbPts, time, trace));
		}
		public void	 uploadFloat32Trace	(DsaDevice dev, int traceIdx, double[] time, float[] trace) {
			int nbPts = 0, nbPtsTrace = 0;
			if (time != null) { nbPts = time.Length; }
			if (trace != null) { nbPtsTrace = trace.Length; }
			if (nbPts != nbPtsTrace) { throw new DsaException (-322); }
			Dsa.checkError (DsaCIface.dsa_acquisition_upload_float32_trace (handle, dev.getHandle(), traceIdx, nbPts, time, trace));
		}
		public void	 uploadFloat64Trace	(DsaDevice dev, int traceIdx, double[] time, double[] trace) {
			int nbPts = 0, nbPtsTrace = 0;
			if (time != null) { nbPts = time.Length; }
			if (trace != null) { nbPtsTrace = trace.Length; }
			if (nbPts != nbPtsTrace) { throw new DsaException (-322); }
			Dsa.checkError (DsaCIface.dsa_acquisition_upload_float64_trace (handle, dev.getHandle(), traceIdx, nbPts, time, trace));
		}
		/// <summary>
		/// Both out parameters are set to 0 first, because C# requires a variable to be assigned
		/// before it is passed by ref to the native call.
		/// </summary>
		public void getTimeLimits(out double startTime, out double endTime) {
			startTime = 0;
			endTime = 0;
			Dsa.checkError(DsaCIface.dsa_acquisition_get_time_limits(handle, ref startTime, ref endTime));
		}
		public void	 stopAcquire	() {
			Dsa.checkError (DsaCIface.dsa_acquisition_stop_acquire (handle));
		}
		/// <summary>
		/// The timeout overload passes no callback; only the timeout reaches
		/// dsa_acquisition_acquire_s.
		/// </summary>
		public void	 acquire	(int timeout) {
			Dsa.checkError (DsaCIface.dsa_acquisition_acquire_s (handle, timeout));
		}
		/// <summary>
		/// The handler and param are pinned before the native call, and the id returned by pin is
		/// what native code receives alongside localDsaHandler.
		/// </summary>
		public void	 acquire	(Dsa.Handler handler, object param) {
			int handle_id = dsaPin.pin (handler, param);
			Dsa.checkError (DsaCIface.dsa_acquisition_acquire_a (handle, dsaPin.localDsaHandler, handle_id));
		}
		/// <summary>
		/// Same as the previous overload, with param pinned as null.
		/// </summary>
		public void	 acquire	(Dsa.Handler handler) {
			int handle_id = dsaPin.pin (handler, null);
			Dsa.checkError (DsaCIface.dsa_acquisition_acquire_a (handle, dsaPin.localDsaHandler, handle_id));
		}
		/// <summary>
		/// Each configWith* method fixes two of the three quantities (point count, sampling time,
		/// total time). getRealNbrPoints, getRealSamplingTime and getRealTotalTime then read back
		/// the values native code actually settled on.
		/// </summary>
		public void	 configWithNbPointsAndTotalTime	(int nbPoints, double totalTime, int synchroMode) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_with_nb_points_and_total_time (handle, nbPoints, totalTime, synchroMode));
		}
		public void	 configWithNbPointsAndSamplingTime	(int nbPoints, double samplingTime, int synchroMode) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_with_nb_points_and_sampling_time (handle, nbPoints, samplingTime, synchroMode));
		}
		public void	 configWithSamplingTimeAndTotalTime	(double samplingTime, double totalTime, int synchroMode) {
			Dsa.checkError (DsaCIface.dsa_acquisition_config_with_sampling_time_and_total_time (handle, samplingTime, totalTime, synchroMode));
		}
		public int	 getRealNbrPoints	() {
			int nbPts;
			Dsa.checkError (DsaCIface.dsa_acquisition_get_real_nb_points (handle, out nbPts));
			return nbPts;
		}
		public double	 getRealSamplingTime	() {
			double samplingTime;
			Dsa.checkError (DsaCIface.dsa_acquisition_get_real_sampling_time (handle, out samplingTime));
			return samplingTime;
		}
		/// <summary>
		/// Reports the largest point count that native code allows for this acquisition.
		/// </summary>
		public int	 getMaxNbrPoints	() {
			int nbPts;
			Dsa.checkError (DsaCIface.dsa_acquisition_get_max_nb_points (handle, out nbPts));
			return nbPts;
		}
		/// <summary>
		/// The minimum sampling time depends on synchroMode. Note the argument order in the native
		/// call: the out value comes before synchroMode.
		/// </summary>
		public double	 getMinSamplingTime	(int synchroMode) {
			double minTime;
			Dsa.checkError (DsaCIface.dsa_acquisition_get_min_sampling_time (handle, out minTime, synchroMode));
			return minTime;
		}
		/// <summary>
		/// Configures continuous mode with a rolling buffer size and a sampling time, as an
		/// alternative to the point-count and total-time setup.
		/// </summary>
		public void	 continuousConfig	(int rollingBufferSize, double samplingTime) {
			Dsa.checkError (DsaCIface.dsa_acquisition_continuous_config (handle, rollingBufferSize, samplingTime));
		}
		/// <summary>
		/// Returns how many values native code currently holds for continuous mode. It can be
		/// polled before calling the continuousUpload methods.
		/// </summary>
		public int	 continuousGetNbAvailableValues	() {
			int nbAvailableValues;
			Dsa.checkError (DsaCIface.dsa_acquisition_continuous_get_nb_available_values (handle, out nbAvailableValues));
			return nbAvailableValues;
		}
		/// <summary>
		/// integrity is initialized to false because it is passed by ref; the result is whatever
		/// native code writes into it.
		/// </summary>
		public bool	 continuousGetDataIntegrity	() {
			bool integrity = false;
			Dsa.checkError (DsaCIface.dsa_acquisition_continuous_get_data_integrity (handle, ref integrity));
			return integrity;
		}
		/// <summary>
		/// Same length check and -322 exception as the one-shot uploads, but the data is read from
		/// the continuous-mode native functions.
		/// </summary>
		public void	 continuousUploadInt32Trace	(DsaDevice dev, int traceIdx, double[] time, int[] trace) {
			int nbPts = 0, nbPtsTrace = 0;
			if (time != null) { nbPts = time.Length; }
			if (trace != null) { nbPtsTrace = trace.Length; }
			if (nbPts != nbPtsTrace) { throw new DsaException (-322); }
			Dsa.checkError (DsaCIface.dsa_acquisition_continuous_upload_int32_trace (handle, dev.getHandle(), traceIdx, nbPts, time, trace));
		}
		public void	 continuousUploadInt64Trace	(DsaDevice dev, int traceIdx, double[] time, Int64[] trace) {
			int nbPts = 0, nbPtsTrace = 0;
			if (time != null) { nbPts = time.Length; }
			if (trace != null) { nbPtsTrace = trace.Length; }
			if (nbPts != nbPtsTrace) { throw new DsaException (-322); }
			Dsa.checkError (DsaCIface.dsa_acquisition_continuous_upload_int64_trace (handle, dev.getHandle(), traceIdx, nbPts, time, trace));
		}
		public void	 continuousUploadFloat32Trace	(DsaDevice dev, int traceIdx, double[] time, float[] trace) {
			int nbPts = 0, nbPtsTrace = 0;
			if (time != null) { nbPts = time.Length; }
			if (trace != null) { nbPtsTrace = trace.Length; }
			if (nbPts != nbPtsTrace) { throw new DsaException (-322); }
			Dsa.checkError (DsaCIface.dsa_acquisition_continuous_upload_float32_trace (handle, dev.getHandle(), traceIdx, nbPts, time, trace));
		}
		public void	 continuousUploadFloat64Trace	(DsaDevice dev, int traceIdx, double[] time, double[] trace) {
			int nbPts = 0, nbPtsTrace = 0;
			if (time != null) { nbPts = time.Length; }
			if (trace != null) { nbPtsTrace = trace.Length; }
			if (nbPts != nbPtsTrace) { throw new DsaException (-322); }
			Dsa.checkError (DsaCIface.dsa_acquisition_continuous_upload_float64_trace (handle, dev.getHandle(), traceIdx, nbPts, time, trace));
		}
		public void	 continuousUploadTrace	(DsaDevice dev, int traceIdx, double[] time, double[] trace, int traceConv) {
			int nbPts = 0, nbPtsTrace = 0;
			if (time != null) { nbPts = time.Length; }
			if (trace != null) { nbPtsTrace = trace.Length; }
			if (nbPts != nbPtsTrace) { throw new DsaException (-322); }
			Dsa.checkError (DsaCIface.dsa_acquisition_continuous_upload_trace (handle, dev.getHandle(), traceIdx, nbPts, time, trace, traceConv));
		}
		/// <summary>
		/// Starts continuous mode. It takes no timeout or handler; waiting for data is done with
		/// continuousWaitAvailableValues.
		/// </summary>
		public void	 continuousAcquire	() {
			Dsa.checkError (DsaCIface.dsa_acquisition_continuous_acquire (handle));
		}
		/// <summary>
		/// Passes the requested value count and a timeout to the _s native function, without
		/// pinning any handler.
		/// </summary>
		public void	 continuousWaitAvailableValues	(int nbAvailableValues, int timeout) {
			Dsa.checkError (DsaCIface.dsa_acquisition_continuous_wait_available_values_s (handle, nbAvailableValues, timeout));
		}
		/// <summary>
		/// Pins the handler and param, then hands native code the value count, localDsaHandler and
		/// the id returned by pin.
		/// </summary>
		public void	 continuousWaitAvailableValues	(int nbAvailableValues, Dsa.Handler handler, object param) {
			int handle_id = dsaPin.pin (handler, param);
			Dsa.checkError (DsaCIface.dsa_acquisition_continuous_wait_available_values_a (handle, nbAvailableValues, dsaPin.localDsaHandler, handle_id));
		}
		/// <summary>
		/// Same as the previous overload, with param pinned as null.
		/// </summary>
		public void	 continuousWaitAvailableValues	(int nbAvailableValues, Dsa.Handler handler) {
			int handle_id = dsaPin.pin (handler, null);
			Dsa.checkError (DsaCIface.dsa_acquisition_continuous_wait_available_values_a (handle, nbAvailableValues, dsaPin.localDsaHandler, handle_id));
		}
	/** protected methods **/
	/** private methods **/
	/** static methods **/
		public static int TRIG_IMMEDIATE = 0;
		public static int TRIG_START_MOVE = 1;
		public static int TRIG_END_MOVE = 2;
		public static int TRIG_POSITION = 3;
		public static int TRIG_TRACE = 4;
		public static int TRIG_EXTERNAL = 5;
		public static int TRIG_REGISTER = 6;
		public static int TRIG_BIT_FIELD_STATE = 7;
		public static int TRIG_BIT_FIELD_EDGE = 8;
		public static int TRIG_CONTINUOUS = 9;

		/// <summary>
		/// Codes named after the synchroMode arguments of configFrequency, the configWith* methods
		/// and getMinSamplingTime.
		/// </summary>
		public static int SYNCHRO_MODE_NONE = 0;
		public static int SYNCHRO_MODE_COMMON_STI = 1;
		public static int SYNCHRO_MODE_MIN_STI = 2;

		/// <summary>
		/// A single upload mode code, named for the uploadMode argument of configFrequency.
		/// </summary>
		public static int UPLOAD_MODE_AVOID_FAST = 1;
		
		/// <summary>
		/// Signed edge codes: falling is -1 and rising is 1, with 0 between them meaning both.
		/// </summary>
		public static int FALLING_EDGE = -1;
		public static int BOTH_EDGE = 0;
		public static int RISING_EDGE = 1;
	}
}
