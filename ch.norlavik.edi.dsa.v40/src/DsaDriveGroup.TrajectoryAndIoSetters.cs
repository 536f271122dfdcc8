/*
 * Wraps native drive-group commands: each public method forwards its arguments, plus this group's
 * handle, to a matching DsaCIface entry point and passes the returned code to Dsa.checkError.
 * Blocking methods call the entry points ending in _s, and most come in pairs: one overload takes
 * a caller timeout, the other puts the fixed value -2 in that slot. Asynchronous methods call the
 * entry points ending in _a. Before each call they hand the caller's handler and parameter to
 * dsaPin, and native code receives only dsaPin.localDsaHandler and the index that dsaPin returned.
 * None of these methods writes a field; this.handle is only read.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace ch.norlavik.edi.dsa.v40
{
    public partial class DsaDriveGroup : DsaDriveBase, DsaDeviceBase
    {
        #region Blocking functions
        /// <summary>
        /// Only a timeout-free blocking form exists for this setter, so a blocking call always
        /// sends -2. subAxis and gain are passed through without any range check on the managed
        /// side.
        /// </summary>
        public void setPLSpeedFeedbackGainEx(int subAxis, double gain) { Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_ex_s(this.handle, subAxis, gain, -2)); }
        /// <summary>
        /// Forwards factor and the caller's timeout as given. Nothing is validated here, so
        /// out-of-range values reach native code unchanged.
        /// </summary>
        public void setTtlSpedFilter(double factor, int timeout) { Dsa.checkError(DsaCIface.dsa_set_ttl_speed_filter_s(this.handle, factor, timeout)); }
        /// <summary>
        /// Same native call as the overload above, with -2 in the timeout slot. Every timeout-free
        /// overload below follows this pattern.
        /// </summary>
        public void setTtlSpedFilter(double factor) { Dsa.checkError(DsaCIface.dsa_set_ttl_speed_filter_s(this.handle, factor, -2)); }
        /// <summary>
        /// Trace: setProfileType(1, 3, 500) calls dsa_set_profile_type_s(handle, 1, 3, 500), and
        /// the result goes straight to Dsa.checkError. The method itself returns nothing.
        /// </summary>
        public void setProfileType(int sidx, int typ, int timeout) { Dsa.checkError(DsaCIface.dsa_set_profile_type_s(this.handle, sidx, typ, timeout)); }
        /// <summary>
        /// Trace: setProfileType(1, 3) becomes dsa_set_profile_type_s(handle, 1, 3, -2).
        /// </summary>
        public void setProfileType(int sidx, int typ) { Dsa.checkError(DsaCIface.dsa_set_profile_type_s(this.handle, sidx, typ, -2)); }
        /// <summary>
        /// sidx comes first in each per-index setter and is forwarded verbatim ahead of the value,
        /// matching the argument order of the native call.
        /// </summary>
        public void setMvtLktTime(int sidx, double time, int timeout) { Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_time_s(this.handle, sidx, time, timeout)); }
        public void setMvtLktTime(int sidx, double time) { Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_time_s(this.handle, sidx, time, -2)); }
        /// <summary>
        /// Takes an int number rather than the double used by setMvtLktTime. The two settings go to
        /// separate native entry points.
        /// </summary>
        public void setMvtLktNumber(int sidx, int number, int timeout) { Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_number_s(this.handle, sidx, number, timeout)); }
        public void setMvtLktNumber(int sidx, int number) { Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_number_s(this.handle, sidx, number, -2)); }
        /// <summary>
        /// pos is a double and crosses to native code unconverted; no unit scaling happens in this
        /// wrapper.
        /// </summary>
        public void setTargetPosition(int sidx, double pos, int timeout) { Dsa.checkError(DsaCIface.dsa_set_target_position_s(this.handle, sidx, pos, timeout)); }
        public void setTargetPosition(int sidx, double pos) { Dsa.checkError(DsaCIface.dsa_set_target_position_s(this.handle, sidx, pos, -2)); }
        /// <summary>
        /// Neither the sign nor the size of vel is checked before the native call.
        /// </summary>
        public void setProfileVelocity(int sidx, double vel, int timeout) { Dsa.checkError(DsaCIface.dsa_set_profile_velocity_s(this.handle, sidx, vel, timeout)); }
        public void setProfileVelocity(int sidx, double vel) { Dsa.checkError(DsaCIface.dsa_set_profile_velocity_s(this.handle, sidx, vel, -2)); }
        /// <summary>
        /// acc is forwarded exactly like vel in setProfileVelocity: sidx first, then the value,
        /// then the timeout.
        /// </summary>
        public void setProfileAcceleration(int sidx, double acc, int timeout) { Dsa.checkError(DsaCIface.dsa_set_profile_acceleration_s(this.handle, sidx, acc, timeout)); }
        public void setProfileAcceleration(int sidx, double acc) { Dsa.checkError(DsaCIface.dsa_set_profile_acceleration_s(this.handle, sidx, acc, -2)); }
        /// <summary>
        /// tim is passed as a double with no conversion; the wrapper adds only the handle and the
        /// timeout.
        /// </summary>
        public void setJerkTime(int sidx, double tim, int timeout) { Dsa.checkError(DsaCIface.dsa_set_jerk_time_s(this.handle, sidx, tim, timeout)); }
        public void setJerkTime(int sidx, double tim) { Dsa.checkError(DsaCIface.dsa_set_jerk_time_s(this.handle, sidx, tim, -2)); }
        /// <summary>
        /// Unlike the sidx setters above, this call carries no index, only concat and the timeout.
        /// </summary>
        public void setConcatenatedMvt(int concat, int timeout) { Dsa.checkError(DsaCIface.dsa_set_concatenated_mvt_s(this.handle, concat, timeout)); }
        public void setConcatenatedMvt(int concat) { Dsa.checkError(DsaCIface.dsa_set_concatenated_mvt_s(this.handle, concat, -2)); }
        /// <summary>
        /// Also index-free: one pos value per call for the whole group handle.
        /// </summary>
        public void setMaxPositionRangeLimit(double pos, int timeout) { Dsa.checkError(DsaCIface.dsa_set_max_position_range_limit_s(this.handle, pos, timeout)); }
        public void setMaxPositionRangeLimit(double pos) { Dsa.checkError(DsaCIface.dsa_set_max_position_range_limit_s(this.handle, pos, -2)); }
        /// <summary>
        /// flags is a uint and is passed whole, with no bit masked, combined or checked here.
        /// </summary>
        public void setProfileLimitMode(uint flags, int timeout) { Dsa.checkError(DsaCIface.dsa_set_profile_limit_mode_s(this.handle, flags, timeout)); }
        public void setProfileLimitMode(uint flags) { Dsa.checkError(DsaCIface.dsa_set_profile_limit_mode_s(this.handle, flags, -2)); }
        /// <summary>
        /// The min and max soft limits are set by separate native calls. Setting both takes two
        /// round trips, and this code never compares the two values.
        /// </summary>
        public void setMinSoftPositionLimit(double pos, int timeout) { Dsa.checkError(DsaCIface.dsa_set_min_soft_position_limit_s(this.handle, pos, timeout)); }
        public void setMinSoftPositionLimit(double pos) { Dsa.checkError(DsaCIface.dsa_set_min_soft_position_limit_s(this.handle, pos, -2)); }
        /// <summary>
        /// Independent of setMinSoftPositionLimit. Calling this alone leaves the minimum as it was,
        /// as far as this wrapper is concerned.
        /// </summary>
        public void setMaxSoftPositionLimit(double pos, int timeout) { Dsa.checkError(DsaCIface.dsa_set_max_soft_position_limit_s(this.handle, pos, timeout)); }
        public void setMaxSoftPositionLimit(double pos) { Dsa.checkError(DsaCIface.dsa_set_max_soft_position_limit_s(this.handle, pos, -2)); }
        /// <summary>
        /// outp is sent as one uint value. This differs from externalIOSetDigitalOutput below,
        /// which takes a single output index.
        /// </summary>
        public void setXDigitalOutput(uint outp, int timeout) { Dsa.checkError(DsaCIface.dsa_set_x_digital_output_s(this.handle, outp, timeout)); }
        public void setXDigitalOutput(uint outp) { Dsa.checkError(DsaCIface.dsa_set_x_digital_output_s(this.handle, outp, -2)); }
        /// <summary>
        /// Each of the four analog outputs has its own native entry point rather than one function
        /// taking a channel number.
        /// </summary>
        public void setXAnalogOutput1(double outp, int timeout) { Dsa.checkError(DsaCIface.dsa_set_x_analog_output_1_s(this.handle, outp, timeout)); }
        public void setXAnalogOutput1(double outp) { Dsa.checkError(DsaCIface.dsa_set_x_analog_output_1_s(this.handle, outp, -2)); }
        public void setXAnalogOutput2(double outp, int timeout) { Dsa.checkError(DsaCIface.dsa_set_x_analog_output_2_s(this.handle, outp, timeout)); }
        public void setXAnalogOutput2(double outp) { Dsa.checkError(DsaCIface.dsa_set_x_analog_output_2_s(this.handle, outp, -2)); }
        /// <summary>
        /// Same shape as outputs 1 and 2: a double value plus the timeout.
        /// </summary>
        public void setXAnalogOutput3(double outp, int timeout) { Dsa.checkError(DsaCIface.dsa_set_x_analog_output_3_s(this.handle, outp, timeout)); }
        public void setXAnalogOutput3(double outp) { Dsa.checkError(DsaCIface.dsa_set_x_analog_output_3_s(this.handle, outp, -2)); }
        /// <summary>
        /// The last of the four analog setters; there is no fifth entry point.
        /// </summary>
        public void setXAnalogOutput4(double outp, int timeout) { Dsa.checkError(DsaCIface.dsa_set_x_analog_output_4_s(this.handle, outp, timeout)); }
        public void setXAnalogOutput4(double outp) { Dsa.checkError(DsaCIface.dsa_set_x_analog_output_4_s(this.handle, outp, -2)); }
        /// <summary>
        /// The targets array goes to native code with no element count beside it, unlike
        /// downloadData, which sends a byte length. A null array is not intercepted here.
        /// </summary>
        public void startMovement(double[] targets, int timeout) { Dsa.checkError(DsaCIface.dsa_start_movement_s(this.handle, targets, timeout)); }
        public void startMovement(double[] targets) { Dsa.checkError(DsaCIface.dsa_start_movement_s(this.handle, targets, -2));}
        /// <summary>
        /// Takes only the timeout; no payload is passed with this call.
        /// </summary>
        public void startDownloadSequence(int timeout) { Dsa.checkError(DsaCIface.dsa_start_download_sequence_s(this.handle, timeout)); }
        public void startDownloadSequence() { Dsa.checkError(DsaCIface.dsa_start_download_sequence_s(this.handle, -2)); }
        /// <summary>
        /// typ, start_idx, end_idx and sidx are forwarded in that order. The wrapper does not check
        /// that start_idx is no greater than end_idx.
        /// </summary>
        public void startDownloadRegister(int typ, int start_idx, int end_idx, int sidx, int timeout) { Dsa.checkError(DsaCIface.dsa_start_download_register_s(this.handle, typ, start_idx, end_idx, sidx, timeout)); }
        public void startDownloadRegister(int typ, int start_idx, int end_idx, int sidx) { Dsa.checkError(DsaCIface.dsa_start_download_register_s(this.handle, typ, start_idx, end_idx, sidx, -2)); }
        /// <summary>
        /// The length argument is a byte count. For byte[] it is the array length, so new byte[10]
        /// sends 10. A null array is still forwarded, but with length 0.
        /// </summary>
        public void downloadData(byte[] datas, int timeout) { Dsa.checkError(DsaCIface.dsa_download_data_s(this.handle, datas, datas == null ? 0 : datas.Length, timeout)); }
        /// <summary>
        /// Int32 elements count as 4 bytes each, so an Int32[5] is sent with length 20.
        /// </summary>
        public void downloadData(Int32[] datas, int timeout) { Dsa.checkError(DsaCIface.dsa_download_data_s(this.handle, datas, datas == null ? 0 : datas.Length * 4, timeout)); }
        /// <summary>
        /// UInt32 uses the same 4-byte factor as Int32: a UInt32[3] sends 12.
        /// </summary>
        public void downloadData(UInt32[] datas, int timeout) { Dsa.checkError(DsaCIface.dsa_download_data_s(this.handle, datas, datas == null ? 0 : datas.Length * 4, timeout)); }
        /// <summary>
        /// Int64 elements count as 8 bytes, so an Int64[3] sends 24.
        /// </summary>
        public void downloadData(Int64[] datas, int timeout) { Dsa.checkError(DsaCIface.dsa_download_data_s(this.handle, datas, datas == null ? 0 : datas.Length * 8, timeout)); }
        /// <summary>
        /// UInt64 shares the 8-byte factor: a UInt64[2] sends 16.
        /// </summary>
        public void downloadData(UInt64[] datas, int timeout) { Dsa.checkError(DsaCIface.dsa_download_data_s(this.handle, datas, datas == null ? 0 : datas.Length * 8, timeout)); }
        /// <summary>
        /// Single is counted as 4 bytes per element, the same as Int32.
        /// </summary>
        public void downloadData(Single[] datas, int timeout) { Dsa.checkError(DsaCIface.dsa_download_data_s(this.handle, datas, datas == null ? 0 : datas.Length * 4, timeout)); }
        /// <summary>
        /// Double uses 8 bytes per element, so a Double[2] sends 16. Every downloadData overload
        /// requires an explicit timeout; none passes -2.
        /// </summary>
        public void downloadData(Double[] datas, int timeout) { Dsa.checkError(DsaCIface.dsa_download_data_s(this.handle, datas, datas == null ? 0 : datas.Length * 8, timeout)); }
        /// <summary>
        /// Calls the file-based _ex entry point with flag 0. There is no timeout argument and no -2
        /// on this path.
        /// </summary>
        public void downloadCompiledSequence(string fileName) { Dsa.checkError(DsaCIface.dsa_download_compiled_sequence_file_ex(this.handle, fileName, 0)); }
        /// <summary>
        /// Same call as above, with the caller's flag forwarded in place of 0.
        /// </summary>
        public void downloadCompiledSequence(string fileName, uint flag) { Dsa.checkError(DsaCIface.dsa_download_compiled_sequence_file_ex(this.handle, fileName, flag)); }
        /// <summary>
        /// Passes fileName straight through. Neither this method nor downloadCompiledSequence
        /// checks the file on the managed side.
        /// </summary>
        public void setSequenceVersion(string fileName) { Dsa.checkError(DsaCIface.dsa_set_sequence_version(this.handle, fileName)); }
        /// <summary>
        /// enable is forwarded as a Boolean; how it is represented natively depends on the
        /// DsaCIface declaration.
        /// </summary>
        public void externalIOSetEnableCyclicUpdate(Boolean enable, int timeout) { Dsa.checkError(DsaCIface.dsa_externalIO_set_enable_cyclic_update_s(this.handle, enable, timeout)); }
        public void externalIOSetEnableCyclicUpdate(Boolean enable) { Dsa.checkError(DsaCIface.dsa_externalIO_set_enable_cyclic_update_s(this.handle, enable, -2)); }
        /// <summary>
        /// Takes no data beyond the timeout; the native call carries only the handle.
        /// </summary>
        public void externalIOResetClientCommunication(int timeout) { Dsa.checkError(DsaCIface.dsa_externalIO_reset_client_communication_s(this.handle, timeout)); }
        public void externalIOResetClientCommunication() { Dsa.checkError(DsaCIface.dsa_externalIO_reset_client_communication_s(this.handle, -2)); }
        /// <summary>
        /// Same argument shape as externalIOResetClientCommunication: the handle and a timeout.
        /// </summary>
        public void externalIOResetIOCycleCount(int timeout) { Dsa.checkError(DsaCIface.dsa_externalIO_reset_io_cycle_count_s(this.handle, timeout)); }
        public void externalIOResetIOCycleCount() { Dsa.checkError(DsaCIface.dsa_externalIO_reset_io_cycle_count_s(this.handle, -2)); }
        /// <summary>
        /// Reset calls like this one take no value; the reset is identified only by which entry
        /// point is called.
        /// </summary>
        public void externalIOResetMaxUpdateTime(int timeout) { Dsa.checkError(DsaCIface.dsa_externalIO_reset_max_update_time_s(this.handle, timeout)); }
        public void externalIOResetMaxUpdateTime() { Dsa.checkError(DsaCIface.dsa_externalIO_reset_max_update_time_s(this.handle, -2)); }
        /// <summary>
        /// Enable, disable and stop are three separate native entry points, each taking only a
        /// timeout.
        /// </summary>
        public void externalIOEnableWatchdog(int timeout) { Dsa.checkError(DsaCIface.dsa_externalIO_enable_watchdog_s(this.handle, timeout)); }
        public void externalIOEnableWatchdog() { Dsa.checkError(DsaCIface.dsa_externalIO_enable_watchdog_s(this.handle, -2)); }
        /// <summary>
        /// The counterpart of externalIOEnableWatchdog, with the same argument shape.
        /// </summary>
        public void externalIODisableWatchdog(int timeout) { Dsa.checkError(DsaCIface.dsa_externalIO_disable_watchdog_s(this.handle, timeout)); }
        public void externalIODisableWatchdog() { Dsa.checkError(DsaCIface.dsa_externalIO_disable_watchdog_s(this.handle, -2)); }
        /// <summary>
        /// Stop is its own call, distinct from disable; this wrapper treats both the same way.
        /// </summary>
        public void externalIOStopWatchdog(int timeout) { Dsa.checkError(DsaCIface.dsa_externalIO_stop_watchdog_s(this.handle, timeout)); }
        public void externalIOStopWatchdog() { Dsa.checkError(DsaCIface.dsa_externalIO_stop_watchdog_s(this.handle, -2)); }
        /// <summary>
        /// value is an int, forwarded unchanged before the timeout.
        /// </summary>
        public void externalIOSetWatchdogTime(int value, int timeout) { Dsa.checkError(DsaCIface.dsa_externalIO_set_watchdog_time_s(this.handle, value, timeout)); }
        public void externalIOSetWatchdogTime(int value) { Dsa.checkError(DsaCIface.dsa_externalIO_set_watchdog_time_s(this.handle, value, -2)); }
        /// <summary>
        /// Addresses one output by outputIdx, whereas externalIOApplyMaskDigitalOutput can cover
        /// several bits in one call.
        /// </summary>
        public void externalIOSetDigitalOutput(int outputIdx, int timeout) { Dsa.checkError(DsaCIface.dsa_externalIO_set_digital_output_s(this.handle, outputIdx, timeout)); }
        public void externalIOSetDigitalOutput(int outputIdx) { Dsa.checkError(DsaCIface.dsa_externalIO_set_digital_output_s(this.handle, outputIdx, -2)); }
        /// <summary>
        /// The reset counterpart of externalIOSetDigitalOutput, with the same index argument.
        /// </summary>
        public void externalIOResetDigitalOutput(int outputIdx, int timeout) { Dsa.checkError(DsaCIface.dsa_externalIO_reset_digital_output_s(this.handle, outputIdx, timeout)); }
        public void externalIOResetDigitalOutput(int outputIdx) { Dsa.checkError(DsaCIface.dsa_externalIO_reset_digital_output_s(this.handle, outputIdx, -2)); }
        /// <summary>
        /// firstOutputIdx, numberBits and value are forwarded as given. No check ties numberBits to
        /// the bits used in value.
        /// </summary>
        public void externalIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, uint value, int timeout) { Dsa.checkError(DsaCIface.dsa_externalIO_apply_mask_digital_output_s(this.handle, firstOutputIdx, numberBits, value, timeout)); }
        public void externalIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, uint value) { Dsa.checkError(DsaCIface.dsa_externalIO_apply_mask_digital_output_s(this.handle, firstOutputIdx, numberBits, value, -2)); }
        /// <summary>
        /// Raw form: value is a uint, sent without any conversion here.
        /// </summary>
        public void externalIOSetAnalogOutputRawData(int outputIdx, uint value, int timeout) { Dsa.checkError(DsaCIface.dsa_externalIO_set_analog_output_raw_data_s(this.handle, outputIdx, value, timeout)); }
        public void externalIOSetAnalogOutputRawData(int outputIdx, uint value) { Dsa.checkError(DsaCIface.dsa_externalIO_set_analog_output_raw_data_s(this.handle, outputIdx, value, -2)); }
        /// <summary>
        /// Converted form takes a float instead of a raw uint; each form has its own entry point.
        /// </summary>
        public void externalIOSetAnalogOutputConvertedData(int outputIdx, float value, int timeout) { Dsa.checkError(DsaCIface.dsa_externalIO_set_analog_output_converted_data_s(this.handle, outputIdx, value, timeout)); }
        public void externalIOSetAnalogOutputConvertedData(int outputIdx, float value) { Dsa.checkError(DsaCIface.dsa_externalIO_set_analog_output_converted_data_s(this.handle, outputIdx, value, -2)); }
        /// <summary>
        /// registerAddress and value pass through as an int and a uint, in that order.
        /// </summary>
        public void externalIOSetModbusRegister(int registerAddress, uint value, int timeout) { Dsa.checkError(DsaCIface.dsa_externalIO_set_modbus_register_s(this.handle, registerAddress, value, timeout)); }
        public void externalIOSetModbusRegister(int registerAddress, uint value) { Dsa.checkError(DsaCIface.dsa_externalIO_set_modbus_register_s(this.handle, registerAddress, value, -2)); }
        /// <summary>
        /// The local IO digital methods mirror the externalIO ones in argument shape but call the
        /// localIO entry points.
        /// </summary>
        public void localIOSetDigitalOutput(int outputIdx, int timeout) { Dsa.checkError(DsaCIface.dsa_localIO_set_digital_output_s(this.handle, outputIdx, timeout)); }
        public void localIOSetDigitalOutput(int outputIdx) { Dsa.checkError(DsaCIface.dsa_localIO_set_digital_output_s(this.handle, outputIdx, -2)); }
        /// <summary>
        /// Reset counterpart of localIOSetDigitalOutput.
        /// </summary>
        public void localIOResetDigitalOutput(int outputIdx, int timeout) { Dsa.checkError(DsaCIface.dsa_localIO_reset_digital_output_s(this.handle, outputIdx, timeout)); }
        public void localIOResetDigitalOutput(int outputIdx) { Dsa.checkError(DsaCIface.dsa_localIO_reset_digital_output_s(this.handle, outputIdx, -2)); }
        /// <summary>
        /// Same three arguments as externalIOApplyMaskDigitalOutput, sent to the localIO entry
        /// point.
        /// </summary>
        public void localIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, uint value, int timeout) { Dsa.checkError(DsaCIface.dsa_localIO_apply_mask_digital_output_s(this.handle, firstOutputIdx, numberBits, value, timeout)); }
        public void localIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, uint value) { Dsa.checkError(DsaCIface.dsa_localIO_apply_mask_digital_output_s(this.handle, firstOutputIdx, numberBits, value, -2)); }

        #endregion
        #region Asynchronous functions
        /// <summary>
        /// Asynchronous form. dsaPin.pin takes handler and param and returns an int index, which
        /// must exist before the native call because it is one of that call's arguments. Native
        /// code receives dsaPin.localDsaHandler and the index, never the caller's delegate, so
        /// dsaPin holds the link back to handler and param. Unlike the blocking form, no timeout is
        /// passed.
        /// </summary>
        public void setPLSpeedFeedbackGainEx(int subAxis, double gain, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_ex_a(this.handle, subAxis, gain, dsaPin.localDsaHandler, pinIndex));
        }
        /// <summary>
        /// Same as the overload above, but pins a null param; the handler is the only state
        /// registered.
        /// </summary>
        public void setPLSpeedFeedbackGainEx(int subAxis, double gain, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_ex_a(this.handle, subAxis, gain, dsaPin.localDsaHandler, pinIndex));
        }
        /// <summary>
        /// Mirrors the blocking setTtlSpedFilter, with the handler and pin index in place of the
        /// timeout.
        /// </summary>
        public void setTtlSpedFilter(double factor, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_ttl_speed_filter_a(this.handle, factor, dsaPin.localDsaHandler, pinIndex));
        }
        public void setTtlSpedFilter(double factor, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_ttl_speed_filter_a(this.handle, factor, dsaPin.localDsaHandler, pinIndex));
        }
        /// <summary>
        /// Same pin-then-call order; sidx and typ precede the handler arguments in the native call.
        /// </summary>
        public void setProfileType(int sidx, int typ, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_profile_type_a(this.handle, sidx, typ, dsaPin.localDsaHandler, pinIndex));
        }
        public void setProfileType(int sidx, int typ, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_profile_type_a(this.handle, sidx, typ, dsaPin.localDsaHandler, pinIndex));
        }
        /// <summary>
        /// dsaPin.pin runs on every call, so each request gets its own index even when the same
        /// handler is reused.
        /// </summary>
        public void setMvtLktTime(int sidx, double time, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_time_a(this.handle, sidx, time, dsaPin.localDsaHandler, pinIndex));
        }
        public void setMvtLktTime(int sidx, double time, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_time_a(this.handle, sidx, time, dsaPin.localDsaHandler, pinIndex));
        }
        public void setMvtLktNumber(int sidx, int number, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_number_a(this.handle, sidx, number, dsaPin.localDsaHandler, pinIndex));
        }
        public void setMvtLktNumber(int sidx, int number, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_number_a(this.handle, sidx, number, dsaPin.localDsaHandler, pinIndex));
        }
        /// <summary>
        /// Trace: setTargetPosition(0, 2.5, h, p) pins (h, p) and calls
        /// dsa_set_target_position_a(handle, 0, 2.5, localDsaHandler, index).
        /// </summary>
        public void setTargetPosition(int sidx, double pos, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_target_position_a(this.handle, sidx, pos, dsaPin.localDsaHandler, pinIndex));
        }
        public void setTargetPosition(int sidx, double pos, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_target_position_a(this.handle, sidx, pos, dsaPin.localDsaHandler, pinIndex));
        }
        public void setProfileVelocity(int sidx, double vel, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_profile_velocity_a(this.handle, sidx, vel, dsaPin.localDsaHandler, pinIndex));
        }
        public void setProfileVelocity(int sidx, double vel, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_profile_velocity_a(this.handle, sidx, vel, dsaPin.localDsaHandler, pinIndex));
        }
        public void setProfileAcceleration(int sidx, double acc, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_profile_acceleration_a(this.handle, sidx, acc, dsaPin.localDsaHandler, pinIndex));
        }
        public void setProfileAcceleration(int sidx, double acc, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_profile_acceleration_a(this.handle, sidx, acc, dsaPin.localDsaHandler, pinIndex));
        }
        public void setJerkTime(int sidx, double tim, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_jerk_time_a(this.handle, sidx, tim, dsaPin.localDsaHandler, pinIndex));
        }
        public void setJerkTime(int sidx, double tim, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_jerk_time_a(this.handle, sidx, tim, dsaPin.localDsaHandler, pinIndex));
        }
        /// <summary>
        /// Index-free like its blocking form: concat is followed directly by the shared handler and
        /// the pin index.
        /// </summary>
        public void setConcatenatedMvt(int concat, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_concatenated_mvt_a(this.handle, concat, dsaPin.localDsaHandler, pinIndex));
        }
        public void setConcatenatedMvt(int concat, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_concatenated_mvt_a(this.handle, concat, dsaPin.localDsaHandler, pinIndex));
        }
        public void setMaxPositionRangeLimit(double pos, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_max_position_range_limit_a(this.handle, pos, dsaPin.localDsaHandler, pinIndex));
        }
        public void setMaxPositionRangeLimit(double pos, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_max_position_range_limit_a(this.handle, pos, dsaPin.localDsaHandler, pinIndex));
        }
        /// <summary>
        /// flags goes through as a uint, untouched, exactly as in the blocking overloads.
        /// </summary>
        public void setProfileLimitMode(uint flags, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_profile_limit_mode_a(this.handle, flags, dsaPin.localDsaHandler, pinIndex));
        }
        public void setProfileLimitMode(uint flags, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_profile_limit_mode_a(this.handle, flags, dsaPin.localDsaHandler, pinIndex));
        }
        public void setMinSoftPositionLimit(double pos, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_min_soft_position_limit_a(this.handle, pos, dsaPin.localDsaHandler, pinIndex));
        }
        public void setMinSoftPositionLimit(double pos, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_min_soft_position_limit_a(this.handle, pos, dsaPin.localDsaHandler, pinIndex));
        }
        public void setMaxSoftPositionLimit(double pos, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_max_soft_position_limit_a(this.handle, pos, dsaPin.localDsaHandler, pinIndex));
        }
        public void setMaxSoftPositionLimit(double pos, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_max_soft_position_limit_a(this.handle, pos, dsaPin.localDsaHandler, pinIndex));
        }
        /// <summary>
        /// The digital output value and the asynchronous plumbing are the only arguments; no
        /// timeout is involved.
        /// </summary>
        public void setXDigitalOutput(uint outp, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_x_digital_output_a(this.handle, outp, dsaPin.localDsaHandler, pinIndex));
        }
        public void setXDigitalOutput(uint outp, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_x_digital_output_a(this.handle, outp, dsaPin.localDsaHandler, pinIndex));
        }
        public void setXAnalogOutput1(double outp, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_x_analog_output_1_a(this.handle, outp, dsaPin.localDsaHandler, pinIndex));
        }
        public void setXAnalogOutput1(double outp, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_x_analog_output_1_a(this.handle, outp, dsaPin.localDsaHandler, pinIndex));
        }
        public void setXAnalogOutput2(double outp, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_x_analog_output_2_a(this.handle, outp, dsaPin.localDsaHandler, pinIndex));
        }
        public void setXAnalogOutput2(double outp, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_x_analog_output_2_a(this.handle, outp, dsaPin.localDsaHandler, pinIndex));
        }
        public void setXAnalogOutput3(double outp, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_x_analog_output_3_a(this.handle, outp, dsaPin.localDsaHandler, pinIndex));
        }
        public void setXAnalogOutput3(double outp, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_x_analog_output_3_a(this.handle, outp, dsaPin.localDsaHandler, pinIndex));
        }
        public void setXAnalogOutput4(double outp, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_x_analog_output_4_a(this.handle, outp, dsaPin.localDsaHandler, pinIndex));
        }
        public void setXAnalogOutput4(double outp, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_set_x_analog_output_4_a(this.handle, outp, dsaPin.localDsaHandler, pinIndex));
        }
        /// <summary>
        /// The asynchronous movement start. targets is passed without a count, as in the blocking
        /// form. There are no asynchronous counterparts for the download or IO methods.
        /// </summary>
        public void startMovement(double[] targets, Dsa.Handler handler, object param)
        {
            int pinIndex = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_start_movement_a(this.handle, targets, dsaPin.localDsaHandler, pinIndex));
        }
        /// <summary>
        /// Pins a null param; the native call is the same as in the overload above.
        /// </summary>
        public void startMovement(double[] targets, Dsa.Handler handler)
        {
            int pinIndex = dsaPin.pin(handler, null);
            Dsa.checkError(DsaCIface.dsa_start_movement_a(this.handle, targets, dsaPin.localDsaHandler, pinIndex));
        }
        #endregion
    }
}
