/*
 * Sends homing, initialization, output, monitoring, motor, limit and position-loop settings from
 * managed code to a drive through the native DsaCIface entry points, using the drive's handle
 * field in every call. A setting comes in up to four overloads. Two of them block: they call the
 * *_s entry point with either the caller's timeout or -2. The other two call the *_a entry point.
 * Those first turn the caller's Dsa.Handler, with or without a param object, into an int through
 * dsaPin.pin, then pass that int with dsaPin.localDsaHandler, so the caller's delegate reaches
 * native code only through that int. Every native return value is handed to Dsa.checkError before
 * the method returns.
 */
using System;

namespace ch.norlavik.edi.dsa.v40
{
    public partial class DsaDrive: DsaDriveBase, DsaDevice
    {
        /// <summary>
        /// Non-blocking write of the encoder phase 2 offset. The handler alone is turned into an
        /// int by dsaPin.pin, and that int goes to dsa_set_encoder_phase_2_offset_a along with
        /// dsaPin.localDsaHandler rather than the caller's delegate. The offset is forwarded
        /// unchanged, with no range or NaN check in managed code.
        /// </summary>
        public void setEncoderPhase2Offset(double offset, Dsa.Handler handler)
        {
            // The pin has to be obtained before the native call because it is one of that call's
            // arguments. The native side never receives handler itself, only this int and the
            // shared dsaPin.localDsaHandler.
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_encoder_phase_2_offset_a(handle, offset, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Blocking write of the encoder inversion through dsa_set_encoder_inversion_s. invert is a
        /// double and is passed exactly as given. Any value the drive refuses can surface only as
        /// the status code handed to Dsa.checkError, because this method checks nothing itself.
        /// </summary>
        public void setEncoderInversion(double invert, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_encoder_inversion_s(handle, invert, timeout));
        }

        /// <summary>
        /// Identical to the timeout overload except that -2 is passed as the timeout. Every caller
        /// that omits a timeout therefore gets that same fixed value, and changing it here changes
        /// all such calls for this setting.
        /// </summary>
        public void setEncoderInversion(double invert)
        {
            Dsa.checkError(DsaCIface.dsa_set_encoder_inversion_s(handle, invert, -2)); 	}

        /// <summary>
        /// handler and param go into dsaPin.pin together. param travels with the handler through
        /// the returned int, not through the native argument list, which carries only handle,
        /// invert, dsaPin.localDsaHandler and the pin.
        /// </summary>
        public void setEncoderInversion(double invert, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_encoder_inversion_a(handle, invert, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Uses the one-argument dsaPin.pin, so no param object is associated with the pin. Apart
        /// from that, the native call is the same dsa_set_encoder_inversion_a call as in the
        /// overload above.
        /// </summary>
        public void setEncoderInversion(double invert, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_encoder_inversion_a(handle, invert, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Writes the home offset through dsa_set_home_offset_s with the caller's timeout. pos is
        /// not clamped or validated here. For example, pos = -12.5 reaches native code as -12.5,
        /// and rejection can only come back as the status passed to Dsa.checkError.
        /// </summary>
        public void setHomeOffset(double pos, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_home_offset_s(handle, pos, timeout));
        }

        /// <summary>
        /// Home offset with -2 in place of a caller timeout. Keep this value in step with the other
        /// one-argument blocking setters if the default is ever changed for one of them.
        /// </summary>
        public void setHomeOffset(double pos)
        {
            Dsa.checkError(DsaCIface.dsa_set_home_offset_s(handle, pos, -2)); 	}

        /// <summary>
        /// Async home offset write with a param object. The order matters: dsaPin.pin(handler,
        /// param) runs first, and only its int result, not param, is forwarded to
        /// dsa_set_home_offset_a.
        /// </summary>
        public void setHomeOffset(double pos, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_home_offset_a(handle, pos, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Same as above but without param. Both async forms hand the same dsaPin.localDsaHandler
        /// to native code, so any distinction between callers lives in the pin value.
        /// </summary>
        public void setHomeOffset(double pos, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_home_offset_a(handle, pos, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Selects the homing method by an int mode, passed straight to dsa_set_homing_method_s.
        /// There is no enum or range check in this method, so any int, including negative ones,
        /// reaches the native call.
        /// </summary>
        public void setHomingMethod(int mode, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_method_s(handle, mode, timeout));
        }

        /// <summary>
        /// Homing method with -2 as the timeout argument, after the mode, matching the parameter
        /// order of the explicit-timeout overload.
        /// </summary>
        public void setHomingMethod(int mode)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_method_s(handle, mode, -2)); 	}

        /// <summary>
        /// Async homing method write. The int mode is the second native argument, and the pin
        /// derived from handler and param is the last one.
        /// </summary>
        public void setHomingMethod(int mode, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_homing_method_a(handle, mode, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Handler-only async homing method write. It shares dsa_set_homing_method_a with the param
        /// overload and differs only in which dsaPin.pin form produces the int.
        /// </summary>
        public void setHomingMethod(int mode, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_homing_method_a(handle, mode, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Homing zero speed as a double vel, forwarded unchanged with the caller's timeout. A zero
        /// or negative vel is not filtered here.
        /// </summary>
        public void setHomingZeroSpeed(double vel, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_zero_speed_s(handle, vel, timeout));
        }

        /// <summary>
        /// Homing zero speed with -2 as the timeout.
        /// </summary>
        public void setHomingZeroSpeed(double vel)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_zero_speed_s(handle, vel, -2)); 	}

        /// <summary>
        /// Async homing zero speed. dsaPin.pin(handler, param) must run before
        /// dsa_set_homing_zero_speed_a because its result is that call's final argument.
        /// </summary>
        public void setHomingZeroSpeed(double vel, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_homing_zero_speed_a(handle, vel, dsaPin.localDsaHandler, pin));
        }

        public void setHomingZeroSpeed(double vel, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_homing_zero_speed_a(handle, vel, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Homing acceleration written as a double acc through dsa_set_homing_acceleration_s. Units
        /// and limits are not applied in managed code.
        /// </summary>
        public void setHomingAcceleration(double acc, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_acceleration_s(handle, acc, timeout));
        }

        /// <summary>
        /// Homing acceleration with -2 as the timeout.
        /// </summary>
        public void setHomingAcceleration(double acc)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_acceleration_s(handle, acc, -2)); 	}

        public void setHomingAcceleration(double acc, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_homing_acceleration_a(handle, acc, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Handler-only async homing acceleration. The native call receives dsaPin.localDsaHandler
        /// and the pin, never handler.
        /// </summary>
        public void setHomingAcceleration(double acc, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_homing_acceleration_a(handle, acc, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Homing following limit taken as a double named win and passed unchanged to
        /// dsa_set_homing_following_limit_s.
        /// </summary>
        public void setHomingFollowingLimit(double win, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_following_limit_s(handle, win, timeout));
        }

        public void setHomingFollowingLimit(double win)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_following_limit_s(handle, win, -2)); 	}

        /// <summary>
        /// Async following-limit write with param. The param object reaches later code only by way
        /// of the int produced by dsaPin.pin.
        /// </summary>
        public void setHomingFollowingLimit(double win, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_homing_following_limit_a(handle, win, dsaPin.localDsaHandler, pin));
        }

        public void setHomingFollowingLimit(double win, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_homing_following_limit_a(handle, win, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Homing current limit as a double cur, sent with the caller's timeout. It is a separate
        /// native entry point from dsa_set_software_current_limit_s further down, so setting one
        /// does not call the other.
        /// </summary>
        public void setHomingCurrentLimit(double cur, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_current_limit_s(handle, cur, timeout));
        }

        public void setHomingCurrentLimit(double cur)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_current_limit_s(handle, cur, -2)); 	}

        /// <summary>
        /// Async homing current limit with param. The pattern is the same as every other *_a
        /// setter: pin first, then the native call, then Dsa.checkError on its status.
        /// </summary>
        public void setHomingCurrentLimit(double cur, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_homing_current_limit_a(handle, cur, dsaPin.localDsaHandler, pin));
        }

        public void setHomingCurrentLimit(double cur, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_homing_current_limit_a(handle, cur, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Homing switch movement given as a double pos and written through
        /// dsa_set_homing_switch_mvt_s with the caller's timeout. There is no sign or range check
        /// here.
        /// </summary>
        public void setHomingSwitchMvt(double pos, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_switch_mvt_s(handle, pos, timeout));
        }

        public void setHomingSwitchMvt(double pos)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_switch_mvt_s(handle, pos, -2)); 	}

        /// <summary>
        /// Async switch movement write. handler and param are combined into a single int before
        /// dsa_set_homing_switch_mvt_a is called.
        /// </summary>
        public void setHomingSwitchMvt(double pos, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_homing_switch_mvt_a(handle, pos, dsaPin.localDsaHandler, pin));
        }

        public void setHomingSwitchMvt(double pos, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_homing_switch_mvt_a(handle, pos, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Homing index movement as a double pos through dsa_set_homing_index_mvt_s. This is a
        /// separate entry point from the switch movement above, with the same shape.
        /// </summary>
        public void setHomingIndexMvt(double pos, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_index_mvt_s(handle, pos, timeout));
        }

        public void setHomingIndexMvt(double pos)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_index_mvt_s(handle, pos, -2)); 	}

        /// <summary>
        /// Async index movement with param. The pin is obtained first because the native call needs
        /// it.
        /// </summary>
        public void setHomingIndexMvt(double pos, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_homing_index_mvt_a(handle, pos, dsaPin.localDsaHandler, pin));
        }

        public void setHomingIndexMvt(double pos, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_homing_index_mvt_a(handle, pos, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Homing fine-tuning mode as an int, forwarded without validation. A mode and its
        /// companion value, set by setHomingFineTuningValue, are written by two separate calls, and
        /// this method does not link them.
        /// </summary>
        public void setHomingFineTuningMode(int mode, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_mode_s(handle, mode, timeout));
        }

        public void setHomingFineTuningMode(int mode)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_mode_s(handle, mode, -2)); 	}

        /// <summary>
        /// Async fine-tuning mode with param. The int mode precedes dsaPin.localDsaHandler and the
        /// pin in the native argument list.
        /// </summary>
        public void setHomingFineTuningMode(int mode, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_mode_a(handle, mode, dsaPin.localDsaHandler, pin));
        }

        public void setHomingFineTuningMode(int mode, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_mode_a(handle, mode, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Fine-tuning value given as a double named phase and passed unchanged to
        /// dsa_set_homing_fine_tuning_value_s with the caller's timeout.
        /// </summary>
        public void setHomingFineTuningValue(double phase, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_value_s(handle, phase, timeout));
        }

        public void setHomingFineTuningValue(double phase)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_value_s(handle, phase, -2)); 	}

        /// <summary>
        /// Async fine-tuning value with param. The pin carries the handler/param pair and native
        /// code gets only the int.
        /// </summary>
        public void setHomingFineTuningValue(double phase, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_value_a(handle, phase, dsaPin.localDsaHandler, pin));
        }

        public void setHomingFineTuningValue(double phase, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_homing_fine_tuning_value_a(handle, phase, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Homing fixed movement as a double pos through dsa_set_homing_fixed_mvt_s. Nothing is
        /// checked in managed code before the call.
        /// </summary>
        public void setHomingFixedMvt(double pos, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_fixed_mvt_s(handle, pos, timeout));
        }

        public void setHomingFixedMvt(double pos)
        {
            Dsa.checkError(DsaCIface.dsa_set_homing_fixed_mvt_s(handle, pos, -2)); 	}

        /// <summary>
        /// Async fixed movement with param. The pin is created first, then
        /// dsa_set_homing_fixed_mvt_a is called and its status is checked.
        /// </summary>
        public void setHomingFixedMvt(double pos, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_homing_fixed_mvt_a(handle, pos, dsaPin.localDsaHandler, pin));
        }

        public void setHomingFixedMvt(double pos, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_homing_fixed_mvt_a(handle, pos, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Initialization mode chosen by an int typ and sent through dsa_set_init_mode_s. The value
        /// is not range-checked here.
        /// </summary>
        public void setInitMode(int typ, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_init_mode_s(handle, typ, timeout));
        }

        public void setInitMode(int typ)
        {
            Dsa.checkError(DsaCIface.dsa_set_init_mode_s(handle, typ, -2)); 	}

        /// <summary>
        /// Async init mode with param. typ is the only setting argument, followed by
        /// dsaPin.localDsaHandler and the pin.
        /// </summary>
        public void setInitMode(int typ, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_init_mode_a(handle, typ, dsaPin.localDsaHandler, pin));
        }

        public void setInitMode(int typ, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_init_mode_a(handle, typ, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Initialization pulse level as a double cur with the caller's timeout.
        /// </summary>
        public void setInitPulseLevel(double cur, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_init_pulse_level_s(handle, cur, timeout));
        }

        public void setInitPulseLevel(double cur)
        {
            Dsa.checkError(DsaCIface.dsa_set_init_pulse_level_s(handle, cur, -2)); 	}

        /// <summary>
        /// Async init pulse level with param. It has the same pin-then-call order as the other
        /// async setters.
        /// </summary>
        public void setInitPulseLevel(double cur, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_init_pulse_level_a(handle, cur, dsaPin.localDsaHandler, pin));
        }

        public void setInitPulseLevel(double cur, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_init_pulse_level_a(handle, cur, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Initialization maximum current as a double cur. This is a separate native setting from
        /// the pulse level above, and neither method reads or compares the other's value.
        /// </summary>
        public void setInitMaxCurrent(double cur, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_init_max_current_s(handle, cur, timeout));
        }

        public void setInitMaxCurrent(double cur)
        {
            Dsa.checkError(DsaCIface.dsa_set_init_max_current_s(handle, cur, -2)); 	}

        /// <summary>
        /// Async init max current with param.
        /// </summary>
        public void setInitMaxCurrent(double cur, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_init_max_current_a(handle, cur, dsaPin.localDsaHandler, pin));
        }

        public void setInitMaxCurrent(double cur, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_init_max_current_a(handle, cur, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Initial phase for initialization, passed as a double named cal through
        /// dsa_set_init_initial_phase_s.
        /// </summary>
        public void setInitInitialPhase(double cal, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_init_initial_phase_s(handle, cal, timeout));
        }

        public void setInitInitialPhase(double cal)
        {
            Dsa.checkError(DsaCIface.dsa_set_init_initial_phase_s(handle, cal, -2)); 	}

        /// <summary>
        /// Async initial-phase write with param.
        /// </summary>
        public void setInitInitialPhase(double cal, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_init_initial_phase_a(handle, cal, dsaPin.localDsaHandler, pin));
        }

        public void setInitInitialPhase(double cal, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_init_initial_phase_a(handle, cal, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Final phase for initialization as a double cal. Each phase has its own native entry
        /// point, so setting one leaves the other untouched from this side.
        /// </summary>
        public void setInitFinalPhase(double cal, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_init_final_phase_s(handle, cal, timeout));
        }

        public void setInitFinalPhase(double cal)
        {
            Dsa.checkError(DsaCIface.dsa_set_init_final_phase_s(handle, cal, -2)); 	}

        /// <summary>
        /// Async final-phase write with param.
        /// </summary>
        public void setInitFinalPhase(double cal, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_init_final_phase_a(handle, cal, dsaPin.localDsaHandler, pin));
        }

        public void setInitFinalPhase(double cal, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_init_final_phase_a(handle, cal, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Initialization time as a double tim, forwarded with the caller's timeout. tim and
        /// timeout are different arguments: the first is the setting, the second is passed as the
        /// call's timeout.
        /// </summary>
        public void setInitTime(double tim, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_init_time_s(handle, tim, timeout));
        }

        public void setInitTime(double tim)
        {
            Dsa.checkError(DsaCIface.dsa_set_init_time_s(handle, tim, -2)); 	}

        /// <summary>
        /// Async init time with param.
        /// </summary>
        public void setInitTime(double tim, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_init_time_a(handle, tim, dsaPin.localDsaHandler, pin));
        }

        public void setInitTime(double tim, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_init_time_a(handle, tim, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Writes the digital outputs as one UInt32 word in a single call, with no
        /// read-modify-write in this method. For example, outp = 5 (bits 0 and 2) is passed as 5.
        /// To change one bit, the caller supplies the whole word, and the unsigned type lets bit 31
        /// be set without a negative value.
        /// </summary>
        public void setDigitalOutput(UInt32 outp, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_digital_output_s(handle, outp, timeout));
        }

        public void setDigitalOutput(UInt32 outp)
        {
            Dsa.checkError(DsaCIface.dsa_set_digital_output_s(handle, outp, -2)); 	}

        /// <summary>
        /// Async digital output write with param. The full UInt32 word goes to
        /// dsa_set_digital_output_a alongside dsaPin.localDsaHandler and the pin.
        /// </summary>
        public void setDigitalOutput(UInt32 outp, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_digital_output_a(handle, outp, dsaPin.localDsaHandler, pin));
        }

        public void setDigitalOutput(UInt32 outp, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_digital_output_a(handle, outp, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Analog output as a double, forwarded unchanged to dsa_set_analog_output_s with the
        /// caller's timeout.
        /// </summary>
        public void setAnalogOutput(double outp, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_analog_output_s(handle, outp, timeout));
        }

        public void setAnalogOutput(double outp)
        {
            Dsa.checkError(DsaCIface.dsa_set_analog_output_s(handle, outp, -2)); 	}

        /// <summary>
        /// Async analog output with param.
        /// </summary>
        public void setAnalogOutput(double outp, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_analog_output_a(handle, outp, dsaPin.localDsaHandler, pin));
        }

        public void setAnalogOutput(double outp, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_analog_output_a(handle, outp, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Sets the type of a monitoring source. sidx picks the source and typ the type, both ints
        /// in that order. Swapping them still compiles, e.g. setMonSourceType(1, 3) sends sidx 1,
        /// typ 3, while setMonSourceType(3, 1) silently targets source 3.
        /// </summary>
        public void setMonSourceType(int sidx, int typ, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_mon_source_type_s(handle, sidx, typ, timeout));
        }

        public void setMonSourceType(int sidx, int typ)
        {
            Dsa.checkError(DsaCIface.dsa_set_mon_source_type_s(handle, sidx, typ, -2)); 	}

        /// <summary>
        /// Async monitoring source type with param. sidx and typ come before dsaPin.localDsaHandler
        /// and the pin.
        /// </summary>
        public void setMonSourceType(int sidx, int typ, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_mon_source_type_a(handle, sidx, typ, dsaPin.localDsaHandler, pin));
        }

        public void setMonSourceType(int sidx, int typ, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_mon_source_type_a(handle, sidx, typ, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Sets the index of monitoring source sidx. It pairs with setMonSourceType, but the two
        /// are independent native calls and neither one is invoked by the other here.
        /// </summary>
        public void setMonSourceIndex(int sidx, int index, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_mon_source_index_s(handle, sidx, index, timeout));
        }

        public void setMonSourceIndex(int sidx, int index)
        {
            Dsa.checkError(DsaCIface.dsa_set_mon_source_index_s(handle, sidx, index, -2)); 	}

        /// <summary>
        /// Async monitoring source index with param. Both ints are forwarded as given.
        /// </summary>
        public void setMonSourceIndex(int sidx, int index, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_mon_source_index_a(handle, sidx, index, dsaPin.localDsaHandler, pin));
        }

        public void setMonSourceIndex(int sidx, int index, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_mon_source_index_a(handle, sidx, index, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Motor KT factor as a double kt with the caller's timeout, not scaled or validated here.
        /// </summary>
        public void setMotorKTFactor(double kt, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_motor_kt_factor_s(handle, kt, timeout));
        }

        public void setMotorKTFactor(double kt)
        {
            Dsa.checkError(DsaCIface.dsa_set_motor_kt_factor_s(handle, kt, -2)); 	}

        /// <summary>
        /// Async KT factor write with param.
        /// </summary>
        public void setMotorKTFactor(double kt, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_motor_kt_factor_a(handle, kt, dsaPin.localDsaHandler, pin));
        }

        public void setMotorKTFactor(double kt, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_motor_kt_factor_a(handle, kt, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Motor phase correction mode as an int, passed straight to
        /// dsa_set_motor_phase_correction_s.
        /// </summary>
        public void setMotorPhaseCorrection(int mode, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_motor_phase_correction_s(handle, mode, timeout));
        }

        public void setMotorPhaseCorrection(int mode)
        {
            Dsa.checkError(DsaCIface.dsa_set_motor_phase_correction_s(handle, mode, -2)); 	}

        /// <summary>
        /// Async phase correction mode with param.
        /// </summary>
        public void setMotorPhaseCorrection(int mode, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_motor_phase_correction_a(handle, mode, dsaPin.localDsaHandler, pin));
        }

        public void setMotorPhaseCorrection(int mode, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_motor_phase_correction_a(handle, mode, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Software current limit as a double cur through dsa_set_software_current_limit_s. It is
        /// distinct from the homing current limit setter above.
        /// </summary>
        public void setSoftwareCurrentLimit(double cur, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_software_current_limit_s(handle, cur, timeout));
        }

        public void setSoftwareCurrentLimit(double cur)
        {
            Dsa.checkError(DsaCIface.dsa_set_software_current_limit_s(handle, cur, -2)); 	}

        /// <summary>
        /// Async software current limit with param.
        /// </summary>
        public void setSoftwareCurrentLimit(double cur, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_software_current_limit_a(handle, cur, dsaPin.localDsaHandler, pin));
        }

        public void setSoftwareCurrentLimit(double cur, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_software_current_limit_a(handle, cur, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Velocity error limit as a double vel, forwarded unchanged with the caller's timeout.
        /// </summary>
        public void setVelocityErrorLimit(double vel, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_velocity_error_limit_s(handle, vel, timeout));
        }

        public void setVelocityErrorLimit(double vel)
        {
            Dsa.checkError(DsaCIface.dsa_set_velocity_error_limit_s(handle, vel, -2)); 	}

        /// <summary>
        /// Async velocity error limit with param.
        /// </summary>
        public void setVelocityErrorLimit(double vel, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_velocity_error_limit_a(handle, vel, dsaPin.localDsaHandler, pin));
        }

        public void setVelocityErrorLimit(double vel, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_velocity_error_limit_a(handle, vel, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Position-loop proportional gain as a double, with no sub-axis argument, sent through
        /// dsa_set_pl_proportional_gain_s. The Ex variant below adds a sub-axis selector.
        /// </summary>
        public void setPLProportionalGain(double gain, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_s(handle, gain, timeout));
        }

        public void setPLProportionalGain(double gain)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_s(handle, gain, -2)); 	}

        /// <summary>
        /// Async proportional gain with param.
        /// </summary>
        public void setPLProportionalGain(double gain, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_a(handle, gain, dsaPin.localDsaHandler, pin));
        }

        public void setPLProportionalGain(double gain, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_a(handle, gain, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Proportional gain for one sub-axis. subAxis comes before gain, e.g.
        /// setPLProportionalGainEx(0, 2.5) sends subAxis 0 and gain 2.5. subAxis is not
        /// range-checked here.
        /// </summary>
        public void setPLProportionalGainEx(int subAxis, double gain, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_ex_s(handle, subAxis, gain, timeout));
        }

        public void setPLProportionalGainEx(int subAxis, double gain)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_ex_s(handle, subAxis, gain, -2)); 	}

        /// <summary>
        /// Async per-sub-axis proportional gain with param. subAxis and gain precede
        /// dsaPin.localDsaHandler and the pin.
        /// </summary>
        public void setPLProportionalGainEx(int subAxis, double gain, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_ex_a(handle, subAxis, gain, dsaPin.localDsaHandler, pin));
        }

        public void setPLProportionalGainEx(int subAxis, double gain, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_pl_proportional_gain_ex_a(handle, subAxis, gain, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Integrator mode as an int, forwarded unchanged to dsa_set_pl_integrator_mode_s.
        /// </summary>
        public void setPLIntegratorMode(int mode, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_mode_s(handle, mode, timeout));
        }

        public void setPLIntegratorMode(int mode)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_mode_s(handle, mode, -2)); 	}

        public void setPLIntegratorMode(int mode, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_mode_a(handle, mode, dsaPin.localDsaHandler, pin));
        }

        public void setPLIntegratorMode(int mode, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_mode_a(handle, mode, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Integrator gain as a double, without a sub-axis argument.
        /// </summary>
        public void setPLIntegratorGain(double gain, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_s(handle, gain, timeout));
        }

        public void setPLIntegratorGain(double gain)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_s(handle, gain, -2)); 	}

        public void setPLIntegratorGain(double gain, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_a(handle, gain, dsaPin.localDsaHandler, pin));
        }

        public void setPLIntegratorGain(double gain, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_a(handle, gain, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Integrator gain for one sub-axis, with subAxis first and gain second, matching the other
        /// Ex setters.
        /// </summary>
        public void setPLIntegratorGainEx(int subAxis, double gain, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_ex_s(handle, subAxis, gain, timeout));
        }

        public void setPLIntegratorGainEx(int subAxis, double gain)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_ex_s(handle, subAxis, gain, -2)); 	}

        /// <summary>
        /// Async per-sub-axis integrator gain with param.
        /// </summary>
        public void setPLIntegratorGainEx(int subAxis, double gain, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_ex_a(handle, subAxis, gain, dsaPin.localDsaHandler, pin));
        }

        public void setPLIntegratorGainEx(int subAxis, double gain, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_gain_ex_a(handle, subAxis, gain, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Integrator limitation as a double named limit, passed unchanged with the caller's
        /// timeout.
        /// </summary>
        public void setPLIntegratorLimitation(double limit, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_limitation_s(handle, limit, timeout));
        }

        public void setPLIntegratorLimitation(double limit)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_limitation_s(handle, limit, -2)); 	}

        public void setPLIntegratorLimitation(double limit, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_limitation_a(handle, limit, dsaPin.localDsaHandler, pin));
        }

        public void setPLIntegratorLimitation(double limit, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_pl_integrator_limitation_a(handle, limit, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Anti-windup gain as a double through dsa_set_pl_anti_windup_gain_s. It is a separate
        /// setting from the integrator limitation above.
        /// </summary>
        public void setPLAntiWindupGain(double gain, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_anti_windup_gain_s(handle, gain, timeout));
        }

        public void setPLAntiWindupGain(double gain)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_anti_windup_gain_s(handle, gain, -2)); 	}

        public void setPLAntiWindupGain(double gain, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_pl_anti_windup_gain_a(handle, gain, dsaPin.localDsaHandler, pin));
        }

        public void setPLAntiWindupGain(double gain, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_pl_anti_windup_gain_a(handle, gain, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Acceleration feedforward gain as a double, forwarded unchanged.
        /// </summary>
        public void setPLAccFeedforwardGain(double gain, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_acc_feedforward_gain_s(handle, gain, timeout));
        }

        public void setPLAccFeedforwardGain(double gain)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_acc_feedforward_gain_s(handle, gain, -2)); 	}

        public void setPLAccFeedforwardGain(double gain, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_pl_acc_feedforward_gain_a(handle, gain, dsaPin.localDsaHandler, pin));
        }

        public void setPLAccFeedforwardGain(double gain, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_pl_acc_feedforward_gain_a(handle, gain, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Speed feedback gain as a double, without a sub-axis. setPLSpeedFeedbackGainEx below
        /// targets a given sub-axis.
        /// </summary>
        public void setPLSpeedFeedbackGain(double gain, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_s(handle, gain, timeout));
        }

        public void setPLSpeedFeedbackGain(double gain)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_s(handle, gain, -2)); 	}

        /// <summary>
        /// Async speed feedback gain with param.
        /// </summary>
        public void setPLSpeedFeedbackGain(double gain, Dsa.Handler handler, object param)
        {
            int pin = dsaPin.pin(handler, param);
            Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_a(handle, gain, dsaPin.localDsaHandler, pin));
        }

        public void setPLSpeedFeedbackGain(double gain, Dsa.Handler handler)
        {
            int pin = dsaPin.pin(handler);
            Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_a(handle, gain, dsaPin.localDsaHandler, pin));
        }

        /// <summary>
        /// Speed feedback gain for one sub-axis, with subAxis before gain and the caller's timeout
        /// last.
        /// </summary>
        public void setPLSpeedFeedbackGainEx(int subAxis, double gain, int timeout)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_ex_s(handle, subAxis, gain, timeout));
        }

        /// <summary>
        /// Per-sub-axis speed feedback gain with -2 passed as the timeout after subAxis and gain.
        /// </summary>
        public void setPLSpeedFeedbackGainEx(int subAxis, double gain)
        {
            Dsa.checkError(DsaCIface.dsa_set_pl_speed_feedback_gain_ex_s(handle, subAxis, gain, -2)); 	}
    }
}
