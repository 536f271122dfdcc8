/*
 * Forwards motion, tilt, stage-mapping and controller-setting requests for a drive group to native
 * DsaCIface functions, always passing the group's handle first and handing each returned status
 * code to Dsa.checkError. Most settings come as four overloads: two synchronous ones that call an
 * _s function with the caller's timeout or with -2 when none is given, and two handler-taking ones
 * that call an _a function. Handler-taking overloads first register the caller's handler and
 * optional param with dsaPin and get back an int token. They pass that token together with the
 * shared dsaPin.localDsaHandler, so the caller's delegate itself is never handed to native code.
 * Motion arguments a caller leaves out are sent as 0, and only stageMappingIsActivated returns a
 * value.
 */
using System;
using System.Runtime;

namespace ch.norlavik.edi.dsa.v40
{

public partial class DsaDriveGroup : DsaDriveBase, DsaDeviceBase {
    /// <summary>
    /// Only this overload takes a jerk value, and it is the only one here that calls
    /// dsa_set_profiled_movement_ex_a rather than the plain _a function. Its handler is pinned with
    /// a null param because the signature has no param slot.
    /// </summary>
    public void setProfiledMovement(int depth, double pos, double speed, double acc, double jerk, Dsa.Handler handler) {
        // pin has to run before the native call because its returned token is one of that call's
        // arguments. The native side receives this token and dsaPin.localDsaHandler in place of
        // handler.
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_profiled_movement_ex_a(handle, depth, pos, speed, acc, jerk, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// Without jerk the plain _a function is used. This overload pins the caller's param, while the
    /// otherwise identical one below pins null. param is typed object, so a value-type argument is
    /// boxed before dsaPin.pin sees it.
    /// </summary>
    public void setProfiledMovement(int depth, double pos, double speed, double acc, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_profiled_movement_a(handle, depth, pos, speed, acc, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// Identical to the overload above except that null is pinned as the param.
    /// </summary>
    public void setProfiledMovement(int depth, double pos, double speed, double acc, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_profiled_movement_a(handle, depth, pos, speed, acc, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// Dropping acc from the signature sends a literal 0 in its place; pos and speed still pass
    /// through unchanged.
    /// </summary>
    public void setProfiledMovement(int depth, double pos, double speed, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_profiled_movement_a(handle, depth, pos, speed, 0, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setProfiledMovement(int depth, double pos, double speed, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_profiled_movement_a(handle, depth, pos, speed, 0, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// Dropping speed as well sends 0 for both speed and acc.
    /// </summary>
    public void setProfiledMovement(int depth, double pos, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_profiled_movement_a(handle, depth, pos, 0, 0, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// Worked case: setProfiledMovement(2, 100.0, h) reaches dsa_set_profiled_movement_a as depth
    /// 2, pos 100.0, speed 0 and acc 0, with h pinned under a null param.
    /// </summary>
    public void setProfiledMovement(int depth, double pos, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_profiled_movement_a(handle, depth, pos, 0, 0, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// The synchronous tilt forms call dsa_start_tilt_movement_s and take no handler. rx and ry are
    /// forwarded as given, and a timeout supplied here reaches the native call unchanged.
    /// </summary>
    public void startTiltMovement(double rx, double ry, double speed, int timeout) {
        Dsa.checkError(DsaCIface.dsa_start_tilt_movement_s(handle, rx, ry, speed, timeout));
    }
    /// <summary>
    /// C# picks between this overload and the next by the type of the third argument.
    /// startTiltMovement(0.1, 0.2, 5) binds 5 to timeout and sends speed 0, while
    /// startTiltMovement(0.1, 0.2, 5.0) binds 5.0 to speed and sends timeout -2.
    /// </summary>
    public void startTiltMovement(double rx, double ry, int timeout) {
        Dsa.checkError(DsaCIface.dsa_start_tilt_movement_s(handle, rx, ry, 0, timeout));
    }
    public void startTiltMovement(double rx, double ry, double speed) {
        Dsa.checkError(DsaCIface.dsa_start_tilt_movement_s(handle, rx, ry, speed, -2));
    }
    /// <summary>
    /// With both speed and timeout omitted, the call sends speed 0 and timeout -2. That is the same
    /// default timeout that every timeout-less synchronous overload in this file uses.
    /// </summary>
    public void startTiltMovement(double rx, double ry) {
        Dsa.checkError(DsaCIface.dsa_start_tilt_movement_s(handle, rx, ry, 0, -2));
    }
    /// <summary>
    /// The handler-based tilt forms have no timeout parameter at all. They pin handler and param,
    /// then call dsa_start_tilt_movement_a with the resulting token.
    /// </summary>
    public void startTiltMovement(double rx, double ry, double speed, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_start_tilt_movement_a(handle, rx, ry, speed, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// Same as the overload above, but it pins a null param, so the pinned entry carries only the
    /// handler.
    /// </summary>
    public void startTiltMovement(double rx, double ry, double speed, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_start_tilt_movement_a(handle, rx, ry, speed, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// Omitting speed in the handler forms sends 0, matching what the synchronous two-argument form
    /// sends.
    /// </summary>
    public void startTiltMovement(double rx, double ry, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_start_tilt_movement_a(handle, rx, ry, 0, dsaPin.localDsaHandler, dsaHandle));
    }
    public void startTiltMovement(double rx, double ry, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_start_tilt_movement_a(handle, rx, ry, 0, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// Relative tilt mirrors startTiltMovement overload for overload, with the same defaults of
    /// speed 0 and timeout -2, but it calls the dsa_start_relative_tilt_movement functions. rx and
    /// ry are passed on without any local adjustment.
    /// </summary>
    public void startRelativeTiltMovement(double rx, double ry, double speed, int timeout) {
        Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_s(handle, rx, ry, speed, timeout));
    }
    public void startRelativeTiltMovement(double rx, double ry, double speed) {
        Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_s(handle, rx, ry, speed, -2));
    }
    /// <summary>
    /// The int-versus-double rule applies here too. startRelativeTiltMovement(0.5, 0.0, 100) treats
    /// 100 as a timeout and sends speed 0, whereas passing 100.0 makes it the speed and sends
    /// timeout -2.
    /// </summary>
    public void startRelativeTiltMovement(double rx, double ry, int timeout) {
        Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_s(handle, rx, ry, 0, timeout));
    }
    public void startRelativeTiltMovement(double rx, double ry) {
        Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_s(handle, rx, ry, 0, -2));
    }
    /// <summary>
    /// The handler forms of relative tilt pin handler and param and then call the _a function. As
    /// with absolute tilt, there is no way to pass a timeout here.
    /// </summary>
    public void startRelativeTiltMovement(double rx, double ry, double speed, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_a(handle, rx, ry, speed, dsaPin.localDsaHandler, dsaHandle));
    }
    public void startRelativeTiltMovement(double rx, double ry, double speed, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_a(handle, rx, ry, speed, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// With speed omitted, 0 is sent and the caller's param is pinned; the next overload differs
    /// only by pinning null.
    /// </summary>
    public void startRelativeTiltMovement(double rx, double ry, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_a(handle, rx, ry, 0, dsaPin.localDsaHandler, dsaHandle));
    }
    public void startRelativeTiltMovement(double rx, double ry, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_start_relative_tilt_movement_a(handle, rx, ry, 0, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// Sets the tilt user position from rx and ry alone, with no speed argument. The caller's
    /// timeout is forwarded unchanged.
    /// </summary>
    public void setTiltUserPosition(double rx, double ry, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_tilt_user_position_s(handle, rx, ry, timeout));
    }
    public void setTiltUserPosition(double rx, double ry) {
        Dsa.checkError(DsaCIface.dsa_set_tilt_user_position_s(handle, rx, ry, -2));
    }
    /// <summary>
    /// The handler forms pin before calling dsa_set_tilt_user_position_a. The param version keeps
    /// the caller's object, and the other pins null.
    /// </summary>
    public void setTiltUserPosition(double rx, double ry, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_tilt_user_position_a(handle, rx, ry, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setTiltUserPosition(double rx, double ry, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_tilt_user_position_a(handle, rx, ry, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// fileName is forwarded to the native download function unchanged, and this wrapper does no
    /// checking of its own. Any problem with the file reaches the caller only through
    /// Dsa.checkError.
    /// </summary>
    public void stageMappingDownload(String fileName) {
        Dsa.checkError(DsaCIface.dsa_stage_mapping_download(handle, fileName));
    }
    /// <summary>
    /// Upload mirrors download with the same single fileName argument. Unlike most other calls in
    /// this file, neither form offers a timeout or a handler.
    /// </summary>
    public void stageMappingUpload(String fileName) {
        Dsa.checkError(DsaCIface.dsa_stage_mapping_upload(handle, fileName));
    }
    /// <summary>
    /// Activation takes nothing but the handle; stageMappingIsActivated is the way to query the
    /// current state.
    /// </summary>
    public void stageMappingActivate() {
        Dsa.checkError(DsaCIface.dsa_stage_mapping_activate(handle));
    }
    /// <summary>
    /// Counterpart of activation, with the same shape and the same status handling.
    /// </summary>
    public void stageMappingDeactivate() {
        Dsa.checkError(DsaCIface.dsa_stage_mapping_deactivate(handle));
    }
    public Boolean stageMappingIsActivated() {
        // activatedState starts false and is passed by ref so the native function can write the
        // flag into it. If the native side leaves it untouched, the caller receives that initial
        // false.
        Boolean activatedState = false;
        Dsa.checkError(DsaCIface.dsa_stage_mapping_get_activation(handle, ref activatedState));
        // The flag is returned only after Dsa.checkError has processed the status code of the
        // native call.
        return activatedState;
    }
    /// <summary>
    /// gain is forwarded with no range check on this side. An explicit timeout reaches
    /// dsa_set_cl_proportional_gain_s unchanged.
    /// </summary>
    public void setCLProportionalGain(double gain, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_cl_proportional_gain_s(handle, gain, timeout));
    }
    /// <summary>
    /// Without a timeout, -2 is sent, so setCLProportionalGain(1.5) has the same effect as
    /// setCLProportionalGain(1.5, -2).
    /// </summary>
    public void setCLProportionalGain(double gain) {
        Dsa.checkError(DsaCIface.dsa_set_cl_proportional_gain_s(handle, gain, -2));
    }
    /// <summary>
    /// No handler form here takes a timeout. Pinning happens before the native call, so the token
    /// is already registered by the time Dsa.checkError sees the status.
    /// </summary>
    public void setCLProportionalGain(double gain, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_cl_proportional_gain_a(handle, gain, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setCLProportionalGain(double gain, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_cl_proportional_gain_a(handle, gain, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// Integrator gain follows the proportional-gain pattern exactly, using the
    /// dsa_set_cl_integrator_gain functions. A call with two doubles does not compile, since the
    /// only non-handler second parameter is the int timeout.
    /// </summary>
    public void setCLIntegratorGain(double gain, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_cl_integrator_gain_s(handle, gain, timeout));
    }
    public void setCLIntegratorGain(double gain) {
        Dsa.checkError(DsaCIface.dsa_set_cl_integrator_gain_s(handle, gain, -2));
    }
    public void setCLIntegratorGain(double gain, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_cl_integrator_gain_a(handle, gain, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setCLIntegratorGain(double gain, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_cl_integrator_gain_a(handle, gain, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// cur is passed through as a double with no local clamping. The timeout and handler variants
    /// behave as they do in the gain setters.
    /// </summary>
    public void setCLCurrentLimit(double cur, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_cl_current_limit_s(handle, cur, timeout));
    }
    public void setCLCurrentLimit(double cur) {
        Dsa.checkError(DsaCIface.dsa_set_cl_current_limit_s(handle, cur, -2));
    }
    public void setCLCurrentLimit(double cur, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_cl_current_limit_a(handle, cur, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setCLCurrentLimit(double cur, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_cl_current_limit_a(handle, cur, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// The I2t current limit uses its own native functions, separate from setCLCurrentLimit above,
    /// so setting one does not go through the other's code path here.
    /// </summary>
    public void setCLI2tCurrentLimit(double cur, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_cl_i2t_current_limit_s(handle, cur, timeout));
    }
    public void setCLI2tCurrentLimit(double cur) {
        Dsa.checkError(DsaCIface.dsa_set_cl_i2t_current_limit_s(handle, cur, -2));
    }
    public void setCLI2tCurrentLimit(double cur, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_cl_i2t_current_limit_a(handle, cur, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setCLI2tCurrentLimit(double cur, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_cl_i2t_current_limit_a(handle, cur, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// tim is a double while timeout is an int. As a result, setCLI2tTimeLimit(2, 500) converts 2
    /// to 2.0 for tim and binds 500 to timeout.
    /// </summary>
    public void setCLI2tTimeLimit(double tim, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_cl_i2t_time_limit_s(handle, tim, timeout));
    }
    public void setCLI2tTimeLimit(double tim) {
        Dsa.checkError(DsaCIface.dsa_set_cl_i2t_time_limit_s(handle, tim, -2));
    }
    public void setCLI2tTimeLimit(double tim, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_cl_i2t_time_limit_a(handle, tim, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setCLI2tTimeLimit(double tim, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_cl_i2t_time_limit_a(handle, tim, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// dec is forwarded as given to the brake-deceleration functions; its sign and range are not
    /// checked here.
    /// </summary>
    public void setBrakeDeceleration(double dec, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_brake_deceleration_s(handle, dec, timeout));
    }
    public void setBrakeDeceleration(double dec) {
        Dsa.checkError(DsaCIface.dsa_set_brake_deceleration_s(handle, dec, -2));
    }
    public void setBrakeDeceleration(double dec, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_brake_deceleration_a(handle, dec, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setBrakeDeceleration(double dec, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_brake_deceleration_a(handle, dec, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// factor is forwarded unchanged, and nothing in this wrapper interprets or scales it.
    /// </summary>
    public void setCameValue(double factor, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_came_value_s(handle, factor, timeout));
    }
    public void setCameValue(double factor) {
        Dsa.checkError(DsaCIface.dsa_set_came_value_s(handle, factor, -2));
    }
    public void setCameValue(double factor, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_came_value_a(handle, factor, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setCameValue(double factor, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_came_value_a(handle, factor, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// mode is an int passed straight through with no validation. Because both parameters are int,
    /// setSwitchLimitMode(3, 1000) means mode 3 with timeout 1000, and a single argument sends
    /// timeout -2.
    /// </summary>
    public void setSwitchLimitMode(int mode, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_switch_limit_mode_s(handle, mode, timeout));
    }
    public void setSwitchLimitMode(int mode) {
        Dsa.checkError(DsaCIface.dsa_set_switch_limit_mode_s(handle, mode, -2));
    }
    public void setSwitchLimitMode(int mode, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_switch_limit_mode_a(handle, mode, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setSwitchLimitMode(int mode, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_switch_limit_mode_a(handle, mode, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// Same int-mode shape as setSwitchLimitMode: setEnableInputMode(1) sends mode 1 with timeout
    /// -2.
    /// </summary>
    public void setEnableInputMode(int mode, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_enable_input_mode_s(handle, mode, timeout));
    }
    public void setEnableInputMode(int mode) {
        Dsa.checkError(DsaCIface.dsa_set_enable_input_mode_s(handle, mode, -2));
    }
    public void setEnableInputMode(int mode, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_enable_input_mode_a(handle, mode, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setEnableInputMode(int mode, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_enable_input_mode_a(handle, mode, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// tim and timeout are separate arguments. tim is the double value being set, and timeout is
    /// the int passed as the last argument of the _s call.
    /// </summary>
    public void setPositionWindowTime(double tim, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_position_window_time_s(handle, tim, timeout));
    }
    public void setPositionWindowTime(double tim) {
        Dsa.checkError(DsaCIface.dsa_set_position_window_time_s(handle, tim, -2));
    }
    public void setPositionWindowTime(double tim, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_position_window_time_a(handle, tim, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setPositionWindowTime(double tim, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_position_window_time_a(handle, tim, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// win goes to dsa_set_position_window_s or _a unchanged. It and setPositionWindowTime are
    /// separate calls, and nothing here requires either to be made first.
    /// </summary>
    public void setPositionWindow(double win, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_position_window_s(handle, win, timeout));
    }
    public void setPositionWindow(double win) {
        Dsa.checkError(DsaCIface.dsa_set_position_window_s(handle, win, -2));
    }
    public void setPositionWindow(double win, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_position_window_a(handle, win, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setPositionWindow(double win, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_position_window_a(handle, win, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// pos is forwarded as the following-error window value with no local check.
    /// </summary>
    public void setFollowingErrorWindow(double pos, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_following_error_window_s(handle, pos, timeout));
    }
    public void setFollowingErrorWindow(double pos) {
        Dsa.checkError(DsaCIface.dsa_set_following_error_window_s(handle, pos, -2));
    }
    public void setFollowingErrorWindow(double pos, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_following_error_window_a(handle, pos, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setFollowingErrorWindow(double pos, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_following_error_window_a(handle, pos, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// mode is an int forwarded unchanged to the drive-control-mode functions; no value is mapped
    /// or checked here.
    /// </summary>
    public void setDriveControlMode(int mode, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_drive_control_mode_s(handle, mode, timeout));
    }
    public void setDriveControlMode(int mode) {
        Dsa.checkError(DsaCIface.dsa_set_drive_control_mode_s(handle, mode, -2));
    }
    public void setDriveControlMode(int mode, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_drive_control_mode_a(handle, mode, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setDriveControlMode(int mode, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_drive_control_mode_a(handle, mode, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// Unlike setCtrlSourceTypeEx, this form has no sidx argument; the native _s function receives
    /// only handle, typ and timeout.
    /// </summary>
    public void setCtrlSourceType(int typ, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_s(handle, typ, timeout));
    }
    public void setCtrlSourceType(int typ) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_s(handle, typ, -2));
    }
    public void setCtrlSourceType(int typ, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_a(handle, typ, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setCtrlSourceType(int typ, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_a(handle, typ, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// sidx comes before typ, and with three ints the last one is the timeout. For example,
    /// setCtrlSourceTypeEx(1, 4, 500) sends sidx 1, typ 4 and timeout 500.
    /// </summary>
    public void setCtrlSourceTypeEx(int sidx, int typ, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_ex_s(handle, sidx, typ, timeout));
    }
    /// <summary>
    /// With two ints, the second is typ rather than a timeout: setCtrlSourceTypeEx(1, 4) sends sidx
    /// 1, typ 4 and timeout -2.
    /// </summary>
    public void setCtrlSourceTypeEx(int sidx, int typ) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_ex_s(handle, sidx, typ, -2));
    }
    public void setCtrlSourceTypeEx(int sidx, int typ, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_ex_a(handle, sidx, typ, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setCtrlSourceTypeEx(int sidx, int typ, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_type_ex_a(handle, sidx, typ, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// index is an int passed unchanged, so setCtrlSourceIndex(2, 100) sends index 2 with timeout
    /// 100.
    /// </summary>
    public void setCtrlSourceIndex(int index, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_s(handle, index, timeout));
    }
    public void setCtrlSourceIndex(int index) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_s(handle, index, -2));
    }
    public void setCtrlSourceIndex(int index, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_a(handle, index, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setCtrlSourceIndex(int index, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_a(handle, index, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// As in setCtrlSourceTypeEx, sidx comes first and index second, and both are forwarded without
    /// range checks.
    /// </summary>
    public void setCtrlSourceIndexEx(int sidx, int index, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_ex_s(handle, sidx, index, timeout));
    }
    public void setCtrlSourceIndexEx(int sidx, int index) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_ex_s(handle, sidx, index, -2));
    }
    public void setCtrlSourceIndexEx(int sidx, int index, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_ex_a(handle, sidx, index, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setCtrlSourceIndexEx(int sidx, int index, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_source_index_ex_a(handle, sidx, index, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// offset is an int here, unlike the double offsets of the encoder-phase setters, so
    /// setCtrlOffset(2.5) does not compile. setCtrlOffset(2) sends offset 2 with timeout -2.
    /// </summary>
    public void setCtrlOffset(int offset, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_s(handle, offset, timeout));
    }
    public void setCtrlOffset(int offset) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_s(handle, offset, -2));
    }
    public void setCtrlOffset(int offset, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_a(handle, offset, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setCtrlOffset(int offset, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_a(handle, offset, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// The Ex form puts sidx before offset: setCtrlOffsetEx(0, 10) sends sidx 0, offset 10 and
    /// timeout -2.
    /// </summary>
    public void setCtrlOffsetEx(int sidx, int offset, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_ex_s(handle, sidx, offset, timeout));
    }
    public void setCtrlOffsetEx(int sidx, int offset) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_ex_s(handle, sidx, offset, -2));
    }
    public void setCtrlOffsetEx(int sidx, int offset, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_ex_a(handle, sidx, offset, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setCtrlOffsetEx(int sidx, int offset, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_offset_ex_a(handle, sidx, offset, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// gain is a double here, while setCtrlOffset takes an int. So setCtrlGain(2) converts 2 to 2.0
    /// and sends timeout -2.
    /// </summary>
    public void setCtrlGain(double gain, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_s(handle, gain, timeout));
    }
    public void setCtrlGain(double gain) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_s(handle, gain, -2));
    }
    public void setCtrlGain(double gain, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_a(handle, gain, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setCtrlGain(double gain, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_a(handle, gain, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// sidx is an int and gain a double. setCtrlGainEx(1, 0.5, 200) sends sidx 1, gain 0.5 and
    /// timeout 200, and setCtrlGainEx(1, 2) converts 2 to a gain of 2.0.
    /// </summary>
    public void setCtrlGainEx(int sidx, double gain, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_ex_s(handle, sidx, gain, timeout));
    }
    public void setCtrlGainEx(int sidx, double gain) {
        Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_ex_s(handle, sidx, gain, -2));
    }
    public void setCtrlGainEx(int sidx, double gain, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_ex_a(handle, sidx, gain, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setCtrlGainEx(int sidx, double gain, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_ctrl_gain_ex_a(handle, sidx, gain, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// mode is an int forwarded unchanged to the display-mode functions; a second int is taken as
    /// the timeout.
    /// </summary>
    public void setDisplayMode(int mode, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_display_mode_s(handle, mode, timeout));
    }
    public void setDisplayMode(int mode) {
        Dsa.checkError(DsaCIface.dsa_set_display_mode_s(handle, mode, -2));
    }
    public void setDisplayMode(int mode, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_display_mode_a(handle, mode, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setDisplayMode(int mode, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_display_mode_a(handle, mode, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// setIndirectRegisterIdx(5) sends idx 5 and timeout -2; the index is not stored on this
    /// object.
    /// </summary>
    public void setIndirectRegisterIdx(int idx, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_indirect_register_idx_s(handle, idx, timeout));
    }
    public void setIndirectRegisterIdx(int idx) {
        Dsa.checkError(DsaCIface.dsa_set_indirect_register_idx_s(handle, idx, -2));
    }
    public void setIndirectRegisterIdx(int idx, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_indirect_register_idx_a(handle, idx, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setIndirectRegisterIdx(int idx, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_indirect_register_idx_a(handle, idx, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// pos is forwarded as the encoder index distance with no local check.
    /// </summary>
    public void setEncoderIndexDistance(double pos, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_encoder_index_distance_s(handle, pos, timeout));
    }
    public void setEncoderIndexDistance(double pos) {
        Dsa.checkError(DsaCIface.dsa_set_encoder_index_distance_s(handle, pos, -2));
    }
    public void setEncoderIndexDistance(double pos, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_encoder_index_distance_a(handle, pos, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setEncoderIndexDistance(double pos, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_encoder_index_distance_a(handle, pos, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// The phase-1 factor and offset, and the phase-2 pair after them, each call their own native
    /// function. Factor and offset are set by separate calls, and nothing here applies them
    /// together.
    /// </summary>
    public void setEncoderPhase1Factor(double factor, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_factor_s(handle, factor, timeout));
    }
    public void setEncoderPhase1Factor(double factor) {
        Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_factor_s(handle, factor, -2));
    }
    public void setEncoderPhase1Factor(double factor, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_factor_a(handle, factor, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setEncoderPhase1Factor(double factor, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_factor_a(handle, factor, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// offset is a double here, so setEncoderPhase1Offset(3) converts 3 to 3.0 and sends timeout
    /// -2.
    /// </summary>
    public void setEncoderPhase1Offset(double offset, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_offset_s(handle, offset, timeout));
    }
    public void setEncoderPhase1Offset(double offset) {
        Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_offset_s(handle, offset, -2));
    }
    public void setEncoderPhase1Offset(double offset, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_offset_a(handle, offset, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setEncoderPhase1Offset(double offset, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_encoder_phase_1_offset_a(handle, offset, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// Same pattern as the phase-1 factor, but it calls the dsa_set_encoder_phase_2_factor
    /// functions.
    /// </summary>
    public void setEncoderPhase2Factor(double factor, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_factor_s(handle, factor, timeout));
    }
    public void setEncoderPhase2Factor(double factor) {
        Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_factor_s(handle, factor, -2));
    }
    public void setEncoderPhase2Factor(double factor, Dsa.Handler handler, object param) {
        int dsaHandle = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_factor_a(handle, factor, dsaPin.localDsaHandler, dsaHandle));
    }
    public void setEncoderPhase2Factor(double factor, Dsa.Handler handler) {
        int dsaHandle = dsaPin.pin(handler, null);
        Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_factor_a(handle, factor, dsaPin.localDsaHandler, dsaHandle));
    }
    /// <summary>
    /// offset and the caller's timeout both go straight to dsa_set_encoder_phase_2_offset_s. For
    /// example, setEncoderPhase2Offset(0.25, 1000) sends offset 0.25 and timeout 1000.
    /// </summary>
    public void setEncoderPhase2Offset(double offset, int timeout) {
        Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_offset_s(handle, offset, timeout));
    }
}

}
