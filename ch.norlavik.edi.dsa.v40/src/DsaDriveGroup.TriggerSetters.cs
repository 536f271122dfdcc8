using System;
namespace ch.norlavik.edi.dsa.v40
{
	/// <summary>
	/// This class give an interface to send generique command to all the drive in the drive group or to one af the drive. <br/>
	/// Note: Remember to export all devices in the drive bus (drive_bus_export_all()) to dsa. Only dsa_G_TRIGGER_RESET handle on the drive with dsa_export() <br/>
	/// </summary>
	// Begin class DsaDriveGroup
	public partial class DsaDriveGroup : DsaDriveBase,  DsaDeviceBase
	{

		#region Methods
		/// <summary>
		/// Enable internal trigger status<br/>
		/// 
		/// </summary>
		/// <param name="start_line">Start line number</param>
		/// <param name="line_nb">Number of lines to save</param>
		/// <param name="max_missed_element_nb">Maximum number of missed elements (-1 = no missing element management)</param>
		/// <param name="ereport">False: get dsa error value if error, True: throw Dsa Exception if error</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <seealso cref="dsa_trigger_status_disable_s(bool, int)"/>
		/// <seealso cref="dsa_trigger_status_disable_a(bool, Dsa.AsyncCb, IntPtr)"/>
		public void enableTriggerStatus(int start_line, int line_nb, int max_missed_element_nb, bool ereport, Dsa.Handler handler)
		{
			int retVal;
			// The pin call runs before the native call so the handler and its parameter are
			// registered under the returned id before the drive can complete and call back. The
			// id, not the handler itself, is what crosses into native code.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			// The shared dsaPin.localDsaHandler is the only callback native code ever receives.
			// The pinned id in retVal lets it find this caller's handler. There is no overload
			// with a caller parameter, so the handler always gets null as its parameter here.
			retVal1= DsaCIface.dsa_trigger_status_enable_a(this.handle, start_line, line_nb, max_missed_element_nb, ereport, dsaPin.localDsaHandler, retVal);
			// This checks only the status of submitting the command. The outcome of the command
			// itself reaches the handler later. With ereport set to true, that outcome may arrive
			// as an error rather than a return value.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Disable internal trigger status<br/>
		/// <seealso cref="dsa_trigger_status_enable_s(int, int, int, bool, int)"/>
		/// <seealso cref="dsa_trigger_status_enable_a(int, int, int, bool, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="ereport">False: get dsa error value if error, True: throw Dsa Exception if error</param>
		/// <param name="timeout">timeout</param>
		public void disableTriggerStatus(bool ereport, int timeout)
		{
			// A synchronous call: it blocks until the drive answers or the timeout passes. Any
			// non-success return goes through Dsa.checkError.
			Dsa.checkError(DsaCIface.dsa_trigger_status_disable_s(this.handle, ereport, timeout));
		}
		/// <summary>
		/// This overload has no timeout argument and passes -2 instead. Every timeout-less overload
		/// in this class passes the same -2, so keep them matching if the value changes.
		/// </summary>
		public void disableTriggerStatus(bool ereport)
		{
			// The value -2 is forwarded unchanged as the timeout; this wrapper gives it no meaning
			// of its own.
			Dsa.checkError(DsaCIface.dsa_trigger_status_disable_s(this.handle, ereport, -2));
		}
		/// <summary>
		/// Disable internal trigger status<br/>
		/// <seealso cref="dsa_trigger_status_enable_s(int, int, int, bool, int)"/>
		/// <seealso cref="dsa_trigger_status_enable_a(int, int, int, bool, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="ereport">False: get dsa error value if error, True: throw Dsa Exception if error</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void disableTriggerStatus(bool ereport, Dsa.Handler handler, object param)
		{
			// The caller's param is stored with the handler and handed back to it when the command
			// completes. The native layer only ever sees the integer id.
			int retVal;
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			// The pinned id goes in the user-data slot. Passing any other value would stop the
			// shared callback from finding this handler.
			retVal1= DsaCIface.dsa_trigger_status_disable_a(this.handle, ereport, dsaPin.localDsaHandler, retVal);
			// A success here means only that the disable request was queued. The handler reports
			// whether the disable actually succeeded.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Disable internal trigger status<br/>
		/// <seealso cref="dsa_trigger_status_enable_s(int, int, int, bool, int)"/>
		/// <seealso cref="dsa_trigger_status_enable_a(int, int, int, bool, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="ereport">False: get dsa error value if error, True: throw Dsa Exception if error</param>
		/// <param name="handler">Asynchrone handler</param>
		public void disableTriggerStatus(bool ereport, Dsa.Handler handler)
		{
			// This is the same as the overload with a parameter, except that null is pinned, so
			// the handler receives null as its parameter.
			int retVal;
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_status_disable_a(this.handle, ereport, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set position type of trigger events<br/>
		/// <seealso cref="dsa_trigger_set_position_type_a(int, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="type">Position type of trigger events [dsa_T_TRIGGER_POSITION_TYPE]</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerPositionType(int type, int timeout)
		{
			// The type is forwarded as a plain int and is not checked against the position-type
			// values here. Out-of-range values are left for the native layer to reject through its
			// return code.
			Dsa.checkError(DsaCIface.dsa_trigger_set_position_type_s(this.handle, type, timeout));
		}
		/// <summary>
		/// The timeout is left at -2, as in every other timeout-less overload.
		/// </summary>
		public void setTriggerPositionType(int type)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_position_type_s(this.handle, type, -2));
		}
		/// <summary>
		/// Set position type of trigger events<br/>
		/// <seealso cref="dsa_trigger_set_position_type_s(int, int)"/>
		/// </summary>
		/// <param name="type">Position type of trigger events [dsa_T_TRIGGER_POSITION_TYPE]</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerPositionType(int type, Dsa.Handler handler, object param)
		{
			// The handler is registered first, so its id exists before the asynchronous command is
			// sent.
			int retVal;
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			// The shared callback, together with the pinned id, routes the completion back to the
			// handler passed in.
			retVal1= DsaCIface.dsa_trigger_set_position_type_a(this.handle, type, dsaPin.localDsaHandler, retVal);
			// This catches only a failure to submit the command; completion errors reach the
			// handler.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set position type of trigger events<br/>
		/// <seealso cref="dsa_trigger_set_position_type_s(int, int)"/>
		/// </summary>
		/// <param name="type">Position type of trigger events [dsa_T_TRIGGER_POSITION_TYPE]</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerPositionType(int type, Dsa.Handler handler)
		{
			int retVal;
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_position_type_a(this.handle, type, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set trigger Dout Mask that will be applied when a trigger event occurs<br/>
		/// <seealso cref="dsa_trigger_set_dout_mask_a(uint, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="mask">DOUT mask</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerDoutMask(uint mask, int timeout)
		{
			// The mask is a uint bit pattern passed through unchanged, with no bits added, removed
			// or checked here.
			Dsa.checkError(DsaCIface.dsa_trigger_set_dout_mask_s(this.handle, mask, timeout));
		}
		/// <summary>
		/// The timeout is -2, matching the other timeout-less overloads.
		/// </summary>
		public void setTriggerDoutMask(uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_dout_mask_s(this.handle, mask, -2));
		}
		/// <summary>
		/// Set trigger Dout Mask that will be applied when a trigger event occurs<br/>
		/// <seealso cref="dsa_trigger_set_dout_mask_s(uint)"/>
		/// </summary>
		/// <param name="mask">DOUT mask</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerDoutMask(uint mask, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler and param are pinned before the call so the callback can resolve them as
			// soon as the drive answers.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			// The pinned id is passed as user data; the shared local handler turns it back into
			// the caller's handler.
			retVal1= DsaCIface.dsa_trigger_set_dout_mask_a(this.handle, mask, dsaPin.localDsaHandler, retVal);
			// This checks the submission status only.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set trigger Dout Mask that will be applied when a trigger event occurs<br/>
		/// <seealso cref="dsa_trigger_set_dout_mask_s(uint)"/>
		/// </summary>
		/// <param name="mask">DOUT mask</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerDoutMask(uint mask, Dsa.Handler handler)
		{
			int retVal;
			// Null is pinned as the parameter, so the handler is called with null.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_dout_mask_a(this.handle, mask, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set trigger VOUT Mask that will be applied when a trigger event occurs<br/>
		/// <seealso cref="dsa_trigger_set_fdout_mask_a(uint, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="mask">FDOUT mask</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerFdoutMask(uint mask, int timeout)
		{
			// The FDOUT mask is forwarded bit for bit as a uint, with no checks here.
			Dsa.checkError(DsaCIface.dsa_trigger_set_fdout_mask_s(this.handle, mask, timeout));
		}
		/// <summary>
		/// The timeout is -2, as in every timeout-less overload in this class.
		/// </summary>
		public void setTriggerFdoutMask(uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_fdout_mask_s(this.handle, mask, -2));
		}
		/// <summary>
		/// Set trigger VOUT Mask that will be applied when a trigger event occurs<br/>
		/// <seealso cref="dsa_trigger_set_fdout_mask_s(uint)"/>
		/// </summary>
		/// <param name="mask">FDOUT mask</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerFdoutMask(uint mask, Dsa.Handler handler, object param)
		{
			int retVal;
			// Pin happens before the native call, so the id is valid when the callback fires.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_fdout_mask_a(this.handle, mask, dsaPin.localDsaHandler, retVal);
			// This checks only whether the command was accepted; the result arrives through the
			// handler.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set trigger VOUT Mask that will be applied when a trigger event occurs<br/>
		/// <seealso cref="dsa_trigger_set_fdout_mask_s(uint)"/>
		/// </summary>
		/// <param name="mask">FDOUT mask</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerFdoutMask(uint mask, Dsa.Handler handler)
		{
			int retVal;
			// The handler receives null as its parameter for this overload.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_fdout_mask_a(this.handle, mask, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set DOUT mask that will be applied when a specified combi condition is valid<br/>
		/// <seealso cref="dsa_trigger_set_combi_dout_mask_a(int, uint, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="mask">DOUT mask</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerCombiDoutMask(int combi, uint mask, int timeout)
		{
			// The combi number is not range-checked here. An invalid index shows up only as an
			// error code from the native call, which checkError then handles.
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_dout_mask_s(this.handle, combi, mask, timeout));
		}
		/// <summary>
		/// The timeout is -2, matching the other timeout-less overloads.
		/// </summary>
		public void setTriggerCombiDoutMask(int combi, uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_dout_mask_s(this.handle, combi, mask, -2));
		}
		/// <summary>
		/// Set DOUT mask that will be applied when a specified combi condition is valid<br/>
		/// <seealso cref="dsa_trigger_set_combi_dout_mask_s(int, uint)"/>
		/// </summary>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="mask">DOUT mask</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerCombiDoutMask(int combi, uint mask, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is pinned first, so the id exists before the asynchronous command
			// leaves.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_combi_dout_mask_a(this.handle, combi, mask, dsaPin.localDsaHandler, retVal);
			// Only the submission status is checked here; the completion result goes to the
			// handler.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set DOUT mask that will be applied when a specified combi condition is valid<br/>
		/// <seealso cref="dsa_trigger_set_combi_dout_mask_s(int, uint)"/>
		/// </summary>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="mask">DOUT mask</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerCombiDoutMask(int combi, uint mask, Dsa.Handler handler)
		{
			int retVal;
			// This overload pins a null parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_combi_dout_mask_a(this.handle, combi, mask, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set VOUT mask that will be applied when a specified combi condition is valid<br/>
		/// <seealso cref="dsa_trigger_set_combi_fdout_mask_a(int, uint, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="mask">FDOUT mask</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerCombiFdoutMask(int combi, uint mask, int timeout)
		{
			// The combi number and mask are forwarded unchanged; no checks are done in this
			// wrapper.
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_fdout_mask_s(this.handle, combi, mask, timeout));
		}
		/// <summary>
		/// The timeout is -2, as in every other timeout-less overload.
		/// </summary>
		public void setTriggerCombiFdoutMask(int combi, uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_fdout_mask_s(this.handle, combi, mask, -2));
		}
		/// <summary>
		/// Set VOUT mask that will be applied when a specified combi condition is valid<br/>
		/// <seealso cref="dsa_trigger_set_combi_fdout_mask_s(int, uint)"/>
		/// </summary>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="mask">FDOUT mask</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerCombiFdoutMask(int combi, uint mask, Dsa.Handler handler, object param)
		{
			int retVal;
			// Pinning before the call keeps the handler reachable when completion arrives.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_combi_fdout_mask_a(this.handle, combi, mask, dsaPin.localDsaHandler, retVal);
			// This checks the submission result only.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set VOUT mask that will be applied when a specified combi condition is valid<br/>
		/// <seealso cref="dsa_trigger_set_combi_fdout_mask_s(int, uint)"/>
		/// </summary>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="mask">FDOUT mask</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerCombiFdoutMask(int combi, uint mask, Dsa.Handler handler)
		{
			int retVal;
			// The handler receives null as its parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_combi_fdout_mask_a(this.handle, combi, mask, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set A900 Event Counter group number that will be applied when a specified combi condition is valid<br/>
		/// <seealso cref="dsa_trigger_set_combi_event_counter_group_a(int, int, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="data">A900 Event Counter group number</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerCombiEventCounterGroup(int combi, int data, int timeout)
		{
			// The combi and group number are passed as plain ints with no range check here.
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_event_counter_group_s(this.handle, combi, data, timeout));
		}
		/// <summary>
		/// The timeout is -2, as in every timeout-less overload.
		/// </summary>
		public void setTriggerCombiEventCounterGroup(int combi, int data)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_event_counter_group_s(this.handle, combi, data, -2));
		}
		/// <summary>
		/// Set A900 Event Counter group number that will be applied when a specified combi condition is valid<br/>
		/// <seealso cref="dsa_trigger_set_combi_event_counter_group_s(int, int)"/>
		/// </summary>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="data">A900 Event Counter group number</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerCombiEventCounterGroup(int combi, int data, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler and param are registered under an id before the native call.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_combi_event_counter_group_a(this.handle, combi, data, dsaPin.localDsaHandler, retVal);
			// Command completion is reported to the handler, not through this return value.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set A900 Event Counter group number that will be applied when a specified combi condition is valid<br/>
		/// <seealso cref="dsa_trigger_set_combi_event_counter_group_s(int, int)"/>
		/// </summary>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="data">A900 Event Counter group number</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerCombiEventCounterGroup(int combi, int data, Dsa.Handler handler)
		{
			int retVal;
			// Null is pinned as the handler parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_combi_event_counter_group_a(this.handle, combi, data, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set UDR mask that will be applied when a specified combi condition is valid<br/>
		/// <seealso cref="dsa_trigger_set_combi_user_status_mask_a(int, uint, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="mask">UDR mask</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerCombiUserStatustMask(int combi, uint mask, int timeout)
		{
			// The mask is forwarded unchanged as a uint.
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_user_status_mask_s(this.handle, combi, mask, timeout));
		}
		/// <summary>
		/// The timeout is -2, matching the other timeout-less overloads.
		/// </summary>
		public void setTriggerCombiUserStatustMask(int combi, uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_combi_user_status_mask_s(this.handle, combi, mask, -2));
		}
		/// <summary>
		/// Set UDR mask that will be applied when a specified combi condition is valid<br/>
		/// <seealso cref="dsa_trigger_set_combi_user_status_mask_s(int, uint)"/>
		/// </summary>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="mask">UDR mask</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerCombiUserStatustMask(int combi, uint mask, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is pinned before sending, so the callback can resolve it.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_combi_user_status_mask_a(this.handle, combi, mask, dsaPin.localDsaHandler, retVal);
			// This checks only the status of queueing the command.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set UDR mask that will be applied when a specified combi condition is valid<br/>
		/// <seealso cref="dsa_trigger_set_combi_user_status_mask_s(int, uint)"/>
		/// </summary>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="mask">UDR mask</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerCombiUserStatustMask(int combi, uint mask, Dsa.Handler handler)
		{
			int retVal;
			// The handler is invoked with a null parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_combi_user_status_mask_a(this.handle, combi, mask, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set DOUT Mask of pulse generator<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_dout_mask_a(int, uint, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="mask">DOUT mask for next pulses</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerPulseGeneratorDoutMask(int pulseGenerator, uint mask, int timeout)
		{
			// The generator index is not bounds-checked here. Values outside the generator range
			// are rejected, if at all, by the native call.
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_dout_mask_s(this.handle, pulseGenerator, mask, timeout));
		}
		/// <summary>
		/// The timeout is -2, as in every other timeout-less overload.
		/// </summary>
		public void setTriggerPulseGeneratorDoutMask(int pulseGenerator, uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_dout_mask_s(this.handle, pulseGenerator, mask, -2));
		}
		/// <summary>
		/// Set DOUT Mask of pulse generator<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_dout_mask_s(int, uint)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="mask">DOUT mask for next pulses</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerPulseGeneratorDoutMask(int pulseGenerator, uint mask, Dsa.Handler handler, object param)
		{
			int retVal;
			// Pin happens first, so the id exists before the native layer can call back.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_dout_mask_a(this.handle, pulseGenerator, mask, dsaPin.localDsaHandler, retVal);
			// Only the submission status is checked here.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set DOUT Mask of pulse generator<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_dout_mask_s(int, uint)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="mask">DOUT mask for next pulses</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerPulseGeneratorDoutMask(int pulseGenerator, uint mask, Dsa.Handler handler)
		{
			int retVal;
			// This overload pins a null parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_dout_mask_a(this.handle, pulseGenerator, mask, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set Vout Mask of pulse generator<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_fdout_mask_a(int, uint, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="mask">Vout mask for next pulses</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerPulseGeneratorFdoutMask(int pulseGenerator, uint mask, int timeout)
		{
			// The generator index and mask are forwarded as given.
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_fdout_mask_s(this.handle, pulseGenerator, mask, timeout));
		}
		/// <summary>
		/// The timeout is -2, matching the other timeout-less overloads.
		/// </summary>
		public void setTriggerPulseGeneratorFdoutMask(int pulseGenerator, uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_fdout_mask_s(this.handle, pulseGenerator, mask, -2));
		}
		/// <summary>
		/// Set Vout Mask of pulse generator<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_fdout_mask_s(int, uint)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="mask">Vout mask for next pulses</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerPulseGeneratorFdoutMask(int pulseGenerator, uint mask, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is pinned before the asynchronous call.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_fdout_mask_a(this.handle, pulseGenerator, mask, dsaPin.localDsaHandler, retVal);
			// This checks the submission result only; completion goes to the handler.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set Vout Mask of pulse generator<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_fdout_mask_s(int, uint)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="mask">Vout mask for next pulses</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerPulseGeneratorFdoutMask(int pulseGenerator, uint mask, Dsa.Handler handler)
		{
			int retVal;
			// The handler receives null as its parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_fdout_mask_a(this.handle, pulseGenerator, mask, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator delay<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_delay_a(int, double, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="delay">Delay in %</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerPulseGeneratorDelay(int pulseGenerator, double delay, int timeout)
		{
			// The delay is passed as a double exactly as given; no unit conversion or range check
			// happens here.
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_delay_s(this.handle, pulseGenerator, delay, timeout));
		}
		/// <summary>
		/// The timeout is -2, as in every timeout-less overload.
		/// </summary>
		public void setTriggerPulseGeneratorDelay(int pulseGenerator, double delay)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_delay_s(this.handle, pulseGenerator, delay, -2));
		}
		/// <summary>
		/// Set pulse generator delay<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_delay_s(int, double)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="delay">Delay in %</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerPulseGeneratorDelay(int pulseGenerator, double delay, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is registered under an id before the native call.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_delay_a(this.handle, pulseGenerator, delay, dsaPin.localDsaHandler, retVal);
			// Only the submission status is checked here.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator delay<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_delay_s(int, double)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="delay">Delay in %</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerPulseGeneratorDelay(int pulseGenerator, double delay, Dsa.Handler handler)
		{
			int retVal;
			// Null is pinned as the parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_delay_a(this.handle, pulseGenerator, delay, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator pulse width<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_pulse_width_a(int, double, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="pulseWidth">Pulsewidth in %</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerPulseGeneratorPulseWidth(int pulseGenerator, double pulseWidth, int timeout)
		{
			// The pulse width is forwarded unchanged as a double.
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_s(this.handle, pulseGenerator, pulseWidth, timeout));
		}
		/// <summary>
		/// The timeout is -2, matching the other timeout-less overloads.
		/// </summary>
		public void setTriggerPulseGeneratorPulseWidth(int pulseGenerator, double pulseWidth)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_s(this.handle, pulseGenerator, pulseWidth, -2));
		}
		/// <summary>
		/// Set pulse generator pulse width<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_pulse_width_s(int, double)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="pulseWidth">Pulsewidth in %</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerPulseGeneratorPulseWidth(int pulseGenerator, double pulseWidth, Dsa.Handler handler, object param)
		{
			int retVal;
			// Pinning comes first so the callback can find the handler.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_a(this.handle, pulseGenerator, pulseWidth, dsaPin.localDsaHandler, retVal);
			// This checks the submission result only.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator pulse width<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_pulse_width_s(int, double)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="pulseWidth">Pulsewidth in %</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerPulseGeneratorPulseWidth(int pulseGenerator, double pulseWidth, Dsa.Handler handler)
		{
			int retVal;
			// The handler gets a null parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_a(this.handle, pulseGenerator, pulseWidth, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator interval<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_interval_a(int, double, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="interval">Interval in s</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerPulseGeneratorInterval(int pulseGenerator, double interval, int timeout)
		{
			// The interval is forwarded as a double with no conversion here.
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_interval_s(this.handle, pulseGenerator, interval, timeout));
		}
		/// <summary>
		/// The timeout is -2, as in every other timeout-less overload.
		/// </summary>
		public void setTriggerPulseGeneratorInterval(int pulseGenerator, double interval)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_interval_s(this.handle, pulseGenerator, interval, -2));
		}
		/// <summary>
		/// Set pulse generator interval<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_interval_s(int, double)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="interval">Interval in s</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerPulseGeneratorInterval(int pulseGenerator, double interval, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is pinned before the call.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_interval_a(this.handle, pulseGenerator, interval, dsaPin.localDsaHandler, retVal);
			// Completion is reported through the handler; this checks only submission.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator interval<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_interval_s(int, double)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="interval">Interval in s</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerPulseGeneratorInterval(int pulseGenerator, double interval, Dsa.Handler handler)
		{
			int retVal;
			// Null is pinned as the parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_interval_a(this.handle, pulseGenerator, interval, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator number<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_number_a(int, int, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="nb">Number of pulses</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerPulseGeneratorNumber(int pulseGenerator, int nb, int timeout)
		{
			// The pulse count is passed as an int with no check on zero or negative values here.
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_number_s(this.handle, pulseGenerator, nb, timeout));
		}
		/// <summary>
		/// The timeout is -2, matching the other timeout-less overloads.
		/// </summary>
		public void setTriggerPulseGeneratorNumber(int pulseGenerator, int nb)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_number_s(this.handle, pulseGenerator, nb, -2));
		}
		/// <summary>
		/// Set pulse generator number<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_number_s(int, int)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="nb">Number of pulses</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerPulseGeneratorNumber(int pulseGenerator, int nb, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is registered before the asynchronous call is sent.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_number_a(this.handle, pulseGenerator, nb, dsaPin.localDsaHandler, retVal);
			// Only the submission status is checked here.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator number<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_number_s(int, int)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="nb">Number of pulses</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerPulseGeneratorNumber(int pulseGenerator, int nb, Dsa.Handler handler)
		{
			int retVal;
			// The handler receives null as its parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_number_a(this.handle, pulseGenerator, nb, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Define standard mode trigger event<br/>
		/// <seealso cref="dsa_trigger_set_standard_mode_event_a(int, double, int, int, int, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="eventNb">Event index [0..dsa_TRIGGER_EVENT_STANDARD_SIZE]</param>
		/// <param name="position">Position value</param>
		/// <param name="type">Event type with edge precisions [dsa_T_TRIGGER_EVENT]</param>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="action">Action nÃ° [dsa_T_TRIGGER_ACTION]</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerStandardModeEvent(int eventNb, double position, int type, int combi, int action, int timeout)
		{
			// The position is a double, unlike the Increment variant, which takes a long count.
			// Type, combi and action are forwarded unchecked.
			Dsa.checkError(DsaCIface.dsa_trigger_set_standard_mode_event_s(this.handle, eventNb, position, type, combi, action, timeout));
		}
		/// <summary>
		/// The timeout is -2, as in every timeout-less overload.
		/// </summary>
		public void setTriggerStandardModeEvent(int eventNb, double position, int type, int combi, int action)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_standard_mode_event_s(this.handle, eventNb, position, type, combi, action, -2));
		}
		/// <summary>
		/// Define standard mode trigger event<br/>
		/// <seealso cref="dsa_trigger_set_standard_mode_event_s(int, double, int, int, int)"/>
		/// </summary>
		/// <param name="eventNb">Event index [0..dsa_TRIGGER_EVENT_STANDARD_SIZE]</param>
		/// <param name="position">Position value</param>
		/// <param name="type">Event type with edge precisions [dsa_T_TRIGGER_EVENT]</param>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="action">Action nÃ° [dsa_T_TRIGGER_ACTION]</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerStandardModeEvent(int eventNb, double position, int type, int combi, int action, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is pinned before the native call so the callback can resolve it.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_standard_mode_event_a(this.handle, eventNb, position, type, combi, action, dsaPin.localDsaHandler, retVal);
			// This checks the submission status only.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Define standard mode trigger event<br/>
		/// <seealso cref="dsa_trigger_set_standard_mode_event_s(int, double, int, int, int)"/>
		/// </summary>
		/// <param name="eventNb">Event index [0..dsa_TRIGGER_EVENT_STANDARD_SIZE]</param>
		/// <param name="position">Position value</param>
		/// <param name="type">Event type with edge precisions [dsa_T_TRIGGER_EVENT]</param>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="action">Action nÃ° [dsa_T_TRIGGER_ACTION]</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerStandardModeEvent(int eventNb, double position, int type, int combi, int action, Dsa.Handler handler)
		{
			int retVal;
			// Null is pinned as the parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_standard_mode_event_a(this.handle, eventNb, position, type, combi, action, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Define standard mode trigger event in increments<br/>
		/// <seealso cref="dsa_trigger_set_standard_mode_event_increment_a(int, long, int, int, int, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="eventNb">Event index [0..dsa_TRIGGER_EVENT_STANDARD_SIZE]</param>
		/// <param name="position">Position in increments</param>
		/// <param name="type">Event type with edge precisions [dsa_T_TRIGGER_EVENT]</param>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="action">Action nÃ° [dsa_T_TRIGGER_ACTION]</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerStandardModeEventIncrement(int eventNb, long position, int type, int combi, int action, int timeout)
		{
			// The position is a long count of increments, so no floating-point rounding happens on
			// this path.
			Dsa.checkError(DsaCIface.dsa_trigger_set_standard_mode_event_increment_s(this.handle, eventNb, position, type, combi, action, timeout));
		}
		/// <summary>
		/// The timeout is -2, matching the other timeout-less overloads.
		/// </summary>
		public void setTriggerStandardModeEventIncrement(int eventNb, long position, int type, int combi, int action)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_standard_mode_event_increment_s(this.handle, eventNb, position, type, combi, action, -2));
		}
		/// <summary>
		/// Define standard mode trigger event in increments<br/>
		/// <seealso cref="dsa_trigger_set_standard_mode_event_increment_s(int, long, int, int, int)"/>
		/// </summary>
		/// <param name="eventNb">Event index [0..dsa_TRIGGER_EVENT_STANDARD_SIZE]</param>
		/// <param name="position">Position in increments</param>
		/// <param name="type">Event type with edge precisions [dsa_T_TRIGGER_EVENT]</param>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="action">Action nÃ° [dsa_T_TRIGGER_ACTION]</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerStandardModeEventIncrement(int eventNb, long position, int type, int combi, int action, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is registered first.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_standard_mode_event_increment_a(this.handle, eventNb, position, type, combi, action, dsaPin.localDsaHandler, retVal);
			// Only the submission result is checked here.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Define standard mode trigger event in increments<br/>
		/// <seealso cref="dsa_trigger_set_standard_mode_event_increment_s(int, long, int, int, int)"/>
		/// </summary>
		/// <param name="eventNb">Event index [0..dsa_TRIGGER_EVENT_STANDARD_SIZE]</param>
		/// <param name="position">Position in increments</param>
		/// <param name="type">Event type with edge precisions [dsa_T_TRIGGER_EVENT]</param>
		/// <param name="combi">Combi nÃ°</param>
		/// <param name="action">Action nÃ° [dsa_T_TRIGGER_ACTION]</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerStandardModeEventIncrement(int eventNb, long position, int type, int combi, int action, Dsa.Handler handler)
		{
			int retVal;
			// The handler gets a null parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_standard_mode_event_increment_a(this.handle, eventNb, position, type, combi, action, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Define incremental mode trigger event<br/>
		/// <seealso cref="dsa_trigger_set_incremental_mode_event_a(int, double, int, int, double, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="eventNb">Event index [0..dsa_TRIGGER_EVENT_INCREMENTAL_SIZE]</param>
		/// <param name="position">Start position of incremental track in category seconds</param>
		/// <param name="type">Event type with edge precisions [dsa_T_TRIGGER_EVENT]</param>
		/// <param name="action">Action nÃ° [dsa_T_TRIGGER_ACTION]</param>
		/// <param name="deltaPos">Position increment in category seconds</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerIncrementalModeEvent(int eventNb, double position, int type, int action, double deltaPos, int timeout)
		{
			// This takes no combi argument, unlike the standard-mode call. The start position and
			// deltaPos are both doubles.
			Dsa.checkError(DsaCIface.dsa_trigger_set_incremental_mode_event_s(this.handle, eventNb, position, type, action, deltaPos, timeout));
		}
		/// <summary>
		/// The timeout is -2, as in every other timeout-less overload.
		/// </summary>
		public void setTriggerIncrementalModeEvent(int eventNb, double position, int type, int action, double deltaPos)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_incremental_mode_event_s(this.handle, eventNb, position, type, action, deltaPos, -2));
		}
		/// <summary>
		/// Define incremental mode trigger event<br/>
		/// <seealso cref="dsa_trigger_set_incremental_mode_event_s(int, double, int, int, double)"/>
		/// </summary>
		/// <param name="eventNb">Event index [0..dsa_TRIGGER_EVENT_INCREMENTAL_SIZE]</param>
		/// <param name="position">Start position of incremental track in category seconds</param>
		/// <param name="type">Event type with edge precisions [dsa_T_TRIGGER_EVENT]</param>
		/// <param name="action">Action nÃ° [dsa_T_TRIGGER_ACTION]</param>
		/// <param name="deltaPos">Position increment in category seconds</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerIncrementalModeEvent(int eventNb, double position, int type, int action, double deltaPos, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is pinned before sending.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_incremental_mode_event_a(this.handle, eventNb, position, type, action, deltaPos, dsaPin.localDsaHandler, retVal);
			// This checks submission only; the result reaches the handler.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Define incremental mode trigger event<br/>
		/// <seealso cref="dsa_trigger_set_incremental_mode_event_s(int, double, int, int, double)"/>
		/// </summary>
		/// <param name="eventNb">Event index [0..dsa_TRIGGER_EVENT_INCREMENTAL_SIZE]</param>
		/// <param name="position">Start position of incremental track in category seconds</param>
		/// <param name="type">Event type with edge precisions [dsa_T_TRIGGER_EVENT]</param>
		/// <param name="action">Action nÃ° [dsa_T_TRIGGER_ACTION]</param>
		/// <param name="deltaPos">Position increment in category seconds</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerIncrementalModeEvent(int eventNb, double position, int type, int action, double deltaPos, Dsa.Handler handler)
		{
			int retVal;
			// Null is pinned as the parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_incremental_mode_event_a(this.handle, eventNb, position, type, action, deltaPos, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Define incremental mode trigger event<br/>
		/// <seealso cref="dsa_trigger_set_incremental_mode_event_increment_a(int, long, int, int, long, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="eventNb">Event index [0..dsa_TRIGGER_EVENT_INCREMENTAL_SIZE]</param>
		/// <param name="position">Start position of incremental track in increments</param>
		/// <param name="type">Event type with edge precisions [dsa_T_TRIGGER_EVENT]</param>
		/// <param name="action">Action nÃ° [dsa_T_TRIGGER_ACTION]</param>
		/// <param name="deltaPos">Position increment in increments</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerIncrementalModeEventIncrement(int eventNb, long position, int type, int action, long deltaPos, int timeout)
		{
			// The start position and step are both long increment counts.
			Dsa.checkError(DsaCIface.dsa_trigger_set_incremental_mode_event_increment_s(this.handle, eventNb, position, type, action, deltaPos, timeout));
		}
		/// <summary>
		/// The timeout is -2, matching the other timeout-less overloads.
		/// </summary>
		public void setTriggerIncrementalModeEventIncrement(int eventNb, long position, int type, int action, long deltaPos)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_incremental_mode_event_increment_s(this.handle, eventNb, position, type, action, deltaPos, -2));
		}
		/// <summary>
		/// Define incremental mode trigger event<br/>
		/// <seealso cref="dsa_trigger_set_incremental_mode_event_increment_s(int, long, int, int, long)"/>
		/// </summary>
		/// <param name="eventNb">Event index [0..dsa_TRIGGER_EVENT_INCREMENTAL_SIZE]</param>
		/// <param name="position">Start position of incremental track in increments</param>
		/// <param name="type">Event type with edge precisions [dsa_T_TRIGGER_EVENT]</param>
		/// <param name="action">Action nÃ° [dsa_T_TRIGGER_ACTION]</param>
		/// <param name="deltaPos">Position increment in increments</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerIncrementalModeEventIncrement(int eventNb, long position, int type, int action, long deltaPos, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is registered before the call.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_incremental_mode_event_increment_a(this.handle, eventNb, position, type, action, deltaPos, dsaPin.localDsaHandler, retVal);
			// Only the submission status is checked here.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Define incremental mode trigger event<br/>
		/// <seealso cref="dsa_trigger_set_incremental_mode_event_increment_s(int, long, int, int, long)"/>
		/// </summary>
		/// <param name="eventNb">Event index [0..dsa_TRIGGER_EVENT_INCREMENTAL_SIZE]</param>
		/// <param name="position">Start position of incremental track in increments</param>
		/// <param name="type">Event type with edge precisions [dsa_T_TRIGGER_EVENT]</param>
		/// <param name="action">Action nÃ° [dsa_T_TRIGGER_ACTION]</param>
		/// <param name="deltaPos">Position increment in increments</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerIncrementalModeEventIncrement(int eventNb, long position, int type, int action, long deltaPos, Dsa.Handler handler)
		{
			int retVal;
			// The handler receives null as its parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_incremental_mode_event_increment_a(this.handle, eventNb, position, type, action, deltaPos, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator period<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_period_a(int, double, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="period">Period in s</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerPulseGeneratorPeriod(int pulseGenerator, double period, int timeout)
		{
			// The period is forwarded as a double unchanged.
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_period_s(this.handle, pulseGenerator, period, timeout));
		}
		/// <summary>
		/// The timeout is -2, as in every timeout-less overload.
		/// </summary>
		public void setTriggerPulseGeneratorPeriod(int pulseGenerator, double period)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_period_s(this.handle, pulseGenerator, period, -2));
		}
		/// <summary>
		/// Set pulse generator period<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_period_s(int, double)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="period">Period in s</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerPulseGeneratorPeriod(int pulseGenerator, double period, Dsa.Handler handler, object param)
		{
			int retVal;
			// Pinning comes first so the id is valid on completion.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_period_a(this.handle, pulseGenerator, period, dsaPin.localDsaHandler, retVal);
			// This checks the submission result only.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator period<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_period_s(int, double)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="period">Period in s</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerPulseGeneratorPeriod(int pulseGenerator, double period, Dsa.Handler handler)
		{
			int retVal;
			// Null is pinned as the parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_period_a(this.handle, pulseGenerator, period, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator delay coefficient. <br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_delay_coeff_a(int, float, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="coeff">coeff pulse delay</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerPulseGeneratorDelayCoeff(int pulseGenerator, float coeff, int timeout)
		{
			// The coefficient is a float, not a double, to match the native signature. Widening it
			// here would change which native overload is called.
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_delay_coeff_s(this.handle, pulseGenerator, coeff, timeout));
		}
		/// <summary>
		/// The timeout is -2, matching the other timeout-less overloads.
		/// </summary>
		public void setTriggerPulseGeneratorDelayCoeff(int pulseGenerator, float coeff)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_delay_coeff_s(this.handle, pulseGenerator, coeff, -2));
		}
		/// <summary>
		/// Set pulse generator delay coefficient. <br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_delay_coeff_s(int, float)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="coeff">coeff pulse delay</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerPulseGeneratorDelayCoeff(int pulseGenerator, float coeff, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is pinned before the call.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_delay_coeff_a(this.handle, pulseGenerator, coeff, dsaPin.localDsaHandler, retVal);
			// Only the submission status is checked here.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator delay coefficient. <br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_delay_coeff_s(int, float)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="coeff">coeff pulse delay</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerPulseGeneratorDelayCoeff(int pulseGenerator, float coeff, Dsa.Handler handler)
		{
			int retVal;
			// The handler gets a null parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_delay_coeff_a(this.handle, pulseGenerator, coeff, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator pulse-width coefficient. <br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_pulse_width_coeff_a(int, float, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="coeff">coeff pulse width</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, float coeff, int timeout)
		{
			// The coefficient is a float, matching the native signature.
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_coeff_s(this.handle, pulseGenerator, coeff, timeout));
		}
		/// <summary>
		/// The timeout is -2, as in every other timeout-less overload.
		/// </summary>
		public void setTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, float coeff)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_coeff_s(this.handle, pulseGenerator, coeff, -2));
		}
		/// <summary>
		/// Set pulse generator pulse-width coefficient. <br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_pulse_width_coeff_s(int, float)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="coeff">coeff pulse width</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, float coeff, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is registered first.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_coeff_a(this.handle, pulseGenerator, coeff, dsaPin.localDsaHandler, retVal);
			// This checks the submission result only.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator pulse-width coefficient. <br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_pulse_width_coeff_s(int, float)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="coeff">coeff pulse width</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, float coeff, Dsa.Handler handler)
		{
			int retVal;
			// Null is pinned as the parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_pulse_width_coeff_a(this.handle, pulseGenerator, coeff, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator period coefficient.<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_period_coeff_a(int, float, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="coeff">coeff pulse period</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, float coeff, int timeout)
		{
			// The coefficient is a float, forwarded unchanged.
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_period_coeff_s(this.handle, pulseGenerator, coeff, timeout));
		}
		/// <summary>
		/// The timeout is -2, matching the other timeout-less overloads.
		/// </summary>
		public void setTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, float coeff)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_pulse_generator_period_coeff_s(this.handle, pulseGenerator, coeff, -2));
		}
		/// <summary>
		/// Set pulse generator period coefficient.<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_period_coeff_s(int, float)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="coeff">coeff pulse period</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, float coeff, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is pinned before sending.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_period_coeff_a(this.handle, pulseGenerator, coeff, dsaPin.localDsaHandler, retVal);
			// Only the submission status is checked here.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set pulse generator period coefficient.<br/>
		/// <seealso cref="dsa_trigger_set_pulse_generator_period_coeff_s(int, float)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="coeff">coeff pulse period</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, float coeff, Dsa.Handler handler)
		{
			int retVal;
			// The handler receives null as its parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_pulse_generator_period_coeff_a(this.handle, pulseGenerator, coeff, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set type of source register to start pulse generator.<br/>
		/// <seealso cref="dsa_trigger_set_source_register_type_a(int, int, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="typ">Specifies the type</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerSourceRegisterType(int pulseGenerator, int typ, int timeout)
		{
			// The type is passed as a plain int; no check happens here.
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_type_s(this.handle, pulseGenerator, typ, timeout));
		}
		/// <summary>
		/// The timeout is -2, as in every timeout-less overload.
		/// </summary>
		public void setTriggerSourceRegisterType(int pulseGenerator, int typ)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_type_s(this.handle, pulseGenerator, typ, -2));
		}
		/// <summary>
		/// Set type of source register to start pulse generator.<br/>
		/// <seealso cref="dsa_trigger_set_source_register_type_s(int, int)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="typ">Specifies the type</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerSourceRegisterType(int pulseGenerator, int typ, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is registered under an id before the call.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_source_register_type_a(this.handle, pulseGenerator, typ, dsaPin.localDsaHandler, retVal);
			// This checks submission only.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set type of source register to start pulse generator.<br/>
		/// <seealso cref="dsa_trigger_set_source_register_type_s(int, int)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="typ">Specifies the type</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerSourceRegisterType(int pulseGenerator, int typ, Dsa.Handler handler)
		{
			int retVal;
			// Null is pinned as the parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_source_register_type_a(this.handle, pulseGenerator, typ, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set source register index to start pulse generator.<br/>
		/// <seealso cref="dsa_trigger_set_source_register_idx_a(int, int, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="idx">Specifies the source register</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerSourceRegisterIdx(int pulseGenerator, int idx, int timeout)
		{
			// The index is forwarded unchecked.
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_idx_s(this.handle, pulseGenerator, idx, timeout));
		}
		/// <summary>
		/// The timeout is -2, matching the other timeout-less overloads.
		/// </summary>
		public void setTriggerSourceRegisterIdx(int pulseGenerator, int idx)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_idx_s(this.handle, pulseGenerator, idx, -2));
		}
		/// <summary>
		/// Set source register index to start pulse generator.<br/>
		/// <seealso cref="dsa_trigger_set_source_register_idx_s(int, int)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="idx">Specifies the source register</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerSourceRegisterIdx(int pulseGenerator, int idx, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is pinned first.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_source_register_idx_a(this.handle, pulseGenerator, idx, dsaPin.localDsaHandler, retVal);
			// Only the submission status is checked here.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set source register index to start pulse generator.<br/>
		/// <seealso cref="dsa_trigger_set_source_register_idx_s(int, int)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="idx">Specifies the source register</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerSourceRegisterIdx(int pulseGenerator, int idx, Dsa.Handler handler)
		{
			int retVal;
			// The handler gets a null parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_source_register_idx_a(this.handle, pulseGenerator, idx, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set source register secondary index to start pulse generator.<br/>
		/// <seealso cref="dsa_trigger_set_source_register_sidx_a(int, int, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="sidx">Specifies the source register</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerSourceRegisterSidx(int pulseGenerator, int sidx, int timeout)
		{
			// The secondary index is forwarded unchecked.
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_sidx_s(this.handle, pulseGenerator, sidx, timeout));
		}
		/// <summary>
		/// The timeout is -2, as in every other timeout-less overload.
		/// </summary>
		public void setTriggerSourceRegisterSidx(int pulseGenerator, int sidx)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_sidx_s(this.handle, pulseGenerator, sidx, -2));
		}
		/// <summary>
		/// Set source register secondary index to start pulse generator.<br/>
		/// <seealso cref="dsa_trigger_set_source_register_sidx_s(int, int)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="sidx">Specifies the source register</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerSourceRegisterSidx(int pulseGenerator, int sidx, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is pinned before the call.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_source_register_sidx_a(this.handle, pulseGenerator, sidx, dsaPin.localDsaHandler, retVal);
			// This checks the submission result only.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set source register secondary index to start pulse generator.<br/>
		/// <seealso cref="dsa_trigger_set_source_register_sidx_s(int, int)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="sidx">Specifies the source register</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerSourceRegisterSidx(int pulseGenerator, int sidx, Dsa.Handler handler)
		{
			int retVal;
			// Null is pinned as the parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_source_register_sidx_a(this.handle, pulseGenerator, sidx, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set source register axis to start pulse generator.<br/>
		/// <seealso cref="dsa_trigger_set_source_register_axis_a(int, int, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="axis">Specifies the source register</param>
		/// <param name="timeout">timeout</param>
		public void setTriggerSourceRegisterAxis(int pulseGenerator, int axis, int timeout)
		{
			// The axis number is forwarded unchecked.
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_axis_s(this.handle, pulseGenerator, axis, timeout));
		}
		/// <summary>
		/// The timeout is -2, matching the other timeout-less overloads.
		/// </summary>
		public void setTriggerSourceRegisterAxis(int pulseGenerator, int axis)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_set_source_register_axis_s(this.handle, pulseGenerator, axis, -2));
		}
		/// <summary>
		/// Set source register axis to start pulse generator.<br/>
		/// <seealso cref="dsa_trigger_set_source_register_axis_s(int, int)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="axis">Specifies the source register</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setTriggerSourceRegisterAxis(int pulseGenerator, int axis, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is registered first.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_source_register_axis_a(this.handle, pulseGenerator, axis, dsaPin.localDsaHandler, retVal);
			// Only the submission status is checked here.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set source register axis to start pulse generator.<br/>
		/// <seealso cref="dsa_trigger_set_source_register_axis_s(int, int)"/>
		/// </summary>
		/// <param name="pulseGenerator">Specifies the pulse generator index [0...dsa_TRIGGER_PULSEGENERATOR_SIZE-1]</param>
		/// <param name="axis">Specifies the source register</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setTriggerSourceRegisterAxis(int pulseGenerator, int axis, Dsa.Handler handler)
		{
			int retVal;
			// The handler receives null as its parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_trigger_set_source_register_axis_a(this.handle, pulseGenerator, axis, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set Dout mask if an error occurs (to indicate error)<br/>
		/// <seealso cref="dsa_set_error_dout_mask_a(uint, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="mask">DOUT mask</param>
		/// <param name="timeout">timeout</param>
		public void setErrorDoutMask(uint mask, int timeout)
		{
			// This is not a dsa_trigger_ call, but it uses the same handle, timeout and error
			// convention.
			Dsa.checkError(DsaCIface.dsa_set_error_dout_mask_s(this.handle, mask, timeout));
		}
		/// <summary>
		/// The timeout is -2, as in every timeout-less overload.
		/// </summary>
		public void setErrorDoutMask(uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_set_error_dout_mask_s(this.handle, mask, -2));
		}
		/// <summary>
		/// Set Dout mask if an error occurs (to indicate error)<br/>
		/// <seealso cref="dsa_set_error_dout_mask_s(uint)"/>
		/// </summary>
		/// <param name="mask">DOUT mask</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setErrorDoutMask(uint mask, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is pinned before the call.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_set_error_dout_mask_a(this.handle, mask, dsaPin.localDsaHandler, retVal);
			// This checks submission only.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set Dout mask if an error occurs (to indicate error)<br/>
		/// <seealso cref="dsa_set_error_dout_mask_s(uint)"/>
		/// </summary>
		/// <param name="mask">DOUT mask</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setErrorDoutMask(uint mask, Dsa.Handler handler)
		{
			int retVal;
			// Null is pinned as the parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_set_error_dout_mask_a(this.handle, mask, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set Vout mask if an error occurs (to indicate error)<br/>
		/// <seealso cref="dsa_set_error_fdout_mask_a(uint, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="mask">FDOUT mask</param>
		/// <param name="timeout">timeout</param>
		public void setErrorFdoutMask(uint mask, int timeout)
		{
			// The mask is forwarded unchanged as a uint.
			Dsa.checkError(DsaCIface.dsa_set_error_fdout_mask_s(this.handle, mask, timeout));
		}
		/// <summary>
		/// The timeout is -2, matching the other timeout-less overloads.
		/// </summary>
		public void setErrorFdoutMask(uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_set_error_fdout_mask_s(this.handle, mask, -2));
		}
		/// <summary>
		/// Set Vout mask if an error occurs (to indicate error)<br/>
		/// <seealso cref="dsa_set_error_fdout_mask_s(uint)"/>
		/// </summary>
		/// <param name="mask">FDOUT mask</param>
		/// <param name="handler">Asynchrone handler</param>
		/// <param name="param">Parameter for the handler</param>
		public void setErrorFdoutMask(uint mask, Dsa.Handler handler, object param)
		{
			int retVal;
			// The handler is registered first.
			retVal=dsaPin.pin(handler, param);
			int retVal1;
			retVal1= DsaCIface.dsa_set_error_fdout_mask_a(this.handle, mask, dsaPin.localDsaHandler, retVal);
			// Only the submission status is checked here.
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set Vout mask if an error occurs (to indicate error)<br/>
		/// <seealso cref="dsa_set_error_fdout_mask_s(uint)"/>
		/// </summary>
		/// <param name="mask">FDOUT mask</param>
		/// <param name="handler">Asynchrone handler</param>
		public void setErrorFdoutMask(uint mask, Dsa.Handler handler)
		{
			int retVal;
			// The handler gets a null parameter.
			retVal=dsaPin.pin(handler, null);
			int retVal1;
			retVal1= DsaCIface.dsa_set_error_fdout_mask_a(this.handle, mask, dsaPin.localDsaHandler, retVal);
			Dsa.checkError(retVal1);
		}
		/// <summary>
		/// Set if a trigger event must be generated only if axis 0/0 is inside a 2D error box around the reference position<br/>
		/// <seealso cref="dsa_trigger2d_set_box_tolerance_a(double, Dsa.AsyncCb, IntPtr)"/>
		/// </summary>
		/// <param name="tolerance">2D box tolerance</param>
		/// <param name="timeout">timeout</param>
		public void setTrigger2dErrorBoxTolerance(double tolerance, int timeout)
		{
			// The tolerance is forwarded as a double. No asynchronous overload of this setter
			// exists in this class.
			Dsa.checkError(DsaCIface.dsa_trigger2d_set_box_tolerance_s(this.handle, tolerance, timeout));
		}
		public void setTrigger2dErrorBoxTolerance(double tolerance)
		{
			// The timeout is -2, as in every other timeout-less overload.
			Dsa.checkError(DsaCIface.dsa_trigger2d_set_box_tolerance_s(this.handle, tolerance, -2));
		}

		#endregion
	}
	// End class DsaDriveGroup
}
