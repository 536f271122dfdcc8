/*
 * Wraps drive commands as thin calls into DsaCIface native functions: profiled movement, absolute
 * and relative tilt movement, tilt user position, stage mapping, and a long run of control, limit,
 * window, source, gain, display and encoder setters. Every method passes the shared handle member
 * to one native function and hands the status it returns to Dsa.checkError. Most commands come in
 * two families: _s functions that take a timeout, and _a functions that take a Dsa.Handler.
 * Handler overloads first call dsaPin.pin with the handler and an optional param, then pass
 * dsaPin.localDsaHandler plus the returned int, so pinning must happen before the native call that
 * consumes that int. Shorter overloads fill omitted arguments with fixed values: 0 for a missing
 * speed or acceleration, -2 for a missing timeout, and null for a missing param.
 */
using System;

namespace ch.norlavik.edi.dsa.v40
{
  public partial class DsaDrive : DsaDriveBase, DsaDeviceBase, DsaDevice
  {
    /// <summary>
    /// Handler variant that takes every motion argument. depth, pos, speed and acc go to
    /// dsa_set_profiled_movement_a unchanged, and the param slot given to pin is null because this
    /// overload takes none.
    /// </summary>
    public void setProfiledMovement(System.Int32 depth, System.Double pos, System.Double speed, System.Double acc, Dsa.Handler handler)
    {
      // pin runs first because its int result is one of the native arguments. The native side
      // receives that int together with dsaPin.localDsaHandler, not the Dsa.Handler object itself.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_profiled_movement_a(handle, depth, pos, speed, acc, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Acceleration is left out and passed as 0, while speed is kept and param is forwarded to pin.
    /// For example, setProfiledMovement(1, 10.0, 2.5, hnd, obj) reaches the native call as (handle,
    /// 1, 10.0, 2.5, 0, localDsaHandler, h).
    /// </summary>
    public void setProfiledMovement(System.Int32 depth, System.Double pos, System.Double speed, Dsa.Handler handler, System.Object param)
    {
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_profiled_movement_a(handle, depth, pos, speed, 0, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Same as the overload above, but pins the handler with a null param. Speed is still forwarded
    /// and acc becomes 0.
    /// </summary>
    public void setProfiledMovement(System.Int32 depth, System.Double pos, System.Double speed, Dsa.Handler handler)
    {
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_profiled_movement_a(handle, depth, pos, speed, 0, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Only a target position is given, so both speed and acc are passed as 0. Nothing is computed
    /// here to replace them.
    /// </summary>
    public void setProfiledMovement(System.Int32 depth, System.Double pos, Dsa.Handler handler, System.Object param)
    {
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_profiled_movement_a(handle, depth, pos, 0, 0, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Shortest form: speed 0, acc 0 and a null param. setProfiledMovement(0, 5.0, hnd) therefore
    /// sends (handle, 0, 5.0, 0, 0, localDsaHandler, h).
    /// </summary>
    public void setProfiledMovement(System.Int32 depth, System.Double pos, Dsa.Handler handler)
    {
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_profiled_movement_a(handle, depth, pos, 0, 0, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Timeout variant of the absolute tilt command. rx, ry, speed and timeout pass straight to
    /// dsa_start_tilt_movement_s, with no range or sign check in managed code.
    /// </summary>
    public void startTiltMovement(System.Double rx, System.Double ry, System.Double speed, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_start_tilt_movement_s(handle, rx, ry, speed, timeout));
    }

    /// <summary>
    /// Speed is replaced by 0 while the caller's timeout is kept. Because timeout is Int32, an
    /// integer literal in third position binds here rather than to the Double speed overload below.
    /// So startTiltMovement(1.0, 2.0, 5) sends speed 0 and timeout 5, while startTiltMovement(1.0,
    /// 2.0, 5.0) sends speed 5.0 and timeout -2.
    /// </summary>
    public void startTiltMovement(System.Double rx, System.Double ry, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_start_tilt_movement_s(handle, rx, ry, 0, timeout));
    }

    /// <summary>
    /// Keeps speed and supplies -2 as the timeout. -2 is the fixed timeout value used by every
    /// timeout-less overload in this class section.
    /// </summary>
    public void startTiltMovement(System.Double rx, System.Double ry, System.Double speed)
    {
      Dsa.checkError(DsaCIface.dsa_start_tilt_movement_s(handle, rx, ry, speed, -2));
    }

    /// <summary>
    /// Both speed and timeout are defaulted, to 0 and -2 respectively.
    /// </summary>
    public void startTiltMovement(System.Double rx, System.Double ry)
    {
      Dsa.checkError(DsaCIface.dsa_start_tilt_movement_s(handle, rx, ry, 0, -2));
    }

    /// <summary>
    /// Handler variant of the same command: no timeout is accepted. rx, ry and speed go to
    /// dsa_start_tilt_movement_a together with dsaPin.localDsaHandler and the int returned by pin.
    /// </summary>
    public void startTiltMovement(System.Double rx, System.Double ry, System.Double speed, Dsa.Handler handler, System.Object param)
    {
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_start_tilt_movement_a(handle, rx, ry, speed, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Like the overload above, but param is null when the handler is pinned.
    /// </summary>
    public void startTiltMovement(System.Double rx, System.Double ry, System.Double speed, Dsa.Handler handler)
    {
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_start_tilt_movement_a(handle, rx, ry, speed, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Speed is passed as 0, while param is still registered through pin along with the handler.
    /// </summary>
    public void startTiltMovement(System.Double rx, System.Double ry, Dsa.Handler handler, System.Object param)
    {
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_start_tilt_movement_a(handle, rx, ry, 0, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Speed 0 and a null param, so only rx, ry and the handler come from the caller.
    /// </summary>
    public void startTiltMovement(System.Double rx, System.Double ry, Dsa.Handler handler)
    {
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_start_tilt_movement_a(handle, rx, ry, 0, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Relative counterpart of startTiltMovement, routed to dsa_start_relative_tilt_movement_s. Its
    /// overloads mirror the absolute ones argument for argument, with the same 0 and -2 fill-ins.
    /// </summary>
    public void startRelativeTiltMovement(System.Double rx, System.Double ry, System.Double speed, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_s(handle, rx, ry, speed, timeout));
    }

    /// <summary>
    /// The literal-binding rule of the absolute command applies here too.
    /// startRelativeTiltMovement(0.1, 0.2, 3) picks the Int32 timeout overload below, whereas
    /// passing 3.0 lands here with timeout -2.
    /// </summary>
    public void startRelativeTiltMovement(System.Double rx, System.Double ry, System.Double speed)
    {
      Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_s(handle, rx, ry, speed, -2));
    }

    /// <summary>
    /// Speed becomes 0 and the caller's timeout is kept.
    /// </summary>
    public void startRelativeTiltMovement(System.Double rx, System.Double ry, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_s(handle, rx, ry, 0, timeout));
    }

    /// <summary>
    /// Speed 0 and timeout -2, so only rx and ry come from the caller.
    /// </summary>
    public void startRelativeTiltMovement(System.Double rx, System.Double ry)
    {
      Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_s(handle, rx, ry, 0, -2));
    }

    /// <summary>
    /// Handler form: rx, ry and speed pass through, and the pinned int stands in for handler and
    /// param on the native side.
    /// </summary>
    public void startRelativeTiltMovement(System.Double rx, System.Double ry, System.Double speed, Dsa.Handler handler, System.Object param)
    {
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_a(handle, rx, ry, speed, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Same as above, with a null param given to pin.
    /// </summary>
    public void startRelativeTiltMovement(System.Double rx, System.Double ry, System.Double speed, Dsa.Handler handler)
    {
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_a(handle, rx, ry, speed, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Speed is passed as 0; param is still pinned with the handler.
    /// </summary>
    public void startRelativeTiltMovement(System.Double rx, System.Double ry, Dsa.Handler handler, System.Object param)
    {
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_a(handle, rx, ry, 0, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Speed 0 and a null param.
    /// </summary>
    public void startRelativeTiltMovement(System.Double rx, System.Double ry, Dsa.Handler handler)
    {
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_a(handle, rx, ry, 0, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Sets the tilt user position with the caller's timeout. Unlike the movement commands it has
    /// no speed argument, so the native call takes only rx, ry and the timeout.
    /// </summary>
    public void setTiltUserPosition(System.Double rx, System.Double ry, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_tilt_user_position_s(handle, rx, ry, timeout));
    }

    /// <summary>
    /// -2 replaces the omitted timeout.
    /// </summary>
    public void setTiltUserPosition(System.Double rx, System.Double ry)
    {
      Dsa.checkError(DsaCIface.dsa_set_tilt_user_position_s(handle, rx, ry, -2));
    }

    /// <summary>
    /// Handler form: the pin result and dsaPin.localDsaHandler follow rx and ry in the native call.
    /// </summary>
    public void setTiltUserPosition(System.Double rx, System.Double ry, Dsa.Handler handler, System.Object param)
    {
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_tilt_user_position_a(handle, rx, ry, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// param is null when the handler is pinned.
    /// </summary>
    public void setTiltUserPosition(System.Double rx, System.Double ry, Dsa.Handler handler)
    {
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_tilt_user_position_a(handle, rx, ry, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// The stage mapping calls take neither a timeout nor a handler. fileName is forwarded as
    /// given, with no managed check for null or empty, and only the native status reaches
    /// checkError.
    /// </summary>
    public void stageMappingDownload(System.String fileName)
    {
      Dsa.checkError(DsaCIface.dsa_stage_mapping_download(handle, fileName));
    }

    /// <summary>
    /// Mirror of stageMappingDownload through dsa_stage_mapping_upload. The managed code passes
    /// only the name and does not open or read the file itself.
    /// </summary>
    public void stageMappingUpload(System.String fileName)
    {
      Dsa.checkError(DsaCIface.dsa_stage_mapping_upload(handle, fileName));
    }

    /// <summary>
    /// Takes no arguments beyond the handle.
    /// </summary>
    public void stageMappingActivate()
    {
      Dsa.checkError(DsaCIface.dsa_stage_mapping_activate(handle));
    }

    /// <summary>
    /// Counterpart of stageMappingActivate, through dsa_stage_mapping_deactivate.
    /// </summary>
    public void stageMappingDeactivate()
    {
      Dsa.checkError(DsaCIface.dsa_stage_mapping_deactivate(handle));
    }

    /// <summary>
    /// Reads the activation flag back through a ref parameter instead of a return value from the
    /// native function.
    /// </summary>
    public bool stageMappingIsActivated()
    {
      // A ref argument must be definitely assigned before the call, so retVal starts as false and
      // is then handed to the native function by reference.
      bool retVal = false;
      Dsa.checkError(DsaCIface.dsa_stage_mapping_get_activation(handle, ref retVal));
      // Returned only after Dsa.checkError has seen the call's status. If checkError returns
      // normally, retVal holds whatever the native call left in it, false included.
      return retVal;
    }

    /// <summary>
    /// The setters from here on mostly share up to four overloads. These are: value plus timeout to
    /// the _s function; value alone with -2; value, handler and param to the _a function; and value
    /// plus handler with a null param. gain passes unchanged here.
    /// </summary>
    public void setCLProportionalGain(System.Double gain, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_cl_proportional_gain_s(handle, gain, timeout));
    }

    /// <summary>
    /// -2 replaces the omitted timeout, as in every timeout-less overload in this class section.
    /// </summary>
    public void setCLProportionalGain(System.Double gain)
    {
      Dsa.checkError(DsaCIface.dsa_set_cl_proportional_gain_s(handle, gain, -2));
    }

    /// <summary>
    /// The pin result has to exist before the native call since it is one of its arguments.
    /// </summary>
    public void setCLProportionalGain(System.Double gain, Dsa.Handler handler, System.Object param)
    {
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_cl_proportional_gain_a(handle, gain, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Same handler path with a null param.
    /// </summary>
    public void setCLProportionalGain(System.Double gain, Dsa.Handler handler)
    {
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_cl_proportional_gain_a(handle, gain, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Integrator gain setter with the caller's timeout. gain reaches dsa_set_cl_integrator_gain_s
    /// without any value check in managed code.
    /// </summary>
    public void setCLIntegratorGain(System.Double gain, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_cl_integrator_gain_s(handle, gain, timeout));
    }

    public void setCLIntegratorGain(System.Double gain)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_cl_integrator_gain_s(handle, gain, -2));
    }

    public void setCLIntegratorGain(System.Double gain, Dsa.Handler handler, System.Object param)
    {
      int h = dsaPin.pin(handler, param);
      // Handler and param are pinned before the _a call that receives the pinned int.
      Dsa.checkError(DsaCIface.dsa_set_cl_integrator_gain_a(handle, gain, dsaPin.localDsaHandler, h));
    }

    public void setCLIntegratorGain(System.Double gain, Dsa.Handler handler)
    {
      int h = dsaPin.pin(handler, null);
      // Handler path with a null param.
      Dsa.checkError(DsaCIface.dsa_set_cl_integrator_gain_a(handle, gain, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// No bounds or sign check on cur is made in managed code; it reaches the native call as given.
    /// </summary>
    public void setCLCurrentLimit(System.Double cur, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_cl_current_limit_s(handle, cur, timeout));
    }

    public void setCLCurrentLimit(System.Double cur)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_cl_current_limit_s(handle, cur, -2));
    }

    public void setCLCurrentLimit(System.Double cur, Dsa.Handler handler, System.Object param)
    {
      // Pins handler and param, then passes cur with the pinned int.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_cl_current_limit_a(handle, cur, dsaPin.localDsaHandler, h));
    }

    public void setCLCurrentLimit(System.Double cur, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_cl_current_limit_a(handle, cur, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Same shape as setCLCurrentLimit but through the dsa_set_cl_i2t_current_limit functions. cur
    /// is forwarded unchanged.
    /// </summary>
    public void setCLI2tCurrentLimit(System.Double cur, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_cl_i2t_current_limit_s(handle, cur, timeout));
    }

    public void setCLI2tCurrentLimit(System.Double cur)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_cl_i2t_current_limit_s(handle, cur, -2));
    }

    public void setCLI2tCurrentLimit(System.Double cur, Dsa.Handler handler, System.Object param)
    {
      // Pinned int and dsaPin.localDsaHandler follow cur in the native call.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_cl_i2t_current_limit_a(handle, cur, dsaPin.localDsaHandler, h));
    }

    public void setCLI2tCurrentLimit(System.Double cur, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_cl_i2t_current_limit_a(handle, cur, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// tim is a Double passed through unchanged; no conversion or scaling happens here.
    /// </summary>
    public void setCLI2tTimeLimit(System.Double tim, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_cl_i2t_time_limit_s(handle, tim, timeout));
    }

    public void setCLI2tTimeLimit(System.Double tim)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_cl_i2t_time_limit_s(handle, tim, -2));
    }

    public void setCLI2tTimeLimit(System.Double tim, Dsa.Handler handler, System.Object param)
    {
      // Handler and param are pinned first, then tim is sent with the pinned int.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_cl_i2t_time_limit_a(handle, tim, dsaPin.localDsaHandler, h));
    }

    public void setCLI2tTimeLimit(System.Double tim, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_cl_i2t_time_limit_a(handle, tim, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// dec is forwarded as given, with no sign or range check.
    /// </summary>
    public void setBrakeDeceleration(System.Double dec, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_brake_deceleration_s(handle, dec, timeout));
    }

    public void setBrakeDeceleration(System.Double dec)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_brake_deceleration_s(handle, dec, -2));
    }

    public void setBrakeDeceleration(System.Double dec, Dsa.Handler handler, System.Object param)
    {
      // Handler form; param is pinned with the handler.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_brake_deceleration_a(handle, dec, dsaPin.localDsaHandler, h));
    }

    public void setBrakeDeceleration(System.Double dec, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_brake_deceleration_a(handle, dec, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// factor is a Double forwarded unchanged to dsa_set_came_value_s.
    /// </summary>
    public void setCameValue(System.Double factor, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_came_value_s(handle, factor, timeout));
    }

    public void setCameValue(System.Double factor)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_came_value_s(handle, factor, -2));
    }

    public void setCameValue(System.Double factor, Dsa.Handler handler, System.Object param)
    {
      // Handler form; the pinned int travels with factor.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_came_value_a(handle, factor, dsaPin.localDsaHandler, h));
    }

    public void setCameValue(System.Double factor, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_came_value_a(handle, factor, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// mode is a plain Int32. No mapping or validation of mode values happens here, so the caller
    /// must pass a value the native side accepts.
    /// </summary>
    public void setSwitchLimitMode(System.Int32 mode, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_switch_limit_mode_s(handle, mode, timeout));
    }

    public void setSwitchLimitMode(System.Int32 mode)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_switch_limit_mode_s(handle, mode, -2));
    }

    public void setSwitchLimitMode(System.Int32 mode, Dsa.Handler handler, System.Object param)
    {
      // Handler form; mode and the pinned int go to the _a function.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_switch_limit_mode_a(handle, mode, dsaPin.localDsaHandler, h));
    }

    public void setSwitchLimitMode(System.Int32 mode, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_switch_limit_mode_a(handle, mode, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// mode is forwarded as an Int32 without validation, as with setSwitchLimitMode.
    /// </summary>
    public void setEnableInputMode(System.Int32 mode, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_enable_input_mode_s(handle, mode, timeout));
    }

    public void setEnableInputMode(System.Int32 mode)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_enable_input_mode_s(handle, mode, -2));
    }

    public void setEnableInputMode(System.Int32 mode, Dsa.Handler handler, System.Object param)
    {
      // Handler form; param is pinned with the handler.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_enable_input_mode_a(handle, mode, dsaPin.localDsaHandler, h));
    }

    public void setEnableInputMode(System.Int32 mode, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_enable_input_mode_a(handle, mode, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// tim is a Double sent unchanged with the caller's timeout.
    /// </summary>
    public void setPositionWindowTime(System.Double tim, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_position_window_time_s(handle, tim, timeout));
    }

    public void setPositionWindowTime(System.Double tim)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_position_window_time_s(handle, tim, -2));
    }

    public void setPositionWindowTime(System.Double tim, Dsa.Handler handler, System.Object param)
    {
      // Handler form; the pinned int follows tim.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_position_window_time_a(handle, tim, dsaPin.localDsaHandler, h));
    }

    public void setPositionWindowTime(System.Double tim, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_position_window_time_a(handle, tim, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// win is forwarded unchanged; no check that it is positive is made here.
    /// </summary>
    public void setPositionWindow(System.Double win, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_position_window_s(handle, win, timeout));
    }

    public void setPositionWindow(System.Double win)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_position_window_s(handle, win, -2));
    }

    public void setPositionWindow(System.Double win, Dsa.Handler handler, System.Object param)
    {
      // Handler form; param is pinned with the handler.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_position_window_a(handle, win, dsaPin.localDsaHandler, h));
    }

    public void setPositionWindow(System.Double win, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_position_window_a(handle, win, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// pos is forwarded unchanged to dsa_set_following_error_window_s with the caller's timeout.
    /// </summary>
    public void setFollowingErrorWindow(System.Double pos, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_following_error_window_s(handle, pos, timeout));
    }

    public void setFollowingErrorWindow(System.Double pos)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_following_error_window_s(handle, pos, -2));
    }

    public void setFollowingErrorWindow(System.Double pos, Dsa.Handler handler, System.Object param)
    {
      // Handler form; the pinned int follows pos.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_following_error_window_a(handle, pos, dsaPin.localDsaHandler, h));
    }

    public void setFollowingErrorWindow(System.Double pos, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_following_error_window_a(handle, pos, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// mode is an Int32 passed without validation to dsa_set_drive_control_mode_s.
    /// </summary>
    public void setDriveControlMode(System.Int32 mode, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_drive_control_mode_s(handle, mode, timeout));
    }

    public void setDriveControlMode(System.Int32 mode)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_drive_control_mode_s(handle, mode, -2));
    }

    public void setDriveControlMode(System.Int32 mode, Dsa.Handler handler, System.Object param)
    {
      // Handler form; param is pinned with the handler.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_drive_control_mode_a(handle, mode, dsaPin.localDsaHandler, h));
    }

    public void setDriveControlMode(System.Int32 mode, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_drive_control_mode_a(handle, mode, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// typ is an Int32 forwarded unchanged; this form carries no sidx argument.
    /// </summary>
    public void setCtrlSourceType(System.Int32 typ, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_s(handle, typ, timeout));
    }

    public void setCtrlSourceType(System.Int32 typ)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_s(handle, typ, -2));
    }

    public void setCtrlSourceType(System.Int32 typ, Dsa.Handler handler, System.Object param)
    {
      // Handler form; the pinned int follows typ.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_a(handle, typ, dsaPin.localDsaHandler, h));
    }

    public void setCtrlSourceType(System.Int32 typ, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_a(handle, typ, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// The Ex form adds sidx, passed ahead of typ to a separate native function,
    /// dsa_set_ctrl_source_type_ex_s. With two Int32 arguments before the timeout,
    /// setCtrlSourceTypeEx(1, 3, 100) sends sidx 1, typ 3 and timeout 100.
    /// </summary>
    public void setCtrlSourceTypeEx(System.Int32 sidx, System.Int32 typ, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_ex_s(handle, sidx, typ, timeout));
    }

    public void setCtrlSourceTypeEx(System.Int32 sidx, System.Int32 typ)
    {
      // Both Int32 arguments are kept and the timeout becomes -2.
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_ex_s(handle, sidx, typ, -2));
    }

    public void setCtrlSourceTypeEx(System.Int32 sidx, System.Int32 typ, Dsa.Handler handler, System.Object param)
    {
      // Handler form with sidx and typ ahead of the pinned int.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_ex_a(handle, sidx, typ, dsaPin.localDsaHandler, h));
    }

    public void setCtrlSourceTypeEx(System.Int32 sidx, System.Int32 typ, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_ex_a(handle, sidx, typ, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// index is an Int32 forwarded unchanged; no sidx is passed in this form.
    /// </summary>
    public void setCtrlSourceIndex(System.Int32 index, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_s(handle, index, timeout));
    }

    public void setCtrlSourceIndex(System.Int32 index)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_s(handle, index, -2));
    }

    public void setCtrlSourceIndex(System.Int32 index, Dsa.Handler handler, System.Object param)
    {
      // Handler form; param is pinned with the handler.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_a(handle, index, dsaPin.localDsaHandler, h));
    }

    public void setCtrlSourceIndex(System.Int32 index, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_a(handle, index, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Ex form: sidx comes before index in dsa_set_ctrl_source_index_ex_s, so swapping the two
    /// arguments still compiles but sends them the other way round.
    /// </summary>
    public void setCtrlSourceIndexEx(System.Int32 sidx, System.Int32 index, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_ex_s(handle, sidx, index, timeout));
    }

    public void setCtrlSourceIndexEx(System.Int32 sidx, System.Int32 index)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_ex_s(handle, sidx, index, -2));
    }

    public void setCtrlSourceIndexEx(System.Int32 sidx, System.Int32 index, Dsa.Handler handler, System.Object param)
    {
      int h = dsaPin.pin(handler, param);
      // Handler form with sidx and index ahead of the pinned int.
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_ex_a(handle, sidx, index, dsaPin.localDsaHandler, h));
    }

    public void setCtrlSourceIndexEx(System.Int32 sidx, System.Int32 index, Dsa.Handler handler)
    {
      int h = dsaPin.pin(handler, null);
      // Handler path with a null param.
      Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_ex_a(handle, sidx, index, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// offset is Int32, unlike the Double gains, so setCtrlOffset(100, 50) sets offset 100 with
    /// timeout 50. A Double argument does not compile against these overloads.
    /// </summary>
    public void setCtrlOffset(System.Int32 offset, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_s(handle, offset, timeout));
    }

    public void setCtrlOffset(System.Int32 offset)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_s(handle, offset, -2));
    }

    public void setCtrlOffset(System.Int32 offset, Dsa.Handler handler, System.Object param)
    {
      // Handler form; the pinned int follows offset.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_a(handle, offset, dsaPin.localDsaHandler, h));
    }

    public void setCtrlOffset(System.Int32 offset, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_a(handle, offset, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Ex form with sidx first. All three parameters are Int32, so argument order alone separates
    /// sidx, offset and timeout.
    /// </summary>
    public void setCtrlOffsetEx(System.Int32 sidx, System.Int32 offset, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_ex_s(handle, sidx, offset, timeout));
    }

    public void setCtrlOffsetEx(System.Int32 sidx, System.Int32 offset)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_ex_s(handle, sidx, offset, -2));
    }

    public void setCtrlOffsetEx(System.Int32 sidx, System.Int32 offset, Dsa.Handler handler, System.Object param)
    {
      int h = dsaPin.pin(handler, param);
      // Handler form with sidx and offset ahead of the pinned int.
      Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_ex_a(handle, sidx, offset, dsaPin.localDsaHandler, h));
    }

    public void setCtrlOffsetEx(System.Int32 sidx, System.Int32 offset, Dsa.Handler handler)
    {
      int h = dsaPin.pin(handler, null);
      // Handler path with a null param.
      Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_ex_a(handle, sidx, offset, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// gain is a Double forwarded unchanged to dsa_set_ctrl_gain_s.
    /// </summary>
    public void setCtrlGain(System.Double gain, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_s(handle, gain, timeout));
    }

    public void setCtrlGain(System.Double gain)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_s(handle, gain, -2));
    }

    public void setCtrlGain(System.Double gain, Dsa.Handler handler, System.Object param)
    {
      // Handler form; param is pinned with the handler.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_a(handle, gain, dsaPin.localDsaHandler, h));
    }

    public void setCtrlGain(System.Double gain, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_a(handle, gain, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// sidx is Int32 and gain Double, so setCtrlGainEx(2, 0.5, 100) binds to this overload with
    /// sidx 2, gain 0.5 and timeout 100.
    /// </summary>
    public void setCtrlGainEx(System.Int32 sidx, System.Double gain, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_ex_s(handle, sidx, gain, timeout));
    }

    public void setCtrlGainEx(System.Int32 sidx, System.Double gain)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_ex_s(handle, sidx, gain, -2));
    }

    public void setCtrlGainEx(System.Int32 sidx, System.Double gain, Dsa.Handler handler, System.Object param)
    {
      // Handler form with sidx and gain ahead of the pinned int.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_ex_a(handle, sidx, gain, dsaPin.localDsaHandler, h));
    }

    public void setCtrlGainEx(System.Int32 sidx, System.Double gain, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_ex_a(handle, sidx, gain, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// mode is an Int32 forwarded without validation.
    /// </summary>
    public void setDisplayMode(System.Int32 mode, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_display_mode_s(handle, mode, timeout));
    }

    public void setDisplayMode(System.Int32 mode)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_display_mode_s(handle, mode, -2));
    }

    public void setDisplayMode(System.Int32 mode, Dsa.Handler handler, System.Object param)
    {
      // Handler form; param is pinned with the handler.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_display_mode_a(handle, mode, dsaPin.localDsaHandler, h));
    }

    public void setDisplayMode(System.Int32 mode, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_display_mode_a(handle, mode, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// idx is an Int32 passed unchanged; no range check against any register count is made here.
    /// </summary>
    public void setIndirectRegisterIdx(System.Int32 idx, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_indirect_register_idx_s(handle, idx, timeout));
    }

    public void setIndirectRegisterIdx(System.Int32 idx)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_indirect_register_idx_s(handle, idx, -2));
    }

    public void setIndirectRegisterIdx(System.Int32 idx, Dsa.Handler handler, System.Object param)
    {
      // Handler form; the pinned int follows idx.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_indirect_register_idx_a(handle, idx, dsaPin.localDsaHandler, h));
    }

    public void setIndirectRegisterIdx(System.Int32 idx, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_indirect_register_idx_a(handle, idx, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// pos is a Double forwarded unchanged to dsa_set_encoder_index_distance_s.
    /// </summary>
    public void setEncoderIndexDistance(System.Double pos, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_encoder_index_distance_s(handle, pos, timeout));
    }

    public void setEncoderIndexDistance(System.Double pos)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_encoder_index_distance_s(handle, pos, -2));
    }

    public void setEncoderIndexDistance(System.Double pos, Dsa.Handler handler, System.Object param)
    {
      // Handler form; param is pinned with the handler.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_encoder_index_distance_a(handle, pos, dsaPin.localDsaHandler, h));
    }

    public void setEncoderIndexDistance(System.Double pos, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_encoder_index_distance_a(handle, pos, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// factor goes unchanged to the phase 1 native function; the phase 2 setters below use separate
    /// native functions of the same shape.
    /// </summary>
    public void setEncoderPhase1Factor(System.Double factor, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_factor_s(handle, factor, timeout));
    }

    public void setEncoderPhase1Factor(System.Double factor)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_factor_s(handle, factor, -2));
    }

    public void setEncoderPhase1Factor(System.Double factor, Dsa.Handler handler, System.Object param)
    {
      // Handler form; the pinned int follows factor.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_factor_a(handle, factor, dsaPin.localDsaHandler, h));
    }

    public void setEncoderPhase1Factor(System.Double factor, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_factor_a(handle, factor, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// offset is a Double here, unlike the Int32 offset of setCtrlOffset, so fractional values are
    /// accepted.
    /// </summary>
    public void setEncoderPhase1Offset(System.Double offset, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_offset_s(handle, offset, timeout));
    }

    public void setEncoderPhase1Offset(System.Double offset)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_offset_s(handle, offset, -2));
    }

    public void setEncoderPhase1Offset(System.Double offset, Dsa.Handler handler, System.Object param)
    {
      // Handler form; param is pinned with the handler.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_offset_a(handle, offset, dsaPin.localDsaHandler, h));
    }

    public void setEncoderPhase1Offset(System.Double offset, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_offset_a(handle, offset, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Phase 2 counterpart of setEncoderPhase1Factor, routed to dsa_set_encoder_phase_2_factor_s.
    /// </summary>
    public void setEncoderPhase2Factor(System.Double factor, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_factor_s(handle, factor, timeout));
    }

    public void setEncoderPhase2Factor(System.Double factor)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_factor_s(handle, factor, -2));
    }

    public void setEncoderPhase2Factor(System.Double factor, Dsa.Handler handler, System.Object param)
    {
      // Handler form; the pinned int follows factor.
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_factor_a(handle, factor, dsaPin.localDsaHandler, h));
    }

    public void setEncoderPhase2Factor(System.Double factor, Dsa.Handler handler)
    {
      // Handler path with a null param.
      int h = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_factor_a(handle, factor, dsaPin.localDsaHandler, h));
    }

    /// <summary>
    /// Phase 2 counterpart of setEncoderPhase1Offset; offset is a Double forwarded unchanged.
    /// </summary>
    public void setEncoderPhase2Offset(System.Double offset, System.Int32 timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_offset_s(handle, offset, timeout));
    }

    public void setEncoderPhase2Offset(System.Double offset)
    {
      // Timeout defaults to -2.
      Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_offset_s(handle, offset, -2));
    }

    /// <summary>
    /// Handler form: handler and param are pinned together before dsa_set_encoder_phase_2_offset_a
    /// receives the resulting int.
    /// </summary>
    public void setEncoderPhase2Offset(System.Double offset, Dsa.Handler handler, System.Object param)
    {
      int h = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_offset_a(handle, offset, dsaPin.localDsaHandler, h));
    }
  }

}
