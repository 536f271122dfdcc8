/*
 * Wraps the drive group's native commands (error reset, sequence start and stop, parameter save,
 * load and default, waits, register writes) in thin C# overloads that forward the object's handle.
 * Most commands come as four overloads: two `_s` forms that take a timeout, one from the caller
 * and one fixed at -2, and two `_a` forms that take a handler. The `_a` forms first turn the
 * handler and an optional param into an int through dsaPin.pin, then pass that int together with
 * the shared dsaPin.localDsaHandler. Every native return code goes through Dsa.checkError, and
 * only grpGetAndStatus returns a value. The methods keep no state of their own: each reads handle,
 * and the handler forms also go through dsaPin.
 */
namespace ch.norlavik.edi.dsa.v40
{
    public partial class DsaDriveGroup : DsaDriveBase, DsaDeviceBase
    {
        #region all members
        /// <summary>
        /// Request the group status.
        /// </summary>
        public DsaStatus grpGetAndStatus()
        {
            // A new DsaStatus is built for every call and handed to the native function, and that
            // same instance is returned after the check. Whatever the native side writes into it
            // is what the caller gets, and no earlier status object is reused.
            DsaStatus st = new DsaStatus();
            // The status is returned only after checkError has seen the native result. Any error
            // handling for a failed status read therefore happens there, before the caller can
            // touch the object.
            Dsa.checkError(DsaCIface.dsa_grp_get_and_status(handle, st));
            return st;
        }
        
        /// <summary>
        /// Base pattern for every command below: `_s` with the caller's timeout, passed through
        /// unchanged. This method does no range check on timeout, so any limit on its values is up
        /// to the native side.
        /// </summary>
        public void syncTraceEnable(bool enable, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_sync_trace_enable_s(handle, enable, timeout));
        }        
        /// <summary>
        /// The timeout-less overload hard-codes -2. Every such overload in this class uses the same
        /// literal, so changing one without the others would make sibling commands behave
        /// differently.
        /// </summary>
        public void syncTraceEnable(bool enable)
        {
            Dsa.checkError(DsaCIface.dsa_sync_trace_enable_s(handle, enable, -2));
        }
        /// <summary>
        /// Handler form: the delegate and param never reach native code directly. Only the int from
        /// dsaPin.pin and the shared static-style dsaPin.localDsaHandler are passed in.
        /// </summary>
        public void syncTraceEnable(bool enable, Dsa.Handler handler, object param)
        {
            // pin must be taken before the native call, because its value is one of that call's
            // arguments.
            int pin = dsaPin.pin(handler, param);
            // checkError sees only the return value of the `_a` call itself. This method never
            // invokes the handler.
            Dsa.checkError(DsaCIface.dsa_sync_trace_enable_a(handle, enable, dsaPin.localDsaHandler, pin));
        }
        /// <summary>
        /// Same as the handler-plus-param overload, except that null is pinned as param. Whatever
        /// later reads the pinned pair gets null, not a caller value.
        /// </summary>
        public void syncTraceEnable(bool enable, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_sync_trace_enable_a(handle, enable, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// The force-trigger command takes no argument besides the timeout. Its four overloads
        /// follow the enable pattern one to one.
        /// </summary>
        public void syncTraceForceTrigger(int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_sync_trace_force_trigger_s(handle, timeout));
        }        
        /// <summary>
        /// Uses the same -2 literal as every other default-timeout overload.
        /// </summary>
        public void syncTraceForceTrigger()
        {
            Dsa.checkError(DsaCIface.dsa_sync_trace_force_trigger_s(handle, -2));
        }
        /// <summary>
        /// Here, as in every handler form in this class, the pinned int and localDsaHandler take
        /// the place of the timeout argument, so the `_a` forms have no timeout at all.
        /// </summary>
        public void syncTraceForceTrigger(Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_sync_trace_force_trigger_a(handle, dsaPin.localDsaHandler, pin));
        }
        public void syncTraceForceTrigger(Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_sync_trace_force_trigger_a(handle, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// Plain error reset with a caller timeout. It differs from resetErrorEx only in that no
        /// mode is passed.
        /// </summary>
        public void resetError(int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_reset_error_s(handle, timeout));
        }        
        /// <summary>
        /// The fixed -2 is passed in place of a caller timeout.
        /// </summary>
        public void resetError()
        {
            Dsa.checkError(DsaCIface.dsa_reset_error_s(handle, -2));
        }
        /// <summary>
        /// Pins handler and param and then issues the reset through the `_a` entry point. The
        /// reset's result reaches this method only as the native return code.
        /// </summary>
        public void resetError(Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_reset_error_a(handle, dsaPin.localDsaHandler, pin));
        }
        public void resetError(Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_reset_error_a(handle, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// resetMode is forwarded as a raw int with no check or mapping in C#. Which modes are
        /// valid is decided entirely by the native function.
        /// </summary>
        public void resetErrorEx(int resetMode, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_reset_error_ex_s(handle, resetMode, timeout));
        }
        /// <summary>
        /// Same as the timeout form, with -2 as the timeout. resetMode is still passed first, in
        /// the position the `_s` signature expects.
        /// </summary>
        public void resetErrorEx(int resetMode)
        {
            Dsa.checkError(DsaCIface.dsa_reset_error_ex_s(handle, resetMode, -2));
        }
        /// <summary>
        /// Argument order for every `_ex` handler form is handle, mode, handler, pin. The extra
        /// argument comes before the callback pair, just as it comes before the timeout in the `_s`
        /// forms.
        /// </summary>
        public void resetErrorEx(int resetMode, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_reset_error_ex_a(handle, resetMode, dsaPin.localDsaHandler, pin));
        }
        public void resetErrorEx(int resetMode, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_reset_error_ex_a(handle, resetMode, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// The with-check reset has the same argument shape as resetError. Only the native entry
        /// point differs, so any difference in behaviour lives on the native side.
        /// </summary>
        public void resetErrorWithCheck(int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_s(handle, timeout));
        }        
        public void resetErrorWithCheck()
        {
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_s(handle, -2));
        }
        /// <summary>
        /// Handler form of the checked reset. It pins the handler and param exactly as the
        /// unchecked reset does.
        /// </summary>
        public void resetErrorWithCheck(Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_a(handle, dsaPin.localDsaHandler, pin));
        }
        public void resetErrorWithCheck(Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_a(handle, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// Combines the mode argument of resetErrorEx with the checked entry point. resetMode is
        /// again forwarded unchecked.
        /// </summary>
        public void resetErrorWithCheckEx(int resetMode, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_ex_s(handle, resetMode, timeout));
        }        
        public void resetErrorWithCheckEx(int resetMode)
        {
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_ex_s(handle, resetMode, -2));
        }
        /// <summary>
        /// Handler form: the order is mode, then localDsaHandler, then pin, matching the other
        /// `_ex_a` calls.
        /// </summary>
        public void resetErrorWithCheckEx(int resetMode, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_ex_a(handle, resetMode, dsaPin.localDsaHandler, pin));
        }
        public void resetErrorWithCheckEx(int resetMode, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_ex_a(handle, resetMode, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// label is an int forwarded as-is to pick the sequence to run. No lookup or validation
        /// happens in C#.
        /// </summary>
        public void executeSequence(int label, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_execute_sequence_s(handle, label, timeout));
        }        
        public void executeSequence(int label)
        {
            Dsa.checkError(DsaCIface.dsa_execute_sequence_s(handle, label, -2));
        }
        /// <summary>
        /// Starts the sequence through the `_a` entry point with the pinned handler and param. The
        /// label comes before the callback pair.
        /// </summary>
        public void executeSequence(int label, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_execute_sequence_a(handle, label, dsaPin.localDsaHandler, pin));
        }
        public void executeSequence(int label, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_execute_sequence_a(handle, label, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// Adds threadNr after label. Swapping the two ints would still compile, because both are
        /// int, so argument order matters here.
        /// </summary>
        public void executeSequenceInThread(int label, int threadNr, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_execute_sequence_in_thread_s(handle, label, threadNr, timeout));
        }
        public void executeSequenceInThread(int label, int threadNr)
        {
            Dsa.checkError(DsaCIface.dsa_execute_sequence_in_thread_s(handle, label, threadNr, -2));
        }
        /// <summary>
        /// Handler form keeps the order label, threadNr, handler, pin.
        /// </summary>
        public void executeSequenceInThread(int label, int threadNr, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_execute_sequence_in_thread_a(handle, label, threadNr, dsaPin.localDsaHandler, pin));
        }
        public void executeSequenceInThread(int label, int threadNr, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_execute_sequence_in_thread_a(handle, label, threadNr, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// Stops a sequence with no label or thread argument. The target is chosen only by handle.
        /// </summary>
        public void stopSequence(int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_stop_sequence_s(handle, timeout));
        }
        public void stopSequence()
        {
            Dsa.checkError(DsaCIface.dsa_stop_sequence_s(handle, -2));
        }
        public void stopSequence(Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_stop_sequence_a(handle, dsaPin.localDsaHandler, pin));
        }
        public void stopSequence(Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_stop_sequence_a(handle, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// The thread-specific stop takes threadNr, the same kind of int executeSequenceInThread
        /// takes. It is forwarded unchecked.
        /// </summary>
        public void stopSequenceInThread(int threadNr, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_stop_sequence_in_thread_s(handle, threadNr, timeout));
        }
        public void stopSequenceInThread(int threadNr)
        {
            Dsa.checkError(DsaCIface.dsa_stop_sequence_in_thread_s(handle, threadNr, -2));
        }
        public void stopSequenceInThread(int threadNr, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_stop_sequence_in_thread_a(handle, threadNr, dsaPin.localDsaHandler, pin));
        }
        public void stopSequenceInThread(int threadNr, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_stop_sequence_in_thread_a(handle, threadNr, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// what is an int selector passed straight through. The save, load and default parameter
        /// commands all share this one-int shape.
        /// </summary>
        public void saveParameters(int what, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_save_parameters_s(handle, what, timeout));
        }
        public void saveParameters(int what)
        {
            Dsa.checkError(DsaCIface.dsa_save_parameters_s(handle, what, -2));
        }
        public void saveParameters(int what, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_save_parameters_a(handle, what, dsaPin.localDsaHandler, pin));
        }
        public void saveParameters(int what, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_save_parameters_a(handle, what, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// Same shape as saveParameters, with the same what selector, but it goes to the load entry
        /// points.
        /// </summary>
        public void loadParameters(int what, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_load_parameters_s(handle, what, timeout));
        }
        public void loadParameters(int what)
        {
            Dsa.checkError(DsaCIface.dsa_load_parameters_s(handle, what, -2));
        }
        public void loadParameters(int what, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_load_parameters_a(handle, what, dsaPin.localDsaHandler, pin));
        }
        public void loadParameters(int what, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_load_parameters_a(handle, what, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// Same shape again, routed to the default-parameters entry points.
        /// </summary>
        public void defaultParameters(int what, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_default_parameters_s(handle, what, timeout));
        }
        public void defaultParameters(int what)
        {
            Dsa.checkError(DsaCIface.dsa_default_parameters_s(handle, what, -2));
        }
        public void defaultParameters(int what, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_default_parameters_a(handle, what, dsaPin.localDsaHandler, pin));
        }
        public void defaultParameters(int what, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_default_parameters_a(handle, what, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// version is a uint placed between what and the timeout. It is the only unsigned argument
        /// in the parameter group, so a negative int would need an explicit cast to reach it.
        /// </summary>
        public void setParametersVersion(int what, uint version, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_parameters_version_s(handle, what, version, timeout));
        }
        /// <summary>
        /// Uses the same -2 default timeout, with version still forwarded.
        /// </summary>
        public void setParametersVersion(int what, uint version)
        {
            Dsa.checkError(DsaCIface.dsa_set_parameters_version_s(handle, what, version, -2));
        }
        public void setParametersVersion(int what, uint version, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_parameters_version_a(handle, what, version, dsaPin.localDsaHandler, pin));
        }
        public void setParametersVersion(int what, uint version, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_parameters_version_a(handle, what, version, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// Waits on the group with no condition argument of its own. Only the timeout, or the
        /// handler pair, is passed.
        /// </summary>
        public void waitMovement(int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_wait_movement_s(handle, timeout));
        }
        public void waitMovement()
        {
            Dsa.checkError(DsaCIface.dsa_wait_movement_s(handle, -2));
        }
        /// <summary>
        /// The handler form returns once the native `_a` call returns. Its checkError covers only
        /// that immediate result.
        /// </summary>
        public void waitMovement(Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_movement_a(handle, dsaPin.localDsaHandler, pin));
        }
        public void waitMovement(Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_movement_a(handle, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// pos is a double passed through with no unit conversion in C#, so the caller must supply
        /// it in whatever unit the native side uses.
        /// </summary>
        public void waitPosition(double pos, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_wait_position_s(handle, pos, timeout));
        }        
        public void waitPosition(double pos)
        {
            Dsa.checkError(DsaCIface.dsa_wait_position_s(handle, pos, -2));
        }
        public void waitPosition(double pos, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_position_a(handle, pos, dsaPin.localDsaHandler, pin));
        }
        public void waitPosition(double pos, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_position_a(handle, pos, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// time is a double forwarded as-is, separate from the int timeout. Mixing the two up would
        /// compile only if an int were passed where the double is expected, because int converts
        /// implicitly to double.
        /// </summary>
        public void waitTime(double time, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_wait_time_s(handle, time, timeout));
        }        
        public void waitTime(double time)
        {
            Dsa.checkError(DsaCIface.dsa_wait_time_s(handle, time, -2));
        }
        public void waitTime(double time, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_time_a(handle, time, dsaPin.localDsaHandler, pin));
        }
        public void waitTime(double time, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_time_a(handle, time, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// Window wait has the same shape as waitMovement: handle plus either a timeout or the
        /// handler pair.
        /// </summary>
        public void waitWindow(int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_wait_window_s(handle, timeout));
        }        
        public void waitWindow()
        {
            Dsa.checkError(DsaCIface.dsa_wait_window_s(handle, -2));
        }
        public void waitWindow(Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_window_a(handle, dsaPin.localDsaHandler, pin));
        }
        public void waitWindow(Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_window_a(handle, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// typ, idx and sidx select a register and mask picks the bits. All are forwarded
        /// unchanged. Here idx is int, whereas setSeveralRegisters takes idx as uint.
        /// </summary>
        public void waitBitSet(int typ, int idx, int sidx, uint mask, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_wait_bit_set_s(handle, typ, idx, sidx, mask, timeout));
        }
        public void waitBitSet(int typ, int idx, int sidx, uint mask)
        {
            Dsa.checkError(DsaCIface.dsa_wait_bit_set_s(handle, typ, idx, sidx, mask, -2));
        }
        public void waitBitSet(int typ, int idx, int sidx, uint mask, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_bit_set_a(handle, typ, idx, sidx, mask, dsaPin.localDsaHandler, pin));
        }
        public void waitBitSet(int typ, int idx, int sidx, uint mask, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_bit_set_a(handle, typ, idx, sidx, mask, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// Mirror of waitBitSet with the same argument order, typ, idx, sidx, mask, sent to the
        /// clear entry points.
        /// </summary>
        public void waitBitClear(int typ, int idx, int sidx, uint mask, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_wait_bit_clear_s(handle, typ, idx, sidx, mask, timeout));
        }
        public void waitBitClear(int typ, int idx, int sidx, uint mask)
        {
            Dsa.checkError(DsaCIface.dsa_wait_bit_clear_s(handle, typ, idx, sidx, mask, -2));
        }
        public void waitBitClear(int typ, int idx, int sidx, uint mask, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_bit_clear_a(handle, typ, idx, sidx, mask, dsaPin.localDsaHandler, pin));
        }
        public void waitBitClear(int typ, int idx, int sidx, uint mask, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_bit_clear_a(handle, typ, idx, sidx, mask, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// The comparison value is a double, not a uint mask. The register is still addressed by
        /// typ, idx and sidx, in that order.
        /// </summary>
        public void waitSgnRegisterGreater(int typ, int idx, int sidx, double value, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_greater_s(handle, typ, idx, sidx, value, timeout));
        }
        public void waitSgnRegisterGreater(int typ, int idx, int sidx, double value)
        {
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_greater_s(handle, typ, idx, sidx, value, -2));
        }
        public void waitSgnRegisterGreater(int typ, int idx, int sidx, double value, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_greater_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, pin));
        }
        public void waitSgnRegisterGreater(int typ, int idx, int sidx, double value, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_greater_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// Mirror of waitSgnRegisterGreater, with an identical signature, sent to the lower entry
        /// points.
        /// </summary>
        public void waitSgnRegisterLower(int typ, int idx, int sidx, double value, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_lower_s(handle, typ, idx, sidx, value, timeout));
        }
        public void waitSgnRegisterLower(int typ, int idx, int sidx, double value)
        {
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_lower_s(handle, typ, idx, sidx, value, -2));
        }
        public void waitSgnRegisterLower(int typ, int idx, int sidx, double value, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_lower_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, pin));
        }
        public void waitSgnRegisterLower(int typ, int idx, int sidx, double value, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_lower_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// Both mask and value are uint and sit next to each other. Swapping them still compiles,
        /// so callers must keep mask first, as the native call receives it.
        /// </summary>
        public void modifyBitsInt32Register(int typ, int idx, int sidx, uint mask, uint value, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_modify_bits_int32_register_s(handle, typ, idx, sidx, mask, value, timeout));
        }
        public void modifyBitsInt32Register(int typ, int idx, int sidx, uint mask, uint value)
        {
            Dsa.checkError(DsaCIface.dsa_modify_bits_int32_register_s(handle, typ, idx, sidx, mask, value, -2));
        }
        public void modifyBitsInt32Register(int typ, int idx, int sidx, uint mask, uint value, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_modify_bits_int32_register_a(handle, typ, idx, sidx, mask, value, dsaPin.localDsaHandler, pin));
        }
        public void modifyBitsInt32Register(int typ, int idx, int sidx, uint mask, uint value, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_modify_bits_int32_register_a(handle, typ, idx, sidx, mask, value, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// The native call always takes six register slots of (typ, idx, sidx, value). This
        /// overload fills slots 1–2 and pads slots 3–6, so 24 register arguments plus handle and
        /// timeout make 26 in total.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int timeout)
        {
            // nullId is built once per call and reused for every padded slot.
            DsaId nullId = new DsaId(0);
            // Each padded slot is 0, 0u, 0, nullId, and the 0u literal matches the uint idx
            // parameter. With two registers given, four such padding groups follow val2.
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, 0, 0u, 0, nullId, 0, 0u, 0, nullId, 0, 0u, 0, nullId, 0, 0u, 0, nullId, timeout));
        }
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2)
        {
            DsaId nullId = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, 0, 0u, 0, nullId, 0, 0u, 0, nullId, 0, 0u, 0, nullId, 0, 0u, 0, nullId, -2));
        }
        /// <summary>
        /// Handler form pads the same four slots, then ends with localDsaHandler and pin instead of
        /// a timeout.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            DsaId nullId = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, 0, 0u, 0, nullId, 0, 0u, 0, nullId, 0, 0u, 0, nullId, 0, 0u, 0, nullId, dsaPin.localDsaHandler, pin));
        }
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            DsaId nullId = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, 0, 0u, 0, nullId, 0, 0u, 0, nullId, 0, 0u, 0, nullId, 0, 0u, 0, nullId, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// Three registers: slots 4–6 are padded, giving three padding groups, then the timeout.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int timeout)
        {
            DsaId nullId = new DsaId(0);
            // The padding starts right after val3. The real slots must stay first and in order,
            // because the padding fills the trailing positions.
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, 0, 0u, 0, nullId, 0, 0u, 0, nullId, 0, 0u, 0, nullId, timeout));
        }
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3)
        {
            DsaId nullId = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, 0, 0u, 0, nullId, 0, 0u, 0, nullId, 0, 0u, 0, nullId, -2));
        }
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            DsaId nullId = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, 0, 0u, 0, nullId, 0, 0u, 0, nullId, 0, 0u, 0, nullId, dsaPin.localDsaHandler, pin));
        }
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            DsaId nullId = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, 0, 0u, 0, nullId, 0, 0u, 0, nullId, 0, 0u, 0, nullId, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// Four registers leave two padded slots, 5 and 6.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, int timeout)
        {
            DsaId nullId = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, 0, 0u, 0, nullId, 0, 0u, 0, nullId, timeout));
        }
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4)
        {
            DsaId nullId = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, 0, 0u, 0, nullId, 0, 0u, 0, nullId, -2));
        }
        /// <summary>
        /// nullId is created before the pin here, the reverse of the two- and three-register
        /// handler forms. Neither value depends on the other, so the order has no effect.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, Dsa.Handler handler, object param)
        {
            DsaId nullId = new DsaId(0);
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, 0, 0u, 0, nullId, 0, 0u, 0, nullId, dsaPin.localDsaHandler, pin));
        }
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, Dsa.Handler handler)
        {
            DsaId nullId = new DsaId(0);
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, 0, 0u, 0, nullId, 0, 0u, 0, nullId, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// Five registers leave only slot 6 padded with 0, 0u, 0, nullId.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, int typ5, uint idx5, int sidx5, DsaId val5, int timeout)
        {
            DsaId nullId = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, 0, 0u, 0, nullId, timeout));
        }
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, int typ5, uint idx5, int sidx5, DsaId val5)
        {
            DsaId nullId = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, 0, 0u, 0, nullId, -2));
        }
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, int typ5, uint idx5, int sidx5, DsaId val5, Dsa.Handler handler, object param)
        {
            DsaId nullId = new DsaId(0);
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, 0, 0u, 0, nullId, dsaPin.localDsaHandler, pin));
        }
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, int typ5, uint idx5, int sidx5, DsaId val5, Dsa.Handler handler)
        {
            DsaId nullId = new DsaId(0);
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, 0, 0u, 0, nullId, dsaPin.localDsaHandler, pin));
        }
        
        /// <summary>
        /// All six slots carry caller values, so no padding id is built and the arguments map one
        /// to one onto the native call.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, int typ5, uint idx5, int sidx5, DsaId val5, int typ6, uint idx6, int sidx6, DsaId val6, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, typ6, idx6, sidx6, val6, timeout));
        }
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, int typ5, uint idx5, int sidx5, DsaId val5, int typ6, uint idx6, int sidx6, DsaId val6)
        {
            // Same six-slot call, with the -2 default timeout in place of a caller value.
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, typ6, idx6, sidx6, val6, -2));
        }
        #endregion
    }
}
