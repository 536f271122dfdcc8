using System;
using System.Runtime.InteropServices;

namespace ch.norlavik.edi.dsa.v40
{
    public partial class DsaDriveGroup : DsaDriveBase, DsaDeviceBase
    {
        //-------------------- Trigger/Measurement 2d module  --------------------

        //! Trigger/Measurement 2d Module Configuration: Set the Trigger acceptance: maximum offset tolerance compared to the current position
        /*!
            The trigger signal used in simple Trigger and Continuous Trigger 2D is distortable. The algorithm used in edi trigger module
            accept to have a 2 dimensional tolerance around the theoric trigger point. This point is defined by the tolerance ( see dsa_trigger2d_set_tolerance command)
            the position of the drive and by the distance between the last trigger point. These tow informations define
            an ideal trigger trajectory. The tolerance define how much the trigger system has to accept trigger which doesn't perfectly match the
            ideal trigger trajectory (position and time tolerance).

            \param[in] tolerance : is the accepted tolerance around the ideal trigger trajectory. It is defined in the target position unit.

            The 2d tolerance is defined by two parallels to the ideal trajectory. One before and one after the ideal trajectory. The area defined
            by these two lines and between the two last trigger point is called the acceptance area. If the trigger move, the acceptance area
            will move too.

            At each trigger event, the measurement tell whether this trigger event is inside the tolerance area or not. The
            area could be inaccurate if the definition of the tolerance is too large or if the listener of the trigger event do not guaranty a periodic
            trigger processing time.

            Here are some examples:
            \verbatim

                   |                                      *
            tolerance                     * Toleranc 
                 |                           |       *              *
            Pos2 |         *         |       |    *       |         *
                 | Pos1             |       |      *      |    *
                 |     *           |       |     *      |  *
                 |   *            |       |     *     | * 
                 | *              |       |    *     | 
                 |---------------------------------------------
                     t1               t2     t3
                         _________________________time____________________->

                 @ t1 : trigger position received Pos1 = Ideal trigger position, nothing to say
                 @ t2 : trigger position received Pos2 < Ideal trigger position, Trigger event is inside the tolerance area
                 @ t3 : trigger position received Pos2 > Ideal trigger position, Trigger event is outside the tolerance area

            @]
            \endverbatim
        */
        public void setTrigger2dErrorBoxTolerance(double tolerance, Dsa.Handler handler, object param)
        {
            // The handler and its user object are registered with dsaPin, and the returned pin
            // number is what lets the shared localDsaHandler route the completion back to this
            // caller's handler. Registration must happen before the native call so the completion
            // cannot arrive before its target exists.
            int pin = dsaPin.pin(handler, param);
            // The native call only queues the command and returns at once. A non-zero status from
            // it is turned into an exception by checkError, and any later outcome reaches the
            // caller through the callback.
            Dsa.checkError( DsaCIface.dsa_trigger2d_set_box_tolerance_a(handle, tolerance, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement 2d Module Configuration: Set the Trigger acceptance: maximum offset tolerance compared to the current position
        /*!
            Refer to setTrigger2dErrorBoxTolerance(double tolerance,Handler handler, object param)
        */
        public void setTrigger2dErrorBoxTolerance(double tolerance, Dsa.Handler handler)
        {
            // This overload registers the handler with a null user object, so the callback
            // receives null as its parameter.
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_trigger2d_set_box_tolerance_a(handle, tolerance, dsaPin.localDsaHandler, pin) );
        }


        //! Trigger/Measurement 2d Module Configuration: Set the Trigger acceptance: maximum offset tolerance increment compared to the previous trigger point
        /*!

            If the increment propertie of the Trigger - Measurement 2d Module is off ( see dsa_trigger2d_set_tolerance_is_increment command )
            then the change is ignored.

            \param[in] tolerance the accepted error "box" tolerance.

            This is an integer part of the user box tolerance. The box tolerance value sent to the drive will be:

                <dsa_trigger2d_set_tolerance> + tolerance*1e-7

            Refer to setTrigger2dErrorBoxTolerance for a detailed explanation about Trigger / Measurement 2d Module box tolerance.

            The tolerance value returned is the tolerance effectively sent to the drive.
        */
        public void setTrigger2dErrorBoxToleranceIncrement(int tolerance, Dsa.Handler handler, object param)
        {int pin = dsaPin.pin(handler, param);
            // The tolerance increment is added to the box tolerance in units of 1e-7. For example,
            // a base of 0.1 with tolerance 5 gives 0.1 + 5 * 1e-7 = 0.1000005.
            Dsa.checkError( DsaCIface.dsa_trigger2d_set_box_tolerance_increment_a(handle, tolerance, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement 2d Module Configuration: Set the Trigger acceptance: maximum offset tolerance increment compared to the previous trigger point
        /*!
            Refer to setTrigger2dErrorBoxToleranceIncrement(int tolerance,Handler handler, object param)
        */
        public void setTrigger2dErrorBoxToleranceIncrement(int tolerance, Dsa.Handler handler)
        {int pin = dsaPin.pin(handler, null);
            // This overload registers the handler without a user object, so the callback sees
            // null. It otherwise behaves the same as the overload that takes a user object.
            Dsa.checkError( DsaCIface.dsa_trigger2d_set_box_tolerance_increment_a(handle, tolerance, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement 2d Module Configuration: Set the Trigger acceptance: maximum offset tolerance increment compared to the previous trigger point
        /*!
            Refer to setTrigger2dErrorBoxToleranceIncrement(int tolerance,Handler handler, object param)
        */
        public void setTrigger2dErrorBoxToleranceIncrement(int tolerance, int timeout)
        {
            // This is the blocking form. The caller's timeout is passed through, and checkError
            // raises on any error status returned within that wait.
            Dsa.checkError( DsaCIface.dsa_trigger2d_set_box_tolerance_increment_s(handle, tolerance, timeout) );
        }
        //! Trigger/Measurement 2d Module Configuration: Set the Trigger acceptance: maximum offset tolerance increment compared to the previous trigger point
        /*!
            Refer to setTrigger2dErrorBoxToleranceIncrement(int tolerance,Handler handler, object param)
        */
        public void setTrigger2dErrorBoxToleranceIncrement(int tolerance)
        {
            // This overload takes no timeout and always passes the fixed value -2. Every blocking
            // overload in this class without a timeout parameter does the same, so they all wait
            // alike.
            Dsa.checkError( DsaCIface.dsa_trigger2d_set_box_tolerance_increment_s(handle, tolerance, -2) );
        }


        //! Trigger/Measurement 2d Module Configuration: Trigger Enable together with mandatory parameters
        /*!
            Enable the Trigger - Measurement 2d Module.
            A MEASURE event will be produced at each trigger detection. Second timestamp (only Pegasus) is OPTIONAL.

            \param[in] start_line : The start line between 0 and 1023. In the oscilloscopes named videotrigger, a measure of the position in start line is done
            for each image.
            \param[in] line_nb : The stop line between 1 and n, Max number of line is 1024. In the oscilloscopes named videotrigger, a measure of the position in start line + line_nb is done
            for each image.
            \param[in] ereport : EDI errors are generally reported in the same way than EtherCAT errors (asynchronously). However, if you are
            accessing sercos with the master, the EDI error cannot be reported through Sercos... Instead, when this flag is true (default),
            a SR_EDIERROR event is generated upon master cycle end containing an EDI error code.

            Once this function has been called, two timestamps are available in the MEASURE event callback :
                TS_Trigger : timestamp of Trigger acceptance (inside box)
                TS_Line    : timestamp when they are available

            Here are some examples:
            \verbatim

            start_line = 0 and nb_line = 1 => measure the position on the line 0 of each image.

            start_line = 0 and nb_line = 2 => measure the position on the lines 0 and 1 of each image.

            start_line = 100 and nb_line = 20 => measure the position on the lines between 100 and (100+20-1) = 119 ( included ) of each image.

            @]
            \endverbatim
        */
        public void trigger2dEnable(int start_line, int line_nb, bool ereport, Dsa.Handler handler, object param)
        {
            // The start line and line count are passed unchecked. The documented ranges (start 0
            // to 1023, at most 1024 lines) are left to the drive to enforce and report through the
            // error status.
            int pin = dsaPin.pin(handler, param);
            // Once this has completed, MEASURE events carry the trigger and line timestamps.
            // Handlers that read them should therefore be attached before or together with this
            // call.
            Dsa.checkError( DsaCIface.dsa_trigger2d_enable_a(handle, start_line, line_nb, ereport, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement 2d Module Configuration: Trigger Enable together with mandatory parameters
        /*!
            Refer to trigger2dEnable(int start_line, int line_nb, bool ereport, Handler handler, object param)
        */
        public void trigger2dEnable(int start_line, int line_nb, bool ereport, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            // This has the same effect as the overload above, but the completion callback gets a
            // null parameter.
            Dsa.checkError( DsaCIface.dsa_trigger2d_enable_a(handle, start_line, line_nb, ereport, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement 2d Module Configuration: Trigger Enable together with mandatory parameters
        /*!
            Refer to trigger2dEnable(int start_line, int line_nb, bool ereport, Handler handler, object param)
        */
        public void trigger2dEnable(int start_line, int line_nb, bool ereport, int timeout)
        {
            // This blocks until the drive confirms the enable or the timeout elapses. A failure in
            // either case surfaces as an exception from checkError.
            Dsa.checkError( DsaCIface.dsa_trigger2d_enable_s(handle, start_line, line_nb, ereport, timeout) );
        }
        //! Trigger/Measurement 2d Module Configuration: Trigger Enable together with mandatory parameters
        /*!
            Refer to trigger2dEnable(int start_line, int line_nb, bool ereport, Handler handler, object param)
        */
        public void trigger2dEnable(int start_line, int line_nb, bool ereport)
        {
            // Uses the fixed timeout -2, the same as every other timeout-less overload here.
            Dsa.checkError( DsaCIface.dsa_trigger2d_enable_s(handle, start_line, line_nb, ereport, -2) );
        }


        //! Trigger/Measurement 2d Module Configuration: Trigger Enable together with mandatory parameters AND "missedEventEnable" optional parameter.
        /*!

            Produces a TRIGGER_MISSED_EVENT error if a missed trigger event is detected.

            Set the MissedEvent option to ON with this setting
        */
        public void trigger2dEnableEx(int start_line, int line_nb, bool missedEventEnable, bool ereport, Dsa.Handler handler, object param)
        {
            // This is the extended enable. Besides the plain enable parameters, it passes
            // missedEventEnable so that a missed trigger is raised as TRIGGER_MISSED_EVENT.
            int pin = dsaPin.pin(handler, param);
            // The native entry point differs from the plain enable only by the extra
            // missedEventEnable argument, and the argument order must match that signature.
            Dsa.checkError( DsaCIface.dsa_trigger2d_enable_ex_a(handle, start_line, line_nb, missedEventEnable, ereport, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement 2d Module Configuration: Trigger Enable together with mandatory parameters AND "missedEventEnable" optional parameter.
        /*!
            Refer to trigger2dEnableEx(int start_line, int line_nb, bool missedEventEnable, bool ereport, Handler handler, object param);
        */
        public void trigger2dEnableEx(int start_line, int line_nb, bool missedEventEnable, bool ereport, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_trigger2d_enable_ex_a(handle, start_line, line_nb, missedEventEnable, ereport, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement 2d Module Configuration: Trigger Enable together with mandatory parameters AND "missedEventEnable" optional parameter.
        /*!
            Refer to trigger2dEnableEx(int start_line, int line_nb, bool missedEventEnable, bool ereport, Handler handler, object param);
        */
        public void trigger2dEnableEx(int start_line, int line_nb, bool missedEventEnable, bool ereport, int timeout)
        {
            // Blocking variant of the extended enable, using the caller's timeout.
            Dsa.checkError( DsaCIface.dsa_trigger2d_enable_ex_s(handle, start_line, line_nb, missedEventEnable, ereport, timeout) );
        }
        //! Trigger/Measurement 2d Module Configuration: Trigger Enable together with mandatory parameters AND "missedEventEnable" optional parameter.
        /*!
            Refer to trigger2dEnableEx(int start_line, int line_nb, bool missedEventEnable, bool ereport, Handler handler, object param);
        */
        public void trigger2dEnableEx(int start_line, int line_nb, bool missedEventEnable, bool ereport)
        {
            // Blocking variant with the fixed -2 timeout.
            Dsa.checkError( DsaCIface.dsa_trigger2d_enable_ex_s(handle, start_line, line_nb, missedEventEnable, ereport, -2) );
        }

        //! Trigger/Measurement 2d Module Configuration: Trigger Disable
        /*!
            Disable the Trigger - Measurement 2d Module.
        */
        public void trigger2dDisable(bool ereport, Dsa.Handler handler, object param)
        {
            // Disabling takes the ereport flag as well, so error-reporting behaviour can be chosen
            // separately for the disable step.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_trigger2d_disable_a(handle, ereport, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement 2d Module Configuration: Trigger Disable
        /*!
            Refer to trigger2dDisable(bool ereport, Handler handler, object param)
        */
        public void trigger2dDisable(bool ereport, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_trigger2d_disable_a(handle, ereport, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement 2d Module Configuration: Trigger Disable
        /*!
            Refer to trigger2dDisable(bool ereport, Handler handler, object param)
        */
        public void trigger2dDisable(bool ereport, int timeout)
        {
            // Blocking disable with the caller's timeout.
            Dsa.checkError( DsaCIface.dsa_trigger2d_disable_s(handle, ereport, timeout) );
        }
        //! Trigger/Measurement 2d Module Configuration: Trigger Disable
        /*!
            Refer to trigger2dDisable(bool ereport, Handler handler, object param)
        */
        public void trigger2dDisable(bool ereport)
        {
            Dsa.checkError( DsaCIface.dsa_trigger2d_disable_s(handle, ereport, -2) );
        }
        
        
        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Timeout
        /*!
            This value is a time threshold. If a trigger position event is received after more
            tracking error received than this timeout, then this trigger event is declared as
            MissedEvent.
            A MissedEvent means that the drive "missed" the oscilloscope. Too much time
            has passed since the last trigger position event and the event which generates this function
            call.
        */
        public void setTriggerMissedEventDetectionTimeout(double missedEventDetectionTimeout, Dsa.Handler handler, object param)
        {
            // The detection timeout is a double and is forwarded unchanged. Its unit and valid
            // range are decided on the drive side.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_timeout_a(handle, missedEventDetectionTimeout, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Timeout
        /*!
            Refer to setTriggerMissedEventDetectionTimeout(double missedEventDetectionTimeout, Handler handler, object param)
        */
        public void setTriggerMissedEventDetectionTimeout(double missedEventDetectionTimeout, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_timeout_a(handle, missedEventDetectionTimeout, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Timeout
        /*!
            Refer to setTriggerMissedEventDetectionTimeout(double missedEventDetectionTimeout, Handler handler, object param)
        */
        public void setTriggerMissedEventDetectionTimeout(double missedEventDetectionTimeout, int timeout)
        {
            // Blocking form of setting the missed-event timeout.
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_timeout_s(handle, missedEventDetectionTimeout, timeout) );
        }
        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Timeout
        /*!
            Refer to setTriggerMissedEventDetectionTimeout(double missedEventDetectionTimeout, Handler handler, object param)
        */
        public void setTriggerMissedEventDetectionTimeout(double missedEventDetectionTimeout)
        {
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_timeout_s(handle, missedEventDetectionTimeout, -2) );
        }


        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Tolerance
        /*!

            This value is the absolute value of the difference between the set
            tolerance and the tracking error.

            Read an example below to understand how the MissedEvent detection
            mecanism works.

            How it works concretely : each time a trigger event is raised,
            the Trigger - Measurement module calculates the absolute tracking error
            measured at the time of the trigger event (= |measured - command|).
            Then the function reads the time stamp of previous trigger event (It needs
            to have a MissedEvent detection Timeout specified). Then it quantify the time elapsed between the 2 events.
            If this time is superior to the MissedEvent Detection Timeout, then
            the Trigger - Measurement module checks the tracking error
            difference between the previous and the current trigger even.

            Here are some examples:
            \verbatim

            Let's assume that the MissedEvent detection Timeout is set to 2 ms and the tolerance is set to 0.10.

            Last tracking error was 0.098, currently measured 0.102. Time elapsed since then > 3, which is bigger than
            missedEventDetectionTimeout (2). The module calculates the difference between the measured tracking errors :
            |last - currently measured| = |0.098 - 0.102| = 0.002

            As 0.002 is lower than 0.10 (tolerance), no MissedEvent issue is raised :

                                time 1        time 2 == last trigger event       time (now)
            Timestamp            88            1000                              3000
                                 |              |                                 |
            Elapsed time                       |<------------------------------->|
                                                        |=2000=|
                                 t0            t1                            t2
            Tracking timeout      0.1900          0.02900                       0.1020
            Trackign error                        0.098                         0.102

                                    __________________________ time
            		                                                >

            Now let's assume that the MissedEvent detection Timeout is set to 2 ms and the tolerance is set to 0.10.
            This time the tracking error was 0.09, currently detected 0.20.
            Time since then > 3, which is bigger than missedEventDetectionTimeout (2). Difference between the measured tracking errors :
            |last - currently measured| = |0.09 - 0.20| = 0.11
            As 0.11 is upper than 0.10, a MissedEvent issue is generated.

                                time 1        time 2 == last trigger event       time (now)
            Timestamp            88            1000                              3000
                                 |              |                                 |
            Elapsed time                       |<------------------------------->|
                                                        |=2000=|
                                 t0            t1                            t2
            Tracking timeout      0.1900          0.02900                       0.200
            Trackign error                        0.090                         0.210
                                   <________________________________________________ time

        @]
        \endverbatim
        */
        public void setTriggerMissedEventDetectionTolerance(double tolerance, Dsa.Handler handler, object param)
        {
            // The tolerance is compared with the change in absolute tracking error between two
            // triggers that are further apart than the detection timeout. For example, |0.09 -
            // 0.20| = 0.11 exceeds 0.10 and is flagged, while |0.098 - 0.102| = 0.002 is not. The
            // detection therefore depends on a timeout having been set first.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_a(handle, tolerance, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Tolerance
        /*!
            Refer to setTriggerMissedEventDetectionTolerance(double tolerance, Handler handler, object param)
        */
        public void setTriggerMissedEventDetectionTolerance(double tolerance, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_a(handle, tolerance, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Tolerance
        /*!
            Refer to setTriggerMissedEventDetectionTolerance(double tolerance, Handler handler, object param)
        */
        public void setTriggerMissedEventDetectionTolerance(double tolerance, int timeout)
        {
            // Blocking form of setting the missed-event tolerance.
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_s(handle, tolerance, timeout) );
        }
        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Tolerance
        /*!
            Refer to setTriggerMissedEventDetectionTolerance(double tolerance, Handler handler, object param)
        */
        public void setTriggerMissedEventDetectionTolerance(double tolerance)
        {
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_s(handle, tolerance, -2) );
        }


        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Tolerance increment
        /*!
            If the increment propertie of the Trigger - Measurement Module is off ( see dsa_trigger_set_tolerance_is_increment command )
            then the change is ignored.

            \param[in] tolerance the accepted MissedEvent detection tolerance.

            This is an integer part of the missed event tolerance. The missed event tolerance
            value sent to the drive will be:

                <dsa_trigger_set_missed_event_detection_tolerance> + tolerance*1e-7
        */
        public void setTriggerMissedEventDetectionToleranceIncrement(int tolerance, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            // The increment is an integer scaled by 1e-7 and added to the missed-event tolerance.
            // For example, 3 adds 3e-7. Per the method comment, the drive ignores it unless
            // increment mode is on.
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_increment_a(handle, tolerance, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Tolerance increment
        /*!
            Refer to setTriggerMissedEventDetectionToleranceIncrement(int tolerance, Handler handler, object param)
        */
        public void setTriggerMissedEventDetectionToleranceIncrement(int tolerance, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_increment_a(handle, tolerance, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Tolerance increment
        /*!
            Refer to setTriggerMissedEventDetectionToleranceIncrement(int tolerance, Handler handler, object param)
        */
        public void setTriggerMissedEventDetectionToleranceIncrement(int tolerance, int timeout)
        {
            // Blocking form of setting the tolerance increment.
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_increment_s(handle, tolerance, timeout) );
        }
        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Tolerance increment
        /*!
            Refer to setTriggerMissedEventDetectionToleranceIncrement(int tolerance, Handler handler, object param)
        */
        public void setTriggerMissedEventDetectionToleranceIncrement(int tolerance)
        {
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_tolerance_increment_s(handle, tolerance, -2) );
        }


        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Action
        public void setTriggerMissedEventDetectionAction(int missedEventDetectionAction, Dsa.Handler handler, object param)
        {
            // The action code is an integer passed through as is. Its meaning belongs to the
            // drive, and nothing here validates it.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_action_a(handle, missedEventDetectionAction, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Action
        /*!
            Refer to setTriggerMissedEventDetectionAction(int missedEventDetectionAction, Handler handler, object param)
        */
        public void setTriggerMissedEventDetectionAction(int missedEventDetectionAction, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_action_a(handle, missedEventDetectionAction, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Action
        /*!
            Refer to setTriggerMissedEventDetectionAction(int missedEventDetectionAction, Handler handler, object param)
        */
        public void setTriggerMissedEventDetectionAction(int missedEventDetectionAction, int timeout)
        {
            // Blocking form of setting the missed-event action.
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_action_s(handle, missedEventDetectionAction, timeout) );
        }
        //! Trigger/Measurement Module Configuration: Set the Missed Event Detection Action
        /*!
            Refer to setTriggerMissedEventDetectionAction(int missedEventDetectionAction, Handler handler, object param)
        */
        public void setTriggerMissedEventDetectionAction(int missedEventDetectionAction)
        {
            Dsa.checkError( DsaCIface.dsa_trigger_set_missed_event_detection_action_s(handle, missedEventDetectionAction, -2) );
        }

        //! Trigger/Measurement Module Configuration: Set the Position Mean Filter
        /*!
            This filter parameter specifies the exponential mean over this number of samples time that will be applied on the measured
            position value BEFORE this value is used for tracking error detection. The filter values used are :

                0: No filter!
                10: -10 dB
                20: -20 dB
                30: -30 dB
                40: -40 dB

        */
        public void setTriggerPositionMeanFilter(int meanFilter, Dsa.Handler handler, object param)
        {
            // Only the documented filter values (0, 10, 20, 30, 40) have a defined meaning. Any
            // other integer is forwarded, and the drive decides whether to reject it.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_trigger_set_position_mean_filter_a(handle, meanFilter, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Position Mean Filter
        /*!
            Refer to setTriggerPositionMeanFilter(int meanFilter, Handler handler, object param)
        */
        public void setTriggerPositionMeanFilter(int meanFilter, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_trigger_set_position_mean_filter_a(handle, meanFilter, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Position Mean Filter
        /*!
            Refer to setTriggerPositionMeanFilter(int meanFilter, Handler handler, object param)
        */
        public void setTriggerPositionMeanFilter(int meanFilter, int timeout)
        {
            // Blocking form of setting the mean filter.
            Dsa.checkError( DsaCIface.dsa_trigger_set_position_mean_filter_s(handle, meanFilter, timeout) );
        }
        //! Trigger/Measurement Module Configuration: Set the Position Mean Filter
        /*!
            Refer to setTriggerPositionMeanFilter(int meanFilter, Handler handler, object param)
        */
        public void setTriggerPositionMeanFilter(int meanFilter)
        {
            Dsa.checkError( DsaCIface.dsa_trigger_set_position_mean_filter_s(handle, meanFilter, -2) );
        }


        //! Trigger/Measurement Module Configuration: Set the Position Tracking Compensation
        /*!
            The filter value used is same that the corresponding digital filter used for the velocity / tracking error filters.
        */
        public void setTriggerPositionCompensation(int positionCompensation, Dsa.Handler handler, object param)
        {
            // The compensation code is forwarded unchanged. It selects the same kind of filter
            // that the drive uses for velocity and tracking error.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_trigger_set_position_compensation_a(handle, positionCompensation, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Position Tracking Compensation
        /*!
            Refer to setTriggerPositionCompensation(int positionCompensation, Handler handler, object param)
        */
        public void setTriggerPositionCompensation(int positionCompensation, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_trigger_set_position_compensation_a(handle, positionCompensation, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Position Tracking Compensation
        /*!
            Refer to setTriggerPositionCompensation(int positionCompensation, Handler handler, object param)
        */
        public void setTriggerPositionCompensation(int positionCompensation, int timeout)
        {
            // Blocking form of setting the position compensation.
            Dsa.checkError( DsaCIface.dsa_trigger_set_position_compensation_s(handle, positionCompensation, timeout) );
        }
        //! Trigger/Measurement Module Configuration: Set the Position Tracking Compensation
        /*!
            Refer to setTriggerPositionCompensation(int positionCompensation, Handler handler, object param)
        */
        public void setTriggerPositionCompensation(int positionCompensation)
        {
            Dsa.checkError( DsaCIface.dsa_trigger_set_position_compensation_s(handle, positionCompensation, -2) );
        }


        //! Trigger/Measurement Module Configuration: Set the Time Compensation
        /*!

            The drive adds this delay to the command values which are used for the tracking error calculation.

        */
        public void setTriggerTimeCompensation(double delay, Dsa.Handler handler, object param)
        {
            // The delay is added by the drive to the command values before the tracking error is
            // computed. A positive delay therefore shifts the comparison against later command
            // samples.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_trigger_set_time_compensation_a(handle, delay, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Time Compensation
        /*!
            Refer to setTriggerTimeCompensation(double delay, Handler handler, object param);
        */
        public void setTriggerTimeCompensation(double delay, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_trigger_set_time_compensation_a(handle, delay, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Time Compensation
        /*!
            Refer to setTriggerTimeCompensation(double delay, Handler handler, object param);
        */
        public void setTriggerTimeCompensation(double delay, int timeout)
        {
            // Blocking form of setting the time compensation.
            Dsa.checkError( DsaCIface.dsa_trigger_set_time_compensation_s(handle, delay, timeout) );
        }
        //! Trigger/Measurement Module Configuration: Set the Time Compensation
        /*!
            Refer to setTriggerTimeCompensation(double delay, Handler handler, object param);
        */
        public void setTriggerTimeCompensation(double delay)
        {
            Dsa.checkError( DsaCIface.dsa_trigger_set_time_compensation_s(handle, delay, -2) );
        }
        //! Trigger/Measurement Module Configuration: Trigger Last Event Loaded
        /*!
            If you want to precisely calibrate the trigger devices around given
            positions ("position window's range"), this command is for you.

        Remark: Use this command for lower frequency samples, but speed precision.

        "continuous trigger last event loaded" creates a trigger event each time a position window is reached.

        How it works concretly :  The Measurement - Trigger module watches the drive's current position
        and compares it to the region. If the current position enters the defined region, a trigger event is raised.

        Consequently :

        - This command is more precise than the standard trigger module, which means that this enables to reach the defined target position much more accurately (In some cases, precisions lower than 1 nanometer are possible).

        - In Puma the movement duration can be up to twice as long than the standard trigger module.

        - The velocity is limited to 2.10,000 u/sec.

        - When using the trigger filter, you may have to trigger manually, after the trigger of the "continuous last event loaded" at the exact position of the filter.

        - It is not possible to trigger before moving entirely into the defined region.

        */
        public void triggerContinuousLastEventLoaded(bool ereport, Dsa.Handler handler, object param)
        {
            // Switches the 1D trigger module into the continuous last-event-loaded mode. Events in
            // this mode are raised by position-window entry, not by the usual cycle.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_trigger_continuous_last_event_loaded_a(handle, ereport, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Trigger Last Event Loaded
        /*!
            Refer to triggerContinuousLastEventLoaded(bool ereport, Handler handler, object param)
        */
        public void triggerContinuousLastEventLoaded(bool ereport, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_trigger_continuous_last_event_loaded_a(handle, ereport, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Trigger Last Event Loaded
        /*!
            Refer to triggerContinuousLastEventLoaded(bool ereport, Handler handler, object param)
        */
        public void triggerContinuousLastEventLoaded(bool ereport, int timeout)
        {
            // Blocking form of the continuous last-event-loaded switch.
            Dsa.checkError( DsaCIface.dsa_trigger_continuous_last_event_loaded_s(handle, ereport, timeout) );
        }
        //! Trigger/Measurement Module Configuration: Trigger Last Event Loaded
        /*!
            Refer to triggerContinuousLastEventLoaded(bool ereport, Handler handler, object param)
        */
        public void triggerContinuousLastEventLoaded(bool ereport)
        {
            Dsa.checkError( DsaCIface.dsa_trigger_continuous_last_event_loaded_s(handle, ereport, -2) );
        }


        //! trigger & measurement 2d: Pilot a Trigger - Measurement 2d Module to trig if the last event is loaded
        /*!
            Enable a Trigger - Measurement 2d Module to trig if their last event
            is loaded. That means that a MEASURE event will be produced at each
            trigger detection and that these events are not anymore triggered by
            a sercos cycle.
        */
        public void trigger2dContinuousLastEventLoaded(bool ereport, Dsa.Handler handler, object param)
        {
            // This is the 2D counterpart. After it completes, MEASURE events follow trigger
            // detection instead of the sercos cycle.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_trigger2d_continuous_last_event_loaded_a(handle, ereport, dsaPin.localDsaHandler, pin) );
        }
        //! trigger & measurement 2d: Pilot a Trigger - Measurement 2d Module to trig if the last event is loaded
        /*!
            Refer to trigger2dContinuousLastEventLoaded(bool ereport, Handler handler, object param)
        */
        public void trigger2dContinuousLastEventLoaded(bool ereport, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_trigger2d_continuous_last_event_loaded_a(handle, ereport, dsaPin.localDsaHandler, pin) );
        }
        //! trigger & measurement 2d: Pilot a Trigger - Measurement 2d Module to trig if the last event is loaded
        /*!
            Refer to trigger2dContinuousLastEventLoaded(bool ereport, Handler handler, object param)
        */
        public void trigger2dContinuousLastEventLoaded(bool ereport, int timeout)
        {
            // Blocking form of the 2D continuous switch.
            Dsa.checkError( DsaCIface.dsa_trigger2d_continuous_last_event_loaded_s(handle, ereport, timeout) );
        }
        //! trigger & measurement 2d: Pilot a Trigger - Measurement 2d Module to trig if the last event is loaded
        /*!
            Refer to trigger2dContinuousLastEventLoaded(bool ereport, Handler handler, object param)
        */
        public void trigger2dContinuousLastEventLoaded(bool ereport)
        {
            Dsa.checkError( DsaCIface.dsa_trigger2d_continuous_last_event_loaded_s(handle, ereport, -2) );
        }


        //! Trigger/Measurement Module Configuration: Set the Continuous number of free events
        /*!
            Set what the drive return as an availabe trigger event
        */
        public void setTriggerContinuousNbFreeEvent(int nb_free_event, Dsa.Handler handler, object param)
        {
            // Sets the count that the drive reports as free trigger events. The value is forwarded
            // without any bounds check.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_trigger_set_continuous_nb_free_event_a(handle, nb_free_event, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Continuous number of free events
        /*!
            Refer to setTriggerContinuousNbFreeEvent(int nb_free_event, Handler handler, object param)
        */
        public void setTriggerContinuousNbFreeEvent(int nb_free_event, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_trigger_set_continuous_nb_free_event_a(handle, nb_free_event, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the Continuous number of free events
        /*!
            Refer to setTriggerContinuousNbFreeEvent(int nb_free_event, Handler handler, object param)
        */
        public void setTriggerContinuousNbFreeEvent(int nb_free_event, int timeout)
        {
            // Blocking form of setting the free-event count.
            Dsa.checkError( DsaCIface.dsa_trigger_set_continuous_nb_free_event_s(handle, nb_free_event, timeout) );
        }
        //! Trigger/Measurement Module Configuration: Set the Continuous number of free events
        /*!
            Refer to setTriggerContinuousNbFreeEvent(int nb_free_event, Handler handler, object param)
        */
        public void setTriggerContinuousNbFreeEvent(int nb_free_event)
        {
            Dsa.checkError( DsaCIface.dsa_trigger_set_continuous_nb_free_event_s(handle, nb_free_event, -2) );
        }


        //! Trigger/Measurement Module Configuration: Set the calculation status bit used in Continuous trigger mode by the drive
        /*!
            see Continuous bit pattern table to understand which bit is supported in which mode  ...
        */
        public void setTriggerContinuousUserStatusBit(int user_status_bit, Dsa.Handler handler, object param)
        {
            // The status bit number is forwarded unchanged. Which bits are valid depends on the
            // continuous mode in use.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_trigger_set_continuous_user_status_bit_a(handle, user_status_bit, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the calculation status bit used in Continuous trigger mode by the drive
        /*!
            Refer to setTriggerContinuousUserStatusBit(int user_status_bit, Handler handler, object param)
        */
        public void setTriggerContinuousUserStatusBit(int user_status_bit, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_trigger_set_continuous_user_status_bit_a(handle, user_status_bit, dsaPin.localDsaHandler, pin) );
        }
        //! Trigger/Measurement Module Configuration: Set the calculation status bit used in Continuous trigger mode by the drive
        /*!
            Refer to setTriggerContinuousUserStatusBit(int user_status_bit, Handler handler, object param)
        */
        public void setTriggerContinuousUserStatusBit(int user_status_bit, int timeout)
        {
            // Blocking form of setting the user status bit.
            Dsa.checkError( DsaCIface.dsa_trigger_set_continuous_user_status_bit_s(handle, user_status_bit, timeout) );
        }
        //! Trigger/Measurement Module Configuration: Set the calculation status bit used in Continuous trigger mode by the drive
        /*!
            Refer to setTriggerContinuousUserStatusBit(int user_status_bit, Handler handler, object param)
        */
        public void setTriggerContinuousUserStatusBit(int user_status_bit)
        {
            Dsa.checkError( DsaCIface.dsa_trigger_set_continuous_user_status_bit_s(handle, user_status_bit, -2) );
        }


        //----  Configuration  ----
        //! UNIQUE FOR "PULSE AND DIR" APPS: Set the current position, for mode !=0 will have drastic consequences...
        public void setUserPosition(double position, Dsa.Handler handler, object param)
        {
            // The method comment warns that this overwrites the current position and that a mode
            // other than 0 has drastic consequences, so call it only in the intended
            // pulse-and-direction setup.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_set_user_position_a(handle, position, dsaPin.localDsaHandler, pin) );
        }
        //! UNIQUE FOR "PULSE AND DIR" APPS: Set the current position, for mode !=0 will have drastic consequences...
        /*!
            Refer to setUserPosition(double position, Handler handler, object param)
        */
        public void setUserPosition(double position, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_set_user_position_a(handle, position, dsaPin.localDsaHandler, pin) );
        }
        //! UNIQUE FOR "PULSE AND DIR" APPS: Set the current position, for mode !=0 will have drastic consequences...
        /*!
            Refer to setUserPosition(double position, Handler handler, object param)
        */
        public void setUserPosition(double position, int timeout)
        {
            // Blocking form of setting the user position.
            Dsa.checkError( DsaCIface.dsa_set_user_position_s(handle, position, timeout) );
        }
        //! UNIQUE FOR "PULSE AND DIR" APPS: Set the current position, for mode !=0 will have drastic consequences...
        /*!
            Refer to setUserPosition(double position, Handler handler, object param)
        */
        public void setUserPosition(double position)
        {
            Dsa.checkError( DsaCIface.dsa_set_user_position_s(handle, position, -2) );
        }



        //----  Configuration  ----
        //! Force control: Set state from Force Control to Position Control
        public void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, double acc, Dsa.Handler handler, object param)
        {
            // The ex4 form carries speed and acceleration as well as duration. The most specific
            // native variant is chosen by which parameters the caller supplies.
            int pin = dsaPin.pin(handler, param);
            // The argument order must match the ex4 native signature exactly, because every
            // argument is a double and a swap would not be caught at compile time.
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex4_a(handle, force_reference, mode, pos, force_range, force_duration, speed, acc, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, double acc, Handler handler, object param)
        */
        public void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, double acc, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex4_a(handle, force_reference, mode, pos, force_range, force_duration, speed, acc, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, double acc, Handler handler, object param)
        */
        public void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, double acc, int timeout)
        {
            // Blocking ex4 form.
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex4_s(handle, force_reference, mode, pos, force_range, force_duration, speed, acc, timeout) );
        }
        //! Force control: Set state from Force Control to Position Control
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, double acc, Handler handler, object param)
        */
        public void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, double acc)
        {
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex4_s(handle, force_reference, mode, pos, force_range, force_duration, speed, acc, -2) );
        }


        //! Force control: Set state from Force Control to Position Control
        /*!
            wait FCPSyncReady before issuing any new force command

            Set the duration of the force range based motion command. The behavior of
            this parameter depends on the pos parameter:

            force_duration: target duration as mentioned above.
            pos == NaN: normal mode, i.e. duration-based force setting.
            pos == 0:   cycle-based force setting, meaning that the force reset command
                        must be called as soon as the armature has reached its desired posi-
                        tion. Note that the force_duration parameter is meaningless
                        in this case and must not be set.
            pos != 0:   position-target-based force setting, meaning that the force
                        command will be executed as soon as the target position is
                        reached. Note that the force_duration parameter is meaningless
                        in this case and must not be set.
        */
        public void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, Dsa.Handler handler, object param)
        {
            // The ex3 form has no acceleration argument. According to the method comment, how
            // force_duration is used depends on pos: NaN means duration-based, 0 means cycle-based
            // and any other value means position-target-based.
            int pin = dsaPin.pin(handler, param);
            // Per the method comment, wait for FCPSyncReady before sending the next force command.
            // Nothing in this method enforces that order.
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex3_a(handle, force_reference, mode, pos, force_range, force_duration, speed, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, Handler handler, object param)
        */
        public void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex3_a(handle, force_reference, mode, pos, force_range, force_duration, speed, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, Handler handler, object param)
        */
        public void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, int timeout)
        {
            // Blocking ex3 form.
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex3_s(handle, force_reference, mode, pos, force_range, force_duration, speed, timeout) );
        }
        //! Force control: Set state from Force Control to Position Control
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, Handler handler, object param)
        */
        public void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed)
        {
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex3_s(handle, force_reference, mode, pos, force_range, force_duration, speed, -2) );
        }


        //! Force control: Set state from Force Control to Position Control
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, double acc, Handler handler, object param)
        */
        public void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, Dsa.Handler handler, object param)
        {
            // The ex2 form omits speed and acceleration, leaving them to the drive's
            // configuration.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex2_a(handle, force_reference, mode, pos, force_range, force_duration, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, double acc, Handler handler, object param)
        */
        public void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex2_a(handle, force_reference, mode, pos, force_range, force_duration, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, double acc, Handler handler, object param)
        */
        public void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, int timeout)
        {
            // Blocking ex2 form.
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex2_s(handle, force_reference, mode, pos, force_range, force_duration, timeout) );
        }
        //! Force control: Set state from Force Control to Position Control
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, double acc, Handler handler, object param)
        */
        public void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration)
        {
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex2_s(handle, force_reference, mode, pos, force_range, force_duration, -2) );
        }


        //! Force control: Set state from Force Control to Position Control: This function sets the force control to the defined force reference and set the maximal error range.
        /*!
            The force control will be left from one of two ways:

            1. Force command successfully executed: a SR_FORCE_READY event will occure when the force
               command has been executed successfully

            2. Position error: a FORCE_CONTROL_ERROR event will occure in the case that an error occures
               during force control mode. The error may occures either by a position error (e.g. gab),
               by exceeding the force limits, or by exceeding the safty area (point-based limit).
        */
        public void forceControlSet(double force_reference, int mode, double pos, double force_range, Dsa.Handler handler, object param)
        {
            // The ex1 form sets only the reference, mode, position and error range. It ends either
            // with SR_FORCE_READY or with FORCE_CONTROL_ERROR.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex1_a(handle, force_reference, mode, pos, force_range, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control: This function sets the force control to the defined force reference and set the maximal error range.
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, double force_range, Handler handler, object param)
        */
        public void forceControlSet(double force_reference, int mode, double pos, double force_range, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex1_a(handle, force_reference, mode, pos, force_range, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control: This function sets the force control to the defined force reference and set the maximal error range.
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, double force_range, Handler handler, object param)
        */
        public void forceControlSet(double force_reference, int mode, double pos, double force_range, int timeout)
        {
            // Blocking ex1 form.
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex1_s(handle, force_reference, mode, pos, force_range, timeout) );
        }
        //! Force control: Set state from Force Control to Position Control: This function sets the force control to the defined force reference and set the maximal error range.
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, double force_range, Handler handler, object param)
        */
        public void forceControlSet(double force_reference, int mode, double pos, double force_range)
        {
            Dsa.checkError( DsaCIface.dsa_force_control_set_ex1_s(handle, force_reference, mode, pos, force_range, -2) );
        }


        //! Force control: Set state from Force Control to Position Control
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, double force_range, Handler handler, object param);
        */
        public void forceControlSet(double force_reference, int mode, double pos, Dsa.Handler handler, object param)
        {
            // This minimal form has no force range, so the range is whatever the drive has
            // configured.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_force_control_set_a(handle, force_reference, mode, pos, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, Handler handler, object param);
        */
        public void forceControlSet(double force_reference, int mode, double pos, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_force_control_set_a(handle, force_reference, mode, pos, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, Handler handler, object param);
        */
        public void forceControlSet(double force_reference, int mode, double pos, int timeout)
        {
            // Blocking minimal form.
            Dsa.checkError( DsaCIface.dsa_force_control_set_s(handle, force_reference, mode, pos, timeout) );
        }
        //! Force control: Set state from Force Control to Position Control
        /*!
            Refer to forceControlSet(double force_reference, int mode, double pos, Handler handler, object param);
        */
        public void forceControlSet(double force_reference, int mode, double pos)
        {
            Dsa.checkError( DsaCIface.dsa_force_control_set_s(handle, force_reference, mode, pos, -2) );
        }


        //! Force control: Set state from Force Control to Position Control (immediately with smooth filter)
        /*!
            Sets the force control to the defined force reference and immediately starts to reach the defined target with the defined torque.
            This command allows to set the torque-dependent motion direction by the dir paramter ("0": torque-free, "NaN": auto-dir, "1": positive, "-1": negative).
            Using the force command with dir = 0 will result in applying always the same amount of torque in the fashion as in limitation-based control.
            Using the force command with dir = NaN will adjust the direction of the motion dynamically with the direction of the force, e.g. if the external
            force is higher than the command-specified torque the armature will move along the direction of the external force. This is for example interesing
            to react on the human as an obstacle. Using the force command with dir equal +/- 1 will fix the direction of the armature's motion; for example,
            pressing in to the direction of the fixed force direction will result in exceeding the specified motion range generating a force will error if the force
            range is exceeded.

            This immediate force control needs tob e explicitly aborted using the related reset command.

            If the smoothing filter is set to 0, the control stage will provide fastest response on the torque command value. This may generate noisy excitations
            or ripple on the actual torque leading to a not-smooth physical behavior, i.e. force feedback. Using the smoothing filter will generate a smooth
            behavior but slower response.
        */
        public void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, Dsa.Handler handler, object param)
        {
            // The immediate mode stays active until it is explicitly reset, so every use must be
            // paired with a forceControlReset. Here dir is an int, so the NaN auto-direction
            // described in the method comment cannot be expressed through this parameter.
            int pin = dsaPin.pin(handler, param);
            // A smooth_filter of 0 gives the fastest but noisiest torque response. Larger values
            // smooth the response at the cost of speed.
            Dsa.checkError( DsaCIface.dsa_force_control_set_immediate_ex1_a(handle, force_reference, mode, dir, smooth_filter, force_range, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control (immediately with smooth filter)
        /*!
            Refer to forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, Handler handler, object param)
        */
        public void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_force_control_set_immediate_ex1_a(handle, force_reference, mode, dir, smooth_filter, force_range, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control (immediately with smooth filter)
        /*!
            Refer to forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, Handler handler, object param)
        */
        public void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, int timeout)
        {
            // Blocking immediate ex1 form.
            Dsa.checkError( DsaCIface.dsa_force_control_set_immediate_ex1_s(handle, force_reference, mode, dir, smooth_filter, force_range, timeout) );
        }
        //! Force control: Set state from Force Control to Position Control (immediately with smooth filter)
        /*!
            Refer to forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, Handler handler, object param)
        */
        public void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range)
        {
            Dsa.checkError( DsaCIface.dsa_force_control_set_immediate_ex1_s(handle, force_reference, mode, dir, smooth_filter, force_range, -2) );
        }


        //! Force control: Set state from Force Control to Position Control (immediately with smooth filter)
        /*!
            Refer to forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, Handler handler, object param)
        */
        public void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, double force_duration, Dsa.Handler handler, object param)
        {
            // The ex2 immediate form adds force_duration on top of the ex1 arguments.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_force_control_set_immediate_ex2_a(handle, force_reference, mode, dir, smooth_filter, force_range, force_duration, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control (immediately with smooth filter)
        /*!
            Refer to forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, double force_duration, Handler handler, object param)
        */
        public void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, double force_duration, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_force_control_set_immediate_ex2_a(handle, force_reference, mode, dir, smooth_filter, force_range, force_duration, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control (immediately with smooth filter)
        /*!
            Refer to forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, double force_duration, Handler handler, object param)
        */
        public void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, double force_duration, int timeout)
        {
            // Blocking immediate ex2 form.
            Dsa.checkError( DsaCIface.dsa_force_control_set_immediate_ex2_s(handle, force_reference, mode, dir, smooth_filter, force_range, force_duration, timeout) );
        }
        //! Force control: Set state from Force Control to Position Control (immediately with smooth filter)
        /*!
            Refer to forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, double force_duration, Handler handler, object param)
        */
        public void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, double force_duration)
        {
            Dsa.checkError( DsaCIface.dsa_force_control_set_immediate_ex2_s(handle, force_reference, mode, dir, smooth_filter, force_range, force_duration, -2) );
        }


        //! Force control: Set state from Force Control to Position Control (immediately with smooth filter)
        /*!
            Refer to forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, Handler handler, object param)
        */
        public void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, Dsa.Handler handler, object param)
        {
            // This immediate form has no force range, so the range falls back to the drive's
            // configuration.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_force_control_set_immediate_a(handle, force_reference, mode, dir, smooth_filter, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control (immediately with smooth filter)
        /*!
            Refer to forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, Handler handler, object param)
        */
        public void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_force_control_set_immediate_a(handle, force_reference, mode, dir, smooth_filter, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Set state from Force Control to Position Control (immediately with smooth filter)
        /*!
            Refer to forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, Handler handler, object param)
        */
        public void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, int timeout)
        {
            // Blocking immediate form without a range.
            Dsa.checkError( DsaCIface.dsa_force_control_set_immediate_s(handle, force_reference, mode, dir, smooth_filter, timeout) );
        }
        //! Force control: Set state from Force Control to Position Control (immediately with smooth filter)
        /*!
            Refer to forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, Handler handler, object param)
        */
        public void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter)
        {
            Dsa.checkError( DsaCIface.dsa_force_control_set_immediate_s(handle, force_reference, mode, dir, smooth_filter, -2) );
        }


        //! Force control: Reset the force control to the position control, leave with maximum deceleration
        /*!
            Leaves the force control with the maximum configured deceleration.
        */
        public void forceControlReset(int option, double pos, double speed, double acc, Dsa.Handler handler, object param)
        {
            // The ex3 reset passes the target position, speed and acceleration used to leave force
            // control.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_force_control_reset_ex3_a(handle, option, pos, speed, acc, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Reset the force control to the position control, leave with maximum deceleration
        /*!
            Refer to forceControlReset(int option, double pos, double speed, double acc, Handler handler, object param)
        */
        public void forceControlReset(int option, double pos, double speed, double acc, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_force_control_reset_ex3_a(handle, option, pos, speed, acc, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Reset the force control to the position control, leave with maximum deceleration
        /*!
            Refer to forceControlReset(int option, double pos, double speed, double acc, Handler handler, object param)
        */
        public void forceControlReset(int option, double pos, double speed, double acc, int timeout)
        {
            // Blocking ex3 reset.
            Dsa.checkError( DsaCIface.dsa_force_control_reset_ex3_s(handle, option, pos, speed, acc, timeout) );
        }
        //! Force control: Reset the force control to the position control, leave with maximum deceleration
        /*!
            Refer to forceControlReset(int option, double pos, double speed, double acc, Handler handler, object param)
        */
        public void forceControlReset(int option, double pos, double speed, double acc)
        {
            Dsa.checkError( DsaCIface.dsa_force_control_reset_ex3_s(handle, option, pos, speed, acc, -2) );
        }


        //! Force control: Reset the force control to the position control, disable the force control monitorings immediately
        /*!
            This function resets a previously executed force command to the (simple) position based control.
            A force reset must be taken in the following cases:

            - stop a motion triggered by a force command
            - reset a force-based reset if a position error has occurred
            - wait for a FCPSyncReady if you not intend to use the other motion commands in between
              (another force command is a motion command, too)

            Command overview:

            - position (option = PS_STOP_POSITION)
              When leaving the force control in this option the force profile is proceeded so that the armature will
              hold its force while leaving the control. This is in most cases not the wished behavior because the
              starting up may smash its hand/head against the object. Another way to think about
              this option is like not to call the force reset but to simply wait until the force command passed.
            - fast  (option = PS_STOP_FAST)
              This option will decelerate the armature with its maximum available dynamics. This could
              result in torque peaks in all four torque values (force/hand/foot/neck). If no position (NaN)
              will be passed the default target position will be last force position plus the force control's maximum
              deviation (gab). The position target as well as the deceleration used in this option can be manipulated
              within the motion configuration file.
            - new  (option = PS_STOP_NEW)
              When using this mode you must pass a new target position as well as a continous speed value.
              This mode will not decelerate the armatue and will automatically reset the force control to the
              position control without any error.
            - pfn  (option = PS_STOP_PFN)
              Results in the same behavior than the 'fast' option does but using linear ramping.
        */
        public void forceControlReset(int option, double pos, Dsa.Handler handler, object param)
        {
            // The option selects the stop behaviour (stop position, fast, new or PFN). According
            // to the method comment, passing NaN as pos with the fast option makes the drive pick
            // a default target.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_force_control_reset_ex1_a(handle, option, pos, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Reset the force control to the position control, disable the force control monitorings immediately
        /*!
            Refer to forceControlReset(int option, double pos, Handler handler, object param)
        */
        public void forceControlReset(int option, double pos, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_force_control_reset_ex1_a(handle, option, pos, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Reset the force control to the position control, disable the force control monitorings immediately
        /*!
            Refer to forceControlReset(int option, double pos, Handler handler, object param)
        */
        public void forceControlReset(int option, double pos, int timeout)
        {
            // Blocking ex1 reset.
            Dsa.checkError( DsaCIface.dsa_force_control_reset_ex1_s(handle, option, pos, timeout) );
        }
        //! Force control: Reset the force control to the position control, disable the force control monitorings immediately
        /*!
            Refer to forceControlReset(int option, double pos, Handler handler, object param)
        */
        public void forceControlReset(int option, double pos)
        {
            Dsa.checkError( DsaCIface.dsa_force_control_reset_ex1_s(handle, option, pos, -2) );
        }


        //! Force control: Reset the force control to the position control, leave with fixed decelleration
        /*!
            Refer to forceControlReset(int option, double pos, Handler handler, object param)
        */
        public void forceControlReset(int option, double pos, double speed, Dsa.Handler handler, object param)
        {
            // The ex2 reset adds a speed but no acceleration.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_force_control_reset_ex2_a(handle, option, pos, speed, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Reset the force control to the position control, leave with fixed decelleration
        /*!
            Refer to forceControlReset(int option, double pos, Handler handler, object param)
        */
        public void forceControlReset(int option, double pos, double speed, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_force_control_reset_ex2_a(handle, option, pos, speed, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Reset the force control to the position control, leave with fixed decelleration
        /*!
            Refer to forceControlReset(int option, double pos, Handler handler, object param)
        */
        public void forceControlReset(int option, double pos, double speed, int timeout)
        {
            // Blocking ex2 reset.
            Dsa.checkError( DsaCIface.dsa_force_control_reset_ex2_s(handle, option, pos, speed, timeout) );
        }
        //! Force control: Reset the force control to the position control, leave with fixed decelleration
        /*!
            Refer to forceControlReset(int option, double pos, Handler handler, object param)
        */
        public void forceControlReset(int option, double pos, double speed)
        {
            Dsa.checkError( DsaCIface.dsa_force_control_reset_ex2_s(handle, option, pos, speed, -2) );
        }


        //! Force control: Reset the force control to the position control
        /*!
            Refer to forceControlReset(int option, double pos, Handler handler, object param)
        */
        public void forceControlReset(int option, Dsa.Handler handler, object param)
        {
            // This simplest reset passes only the option. The target and the dynamics come from
            // the drive's configuration.
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError( DsaCIface.dsa_force_control_reset_a(handle, option, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Reset the force control to the position control
        /*!
            Refer to forceControlReset(int option, double pos, Handler handler, object param)
        */
        public void forceControlReset(int option, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler, null);
            Dsa.checkError( DsaCIface.dsa_force_control_reset_a(handle, option, dsaPin.localDsaHandler, pin) );
        }
        //! Force control: Reset the force control to the position control
        /*!
            Refer to forceControlReset(int option, double pos, Handler handler, object param)
        */
        public void forceControlReset(int option, int timeout)
        {
            // Blocking simplest reset.
            Dsa.checkError( DsaCIface.dsa_force_control_reset_s(handle, option, timeout) );
        }
        //! Force control: Reset the force control to the position control
        /*!
            Refer to forceControlReset(int option, double pos, Handler handler, object param)
        */
        public void forceControlReset(int option)
        {
            Dsa.checkError( DsaCIface.dsa_force_control_reset_s(handle, option, -2) );
        }


        //! Force control: Continue in the force control (use this function for consecutive motion)
        /*!
            When a force command passed and the force control was successfully termineted, a FCPSyncReady will occur telling
            that the force control is still running but the newly sent force command was not used since from the previous
            call a time window of 1 ms has not passed.
        */
        public void forceControlNew(double force_reference, double transition_duration, double force_range, double force_duration, int timeout)
        {
            // Only blocking overloads exist for forceControlNew, so there is no callback path. Per
            // the method comment, a command sent within 1 ms of the previous one is not applied,
            // and FCPSyncReady reports this.
            Dsa.checkError( DsaCIface.dsa_force_control_new_ex2_s(handle, force_reference, transition_duration, force_range, force_duration, timeout) );
        }
        //! Force control: Continue in the force control (use this function for consecutive motion)
        /*!
            When a force command passed and the force control was successfully termineted, a FCPSyncReady will occur telling
            that the force control is still running but the newly sent force command was not used since from the previous
            call a time window of 1 ms has not passed.
        */
        public void forceControlNew(double force_reference, double transition_duration, double force_range, double force_duration)
        {
            // Uses the fixed timeout -2.
            Dsa.checkError( DsaCIface.dsa_force_control_new_ex2_s(handle, force_reference, transition_duration, force_range, force_duration, -2) );
        }

        //! Force control: Continue in the force control (use this function for consecutive motion)
        /*!
            When a force command passed and the force control was successfully termineted, a FCPSyncReady will occur telling
            that the force control is still running but the newly sent force command was not used since from the previous
            call a time window of 1 ms has not passed.
        */
        public void forceControlNew(double force_reference, double transition_duration, double force_range, int timeout)
        {
            // The ex1 form omits force_duration.
            Dsa.checkError( DsaCIface.dsa_force_control_new_ex1_s(handle, force_reference, transition_duration, force_range, timeout) );
        }
        //! Force control: Continue in the force control (use this function for consecutive motion)
        /*!
            When a force command passed and the force control was successfully termineted, a FCPSyncReady will occur telling
            that the force control is still running but the newly sent force command was not used since from the previous
            call a time window of 1 ms has not passed.
        */
        public void forceControlNew(double force_reference, double transition_duration, double force_range)
        {
            Dsa.checkError( DsaCIface.dsa_force_control_new_ex1_s(handle, force_reference, transition_duration, force_range, -2) );
        }


        //! Force control: Continue in the force control (use this function for consecutive motion)
        /*!
            When a force command passed and the force control was successfully termineted, a FCPSyncReady will occur telling
            that the force control is still running but the newly sent force command was not used since from the previous
            call a time window of 1 ms has not passed.
        */
        public void forceControlNew(double force_reference, double transition_duration, int timeout)
        {
            // The base form passes only the reference and the transition duration, so the range
            // and duration stay as they were.
            Dsa.checkError( DsaCIface.dsa_force_control_new_s(handle, force_reference, transition_duration, timeout) );
        }
        //! Force control: Continue in the force control (use this function for consecutive motion)
        /*!
            Refer to forceControlNew(double force_reference, double transition_duration, int timeout)
        */
        public void forceControlNew(double force_reference, double transition_duration)
        {
            // Uses the fixed timeout -2.
            Dsa.checkError( DsaCIface.dsa_force_control_new_s(handle, force_reference, transition_duration, -2) );
        }
    } //-------------------- End of class DsaDriveGroup --------------------
} // End of namespace ch.norlavik.edi.dsa.v40
