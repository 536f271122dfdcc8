using System;
using System.Text;

namespace ch.norlavik.edi.dsa.v40
{
	/// <summary>
	/// The class representing a device communicating using the DSA protocol
	/// </summary>
	public partial class DsaDriveGroup : DsaDriveBase, DsaDeviceBase
	{
		#region Drive Module Management
		
		/// <summary>
		/// This function sets the offset to be used in the calculation of the second internal encoder position (see Section 5.13.6, Encoder Parameters).
		/// </summary>
		/// <param name="offset">This is the offset value.</param>
		public void setEncoderPhase2Offset(
			 double offset)
		{
			// The -2 passed here stands in for the timeout the caller did not give. Every overload
			// without a timeout in this class passes this same value, so change it in all of them
			// together or the setters will behave unevenly.
			Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_offset_s(handle, offset, -2));
		}
		/// <summary>
		/// This function sets the offset to be used in the calculation of the second internal encoder position (see Section 5.13.6, Encoder Parameters).
		/// </summary>
		/// <param name="offset">This is the offset value.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setEncoderPhase2Offset(
			 double offset,
			Dsa.Handler handler,
			Object param)
		{
			// The handler and its parameter are pinned before the native call, because the native
			// side only gets back the integer returned here. It must exist before the command is
			// sent, so the completion can be routed to this handler.
			int aHandle = dsaPin.pin(handler, param);
			// The shared dsaPin.localDsaHandler is the only callback given to the native layer.
			// The pinned handle tells it which managed handler and parameter belong to this
			// command. checkError covers only the return code of sending the command; the outcome
			// of the command itself reaches the handler.
			Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_offset_a(handle, offset, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the offset to be used in the calculation of the second internal encoder position (see Section 5.13.6, Encoder Parameters).
		/// </summary>
		/// <param name="offset">This is the offset value.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setEncoderPhase2Offset(
			 double offset,
			Dsa.Handler handler)
		{
			// A null parameter is pinned along with the handler, so the callback runs with no user
			// object. This overload otherwise behaves exactly like the one that takes a parameter.
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_offset_a(handle, offset, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the encoder input signal inversion internal calculation variable (see Section 5.13.6, Encoder Parameters).
		/// </summary>
		/// <param name="invert">This is the encoder input signal inversion internal calculation variable.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setEncoderInversion(
			 double invert,
			 int timeout)
		{
			// The caller's timeout in ms goes straight to the native call without any range check
			// here. The native return code is turned into an error by checkError.
			Dsa.checkError(DsaCIface.dsa_set_encoder_inversion_s(handle, invert, timeout));
		}
		/// <summary>
		/// This function sets the encoder input signal inversion internal calculation variable (see Section 5.13.6, Encoder Parameters).
		/// </summary>
		/// <param name="invert">This is the encoder input signal inversion internal calculation variable.</param>
		public void setEncoderInversion(
			 double invert)
		{
			// This uses the same -2 default as every other overload without a timeout. It keeps
			// the blocking behaviour in line with the timed overload.
			Dsa.checkError(DsaCIface.dsa_set_encoder_inversion_s(handle, invert, -2));
		}
		/// <summary>
		/// This function sets the encoder input signal inversion internal calculation variable (see Section 5.13.6, Encoder Parameters).
		/// </summary>
		/// <param name="invert">This is the encoder input signal inversion internal calculation variable.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setEncoderInversion(
			 double invert,
			Dsa.Handler handler,
			Object param)
		{
			// The handler must be pinned before sending, because the native call carries only the
			// returned integer handle back to the shared callback.
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_encoder_inversion_a(handle, invert, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the encoder input signal inversion internal calculation variable (see Section 5.13.6, Encoder Parameters).
		/// </summary>
		/// <param name="invert">This is the encoder input signal inversion internal calculation variable.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setEncoderInversion(
			 double invert,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_encoder_inversion_a(handle, invert, dsaPin.localDsaHandler, aHandle));
		}
		#endregion
		#region Drive Module Management Homing
		
		/// <summary>
		/// This function sets the value of the home offset (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">The value of the home offset in Internal position units.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setHomeOffset(
			 double pos,
			 int timeout)
		{
			// Whatever is passed for the timeout is handed on unchanged. Both the timed and
			// untimed overloads use the same native function, so they differ only in this last
			// argument.
			Dsa.checkError(DsaCIface.dsa_set_home_offset_s(handle, pos, timeout));
		}
		/// <summary>
		/// This function sets the value of the home offset (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">The value of the home offset in Internal position units.</param>
		public void setHomeOffset(
			 double pos)
		{
			// Untimed form, which passes -2 as the timeout in the same way as the rest of the
			// class.
			Dsa.checkError(DsaCIface.dsa_set_home_offset_s(handle, pos, -2));
		}
		/// <summary>
		/// This function sets the value of the home offset (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">The value of the home offset in Internal position units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setHomeOffset(
			 double pos,
			Dsa.Handler handler,
			Object param)
		{
			// Pin first, then send. The handle returned here is what links the native completion
			// back to this handler and parameter.
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_home_offset_a(handle, pos, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the value of the home offset (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">The value of the home offset in Internal position units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setHomeOffset(
			 double pos,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_home_offset_a(handle, pos, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the value of the selected homing method (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="mode">This is the value of the homing method.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setHomingMethod(
			 int mode,
			 int timeout)
		{
			// The homing method number is sent as given. Which numbers are valid is not checked
			// here, so a bad value is reported only through the native return code and checkError.
			Dsa.checkError(DsaCIface.dsa_set_homing_method_s(handle, mode, timeout));
		}
		/// <summary>
		/// This function sets the value of the selected homing method (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="mode">This is the value of the homing method.</param>
		public void setHomingMethod(
			 int mode)
		{
			Dsa.checkError(DsaCIface.dsa_set_homing_method_s(handle, mode, -2));
		}
		/// <summary>
		/// This function sets the value of the selected homing method (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="mode">This is the value of the homing method.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setHomingMethod(
			 int mode,
			Dsa.Handler handler,
			Object param)
		{
			// As in the other asynchronous setters, the handler is pinned before the command goes
			// out. The value of mode is not checked on this side.
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_homing_method_a(handle, mode, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the value of the selected homing method (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="mode">This is the value of the homing method.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setHomingMethod(
			 int mode,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_homing_method_a(handle, mode, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the value of the homing speed at zero (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="vel">This is the value in Internal velocity units of the homing speed at zero.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setHomingZeroSpeed(
			 double vel,
			 int timeout)
		{
			// The speed in internal velocity units is sent without being converted or checked for
			// range here.
			Dsa.checkError(DsaCIface.dsa_set_homing_zero_speed_s(handle, vel, timeout));
		}
		/// <summary>
		/// This function sets the value of the homing speed at zero (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="vel">This is the value in Internal velocity units of the homing speed at zero.</param>
		public void setHomingZeroSpeed(
			 double vel)
		{
			Dsa.checkError(DsaCIface.dsa_set_homing_zero_speed_s(handle, vel, -2));
		}
		/// <summary>
		/// This function sets the value of the homing speed at zero (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="vel">This is the value in Internal velocity units of the homing speed at zero.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setHomingZeroSpeed(
			 double vel,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_homing_zero_speed_a(handle, vel, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the value of the homing speed at zero (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="vel">This is the value in Internal velocity units of the homing speed at zero.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setHomingZeroSpeed(
			 double vel,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_homing_zero_speed_a(handle, vel, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the value of the homing acceleration (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="acc">This is the value in Internal acceleration units of the homing acceleration.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setHomingAcceleration(
			 double acc,
			 int timeout)
		{
			// The acceleration in internal acceleration units is sent as given; any rejection
			// comes back through checkError.
			Dsa.checkError(DsaCIface.dsa_set_homing_acceleration_s(handle, acc, timeout));
		}
		/// <summary>
		/// This function sets the value of the homing acceleration (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="acc">This is the value in Internal acceleration units of the homing acceleration.</param>
		public void setHomingAcceleration(
			 double acc)
		{
			Dsa.checkError(DsaCIface.dsa_set_homing_acceleration_s(handle, acc, -2));
		}
		/// <summary>
		/// This function sets the value of the homing acceleration (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="acc">This is the value in Internal acceleration units of the homing acceleration.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setHomingAcceleration(
			 double acc,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_homing_acceleration_a(handle, acc, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the value of the homing acceleration (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="acc">This is the value in Internal acceleration units of the homing acceleration.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setHomingAcceleration(
			 double acc,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_homing_acceleration_a(handle, acc, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the value of the homing following window (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="win">This is the value in Internal position units of the position error for indicating successful homing.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setHomingFollowingLimit(
			 double win,
			 int timeout)
		{
			// The following window in internal position units is sent as given, with no check of
			// its sign in this method.
			Dsa.checkError(DsaCIface.dsa_set_homing_following_limit_s(handle, win, timeout));
		}
		/// <summary>
		/// This function sets the value of the homing following window (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="win">This is the value in Internal position units of the position error for indicating successful homing.</param>
		public void setHomingFollowingLimit(
			 double win)
		{
			Dsa.checkError(DsaCIface.dsa_set_homing_following_limit_s(handle, win, -2));
		}
		/// <summary>
		/// This function sets the value of the homing following window (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="win">This is the value in Internal position units of the position error for indicating successful homing.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setHomingFollowingLimit(
			 double win,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_homing_following_limit_a(handle, win, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the value of the homing following window (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="win">This is the value in Internal position units of the position error for indicating successful homing.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setHomingFollowingLimit(
			 double win,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_homing_following_limit_a(handle, win, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the value of the current limit for the reference homing (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="cur">This is the value of the current limit for the reference homing.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setHomingCurrentLimit(
			 double cur,
			 int timeout)
		{
			// The current limit is sent without a range check; the native layer decides whether to
			// accept it.
			Dsa.checkError(DsaCIface.dsa_set_homing_current_limit_s(handle, cur, timeout));
		}
		/// <summary>
		/// This function sets the value of the current limit for the reference homing (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="cur">This is the value of the current limit for the reference homing.</param>
		public void setHomingCurrentLimit(
			 double cur)
		{
			Dsa.checkError(DsaCIface.dsa_set_homing_current_limit_s(handle, cur, -2));
		}
		/// <summary>
		/// This function sets the value of the current limit for the reference homing (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="cur">This is the value of the current limit for the reference homing.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setHomingCurrentLimit(
			 double cur,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_homing_current_limit_a(handle, cur, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the value of the current limit for the reference homing (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="cur">This is the value of the current limit for the reference homing.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setHomingCurrentLimit(
			 double cur,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_homing_current_limit_a(handle, cur, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the value of the movement of the negative limit switch (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">The value of the movement in Internal position units.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setHomingSwitchMvt(
			 double pos,
			 int timeout)
		{
			// The distance in internal position units is sent unchanged.
			Dsa.checkError(DsaCIface.dsa_set_homing_switch_mvt_s(handle, pos, timeout));
		}
		/// <summary>
		/// This function sets the value of the movement of the negative limit switch (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">The value of the movement in Internal position units.</param>
		public void setHomingSwitchMvt(
			 double pos)
		{
			Dsa.checkError(DsaCIface.dsa_set_homing_switch_mvt_s(handle, pos, -2));
		}
		/// <summary>
		/// This function sets the value of the movement of the negative limit switch (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">The value of the movement in Internal position units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setHomingSwitchMvt(
			 double pos,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_homing_switch_mvt_a(handle, pos, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the value of the movement of the negative limit switch (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">The value of the movement in Internal position units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setHomingSwitchMvt(
			 double pos,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_homing_switch_mvt_a(handle, pos, dsaPin.localDsaHandler, aHandle));
		}
		

		/// <summary>
		/// This function sets the value of the movement after the neg edge of the negative limit switch (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">The value of the movement in Internal position units.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setHomingIndexMvt(
			 double pos,
			 int timeout)
		{
			// The distance is sent unchanged, with the same rules on timeout and errors as the
			// other homing setters.
			Dsa.checkError(DsaCIface.dsa_set_homing_index_mvt_s(handle, pos, timeout));
		}
		/// <summary>
		/// This function sets the value of the movement after the neg edge of the negative limit switch (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">The value of the movement in Internal position units.</param>
		public void setHomingIndexMvt(
			 double pos)
		{
			Dsa.checkError(DsaCIface.dsa_set_homing_index_mvt_s(handle, pos, -2));
		}
		/// <summary>
		/// This function sets the value of the movement after the neg edge of the negative limit switch (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">The value of the movement in Internal position units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setHomingIndexMvt(
			 double pos,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_homing_index_mvt_a(handle, pos, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the value of the movement after the neg edge of the negative limit switch (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">The value of the movement in Internal position units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setHomingIndexMvt(
			 double pos,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_homing_index_mvt_a(handle, pos, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the value of the selected fine tuning modes method (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="mode">This is the value of the fine tuning modes.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setHomingFineTuningMode(
			 int mode,
			 int timeout)
		{
			// The mode number is sent as given, and its validity is left to the native call.
			Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_mode_s(handle, mode, timeout));
		}
		/// <summary>
		/// This function sets the value of the selected fine tuning modes method (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="mode">This is the value of the fine tuning modes.</param>
		public void setHomingFineTuningMode(
			 int mode)
		{
			Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_mode_s(handle, mode, -2));
		}
		/// <summary>
		/// This function sets the value of the selected fine tuning modes method (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="mode">This is the value of the fine tuning modes.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setHomingFineTuningMode(
			 int mode,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_mode_a(handle, mode, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the value of the selected fine tuning modes method (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="mode">This is the value of the fine tuning modes.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setHomingFineTuningMode(
			 int mode,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_mode_a(handle, mode, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the value of the homing parameter call fine tuning angle (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="phase">This is the value of the phase angle in Internal angle units you want to set.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setHomingFineTuningValue(
			 double phase,
			 int timeout)
		{
			// The phase in internal angle units is sent without being wrapped or normalised here.
			Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_value_s(handle, phase, timeout));
		}
		/// <summary>
		/// This function sets the value of the homing parameter call fine tuning angle (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="phase">This is the value of the phase angle in Internal angle units you want to set.</param>
		public void setHomingFineTuningValue(
			 double phase)
		{
			Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_value_s(handle, phase, -2));
		}
		/// <summary>
		/// This function sets the value of the homing parameter call fine tuning angle (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="phase">This is the value of the phase angle in Internal angle units you want to set.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setHomingFineTuningValue(
			 double phase,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_value_a(handle, phase, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the value of the homing parameter call fine tuning angle (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="phase">This is the value of the phase angle in Internal angle units you want to set.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setHomingFineTuningValue(
			 double phase,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_value_a(handle, phase, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the value of the homing parameter movement after the homing pulse (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">This is the value of the movement after the homing pulse you want to set, in Internal position units.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setHomingFixedMvt(
			 double pos,
			 int timeout)
		{
			// The distance after the homing pulse is sent unchanged in internal position units.
			Dsa.checkError(DsaCIface.dsa_set_homing_fixed_mvt_s(handle, pos, timeout));
		}
		/// <summary>
		/// This function sets the value of the homing parameter movement after the homing pulse (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">This is the value of the movement after the homing pulse you want to set, in Internal position units.</param>
		public void setHomingFixedMvt(
			 double pos)
		{
			Dsa.checkError(DsaCIface.dsa_set_homing_fixed_mvt_s(handle, pos, -2));
		}
		/// <summary>
		/// This function sets the value of the homing parameter movement after the homing pulse (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">This is the value of the movement after the homing pulse you want to set, in Internal position units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setHomingFixedMvt(
			 double pos,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_homing_fixed_mvt_a(handle, pos, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the value of the homing parameter movement after the homing pulse (see Section 5.13.5, Homing Mode Parameters).
		/// </summary>
		/// <param name="pos">This is the value of the movement after the homing pulse you want to set, in Internal position units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setHomingFixedMvt(
			 double pos,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_homing_fixed_mvt_a(handle, pos, dsaPin.localDsaHandler, aHandle));
		}
		#endregion
		#region Initialization Module
		
		/// <summary>
		/// This function sets the value of operating mode for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="typ">This is the value of the operating mode to be set.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setInitMode(
			 int typ,
			 int timeout)
		{
			// The operating mode number is sent as given, without checking.
			Dsa.checkError(DsaCIface.dsa_set_init_mode_s(handle, typ, timeout));
		}
		/// <summary>
		/// This function sets the value of operating mode for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="typ">This is the value of the operating mode to be set.</param>
		public void setInitMode(
			 int typ)
		{
			Dsa.checkError(DsaCIface.dsa_set_init_mode_s(handle, typ, -2));
		}
		/// <summary>
		/// This function sets the value of operating mode for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="typ">This is the value of the operating mode to be set.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setInitMode(
			 int typ,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_init_mode_a(handle, typ, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the value of operating mode for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="typ">This is the value of the operating mode to be set.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setInitMode(
			 int typ,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_init_mode_a(handle, typ, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the value of the level of the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cur">This is the value of the pulse level (in Internal current units).</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setInitPulseLevel(
			 double cur,
			 int timeout)
		{
			// The pulse level in internal current units is sent without a range check.
			Dsa.checkError(DsaCIface.dsa_set_init_pulse_level_s(handle, cur, timeout));
		}
		/// <summary>
		/// This function sets the value of the level of the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cur">This is the value of the pulse level (in Internal current units).</param>
		public void setInitPulseLevel(
			 double cur)
		{
			Dsa.checkError(DsaCIface.dsa_set_init_pulse_level_s(handle, cur, -2));
		}
		/// <summary>
		/// This function sets the value of the level of the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cur">This is the value of the pulse level (in Internal current units).</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setInitPulseLevel(
			 double cur,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_init_pulse_level_a(handle, cur, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the value of the level of the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cur">This is the value of the pulse level (in Internal current units).</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setInitPulseLevel(
			 double cur,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_init_pulse_level_a(handle, cur, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the maximum current for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cur">This is the value of the maximum current in Internal current units.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setInitMaxCurrent(
			 double cur,
			 int timeout)
		{
			// The maximum current is sent unchanged. This method does not compare it with the
			// pulse level.
			Dsa.checkError(DsaCIface.dsa_set_init_max_current_s(handle, cur, timeout));
		}
		/// <summary>
		/// This function sets the maximum current for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cur">This is the value of the maximum current in Internal current units.</param>
		public void setInitMaxCurrent(
			 double cur)
		{
			Dsa.checkError(DsaCIface.dsa_set_init_max_current_s(handle, cur, -2));
		}
		/// <summary>
		/// This function sets the maximum current for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cur">This is the value of the maximum current in Internal current units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setInitMaxCurrent(
			 double cur,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_init_max_current_a(handle, cur, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the maximum current for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cur">This is the value of the maximum current in Internal current units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setInitMaxCurrent(
			 double cur,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_init_max_current_a(handle, cur, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the initial phase for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cal">The initial phase in Internal angle units.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setInitInitialPhase(
			 double cal,
			 int timeout)
		{
			// The initial phase in internal angle units is sent as given, with no ordering checked
			// against the final phase.
			Dsa.checkError(DsaCIface.dsa_set_init_initial_phase_s(handle, cal, timeout));
		}
		/// <summary>
		/// This function sets the initial phase for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cal">The initial phase in Internal angle units.</param>
		public void setInitInitialPhase(
			 double cal)
		{
			Dsa.checkError(DsaCIface.dsa_set_init_initial_phase_s(handle, cal, -2));
		}
		/// <summary>
		/// This function sets the initial phase for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cal">The initial phase in Internal angle units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setInitInitialPhase(
			 double cal,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_init_initial_phase_a(handle, cal, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the initial phase for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cal">The initial phase in Internal angle units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setInitInitialPhase(
			 double cal,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_init_initial_phase_a(handle, cal, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the final phase for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cal">The final phase in Internal angle units.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setInitFinalPhase(
			 double cal,
			 int timeout)
		{
			// The final phase is sent unchanged. No relation to the initial phase is enforced
			// here.
			Dsa.checkError(DsaCIface.dsa_set_init_final_phase_s(handle, cal, timeout));
		}
		/// <summary>
		/// This function sets the final phase for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cal">The final phase in Internal angle units.</param>
		public void setInitFinalPhase(
			 double cal)
		{
			Dsa.checkError(DsaCIface.dsa_set_init_final_phase_s(handle, cal, -2));
		}
		/// <summary>
		/// This function sets the final phase for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cal">The final phase in Internal angle units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setInitFinalPhase(
			 double cal,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_init_final_phase_a(handle, cal, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the final phase for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="cal">The final phase in Internal angle units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setInitFinalPhase(
			 double cal,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_init_final_phase_a(handle, cal, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the amount of time for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="tim">The amount of time for the init pulse in ms.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setInitTime(
			 double tim,
			 int timeout)
		{
			// The time is a double in ms and is passed through without rounding.
			Dsa.checkError(DsaCIface.dsa_set_init_time_s(handle, tim, timeout));
		}
		/// <summary>
		/// This function sets the amount of time for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="tim">The amount of time for the init pulse in ms.</param>
		public void setInitTime(
			 double tim)
		{
			Dsa.checkError(DsaCIface.dsa_set_init_time_s(handle, tim, -2));
		}
		/// <summary>
		/// This function sets the amount of time for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="tim">The amount of time for the init pulse in ms.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setInitTime(
			 double tim,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_init_time_a(handle, tim, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the amount of time for the init pulse (see Section 5.13.3, Initialization Parameters).
		/// </summary>
		/// <param name="tim">The amount of time for the init pulse in ms.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setInitTime(
			 double tim,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_init_time_a(handle, tim, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets a digital output (see Section 5.13.2, Input/Output Parameters).
		/// </summary>
		/// <param name="outp">These are the bits to be set.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setDigitalOutput(
			uint outp,
			 int timeout)
		{
			// The whole uint is sent as the output bit pattern. Bits that are not meant to change
			// are not masked here, so the caller must supply the full intended value.
			Dsa.checkError(DsaCIface.dsa_set_digital_output_s(handle, outp, timeout));
		}
		/// <summary>
		/// This function sets a digital output (see Section 5.13.2, Input/Output Parameters).
		/// </summary>
		/// <param name="outp">These are the bits to be set.</param>
		public void setDigitalOutput(
			uint outp)
		{
			Dsa.checkError(DsaCIface.dsa_set_digital_output_s(handle, outp, -2));
		}
		/// <summary>
		/// This function sets a digital output (see Section 5.13.2, Input/Output Parameters).
		/// </summary>
		/// <param name="outp">These are the bits to be set.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setDigitalOutput(
			uint outp,
			Dsa.Handler handler,
			Object param)
		{
			// The same bit pattern rule applies to the asynchronous form, and the handler is
			// pinned before sending.
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_digital_output_a(handle, outp, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets a digital output (see Section 5.13.2, Input/Output Parameters).
		/// </summary>
		/// <param name="outp">These are the bits to be set.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setDigitalOutput(
			uint outp,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_digital_output_a(handle, outp, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the value of the analog output (see Section 5.13.2, Input/Output Parameters).
		/// </summary>
		/// <param name="outp">This is the value of the analog output voltage [V].</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setAnalogOutput(
			 double outp,
			 int timeout)
		{
			// The voltage in V is sent as given, without clamping.
			Dsa.checkError(DsaCIface.dsa_set_analog_output_s(handle, outp, timeout));
		}
		/// <summary>
		/// This function sets the value of the analog output (see Section 5.13.2, Input/Output Parameters).
		/// </summary>
		/// <param name="outp">This is the value of the analog output voltage [V].</param>
		public void setAnalogOutput(
			 double outp)
		{
			Dsa.checkError(DsaCIface.dsa_set_analog_output_s(handle, outp, -2));
		}
		/// <summary>
		/// This function sets the value of the analog output (see Section 5.13.2, Input/Output Parameters).
		/// </summary>
		/// <param name="outp">This is the value of the analog output voltage [V].</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setAnalogOutput(
			 double outp,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_analog_output_a(handle, outp, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the value of the analog output (see Section 5.13.2, Input/Output Parameters).
		/// </summary>
		/// <param name="outp">This is the value of the analog output voltage [V].</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setAnalogOutput(
			 double outp,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_analog_output_a(handle, outp, dsaPin.localDsaHandler, aHandle));
		}
		#endregion
		#region Trajectory Generation Module
		
		/// <summary>
		/// This function sets the source type (see Section 5.13.1, Monitoring Mode Parameters).
		/// </summary>
		/// <param name="sidx">This is the index of the source, 0=source1, 1=source2, 2=source3.</param>
		/// <param name="typ">This is the new source type.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setMonSourceType(
			 int sidx,
			 int typ,
			 int timeout)
		{
			// sidx picks the source: 0, 1 or 2 according to the parameter notes. It is not
			// bounds-checked here, so an index outside that range is caught only by the native
			// return code.
			Dsa.checkError(DsaCIface.dsa_set_mon_source_type_s(handle, sidx, typ, timeout));
		}
		/// <summary>
		/// This function sets the source type (see Section 5.13.1, Monitoring Mode Parameters).
		/// </summary>
		/// <param name="sidx">This is the index of the source, 0=source1, 1=source2, 2=source3.</param>
		/// <param name="typ">This is the new source type.</param>
		public void setMonSourceType(
			 int sidx,
			 int typ)
		{
			Dsa.checkError(DsaCIface.dsa_set_mon_source_type_s(handle, sidx, typ, -2));
		}
		/// <summary>
		/// This function sets the source type (see Section 5.13.1, Monitoring Mode Parameters).
		/// </summary>
		/// <param name="sidx">This is the index of the source, 0=source1, 1=source2, 2=source3.</param>
		/// <param name="typ">This is the new source type.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setMonSourceType(
			 int sidx,
			 int typ,
			Dsa.Handler handler,
			Object param)
		{
			// sidx and typ are passed unchecked, and the handler is pinned before the command is
			// sent.
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_mon_source_type_a(handle, sidx, typ, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the source type (see Section 5.13.1, Monitoring Mode Parameters).
		/// </summary>
		/// <param name="sidx">This is the index of the source, 0=source1, 1=source2, 2=source3.</param>
		/// <param name="typ">This is the new source type.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setMonSourceType(
			 int sidx,
			 int typ,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_mon_source_type_a(handle, sidx, typ, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the source index (see Section 5.13.1, Monitoring Mode Parameters).
		/// </summary>
		/// <param name="sidx">This is the index of the source, 0=source1, 1=source2, 2=source3.</param>
		/// <param name="index">if source type is probe or encoder, this is the number of the desired probe or encoder.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setMonSourceIndex(
			 int sidx,
			 int index,
			 int timeout)
		{
			// The index counts only for probe or encoder source types according to the parameter
			// notes. It is still always sent, whatever source type is set.
			Dsa.checkError(DsaCIface.dsa_set_mon_source_index_s(handle, sidx, index, timeout));
		}
		/// <summary>
		/// This function sets the source index (see Section 5.13.1, Monitoring Mode Parameters).
		/// </summary>
		/// <param name="sidx">This is the index of the source, 0=source1, 1=source2, 2=source3.</param>
		/// <param name="index">if source type is probe or encoder, this is the number of the desired probe or encoder.</param>
		public void setMonSourceIndex(
			 int sidx,
			 int index)
		{
			Dsa.checkError(DsaCIface.dsa_set_mon_source_index_s(handle, sidx, index, -2));
		}
		/// <summary>
		/// This function sets the source index (see Section 5.13.1, Monitoring Mode Parameters).
		/// </summary>
		/// <param name="sidx">This is the index of the source, 0=source1, 1=source2, 2=source3.</param>
		/// <param name="index">if source type is probe or encoder, this is the number of the desired probe or encoder.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setMonSourceIndex(
			int sidx,
			 int index,
			Dsa.Handler handler,
			Object param)
		{
			// This is the same as the timed form apart from the completion route; sidx is again
			// not bounds-checked.
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_mon_source_index_a(handle, sidx, index, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the source index (see Section 5.13.1, Monitoring Mode Parameters).
		/// </summary>
		/// <param name="sidx">This is the index of the source, 0=source1, 1=source2, 2=source3.</param>
		/// <param name="index">if source type is probe or encoder, this is the number of the desired probe or encoder.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setMonSourceIndex(
			 int sidx,
			 int index,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_mon_source_index_a(handle, sidx, index, dsaPin.localDsaHandler, aHandle));
		}
		#endregion
		#region LOOP1 (Current Loop)

		/// <summary>
		/// This function sets the current value of the k<SUB>T</SUB>factor (see Section 5.12.1, Current Loop Parameters) to the specified value in Nm/A.
		/// </summary>
		/// <param name="kt">This is the the specified value in Nm/A.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setMotorKTFactor(
			 double kt,
			 int timeout)
		{
			// kt is in Nm/A and is sent unchanged, without any check for zero or a negative value.
			Dsa.checkError(DsaCIface.dsa_set_motor_kt_factor_s(handle, kt, timeout));
		}
		/// <summary>
		/// This function sets the current value of the k<SUB>T</SUB>factor (see Section 5.12.1, Current Loop Parameters) to the specified value in Nm/A.
		/// </summary>
		/// <param name="kt">This is the the specified value in Nm/A.</param>
		public void setMotorKTFactor(
			 double kt)
		{
			Dsa.checkError(DsaCIface.dsa_set_motor_kt_factor_s(handle, kt, -2));
		}
		/// <summary>
		/// This function sets the current value of the k<SUB>T</SUB>factor (see Section 5.12.1, Current Loop Parameters) to the specified value in Nm/A.
		/// </summary>
		/// <param name="kt">This is the the specified value in Nm/A.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setMotorKTFactor(
			 double kt,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_motor_kt_factor_a(handle, kt, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the current value of the k<SUB>T</SUB>factor (see Section 5.12.1, Current Loop Parameters) to the specified value in Nm/A.
		/// </summary>
		/// <param name="kt">This is the the specified value in Nm/A.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setMotorKTFactor(
			 double kt,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_motor_kt_factor_a(handle, kt, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the phase correction of the desired values c   (current amps) for the motor configuration (see Section 5.12.1, Current Loop Parameters).
		/// </summary>
		/// <param name="mode">This is the desired mode.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setMotorPhaseCorrection(
			 int mode,
			 int timeout)
		{
			// The mode number is sent as given.
			Dsa.checkError(DsaCIface.dsa_set_motor_phase_correction_s(handle, mode, timeout));
		}
		/// <summary>
		/// This function sets the phase correction of the desired values c   (current amps) for the motor configuration (see Section 5.12.1, Current Loop Parameters).
		/// </summary>
		/// <param name="mode">This is the desired mode.</param>
		public void setMotorPhaseCorrection(
			 int mode)
		{
			Dsa.checkError(DsaCIface.dsa_set_motor_phase_correction_s(handle, mode, -2));
		}
		/// <summary>
		/// This function sets the phase correction of the desired values c   (current amps) for the motor configuration (see Section 5.12.1, Current Loop Parameters).
		/// </summary>
		/// <param name="mode">This is the desired mode.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setMotorPhaseCorrection(
			 int mode,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_motor_phase_correction_a(handle, mode, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the phase correction of the desired values c   (current amps) for the motor configuration (see Section 5.12.1, Current Loop Parameters).
		/// </summary>
		/// <param name="mode">This is the desired mode.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setMotorPhaseCorrection(
			 int mode,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_motor_phase_correction_a(handle, mode, dsaPin.localDsaHandler, aHandle));
		}

		/// <summary>
		/// This function sets the current value of the software current limit (see Section 5.12.1, Current Loop Parameters).
		/// </summary>
		/// <param name="cur">This is the current value of the software current limit in Internal current units.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setSoftwareCurrentLimit(
			 double cur,
			 int timeout)
		{
			// The limit in internal current units is sent without clamping.
			Dsa.checkError(DsaCIface.dsa_set_software_current_limit_s(handle, cur, timeout));
		}
		/// <summary>
		/// This function sets the current value of the software current limit (see Section 5.12.1, Current Loop Parameters).
		/// </summary>
		/// <param name="cur">This is the current value of the software current limit in Internal current units.</param>
		public void setSoftwareCurrentLimit(
			 double cur)
		{
			Dsa.checkError(DsaCIface.dsa_set_software_current_limit_s(handle, cur, -2));
		}
		/// <summary>
		/// This function sets the current value of the software current limit (see Section 5.12.1, Current Loop Parameters).
		/// </summary>
		/// <param name="cur">This is the current value of the software current limit in Internal current units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setSoftwareCurrentLimit(
			 double cur,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_software_current_limit_a(handle, cur, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the current value of the software current limit (see Section 5.12.1, Current Loop Parameters).
		/// </summary>
		/// <param name="cur">This is the current value of the software current limit in Internal current units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setSoftwareCurrentLimit(
			 double cur,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_software_current_limit_a(handle, cur, dsaPin.localDsaHandler, aHandle));
		}
		#endregion
		#region LOOP2 (Velocity Loop)
		

		/// <summary>
		/// This function sets the current velocity error limit (see Section 5.12.2, Velocity Loop Parameters).
		/// </summary>
		/// <param name="vel">This is the current velocity error limit in Internal velocity units.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setVelocityErrorLimit(
			 double vel,
			 int timeout)
		{
			// The limit in internal velocity units is sent unchanged.
			Dsa.checkError(DsaCIface.dsa_set_velocity_error_limit_s(handle, vel, timeout));
		}
		/// <summary>
		/// This function sets the current velocity error limit (see Section 5.12.2, Velocity Loop Parameters).
		/// </summary>
		/// <param name="vel">This is the current velocity error limit in Internal velocity units.</param>
		public void setVelocityErrorLimit(
			 double vel)
		{
			Dsa.checkError(DsaCIface.dsa_set_velocity_error_limit_s(handle, vel, -2));
		}
		/// <summary>
		/// This function sets the current velocity error limit (see Section 5.12.2, Velocity Loop Parameters).
		/// </summary>
		/// <param name="vel">This is the current velocity error limit in Internal velocity units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setVelocityErrorLimit(
			 double vel,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_velocity_error_limit_a(handle, vel, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the current velocity error limit (see Section 5.12.2, Velocity Loop Parameters).
		/// </summary>
		/// <param name="vel">This is the current velocity error limit in Internal velocity units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setVelocityErrorLimit(
			 double vel,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_velocity_error_limit_a(handle, vel, dsaPin.localDsaHandler, aHandle));
		}
		#endregion
		#region LOOP3,4 (Position Loop, contouring)

		/// <summary>
		/// This function sets the current value of the proportional factor of the right part of the transfer function of the P-IPC, where applicable (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the current proportional factor of the right part.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setPLProportionalGain(
			 double gain,
			 int timeout)
		{
			// The gain is sent unchanged. The setting applies only where the loop uses this term,
			// according to the summary.
			Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_s(handle, gain, timeout));
		}
		/// <summary>
		/// This function sets the current value of the proportional factor of the right part of the transfer function of the P-IPC, where applicable (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the current proportional factor of the right part.</param>
		public void setPLProportionalGain(
			 double gain)
		{
			Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_s(handle, gain, -2));
		}
		/// <summary>
		/// This function sets the current value of the proportional factor of the right part of the transfer function of the P-IPC, where applicable (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the current proportional factor of the right part.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setPLProportionalGain(
			 double gain,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_a(handle, gain, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the current value of the proportional factor of the right part of the transfer function of the P-IPC, where applicable (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the current proportional factor of the right part.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setPLProportionalGain(
			 double gain,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_a(handle, gain, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the current value of the proportional factor of the right part of the transfer function of the P-IPC, where applicable (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="subAxis">This is the subaxis concerned</param>
		/// <param name="gain">This is the current proportional factor of the right part.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setPLProportionalGainEx(
			 int subAxis,
			 double gain,
			 int timeout)
		{
			// subAxis picks the sub-axis and is not checked here. The Ex native function takes it
			// before the gain, and this order must match the native signature.
			Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_ex_s(handle, subAxis, gain, timeout));
		}
		/// <summary>
		/// This function sets the current value of the proportional factor of the right part of the transfer function of the P-IPC, where applicable (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="subAxis">This is the subaxis concerned</param>
		/// <param name="gain">This is the current proportional factor of the right part.</param>
		public void setPLProportionalGainEx(
			 int subAxis,
			 double gain)
		{
			Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_ex_s(handle, subAxis, gain, -2));
		}
		/// <summary>
		/// This function sets the current value of the proportional factor of the right part of the transfer function of the P-IPC, where applicable (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="subAxis">This is the subaxis concerned</param>
		/// <param name="gain">This is the current proportional factor of the right part.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setPLProportionalGainEx(
			 int subAxis,
			 double gain,
			Dsa.Handler handler,
			Object param)
		{
			// The argument order is subAxis, gain, callback, handle, and it has to match the
			// native Ex function.
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_ex_a(handle, subAxis, gain, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the current value of the proportional factor of the right part of the transfer function of the P-IPC, where applicable (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="subAxis">This is the subaxis concerned</param>
		/// <param name="gain">This is the current proportional factor of the right part.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setPLProportionalGainEx(
			 int subAxis,
			 double gain,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_ex_a(handle, subAxis, gain, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the integral component of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="mode">This is the new mode.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setPLIntegratorMode(
			 int mode,
			 int timeout)
		{
			// The mode number is sent as given.
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_mode_s(handle, mode, timeout));
		}
		/// <summary>
		/// This function sets the integral component of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="mode">This is the new mode.</param>
		public void setPLIntegratorMode(
			 int mode)
		{
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_mode_s(handle, mode, -2));
		}
		/// <summary>
		/// This function sets the integral component of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="mode">This is the new mode.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setPLIntegratorMode(
			 int mode,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_mode_a(handle, mode, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the integral component of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="mode">This is the new mode.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setPLIntegratorMode(
			 int mode,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_mode_a(handle, mode, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the current factor of the integral component of the transfer function of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the intergral gain.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setPLIntegratorGain(
			 double gain,
			 int timeout)
		{
			// The integral gain is sent unchanged.
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_s(handle, gain, timeout));
		}
		/// <summary>
		/// This function sets the current factor of the integral component of the transfer function of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the intergral gain.</param>
		public void setPLIntegratorGain(
			 double gain)
		{
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_s(handle, gain, -2));
		}
		/// <summary>
		/// This function sets the current factor of the integral component of the transfer function of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the intergral gain.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setPLIntegratorGain(
			 double gain,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_a(handle, gain, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the current factor of the integral component of the transfer function of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the intergral gain.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setPLIntegratorGain(
			 double gain,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_a(handle, gain, dsaPin.localDsaHandler, aHandle));
		}



		/// <summary>
		/// This function sets the current factor of the integral component of the transfer function of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="subAxis">This is the subaxis concerned</param>
		/// <param name="gain">This is the intergral gain.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setPLIntegratorGainEx(
			 int subAxis,
			 double gain,
			 int timeout)
		{
			// The sub-axis is checked only by the native call, and the argument order follows the
			// native Ex signature.
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_ex_s(handle, subAxis, gain, timeout));
		}
		/// <summary>
		/// This function sets the current factor of the integral component of the transfer function of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="subAxis">This is the subaxis concerned</param>
		/// <param name="gain">This is the intergral gain.</param>
		public void setPLIntegratorGainEx(
			 int subAxis,
			 double gain)
		{
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_ex_s(handle, subAxis, gain, -2));
		}
		/// <summary>
		/// This function sets the current factor of the integral component of the transfer function of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="subAxis">This is the subaxis concerned</param>
		/// <param name="gain">This is the intergral gain.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setPLIntegratorGainEx(
			 int subAxis,
			 double gain,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_ex_a(handle, subAxis, gain, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the current factor of the integral component of the transfer function of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="subAxis">This is the subaxis concerned</param>
		/// <param name="gain">This is the intergral gain.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setPLIntegratorGainEx(
			 int subAxis,
			 double gain,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_ex_a(handle, subAxis, gain, dsaPin.localDsaHandler, aHandle));
		}



		/// <summary>
		/// This function sets the current integral limitation (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="limit">This is the current integral limit in Internal velocity units.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setPLIntegratorLimitation(
			 double limit,
			 int timeout)
		{
			// The limit in internal velocity units is sent unchanged.
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_limitation_s(handle, limit, timeout));
		}
		/// <summary>
		/// This function sets the current integral limitation (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="limit">This is the current integral limit in Internal velocity units.</param>
		public void setPLIntegratorLimitation(
			 double limit)
		{
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_limitation_s(handle, limit, -2));
		}
		/// <summary>
		/// This function sets the current integral limitation (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="limit">This is the current integral limit in Internal velocity units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setPLIntegratorLimitation(
			 double limit,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_limitation_a(handle, limit, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the current integral limitation (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="limit">This is the current integral limit in Internal velocity units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setPLIntegratorLimitation(
			 double limit,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_pl_integrator_limitation_a(handle, limit, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the gain of the anti windup filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the current gain of the anti windup filter in Internal velocity units.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setPLAntiWindupGain(
			 double gain,
			 int timeout)
		{
			// The gain is sent without a range check.
			Dsa.checkError(DsaCIface.dsa_set_pl_anti_windup_gain_s(handle, gain, timeout));
		}
		/// <summary>
		/// This function sets the gain of the anti windup filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the current gain of the anti windup filter in Internal velocity units.</param>
		public void setPLAntiWindupGain(
			 double gain)
		{
			Dsa.checkError(DsaCIface.dsa_set_pl_anti_windup_gain_s(handle, gain, -2));
		}
		/// <summary>
		/// This function sets the gain of the anti windup filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the current gain of the anti windup filter in Internal velocity units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setPLAntiWindupGain(
			 double gain,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_pl_anti_windup_gain_a(handle, gain, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the gain of the anti windup filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the current gain of the anti windup filter in Internal velocity units.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setPLAntiWindupGain(
			 double gain,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_pl_anti_windup_gain_a(handle, gain, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the factor of the acceleration feedforward component of the transfer function of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the new acceleration lead.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setPLAccFeedforwardGain(
			 double gain,
			 int timeout)
		{
			// The feedforward factor is sent unchanged.
			Dsa.checkError(DsaCIface.dsa_set_pl_acc_feedforward_gain_s(handle, gain, timeout));
		}
		/// <summary>
		/// This function sets the factor of the acceleration feedforward component of the transfer function of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the new acceleration lead.</param>
		public void setPLAccFeedforwardGain(
			 double gain)
		{
			Dsa.checkError(DsaCIface.dsa_set_pl_acc_feedforward_gain_s(handle, gain, -2));
		}
		/// <summary>
		/// This function sets the factor of the acceleration feedforward component of the transfer function of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the new acceleration lead.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setPLAccFeedforwardGain(
			 double gain,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_pl_acc_feedforward_gain_a(handle, gain, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the factor of the acceleration feedforward component of the transfer function of the PI filter (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the new acceleration lead.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setPLAccFeedforwardGain(
			 double gain,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_pl_acc_feedforward_gain_a(handle, gain, dsaPin.localDsaHandler, aHandle));
		}


		/// <summary>
		/// This function sets the current factor of the velocity feedback component (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the current velocity gain.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setPLSpeedFeedbackGain(
			 double gain,
			 int timeout)
		{
			// The velocity gain is sent unchanged.
			Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_s(handle, gain, timeout));
		}
		/// <summary>
		/// This function sets the current factor of the velocity feedback component (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the current velocity gain.</param>
		public void setPLSpeedFeedbackGain(
			 double gain)
		{
			Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_s(handle, gain, -2));
		}
		/// <summary>
		/// This function sets the current factor of the velocity feedback component (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the current velocity gain.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		/// <param name="param">The optional object parameter sent with the command.</param>
		public void setPLSpeedFeedbackGain(
			 double gain,
			Dsa.Handler handler,
			Object param)
		{
			int aHandle = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_a(handle, gain, dsaPin.localDsaHandler, aHandle));
		}
		/// <summary>
		/// This function sets the current factor of the velocity feedback component (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="gain">This is the current velocity gain.</param>
		/// <param name="handler">This is the callback function called when the command is deamed completed.</param>
		public void setPLSpeedFeedbackGain(
			 double gain,
			Dsa.Handler handler)
		{
			int aHandle = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_a(handle, gain, dsaPin.localDsaHandler, aHandle));
		}



		/// <summary>
		/// This function sets the current factor of the velocity feedback component (see Section 5.12.3, Position Loop Parameters (PIPC)).
		/// </summary>
		/// <param name="subAxis">This is the subaxis concerned</param>
		/// <param name="gain">This is the current velocity gain.</param>
		/// <param name="timeout">This is the timeout in ms for the command.</param>
		public void setPLSpeedFeedbackGainEx(
			 int subAxis,
			 double gain,
			 int timeout)
		{
			// The caller's timeout is passed with subAxis ahead of the gain, matching the native
			// Ex signature. An error in the return code is raised by checkError.
			Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_ex_s(handle, subAxis, gain, timeout));
		}
		#endregion
	}
}
