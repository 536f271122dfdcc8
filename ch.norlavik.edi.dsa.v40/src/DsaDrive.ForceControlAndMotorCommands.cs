/*
 * Forwards drive commands for force control, filters, power, setpoints, homing and profiled moves
 * to the native DsaCIface layer, each addressed by the drive's handle. Most commands have two
 * forms: an _s entry point that takes a timeout, and an _a entry point that takes a callback. The
 * callback form first registers the caller's handler and object with dsaPin.pin, then passes
 * dsaPin.localDsaHandler and the int token it got back. Overloads without a timeout, speed,
 * acceleration or jerk fill in fixed values before forwarding. Every native status goes through
 * Dsa.checkError, and no method here returns a value.
 */
namespace ch.norlavik.edi.dsa.v40
{
    public partial class DsaDrive : DsaDriveBase, DsaDeviceBase, DsaDevice
    {

        /// <summary>
        /// Force control is started only through callback forms here. The pin has to run before the
        /// native call because its int result is one of that call's arguments. Without a
        /// force_duration argument, the _ex1 entry point is used.
        /// </summary>
        public void forceControlNew(double force_reference, double transition_duration, double force_range,
            Dsa.Handler handler, object param)
        {
            // The token returned here and dsaPin.localDsaHandler go to the native side together.
            // The handler itself is never passed directly.
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(
                DsaCIface.dsa_force_control_new_ex1_a(handle, force_reference, transition_duration, force_range,
                    dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Same as the overload above, except that the handler is pinned with a null object, so no
        /// user state is registered with it.
        /// </summary>
        public void forceControlNew(double force_reference, double transition_duration, double force_range,
            Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(
                DsaCIface.dsa_force_control_new_ex1_a(handle, force_reference, transition_duration, force_range,
                    dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Adding force_duration switches the native call from _ex1 to _ex2. The other three values
        /// keep the same meaning and order as in the shorter overloads.
        /// </summary>
        public void forceControlNew(double force_reference, double transition_duration, double force_range,
            double force_duration, Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(
                DsaCIface.dsa_force_control_new_ex2_a(handle, force_reference, transition_duration, force_range,
                    force_duration, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only form of the _ex2 start. The handler is pinned with a null object before the
        /// call.
        /// </summary>
        public void forceControlNew(double force_reference, double transition_duration, double force_range,
            double force_duration, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(
                DsaCIface.dsa_force_control_new_ex2_a(handle, force_reference, transition_duration, force_range,
                    force_duration, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// The caller's timeout reaches the native layer unchanged. Nothing here range-checks it,
        /// so zero and negative values are forwarded as given.
        /// </summary>
        public void forceControlWait(int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_force_control_wait_s(handle, timeout));
        }

        /// <summary>
        /// Uses -2 as the timeout. Almost every timeout-less overload in this class passes the same
        /// value; homingStart() is the only exception.
        /// </summary>
        public void forceControlWait() => Dsa.checkError(DsaCIface.dsa_force_control_wait_s(handle, -2));

        /// <summary>
        /// Callback form of the wait. Pinning happens first because the token it yields is passed
        /// as the last native argument.
        /// </summary>
        public void forceControlWait(Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_force_control_wait_a(handle, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Pins the handler with a null object and otherwise matches the overload above.
        /// </summary>
        public void forceControlWait(Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_force_control_wait_a(handle, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// The bool is forwarded as-is. Enabling and disabling share one entry point, with the flag
        /// as the only difference.
        /// </summary>
        public void forceControlSetEnable(bool enable, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_force_control_set_enable_s(handle, enable, timeout));
        }

        /// <summary>
        /// Shorthand that forwards the flag with the fixed timeout of -2.
        /// </summary>
        public void forceControlSetEnable(bool enable) =>
            Dsa.checkError(DsaCIface.dsa_force_control_set_enable_s(handle, enable, -2));

        /// <summary>
        /// Callback variant of the enable switch. The pin comes before the native call so its token
        /// can be passed along with dsaPin.localDsaHandler.
        /// </summary>
        public void forceControlSetEnable(bool enable, Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_force_control_set_enable_a(handle, enable, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only variant: the handler is pinned with a null object.
        /// </summary>
        public void forceControlSetEnable(bool enable, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_force_control_set_enable_a(handle, enable, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Stores a default force range through its own native entry point. Each forceControlNew
        /// overload still sends its own explicit force_range argument.
        /// </summary>
        public void forceControlSetDefaultForceRange(double force_range, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_force_control_set_default_force_range_s(handle, force_range, timeout));
        }

        /// <summary>
        /// Same as the timeout form, with -2 substituted for the timeout.
        /// </summary>
        public void forceControlSetDefaultForceRange(double force_range) => Dsa.checkError(
            DsaCIface.dsa_force_control_set_default_force_range_s(handle, force_range, -2));

        /// <summary>
        /// Callback form for the default force range. The value is forwarded unchanged after the
        /// handler and object are pinned.
        /// </summary>
        public void forceControlSetDefaultForceRange(double force_range, Dsa.Handler handler,
            object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(
                DsaCIface.dsa_force_control_set_default_force_range_a(handle, force_range, dsaPin.localDsaHandler,
                    param1));
        }

        /// <summary>
        /// Handler-only form; the handler is pinned with a null object.
        /// </summary>
        public void forceControlSetDefaultForceRange(double force_range, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(
                DsaCIface.dsa_force_control_set_default_force_range_a(handle, force_range, dsaPin.localDsaHandler,
                    param1));
        }

        /// <summary>
        /// Stores a default force duration. Only the _ex2 overloads of forceControlNew send a
        /// duration explicitly; the _ex1 overloads send none.
        /// </summary>
        public void forceControlSetDefaultForceDuration(double force_duration, int timeout)
        {
            Dsa.checkError(
                DsaCIface.dsa_force_control_set_default_force_duration_s(handle, force_duration, timeout));
        }

        /// <summary>
        /// Fixed-timeout shorthand that passes -2.
        /// </summary>
        public void forceControlSetDefaultForceDuration(double force_duration) => Dsa.checkError(
            DsaCIface.dsa_force_control_set_default_force_duration_s(handle, force_duration, -2));

        /// <summary>
        /// Callback form for the default duration: pin first, then forward the value with the
        /// token.
        /// </summary>
        public void forceControlSetDefaultForceDuration(double force_duration, Dsa.Handler handler,
            object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(
                DsaCIface.dsa_force_control_set_default_force_duration_a(handle, force_duration,
                    dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only form; pins with a null object.
        /// </summary>
        public void forceControlSetDefaultForceDuration(double force_duration, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(
                DsaCIface.dsa_force_control_set_default_force_duration_a(handle, force_duration,
                    dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Ten doubles and the timeout are forwarded in the exact order received. All ten share the
        /// type double, so swapping two of them compiles silently and sends different values to the
        /// drive.
        /// </summary>
        public void forceControlDualAxesOn(double pcb_min_pos, double pcb_max_pos, double abs_speed,
            double abs_acc, double rel_pos, double rel_speed, double rel_acc, double force_ref,
            double delta_force_window, double time_window, int timeout)
        {
            Dsa.checkError(
                DsaCIface.dsa_force_control_dual_axes_on_s(handle, pcb_min_pos, pcb_max_pos, abs_speed, abs_acc,
                    rel_pos, rel_speed, rel_acc, force_ref, delta_force_window, time_window, timeout));
        }

        /// <summary>
        /// The same ten values with -2 as the timeout. The parameter order must match the timeout
        /// form one for one.
        /// </summary>
        public void forceControlDualAxesOn(double pcb_min_pos, double pcb_max_pos, double abs_speed,
            double abs_acc, double rel_pos, double rel_speed, double rel_acc, double force_ref,
            double delta_force_window, double time_window) => Dsa.checkError(
            DsaCIface.dsa_force_control_dual_axes_on_s(handle, pcb_min_pos, pcb_max_pos, abs_speed, abs_acc,
                rel_pos, rel_speed, rel_acc, force_ref, delta_force_window, time_window, -2));

        /// <summary>
        /// Callback version: the token from dsaPin.pin replaces the timeout as the trailing
        /// argument after the ten doubles.
        /// </summary>
        public void forceControlDualAxesOn(double pcb_min_pos, double pcb_max_pos, double abs_speed,
            double abs_acc, double rel_pos, double rel_speed, double rel_acc, double force_ref,
            double delta_force_window, double time_window, Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(
                DsaCIface.dsa_force_control_dual_axes_on_a(handle, pcb_min_pos, pcb_max_pos, abs_speed, abs_acc,
                    rel_pos, rel_speed, rel_acc, force_ref, delta_force_window, time_window, dsaPin.localDsaHandler,
                    param1));
        }

        /// <summary>
        /// Pins the handler with a null object and forwards the same ten doubles.
        /// </summary>
        public void forceControlDualAxesOn(double pcb_min_pos, double pcb_max_pos, double abs_speed,
            double abs_acc, double rel_pos, double rel_speed, double rel_acc, double force_ref,
            double delta_force_window, double time_window, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(
                DsaCIface.dsa_force_control_dual_axes_on_a(handle, pcb_min_pos, pcb_max_pos, abs_speed, abs_acc,
                    rel_pos, rel_speed, rel_acc, force_ref, delta_force_window, time_window, dsaPin.localDsaHandler,
                    param1));
        }

        /// <summary>
        /// Six doubles, then the timeout, are forwarded positionally. As with the on command, an
        /// argument mix-up among same-typed values cannot be caught by the compiler.
        /// </summary>
        public void forceControlDualAxesOff(double abs_pos, double abs_speed, double abs_acc,
            double rel_pos, double rel_speed, double rel_acc, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_force_control_dual_axes_off_s(handle, abs_pos, abs_speed, abs_acc, rel_pos,
                rel_speed, rel_acc, timeout));
        }

        /// <summary>
        /// Shorthand with a fixed timeout of -2.
        /// </summary>
        public void forceControlDualAxesOff(double abs_pos, double abs_speed, double abs_acc, double rel_pos,
            double rel_speed, double rel_acc) => Dsa.checkError(
            DsaCIface.dsa_force_control_dual_axes_off_s(handle, abs_pos, abs_speed, abs_acc, rel_pos, rel_speed,
                rel_acc, -2));

        /// <summary>
        /// Callback form of the off command; the pin must happen first because its token is an
        /// argument.
        /// </summary>
        public void forceControlDualAxesOff(double abs_pos, double abs_speed, double abs_acc, double rel_pos,
            double rel_speed, double rel_acc, Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_force_control_dual_axes_off_a(handle, abs_pos, abs_speed, abs_acc,
                rel_pos, rel_speed, rel_acc, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only form; the handler is pinned with a null object.
        /// </summary>
        public void forceControlDualAxesOff(double abs_pos, double abs_speed, double abs_acc, double rel_pos,
            double rel_speed, double rel_acc, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_force_control_dual_axes_off_a(handle, abs_pos, abs_speed, abs_acc,
                rel_pos, rel_speed, rel_acc, dsaPin.localDsaHandler, param1));
        }


        /// <summary>
        /// The int depth comes first, followed by five coefficients in yk1, yk2, xk, xk1, xk2
        /// order. All four filter setters in this file share this exact signature and differ only
        /// in the native entry point they call, so picking the wrong method or misordering
        /// coefficients both compile.
        /// </summary>
        public void setAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff,
                xk1_coeff, xk2_coeff, timeout));
        }

        /// <summary>
        /// Forwards the same six values with -2 as the timeout.
        /// </summary>
        public void setAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff) => Dsa.checkError(
            DsaCIface.dsa_set_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff,
                xk2_coeff, -2));

        /// <summary>
        /// Callback form: pins handler and object, then passes the token after the five
        /// coefficients.
        /// </summary>
        public void setAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff, Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff,
                xk1_coeff, xk2_coeff, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only form with a null object pinned.
        /// </summary>
        public void setAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff,
                xk1_coeff, xk2_coeff, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Same argument layout as setAdvancedFilter, but sent to the tilt filter entry point.
        /// </summary>
        public void setTiltAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_tilt_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff,
                xk1_coeff, xk2_coeff, timeout));
        }

        /// <summary>
        /// Tilt filter shorthand that passes -2 as the timeout.
        /// </summary>
        public void setTiltAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff) => Dsa.checkError(
            DsaCIface.dsa_set_tilt_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff,
                xk2_coeff, -2));

        /// <summary>
        /// Callback form for the tilt filter; pinning precedes the native call.
        /// </summary>
        public void setTiltAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff, Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_tilt_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff,
                xk1_coeff, xk2_coeff, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only tilt filter form; pins with a null object.
        /// </summary>
        public void setTiltAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_tilt_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff,
                xk1_coeff, xk2_coeff, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Same argument layout as setAdvancedFilter, routed to the rx filter entry point.
        /// </summary>
        public void setRxAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_rx_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff,
                xk1_coeff, xk2_coeff, timeout));
        }

        /// <summary>
        /// rx filter shorthand with a timeout of -2.
        /// </summary>
        public void setRxAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff) => Dsa.checkError(
            DsaCIface.dsa_set_rx_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff,
                xk2_coeff, -2));

        /// <summary>
        /// Callback form for the rx filter, following the same pin-then-call order.
        /// </summary>
        public void setRxAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff, Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_rx_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff,
                xk1_coeff, xk2_coeff, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only rx filter form; pins with a null object.
        /// </summary>
        public void setRxAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_rx_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff,
                xk1_coeff, xk2_coeff, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Same argument layout as setAdvancedFilter, routed to the ry filter entry point.
        /// </summary>
        public void setRyAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_ry_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff,
                xk1_coeff, xk2_coeff, timeout));
        }

        /// <summary>
        /// ry filter shorthand with a timeout of -2.
        /// </summary>
        public void setRyAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff) => Dsa.checkError(
            DsaCIface.dsa_set_ry_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff,
                xk2_coeff, -2));

        /// <summary>
        /// Callback form for the ry filter.
        /// </summary>
        public void setRyAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff, Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_ry_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff,
                xk1_coeff, xk2_coeff, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only ry filter form; pins with a null object.
        /// </summary>
        public void setRyAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff,
            double xk1_coeff, double xk2_coeff, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_ry_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff,
                xk1_coeff, xk2_coeff, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// The int inWindowMode is forwarded without validation, so any value reaches the native
        /// wait.
        /// </summary>
        public void waitWindowZxt(int inWindowMode, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_wait_window_zxt_s(handle, inWindowMode, timeout));
        }

        /// <summary>
        /// Forwards the mode with -2 as the timeout.
        /// </summary>
        public void waitWindowZxt(int inWindowMode) =>
            Dsa.checkError(DsaCIface.dsa_wait_window_zxt_s(handle, inWindowMode, -2));

        /// <summary>
        /// Callback form of the window wait: the mode and the pinned token are passed together.
        /// </summary>
        public void waitWindowZxt(int inWindowMode, Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_wait_window_zxt_a(handle, inWindowMode, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only form; the handler is pinned with a null object.
        /// </summary>
        public void waitWindowZxt(int inWindowMode, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_wait_window_zxt_a(handle, inWindowMode, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Power-on with an explicit timeout. It carries no other arguments, so the handle alone
        /// selects the drive.
        /// </summary>
        public void powerOn(int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_power_on_s(handle, timeout));
        }

        /// <summary>
        /// Power-on with the fixed timeout -2.
        /// </summary>
        public void powerOn() => Dsa.checkError(DsaCIface.dsa_power_on_s(handle, -2));

        /// <summary>
        /// Callback power-on: the pin runs first so its token can be passed.
        /// </summary>
        public void powerOn(Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_power_on_a(handle, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only power-on; pins with a null object.
        /// </summary>
        public void powerOn(Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_power_on_a(handle, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Power-off with an explicit timeout, the mirror of powerOn(int).
        /// </summary>
        public void powerOff(int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_power_off_s(handle, timeout));
        }

        /// <summary>
        /// Power-off with the fixed timeout -2.
        /// </summary>
        public void powerOff() => Dsa.checkError(DsaCIface.dsa_power_off_s(handle, -2));

        /// <summary>
        /// Callback power-off with a pinned handler and object.
        /// </summary>
        public void powerOff(Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_power_off_a(handle, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only power-off; pins with a null object.
        /// </summary>
        public void powerOff(Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_power_off_a(handle, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Both values are forwarded unchanged. Because flags is a uint, bit patterns with the top
        /// bit set are passed without sign conversion.
        /// </summary>
        public void newSetpoint(int sidx, uint flags, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_new_setpoint_s(handle, sidx, flags, timeout));
        }

        /// <summary>
        /// Forwards sidx and flags with -2 as the timeout.
        /// </summary>
        public void newSetpoint(int sidx, uint flags) =>
            Dsa.checkError(DsaCIface.dsa_new_setpoint_s(handle, sidx, flags, -2));

        /// <summary>
        /// Callback form: sidx and flags go first, then dsaPin.localDsaHandler and the pinned
        /// token.
        /// </summary>
        public void newSetpoint(int sidx, uint flags, Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_new_setpoint_a(handle, sidx, flags, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only form; the handler is pinned with a null object.
        /// </summary>
        public void newSetpoint(int sidx, uint flags, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_new_setpoint_a(handle, sidx, flags, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Same argument shape as newSetpoint, but calls the change entry point instead of the new
        /// one, so the two are easy to confuse at call sites.
        /// </summary>
        public void changeSetpoint(int sidx, uint flags, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_change_setpoint_s(handle, sidx, flags, timeout));
        }

        /// <summary>
        /// Forwards sidx and flags with -2 as the timeout.
        /// </summary>
        public void changeSetpoint(int sidx, uint flags) =>
            Dsa.checkError(DsaCIface.dsa_change_setpoint_s(handle, sidx, flags, -2));

        /// <summary>
        /// Callback form of changeSetpoint; the pin precedes the call.
        /// </summary>
        public void changeSetpoint(int sidx, uint flags, Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_change_setpoint_a(handle, sidx, flags, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only form; the handler is pinned with a null object.
        /// </summary>
        public void changeSetpoint(int sidx, uint flags, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_change_setpoint_a(handle, sidx, flags, dsaPin.localDsaHandler, param1));
        }


        /// <summary>
        /// Starts homing with the caller's timeout, forwarded as-is.
        /// </summary>
        public void homingStart(int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_homing_start_s(handle, timeout));
        }

        /// <summary>
        /// Unlike the other timeout-less overloads, this one passes 10000 rather than -2. Changing
        /// one default does not change the other.
        /// </summary>
        public void homingStart() => Dsa.checkError(DsaCIface.dsa_homing_start_s(handle, 10000));

        /// <summary>
        /// Callback form of the homing start: pin, then call with the token.
        /// </summary>
        public void homingStart(Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_homing_start_a(handle, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only homing start; pins with a null object.
        /// </summary>
        public void homingStart(Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_homing_start_a(handle, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Forwards one position and the timeout to the step motion entry point.
        /// </summary>
        public void stepMotion(double pos, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_step_motion_s(handle, pos, timeout));
        }

        /// <summary>
        /// Step motion with the fixed timeout -2.
        /// </summary>
        public void stepMotion(double pos) => Dsa.checkError(DsaCIface.dsa_step_motion_s(handle, pos, -2));

        /// <summary>
        /// Callback form of step motion.
        /// </summary>
        public void stepMotion(double pos, Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_step_motion_a(handle, pos, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only step motion; pins with a null object.
        /// </summary>
        public void stepMotion(double pos, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_step_motion_a(handle, pos, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Supplying a jerk value selects the _ex entry point. C# overload resolution matters for
        /// the 4-argument calls here. startProfiledMovement(10.0, 5.0, 1.0, 100) binds to the
        /// int-timeout overload below, sending acc 1.0 and timeout 100 to the non-_ex call.
        /// startProfiledMovement(10.0, 5.0, 1.0, 100.0) binds to the jerk overload, sending jerk
        /// 100.0 with timeout -2.
        /// </summary>
        public void startProfiledMovement(double pos, double speed, double acc, double jerkTime,
            int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_start_profiled_movement_ex_s(handle, pos, speed, acc, jerkTime, timeout));
        }

        /// <summary>
        /// Sends the jerk through the _ex entry point with -2 as the timeout. A double fourth
        /// argument lands here; an int fourth argument does not.
        /// </summary>
        public void startProfiledMovement(double pos, double speed, double acc, double jerk) => Dsa.checkError(
            DsaCIface.dsa_start_profiled_movement_ex_s(handle, pos, speed, acc, jerk, -2));

        /// <summary>
        /// Without a jerk value, the non-_ex entry point is used and no jerk argument is sent at
        /// all.
        /// </summary>
        public void startProfiledMovement(double pos, double speed, double acc, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_start_profiled_movement_s(handle, pos, speed, acc, timeout));
        }

        /// <summary>
        /// Position, speed and acceleration with -2 as the timeout.
        /// </summary>
        public void startProfiledMovement(double pos, double speed, double acc) =>
            Dsa.checkError(DsaCIface.dsa_start_profiled_movement_s(handle, pos, speed, acc, -2));

        /// <summary>
        /// Acceleration is filled with 0.0. A call such as startProfiledMovement(1.0, 2.0, 3) lands
        /// here with timeout 3, not as an acceleration of 3.
        /// </summary>
        public void startProfiledMovement(double pos, double speed, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_start_profiled_movement_s(handle, pos, speed, 0.0, timeout));
        }

        /// <summary>
        /// Position and speed, with 0.0 for acceleration and -2 for the timeout.
        /// </summary>
        public void startProfiledMovement(double pos, double speed) =>
            Dsa.checkError(DsaCIface.dsa_start_profiled_movement_s(handle, pos, speed, 0.0, -2));

        /// <summary>
        /// Speed and acceleration are both sent as 0.0. With an int second argument,
        /// startProfiledMovement(1.0, 500) binds here and treats 500 as the timeout.
        /// </summary>
        public void startProfiledMovement(double pos, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_start_profiled_movement_s(handle, pos, 0.0, 0.0, timeout));
        }

        /// <summary>
        /// Position only, sending 0.0 for speed and acceleration and -2 for the timeout.
        /// </summary>
        public void startProfiledMovement(double pos) =>
            Dsa.checkError(DsaCIface.dsa_start_profiled_movement_s(handle, pos, 0.0, 0.0, -2));

        /// <summary>
        /// Callback form that uses the _ex entry point, with jerkTime placed before the handler and
        /// token.
        /// </summary>
        public void startProfiledMovement(double pos, double speed, double acc, double jerkTime,
            Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_start_profiled_movement_ex_a(handle, pos, speed, acc, jerkTime,
                dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only _ex form; the handler is pinned with a null object.
        /// </summary>
        public void startProfiledMovement(double pos, double speed, double acc, double jerkTime,
            Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_start_profiled_movement_ex_a(handle, pos, speed, acc, jerkTime,
                dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Callback form without jerk, routed to the non-_ex entry point, as in the synchronous
        /// forms.
        /// </summary>
        public void startProfiledMovement(double pos, double speed, double acc, Dsa.Handler handler,
            object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(
                DsaCIface.dsa_start_profiled_movement_a(handle, pos, speed, acc, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only form without jerk; pins with a null object.
        /// </summary>
        public void startProfiledMovement(double pos, double speed, double acc, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(
                DsaCIface.dsa_start_profiled_movement_a(handle, pos, speed, acc, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Callback form that fills acceleration with 0.0.
        /// </summary>
        public void startProfiledMovement(double pos, double speed, Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_start_profiled_movement_a(handle, pos, speed, 0.0, dsaPin.localDsaHandler,
                param1));
        }

        /// <summary>
        /// Handler-only form that fills acceleration with 0.0.
        /// </summary>
        public void startProfiledMovement(double pos, double speed, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_start_profiled_movement_a(handle, pos, speed, 0.0, dsaPin.localDsaHandler,
                param1));
        }

        /// <summary>
        /// Callback form that fills both speed and acceleration with 0.0.
        /// </summary>
        public void startProfiledMovement(double pos, Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(
                DsaCIface.dsa_start_profiled_movement_a(handle, pos, 0.0, 0.0, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only form that fills both speed and acceleration with 0.0.
        /// </summary>
        public void startProfiledMovement(double pos, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(
                DsaCIface.dsa_start_profiled_movement_a(handle, pos, 0.0, 0.0, dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Relative move with every profile value and a timeout, forwarded to the relative _ex
        /// entry point.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos, double speed, double acc, double jerk,
            int timeout)
        {
            Dsa.checkError(
                DsaCIface.dsa_start_relative_profiled_movement_ex_s(handle, relativePos, speed, acc, jerk, timeout));
        }

        /// <summary>
        /// Same values with -2 as the timeout. A double fourth argument selects this overload; an
        /// int one selects the timeout overload below.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos, double speed, double acc,
            double jerk) => Dsa.checkError(
            DsaCIface.dsa_start_relative_profiled_movement_ex_s(handle, relativePos, speed, acc, jerk, -2));

        /// <summary>
        /// Unlike the absolute moves, an omitted jerk does not switch to a non-_ex call. It is sent
        /// as -1.0 through the _ex entry point. For example, startRelativeProfiledMovement(2.5,
        /// 10.0, 50.0, 200) calls the _ex_s entry point with 2.5, 10.0, 50.0, -1.0 and 200.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos, double speed, double acc, int timeout)
        {
            Dsa.checkError(
                DsaCIface.dsa_start_relative_profiled_movement_ex_s(handle, relativePos, speed, acc, -1.0, timeout));
        }

        /// <summary>
        /// Sends acceleration with jerk -1.0 and timeout -2.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos, double speed, double acc) =>
            Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_s(handle, relativePos, speed, acc, -1.0, -2));

        /// <summary>
        /// Acceleration is sent as 0.0 and jerk as -1.0, still through the _ex entry point.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos, double speed, int timeout)
        {
            Dsa.checkError(
                DsaCIface.dsa_start_relative_profiled_movement_ex_s(handle, relativePos, speed, 0.0, -1.0, timeout));
        }

        /// <summary>
        /// Speed only, with acceleration 0.0, jerk -1.0 and timeout -2.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos, double speed) =>
            Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_s(handle, relativePos, speed, 0.0, -1.0, -2));

        /// <summary>
        /// Only this position-only form, and its callback counterparts, use the plain relative
        /// entry point. That entry point takes no speed, acceleration or jerk, so nothing is filled
        /// in, unlike the 0.0 fill of the absolute position-only forms.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_s(handle, relativePos, timeout));
        }

        /// <summary>
        /// Relative position with -2 as the timeout, via the plain entry point.
        /// startRelativeProfiledMovement(1.0, 500) instead binds to the int-timeout overload above.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos) =>
            Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_s(handle, relativePos, -2));

        /// <summary>
        /// Callback form of the full relative move through the _ex entry point.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos, double speed, double acc, double jerk,
            Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_a(handle, relativePos, speed, acc, jerk,
                dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only full relative move; pins with a null object.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos, double speed, double acc, double jerk,
            Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_a(handle, relativePos, speed, acc, jerk,
                dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Callback form that sends -1.0 for the jerk, matching the synchronous forms' choice of
        /// the _ex entry point.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos, double speed, double acc,
            Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_a(handle, relativePos, speed, acc, -1.0,
                dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only form that sends -1.0 for the jerk.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos, double speed, double acc,
            Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_a(handle, relativePos, speed, acc, -1.0,
                dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Callback form that sends 0.0 for acceleration and -1.0 for the jerk.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos, double speed, Dsa.Handler handler,
            object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_a(handle, relativePos, speed, 0.0, -1.0,
                dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only form that sends 0.0 for acceleration and -1.0 for the jerk.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos, double speed, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_a(handle, relativePos, speed, 0.0, -1.0,
                dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Callback form via the plain relative entry point, with no profile values.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos, Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_a(handle, relativePos,
                dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only form via the plain relative entry point; pins with a null object.
        /// </summary>
        public void startRelativeProfiledMovement(double relativePos, Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_a(handle, relativePos,
                dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// The int depth precedes the profile values, and a jerk selects the _ex entry point.
        /// setProfiledMovement(0, 10.0, 5.0, 1.0, 100) binds to the int-timeout overload below,
        /// whereas 100.0 in the last position binds here as the jerk.
        /// </summary>
        public void setProfiledMovement(int depth, double pos, double speed, double acc, double jerk,
            int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_profiled_movement_ex_s(handle, depth, pos, speed, acc, jerk, timeout));
        }

        /// <summary>
        /// Full profile with -2 as the timeout.
        /// </summary>
        public void setProfiledMovement(int depth, double pos, double speed, double acc, double jerk) =>
            Dsa.checkError(DsaCIface.dsa_set_profiled_movement_ex_s(handle, depth, pos, speed, acc, jerk, -2));

        /// <summary>
        /// Without jerk, the non-_ex entry point is used with depth, position, speed and
        /// acceleration.
        /// </summary>
        public void setProfiledMovement(int depth, double pos, double speed, double acc, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_profiled_movement_s(handle, depth, pos, speed, acc, timeout));
        }

        /// <summary>
        /// Depth, position, speed and acceleration with -2 as the timeout.
        /// </summary>
        public void setProfiledMovement(int depth, double pos, double speed, double acc) =>
            Dsa.checkError(DsaCIface.dsa_set_profiled_movement_s(handle, depth, pos, speed, acc, -2));

        /// <summary>
        /// Acceleration is sent as 0.0. An int third profile argument lands here as the timeout
        /// rather than as acceleration.
        /// </summary>
        public void setProfiledMovement(int depth, double pos, double speed, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_profiled_movement_s(handle, depth, pos, speed, 0.0, timeout));
        }

        /// <summary>
        /// Depth, position and speed with 0.0 acceleration and timeout -2.
        /// </summary>
        public void setProfiledMovement(int depth, double pos, double speed) =>
            Dsa.checkError(DsaCIface.dsa_set_profiled_movement_s(handle, depth, pos, speed, 0.0, -2));

        /// <summary>
        /// Speed and acceleration are both sent as 0.0. setProfiledMovement(0, 1.0, 500) binds
        /// here, treating 500 as the timeout.
        /// </summary>
        public void setProfiledMovement(int depth, double pos, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_profiled_movement_s(handle, depth, pos, 0.0, 0.0, timeout));
        }

        /// <summary>
        /// Depth and position only, with 0.0 for speed and acceleration and -2 for the timeout.
        /// </summary>
        public void setProfiledMovement(int depth, double pos) =>
            Dsa.checkError(DsaCIface.dsa_set_profiled_movement_s(handle, depth, pos, 0.0, 0.0, -2));

        /// <summary>
        /// Callback form of the full profile through the _ex entry point.
        /// </summary>
        public void setProfiledMovement(int depth, double pos, double speed, double acc, double jerk,
            Dsa.Handler handler, object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_profiled_movement_ex_a(handle, depth, pos, speed, acc, jerk,
                dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Handler-only full profile form; pins with a null object.
        /// </summary>
        public void setProfiledMovement(int depth, double pos, double speed, double acc, double jerk,
            Dsa.Handler handler)
        {
            int param1 = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_profiled_movement_ex_a(handle, depth, pos, speed, acc, jerk,
                dsaPin.localDsaHandler, param1));
        }

        /// <summary>
        /// Callback form without jerk, routed to the non-_ex entry point after the pin.
        /// </summary>
        public void setProfiledMovement(int depth, double pos, double speed, double acc, Dsa.Handler handler,
            object param)
        {
            int param1 = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_profiled_movement_a(handle, depth, pos, speed, acc,
                dsaPin.localDsaHandler, param1));
        }
    }
}
