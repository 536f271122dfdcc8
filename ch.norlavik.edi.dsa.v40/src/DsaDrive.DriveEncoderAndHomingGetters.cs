/*
 * Provides read-only getters on the drive for controller offset, gain and source index, drive
 * status words, temperature, encoder signal calibration and homing parameters, each forwarding to
 * a native DsaCIface function through the shared handle. Most values come in two styles. The
 * blocking style passes a zero-initialised local by ref to the matching _s native call and returns
 * it. The callback style registers the handler and its param with dsaPin and passes the resulting
 * index, together with a shared local handler, to the matching _a native call. Both styles hand
 * the native status to Dsa.checkError, and the shorter overloads only fill in kind 0, timeout -2
 * or a null param.
 */
namespace ch.norlavik.edi.dsa.v40 {
using System;
using Type = System.Int32;


public partial class DsaDrive : DsaDriveBase {


    /// <summary>
    /// Callback-only read addressed by sidx, with no blocking form in this group. dsaPin.pin stores
    /// the caller's handler and param and returns an int index. The native _a call then receives
    /// that index together with dsaPin.localDsaIntHandler, not the caller's delegate. Pinning comes
    /// first so the index exists before the native call is made.
    /// </summary>
    public void getCtrlSourceIndexEx(int sidx, int kind, Dsa.IntHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        // sidx and kind are passed in that order after the handle, and the local handler and index
        // come last. The method returns nothing; the only output path for the read value here is
        // the handler route set up above.
        Dsa.checkError(DsaCIface.dsa_get_ctrl_source_index_ex_a(handle, sidx, kind, dsaPin.localDsaIntHandler, idx));
    }
    /// <summary>
    /// Same as the four-argument form, but passes null to dsaPin.pin as param.
    /// </summary>
    public void getCtrlSourceIndexEx(int sidx, int kind, Dsa.IntHandler handler) {getCtrlSourceIndexEx(sidx, kind, handler, null);}
    /// <summary>
    /// Defaults kind to 0 and param to null. sidx still has to be supplied, because this group has
    /// no overload without it.
    /// </summary>
    public void getCtrlSourceIndexEx(int sidx, Dsa.IntHandler handler) {getCtrlSourceIndexEx(sidx, 0, handler, null);}


    /// <summary>
    /// Blocking read of a long. value starts at 0 and is passed by ref into the _s native call, and
    /// is returned after Dsa.checkError has seen the status. The native argument order puts value
    /// before kind and timeout, which differs from this method's parameter order.
    /// </summary>
    public long getCtrlOffset(int kind, int timeout) {
        long value = 0;
        Dsa.checkError(DsaCIface.dsa_get_ctrl_offset_s(handle, ref value, kind, timeout));
        return value;
    }

    /// <summary>
    /// Example: getCtrlOffset(3) calls getCtrlOffset(3, -2), so the native call receives kind 3 and
    /// timeout -2.
    /// </summary>
    public long getCtrlOffset(int kind) {return getCtrlOffset(kind, -2);}

    /// <summary>
    /// Applies both defaults, so it is the same as getCtrlOffset(0, -2).
    /// </summary>
    public long getCtrlOffset() {return getCtrlOffset(0, -2);}

    /// <summary>
    /// Callback counterpart of the blocking read. It takes no timeout, and it routes the long
    /// result through dsaPin.localDsaLongHandler using the index that dsaPin.pin returns.
    /// </summary>
    public void getCtrlOffset(int kind, Dsa.LongHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_ctrl_offset_a(handle, kind, dsaPin.localDsaLongHandler, idx));
    }
    /// <summary>
    /// Passes a null param, so dsaPin.pin records the handler alone.
    /// </summary>
    public void getCtrlOffset(int kind, Dsa.LongHandler handler) {getCtrlOffset(kind, handler, null);}
    /// <summary>
    /// Defaults kind to 0 and param to null.
    /// </summary>
    public void getCtrlOffset(Dsa.LongHandler handler) {getCtrlOffset(0, handler, null);}


    /// <summary>
    /// Same shape as getCtrlOffset, but addressed by sidx. The _ex_s native call takes sidx
    /// immediately after the handle, ahead of the ref value, kind and timeout.
    /// </summary>
    public long getCtrlOffsetEx(int sidx, int kind, int timeout) {
        long value = 0;
        Dsa.checkError(DsaCIface.dsa_get_ctrl_offset_ex_s(handle, sidx, ref value, kind, timeout));
        return value;
    }

    /// <summary>
    /// Keeps the caller's sidx and kind and fills in timeout -2.
    /// </summary>
    public long getCtrlOffsetEx(int sidx, int kind) {return getCtrlOffsetEx(sidx, kind, -2);}

    /// <summary>
    /// Example: getCtrlOffsetEx(2) becomes getCtrlOffsetEx(2, 0, -2).
    /// </summary>
    public long getCtrlOffsetEx(int sidx) {return getCtrlOffsetEx(sidx, 0, -2);}

    /// <summary>
    /// Callback form of the sidx-addressed offset read. It uses the long local handler, like
    /// getCtrlOffset, and its native argument order is handle, sidx, kind, handler, index.
    /// </summary>
    public void getCtrlOffsetEx(int sidx, int kind, Dsa.LongHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_ctrl_offset_ex_a(handle, sidx, kind, dsaPin.localDsaLongHandler, idx));
    }
    /// <summary>
    /// Forwards with a null param.
    /// </summary>
    public void getCtrlOffsetEx(int sidx, int kind, Dsa.LongHandler handler) {getCtrlOffsetEx(sidx, kind, handler, null);}
    /// <summary>
    /// sidx is still required, and kind defaults to 0.
    /// </summary>
    public void getCtrlOffsetEx(int sidx, Dsa.LongHandler handler) {getCtrlOffsetEx(sidx, 0, handler, null);}


    /// <summary>
    /// Blocking read of a double through the _s native call. The local starts at 0.0 and is
    /// returned as the native call leaves it once Dsa.checkError has run.
    /// </summary>
    public double getCtrlGain(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_ctrl_gain_s(handle, ref value, kind, timeout));
        return value;
    }

    /// <summary>
    /// Fills in timeout -2 and keeps the caller's kind.
    /// </summary>
    public double getCtrlGain(int kind) {return getCtrlGain(kind, -2);}

    /// <summary>
    /// Example: getCtrlGain() is getCtrlGain(0, -2).
    /// </summary>
    public double getCtrlGain() {return getCtrlGain(0, -2);}

    /// <summary>
    /// Uses dsaPin.localDsaDoubleHandler, which matches the double result type, so the caller must
    /// supply a Dsa.DoubleHandler.
    /// </summary>
    public void getCtrlGain(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_ctrl_gain_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getCtrlGain(int kind, Dsa.DoubleHandler handler) {getCtrlGain(kind, handler, null);}
    public void getCtrlGain(Dsa.DoubleHandler handler) {getCtrlGain(0, handler, null);}


    /// <summary>
    /// sidx-addressed version of getCtrlGain. sidx goes to the native call before the ref value,
    /// mirroring getCtrlOffsetEx but with a double result.
    /// </summary>
    public double getCtrlGainEx(int sidx, int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_ctrl_gain_ex_s(handle, sidx, ref value, kind, timeout));
        return value;
    }

    /// <summary>
    /// Keeps sidx and kind and fills in timeout -2.
    /// </summary>
    public double getCtrlGainEx(int sidx, int kind) {return getCtrlGainEx(sidx, kind, -2);}

    /// <summary>
    /// Defaults kind to 0 and timeout to -2 for the given sidx.
    /// </summary>
    public double getCtrlGainEx(int sidx) {return getCtrlGainEx(sidx, 0, -2);}

    /// <summary>
    /// The callback form passes sidx, kind, the double local handler and the pinned index to the
    /// _ex_a native call.
    /// </summary>
    public void getCtrlGainEx(int sidx, int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_ctrl_gain_ex_a(handle, sidx, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getCtrlGainEx(int sidx, int kind, Dsa.DoubleHandler handler) {getCtrlGainEx(sidx, kind, handler, null);}
    public void getCtrlGainEx(int sidx, Dsa.DoubleHandler handler) {getCtrlGainEx(sidx, 0, handler, null);}


    /// <summary>
    /// Blocking int read. The timeout parameter goes to the native call alongside kind, as in the
    /// other getters, and the int written into value is what the method returns.
    /// </summary>
    public int getSyncroStartTimeout(int kind, int timeout) {
        int value = 0;
        Dsa.checkError(DsaCIface.dsa_get_syncro_start_timeout_s(handle, ref value, kind, timeout));
        return value;
    }

    /// <summary>
    /// Fills in timeout -2.
    /// </summary>
    public int getSyncroStartTimeout(int kind) {return getSyncroStartTimeout(kind, -2);}

    public int getSyncroStartTimeout() {return getSyncroStartTimeout(0, -2);}

    /// <summary>
    /// The callback form uses the int local handler, the same one used by getCtrlSourceIndexEx.
    /// </summary>
    public void getSyncroStartTimeout(int kind, Dsa.IntHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_syncro_start_timeout_a(handle, kind, dsaPin.localDsaIntHandler, idx));
    }
    public void getSyncroStartTimeout(int kind, Dsa.IntHandler handler) {getSyncroStartTimeout(kind, handler, null);}
    public void getSyncroStartTimeout(Dsa.IntHandler handler) {getSyncroStartTimeout(0, handler, null);}


    /// <summary>
    /// Blocking int read of the display mode. It follows the same zero-initialise, ref-fill,
    /// checkError, return sequence.
    /// </summary>
    public int getDisplayMode(int kind, int timeout) {
        int value = 0;
        Dsa.checkError(DsaCIface.dsa_get_display_mode_s(handle, ref value, kind, timeout));
        return value;
    }

    public int getDisplayMode(int kind) {return getDisplayMode(kind, -2);}

    public int getDisplayMode() {return getDisplayMode(0, -2);}

    /// <summary>
    /// The callback form takes no timeout. kind, the int local handler and the pinned index are all
    /// it forwards.
    /// </summary>
    public void getDisplayMode(int kind, Dsa.IntHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_display_mode_a(handle, kind, dsaPin.localDsaIntHandler, idx));
    }
    public void getDisplayMode(int kind, Dsa.IntHandler handler) {getDisplayMode(kind, handler, null);}
    public void getDisplayMode(Dsa.IntHandler handler) {getDisplayMode(0, handler, null);}


    /// <summary>
    /// Blocking double read through dsa_get_drive_temperature_s. The value is returned unconverted,
    /// in whatever unit the native call writes.
    /// </summary>
    public double getDriveTemperature(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_drive_temperature_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getDriveTemperature(int kind) {return getDriveTemperature(kind, -2);}

    public double getDriveTemperature() {return getDriveTemperature(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getDriveTemperature(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_drive_temperature_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getDriveTemperature(int kind, Dsa.DoubleHandler handler) {getDriveTemperature(kind, handler, null);}
    public void getDriveTemperature(Dsa.DoubleHandler handler) {getDriveTemperature(0, handler, null);}


    /// <summary>
    /// Returns a long, unlike the int-typed getters nearby, so the blocking local and the callback
    /// handler are both long-typed.
    /// </summary>
    public long getDriveSequenceLine(int kind, int timeout) {
        long value = 0;
        Dsa.checkError(DsaCIface.dsa_get_drive_sequence_line_s(handle, ref value, kind, timeout));
        return value;
    }

    public long getDriveSequenceLine(int kind) {return getDriveSequenceLine(kind, -2);}

    public long getDriveSequenceLine() {return getDriveSequenceLine(0, -2);}

    /// <summary>
    /// The callback form uses dsaPin.localDsaLongHandler to match the long result.
    /// </summary>
    public void getDriveSequenceLine(int kind, Dsa.LongHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_drive_sequence_line_a(handle, kind, dsaPin.localDsaLongHandler, idx));
    }
    public void getDriveSequenceLine(int kind, Dsa.LongHandler handler) {getDriveSequenceLine(kind, handler, null);}
    public void getDriveSequenceLine(Dsa.LongHandler handler) {getDriveSequenceLine(0, handler, null);}


    /// <summary>
    /// Blocking int read of the axis number.
    /// </summary>
    public int getAxisNumber(int kind, int timeout) {
        int value = 0;
        Dsa.checkError(DsaCIface.dsa_get_axis_number_s(handle, ref value, kind, timeout));
        return value;
    }

    public int getAxisNumber(int kind) {return getAxisNumber(kind, -2);}

    public int getAxisNumber() {return getAxisNumber(0, -2);}

    /// <summary>
    /// The callback form routes through the int local handler.
    /// </summary>
    public void getAxisNumber(int kind, Dsa.IntHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_axis_number_a(handle, kind, dsaPin.localDsaIntHandler, idx));
    }
    public void getAxisNumber(int kind, Dsa.IntHandler handler) {getAxisNumber(kind, handler, null);}
    public void getAxisNumber(Dsa.IntHandler handler) {getAxisNumber(0, handler, null);}


    /// <summary>
    /// Takes sidx even though the name has no Ex suffix, and returns an unsigned 32-bit value. The
    /// native call takes sidx before the ref value.
    /// </summary>
    public uint getDriveDisplay(int sidx, int kind, int timeout) {
        uint value = 0;
        Dsa.checkError(DsaCIface.dsa_get_drive_display_s(handle, sidx, ref value, kind, timeout));
        return value;
    }

    /// <summary>
    /// Fills in timeout -2 and keeps sidx and kind.
    /// </summary>
    public uint getDriveDisplay(int sidx, int kind) {return getDriveDisplay(sidx, kind, -2);}

    /// <summary>
    /// Even the shortest blocking overload requires sidx.
    /// </summary>
    public uint getDriveDisplay(int sidx) {return getDriveDisplay(sidx, 0, -2);}

    /// <summary>
    /// Callback form using the uint local handler, so the caller must pass a Dsa.UintHandler.
    /// </summary>
    public void getDriveDisplay(int sidx, int kind, Dsa.UintHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_drive_display_a(handle, sidx, kind, dsaPin.localDsaUintHandler, idx));
    }
    public void getDriveDisplay(int sidx, int kind, Dsa.UintHandler handler) {getDriveDisplay(sidx, kind, handler, null);}
    /// <summary>
    /// Defaults kind to 0 and param to null, while sidx stays mandatory.
    /// </summary>
    public void getDriveDisplay(int sidx, Dsa.UintHandler handler) {getDriveDisplay(sidx, 0, handler, null);}


    /// <summary>
    /// Blocking int read with the standard kind and timeout parameters and no sidx.
    /// </summary>
    public int getIndirectRegisterIdx(int kind, int timeout) {
        int value = 0;
        Dsa.checkError(DsaCIface.dsa_get_indirect_register_idx_s(handle, ref value, kind, timeout));
        return value;
    }

    public int getIndirectRegisterIdx(int kind) {return getIndirectRegisterIdx(kind, -2);}

    public int getIndirectRegisterIdx() {return getIndirectRegisterIdx(0, -2);}

    /// <summary>
    /// The callback form routes through the int local handler.
    /// </summary>
    public void getIndirectRegisterIdx(int kind, Dsa.IntHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_indirect_register_idx_a(handle, kind, dsaPin.localDsaIntHandler, idx));
    }
    public void getIndirectRegisterIdx(int kind, Dsa.IntHandler handler) {getIndirectRegisterIdx(kind, handler, null);}
    public void getIndirectRegisterIdx(Dsa.IntHandler handler) {getIndirectRegisterIdx(0, handler, null);}


    /// <summary>
    /// Returns uint, so the status word comes back unsigned and any top bit stays a bit rather than
    /// a sign.
    /// </summary>
    public uint getDriveFuseStatus(int kind, int timeout) {
        uint value = 0;
        Dsa.checkError(DsaCIface.dsa_get_drive_fuse_status_s(handle, ref value, kind, timeout));
        return value;
    }

    public uint getDriveFuseStatus(int kind) {return getDriveFuseStatus(kind, -2);}

    public uint getDriveFuseStatus() {return getDriveFuseStatus(0, -2);}

    /// <summary>
    /// The callback form uses the uint local handler, matching the unsigned result.
    /// </summary>
    public void getDriveFuseStatus(int kind, Dsa.UintHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_drive_fuse_status_a(handle, kind, dsaPin.localDsaUintHandler, idx));
    }
    public void getDriveFuseStatus(int kind, Dsa.UintHandler handler) {getDriveFuseStatus(kind, handler, null);}
    public void getDriveFuseStatus(Dsa.UintHandler handler) {getDriveFuseStatus(0, handler, null);}


    /// <summary>
    /// First of two status words, each read through its own native call. Reading both takes two
    /// separate round trips, one for each word.
    /// </summary>
    public uint getDriveStatus1(int kind, int timeout) {
        uint value = 0;
        Dsa.checkError(DsaCIface.dsa_get_drive_status_1_s(handle, ref value, kind, timeout));
        return value;
    }

    public uint getDriveStatus1(int kind) {return getDriveStatus1(kind, -2);}

    public uint getDriveStatus1() {return getDriveStatus1(0, -2);}

    /// <summary>
    /// The callback form routes the uint word through dsaPin.localDsaUintHandler.
    /// </summary>
    public void getDriveStatus1(int kind, Dsa.UintHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_drive_status_1_a(handle, kind, dsaPin.localDsaUintHandler, idx));
    }
    public void getDriveStatus1(int kind, Dsa.UintHandler handler) {getDriveStatus1(kind, handler, null);}
    public void getDriveStatus1(Dsa.UintHandler handler) {getDriveStatus1(0, handler, null);}


    /// <summary>
    /// Second status word. It has the same shape as getDriveStatus1 but calls
    /// dsa_get_drive_status_2_s.
    /// </summary>
    public uint getDriveStatus2(int kind, int timeout) {
        uint value = 0;
        Dsa.checkError(DsaCIface.dsa_get_drive_status_2_s(handle, ref value, kind, timeout));
        return value;
    }

    public uint getDriveStatus2(int kind) {return getDriveStatus2(kind, -2);}

    public uint getDriveStatus2() {return getDriveStatus2(0, -2);}

    /// <summary>
    /// The callback form routes through the uint local handler.
    /// </summary>
    public void getDriveStatus2(int kind, Dsa.UintHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_drive_status_2_a(handle, kind, dsaPin.localDsaUintHandler, idx));
    }
    public void getDriveStatus2(int kind, Dsa.UintHandler handler) {getDriveStatus2(kind, handler, null);}
    public void getDriveStatus2(Dsa.UintHandler handler) {getDriveStatus2(0, handler, null);}


    /// <summary>
    /// Blocking double read of the encoder index distance with the standard kind and timeout
    /// forwarding.
    /// </summary>
    public double getEncoderIndexDistance(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_encoder_index_distance_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getEncoderIndexDistance(int kind) {return getEncoderIndexDistance(kind, -2);}

    public double getEncoderIndexDistance() {return getEncoderIndexDistance(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getEncoderIndexDistance(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_encoder_index_distance_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getEncoderIndexDistance(int kind, Dsa.DoubleHandler handler) {getEncoderIndexDistance(kind, handler, null);}
    public void getEncoderIndexDistance(Dsa.DoubleHandler handler) {getEncoderIndexDistance(0, handler, null);}


    /// <summary>
    /// Sine and cosine are read by separate native calls, so getting both values takes two
    /// requests.
    /// </summary>
    public double getEncoderSineSignal(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_encoder_sine_signal_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getEncoderSineSignal(int kind) {return getEncoderSineSignal(kind, -2);}

    public double getEncoderSineSignal() {return getEncoderSineSignal(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getEncoderSineSignal(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_encoder_sine_signal_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getEncoderSineSignal(int kind, Dsa.DoubleHandler handler) {getEncoderSineSignal(kind, handler, null);}
    public void getEncoderSineSignal(Dsa.DoubleHandler handler) {getEncoderSineSignal(0, handler, null);}


    /// <summary>
    /// Cosine counterpart of getEncoderSineSignal with an identical call pattern.
    /// </summary>
    public double getEncoderCosineSignal(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_encoder_cosine_signal_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getEncoderCosineSignal(int kind) {return getEncoderCosineSignal(kind, -2);}

    public double getEncoderCosineSignal() {return getEncoderCosineSignal(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getEncoderCosineSignal(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_encoder_cosine_signal_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getEncoderCosineSignal(int kind, Dsa.DoubleHandler handler) {getEncoderCosineSignal(kind, handler, null);}
    public void getEncoderCosineSignal(Dsa.DoubleHandler handler) {getEncoderCosineSignal(0, handler, null);}


    /// <summary>
    /// The factor and offset for each phase are separate reads, four calls in total for phases 1
    /// and 2, and every one of them returns a double.
    /// </summary>
    public double getEncoderPhase1Factor(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_encoder_phase_1_factor_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getEncoderPhase1Factor(int kind) {return getEncoderPhase1Factor(kind, -2);}

    public double getEncoderPhase1Factor() {return getEncoderPhase1Factor(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getEncoderPhase1Factor(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_encoder_phase_1_factor_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getEncoderPhase1Factor(int kind, Dsa.DoubleHandler handler) {getEncoderPhase1Factor(kind, handler, null);}
    public void getEncoderPhase1Factor(Dsa.DoubleHandler handler) {getEncoderPhase1Factor(0, handler, null);}


    /// <summary>
    /// Offset for phase 1, read the same way as its factor.
    /// </summary>
    public double getEncoderPhase1Offset(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_encoder_phase_1_offset_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getEncoderPhase1Offset(int kind) {return getEncoderPhase1Offset(kind, -2);}

    public double getEncoderPhase1Offset() {return getEncoderPhase1Offset(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getEncoderPhase1Offset(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_encoder_phase_1_offset_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getEncoderPhase1Offset(int kind, Dsa.DoubleHandler handler) {getEncoderPhase1Offset(kind, handler, null);}
    public void getEncoderPhase1Offset(Dsa.DoubleHandler handler) {getEncoderPhase1Offset(0, handler, null);}


    /// <summary>
    /// Factor for phase 2. Only the native function name differs from the phase 1 version.
    /// </summary>
    public double getEncoderPhase2Factor(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_encoder_phase_2_factor_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getEncoderPhase2Factor(int kind) {return getEncoderPhase2Factor(kind, -2);}

    public double getEncoderPhase2Factor() {return getEncoderPhase2Factor(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getEncoderPhase2Factor(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_encoder_phase_2_factor_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getEncoderPhase2Factor(int kind, Dsa.DoubleHandler handler) {getEncoderPhase2Factor(kind, handler, null);}
    public void getEncoderPhase2Factor(Dsa.DoubleHandler handler) {getEncoderPhase2Factor(0, handler, null);}


    /// <summary>
    /// Offset for phase 2.
    /// </summary>
    public double getEncoderPhase2Offset(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_encoder_phase_2_offset_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getEncoderPhase2Offset(int kind) {return getEncoderPhase2Offset(kind, -2);}

    public double getEncoderPhase2Offset() {return getEncoderPhase2Offset(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getEncoderPhase2Offset(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_encoder_phase_2_offset_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getEncoderPhase2Offset(int kind, Dsa.DoubleHandler handler) {getEncoderPhase2Offset(kind, handler, null);}
    public void getEncoderPhase2Offset(Dsa.DoubleHandler handler) {getEncoderPhase2Offset(0, handler, null);}


    /// <summary>
    /// Returns a double rather than an integer or flag type, so callers must compare the numeric
    /// value.
    /// </summary>
    public double getEncoderInversion(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_encoder_inversion_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getEncoderInversion(int kind) {return getEncoderInversion(kind, -2);}

    public double getEncoderInversion() {return getEncoderInversion(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getEncoderInversion(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_encoder_inversion_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getEncoderInversion(int kind, Dsa.DoubleHandler handler) {getEncoderInversion(kind, handler, null);}
    public void getEncoderInversion(Dsa.DoubleHandler handler) {getEncoderInversion(0, handler, null);}


    /// <summary>
    /// Blocking double read of the home offset.
    /// </summary>
    public double getHomeOffset(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_home_offset_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getHomeOffset(int kind) {return getHomeOffset(kind, -2);}

    public double getHomeOffset() {return getHomeOffset(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getHomeOffset(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_home_offset_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getHomeOffset(int kind, Dsa.DoubleHandler handler) {getHomeOffset(kind, handler, null);}
    public void getHomeOffset(Dsa.DoubleHandler handler) {getHomeOffset(0, handler, null);}


    /// <summary>
    /// Returns an int code read by dsa_get_homing_method_s. The code is passed through to the
    /// caller unchanged.
    /// </summary>
    public int getHomingMethod(int kind, int timeout) {
        int value = 0;
        Dsa.checkError(DsaCIface.dsa_get_homing_method_s(handle, ref value, kind, timeout));
        return value;
    }

    public int getHomingMethod(int kind) {return getHomingMethod(kind, -2);}

    public int getHomingMethod() {return getHomingMethod(0, -2);}

    /// <summary>
    /// The callback form uses the int local handler.
    /// </summary>
    public void getHomingMethod(int kind, Dsa.IntHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_homing_method_a(handle, kind, dsaPin.localDsaIntHandler, idx));
    }
    public void getHomingMethod(int kind, Dsa.IntHandler handler) {getHomingMethod(kind, handler, null);}
    public void getHomingMethod(Dsa.IntHandler handler) {getHomingMethod(0, handler, null);}


    /// <summary>
    /// Blocking double read. The homing getters from here on share this shape, except the fine
    /// tuning mode, which is int-typed.
    /// </summary>
    public double getHomingZeroSpeed(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_homing_zero_speed_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getHomingZeroSpeed(int kind) {return getHomingZeroSpeed(kind, -2);}

    public double getHomingZeroSpeed() {return getHomingZeroSpeed(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getHomingZeroSpeed(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_homing_zero_speed_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getHomingZeroSpeed(int kind, Dsa.DoubleHandler handler) {getHomingZeroSpeed(kind, handler, null);}
    public void getHomingZeroSpeed(Dsa.DoubleHandler handler) {getHomingZeroSpeed(0, handler, null);}


    /// <summary>
    /// Blocking double read of the homing acceleration.
    /// </summary>
    public double getHomingAcceleration(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_homing_acceleration_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getHomingAcceleration(int kind) {return getHomingAcceleration(kind, -2);}

    public double getHomingAcceleration() {return getHomingAcceleration(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getHomingAcceleration(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_homing_acceleration_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getHomingAcceleration(int kind, Dsa.DoubleHandler handler) {getHomingAcceleration(kind, handler, null);}
    public void getHomingAcceleration(Dsa.DoubleHandler handler) {getHomingAcceleration(0, handler, null);}


    /// <summary>
    /// Blocking double read of the homing following limit.
    /// </summary>
    public double getHomingFollowingLimit(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_homing_following_limit_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getHomingFollowingLimit(int kind) {return getHomingFollowingLimit(kind, -2);}

    public double getHomingFollowingLimit() {return getHomingFollowingLimit(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getHomingFollowingLimit(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_homing_following_limit_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getHomingFollowingLimit(int kind, Dsa.DoubleHandler handler) {getHomingFollowingLimit(kind, handler, null);}
    public void getHomingFollowingLimit(Dsa.DoubleHandler handler) {getHomingFollowingLimit(0, handler, null);}


    /// <summary>
    /// Blocking double read of the homing current limit.
    /// </summary>
    public double getHomingCurrentLimit(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_homing_current_limit_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getHomingCurrentLimit(int kind) {return getHomingCurrentLimit(kind, -2);}

    public double getHomingCurrentLimit() {return getHomingCurrentLimit(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getHomingCurrentLimit(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_homing_current_limit_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getHomingCurrentLimit(int kind, Dsa.DoubleHandler handler) {getHomingCurrentLimit(kind, handler, null);}
    public void getHomingCurrentLimit(Dsa.DoubleHandler handler) {getHomingCurrentLimit(0, handler, null);}


    /// <summary>
    /// Blocking double read through dsa_get_homing_switch_mvt_s.
    /// </summary>
    public double getHomingSwitchMvt(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_homing_switch_mvt_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getHomingSwitchMvt(int kind) {return getHomingSwitchMvt(kind, -2);}

    public double getHomingSwitchMvt() {return getHomingSwitchMvt(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getHomingSwitchMvt(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_homing_switch_mvt_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getHomingSwitchMvt(int kind, Dsa.DoubleHandler handler) {getHomingSwitchMvt(kind, handler, null);}
    public void getHomingSwitchMvt(Dsa.DoubleHandler handler) {getHomingSwitchMvt(0, handler, null);}


    /// <summary>
    /// Blocking double read through dsa_get_homing_index_mvt_s.
    /// </summary>
    public double getHomingIndexMvt(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_homing_index_mvt_s(handle, ref value, kind, timeout));
        return value;
    }

    public double getHomingIndexMvt(int kind) {return getHomingIndexMvt(kind, -2);}

    public double getHomingIndexMvt() {return getHomingIndexMvt(0, -2);}

    /// <summary>
    /// The callback form routes through the double local handler.
    /// </summary>
    public void getHomingIndexMvt(int kind, Dsa.DoubleHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_homing_index_mvt_a(handle, kind, dsaPin.localDsaDoubleHandler, idx));
    }
    public void getHomingIndexMvt(int kind, Dsa.DoubleHandler handler) {getHomingIndexMvt(kind, handler, null);}
    public void getHomingIndexMvt(Dsa.DoubleHandler handler) {getHomingIndexMvt(0, handler, null);}


    /// <summary>
    /// Returns an int mode, while its companion getHomingFineTuningValue returns a double.
    /// </summary>
    public int getHomingFineTuningMode(int kind, int timeout) {
        int value = 0;
        Dsa.checkError(DsaCIface.dsa_get_homing_fine_tuning_mode_s(handle, ref value, kind, timeout));
        return value;
    }

    public int getHomingFineTuningMode(int kind) {return getHomingFineTuningMode(kind, -2);}

    public int getHomingFineTuningMode() {return getHomingFineTuningMode(0, -2);}

    /// <summary>
    /// The callback form uses the int local handler.
    /// </summary>
    public void getHomingFineTuningMode(int kind, Dsa.IntHandler handler, object param) {
        int idx = dsaPin.pin(handler, param);
        Dsa.checkError(DsaCIface.dsa_get_homing_fine_tuning_mode_a(handle, kind, dsaPin.localDsaIntHandler, idx));
    }
    public void getHomingFineTuningMode(int kind, Dsa.IntHandler handler) {getHomingFineTuningMode(kind, handler, null);}
    public void getHomingFineTuningMode(Dsa.IntHandler handler) {getHomingFineTuningMode(0, handler, null);}


    /// <summary>
    /// Only blocking overloads of this getter exist in this file. There is no callback form to pair
    /// with a handler.
    /// </summary>
    public double getHomingFineTuningValue(int kind, int timeout) {
        double value = 0;
        Dsa.checkError(DsaCIface.dsa_get_homing_fine_tuning_value_s(handle, ref value, kind, timeout));
        return value;
    }

    /// <summary>
    /// Fills in timeout -2.
    /// </summary>
    public double getHomingFineTuningValue(int kind) {return getHomingFineTuningValue(kind, -2);}

    /// <summary>
    /// Applies both defaults, the same as getHomingFineTuningValue(0, -2).
    /// </summary>
    public double getHomingFineTuningValue() {return getHomingFineTuningValue(0, -2);}


}
}
