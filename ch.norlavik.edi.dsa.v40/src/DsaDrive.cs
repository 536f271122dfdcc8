/*
 * Wraps one native drive object, identified by a handle, and forwards each operation to a matching
 * native function in DsaCIface, passing every returned code to Dsa.checkError. Most operations
 * come in four overloads: a synchronous one with a timeout, a synchronous one that passes -2 in
 * place of the timeout, and two asynchronous ones. The asynchronous ones first register a
 * Dsa.Handler, with or without a caller object, through the shared DsaPin. They then hand the int
 * it returns, together with dsaPin.localDsaHandler, to the native `_a` function. The handle is
 * fixed at construction and read by every call, and the destroy flag decides whether the finalizer
 * closes and releases the native object.
 */
using System;

namespace ch.norlavik.edi.dsa.v40
{
  public partial class DsaDrive : DsaDriveBase, DsaDeviceBase, DsaDevice
  {
    /// <summary>
    /// First argument of every native call made by this class; 0 until dsa_create_drive writes a
    /// value into it in the default constructor, and passed by ref to dsa_destroy in the finalizer.
    /// </summary>
    private nuint handle;
    /// <summary>
    /// Shared by all asynchronous overloads: each one calls pin with its handler and object, then
    /// passes the returned int with localDsaHandler to the native function, so all callbacks of
    /// this drive go through this one instance.
    /// </summary>
    private DsaPin dsaPin;
    /// <summary>
    /// True only for drives this class created itself; the handle-taking constructor sets it to
    /// false so the finalizer leaves that native object alone.
    /// </summary>
    private bool destroy = true;

    /// <summary>
    /// Creates a new native drive: handle starts at 0, dsa_create_drive writes the new value
    /// through ref, and only after that is DsaPin built. DsaPin receives the created handle rather
    /// than 0 because nuint is passed by value, so swapping these two steps would give it the stale
    /// 0.
    /// </summary>
    public DsaDrive()
    {
      handle = 0;
      Dsa.checkError(DsaCIface.dsa_create_drive(ref handle));
      dsaPin = new DsaPin(handle);
    }

    /// <summary>
    /// Wraps an existing handle without owning it: destroy becomes false, so this object's
    /// finalizer never closes or destroys the handle. Unlike the default constructor, this one does
    /// not call Dsa.checkError or validate the handle.
    /// </summary>
    public DsaDrive(nuint handle)
    {
      this.handle = handle;
      dsaPin = new DsaPin(handle);
      destroy = false;
    }


    /// <summary>
    /// Does work only for owning instances. It forces a collection and sleeps 10 ms before
    /// releasing anything. It closes the drive only while isOpen() reports it open, and only then
    /// calls dsa_destroy, so close always precedes destroy on the same handle.
    /// </summary>
    ~DsaDrive()
    {
      if (destroy)
      {
        GC.Collect();
        System.Threading.Thread.Sleep(10);
        if (isOpen())
          DsaCIface.dsa_close(handle);
        DsaCIface.dsa_destroy(ref handle);
      }
    }

    /// <summary>
    /// Returns the raw handle that every method here passes as its first native argument; for a
    /// non-owning instance this is the value given to the constructor.
    /// </summary>
    public nuint getHandle()
    {
      return handle;
    }

    /// <summary>
    /// Registers handler and param with dsaPin and passes the resulting int with localDsaHandler to
    /// dsa_commit_async_trans; this operation has no synchronous overload here.
    /// </summary>
    public void commitAsyncTrans(Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_commit_async_trans(handle, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// Same as the overload above, with null pinned as the caller object alongside the handler.
    /// </summary>
    public void commitAsyncTrans(Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_commit_async_trans(handle, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// Single native call with no timeout or handler; the result code still goes through
    /// Dsa.checkError.
    /// </summary>
    public void cancelStatusWait()
    {
      Dsa.checkError(DsaCIface.dsa_cancel_status_wait(handle));
    }

    /// <summary>
    /// Issues exactly the same native call as cancelStatusWait, dsa_cancel_status_wait on this
    /// handle.
    /// </summary>
    public void grpCancelStatusWait()
    {
      Dsa.checkError(DsaCIface.dsa_cancel_status_wait(handle));
    }

    /// <summary>
    /// mode, flags and timeout reach dsa_quick_stop_s unchanged; no range check happens on this
    /// side.
    /// </summary>
    public void quickStop(int mode, uint flags, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_quick_stop_s(handle, mode, flags, timeout));
    }

    /// <summary>
    /// Passes -2L as the timeout; the literal is written as a long here, while the other
    /// synchronous wrappers pass the int -2.
    /// </summary>
    public void quickStop(int mode, uint flags)
    {
      Dsa.checkError(DsaCIface.dsa_quick_stop_s(handle, mode, flags, -2L));
    }

    /// <summary>
    /// Asynchronous stop goes to dsa_quick_stop_a instead of the `_s` function, with the pinned
    /// handler and its int in place of a timeout.
    /// </summary>
    public void quickStop(int mode, uint flags, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_quick_stop_a(handle, mode, flags, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// Same as the overload above, pinning null as the caller object.
    /// </summary>
    public void quickStop(int mode, uint flags, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_quick_stop_a(handle, mode, flags, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// Returns the value dsa_get_new_gate writes through ref; _val starts at 0, so 0 comes back if
    /// the native call leaves it untouched and checkError returns normally.
    /// </summary>
    public uint getNewGate(int uid, int gateType)
    {
      uint _val = 0;
      Dsa.checkError(DsaCIface.dsa_get_new_gate(handle, uid, gateType, ref _val));
      return _val;
    }

    /// <summary>
    /// Passes the gate value straight to dsa_set_gate.
    /// </summary>
    public void setGate(uint gate)
    {
      Dsa.checkError(DsaCIface.dsa_set_gate(handle, gate));
    }

    public void clearGate(int uid, uint gate)
    {
      Dsa.checkError(DsaCIface.dsa_clear_gate(handle, gate));
    }

    /// <summary>
    /// Command without typed parameters; fast and ereport are forwarded as given along with the
    /// caller's timeout.
    /// </summary>
    public void executeCommand(int cmd, bool fast, bool ereport, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_s(handle, cmd, fast, ereport, timeout));
    }

    /// <summary>
    /// Same command path as above, with -2 sent as the timeout.
    /// </summary>
    public void executeCommand(int cmd, bool fast, bool ereport)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_s(handle, cmd, fast, ereport, -2));
    }

    /// <summary>
    /// The pin call happens before the native call so the int it returns can be passed as the
    /// handler argument of dsa_execute_command_a.
    /// </summary>
    public void executeCommand(int cmd, bool fast, bool ereport, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_execute_command_a(handle, cmd, fast, ereport, dsaPin.localDsaHandler, a));
    }

    public void executeCommand(int cmd, bool fast, bool ereport, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_execute_command_a(handle, cmd, fast, ereport, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// The native name encodes parameter kinds: `_d_` takes an int value with its type, while `_i_`
    /// takes a double with a conversion code. Because of that, one int parameter routes here to
    /// dsa_execute_command_d_s.
    /// </summary>
    public void executeCommand(int cmd, int typ1, int par1, bool fast, bool ereport, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_d_s(handle, cmd, typ1, par1, fast, ereport, timeout));
    }

    public void executeCommand(int cmd, int typ1, int par1, bool fast, bool ereport)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_d_s(handle, cmd, typ1, par1, fast, ereport, -2));
    }

    public void executeCommand(int cmd, int typ1, int par1, bool fast, bool ereport, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_execute_command_d_a(handle, cmd, typ1, par1, fast, ereport, dsaPin.localDsaHandler, a));
    }

    public void executeCommand(int cmd, int typ1, int par1, bool fast, bool ereport, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_execute_command_d_a(handle, cmd, typ1, par1, fast, ereport, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// A double parameter always travels with conv1, which is why this overload maps to the `_i_`
    /// family rather than `_d_`.
    /// </summary>
    public void executeCommand(int cmd, int typ1, double par1, int conv1, bool fast, bool ereport, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_i_s(handle, cmd, typ1, par1, conv1, fast, ereport, timeout));
    }

    public void executeCommand(int cmd, int typ1, double par1, int conv1, bool fast, bool ereport)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_i_s(handle, cmd, typ1, par1, conv1, fast, ereport, -2));
    }

    public void executeCommand(int cmd, int typ1, double par1, int conv1, bool fast, bool ereport, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_execute_command_i_a(handle, cmd, typ1, par1, conv1, fast, ereport, dsaPin.localDsaHandler, a));
    }

    public void executeCommand(int cmd, int typ1, double par1, int conv1, bool fast, bool ereport, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_execute_command_i_a(handle, cmd, typ1, par1, conv1, fast, ereport, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// Two int parameters, each preceded by its type, map to the `_dd_` functions.
    /// </summary>
    public void executeCommand(int cmd, int typ1, int par1, int typ2, int par2, bool fast, bool ereport, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_dd_s(handle, cmd, typ1, par1, typ2, par2, fast, ereport, timeout));
    }

    public void executeCommand(int cmd, int typ1, int par1, int typ2, int par2, bool fast, bool ereport)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_dd_s(handle, cmd, typ1, par1, typ2, par2, fast, ereport, -2));
    }

    public void executeCommand(int cmd, int typ1, int par1, int typ2, int par2, bool fast, bool ereport, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_execute_command_dd_a(handle, cmd, typ1, par1, typ2, par2, fast, ereport, dsaPin.localDsaHandler, a));
    }

    public void executeCommand(int cmd, int typ1, int par1, int typ2, int par2, bool fast, bool ereport, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_execute_command_dd_a(handle, cmd, typ1, par1, typ2, par2, fast, ereport, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// Letters follow parameter order: first a double with conv1, then an int, giving `_id_`; e.g.
    /// par1 = 1.5 with conv1 and par2 = 3 go to dsa_execute_command_id_s.
    /// </summary>
    public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, int par2, bool fast, bool ereport, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_id_s(handle, cmd, typ1, par1, conv1, typ2, par2, fast, ereport, timeout));
    }

    public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, int par2, bool fast, bool ereport)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_id_s(handle, cmd, typ1, par1, conv1, typ2, par2, fast, ereport, -2));
    }

    public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, int par2, bool fast, bool ereport, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_execute_command_id_a(handle, cmd, typ1, par1, conv1, typ2, par2, fast, ereport, dsaPin.localDsaHandler, a));
    }

    public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, int par2, bool fast, bool ereport, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_execute_command_id_a(handle, cmd, typ1, par1, conv1, typ2, par2, fast, ereport, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// Reverse of the `_id_` case: the int comes first and the double with conv2 second, giving
    /// `_di_`.
    /// </summary>
    public void executeCommand(int cmd, int typ1, int par1, int typ2, double par2, int conv2, bool fast, bool ereport, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_di_s(handle, cmd, typ1, par1, typ2, par2, conv2, fast, ereport, timeout));
    }

    public void executeCommand(int cmd, int typ1, int par1, int typ2, double par2, int conv2, bool fast, bool ereport)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_di_s(handle, cmd, typ1, par1, typ2, par2, conv2, fast, ereport, -2));
    }

    public void executeCommand(int cmd, int typ1, int par1, int typ2, double par2, int conv2, bool fast, bool ereport, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_execute_command_di_a(handle, cmd, typ1, par1, typ2, par2, conv2, fast, ereport, dsaPin.localDsaHandler, a));
    }

    public void executeCommand(int cmd, int typ1, int par1, int typ2, double par2, int conv2, bool fast, bool ereport, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_execute_command_di_a(handle, cmd, typ1, par1, typ2, par2, conv2, fast, ereport, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// Both parameters are doubles, each with its own conversion code, so both letters are `i`.
    /// </summary>
    public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, double par2, int conv2, bool fast, bool ereport, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_ii_s(handle, cmd, typ1, par1, conv1, typ2, par2, conv2, fast, ereport, timeout));
    }

    public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, double par2, int conv2, bool fast, bool ereport)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_ii_s(handle, cmd, typ1, par1, conv1, typ2, par2, conv2, fast, ereport, -2));
    }

    public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, double par2, int conv2, bool fast, bool ereport, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_execute_command_ii_a(handle, cmd, typ1, par1, conv1, typ2, par2, conv2, fast, ereport, dsaPin.localDsaHandler, a));
    }

    public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, double par2, int conv2, bool fast, bool ereport, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_execute_command_ii_a(handle, cmd, typ1, par1, conv1, typ2, par2, conv2, fast, ereport, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// Variable parameter list: the array and its count are passed together, and a null array is
    /// sent with count 0 instead of being read for Length; e.g. null → 0, three entries → 3.
    /// </summary>
    public void executeCommand(int cmd, DsaCommandParam[] parameters, bool fast, bool ereport, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_x_s(handle, cmd, parameters, parameters != null ? parameters.Length : 0, fast, ereport, timeout));
    }

    public void executeCommand(int cmd, DsaCommandParam[] parameters, bool fast, bool ereport)
    {
      Dsa.checkError(DsaCIface.dsa_execute_command_x_s(handle, cmd, parameters, parameters != null ? parameters.Length : 0, fast, ereport, -2));
    }

    /// <summary>
    /// Same null-to-zero count rule as the synchronous form, with the pinned handler replacing the
    /// timeout.
    /// </summary>
    public void executeCommand(int cmd, DsaCommandParam[] parameters, bool fast, bool ereport, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_execute_command_x_a(handle, cmd, parameters, parameters != null ? parameters.Length : 0, fast, ereport, dsaPin.localDsaHandler, a));
    }

    public void executeCommand(int cmd, DsaCommandParam[] parameters, bool fast, bool ereport, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_execute_command_x_a(handle, cmd, parameters, parameters != null ? parameters.Length : 0, fast, ereport, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// typ, idx and sidx select the register and are passed through unchanged with the int value.
    /// </summary>
    public void setRegister(int typ, int idx, int sidx, int val, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_register_s(handle, typ, idx, sidx, val, timeout));
    }

    /// <summary>
    /// Uses -2 as the timeout, like every other timeout-less synchronous overload here except
    /// quickStop.
    /// </summary>
    public void setRegister(int typ, int idx, int sidx, int val)
    {
      Dsa.checkError(DsaCIface.dsa_set_register_s(handle, typ, idx, sidx, val, -2));
    }

    public void setRegister(int typ, int idx, int sidx, int val, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_register_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, a));
    }

    public void setRegister(int typ, int idx, int sidx, int val, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_register_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, a));
    }
    /// <summary>
    /// Same addressing as setRegister but routed to dsa_set_register_int32_s with a 32-bit int
    /// value.
    /// </summary>
    public void setRegisterInt32(int typ, int idx, int sidx, int val, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_register_int32_s(handle, typ, idx, sidx, val, timeout));
    }

    public void setRegisterInt32(int typ, int idx, int sidx, int val)
    {
      Dsa.checkError(DsaCIface.dsa_set_register_int32_s(handle, typ, idx, sidx, val, -2));
    }

    public void setRegisterInt32(int typ, int idx, int sidx, int val, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_register_int32_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, a));
    }

    public void setRegisterInt32(int typ, int idx, int sidx, int val, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_register_int32_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, a));
    }    
    /// <summary>
    /// Takes a 64-bit long value and routes to the int64 native functions.
    /// </summary>
    public void setRegisterInt64(int typ, int idx, int sidx, long val, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_register_int64_s(handle, typ, idx, sidx, val, timeout));
    }

    public void setRegisterInt64(int typ, int idx, int sidx, long val)
    {
      Dsa.checkError(DsaCIface.dsa_set_register_int64_s(handle, typ, idx, sidx, val, -2));
    }

    public void setRegisterInt64(int typ, int idx, int sidx, long val, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_register_int64_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, a));
    }

    public void setRegisterInt64(int typ, int idx, int sidx, long val, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_register_int64_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// Takes a Single (32-bit float) value and routes to the float32 native functions.
    /// </summary>
    public void setRegisterFloat32(int typ, int idx, int sidx, Single val, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_register_float32_s(handle, typ, idx, sidx, val, timeout));
    }

    public void setRegisterFloat32(int typ, int idx, int sidx, Single val)
    {
      Dsa.checkError(DsaCIface.dsa_set_register_float32_s(handle, typ, idx, sidx, val, -2));
    }

    public void setRegisterFloat32(int typ, int idx, int sidx, Single val, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_register_float32_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, a));
    }

    public void setRegisterFloat32(int typ, int idx, int sidx, Single val, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_register_float32_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// Takes a double value and routes to the float64 native functions.
    /// </summary>
    public void setRegisterFloat64(int typ, int idx, int sidx, double val, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_register_float64_s(handle, typ, idx, sidx, val, timeout));
    }

    public void setRegisterFloat64(int typ, int idx, int sidx, double val)
    {
      Dsa.checkError(DsaCIface.dsa_set_register_float64_s(handle, typ, idx, sidx, val, -2));
    }

    public void setRegisterFloat64(int typ, int idx, int sidx, double val, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_register_float64_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, a));
    }

    public void setRegisterFloat64(int typ, int idx, int sidx, double val, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_register_float64_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, a));
    }    
    /// <summary>
    /// Array writes pass the element size in bytes after the data: 4 here because a C# int is 4
    /// bytes. nidx and sidx are forwarded unchanged, and no length check against val happens on
    /// this side.
    /// </summary>
    public void setArray(int typ, int idx, int nidx, int sidx, int[] val, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_array_s(handle, typ, idx, nidx, sidx, val, 4, timeout));
    }

    public void setArray(int typ, int idx, int nidx, int sidx, int[] val)
    {
      Dsa.checkError(DsaCIface.dsa_set_array_s(handle, typ, idx, nidx, sidx, val, 4, -2));
    }

    /// <summary>
    /// Asynchronous array write; the same element size 4 is sent as in the synchronous form.
    /// </summary>
    public void setArray(int typ, int idx, int nidx, int sidx, int[] val, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_array_a(handle, typ, idx, nidx, sidx, val, 4, dsaPin.localDsaHandler, a));
    }

    public void setArray(int typ, int idx, int nidx, int sidx, int[] val, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_array_a(handle, typ, idx, nidx, sidx, val, 4, dsaPin.localDsaHandler, a));
    }
    /// <summary>
    /// Same native arguments as setArray, including element size 4, but sent to the int32
    /// functions.
    /// </summary>
    public void setArrayInt32(int typ, int idx, int nidx, int sidx, int[] val, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_array_int32_s(handle, typ, idx, nidx, sidx, val, 4, timeout));
    }

    public void setArrayInt32(int typ, int idx, int nidx, int sidx, int[] val)
    {
      Dsa.checkError(DsaCIface.dsa_set_array_int32_s(handle, typ, idx, nidx, sidx, val, 4, -2));
    }

    public void setArrayInt32(int typ, int idx, int nidx, int sidx, int[] val, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_array_int32_a(handle, typ, idx, nidx, sidx, val, 4, dsaPin.localDsaHandler, a));
    }

    public void setArrayInt32(int typ, int idx, int nidx, int sidx, int[] val, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_array_int32_a(handle, typ, idx, nidx, sidx, val, 4, dsaPin.localDsaHandler, a));
    }    
    /// <summary>
    /// Element size 8 matches the 8-byte long elements of val.
    /// </summary>
    public void setArrayInt64(int typ, int idx, int nidx, int sidx, long[] val, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_array_int64_s(handle, typ, idx, nidx, sidx, val, 8, timeout));
    }

    public void setArrayInt64(int typ, int idx, int nidx, int sidx, long[] val)
    {
      Dsa.checkError(DsaCIface.dsa_set_array_int64_s(handle, typ, idx, nidx, sidx, val, 8, -2));
    }

    public void setArrayInt64(int typ, int idx, int nidx, int sidx, long[] val, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_array_int64_a(handle, typ, idx, nidx, sidx, val, 8, dsaPin.localDsaHandler, a));
    }

    public void setArrayInt64(int typ, int idx, int nidx, int sidx, long[] val, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_array_int64_a(handle, typ, idx, nidx, sidx, val, 8, dsaPin.localDsaHandler, a));
    }
    /// <summary>
    /// Element size 4 matches the 4-byte Single elements.
    /// </summary>
    public void setArrayFloat32(int typ, int idx, int nidx, int sidx, Single[] val, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_array_float32_s(handle, typ, idx, nidx, sidx, val, 4, timeout));
    }

    public void setArrayFloat32(int typ, int idx, int nidx, int sidx, Single[] val)
    {
      Dsa.checkError(DsaCIface.dsa_set_array_float32_s(handle, typ, idx, nidx, sidx, val, 4, -2));
    }

    public void setArrayFloat32(int typ, int idx, int nidx, int sidx, Single[] val, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_array_float32_a(handle, typ, idx, nidx, sidx, val, 4, dsaPin.localDsaHandler, a));
    }

    public void setArrayFloat32(int typ, int idx, int nidx, int sidx, Single[] val, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_array_float32_a(handle, typ, idx, nidx, sidx, val, 4, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// Element size 8 matches the 8-byte double elements.
    /// </summary>
    public void setArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_array_float64_s(handle, typ, idx, nidx, sidx, val, 8, timeout));
    }

    public void setArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val)
    {
      Dsa.checkError(DsaCIface.dsa_set_array_float64_s(handle, typ, idx, nidx, sidx, val, 8, -2));
    }

    public void setArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_array_float64_a(handle, typ, idx, nidx, sidx, val, 8, dsaPin.localDsaHandler, a));
    }

    public void setArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_array_float64_a(handle, typ, idx, nidx, sidx, val, 8, dsaPin.localDsaHandler, a));
    }    
    /// <summary>
    /// Writes a double value together with a conversion code conv, placed after the value in the
    /// native argument list.
    /// </summary>
    public void setIsoRegister(int typ, int idx, int sidx, double val, int conv, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_set_iso_register_s(handle, typ, idx, sidx, val, conv, timeout));
    }

    public void setIsoRegister(int typ, int idx, int sidx, double val, int conv)
    {
      Dsa.checkError(DsaCIface.dsa_set_iso_register_s(handle, typ, idx, sidx, val, conv, -2));
    }

    /// <summary>
    /// Asynchronous form of the conversion-coded register write; conv is passed before the handler
    /// arguments.
    /// </summary>
    public void setIsoRegister(int typ, int idx, int sidx, double val, int conv, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_iso_register_a(handle, typ, idx, sidx, val, conv, dsaPin.localDsaHandler, a));
    }

    public void setIsoRegister(int typ, int idx, int sidx, double val, int conv, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_iso_register_a(handle, typ, idx, sidx, val, conv, dsaPin.localDsaHandler, a));
    }    public void setIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv, int timeout)
    {
      // Always sends element size 8 for the double array, followed by the conversion code and then
      // the timeout.
      Dsa.checkError(DsaCIface.dsa_set_iso_array_s(handle, typ, idx, nidx, sidx, val, 8, conv, timeout));
    }

    public void setIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv)
    {
      Dsa.checkError(DsaCIface.dsa_set_iso_array_s(handle, typ, idx, nidx, sidx, val, 8, conv, -2));
    }

    /// <summary>
    /// Asynchronous conversion-coded array write; element size 8 and conv precede the pinned
    /// handler arguments.
    /// </summary>
    public void setIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_set_iso_array_a(handle, typ, idx, nidx, sidx, val, 8, conv, dsaPin.localDsaHandler, a));
    }

    public void setIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_set_iso_array_a(handle, typ, idx, nidx, sidx, val, 8, conv, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// mask and reference are DsaStatus values forwarded as they are to the group wait for the
    /// `and`/equal condition.
    /// </summary>
    public void grpWaitAndStatusEqual(DsaStatus mask, DsaStatus reference, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_equal_s(handle, mask, reference, timeout));
    }

    /// <summary>
    /// Same group wait as above with -2 as the timeout.
    /// </summary>
    public void grpWaitAndStatusEqual(DsaStatus mask, DsaStatus reference)
    {
      Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_equal_s(handle, mask, reference, -2));
    }

    /// <summary>
    /// Asynchronous group wait; completion is reported through the pinned handler instead of a
    /// timeout.
    /// </summary>
    public void grpWaitAndStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_equal_a(handle, mask, reference, dsaPin.localDsaHandler, a));
    }

    public void grpWaitAndStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_equal_a(handle, mask, reference, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// Same mask/reference shape as the equal wait, but routed to the `not_equal` native function.
    /// </summary>
    public void grpWaitAndStatusNotEqual(DsaStatus mask, DsaStatus reference, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_not_equal_s(handle, mask, reference, timeout));
    }

    public void grpWaitAndStatusNotEqual(DsaStatus mask, DsaStatus reference)
    {
      Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_not_equal_s(handle, mask, reference, -2));
    }

    public void grpWaitAndStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_not_equal_a(handle, mask, reference, dsaPin.localDsaHandler, a));
    }

    public void grpWaitAndStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_not_equal_a(handle, mask, reference, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// `or` counterpart of the equal wait, routed to dsa_grp_wait_or_status_equal_s.
    /// </summary>
    public void grpWaitORStatusEqual(DsaStatus mask, DsaStatus reference, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_equal_s(handle, mask, reference, timeout));
    }

    public void grpWaitORStatusEqual(DsaStatus mask, DsaStatus reference)
    {
      Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_equal_s(handle, mask, reference, -2));
    }

    public void grpWaitORStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_equal_a(handle, mask, reference, dsaPin.localDsaHandler, a));
    }

    public void grpWaitORStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_equal_a(handle, mask, reference, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// `or` counterpart of the not-equal wait.
    /// </summary>
    public void grpWaitORStatusNotEqual(DsaStatus mask, DsaStatus reference, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_not_equal_s(handle, mask, reference, timeout));
    }

    public void grpWaitORStatusNotEqual(DsaStatus mask, DsaStatus reference)
    {
      Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_not_equal_s(handle, mask, reference, -2));
    }

    public void grpWaitORStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_not_equal_a(handle, mask, reference, dsaPin.localDsaHandler, a));
    }

    public void grpWaitORStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_not_equal_a(handle, mask, reference, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// Allocates a new DsaStatus, hands it to dsa_grp_get_or_status, and returns that same object
    /// once checkError has accepted the result code.
    /// </summary>
    public DsaStatus grpGetOrStatus()
    {
      DsaStatus _st = new DsaStatus();
      Dsa.checkError(DsaCIface.dsa_grp_get_or_status(handle, _st));
      return _st;
    }

    /// <summary>
    /// Same pattern as grpGetOrStatus, using the `and` native function.
    /// </summary>
    public DsaStatus grpGetAndStatus()
    {
      DsaStatus _st = new DsaStatus();
      Dsa.checkError(DsaCIface.dsa_grp_get_and_status(handle, _st));
      return _st;
    }

    /// <summary>
    /// The enable flag is forwarded as given, so the same method both switches tracing on and off.
    /// </summary>
    public void syncTraceEnable(bool enable, int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_sync_trace_enable_s(handle, enable, timeout));
    }

    public void syncTraceEnable(bool enable)
    {
      Dsa.checkError(DsaCIface.dsa_sync_trace_enable_s(handle, enable, -2));
    }

    /// <summary>
    /// Asynchronous enable/disable; the pinned handler replaces the timeout.
    /// </summary>
    public void syncTraceEnable(bool enable, Dsa.Handler handler, object param)
    {
      int a = dsaPin.pin(handler, param);
      Dsa.checkError(DsaCIface.dsa_sync_trace_enable_a(handle, enable, dsaPin.localDsaHandler, a));
    }

    public void syncTraceEnable(bool enable, Dsa.Handler handler)
    {
      int a = dsaPin.pin(handler, null);
      Dsa.checkError(DsaCIface.dsa_sync_trace_enable_a(handle, enable, dsaPin.localDsaHandler, a));
    }

    /// <summary>
    /// Only synchronous overloads exist for the forced trigger; there is no handler form.
    /// </summary>
    public void syncTraceForceTrigger(int timeout)
    {
      Dsa.checkError(DsaCIface.dsa_sync_trace_force_trigger_s(handle, timeout));
    }

    /// <summary>
    /// Forced trigger with -2 sent as the timeout.
    /// </summary>
    public void syncTraceForceTrigger()
    {
      Dsa.checkError(DsaCIface.dsa_sync_trace_force_trigger_s(handle, -2));
    }
  }
}
