/*
 * Forwards trigger, pulse-generator, source-register and error-output settings from a DsaDrive to
 * the native DsaCIface layer, using the drive's own handle, and passes every native status code to
 * Dsa.checkError. Most settings come as four overloads. Two call the blocking "_s" native
 * function, one with a caller timeout and one with the fixed value -2 in that slot. The other two
 * call the "_a" native function: they first register the handler and optional param through
 * dsaPin.pin, then pass the shared dsaPin.localDsaHandler and the returned int. No method keeps
 * any state of its own between calls.
 */
namespace ch.norlavik.edi.dsa.v40
{
	public partial class DsaDrive
	{
		/// <summary>
		/// Offered only in the handler-based form; there is no blocking overload taking a timeout.
		/// The ereport flag is passed unchanged to the native disable call.
		/// </summary>
		public void disableTriggerStatus(bool ereport, Dsa.Handler handler, object param)
		{
			// pin must run before the native call, because the int it returns is what the "_a"
			// call receives to identify this handler and param pair.
			int localInHdl = dsaPin.pin(handler,param);
			// The native side gets the shared dsaPin.localDsaHandler rather than the caller's
			// delegate, together with localInHdl. That lets the shared dispatcher find the
			// registered handler when the request completes.
			Dsa.checkError(DsaCIface.dsa_trigger_status_disable_a(handle, ereport, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Same as the three-argument overload, but with a null param, so the handler is registered
		/// with no user object attached.
		/// </summary>
		public void disableTriggerStatus(bool ereport, Dsa.Handler handler)
		{
			// Passing null here is the only difference from the overload above; the native call
			// that follows is identical.
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_status_disable_a(handle, ereport, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Blocking form: the caller's timeout goes straight to the "_s" native function, and the
		/// returned status is checked before the method returns.
		/// </summary>
		public void setTriggerPositionType(int type, int timeout)
		{
			// No argument is checked on the managed side. An out-of-range type or timeout is
			// reported only through the status that Dsa.checkError receives.
			Dsa.checkError(DsaCIface.dsa_trigger_set_position_type_s(handle, type, timeout));
		}

		/// <summary>
		/// Short blocking form: it behaves like the overload above, except that -2 is always placed
		/// in the timeout position.
		/// </summary>
		public void setTriggerPositionType(int type)
		{
			// Every short blocking overload in this file passes this same -2, so changing the
			// default here would not change it for the other settings.
			Dsa.checkError(DsaCIface.dsa_trigger_set_position_type_s(handle, type, -2));
		}

		/// <summary>
		/// Handler-based form of the position type setter. The handler and param are registered
		/// first, then the "_a" native function is called with the dispatcher and the id.
		/// </summary>
		public void setTriggerPositionType(int type, Dsa.Handler handler, object param)
		{
			// The id from pin is held only in this local variable, so this method does nothing
			// further with it after the native call.
			int localInHdl = dsaPin.pin(handler,param);
			// The return code checked here reports only whether the native layer accepted the
			// request. The outcome of the request itself goes to the registered handler.
			Dsa.checkError(DsaCIface.dsa_trigger_set_position_type_a(handle, type, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Handler-only variant: it registers the handler with a null param and then follows the
		/// same "_a" path.
		/// </summary>
		public void setTriggerPositionType(int type, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_position_type_a(handle, type, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// The mask is a uint and reaches the native layer as-is, so the caller sets whatever bits
		/// it wants with no managed masking or range check.
		/// </summary>
		public void setTriggerDoutMask(uint mask, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_dout_mask_s(handle, mask, timeout));
		}

		/// <summary>
		/// Short blocking form of the dout mask setter, with -2 in the timeout position.
		/// </summary>
		public void setTriggerDoutMask(uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_dout_mask_s(handle, mask, -2));
		}

		/// <summary>
		/// The four dout-mask overloads mirror the position-type group: blocking with a timeout,
		/// blocking with -2, handler plus param, and handler with a null param.
		/// </summary>
		public void setTriggerDoutMask(uint mask, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_dout_mask_a(handle, mask, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerDoutMask(uint mask, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_dout_mask_a(handle, mask, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// The fdout mask setters match the dout ones exactly, but call the separate fdout native
		/// functions. A change to one group does not carry over to the other.
		/// </summary>
		public void setTriggerFdoutMask(uint mask, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_fdout_mask_s(handle, mask, timeout));
		}

		public void setTriggerFdoutMask(uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_fdout_mask_s(handle, mask, -2));
		}

		public void setTriggerFdoutMask(uint mask, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_fdout_mask_a(handle, mask, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerFdoutMask(uint mask, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_fdout_mask_a(handle, mask, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Combi variants add a combi index before the mask. Both values go through in that order,
		/// for example combi 1 with mask 0x3 becomes (handle, 1, 0x3, timeout).
		/// </summary>
		public void setTriggerCombiDoutMask(int combi, uint mask, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_dout_mask_s(handle, combi, mask, timeout));
		}

		/// <summary>
		/// Short blocking form: combi and mask are forwarded with -2 in the timeout position.
		/// </summary>
		public void setTriggerCombiDoutMask(int combi, uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_dout_mask_s(handle, combi, mask, -2));
		}

		/// <summary>
		/// Handler-based combi dout setter. The registration id from pin follows the dispatcher as
		/// the last native argument.
		/// </summary>
		public void setTriggerCombiDoutMask(int combi, uint mask, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_dout_mask_a(handle, combi, mask, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerCombiDoutMask(int combi, uint mask, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_dout_mask_a(handle, combi, mask, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Same shape as the combi dout group, but aimed at the combi fdout native functions.
		/// </summary>
		public void setTriggerCombiFdoutMask(int combi, uint mask, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_fdout_mask_s(handle, combi, mask, timeout));
		}

		public void setTriggerCombiFdoutMask(int combi, uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_fdout_mask_s(handle, combi, mask, -2));
		}

		public void setTriggerCombiFdoutMask(int combi, uint mask, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_fdout_mask_a(handle, combi, mask, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerCombiFdoutMask(int combi, uint mask, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_fdout_mask_a(handle, combi, mask, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// The data argument is an int, not a mask, and is forwarded with the combi index unchanged
		/// to the event counter group native call.
		/// </summary>
		public void setTriggerCombiEventCounterGroup(int combi, int data, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_event_counter_group_s(handle, combi, data, timeout));
		}

		public void setTriggerCombiEventCounterGroup(int combi, int data)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_event_counter_group_s(handle, combi, data, -2));
		}

		/// <summary>
		/// Handler form: pin is called first, then the native call receives combi, data, the
		/// dispatcher and the id, in that order.
		/// </summary>
		public void setTriggerCombiEventCounterGroup(int combi, int data, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_event_counter_group_a(handle, combi, data, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerCombiEventCounterGroup(int combi, int data, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_event_counter_group_a(handle, combi, data, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Forwards the combi index and a uint mask to the native user status mask function. The
		/// method name is kept exactly as declared, so callers must use that spelling.
		/// </summary>
		public void setTriggerCombiUserStatustMask(int combi, uint mask, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_user_status_mask_s(handle, combi, mask, timeout));
		}

		public void setTriggerCombiUserStatustMask(int combi, uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_user_status_mask_s(handle, combi, mask, -2));
		}

		/// <summary>
		/// Handler-based user status mask setter; it registers handler and param before the "_a"
		/// call, like every other handler-based overload here.
		/// </summary>
		public void setTriggerCombiUserStatustMask(int combi, uint mask, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_user_status_mask_a(handle, combi, mask, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerCombiUserStatustMask(int combi, uint mask, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_user_status_mask_a(handle, combi, mask, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Pulse generator setters take the generator index first, then the value. Here the value
		/// is a uint dout mask that is passed straight through.
		/// </summary>
		public void setTriggerPulseGeneratorDoutMask(int pulseGenerator, uint mask, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_dout_mask_s(handle, pulseGenerator, mask, timeout));
		}

		public void setTriggerPulseGeneratorDoutMask(int pulseGenerator, uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_dout_mask_s(handle, pulseGenerator, mask, -2));
		}

		/// <summary>
		/// Handler form of the pulse generator dout mask, with the index and mask placed ahead of
		/// the dispatcher and id.
		/// </summary>
		public void setTriggerPulseGeneratorDoutMask(int pulseGenerator, uint mask, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_dout_mask_a(handle, pulseGenerator, mask, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerPulseGeneratorDoutMask(int pulseGenerator, uint mask, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_dout_mask_a(handle, pulseGenerator, mask, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Mirrors the pulse generator dout group, but uses the fdout native functions.
		/// </summary>
		public void setTriggerPulseGeneratorFdoutMask(int pulseGenerator, uint mask, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_fdout_mask_s(handle, pulseGenerator, mask, timeout));
		}

		public void setTriggerPulseGeneratorFdoutMask(int pulseGenerator, uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_fdout_mask_s(handle, pulseGenerator, mask, -2));
		}

		public void setTriggerPulseGeneratorFdoutMask(int pulseGenerator, uint mask, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_fdout_mask_a(handle, pulseGenerator, mask, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerPulseGeneratorFdoutMask(int pulseGenerator, uint mask, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_fdout_mask_a(handle, pulseGenerator, mask, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// The delay is a double and is passed unchanged. Any unit conversion or limit lives behind
		/// the native call, not here.
		/// </summary>
		public void setTriggerPulseGeneratorDelay(int pulseGenerator, double delay, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_delay_s(handle, pulseGenerator, delay, timeout));
		}

		public void setTriggerPulseGeneratorDelay(int pulseGenerator, double delay)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_delay_s(handle, pulseGenerator, delay, -2));
		}

		/// <summary>
		/// Handler-based delay setter: the double delay is forwarded with the pulse generator index
		/// after registration through pin.
		/// </summary>
		public void setTriggerPulseGeneratorDelay(int pulseGenerator, double delay, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_delay_a(handle, pulseGenerator, delay, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerPulseGeneratorDelay(int pulseGenerator, double delay, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_delay_a(handle, pulseGenerator, delay, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Sets the pulse width of the selected generator as a double, using the same four-overload
		/// pattern as the delay group.
		/// </summary>
		public void setTriggerPulseGeneratorPulseWidth(int pulseGenerator, double pulseWidth, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_s(handle, pulseGenerator, pulseWidth, timeout));
		}

		public void setTriggerPulseGeneratorPulseWidth(int pulseGenerator, double pulseWidth)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_s(handle, pulseGenerator, pulseWidth, -2));
		}

		public void setTriggerPulseGeneratorPulseWidth(int pulseGenerator, double pulseWidth, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_a(handle, pulseGenerator, pulseWidth, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerPulseGeneratorPulseWidth(int pulseGenerator, double pulseWidth, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_a(handle, pulseGenerator, pulseWidth, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Interval setter for a pulse generator: a double forwarded with the generator index,
		/// blocking on the caller's timeout.
		/// </summary>
		public void setTriggerPulseGeneratorInterval(int pulseGenerator, double interval, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_interval_s(handle, pulseGenerator, interval, timeout));
		}

		public void setTriggerPulseGeneratorInterval(int pulseGenerator, double interval)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_interval_s(handle, pulseGenerator, interval, -2));
		}

		public void setTriggerPulseGeneratorInterval(int pulseGenerator, double interval, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_interval_a(handle, pulseGenerator, interval, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerPulseGeneratorInterval(int pulseGenerator, double interval, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_interval_a(handle, pulseGenerator, interval, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Forwards nb, an int, as the generator's number setting. Zero or negative values are not
		/// filtered here and reach the native layer.
		/// </summary>
		public void setTriggerPulseGeneratorNumber(int pulseGenerator, int nb, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_number_s(handle, pulseGenerator, nb, timeout));
		}

		public void setTriggerPulseGeneratorNumber(int pulseGenerator, int nb)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_number_s(handle, pulseGenerator, nb, -2));
		}

		public void setTriggerPulseGeneratorNumber(int pulseGenerator, int nb, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_number_a(handle, pulseGenerator, nb, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerPulseGeneratorNumber(int pulseGenerator, int nb, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_number_a(handle, pulseGenerator, nb, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Passes five event arguments in a fixed order: eventNb, a double position, type, combi
		/// and action. Swapping any two int arguments still compiles, so the order must be kept by
		/// hand.
		/// </summary>
		public void setTriggerStandardModeEvent(int eventNb, double position, int type, int combi, int action, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_standard_mode_event_s(handle, eventNb, position, type, combi, action, timeout));
		}

		public void setTriggerStandardModeEvent(int eventNb, double position, int type, int combi, int action)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_standard_mode_event_s(handle, eventNb, position, type, combi, action, -2));
		}

		/// <summary>
		/// Handler form of the standard mode event setter. All five event arguments come before the
		/// dispatcher and the registration id.
		/// </summary>
		public void setTriggerStandardModeEvent(int eventNb, double position, int type, int combi, int action, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_standard_mode_event_a(handle, eventNb, position, type, combi, action, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerStandardModeEvent(int eventNb, double position, int type, int combi, int action, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_standard_mode_event_a(handle, eventNb, position, type, combi, action, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Identical to the standard mode event setter, except that position is a long. It
		/// therefore calls the separate "_increment" native function rather than the double-based
		/// one.
		/// </summary>
		public void setTriggerStandardModeEventIncrement(int eventNb, long position, int type, int combi, int action, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_standard_mode_event_increment_s(handle, eventNb, position, type, combi, action, timeout));
		}

		public void setTriggerStandardModeEventIncrement(int eventNb, long position, int type, int combi, int action)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_standard_mode_event_increment_s(handle, eventNb, position, type, combi, action, -2));
		}

		/// <summary>
		/// Handler-based increment variant: the long position and the other arguments are forwarded
		/// after pin registers handler and param.
		/// </summary>
		public void setTriggerStandardModeEventIncrement(int eventNb, long position, int type, int combi, int action, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_standard_mode_event_increment_a(handle, eventNb, position, type, combi, action, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerStandardModeEventIncrement(int eventNb, long position, int type, int combi, int action, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_standard_mode_event_increment_a(handle, eventNb, position, type, combi, action, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Incremental mode events take type and action but no combi, plus a double deltaPos after
		/// action. The argument order is (eventNb, position, type, action, deltaPos).
		/// </summary>
		public void setTriggerIncrementalModeEvent(int eventNb, double position, int type, int action, double deltaPos, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_incremental_mode_event_s(handle, eventNb, position, type, action, deltaPos, timeout));
		}

		public void setTriggerIncrementalModeEvent(int eventNb, double position, int type, int action, double deltaPos)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_incremental_mode_event_s(handle, eventNb, position, type, action, deltaPos, -2));
		}

		/// <summary>
		/// Handler form of the incremental mode event setter, in the same argument order followed
		/// by dispatcher and id.
		/// </summary>
		public void setTriggerIncrementalModeEvent(int eventNb, double position, int type, int action, double deltaPos, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_incremental_mode_event_a(handle, eventNb, position, type, action, deltaPos, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerIncrementalModeEvent(int eventNb, double position, int type, int action, double deltaPos, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_incremental_mode_event_a(handle, eventNb, position, type, action, deltaPos, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Long-valued counterpart of the incremental mode event setter: both position and deltaPos
		/// are longs and go to the "_increment" native function.
		/// </summary>
		public void setTriggerIncrementalModeEventIncrement(int eventNb, long position, int type, int action, long deltaPos, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_incremental_mode_event_increment_s(handle, eventNb, position, type, action, deltaPos, timeout));
		}

		public void setTriggerIncrementalModeEventIncrement(int eventNb, long position, int type, int action, long deltaPos)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_incremental_mode_event_increment_s(handle, eventNb, position, type, action, deltaPos, -2));
		}

		/// <summary>
		/// Handler-based long variant; it registers handler and param before forwarding the long
		/// position and deltaPos.
		/// </summary>
		public void setTriggerIncrementalModeEventIncrement(int eventNb, long position, int type, int action, long deltaPos, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_incremental_mode_event_increment_a(handle, eventNb, position, type, action, deltaPos, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerIncrementalModeEventIncrement(int eventNb, long position, int type, int action, long deltaPos, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_incremental_mode_event_increment_a(handle, eventNb, position, type, action, deltaPos, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Period setter for a pulse generator: a double value forwarded with the generator index
		/// through the usual four overloads.
		/// </summary>
		public void setTriggerPulseGeneratorPeriod(int pulseGenerator, double period, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_period_s(handle, pulseGenerator, period, timeout));
		}

		public void setTriggerPulseGeneratorPeriod(int pulseGenerator, double period)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_period_s(handle, pulseGenerator, period, -2));
		}

		public void setTriggerPulseGeneratorPeriod(int pulseGenerator, double period, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_period_a(handle, pulseGenerator, period, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerPulseGeneratorPeriod(int pulseGenerator, double period, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_period_a(handle, pulseGenerator, period, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// The coeff parameters in this and the next two groups are float, not double, and they
		/// reach the native layer without conversion.
		/// </summary>
		public void setTriggerPulseGeneratorDelayCoeff(int pulseGenerator, float coeff, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_delay_coeff_s(handle, pulseGenerator, coeff, timeout));
		}

		public void setTriggerPulseGeneratorDelayCoeff(int pulseGenerator, float coeff)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_delay_coeff_s(handle, pulseGenerator, coeff, -2));
		}

		/// <summary>
		/// Handler-based delay coeff setter, following the same pin-then-"_a" sequence.
		/// </summary>
		public void setTriggerPulseGeneratorDelayCoeff(int pulseGenerator, float coeff, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_delay_coeff_a(handle, pulseGenerator, coeff, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerPulseGeneratorDelayCoeff(int pulseGenerator, float coeff, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_delay_coeff_a(handle, pulseGenerator, coeff, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Pulse width coeff setter; it matches the delay coeff group except for the native
		/// function it targets.
		/// </summary>
		public void setTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, float coeff, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_coeff_s(handle, pulseGenerator, coeff, timeout));
		}

		public void setTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, float coeff)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_coeff_s(handle, pulseGenerator, coeff, -2));
		}

		public void setTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, float coeff, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_coeff_a(handle, pulseGenerator, coeff, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, float coeff, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_coeff_a(handle, pulseGenerator, coeff, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Period coeff setter: a float coeff forwarded with the pulse generator index, in four
		/// overloads like the other coeff groups.
		/// </summary>
		public void setTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, float coeff, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_period_coeff_s(handle, pulseGenerator, coeff, timeout));
		}

		public void setTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, float coeff)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_period_coeff_s(handle, pulseGenerator, coeff, -2));
		}

		public void setTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, float coeff, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_period_coeff_a(handle, pulseGenerator, coeff, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, float coeff, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_period_coeff_a(handle, pulseGenerator, coeff, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// The source register setters each send one int field for the given pulse generator. This
		/// group sends typ.
		/// </summary>
		public void setTriggerSourceRegisterType(int pulseGenerator, int typ, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_type_s(handle, pulseGenerator, typ, timeout));
		}

		public void setTriggerSourceRegisterType(int pulseGenerator, int typ)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_type_s(handle, pulseGenerator, typ, -2));
		}

		public void setTriggerSourceRegisterType(int pulseGenerator, int typ, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_type_a(handle, pulseGenerator, typ, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerSourceRegisterType(int pulseGenerator, int typ, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_type_a(handle, pulseGenerator, typ, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Sends idx for the given pulse generator, with the same overload set as the typ setter.
		/// </summary>
		public void setTriggerSourceRegisterIdx(int pulseGenerator, int idx, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_idx_s(handle, pulseGenerator, idx, timeout));
		}

		public void setTriggerSourceRegisterIdx(int pulseGenerator, int idx)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_idx_s(handle, pulseGenerator, idx, -2));
		}

		public void setTriggerSourceRegisterIdx(int pulseGenerator, int idx, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_idx_a(handle, pulseGenerator, idx, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerSourceRegisterIdx(int pulseGenerator, int idx, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_idx_a(handle, pulseGenerator, idx, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Sends sidx for the given pulse generator through the matching native source register
		/// function.
		/// </summary>
		public void setTriggerSourceRegisterSidx(int pulseGenerator, int sidx, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_sidx_s(handle, pulseGenerator, sidx, timeout));
		}

		public void setTriggerSourceRegisterSidx(int pulseGenerator, int sidx)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_sidx_s(handle, pulseGenerator, sidx, -2));
		}

		public void setTriggerSourceRegisterSidx(int pulseGenerator, int sidx, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_sidx_a(handle, pulseGenerator, sidx, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerSourceRegisterSidx(int pulseGenerator, int sidx, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_sidx_a(handle, pulseGenerator, sidx, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Sends axis for the given pulse generator; the value is forwarded with no managed range
		/// check.
		/// </summary>
		public void setTriggerSourceRegisterAxis(int pulseGenerator, int axis, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_axis_s(handle, pulseGenerator, axis, timeout));
		}

		public void setTriggerSourceRegisterAxis(int pulseGenerator, int axis)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_axis_s(handle, pulseGenerator, axis, -2));
		}

		public void setTriggerSourceRegisterAxis(int pulseGenerator, int axis, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_axis_a(handle, pulseGenerator, axis, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTriggerSourceRegisterAxis(int pulseGenerator, int axis, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_axis_a(handle, pulseGenerator, axis, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// The error output masks call dsa_set_* native functions rather than dsa_trigger_*, but
		/// keep the same four-overload shape and status check.
		/// </summary>
		public void setErrorDoutMask(uint mask, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_set_error_dout_mask_s(handle, mask, timeout));
		}

		public void setErrorDoutMask(uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_set_error_dout_mask_s(handle, mask, -2));
		}

		public void setErrorDoutMask(uint mask, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_set_error_dout_mask_a(handle, mask, dsaPin.localDsaHandler, localInHdl));
		}

		public void setErrorDoutMask(uint mask, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_set_error_dout_mask_a(handle, mask, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Fdout counterpart of the error dout mask: a uint mask forwarded unchanged to the error
		/// fdout native functions.
		/// </summary>
		public void setErrorFdoutMask(uint mask, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_set_error_fdout_mask_s(handle, mask, timeout));
		}

		public void setErrorFdoutMask(uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_set_error_fdout_mask_s(handle, mask, -2));
		}

		public void setErrorFdoutMask(uint mask, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_set_error_fdout_mask_a(handle, mask, dsaPin.localDsaHandler, localInHdl));
		}

		public void setErrorFdoutMask(uint mask, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_set_error_fdout_mask_a(handle, mask, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Forwards a double tolerance to the trigger2d box tolerance native function. Unlike the
		/// pulse generator setters, it takes no index argument.
		/// </summary>
		public void setTrigger2dErrorBoxTolerance(double tolerance, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger2d_set_box_tolerance_s(handle, tolerance, timeout));
		}

		public void setTrigger2dErrorBoxTolerance(double tolerance)
		{
			Dsa.checkError(DsaCIface.dsa_trigger2d_set_box_tolerance_s(handle, tolerance, -2));
		}

		/// <summary>
		/// Handler form of the 2D box tolerance setter: the double tolerance is followed by
		/// dispatcher and id.
		/// </summary>
		public void setTrigger2dErrorBoxTolerance(double tolerance, Dsa.Handler handler, object param)
		{
			int localInHdl = dsaPin.pin(handler,param);
			Dsa.checkError(DsaCIface.dsa_trigger2d_set_box_tolerance_a(handle, tolerance, dsaPin.localDsaHandler, localInHdl));
		}

		public void setTrigger2dErrorBoxTolerance(double tolerance, Dsa.Handler handler)
		{
			int localInHdl = dsaPin.pin(handler,null);
			Dsa.checkError(DsaCIface.dsa_trigger2d_set_box_tolerance_a(handle, tolerance, dsaPin.localDsaHandler, localInHdl));
		}

		/// <summary>
		/// Int-valued tolerance that goes to the "_increment" native function. Only the blocking
		/// overload with an explicit timeout is declared, so there is neither a -2 form nor a
		/// handler-based form.
		/// </summary>
		public void setTrigger2dErrorBoxToleranceIncrement(int tolerance, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger2d_set_box_tolerance_increment_s(handle, tolerance, timeout));
		}
	}
}
