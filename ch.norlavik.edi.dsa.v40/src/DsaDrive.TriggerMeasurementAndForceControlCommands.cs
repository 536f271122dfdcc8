/*
 * Exposes a drive's trigger, 2D trigger, missed-event detection, user position and force control
 * settings as thin wrappers over native DsaCIface functions, each addressed by this instance's
 * handle. Most settings come in up to four overload shapes. Two of them call the native function
 * ending in _s: one forwards a caller-chosen Int32 timeout and the other passes -2 in that slot.
 * The other two call the native function ending in _a: they first hand a Dsa.Handler and a param
 * object to dsaPin.pin, then pass dsaPin.localDsaHandler together with the Int32 that pin
 * returned. Every native return value goes to Dsa.checkError, and no method returns anything. In
 * the force control groups, optional trailing arguments decide whether the base native function or
 * one of its numbered ex variants is called.
 */
using System;

namespace ch.norlavik.edi.dsa.v40
{

/// <summary>
/// Implements DSA drive (DSA_DRIVE). 
/// </summary>
public partial class DsaDrive :
  DsaDriveBase, DsaDeviceBase, DsaDevice
{


  //===========================================================================
  public void setTrigger2dErrorBoxToleranceIncrement(Int32 tolerance)
  {
    // This setting is the only group in the class that reaches its _s form solely with -2 in the
    // timeout slot. Every other group also has an overload that forwards a timeout chosen by the
    // caller.
    Dsa.checkError(DsaCIface.dsa_trigger2d_set_box_tolerance_increment_s(handle, tolerance, -2));
  }

  //===========================================================================
  public void setTrigger2dErrorBoxToleranceIncrement(Int32 tolerance, Dsa.Handler handler, object param)
  {
    // dsaPin.pin receives the caller's handler and param and returns an Int32. That value travels
    // into the native call next to dsaPin.localDsaHandler, so the pin call has to run before the
    // native call can be built.
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The native function receives the shared dsaPin.localDsaHandler, not the caller's delegate.
    // The caller's handler is tied to this call only through the paramNotifier value obtained
    // above. The return value is checked the same way as in the timeout forms.
    Dsa.checkError(DsaCIface.dsa_trigger2d_set_box_tolerance_increment_a(handle, tolerance, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTrigger2dErrorBoxToleranceIncrement(Int32 tolerance, Dsa.Handler handler)
  {
    // Behaves like the overload that takes a param, with null pinned in its place. Calling that
    // overload with an explicit null param has the same effect.
    Int32 paramNotifier = dsaPin.pin(handler, null);

    Dsa.checkError(DsaCIface.dsa_trigger2d_set_box_tolerance_increment_a(handle, tolerance, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void trigger2dEnable(Int32 start_line, Int32 line_nb, Boolean ereport, Int32 timeout)
  {
    // start_line and line_nb are forwarded unchanged, together with ereport and the caller's
    // timeout. No range check is made in this method, so whatever the native function returns for
    // an unusual line window reaches the caller only through Dsa.checkError.
    Dsa.checkError(DsaCIface.dsa_trigger2d_enable_s(handle, start_line, line_nb, ereport, timeout));
  }

  //===========================================================================
  public void trigger2dEnable(Int32 start_line, Int32 line_nb, Boolean ereport)
  {
    // -2 fills the timeout slot. For example, trigger2dEnable(0, 10, true) becomes
    // dsa_trigger2d_enable_s(handle, 0, 10, true, -2).
    Dsa.checkError(DsaCIface.dsa_trigger2d_enable_s(handle, start_line, line_nb, ereport, -2));
  }

  //===========================================================================
  public void trigger2dEnable(Int32 start_line, Int32 line_nb, Boolean ereport, Dsa.Handler handler, object param)
  {
    // The handler forms of trigger2dEnable take no timeout at all. The native _a function gets the
    // pinned key and dsaPin.localDsaHandler instead.
    Int32 paramNotifier = dsaPin.pin(handler, param);

    Dsa.checkError(DsaCIface.dsa_trigger2d_enable_a(handle, start_line, line_nb, ereport, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void trigger2dEnable(Int32 start_line, Int32 line_nb, Boolean ereport, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Pins the handler with a null param and then calls the same _a native function as the
    // overload above.
    Dsa.checkError(DsaCIface.dsa_trigger2d_enable_a(handle, start_line, line_nb, ereport, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void trigger2dEnableEx(Int32 start_line, Int32 line_nb, Boolean missedEventEnable, Boolean ereport, Int32 timeout)
  {
    // Differs from trigger2dEnable only by missedEventEnable, which sits between line_nb and
    // ereport. start_line and line_nb are both Int32, and missedEventEnable and ereport are both
    // Boolean. Swapping either pair at a call site therefore still compiles and forwards the
    // values in the wrong roles.
    Dsa.checkError(DsaCIface.dsa_trigger2d_enable_ex_s(handle, start_line, line_nb, missedEventEnable, ereport, timeout));
  }

  //===========================================================================
  public void trigger2dEnableEx(Int32 start_line, Int32 line_nb, Boolean missedEventEnable, Boolean ereport)
  {
    // Example: trigger2dEnableEx(5, 20, true, false) forwards start_line 5, line_nb 20,
    // missedEventEnable true, ereport false and a timeout of -2.
    Dsa.checkError(DsaCIface.dsa_trigger2d_enable_ex_s(handle, start_line, line_nb, missedEventEnable, ereport, -2));
  }

  //===========================================================================
  public void trigger2dEnableEx(Int32 start_line, Int32 line_nb, Boolean missedEventEnable, Boolean ereport, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The _ex_ native variant is called here, not dsa_trigger2d_enable_a, so missedEventEnable
    // reaches the native layer even on the handler path.
    Dsa.checkError(DsaCIface.dsa_trigger2d_enable_ex_a(handle, start_line, line_nb, missedEventEnable, ereport, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void trigger2dEnableEx(Int32 start_line, Int32 line_nb, Boolean missedEventEnable, Boolean ereport, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Same call as above, with the handler pinned against a null param.
    Dsa.checkError(DsaCIface.dsa_trigger2d_enable_ex_a(handle, start_line, line_nb, missedEventEnable, ereport, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void trigger2dDisable(Boolean ereport, Int32 timeout)
  {
    // Takes only ereport besides the timeout. The start_line and line_nb given to trigger2dEnable
    // or trigger2dEnableEx are not passed again here.
    Dsa.checkError(DsaCIface.dsa_trigger2d_disable_s(handle, ereport, timeout));
  }

  //===========================================================================
  public void trigger2dDisable(Boolean ereport)
  {
    // trigger2dDisable(true) reaches dsa_trigger2d_disable_s(handle, true, -2).
    Dsa.checkError(DsaCIface.dsa_trigger2d_disable_s(handle, ereport, -2));
  }

  //===========================================================================
  public void trigger2dDisable(Boolean ereport, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // Only ereport and the pinned handler key are sent. As in every handler form, there is no
    // timeout argument.
    Dsa.checkError(DsaCIface.dsa_trigger2d_disable_a(handle, ereport, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void trigger2dDisable(Boolean ereport, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Pins the handler with a null param before making the same native call.
    Dsa.checkError(DsaCIface.dsa_trigger2d_disable_a(handle, ereport, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionTimeout(Double missedEventDetectionTimeout, Int32 timeout)
  {
    // The detection timeout is a Double and the call timeout is an Int32, so they fill separate
    // slots. setTriggerMissedEventDetectionTimeout(0.5, 100) sends 0.5 as the setting and 100 as
    // the call timeout.
    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_timeout_s(handle, missedEventDetectionTimeout, timeout));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionTimeout(Double missedEventDetectionTimeout)
  {
    // With a single argument, that argument is always the setting and never the call timeout. An
    // int literal converts to Double, so setTriggerMissedEventDetectionTimeout(100) sends 100.0 as
    // the detection timeout and -2 as the call timeout.
    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_timeout_s(handle, missedEventDetectionTimeout, -2));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionTimeout(Double missedEventDetectionTimeout, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The Double setting is forwarded as given and the handler is tied to the call through the
    // pinned key.
    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_timeout_a(handle, missedEventDetectionTimeout, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionTimeout(Double missedEventDetectionTimeout, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_timeout_a(handle, missedEventDetectionTimeout, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionTolerance(Double tolerance, Int32 timeout)
  {
    // The tolerance here is a Double, while setTriggerMissedEventDetectionToleranceIncrement takes
    // an Int32. This class forwards both as given, with no conversion between them.
    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_s(handle, tolerance, timeout));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionTolerance(Double tolerance)
  {
    // setTriggerMissedEventDetectionTolerance(2.5) sends 2.5 and -2 to the _s function.
    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_s(handle, tolerance, -2));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionTolerance(Double tolerance, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // Like the other handler forms, this passes the pinned key together with
    // dsaPin.localDsaHandler instead of a timeout.
    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_a(handle, tolerance, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionTolerance(Double tolerance, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_a(handle, tolerance, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionToleranceIncrement(Int32 tolerance, Int32 timeout)
  {
    // Both parameters are Int32, so position alone decides their roles: the first is the tolerance
    // and the second is the call timeout.
    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_increment_s(handle, tolerance, timeout));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionToleranceIncrement(Int32 tolerance)
  {
    // With one Int32, -2 is supplied as the timeout. By contrast,
    // setTriggerMissedEventDetectionToleranceIncrement(3, 50) sends 3 as the tolerance and 50 as
    // the call timeout, because the second Int32 always goes into the timeout slot.
    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_increment_s(handle, tolerance, -2));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionToleranceIncrement(Int32 tolerance, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The Int32 tolerance and the pinned key go to the _a variant of the increment setting, which
    // is a different native function from the Double tolerance setter.
    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_increment_a(handle, tolerance, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionToleranceIncrement(Int32 tolerance, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_increment_a(handle, tolerance, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionAction(Int32 missedEventDetectionAction, Int32 timeout)
  {
    // missedEventDetectionAction is passed as a raw Int32. No mapping or validation happens in
    // this method, so any value reaches the native function and only its return value is checked.
    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_action_s(handle, missedEventDetectionAction, timeout));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionAction(Int32 missedEventDetectionAction)
  {
    // Sends the action value with -2 as the timeout.
    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_action_s(handle, missedEventDetectionAction, -2));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionAction(Int32 missedEventDetectionAction, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The action value reaches the native _a function unchanged, next to the handler key obtained
    // from dsaPin.pin.
    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_action_a(handle, missedEventDetectionAction, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerMissedEventDetectionAction(Int32 missedEventDetectionAction, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    Dsa.checkError(DsaCIface.dsa_trigger_set_missed_event_detection_action_a(handle, missedEventDetectionAction, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerPositionMeanFilter(Int32 meanFilter, Int32 timeout)
  {
    // meanFilter is an Int32 forwarded without any range check.
    Dsa.checkError(DsaCIface.dsa_trigger_set_position_mean_filter_s(handle, meanFilter, timeout));
  }

  //===========================================================================
  public void setTriggerPositionMeanFilter(Int32 meanFilter)
  {
    // setTriggerPositionMeanFilter(4) reaches dsa_trigger_set_position_mean_filter_s(handle, 4,
    // -2).
    Dsa.checkError(DsaCIface.dsa_trigger_set_position_mean_filter_s(handle, meanFilter, -2));
  }

  //===========================================================================
  public void setTriggerPositionMeanFilter(Int32 meanFilter, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // Pins first, then passes the key and dsaPin.localDsaHandler to the _a function.
    Dsa.checkError(DsaCIface.dsa_trigger_set_position_mean_filter_a(handle, meanFilter, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerPositionMeanFilter(Int32 meanFilter, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    Dsa.checkError(DsaCIface.dsa_trigger_set_position_mean_filter_a(handle, meanFilter, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerPositionCompensation(Int32 positionCompensation, Int32 timeout)
  {
    // positionCompensation is an Int32, while setTriggerTimeCompensation takes a Double delay. The
    // two settings go to different native functions and are not combined here.
    Dsa.checkError(DsaCIface.dsa_trigger_set_position_compensation_s(handle, positionCompensation, timeout));
  }

  //===========================================================================
  public void setTriggerPositionCompensation(Int32 positionCompensation)
  {
    // With no timeout argument, -2 is sent in its place.
    Dsa.checkError(DsaCIface.dsa_trigger_set_position_compensation_s(handle, positionCompensation, -2));
  }

  //===========================================================================
  public void setTriggerPositionCompensation(Int32 positionCompensation, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The handler form forwards positionCompensation unchanged along with the pinned key.
    Dsa.checkError(DsaCIface.dsa_trigger_set_position_compensation_a(handle, positionCompensation, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerPositionCompensation(Int32 positionCompensation, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    Dsa.checkError(DsaCIface.dsa_trigger_set_position_compensation_a(handle, positionCompensation, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerTimeCompensation(Double delay, Int32 timeout)
  {
    // delay is a Double forwarded unchanged with the caller's Int32 timeout.
    // setTriggerTimeCompensation(0.001, 200) sends 0.001 and 200.
    Dsa.checkError(DsaCIface.dsa_trigger_set_time_compensation_s(handle, delay, timeout));
  }

  //===========================================================================
  public void setTriggerTimeCompensation(Double delay)
  {
    // An int literal such as 3 converts to Double and is sent as 3.0 with a timeout of -2.
    Dsa.checkError(DsaCIface.dsa_trigger_set_time_compensation_s(handle, delay, -2));
  }

  //===========================================================================
  public void setTriggerTimeCompensation(Double delay, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // Pins the handler and param before calling the _a function with the delay.
    Dsa.checkError(DsaCIface.dsa_trigger_set_time_compensation_a(handle, delay, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerTimeCompensation(Double delay, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    Dsa.checkError(DsaCIface.dsa_trigger_set_time_compensation_a(handle, delay, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void triggerContinuousLastEventLoaded(Boolean ereport, Int32 timeout)
  {
    // Parallel to trigger2dContinuousLastEventLoaded below. The two take identical arguments and
    // differ only in the native function they call, so calling the wrong one still compiles.
    Dsa.checkError(DsaCIface.dsa_trigger_continuous_last_event_loaded_s(handle, ereport, timeout));
  }

  //===========================================================================
  public void triggerContinuousLastEventLoaded(Boolean ereport)
  {
    // triggerContinuousLastEventLoaded(false) reaches
    // dsa_trigger_continuous_last_event_loaded_s(handle, false, -2).
    Dsa.checkError(DsaCIface.dsa_trigger_continuous_last_event_loaded_s(handle, ereport, -2));
  }

  //===========================================================================
  public void triggerContinuousLastEventLoaded(Boolean ereport, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The ereport flag and the pinned key are the only values sent besides the handle.
    Dsa.checkError(DsaCIface.dsa_trigger_continuous_last_event_loaded_a(handle, ereport, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void triggerContinuousLastEventLoaded(Boolean ereport, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    Dsa.checkError(DsaCIface.dsa_trigger_continuous_last_event_loaded_a(handle, ereport, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void trigger2dContinuousLastEventLoaded(Boolean ereport, Int32 timeout)
  {
    // Calls the trigger2d native function, not the plain trigger one used by
    // triggerContinuousLastEventLoaded.
    Dsa.checkError(DsaCIface.dsa_trigger2d_continuous_last_event_loaded_s(handle, ereport, timeout));
  }

  //===========================================================================
  public void trigger2dContinuousLastEventLoaded(Boolean ereport)
  {
    // Supplies -2 as the timeout for the trigger2d form.
    Dsa.checkError(DsaCIface.dsa_trigger2d_continuous_last_event_loaded_s(handle, ereport, -2));
  }

  //===========================================================================
  public void trigger2dContinuousLastEventLoaded(Boolean ereport, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The handler path for the trigger2d form, again keyed by the value from dsaPin.pin.
    Dsa.checkError(DsaCIface.dsa_trigger2d_continuous_last_event_loaded_a(handle, ereport, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void trigger2dContinuousLastEventLoaded(Boolean ereport, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    Dsa.checkError(DsaCIface.dsa_trigger2d_continuous_last_event_loaded_a(handle, ereport, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerContinuousNbFreeEvent(Int32 nb_free_event, Int32 timeout)
  {
    // nb_free_event is an Int32 forwarded unchanged. This method does not check it for zero or
    // negative values.
    Dsa.checkError(DsaCIface.dsa_trigger_set_continuous_nb_free_event_s(handle, nb_free_event, timeout));
  }

  //===========================================================================
  public void setTriggerContinuousNbFreeEvent(Int32 nb_free_event)
  {
    // setTriggerContinuousNbFreeEvent(8) sends 8 with a timeout of -2.
    Dsa.checkError(DsaCIface.dsa_trigger_set_continuous_nb_free_event_s(handle, nb_free_event, -2));
  }

  //===========================================================================
  public void setTriggerContinuousNbFreeEvent(Int32 nb_free_event, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // Pins the handler and param before sending nb_free_event to the _a function.
    Dsa.checkError(DsaCIface.dsa_trigger_set_continuous_nb_free_event_a(handle, nb_free_event, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerContinuousNbFreeEvent(Int32 nb_free_event, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    Dsa.checkError(DsaCIface.dsa_trigger_set_continuous_nb_free_event_a(handle, nb_free_event, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerContinuousUserStatusBit(Int32 user_status_bit, Int32 timeout)
  {
    // user_status_bit is forwarded as a raw Int32, with no shifting or masking in this method.
    Dsa.checkError(DsaCIface.dsa_trigger_set_continuous_user_status_bit_s(handle, user_status_bit, timeout));
  }

  //===========================================================================
  public void setTriggerContinuousUserStatusBit(Int32 user_status_bit)
  {
    // Sends user_status_bit with -2 as the timeout.
    Dsa.checkError(DsaCIface.dsa_trigger_set_continuous_user_status_bit_s(handle, user_status_bit, -2));
  }

  //===========================================================================
  public void setTriggerContinuousUserStatusBit(Int32 user_status_bit, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The handler form passes user_status_bit and the pinned key to the _a function.
    Dsa.checkError(DsaCIface.dsa_trigger_set_continuous_user_status_bit_a(handle, user_status_bit, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setTriggerContinuousUserStatusBit(Int32 user_status_bit, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    Dsa.checkError(DsaCIface.dsa_trigger_set_continuous_user_status_bit_a(handle, user_status_bit, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setUserPosition(Double position, Int32 timeout)
  {
    // position is a Double and timeout an Int32. setUserPosition(12.5, 100) sends 12.5 as the
    // position and 100 as the timeout.
    Dsa.checkError(DsaCIface.dsa_set_user_position_s(handle, position, timeout));
  }

  //===========================================================================
  public void setUserPosition(Double position)
  {
    // A single int argument is converted and sent as the position, never as a timeout.
    // setUserPosition(10) sends 10.0 and -2.
    Dsa.checkError(DsaCIface.dsa_set_user_position_s(handle, position, -2));
  }

  //===========================================================================
  public void setUserPosition(Double position, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // Pins first, then passes position and the key to dsa_set_user_position_a.
    Dsa.checkError(DsaCIface.dsa_set_user_position_a(handle, position, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void setUserPosition(Double position, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    Dsa.checkError(DsaCIface.dsa_set_user_position_a(handle, position, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Int32 timeout)
  {
    // Trailing values choose among five native functions. With no extras the base function is
    // called. force_range selects ex1, adding force_duration selects ex2, adding speed selects ex3
    // and adding acc selects ex4. Each variant keeps all the earlier values, so sending acc also
    // requires force_range, force_duration and speed.
    Dsa.checkError(DsaCIface.dsa_force_control_set_s(handle, force_reference, mode, pos, timeout));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos)
  {
    // forceControlSet(10.0, 1, 0.0) reaches dsa_force_control_set_s(handle, 10.0, 1, 0.0, -2).
    Dsa.checkError(DsaCIface.dsa_force_control_set_s(handle, force_reference, mode, pos, -2));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range, Int32 timeout)
  {
    // Overload resolution treats an int literal in the fourth position as a timeout.
    // forceControlSet(10.0, 1, 0.0, 5) matches the earlier (Double, Int32, Double, Int32) overload
    // exactly and calls the base function with timeout 5. To send a force_range of 5 without a
    // timeout, pass 5.0.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex1_s(handle, force_reference, mode, pos, force_range, timeout));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range)
  {
    // forceControlSet(10.0, 1, 0.0, 5.0) lands here and reaches dsa_force_control_set_ex1_s with
    // force_range 5.0 and timeout -2.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex1_s(handle, force_reference, mode, pos, force_range, -2));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range, Double force_duration, Int32 timeout)
  {
    // The same rule applies one position later. With an int fifth argument, forceControlSet(10.0,
    // 1, 0.0, 5.0, 200) picks the ex1 overload above with timeout 200, not ex2 with force_duration
    // 200.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex2_s(handle, force_reference, mode, pos, force_range, force_duration, timeout));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range, Double force_duration)
  {
    // Calls ex2 with force_range and force_duration and a timeout of -2.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex2_s(handle, force_reference, mode, pos, force_range, force_duration, -2));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range, Double force_duration, Double speed, Int32 timeout)
  {
    // ex3 adds speed after force_duration. An int seventh argument again selects the ex2 overload
    // above with that int as its timeout, instead of this one.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex3_s(handle, force_reference, mode, pos, force_range, force_duration, speed, timeout));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range, Double force_duration, Double speed)
  {
    // Calls ex3 with speed and a timeout of -2.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex3_s(handle, force_reference, mode, pos, force_range, force_duration, speed, -2));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range, Double force_duration, Double speed, Double acc, Int32 timeout)
  {
    // acc is the last optional value and can only be sent through ex4. Its call therefore carries
    // every earlier value as well.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex4_s(handle, force_reference, mode, pos, force_range, force_duration, speed, acc, timeout));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range, Double force_duration, Double speed, Double acc)
  {
    // Calls ex4 with all seven values and -2 as the timeout.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex4_s(handle, force_reference, mode, pos, force_range, force_duration, speed, acc, -2));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // Each handler form in this family selects the same native variant as its timeout counterpart,
    // with an _a suffix. These forms take no timeout, and the Dsa.Handler argument is what marks
    // them apart during overload resolution.
    Dsa.checkError(DsaCIface.dsa_force_control_set_a(handle, force_reference, mode, pos, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Pins the handler with a null param and then calls the base _a function.
    Dsa.checkError(DsaCIface.dsa_force_control_set_a(handle, force_reference, mode, pos, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // Calls ex1 on the handler path. force_range must be a Double here, because the next parameter
    // is the handler.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex1_a(handle, force_reference, mode, pos, force_range, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Same as above, with a null param pinned.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex1_a(handle, force_reference, mode, pos, force_range, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range, Double force_duration, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // Calls ex2 on the handler path with force_range and force_duration.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex2_a(handle, force_reference, mode, pos, force_range, force_duration, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range, Double force_duration, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Pins the handler with a null param for the ex2 handler call.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex2_a(handle, force_reference, mode, pos, force_range, force_duration, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range, Double force_duration, Double speed, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // Calls ex3 on the handler path, adding speed.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex3_a(handle, force_reference, mode, pos, force_range, force_duration, speed, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range, Double force_duration, Double speed, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Pins the handler with a null param for the ex3 handler call.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex3_a(handle, force_reference, mode, pos, force_range, force_duration, speed, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range, Double force_duration, Double speed, Double acc, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // Calls ex4 on the handler path with every optional value, acc included.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex4_a(handle, force_reference, mode, pos, force_range, force_duration, speed, acc, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSet(Double force_reference, Int32 mode, Double pos, Double force_range, Double force_duration, Double speed, Double acc, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Pins the handler with a null param and calls ex4.
    Dsa.checkError(DsaCIface.dsa_force_control_set_ex4_a(handle, force_reference, mode, pos, force_range, force_duration, speed, acc, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSetImmediate(Double force_reference, Int32 mode, Int32 dir, Double smooth_filter, Int32 timeout)
  {
    // Unlike forceControlSet, this takes an Int32 dir and a Double smooth_filter in place of pos.
    // The family stops at ex2 (force_range, then force_duration) and has no speed or acc variants.
    Dsa.checkError(DsaCIface.dsa_force_control_set_immediate_s(handle, force_reference, mode, dir, smooth_filter, timeout));
  }

  //===========================================================================
  public void forceControlSetImmediate(Double force_reference, Int32 mode, Int32 dir, Double smooth_filter)
  {
    // forceControlSetImmediate(10.0, 1, 0, 0.2) reaches dsa_force_control_set_immediate_s(handle,
    // 10.0, 1, 0, 0.2, -2).
    Dsa.checkError(DsaCIface.dsa_force_control_set_immediate_s(handle, force_reference, mode, dir, smooth_filter, -2));
  }

  //===========================================================================
  public void forceControlSetImmediate(Double force_reference, Int32 mode, Int32 dir, Double smooth_filter, Double force_range, Int32 timeout)
  {
    // With an int fifth argument, forceControlSetImmediate(10.0, 1, 0, 0.2, 100) resolves to the
    // base overload with timeout 100, not to ex1 with force_range 100. Write 100.0 to send a
    // range.
    Dsa.checkError(DsaCIface.dsa_force_control_set_immediate_ex1_s(handle, force_reference, mode, dir, smooth_filter, force_range, timeout));
  }

  //===========================================================================
  public void forceControlSetImmediate(Double force_reference, Int32 mode, Int32 dir, Double smooth_filter, Double force_range)
  {
    // Calls ex1 with force_range and -2 as the timeout.
    Dsa.checkError(DsaCIface.dsa_force_control_set_immediate_ex1_s(handle, force_reference, mode, dir, smooth_filter, force_range, -2));
  }

  //===========================================================================
  public void forceControlSetImmediate(Double force_reference, Int32 mode, Int32 dir, Double smooth_filter, Double force_range, Double force_duration, Int32 timeout)
  {
    // Calls ex2 with force_range, force_duration and the caller's timeout.
    Dsa.checkError(DsaCIface.dsa_force_control_set_immediate_ex2_s(handle, force_reference, mode, dir, smooth_filter, force_range, force_duration, timeout));
  }

  //===========================================================================
  public void forceControlSetImmediate(Double force_reference, Int32 mode, Int32 dir, Double smooth_filter, Double force_range, Double force_duration)
  {
    // Calls ex2 with -2 as the timeout.
    Dsa.checkError(DsaCIface.dsa_force_control_set_immediate_ex2_s(handle, force_reference, mode, dir, smooth_filter, force_range, force_duration, -2));
  }

  //===========================================================================
  public void forceControlSetImmediate(Double force_reference, Int32 mode, Int32 dir, Double smooth_filter, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The handler form of the base immediate call, with no timeout. mode and dir are both Int32
    // and are forwarded in that order.
    Dsa.checkError(DsaCIface.dsa_force_control_set_immediate_a(handle, force_reference, mode, dir, smooth_filter, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSetImmediate(Double force_reference, Int32 mode, Int32 dir, Double smooth_filter, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Pins the handler with a null param before the base immediate _a call.
    Dsa.checkError(DsaCIface.dsa_force_control_set_immediate_a(handle, force_reference, mode, dir, smooth_filter, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSetImmediate(Double force_reference, Int32 mode, Int32 dir, Double smooth_filter, Double force_range, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The ex1 handler form, forwarding force_range after smooth_filter.
    Dsa.checkError(DsaCIface.dsa_force_control_set_immediate_ex1_a(handle, force_reference, mode, dir, smooth_filter, force_range, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSetImmediate(Double force_reference, Int32 mode, Int32 dir, Double smooth_filter, Double force_range, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Pins the handler with a null param for the ex1 handler call.
    Dsa.checkError(DsaCIface.dsa_force_control_set_immediate_ex1_a(handle, force_reference, mode, dir, smooth_filter, force_range, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSetImmediate(Double force_reference, Int32 mode, Int32 dir, Double smooth_filter, Double force_range, Double force_duration, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The ex2 handler form, forwarding force_range and force_duration.
    Dsa.checkError(DsaCIface.dsa_force_control_set_immediate_ex2_a(handle, force_reference, mode, dir, smooth_filter, force_range, force_duration, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlSetImmediate(Double force_reference, Int32 mode, Int32 dir, Double smooth_filter, Double force_range, Double force_duration, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Pins the handler with a null param for the ex2 handler call.
    Dsa.checkError(DsaCIface.dsa_force_control_set_immediate_ex2_a(handle, force_reference, mode, dir, smooth_filter, force_range, force_duration, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlReset(Int32 option, Int32 timeout)
  {
    // Optional values are added in the order pos, speed, acc, selecting ex1, ex2 and ex3 of the
    // reset function. option is always sent first.
    Dsa.checkError(DsaCIface.dsa_force_control_reset_s(handle, option, timeout));
  }

  //===========================================================================
  public void forceControlReset(Int32 option)
  {
    // forceControlReset(2) reaches dsa_force_control_reset_s(handle, 2, -2).
    Dsa.checkError(DsaCIface.dsa_force_control_reset_s(handle, option, -2));
  }

  //===========================================================================
  public void forceControlReset(Int32 option, Double pos, Int32 timeout)
  {
    // forceControlReset(2, 500) has two Int32 arguments, so it picks the (Int32, Int32) overload
    // and sends 500 as a timeout, not as a position. To send pos 500 with -2 as the timeout, pass
    // 500.0.
    Dsa.checkError(DsaCIface.dsa_force_control_reset_ex1_s(handle, option, pos, timeout));
  }

  //===========================================================================
  public void forceControlReset(Int32 option, Double pos)
  {
    // Calls ex1 with pos and -2 as the timeout.
    Dsa.checkError(DsaCIface.dsa_force_control_reset_ex1_s(handle, option, pos, -2));
  }

  //===========================================================================
  public void forceControlReset(Int32 option, Double pos, Double speed, Int32 timeout)
  {
    // Calls ex2 with pos, speed and the caller's timeout. An int third argument selects the ex1
    // overload instead, with that value as its timeout.
    Dsa.checkError(DsaCIface.dsa_force_control_reset_ex2_s(handle, option, pos, speed, timeout));
  }

  //===========================================================================
  public void forceControlReset(Int32 option, Double pos, Double speed)
  {
    // Calls ex2 with pos and speed and -2 as the timeout.
    Dsa.checkError(DsaCIface.dsa_force_control_reset_ex2_s(handle, option, pos, speed, -2));
  }

  //===========================================================================
  public void forceControlReset(Int32 option, Double pos, Double speed, Double acc, Int32 timeout)
  {
    // Calls ex3, which adds acc after speed.
    Dsa.checkError(DsaCIface.dsa_force_control_reset_ex3_s(handle, option, pos, speed, acc, timeout));
  }

  //===========================================================================
  public void forceControlReset(Int32 option, Double pos, Double speed, Double acc)
  {
    // Calls ex3 with -2 as the timeout.
    Dsa.checkError(DsaCIface.dsa_force_control_reset_ex3_s(handle, option, pos, speed, acc, -2));
  }

  //===========================================================================
  public void forceControlReset(Int32 option, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The handler form of the base reset sends only option and the pinned key.
    Dsa.checkError(DsaCIface.dsa_force_control_reset_a(handle, option, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlReset(Int32 option, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Pins the handler with a null param before the base reset _a call.
    Dsa.checkError(DsaCIface.dsa_force_control_reset_a(handle, option, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlReset(Int32 option, Double pos, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The ex1 handler form, adding pos.
    Dsa.checkError(DsaCIface.dsa_force_control_reset_ex1_a(handle, option, pos, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlReset(Int32 option, Double pos, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Pins the handler with a null param for the ex1 reset call.
    Dsa.checkError(DsaCIface.dsa_force_control_reset_ex1_a(handle, option, pos, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlReset(Int32 option, Double pos, Double speed, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The ex2 handler form, adding speed.
    Dsa.checkError(DsaCIface.dsa_force_control_reset_ex2_a(handle, option, pos, speed, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlReset(Int32 option, Double pos, Double speed, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Pins the handler with a null param for the ex2 reset call.
    Dsa.checkError(DsaCIface.dsa_force_control_reset_ex2_a(handle, option, pos, speed, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlReset(Int32 option, Double pos, Double speed, Double acc, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The ex3 handler form, carrying pos, speed and acc.
    Dsa.checkError(DsaCIface.dsa_force_control_reset_ex3_a(handle, option, pos, speed, acc, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlReset(Int32 option, Double pos, Double speed, Double acc, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Pins the handler with a null param for the ex3 reset call.
    Dsa.checkError(DsaCIface.dsa_force_control_reset_ex3_a(handle, option, pos, speed, acc, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlNew(Double force_reference, Double transition_duration, Int32 timeout)
  {
    // force_reference and transition_duration are always sent. ex1 adds force_range and ex2 adds
    // force_duration. Only the base function has handler forms here, so force_range and
    // force_duration can be sent only through the _s variants.
    Dsa.checkError(DsaCIface.dsa_force_control_new_s(handle, force_reference, transition_duration, timeout));
  }

  //===========================================================================
  public void forceControlNew(Double force_reference, Double transition_duration)
  {
    // forceControlNew(20.0, 0.5) reaches dsa_force_control_new_s(handle, 20.0, 0.5, -2).
    Dsa.checkError(DsaCIface.dsa_force_control_new_s(handle, force_reference, transition_duration, -2));
  }

  //===========================================================================
  public void forceControlNew(Double force_reference, Double transition_duration, Double force_range, Int32 timeout)
  {
    // forceControlNew(20.0, 0.5, 200) resolves to the base overload with timeout 200, because 200
    // is an int. Pass 200.0 to reach this ex1 call with force_range 200.
    Dsa.checkError(DsaCIface.dsa_force_control_new_ex1_s(handle, force_reference, transition_duration, force_range, timeout));
  }

  //===========================================================================
  public void forceControlNew(Double force_reference, Double transition_duration, Double force_range)
  {
    // Calls ex1 with force_range and -2 as the timeout.
    Dsa.checkError(DsaCIface.dsa_force_control_new_ex1_s(handle, force_reference, transition_duration, force_range, -2));
  }

  //===========================================================================
  public void forceControlNew(Double force_reference, Double transition_duration, Double force_range, Double force_duration, Int32 timeout)
  {
    // Calls ex2 with force_range, force_duration and the caller's timeout.
    Dsa.checkError(DsaCIface.dsa_force_control_new_ex2_s(handle, force_reference, transition_duration, force_range, force_duration, timeout));
  }

  //===========================================================================
  public void forceControlNew(Double force_reference, Double transition_duration, Double force_range, Double force_duration)
  {
    // Calls ex2 with -2 as the timeout.
    Dsa.checkError(DsaCIface.dsa_force_control_new_ex2_s(handle, force_reference, transition_duration, force_range, force_duration, -2));
  }

  //===========================================================================
  public void forceControlNew(Double force_reference, Double transition_duration, Dsa.Handler handler, object param)
  {
    Int32 paramNotifier = dsaPin.pin(handler, param);

    // The handler path sends only force_reference and transition_duration, together with the
    // pinned key.
    Dsa.checkError(DsaCIface.dsa_force_control_new_a(handle, force_reference, transition_duration, dsaPin.localDsaHandler, paramNotifier));
  }

  //===========================================================================
  public void forceControlNew(Double force_reference, Double transition_duration, Dsa.Handler handler)
  {
    Int32 paramNotifier = dsaPin.pin(handler, null);

    // Pins the handler with a null param, then makes the same base _a call.
    Dsa.checkError(DsaCIface.dsa_force_control_new_a(handle, force_reference, transition_duration, dsaPin.localDsaHandler, paramNotifier));
  }

}

}
