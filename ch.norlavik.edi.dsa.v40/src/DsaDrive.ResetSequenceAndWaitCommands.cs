/*
 * Wraps the drive's native commands for resetting errors, running and stopping sequences, saving,
 * loading and defaulting parameters, waiting on movement, position, time, window and register
 * conditions, changing register bits and writing several registers at once. Nearly every command
 * comes in four overloads. Two are blocking: they call the `_s` entry point with a timeout, which
 * defaults to -2 when the caller leaves it out. Two are callback-based: they pin the handler, with
 * the caller's param or null, through `dsaPin` and call the `_a` entry point with the returned
 * local handle. Every native return code goes to `Dsa.checkError`, and all calls use the
 * instance's `handle` and `dsaPin`.
 */
namespace ch.norlavik.edi.dsa.v40 {
    public partial class DsaDrive : DsaDriveBase, DsaDeviceBase, DsaDevice {
        /// <summary>
        /// This command has only callback-based overloads here, with no blocking form. The caller's
        /// handler and param are pinned together, so the native side can refer to them later by the
        /// returned int.
        /// </summary>
        public void syncTraceForceTrigger(Dsa.Handler handler, object param) {
            // The pin has to happen before the native call, because its result is one of that
            // call's arguments.
            int localHandle = dsaPin.pin(handler, param);
            // The native side gets `dsaPin.localDsaHandler`, which every callback-based call in
            // this file passes, together with `localHandle`, which identifies this call's handler
            // and param. The return code goes to `Dsa.checkError`.
            Dsa.checkError(DsaCIface.dsa_sync_trace_force_trigger_a(handle, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Pins the handler with null in place of a param. It is otherwise the same as the
        /// two-argument overload above.
        /// </summary>
        public void syncTraceForceTrigger(Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_sync_trace_force_trigger_a(handle, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Blocking form. The caller's timeout goes to the native call unchanged, with no range
        /// check on this side.
        /// </summary>
        public void resetError(int timeout) {
            Dsa.checkError(DsaCIface.dsa_reset_error_s(handle, timeout));
        }
        /// <summary>
        /// Passes -2 as the timeout. Every timeout-less overload in this file hard-codes the same
        /// value, so changing the default means editing each one.
        /// </summary>
        public void resetError() {
            Dsa.checkError(DsaCIface.dsa_reset_error_s(handle, -2));
        }
        /// <summary>
        /// Callback-based form of `resetError`. The handler and param are pinned first, and the
        /// pair is then referred to by `localHandle`.
        /// </summary>
        public void resetError(Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_reset_error_a(handle, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Pins the handler with a null param before making the same callback-based native call.
        /// </summary>
        public void resetError(Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_reset_error_a(handle, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// `resetMode` is passed through unvalidated, so only the native side decides which values
        /// are accepted.
        /// </summary>
        public void resetErrorEx(int resetMode, int timeout) {
            Dsa.checkError(DsaCIface.dsa_reset_error_ex_s(handle, resetMode, timeout));
        }
        /// <summary>
        /// Same blocking call with the default -2 timeout.
        /// </summary>
        public void resetErrorEx(int resetMode) {
            Dsa.checkError(DsaCIface.dsa_reset_error_ex_s(handle, resetMode, -2));
        }
        /// <summary>
        /// Callback-based form: `resetMode` goes before the shared handler and the local handle in
        /// the argument list.
        /// </summary>
        public void resetErrorEx(int resetMode, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_reset_error_ex_a(handle, resetMode, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant of the callback-based `resetErrorEx`.
        /// </summary>
        public void resetErrorEx(int resetMode, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_reset_error_ex_a(handle, resetMode, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Calls a separate native entry point from `resetError`, with the same timeout convention.
        /// Any difference in behaviour comes from the native side alone.
        /// </summary>
        public void resetErrorWithCheck(int timeout) {
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_s(handle, timeout));
        }
        /// <summary>
        /// Blocking call with the default -2 timeout.
        /// </summary>
        public void resetErrorWithCheck() {
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_s(handle, -2));
        }
        /// <summary>
        /// Callback-based form. The pinned handler and param are identified to the native side by
        /// `localHandle`.
        /// </summary>
        public void resetErrorWithCheck(Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_a(handle, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant. The argument order matches the overload above.
        /// </summary>
        public void resetErrorWithCheck(Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_a(handle, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Combines `resetMode` with the checked reset entry point. Both arguments reach the native
        /// call unchanged.
        /// </summary>
        public void resetErrorWithCheckEx(int resetMode, int timeout) {
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_ex_s(handle, resetMode, timeout));
        }
        /// <summary>
        /// Uses the default -2 timeout.
        /// </summary>
        public void resetErrorWithCheckEx(int resetMode) {
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_ex_s(handle, resetMode, -2));
        }
        /// <summary>
        /// Callback-based form. `resetMode` precedes the shared handler and the local handle.
        /// </summary>
        public void resetErrorWithCheckEx(int resetMode, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_ex_a(handle, resetMode, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant of the callback-based `resetErrorWithCheckEx`.
        /// </summary>
        public void resetErrorWithCheckEx(int resetMode, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_reset_error_with_check_ex_a(handle, resetMode, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// `label` is forwarded as an int with no checking on this side. Whether it exists is
        /// settled by the native call, whose return code reaches `Dsa.checkError`.
        /// </summary>
        public void executeSequence(int label, int timeout) {
            Dsa.checkError(DsaCIface.dsa_execute_sequence_s(handle, label, timeout));
        }
        /// <summary>
        /// Default -2 timeout.
        /// </summary>
        public void executeSequence(int label) {
            Dsa.checkError(DsaCIface.dsa_execute_sequence_s(handle, label, -2));
        }
        /// <summary>
        /// Callback-based start of the labelled sequence. The handler and param are pinned before
        /// the call.
        /// </summary>
        public void executeSequence(int label, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_execute_sequence_a(handle, label, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void executeSequence(int label, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_execute_sequence_a(handle, label, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Adds `threadNr` after `label`. Both are forwarded unchecked, so an out-of-range thread
        /// number is only caught by the native side's return code.
        /// </summary>
        public void executeSequenceInThread(int label, int threadNr, int timeout) {
            Dsa.checkError(DsaCIface.dsa_execute_sequence_in_thread_s(handle, label, threadNr, timeout));
        }
        /// <summary>
        /// Default -2 timeout, with the argument order otherwise unchanged.
        /// </summary>
        public void executeSequenceInThread(int label, int threadNr) {
            Dsa.checkError(DsaCIface.dsa_execute_sequence_in_thread_s(handle, label, threadNr, -2));
        }
        /// <summary>
        /// Callback-based form. `label` and `threadNr` come first, then the shared handler and the
        /// local handle.
        /// </summary>
        public void executeSequenceInThread(int label, int threadNr, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_execute_sequence_in_thread_a(handle, label, threadNr, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant of the threaded, callback-based call.
        /// </summary>
        public void executeSequenceInThread(int label, int threadNr, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_execute_sequence_in_thread_a(handle, label, threadNr, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Takes no thread number, unlike `stopSequenceInThread` below. It calls its own native
        /// entry point.
        /// </summary>
        public void stopSequence(int timeout) {
            Dsa.checkError(DsaCIface.dsa_stop_sequence_s(handle, timeout));
        }
        /// <summary>
        /// Default -2 timeout.
        /// </summary>
        public void stopSequence() {
            Dsa.checkError(DsaCIface.dsa_stop_sequence_s(handle, -2));
        }
        /// <summary>
        /// Callback-based form with a pinned handler and param.
        /// </summary>
        public void stopSequence(Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_stop_sequence_a(handle, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void stopSequence(Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_stop_sequence_a(handle, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// `threadNr` is the only command argument. It is forwarded unchecked, like the one in
        /// `executeSequenceInThread`.
        /// </summary>
        public void stopSequenceInThread(int threadNr, int timeout) {
            Dsa.checkError(DsaCIface.dsa_stop_sequence_in_thread_s(handle, threadNr, timeout));
        }
        /// <summary>
        /// Default -2 timeout.
        /// </summary>
        public void stopSequenceInThread(int threadNr) {
            Dsa.checkError(DsaCIface.dsa_stop_sequence_in_thread_s(handle, threadNr, -2));
        }
        /// <summary>
        /// Callback-based form. `threadNr` precedes the shared handler and the local handle.
        /// </summary>
        public void stopSequenceInThread(int threadNr, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_stop_sequence_in_thread_a(handle, threadNr, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void stopSequenceInThread(int threadNr, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_stop_sequence_in_thread_a(handle, threadNr, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// `what` is an int selector passed unchanged to the native save call. The save, load and
        /// default families below all take the same leading argument.
        /// </summary>
        public void saveParameters(int what, int timeout) {
            Dsa.checkError(DsaCIface.dsa_save_parameters_s(handle, what, timeout));
        }
        /// <summary>
        /// Default -2 timeout.
        /// </summary>
        public void saveParameters(int what) {
            Dsa.checkError(DsaCIface.dsa_save_parameters_s(handle, what, -2));
        }
        /// <summary>
        /// Callback-based save. The pinned handler and param travel as `localHandle`.
        /// </summary>
        public void saveParameters(int what, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_save_parameters_a(handle, what, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void saveParameters(int what, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_save_parameters_a(handle, what, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Mirrors `saveParameters` in argument order and overload set, but calls the native load
        /// entry points.
        /// </summary>
        public void loadParameters(int what, int timeout) {
            Dsa.checkError(DsaCIface.dsa_load_parameters_s(handle, what, timeout));
        }
        /// <summary>
        /// Default -2 timeout.
        /// </summary>
        public void loadParameters(int what) {
            Dsa.checkError(DsaCIface.dsa_load_parameters_s(handle, what, -2));
        }
        /// <summary>
        /// Callback-based load with a pinned handler and param.
        /// </summary>
        public void loadParameters(int what, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_load_parameters_a(handle, what, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void loadParameters(int what, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_load_parameters_a(handle, what, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Same shape as the save and load families, calling the native default entry points with
        /// `what`.
        /// </summary>
        public void defaultParameters(int what, int timeout) {
            Dsa.checkError(DsaCIface.dsa_default_parameters_s(handle, what, timeout));
        }
        /// <summary>
        /// Default -2 timeout.
        /// </summary>
        public void defaultParameters(int what) {
            Dsa.checkError(DsaCIface.dsa_default_parameters_s(handle, what, -2));
        }
        /// <summary>
        /// Callback-based form.
        /// </summary>
        public void defaultParameters(int what, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_default_parameters_a(handle, what, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void defaultParameters(int what, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_default_parameters_a(handle, what, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// `version` is a uint, so a negative int cannot be passed without an explicit cast. It
        /// follows `what` in every overload.
        /// </summary>
        public void setParametersVersion(int what, uint version, int timeout) {
            Dsa.checkError(DsaCIface.dsa_set_parameters_version_s(handle, what, version, timeout));
        }
        /// <summary>
        /// Default -2 timeout.
        /// </summary>
        public void setParametersVersion(int what, uint version) {
            Dsa.checkError(DsaCIface.dsa_set_parameters_version_s(handle, what, version, -2));
        }
        /// <summary>
        /// Callback-based form. `what` and `version` come before the shared handler and the local
        /// handle.
        /// </summary>
        public void setParametersVersion(int what, uint version, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_parameters_version_a(handle, what, version, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void setParametersVersion(int what, uint version, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_parameters_version_a(handle, what, version, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Takes no command argument beyond the timeout or callback. The blocking overload returns
        /// only after the native call returns.
        /// </summary>
        public void waitMovement(int timeout) {
            Dsa.checkError(DsaCIface.dsa_wait_movement_s(handle, timeout));
        }
        /// <summary>
        /// Default -2 timeout.
        /// </summary>
        public void waitMovement() {
            Dsa.checkError(DsaCIface.dsa_wait_movement_s(handle, -2));
        }
        /// <summary>
        /// Callback-based form. The handler and param are pinned so the native side can refer to
        /// them after this method returns.
        /// </summary>
        public void waitMovement(Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_movement_a(handle, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void waitMovement(Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_movement_a(handle, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// `pos` is a double passed as is. No unit conversion or range check happens here.
        /// </summary>
        public void waitPosition(double pos, int timeout) {
            Dsa.checkError(DsaCIface.dsa_wait_position_s(handle, pos, timeout));
        }
        /// <summary>
        /// Default -2 timeout.
        /// </summary>
        public void waitPosition(double pos) {
            Dsa.checkError(DsaCIface.dsa_wait_position_s(handle, pos, -2));
        }
        /// <summary>
        /// Callback-based form. `pos` comes before the shared handler and the local handle.
        /// </summary>
        public void waitPosition(double pos, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_position_a(handle, pos, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void waitPosition(double pos, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_position_a(handle, pos, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// `time` is a double command argument and is separate from the int `timeout`. Both go to
        /// the native call: for example, `waitTime(0.5, 1000)` sends 0.5 and 1000 as two distinct
        /// values.
        /// </summary>
        public void waitTime(double time, int timeout) {
            Dsa.checkError(DsaCIface.dsa_wait_time_s(handle, time, timeout));
        }
        /// <summary>
        /// Only the timeout is defaulted to -2 here. `time` is still required.
        /// </summary>
        public void waitTime(double time) {
            Dsa.checkError(DsaCIface.dsa_wait_time_s(handle, time, -2));
        }
        /// <summary>
        /// Callback-based form, which has no timeout argument at all.
        /// </summary>
        public void waitTime(double time, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_time_a(handle, time, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void waitTime(double time, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_time_a(handle, time, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Same shape as `waitMovement`, with no command argument.
        /// </summary>
        public void waitWindow(int timeout) {
            Dsa.checkError(DsaCIface.dsa_wait_window_s(handle, timeout));
        }
        /// <summary>
        /// Default -2 timeout.
        /// </summary>
        public void waitWindow() {
            Dsa.checkError(DsaCIface.dsa_wait_window_s(handle, -2));
        }
        /// <summary>
        /// Callback-based form.
        /// </summary>
        public void waitWindow(Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_window_a(handle, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void waitWindow(Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_window_a(handle, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// A register is addressed by the triple `typ`, `idx`, `sidx`, with a uint `mask`. The four
        /// values reach the native call in that order. Here `idx` is an int, whereas
        /// `setSeveralRegisters` takes it as a uint.
        /// </summary>
        public void waitBitSet(int typ, int idx, int sidx, uint mask, int timeout) {
            Dsa.checkError(DsaCIface.dsa_wait_bit_set_s(handle, typ, idx, sidx, mask, timeout));
        }
        /// <summary>
        /// Default -2 timeout.
        /// </summary>
        public void waitBitSet(int typ, int idx, int sidx, uint mask) {
            Dsa.checkError(DsaCIface.dsa_wait_bit_set_s(handle, typ, idx, sidx, mask, -2));
        }
        /// <summary>
        /// Callback-based form. The register triple and mask precede the shared handler and the
        /// local handle.
        /// </summary>
        public void waitBitSet(int typ, int idx, int sidx, uint mask, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_bit_set_a(handle, typ, idx, sidx, mask, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void waitBitSet(int typ, int idx, int sidx, uint mask, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_bit_set_a(handle, typ, idx, sidx, mask, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Takes the same register triple and mask as `waitBitSet`, but calls the native bit-clear
        /// entry points.
        /// </summary>
        public void waitBitClear(int typ, int idx, int sidx, uint mask, int timeout) {
            Dsa.checkError(DsaCIface.dsa_wait_bit_clear_s(handle, typ, idx, sidx, mask, timeout));
        }
        /// <summary>
        /// Default -2 timeout.
        /// </summary>
        public void waitBitClear(int typ, int idx, int sidx, uint mask) {
            Dsa.checkError(DsaCIface.dsa_wait_bit_clear_s(handle, typ, idx, sidx, mask, -2));
        }
        /// <summary>
        /// Callback-based form.
        /// </summary>
        public void waitBitClear(int typ, int idx, int sidx, uint mask, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_bit_clear_a(handle, typ, idx, sidx, mask, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void waitBitClear(int typ, int idx, int sidx, uint mask, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_bit_clear_a(handle, typ, idx, sidx, mask, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Same register triple as the bit waits, but compares against a double `value` instead of
        /// a uint mask.
        /// </summary>
        public void waitSgnRegisterGreater(int typ, int idx, int sidx, double value, int timeout) {
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_greater_s(handle, typ, idx, sidx, value, timeout));
        }
        /// <summary>
        /// Default -2 timeout.
        /// </summary>
        public void waitSgnRegisterGreater(int typ, int idx, int sidx, double value) {
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_greater_s(handle, typ, idx, sidx, value, -2));
        }
        /// <summary>
        /// Callback-based form. `value` comes before the shared handler and the local handle.
        /// </summary>
        public void waitSgnRegisterGreater(int typ, int idx, int sidx, double value, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_greater_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void waitSgnRegisterGreater(int typ, int idx, int sidx, double value, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_greater_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Counterpart of `waitSgnRegisterGreater` with an identical argument list, calling the
        /// native lower entry points.
        /// </summary>
        public void waitSgnRegisterLower(int typ, int idx, int sidx, double value, int timeout) {
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_lower_s(handle, typ, idx, sidx, value, timeout));
        }
        /// <summary>
        /// Default -2 timeout.
        /// </summary>
        public void waitSgnRegisterLower(int typ, int idx, int sidx, double value) {
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_lower_s(handle, typ, idx, sidx, value, -2));
        }
        /// <summary>
        /// Callback-based form.
        /// </summary>
        public void waitSgnRegisterLower(int typ, int idx, int sidx, double value, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_lower_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void waitSgnRegisterLower(int typ, int idx, int sidx, double value, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_sgn_register_lower_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Passes both a uint `mask` and a uint `value` after the register triple. How they combine
        /// is decided by the native call, not here.
        /// </summary>
        public void modifyBitsInt32Register(int typ, int idx, int sidx, uint mask, uint value, int timeout) {
            Dsa.checkError(DsaCIface.dsa_modify_bits_int32_register_s(handle, typ, idx, sidx, mask, value, timeout));
        }
        /// <summary>
        /// Default -2 timeout.
        /// </summary>
        public void modifyBitsInt32Register(int typ, int idx, int sidx, uint mask, uint value) {
            Dsa.checkError(DsaCIface.dsa_modify_bits_int32_register_s(handle, typ, idx, sidx, mask, value, -2));
        }
        /// <summary>
        /// Callback-based form. The mask and value precede the shared handler and the local handle.
        /// </summary>
        public void modifyBitsInt32Register(int typ, int idx, int sidx, uint mask, uint value, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_modify_bits_int32_register_a(handle, typ, idx, sidx, mask, value, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void modifyBitsInt32Register(int typ, int idx, int sidx, uint mask, uint value, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_modify_bits_int32_register_a(handle, typ, idx, sidx, mask, value, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// The native entry point always takes six register slots of (`typ`, `idx`, `sidx`, `val`).
        /// This two-register overload fills slots 1 and 2 from the caller and pads the other four
        /// with 0, (uint)0, 0 and the placeholder `DsaId`. For example, a call with registers A and
        /// B sends A, B and then four padding slots.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int timeout) {
            // One placeholder `DsaId` built from 0 is reused for every padded slot in the call.
            DsaId dummy = new DsaId(0);
            // The padding repeats in groups of four arguments per unused slot. The `(uint)0` casts
            // match the uint `idx` parameters.
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, timeout));
        }
        /// <summary>
        /// Same padding with the timeout written as the long literal -2L, which gives the same
        /// value as the -2 used elsewhere.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2) {
            DsaId dummy = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, -2L));
        }
        /// <summary>
        /// Callback-based two-register form. The handler is pinned before the placeholder is built,
        /// and both are ready before the native call.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            DsaId dummy = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant with the same four padded slots.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            DsaId dummy = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// The three-register overload fills slots 1 to 3 from the caller and pads slots 4 to 6,
        /// leaving three padding groups.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int timeout) {
            DsaId dummy = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, timeout));
        }
        /// <summary>
        /// Default -2L timeout with three padded slots.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3) {
            DsaId dummy = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, -2L));
        }
        /// <summary>
        /// Callback-based three-register form. The padding is identical to the blocking form.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            DsaId dummy = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, Dsa.Handler handler) {
            int localHandle = dsaPin.pin(handler, null);
            DsaId dummy = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// The four-register overload leaves only slots 5 and 6 to be padded.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, int timeout) {
            DsaId dummy = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, timeout));
        }
        /// <summary>
        /// Default -2L timeout with two padded slots.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4) {
            DsaId dummy = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, -2L));
        }
        /// <summary>
        /// Callback-based four-register form. The placeholder is built before pinning, which has no
        /// effect on the arguments passed.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, Dsa.Handler handler, object param) {
            DsaId dummy = new DsaId(0);
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant with the same two padded slots.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, Dsa.Handler handler) {
            DsaId dummy = new DsaId(0);
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, 0, (uint)0, 0, dummy, 0, (uint)0, 0, dummy, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// The five-register overload pads only slot 6.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, int typ5, uint idx5, int sidx5, DsaId val5, int timeout) {
            DsaId dummy = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, 0, (uint)0, 0, dummy, timeout));
        }
        /// <summary>
        /// Default -2L timeout with one padded slot.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, int typ5, uint idx5, int sidx5, DsaId val5) {
            DsaId dummy = new DsaId(0);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, 0, (uint)0, 0, dummy, -2L));
        }
        /// <summary>
        /// Callback-based five-register form.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, int typ5, uint idx5, int sidx5, DsaId val5, Dsa.Handler handler, object param) {
            DsaId dummy = new DsaId(0);
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, 0, (uint)0, 0, dummy, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// Null-param variant.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, int typ5, uint idx5, int sidx5, DsaId val5, Dsa.Handler handler) {
            DsaId dummy = new DsaId(0);
            int localHandle = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, 0, (uint)0, 0, dummy, dsaPin.localDsaHandler, localHandle));
        }
        /// <summary>
        /// The six-register overload fills every slot from the caller, so no placeholder `DsaId` is
        /// created.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, int typ5, uint idx5, int sidx5, DsaId val5, int typ6, uint idx6, int sidx6, DsaId val6, int timeout) {
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, typ6, idx6, sidx6, val6, timeout));
        }
        /// <summary>
        /// Default -2L timeout with all six slots supplied.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, int typ5, uint idx5, int sidx5, DsaId val5, int typ6, uint idx6, int sidx6, DsaId val6) {
            Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, typ6, idx6, sidx6, val6, -2L));
        }
        /// <summary>
        /// Callback-based six-register form. It is the only callback-based overload of
        /// `setSeveralRegisters` without padding, and it pins the handler and param before the call
        /// like the rest.
        /// </summary>
        public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1, int typ2, uint idx2, int sidx2, DsaId val2, int typ3, uint idx3, int sidx3, DsaId val3, int typ4, uint idx4, int sidx4, DsaId val4, int typ5, uint idx5, int sidx5, DsaId val5, int typ6, uint idx6, int sidx6, DsaId val6, Dsa.Handler handler, object param) {
            int localHandle = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, typ6, idx6, sidx6, val6, dsaPin.localDsaHandler, localHandle));
        }
    }
}
