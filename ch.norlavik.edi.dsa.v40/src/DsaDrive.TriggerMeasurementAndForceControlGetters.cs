/*
 * Reads trigger, error-output and force-control settings from the drive through the native
 * DsaCIface layer, with one family of overloads per setting. Each family has a blocking form,
 * which passes a zero-initialised local by ref to a native call ending in _s and returns it. It
 * also has a callback form, which registers the caller's handler with dsaPin and starts a native
 * call ending in _a. The shorter overloads only fill in kind 0 and timeout -2 before delegating,
 * so a change in behaviour belongs in the fullest overload of each family. Every native status
 * code goes through Dsa.checkError, and the trigger and error-mask getters are private while the
 * force-control getters are public.
 */
namespace ch.norlavik.edi.dsa.v40
{
    public partial class DsaDrive : DsaDriveBase, DsaDeviceBase, DsaDevice
    {

        /// <summary>
        /// Callback form with no parameter object: forwards to the four-argument overload with kind
        /// 0 and a null param, so the handler later receives null as its parameter.
        /// </summary>
        private void getTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, Dsa.FloatHandler handler)
        {
            getTriggerPulseGeneratorPulseWidthCoeff(pulseGenerator,0, handler,null);
        }

        /// <summary>
        /// Blocking read of the period coefficient for one pulse generator. n starts at 0 because
        /// C# requires a ref argument to be definitely assigned. The native call fills n, and its
        /// status code goes to Dsa.checkError before n is returned.
        /// </summary>
        private float getTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, int kind, int timeout)
        {
            float n = 0;
            // The status is checked before the return, so a failure reported by checkError
            // surfaces here and not as a plain 0 handed to the caller.
            Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_period_coeff_s(this.handle, pulseGenerator, ref n, kind, timeout));
            return n;
        }

        /// <summary>
        /// Keeps the caller's kind and supplies -2 as the timeout, e.g. (2, 1) becomes (2, 1, -2).
        /// </summary>
        private float getTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, int kind)
        {
            return this.getTriggerPulseGeneratorPeriodCoeff(pulseGenerator, kind, -2);
        }

        /// <summary>
        /// Supplies both defaults, e.g. getTriggerPulseGeneratorPeriodCoeff(2) reaches the native
        /// call as generator 2, kind 0, timeout -2.
        /// </summary>
        private float getTriggerPulseGeneratorPeriodCoeff(int pulseGenerator)
        {
            return this.getTriggerPulseGeneratorPeriodCoeff(pulseGenerator, 0, -2);
        }

        /// <summary>
        /// Callback form: no value is returned here. The result arrives later through the handler
        /// that dsaPin keeps for the returned int.
        /// </summary>
        private void getTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, int kind, Dsa.FloatHandler handler, object param)
        {
            // pin must run before the native call because its int result is the value the callback
            // carries back. dsaPin's shared local handler is passed to the native layer in place
            // of the caller's delegate, and this int is what ties a callback to this handler and
            // param.
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_trigger_get_pulse_generator_period_coeff_a(this.handle, pulseGenerator, kind, this.dsaPin.localDsaDoubleHandler, num));
        }

        /// <summary>
        /// Same as the four-argument overload with a null parameter object.
        /// </summary>
        private void getTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, int kind, Dsa.FloatHandler handler)
        {
            getTriggerPulseGeneratorPeriodCoeff(pulseGenerator, kind, handler, null);
        }

        /// <summary>
        /// Uses kind 0 and a null param, so only the generator and the handler come from the
        /// caller.
        /// </summary>
        private void getTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, Dsa.FloatHandler handler)
        {
            getTriggerPulseGeneratorPeriodCoeff(pulseGenerator,  0, handler, null);
        }

        /// <summary>
        /// Blocking read of the source register type for one trigger feature. It follows the same
        /// zero-init, ref fill, checkError, return sequence as the other blocking getters.
        /// </summary>
        private int getTriggerSourceRegisterType(int triggerFeature, int kind, int timeout)
        {
            int n = 0;
            Dsa.checkError(DsaCIface.dsa_trigger_get_source_register_type_s(this.handle, triggerFeature, ref n, kind, timeout));
            return n;
        }

        private int getTriggerSourceRegisterType(int triggerFeature, int kind)
        {
            return this.getTriggerSourceRegisterType(triggerFeature, kind, -2);
        }

        /// <summary>
        /// Example: getTriggerSourceRegisterType(4) calls the native _s function with feature 4,
        /// kind 0 and timeout -2.
        /// </summary>
        private int getTriggerSourceRegisterType(int triggerFeature)
        {
            return this.getTriggerSourceRegisterType(triggerFeature, 0, -2);
        }

        /// <summary>
        /// The int handler is paired with localDsaIntHandler. The callback forms that deliver ints,
        /// doubles and uints each use the matching typed local handler on dsaPin.
        /// </summary>
        private void getTriggerSourceRegisterType(int triggerFeature, int kind, Dsa.IntHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_trigger_get_source_register_type_a(this.handle, triggerFeature, kind, this.dsaPin.localDsaIntHandler, num));
        }

        private void getTriggerSourceRegisterType(int triggerFeature, int kind, Dsa.IntHandler handler)
        {
            getTriggerSourceRegisterType(triggerFeature, kind, handler, null);
        }

        private void getTriggerSourceRegisterType(int triggerFeature, Dsa.IntHandler handler)
        {
            getTriggerSourceRegisterType(triggerFeature, 0, handler, null);
        }

        /// <summary>
        /// Blocking read of the source register index for a trigger feature. The layout matches the
        /// register-type getter above, so the shorter overloads default in the same way.
        /// </summary>
        private int getTriggerSourceRegisterIdx(int triggerFeature, int kind, int timeout)
        {
            int n = 0;
            Dsa.checkError(DsaCIface.dsa_trigger_get_source_register_idx_s(this.handle, triggerFeature, ref n, kind, timeout));
            return n;
        }

        private int getTriggerSourceRegisterIdx(int triggerFeature, int kind)
        {
            return this.getTriggerSourceRegisterIdx(triggerFeature, kind, -2);
        }

        private int getTriggerSourceRegisterIdx(int triggerFeature)
        {
            return this.getTriggerSourceRegisterIdx(triggerFeature, 0, -2);
        }

        /// <summary>
        /// Starts the asynchronous index read. The pinned handler and param are reached through the
        /// int returned by pin, not through any return value here.
        /// </summary>
        private void getTriggerSourceRegisterIdx(int triggerFeature, int kind, Dsa.IntHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_trigger_get_source_register_idx_a(this.handle, triggerFeature, kind, this.dsaPin.localDsaIntHandler, num));
        }

        private void getTriggerSourceRegisterIdx(int triggerFeature, int kind, Dsa.IntHandler handler)
        {
            getTriggerSourceRegisterIdx(triggerFeature, kind, handler, null);
        }

        private void getTriggerSourceRegisterIdx(int triggerFeature, Dsa.IntHandler handler)
        {
            getTriggerSourceRegisterIdx(triggerFeature, 0, handler, null);
        }

        /// <summary>
        /// Blocking read of the source register sidx value for a trigger feature, using the same
        /// zero-init and checkError pattern.
        /// </summary>
        private int getTriggerSourceRegisterSidx(int triggerFeature, int kind, int timeout)
        {
            int n = 0;
            Dsa.checkError(DsaCIface.dsa_trigger_get_source_register_sidx_s(this.handle, triggerFeature, ref n, kind, timeout));
            return n;
        }

        private int getTriggerSourceRegisterSidx(int triggerFeature, int kind)
        {
            return this.getTriggerSourceRegisterSidx(triggerFeature, kind, -2);
        }

        private int getTriggerSourceRegisterSidx(int triggerFeature)
        {
            return this.getTriggerSourceRegisterSidx(triggerFeature, 0, -2);
        }

        /// <summary>
        /// Callback form for sidx, routed through the shared int local handler.
        /// </summary>
        private void getTriggerSourceRegisterSidx(int triggerFeature, int kind, Dsa.IntHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_trigger_get_source_register_sidx_a(this.handle, triggerFeature, kind, this.dsaPin.localDsaIntHandler, num));
        }

        private void getTriggerSourceRegisterSidx(int triggerFeature, int kind, Dsa.IntHandler handler)
        {
            getTriggerSourceRegisterSidx(triggerFeature, kind, handler, null);
        }

        private void getTriggerSourceRegisterSidx(int triggerFeature, Dsa.IntHandler handler)
        {
            getTriggerSourceRegisterSidx(triggerFeature, 0, handler, null);
        }

        /// <summary>
        /// Blocking read of the source register axis for a trigger feature. It uses the same
        /// defaults: kind 0 and timeout -2 when they are omitted.
        /// </summary>
        private int getTriggerSourceRegisterAxis(int triggerFeature, int kind, int timeout)
        {
            int n = 0;
            Dsa.checkError(DsaCIface.dsa_trigger_get_source_register_axis_s(this.handle, triggerFeature, ref n, kind, timeout));
            return n;
        }

        private int getTriggerSourceRegisterAxis(int triggerFeature, int kind)
        {
            return this.getTriggerSourceRegisterAxis(triggerFeature, kind, -2);
        }

        private int getTriggerSourceRegisterAxis(int triggerFeature)
        {
            return this.getTriggerSourceRegisterAxis(triggerFeature, 0, -2);
        }

        /// <summary>
        /// Asynchronous axis read. The feature and kind go to the native call together with the
        /// pinned token.
        /// </summary>
        private void getTriggerSourceRegisterAxis(int triggerFeature, int kind, Dsa.IntHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_trigger_get_source_register_axis_a(this.handle, triggerFeature, kind, this.dsaPin.localDsaIntHandler, num));
        }

        private void getTriggerSourceRegisterAxis(int triggerFeature, int kind, Dsa.IntHandler handler)
        {
            getTriggerSourceRegisterAxis(triggerFeature, kind, handler, null);
        }

        private void getTriggerSourceRegisterAxis(int triggerFeature, Dsa.IntHandler handler)
        {
            getTriggerSourceRegisterAxis(triggerFeature, 0, handler, null);
        }

        /// <summary>
        /// Blocking read of the error digital-output mask as an unsigned int. It takes no index,
        /// only kind and timeout.
        /// </summary>
        private uint getErrorDoutMask(int kind, int timeout)
        {
            uint n = 0;
            Dsa.checkError(DsaCIface.dsa_get_error_dout_mask_s(this.handle, ref n, kind, timeout));
            return n;
        }

        private uint getErrorDoutMask(int kind)
        {
            return this.getErrorDoutMask(kind, -2);
        }

        /// <summary>
        /// Example: getErrorDoutMask() reaches the native _s call with kind 0 and timeout -2, and
        /// returns the mask that call wrote into n.
        /// </summary>
        private uint getErrorDoutMask()
        {
            return this.getErrorDoutMask(0, -2);
        }

        /// <summary>
        /// The native _a call receives the handle, kind, the uint local handler and the pin token.
        /// </summary>
        private void getErrorDoutMask(int pulseGenerator, int kind, Dsa.UintHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_get_error_dout_mask_a(this.handle, kind, this.dsaPin.localDsaUintHandler, num));
        }

        private void getErrorDoutMask(int pulseGenerator, int kind, Dsa.UintHandler handler)
        {
            getErrorDoutMask(pulseGenerator, kind, handler, null);
        }

        /// <summary>
        /// Forwards with kind 0 and a null param.
        /// </summary>
        private void getErrorDoutMask(int pulseGenerator, Dsa.UintHandler handler)
        {
            getErrorDoutMask(pulseGenerator, 0, handler, null);
        }

        /// <summary>
        /// Blocking read of the error fdout mask as an unsigned int. The native call takes only the
        /// handle, the ref target, kind and timeout.
        /// </summary>
        private uint getErrorFdoutMask(int pulseGenerator, int kind, int timeout)
        {
            uint n = 0;
            Dsa.checkError(DsaCIface.dsa_get_error_fdout_mask_s(this.handle, ref n, kind, timeout));
            return n;
        }

        private uint getErrorFdoutMask(int pulseGenerator, int kind)
        {
            return this.getErrorFdoutMask(pulseGenerator, kind, -2);
        }

        private uint getErrorFdoutMask(int pulseGenerator)
        {
            return this.getErrorFdoutMask(pulseGenerator, 0, -2);
        }

        /// <summary>
        /// Callback form of the fdout mask read, which uses localDsaUintHandler for its unsigned
        /// result.
        /// </summary>
        private void getErrorFdoutMask(int pulseGenerator, int kind, Dsa.UintHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_get_error_fdout_mask_a(this.handle, kind, this.dsaPin.localDsaUintHandler, num));
        }

        private void getErrorFdoutMask(int pulseGenerator, int kind, Dsa.UintHandler handler)
        {
            getErrorFdoutMask(pulseGenerator, kind, handler, null);
        }

        private void getErrorFdoutMask(int pulseGenerator, Dsa.UintHandler handler)
        {
            getErrorFdoutMask(pulseGenerator, 0, handler, null);
        }

        /// <summary>
        /// Blocking read of the 2D trigger box tolerance as a double. The value is filled through
        /// ref like the other getters.
        /// </summary>
        private double getTrigger2dBoxTolerance(int kind, int timeout)
        {
            double n = 0;
            Dsa.checkError(DsaCIface.dsa_trigger2d_get_box_tolerance_s(this.handle, ref n, kind, timeout));
            return n;
        }

        private double getTrigger2dBoxTolerance(int kind)
        {
            return this.getTrigger2dBoxTolerance(kind, -2);
        }

        private double getTrigger2dBoxTolerance()
        {
            return this.getTrigger2dBoxTolerance(0, -2);
        }

        /// <summary>
        /// Asynchronous tolerance read. The double result is delivered through dsaPin's shared
        /// double handler.
        /// </summary>
        private void getTrigger2dBoxTolerance(int kind, Dsa.DoubleHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_trigger2d_get_box_tolerance_a(this.handle, kind, this.dsaPin.localDsaDoubleHandler, num));
        }

        private void getTrigger2dBoxTolerance(int kind, Dsa.DoubleHandler handler)
        {
            getTrigger2dBoxTolerance(kind, handler, null);
        }

        private void getTrigger2dBoxTolerance(Dsa.DoubleHandler handler)
        {
            getTrigger2dBoxTolerance(0, handler, null);
        }

        /// <summary>
        /// Blocking read of the 2D box tolerance increment, returned as an int.
        /// </summary>
        private int getTrigger2dBoxToleranceIncrement(int kind, int timeout)
        {
            int n = 0;
            Dsa.checkError(DsaCIface.dsa_trigger2d_get_box_tolerance_increment_s(this.handle, ref n, kind, timeout));
            return n;
        }

        private int getTrigger2dBoxToleranceIncrement(int kind)
        {
            return this.getTrigger2dBoxToleranceIncrement(kind, -2);
        }

        /// <summary>
        /// Delegates with kind 0 and timeout -2. The int from the two-argument overload widens
        /// implicitly to double for this return type.
        /// </summary>
        private double getTrigger2dBoxToleranceIncrement()
        {
            return this.getTrigger2dBoxToleranceIncrement(0, -2);
        }

        /// <summary>
        /// Callback form of the increment read, routed through the int local handler.
        /// </summary>
        private void getTrigger2dBoxToleranceIncrement(int kind, Dsa.IntHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_trigger2d_get_box_tolerance_increment_a(this.handle, kind, this.dsaPin.localDsaIntHandler, num));
        }

        private void getTrigger2dBoxToleranceIncrement(int kind, Dsa.IntHandler handler)
        {
            getTrigger2dBoxToleranceIncrement(kind, handler, null);
        }

        private void getTrigger2dBoxToleranceIncrement(Dsa.IntHandler handler)
        {
            getTrigger2dBoxToleranceIncrement(0, handler, null);
        }

        /// <summary>
        /// Blocking read of the missed-event detection timeout as a double. Here timeout is the
        /// call's own timeout argument, separate from the value being read.
        /// </summary>
        private double getTriggerMissedEventDetectionTimeout(int kind, int timeout)
        {
            double n = 0;
            Dsa.checkError(DsaCIface.dsa_trigger_get_missed_event_detection_timeout_s(this.handle, ref n, kind, timeout));
            return n;
        }

        private double getTriggerMissedEventDetectionTimeout(int kind)
        {
            return this.getTriggerMissedEventDetectionTimeout(kind, -2);
        }

        private double getTriggerMissedEventDetectionTimeout()
        {
            return this.getTriggerMissedEventDetectionTimeout(0, -2);
        }

        /// <summary>
        /// Asynchronous read of the detection timeout setting. No call timeout is passed on this
        /// path.
        /// </summary>
        private void getTriggerMissedEventDetectionTimeout(int kind, Dsa.DoubleHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_trigger_get_missed_event_detection_timeout_a(this.handle, kind, this.dsaPin.localDsaDoubleHandler, num));
        }

        private void getTriggerMissedEventDetectionTimeout(int kind, Dsa.DoubleHandler handler)
        {
            getTriggerMissedEventDetectionTimeout(kind, handler, null);
        }

        private void getTriggerMissedEventDetectionTimeout(Dsa.DoubleHandler handler)
        {
            getTriggerMissedEventDetectionTimeout(0, handler, null);
        }

        /// <summary>
        /// Blocking read of the missed-event detection tolerance as a double.
        /// </summary>
        private double getTriggerMissedEventDetectionTolerance(int kind, int timeout)
        {
            double n = 0;
            Dsa.checkError(DsaCIface.dsa_trigger_get_missed_event_detection_tolerance_s(this.handle, ref n, kind, timeout));
            return n;
        }

        private double getTriggerMissedEventDetectionTolerance(int kind)
        {
            return this.getTriggerMissedEventDetectionTolerance(kind, -2);
        }

        private double getTriggerMissedEventDetectionTolerance()
        {
            return this.getTriggerMissedEventDetectionTolerance(0, -2);
        }

        /// <summary>
        /// Callback form of the tolerance read. The token from pin is passed alongside
        /// localDsaDoubleHandler.
        /// </summary>
        private void getTriggerMissedEventDetectionTolerance(int kind, Dsa.DoubleHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_trigger_get_missed_event_detection_tolerance_a(this.handle, kind, this.dsaPin.localDsaDoubleHandler, num));
        }

        private void getTriggerMissedEventDetectionTolerance(int kind, Dsa.DoubleHandler handler)
        {
            getTriggerMissedEventDetectionTolerance(kind, handler, null);
        }

        private void getTriggerMissedEventDetectionTolerance(Dsa.DoubleHandler handler)
        {
            getTriggerMissedEventDetectionTolerance(0, handler, null);
        }

        /// <summary>
        /// Blocking read of the missed-event tolerance increment, returned as an int.
        /// </summary>
        private int getTriggerMissedEventDetectionToleranceIncrement(int kind, int timeout)
        {
            int n = 0;
            Dsa.checkError(DsaCIface.dsa_trigger_get_missed_event_detection_tolerance_increment_s(this.handle, ref n, kind, timeout));
            return n;
        }

        private int getTriggerMissedEventDetectionToleranceIncrement(int kind)
        {
            return this.getTriggerMissedEventDetectionToleranceIncrement(kind, -2);
        }

        /// <summary>
        /// As with the box tolerance increment, the int result widens to double on return. The
        /// defaults are kind 0 and timeout -2.
        /// </summary>
        private double getTriggerMissedEventDetectionToleranceIncrement()
        {
            return this.getTriggerMissedEventDetectionToleranceIncrement(0, -2);
        }

        /// <summary>
        /// Asynchronous increment read through the shared int handler.
        /// </summary>
        private void getTriggerMissedEventDetectionToleranceIncrement(int kind, Dsa.IntHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_trigger_get_missed_event_detection_tolerance_increment_a(this.handle, kind, this.dsaPin.localDsaIntHandler, num));
        }

        private void getTriggerMissedEventDetectionToleranceIncrement(int kind, Dsa.IntHandler handler)
        {
            getTriggerMissedEventDetectionToleranceIncrement(kind, handler, null);
        }

        private void getTriggerMissedEventDetectionToleranceIncrement(Dsa.IntHandler handler)
        {
            getTriggerMissedEventDetectionToleranceIncrement(0, handler, null);
        }

        /// <summary>
        /// Blocking read of the missed-event detection action as an int code. Its meaning is
        /// decided by the native layer.
        /// </summary>
        private int getTriggerMissedEventDetectionAction(int kind, int timeout)
        {
            int n = 0;
            Dsa.checkError(DsaCIface.dsa_trigger_get_missed_event_detection_action_s(this.handle, ref n, kind, timeout));
            return n;
        }

        private int getTriggerMissedEventDetectionAction(int kind)
        {
            return this.getTriggerMissedEventDetectionAction(kind, -2);
        }

        private int getTriggerMissedEventDetectionAction()
        {
            return this.getTriggerMissedEventDetectionAction(0, -2);
        }

        /// <summary>
        /// Callback form of the action read.
        /// </summary>
        private void getTriggerMissedEventDetectionAction(int kind, Dsa.IntHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_trigger_get_missed_event_detection_action_a(this.handle, kind, this.dsaPin.localDsaIntHandler, num));
        }

        private void getTriggerMissedEventDetectionAction(int kind, Dsa.IntHandler handler)
        {
            getTriggerMissedEventDetectionAction(kind, handler, null);
        }

        private void getTriggerMissedEventDetectionAction(Dsa.IntHandler handler)
        {
            getTriggerMissedEventDetectionAction(0, handler, null);
        }

        /// <summary>
        /// Blocking read of the trigger position mean filter setting as an int.
        /// </summary>
        private int getTriggerPositionMeanFilter(int kind, int timeout)
        {
            int n = 0;
            Dsa.checkError(DsaCIface.dsa_trigger_get_position_mean_filter_s(this.handle, ref n, kind, timeout));
            return n;
        }

        private int getTriggerPositionMeanFilter(int kind)
        {
            return this.getTriggerPositionMeanFilter(kind, -2);
        }

        private int getTriggerPositionMeanFilter()
        {
            return this.getTriggerPositionMeanFilter(0, -2);
        }

        /// <summary>
        /// Asynchronous read of the mean filter setting through localDsaIntHandler.
        /// </summary>
        private void getTriggerPositionMeanFilter(int kind, Dsa.IntHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_trigger_get_position_mean_filter_a(this.handle, kind, this.dsaPin.localDsaIntHandler, num));
        }

        private void getTriggerPositionMeanFilter(int kind, Dsa.IntHandler handler)
        {
            getTriggerPositionMeanFilter(kind, handler, null);
        }

        private void getTriggerPositionMeanFilter(Dsa.IntHandler handler)
        {
            getTriggerPositionMeanFilter(0, handler, null);
        }

        /// <summary>
        /// Blocking read of the trigger position compensation as an int.
        /// </summary>
        private int getTriggerPositionCompensation(int kind, int timeout)
        {
            int n = 0;
            Dsa.checkError(DsaCIface.dsa_trigger_get_position_compensation_s(this.handle, ref n, kind, timeout));
            return n;
        }

        private int getTriggerPositionCompensation(int kind)
        {
            return this.getTriggerPositionCompensation(kind, -2);
        }

        private int getTriggerPositionCompensation()
        {
            return this.getTriggerPositionCompensation(0, -2);
        }

        /// <summary>
        /// Callback form of the position compensation read.
        /// </summary>
        private void getTriggerPositionCompensation(int kind, Dsa.IntHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_trigger_get_position_compensation_a(this.handle, kind, this.dsaPin.localDsaIntHandler, num));
        }

        private void getTriggerPositionCompensation(int kind, Dsa.IntHandler handler)
        {
            getTriggerPositionCompensation(kind, handler, null);
        }

        private void getTriggerPositionCompensation(Dsa.IntHandler handler)
        {
            getTriggerPositionCompensation(0, handler, null);
        }

        /// <summary>
        /// Blocking read of the trigger time compensation. Unlike position compensation, it is
        /// returned as a double.
        /// </summary>
        private double getTriggerTimeCompensation(int kind, int timeout)
        {
            double n = 0;
            Dsa.checkError(DsaCIface.dsa_trigger_get_time_compensation_s(this.handle, ref n, kind, timeout));
            return n;
        }

        private double getTriggerTimeCompensation(int kind)
        {
            return this.getTriggerTimeCompensation(kind, -2);
        }

        private double getTriggerTimeCompensation()
        {
            return this.getTriggerTimeCompensation(0, -2);
        }

        /// <summary>
        /// Asynchronous time compensation read through the double local handler.
        /// </summary>
        private void getTriggerTimeCompensation(int kind, Dsa.DoubleHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_trigger_get_time_compensation_a(this.handle, kind, this.dsaPin.localDsaDoubleHandler, num));
        }

        private void getTriggerTimeCompensation(int kind, Dsa.DoubleHandler handler)
        {
            getTriggerTimeCompensation(kind, handler, null);
        }

        private void getTriggerTimeCompensation(Dsa.DoubleHandler handler)
        {
            getTriggerTimeCompensation(0, handler, null);
        }



        /// <summary>
        /// Public blocking read of the default force range for force control. Any class user can
        /// call it, unlike the private trigger getters above.
        /// </summary>
        public double getForceControlDefaultForceRange(int kind, int timeout)
        {
            double n = 0;
            Dsa.checkError(DsaCIface.dsa_force_control_get_default_force_range_s(this.handle, ref n, kind, timeout));
            return n;
        }

        public double getForceControlDefaultForceRange(int kind)
        {
            return this.getForceControlDefaultForceRange(kind, -2);
        }

        /// <summary>
        /// Example: getForceControlDefaultForceRange() calls the native _s function with kind 0 and
        /// timeout -2 and returns the double it writes.
        /// </summary>
        public double getForceControlDefaultForceRange()
        {
            return this.getForceControlDefaultForceRange(0, -2);
        }

        /// <summary>
        /// Public callback form. The handler is pinned before the native call, so the native layer
        /// can report back through localDsaDoubleHandler with this token.
        /// </summary>
        public void getForceControlDefaultForceRange(int kind, Dsa.DoubleHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_force_control_get_default_force_range_a(this.handle, kind, this.dsaPin.localDsaDoubleHandler, num));
        }

        public void getForceControlDefaultForceRange(int kind, Dsa.DoubleHandler handler)
        {
            getForceControlDefaultForceRange(kind, handler, null);
        }
        /// <summary>
        /// Shortest callback overload, which uses kind 0 and a null param.
        /// </summary>
        public void getForceControlDefaultForceRange(Dsa.DoubleHandler handler)
        {
            getForceControlDefaultForceRange(0, handler, null);
        }

        /// <summary>
        /// Public blocking read of the default force duration as a double, using the same zero-init
        /// and checkError pattern.
        /// </summary>
        public double getForceControlDefaultForceDuration(int kind, int timeout)
        {
            double n = 0;
            Dsa.checkError(DsaCIface.dsa_force_control_get_default_force_duration_s(this.handle, ref n, kind, timeout));
            return n;
        }

        public double getForceControlDefaultForceDuration(int kind)
        {
            return this.getForceControlDefaultForceDuration(kind, -2);
        }

        public double getForceControlDefaultForceDuration()
        {
            return this.getForceControlDefaultForceDuration(0, -2);
        }

        /// <summary>
        /// Asynchronous read of the default force duration. The native layer receives the token
        /// from pin alongside the shared double handler.
        /// </summary>
        public void getForceControlDefaultForceDuration(int kind, Dsa.DoubleHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_force_control_get_default_force_duration_a(this.handle, kind, this.dsaPin.localDsaDoubleHandler, num));
        }

        public void getForceControlDefaultForceDuration(int kind, Dsa.DoubleHandler handler)
        {
            getForceControlDefaultForceDuration(kind, handler, null);
        }

        public void getForceControlDefaultForceDuration(Dsa.DoubleHandler handler)
        {
            getForceControlDefaultForceDuration(0, handler, null);
        }

        /// <summary>
        /// Public blocking read of the force range as a double. It uses the force_range native
        /// call, not the default_force_range one that getForceControlDefaultForceRange uses.
        /// </summary>
        public double getForceControlForceRange(int kind, int timeout)
        {
            double n = 0;
            Dsa.checkError(DsaCIface.dsa_force_control_get_force_range_s(this.handle, ref n, kind, timeout));
            return n;
        }

        public double getForceControlForceRange(int kind)
        {
            return this.getForceControlForceRange(kind, -2);
        }

        public double getForceControlForceRange()
        {
            return this.getForceControlForceRange(0, -2);
        }

        /// <summary>
        /// Callback form of the force range read, routed through the double local handler.
        /// </summary>
        public void getForceControlForceRange(int kind, Dsa.DoubleHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_force_control_get_force_range_a(this.handle, kind, this.dsaPin.localDsaDoubleHandler, num));
        }

        public void getForceControlForceRange(int kind, Dsa.DoubleHandler handler)
        {
            getForceControlForceRange(kind, handler, null);
        }
        public void getForceControlForceRange(Dsa.DoubleHandler handler)
        {
            getForceControlForceRange(0, handler, null);
        }

        /// <summary>
        /// Public blocking read of the force duration. It calls the force_duration native function,
        /// not the default_force_duration one.
        /// </summary>
        public double getForceControlForceDuration(int kind, int timeout)
        {
            double n = 0;
            Dsa.checkError(DsaCIface.dsa_force_control_get_force_duration_s(this.handle, ref n, kind, timeout));
            return n;
        }

        public double getForceControlForceDuration(int kind)
        {
            return this.getForceControlForceDuration(kind, -2);
        }

        public double getForceControlForceDuration()
        {
            return this.getForceControlForceDuration(0, -2);
        }

        /// <summary>
        /// Asynchronous force duration read. The pinned handler receives the double later through
        /// the shared double handler.
        /// </summary>
        public void getForceControlForceDuration(int kind, Dsa.DoubleHandler handler, object param)
        {
            int num = this.dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_force_control_get_force_duration_a(this.handle, kind, this.dsaPin.localDsaDoubleHandler, num));
        }

        public void getForceControlForceDuration(int kind, Dsa.DoubleHandler handler)
        {
            getForceControlForceDuration(kind, handler, null);
        }

        /// <summary>
        /// Forwards with kind 0 and a null param, which makes this the simplest public way to
        /// request the force duration asynchronously.
        /// </summary>
        public void getForceControlForceDuration(Dsa.DoubleHandler handler)
        {
            getForceControlForceDuration(0, handler, null);
        }
    }
}
