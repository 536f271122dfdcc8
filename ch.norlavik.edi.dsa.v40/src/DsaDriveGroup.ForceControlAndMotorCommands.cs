/*
 * Forwards a drive group's force-control, filter, power, setpoint, homing and motion commands to
 * DsaCIface native entry points. Each call passes the group's handle, and Dsa.checkError receives
 * the native return value. Most commands come in four overloads: one takes an explicit timeout,
 * one passes -2 in place of a timeout, and two take a Dsa.Handler. The handler forms call the
 * matching "_a" entry point and pass dsaPin.localDsaHandler with the int that dsaPin.pin returns
 * for the handler and param; the forms without param pin null. These methods keep no state of
 * their own besides reading handle and dsaPin, so any required call order is enforced by the
 * native layer, not here.
 */
using System;

namespace ch.norlavik.edi.dsa.v40
{
  public partial class DsaDriveGroup : DsaDriveBase, DsaDeviceBase
  {
    //-------------------- Force Control commands ---------------------------

    public void forceControlNew(double force_reference, double transition_duration, Dsa.Handler handler, object param)
    {
      // Pinning comes first because its int result is an argument to the native call. It also
      // means the handler is pinned even when checkError then rejects the call. The native side
      // never receives the caller's handler directly; it receives dsaPin.localDsaHandler plus this
      // int.
      int pinHandle = dsaPin.pin(handler, param);
      // Only the reference force and transition duration go to this entry point. The force_range
      // and force_duration overloads below use the ex1 and ex2 entry points instead.
      Dsa.checkError(DsaCIface.dsa_force_control_new_a(handle, force_reference, transition_duration,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// Identical to the overload above except that null is pinned as the param.
    /// </summary>
    public void forceControlNew(double force_reference, double transition_duration, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_force_control_new_a(handle, force_reference, transition_duration,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// Switches to the ex1 entry point, which takes force_range as an extra argument between
    /// transition_duration and the handler pair.
    /// </summary>
    public void forceControlNew(double force_reference, double transition_duration, double force_range, Dsa.Handler handler, object param)
    {
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_force_control_new_ex1_a(handle, force_reference, transition_duration, force_range,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// Same ex1 call as above with a null param pinned.
    /// </summary>
    public void forceControlNew(double force_reference, double transition_duration, double force_range, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_force_control_new_ex1_a(handle, force_reference, transition_duration, force_range,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// Uses the ex2 entry point, which extends ex1 by one more argument, force_duration. Each step
    /// from new_a to ex1 to ex2 inserts one double before the handler pair. Because all four values
    /// are doubles, a swapped pair still compiles, so the argument order matters.
    /// </summary>
    public void forceControlNew(double force_reference, double transition_duration, double force_range, double force_duration, Dsa.Handler handler, object param)
    {
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_force_control_new_ex2_a(handle, force_reference, transition_duration, force_range, force_duration,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// Same ex2 call as above with a null param pinned.
    /// </summary>
    public void forceControlNew(double force_reference, double transition_duration, double force_range, double force_duration, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_force_control_new_ex2_a(handle, force_reference, transition_duration, force_range, force_duration,
        dsaPin.localDsaHandler, pinHandle));
    }
   
    /// <summary>
    /// The caller's timeout is passed through to the native wait unchanged.
    /// </summary>
    public void forceControlWait(int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_force_control_wait_s(handle, timeout));
    }

    /// <summary>
    /// Passes -2 where the other overload takes the caller's timeout. Every overload in this file
    /// without a timeout or handler does the same, except homingStart().
    /// </summary>
    public void forceControlWait()
    {
      Dsa.checkError(DsaCIface.dsa_force_control_wait_s(handle, -2));
    }

    /// <summary>
    /// The handler form of the wait takes no timeout at all. It calls dsa_force_control_wait_a with
    /// only the handle and the pinned handler pair.
    /// </summary>
    public void forceControlWait(Dsa.Handler handler, object param)
    {
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_force_control_wait_a(handle,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// Same as above with a null param pinned.
    /// </summary>
    public void forceControlWait(Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_force_control_wait_a(handle,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// The enable flag and the caller's timeout both go straight to the native call.
    /// </summary>
    public void forceControlSetEnable(bool enable, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_force_control_set_enable_s(handle, enable, timeout));
    }

    /// <summary>
    /// Same call as above with -2 as the timeout.
    /// </summary>
    public void forceControlSetEnable(bool enable)
    {
      Dsa.checkError(DsaCIface.dsa_force_control_set_enable_s(handle, enable, -2));
    }

    /// <summary>
    /// Pins before the native call, then passes the enable flag followed by the handler pair.
    /// </summary>
    public void forceControlSetEnable(bool enable, Dsa.Handler handler, object param)
    {
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_force_control_set_enable_a(handle, enable,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// Same as above with a null param pinned.
    /// </summary>
    public void forceControlSetEnable(bool enable, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_force_control_set_enable_a(handle, enable,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// force_range is forwarded without any range check, so validation of its value rests with the
    /// native function and checkError.
    /// </summary>
    public void forceControlSetDefaultForceRange(double force_range, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_force_control_set_default_force_range_s(handle, force_range, timeout));
    }

    /// <summary>
    /// Same call as above with -2 as the timeout.
    /// </summary>
    public void forceControlSetDefaultForceRange(double force_range)
    {
      Dsa.checkError(DsaCIface.dsa_force_control_set_default_force_range_s(handle, force_range, -2));
    }

    /// <summary>
    /// Handler form of the default-range setter; the handler pair is passed where the timeout would
    /// be.
    /// </summary>
    public void forceControlSetDefaultForceRange(double force_range, Dsa.Handler handler, object param)
    {
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_force_control_set_default_force_range_a(handle, force_range,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// Same as above with a null param pinned.
    /// </summary>
    public void forceControlSetDefaultForceRange(double force_range, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_force_control_set_default_force_range_a(handle, force_range,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// force_duration is forwarded unchecked along with the caller's timeout.
    /// </summary>
    public void forceControlSetDefaultForceDuration(double force_duration, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_force_control_set_default_force_duration_s(handle, force_duration, timeout));
    }

    /// <summary>
    /// Same call as above with -2 as the timeout.
    /// </summary>
    public void forceControlSetDefaultForceDuration(double force_duration)
    {
      Dsa.checkError(DsaCIface.dsa_force_control_set_default_force_duration_s(handle, force_duration, -2));
    }

    /// <summary>
    /// Handler form of the default-duration setter, built the same way as the range setter above.
    /// </summary>
    public void forceControlSetDefaultForceDuration(double force_duration, Dsa.Handler handler, object param)
    {
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_force_control_set_default_force_duration_a(handle, force_duration,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// Same as above with a null param pinned.
    /// </summary>
    public void forceControlSetDefaultForceDuration(double force_duration, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_force_control_set_default_force_duration_a(handle, force_duration,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// Ten doubles and the timeout are passed positionally in exactly this order. Because all ten
    /// are doubles, swapping two of them, for example abs_speed and rel_speed, still compiles and
    /// silently sends the wrong values.
    /// </summary>
    public void forceControlDualAxesOn(double pcb_min_pos, double pcb_max_pos, double abs_speed, double abs_acc, double rel_pos,
      double rel_speed, double rel_acc, double force_ref, double delta_force_window, double time_window, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_force_control_dual_axes_on_s(handle, pcb_min_pos, pcb_max_pos, abs_speed, abs_acc, 
      rel_pos, rel_speed, rel_acc, force_ref, delta_force_window, time_window, timeout));
    }

    /// <summary>
    /// Same argument list as above with -2 appended as the timeout.
    /// </summary>
    public void forceControlDualAxesOn(double pcb_min_pos, double pcb_max_pos, double abs_speed, double abs_acc, double rel_pos,
      double rel_speed, double rel_acc, double force_ref, double delta_force_window, double time_window)
    {
      Dsa.checkError(DsaCIface.dsa_force_control_dual_axes_on_s(handle, pcb_min_pos, pcb_max_pos, abs_speed, abs_acc, 
      rel_pos, rel_speed, rel_acc, force_ref, delta_force_window, time_window, -2));
    }

    /// <summary>
    /// Forwards the same ten doubles, then the handler pair where the timeout would be.
    /// </summary>
    public void forceControlDualAxesOn(double pcb_min_pos, double pcb_max_pos, double abs_speed, double abs_acc, double rel_pos,
      double rel_speed, double rel_acc, double force_ref, double delta_force_window, double time_window, Dsa.Handler handler, object param)
    {
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_force_control_dual_axes_on_a(handle, pcb_min_pos, pcb_max_pos, abs_speed, abs_acc, 
        rel_pos, rel_speed, rel_acc, force_ref, delta_force_window, time_window,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// Same as above with a null param pinned.
    /// </summary>
    public void forceControlDualAxesOn(double pcb_min_pos, double pcb_max_pos, double abs_speed, double abs_acc, double rel_pos,
      double rel_speed, double rel_acc, double force_ref, double delta_force_window, double time_window, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_force_control_dual_axes_on_a(handle, pcb_min_pos, pcb_max_pos, abs_speed, abs_acc, 
        rel_pos, rel_speed, rel_acc, force_ref, delta_force_window, time_window,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// Takes six doubles, an absolute triple followed by a relative triple. They reach the native
    /// call in declaration order, so the two triples must not be reordered.
    /// </summary>
    public void forceControlDualAxesOff(double abs_pos, double abs_speed, double abs_acc, double rel_pos, double rel_speed, double rel_acc, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_force_control_dual_axes_off_s(handle, abs_pos, abs_speed, abs_acc, rel_pos, rel_speed, rel_acc, timeout));
    }

    /// <summary>
    /// Same call as above with -2 as the timeout.
    /// </summary>
    public void forceControlDualAxesOff(double abs_pos, double abs_speed, double abs_acc, double rel_pos, double rel_speed, double rel_acc)
    {
      Dsa.checkError(DsaCIface.dsa_force_control_dual_axes_off_s(handle, abs_pos, abs_speed, abs_acc, rel_pos, rel_speed, rel_acc, -2));
    }

    /// <summary>
    /// Handler form of the dual-axes off call, with the same six doubles passed before the pinned
    /// handler pair.
    /// </summary>
    public void forceControlDualAxesOff(double abs_pos, double abs_speed, double abs_acc, double rel_pos, double rel_speed, double rel_acc, Dsa.Handler handler, object param)
    {
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_force_control_dual_axes_off_a(handle, abs_pos, abs_speed, abs_acc, rel_pos, rel_speed, rel_acc,
        dsaPin.localDsaHandler, pinHandle));
    }

    /// <summary>
    /// Same as above with a null param pinned.
    /// </summary>
    public void forceControlDualAxesOff(double abs_pos, double abs_speed, double abs_acc, double rel_pos, double rel_speed, double rel_acc, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_force_control_dual_axes_off_a(handle, abs_pos, abs_speed, abs_acc, rel_pos, rel_speed, rel_acc,
        dsaPin.localDsaHandler, pinHandle));
    }

    //-------------------- Motor commands -----------------------------------

    public void setAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, int timeout)
    {
      // depth is an int and precedes five double coefficients, which are forwarded in the order
      // yk1, yk2, xk, xk1, xk2. The tilt, rx and ry variants below have the same signature and
      // differ only in the native entry points they call, so a copied method must rename both its
      // _s and _a calls.
      Dsa.checkError(DsaCIface.dsa_set_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff, timeout));
    }

    public void setAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff)
    {
      // Same filter call as above with -2 as the timeout.
      Dsa.checkError(DsaCIface.dsa_set_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff, -2));
    }

    public void setAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler, object param)
    {
      // Handler form of the advanced filter call, with the coefficient order unchanged.
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void setAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler)
    {
      // Same as above with a null param pinned.
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void setTiltAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, int timeout)
    {
      // Same argument layout as setAdvancedFilter, but sent to the tilt entry point.
      Dsa.checkError(DsaCIface.dsa_set_tilt_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff, timeout));
    }

    public void setTiltAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff)
    {
      // Same tilt call as above with -2 as the timeout.
      Dsa.checkError(DsaCIface.dsa_set_tilt_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff, -2));
    }

    public void setTiltAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler, object param)
    {
      // Pins the handler, then calls the tilt _a entry point.
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_tilt_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void setTiltAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_tilt_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void setRxAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, int timeout)
    {
      // Same coefficient layout again, sent to the rx entry point.
      Dsa.checkError(DsaCIface.dsa_set_rx_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff, timeout));
    }

    public void setRxAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff)
    {
      // Same rx call as above with -2 as the timeout.
      Dsa.checkError(DsaCIface.dsa_set_rx_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff, -2));
    }

    public void setRxAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler, object param)
    {
      // Handler form of the rx filter call.
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_rx_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void setRxAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_rx_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff,
        dsaPin.localDsaHandler, pinHandle));
    }
 
    public void setRyAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, int timeout)
    {
      // Same coefficient layout again, sent to the ry entry point.
      Dsa.checkError(DsaCIface.dsa_set_ry_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff, timeout));
    }

    public void setRyAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff)
    {
      // Same ry call as above with -2 as the timeout.
      Dsa.checkError(DsaCIface.dsa_set_ry_advanced_filter_s(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff, -2));
    }

    public void setRyAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler, object param)
    {
      // Handler form of the ry filter call.
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_ry_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void setRyAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_ry_advanced_filter_a(handle, depth, yk1_coeff, yk2_coeff, xk_coeff, xk1_coeff, xk2_coeff,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void waitWindowZxt(int inWindowMode, int timeout)
    {
      // inWindowMode is an int passed through without range checking.
      Dsa.checkError(DsaCIface.dsa_wait_window_zxt_s(handle, inWindowMode, timeout));
    }

    public void waitWindowZxt(int inWindowMode)
    {
      // Same wait call as above with -2 as the timeout.
      Dsa.checkError(DsaCIface.dsa_wait_window_zxt_s(handle, inWindowMode, -2));
    }

    public void waitWindowZxt(int inWindowMode, Dsa.Handler handler, object param)
    {
      // Handler form of the window wait; only the mode and the handler pair are sent.
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_wait_window_zxt_a(handle, inWindowMode,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void waitWindowZxt(int inWindowMode, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_wait_window_zxt_a(handle, inWindowMode,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void powerOn(int timeout)
    {
      // Passes only the handle and the caller's timeout.
      Dsa.checkError(DsaCIface.dsa_power_on_s(handle, timeout));
    }

    public void powerOn()
    {
      // Same call as above with -2 as the timeout.
      Dsa.checkError(DsaCIface.dsa_power_on_s(handle, -2));
    }

    public void powerOn(Dsa.Handler handler, object param)
    {
      // Handler form of powerOn; the native call receives just the handle and the handler pair.
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_power_on_a(handle,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void powerOn(Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_power_on_a(handle,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void powerOff(int timeout)
    {
      // Passes only the handle and the caller's timeout.
      Dsa.checkError(DsaCIface.dsa_power_off_s(handle, timeout));
    }

    public void powerOff()
    {
      // Same call as above with -2 as the timeout.
      Dsa.checkError(DsaCIface.dsa_power_off_s(handle, -2));
    }

    public void powerOff(Dsa.Handler handler, object param)
    {
      // Handler form of powerOff, built the same way as powerOn's.
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_power_off_a(handle,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void powerOff(Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_power_off_a(handle,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void newSetpoint(int sidx, UInt32 flags, int timeout)
    {
      // sidx and flags are forwarded unchecked. flags is UInt32, so a caller holding an int
      // variable or a negative int constant needs an explicit cast; for example, passing -1
      // without (UInt32) does not compile.
      Dsa.checkError(DsaCIface.dsa_new_setpoint_s(handle, sidx, flags, timeout));
    }

    public void newSetpoint(int sidx, UInt32 flags)
    {
      // Same call as above with -2 as the timeout.
      Dsa.checkError(DsaCIface.dsa_new_setpoint_s(handle, sidx, flags, -2));
    }

    public void newSetpoint(int sidx, UInt32 flags, Dsa.Handler handler, object param)
    {
      // Handler form of newSetpoint; sidx and flags keep their positions before the handler pair.
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_new_setpoint_a(handle, sidx, flags,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void newSetpoint(int sidx, UInt32 flags, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_new_setpoint_a(handle, sidx, flags,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void changeSetpoint(int sidx, UInt32 flags, int timeout)
    {
      // Same signature and argument order as newSetpoint, but routed to the change-setpoint entry
      // point.
      Dsa.checkError(DsaCIface.dsa_change_setpoint_s(handle, sidx, flags, timeout));
    }

    public void changeSetpoint(int sidx, UInt32 flags)
    {
      // Same call as above with -2 as the timeout.
      Dsa.checkError(DsaCIface.dsa_change_setpoint_s(handle, sidx, flags, -2));
    }

    public void changeSetpoint(int sidx, UInt32 flags, Dsa.Handler handler, object param)
    {
      // Handler form of changeSetpoint.
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_change_setpoint_a(handle, sidx, flags,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void changeSetpoint(int sidx, UInt32 flags, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_change_setpoint_a(handle, sidx, flags,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void homingStart(int timeout)
    {
      // Passes the caller's timeout to the homing start call.
      Dsa.checkError(DsaCIface.dsa_homing_start_s(handle, timeout));
    }

    public void homingStart()
    {
      // Unlike every other overload here without a timeout, this one passes 10000 rather than -2.
      Dsa.checkError(DsaCIface.dsa_homing_start_s(handle, 10000));
    }

    public void homingStart(Dsa.Handler handler, object param)
    {
      // The handler form sends no timeout, so the 10000 default does not apply here.
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_homing_start_a(handle,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void homingStart(Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_homing_start_a(handle,
        dsaPin.localDsaHandler, pinHandle));
    }


    public void stepMotion(double pos, int timeout)
    {
      // pos and the caller's timeout go straight to the native step call.
      Dsa.checkError(DsaCIface.dsa_step_motion_s(handle, pos, timeout));
    }

    public void stepMotion(double pos)
    {
      // Same call as above with -2 as the timeout.
      Dsa.checkError(DsaCIface.dsa_step_motion_s(handle, pos, -2) );
    }

    public void stepMotion(double pos, Dsa.Handler handler, object param)
    {
      // Handler form of stepMotion.
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_step_motion_a(handle, pos,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void stepMotion(double pos, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_step_motion_a(handle, pos,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void startProfiledMovement(double pos, double speed, double acc, double jerkTime, int timeout)
    {
      // This is the only overload that names its fourth double jerkTime. It and the next overload
      // feed the same jerk argument position of the ex entry point.
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_ex_s(handle, pos, speed, acc, jerkTime, timeout));
    }

    public void startProfiledMovement(double pos, double speed, double acc, double jerk)
    {
      // Same ex call as above with -2 as the timeout.
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_ex_s(handle, pos, speed, acc, jerk, -2));
    }

    public void startProfiledMovement(double pos, double speed, double acc, int timeout)
    {
      // C# picks between this overload and the jerk overload by the type of the fourth argument.
      // Calling startProfiledMovement(10.0, 2.0, 1.0, 500) binds 500 as the timeout and calls the
      // non-ex function, while passing 500.0 binds it as jerk with -2 as the timeout.
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_s(handle, pos, speed, acc, timeout));
    }

    public void startProfiledMovement(double pos, double speed, double acc)
    {
      // The plain (non-ex) entry point takes no jerk argument at all.
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_s(handle, pos, speed, acc, -2));
    }

    public void startProfiledMovement(double pos, double speed, int timeout)
    {
      // acc is filled with 0.0. The third argument's type again decides the overload:
      // startProfiledMovement(10.0, 2.0, 1000) gives speed 2.0, acc 0.0 and timeout 1000, whereas
      // 1000.0 in that position gives acc 1000.0 and timeout -2.
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_s(handle, pos, speed, 0.0, timeout));
    }

    public void startProfiledMovement(double pos, double speed)
    {
      // Same as above with acc 0.0 and timeout -2.
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_s(handle, pos, speed, 0.0, -2));
    }

    public void startProfiledMovement(double pos, int timeout)
    {
      // Speed and acc are both sent as 0.0. startProfiledMovement(5.0, 100) lands here with a
      // timeout of 100, while startProfiledMovement(5.0, 100.0) selects the speed overload
      // instead.
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_s(handle, pos, 0.0, 0.0, timeout));
    }

    public void startProfiledMovement(double pos)
    {
      // Only pos comes from the caller; speed, acc and timeout are 0.0, 0.0 and -2.
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_s(handle, pos, 0.0, 0.0, -2));
    }

    public void startProfiledMovement(double pos, double speed, double acc, double jerkTime, Dsa.Handler handler, object param)
    {
      // Handler form of the ex call; jerkTime is passed before the handler pair.
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_ex_a(handle, pos, speed, acc, jerkTime,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void startProfiledMovement(double pos, double speed, double acc, double jerkTime, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_ex_a(handle, pos, speed, acc, jerkTime,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void startProfiledMovement(double pos, double speed, double acc, Dsa.Handler handler, object param)
    {
      int pinHandle = dsaPin.pin(handler, param);
      // Handler form of the plain entry point, which has no jerk argument.
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_a(handle, pos, speed, acc,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void startProfiledMovement(double pos, double speed, double acc, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_a(handle, pos, speed, acc,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void startProfiledMovement(double pos, double speed, Dsa.Handler handler, object param)
    {
      int pinHandle = dsaPin.pin(handler, param);
      // acc is filled with 0.0 before the handler pair.
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_a(handle, pos, speed, 0.0,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void startProfiledMovement(double pos, double speed, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_a(handle, pos, speed, 0.0,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void startProfiledMovement(double pos, Dsa.Handler handler, object param)
    {
      int pinHandle = dsaPin.pin(handler, param);
      // Speed and acc are both filled with 0.0, matching the synchronous pos-only overload.
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_a(handle, pos, 0.0, 0.0,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void startProfiledMovement(double pos, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_start_profiled_movement_a(handle, pos, 0.0, 0.0,
        dsaPin.localDsaHandler, pinHandle));
    }


    public void startRelativeProfiledMovement(double relativePos, double speed, double acc, double jerk, int timeout)
    {
      // relativePos, speed, acc and jerk reach the relative ex entry point in that order.
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_s(handle, relativePos, speed, acc, jerk, timeout));
    }

    public void startRelativeProfiledMovement(double relativePos, double speed, double acc, double jerk)
    {
      // Same ex call as above with -2 as the timeout.
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_s(handle, relativePos, speed, acc, jerk, -2));
    }

    public void startRelativeProfiledMovement(double relativePos, double speed, double acc, int timeout)
    {
      // When jerk is omitted, this overload still calls the ex function and passes -1 as jerk,
      // whereas the absolute movement switches to its plain function. For example, (2.0, 5.0, 1.0,
      // 300) becomes ex_s(handle, 2.0, 5.0, 1.0, -1, 300).
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_s(handle, relativePos, speed, acc, -1, timeout));
    }

    public void startRelativeProfiledMovement(double relativePos, double speed, double acc)
    {
      // Same as above with jerk -1 and timeout -2.
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_s(handle, relativePos, speed, acc, -1, -2));
    }

    public void startRelativeProfiledMovement(double relativePos, double speed, int timeout)
    {
      // Fills acc with 0.0 and jerk with -1. An int third argument selects this timeout form over
      // the three-double overload.
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_s(handle, relativePos, speed, 0.0, -1, timeout));
    }

    public void startRelativeProfiledMovement(double relativePos, double speed)
    {
      // Same as above with acc 0.0, jerk -1 and timeout -2.
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_s(handle, relativePos, speed, 0.0, -1, -2));
    }

    public void startRelativeProfiledMovement(double relativePos, int timeout)
    {
      // Only this overload and the ones taking just relativePos call the plain relative function,
      // which receives no speed, acc or jerk. The absolute single-position form, by contrast,
      // sends speed and acc as 0.0.
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_s(handle, relativePos, timeout));
    }

    public void startRelativeProfiledMovement(double relativePos)
    {
      // Same plain relative call as above with -2 as the timeout.
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_s(handle, relativePos, -2));
    }

    public void startRelativeProfiledMovement(double relativePos, double speed, double acc, double jerk, Dsa.Handler handler, object param)
    {
      // Handler form of the relative ex call, with the caller's jerk.
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_a(handle, relativePos, speed, acc, jerk,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void startRelativeProfiledMovement(double relativePos, double speed, double acc, double jerk, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_a(handle, relativePos, speed, acc, jerk,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void startRelativeProfiledMovement(double relativePos, double speed, double acc, Dsa.Handler handler, object param)
    {
      int pinHandle = dsaPin.pin(handler, param);
      // Passes -1 for the omitted jerk, the same value the synchronous overloads use.
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_a(handle, relativePos, speed, acc, -1,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void startRelativeProfiledMovement(double relativePos, double speed, double acc, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_a(handle, relativePos, speed, acc, -1,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void startRelativeProfiledMovement(double relativePos, double speed, Dsa.Handler handler, object param)
    {
      int pinHandle = dsaPin.pin(handler, param);
      // Fills acc with 0.0 and jerk with -1 before the handler pair.
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_a(handle, relativePos, speed, 0.0, -1,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void startRelativeProfiledMovement(double relativePos, double speed, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_ex_a(handle, relativePos, speed, 0.0, -1,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void startRelativeProfiledMovement(double relativePos, Dsa.Handler handler, object param)
    {
      int pinHandle = dsaPin.pin(handler, param);
      // Uses the plain relative _a function, which, like its synchronous twin, takes only
      // relativePos.
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_a(handle, relativePos,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void startRelativeProfiledMovement(double relativePos, Dsa.Handler handler)
    {
      int pinHandle = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_start_relative_profiled_movement_a(handle, relativePos,
        dsaPin.localDsaHandler, pinHandle));
    }

    public void setProfiledMovement(int depth, double pos, double speed, double acc, double jerk, int timeout)
    {
      // depth is an int that precedes pos, speed, acc and jerk in the call to the ex entry point.
      Dsa.checkError(DsaCIface.dsa_set_profiled_movement_ex_s(handle, depth, pos, speed, acc, jerk, timeout));
    }

    public void setProfiledMovement(int depth, double pos, double speed, double acc, double jerk)
    {
      Dsa.checkError(DsaCIface.dsa_set_profiled_movement_ex_s(handle, depth, pos, speed, acc, jerk, -2));
    }

    public void setProfiledMovement(int depth, double pos, double speed, double acc, int timeout)
    {
      // Without jerk, this overload uses the plain set function, following the absolute-movement
      // pattern rather than the relative one's -1 jerk.
      Dsa.checkError(DsaCIface.dsa_set_profiled_movement_s(handle, depth, pos, speed, acc, timeout));
    }

    public void setProfiledMovement(int depth, double pos, double speed, double acc)
    {
      Dsa.checkError(DsaCIface.dsa_set_profiled_movement_s(handle, depth, pos, speed, acc, -2));
    }

    public void setProfiledMovement(int depth, double pos, double speed, int timeout)
    {
      // acc is filled with 0.0. An int fourth argument such as 200 selects this timeout form,
      // while 200.0 selects the acc overload.
      Dsa.checkError(DsaCIface.dsa_set_profiled_movement_s(handle, depth, pos, speed, 0.0, timeout));
    }

    public void setProfiledMovement(int depth, double pos, double speed)
    {
      // Same as above with acc 0.0 and timeout -2.
      Dsa.checkError(DsaCIface.dsa_set_profiled_movement_s(handle, depth, pos, speed, 0.0, -2) );
    }

    public void setProfiledMovement(int depth, double pos, int timeout)
    {
      // Speed and acc are both sent as 0.0 along with the caller's timeout.
      Dsa.checkError(DsaCIface.dsa_set_profiled_movement_s(handle, depth, pos, 0.0, 0.0, timeout));
    }

    public void setProfiledMovement(int depth, double pos)
    {
      // Only depth and pos come from the caller; the rest are 0.0, 0.0 and -2.
      Dsa.checkError(DsaCIface.dsa_set_profiled_movement_s(handle, depth, pos, 0.0, 0.0, -2));
    }

    public void setProfiledMovement(int depth, double pos, double speed, double acc, double jerk, Dsa.Handler handler, object param)
    {
      // Handler form of the ex set call; jerk is passed before the handler pair.
      int pinHandle = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_profiled_movement_ex_a(handle, depth, pos, speed, acc, jerk,
        dsaPin.localDsaHandler, pinHandle));
    }

  }

} // namespace ch.norlavik.edi.dsa.v40
