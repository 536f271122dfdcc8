/*
 * Wraps the native DSA-C interpolation-group calls in a managed class so that several drives can
 * be moved together along lines, circles, PVT/PT points and LKT segments, with the path's speed,
 * transforms and buffer set from one object. The constructor creates a native group handle,
 * registers each drive handle in it slot by slot, and then builds a DsaPin on that handle; every
 * later method passes this same handle to its DsaCIface function. Most operations come as four
 * overloads: a synchronous one with an explicit timeout, a synchronous one that passes -2 instead,
 * and two asynchronous ones that register a Dsa.Handler (with or without a user object) in the
 * DsaPin and hand the native side dsaPin.localDsaHandler plus the returned id. Native return codes
 * go through Dsa.checkError, except for the create call in the constructor and isIpolInProgress,
 * which returns the native boolean directly.
 */
using System;
namespace ch.norlavik.edi.dsa.v40
{

  /// <summary>
  /// class providing access to DSA-C interpolation group functionalities
  /// </summary>
  #region Class
  public class DsaIpolGroup : DsaDriveGroup
  {

    /// <summary>
    /// creation of the group
    /// </summary>
    #region DSA-C dsa_create_ipol_group
    public DsaIpolGroup(params DsaDriveBase[] devs) :
      base(new DsaDriveBase[0])
    {
      // Shared index for the managed array and the native slot number; it is advanced by the
      // post-increment inside the dsa_set_group_item call, so the first drive goes to slot 0, the
      // second to slot 1, and so on.
      int i = 0;
      // The base class is handed an empty array, and this array, sized from the caller's params
      // array, becomes the group's own list of members; a null devs argument fails here with a
      // NullReferenceException before any native call is made.
      this.devs = new DsaDriveBase[devs.Length];
      // Resets the handle so the ref argument of the create call starts from UIntPtr.Zero rather
      // than from any value left by the base constructor.
      handle = UIntPtr.Zero;
      // Creates the native group for devs.Length members and writes the new handle back through
      // ref; it must run before the loop, because every dsa_set_group_item call below addresses
      // this handle.
      DsaCIface.dsa_create_ipol_group(ref handle, devs.Length);

      // Iterates in argument order, so native slot numbers match the order the drives were passed
      // in; with three drives a, b, c the slots are a→0, b→1, c→2, and with no drives the loop is
      // skipped and the group is created for zero members.
      foreach (DsaDriveBase d in devs)
      {
        // The drive is stored in the managed array before its native registration, so if the next
        // call throws, this.devs already holds the drive at index i while later entries stay null.
        this.devs[i] = d;
        // Binds the drive's own handle to slot i of the group and then increments i; a failing
        // code is passed to Dsa.checkError, and if that throws, the constructor stops before
        // dsaPin is created.
        Dsa.checkError(DsaCIface.dsa_set_group_item(handle,i++,d.getHandle()));
      }
      // The DsaPin is built from the finished group handle and only after all items are set; every
      // asynchronous overload below pins its handler in this object and takes its callback from
      // it.
      dsaPin = new DsaPin(handle);
    }
    #endregion DSA-C dsa_create_ipol_group

    #region DSA-C dsa_set_master
    ///<param name="master"><see cref="DsaMaster"/><see cref="DsaDsmax"/><see cref="Dsa.setMaster(DsaMaster)"/><see cref="Dsa.setDsmax(DsaDsmax)"/> enables PDS-Control</param>
    public void setMaster(DsaMaster master)
    {
      // Attaches the group to a master through the native dsa_set_master call, passing the
      // master's own handle; the param doc links this to enabling PDS-Control.
      Dsa.checkError(
      DsaCIface.dsa_set_master(handle,master.getHandle())
      );
    }
    #endregion DSA-C dsa_set_master
    #region DSA-C dsa_set_master
    ///<param name="master"><see cref="DsaMaster"/><see cref="DsaDsmax"/><see cref="Dsa.setMaster(DsaMaster)"/><see cref="Dsa.setDsmax(DsaDsmax)"/> enables PDS-Control</param>
    public void setDsmax(DsaDsmax master)
    {
      // Uses the same native dsa_set_master entry point as setMaster, only taking a DsaDsmax, so
      // both overloads end in one native function and differ just in the argument type whose
      // handle is passed.
      Dsa.checkError(
      DsaCIface.dsa_set_master(handle, master.getHandle())
      );
    }
    #endregion DSA-C dsa_set_master

    #region DSA-C dsa_ipol_begin
    #region DSA-C dsa_ipol_begin_s
    ///<param name="timeout">in milliseconds</param>

    ///<exception cref="Dsa.Error"></exception>
    public void ipolBegin(int timeout)
    {
      // Synchronous begin with the caller's timeout, documented in milliseconds; the native result
      // goes through Dsa.checkError, which the doc comment ties to Dsa.Error.
      Dsa.checkError(
          DsaCIface.dsa_ipol_begin_s(handle, timeout)
      );
    }
    /// <summary>
    /// Same native begin call as the overload above, but with -2 passed as the timeout instead of a
    /// caller value; every parameterless synchronous overload in this class follows this pattern.
    /// </summary>
    public void ipolBegin()
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_begin_s(handle, -2)
      );
    }
    #endregion DSA-C dsa_ipol_begin_s
    #region DSA-C dsa_ipol_begin_a
    /// <summary>
    /// Asynchronous begin: the handler and its user object are registered in dsaPin first, and the
    /// id it returns is what the native call receives together with the shared
    /// dsaPin.localDsaHandler, not the managed delegate itself.
    /// </summary>
    public void ipolBegin(Dsa.Handler handler, object param)
    {
      // The id must be obtained before the native call because it is one of that call's arguments;
      // the same order holds in every asynchronous overload of this class.
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_begin_a(handle, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous begin without a user object: pins the handler with a null param, then makes the
    /// same dsa_ipol_begin_a call as the two-argument overload.
    /// </summary>
    public void ipolBegin(Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_begin_a(handle, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_begin_a
    #endregion DSA-C dsa_ipol_begin

    #region DSA-C dsa_ipol_end
    #region DSA-C dsa_ipol_end_s
    ///<param name="timeout">in milliseconds</param>

    ///<exception cref="Dsa.Error"></exception>
    public void ipolEnd(int timeout)
    {
      // Synchronous end of the interpolation mode with a caller-given timeout in milliseconds;
      // mirrors ipolBegin(int) and calls dsa_ipol_end_s.
      Dsa.checkError(
          DsaCIface.dsa_ipol_end_s(handle, timeout)
      );
    }
    /// <summary>
    /// Ends the interpolation mode passing -2 as the timeout, like the other parameterless
    /// synchronous overloads.
    /// </summary>
    public void ipolEnd()
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_end_s(handle, -2)
      );
    }
    #endregion DSA-C dsa_ipol_end_s
    #region DSA-C dsa_ipol_end_a
    /// <summary>
    /// Asynchronous end: pins handler and param in dsaPin, then passes localDsaHandler and the new
    /// id to dsa_ipol_end_a.
    /// </summary>
    public void ipolEnd(Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_end_a(handle, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous end with a null user object pinned alongside the handler.
    /// </summary>
    public void ipolEnd(Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_end_a(handle, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_end_a
    #endregion DSA-C dsa_ipol_end


    #region DSA-C dsa_ipol_begin_concatenation
    #region DSA-C dsa_ipol_begin_concatenation_s
    ///<param name="timeout">in milliseconds</param>
    public void ipolBeginConcatenation(int timeout)
    {
      // Synchronous begin of a concatenation block through dsa_ipol_begin_concatenation_s with an
      // explicit timeout in milliseconds.
      Dsa.checkError(
          DsaCIface.dsa_ipol_begin_concatenation_s(handle, timeout)
      );
    }
    /// <summary>
    /// Concatenation begin with -2 passed as the timeout.
    /// </summary>
    public void ipolBeginConcatenation()
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_begin_concatenation_s(handle, -2)
      );
    }
    #endregion DSA-C dsa_ipol_begin_concatenation_s
    #region DSA-C dsa_ipol_begin_concatenation_a
    /// <summary>
    /// Asynchronous concatenation begin; the handler/param pair is pinned first and referred to
    /// only by its id in the native call.
    /// </summary>
    public void ipolBeginConcatenation(Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_begin_concatenation_a(handle, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous concatenation begin pinning the handler with a null param.
    /// </summary>
    public void ipolBeginConcatenation(Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_begin_concatenation_a(handle, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_begin_concatenation_a
    #endregion DSA-C dsa_ipol_begin_concatenation


    #region DSA-C dsa_ipol_end_concatenation
    #region DSA-C dsa_ipol_end_concatenation_s
    ///<param name="timeout">in milliseconds</param>
    public void ipolEndConcatenation(int timeout)
    {
      // Synchronous end of a concatenation block through dsa_ipol_end_concatenation_s with an
      // explicit timeout.
      Dsa.checkError(
          DsaCIface.dsa_ipol_end_concatenation_s(handle, timeout)
      );
    }
    /// <summary>
    /// Concatenation end with -2 as the timeout.
    /// </summary>
    public void ipolEndConcatenation()
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_end_concatenation_s(handle, -2)
      );
    }
    #endregion DSA-C dsa_ipol_end_concatenation_s
    #region DSA-C dsa_ipol_end_concatenation_a
    /// <summary>
    /// Asynchronous concatenation end: pins handler and param, then passes the shared callback and
    /// id to dsa_ipol_end_concatenation_a.
    /// </summary>
    public void ipolEndConcatenation(Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_end_concatenation_a(handle, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous concatenation end with null pinned as the user object.
    /// </summary>
    public void ipolEndConcatenation(Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_end_concatenation_a(handle, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_end_concatenation_a
    #endregion DSA-C dsa_ipol_end_concatenation

    #region DSA-C dsa_ipol_line
    #region DSA-C dsa_ipol_line_s
    ///<param name="timeout">in milliseconds</param>

    ///<exception cref="Dsa.Error"></exception>
    public void ipolLine(DsaVector dest, int timeout)
    {
      // Line segment to a destination vector, one value per group axis, sent to dsa_ipol_line_s
      // with the caller's timeout.
      Dsa.checkError(
          DsaCIface.dsa_ipol_line_s(handle, dest, timeout)
      );
    }
    /// <summary>
    /// Line to a vector destination with -2 as the timeout.
    /// </summary>
    public void ipolLine(DsaVector dest)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_line_s(handle, dest, -2)
      );

    }
    /// <summary>
    /// Two-coordinate form: x and y go to the separate dsa_ipol_line_2d_s entry point instead of
    /// being packed into a DsaVector.
    /// </summary>
    public void ipolLine(double x, double y, int timeout)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_line_2d_s(handle, x, y, timeout)
      );
    }
    /// <summary>
    /// Two-coordinate line with -2 as the timeout; because the timeout overload takes an int third
    /// argument, a call with only two doubles resolves here.
    /// </summary>
    public void ipolLine(double x, double y)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_line_2d_s(handle, x, y, -2)
      );
    }
    #endregion DSA-C dsa_ipol_line_s
    #region DSA-C dsa_ipol_line_a
    /// <summary>
    /// Asynchronous vector line: the destination is passed straight through, while the handler and
    /// param are replaced by localDsaHandler and the pinned id.
    /// </summary>
    public void ipolLine(DsaVector dest, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_line_a(handle, dest,dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous vector line with a null user object pinned for the handler.
    /// </summary>
    public void ipolLine(DsaVector dest, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_line_a(handle, dest, dsaPin.localDsaHandler, handlerId)
      );
    }
    /// <summary>
    /// Asynchronous two-coordinate line through dsa_ipol_line_2d_a, using the same pin-then-call
    /// sequence as the vector form.
    /// </summary>
    public void ipolLine(double x, double y, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_line_2d_a(handle, x, y, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous two-coordinate line with null pinned as the user object.
    /// </summary>
    public void ipolLine(double x, double y, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_line_2d_a(handle, x, y, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_line_a
    #endregion DSA-C dsa_ipol_line

    #region DSA-C dsa_ipol_uline
    #region DSA-C dsa_ipol_uline_s
    ///<param name="timeout">in milliseconds</param>

    ///<exception cref="Dsa.Error"></exception>
    public void ipolULine(DsaVector dest, int timeout)
    {
      // Synchronous uline to a vector destination through dsa_ipol_uline_s; it sits beside the
      // U-prefixed settings further down (URelativeMode, USpeed, UTime, UConcatenation), which
      // take the same group handle.
      Dsa.checkError(
          DsaCIface.dsa_ipol_uline_s(handle, dest, timeout)
      );
    }
    /// <summary>
    /// Vector uline with -2 passed as the timeout.
    /// </summary>
    public void ipolULine(DsaVector dest)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_uline_s(handle, dest, -2)
      );

    }
    /// <summary>
    /// Two-coordinate uline through dsa_ipol_uline_2d_s with an explicit timeout.
    /// </summary>
    public void ipolULine(double x, double y, int timeout)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_uline_2d_s(handle, x, y, timeout)
      );
    }
    /// <summary>
    /// Two-coordinate uline with -2 as the timeout.
    /// </summary>
    public void ipolULine(double x, double y)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_uline_2d_s(handle, x, y, -2)
      );
    }
    #endregion DSA-C dsa_ipol_uline_s
    #region DSA-C dsa_ipol_uline_a
    /// <summary>
    /// Asynchronous vector uline: handler and param are pinned and only their id reaches
    /// dsa_ipol_uline_a.
    /// </summary>
    public void ipolULine(DsaVector dest, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_uline_a(handle, dest, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous vector uline pinning the handler with a null param.
    /// </summary>
    public void ipolULine(DsaVector dest, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_uline_a(handle, dest, dsaPin.localDsaHandler, handlerId)
      );
    }
    /// <summary>
    /// Asynchronous two-coordinate uline through dsa_ipol_uline_2d_a.
    /// </summary>
    public void ipolULine(double x, double y, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_uline_2d_a(handle, x, y, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous two-coordinate uline with a null user object.
    /// </summary>
    public void ipolULine(double x, double y, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_uline_2d_a(handle, x, y, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_uline_a
    #endregion DSA-C dsa_ipol_uline

    #region DSA-C dsa_ipol_uline_time
    #region DSA-C dsa_ipol_uline_time_s
    ///<param name="timeout">in milliseconds</param>

    ///<exception cref="Dsa.Error"></exception>
    public void ipolULineTime(DsaVector dest, double accTime, double jerkTime, int timeout)
    {
      // Uline variant that also carries accTime and jerkTime for this one segment, passed
      // unchanged with the vector destination to dsa_ipol_uline_time_s; ipolUTime below sets the
      // same pair of values through its own native call.
      Dsa.checkError(
          DsaCIface.dsa_ipol_uline_time_s(handle, dest, accTime, jerkTime, timeout)
      );
    }
    /// <summary>
    /// Timed vector uline with -2 in place of a timeout.
    /// </summary>
    public void ipolULineTime(DsaVector dest, double accTime, double jerkTime)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_uline_time_s(handle, dest, accTime, jerkTime, -2)
      );

    }
    /// <summary>
    /// Timed two-coordinate uline; x and y replace the vector and go to dsa_ipol_uline_time_2d_s.
    /// </summary>
    public void ipolULineTime(double x, double y, double accTime, double jerkTime, int timeout)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_uline_time_2d_s(handle, x, y, accTime, jerkTime, timeout)
      );
    }
    /// <summary>
    /// Timed two-coordinate uline with -2 as the timeout.
    /// </summary>
    public void ipolULineTime(double x, double y, double accTime, double jerkTime)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_uline_time_2d_s(handle, x, y, accTime, jerkTime, -2)
      );
    }
    #endregion DSA-C dsa_ipol_uline_time_s
    #region DSA-C dsa_ipol_uline_time_a
    /// <summary>
    /// Asynchronous timed vector uline; all motion arguments pass through unchanged and only the
    /// handler is replaced by the pinned id.
    /// </summary>
    public void ipolULineTime(DsaVector dest, double accTime, double jerkTime, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_uline_time_a(handle, dest, accTime, jerkTime, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous timed vector uline with null pinned as param.
    /// </summary>
    public void ipolULineTime(DsaVector dest, double accTime, double jerkTime, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_uline_time_a(handle, dest, accTime, jerkTime, dsaPin.localDsaHandler, handlerId)
      );
    }
    /// <summary>
    /// Asynchronous timed two-coordinate uline through dsa_ipol_uline_time_2d_a.
    /// </summary>
    public void ipolULineTime(double x, double y, double accTime, double jerkTime, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_uline_time_2d_a(handle, x, y, accTime, jerkTime, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous timed two-coordinate uline with a null user object.
    /// </summary>
    public void ipolULineTime(double x, double y, double accTime, double jerkTime, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_uline_time_2d_a(handle, x, y, accTime, jerkTime, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_uline_time_a
    #endregion DSA-C dsa_ipol_uline_time

    #region DSA-C dsa_ipol_disable_uconcatenation
    #region DSA-C dsa_ipol_disable_uconcatenation_s
    ///<param name="timeout">in milliseconds</param>

    ///<exception cref="Dsa.Error"></exception>
    public void ipolDisableUConcatenation(int timeout)
    {
      // Synchronous dsa_ipol_disable_uconcatenation_s call with an explicit timeout; it takes no
      // argument besides the group handle.
      Dsa.checkError(
          DsaCIface.dsa_ipol_disable_uconcatenation_s(handle, timeout)
      );
    }
    /// <summary>
    /// Disables u-concatenation with -2 as the timeout.
    /// </summary>
    public void ipolDisableUConcatenation()
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_disable_uconcatenation_s(handle, -2)
      );
    }
    #endregion DSA-C dsa_ipol_disable_uconcatenation_s
    #region DSA-C dsa_ipol_disable_uconcatenation_a
    /// <summary>
    /// Asynchronous form: pins handler and param, then calls dsa_ipol_disable_uconcatenation_a.
    /// </summary>
    public void ipolDisableUConcatenation(Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_disable_uconcatenation_a(handle, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous form with null pinned as the user object.
    /// </summary>
    public void ipolDisableUConcatenation(Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_disable_uconcatenation_a(handle, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_disable_uconcatenation_a
    #endregion DSA-C dsa_ipol_disable_uconcatenation

    #region DSA-C dsa_ipol_circle_cw

    #region DSA-C dsa_ipol_circle_cw_r2d_s
    /// <summary>
    /// Clockwise arc to (x, y) with a third value r sent to the r2d entry point; with four
    /// arguments whose last is an int, such as (1.0, 2.0, 3.0, 500), C# overload resolution picks
    /// this timeout overload over the (x, y, cx, cy) one, because int to int is an exact match.
    /// </summary>
    public void ipolCircleCW(double x, double y, double r, int timeout)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_circle_cw_r2d_s(handle, x, y, r, timeout)
      );
    }
    /// <summary>
    /// Clockwise r2d arc with -2 as the timeout; three doubles resolve only to this overload.
    /// </summary>
    public void ipolCircleCW(double x, double y, double r)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_circle_cw_r2d_s(handle, x, y, r, -2)
      );

    }
    #endregion DSA-C dsa_ipol_circle_cw_r2d_s
    #region DSA-C dsa_ipol_circle_cw_r2d_a
    /// <summary>
    /// Asynchronous clockwise r2d arc; the five-argument form is told apart from the c2d form by
    /// its fourth argument being a Dsa.Handler.
    /// </summary>
    public void ipolCircleCW(double x, double y, double r, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_circle_cw_r2d_a(handle, x, y, r, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous clockwise r2d arc pinning a null user object.
    /// </summary>
    public void ipolCircleCW(double x, double y, double r, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_circle_cw_r2d_a(handle, x, y, r, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_circle_cw_r2d_a
    #region DSA-C dsa_ipol_circle_cw_c2d_s
    /// <summary>
    /// Clockwise arc to (x, y) with cx and cy sent to the c2d entry point; to reach this overload
    /// the fourth value must be a double, so (1.0, 2.0, 3.0, 4) would bind 4 as a timeout on the
    /// r2d overload, while (1.0, 2.0, 3.0, 4.0) lands here.
    /// </summary>
    public void ipolCircleCW(double x, double y, double cx, double cy, int timeout)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_circle_cw_c2d_s(handle, x, y, cx, cy, timeout)
      );
    }
    /// <summary>
    /// Clockwise c2d arc with -2 as the timeout.
    /// </summary>
    public void ipolCircleCW(double x, double y, double cx, double cy)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_circle_cw_c2d_s(handle, x, y, cx, cy, -2)
      );
    }
    #endregion DSA-C dsa_ipol_circle_cw_c2d_s
    #region DSA-C dsa_ipol_circle_cw_c2d_a
    /// <summary>
    /// Asynchronous clockwise c2d arc: the four coordinates pass through and handler/param become
    /// the pinned id.
    /// </summary>
    public void ipolCircleCW(double x, double y, double cx, double cy, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_circle_cw_c2d_a(handle, x, y, cx, cy, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous clockwise c2d arc with null pinned as param.
    /// </summary>
    public void ipolCircleCW(double x, double y, double cx, double cy, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_circle_cw_c2d_a(handle, x, y, cx, cy, dsaPin.localDsaHandler, handlerId)
      );
    }

    #endregion DSA-C dsa_ipol_circle_cw_c2d_a

    #endregion DSA-C dsa_ipol_circle_cw
    #region DSA-C dsa_ipol_circle_ccw
    #region DSA-C dsa_ipol_circle_ccw_r2d_s
    /// <summary>
    /// Counter-clockwise r2d arc; the overload set mirrors ipolCircleCW, including the rule that an
    /// int fourth argument selects this timeout overload.
    /// </summary>
    public void ipolCircleCCW(double x, double y, double r, int timeout)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_circle_ccw_r2d_s(handle, x, y, r, timeout)
      );
    }
    /// <summary>
    /// Counter-clockwise r2d arc with -2 as the timeout.
    /// </summary>
    public void ipolCircleCCW(double x, double y, double r)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_circle_ccw_r2d_s(handle, x, y, r, -2)
      );

    }
    #endregion DSA-C dsa_ipol_circle_ccw_r2d_s
    #region DSA-C dsa_ipol_circle_ccw_r2d_a
    /// <summary>
    /// Asynchronous counter-clockwise r2d arc through dsa_ipol_circle_ccw_r2d_a.
    /// </summary>
    public void ipolCircleCCW(double x, double y, double r, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_circle_ccw_r2d_a(handle, x, y, r, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous counter-clockwise r2d arc with a null user object.
    /// </summary>
    public void ipolCircleCCW(double x, double y, double r, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_circle_ccw_r2d_a(handle, x, y, r, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_circle_ccw_r2d_a
    #region DSA-C dsa_ipol_circle_ccw_c2d_s
    /// <summary>
    /// Counter-clockwise c2d arc with an explicit timeout; the fourth coordinate must be typed as
    /// double to avoid the r2d timeout overload.
    /// </summary>
    public void ipolCircleCCW(double x, double y, double cx, double cy, int timeout)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_circle_ccw_c2d_s(handle, x, y, cx, cy, timeout)
      );
    }
    /// <summary>
    /// Counter-clockwise c2d arc with -2 as the timeout.
    /// </summary>
    public void ipolCircleCCW(double x, double y, double cx, double cy)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_circle_ccw_c2d_s(handle, x, y, cx, cy, -2)
      );
    }
    #endregion DSA-C dsa_ipol_circle_ccw_c2d_s
    #region DSA-C dsa_ipol_circle_ccw_c2d_a
    /// <summary>
    /// Asynchronous counter-clockwise c2d arc: pins the handler, then passes coordinates, callback
    /// and id.
    /// </summary>
    public void ipolCircleCCW(double x, double y, double cx, double cy, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_circle_ccw_c2d_a(handle, x, y, cx, cy, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous counter-clockwise c2d arc with null pinned as param.
    /// </summary>
    public void ipolCircleCCW(double x, double y, double cx, double cy, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_circle_ccw_c2d_a(handle, x, y, cx, cy, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_circle_ccw_c2d_a
    #endregion DSA-C dsa_ipol_circle_ccw

    #region DSA-C dsa_ipol_tan_velocity
    #region DSA-C dsa_ipol_tan_velocity_s
    ///<param name="timeout">in milliseconds</param>

    ///<exception cref="Dsa.Error"></exception>
    public void ipolTanVelocity(double velocity, int timeout)
    {
      // Sets the group's tangential velocity through dsa_ipol_tan_velocity_s; the value is passed
      // unchanged with no range check on this side.
      Dsa.checkError(
          DsaCIface.dsa_ipol_tan_velocity_s(handle, velocity, timeout)
      );
    }
    /// <summary>
    /// Tangential velocity with -2 as the timeout.
    /// </summary>
    public void ipolTanVelocity(double velocity)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_tan_velocity_s(handle, velocity, -2)
      );
    }
    #endregion DSA-C dsa_ipol_tan_velocity_s
    #region DSA-C dsa_ipol_tan_velocity_a
    /// <summary>
    /// Asynchronous tangential velocity: pins handler and param, then calls
    /// dsa_ipol_tan_velocity_a.
    /// </summary>
    public void ipolTanVelocity(double velocity, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_tan_velocity_a(handle, velocity, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous tangential velocity with a null user object.
    /// </summary>
    public void ipolTanVelocity(double velocity, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_tan_velocity_a(handle, velocity, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_tan_velocity_a
    #endregion DSA-C dsa_ipol_tan_velocity

    #region DSA-C dsa_ipol_tan_acceleration
    #region DSA-C dsa_ipol_tan_acceleration_s
    ///<param name="timeout">in milliseconds</param>

    ///<exception cref="Dsa.Error"></exception>
    public void ipolTanAcceleration(double acceleration, int timeout)
    {
      // Sets tangential acceleration through dsa_ipol_tan_acceleration_s, passing the value
      // unchanged.
      Dsa.checkError(
          DsaCIface.dsa_ipol_tan_acceleration_s(handle, acceleration, timeout)
      );
    }
    /// <summary>
    /// Tangential acceleration with -2 as the timeout.
    /// </summary>
    public void ipolTanAcceleration(double acceleration)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_tan_acceleration_s(handle, acceleration, -2)
      );
    }
    #endregion DSA-C dsa_ipol_tan_acceleration_s
    #region DSA-C dsa_ipol_tan_acceleration_a
    /// <summary>
    /// Asynchronous tangential acceleration through dsa_ipol_tan_acceleration_a.
    /// </summary>
    public void ipolTanAcceleration(double acceleration, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_tan_acceleration_a(handle, acceleration, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous tangential acceleration pinning a null param.
    /// </summary>
    public void ipolTanAcceleration(double acceleration, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_tan_acceleration_a(handle, acceleration, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_tan_acceleration_a
    #endregion DSA-C dsa_ipol_tan_acceleration

    #region DSA-C dsa_ipol_tan_deceleration
    #region DSA-C dsa_ipol_tan_deceleration_s
    ///<param name="timeout">in milliseconds</param>

    ///<exception cref="Dsa.Error"></exception>
    public void ipolTanDeceleration(double deceleration, int timeout)
    {
      // Sets tangential deceleration through dsa_ipol_tan_deceleration_s; it is a separate call
      // from acceleration, so each value is changed on its own.
      Dsa.checkError(
          DsaCIface.dsa_ipol_tan_deceleration_s(handle, deceleration, timeout)
      );
    }
    /// <summary>
    /// Tangential deceleration with -2 as the timeout.
    /// </summary>
    public void ipolTanDeceleration(double deceleration)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_tan_deceleration_s(handle, deceleration, -2)
      );
    }
    #endregion DSA-C dsa_ipol_tan_deceleration_s
    #region DSA-C dsa_ipol_tan_deceleration_a
    /// <summary>
    /// Asynchronous tangential deceleration through dsa_ipol_tan_deceleration_a.
    /// </summary>
    public void ipolTanDeceleration(double deceleration, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_tan_deceleration_a(handle, deceleration, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous tangential deceleration with null pinned as the user object.
    /// </summary>
    public void ipolTanDeceleration(double deceleration, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_tan_deceleration_a(handle, deceleration, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_tan_deceleration_a
    #endregion DSA-C dsa_ipol_tan_deceleration

    #region DSA-C dsa_ipol_tan_jerk_time
    #region DSA-C dsa_ipol_tan_jerk_time_s
    ///<param name="timeout">in milliseconds</param>

    ///<exception cref="Dsa.Error"></exception>
    public void ipolTanJerkTime(double jerkTime, int timeout)
    {
      // Sets the tangential jerk time through dsa_ipol_tan_jerk_time_s with an explicit timeout.
      Dsa.checkError(
          DsaCIface.dsa_ipol_tan_jerk_time_s(handle, jerkTime, timeout)
      );
    }
    /// <summary>
    /// Tangential jerk time with -2 as the timeout.
    /// </summary>
    public void ipolTanJerkTime(double jerkTime)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_tan_jerk_time_s(handle, jerkTime, -2)
      );
    }
    #endregion DSA-C dsa_ipol_tan_jerk_time_s
    #region DSA-C dsa_ipol_tan_jerk_time_a
    /// <summary>
    /// Asynchronous tangential jerk time: the handler/param pair is pinned before the native call.
    /// </summary>
    public void ipolTanJerkTime(double jerkTime, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_tan_jerk_time_a(handle, jerkTime, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous tangential jerk time with a null user object.
    /// </summary>
    public void ipolTanJerkTime(double jerkTime, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_tan_jerk_time_a(handle, jerkTime, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_tan_jerk_time_a
    #endregion DSA-C dsa_ipol_tan_jerk_time

    #region DSA-C dsa_ipol_quick_stop
    #region DSA-C dsa_ipol_quick_stop_s
    ///<param name="timeout">in milliseconds</param>

    ///<exception cref="Dsa.Error"></exception>
    public void ipolQuickStop(int mode, int flags, int timeout)
    {
      // Quick stop with caller-chosen mode and flags passed through as plain ints; no values are
      // checked or translated on this side.
      Dsa.checkError(
          DsaCIface.dsa_ipol_quick_stop_s(handle, mode, flags, timeout)
      );
    }
    /// <summary>
    /// Quick stop with -2L as the timeout; unlike most parameterless overloads here it passes a
    /// long literal, so the native quick-stop binding accepts a long timeout.
    /// </summary>
    public void ipolQuickStop(int mode, int flags)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_quick_stop_s(handle, mode, flags, -2L)
      );
    }
    #endregion DSA-C dsa_ipol_quick_stop_s
    #region DSA-C dsa_ipol_quick_stop_a
    /// <summary>
    /// Asynchronous quick stop: mode and flags pass through and the handler becomes the pinned id.
    /// </summary>
    public void ipolQuickStop(int mode, int flags, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_quick_stop_a(handle, mode, flags, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous quick stop pinning the handler with a null param.
    /// </summary>
    public void ipolQuickStop(int mode, int flags, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_quick_stop_a(handle, mode, flags, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_quick_stop_a
    #endregion DSA-C dsa_ipol_quick_stop

    #region DSA-C dsa_ipol_continue
    #region DSA-C dsa_ipol_continue_s
    ///<param name="timeout">in milliseconds</param>

    ///<exception cref="Dsa.Error"></exception>
    public void ipolContinue(int timeout)
    {
      // Synchronous dsa_ipol_continue_s call on the group with an explicit timeout.
      Dsa.checkError(
          DsaCIface.dsa_ipol_continue_s(handle, timeout)
      );
    }
    /// <summary>
    /// Continue with -2 as the timeout.
    /// </summary>
    public void ipolContinue()
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_continue_s(handle, -2)
      );
    }
    #endregion DSA-C dsa_ipol_continue_s
    #region DSA-C dsa_ipol_continue_a
    /// <summary>
    /// Asynchronous continue: pins handler and param, then calls dsa_ipol_continue_a.
    /// </summary>
    public void ipolContinue(Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_continue_a(handle, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous continue with a null user object.
    /// </summary>
    public void ipolContinue(Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_continue_a(handle, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_continue_a
    #endregion DSA-C dsa_ipol_continue

    #region DSA-C dsa_ipol_pvt
    #region DSA-C dsa_ipol_pvt_s
    ///<param name="timeout">in milliseconds</param>

    ///<exception cref="Dsa.Error"></exception>
    public void ipolPvt(DsaVector dest, DsaVector velocity, double time, int timeout)
    {
      // PVT segment: destination positions, velocities and a time value are sent together to
      // dsa_ipol_pvt_s with the caller's timeout.
      Dsa.checkError(
          DsaCIface.dsa_ipol_pvt_s(handle, dest, velocity, time,timeout)
      );
    }
    /// <summary>
    /// PVT segment with -2 as the timeout.
    /// </summary>
    public void ipolPvt(DsaVector dest, DsaVector velocity, double time)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_pvt_s(handle, dest, velocity, time, -2)
      );
    }
    #endregion DSA-C dsa_ipol_pvt_s
    #region DSA-C dsa_ipol_pvt_a
    /// <summary>
    /// Asynchronous PVT segment; both vectors and the time pass through unchanged, and the handler
    /// is replaced by the pinned id.
    /// </summary>
    public void ipolPvt(DsaVector dest, DsaVector velocity, double time, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_pvt_a(handle, dest, velocity, time, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous PVT segment with null pinned as param.
    /// </summary>
    public void ipolPvt(DsaVector dest, DsaVector velocity, double time, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_pvt_a(handle, dest, velocity, time, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_pvt_a
    #endregion DSA-C dsa_ipol_pvt

    #region DSA-C dsa_ipol_pvt_reg_typ
    #region DSA-C dsa_ipol_pvt_reg_typ_s
    ///<param name="timeout">in milliseconds</param>
    public void ipolPvtRegTyp(DsaVector dest, DsaVectorTyp destTyp, DsaVector velocity, DsaVectorTyp velocityTyp, double time, int timeTyp, int timeout)
    {
      // PVT variant whose destination and velocity each travel with a DsaVectorTyp, and whose time
      // travels with an int timeTyp, so the three values are described by type arguments instead
      // of being given directly.
      Dsa.checkError(
          DsaCIface.dsa_ipol_pvt_reg_typ_s(handle, dest, destTyp, velocity, velocityTyp, time, timeTyp, timeout)
      );
    }
    /// <summary>
    /// Typed PVT with -2 as the timeout.
    /// </summary>
    public void ipolPvtRegTyp(DsaVector dest, DsaVectorTyp destTyp, DsaVector velocity, DsaVectorTyp velocityTyp, double time, int timeTyp)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_pvt_reg_typ_s(handle, dest, destTyp, velocity, velocityTyp, time, timeTyp, -2)
      );
    }
    #endregion DSA-C dsa_ipol_pvt_reg_typ_s
    #region DSA-C dsa_ipol_pvt_reg_typ_a
    /// <summary>
    /// Asynchronous typed PVT; all eight motion arguments are forwarded in order to
    /// dsa_ipol_pvt_reg_typ_a, with the callback and id appended.
    /// </summary>
    public void ipolPvtRegTyp(DsaVector dest, DsaVectorTyp destTyp, DsaVector velocity, DsaVectorTyp velocityTyp, double time, int timeTyp, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_pvt_reg_typ_a(handle, dest, destTyp, velocity, velocityTyp, time, timeTyp, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous typed PVT pinning a null user object.
    /// </summary>
    public void ipolPvtRegTyp(DsaVector dest, DsaVectorTyp destTyp, DsaVector velocity, DsaVectorTyp velocityTyp, double time, int timeTyp, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_pvt_reg_typ_a(handle, dest, destTyp, velocity, velocityTyp, time, timeTyp, dsaPin.localDsaHandler, handlerId)
      );
    }

    #endregion DSA-C dsa_ipol_pvt_reg_typ_a
    #endregion DSA-C dsa_ipol_pvt_reg_typ

    #region DSA-C dsa_ipol_pvt_update
    #region DSA-C dsa_ipol_pvt_update_s
    ///<param name="timeout">in milliseconds</param>
    public void ipolPvtUpdate(int depth, uint mask, int timeout)
    {
      // PVT update with a depth and a uint mask passed straight through to dsa_ipol_pvt_update_s.
      Dsa.checkError(
          DsaCIface.dsa_ipol_pvt_update_s(handle, depth,mask,timeout)
      );
    }
    /// <summary>
    /// PVT update with -2 as the timeout.
    /// </summary>
    public void ipolPvtUpdate(int depth, uint mask)
    {
      Dsa.checkError(
          DsaCIface.dsa_ipol_pvt_update_s(handle, depth, mask, -2)
      );
    }
    #endregion DSA-C dsa_ipol_pvt_update_s
    #region DSA-C dsa_ipol_pvt_update_a
    /// <summary>
    /// Asynchronous PVT update: pins handler and param, then calls dsa_ipol_pvt_update_a with depth
    /// and mask.
    /// </summary>
    public void ipolPvtUpdate(int depth, uint mask, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(
           DsaCIface.dsa_ipol_pvt_update_a(handle, depth, mask, dsaPin.localDsaHandler, handlerId)
       );
    }
    /// <summary>
    /// Asynchronous PVT update with null pinned as param.
    /// </summary>
    public void ipolPvtUpdate(int depth, uint mask, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(
           DsaCIface.dsa_ipol_pvt_update_a(handle, depth, mask, dsaPin.localDsaHandler, handlerId)
      );
    }
    #endregion DSA-C dsa_ipol_pvt_update_a
    #endregion DSA-C dsa_ipol_pvt_update

    #region DSA-C dsa_ipol_mark
    #region DSA-C dsa_ipol_mark_s
    /// <summary>
    /// Places a mark identified by number with an operation code and one parameter through
    /// dsa_ipol_mark_s; ipolWaitMark takes a mark value as its argument.
    /// </summary>
    public void ipolMark(int number, int operation, int param1,int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_mark_s(handle, number, operation,
        param1, timeout));

    }
    /// <summary>
    /// Single-parameter mark with -2 as the timeout.
    /// </summary>
    public void ipolMark(int number, int operation, int param1)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_mark_s(handle, number, operation,
        param1, -2));
    }
    #endregion DSA-C dsa_ipol_mark_s
    #region DSA-C dsa_ipol_mark_a
    /// <summary>
    /// Asynchronous single-parameter mark: number, operation and param1 pass through, and the
    /// handler's own user object goes to dsaPin.
    /// </summary>
    public void ipolMark(int number, int operation, int param1, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_mark_a(handle, number, operation, param1,
        dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous single-parameter mark with a null user object; param1 is still the mark's own
    /// argument, unrelated to the pinned param.
    /// </summary>
    public void ipolMark(int number, int operation, int param1, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_mark_a(handle, number, operation, param1,
        dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_mark_a
    #endregion DSA-C dsa_ipol_mark

    #region DSA-C dsa_ipol_mark_2param
    #region DSA-C dsa_ipol_mark_2param_s
    public void ipolMark2Param(int number, int operation, int param1, int param2,
      int timeout)
    {
      // Two-parameter mark: same as ipolMark but with a second int forwarded to
      // dsa_ipol_mark_2param_s.
      Dsa.checkError(DsaCIface.dsa_ipol_mark_2param_s(handle, number, operation,
        param1, param2, timeout));
    }
    /// <summary>
    /// Two-parameter mark with -2 as the timeout.
    /// </summary>
    public void ipolMark2Param(int number, int operation, int param1, int param2)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_mark_2param_s(handle, number, operation,
        param1, param2, -2));
    }
    #endregion DSA-C dsa_ipol_mark_2param_s
    #region DSA-C dsa_ipol_mark_2param_a
    public void ipolMark2Param(int number, int operation, int param1, int param2,
      Dsa.Handler handler, object param)
    {
      // The pinned param here is the handler's user object and is separate from param1 and param2,
      // which go to the native mark call as values.
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_mark_2param_a(handle, number, operation,
        param1, param2, dsaPin.localDsaHandler, handlerId));
    }
    public void ipolMark2Param(int number, int operation, int param1, int param2,
      Dsa.Handler handler)
    {
      // Asynchronous two-parameter mark pinning the handler with a null user object.
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_mark_2param_a(handle, number, operation,
        param1, param2, dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_mark_2param_a
    #endregion DSA-C dsa_ipol_mark_2param

    #region DSA-C dsa_ipol_set_velocity_rate
    #region DSA-C dsa_ipol_set_velocity_rate_s
    public void ipolSetVelocityRate(double rate, int timeout)
    {
      // Sets the velocity rate through dsa_ipol_set_velocity_rate_s; the double is forwarded
      // without scaling.
      Dsa.checkError(DsaCIface.dsa_ipol_set_velocity_rate_s(handle, rate,
        timeout));
    }
    /// <summary>
    /// Velocity rate with -2 as the timeout.
    /// </summary>
    public void ipolSetVelocityRate(double rate)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_set_velocity_rate_s(handle, rate,
        -2));
    }
    #endregion DSA-C dsa_ipol_set_velocity_rate_s
    #region DSA-C dsa_ipol_set_velocity_rate_a
    /// <summary>
    /// Asynchronous velocity rate: pins handler and param before dsa_ipol_set_velocity_rate_a.
    /// </summary>
    public void ipolSetVelocityRate(double rate, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_set_velocity_rate_a(handle, rate,
        dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous velocity rate with a null user object.
    /// </summary>
    public void ipolSetVelocityRate(double rate, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_set_velocity_rate_a(handle, rate,
        dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_set_velocity_rate_a
    #endregion DSA-C dsa_ipol_set_velocity_rate

    #region DSA-C dsa_ipol_wait_movement
    #region DSA-C dsa_ipol_wait_movement_s
    public void ipolWaitMovement(int timeout)
    {
      // Waits for the group's movement through dsa_ipol_wait_movement_s; the blocking time is
      // bounded by the caller's timeout.
      Dsa.checkError(DsaCIface.dsa_ipol_wait_movement_s(handle, timeout));
    }
    /// <summary>
    /// Waits for movement with -2 passed as the timeout.
    /// </summary>
    public void ipolWaitMovement()
    {
      Dsa.checkError(DsaCIface.dsa_ipol_wait_movement_s(handle,
          -2));
    }
    #endregion  DSA-C dsa_ipol_wait_movement_s
    #region  DSA-C dsa_ipol_wait_movement_a
    /// <summary>
    /// Non-blocking wait: instead of waiting on this thread, the pinned handler's id is passed to
    /// dsa_ipol_wait_movement_a.
    /// </summary>
    public void ipolWaitMovement(Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_wait_movement_a(handle,
        dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous wait for movement with null pinned as the user object.
    /// </summary>
    public void ipolWaitMovement(Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_wait_movement_a(handle,
        dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_wait_movement_a
    #endregion DSA-C dsa_ipol_wait_movement

    #region DSA-C dsa_ipol_set_lkt_speed_ratio
    #region DSA-C dsa_ipol_set_lkt_speed_ratio_s
    public void ipolSetLktSpeedRatio(double ratio, int timeout)
    {
      // Sets the LKT speed ratio through dsa_ipol_set_lkt_speed_ratio_s; it is one of three LKT
      // settings (ratio, cyclic, relative) next to the ipolLkt move.
      Dsa.checkError(DsaCIface.dsa_ipol_set_lkt_speed_ratio_s(handle, ratio,
       timeout));
    }
    /// <summary>
    /// LKT speed ratio with -2 as the timeout.
    /// </summary>
    public void ipolSetLktSpeedRatio(double ratio)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_set_lkt_speed_ratio_s(handle, ratio,
        -2));
    }
    #endregion DSA-C dsa_ipol_set_lkt_speed_ratio_s
    #region DSA-C dsa_ipol_set_lkt_speed_ratio_a
    /// <summary>
    /// Asynchronous LKT speed ratio through dsa_ipol_set_lkt_speed_ratio_a.
    /// </summary>
    public void ipolSetLktSpeedRatio(double ratio, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_set_lkt_speed_ratio_a(handle, ratio,
       dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous LKT speed ratio with a null user object.
    /// </summary>
    public void ipolSetLktSpeedRatio(double ratio, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_set_lkt_speed_ratio_a(handle, ratio,
       dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_set_lkt_speed_ratio_a
    #endregion DSA-C dsa_ipol_set_lkt_speed_ratio

    #region DSA-C dsa_ipol_set_lkt_cyclic_mode
    #region DSA-C dsa_ipol_set_lkt_cyclic_mode_s
    /// <summary>
    /// Switches LKT cyclic mode on or off with a bool passed to dsa_ipol_set_lkt_cyclic_mode_s.
    /// </summary>
    public void ipolSetLktCyclicMode(bool active, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_set_lkt_cyclic_mode_s(handle, active,
        timeout));
    }
    /// <summary>
    /// LKT cyclic mode with -2 as the timeout.
    /// </summary>
    public void ipolSetLktCyclicMode(bool active)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_set_lkt_cyclic_mode_s(handle, active,
        -2));
    }
    #endregion DSA-C dsa_ipol_set_lkt_cyclic_mode_s
    #region DSA-C dsa_ipol_set_lkt_cyclic_mode_a
    /// <summary>
    /// Asynchronous LKT cyclic mode: pins handler and param, then passes the flag, callback and id.
    /// </summary>
    public void ipolSetLktCyclicMode(bool active, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_set_lkt_cyclic_mode_a(handle, active,
       dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous LKT cyclic mode with null pinned as param.
    /// </summary>
    public void ipolSetLktCyclicMode(bool active, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_set_lkt_cyclic_mode_a(handle, active,
       dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_set_lkt_cyclic_mode_a
    #endregion DSA-C dsa_ipol_set_lkt_cyclic_mode

    #region DSA-C dsa_ipol_set_lkt_relative_mode
    #region DSA-C dsa_ipol_set_lkt_relative_mode_s
    public void ipolSetLktRelativeMode(bool active, int timeout)
    {
      // Switches LKT relative mode with a bool through dsa_ipol_set_lkt_relative_mode_s.
      Dsa.checkError(DsaCIface.dsa_ipol_set_lkt_relative_mode_s(handle,
        active, timeout));
    }
    /// <summary>
    /// LKT relative mode with -2 as the timeout.
    /// </summary>
    public void ipolSetLktRelativeMode(bool active)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_set_lkt_relative_mode_s(handle,
        active, -2));
    }
    #endregion DSA-C dsa_ipol_set_lkt_relative_mode_s
    #region DSA-C dsa_ipol_set_lkt_relative_mode_a
    /// <summary>
    /// Asynchronous LKT relative mode through dsa_ipol_set_lkt_relative_mode_a.
    /// </summary>
    public void ipolSetLktRelativeMode(bool active, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_set_lkt_relative_mode_a(handle,
        active, dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous LKT relative mode with a null user object.
    /// </summary>
    public void ipolSetLktRelativeMode(bool active, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_set_lkt_relative_mode_a(handle,
        active, dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_set_lkt_relative_mode_a
    #endregion DSA-C dsa_ipol_set_lkt_relative_mode

    #region DSA-C dsa_ipol_Lkt
    #region DSA-C dsa_ipol_Lkt_s
    public void ipolLkt(DsaVector dest, DsaIntVector lktNumber, double time,
      int timeout)
    {
      // LKT move: destination vector, per-axis LKT numbers as a DsaIntVector and a time are
      // forwarded to dsa_ipol_lkt_s.
      Dsa.checkError(DsaCIface.dsa_ipol_lkt_s(handle, dest, lktNumber,
        time, timeout));
    }
    /// <summary>
    /// LKT move with -2 as the timeout.
    /// </summary>
    public void ipolLkt(DsaVector dest, DsaIntVector lktNumber, double time)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_lkt_s(handle, dest, lktNumber,
        time, -2));
    }
    #endregion DSA-C dsa_ipol_Lkt_s
    #region DSA-C dsa_ipol_Lkt_a
    /// <summary>
    /// Asynchronous LKT move; the handler is pinned and the destination, LKT numbers and time go to
    /// dsa_ipol_lkt_a.
    /// </summary>
    public void ipolLkt(DsaVector dest, DsaIntVector lktNumber, double time,
      Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);

      Dsa.checkError(DsaCIface.dsa_ipol_lkt_a(handle, dest, lktNumber,
        time, dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous LKT move with null pinned as param.
    /// </summary>
    public void ipolLkt(DsaVector dest, DsaIntVector lktNumber, double time,
      Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);

      Dsa.checkError(DsaCIface.dsa_ipol_lkt_a(handle, dest, lktNumber, time,
        dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_Lkt_a
    #endregion DSA-C dsa_ipol_Lkt

    #region DSA-C dsa_ipol_wait_mark
    #region DSA-C dsa_ipol_wait_mark_s
    public void ipolWaitMark(int mark, int timeout)
    {
      // Waits until the given mark through dsa_ipol_wait_mark_s, bounded by the caller's timeout.
      Dsa.checkError(DsaCIface.dsa_ipol_wait_mark_s(handle, mark, timeout));
    }
    /// <summary>
    /// Wait for mark with -2 as the timeout.
    /// </summary>
    public void ipolWaitMark(int mark)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_wait_mark_s(handle, mark,
        -2));
    }
    #endregion DSA-C dsa_ipol_wait_mark_s
    #region DSA-C dsa_ipol_wait_mark_a
    /// <summary>
    /// Asynchronous wait for a mark: pins handler and param, then passes the mark, callback and id.
    /// </summary>
    public void ipolWaitMark(int mark, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_wait_mark_a(handle, mark,
        dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous wait for a mark with a null user object.
    /// </summary>
    public void ipolWaitMark(int mark, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_wait_mark_a(handle, mark,
       dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_wait_mark_a
    #endregion DSA-C dsa_ipol_wait_mark

    #region DSA-C dsa_is_ipol_in_progress

    /// <summary>
    /// Returns the native boolean directly; unlike every other method here, nothing goes through
    /// Dsa.checkError, so this query reports progress but no error.
    /// </summary>
    public bool isIpolInProgress()
    {
      return DsaCIface.dsa_is_ipol_in_progress(handle);
    }

    #endregion DSA-C dsa_is_ipol_in_progress

    #region DSA-C dsa_ipol_set_urelative_mode
    #region DSA-C dsa_ipol_set_urelative_mode_s
    public void ipolSetURelativeMode(bool active, int timeout)
    {
      // Switches u-relative mode with a bool through dsa_ipol_set_urelative_mode_s.
      Dsa.checkError(DsaCIface.dsa_ipol_set_urelative_mode_s(handle, active,
        timeout));
    }
    /// <summary>
    /// U-relative mode with -2 as the timeout.
    /// </summary>
    public void ipolSetURelativeMode(bool active)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_set_urelative_mode_s(handle, active,
        -2));
    }
    #endregion DSA-C dsa_ipol_set_urelative_mode_s
    #region DSA-C dsa_ipol_set_urelative_mode_a
    /// <summary>
    /// Asynchronous u-relative mode through dsa_ipol_set_urelative_mode_a.
    /// </summary>
    public void ipolSetURelativeMode(bool active, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_set_urelative_mode_a(handle, active,
       dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous u-relative mode with null pinned as param.
    /// </summary>
    public void ipolSetURelativeMode(bool active, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_set_urelative_mode_a(handle, active,
       dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_set_urelative_mode_a
    #endregion DSA-C dsa_ipol_set_urelative_mode

    #region DSA-C dsa_ipol_uspeed_axis_mask
    #region DSA-C dsa_ipol_uspeed_axis_mask_s
    public void ipolUSpeedAxisMask(uint axisMask, int timeout)
    {
      // Passes a uint axis mask to dsa_ipol_uspeed_axis_mask_s unchanged; the bits are not checked
      // against the group's member count on this side.
      Dsa.checkError(DsaCIface.dsa_ipol_uspeed_axis_mask_s(handle, axisMask,
        timeout));
    }
    /// <summary>
    /// Axis mask with -2 as the timeout.
    /// </summary>
    public void ipolUSpeedAxisMask(uint axisMask)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_uspeed_axis_mask_s(handle, axisMask,
        -2));
    }
    #endregion DSA-C dsa_ipol_uspeed_axis_mask_s
    #region DSA-C dsa_ipol_uspeed_axis_mask_a
    /// <summary>
    /// Asynchronous axis mask: pins handler and param, then calls dsa_ipol_uspeed_axis_mask_a.
    /// </summary>
    public void ipolUSpeedAxisMask(uint axisMask, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_uspeed_axis_mask_a(handle, axisMask,
      dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous axis mask with a null user object.
    /// </summary>
    public void ipolUSpeedAxisMask(uint axisMask, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_uspeed_axis_mask_a(handle, axisMask,
      dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_uspeed_axis_mask_a
    #endregion DSA-C dsa_ipol_uspeed_axis_mask

    #region DSA-C dsa_ipol_uspeed
    #region DSA-C dsa_ipol_uspeed_s
    public void ipolUSpeed(double speed, int timeout)
    {
      // Sets the u-speed through dsa_ipol_uspeed_s with an explicit timeout.
      Dsa.checkError(DsaCIface.dsa_ipol_uspeed_s(handle, speed, timeout));
    }
    /// <summary>
    /// U-speed with -2 as the timeout.
    /// </summary>
    public void ipolUSpeed(double speed)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_uspeed_s(handle, speed,
        -2));
    }
    #endregion DSA-C dsa_ipol_uspeed_s
    #region DSA-C dsa_ipol_uspeed_a
    /// <summary>
    /// Asynchronous u-speed through dsa_ipol_uspeed_a.
    /// </summary>
    public void ipolUSpeed(double speed, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_uspeed_a(handle, speed,
      dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous u-speed with null pinned as param.
    /// </summary>
    public void ipolUSpeed(double speed, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_uspeed_a(handle, speed,
      dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_uspeed_a
    #endregion DSA-C dsa_ipol_uspeed

    #region DSA-C dsa_ipol_utime
    #region DSA-C dsa_ipol_utime_s
    public void ipolUTime(double accTime, double jerkTime, int timeout)
    {
      // Sets accTime and jerkTime through dsa_ipol_utime_s; unlike ipolULineTime, no destination
      // is sent with them.
      Dsa.checkError(DsaCIface.dsa_ipol_utime_s(handle, accTime, jerkTime,
        timeout));
    }
    /// <summary>
    /// U-time with -2 as the timeout.
    /// </summary>
    public void ipolUTime(double accTime, double jerkTime)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_utime_s(handle, accTime, jerkTime,
        -2));
    }
    #endregion DSA-C dsa_ipol_utime_s
    #region DSA-C dsa_ipol_utime_a
    /// <summary>
    /// Asynchronous u-time: both times pass through and the handler becomes the pinned id.
    /// </summary>
    public void ipolUTime(double accTime, double jerkTime, Dsa.Handler handler,
      object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_utime_a(handle, accTime, jerkTime,
      dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous u-time with a null user object.
    /// </summary>
    public void ipolUTime(double accTime, double jerkTime, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_utime_a(handle, accTime, jerkTime,
      dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_utime_a
    #endregion DSA-C dsa_ipol_utime

    #region DSA-C dsa_ipol_translate_matrix
    #region DSA-C dsa_ipol_translate_matrix_s
    public void ipolTranslateMatrix(DsaVector trans, int timeout)
    {
      // Sends a translation vector to dsa_ipol_translate_matrix_s; it is one of four matrix calls
      // (translate, scale, rotate, shear), each a separate native call on the same group.
      Dsa.checkError(DsaCIface.dsa_ipol_translate_matrix_s(handle, trans,
        timeout));
    }
    /// <summary>
    /// Vector translation with -2 as the timeout.
    /// </summary>
    public void ipolTranslateMatrix(DsaVector trans)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_translate_matrix_s(handle, trans,
        -2));
    }
    /// <summary>
    /// Two-coordinate translation through the separate dsa_ipol_translate_matrix_2d_s entry point.
    /// </summary>
    public void ipolTranslateMatrix(double x, double y, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_translate_matrix_2d_s(handle, x, y,
        timeout));
    }
    /// <summary>
    /// Two-coordinate translation with -2 as the timeout.
    /// </summary>
    public void ipolTranslateMatrix(double x, double y)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_translate_matrix_2d_s(handle, x, y,
        -2));
    }
    #endregion DSA-C dsa_ipol_translate_matrix_s
    #region DSA-C dsa_ipol_translate_matrix_a
    /// <summary>
    /// Asynchronous vector translation through dsa_ipol_translate_matrix_a.
    /// </summary>
    public void ipolTranslateMatrix(DsaVector trans, Dsa.Handler handler,
      object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_translate_matrix_a(handle, trans,
      dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous vector translation with null pinned as param.
    /// </summary>
    public void ipolTranslateMatrix(DsaVector trans, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_translate_matrix_a(handle, trans,
      dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous two-coordinate translation through dsa_ipol_translate_matrix_2d_a.
    /// </summary>
    public void ipolTranslateMatrix(double x, double y, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_translate_matrix_2d_a(handle, x, y,
      dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous two-coordinate translation with a null user object.
    /// </summary>
    public void ipolTranslateMatrix(double x, double y, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_translate_matrix_2d_a(handle, x, y,
      dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_translate_matrix_a
    #endregion DSA-C dsa_ipol_translate_matrix

    #region DSA-C dsa_ipol_scale_matrix
    #region DSA-C dsa_ipol_scale_matrix_s
    public void ipolScaleMatrix(DsaVector trans, int timeout)
    {
      // Scaling call that takes a vector parameter named trans, forwarded unchanged to
      // dsa_ipol_scale_matrix_s.
      Dsa.checkError(DsaCIface.dsa_ipol_scale_matrix_s(handle, trans,
        timeout));
    }
    /// <summary>
    /// Vector scaling with -2 as the timeout.
    /// </summary>
    public void ipolScaleMatrix(DsaVector trans)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_scale_matrix_s(handle, trans,
        -2));
    }
    /// <summary>
    /// Two-coordinate scaling through dsa_ipol_scale_matrix_2d_s.
    /// </summary>
    public void ipolScaleMatrix(double x, double y, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_scale_matrix_2d_s(handle, x, y,
        timeout));
    }
    /// <summary>
    /// Two-coordinate scaling with -2 as the timeout.
    /// </summary>
    public void ipolScaleMatrix(double x, double y)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_scale_matrix_2d_s(handle, x, y,
        -2));
    }
    #endregion DSA-C dsa_ipol_scale_matrix_s
    #region DSA-C dsa_ipol_scale_matrix_a
    /// <summary>
    /// Asynchronous vector scaling: pins handler and param, then calls dsa_ipol_scale_matrix_a.
    /// </summary>
    public void ipolScaleMatrix(DsaVector trans, Dsa.Handler handler,
      object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_scale_matrix_a(handle, trans,
      dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous vector scaling with a null user object.
    /// </summary>
    public void ipolScaleMatrix(DsaVector trans, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_scale_matrix_a(handle, trans,
      dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous two-coordinate scaling through dsa_ipol_scale_matrix_2d_a.
    /// </summary>
    public void ipolScaleMatrix(double x, double y, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_scale_matrix_2d_a(handle, x, y,
      dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous two-coordinate scaling with null pinned as param.
    /// </summary>
    public void ipolScaleMatrix(double x, double y, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_scale_matrix_2d_a(handle, x, y,
      dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_scale_matrix_a
    #endregion DSA-C dsa_ipol_scale_matrix

    #region DSA-C dsa_ipol_rotate_matrix
    #region DSA-C dsa_ipol_rotate_matrix_s
    public void ipolRotateMatrix(int plan, double degree, int timeout)
    {
      // Rotation given by an int plan and a double degree, both forwarded unchanged to
      // dsa_ipol_rotate_matrix_s.
      Dsa.checkError(DsaCIface.dsa_ipol_rotate_matrix_s(handle, plan,
        degree, timeout));
    }
    /// <summary>
    /// Rotation with -2 as the timeout.
    /// </summary>
    public void ipolRotateMatrix(int plan, double degree)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_rotate_matrix_s(handle, plan,
        degree, -2));
    }
    #endregion DSA-C dsa_ipol_rotate_matrix_s
    #region DSA-C dsa_ipol_rotate_matrix_a
    /// <summary>
    /// Asynchronous rotation through dsa_ipol_rotate_matrix_a.
    /// </summary>
    public void ipolRotateMatrix(int plan, double degree,Dsa.Handler handler,
      object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_rotate_matrix_a(handle, plan,
        degree,dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous rotation with a null user object.
    /// </summary>
    public void ipolRotateMatrix(int plan, double degree, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_rotate_matrix_a(handle, plan,
        degree, dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_rotate_matrix_a
    #endregion DSA-C dsa_ipol_rotate_matrix

    #region DSA-C dsa_ipol_shear_matrix
    #region DSA-C dsa_ipol_shear_matrix_s
    public void ipolShearMatrix(int shearedAxis, double axis1Shearing,
       double axis2Shearing, double axis3Shearing, int timeout)
    {
      // Shear call taking an int shearedAxis and three shearing values, forwarded in that order to
      // dsa_ipol_shear_matrix_s.
      Dsa.checkError(DsaCIface.dsa_ipol_shear_matrix_s(handle, shearedAxis,
        axis1Shearing, axis2Shearing, axis3Shearing, timeout));
    }
    /// <summary>
    /// Shear with -2 as the timeout.
    /// </summary>
    public void ipolShearMatrix(int shearedAxis, double axis1Shearing,
       double axis2Shearing, double axis3Shearing)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_shear_matrix_s(handle, shearedAxis,
        axis1Shearing, axis2Shearing, axis3Shearing, -2));
    }
    #endregion DSA-C dsa_ipol_shear_matrix_s
    #region DSA-C dsa_ipol_shear_matrix_a
    /// <summary>
    /// Asynchronous shear: pins handler and param, then appends localDsaHandler and the id after
    /// the four shear arguments.
    /// </summary>
    public void ipolShearMatrix(int shearedAxis, double axis1Shearing,
       double axis2Shearing, double axis3Shearing, Dsa.Handler handler,
      object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_shear_matrix_a(handle, shearedAxis,
        axis1Shearing, axis2Shearing, axis3Shearing, dsaPin.localDsaHandler,
        handlerId));
    }
    /// <summary>
    /// Asynchronous shear with null pinned as param.
    /// </summary>
    public void ipolShearMatrix(int shearedAxis, double axis1Shearing,
       double axis2Shearing, double axis3Shearing, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_shear_matrix_a(handle, shearedAxis,
        axis1Shearing, axis2Shearing, axis3Shearing, dsaPin.localDsaHandler, 
        handlerId));
    }
    #endregion DSA-C dsa_ipol_shear_matrix_a
    #endregion DSA-C dsa_ipol_shear_matrix

    #region DSA-C dsa_ipol_lock
    #region DSA-C dsa_ipol_lock_s
    public void ipolLock(int timeout)
    {
      // Synchronous dsa_ipol_lock_s call on the group with an explicit timeout; ipolUnlock makes
      // the matching dsa_ipol_unlock call.
      Dsa.checkError(DsaCIface.dsa_ipol_lock_s(handle, timeout));
    }
    /// <summary>
    /// Lock with -2 as the timeout.
    /// </summary>
    public void ipolLock()
    {
      Dsa.checkError(DsaCIface.dsa_ipol_lock_s(handle,
        -2));
    }
    #endregion DSA-C dsa_ipol_lock_s
    #region DSA-C dsa_ipol_lock_a
    /// <summary>
    /// Asynchronous lock through dsa_ipol_lock_a.
    /// </summary>
    public void ipolLock(Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_lock_a(handle, dsaPin.localDsaHandler,handlerId));
    }
    /// <summary>
    /// Asynchronous lock with a null user object.
    /// </summary>
    public void ipolLock(Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_lock_a(handle, dsaPin.localDsaHandler,handlerId));
    }
    #endregion DSA-C dsa_ipol_lock_a
    #endregion DSA-C dsa_ipol_lock

    #region DSA-C dsa_ipol_unlock
    #region DSA-C dsa_ipol_unlock_s
    public void ipolUnlock(int timeout)
    {
      // Synchronous dsa_ipol_unlock_s call with an explicit timeout, the counterpart of ipolLock.
      Dsa.checkError(DsaCIface.dsa_ipol_unlock_s(handle, timeout));
    }
    /// <summary>
    /// Unlock with -2 as the timeout.
    /// </summary>
    public void ipolUnlock()
    {
      Dsa.checkError(DsaCIface.dsa_ipol_unlock_s(handle,
        -2));
    }
    #endregion DSA-C dsa_ipol_unlock_s
    #region DSA-C dsa_ipol_unlock_a
    /// <summary>
    /// Asynchronous unlock: pins handler and param, then calls dsa_ipol_unlock_a.
    /// </summary>
    public void ipolUnlock(Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_unlock_a(handle, dsaPin.localDsaHandler,handlerId));
    }
    /// <summary>
    /// Asynchronous unlock with null pinned as param.
    /// </summary>
    public void ipolUnlock(Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_unlock_a(handle, dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_unlock_a
    #endregion DSA-C dsa_ipol_unlock

    #region DSA-C dsa_ipol_pt
    #region DSA-C dsa_ipol_pt_s
    public void ipolPt(DsaVector dest, double time, long timeout)
    {
      // PT segment of a destination vector and a time; unlike PVT no velocity is sent, and the
      // timeout parameter here is a long.
      Dsa.checkError(DsaCIface.dsa_ipol_pt_s(handle, dest, time, timeout));
    }
    /// <summary>
    /// PT segment with -2L as the timeout, matching the long timeout type of this binding.
    /// </summary>
    public void ipolPt(DsaVector dest, double time)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_pt_s(handle, dest, time, -2L));
    }
    #endregion DSA-C dsa_ipol_pt_s
    #region DSA-C dsa_ipol_pt_a
    /// <summary>
    /// Asynchronous PT segment through dsa_ipol_pt_a.
    /// </summary>
    public void ipolPt(DsaVector dest, double time, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_pt_a(handle, dest, time, dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous PT segment with a null user object.
    /// </summary>
    public void ipolPt(DsaVector dest, double time, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_pt_a(handle, dest, time, dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_pt_a
    #endregion DSA-C dsa_ipol_pt

    #region DSA-C dsa_ipol_set_abs_mode
    #region DSA-C dsa_ipol_set_abs_mode_s
    public void ipolSetAbsMode(bool active, long timeout)
    {
      // Switches absolute mode with a bool; this overload takes its timeout as a long, unlike the
      // int timeouts of the LKT and u-relative mode setters.
      Dsa.checkError(DsaCIface.dsa_ipol_set_abs_mode_s(handle, active, timeout));
    }
    /// <summary>
    /// Absolute mode with -2L as the timeout.
    /// </summary>
    public void ipolSetAbsMode(bool active)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_set_abs_mode_s(handle, active, -2L));
    }
    #endregion DSA-C dsa_ipol_set_abs_mode_s
    #region DSA-C dsa_ipol_set_abs_mode_a
    /// <summary>
    /// Asynchronous absolute mode through dsa_ipol_set_abs_mode_a.
    /// </summary>
    public void ipolSetAbsMode(bool active, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_set_abs_mode_a(handle, active, dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous absolute mode with null pinned as param.
    /// </summary>
    public void ipolSetAbsMode(bool active, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_set_abs_mode_a(handle, active, dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_set_abs_mode_a
    #endregion DSA-C dsa_ipol_set_abs_mode

    #region DSA-C dsa_ipol_abs_coords
    #region DSA-C dsa_ipol_abs_coords_s
    public void ipolAbsCoords(DsaVector pos, long timeout)
    {
      // Sends a position vector to dsa_ipol_abs_coords_s with a long timeout.
      Dsa.checkError(DsaCIface.dsa_ipol_abs_coords_s(handle, pos,timeout));
    }
    /// <summary>
    /// Absolute coordinates with -2L as the timeout.
    /// </summary>
    public void ipolAbsCoords(DsaVector pos)
    {
      Dsa.checkError(DsaCIface.dsa_ipol_abs_coords_s(handle, pos, -2L));
    }
    #endregion DSA-C dsa_ipol_abs_coords_s
    #region DSA-C dsa_ipol_abs_coords_a
    /// <summary>
    /// Asynchronous absolute coordinates: pins handler and param, then passes the vector, callback
    /// and id.
    /// </summary>
    public void ipolAbsCoords(DsaVector pos, Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_abs_coords_a(handle, pos, dsaPin.localDsaHandler, handlerId));
    }
    /// <summary>
    /// Asynchronous absolute coordinates with a null user object.
    /// </summary>
    public void ipolAbsCoords(DsaVector pos, Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_abs_coords_a(handle, pos, dsaPin.localDsaHandler, handlerId));
    }
    #endregion DSA-C dsa_ipol_abs_coords_a
    #endregion DSA-C dsa_ipol_abs_coords

    #region DSA-C dsa_ipol_clear_buffer
    #region DSA-C dsa_ipol_clear_buffer_s
    public void ipolClearBuffer(int timeout)
    {
      // Synchronous dsa_ipol_clear_buffer_s call on the group with an explicit timeout.
      Dsa.checkError(DsaCIface.dsa_ipol_clear_buffer_s(handle, timeout));
    }
    /// <summary>
    /// Buffer clear with -2 as the timeout.
    /// </summary>
    public void ipolClearBuffer()
    {
      Dsa.checkError(DsaCIface.dsa_ipol_clear_buffer_s(handle,
        -2));
    }
    #endregion DSA-C dsa_ipol_clear_buffer_s
    #region DSA-C dsa_ipol_clear_buffer_a
    /// <summary>
    /// Asynchronous buffer clear through dsa_ipol_clear_buffer_a.
    /// </summary>
    public void ipolClearBuffer(Dsa.Handler handler, object param)
    {
      int handlerId = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_ipol_clear_buffer_a(handle, dsaPin.localDsaHandler,handlerId));
    }
    /// <summary>
    /// Asynchronous buffer clear with null pinned as param.
    /// </summary>
    public void ipolClearBuffer(Dsa.Handler handler)
    {
      int handlerId = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_ipol_clear_buffer_a(handle, dsaPin.localDsaHandler,handlerId));
    }
    #endregion DSA-C dsa_ipol_clear_buffer_a
    #endregion DSA-C dsa_ipol_clear_buffer
    #region further stuff
    #region DSA-C dsa_ipol_get_ipol_grp

    ///<returns>the interpolation group of this group</returns>
    public int ipolGetIpolGroup()
    {
      // Starts at 0 and is filled by the native call through ref; if Dsa.checkError throws, the
      // method exits before returning it.
      int g = 0;
      // Reads the group number from the native group; this is the only read-back in the class
      // besides isIpolInProgress, and unlike that one its return code is checked.
      Dsa.checkError(DsaCIface.dsa_ipol_get_ipol_grp(handle, ref g));
      return g;
    }
    #endregion DSA-C dsa_ipol_get_ipol_grp
    #endregion further stuff
  }
  #endregion Class
}
