/*
 * Reads homing, initialisation, input/output, monitoring-source, motor, current-loop and
 * position-loop parameters from the drive identified by this instance's handle, passing each
 * request to a native function in DsaCIface. Most parameters come in two forms. The blocking form
 * passes a zero-initialised local by ref, together with a kind and a timeout, to the matching _s
 * native function and returns that local once Dsa.checkError has been given the native call's
 * return value. The callback form registers the caller's handler and param with dsaPin.pin and
 * passes the resulting int, plus a shared handler from dsaPin that matches the value type, to the
 * _a native function. The shorter overloads only fill in kind 0, timeout -2 and param null.
 */
namespace ch.norlavik.edi.dsa.v40
{
    public partial class DsaDrive : DsaDriveBase, DsaDeviceBase, DsaDevice
    {
        /// <summary>
        /// Callback read of the homing fine-tuning value. The caller's delegate never crosses into
        /// native code: dsaPin.pin takes handler and param and returns an int, and only that int
        /// and the shared dsaPin.localDsaDoubleHandler are passed to
        /// dsa_get_homing_fine_tuning_value_a. The method returns nothing, so the value is
        /// available only through the pinned handler.
        /// </summary>
        public void getHomingFineTuningValue(int kind,Dsa.DoubleHandler handler, object param)
        {
            // The pin must be taken before the native call because its id, hPin, is one of that
            // call's arguments. Reordering these two steps would leave nothing to pass to the
            // native function.
            int hPin = dsaPin.pin(handler, param);
            // The native return value goes only to Dsa.checkError and is not passed back to the
            // caller, so any failure is reported there and not through a return code.
            Dsa.checkError(
            DsaCIface.dsa_get_homing_fine_tuning_value_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        /// <summary>
        /// Registers the handler with a null param, so dsaPin.pin records no caller state alongside
        /// it.
        /// </summary>
        public void getHomingFineTuningValue( int kind, Dsa.DoubleHandler handler)
        {
            getHomingFineTuningValue(kind,handler, null);
        }

        /// <summary>
        /// Fills in kind 0 as well. For example, getHomingFineTuningValue(h) runs
        /// getHomingFineTuningValue(0, h, null).
        /// </summary>
        public void getHomingFineTuningValue( Dsa.DoubleHandler handler)
        {
            getHomingFineTuningValue(0,handler, null);
        }

        
        /// <summary>
        /// Blocking read of the homing fixed movement. The arguments reach
        /// dsa_get_homing_fixed_mvt_s in the order handle, ref result, kind, timeout. Whatever the
        /// native side writes into refValue is returned after Dsa.checkError has been given the
        /// status.
        /// </summary>
        public double getHomingFixedMvt(int kind, int timeout)
        {
            // C# requires a ref argument to be definitely assigned before the call, so the local
            // starts at 0 and the native call overwrites it.
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_homing_fixed_mvt_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getHomingFixedMvt( int kind)
        {
            // Fills in timeout -2. This class gives -2 no meaning of its own; the value is
            // forwarded unchanged to the native function.
            return getHomingFixedMvt(kind, -2);
        }

        public double getHomingFixedMvt()
        {
            // Example: getHomingFixedMvt() runs getHomingFixedMvt(0, -2), which calls
            // dsa_get_homing_fixed_mvt_s(handle, ref refValue, 0, -2).
            return getHomingFixedMvt(0, -2);
        }

        
        /// <summary>
        /// Callback form of the fixed-movement read. Unlike the blocking overloads, it takes no
        /// timeout argument. The native _a function receives only handle, kind, the shared double
        /// handler and the pin id.
        /// </summary>
        public void getHomingFixedMvt(int kind,Dsa.DoubleHandler handler, object param)
        {
            // hPin identifies the handler and param pair that dsaPin holds. The shared
            // localDsaDoubleHandler is the delegate the native side is given for this
            // double-valued read.
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_homing_fixed_mvt_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        /// <summary>
        /// Pins the handler with a null param and keeps the caller's kind.
        /// </summary>
        public void getHomingFixedMvt( int kind, Dsa.DoubleHandler handler)
        {
            getHomingFixedMvt(kind,handler, null);
        }

        /// <summary>
        /// Fills in kind 0 and a null param, the same defaults the blocking getHomingFixedMvt()
        /// uses.
        /// </summary>
        public void getHomingFixedMvt( Dsa.DoubleHandler handler)
        {
            getHomingFixedMvt(0,handler, null);
        }

        
        /// <summary>
        /// Integer-valued parameter. refValue is an int because dsa_get_init_mode_s takes its
        /// result as a ref int. A double local here would not match the native signature.
        /// </summary>
        public int getInitMode(int kind, int timeout)
        {
            int refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_init_mode_s(handle, ref refValue, kind, timeout));            
            return refValue;
        }

        public int getInitMode( int kind)
        {
            // Only timeout is filled in, with -2. The caller's kind is passed on unchanged.
            return getInitMode(kind, -2);
        }

        public int getInitMode()
        {
            // Example: getInitMode() becomes getInitMode(0, -2), which calls
            // dsa_get_init_mode_s(handle, ref refValue, 0, -2).
            return getInitMode(0, -2);
        }

        
        /// <summary>
        /// Because the value is an int, this callback form takes a Dsa.IntHandler and passes
        /// dsaPin.localDsaIntHandler to the native function. The pinned handler type and the shared
        /// dsaPin handler must stay paired by value type, as the double getters pair DoubleHandler
        /// with localDsaDoubleHandler.
        /// </summary>
        public void getInitMode(int kind,Dsa.IntHandler handler, object param)
        {
            // The pin id comes from the same dsaPin.pin call that the double and uint getters use;
            // only the shared handler passed next to it changes with the value type.
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_init_mode_a(handle, kind, dsaPin.localDsaIntHandler, hPin));
        }

        public void getInitMode( int kind, Dsa.IntHandler handler)
        {
            getInitMode(kind,handler, null);
        }

        /// <summary>
        /// Fills in kind 0 and a null param.
        /// </summary>
        public void getInitMode( Dsa.IntHandler handler)
        {
            getInitMode(0,handler, null);
        }

        
        /// <summary>
        /// Double-valued init pulse level read through dsa_get_init_pulse_level_s. The argument
        /// order is handle, ref result, kind, timeout, as in every getter here without an index
        /// argument.
        /// </summary>
        public double getInitPulseLevel(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_init_pulse_level_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getInitPulseLevel( int kind)
        {
            return getInitPulseLevel(kind, -2);
        }

        public double getInitPulseLevel()
        {
            // Example: getInitPulseLevel() becomes getInitPulseLevel(0, -2).
            return getInitPulseLevel(0, -2);
        }

        
        /// <summary>
        /// Callback form. It pairs Dsa.DoubleHandler with dsaPin.localDsaDoubleHandler, matching
        /// the double returned by the blocking form.
        /// </summary>
        public void getInitPulseLevel(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_init_pulse_level_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getInitPulseLevel( int kind, Dsa.DoubleHandler handler)
        {
            getInitPulseLevel(kind,handler, null);
        }

        public void getInitPulseLevel( Dsa.DoubleHandler handler)
        {
            getInitPulseLevel(0,handler, null);
        }

        
        /// <summary>
        /// Blocking read of the init maximum current, returned as a double. It works like the other
        /// unindexed getters: the local starts at 0, is filled by dsa_get_init_max_current_s, and
        /// is returned after Dsa.checkError.
        /// </summary>
        public double getInitMaxCurrent(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_init_max_current_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getInitMaxCurrent( int kind)
        {
            // Fills in timeout -2 and keeps the caller's kind.
            return getInitMaxCurrent(kind, -2);
        }

        public double getInitMaxCurrent()
        {
            return getInitMaxCurrent(0, -2);
        }

        
        /// <summary>
        /// Callback form. The value reaches the caller only through the handler that dsaPin.pin
        /// recorded; the method itself returns nothing.
        /// </summary>
        public void getInitMaxCurrent(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_init_max_current_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getInitMaxCurrent( int kind, Dsa.DoubleHandler handler)
        {
            getInitMaxCurrent(kind,handler, null);
        }

        public void getInitMaxCurrent( Dsa.DoubleHandler handler)
        {
            getInitMaxCurrent(0,handler, null);
        }

        
        /// <summary>
        /// Initial-phase read. The kind argument goes unchanged to dsa_get_init_initial_phase_s,
        /// and this class places no range check on it.
        /// </summary>
        public double getInitInitialPhase(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_init_initial_phase_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getInitInitialPhase( int kind)
        {
            return getInitInitialPhase(kind, -2);
        }

        public double getInitInitialPhase()
        {
            // Example: getInitInitialPhase() calls getInitInitialPhase(0, -2).
            return getInitInitialPhase(0, -2);
        }

        
        /// <summary>
        /// Callback read of the same value, using the double handler pairing.
        /// </summary>
        public void getInitInitialPhase(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_init_initial_phase_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getInitInitialPhase( int kind, Dsa.DoubleHandler handler)
        {
            getInitInitialPhase(kind,handler, null);
        }

        public void getInitInitialPhase( Dsa.DoubleHandler handler)
        {
            getInitInitialPhase(0,handler, null);
        }

        
        /// <summary>
        /// Final-phase read through dsa_get_init_final_phase_s. The result is a double, like the
        /// initial-phase read above.
        /// </summary>
        public double getInitFinalPhase(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_init_final_phase_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getInitFinalPhase( int kind)
        {
            return getInitFinalPhase(kind, -2);
        }

        public double getInitFinalPhase()
        {
            // Fills in kind 0 and timeout -2.
            return getInitFinalPhase(0, -2);
        }

        
        /// <summary>
        /// Callback form. hPin is taken before the native call because it is one of that call's
        /// arguments.
        /// </summary>
        public void getInitFinalPhase(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_init_final_phase_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getInitFinalPhase( int kind, Dsa.DoubleHandler handler)
        {
            getInitFinalPhase(kind,handler, null);
        }

        public void getInitFinalPhase( Dsa.DoubleHandler handler)
        {
            getInitFinalPhase(0,handler, null);
        }

        
        /// <summary>
        /// Blocking init time read, returned as a double from dsa_get_init_time_s.
        /// </summary>
        public double getInitTime(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_init_time_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getInitTime( int kind)
        {
            return getInitTime(kind, -2);
        }

        public double getInitTime()
        {
            // Example: getInitTime() becomes getInitTime(0, -2), which calls
            // dsa_get_init_time_s(handle, ref refValue, 0, -2).
            return getInitTime(0, -2);
        }

        
        /// <summary>
        /// Callback form of the init time read.
        /// </summary>
        public void getInitTime(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_init_time_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getInitTime( int kind, Dsa.DoubleHandler handler)
        {
            getInitTime(kind,handler, null);
        }

        public void getInitTime( Dsa.DoubleHandler handler)
        {
            getInitTime(0,handler, null);
        }

        
        /// <summary>
        /// Unsigned result. refValue is a uint to match the ref uint that dsa_get_digital_output_s
        /// fills, so the caller gets all 32 bits without a sign.
        /// </summary>
        public uint getDigitalOutput(int kind, int timeout)
        {
            uint refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_digital_output_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public uint getDigitalOutput( int kind)
        {
            return getDigitalOutput(kind, -2);
        }

        public uint getDigitalOutput()
        {
            // Fills in kind 0 and timeout -2.
            return getDigitalOutput(0, -2);
        }

        
        /// <summary>
        /// A uint value needs Dsa.UintHandler on the caller side and dsaPin.localDsaUintHandler on
        /// the native side. An int or double handler would not match this native function's
        /// parameter.
        /// </summary>
        public void getDigitalOutput(int kind,Dsa.UintHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_digital_output_a(handle, kind, dsaPin.localDsaUintHandler, hPin));
        }

        public void getDigitalOutput( int kind, Dsa.UintHandler handler)
        {
            getDigitalOutput(kind,handler, null);
        }

        /// <summary>
        /// Fills in kind 0 and a null param.
        /// </summary>
        public void getDigitalOutput( Dsa.UintHandler handler)
        {
            getDigitalOutput(0,handler, null);
        }

        
        /// <summary>
        /// Digital input read, also returned as a uint, through dsa_get_digital_input_s.
        /// </summary>
        public uint getDigitalInput(int kind, int timeout)
        {
            uint refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_digital_input_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public uint getDigitalInput( int kind)
        {
            return getDigitalInput(kind, -2);
        }

        public uint getDigitalInput()
        {
            // Example: getDigitalInput() becomes getDigitalInput(0, -2).
            return getDigitalInput(0, -2);
        }

        
        /// <summary>
        /// Callback form, using the same uint handler pairing as getDigitalOutput.
        /// </summary>
        public void getDigitalInput(int kind,Dsa.UintHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_digital_input_a(handle, kind, dsaPin.localDsaUintHandler, hPin));
        }

        public void getDigitalInput( int kind, Dsa.UintHandler handler)
        {
            getDigitalInput(kind,handler, null);
        }

        public void getDigitalInput( Dsa.UintHandler handler)
        {
            getDigitalInput(0,handler, null);
        }

        
        /// <summary>
        /// Analog input read. Unlike the digital reads, the result is a double and comes from
        /// dsa_get_analog_input_s.
        /// </summary>
        public double getAnalogInput(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_analog_input_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getAnalogInput( int kind)
        {
            return getAnalogInput(kind, -2);
        }

        public double getAnalogInput()
        {
            return getAnalogInput(0, -2);
        }

        
        /// <summary>
        /// Callback form. Dsa.DoubleHandler is pinned here and localDsaDoubleHandler is passed, not
        /// the uint pair used by the digital reads.
        /// </summary>
        public void getAnalogInput(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_analog_input_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getAnalogInput( int kind, Dsa.DoubleHandler handler)
        {
            getAnalogInput(kind,handler, null);
        }

        public void getAnalogInput( Dsa.DoubleHandler handler)
        {
            getAnalogInput(0,handler, null);
        }

        
        /// <summary>
        /// Analog output read, returned as a double from dsa_get_analog_output_s.
        /// </summary>
        public double getAnalogOutput(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_analog_output_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getAnalogOutput( int kind)
        {
            return getAnalogOutput(kind, -2);
        }

        public double getAnalogOutput()
        {
            return getAnalogOutput(0, -2);
        }

        
        /// <summary>
        /// Callback form of the analog output read.
        /// </summary>
        public void getAnalogOutput(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_analog_output_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getAnalogOutput( int kind, Dsa.DoubleHandler handler)
        {
            getAnalogOutput(kind,handler, null);
        }

        public void getAnalogOutput( Dsa.DoubleHandler handler)
        {
            getAnalogOutput(0,handler, null);
        }

        

        /// <summary>
        /// Syncro input value read, returned as a uint from dsa_get_syncro_input_value_s.
        /// </summary>
        public uint getSyncroInputValue(int kind, int timeout)
        {
            uint refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_syncro_input_value_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public uint getSyncroInputValue(int kind)
        {
            return getSyncroInputValue(kind, -2);
        }

        public uint getSyncroInputValue()
        {
            // Fills in kind 0 and timeout -2.
            return getSyncroInputValue(0, -2);
        }

        
        /// <summary>
        /// Callback form, using Dsa.UintHandler and dsaPin.localDsaUintHandler for the uint value.
        /// </summary>
        public void getSyncroInputValue(int kind,Dsa.UintHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_syncro_input_value_a(handle, kind, dsaPin.localDsaUintHandler, hPin));
        }

        public void getSyncroInputValue(int kind, Dsa.UintHandler handler)
        {
            getSyncroInputValue(kind,handler, null);
        }

        public void getSyncroInputValue(Dsa.UintHandler handler)
        {
            getSyncroInputValue(0,handler, null);
        }

        
        /// <summary>
        /// Indexed read: sidx goes right after handle and before the ref result. For example, sidx
        /// 3 gives dsa_get_mon_source_type_s(handle, 3, ref refValue, kind, timeout). The result is
        /// an int.
        /// </summary>
        public int getMonSourceType(int sidx, int kind, int timeout)
        {
            int refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_mon_source_type_s(handle, sidx, ref refValue, kind, timeout));            
            return refValue;
        }

        public int getMonSourceType(int sidx, int kind)
        {
            // Even the shortest overloads require sidx; only kind and timeout are filled in.
            return getMonSourceType(sidx, kind, -2);
        }

        public int getMonSourceType(int sidx)
        {
            // Example: getMonSourceType(2) becomes getMonSourceType(2, 0, -2).
            return getMonSourceType(sidx, 0, -2);
        }

        
        /// <summary>
        /// Indexed callback form. sidx comes before kind, and the shared int handler and pin id
        /// come last, as in the unindexed callback getters.
        /// </summary>
        public void getMonSourceType(int sidx, int kind, Dsa.IntHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_mon_source_type_a(handle, sidx, kind, dsaPin.localDsaIntHandler, hPin));
        }

        public void getMonSourceType(int sidx, int kind, Dsa.IntHandler handler)
        {
            getMonSourceType(sidx, kind,handler, null);
        }

        public void getMonSourceType(int sidx, Dsa.IntHandler handler)
        {
            // Fills in kind 0 and a null param and keeps the caller's sidx.
            getMonSourceType(sidx, 0,handler, null);
        }

        
        /// <summary>
        /// Reads the int value for a given sidx, with the same argument order as getMonSourceType:
        /// handle, sidx, ref result, kind, timeout.
        /// </summary>
        public int getMonSourceIndex(int sidx, int kind, int timeout)
        {
            int refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_mon_source_index_s(handle, sidx, ref refValue, kind, timeout));
            return refValue;
        }

        public int getMonSourceIndex(int sidx, int kind)
        {
            return getMonSourceIndex(sidx, kind, -2);
        }

        public int getMonSourceIndex(int sidx)
        {
            // Example: getMonSourceIndex(1) becomes getMonSourceIndex(1, 0, -2).
            return getMonSourceIndex(sidx, 0, -2);
        }

        
        /// <summary>
        /// Callback form. It uses Dsa.IntHandler with localDsaIntHandler because the blocking form
        /// returns an int.
        /// </summary>
        public void getMonSourceIndex(int sidx, int kind, Dsa.IntHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_mon_source_index_a(handle, sidx, kind, dsaPin.localDsaIntHandler, hPin));
        }

        public void getMonSourceIndex(int sidx, int kind, Dsa.IntHandler handler)
        {
            getMonSourceIndex(sidx, kind,handler, null);
        }

        public void getMonSourceIndex(int sidx, Dsa.IntHandler handler)
        {
            getMonSourceIndex(sidx, 0,handler, null);
        }

        
        /// <summary>
        /// Motor KT factor read, returned as a double from dsa_get_motor_kt_factor_s.
        /// </summary>
        public double getMotorKTFactor(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_motor_kt_factor_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getMotorKTFactor( int kind)
        {
            return getMotorKTFactor(kind, -2);
        }

        public double getMotorKTFactor()
        {
            return getMotorKTFactor(0, -2);
        }

        
        /// <summary>
        /// Callback form of the KT factor read.
        /// </summary>
        public void getMotorKTFactor(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_motor_kt_factor_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getMotorKTFactor( int kind, Dsa.DoubleHandler handler)
        {
            getMotorKTFactor(kind,handler, null);
        }

        public void getMotorKTFactor( Dsa.DoubleHandler handler)
        {
            getMotorKTFactor(0,handler, null);
        }

        
        /// <summary>
        /// Reads through dsa_get_cl_i2t_value_s and returns a double. The method name and the
        /// native function name differ in spelling but refer to the same parameter.
        /// </summary>
        public double getCLI2tValue(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_cl_i2t_value_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getCLI2tValue( int kind)
        {
            return getCLI2tValue(kind, -2);
        }

        public double getCLI2tValue()
        {
            // Fills in kind 0 and timeout -2.
            return getCLI2tValue(0, -2);
        }

        
        /// <summary>
        /// Callback form using the double handler pairing.
        /// </summary>
        public void getCLI2tValue(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_cl_i2t_value_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getCLI2tValue( int kind, Dsa.DoubleHandler handler)
        {
            getCLI2tValue(kind,handler, null);
        }

        public void getCLI2tValue( Dsa.DoubleHandler handler)
        {
            getCLI2tValue(0,handler, null);
        }

        
        /// <summary>
        /// Int-valued read, unlike the double motor reads around it. refValue and the ref argument
        /// of dsa_get_motor_phase_correction_s are both int.
        /// </summary>
        public int getMotorPhaseCorrection(int kind, int timeout)
        {
            int refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_motor_phase_correction_s(handle, ref refValue, kind, timeout));            
            return refValue;
        }

        public int getMotorPhaseCorrection( int kind)
        {
            return getMotorPhaseCorrection(kind, -2);
        }

        public int getMotorPhaseCorrection()
        {
            return getMotorPhaseCorrection(0, -2);
        }

        
        /// <summary>
        /// Because this value is an int, the callback form takes a Dsa.IntHandler and passes
        /// localDsaIntHandler.
        /// </summary>
        public void getMotorPhaseCorrection(int kind,Dsa.IntHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_motor_phase_correction_a(handle, kind, dsaPin.localDsaIntHandler, hPin));
        }

        public void getMotorPhaseCorrection( int kind, Dsa.IntHandler handler)
        {
            getMotorPhaseCorrection(kind,handler, null);
        }

        public void getMotorPhaseCorrection( Dsa.IntHandler handler)
        {
            getMotorPhaseCorrection(0,handler, null);
        }

        
        /// <summary>
        /// Reads the phase-1 value through dsa_get_cl_current_phase_1_s as a double. Phases 2 and 3
        /// below use their own native functions with the same argument order.
        /// </summary>
        public double getCLCurrentPhase1(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_cl_current_phase_1_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getCLCurrentPhase1( int kind)
        {
            return getCLCurrentPhase1(kind, -2);
        }

        public double getCLCurrentPhase1()
        {
            return getCLCurrentPhase1(0, -2);
        }

        
        /// <summary>
        /// Callback form for phase 1.
        /// </summary>
        public void getCLCurrentPhase1(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_cl_current_phase_1_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getCLCurrentPhase1( int kind, Dsa.DoubleHandler handler)
        {
            getCLCurrentPhase1(kind,handler, null);
        }

        public void getCLCurrentPhase1( Dsa.DoubleHandler handler)
        {
            getCLCurrentPhase1(0,handler, null);
        }

        
        /// <summary>
        /// Software current limit read, returned as a double from dsa_get_software_current_limit_s.
        /// </summary>
        public double getSoftwareCurrentLimit(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_software_current_limit_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getSoftwareCurrentLimit( int kind)
        {
            return getSoftwareCurrentLimit(kind, -2);
        }

        public double getSoftwareCurrentLimit()
        {
            // Example: getSoftwareCurrentLimit() becomes getSoftwareCurrentLimit(0, -2).
            return getSoftwareCurrentLimit(0, -2);
        }

        
        /// <summary>
        /// Callback form of the limit read.
        /// </summary>
        public void getSoftwareCurrentLimit(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_software_current_limit_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getSoftwareCurrentLimit( int kind, Dsa.DoubleHandler handler)
        {
            getSoftwareCurrentLimit(kind,handler, null);
        }

        public void getSoftwareCurrentLimit( Dsa.DoubleHandler handler)
        {
            getSoftwareCurrentLimit(0,handler, null);
        }

        
        /// <summary>
        /// Phase-2 read. Its shape matches getCLCurrentPhase1; only the native function differs.
        /// </summary>
        public double getCLCurrentPhase2(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_cl_current_phase_2_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getCLCurrentPhase2( int kind)
        {
            return getCLCurrentPhase2(kind, -2);
        }

        public double getCLCurrentPhase2()
        {
            return getCLCurrentPhase2(0, -2);
        }

        
        /// <summary>
        /// Callback form for phase 2.
        /// </summary>
        public void getCLCurrentPhase2(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_cl_current_phase_2_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getCLCurrentPhase2( int kind, Dsa.DoubleHandler handler)
        {
            getCLCurrentPhase2(kind,handler, null);
        }

        public void getCLCurrentPhase2( Dsa.DoubleHandler handler)
        {
            getCLCurrentPhase2(0,handler, null);
        }

        
        /// <summary>
        /// Phase-3 read through dsa_get_cl_current_phase_3_s.
        /// </summary>
        public double getCLCurrentPhase3(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_cl_current_phase_3_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getCLCurrentPhase3( int kind)
        {
            return getCLCurrentPhase3(kind, -2);
        }

        public double getCLCurrentPhase3()
        {
            return getCLCurrentPhase3(0, -2);
        }

        
        /// <summary>
        /// Callback form for phase 3.
        /// </summary>
        public void getCLCurrentPhase3(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_cl_current_phase_3_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getCLCurrentPhase3( int kind, Dsa.DoubleHandler handler)
        {
            getCLCurrentPhase3(kind,handler, null);
        }

        public void getCLCurrentPhase3( Dsa.DoubleHandler handler)
        {
            getCLCurrentPhase3(0,handler, null);
        }

        
        /// <summary>
        /// Velocity error limit read, returned as a double from dsa_get_velocity_error_limit_s.
        /// </summary>
        public double getVelocityErrorLimit(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_velocity_error_limit_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getVelocityErrorLimit( int kind)
        {
            return getVelocityErrorLimit(kind, -2);
        }

        public double getVelocityErrorLimit()
        {
            return getVelocityErrorLimit(0, -2);
        }

        
        /// <summary>
        /// Callback form of the velocity error limit read.
        /// </summary>
        public void getVelocityErrorLimit(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_velocity_error_limit_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getVelocityErrorLimit( int kind, Dsa.DoubleHandler handler)
        {
            getVelocityErrorLimit(kind,handler, null);
        }

        public void getVelocityErrorLimit( Dsa.DoubleHandler handler)
        {
            getVelocityErrorLimit(0,handler, null);
        }

        
        /// <summary>
        /// Proportional gain read without a sub-axis argument, through
        /// dsa_get_pl_proportional_gain_s.
        /// </summary>
        public double getPLProportionalGain(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_pl_proportional_gain_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getPLProportionalGain( int kind)
        {
            return getPLProportionalGain(kind, -2);
        }

        public double getPLProportionalGain()
        {
            return getPLProportionalGain(0, -2);
        }

        
        /// <summary>
        /// Callback form of the unindexed proportional gain read.
        /// </summary>
        public void getPLProportionalGain(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_pl_proportional_gain_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getPLProportionalGain( int kind, Dsa.DoubleHandler handler)
        {
            getPLProportionalGain(kind,handler, null);
        }

        public void getPLProportionalGain( Dsa.DoubleHandler handler)
        {
            getPLProportionalGain(0,handler, null);
        }

        
        /// <summary>
        /// Sub-axis variant. subAxis takes the place sidx has in the monitoring getters, after
        /// handle and before the ref result. For example, subAxis 1 gives
        /// dsa_get_pl_proportional_gain_ex_s(handle, 1, ref refValue, kind, timeout).
        /// </summary>
        public double getPLProportionalGainEx(int subAxis, int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_pl_proportional_gain_ex_s(handle, subAxis, ref refValue, kind, timeout));
            return refValue;
        }

        public double getPLProportionalGainEx(int subAxis, int kind)
        {
            return getPLProportionalGainEx(subAxis, kind, -2);
        }

        public double getPLProportionalGainEx(int subAxis)
        {
            // Example: getPLProportionalGainEx(1) becomes getPLProportionalGainEx(1, 0, -2).
            // subAxis is never filled in.
            return getPLProportionalGainEx(subAxis, 0, -2);
        }

        
        /// <summary>
        /// Callback sub-axis variant. The native argument order is handle, subAxis, kind, the
        /// shared double handler, then the pin id.
        /// </summary>
        public void getPLProportionalGainEx(int subAxis, int kind, Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_pl_proportional_gain_ex_a(handle, subAxis, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getPLProportionalGainEx(int subAxis, int kind, Dsa.DoubleHandler handler)
        {
            getPLProportionalGainEx(subAxis, kind,handler, null);
        }

        /// <summary>
        /// Fills in kind 0 and a null param and keeps subAxis.
        /// </summary>
        public void getPLProportionalGainEx(int subAxis, Dsa.DoubleHandler handler)
        {
            getPLProportionalGainEx(subAxis, 0,handler, null);
        }

        
        /// <summary>
        /// Integrator mode is an int, so refValue is an int and the callback form below uses the
        /// int handler pairing.
        /// </summary>
        public int getPLIntegratorMode(int kind, int timeout)
        {
            int refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_pl_integrator_mode_s(handle, ref refValue, kind, timeout));            
            return refValue;
        }

        public int getPLIntegratorMode( int kind)
        {
            return getPLIntegratorMode(kind, -2);
        }

        public int getPLIntegratorMode()
        {
            return getPLIntegratorMode(0, -2);
        }

        
        /// <summary>
        /// Callback form. It passes dsaPin.localDsaIntHandler, matching the Dsa.IntHandler that was
        /// pinned.
        /// </summary>
        public void getPLIntegratorMode(int kind,Dsa.IntHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_pl_integrator_mode_a(handle, kind, dsaPin.localDsaIntHandler, hPin));
        }

        public void getPLIntegratorMode( int kind, Dsa.IntHandler handler)
        {
            getPLIntegratorMode(kind,handler, null);
        }

        public void getPLIntegratorMode( Dsa.IntHandler handler)
        {
            getPLIntegratorMode(0,handler, null);
        }

        
        /// <summary>
        /// Integrator gain read without a sub-axis, returned as a double.
        /// </summary>
        public double getPLIntegratorGain(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_pl_integrator_gain_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getPLIntegratorGain( int kind)
        {
            return getPLIntegratorGain(kind, -2);
        }

        public double getPLIntegratorGain()
        {
            return getPLIntegratorGain(0, -2);
        }

        
        /// <summary>
        /// Callback form of the integrator gain read.
        /// </summary>
        public void getPLIntegratorGain(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_pl_integrator_gain_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getPLIntegratorGain( int kind, Dsa.DoubleHandler handler)
        {
            getPLIntegratorGain(kind,handler, null);
        }

        public void getPLIntegratorGain( Dsa.DoubleHandler handler)
        {
            getPLIntegratorGain(0,handler, null);
        }

        
        /// <summary>
        /// Sub-axis integrator gain. subAxis goes right after handle, as in
        /// getPLProportionalGainEx.
        /// </summary>
        public double getPLIntegratorGainEx(int subAxis, int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_pl_integrator_gain_ex_s(handle, subAxis, ref refValue, kind, timeout));
            return refValue;
        }

        public double getPLIntegratorGainEx(int subAxis, int kind)
        {
            return getPLIntegratorGainEx(subAxis, kind, -2);
        }

        public double getPLIntegratorGainEx(int subAxis)
        {
            // Example: getPLIntegratorGainEx(2) becomes getPLIntegratorGainEx(2, 0, -2).
            return getPLIntegratorGainEx(subAxis, 0, -2);
        }

        
        /// <summary>
        /// Callback sub-axis form. It pins the handler first and then passes subAxis, kind, the
        /// shared double handler and hPin.
        /// </summary>
        public void getPLIntegratorGainEx(int subAxis, int kind, Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_pl_integrator_gain_ex_a(handle, subAxis, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getPLIntegratorGainEx(int subAxis, int kind, Dsa.DoubleHandler handler)
        {
            getPLIntegratorGainEx(subAxis, kind,handler, null);
        }

        public void getPLIntegratorGainEx(int subAxis, Dsa.DoubleHandler handler)
        {
            getPLIntegratorGainEx(subAxis, 0,handler, null);
        }

        
        /// <summary>
        /// Integrator limitation read, returned as a double from
        /// dsa_get_pl_integrator_limitation_s.
        /// </summary>
        public double getPLIntegratorLimitation(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_pl_integrator_limitation_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getPLIntegratorLimitation( int kind)
        {
            return getPLIntegratorLimitation(kind, -2);
        }

        public double getPLIntegratorLimitation()
        {
            return getPLIntegratorLimitation(0, -2);
        }

        
        /// <summary>
        /// Callback form of the limitation read.
        /// </summary>
        public void getPLIntegratorLimitation(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_pl_integrator_limitation_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getPLIntegratorLimitation( int kind, Dsa.DoubleHandler handler)
        {
            getPLIntegratorLimitation(kind,handler, null);
        }

        public void getPLIntegratorLimitation( Dsa.DoubleHandler handler)
        {
            getPLIntegratorLimitation(0,handler, null);
        }

        
        /// <summary>
        /// Anti-windup gain read through dsa_get_pl_anti_windup_gain_s.
        /// </summary>
        public double getPLAntiWindupGain(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_pl_anti_windup_gain_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getPLAntiWindupGain( int kind)
        {
            return getPLAntiWindupGain(kind, -2);
        }

        public double getPLAntiWindupGain()
        {
            return getPLAntiWindupGain(0, -2);
        }

        
        /// <summary>
        /// Callback form of the anti-windup gain read.
        /// </summary>
        public void getPLAntiWindupGain(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_pl_anti_windup_gain_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getPLAntiWindupGain( int kind, Dsa.DoubleHandler handler)
        {
            getPLAntiWindupGain(kind,handler, null);
        }

        public void getPLAntiWindupGain( Dsa.DoubleHandler handler)
        {
            getPLAntiWindupGain(0,handler, null);
        }

        
        /// <summary>
        /// Acceleration feedforward gain read, returned as a double.
        /// </summary>
        public double getPLAccFeedforwardGain(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_pl_acc_feedforward_gain_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getPLAccFeedforwardGain( int kind)
        {
            return getPLAccFeedforwardGain(kind, -2);
        }

        public double getPLAccFeedforwardGain()
        {
            return getPLAccFeedforwardGain(0, -2);
        }

        
        /// <summary>
        /// Callback form of the feedforward gain read.
        /// </summary>
        public void getPLAccFeedforwardGain(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_pl_acc_feedforward_gain_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getPLAccFeedforwardGain( int kind, Dsa.DoubleHandler handler)
        {
            getPLAccFeedforwardGain(kind,handler, null);
        }

        public void getPLAccFeedforwardGain( Dsa.DoubleHandler handler)
        {
            getPLAccFeedforwardGain(0,handler, null);
        }

        
        /// <summary>
        /// Speed feedback gain read without a sub-axis argument.
        /// </summary>
        public double getPLSpeedFeedbackGain(int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_pl_speed_feedback_gain_s(handle, ref refValue, kind, timeout));
            return refValue;
        }

        public double getPLSpeedFeedbackGain( int kind)
        {
            return getPLSpeedFeedbackGain(kind, -2);
        }

        public double getPLSpeedFeedbackGain()
        {
            return getPLSpeedFeedbackGain(0, -2);
        }

        
        /// <summary>
        /// Callback form of the unindexed speed feedback gain read.
        /// </summary>
        public void getPLSpeedFeedbackGain(int kind,Dsa.DoubleHandler handler, object param)
        {
            int hPin = dsaPin.pin(handler, param);
            Dsa.checkError(
            DsaCIface.dsa_get_pl_speed_feedback_gain_a(handle, kind, dsaPin.localDsaDoubleHandler, hPin));
        }

        public void getPLSpeedFeedbackGain( int kind, Dsa.DoubleHandler handler)
        {
            getPLSpeedFeedbackGain(kind,handler, null);
        }

        public void getPLSpeedFeedbackGain( Dsa.DoubleHandler handler)
        {
            getPLSpeedFeedbackGain(0,handler, null);
        }

        
        /// <summary>
        /// Sub-axis speed feedback gain read. Only this full overload appears, so callers must give
        /// subAxis, kind and timeout explicitly, for example getPLSpeedFeedbackGainEx(0, 0, -2) to
        /// match the defaults used elsewhere.
        /// </summary>
        public double getPLSpeedFeedbackGainEx(int subAxis, int kind, int timeout)
        {
            double refValue = 0;
            Dsa.checkError(
            DsaCIface.dsa_get_pl_speed_feedback_gain_ex_s(handle, subAxis, ref refValue, kind, timeout));
            return refValue;
        }
    }
}
