/*
 * Reads trigger, pulse-generator, slot-count and analog input values from the drive, each through
 * a native call on the drive's handle. Each value has two forms. The synchronous form passes a
 * zero-initialized local by ref to a native function ending in _s, hands its status to
 * Dsa.checkError and returns the filled local. The asynchronous form first registers the caller's
 * handler and param with dsaPin, then passes the returned pin number and a shared typed handler
 * from dsaPin to a native function ending in _a. Shorter overloads only fill in kind 0 and timeout
 * -2 and forward to the full form, and the private group at the end is reachable only from inside
 * DsaDrive.
 */
namespace ch.norlavik.edi.dsa.v40 {

public partial class DsaDrive : DsaDriveBase, DsaDeviceBase, DsaDevice { 
	/// <summary>
	/// Supplies -2 as the timeout, the same default every short synchronous overload in this class
	/// uses. For example, getXAnalogInput3(1) reads with kind 1 and timeout -2.
	/// </summary>
	public double getXAnalogInput3(int kind) {
			return getXAnalogInput3(kind, -2);
	}
	/// <summary>
	/// Applies both defaults, so calling it is the same as calling getXAnalogInput3(0, -2).
	/// </summary>
	public double getXAnalogInput3() {
			return getXAnalogInput3((int)0, -2);
	}
  /// <summary>
  /// Asynchronous read. The caller's handler never reaches the native function directly: the native
  /// call receives the shared dsaPin.localDsaDoubleHandler plus the integer returned by dsaPin.pin,
  /// and that integer is the only thing linking the request to the handler and param given here.
  /// </summary>
  public void getXAnalogInput3(int kind, Dsa.DoubleHandler handler, System.Object param) {
		  // Registration has to come first because its result is an argument of the native request
		  // on the next line.
		  int pin = dsaPin.pin(handler, param);
  // Dsa.checkError sees only the status of issuing the request. The double itself is not returned
  // here, which is why the method is void and the value is left to the handler.
  Dsa.checkError(DsaCIface.dsa_get_x_analog_input_3_a(handle, kind, dsaPin.localDsaDoubleHandler, pin));
	}
	/// <summary>
	/// Forwards null as the param registered with dsaPin together with the handler.
	/// </summary>
	public void getXAnalogInput3(int kind, Dsa.DoubleHandler handler) {
			getXAnalogInput3(kind, handler, null);
	}
	/// <summary>
	/// Defaults kind to 0 and param to null. The asynchronous overloads take no timeout, so -2
	/// never appears on this path.
	/// </summary>
	public void getXAnalogInput3(Dsa.DoubleHandler handler) {
			getXAnalogInput3((int)0, handler, null);
	}
	/// <summary>
	/// Synchronous read. The local starts at 0 so it is definitely assigned before it is passed by
	/// ref, the native _s call writes the result into it, and the status goes through
	/// Dsa.checkError before the value is returned.
	/// </summary>
	public double getXAnalogInput4(int kind, int timeout) {
		double value = (double)0;
  // The native argument order is handle, ref value, kind, timeout. The indexed getters further
  // down insert their index between handle and the ref value.
  Dsa.checkError(DsaCIface.dsa_get_x_analog_input_4_s(handle, ref value, kind, timeout));
  return value;
	}
	/// <summary>
	/// Keeps the caller's kind and supplies only the default timeout of -2.
	/// </summary>
	public double getXAnalogInput4(int kind) {
			return getXAnalogInput4(kind, -2);
	}
	/// <summary>
	/// Equivalent to getXAnalogInput4(0, -2).
	/// </summary>
	public double getXAnalogInput4() {
			return getXAnalogInput4((int)0, -2);
	}
  /// <summary>
  /// Follows the same asynchronous pattern as getXAnalogInput3, routing the double result through
  /// dsaPin.localDsaDoubleHandler.
  /// </summary>
  public void getXAnalogInput4(int kind, Dsa.DoubleHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_get_x_analog_input_4_a(handle, kind, dsaPin.localDsaDoubleHandler, pin));
	}
	/// <summary>
	/// Forwards null as the registered param.
	/// </summary>
	public void getXAnalogInput4(int kind, Dsa.DoubleHandler handler) {
			getXAnalogInput4(kind, handler, null);
	}
	public void getXAnalogInput4(Dsa.DoubleHandler handler) {
			getXAnalogInput4((int)0, handler, null);
	}
	/// <summary>
	/// The count is unsigned, so the local is declared uint and starts at 0u. The native call
	/// overwrites it through the ref argument.
	/// </summary>
	public uint getNbAvailableSlots(int kind, int timeout) {
		uint value = 0u;
  Dsa.checkError(DsaCIface.dsa_get_nb_available_slots_s(handle, ref value, kind, timeout));
  return value;
	}
	/// <summary>
	/// Supplies only the default timeout of -2.
	/// </summary>
	public uint getNbAvailableSlots(int kind) {
			return getNbAvailableSlots(kind, -2);
	}
	/// <summary>
	/// Equivalent to getNbAvailableSlots(0, -2).
	/// </summary>
	public uint getNbAvailableSlots() {
			return getNbAvailableSlots((int)0, -2);
	}
  /// <summary>
  /// A uint result requires a Dsa.UintHandler, matched by dsaPin.localDsaUintHandler. Throughout
  /// this class each result type pairs its handler type with the same-typed local handler from
  /// dsaPin: double, uint, int and float.
  /// </summary>
  public void getNbAvailableSlots(int kind, Dsa.UintHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_get_nb_available_slots_a(handle, kind, dsaPin.localDsaUintHandler, pin));
	}
	/// <summary>
	/// Forwards null as the registered param.
	/// </summary>
	public void getNbAvailableSlots(int kind, Dsa.UintHandler handler) {
			getNbAvailableSlots(kind, handler, null);
	}
	public void getNbAvailableSlots(Dsa.UintHandler handler) {
			getNbAvailableSlots((int)0, handler, null);
	}
	/// <summary>
	/// Returns the raw int written by the native call. No mapping or range check is applied here,
	/// so what each number means is decided outside this method.
	/// </summary>
	public int getTriggerPositionType(int kind, int timeout) {
		int value = 0;
  Dsa.checkError(DsaCIface.dsa_trigger_get_position_type_s(handle, ref value, kind, timeout));
  return value;
	}
	/// <summary>
	/// Supplies only the default timeout of -2.
	/// </summary>
	public int getTriggerPositionType(int kind) {
			return getTriggerPositionType(kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerPositionType(0, -2).
	/// </summary>
	public int getTriggerPositionType() {
			return getTriggerPositionType((int)0, -2);
	}
  /// <summary>
  /// An int result uses Dsa.IntHandler with dsaPin.localDsaIntHandler.
  /// </summary>
  public void getTriggerPositionType(int kind, Dsa.IntHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_position_type_a(handle, kind, dsaPin.localDsaIntHandler, pin));
	}
	public void getTriggerPositionType(int kind, Dsa.IntHandler handler) {
			getTriggerPositionType(kind, handler, null);
	}
	public void getTriggerPositionType(Dsa.IntHandler handler) {
			getTriggerPositionType((int)0, handler, null);
	}
	/// <summary>
	/// Returns the whole mask as one uint. No bit of it is tested or split in this method.
	/// </summary>
	public uint getTriggerDoutMask(int kind, int timeout) {
		uint value = 0u;
  Dsa.checkError(DsaCIface.dsa_trigger_get_dout_mask_s(handle, ref value, kind, timeout));
  return value;
	}
	/// <summary>
	/// Supplies only the default timeout of -2.
	/// </summary>
	public uint getTriggerDoutMask(int kind) {
			return getTriggerDoutMask(kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerDoutMask(0, -2).
	/// </summary>
	public uint getTriggerDoutMask() {
			return getTriggerDoutMask((int)0, -2);
	}
  /// <summary>
  /// Asynchronous form of the mask read, using the uint handler pairing.
  /// </summary>
  public void getTriggerDoutMask(int kind, Dsa.UintHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_dout_mask_a(handle, kind, dsaPin.localDsaUintHandler, pin));
	}
	public void getTriggerDoutMask(int kind, Dsa.UintHandler handler) {
			getTriggerDoutMask(kind, handler, null);
	}
	public void getTriggerDoutMask(Dsa.UintHandler handler) {
			getTriggerDoutMask((int)0, handler, null);
	}
	/// <summary>
	/// Same synchronous uint-mask pattern as getTriggerDoutMask, but it calls the separate native
	/// fdout function.
	/// </summary>
	public uint getTriggerFdoutMask(int kind, int timeout) {
		uint value = 0u;
  Dsa.checkError(DsaCIface.dsa_trigger_get_fdout_mask_s(handle, ref value, kind, timeout));
  return value;
	}
	public uint getTriggerFdoutMask(int kind) {
			return getTriggerFdoutMask(kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerFdoutMask(0, -2).
	/// </summary>
	public uint getTriggerFdoutMask() {
			return getTriggerFdoutMask((int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using the uint handler pairing.
  /// </summary>
  public void getTriggerFdoutMask(int kind, Dsa.UintHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_fdout_mask_a(handle, kind, dsaPin.localDsaUintHandler, pin));
	}
	public void getTriggerFdoutMask(int kind, Dsa.UintHandler handler) {
			getTriggerFdoutMask(kind, handler, null);
	}
	public void getTriggerFdoutMask(Dsa.UintHandler handler) {
			getTriggerFdoutMask((int)0, handler, null);
	}
	/// <summary>
	/// First getter that takes an index. combi is passed straight through with no range check here,
	/// so a bad index can only be rejected by the native call, which reports it through the status
	/// that Dsa.checkError receives.
	/// </summary>
	public uint getTriggerCombiDoutMask(int combi, int kind, int timeout) {
		uint value = 0u;
  // combi goes before ref value, while kind and timeout stay last. Keep this order if you add
  // parameters.
  Dsa.checkError(DsaCIface.dsa_trigger_get_combi_dout_mask_s(handle, combi, ref value, kind, timeout));
  return value;
	}
	/// <summary>
	/// Keeps combi and kind and supplies only the default timeout of -2.
	/// </summary>
	public uint getTriggerCombiDoutMask(int combi, int kind) {
			return getTriggerCombiDoutMask(combi, kind, -2);
	}
	/// <summary>
	/// Example: getTriggerCombiDoutMask(3) becomes getTriggerCombiDoutMask(3, 0, -2), which reads
	/// combination 3 with kind 0 and timeout -2.
	/// </summary>
	public uint getTriggerCombiDoutMask(int combi) {
			return getTriggerCombiDoutMask(combi, (int)0, -2);
	}
  /// <summary>
  /// Asynchronous indexed form. combi and kind are fixed when the request is issued and go ahead of
  /// the shared uint handler and pin in the native argument list.
  /// </summary>
  public void getTriggerCombiDoutMask(int combi, int kind, Dsa.UintHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_combi_dout_mask_a(handle, combi, kind, dsaPin.localDsaUintHandler, pin));
	}
	public void getTriggerCombiDoutMask(int combi, int kind, Dsa.UintHandler handler) {
			getTriggerCombiDoutMask(combi, kind, handler, null);
	}
	/// <summary>
	/// Only kind is defaulted, to 0. combi has no default because every overload of this getter
	/// requires it.
	/// </summary>
	public void getTriggerCombiDoutMask(int combi, Dsa.UintHandler handler) {
			getTriggerCombiDoutMask(combi, (int)0, handler, null);
	}
	/// <summary>
	/// Same indexed uint pattern as getTriggerCombiDoutMask, using the native fdout function for
	/// the given combination.
	/// </summary>
	public uint getTriggerCombiFdoutMask(int combi, int kind, int timeout) {
		uint value = 0u;
  Dsa.checkError(DsaCIface.dsa_trigger_get_combi_fdout_mask_s(handle, combi, ref value, kind, timeout));
  return value;
	}
	public uint getTriggerCombiFdoutMask(int combi, int kind) {
			return getTriggerCombiFdoutMask(combi, kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerCombiFdoutMask(combi, 0, -2).
	/// </summary>
	public uint getTriggerCombiFdoutMask(int combi) {
			return getTriggerCombiFdoutMask(combi, (int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using the uint handler pairing and forwarding combi unchanged.
  /// </summary>
  public void getTriggerCombiFdoutMask(int combi, int kind, Dsa.UintHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_combi_fdout_mask_a(handle, combi, kind, dsaPin.localDsaUintHandler, pin));
	}
	public void getTriggerCombiFdoutMask(int combi, int kind, Dsa.UintHandler handler) {
			getTriggerCombiFdoutMask(combi, kind, handler, null);
	}
	public void getTriggerCombiFdoutMask(int combi, Dsa.UintHandler handler) {
			getTriggerCombiFdoutMask(combi, (int)0, handler, null);
	}
	/// <summary>
	/// Indexed by combination like the masks above, but the result is a signed int, so the int
	/// local and, in the asynchronous form, the int handler pairing are used.
	/// </summary>
	public int getTriggerCombiEventCounterGroup(int combi, int kind, int timeout) {
		int value = 0;
  Dsa.checkError(DsaCIface.dsa_trigger_get_combi_event_counter_group_s(handle, combi, ref value, kind, timeout));
  return value;
	}
	public int getTriggerCombiEventCounterGroup(int combi, int kind) {
			return getTriggerCombiEventCounterGroup(combi, kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerCombiEventCounterGroup(combi, 0, -2).
	/// </summary>
	public int getTriggerCombiEventCounterGroup(int combi) {
			return getTriggerCombiEventCounterGroup(combi, (int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using Dsa.IntHandler with dsaPin.localDsaIntHandler.
  /// </summary>
  public void getTriggerCombiEventCounterGroup(int combi, int kind, Dsa.IntHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_combi_event_counter_group_a(handle, combi, kind, dsaPin.localDsaIntHandler, pin));
	}
	public void getTriggerCombiEventCounterGroup(int combi, int kind, Dsa.IntHandler handler) {
			getTriggerCombiEventCounterGroup(combi, kind, handler, null);
	}
	public void getTriggerCombiEventCounterGroup(int combi, Dsa.IntHandler handler) {
			getTriggerCombiEventCounterGroup(combi, (int)0, handler, null);
	}
	/// <summary>
	/// Unindexed int read, following the same zero-init, native call, check and return steps.
	/// </summary>
	public int getTriggerContinuousNbFreeEvent(int kind, int timeout) {
		int value = 0;
  Dsa.checkError(DsaCIface.dsa_trigger_get_continuous_nb_free_event_s(handle, ref value, kind, timeout));
  return value;
	}
	public int getTriggerContinuousNbFreeEvent(int kind) {
			return getTriggerContinuousNbFreeEvent(kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerContinuousNbFreeEvent(0, -2).
	/// </summary>
	public int getTriggerContinuousNbFreeEvent() {
			return getTriggerContinuousNbFreeEvent((int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using the int handler pairing.
  /// </summary>
  public void getTriggerContinuousNbFreeEvent(int kind, Dsa.IntHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_continuous_nb_free_event_a(handle, kind, dsaPin.localDsaIntHandler, pin));
	}
	public void getTriggerContinuousNbFreeEvent(int kind, Dsa.IntHandler handler) {
			getTriggerContinuousNbFreeEvent(kind, handler, null);
	}
	public void getTriggerContinuousNbFreeEvent(Dsa.IntHandler handler) {
			getTriggerContinuousNbFreeEvent((int)0, handler, null);
	}
	/// <summary>
	/// Returns the int as written by the native call. The method neither selects nor masks a bit
	/// itself.
	/// </summary>
	public int getTriggerContinuousUserStatusBit(int kind, int timeout) {
		int value = 0;
  Dsa.checkError(DsaCIface.dsa_trigger_get_continuous_user_status_bit_s(handle, ref value, kind, timeout));
  return value;
	}
	public int getTriggerContinuousUserStatusBit(int kind) {
			return getTriggerContinuousUserStatusBit(kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerContinuousUserStatusBit(0, -2).
	/// </summary>
	public int getTriggerContinuousUserStatusBit() {
			return getTriggerContinuousUserStatusBit((int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using the int handler pairing.
  /// </summary>
  public void getTriggerContinuousUserStatusBit(int kind, Dsa.IntHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_continuous_user_status_bit_a(handle, kind, dsaPin.localDsaIntHandler, pin));
	}
	public void getTriggerContinuousUserStatusBit(int kind, Dsa.IntHandler handler) {
			getTriggerContinuousUserStatusBit(kind, handler, null);
	}
	public void getTriggerContinuousUserStatusBit(Dsa.IntHandler handler) {
			getTriggerContinuousUserStatusBit((int)0, handler, null);
	}
	/// <summary>
	/// Indexed uint mask read. combi goes between handle and ref value, just as in the other
	/// combination getters.
	/// </summary>
	public uint getTriggerCombiUserStatusMask(int combi, int kind, int timeout) {
		uint value = 0u;
  Dsa.checkError(DsaCIface.dsa_trigger_get_combi_user_status_mask_s(handle, combi, ref value, kind, timeout));
  return value;
	}
	public uint getTriggerCombiUserStatusMask(int combi, int kind) {
			return getTriggerCombiUserStatusMask(combi, kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerCombiUserStatusMask(combi, 0, -2).
	/// </summary>
	public uint getTriggerCombiUserStatusMask(int combi) {
			return getTriggerCombiUserStatusMask(combi, (int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using the uint handler pairing.
  /// </summary>
  public void getTriggerCombiUserStatusMask(int combi, int kind, Dsa.UintHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_combi_user_status_mask_a(handle, combi, kind, dsaPin.localDsaUintHandler, pin));
	}
	public void getTriggerCombiUserStatusMask(int combi, int kind, Dsa.UintHandler handler) {
			getTriggerCombiUserStatusMask(combi, kind, handler, null);
	}
	public void getTriggerCombiUserStatusMask(int combi, Dsa.UintHandler handler) {
			getTriggerCombiUserStatusMask(combi, (int)0, handler, null);
	}
	/// <summary>
	/// pulseGenerator plays the same role as combi: an index placed between handle and ref value
	/// and forwarded without any check in this class.
	/// </summary>
	public uint getTriggerPulseGeneratorDoutMask(int pulseGenerator, int kind, int timeout) {
		uint value = 0u;
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_dout_mask_s(handle, pulseGenerator, ref value, kind, timeout));
  return value;
	}
	public uint getTriggerPulseGeneratorDoutMask(int pulseGenerator, int kind) {
			return getTriggerPulseGeneratorDoutMask(pulseGenerator, kind, -2);
	}
	/// <summary>
	/// Example: getTriggerPulseGeneratorDoutMask(2) becomes getTriggerPulseGeneratorDoutMask(2, 0,
	/// -2).
	/// </summary>
	public uint getTriggerPulseGeneratorDoutMask(int pulseGenerator) {
			return getTriggerPulseGeneratorDoutMask(pulseGenerator, (int)0, -2);
	}
  /// <summary>
  /// Asynchronous form. The pulse generator index and kind precede the shared uint handler and pin.
  /// </summary>
  public void getTriggerPulseGeneratorDoutMask(int pulseGenerator, int kind, Dsa.UintHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_dout_mask_a(handle, pulseGenerator, kind, dsaPin.localDsaUintHandler, pin));
	}
	public void getTriggerPulseGeneratorDoutMask(int pulseGenerator, int kind, Dsa.UintHandler handler) {
			getTriggerPulseGeneratorDoutMask(pulseGenerator, kind, handler, null);
	}
	public void getTriggerPulseGeneratorDoutMask(int pulseGenerator, Dsa.UintHandler handler) {
			getTriggerPulseGeneratorDoutMask(pulseGenerator, (int)0, handler, null);
	}
	/// <summary>
	/// Same indexed uint-mask pattern, using the native fdout function for one pulse generator.
	/// </summary>
	public uint getTriggerPulseGeneratorFdoutMask(int pulseGenerator, int kind, int timeout) {
		uint value = 0u;
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_fdout_mask_s(handle, pulseGenerator, ref value, kind, timeout));
  return value;
	}
	public uint getTriggerPulseGeneratorFdoutMask(int pulseGenerator, int kind) {
			return getTriggerPulseGeneratorFdoutMask(pulseGenerator, kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerPulseGeneratorFdoutMask(pulseGenerator, 0, -2).
	/// </summary>
	public uint getTriggerPulseGeneratorFdoutMask(int pulseGenerator) {
			return getTriggerPulseGeneratorFdoutMask(pulseGenerator, (int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using the uint handler pairing.
  /// </summary>
  public void getTriggerPulseGeneratorFdoutMask(int pulseGenerator, int kind, Dsa.UintHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_fdout_mask_a(handle, pulseGenerator, kind, dsaPin.localDsaUintHandler, pin));
	}
	public void getTriggerPulseGeneratorFdoutMask(int pulseGenerator, int kind, Dsa.UintHandler handler) {
			getTriggerPulseGeneratorFdoutMask(pulseGenerator, kind, handler, null);
	}
	public void getTriggerPulseGeneratorFdoutMask(int pulseGenerator, Dsa.UintHandler handler) {
			getTriggerPulseGeneratorFdoutMask(pulseGenerator, (int)0, handler, null);
	}
	/// <summary>
	/// Double result for one pulse generator. The local starts at 0.0 and is returned in whatever
	/// unit the native call writes, with no conversion here.
	/// </summary>
	public double getTriggerPulseGeneratorDelay(int pulseGenerator, int kind, int timeout) {
		double value = (double)0;
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_delay_s(handle, pulseGenerator, ref value, kind, timeout));
  return value;
	}
	public double getTriggerPulseGeneratorDelay(int pulseGenerator, int kind) {
			return getTriggerPulseGeneratorDelay(pulseGenerator, kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerPulseGeneratorDelay(pulseGenerator, 0, -2).
	/// </summary>
	public double getTriggerPulseGeneratorDelay(int pulseGenerator) {
			return getTriggerPulseGeneratorDelay(pulseGenerator, (int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using Dsa.DoubleHandler with dsaPin.localDsaDoubleHandler.
  /// </summary>
  public void getTriggerPulseGeneratorDelay(int pulseGenerator, int kind, Dsa.DoubleHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_delay_a(handle, pulseGenerator, kind, dsaPin.localDsaDoubleHandler, pin));
	}
	public void getTriggerPulseGeneratorDelay(int pulseGenerator, int kind, Dsa.DoubleHandler handler) {
			getTriggerPulseGeneratorDelay(pulseGenerator, kind, handler, null);
	}
	public void getTriggerPulseGeneratorDelay(int pulseGenerator, Dsa.DoubleHandler handler) {
			getTriggerPulseGeneratorDelay(pulseGenerator, (int)0, handler, null);
	}
	/// <summary>
	/// Same double pattern as the delay getter, calling the native pulse-width function.
	/// </summary>
	public double getTriggerPulseGeneratorPulseWidth(int pulseGenerator, int kind, int timeout) {
		double value = (double)0;
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_pulse_width_s(handle, pulseGenerator, ref value, kind, timeout));
  return value;
	}
	public double getTriggerPulseGeneratorPulseWidth(int pulseGenerator, int kind) {
			return getTriggerPulseGeneratorPulseWidth(pulseGenerator, kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerPulseGeneratorPulseWidth(pulseGenerator, 0, -2).
	/// </summary>
	public double getTriggerPulseGeneratorPulseWidth(int pulseGenerator) {
			return getTriggerPulseGeneratorPulseWidth(pulseGenerator, (int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using the double handler pairing.
  /// </summary>
  public void getTriggerPulseGeneratorPulseWidth(int pulseGenerator, int kind, Dsa.DoubleHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_pulse_width_a(handle, pulseGenerator, kind, dsaPin.localDsaDoubleHandler, pin));
	}
	public void getTriggerPulseGeneratorPulseWidth(int pulseGenerator, int kind, Dsa.DoubleHandler handler) {
			getTriggerPulseGeneratorPulseWidth(pulseGenerator, kind, handler, null);
	}
	public void getTriggerPulseGeneratorPulseWidth(int pulseGenerator, Dsa.DoubleHandler handler) {
			getTriggerPulseGeneratorPulseWidth(pulseGenerator, (int)0, handler, null);
	}
	/// <summary>
	/// Same double pattern, calling the native interval function.
	/// </summary>
	public double getTriggerPulseGeneratorInterval(int pulseGenerator, int kind, int timeout) {
		double value = (double)0;
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_interval_s(handle, pulseGenerator, ref value, kind, timeout));
  return value;
	}
	public double getTriggerPulseGeneratorInterval(int pulseGenerator, int kind) {
			return getTriggerPulseGeneratorInterval(pulseGenerator, kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerPulseGeneratorInterval(pulseGenerator, 0, -2).
	/// </summary>
	public double getTriggerPulseGeneratorInterval(int pulseGenerator) {
			return getTriggerPulseGeneratorInterval(pulseGenerator, (int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using the double handler pairing.
  /// </summary>
  public void getTriggerPulseGeneratorInterval(int pulseGenerator, int kind, Dsa.DoubleHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_interval_a(handle, pulseGenerator, kind, dsaPin.localDsaDoubleHandler, pin));
	}
	public void getTriggerPulseGeneratorInterval(int pulseGenerator, int kind, Dsa.DoubleHandler handler) {
			getTriggerPulseGeneratorInterval(pulseGenerator, kind, handler, null);
	}
	public void getTriggerPulseGeneratorInterval(int pulseGenerator, Dsa.DoubleHandler handler) {
			getTriggerPulseGeneratorInterval(pulseGenerator, (int)0, handler, null);
	}
	/// <summary>
	/// Int result for one pulse generator, read with the same steps as the other indexed getters.
	/// </summary>
	public int getTriggerPulseGeneratorNumber(int pulseGenerator, int kind, int timeout) {
		int value = 0;
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_number_s(handle, pulseGenerator, ref value, kind, timeout));
  return value;
	}
	public int getTriggerPulseGeneratorNumber(int pulseGenerator, int kind) {
			return getTriggerPulseGeneratorNumber(pulseGenerator, kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerPulseGeneratorNumber(pulseGenerator, 0, -2).
	/// </summary>
	public int getTriggerPulseGeneratorNumber(int pulseGenerator) {
			return getTriggerPulseGeneratorNumber(pulseGenerator, (int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using the int handler pairing.
  /// </summary>
  public void getTriggerPulseGeneratorNumber(int pulseGenerator, int kind, Dsa.IntHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_number_a(handle, pulseGenerator, kind, dsaPin.localDsaIntHandler, pin));
	}
	public void getTriggerPulseGeneratorNumber(int pulseGenerator, int kind, Dsa.IntHandler handler) {
			getTriggerPulseGeneratorNumber(pulseGenerator, kind, handler, null);
	}
	public void getTriggerPulseGeneratorNumber(int pulseGenerator, Dsa.IntHandler handler) {
			getTriggerPulseGeneratorNumber(pulseGenerator, (int)0, handler, null);
	}
	/// <summary>
	/// Int result for one pulse generator, taken from a separate native function from
	/// getTriggerPulseGeneratorNumber, so the two can return different values.
	/// </summary>
	public int getTriggerPulseGeneratorSentPulseNumber(int pulseGenerator, int kind, int timeout) {
		int value = 0;
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_sent_pulse_number_s(handle, pulseGenerator, ref value, kind, timeout));
  return value;
	}
	public int getTriggerPulseGeneratorSentPulseNumber(int pulseGenerator, int kind) {
			return getTriggerPulseGeneratorSentPulseNumber(pulseGenerator, kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerPulseGeneratorSentPulseNumber(pulseGenerator, 0, -2).
	/// </summary>
	public int getTriggerPulseGeneratorSentPulseNumber(int pulseGenerator) {
			return getTriggerPulseGeneratorSentPulseNumber(pulseGenerator, (int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using the int handler pairing.
  /// </summary>
  public void getTriggerPulseGeneratorSentPulseNumber(int pulseGenerator, int kind, Dsa.IntHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_sent_pulse_number_a(handle, pulseGenerator, kind, dsaPin.localDsaIntHandler, pin));
	}
	public void getTriggerPulseGeneratorSentPulseNumber(int pulseGenerator, int kind, Dsa.IntHandler handler) {
			getTriggerPulseGeneratorSentPulseNumber(pulseGenerator, kind, handler, null);
	}
	public void getTriggerPulseGeneratorSentPulseNumber(int pulseGenerator, Dsa.IntHandler handler) {
			getTriggerPulseGeneratorSentPulseNumber(pulseGenerator, (int)0, handler, null);
	}
	/// <summary>
	/// Unindexed int read, following the standard synchronous steps.
	/// </summary>
	public int getTriggerTreatedEventNumber(int kind, int timeout) {
		int value = 0;
  Dsa.checkError(DsaCIface.dsa_trigger_get_treated_event_number_s(handle, ref value, kind, timeout));
  return value;
	}
	public int getTriggerTreatedEventNumber(int kind) {
			return getTriggerTreatedEventNumber(kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerTreatedEventNumber(0, -2).
	/// </summary>
	public int getTriggerTreatedEventNumber() {
			return getTriggerTreatedEventNumber((int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using the int handler pairing.
  /// </summary>
  public void getTriggerTreatedEventNumber(int kind, Dsa.IntHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_treated_event_number_a(handle, kind, dsaPin.localDsaIntHandler, pin));
	}
	public void getTriggerTreatedEventNumber(int kind, Dsa.IntHandler handler) {
			getTriggerTreatedEventNumber(kind, handler, null);
	}
	public void getTriggerTreatedEventNumber(Dsa.IntHandler handler) {
			getTriggerTreatedEventNumber((int)0, handler, null);
	}
	/// <summary>
	/// The method name differs from the native name: this reads through
	/// dsa_trigger_get_nb_free_event_s, and the asynchronous form uses the matching _a function.
	/// </summary>
	public int getTriggerFreeEventNumber(int kind, int timeout) {
		int value = 0;
  Dsa.checkError(DsaCIface.dsa_trigger_get_nb_free_event_s(handle, ref value, kind, timeout));
  return value;
	}
	public int getTriggerFreeEventNumber(int kind) {
			return getTriggerFreeEventNumber(kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerFreeEventNumber(0, -2).
	/// </summary>
	public int getTriggerFreeEventNumber() {
			return getTriggerFreeEventNumber((int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using the int handler pairing.
  /// </summary>
  public void getTriggerFreeEventNumber(int kind, Dsa.IntHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_nb_free_event_a(handle, kind, dsaPin.localDsaIntHandler, pin));
	}
	public void getTriggerFreeEventNumber(int kind, Dsa.IntHandler handler) {
			getTriggerFreeEventNumber(kind, handler, null);
	}
	public void getTriggerFreeEventNumber(Dsa.IntHandler handler) {
			getTriggerFreeEventNumber((int)0, handler, null);
	}
	/// <summary>
	/// Returns the int index exactly as the native call writes it. No adjustment or bounds check is
	/// made here.
	/// </summary>
	public int getTriggerFirstFreeEventIndex(int kind, int timeout) {
		int value = 0;
  Dsa.checkError(DsaCIface.dsa_trigger_get_first_free_event_index_s(handle, ref value, kind, timeout));
  return value;
	}
	public int getTriggerFirstFreeEventIndex(int kind) {
			return getTriggerFirstFreeEventIndex(kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerFirstFreeEventIndex(0, -2).
	/// </summary>
	public int getTriggerFirstFreeEventIndex() {
			return getTriggerFirstFreeEventIndex((int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using the int handler pairing.
  /// </summary>
  public void getTriggerFirstFreeEventIndex(int kind, Dsa.IntHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_first_free_event_index_a(handle, kind, dsaPin.localDsaIntHandler, pin));
	}
	public void getTriggerFirstFreeEventIndex(int kind, Dsa.IntHandler handler) {
			getTriggerFirstFreeEventIndex(kind, handler, null);
	}
	public void getTriggerFirstFreeEventIndex(Dsa.IntHandler handler) {
			getTriggerFirstFreeEventIndex((int)0, handler, null);
	}
	/// <summary>
	/// Takes no group index even though the native name mentions a group. It passes only kind and
	/// timeout, like the other unindexed getters.
	/// </summary>
	public int getTriggerTreatedEventNumberPerGroup(int kind, int timeout) {
		int value = 0;
  Dsa.checkError(DsaCIface.dsa_trigger_get_treated_event_number_per_group_s(handle, ref value, kind, timeout));
  return value;
	}
	public int getTriggerTreatedEventNumberPerGroup(int kind) {
			return getTriggerTreatedEventNumberPerGroup(kind, -2);
	}
	/// <summary>
	/// Equivalent to getTriggerTreatedEventNumberPerGroup(0, -2).
	/// </summary>
	public int getTriggerTreatedEventNumberPerGroup() {
			return getTriggerTreatedEventNumberPerGroup((int)0, -2);
	}
  /// <summary>
  /// Asynchronous form, using the int handler pairing.
  /// </summary>
  public void getTriggerTreatedEventNumberPerGroup(int kind, Dsa.IntHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_treated_event_number_per_group_a(handle, kind, dsaPin.localDsaIntHandler, pin));
	}
	public void getTriggerTreatedEventNumberPerGroup(int kind, Dsa.IntHandler handler) {
			getTriggerTreatedEventNumberPerGroup(kind, handler, null);
	}
	public void getTriggerTreatedEventNumberPerGroup(Dsa.IntHandler handler) {
			getTriggerTreatedEventNumberPerGroup((int)0, handler, null);
	}
	/// <summary>
	/// Private, unlike every getter above it: only code inside DsaDrive can call it. It otherwise
	/// follows the indexed double pattern.
	/// </summary>
	private double getTriggerPulseGeneratorPeriod(int pulseGenerator, int kind, int timeout) {
		double value = (double)0;
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_period_s(handle, pulseGenerator, ref value, kind, timeout));
  return value;
	}
	private double getTriggerPulseGeneratorPeriod(int pulseGenerator, int kind) {
			return getTriggerPulseGeneratorPeriod(pulseGenerator, kind, -2);
	}
	/// <summary>
	/// Private default overload, equivalent to getTriggerPulseGeneratorPeriod(pulseGenerator, 0,
	/// -2).
	/// </summary>
	private double getTriggerPulseGeneratorPeriod(int pulseGenerator) {
			return getTriggerPulseGeneratorPeriod(pulseGenerator, (int)0, -2);
	}
  /// <summary>
  /// Private asynchronous form, using the double handler pairing.
  /// </summary>
  private void getTriggerPulseGeneratorPeriod(int pulseGenerator, int kind, Dsa.DoubleHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_period_a(handle, pulseGenerator, kind, dsaPin.localDsaDoubleHandler, pin));
	}
	private void getTriggerPulseGeneratorPeriod(int pulseGenerator, int kind, Dsa.DoubleHandler handler) {
			getTriggerPulseGeneratorPeriod(pulseGenerator, kind, handler, null);
	}
	private void getTriggerPulseGeneratorPeriod(int pulseGenerator, Dsa.DoubleHandler handler) {
			getTriggerPulseGeneratorPeriod(pulseGenerator, (int)0, handler, null);
	}
	/// <summary>
	/// Float result. The local starts at 0f and the native call fills it by ref as a float, not a
	/// double, so the native function's ref parameter has to stay float.
	/// </summary>
	private float getTriggerPulseGeneratorDelayCoeff(int pulseGenerator, int kind, int timeout) {
		float value = 0f;
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_delay_coeff_s(handle, pulseGenerator, ref value, kind, timeout));
  return value;
	}
	private float getTriggerPulseGeneratorDelayCoeff(int pulseGenerator, int kind) {
			return getTriggerPulseGeneratorDelayCoeff(pulseGenerator, kind, -2);
	}
	/// <summary>
	/// Private default overload, equivalent to getTriggerPulseGeneratorDelayCoeff(pulseGenerator,
	/// 0, -2).
	/// </summary>
	private float getTriggerPulseGeneratorDelayCoeff(int pulseGenerator) {
			return getTriggerPulseGeneratorDelayCoeff(pulseGenerator, (int)0, -2);
	}
  /// <summary>
  /// Uses Dsa.FloatHandler paired with dsaPin.localDsaFloatHandler, keeping the result type and
  /// handler type the same, as in every other asynchronous getter.
  /// </summary>
  private void getTriggerPulseGeneratorDelayCoeff(int pulseGenerator, int kind, Dsa.FloatHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_delay_coeff_a(handle, pulseGenerator, kind, dsaPin.localDsaFloatHandler, pin));
	}
	private void getTriggerPulseGeneratorDelayCoeff(int pulseGenerator, int kind, Dsa.FloatHandler handler) {
			getTriggerPulseGeneratorDelayCoeff(pulseGenerator, kind, handler, null);
	}
	private void getTriggerPulseGeneratorDelayCoeff(int pulseGenerator, Dsa.FloatHandler handler) {
			getTriggerPulseGeneratorDelayCoeff(pulseGenerator, (int)0, handler, null);
	}
	/// <summary>
	/// Private float read, following the same steps as getTriggerPulseGeneratorDelayCoeff but
	/// calling the native pulse-width coefficient function.
	/// </summary>
	private float getTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, int kind, int timeout) {
		float value = 0f;
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_pulse_width_coeff_s(handle, pulseGenerator, ref value, kind, timeout));
  return value;
	}
	private float getTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, int kind) {
			return getTriggerPulseGeneratorPulseWidthCoeff(pulseGenerator, kind, -2);
	}
	/// <summary>
	/// Private default overload, equivalent to
	/// getTriggerPulseGeneratorPulseWidthCoeff(pulseGenerator, 0, -2).
	/// </summary>
	private float getTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator) {
			return getTriggerPulseGeneratorPulseWidthCoeff(pulseGenerator, (int)0, -2);
	}
  /// <summary>
  /// Private asynchronous form, using the float handler pairing.
  /// </summary>
  private void getTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, int kind, Dsa.FloatHandler handler, System.Object param) {
		  int pin = dsaPin.pin(handler, param);
  Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_pulse_width_coeff_a(handle, pulseGenerator, kind, dsaPin.localDsaFloatHandler, pin));
	}
	/// <summary>
	/// Forwards null as the registered param, keeping pulseGenerator and kind unchanged.
	/// </summary>
	private void getTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, int kind, Dsa.FloatHandler handler) {
			getTriggerPulseGeneratorPulseWidthCoeff(pulseGenerator, kind, handler, null);
	}
}
}
