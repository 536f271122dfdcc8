/*
 * Reads motion and I/O values from a device through native DsaCIface functions, all keyed by this
 * object's handle: trajectory demand and actual values, profile settings, position limits, and
 * digital and analog inputs and outputs. Each value has a blocking form, which calls the *_s
 * native function with a ref output, a kind and a timeout, hands the native status to
 * Dsa.checkError and then returns the output. It also has a callback form, which registers the
 * caller's handler and param with dsaPin.pin and passes the resulting int, together with the
 * matching shared localDsa*Handler, to the *_a native function. Shorter overloads only fill in
 * defaults: kind 0 and timeout -2 for blocking calls, and kind 0 and param null for callback
 * calls. Callback forms take no timeout and return nothing, so the value reaches the caller only
 * through the handler.
 */
namespace ch.norlavik.edi.dsa.v40
{
	public partial class DsaDrive
		 : DsaDriveBase
	{
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getPLSpeedFeedbackGainEx(int subAxis, int kind)
		{
			// Forwards with -2 as the timeout, so getPLSpeedFeedbackGainEx(1, 3) reads subAxis 1
			// with kind 3 and timeout -2, and the double result is passed straight back.
			return getPLSpeedFeedbackGainEx( subAxis, kind, -2);
		}
		public double getPLSpeedFeedbackGainEx(int subAxis)
		{
			// Both kind and timeout take their defaults here, so getPLSpeedFeedbackGainEx(4)
			// becomes the call (4, 0, -2).
			return getPLSpeedFeedbackGainEx( subAxis, 0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getPLSpeedFeedbackGainEx(int subAxis, int kind, Dsa.DoubleHandler handler, object param)
		{
			// pin stores the caller's handler together with param and yields an int. That int and
			// the shared localDsaDoubleHandler are all the native call receives, so the native
			// layer can reach the caller's handler only through this value. The pin happens before
			// the native request is started.
			int ptr = dsaPin.pin(handler, param);
			// Unlike the blocking overloads, this call has no timeout argument and returns no
			// value. checkError sees only the status of issuing the request, and the gain itself
			// arrives later through the handler.
			Dsa.checkError(DsaCIface.dsa_get_pl_speed_feedback_gain_ex_a(handle, subAxis, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getPLSpeedFeedbackGainEx(int subAxis, int kind, Dsa.DoubleHandler handler)
		{
			// Passes null as param, so the handler receives no caller state along with the value.
			getPLSpeedFeedbackGainEx(subAxis, kind, handler, null);
		}
		public void getPLSpeedFeedbackGainEx(int subAxis, Dsa.DoubleHandler handler)
		{
			// Defaults kind to 0, as the blocking overload does. In this one-int-plus-handler
			// shape the int is subAxis, not kind.
			getPLSpeedFeedbackGainEx(subAxis, 0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getTtlSpedFilter(int kind, int timeout)
		{
			// A ref argument must be definitely assigned before the call. Starting at 0 also fixes
			// what is returned if the native call leaves the output untouched.
			double val_out = 0;
			// There is no index argument here: the native call takes only the handle, the output,
			// kind and timeout. The native status goes to Dsa.checkError, and val_out is returned
			// only if that call returns normally.
			Dsa.checkError(DsaCIface.dsa_get_ttl_speed_filter_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getTtlSpedFilter(int kind)
		{
			// With no index parameter, two ints mean (kind, timeout), so getTtlSpedFilter(2) reads
			// kind 2 with timeout -2.
			return getTtlSpedFilter(kind, -2);
		}
		public double getTtlSpedFilter()
		{
			// The parameterless form uses kind 0 and timeout -2.
			return getTtlSpedFilter(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getTtlSpedFilter(int kind, Dsa.DoubleHandler handler, object param)
		{
			// Uses the same pin-then-call sequence as the other callback getters. The int token
			// from pin is the only thing that ties the native completion back to this handler and
			// param.
			int ptr = dsaPin.pin(handler, param);
			// localDsaDoubleHandler is the shared adapter for double results. Getters with Int or
			// Uint handlers pass localDsaIntHandler or localDsaUintHandler instead, so that the
			// adapter matches the handler's value type.
			Dsa.checkError(DsaCIface.dsa_get_ttl_speed_filter_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getTtlSpedFilter(int kind, Dsa.DoubleHandler handler)
		{
			// Passes null as param, with kind supplied by the caller.
			getTtlSpedFilter(kind, handler, null);
		}
		public void getTtlSpedFilter(Dsa.DoubleHandler handler)
		{
			// Both kind and param take their defaults, 0 and null.
			getTtlSpedFilter(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public int getProfileType(int sidx, int kind, int timeout)
		{
			// The output is an int because the native function writes an int. It starts at 0 so
			// that it can be passed by ref.
			int val_out = 0;
			// In the blocking call sidx comes before the ref output and kind follows it, which
			// matches the parameter order of the native function.
			Dsa.checkError(DsaCIface.dsa_get_profile_type_s(handle, sidx, ref val_out, kind, timeout));
			return val_out;
		}
		public int getProfileType(int sidx, int kind)
		{
			// For getters that take sidx, two ints mean (sidx, kind). For example,
			// getProfileType(2, 5) reads sidx 2 with kind 5 and timeout -2, whereas
			// getPositionActualValue(2, 5) reads kind 2 with timeout 5.
			return getProfileType(sidx, kind, -2);
		}
		public int getProfileType(int sidx)
		{
			// getProfileType(3) expands to (3, 0, -2).
			return getProfileType(sidx, 0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getProfileType(int sidx, int kind, Dsa.IntHandler handler, object param)
		{
			// IntHandler callbacks are pinned exactly like double ones; only the adapter passed to
			// the native call differs.
			int ptr = dsaPin.pin(handler, param);
			// The int adapter localDsaIntHandler pairs with the Dsa.IntHandler parameter. sidx and
			// kind go in the same order as in the blocking call.
			Dsa.checkError(DsaCIface.dsa_get_profile_type_a(handle, sidx, kind, dsaPin.localDsaIntHandler, ptr));
		}
		public void getProfileType(int sidx, int kind, Dsa.IntHandler handler)
		{
			// Same as the full form, with param null.
			getProfileType(sidx, kind, handler, null);
		}
		public void getProfileType(int sidx, Dsa.IntHandler handler)
		{
			// sidx stays caller-supplied while kind defaults to 0. The handler-taking overloads
			// never need a timeout.
			getProfileType(sidx, 0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getPositionDemandValue(int kind, int timeout)
		{
			// The output starts at 0 for the ref argument. This getter has no sidx; its indexed
			// counterpart is getPositionDemandValueEx.
			double val_out = 0;
			// Dsa.checkError receives the native status before the value is returned, so a failing
			// status never reaches the return statement unless checkError itself returns.
			Dsa.checkError(DsaCIface.dsa_get_position_demand_value_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getPositionDemandValue(int kind)
		{
			// getPositionDemandValue(1) reads kind 1 with timeout -2.
			return getPositionDemandValue(kind, -2);
		}
		public double getPositionDemandValue()
		{
			// Fills in kind 0 and timeout -2.
			return getPositionDemandValue(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getPositionDemandValue(int kind, Dsa.DoubleHandler handler, object param)
		{
			// The int returned by pin stands in for the handler and param on the native side. The
			// value is delivered through localDsaDoubleHandler.
			int ptr = dsaPin.pin(handler, param);
			// No timeout is passed, so any waiting is up to the native side and the handler, not
			// to this method.
			Dsa.checkError(DsaCIface.dsa_get_position_demand_value_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getPositionDemandValue(int kind, Dsa.DoubleHandler handler)
		{
			getPositionDemandValue(kind, handler, null);
		}
		public void getPositionDemandValue(Dsa.DoubleHandler handler)
		{
			// Both kind and param take their defaults, 0 and null.
			getPositionDemandValue(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getPositionDemandValueEx(int sidx, int kind, int timeout)
		{
			double val_out = 0;
			// Same shape as getPositionDemandValue, but sidx is passed between the handle and the
			// ref output.
			Dsa.checkError(DsaCIface.dsa_get_position_demand_value_ex_s(handle, sidx, ref val_out, kind, timeout));
			return val_out;
		}
		public double getPositionDemandValueEx(int sidx, int kind)
		{
			// getPositionDemandValueEx(0, 2) reads sidx 0 with kind 2 and timeout -2. The first
			// int is the index, not kind.
			return getPositionDemandValueEx(sidx, kind, -2);
		}
		public double getPositionDemandValueEx(int sidx)
		{
			return getPositionDemandValueEx(sidx, 0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getPositionDemandValueEx(int sidx, int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// sidx is forwarded to the native call ahead of kind, as in the blocking call.
			Dsa.checkError(DsaCIface.dsa_get_position_demand_value_ex_a(handle, sidx, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getPositionDemandValueEx(int sidx, int kind, Dsa.DoubleHandler handler)
		{
			getPositionDemandValueEx(sidx, kind, handler, null);
		}
		public void getPositionDemandValueEx(int sidx, Dsa.DoubleHandler handler)
		{
			// Only sidx is caller-supplied; kind becomes 0 and param becomes null.
			getPositionDemandValueEx(sidx, 0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getMvtLktTime(int sidx, int kind, int timeout)
		{
			double val_out = 0;
			// Reads a double for the given sidx. getMvtLktNumber further down returns an int
			// through the same pattern.
			Dsa.checkError(DsaCIface.dsa_get_mvt_lkt_time_s(handle, sidx, ref val_out, kind, timeout));
			return val_out;
		}
		public double getMvtLktTime(int sidx, int kind)
		{
			// Fills in only the timeout of -2; sidx and kind come from the caller.
			return getMvtLktTime(sidx, kind, -2);
		}
		public double getMvtLktTime(int sidx)
		{
			return getMvtLktTime(sidx, 0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getMvtLktTime(int sidx, int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// The double adapter is used because the handler parameter is Dsa.DoubleHandler.
			Dsa.checkError(DsaCIface.dsa_get_mvt_lkt_time_a(handle, sidx, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getMvtLktTime(int sidx, int kind, Dsa.DoubleHandler handler)
		{
			getMvtLktTime(sidx, kind, handler, null);
		}
		public void getMvtLktTime(int sidx, Dsa.DoubleHandler handler)
		{
			// Defaults kind to 0 and param to null.
			getMvtLktTime(sidx, 0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getPositionActualValue(int kind, int timeout)
		{
			double val_out = 0;
			// The unindexed actual position is read with kind and timeout only. The indexed form
			// is getPositionActualValueEx.
			Dsa.checkError(DsaCIface.dsa_get_position_actual_value_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getPositionActualValue(int kind)
		{
			// getPositionActualValue(2) reads kind 2 with timeout -2.
			return getPositionActualValue(kind, -2);
		}
		public double getPositionActualValue()
		{
			return getPositionActualValue(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getPositionActualValue(int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// The pinned token and the double adapter are passed together; the native call never
			// sees the caller's delegate directly.
			Dsa.checkError(DsaCIface.dsa_get_position_actual_value_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getPositionActualValue(int kind, Dsa.DoubleHandler handler)
		{
			getPositionActualValue(kind, handler, null);
		}
		public void getPositionActualValue(Dsa.DoubleHandler handler)
		{
			// Defaults kind to 0 and param to null.
			getPositionActualValue(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getPositionActualValueEx(int sidx, int kind, int timeout)
		{
			double val_out = 0;
			// Like getPositionDemandValueEx, sidx precedes the ref output in the native argument
			// list.
			Dsa.checkError(DsaCIface.dsa_get_position_actual_value_ex_s(handle, sidx, ref val_out, kind, timeout));
			return val_out;
		}
		public double getPositionActualValueEx(int sidx, int kind)
		{
			// getPositionActualValueEx(1, 3) reads sidx 1 with kind 3 and timeout -2.
			return getPositionActualValueEx(sidx, kind, -2);
		}
		public double getPositionActualValueEx(int sidx)
		{
			return getPositionActualValueEx(sidx, 0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getPositionActualValueEx(int sidx, int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// sidx, then kind, then the adapter and the pinned token: the same order as every
			// other indexed callback getter in this file.
			Dsa.checkError(DsaCIface.dsa_get_position_actual_value_ex_a(handle, sidx, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getPositionActualValueEx(int sidx, int kind, Dsa.DoubleHandler handler)
		{
			getPositionActualValueEx(sidx, kind, handler, null);
		}
		public void getPositionActualValueEx(int sidx, Dsa.DoubleHandler handler)
		{
			getPositionActualValueEx(sidx, 0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public int getMvtLktNumber(int sidx, int kind, int timeout)
		{
			int val_out = 0;
			// The output is an int, so the async forms below use Dsa.IntHandler and
			// localDsaIntHandler rather than the double pair.
			Dsa.checkError(DsaCIface.dsa_get_mvt_lkt_number_s(handle, sidx, ref val_out, kind, timeout));
			return val_out;
		}
		public int getMvtLktNumber(int sidx, int kind)
		{
			// Fills in a timeout of -2, with sidx and kind unchanged.
			return getMvtLktNumber(sidx, kind, -2);
		}
		public int getMvtLktNumber(int sidx)
		{
			return getMvtLktNumber(sidx, 0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getMvtLktNumber(int sidx, int kind, Dsa.IntHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// The int adapter matches the Dsa.IntHandler parameter of this overload.
			Dsa.checkError(DsaCIface.dsa_get_mvt_lkt_number_a(handle, sidx, kind, dsaPin.localDsaIntHandler, ptr));
		}
		public void getMvtLktNumber(int sidx, int kind, Dsa.IntHandler handler)
		{
			getMvtLktNumber(sidx, kind, handler, null);
		}
		public void getMvtLktNumber(int sidx, Dsa.IntHandler handler)
		{
			// Only sidx is given; kind becomes 0 and param null.
			getMvtLktNumber(sidx, 0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getVelocityDemandValue(int kind, int timeout)
		{
			double val_out = 0;
			// This velocity reading takes no index, so the native call gets only the handle, the
			// output, kind and timeout.
			Dsa.checkError(DsaCIface.dsa_get_velocity_demand_value_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getVelocityDemandValue(int kind)
		{
			// getVelocityDemandValue(4) reads kind 4 with timeout -2.
			return getVelocityDemandValue(kind, -2);
		}
		public double getVelocityDemandValue()
		{
			return getVelocityDemandValue(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getVelocityDemandValue(int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// Returns once the request has been issued and checked. The value comes later through
			// the pinned handler.
			Dsa.checkError(DsaCIface.dsa_get_velocity_demand_value_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getVelocityDemandValue(int kind, Dsa.DoubleHandler handler)
		{
			getVelocityDemandValue(kind, handler, null);
		}
		public void getVelocityDemandValue(Dsa.DoubleHandler handler)
		{
			getVelocityDemandValue(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getVelocityActualValue(int kind, int timeout)
		{
			double val_out = 0;
			// The actual velocity is read like the demand value, through its own *_s native
			// function.
			Dsa.checkError(DsaCIface.dsa_get_velocity_actual_value_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getVelocityActualValue(int kind)
		{
			// Supplies timeout -2 and keeps the caller's kind.
			return getVelocityActualValue(kind, -2);
		}
		public double getVelocityActualValue()
		{
			return getVelocityActualValue(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getVelocityActualValue(int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// Pins first, so that the token exists before the native side could use it.
			Dsa.checkError(DsaCIface.dsa_get_velocity_actual_value_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getVelocityActualValue(int kind, Dsa.DoubleHandler handler)
		{
			getVelocityActualValue(kind, handler, null);
		}
		public void getVelocityActualValue(Dsa.DoubleHandler handler)
		{
			getVelocityActualValue(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getTargetPosition(int sidx, int kind, int timeout)
		{
			double val_out = 0;
			// The target position is indexed by sidx. The ref output is filled by the native call
			// and then returned.
			Dsa.checkError(DsaCIface.dsa_get_target_position_s(handle, sidx, ref val_out, kind, timeout));
			return val_out;
		}
		public double getTargetPosition(int sidx, int kind)
		{
			// getTargetPosition(2, 1) reads sidx 2 with kind 1 and timeout -2.
			return getTargetPosition(sidx, kind, -2);
		}
		public double getTargetPosition(int sidx)
		{
			return getTargetPosition(sidx, 0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getTargetPosition(int sidx, int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// sidx and kind are forwarded unchanged; the double adapter delivers the result.
			Dsa.checkError(DsaCIface.dsa_get_target_position_a(handle, sidx, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getTargetPosition(int sidx, int kind, Dsa.DoubleHandler handler)
		{
			getTargetPosition(sidx, kind, handler, null);
		}
		public void getTargetPosition(int sidx, Dsa.DoubleHandler handler)
		{
			getTargetPosition(sidx, 0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getProfileVelocity(int sidx, int kind, int timeout)
		{
			double val_out = 0;
			// The profile velocity for the given sidx is read the same way as the target position
			// and profile acceleration.
			Dsa.checkError(DsaCIface.dsa_get_profile_velocity_s(handle, sidx, ref val_out, kind, timeout));
			return val_out;
		}
		public double getProfileVelocity(int sidx, int kind)
		{
			return getProfileVelocity(sidx, kind, -2);
		}
		public double getProfileVelocity(int sidx)
		{
			// getProfileVelocity(5) expands to (5, 0, -2).
			return getProfileVelocity(sidx, 0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getProfileVelocity(int sidx, int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// The token from pin accompanies localDsaDoubleHandler into the native call.
			Dsa.checkError(DsaCIface.dsa_get_profile_velocity_a(handle, sidx, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getProfileVelocity(int sidx, int kind, Dsa.DoubleHandler handler)
		{
			getProfileVelocity(sidx, kind, handler, null);
		}
		public void getProfileVelocity(int sidx, Dsa.DoubleHandler handler)
		{
			getProfileVelocity(sidx, 0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getAccDemandValue(int kind, int timeout)
		{
			double val_out = 0;
			// The acceleration demand value takes no index, only kind and timeout.
			Dsa.checkError(DsaCIface.dsa_get_acc_demand_value_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getAccDemandValue(int kind)
		{
			// getAccDemandValue(1) reads kind 1 with timeout -2.
			return getAccDemandValue(kind, -2);
		}
		public double getAccDemandValue()
		{
			return getAccDemandValue(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getAccDemandValue(int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// Issues the request without a timeout and checks only the status of issuing it.
			Dsa.checkError(DsaCIface.dsa_get_acc_demand_value_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getAccDemandValue(int kind, Dsa.DoubleHandler handler)
		{
			getAccDemandValue(kind, handler, null);
		}
		public void getAccDemandValue(Dsa.DoubleHandler handler)
		{
			getAccDemandValue(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getProfileAcceleration(int sidx, int kind, int timeout)
		{
			double val_out = 0;
			// Indexed by sidx, like getProfileVelocity. The output double starts at 0 for the ref
			// argument.
			Dsa.checkError(DsaCIface.dsa_get_profile_acceleration_s(handle, sidx, ref val_out, kind, timeout));
			return val_out;
		}
		public double getProfileAcceleration(int sidx, int kind)
		{
			// Fills in a timeout of -2.
			return getProfileAcceleration(sidx, kind, -2);
		}
		public double getProfileAcceleration(int sidx)
		{
			return getProfileAcceleration(sidx, 0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getProfileAcceleration(int sidx, int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// sidx precedes kind, and the adapter and the pinned token follow.
			Dsa.checkError(DsaCIface.dsa_get_profile_acceleration_a(handle, sidx, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getProfileAcceleration(int sidx, int kind, Dsa.DoubleHandler handler)
		{
			getProfileAcceleration(sidx, kind, handler, null);
		}
		public void getProfileAcceleration(int sidx, Dsa.DoubleHandler handler)
		{
			getProfileAcceleration(sidx, 0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getJerkTime(int sidx, int kind, int timeout)
		{
			double val_out = 0;
			// The jerk time for sidx is returned as a double from the native ref output.
			Dsa.checkError(DsaCIface.dsa_get_jerk_time_s(handle, sidx, ref val_out, kind, timeout));
			return val_out;
		}
		public double getJerkTime(int sidx, int kind)
		{
			// getJerkTime(3, 0) reads sidx 3 with kind 0 and timeout -2.
			return getJerkTime(sidx, kind, -2);
		}
		public double getJerkTime(int sidx)
		{
			return getJerkTime(sidx, 0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getJerkTime(int sidx, int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// Uses the double adapter because the parameter is Dsa.DoubleHandler.
			Dsa.checkError(DsaCIface.dsa_get_jerk_time_a(handle, sidx, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getJerkTime(int sidx, int kind, Dsa.DoubleHandler handler)
		{
			getJerkTime(sidx, kind, handler, null);
		}
		public void getJerkTime(int sidx, Dsa.DoubleHandler handler)
		{
			getJerkTime(sidx, 0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public int getConcatenatedMvt(int kind, int timeout)
		{
			int val_out = 0;
			// Writes an int output and takes no index. Its callback forms use Dsa.IntHandler.
			Dsa.checkError(DsaCIface.dsa_get_concatenated_mvt_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public int getConcatenatedMvt(int kind)
		{
			// Two ints would be (kind, timeout) here; with one int, only kind is supplied and
			// timeout becomes -2.
			return getConcatenatedMvt(kind, -2);
		}
		public int getConcatenatedMvt()
		{
			return getConcatenatedMvt(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getConcatenatedMvt(int kind, Dsa.IntHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// localDsaIntHandler matches the int result of this getter.
			Dsa.checkError(DsaCIface.dsa_get_concatenated_mvt_a(handle, kind, dsaPin.localDsaIntHandler, ptr));
		}
		public void getConcatenatedMvt(int kind, Dsa.IntHandler handler)
		{
			getConcatenatedMvt(kind, handler, null);
		}
		public void getConcatenatedMvt(Dsa.IntHandler handler)
		{
			getConcatenatedMvt(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getMaxPositionRangeLimit(int kind, int timeout)
		{
			double val_out = 0;
			// This range limit takes no index, so the native call receives the handle, the output,
			// kind and timeout.
			Dsa.checkError(DsaCIface.dsa_get_max_position_range_limit_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getMaxPositionRangeLimit(int kind)
		{
			return getMaxPositionRangeLimit(kind, -2);
		}
		public double getMaxPositionRangeLimit()
		{
			return getMaxPositionRangeLimit(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getMaxPositionRangeLimit(int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// Starts the request with the pinned token; the value reaches the handler later.
			Dsa.checkError(DsaCIface.dsa_get_max_position_range_limit_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getMaxPositionRangeLimit(int kind, Dsa.DoubleHandler handler)
		{
			getMaxPositionRangeLimit(kind, handler, null);
		}
		public void getMaxPositionRangeLimit(Dsa.DoubleHandler handler)
		{
			getMaxPositionRangeLimit(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public uint getProfileLimitMode(int kind, int timeout)
		{
			uint val_out = 0;
			// The output is uint, so the callback forms below pair Dsa.UintHandler with
			// localDsaUintHandler.
			Dsa.checkError(DsaCIface.dsa_get_profile_limit_mode_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public uint getProfileLimitMode(int kind)
		{
			// Keeps kind and fills in timeout -2.
			return getProfileLimitMode(kind, -2);
		}
		public uint getProfileLimitMode()
		{
			return getProfileLimitMode(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getProfileLimitMode(int kind, Dsa.UintHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// The uint adapter is used for the uint result.
			Dsa.checkError(DsaCIface.dsa_get_profile_limit_mode_a(handle, kind, dsaPin.localDsaUintHandler, ptr));
		}
		public void getProfileLimitMode(int kind, Dsa.UintHandler handler)
		{
			getProfileLimitMode(kind, handler, null);
		}
		public void getProfileLimitMode(Dsa.UintHandler handler)
		{
			getProfileLimitMode(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getMinSoftPositionLimit(int kind, int timeout)
		{
			double val_out = 0;
			// The soft limits below are read one call each: the min and max limits, then the min
			// and max user limits, each through its own *_s function.
			Dsa.checkError(DsaCIface.dsa_get_min_soft_position_limit_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getMinSoftPositionLimit(int kind)
		{
			// getMinSoftPositionLimit(2) reads kind 2 with timeout -2.
			return getMinSoftPositionLimit(kind, -2);
		}
		public double getMinSoftPositionLimit()
		{
			return getMinSoftPositionLimit(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getMinSoftPositionLimit(int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// Pins the handler and param, then issues the request through the min-limit *_a
			// function.
			Dsa.checkError(DsaCIface.dsa_get_min_soft_position_limit_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getMinSoftPositionLimit(int kind, Dsa.DoubleHandler handler)
		{
			getMinSoftPositionLimit(kind, handler, null);
		}
		public void getMinSoftPositionLimit(Dsa.DoubleHandler handler)
		{
			getMinSoftPositionLimit(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getMaxSoftPositionLimit(int kind, int timeout)
		{
			double val_out = 0;
			// The maximum counterpart of the minimum limit above, with the same argument order.
			Dsa.checkError(DsaCIface.dsa_get_max_soft_position_limit_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getMaxSoftPositionLimit(int kind)
		{
			return getMaxSoftPositionLimit(kind, -2);
		}
		public double getMaxSoftPositionLimit()
		{
			return getMaxSoftPositionLimit(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getMaxSoftPositionLimit(int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// Uses the double adapter with the token returned by pin.
			Dsa.checkError(DsaCIface.dsa_get_max_soft_position_limit_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getMaxSoftPositionLimit(int kind, Dsa.DoubleHandler handler)
		{
			getMaxSoftPositionLimit(kind, handler, null);
		}
		public void getMaxSoftPositionLimit(Dsa.DoubleHandler handler)
		{
			getMaxSoftPositionLimit(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getMinUserSoftPositionLimit(int kind, int timeout)
		{
			double val_out = 0;
			// The user-level minimum limit is read separately from the soft limit above; the two
			// calls use different native functions.
			Dsa.checkError(DsaCIface.dsa_get_min_user_soft_position_limit_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getMinUserSoftPositionLimit(int kind)
		{
			return getMinUserSoftPositionLimit(kind, -2);
		}
		public double getMinUserSoftPositionLimit()
		{
			return getMinUserSoftPositionLimit(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getMinUserSoftPositionLimit(int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// Forwards kind and the pinned token to the native min-user-limit request.
			Dsa.checkError(DsaCIface.dsa_get_min_user_soft_position_limit_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getMinUserSoftPositionLimit(int kind, Dsa.DoubleHandler handler)
		{
			getMinUserSoftPositionLimit(kind, handler, null);
		}
		public void getMinUserSoftPositionLimit(Dsa.DoubleHandler handler)
		{
			getMinUserSoftPositionLimit(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getMaxUserSoftPositionLimit(int kind, int timeout)
		{
			double val_out = 0;
			// The max user limit follows the same shape: ref output, kind, timeout.
			Dsa.checkError(DsaCIface.dsa_get_max_user_soft_position_limit_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getMaxUserSoftPositionLimit(int kind)
		{
			return getMaxUserSoftPositionLimit(kind, -2);
		}
		public double getMaxUserSoftPositionLimit()
		{
			return getMaxUserSoftPositionLimit(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getMaxUserSoftPositionLimit(int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// Issues the request and returns; the result arrives through the handler.
			Dsa.checkError(DsaCIface.dsa_get_max_user_soft_position_limit_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getMaxUserSoftPositionLimit(int kind, Dsa.DoubleHandler handler)
		{
			getMaxUserSoftPositionLimit(kind, handler, null);
		}
		public void getMaxUserSoftPositionLimit(Dsa.DoubleHandler handler)
		{
			getMaxUserSoftPositionLimit(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public uint getXDigitalInput(int kind, int timeout)
		{
			uint val_out = 0;
			// The digital inputs come back as a single uint, and the callback forms use the uint
			// adapter.
			Dsa.checkError(DsaCIface.dsa_get_x_digital_input_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public uint getXDigitalInput(int kind)
		{
			// getXDigitalInput(1) reads kind 1 with timeout -2.
			return getXDigitalInput(kind, -2);
		}
		public uint getXDigitalInput()
		{
			return getXDigitalInput(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getXDigitalInput(int kind, Dsa.UintHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// localDsaUintHandler matches the Dsa.UintHandler parameter.
			Dsa.checkError(DsaCIface.dsa_get_x_digital_input_a(handle, kind, dsaPin.localDsaUintHandler, ptr));
		}
		public void getXDigitalInput(int kind, Dsa.UintHandler handler)
		{
			getXDigitalInput(kind, handler, null);
		}
		public void getXDigitalInput(Dsa.UintHandler handler)
		{
			getXDigitalInput(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public uint getXDigitalOutput(int kind, int timeout)
		{
			uint val_out = 0;
			// The digital outputs are read the same way as the inputs, as a uint through the ref
			// output.
			Dsa.checkError(DsaCIface.dsa_get_x_digital_output_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public uint getXDigitalOutput(int kind)
		{
			return getXDigitalOutput(kind, -2);
		}
		public uint getXDigitalOutput()
		{
			return getXDigitalOutput(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getXDigitalOutput(int kind, Dsa.UintHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// Uses the uint adapter together with the pinned token.
			Dsa.checkError(DsaCIface.dsa_get_x_digital_output_a(handle, kind, dsaPin.localDsaUintHandler, ptr));
		}
		public void getXDigitalOutput(int kind, Dsa.UintHandler handler)
		{
			getXDigitalOutput(kind, handler, null);
		}
		public void getXDigitalOutput(Dsa.UintHandler handler)
		{
			getXDigitalOutput(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getXAnalogOutput1(int kind, int timeout)
		{
			double val_out = 0;
			// The analog channels below each have their own native function per channel number:
			// outputs 1 to 4 and inputs 1 to 3.
			Dsa.checkError(DsaCIface.dsa_get_x_analog_output_1_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getXAnalogOutput1(int kind)
		{
			return getXAnalogOutput1(kind, -2);
		}
		public double getXAnalogOutput1()
		{
			return getXAnalogOutput1(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getXAnalogOutput1(int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// Analog values are doubles, so the double adapter is used.
			Dsa.checkError(DsaCIface.dsa_get_x_analog_output_1_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getXAnalogOutput1(int kind, Dsa.DoubleHandler handler)
		{
			getXAnalogOutput1(kind, handler, null);
		}
		public void getXAnalogOutput1(Dsa.DoubleHandler handler)
		{
			getXAnalogOutput1(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getXAnalogInput1(int kind, int timeout)
		{
			double val_out = 0;
			// Analog input 1 uses the same blocking pattern as the outputs.
			Dsa.checkError(DsaCIface.dsa_get_x_analog_input_1_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getXAnalogInput1(int kind)
		{
			return getXAnalogInput1(kind, -2);
		}
		public double getXAnalogInput1()
		{
			return getXAnalogInput1(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getXAnalogInput1(int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// Starts the request with the pinned token; no timeout is passed.
			Dsa.checkError(DsaCIface.dsa_get_x_analog_input_1_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getXAnalogInput1(int kind, Dsa.DoubleHandler handler)
		{
			getXAnalogInput1(kind, handler, null);
		}
		public void getXAnalogInput1(Dsa.DoubleHandler handler)
		{
			getXAnalogInput1(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getXAnalogOutput2(int kind, int timeout)
		{
			double val_out = 0;
			// Analog output 2 follows the same pattern with its own native function.
			Dsa.checkError(DsaCIface.dsa_get_x_analog_output_2_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getXAnalogOutput2(int kind)
		{
			return getXAnalogOutput2(kind, -2);
		}
		public double getXAnalogOutput2()
		{
			return getXAnalogOutput2(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getXAnalogOutput2(int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// The double adapter is used because the handler parameter is Dsa.DoubleHandler.
			Dsa.checkError(DsaCIface.dsa_get_x_analog_output_2_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getXAnalogOutput2(int kind, Dsa.DoubleHandler handler)
		{
			getXAnalogOutput2(kind, handler, null);
		}
		public void getXAnalogOutput2(Dsa.DoubleHandler handler)
		{
			getXAnalogOutput2(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getXAnalogOutput3(int kind, int timeout)
		{
			double val_out = 0;
			// Analog output 3 is read with kind and timeout, without an index.
			Dsa.checkError(DsaCIface.dsa_get_x_analog_output_3_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getXAnalogOutput3(int kind)
		{
			return getXAnalogOutput3(kind, -2);
		}
		public double getXAnalogOutput3()
		{
			return getXAnalogOutput3(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getXAnalogOutput3(int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// Pins first and then issues the request, as the other callback getters do.
			Dsa.checkError(DsaCIface.dsa_get_x_analog_output_3_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getXAnalogOutput3(int kind, Dsa.DoubleHandler handler)
		{
			getXAnalogOutput3(kind, handler, null);
		}
		public void getXAnalogOutput3(Dsa.DoubleHandler handler)
		{
			getXAnalogOutput3(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getXAnalogOutput4(int kind, int timeout)
		{
			double val_out = 0;
			// Analog output 4 is read through its own *_s function into the ref output.
			Dsa.checkError(DsaCIface.dsa_get_x_analog_output_4_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getXAnalogOutput4(int kind)
		{
			return getXAnalogOutput4(kind, -2);
		}
		public double getXAnalogOutput4()
		{
			return getXAnalogOutput4(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getXAnalogOutput4(int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// The token from pin goes to the native call alongside localDsaDoubleHandler.
			Dsa.checkError(DsaCIface.dsa_get_x_analog_output_4_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getXAnalogOutput4(int kind, Dsa.DoubleHandler handler)
		{
			getXAnalogOutput4(kind, handler, null);
		}
		public void getXAnalogOutput4(Dsa.DoubleHandler handler)
		{
			getXAnalogOutput4(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getXAnalogInput2(int kind, int timeout)
		{
			double val_out = 0;
			// Analog input 2 has the same shape as analog input 1.
			Dsa.checkError(DsaCIface.dsa_get_x_analog_input_2_s(handle, ref val_out, kind, timeout));
			return val_out;
		}
		public double getXAnalogInput2(int kind)
		{
			return getXAnalogInput2(kind, -2);
		}
		public double getXAnalogInput2()
		{
			return getXAnalogInput2(0, -2);
		}
		
		//##############################
		//#### ASYNC get() methods ####
		//##############################

		public void getXAnalogInput2(int kind, Dsa.DoubleHandler handler, object param)
		{
			int ptr = dsaPin.pin(handler, param);
			// Issues the analog input 2 request; the value arrives later through the handler.
			Dsa.checkError(DsaCIface.dsa_get_x_analog_input_2_a(handle, kind, dsaPin.localDsaDoubleHandler, ptr));
		}
		public void getXAnalogInput2(int kind, Dsa.DoubleHandler handler)
		{
			getXAnalogInput2(kind, handler, null);
		}
		public void getXAnalogInput2(Dsa.DoubleHandler handler)
		{
			getXAnalogInput2(0, handler, null);
		}
		
		//##############################
		//#### get() methods ####
		//##############################
		
		public double getXAnalogInput3(int kind, int timeout)
		{
			double val_out = 0;
			// Analog input 3 is read like the other channels. The native status is checked before
			// val_out is returned.
			Dsa.checkError(DsaCIface.dsa_get_x_analog_input_3_s(handle, ref val_out, kind, timeout));
			// Reached only if Dsa.checkError returns normally; the value is whatever the native
			// call left in val_out, starting from 0.
			return val_out;
		}
		
	}
}
