using System;
using System.Text;
using System.Threading;
namespace ch.norlavik.edi.dsa.v40
{
	public partial class DsaDrive : DsaDriveBase, DsaDeviceBase, DsaDevice
	{
	
    /** set PL Speed Feedback Gain asynchron
        @param subAxis (input) 1, 2
        @param gain  (input)
        @param handler (input) 
        @param param (input) user parameter which is added to the handler
    */
    public void setPLSpeedFeedbackGainEx(int subAxis, double gain, Dsa.Handler handler, object param)
    {
        // Registers the handler and its user parameter. The returned value is handed to the native
        // call together with the shared dsaPin.localDsaHandler, which uses it to find this handler
        // and param when the operation completes. Pinning must happen before the native call so
        // the callback can always resolve the value.
        int pinValue = dsaPin.pin(handler, param);
		// Asynchronous variant: returns once the request is queued. The result is reported through
		// the handler. Only an immediate error code from the call is raised here.
		Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_ex_a(this.handle, subAxis, gain, dsaPin.localDsaHandler, pinValue));
    }


    /** set PL Speed Feedback Gain asynchron
        @param subAxis (input) 1, 2
        @param gain  (input)
        @param handler (input) 
    */
    public void setPLSpeedFeedbackGainEx(int subAxis, double gain, Dsa.Handler handler)
    {
        // Same as the overload above, but with a null user parameter, so the handler receives null
        // as its param.
        int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_ex_a(this.handle, subAxis, gain, dsaPin.localDsaHandler, pinValue));
    }

	/** Set TTL Speed Filter
		@param factor (input) 0.0-1.0
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setTtlSpedFilter(double factor, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_set_ttl_speed_filter_s(this.handle, factor, timeout));
	}

	/** Set TTL Speed Filter
		@param factor (input) 0.0-1.0
	  */
	public void setTtlSpedFilter(double factor)
	{
		// The value -2 asks the library to use its default timeout. -1 would wait without limit.
		Dsa.checkError(DsaCIface.dsa_set_ttl_speed_filter_s(this.handle, factor, -2)); // default timeout
	}

	/** Set TTL Speed Filter
		@param factor (input) 0.0-1.0
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setTtlSpedFilter(double factor, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_ttl_speed_filter_a(this.handle, factor, dsaPin.localDsaHandler, pinValue));
	}

	/** Set TTL Speed Filter
		@param factor (input) 0.0-1.0
		@param handler (input) 
	  */
	public void setTtlSpedFilter(double factor, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_ttl_speed_filter_a(this.handle, factor, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Profile Type
		@param sidx Subaxis Index
		@param typ (input) profile type
			<br> 1 - 
			<br> 2 - 
			<br> 3 - 
			<br> 4 - 
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setProfileType(int sidx, int typ, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_set_profile_type_s(this.handle, sidx, typ, timeout));
	}

	/** Set Profile Type
		@param sidx Subaxis Index
		@param typ (input) profile type
			<br> 1 - 
			<br> 2 - 
			<br> 3 - 
			<br> 4 - 
	  */
	public void setProfileType(int sidx, int typ)
	{
		// -2 selects the library default timeout. The same convention applies to every synchronous
		// overload without a timeout argument.
		Dsa.checkError(DsaCIface.dsa_set_profile_type_s(this.handle, sidx, typ, -2)); // default timeout
	}

	/** Set Profile Type
		@param sidx Subaxis Index
		@param typ (input) profile type
			<br> 1 - 
			<br> 2 - 
			<br> 3 - 
			<br> 4 - 
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setProfileType(int sidx, int typ, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_profile_type_a(this.handle, sidx, typ, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Profile Type
		@param sidx Subaxis Index
		@param typ (input) profile type
			<br> 1 - 
			<br> 2 - 
			<br> 3 - 
			<br> 4 - 
		@param handler (input) 
	  */
	public void setProfileType(int sidx, int typ, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_profile_type_a(this.handle, sidx, typ, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Halt Time
		@param sidx Subaxis Index
		@param time (input) halt time in seconds
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setMvtLktTime(int sidx, double time, int timeout)
	{
		// The time is given in seconds, while timeout is in milliseconds.
		Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_time_s(this.handle, sidx, time, timeout));
	}

	/** Set Halt Time
		@param sidx Subaxis Index
		@param time (input) halt time in seconds
	  */
	public void setMvtLktTime(int sidx, double time)
	{
		Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_time_s(this.handle, sidx, time, -2)); // default timeout
	}

	/** Set Halt Time
		@param sidx Subaxis Index
		@param time (input) halt time in seconds
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setMvtLktTime(int sidx, double time, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_time_a(this.handle, sidx, time, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Halt Time
		@param sidx Subaxis Index
		@param time (input) halt time in seconds
		@param handler (input) 
	  */
	public void setMvtLktTime(int sidx, double time, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_time_a(this.handle, sidx, time, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Number of Catapults
		@param sidx Subaxis Index
		@param number (input) number of catapults
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setMvtLktNumber(int sidx, int number, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_number_s(this.handle, sidx, number, timeout));
	}

	/** Set Number of Catapults
		@param sidx Subaxis Index
		@param number (input) number of catapults
	  */
	public void setMvtLktNumber(int sidx, int number)
	{
		Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_number_s(this.handle, sidx, number, -2)); // default timeout
	}

	/** Set Number of Catapults
		@param sidx Subaxis Index
		@param number (input) number of catapults
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setMvtLktNumber(int sidx, int number, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_number_a(this.handle, sidx, number, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Number of Catapults
		@param sidx Subaxis Index
		@param number (input) number of catapults
		@param handler (input) 
	  */
	public void setMvtLktNumber(int sidx, int number, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_mvt_lkt_number_a(this.handle, sidx, number, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Target Position
		@param sidx Subaxis Index
		@param pos (input) target position in [iso]
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setTargetPosition(int sidx, double pos, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_set_target_position_s(this.handle, sidx, pos, timeout));
	}

	/** Set Target Position
		@param sidx Subaxis Index
		@param pos (input) target position in [iso]
	  */
	public void setTargetPosition(int sidx, double pos)
	{
		Dsa.checkError(DsaCIface.dsa_set_target_position_s(this.handle, sidx, pos, -2)); // default timeout
	}

	/** Set Target Position
		@param sidx Subaxis Index
		@param pos (input) target position in [iso]
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setTargetPosition(int sidx, double pos, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_target_position_a(this.handle, sidx, pos, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Target Position
		@param sidx Subaxis Index
		@param pos (input) target position in [iso]
		@param handler (input) 
	  */
	public void setTargetPosition(int sidx, double pos, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_target_position_a(this.handle, sidx, pos, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Profile Velocity
		@param sidx Subaxis Index
		@param vel (input) velocity [iso] in iso/s
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setProfileVelocity(int sidx, double vel, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_set_profile_velocity_s(this.handle, sidx, vel, timeout));
	}

	/** Set Profile Velocity
		@param sidx Subaxis Index
		@param vel (input) velocity [iso] in iso/s
	  */
	public void setProfileVelocity(int sidx, double vel)
	{
		Dsa.checkError(DsaCIface.dsa_set_profile_velocity_s(this.handle, sidx, vel, -2)); // default timeout
	}

	/** Set Profile Velocity
		@param sidx Subaxis Index
		@param vel (input) velocity [iso] in iso/s
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setProfileVelocity(int sidx, double vel, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_profile_velocity_a(this.handle, sidx, vel, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Profile Velocity
		@param sidx Subaxis Index
		@param vel (input) velocity [iso] in iso/s
		@param handler (input) 
	  */
	public void setProfileVelocity(int sidx, double vel, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_profile_velocity_a(this.handle, sidx, vel, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Profile Acceleration
		@param sidx Subaxis Index
		@param acc (input) acceleration [iso] in iso/s2
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setProfileAcceleration(int sidx, double acc, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_set_profile_acceleration_s(this.handle, sidx, acc, timeout));
	}

	/** Set Profile Acceleration
		@param sidx Subaxis Index
		@param acc (input) acceleration [iso] in iso/s2
	  */
	public void setProfileAcceleration(int sidx, double acc)
	{
		Dsa.checkError(DsaCIface.dsa_set_profile_acceleration_s(this.handle, sidx, acc, -2)); // default timeout
	}

	/** Set Profile Acceleration
		@param sidx Subaxis Index
		@param acc (input) acceleration [iso] in iso/s2
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setProfileAcceleration(int sidx, double acc, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_profile_acceleration_a(this.handle, sidx, acc, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Profile Acceleration
		@param sidx Subaxis Index
		@param acc (input) acceleration [iso] in iso/s2
		@param handler (input) 
	  */
	public void setProfileAcceleration(int sidx, double acc, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_profile_acceleration_a(this.handle, sidx, acc, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Jerk Time
		@param sidx Subaxis Index
		@param tim (input) jerk time in seconds
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setJerkTime(int sidx, double tim, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_set_jerk_time_s(this.handle, sidx, tim, timeout));
	}

	/** Set Jerk Time
		@param sidx Subaxis Index
		@param tim (input) jerk time in seconds
	  */
	public void setJerkTime(int sidx, double tim)
	{
		Dsa.checkError(DsaCIface.dsa_set_jerk_time_s(this.handle, sidx, tim, -2)); // default timeout
	}

	/** Set Jerk Time
		@param sidx Subaxis Index
		@param tim (input) jerk time in seconds
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setJerkTime(int sidx, double tim, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_jerk_time_a(this.handle, sidx, tim, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Jerk Time
		@param sidx Subaxis Index
		@param tim (input) jerk time in seconds
		@param handler (input) 
	  */
	public void setJerkTime(int sidx, double tim, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_jerk_time_a(this.handle, sidx, tim, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Concatenated Movement
		@param concat (input) 
			<br> TRUE - ramp only to the halt speed of an intermediate point
			<br> FALSE - ramp to standstill at
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setConcatenatedMvt(int concat, int timeout)
	{
		// concat is an int used as a boolean flag by the native side.
		Dsa.checkError(DsaCIface.dsa_set_concatenated_mvt_s(this.handle, concat, timeout));
	}

	/** Set Concatenated Movement
		@param concat (input) 
			<br> TRUE - ramp only to the halt speed of an intermediate point
			<br> FALSE - ramp to standstill at
	  */
	public void setConcatenatedMvt(int concat)
	{
		Dsa.checkError(DsaCIface.dsa_set_concatenated_mvt_s(this.handle, concat, -2)); // default timeout
	}

	/** Set Concatenated Movement
		@param concat (input) 
			<br> TRUE - ramp only to the halt speed of an intermediate point
			<br> FALSE - ramp to standstill at
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setConcatenatedMvt(int concat, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_concatenated_mvt_a(this.handle, concat, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Concatenated Movement
		@param concat (input) 
			<br> TRUE - ramp only to the halt speed of an intermediate point
			<br> FALSE - ramp to standstill at
		@param handler (input) 
	  */
	public void setConcatenatedMvt(int concat, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_concatenated_mvt_a(this.handle, concat, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Max Position Range Limit
		@param pos (input) in iso
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setMaxPositionRangeLimit(double pos, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_set_max_position_range_limit_s(this.handle, pos, timeout));
	}

	/** Set Max Position Range Limit
		@param pos (input) in iso
	  */
	public void setMaxPositionRangeLimit(double pos)
	{
		Dsa.checkError(DsaCIface.dsa_set_max_position_range_limit_s(this.handle, pos, -2)); // default timeout
	}

	/** Set Max Position Range Limit
		@param pos (input) in iso
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setMaxPositionRangeLimit(double pos, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_max_position_range_limit_a(this.handle, pos, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Max Position Range Limit
		@param pos (input) in iso
		@param handler (input) 
	  */
	public void setMaxPositionRangeLimit(double pos, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_max_position_range_limit_a(this.handle, pos, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Profile Limit Mode
		@param flags (input) 
			<br> 1 - Limit TargetVelocity
			<br> 2 - Limit TargetAcceleration
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setProfileLimitMode(uint flags, int timeout)
	{
		// flags is a bit set: 1 limits the target velocity, 2 limits the target acceleration, and
		// 3 does both.
		Dsa.checkError(DsaCIface.dsa_set_profile_limit_mode_s(this.handle, flags, timeout));
	}

	/** Set Profile Limit Mode
		@param flags (input) 
			<br> 1 - Limit TargetVelocity
			<br> 2 - Limit TargetAcceleration
	  */
	public void setProfileLimitMode(uint flags)
	{
		Dsa.checkError(DsaCIface.dsa_set_profile_limit_mode_s(this.handle, flags, -2)); // default timeout
	}

	/** Set Profile Limit Mode
		@param flags (input) 
			<br> 1 - Limit TargetVelocity
			<br> 2 - Limit TargetAcceleration
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setProfileLimitMode(uint flags, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_profile_limit_mode_a(this.handle, flags, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Profile Limit Mode
		@param flags (input) 
			<br> 1 - Limit TargetVelocity
			<br> 2 - Limit TargetAcceleration
		@param handler (input) 
	  */
	public void setProfileLimitMode(uint flags, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_profile_limit_mode_a(this.handle, flags, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Min Soft Position Limit
		@param pos (input) in iso
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setMinSoftPositionLimit(double pos, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_set_min_soft_position_limit_s(this.handle, pos, timeout));
	}

	/** Set Min Soft Position Limit
		@param pos (input) in iso
	  */
	public void setMinSoftPositionLimit(double pos)
	{
		Dsa.checkError(DsaCIface.dsa_set_min_soft_position_limit_s(this.handle, pos, -2)); // default timeout
	}

	/** Set Min Soft Position Limit
		@param pos (input) in iso
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setMinSoftPositionLimit(double pos, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_min_soft_position_limit_a(this.handle, pos, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Min Soft Position Limit
		@param pos (input) in iso
		@param handler (input) 
	  */
	public void setMinSoftPositionLimit(double pos, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_min_soft_position_limit_a(this.handle, pos, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Max Soft Position Limit
		@param pos (input) in iso
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setMaxSoftPositionLimit(double pos, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_set_max_soft_position_limit_s(this.handle, pos, timeout));
	}

	/** Set Max Soft Position Limit
		@param pos (input) in iso
	  */
	public void setMaxSoftPositionLimit(double pos)
	{
		Dsa.checkError(DsaCIface.dsa_set_max_soft_position_limit_s(this.handle, pos, -2)); // default timeout
	}

	/** Set Max Soft Position Limit
		@param pos (input) in iso
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setMaxSoftPositionLimit(double pos, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_max_soft_position_limit_a(this.handle, pos, dsaPin.localDsaHandler, pinValue));
	}

	/** Set Max Soft Position Limit
		@param pos (input) in iso
		@param handler (input) 
	  */
	public void setMaxSoftPositionLimit(double pos, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_max_soft_position_limit_a(this.handle, pos, dsaPin.localDsaHandler, pinValue));
	}

	/** set the Value of @link DSA_PAR_X_DIGITAL_OUTPUT @endlink parameter
		@param outp Value usable for DSA.
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setXDigitalOutput(uint outp, int timeout)
	{
		// outp is passed to the drive as a single unsigned value.
		Dsa.checkError(DsaCIface.dsa_set_x_digital_output_s(this.handle, outp, timeout));
	}

	/** set the Value of @link DSA_PAR_X_DIGITAL_OUTPUT @endlink parameter
		@param outp Value usable for DSA.
	  */
	public void setXDigitalOutput(uint outp)
	{
		Dsa.checkError(DsaCIface.dsa_set_x_digital_output_s(this.handle, outp, -2)); // default timeout
	}

	/** set the Value of @link DSA_PAR_X_DIGITAL_OUTPUT @endlink parameter
		@param outp Value usable for DSA.
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setXDigitalOutput(uint outp, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_x_digital_output_a(this.handle, outp, dsaPin.localDsaHandler, pinValue));
	}

	/** set the Value of @link DSA_PAR_X_DIGITAL_OUTPUT @endlink parameter
		@param outp Value usable for DSA.
		@param handler (input) 
	  */
	public void setXDigitalOutput(uint outp, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_x_digital_output_a(this.handle, outp, dsaPin.localDsaHandler, pinValue));
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_1 @endlink parameter
		@param outp Value usable for DSA.
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setXAnalogOutput1(double outp, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_1_s(this.handle, outp, timeout));
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_1 @endlink parameter
		@param outp Value usable for DSA.
	  */
	public void setXAnalogOutput1(double outp)
	{
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_1_s(this.handle, outp, -2)); // default timeout
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_1 @endlink parameter
		@param outp Value usable for DSA.
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setXAnalogOutput1(double outp, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_1_a(this.handle, outp, dsaPin.localDsaHandler, pinValue));
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_1 @endlink parameter
		@param outp Value usable for DSA.
		@param handler (input) 
	  */
	public void setXAnalogOutput1(double outp, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_1_a(this.handle, outp, dsaPin.localDsaHandler, pinValue));
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_2 @endlink parameter
		@param outp Value usable for DSA.
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setXAnalogOutput2(double outp, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_2_s(this.handle, outp, timeout));
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_2 @endlink parameter
		@param outp Value usable for DSA.
	  */
	public void setXAnalogOutput2(double outp)
	{
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_2_s(this.handle, outp, -2)); // default timeout
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_2 @endlink parameter
		@param outp Value usable for DSA.
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setXAnalogOutput2(double outp, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_2_a(this.handle, outp, dsaPin.localDsaHandler, pinValue));
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_2 @endlink parameter
		@param outp Value usable for DSA.
		@param handler (input) 
	  */
	public void setXAnalogOutput2(double outp, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_2_a(this.handle, outp, dsaPin.localDsaHandler, pinValue));
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_3 @endlink parameter
		@param outp Value usable for DSA.
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setXAnalogOutput3(double outp, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_3_s(this.handle, outp, timeout));
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_3 @endlink parameter
		@param outp Value usable for DSA.
	  */
	public void setXAnalogOutput3(double outp)
	{
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_3_s(this.handle, outp, -2)); // default timeout
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_3 @endlink parameter
		@param outp Value usable for DSA.
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setXAnalogOutput3(double outp, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_3_a(this.handle, outp, dsaPin.localDsaHandler, pinValue));
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_3 @endlink parameter
		@param outp Value usable for DSA.
		@param handler (input) 
	  */
	public void setXAnalogOutput3(double outp, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_3_a(this.handle, outp, dsaPin.localDsaHandler, pinValue));
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_4 @endlink parameter
		@param outp Value usable for DSA.
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void setXAnalogOutput4(double outp, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_4_s(this.handle, outp, timeout));
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_4 @endlink parameter
		@param outp Value usable for DSA.
	  */
	public void setXAnalogOutput4(double outp)
	{
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_4_s(this.handle, outp, -2)); // default timeout
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_4 @endlink parameter
		@param outp Value usable for DSA.
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void setXAnalogOutput4(double outp, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_4_a(this.handle, outp, dsaPin.localDsaHandler, pinValue));
	}

	/** set the Value of @link DSA_PAR_X_ANALOG_OUTPUT_4 @endlink parameter
		@param outp Value usable for DSA.
		@param handler (input) 
	  */
	public void setXAnalogOutput4(double outp, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_set_x_analog_output_4_a(this.handle, outp, dsaPin.localDsaHandler, pinValue));
	}

	/** Start a movement.
		@param targets (input) 
			The array contains the new target positions in Iso.<br>
			The index is the axis index.
			Only the real physical axis1, axis2... can be used.<br>
			For one dimensional movements the first value contains the new position.
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void startMovement(double[] targets, int timeout)
	{
		// The array index is the axis index. For a one-dimensional movement only the first element
		// is used as the target.
		Dsa.checkError(DsaCIface.dsa_start_movement_s(this.handle, targets, timeout));
	}

	/** Start a movement.
		@param targets (input) 
			The array contains the new target positions in Iso.<br>
			The index is the axis index.
			Only the real physical axis1, axis2... can be used.<br>
			For one dimensional movements the first value contains the new position.
	  */
	public void startMovement(double[] targets)
	{
		Dsa.checkError(DsaCIface.dsa_start_movement_s(this.handle, targets, -2)); // default timeout
	}

	/** Start a movement.
		@param targets (input) 
			The array contains the new target positions in Iso.<br>
			The index is the axis index.
			Only the real physical axis1, axis2... can be used.<br>
			For one dimensional movements the first value contains the new position.
		@param handler (input) 
		@param param (input) user parameter which is added to the handler
	  */
	public void startMovement(double[] targets, Dsa.Handler handler, object param)
	{
		int pinValue = dsaPin.pin(handler, param);
		// The targets array is passed to the native call along with the pinned handler. The result
		// arrives later through the handler.
		Dsa.checkError(DsaCIface.dsa_start_movement_a(this.handle, targets, dsaPin.localDsaHandler, pinValue));
	}

	/** Start a movement.
		@param targets (input) 
			The array contains the new target positions in Iso.<br>
			The index is the axis index.
			Only the real physical axis1, axis2... can be used.<br>
			For one dimensional movements the first value contains the new position.
		@param handler (input) 
	  */
	public void startMovement(double[] targets, Dsa.Handler handler)
	{
		int pinValue = dsaPin.pin(handler, null);
		Dsa.checkError(DsaCIface.dsa_start_movement_a(this.handle, targets, dsaPin.localDsaHandler, pinValue));
	}

	/** Downloading parameters and streamed data
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void startDownloadSequence(int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_start_download_sequence_s(this.handle, timeout));
	}

	/** Downloading parameters and streamed data
	  */
	public void startDownloadSequence()
	{
		Dsa.checkError(DsaCIface.dsa_start_download_sequence_s(this.handle, -2)); // default timeout
	}

	/** start register download for sequence (start streaming data)
		@param typ      (input) 
			<br> DSA_DOWNLOAD_REG_AP
			<br> DSA_DOWNLOAD_REG_DP
		@param start_idx (input) 
		@param end_idx  (input) 
		@param sidx     (input) sub axis
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void startDownloadRegister(int typ, int start_idx, int end_idx, int sidx, int timeout)
	{
		// start_idx and end_idx bound the registers to be streamed. typ selects the register kind
		// and sidx the sub axis.
		Dsa.checkError(DsaCIface.dsa_start_download_register_s(this.handle, typ, start_idx, end_idx, sidx, timeout));
	}

	/** start register download for sequence (start streaming data)
		@param typ      (input) 
			<br> DSA_DOWNLOAD_REG_AP
			<br> DSA_DOWNLOAD_REG_DP
		@param start_idx (input) 
		@param end_idx  (input) 
		@param sidx     (input) sub axis
	  */
	public void startDownloadRegister(int typ, int start_idx, int end_idx, int sidx)
	{
		Dsa.checkError(DsaCIface.dsa_start_download_register_s(this.handle, typ, start_idx, end_idx, sidx, -2)); // default timeout
	}

	/**
	 *  download data for sequence
	 *  @param datas (input) array to download
	 *  @param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	 */
	public void downloadData(byte[] datas, int timeout)
	{
		// For null the length passed is 0. Otherwise it is the array length, since byte elements
		// are already one byte each.
		Dsa.checkError(DsaCIface.dsa_download_data_s(this.handle, datas, datas != null ? datas.Length : 0, timeout));
	}


	/**
	 *  download data for sequence
	 *  @param datas (input) array to download
	 *  @param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	 */
	public void downloadData(int[] datas, int timeout)
	{
		// The native length is in bytes, so the element count is scaled by the 4-byte size of int.
		// For example, 3 ints give 12 bytes. A null array gives 0.
		Dsa.checkError(DsaCIface.dsa_download_data_s(this.handle, datas, (datas != null ? datas.Length : 0) * 4, timeout));
	}

	/**
	 *  download data for sequence
	 *  @param datas (input) array to download
	 *  @param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	 */
	public void downloadData(uint[] datas, int timeout)
	{
		// uint elements are 4 bytes. For example, 5 values give 20 bytes.
		Dsa.checkError(DsaCIface.dsa_download_data_s(this.handle, datas, (datas != null ? datas.Length : 0) * 4, timeout));
	}

	/**
	 *  download data for sequence
	 *  @param datas (input) array to download
	 *  @param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	 */
	public void downloadData(long[] datas, int timeout)
	{
		// long elements are 8 bytes. For example, 3 values give 24 bytes. This multiplier must
		// match the element type, or the native side reads too little or past the array.
		Dsa.checkError(DsaCIface.dsa_download_data_s(this.handle, datas, (datas != null ? datas.Length : 0) * 8, timeout));
	}

	/**
	 *  download data for sequence
	 *  @param datas (input) array to download
	 *  @param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	 */
	public void downloadData(ulong[] datas, int timeout)
	{
		// ulong elements are 8 bytes, the same scaling as long.
		Dsa.checkError(DsaCIface.dsa_download_data_s(this.handle, datas, (datas != null ? datas.Length : 0) * 8, timeout));
	}

	/**
	 *  download data for sequence
	 *  @param datas (input) array to download
	 *  @param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	 */
	public void downloadData(float[] datas, int timeout)
	{
		// float elements are 4 bytes. For example, 10 values give 40 bytes.
		Dsa.checkError(DsaCIface.dsa_download_data_s(this.handle, datas, (datas != null ? datas.Length : 0) * 4, timeout));
	}


	/**
	 *  download data for sequence
	 *  @param datas (input) array to download
	 *  @param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	 */
	public void downloadData(double[] datas, int timeout)
	{
		// double elements are 8 bytes. For example, 4 values give 32 bytes.
		Dsa.checkError(DsaCIface.dsa_download_data_s(this.handle, datas, (datas != null ? datas.Length : 0) * 8, timeout));
	}

	/** Download a compiled DMS sequence file to the axis.
		@param fileName (input) name or full path
	  */
	public void downloadCompiledSequence(string fileName)
	{
		// Passes a flag of 0, the same as calling the two-argument overload with flag 0.
		Dsa.checkError(DsaCIface.dsa_download_compiled_sequence_file_ex(this.handle, fileName, 0));
	}

	/** Download a compiled DMS sequence file to the axis.
		@param fileName (input) name or full path
		@param flag (input) DSA_DSASCRIPT_PG_LOWER .. DSA_DSASCRIPT_PG_UPPER
	  */
	public void downloadCompiledSequence(string fileName, uint flag)
	{
		Dsa.checkError(DsaCIface.dsa_download_compiled_sequence_file_ex(this.handle, fileName, flag));
	}

	/** Set the internal variable that stores the version string for the sequence.
		@param fileName (input) name or full path
	  */
	public void setSequenceVersion(string fileName)
	{
		Dsa.checkError(DsaCIface.dsa_set_sequence_version(this.handle, fileName));
	}

	/** Enable or disable cyclic update.
		@param enable (input) true / false
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void externalIOSetEnableCyclicUpdate(bool enable, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_set_enable_cyclic_update_s(this.handle, enable, timeout));
	}

	/** Enable or disable cyclic update.
		@param enable (input) true / false
	  */
	public void externalIOSetEnableCyclicUpdate(bool enable)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_set_enable_cyclic_update_s(this.handle, enable, -2)); // default timeout
	}

	/** Resets communication in the gateway library.
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void externalIOResetClientCommunication(int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_reset_client_communication_s(this.handle, timeout));
	}

	/** Resets communication in the gateway library.
	  */
	public void externalIOResetClientCommunication()
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_reset_client_communication_s(this.handle, -2)); // default timeout
	}

	/** Resets the total number of I/O cycles.
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void externalIOResetIOCycleCount(int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_reset_io_cycle_count_s(this.handle, timeout));
	}

	/** Resets the total number of I/O cycles.
	  */
	public void externalIOResetIOCycleCount()
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_reset_io_cycle_count_s(this.handle, -2)); // default timeout
	}

	/** Resets the maximum time measured for a gateway * library cycle.
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void externalIOResetMaxUpdateTime(int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_reset_max_update_time_s(this.handle, timeout));
	}

	/** Resets the maximum time measured for a gateway * library cycle.
	  */
	public void externalIOResetMaxUpdateTime()
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_reset_max_update_time_s(this.handle, -2)); // default timeout
	}

	/** Enables the watchdog timer.
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void externalIOEnableWatchdog(int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_enable_watchdog_s(this.handle, timeout));
	}

	/** Enables the watchdog timer.
	  */
	public void externalIOEnableWatchdog()
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_enable_watchdog_s(this.handle, -2)); // default timeout
	}

	/** Disables the watchdog timer.
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void externalIODisableWatchdog(int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_disable_watchdog_s(this.handle, timeout));
	}

	/** Disables the watchdog timer.
	  */
	public void externalIODisableWatchdog()
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_disable_watchdog_s(this.handle, -2)); // default timeout
	}

	/** Stops the watchdog timer from counting without disabling it. <br>
		Useful when a modular drive is turned off <br>
		because the option module may lose its supply. <br>
		The option module will not notice when the message sequences <br>
		are stopped otherwise and would cause an emergency shutdown.
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void externalIOStopWatchdog(int timeout)
	{
		// Stops the watchdog from counting but leaves it enabled, unlike
		// externalIODisableWatchdog.
		Dsa.checkError(DsaCIface.dsa_externalIO_stop_watchdog_s(this.handle, timeout));
	}

	/** Stops the watchdog timer from counting without disabling it. <br>
		Useful when a modular drive is turned off <br>
		because the option module may lose its supply. <br>
		The option module will not notice when the message sequences <br>
		are stopped otherwise and would cause an emergency shutdown.
	  */
	public void externalIOStopWatchdog()
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_stop_watchdog_s(this.handle, -2)); // default timeout
	}

	/** Sets the watchdog to a new value.
		@param value (input) value in ms
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void externalIOSetWatchdogTime(int value, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_set_watchdog_time_s(this.handle, value, timeout));
	}

	/** Sets the watchdog to a new value.
		@param value (input) value in ms
	  */
	public void externalIOSetWatchdogTime(int value)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_set_watchdog_time_s(this.handle, value, -2)); // default timeout
	}

	/** Sets the digital output at the given position to 1.
		@param outputIdx (input) usual values: 1 - 32
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void externalIOSetDigitalOutput(int outputIdx, int timeout)
	{
		// Sets the output to 1. externalIOResetDigitalOutput is the matching call that sets it to
		// 0.
		Dsa.checkError(DsaCIface.dsa_externalIO_set_digital_output_s(this.handle, outputIdx, timeout));
	}

	/** Sets the digital output at the given position to 1.
		@param outputIdx (input) usual values: 1 - 32
	  */
	public void externalIOSetDigitalOutput(int outputIdx)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_set_digital_output_s(this.handle, outputIdx, -2)); // default timeout
	}

	/** Sets the digital output at the given position to 0.
		@param outputIdx (input) usual values: 1 - 32
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void externalIOResetDigitalOutput(int outputIdx, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_reset_digital_output_s(this.handle, outputIdx, timeout));
	}

	/** Sets the digital output at the given position to 0.
		@param outputIdx (input) usual values: 1 - 32
	  */
	public void externalIOResetDigitalOutput(int outputIdx)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_reset_digital_output_s(this.handle, outputIdx, -2)); // default timeout
	}

	/** Sets a mask of digital outputs to new values.
		@param firstOutputIdx (input) usual value: 1
		@param numberBits (input) usual values: 1 - 32
		@param value (input) binary value that is applied to the mask
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void externalIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, uint value, int timeout)
	{
		// numberBits outputs starting at firstOutputIdx take their values from value. For example,
		// first 1 with 4 bits applies the low 4 bits of value to outputs 1 to 4.
		Dsa.checkError(DsaCIface.dsa_externalIO_apply_mask_digital_output_s(this.handle, firstOutputIdx, numberBits, value, timeout));
	}

	/** Sets a mask of digital outputs to new values.
		@param firstOutputIdx (input) usual value: 1
		@param numberBits (input) usual values: 1 - 32
		@param value (input) binary value that is applied to the mask
	  */
	public void externalIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, uint value)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_apply_mask_digital_output_s(this.handle, firstOutputIdx, numberBits, value, -2)); // default timeout
	}

	/** Sets the output at the given position to the transmitted value.
		@param outputIdx (input) usual values: 1 - 4
		@param value (input) 
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void externalIOSetAnalogOutputRawData(int outputIdx, uint value, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_set_analog_output_raw_data_s(this.handle, outputIdx, value, timeout));
	}

	/** Sets the output at the given position to the transmitted value.
		@param outputIdx (input) usual values: 1 - 4
		@param value (input) 
	  */
	public void externalIOSetAnalogOutputRawData(int outputIdx, uint value)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_set_analog_output_raw_data_s(this.handle, outputIdx, value, -2)); // default timeout
	}

	/** Converts the analog value from the unit conventional to the output unit of the interconnection module and applies the transformation rule of the output.
		@param outputIdx (input) usual values: 1 - 4
		@param value (input) in unit conventional
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void externalIOSetAnalogOutputConvertedData(int outputIdx, float value, int timeout)
	{
		// value is given in conventional units and converted by the native side, whereas
		// externalIOSetAnalogOutputRawData writes the raw value.
		Dsa.checkError(DsaCIface.dsa_externalIO_set_analog_output_converted_data_s(this.handle, outputIdx, value, timeout));
	}

	/** Converts the analog value from the unit conventional to the output unit of the interconnection module and applies the transformation rule of the output.
		@param outputIdx (input) usual values: 1 - 4
		@param value (input) in unit conventional
	  */
	public void externalIOSetAnalogOutputConvertedData(int outputIdx, float value)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_set_analog_output_converted_data_s(this.handle, outputIdx, value, -2)); // default timeout
	}

	/** Sets the Modbus register at the given address.
		@param registerAddress (input) usual values: 101 - 2000
		@param value (input) 
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void externalIOSetModbusRegister(int registerAddress, uint value, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_set_modbus_register_s(this.handle, registerAddress, value, timeout));
	}

	/** Sets the Modbus register at the given address.
		@param registerAddress (input) usual values: 101 - 2000
		@param value (input) 
	  */
	public void externalIOSetModbusRegister(int registerAddress, uint value)
	{
		Dsa.checkError(DsaCIface.dsa_externalIO_set_modbus_register_s(this.handle, registerAddress, value, -2)); // default timeout
	}

	/** Sets the digital output at the given position to 1.
		@param outputIdx (input) usual values: 1 - 8
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void localIOSetDigitalOutput(int outputIdx, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_localIO_set_digital_output_s(this.handle, outputIdx, timeout));
	}

	/** Sets the digital output at the given position to 1.
		@param outputIdx (input) usual values: 1 - 8
	  */
	public void localIOSetDigitalOutput(int outputIdx)
	{
		Dsa.checkError(DsaCIface.dsa_localIO_set_digital_output_s(this.handle, outputIdx, -2)); // default timeout
	}

	/** Sets the digital output at the given position to 0.
		@param outputIdx (input) usual values: 1 - 8
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void localIOResetDigitalOutput(int outputIdx, int timeout)
	{
		Dsa.checkError(DsaCIface.dsa_localIO_reset_digital_output_s(this.handle, outputIdx, timeout));
	}

	/** Sets the digital output at the given position to 0.
		@param outputIdx (input) usual values: 1 - 8
	  */
	public void localIOResetDigitalOutput(int outputIdx)
	{
		Dsa.checkError(DsaCIface.dsa_localIO_reset_digital_output_s(this.handle, outputIdx, -2)); // default timeout
	}

	/** Sets a mask of digital outputs to new values.
		@param firstOutputIdx (input) 
		@param numberBits (input) 
		@param value (input) binary value that is applied to the mask
		@param timeout (input) timeout in ms (-1: infinity, -2: use default timeout)
	  */
	public void localIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, uint value, int timeout)
	{
		// Same mask semantics as the external I/O variant, applied to the local outputs.
		Dsa.checkError(DsaCIface.dsa_localIO_apply_mask_digital_output_s(this.handle, firstOutputIdx, numberBits, value, timeout));
	}

	/** Sets a mask of digital outputs to new values.
		@param firstOutputIdx (input) 
		@param numberBits (input) 
		@param value (input) binary value that is applied to the mask
	  */
	public void localIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, uint value)
	{
		Dsa.checkError(DsaCIface.dsa_localIO_apply_mask_digital_output_s(this.handle, firstOutputIdx, numberBits, value, -2)); // default timeout
	}


	/** Open a DSA axis ressource
		@param url (input) Valid urls: 
			<br> "usb:X.Y" where X is CAN-bus number (0-2), and Y is axis number with the range of 1-30 (usually module number 1-10, axis 1-3)
			<br> "UDP:IP:PORT::MODULE.AXIS" where IP is the ip number of the computer running the TCP slave process, PORT is the port of the UDP channel, MODULE is the RIO-bus module number (1-30, usually 1-10), and AXIS is RIO-bus axis number (1 - module size, usually 1-3)
			<br> "COM:PORT::MODULE.AXIS" where PORT is the physical port COM1:/dev/ttyS0 (1 - ...), and MODULE is the RIO-bus module number (1-30, usually 1-10), and AXIS is the RIO-bus axis number (1 - module size, usually 1-3)
	  */
	public void open(string url)
	{
		// The URL format is parsed by the native library. An invalid URL is reported as an error
		// code and raised by checkError.
		Dsa.checkError(DsaCIface.dsa_open_u(this.handle, url));
	}


	/** Open a DSA axis ressource
		@param etb (input) 
		@param axis (input) a value between 1 to 26 ('A' to 'Z')
	  */
	public void etcomOpen(ch.norlavik.edi.etb.v40.EtbBus etb, int axis)
	{
		// The axis is opened on the bus handle taken from the given EtbBus. A null etb throws
		// before any native call is made.
		Dsa.checkError(DsaCIface.dsa_etcom_open_e(this.handle, etb.getHandle(), axis));
	}

	/** Open a DSA axis ressource
		@param etb (input) 
		@param axis (input) a value between 1 to 26 ('A' to 'Z')
		@param flags (input) open option flags as described by DSA_OS_ET_??
			<br> 0   axis flags
			<br> 1  2^1    DSA_OS_ET_  _START_ECAM_SERVICES off(0x00) / on(0x02)
			<br> 2  2^2    DSA_OS_ET_  _FAST_CHECK off(0x00) / on(0x04)
			<br> 3  2^3    DSA_OS_ET_  _SAFE_OPEN off(0x00) / on(0x08)
			<br> 4  2^4    DSA_OS_ET_  _CLOSE_LINK_ON_ERROR off(0x00) / on(0x10)
	  */
	public void etcomOpen(ch.norlavik.edi.etb.v40.EtbBus etb, int axis, uint flags)
	{
		// The flags are passed through unchanged as a bit combination, for example 0x04 | 0x08 =
		// 0x0C.
		Dsa.checkError(DsaCIface.dsa_etcom_open_ef(this.handle, etb.getHandle(), axis, flags));
	}

	/** Sends a reset command to the axis.
	  */
	public void reset()
	{
		Dsa.checkError(DsaCIface.dsa_reset(this.handle));
	}

	/** Close a DSA axis ressource
	  */
	public void close()
	{
		// Forces a garbage collection and a short pause before the native close, so that
		// collectable objects still tied to this handle are processed first. Keep these two steps
		// ahead of dsa_close.
		System.GC.Collect();
		System.Threading.Thread.Sleep(10);

		// Runs after the collection and pause above. Any failure from the native close is raised
		// by Dsa.checkError.
		Dsa.checkError(DsaCIface.dsa_close(this.handle));
	}

	/** Gets the ETB bus that belongs to the axis.
	  */
	public ch.norlavik.edi.etb.v40.EtbBus getEtbBus()
	{
		// Starts empty. The native call fills it with the bus handle, which is then wrapped in a
		// new EtbBus object.
		nuint handle = new nuint();
		Dsa.checkError(DsaCIface.dsa_get_etb_bus(this.handle, ref handle));
		// A new wrapper is created on every call, so two calls return distinct objects around the
		// handle the native side reports.
		return new ch.norlavik.edi.etb.v40.EtbBus(handle);
	}

	/** gets EDI DMD data object
	  */
	public ch.norlavik.edi.dmd.v40.DmdData getDmdData()
	{
		nuint handle = new nuint();
		// Filled by the native call and wrapped in a new DmdData object on every call.
		Dsa.checkError(DsaCIface.dsa_get_dmd_data(this.handle, ref handle));
		return new ch.norlavik.edi.dmd.v40.DmdData(handle);
	}

	/** get etcom axis
	  */
	public int etcomGetEtbAxis()
	{
		int axis = 0;
		// The initial 0 is overwritten by the native call. It is returned as is only if the call
		// reports no error.
		Dsa.checkError(DsaCIface.dsa_etcom_get_etb_axis(this.handle, ref axis));
		return axis;
	}


	/** Check if DSA handle is open.
	  */
	public bool isOpen()
	{
		bool open = false;
		// Holds false unless the native call reports the handle as open. Errors are raised, not
		// mapped to false.
		Dsa.checkError(DsaCIface.dsa_is_open(this.handle, ref open));
		return open;
	}

	/** Get the attached motor type
		<br>
	@return motor type
	  */
	public int getMotorTyp()
	{
		int typ = 0;
		// The native call returns either a motor type (zero or above) or a negative error code in
		// the same value.
		typ = DsaCIface.dsa_get_motor_typ(this.handle);
		// Only negative values are treated as errors. Zero and positive values are returned
		// unchanged as the motor type.
		if (typ<0) Dsa.checkError(typ);
		return typ;
	}

	/** get error text
	  */
	public string getErrorText(int code)
	{
		// Capacity and maximum capacity are both 512, and the same 512 is passed to the native
		// call as the buffer size. If one of them changes, the others must change with it, so the
		// native side never writes more than the builder can hold.
		StringBuilder s = new StringBuilder(512, 512);
		Dsa.checkError(DsaCIface.dsa_get_error_text(this.handle, s, 512, code));
		return s.ToString();
	}

	/** get warning text
	  */
	public string getWarningText(int code)
	{
		StringBuilder s = new StringBuilder(512, 512);
		// Uses the same fixed 512-character buffer as getErrorText. The size given to the native
		// call must stay equal to the builder's capacity.
		Dsa.checkError(DsaCIface.dsa_get_warning_text(this.handle, s, 512, code));
		return s.ToString();
	}

	/** convert inc to iso
	  */
	public double convertToIso(int inc, int conv)
	{
		double inc2 = 0;
		// The native call writes the converted value through ref. The initial 0 is only a
		// placeholder, and no value is returned if checkError throws.
		Dsa.checkError(DsaCIface.dsa_convert_to_iso(this.handle, ref inc2, inc, conv));
        return inc2;

	}

	/** convert iso to inc
	  */
	public int convertFromIso(double iso, int conv)
	{
		int result = 0;
		// The integer result is written by the native call through ref. The conv argument selects
		// the kind of quantity being converted.
		Dsa.checkError(DsaCIface.dsa_convert_from_iso(this.handle, ref result, iso, conv));
        return result;
	}

	/** convert inc to iso
	  */
	public double convertInt32ToIso(int inc, int conv)
	{
		double result = 0;
		// Same pattern as convertToIso, with an explicit 32-bit integer input.
		Dsa.checkError(DsaCIface.dsa_convert_int32_to_iso(this.handle, ref result, inc, conv));
        return result;
	}

	/** convert iso to inc
	  */
	public int convertInt32FromIso(double iso, int conv)
	{
		int result = 0;
		Dsa.checkError(DsaCIface.dsa_convert_int32_from_iso(this.handle, ref result, iso, conv));
        return result;
	}

	/** convert inc to iso
	  */
	public double convertInt64ToIso(long inc, int conv)
	{
		double result = 0;
		// 64-bit integer input, for increment values that do not fit in int.
		Dsa.checkError(DsaCIface.dsa_convert_int64_to_iso(this.handle, ref result, inc, conv));
        return result;
	}

	/** convert iso to inc
	  */
	public long convertInt64FromIso(double iso, int conv)
	{
		long result = 0;
		Dsa.checkError(DsaCIface.dsa_convert_int64_from_iso(this.handle, ref result, iso, conv));
        return result;
	}

	/** convert inc to iso
	  */
	public double convertFloat32ToIso(System.Single inc, int conv)
	{
		double result = 0;
		Dsa.checkError(DsaCIface.dsa_convert_float32_to_iso(this.handle, ref result, inc, conv));
        return result;
	}

	/** convert iso to inc
	  */
	public System.Single convertFloat32FromIso(double iso, int conv)
	{
		System.Single result = 0;
		// The result is single precision, so the converted value is narrowed to float.
		Dsa.checkError(DsaCIface.dsa_convert_float32_from_iso(this.handle, ref result, iso, conv));
        return result;
	}

	/** convert inc to iso
	  */
	public double convertFloat64ToIso(double inc, int conv)
	{
		double result = 0;
		Dsa.checkError(DsaCIface.dsa_convert_float64_to_iso(this.handle, ref result, inc, conv));
        return result;
	}

	/** convert iso to inc
	  */
	public double convertFloat64FromIso(double iso, int conv)
	{
		double result = 0;
		// Both input and result are double here, unlike the integer variants.
		Dsa.checkError(DsaCIface.dsa_convert_float64_from_iso(this.handle, ref result, iso, conv));
        return result;
	}

	/** Get TO ISO factor
	   @param conv (input)
			<br>DSA_CONV_POSITION
			<br>DSA_CONV_VELOCITY
			<br>DSA_CONV_ACCELERATION
			<br>DSA_CONV_CURRENT
			<br>DSA_CONV_TIME
	  */
	public double getIncToIsoFactor(int conv)
	{
		double result = 0;
		// The native argument order differs from the convert calls: conv comes before the ref
		// result.
		Dsa.checkError(DsaCIface.dsa_get_inc_to_iso_factor(this.handle, conv, ref result));
        return result;
	}


   /** get info
     */
	public DsaInfo getInfo()
	{
        // The object is created here and filled in by the native call. A new instance is returned
        // on each call.
        DsaInfo result = new DsaInfo();
		Dsa.checkError(DsaCIface.dsa_get_info(this.handle, result));
        return result;
	}

	/** get status
     */
	public DsaStatus getStatus()
	{
        DsaStatus result = new DsaStatus();
		// A new status object is filled by the native call on every call, so each result is a
		// snapshot taken at that moment.
		Dsa.checkError(DsaCIface.dsa_get_status(this.handle, result));
        return result;
	}

}

}
