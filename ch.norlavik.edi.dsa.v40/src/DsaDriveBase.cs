/*
 * Declares the drive command set as an interface that extends DsaDeviceBase, so an implementing
 * class must provide every member here as well as those of DsaDeviceBase. Most operations come as
 * a family of overloads that share their leading arguments and differ in the tail: an int timeout,
 * nothing, a Dsa.Handler followed by an object, or a Dsa.Handler alone. Optional numeric arguments
 * are appended left to right, so shorter forms drop values from the end. Because those values are
 * double, float or long while the timeout is int, the argument types decide which form a call
 * binds to. All members return void except stageMappingIsActivated, which returns bool.
 */
namespace ch.norlavik.edi.dsa.v40
{


	// @cond hideFromDoxygen
	/// <summary>
	/// @ingroup dsanetCS
	/// tools and methods for a drive
	/// </summary>
	// @endcond
	public interface DsaDriveBase : DsaDeviceBase
	{
		// ReSharper disable InconsistentNaming
		void powerOn(int timeout);

		/// <summary>
		/// An interface cannot mark an overload as optional, so each implementing class must supply
		/// every shape of every family. Adding one overload here means each implementation needs a
		/// matching member before it compiles again.
		/// </summary>
		void powerOn();

		/// <summary>
		/// In the handler forms the Dsa.Handler always comes before the object, so the object can
		/// only be supplied together with a handler; the shorter form takes the handler alone.
		/// </summary>
		void powerOn(Dsa.Handler handler, object param);

		void powerOn(Dsa.Handler handler);

		/// <summary>
		/// Same family as the powering-on group, with no payload at all. A call such as
		/// powerOff(500) binds 500 to the timeout, because that is the only int parameter anywhere
		/// in the family.
		/// </summary>
		void powerOff(int timeout);

		void powerOff();

		void powerOff(Dsa.Handler handler, object param);

		void powerOff(Dsa.Handler handler);

		/// <summary>
		/// sidx is an int and flags a uint. A constant non-negative int such as 3 converts to uint
		/// implicitly, but an int variable needs an explicit cast, and a negative constant is
		/// rejected at compile time.
		/// </summary>
		void newSetpoint(int sidx, uint flags, int timeout);

		void newSetpoint(int sidx, uint flags);

		void newSetpoint(int sidx, uint flags, Dsa.Handler handler, object param);

		void newSetpoint(int sidx, uint flags, Dsa.Handler handler);

		/// <summary>
		/// These signatures match the newSetpoint group argument for argument, so changing the
		/// method name in a call compiles with no other edit; only the name selects which operation
		/// is requested.
		/// </summary>
		void changeSetpoint(int sidx, uint flags, int timeout);

		void changeSetpoint(int sidx, uint flags);

		void changeSetpoint(int sidx, uint flags, Dsa.Handler handler, object param);

		void changeSetpoint(int sidx, uint flags, Dsa.Handler handler);

		/// <summary>
		/// Takes no homing arguments itself. setHomingMethod, setHomingZeroSpeed and the other
		/// setHoming members further down are separate calls, each with its own timeout and handler
		/// forms.
		/// </summary>
		void homingStart(int timeout);

		void homingStart();

		void homingStart(Dsa.Handler handler, object param);

		void homingStart(Dsa.Handler handler);

		/// <summary>
		/// An int literal as pos widens to double. stepMotion(10) therefore passes 10.0 as pos
		/// using the no-timeout form, while stepMotion(10, 200) passes pos 10.0 with a timeout of
		/// 200.
		/// </summary>
		void stepMotion(double pos, int timeout);

		void stepMotion(double pos);

		void stepMotion(double pos, Dsa.Handler handler, object param);

		void stepMotion(double pos, Dsa.Handler handler);

		/// <summary>
		/// The motion values follow pos in the fixed order speed, acc, jerk. jerk can only be given
		/// after acc, and acc only after speed. All of them are double while timeout is int, which
		/// lets the compiler tell a trailing value from a timeout.
		/// </summary>
		void startProfiledMovement(double pos, double speed, double acc, double jerk, int timeout);

		void startProfiledMovement(double pos, double speed, double acc, double jerk);

		void startProfiledMovement(double pos, double speed, double acc, int timeout);

		void startProfiledMovement(double pos, double speed, double acc);

		/// <summary>
		/// Among the timeout forms there is no shape that takes pos and speed alone, so a second
		/// numeric argument is read as the timeout. startProfiledMovement(5.0, 100) binds 100 to
		/// the timeout. startProfiledMovement(5.0, 100.0) does not compile, because double has no
		/// implicit conversion to int. To pass a speed here, pass acc with it.
		/// </summary>
		void startProfiledMovement(double pos, int timeout);

		void startProfiledMovement(double pos);

		void startProfiledMovement(double pos, double speed, double acc, double jerk, Dsa.Handler handler, object param);

		void startProfiledMovement(double pos, double speed, double acc, double jerk, Dsa.Handler handler);

		void startProfiledMovement(double pos, double speed, double acc, Dsa.Handler handler, object param);

		void startProfiledMovement(double pos, double speed, double acc, Dsa.Handler handler);

		/// <summary>
		/// The handler forms do include a pos-and-speed shape, so speed without acc can be passed
		/// only when a handler is supplied.
		/// </summary>
		void startProfiledMovement(double pos, double speed, Dsa.Handler handler, object param);

		void startProfiledMovement(double pos, double speed, Dsa.Handler handler);

		void startProfiledMovement(double pos, Dsa.Handler handler, object param);

		void startProfiledMovement(double pos, Dsa.Handler handler);

		/// <summary>
		/// rx and ry are the two leading doubles and speed is optional, so the type of the third
		/// argument picks the overload. In startTiltMovement(0.1, 0.2, 50), 50 binds to the int
		/// timeout, because an exact int match beats the int-to-double conversion.
		/// startTiltMovement(0.1, 0.2, 50.0) passes 50.0 as speed.
		/// </summary>
		void startTiltMovement(double rx, double ry, double speed, int timeout);

		void startTiltMovement(double rx, double ry, int timeout);

		void startTiltMovement(double rx, double ry, double speed);

		void startTiltMovement(double rx, double ry);

		void startTiltMovement(double rx, double ry, double speed, Dsa.Handler handler, object param);

		void startTiltMovement(double rx, double ry, double speed, Dsa.Handler handler);

		void startTiltMovement(double rx, double ry, Dsa.Handler handler, object param);

		void startTiltMovement(double rx, double ry, Dsa.Handler handler);

		/// <summary>
		/// Has the same eight shapes and argument order as startTiltMovement, so the same
		/// third-argument rule applies: an int is a timeout and a double is speed. Only the method
		/// name separates the two families.
		/// </summary>
		void startRelativeTiltMovement(double rx, double ry, double speed, int timeout);

		void startRelativeTiltMovement(double rx, double ry, double speed);

		void startRelativeTiltMovement(double rx, double ry, int timeout);

		void startRelativeTiltMovement(double rx, double ry);

		void startRelativeTiltMovement(double rx, double ry, double speed, Dsa.Handler handler, object param);

		void startRelativeTiltMovement(double rx, double ry, double speed, Dsa.Handler handler);

		void startRelativeTiltMovement(double rx, double ry, Dsa.Handler handler, object param);

		void startRelativeTiltMovement(double rx, double ry, Dsa.Handler handler);

		/// <summary>
		/// Takes the same rx, ry pair as the tilt movements but no speed, so a third int argument
		/// is the timeout. setUserPosition further down is the single-value counterpart, taking one
		/// double.
		/// </summary>
		void setTiltUserPosition(double rx, double ry, int timeout);

		void setTiltUserPosition(double rx, double ry);

		void setTiltUserPosition(double rx, double ry, Dsa.Handler handler, object param);

		void setTiltUserPosition(double rx, double ry, Dsa.Handler handler);

		/// <summary>
		/// Mirrors startProfiledMovement with relativePos in place of pos. Unlike that family, its
		/// timeout forms cover every prefix, including relativePos with speed alone.
		/// startRelativeProfiledMovement(2.0, 3.0) therefore passes speed 3.0, where the same
		/// arguments to startProfiledMovement would not compile.
		/// </summary>
		void startRelativeProfiledMovement(double relativePos, double speed, double acc, double jerk, int timeout);

		void startRelativeProfiledMovement(double relativePos, double speed, double acc, double jerk);

		void startRelativeProfiledMovement(double relativePos, double speed, double acc, int timeout);

		void startRelativeProfiledMovement(double relativePos, double speed, double acc);

		/// <summary>
		/// startRelativeProfiledMovement(2.0, 3.0, 100) binds 100 to the timeout. Writing 100.0
		/// instead selects the relativePos, speed, acc form and leaves the timeout out.
		/// </summary>
		void startRelativeProfiledMovement(double relativePos, double speed, int timeout);

		void startRelativeProfiledMovement(double relativePos, double speed);

		void startRelativeProfiledMovement(double relativePos, int timeout);

		void startRelativeProfiledMovement(double relativePos);

		void startRelativeProfiledMovement(double relativePos, double speed, double acc, double jerk, Dsa.Handler handler, object param);

		void startRelativeProfiledMovement(double relativePos, double speed, double acc, double jerk, Dsa.Handler handler);

		void startRelativeProfiledMovement(double relativePos, double speed, double acc, Dsa.Handler handler, object param);

		void startRelativeProfiledMovement(double relativePos, double speed, double acc, Dsa.Handler handler);

		void startRelativeProfiledMovement(double relativePos, double speed, Dsa.Handler handler, object param);

		void startRelativeProfiledMovement(double relativePos, double speed, Dsa.Handler handler);

		void startRelativeProfiledMovement(double relativePos, Dsa.Handler handler, object param);

		void startRelativeProfiledMovement(double relativePos, Dsa.Handler handler);

		/// <summary>
		/// depth is an int placed ahead of pos, and speed, acc and jerk follow as optional doubles.
		/// Because the timeout is also int, setProfiledMovement(1, 2, 3) passes depth 1, pos 2.0
		/// and timeout 3, not a speed: the exact int match wins over the double speed overload.
		/// </summary>
		void setProfiledMovement(int depth, double pos, double speed, double acc, double jerk, int timeout);

		void setProfiledMovement(int depth, double pos, double speed, double acc, double jerk);

		void setProfiledMovement(int depth, double pos, double speed, double acc, int timeout);

		void setProfiledMovement(int depth, double pos, double speed, double acc);

		void setProfiledMovement(int depth, double pos, double speed, int timeout);

		void setProfiledMovement(int depth, double pos, double speed);

		void setProfiledMovement(int depth, double pos, int timeout);

		void setProfiledMovement(int depth, double pos);

		void setProfiledMovement(int depth, double pos, double speed, double acc, double jerk, Dsa.Handler handler, object param);

		void setProfiledMovement(int depth, double pos, double speed, double acc, double jerk, Dsa.Handler handler);

		void setProfiledMovement(int depth, double pos, double speed, double acc, Dsa.Handler handler, object param);

		void setProfiledMovement(int depth, double pos, double speed, double acc, Dsa.Handler handler);

		void setProfiledMovement(int depth, double pos, double speed, Dsa.Handler handler, object param);

		void setProfiledMovement(int depth, double pos, double speed, Dsa.Handler handler);

		void setProfiledMovement(int depth, double pos, Dsa.Handler handler, object param);

		void setProfiledMovement(int depth, double pos, Dsa.Handler handler);

		/// <summary>
		/// Takes only a file name. The stage-mapping members have no timeout or handler overloads,
		/// unlike the motion and setter families around them.
		/// </summary>
		void stageMappingDownload(string fileName);

		void stageMappingUpload(string fileName);

		void stageMappingActivate();

		void stageMappingDeactivate();

		/// <summary>
		/// This is the one member of the interface with a non-void return. Callers can query it
		/// around the activate and deactivate calls, which themselves return nothing.
		/// </summary>
		bool stageMappingIsActivated();

		/// <summary>
		/// depth is the int first argument, followed by five double coefficients in the fixed order
		/// yk1, yk2, xk, xk1, xk2. All five share one type, so a swapped pair still compiles and
		/// the compiler gives no help with their order. A seventh, int argument selects the timeout
		/// form.
		/// </summary>
		void setAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, int timeout);

		void setAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff);

		void setAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler, object param);

		void setAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler);

		/// <summary>
		/// Its signature is identical to setAdvancedFilter, and so are those of the Rx and Ry
		/// families that follow. Moving a call between the four names changes which filter it
		/// addresses without any compile error.
		/// </summary>
		void setTiltAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, int timeout);

		void setTiltAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff);

		void setTiltAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler, object param);

		void setTiltAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler);

		void setRxAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, int timeout);

		void setRxAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff);

		void setRxAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler, object param);

		void setRxAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler);

		void setRyAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, int timeout);

		void setRyAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff);

		void setRyAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler, object param);

		void setRyAdvancedFilter(int depth, double yk1_coeff, double yk2_coeff, double xk_coeff, double xk1_coeff, double xk2_coeff, Dsa.Handler handler);

		/// <summary>
		/// Both parameters are int. waitWindowZxt(2, 1000) reads as inWindowMode 2 with timeout
		/// 1000, and a reversed pair compiles just as well.
		/// </summary>
		void waitWindowZxt(int inWindowMode, int timeout);

		void waitWindowZxt(int inWindowMode);

		void waitWindowZxt(int inWindowMode, Dsa.Handler handler, object param);

		void waitWindowZxt(int inWindowMode, Dsa.Handler handler);

		/// <summary>
		/// From here on most setters share one shape: a single value, then an int timeout or a
		/// handler. For double-valued setters an int literal on its own still lands in the value
		/// slot, so setCLProportionalGain(3) passes 3.0, but a second int becomes the timeout.
		/// </summary>
		void setCLProportionalGain(double gain, int timeout);

		void setCLProportionalGain(double gain);

		void setCLProportionalGain(double gain, Dsa.Handler handler, object param);

		void setCLProportionalGain(double gain, Dsa.Handler handler);

		void setCLIntegratorGain(double gain, int timeout);

		void setCLIntegratorGain(double gain);

		void setCLIntegratorGain(double gain, Dsa.Handler handler, object param);

		void setCLIntegratorGain(double gain, Dsa.Handler handler);

		void setCLCurrentLimit(double cur, int timeout);

		void setCLCurrentLimit(double cur);

		void setCLCurrentLimit(double cur, Dsa.Handler handler, object param);

		void setCLCurrentLimit(double cur, Dsa.Handler handler);

		/// <summary>
		/// The I2t current limit and the I2t time limit are set by two separate members, each
		/// taking one double; no member here sets both in one call.
		/// </summary>
		void setCLI2tCurrentLimit(double cur, int timeout);

		void setCLI2tCurrentLimit(double cur);

		void setCLI2tCurrentLimit(double cur, Dsa.Handler handler, object param);

		void setCLI2tCurrentLimit(double cur, Dsa.Handler handler);

		void setCLI2tTimeLimit(double tim, int timeout);

		void setCLI2tTimeLimit(double tim);

		void setCLI2tTimeLimit(double tim, Dsa.Handler handler, object param);

		void setCLI2tTimeLimit(double tim, Dsa.Handler handler);

		void setBrakeDeceleration(double dec, int timeout);

		void setBrakeDeceleration(double dec);

		void setBrakeDeceleration(double dec, Dsa.Handler handler, object param);

		void setBrakeDeceleration(double dec, Dsa.Handler handler);

		void setCameValue(double factor, int timeout);

		void setCameValue(double factor);

		void setCameValue(double factor, Dsa.Handler handler, object param);

		void setCameValue(double factor, Dsa.Handler handler);

		/// <summary>
		/// Int-valued setters such as this one take their value and the timeout as two ints.
		/// setSwitchLimitMode(1, 500) is mode 1 with timeout 500, while setSwitchLimitMode(1)
		/// passes the mode alone.
		/// </summary>
		void setSwitchLimitMode(int mode, int timeout);

		void setSwitchLimitMode(int mode);

		void setSwitchLimitMode(int mode, Dsa.Handler handler, object param);

		void setSwitchLimitMode(int mode, Dsa.Handler handler);

		void setEnableInputMode(int mode, int timeout);

		void setEnableInputMode(int mode);

		void setEnableInputMode(int mode, Dsa.Handler handler, object param);

		void setEnableInputMode(int mode, Dsa.Handler handler);

		void setPositionWindowTime(double tim, int timeout);

		void setPositionWindowTime(double tim);

		void setPositionWindowTime(double tim, Dsa.Handler handler, object param);

		void setPositionWindowTime(double tim, Dsa.Handler handler);

		void setPositionWindow(double win, int timeout);

		void setPositionWindow(double win);

		void setPositionWindow(double win, Dsa.Handler handler, object param);

		void setPositionWindow(double win, Dsa.Handler handler);

		void setFollowingErrorWindow(double pos, int timeout);

		void setFollowingErrorWindow(double pos);

		void setFollowingErrorWindow(double pos, Dsa.Handler handler, object param);

		void setFollowingErrorWindow(double pos, Dsa.Handler handler);

		void setDriveControlMode(int mode, int timeout);

		void setDriveControlMode(int mode);

		void setDriveControlMode(int mode, Dsa.Handler handler, object param);

		void setDriveControlMode(int mode, Dsa.Handler handler);

		/// <summary>
		/// Pairs with setCtrlSourceTypeEx below, which adds an int sidx in front. Since every
		/// parameter is int, setCtrlSourceType(2, 1) means typ 2 with timeout 1, not sidx 2 with
		/// typ 1, and choosing the wrong name of the pair compiles silently.
		/// </summary>
		void setCtrlSourceType(int typ, int timeout);

		void setCtrlSourceType(int typ);

		void setCtrlSourceType(int typ, Dsa.Handler handler, object param);

		void setCtrlSourceType(int typ, Dsa.Handler handler);

		/// <summary>
		/// The Ex form puts sidx first and typ second, then the timeout, so it takes three ints.
		/// The same Ex pattern repeats for setCtrlSourceIndexEx, setCtrlOffsetEx and setCtrlGainEx.
		/// </summary>
		void setCtrlSourceTypeEx(int sidx, int typ, int timeout);

		void setCtrlSourceTypeEx(int sidx, int typ);

		void setCtrlSourceTypeEx(int sidx, int typ, Dsa.Handler handler, object param);

		void setCtrlSourceTypeEx(int sidx, int typ, Dsa.Handler handler);

		void setCtrlSourceIndex(int index, int timeout);

		void setCtrlSourceIndex(int index);

		void setCtrlSourceIndex(int index, Dsa.Handler handler, object param);

		void setCtrlSourceIndex(int index, Dsa.Handler handler);

		void setCtrlSourceIndexEx(int sidx, int index, int timeout);

		void setCtrlSourceIndexEx(int sidx, int index);

		void setCtrlSourceIndexEx(int sidx, int index, Dsa.Handler handler, object param);

		void setCtrlSourceIndexEx(int sidx, int index, Dsa.Handler handler);

		/// <summary>
		/// offset is an int here, while the encoder offsets further down are double. A fractional
		/// value needs an explicit cast, which truncates it.
		/// </summary>
		void setCtrlOffset(int offset, int timeout);

		void setCtrlOffset(int offset);

		void setCtrlOffset(int offset, Dsa.Handler handler, object param);

		void setCtrlOffset(int offset, Dsa.Handler handler);

		void setCtrlOffsetEx(int sidx, int offset, int timeout);

		void setCtrlOffsetEx(int sidx, int offset);

		void setCtrlOffsetEx(int sidx, int offset, Dsa.Handler handler, object param);

		void setCtrlOffsetEx(int sidx, int offset, Dsa.Handler handler);

		/// <summary>
		/// Unlike the other Ctrl setters, the value is a double. setCtrlGain(1, 2) passes gain 1.0
		/// with timeout 2, while setCtrlGainEx(1, 2) passes sidx 1 and gain 2.0 with no timeout.
		/// </summary>
		void setCtrlGain(double gain, int timeout);

		void setCtrlGain(double gain);

		void setCtrlGain(double gain, Dsa.Handler handler, object param);

		void setCtrlGain(double gain, Dsa.Handler handler);

		void setCtrlGainEx(int sidx, double gain, int timeout);

		void setCtrlGainEx(int sidx, double gain);

		void setCtrlGainEx(int sidx, double gain, Dsa.Handler handler, object param);

		void setCtrlGainEx(int sidx, double gain, Dsa.Handler handler);

		void setDisplayMode(int mode, int timeout);

		void setDisplayMode(int mode);

		void setDisplayMode(int mode, Dsa.Handler handler, object param);

		void setDisplayMode(int mode, Dsa.Handler handler);

		void setIndirectRegisterIdx(int idx, int timeout);

		void setIndirectRegisterIdx(int idx);

		void setIndirectRegisterIdx(int idx, Dsa.Handler handler, object param);

		void setIndirectRegisterIdx(int idx, Dsa.Handler handler);

		void setEncoderIndexDistance(double pos, int timeout);

		void setEncoderIndexDistance(double pos);

		void setEncoderIndexDistance(double pos, Dsa.Handler handler, object param);

		void setEncoderIndexDistance(double pos, Dsa.Handler handler);

		/// <summary>
		/// Phase 1 and phase 2 each have their own factor setter and offset setter: four families
		/// with the same double-value-then-timeout shape, told apart only by name.
		/// </summary>
		void setEncoderPhase1Factor(double factor, int timeout);

		void setEncoderPhase1Factor(double factor);

		void setEncoderPhase1Factor(double factor, Dsa.Handler handler, object param);

		void setEncoderPhase1Factor(double factor, Dsa.Handler handler);

		void setEncoderPhase1Offset(double offset, int timeout);

		void setEncoderPhase1Offset(double offset);

		void setEncoderPhase1Offset(double offset, Dsa.Handler handler, object param);

		void setEncoderPhase1Offset(double offset, Dsa.Handler handler);

		void setEncoderPhase2Factor(double factor, int timeout);

		void setEncoderPhase2Factor(double factor);

		void setEncoderPhase2Factor(double factor, Dsa.Handler handler, object param);

		void setEncoderPhase2Factor(double factor, Dsa.Handler handler);

		void setEncoderPhase2Offset(double offset, int timeout);

		void setEncoderPhase2Offset(double offset);

		void setEncoderPhase2Offset(double offset, Dsa.Handler handler, object param);

		void setEncoderPhase2Offset(double offset, Dsa.Handler handler);

		/// <summary>
		/// invert is declared double, so a bool cannot be passed; callers supply a number.
		/// </summary>
		void setEncoderInversion(double invert, int timeout);

		void setEncoderInversion(double invert);

		void setEncoderInversion(double invert, Dsa.Handler handler, object param);

		void setEncoderInversion(double invert, Dsa.Handler handler);

		void setHomeOffset(double pos, int timeout);

		void setHomeOffset(double pos);

		void setHomeOffset(double pos, Dsa.Handler handler, object param);

		void setHomeOffset(double pos, Dsa.Handler handler);

		/// <summary>
		/// The homing setters mix value types. setHomingMethod and setHomingFineTuningMode take int
		/// modes and the rest take doubles, so setHomingMethod(3, 100) is mode 3 with timeout 100.
		/// </summary>
		void setHomingMethod(int mode, int timeout);

		void setHomingMethod(int mode);

		void setHomingMethod(int mode, Dsa.Handler handler, object param);

		void setHomingMethod(int mode, Dsa.Handler handler);

		void setHomingZeroSpeed(double vel, int timeout);

		void setHomingZeroSpeed(double vel);

		void setHomingZeroSpeed(double vel, Dsa.Handler handler, object param);

		void setHomingZeroSpeed(double vel, Dsa.Handler handler);

		void setHomingAcceleration(double acc, int timeout);

		void setHomingAcceleration(double acc);

		void setHomingAcceleration(double acc, Dsa.Handler handler, object param);

		void setHomingAcceleration(double acc, Dsa.Handler handler);

		void setHomingFollowingLimit(double win, int timeout);

		void setHomingFollowingLimit(double win);

		void setHomingFollowingLimit(double win, Dsa.Handler handler, object param);

		void setHomingFollowingLimit(double win, Dsa.Handler handler);

		void setHomingCurrentLimit(double cur, int timeout);

		void setHomingCurrentLimit(double cur);

		void setHomingCurrentLimit(double cur, Dsa.Handler handler, object param);

		void setHomingCurrentLimit(double cur, Dsa.Handler handler);

		void setHomingSwitchMvt(double pos, int timeout);

		void setHomingSwitchMvt(double pos);

		void setHomingSwitchMvt(double pos, Dsa.Handler handler, object param);

		void setHomingSwitchMvt(double pos, Dsa.Handler handler);

		void setHomingIndexMvt(double pos, int timeout);

		void setHomingIndexMvt(double pos);

		void setHomingIndexMvt(double pos, Dsa.Handler handler, object param);

		void setHomingIndexMvt(double pos, Dsa.Handler handler);

		void setHomingFineTuningMode(int mode, int timeout);

		void setHomingFineTuningMode(int mode);

		void setHomingFineTuningMode(int mode, Dsa.Handler handler, object param);

		void setHomingFineTuningMode(int mode, Dsa.Handler handler);

		void setHomingFineTuningValue(double phase, int timeout);

		void setHomingFineTuningValue(double phase);

		void setHomingFineTuningValue(double phase, Dsa.Handler handler, object param);

		void setHomingFineTuningValue(double phase, Dsa.Handler handler);

		void setHomingFixedMvt(double pos, int timeout);

		void setHomingFixedMvt(double pos);

		void setHomingFixedMvt(double pos, Dsa.Handler handler, object param);

		void setHomingFixedMvt(double pos, Dsa.Handler handler);

		/// <summary>
		/// setInitMode takes an int, while the other Init setters that follow take doubles. Each
		/// one is a separate call with the usual timeout and handler shapes.
		/// </summary>
		void setInitMode(int typ, int timeout);

		void setInitMode(int typ);

		void setInitMode(int typ, Dsa.Handler handler, object param);

		void setInitMode(int typ, Dsa.Handler handler);

		void setInitPulseLevel(double cur, int timeout);

		void setInitPulseLevel(double cur);

		void setInitPulseLevel(double cur, Dsa.Handler handler, object param);

		void setInitPulseLevel(double cur, Dsa.Handler handler);

		void setInitMaxCurrent(double cur, int timeout);

		void setInitMaxCurrent(double cur);

		void setInitMaxCurrent(double cur, Dsa.Handler handler, object param);

		void setInitMaxCurrent(double cur, Dsa.Handler handler);

		void setInitInitialPhase(double cal, int timeout);

		void setInitInitialPhase(double cal);

		void setInitInitialPhase(double cal, Dsa.Handler handler, object param);

		void setInitInitialPhase(double cal, Dsa.Handler handler);

		void setInitFinalPhase(double cal, int timeout);

		void setInitFinalPhase(double cal);

		void setInitFinalPhase(double cal, Dsa.Handler handler, object param);

		void setInitFinalPhase(double cal, Dsa.Handler handler);

		void setInitTime(double tim, int timeout);

		void setInitTime(double tim);

		void setInitTime(double tim, Dsa.Handler handler, object param);

		void setInitTime(double tim, Dsa.Handler handler);

		/// <summary>
		/// outp is a uint, so a constant such as 5 converts implicitly but an int variable needs a
		/// cast. setXDigitalOutput, initTrigger and the mask setters further down take uint in the
		/// same way.
		/// </summary>
		void setDigitalOutput(uint outp, int timeout);

		void setDigitalOutput(uint outp);

		void setDigitalOutput(uint outp, Dsa.Handler handler, object param);

		void setDigitalOutput(uint outp, Dsa.Handler handler);

		void setAnalogOutput(double outp, int timeout);

		void setAnalogOutput(double outp);

		void setAnalogOutput(double outp, Dsa.Handler handler, object param);

		void setAnalogOutput(double outp, Dsa.Handler handler);

		/// <summary>
		/// This family has no form without sidx. sidx comes first, then typ, then the timeout, all
		/// int, so setMonSourceType(0, 5, 100) is sidx 0, typ 5, timeout 100. setMonSourceIndex
		/// keeps the same order.
		/// </summary>
		void setMonSourceType(int sidx, int typ, int timeout);

		void setMonSourceType(int sidx, int typ);

		void setMonSourceType(int sidx, int typ, Dsa.Handler handler, object param);

		void setMonSourceType(int sidx, int typ, Dsa.Handler handler);

		void setMonSourceIndex(int sidx, int index, int timeout);

		void setMonSourceIndex(int sidx, int index);

		void setMonSourceIndex(int sidx, int index, Dsa.Handler handler, object param);

		void setMonSourceIndex(int sidx, int index, Dsa.Handler handler);

		void setMotorKTFactor(double kt, int timeout);

		void setMotorKTFactor(double kt);

		void setMotorKTFactor(double kt, Dsa.Handler handler, object param);

		void setMotorKTFactor(double kt, Dsa.Handler handler);

		void setMotorPhaseCorrection(int mode, int timeout);

		void setMotorPhaseCorrection(int mode);

		void setMotorPhaseCorrection(int mode, Dsa.Handler handler, object param);

		void setMotorPhaseCorrection(int mode, Dsa.Handler handler);

		void setSoftwareCurrentLimit(double cur, int timeout);

		void setSoftwareCurrentLimit(double cur);

		void setSoftwareCurrentLimit(double cur, Dsa.Handler handler, object param);

		void setSoftwareCurrentLimit(double cur, Dsa.Handler handler);

		void setVelocityErrorLimit(double vel, int timeout);

		void setVelocityErrorLimit(double vel);

		void setVelocityErrorLimit(double vel, Dsa.Handler handler, object param);

		void setVelocityErrorLimit(double vel, Dsa.Handler handler);

		void setPLProportionalGain(double gain, int timeout);

		void setPLProportionalGain(double gain);

		void setPLProportionalGain(double gain, Dsa.Handler handler, object param);

		void setPLProportionalGain(double gain, Dsa.Handler handler);

		/// <summary>
		/// The Ex PL setters put an int subAxis in front of the double gain.
		/// setPLProportionalGainEx(1, 2.5) addresses subAxis 1, while setPLProportionalGain(1, 25)
		/// means gain 1.0 with timeout 25.
		/// </summary>
		void setPLProportionalGainEx(int subAxis, double gain, int timeout);

		void setPLProportionalGainEx(int subAxis, double gain);

		void setPLProportionalGainEx(int subAxis, double gain, Dsa.Handler handler, object param);

		void setPLProportionalGainEx(int subAxis, double gain, Dsa.Handler handler);

		/// <summary>
		/// mode is int, like the timeout, so a reversed pair compiles. The neighbouring PL gain and
		/// limitation setters take doubles instead.
		/// </summary>
		void setPLIntegratorMode(int mode, int timeout);

		void setPLIntegratorMode(int mode);

		void setPLIntegratorMode(int mode, Dsa.Handler handler, object param);

		void setPLIntegratorMode(int mode, Dsa.Handler handler);

		void setPLIntegratorGain(double gain, int timeout);

		void setPLIntegratorGain(double gain);

		void setPLIntegratorGain(double gain, Dsa.Handler handler, object param);

		void setPLIntegratorGain(double gain, Dsa.Handler handler);

		void setPLIntegratorGainEx(int subAxis, double gain, int timeout);

		void setPLIntegratorGainEx(int subAxis, double gain);

		void setPLIntegratorGainEx(int subAxis, double gain, Dsa.Handler handler, object param);

		void setPLIntegratorGainEx(int subAxis, double gain, Dsa.Handler handler);

		void setPLIntegratorLimitation(double limit, int timeout);

		void setPLIntegratorLimitation(double limit);

		void setPLIntegratorLimitation(double limit, Dsa.Handler handler, object param);

		void setPLIntegratorLimitation(double limit, Dsa.Handler handler);

		void setPLAntiWindupGain(double gain, int timeout);

		void setPLAntiWindupGain(double gain);

		void setPLAntiWindupGain(double gain, Dsa.Handler handler, object param);

		void setPLAntiWindupGain(double gain, Dsa.Handler handler);

		void setPLAccFeedforwardGain(double gain, int timeout);

		void setPLAccFeedforwardGain(double gain);

		void setPLAccFeedforwardGain(double gain, Dsa.Handler handler, object param);

		void setPLAccFeedforwardGain(double gain, Dsa.Handler handler);

		void setPLSpeedFeedbackGain(double gain, int timeout);

		void setPLSpeedFeedbackGain(double gain);

		void setPLSpeedFeedbackGain(double gain, Dsa.Handler handler, object param);

		void setPLSpeedFeedbackGain(double gain, Dsa.Handler handler);

		void setPLSpeedFeedbackGainEx(int subAxis, double gain, int timeout);

		void setPLSpeedFeedbackGainEx(int subAxis, double gain);

		void setPLSpeedFeedbackGainEx(int subAxis, double gain, Dsa.Handler handler, object param);

		void setPLSpeedFeedbackGainEx(int subAxis, double gain, Dsa.Handler handler);

		void setTtlSpedFilter(double factor, int timeout);

		void setTtlSpedFilter(double factor);

		void setTtlSpedFilter(double factor, Dsa.Handler handler, object param);

		void setTtlSpedFilter(double factor, Dsa.Handler handler);

		/// <summary>
		/// The setters from here to setJerkTime all take an int sidx first and have no form without
		/// it. Only the value type differs: int for setProfileType and setMvtLktNumber, double for
		/// the rest.
		/// </summary>
		void setProfileType(int sidx, int typ, int timeout);

		void setProfileType(int sidx, int typ);

		void setProfileType(int sidx, int typ, Dsa.Handler handler, object param);

		void setProfileType(int sidx, int typ, Dsa.Handler handler);

		/// <summary>
		/// setMvtLktTime(0, 5, 100) passes sidx 0, time 5.0 and timeout 100, because only the
		/// three-argument timeout form fits those arguments.
		/// </summary>
		void setMvtLktTime(int sidx, double time, int timeout);

		void setMvtLktTime(int sidx, double time);

		void setMvtLktTime(int sidx, double time, Dsa.Handler handler, object param);

		void setMvtLktTime(int sidx, double time, Dsa.Handler handler);

		void setMvtLktNumber(int sidx, int number, int timeout);

		void setMvtLktNumber(int sidx, int number);

		void setMvtLktNumber(int sidx, int number, Dsa.Handler handler, object param);

		void setMvtLktNumber(int sidx, int number, Dsa.Handler handler);

		/// <summary>
		/// Target position, velocity, acceleration and jerk time are each written by a separate
		/// sidx-indexed call. Setting all four takes four calls, each with its own timeout or
		/// handler.
		/// </summary>
		void setTargetPosition(int sidx, double pos, int timeout);

		void setTargetPosition(int sidx, double pos);

		void setTargetPosition(int sidx, double pos, Dsa.Handler handler, object param);

		void setTargetPosition(int sidx, double pos, Dsa.Handler handler);

		void setProfileVelocity(int sidx, double vel, int timeout);

		void setProfileVelocity(int sidx, double vel);

		void setProfileVelocity(int sidx, double vel, Dsa.Handler handler, object param);

		void setProfileVelocity(int sidx, double vel, Dsa.Handler handler);

		void setProfileAcceleration(int sidx, double acc, int timeout);

		void setProfileAcceleration(int sidx, double acc);

		void setProfileAcceleration(int sidx, double acc, Dsa.Handler handler, object param);

		void setProfileAcceleration(int sidx, double acc, Dsa.Handler handler);

		void setJerkTime(int sidx, double tim, int timeout);

		void setJerkTime(int sidx, double tim);

		void setJerkTime(int sidx, double tim, Dsa.Handler handler, object param);

		void setJerkTime(int sidx, double tim, Dsa.Handler handler);

		void setConcatenatedMvt(int concat, int timeout);

		void setConcatenatedMvt(int concat);

		void setConcatenatedMvt(int concat, Dsa.Handler handler, object param);

		void setConcatenatedMvt(int concat, Dsa.Handler handler);

		void setMaxPositionRangeLimit(double pos, int timeout);

		void setMaxPositionRangeLimit(double pos);

		void setMaxPositionRangeLimit(double pos, Dsa.Handler handler, object param);

		void setMaxPositionRangeLimit(double pos, Dsa.Handler handler);

		/// <summary>
		/// flags is a uint, like the flags of newSetpoint, so an int variable needs a cast while a
		/// non-negative constant converts implicitly.
		/// </summary>
		void setProfileLimitMode(uint flags, int timeout);

		void setProfileLimitMode(uint flags);

		void setProfileLimitMode(uint flags, Dsa.Handler handler, object param);

		void setProfileLimitMode(uint flags, Dsa.Handler handler);

		/// <summary>
		/// The minimum and maximum limits are set in two independent calls with identical shapes,
		/// so passing one value to the other method compiles without complaint.
		/// </summary>
		void setMinSoftPositionLimit(double pos, int timeout);

		void setMinSoftPositionLimit(double pos);

		void setMinSoftPositionLimit(double pos, Dsa.Handler handler, object param);

		void setMinSoftPositionLimit(double pos, Dsa.Handler handler);

		void setMaxSoftPositionLimit(double pos, int timeout);

		void setMaxSoftPositionLimit(double pos);

		void setMaxSoftPositionLimit(double pos, Dsa.Handler handler, object param);

		void setMaxSoftPositionLimit(double pos, Dsa.Handler handler);

		void setXDigitalOutput(uint outp, int timeout);

		void setXDigitalOutput(uint outp);

		void setXDigitalOutput(uint outp, Dsa.Handler handler, object param);

		void setXDigitalOutput(uint outp, Dsa.Handler handler);

		/// <summary>
		/// Each of the four X analog outputs has its own method rather than an index argument; the
		/// output is chosen by the digit in the name, 1 to 4.
		/// </summary>
		void setXAnalogOutput1(double outp, int timeout);

		void setXAnalogOutput1(double outp);

		void setXAnalogOutput1(double outp, Dsa.Handler handler, object param);

		void setXAnalogOutput1(double outp, Dsa.Handler handler);

		void setXAnalogOutput2(double outp, int timeout);

		void setXAnalogOutput2(double outp);

		void setXAnalogOutput2(double outp, Dsa.Handler handler, object param);

		void setXAnalogOutput2(double outp, Dsa.Handler handler);

		void setXAnalogOutput3(double outp, int timeout);

		void setXAnalogOutput3(double outp);

		void setXAnalogOutput3(double outp, Dsa.Handler handler, object param);

		void setXAnalogOutput3(double outp, Dsa.Handler handler);

		void setXAnalogOutput4(double outp, int timeout);

		void setXAnalogOutput4(double outp);

		void setXAnalogOutput4(double outp, Dsa.Handler handler, object param);

		void setXAnalogOutput4(double outp, Dsa.Handler handler);

		/// <summary>
		/// All target values travel in one double array. The signature fixes neither its length nor
		/// what each element addresses.
		/// </summary>
		void startMovement(double[] targets, int timeout);

		void startMovement(double[] targets);

		void startMovement(double[] targets, Dsa.Handler handler, object param);

		void startMovement(double[] targets, Dsa.Handler handler);

		/// <summary>
		/// The download members from here to setSequenceVersion have only timeout and no-argument
		/// forms, or a file name; none of them takes a handler.
		/// </summary>
		void startDownloadSequence(int timeout);

		void startDownloadSequence();

		/// <summary>
		/// Four int parameters come in a row, typ, start_idx, end_idx and sidx, followed by the int
		/// timeout. Any permutation of them compiles, so the order has to be kept by hand. The
		/// four-argument form leaves out only the timeout.
		/// </summary>
		void startDownloadRegister(int typ, int start_idx, int end_idx, int sidx, int timeout);

		void startDownloadRegister(int typ, int start_idx, int end_idx, int sidx);

		/// <summary>
		/// Seven overloads differ only in the element type of the array, and each requires a
		/// timeout. Arrays of value types do not convert into one another, so an int[] argument
		/// binds exactly to the int[] overload, while a bare null as the first argument is
		/// ambiguous among them and does not compile.
		/// </summary>
		void downloadData(byte[] datas, int timeout);

		void downloadData(int[] datas, int timeout);

		void downloadData(uint[] datas, int timeout);

		void downloadData(long[] datas, int timeout);

		void downloadData(ulong[] datas, int timeout);

		void downloadData(float[] datas, int timeout);

		void downloadData(double[] datas, int timeout);

		/// <summary>
		/// Two forms exist: a file name alone, or a file name with a uint flag. setSequenceVersion
		/// likewise takes only a file name.
		/// </summary>
		void downloadCompiledSequence(string fileName);

		void downloadCompiledSequence(string fileName, uint flag);

		void setSequenceVersion(string fileName);

		/// <summary>
		/// slope is a float while offset is a double. A double variable passed as slope needs an
		/// explicit cast or an f-suffixed literal, while an int literal such as 2 converts
		/// implicitly into either parameter.
		/// </summary>
		void userStretchEnable(double offset, float slope, int timeout);

		void userStretchEnable(double offset, float slope);

		/// <summary>
		/// Has no payload; disable comes in the same four shapes as enable, with the timeout forms
		/// of both declared before their handler forms.
		/// </summary>
		void userStretchDisable(int timeout);

		void userStretchDisable();

		void userStretchEnable(double offset, float slope, Dsa.Handler handler, object param);

		void userStretchEnable(double offset, float slope, Dsa.Handler handler);

		void userStretchDisable(Dsa.Handler handler, object param);

		void userStretchDisable(Dsa.Handler handler);

		/// <summary>
		/// dout and fdout are both uint and adjacent, so exchanging them compiles; the timeout is
		/// the only int.
		/// </summary>
		void initTrigger(uint dout, uint fdout, int timeout);

		void initTrigger(uint dout, uint fdout);

		void initTrigger(uint dout, uint fdout, Dsa.Handler handler, object param);

		void initTrigger(uint dout, uint fdout, Dsa.Handler handler);

		/// <summary>
		/// Two bools frame two ints: moving, start_line, line_nb, ereport, then timeout.
		/// enableTrigger(true, 0, 10, false, 500) gives start_line 0, line_nb 10, ereport false and
		/// timeout 500. Swapping start_line and line_nb also compiles.
		/// </summary>
		void enableTrigger(bool moving, int start_line, int line_nb, bool ereport, int timeout);

		void enableTrigger(bool moving, int start_line, int line_nb, bool ereport);

		void enableTrigger(bool moving, int start_line, int line_nb, bool ereport, Dsa.Handler handler, object param);

		void enableTrigger(bool moving, int start_line, int line_nb, bool ereport, Dsa.Handler handler);

		/// <summary>
		/// Inserts missedEventEnable between line_nb and ereport, which puts two bools side by
		/// side. enableTriggerEx(true, 0, 10, true, false) sets missedEventEnable true and ereport
		/// false, and reversing those two still compiles.
		/// </summary>
		void enableTriggerEx(bool moving, int start_line, int line_nb, bool missedEventEnable, bool ereport, int timeout);

		void enableTriggerEx(bool moving, int start_line, int line_nb, bool missedEventEnable, bool ereport);

		void enableTriggerEx(bool moving, int start_line, int line_nb, bool missedEventEnable, bool ereport, Dsa.Handler handler, object param);

		void enableTriggerEx(bool moving, int start_line, int line_nb, bool missedEventEnable, bool ereport, Dsa.Handler handler);

		/// <summary>
		/// Both flags are bool, so disableTrigger(false, true) is moving false and ereport true;
		/// their order is the only thing that tells them apart.
		/// </summary>
		void disableTrigger(bool moving, bool ereport, int timeout);

		void disableTrigger(bool moving, bool ereport);

		void disableTrigger(bool moving, bool ereport, Dsa.Handler handler, object param);

		void disableTrigger(bool moving, bool ereport, Dsa.Handler handler);

		/// <summary>
		/// There is no moving flag here. Three ints lead, start_line, line_nb and
		/// max_missed_element_nb, then comes ereport and finally the timeout, so the bool marks
		/// where the run of ints ends.
		/// </summary>
		void enableTriggerStatus(int start_line, int line_nb, int max_missed_element_nb, bool ereport, int timeout);

		void enableTriggerStatus(int start_line, int line_nb, int max_missed_element_nb, bool ereport);

		void enableTriggerStatus(int start_line, int line_nb, int max_missed_element_nb, bool ereport, Dsa.Handler handler, object param);

		void enableTriggerStatus(int start_line, int line_nb, int max_missed_element_nb, bool ereport, Dsa.Handler handler);

		void disableTriggerStatus(bool ereport, int timeout);

		void disableTriggerStatus(bool ereport);

		void disableTriggerStatus(bool ereport, Dsa.Handler handler, object param);

		void disableTriggerStatus(bool ereport, Dsa.Handler handler);

		void setTriggerPositionType(int type, int timeout);

		void setTriggerPositionType(int type);

		void setTriggerPositionType(int type, Dsa.Handler handler, object param);

		void setTriggerPositionType(int type, Dsa.Handler handler);

		void setTriggerDoutMask(uint mask, int timeout);

		void setTriggerDoutMask(uint mask);

		void setTriggerDoutMask(uint mask, Dsa.Handler handler, object param);

		void setTriggerDoutMask(uint mask, Dsa.Handler handler);

		void setTriggerFdoutMask(uint mask, int timeout);

		void setTriggerFdoutMask(uint mask);

		void setTriggerFdoutMask(uint mask, Dsa.Handler handler, object param);

		void setTriggerFdoutMask(uint mask, Dsa.Handler handler);

		/// <summary>
		/// combi is an int and mask a uint, so with variables a swapped pair fails to compile:
		/// neither type converts implicitly into the other. Constant arguments can still slip
		/// through if they are non-negative.
		/// </summary>
		void setTriggerCombiDoutMask(int combi, uint mask, int timeout);

		void setTriggerCombiDoutMask(int combi, uint mask);

		void setTriggerCombiDoutMask(int combi, uint mask, Dsa.Handler handler, object param);

		void setTriggerCombiDoutMask(int combi, uint mask, Dsa.Handler handler);

		void setTriggerCombiFdoutMask(int combi, uint mask, int timeout);

		void setTriggerCombiFdoutMask(int combi, uint mask);

		void setTriggerCombiFdoutMask(int combi, uint mask, Dsa.Handler handler, object param);

		void setTriggerCombiFdoutMask(int combi, uint mask, Dsa.Handler handler);

		/// <summary>
		/// Unlike the other combi setters, data is an int, so combi, data and the timeout are three
		/// ints and a swapped pair compiles.
		/// </summary>
		void setTriggerCombiEventCounterGroup(int combi, int data, int timeout);

		void setTriggerCombiEventCounterGroup(int combi, int data);

		void setTriggerCombiEventCounterGroup(int combi, int data, Dsa.Handler handler, object param);

		void setTriggerCombiEventCounterGroup(int combi, int data, Dsa.Handler handler);

		void setTriggerCombiUserStatustMask(int combi, uint mask, int timeout);

		void setTriggerCombiUserStatustMask(int combi, uint mask);

		void setTriggerCombiUserStatustMask(int combi, uint mask, Dsa.Handler handler, object param);

		void setTriggerCombiUserStatustMask(int combi, uint mask, Dsa.Handler handler);

		/// <summary>
		/// The pulse-generator setters take an int pulseGenerator index first. The type of the
		/// second parameter depends on the member: uint for the masks, double for delay, pulse
		/// width, interval and period, int for the number, and float for the coefficients.
		/// </summary>
		void setTriggerPulseGeneratorDoutMask(int pulseGenerator, uint mask, int timeout);

		void setTriggerPulseGeneratorDoutMask(int pulseGenerator, uint mask);

		void setTriggerPulseGeneratorDoutMask(int pulseGenerator, uint mask, Dsa.Handler handler, object param);

		void setTriggerPulseGeneratorDoutMask(int pulseGenerator, uint mask, Dsa.Handler handler);

		void setTriggerPulseGeneratorFdoutMask(int pulseGenerator, uint mask, int timeout);

		void setTriggerPulseGeneratorFdoutMask(int pulseGenerator, uint mask);

		void setTriggerPulseGeneratorFdoutMask(int pulseGenerator, uint mask, Dsa.Handler handler, object param);

		void setTriggerPulseGeneratorFdoutMask(int pulseGenerator, uint mask, Dsa.Handler handler);

		void setTriggerPulseGeneratorDelay(int pulseGenerator, double delay, int timeout);

		void setTriggerPulseGeneratorDelay(int pulseGenerator, double delay);

		void setTriggerPulseGeneratorDelay(int pulseGenerator, double delay, Dsa.Handler handler, object param);

		void setTriggerPulseGeneratorDelay(int pulseGenerator, double delay, Dsa.Handler handler);

		void setTriggerPulseGeneratorPulseWidth(int pulseGenerator, double pulseWidth, int timeout);

		void setTriggerPulseGeneratorPulseWidth(int pulseGenerator, double pulseWidth);

		void setTriggerPulseGeneratorPulseWidth(int pulseGenerator, double pulseWidth, Dsa.Handler handler, object param);

		void setTriggerPulseGeneratorPulseWidth(int pulseGenerator, double pulseWidth, Dsa.Handler handler);

		void setTriggerPulseGeneratorInterval(int pulseGenerator, double interval, int timeout);

		void setTriggerPulseGeneratorInterval(int pulseGenerator, double interval);

		void setTriggerPulseGeneratorInterval(int pulseGenerator, double interval, Dsa.Handler handler, object param);

		void setTriggerPulseGeneratorInterval(int pulseGenerator, double interval, Dsa.Handler handler);

		/// <summary>
		/// nb and pulseGenerator are both int, as is the timeout, so
		/// setTriggerPulseGeneratorNumber(2, 10, 100) addresses generator 2 with nb 10, and
		/// reordering them compiles.
		/// </summary>
		void setTriggerPulseGeneratorNumber(int pulseGenerator, int nb, int timeout);

		void setTriggerPulseGeneratorNumber(int pulseGenerator, int nb);

		void setTriggerPulseGeneratorNumber(int pulseGenerator, int nb, Dsa.Handler handler, object param);

		void setTriggerPulseGeneratorNumber(int pulseGenerator, int nb, Dsa.Handler handler);

		/// <summary>
		/// After the double position, type, combi and action are all ints, as is the timeout.
		/// setTriggerStandardModeEvent(1, 2.5, 0, 3, 1, 500) means eventNb 1, position 2.5, type 0,
		/// combi 3, action 1. Any reordering of those three ints compiles.
		/// </summary>
		void setTriggerStandardModeEvent(int eventNb, double position, int type, int combi, int action, int timeout);

		void setTriggerStandardModeEvent(int eventNb, double position, int type, int combi, int action);

		void setTriggerStandardModeEvent(int eventNb, double position, int type, int combi, int action, Dsa.Handler handler, object param);

		void setTriggerStandardModeEvent(int eventNb, double position, int type, int combi, int action, Dsa.Handler handler);

		/// <summary>
		/// Keeps the argument order of setTriggerStandardModeEvent, but position is a long rather
		/// than a double. An int literal widens into it, while a fractional value needs an explicit
		/// cast that truncates it.
		/// </summary>
		void setTriggerStandardModeEventIncrement(int eventNb, long position, int type, int combi, int action, int timeout);

		void setTriggerStandardModeEventIncrement(int eventNb, long position, int type, int combi, int action);

		void setTriggerStandardModeEventIncrement(int eventNb, long position, int type, int combi, int action, Dsa.Handler handler, object param);

		void setTriggerStandardModeEventIncrement(int eventNb, long position, int type, int combi, int action, Dsa.Handler handler);

		/// <summary>
		/// This family takes no combi, and action comes before deltaPos, the trailing double.
		/// position and deltaPos are both double, so an int literal widens into either.
		/// </summary>
		void setTriggerIncrementalModeEvent(int eventNb, double position, int type, int action, double deltaPos, int timeout);

		void setTriggerIncrementalModeEvent(int eventNb, double position, int type, int action, double deltaPos);

		void setTriggerIncrementalModeEvent(int eventNb, double position, int type, int action, double deltaPos, Dsa.Handler handler, object param);

		void setTriggerIncrementalModeEvent(int eventNb, double position, int type, int action, double deltaPos, Dsa.Handler handler);

		/// <summary>
		/// position and deltaPos become long, while eventNb, type and action stay int.
		/// setTriggerIncrementalModeEventIncrement(0, 1000, 1, 2, 50) passes position 1000 and
		/// deltaPos 50 as longs, with type 1 and action 2.
		/// </summary>
		void setTriggerIncrementalModeEventIncrement(int eventNb, long position, int type, int action, long deltaPos, int timeout);

		void setTriggerIncrementalModeEventIncrement(int eventNb, long position, int type, int action, long deltaPos);

		void setTriggerIncrementalModeEventIncrement(int eventNb, long position, int type, int action, long deltaPos, Dsa.Handler handler, object param);

		void setTriggerIncrementalModeEventIncrement(int eventNb, long position, int type, int action, long deltaPos, Dsa.Handler handler);

		void setTriggerPulseGeneratorPeriod(int pulseGenerator, double period, int timeout);

		void setTriggerPulseGeneratorPeriod(int pulseGenerator, double period);

		void setTriggerPulseGeneratorPeriod(int pulseGenerator, double period, Dsa.Handler handler, object param);

		void setTriggerPulseGeneratorPeriod(int pulseGenerator, double period, Dsa.Handler handler);

		/// <summary>
		/// coeff is a float, so a double variable needs an explicit cast or an f-suffixed literal.
		/// The width and period coefficient setters below have the same rule.
		/// </summary>
		void setTriggerPulseGeneratorDelayCoeff(int pulseGenerator, float coeff, int timeout);

		void setTriggerPulseGeneratorDelayCoeff(int pulseGenerator, float coeff);

		void setTriggerPulseGeneratorDelayCoeff(int pulseGenerator, float coeff, Dsa.Handler handler, object param);

		void setTriggerPulseGeneratorDelayCoeff(int pulseGenerator, float coeff, Dsa.Handler handler);

		void setTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, float coeff, int timeout);

		void setTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, float coeff);

		void setTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, float coeff, Dsa.Handler handler, object param);

		void setTriggerPulseGeneratorPulseWidthCoeff(int pulseGenerator, float coeff, Dsa.Handler handler);

		void setTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, float coeff, int timeout);

		void setTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, float coeff);

		void setTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, float coeff, Dsa.Handler handler, object param);

		void setTriggerPulseGeneratorPeriodCoeff(int pulseGenerator, float coeff, Dsa.Handler handler);

		/// <summary>
		/// The four source-register setters share the shape triggerFeature, value, timeout, all
		/// int. Only the method name says whether the value is a type, an index, an sidx or an
		/// axis.
		/// </summary>
		void setTriggerSourceRegisterType(int triggerFeature, int typ, int timeout);

		void setTriggerSourceRegisterType(int triggerFeature, int typ);

		void setTriggerSourceRegisterType(int triggerFeature, int typ, Dsa.Handler handler, object param);

		void setTriggerSourceRegisterType(int triggerFeature, int typ, Dsa.Handler handler);

		void setTriggerSourceRegisterIdx(int triggerFeature, int idx, int timeout);

		void setTriggerSourceRegisterIdx(int triggerFeature, int idx);

		void setTriggerSourceRegisterIdx(int triggerFeature, int idx, Dsa.Handler handler, object param);

		void setTriggerSourceRegisterIdx(int triggerFeature, int idx, Dsa.Handler handler);

		void setTriggerSourceRegisterSidx(int triggerFeature, int sidx, int timeout);

		void setTriggerSourceRegisterSidx(int triggerFeature, int sidx);

		void setTriggerSourceRegisterSidx(int triggerFeature, int sidx, Dsa.Handler handler, object param);

		void setTriggerSourceRegisterSidx(int triggerFeature, int sidx, Dsa.Handler handler);

		void setTriggerSourceRegisterAxis(int triggerFeature, int axis, int timeout);

		void setTriggerSourceRegisterAxis(int triggerFeature, int axis);

		void setTriggerSourceRegisterAxis(int triggerFeature, int axis, Dsa.Handler handler, object param);

		void setTriggerSourceRegisterAxis(int triggerFeature, int axis, Dsa.Handler handler);

		/// <summary>
		/// The error masks are uint, like the trigger masks. dout and fdout have separate setters
		/// with the same shape.
		/// </summary>
		void setErrorDoutMask(uint mask, int timeout);

		void setErrorDoutMask(uint mask);

		void setErrorDoutMask(uint mask, Dsa.Handler handler, object param);

		void setErrorDoutMask(uint mask, Dsa.Handler handler);

		void setErrorFdoutMask(uint mask, int timeout);

		void setErrorFdoutMask(uint mask);

		void setErrorFdoutMask(uint mask, Dsa.Handler handler, object param);

		void setErrorFdoutMask(uint mask, Dsa.Handler handler);

		void setTrigger2dErrorBoxTolerance(double tolerance, int timeout);

		void setTrigger2dErrorBoxTolerance(double tolerance);

		void setTrigger2dErrorBoxTolerance(double tolerance, Dsa.Handler handler, object param);

		void setTrigger2dErrorBoxTolerance(double tolerance, Dsa.Handler handler);

		/// <summary>
		/// The Increment twin of the double setter above takes an int tolerance.
		/// setTrigger2dErrorBoxToleranceIncrement(5, 100) is tolerance 5 with timeout 100, while
		/// the double form accepts fractional tolerances.
		/// </summary>
		void setTrigger2dErrorBoxToleranceIncrement(int tolerance, int timeout);

		void setTrigger2dErrorBoxToleranceIncrement(int tolerance);

		void setTrigger2dErrorBoxToleranceIncrement(int tolerance, Dsa.Handler handler, object param);

		void setTrigger2dErrorBoxToleranceIncrement(int tolerance, Dsa.Handler handler);

		/// <summary>
		/// Two timeouts of different types meet here: the value is a double and the call timeout an
		/// int. setTriggerMissedEventDetectionTimeout(2, 300) passes 2.0 as the value and 300 as
		/// the call timeout.
		/// </summary>
		void setTriggerMissedEventDetectionTimeout(double missedEventDetectionTimeout, int timeout);

		void setTriggerMissedEventDetectionTimeout(double missedEventDetectionTimeout);

		void setTriggerMissedEventDetectionTimeout(double missedEventDetectionTimeout, Dsa.Handler handler, object param);

		void setTriggerMissedEventDetectionTimeout(double missedEventDetectionTimeout, Dsa.Handler handler);

		void setTriggerMissedEventDetectionTolerance(double tolerance, int timeout);

		void setTriggerMissedEventDetectionTolerance(double tolerance);

		void setTriggerMissedEventDetectionTolerance(double tolerance, Dsa.Handler handler, object param);

		void setTriggerMissedEventDetectionTolerance(double tolerance, Dsa.Handler handler);

		/// <summary>
		/// As in the error-box pair, the Increment variant takes an int tolerance, while the
		/// variant above takes a double.
		/// </summary>
		void setTriggerMissedEventDetectionToleranceIncrement(int tolerance, int timeout);

		void setTriggerMissedEventDetectionToleranceIncrement(int tolerance);

		void setTriggerMissedEventDetectionToleranceIncrement(int tolerance, Dsa.Handler handler, object param);

		void setTriggerMissedEventDetectionToleranceIncrement(int tolerance, Dsa.Handler handler);

		void setTriggerMissedEventDetectionAction(int missedEventDetectionAction, int timeout);

		void setTriggerMissedEventDetectionAction(int missedEventDetectionAction);

		void setTriggerMissedEventDetectionAction(int missedEventDetectionAction, Dsa.Handler handler, object param);

		void setTriggerMissedEventDetectionAction(int missedEventDetectionAction, Dsa.Handler handler);

		void setTriggerPositionMeanFilter(int meanFilter, int timeout);

		void setTriggerPositionMeanFilter(int meanFilter);

		void setTriggerPositionMeanFilter(int meanFilter, Dsa.Handler handler, object param);

		void setTriggerPositionMeanFilter(int meanFilter, Dsa.Handler handler);

		void setTriggerPositionCompensation(int positionCompensation, int timeout);

		void setTriggerPositionCompensation(int positionCompensation);

		void setTriggerPositionCompensation(int positionCompensation, Dsa.Handler handler, object param);

		void setTriggerPositionCompensation(int positionCompensation, Dsa.Handler handler);

		void setTriggerTimeCompensation(double delay, int timeout);

		void setTriggerTimeCompensation(double delay);

		void setTriggerTimeCompensation(double delay, Dsa.Handler handler, object param);

		void setTriggerTimeCompensation(double delay, Dsa.Handler handler);

		/// <summary>
		/// Shares the leading start_line and line_nb ints of enableTriggerStatus but has no
		/// max_missed_element_nb. trigger2dEnableEx adds missedEventEnable before ereport, just as
		/// enableTriggerEx does.
		/// </summary>
		void trigger2dEnable(int start_line, int line_nb, bool ereport, int timeout);

		void trigger2dEnable(int start_line, int line_nb, bool ereport);

		void trigger2dEnable(int start_line, int line_nb, bool ereport, Dsa.Handler handler, object param);

		void trigger2dEnable(int start_line, int line_nb, bool ereport, Dsa.Handler handler);

		void trigger2dEnableEx(int start_line, int line_nb, bool missedEventEnable, bool ereport, int timeout);

		void trigger2dEnableEx(int start_line, int line_nb, bool missedEventEnable, bool ereport);

		void trigger2dEnableEx(int start_line, int line_nb, bool missedEventEnable, bool ereport, Dsa.Handler handler, object param);

		void trigger2dEnableEx(int start_line, int line_nb, bool missedEventEnable, bool ereport, Dsa.Handler handler);

		void trigger2dDisable(bool ereport, int timeout);

		void trigger2dDisable(bool ereport);

		void trigger2dDisable(bool ereport, Dsa.Handler handler, object param);

		void trigger2dDisable(bool ereport, Dsa.Handler handler);

		/// <summary>
		/// The continuous-mode members take either only ereport or, in the two setters below, a
		/// single int, each with the four usual shapes.
		/// </summary>
		void triggerContinuousLastEventLoaded(bool ereport, int timeout);

		void triggerContinuousLastEventLoaded(bool ereport);

		void triggerContinuousLastEventLoaded(bool ereport, Dsa.Handler handler, object param);

		void triggerContinuousLastEventLoaded(bool ereport, Dsa.Handler handler);

		void trigger2dContinuousLastEventLoaded(bool ereport, int timeout);

		void trigger2dContinuousLastEventLoaded(bool ereport);

		void trigger2dContinuousLastEventLoaded(bool ereport, Dsa.Handler handler, object param);

		void trigger2dContinuousLastEventLoaded(bool ereport, Dsa.Handler handler);

		void setTriggerContinuousNbFreeEvent(int nb_free_event, int timeout);

		void setTriggerContinuousNbFreeEvent(int nb_free_event);

		void setTriggerContinuousNbFreeEvent(int nb_free_event, Dsa.Handler handler, object param);

		void setTriggerContinuousNbFreeEvent(int nb_free_event, Dsa.Handler handler);

		void setTriggerContinuousUserStatusBit(int user_status_bit, int timeout);

		void setTriggerContinuousUserStatusBit(int user_status_bit);

		void setTriggerContinuousUserStatusBit(int user_status_bit, Dsa.Handler handler, object param);

		void setTriggerContinuousUserStatusBit(int user_status_bit, Dsa.Handler handler);

		void setUserPosition(double position, int timeout);

		void setUserPosition(double position);

		void setUserPosition(double position, Dsa.Handler handler, object param);

		void setUserPosition(double position, Dsa.Handler handler);

		/// <summary>
		/// force_reference, mode and pos are required. force_range, force_duration, speed and acc
		/// may follow in that order, each only after the one before it. mode is the only int among
		/// them, so in forceControlSet(10.0, 1, 5.0, 200) the 200 is the timeout, while 200.0 would
		/// be force_range.
		/// </summary>
		void forceControlSet(double force_reference, int mode, double pos, int timeout);

		void forceControlSet(double force_reference, int mode, double pos);

		void forceControlSet(double force_reference, int mode, double pos, double force_range, int timeout);

		void forceControlSet(double force_reference, int mode, double pos, double force_range);

		void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, int timeout);

		void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration);

		void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, int timeout);

		void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed);

		void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, double acc, int timeout);

		void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, double acc);

		/// <summary>
		/// The handler forms cover the same prefixes as the timeout forms, from the three required
		/// values up to acc.
		/// </summary>
		void forceControlSet(double force_reference, int mode, double pos, Dsa.Handler handler, object param);

		void forceControlSet(double force_reference, int mode, double pos, Dsa.Handler handler);

		void forceControlSet(double force_reference, int mode, double pos, double force_range, Dsa.Handler handler, object param);

		void forceControlSet(double force_reference, int mode, double pos, double force_range, Dsa.Handler handler);

		void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, Dsa.Handler handler, object param);

		void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, Dsa.Handler handler);

		void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, Dsa.Handler handler, object param);

		void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, Dsa.Handler handler);

		void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, double acc, Dsa.Handler handler, object param);

		void forceControlSet(double force_reference, int mode, double pos, double force_range, double force_duration, double speed, double acc, Dsa.Handler handler);

		/// <summary>
		/// Here mode and dir are adjacent ints and smooth_filter is required. force_range and
		/// force_duration form the optional tail; there is no speed or acc.
		/// forceControlSetImmediate(10.0, 1, -1, 0.5, 100) passes dir -1 and timeout 100.
		/// </summary>
		void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, int timeout);

		void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter);

		void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, int timeout);

		void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range);

		void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, double force_duration, int timeout);

		void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, double force_duration);

		void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, Dsa.Handler handler, object param);

		void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, Dsa.Handler handler);

		void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, Dsa.Handler handler, object param);

		void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, Dsa.Handler handler);

		void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, double force_duration, Dsa.Handler handler, object param);

		void forceControlSetImmediate(double force_reference, int mode, int dir, double smooth_filter, double force_range, double force_duration, Dsa.Handler handler);

		/// <summary>
		/// option is an int and pos a double, so forceControlReset(1, 100) picks the
		/// option-with-timeout form; passing pos 100 needs 100.0. pos, speed and acc are optional
		/// in that order.
		/// </summary>
		void forceControlReset(int option, int timeout);

		void forceControlReset(int option);

		void forceControlReset(int option, double pos, int timeout);

		void forceControlReset(int option, double pos);

		void forceControlReset(int option, double pos, double speed, int timeout);

		void forceControlReset(int option, double pos, double speed);

		void forceControlReset(int option, double pos, double speed, double acc, int timeout);

		void forceControlReset(int option, double pos, double speed, double acc);

		void forceControlReset(int option, Dsa.Handler handler, object param);

		void forceControlReset(int option, Dsa.Handler handler);

		void forceControlReset(int option, double pos, Dsa.Handler handler, object param);

		void forceControlReset(int option, double pos, Dsa.Handler handler);

		void forceControlReset(int option, double pos, double speed, Dsa.Handler handler, object param);

		void forceControlReset(int option, double pos, double speed, Dsa.Handler handler);

		void forceControlReset(int option, double pos, double speed, double acc, Dsa.Handler handler, object param);

		void forceControlReset(int option, double pos, double speed, double acc, Dsa.Handler handler);

		/// <summary>
		/// force_reference and transition_duration are required doubles, and force_range and
		/// force_duration may follow. Unlike forceControlSet, there is no mode argument.
		/// </summary>
		void forceControlNew(double force_reference, double transition_duration, int timeout);

		void forceControlNew(double force_reference, double transition_duration);

		void forceControlNew(double force_reference, double transition_duration, double force_range, int timeout);

		void forceControlNew(double force_reference, double transition_duration, double force_range);

		void forceControlNew(double force_reference, double transition_duration, double force_range, double force_duration, int timeout);

		void forceControlNew(double force_reference, double transition_duration, double force_range, double force_duration);

		void forceControlNew(double force_reference, double transition_duration, Dsa.Handler handler, object param);

		void forceControlNew(double force_reference, double transition_duration, Dsa.Handler handler);

		void forceControlNew(double force_reference, double transition_duration, double force_range, Dsa.Handler handler, object param);

		void forceControlNew(double force_reference, double transition_duration, double force_range, Dsa.Handler handler);

		void forceControlNew(double force_reference, double transition_duration, double force_range, double force_duration, Dsa.Handler handler, object param);

		void forceControlNew(double force_reference, double transition_duration, double force_range, double force_duration, Dsa.Handler handler);

		/// <summary>
		/// Has no payload, so an int argument can only be the timeout.
		/// </summary>
		void forceControlWait(int timeout);

		void forceControlWait();

		void forceControlWait(Dsa.Handler handler, object param);

		void forceControlWait(Dsa.Handler handler);

		/// <summary>
		/// enable is a bool, so forceControlSetEnable(true, 100) cannot be confused with any
		/// numeric form.
		/// </summary>
		void forceControlSetEnable(bool enable, int timeout);

		void forceControlSetEnable(bool enable);

		void forceControlSetEnable(bool enable, Dsa.Handler handler, object param);

		void forceControlSetEnable(bool enable, Dsa.Handler handler);

		/// <summary>
		/// Takes force_range as a standalone value. The same name appears as an optional argument
		/// of forceControlSet, forceControlSetImmediate and forceControlNew.
		/// </summary>
		void forceControlSetDefaultForceRange(double force_range, int timeout);

		void forceControlSetDefaultForceRange(double force_range);

		void forceControlSetDefaultForceRange(double force_range, Dsa.Handler handler, object param);

		void forceControlSetDefaultForceRange(double force_range, Dsa.Handler handler);

		void forceControlSetDefaultForceDuration(double force_duration, int timeout);

		void forceControlSetDefaultForceDuration(double force_duration);

		void forceControlSetDefaultForceDuration(double force_duration, Dsa.Handler handler, object param);

		void forceControlSetDefaultForceDuration(double force_duration, Dsa.Handler handler);

		/// <summary>
		/// Ten required doubles with no shorter forms: pcb_min_pos, pcb_max_pos, abs_speed,
		/// abs_acc, rel_pos, rel_speed, rel_acc, force_ref, delta_force_window and time_window.
		/// Because every one is double, the compiler cannot catch a shifted argument; only the
		/// trailing int timeout stands apart.
		/// </summary>
		void forceControlDualAxesOn(double pcb_min_pos, double pcb_max_pos, double abs_speed, double abs_acc, double rel_pos, double rel_speed, double rel_acc, double force_ref, double delta_force_window, double time_window, int timeout);

		void forceControlDualAxesOn(double pcb_min_pos, double pcb_max_pos, double abs_speed, double abs_acc, double rel_pos, double rel_speed, double rel_acc, double force_ref, double delta_force_window, double time_window);

		void forceControlDualAxesOn(double pcb_min_pos, double pcb_max_pos, double abs_speed, double abs_acc, double rel_pos, double rel_speed, double rel_acc, double force_ref, double delta_force_window, double time_window, Dsa.Handler handler, object param);

		void forceControlDualAxesOn(double pcb_min_pos, double pcb_max_pos, double abs_speed, double abs_acc, double rel_pos, double rel_speed, double rel_acc, double force_ref, double delta_force_window, double time_window, Dsa.Handler handler);

		/// <summary>
		/// Six required doubles: abs_pos, abs_speed and abs_acc, then rel_pos, rel_speed and
		/// rel_acc. The absolute group starts with a single abs_pos where the On call takes the
		/// pcb_min_pos and pcb_max_pos pair.
		/// </summary>
		void forceControlDualAxesOff(double abs_pos, double abs_speed, double abs_acc, double rel_pos, double rel_speed, double rel_acc, int timeout);

		void forceControlDualAxesOff(double abs_pos, double abs_speed, double abs_acc, double rel_pos, double rel_speed, double rel_acc);

		void forceControlDualAxesOff(double abs_pos, double abs_speed, double abs_acc, double rel_pos, double rel_speed, double rel_acc, Dsa.Handler handler, object param);

		void forceControlDualAxesOff(double abs_pos, double abs_speed, double abs_acc, double rel_pos, double rel_speed, double rel_acc, Dsa.Handler handler);

		// ReSharper restore InconsistentNaming
	}
}
