/*
 * Gives C# code access to one native DSA master object: a constructor either creates the master or
 * adopts an existing nuint handle, and most methods pass that handle and their arguments to one
 * DsaCIface function, then hand the returned code to Dsa.checkError. Most operations come as a
 * group of overloads: a blocking one with an explicit timeout, one that passes the fixed timeout
 * -2, and asynchronous ones that register a Dsa handler and optional user object with the shared
 * DsaPin and pass its callback and int token instead of a timeout. Reads return values through ref
 * or out locals, and array transfers carry an element byte width or byte length. The finalizer
 * closes and destroys the native master only when this instance created it.
 */
using System;
using ch.norlavik.edi.dsa.v40;
using ch.norlavik.edi.dmd.v40;
using ch.norlavik.edi.etb.v40;

namespace ch.norlavik.edi.dsa.v40
{
	public class DsaMaster : DsaMasterBase, DsaDevice
	{
		/// <summary>
		/// Native master handle. Every DsaCIface call in this class receives it as its first
		/// argument; it is zero until dsa_create_master writes it, or it is the value given to the
		/// adopting constructor.
		/// </summary>
		private nuint handle;
		/// <summary>
		/// Shared by the asynchronous overloads: pin() stores a handler and user object and returns
		/// the int token that is sent with one of dsaPin's local callbacks. The two download
		/// methods near the end build their own DsaPin instead of using this one.
		/// </summary>
		private DsaPin dsaPin;
		/// <summary>
		/// True only when the parameterless constructor created the native master. The adopting
		/// constructor clears it, so the finalizer neither closes nor destroys a handle this
		/// instance did not create.
		/// </summary>
		private bool destroy = true;

		/// <summary>
		/// Creates a new native master and owns it: destroy keeps its default of true, so the
		/// finalizer later closes and destroys the master.
		/// </summary>
		public DsaMaster()
		{
			// new nuint() is zero; dsa_create_master replaces it through ref. Its status code is
			// not passed to checkError, so a failed create leaves no exception here.
			handle = new nuint();
			DsaCIface.dsa_create_master(ref handle);

			// The pin helper is built only after the native call, because it takes the handle
			// value, and that value exists only once the create call has written it.
			dsaPin = new DsaPin(handle);
		}

		/// <summary>
		/// Adopts a handle that already exists. The handle is stored as given and is not validated,
		/// and ownership stays with whoever created it.
		/// </summary>
		public DsaMaster(nuint handle)
		{
			this.handle = handle;
			dsaPin = new DsaPin(handle);
			// With destroy false, the finalizer skips both dsa_close and dsa_destroy for this
			// handle.
			destroy = false;
		}

		~DsaMaster()
		{
			// Only masters made by the parameterless constructor reach this cleanup; adopted
			// handles fall through with nothing done.
			if(destroy){
				// Forces a full collection and then waits 10 ms before the native object is
				// touched. close() runs the same two steps before its own dsa_close.
				GC.Collect();
				System.Threading.Thread.Sleep(10);
				// Closes the master first if the native side still reports it as open. dsa_destroy
				// follows in either case and takes the handle by ref.
				if(isOpen())
					DsaCIface.dsa_close(handle);
				DsaCIface.dsa_destroy(ref handle);
			}
		}

		public nuint getHandle()
		{
			// Returns the raw handle for other wrappers to use in native calls. For a master this
			// instance created, the finalizer destroys that handle, so a copied value must not
			// outlive this object.
			return handle;
		}

		//----------------Functions in dsa_master_command.h-------------------

		public void commitAsyncTrans(Dsa.Handler handler, Object param)
		{
			// Pins the handler and user object. The returned int and dsaPin.localDsaHandler go to
			// the native call in place of a timeout, so the outcome is reported through that
			// callback. This pin-then-call pattern repeats in every Handler overload below.
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_commit_async_trans(handle, dsaPin.localDsaHandler, localParam));
		}

		public void commitAsyncTrans(Dsa.Handler handler)
		{
			// Same as the overload above, but null is pinned as the user object.
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_commit_async_trans(handle, dsaPin.localDsaHandler, localParam));
		}

		public void cancelStatusWait()
		{
			// Passes only the handle, and the returned code is checked like all the others.
			Dsa.checkError(DsaCIface.dsa_cancel_status_wait(handle));
		}

		public void grpCancelStatusWait()
		{
			Dsa.checkError(DsaCIface.dsa_cancel_status_wait(handle));
		}

		public void quickStop(int mode, uint flags, int timeout)
		{
			// Blocking quick stop. mode and flags go to dsa_quick_stop_s unchanged, and the native
			// library defines what they mean.
			Dsa.checkError(DsaCIface.dsa_quick_stop_s(handle, mode, flags, timeout));
		}

		public void quickStop(int mode, uint flags)
		{
			// Overloads with no timeout argument pass the constant -2 in its place. The same value
			// is used by every timeout-less twin in this class.
			Dsa.checkError(DsaCIface.dsa_quick_stop_s(handle, mode, flags, -2));
		}

		public void quickStop(int mode, uint flags, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// The asynchronous quick stop calls dsa_quick_stop_a, which takes the pinned callback
			// and token and no timeout.
			Dsa.checkError(DsaCIface.dsa_quick_stop_a(handle, mode, flags, dsaPin.localDsaHandler, localParam));
		}

		public void quickStop(int mode, uint flags, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_quick_stop_a(handle, mode, flags, dsaPin.localDsaHandler, localParam));
		}

		public uint getNewGate(int uid, int gateType)
		{
			// gate starts at 0 and dsa_get_new_gate writes the new gate number into it through
			// ref. The number is returned after the status code has been checked.
			uint gate = 0;
			Dsa.checkError(DsaCIface.dsa_get_new_gate(handle, uid, gateType, ref gate));
			return gate;
		}

		public void setGate(uint gate)
		{
			// Passes the gate value unchanged to the native call.
			Dsa.checkError(DsaCIface.dsa_set_gate(handle, gate));
		}

		public void clearGate(int uid, uint gate)
		{
			Dsa.checkError(DsaCIface.dsa_clear_gate(handle, gate));
		}

		public void executeCommand(int cmd, bool fast, bool ereport, int timeout)
		{
			// Command with no extra parameters. fast and ereport are passed unchanged to
			// dsa_execute_command_s, and timeout is the last argument.
			Dsa.checkError(DsaCIface.dsa_execute_command_s(handle, cmd, fast, ereport, timeout));
		}

		public void executeCommand(int cmd, bool fast, bool ereport)
		{
			// The -2 timeout again; otherwise this is identical to the overload above.
			Dsa.checkError(DsaCIface.dsa_execute_command_s(handle, cmd, fast, ereport, -2));
		}

		public void executeCommand(int cmd, bool fast, bool ereport, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// The asynchronous form replaces the timeout with the pinned callback and token and
			// calls the _a native.
			Dsa.checkError(DsaCIface.dsa_execute_command_a(handle, cmd, fast, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void executeCommand(int cmd, bool fast, bool ereport, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_execute_command_a(handle, cmd, fast, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void executeCommand(int cmd, int typ1, int par1, bool fast, bool ereport, int timeout)
		{
			// One int parameter: typ1 and par1 go to the _d_ native function in that order, before
			// fast and ereport.
			Dsa.checkError(DsaCIface.dsa_execute_command_d_s(handle, cmd, typ1, par1, fast, ereport, timeout));
		}

		public void executeCommand(int cmd, int typ1, int par1, bool fast, bool ereport)
		{
			Dsa.checkError(DsaCIface.dsa_execute_command_d_s(handle, cmd, typ1, par1, fast, ereport, -2));
		}

		public void executeCommand(int cmd, int typ1, int par1, bool fast, bool ereport, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous form of the one-int-parameter command, using dsa_execute_command_d_a.
			Dsa.checkError(DsaCIface.dsa_execute_command_d_a(handle, cmd, typ1, par1, fast, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void executeCommand(int cmd, int typ1, int par1, bool fast, bool ereport, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_execute_command_d_a(handle, cmd, typ1, par1, fast, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void executeCommand(int cmd, int typ1, double par1, int conv1, bool fast, bool ereport, int timeout)
		{
			// One double parameter: par1 goes to the _i_ native function together with typ1 and
			// conv1, so this overload differs from the int form only in value type and the extra
			// conv1.
			Dsa.checkError(DsaCIface.dsa_execute_command_i_s(handle, cmd, typ1, par1, conv1, fast, ereport, timeout));
		}

		public void executeCommand(int cmd, int typ1, double par1, int conv1, bool fast, bool ereport)
		{
			Dsa.checkError(DsaCIface.dsa_execute_command_i_s(handle, cmd, typ1, par1, conv1, fast, ereport, -2));
		}

		public void executeCommand(int cmd, int typ1, double par1, int conv1, bool fast, bool ereport, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous double-parameter command, using dsa_execute_command_i_a with the same
			// argument order as the blocking form.
			Dsa.checkError(DsaCIface.dsa_execute_command_i_a(handle, cmd, typ1, par1, conv1, fast, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void executeCommand(int cmd, int typ1, double par1, int conv1, bool fast, bool ereport, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_execute_command_i_a(handle, cmd, typ1, par1, conv1, fast, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void executeCommand(int cmd, int typ1, int par1, int typ2, int par2, bool fast, bool ereport, int timeout)
		{
			// Two int parameters: the _dd_ native function takes typ1/par1 followed by typ2/par2.
			Dsa.checkError(DsaCIface.dsa_execute_command_dd_s(handle, cmd, typ1, par1, typ2, par2, fast, ereport, timeout));
		}

		public void executeCommand(int cmd, int typ1, int par1, int typ2, int par2, bool fast, bool ereport)
		{
			Dsa.checkError(DsaCIface.dsa_execute_command_dd_s(handle, cmd, typ1, par1, typ2, par2, fast, ereport, -2));
		}

		public void executeCommand(int cmd, int typ1, int par1, int typ2, int par2, bool fast, bool ereport, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous form of the two-int command.
			Dsa.checkError(DsaCIface.dsa_execute_command_dd_a(handle, cmd, typ1, par1, typ2, par2, fast, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void executeCommand(int cmd, int typ1, int par1, int typ2, int par2, bool fast, bool ereport, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_execute_command_dd_a(handle, cmd, typ1, par1, typ2, par2, fast, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, int par2, bool fast, bool ereport, int timeout)
		{
			// First parameter is double with conv1, the second is int: the _id_ native function
			// takes the values in that order.
			Dsa.checkError(DsaCIface.dsa_execute_command_id_s(handle, cmd, typ1, par1, conv1, typ2, par2, fast, ereport, timeout));
		}

		public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, int par2, bool fast, bool ereport)
		{
			Dsa.checkError(DsaCIface.dsa_execute_command_id_s(handle, cmd, typ1, par1, conv1, typ2, par2, fast, ereport, -2));
		}

		public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, int par2, bool fast, bool ereport, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous form of the double-then-int command.
			Dsa.checkError(DsaCIface.dsa_execute_command_id_a(handle, cmd, typ1, par1, conv1, typ2, par2, fast, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, int par2, bool fast, bool ereport, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_execute_command_id_a(handle, cmd, typ1, par1, conv1, typ2, par2, fast, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void executeCommand(int cmd, int typ1, int par1, int typ2, double par2, int conv2, bool fast, bool ereport, int timeout)
		{
			// First parameter is int, the second is double with conv2: the _di_ native function
			// mirrors the _id_ one.
			Dsa.checkError(DsaCIface.dsa_execute_command_di_s(handle, cmd, typ1, par1, typ2, par2, conv2, fast, ereport, timeout));
		}

		public void executeCommand(int cmd, int typ1, int par1, int typ2, double par2, int conv2, bool fast, bool ereport)
		{
			Dsa.checkError(DsaCIface.dsa_execute_command_di_s(handle, cmd, typ1, par1, typ2, par2, conv2, fast, ereport, -2));
		}

		public void executeCommand(int cmd, int typ1, int par1, int typ2, double par2, int conv2, bool fast, bool ereport, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous form of the int-then-double command.
			Dsa.checkError(DsaCIface.dsa_execute_command_di_a(handle, cmd, typ1, par1, typ2, par2, conv2, fast, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void executeCommand(int cmd, int typ1, int par1, int typ2, double par2, int conv2, bool fast, bool ereport, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_execute_command_di_a(handle, cmd, typ1, par1, typ2, par2, conv2, fast, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, double par2, int conv2, bool fast, bool ereport, int timeout)
		{
			// Two double parameters, each followed by its own conv value, go to the _ii_ native
			// function.
			Dsa.checkError(DsaCIface.dsa_execute_command_ii_s(handle, cmd, typ1, par1, conv1, typ2, par2, conv2, fast, ereport, timeout));
		}

		public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, double par2, int conv2, bool fast, bool ereport)
		{
			Dsa.checkError(DsaCIface.dsa_execute_command_ii_s(handle, cmd, typ1, par1, conv1, typ2, par2, conv2, fast, ereport, -2));
		}

		public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, double par2, int conv2, bool fast, bool ereport, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous form of the two-double command.
			Dsa.checkError(DsaCIface.dsa_execute_command_ii_a(handle, cmd, typ1, par1, conv1, typ2, par2, conv2, fast, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, double par2, int conv2, bool fast, bool ereport, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_execute_command_ii_a(handle, cmd, typ1, par1, conv1, typ2, par2, conv2, fast, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void executeCommand(int cmd, DsaCommandParam[] parameters, bool fast, bool ereport, int timeout)
		{
			// Takes any number of parameters as an array. The count sent is the array length, or 0
			// when the array is null; for example, three DsaCommandParam entries send count 3.
			Dsa.checkError(DsaCIface.dsa_execute_command_x_s(handle, cmd, parameters, parameters!=null?parameters.Length:0, fast, ereport, timeout));
		}

		public void executeCommand(int cmd, DsaCommandParam[] parameters, bool fast, bool ereport)
		{
			// Array form with the -2 timeout; the null check on the array works the same way.
			Dsa.checkError(DsaCIface.dsa_execute_command_x_s(handle, cmd, parameters, parameters!=null?parameters.Length:0, fast, ereport, -2));
		}

		public void executeCommand(int cmd, DsaCommandParam[] parameters, bool fast, bool ereport, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous array form. The array and its derived count are passed with the pinned
			// callback.
			Dsa.checkError(DsaCIface.dsa_execute_command_x_a(handle, cmd, parameters, parameters!=null?parameters.Length:0, fast, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void executeCommand(int cmd, DsaCommandParam[] parameters, bool fast, bool ereport, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_execute_command_x_a(handle, cmd, parameters, parameters!=null?parameters.Length:0, fast, ereport, dsaPin.localDsaHandler, localParam));
		}


		//----------------Functions in dsa_master_register.h-------------------


		public void setRegister(int typ, int idx, int sidx, int val, int timeout)
		{
			// Writes val to the register addressed by typ, idx and sidx. setRegister and
			// setRegisterInt32 both take an int but call different native functions.
			Dsa.checkError(DsaCIface.dsa_set_register_s(handle, typ, idx, sidx, val, timeout));
		}

		public void setRegister(int typ, int idx, int sidx, int val)
		{
			// Register write with the -2 timeout.
			Dsa.checkError(DsaCIface.dsa_set_register_s(handle, typ, idx, sidx, val, -2));
		}

		public void setRegister(int typ, int idx, int sidx, int val, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous register write through dsa_set_register_a.
			Dsa.checkError(DsaCIface.dsa_set_register_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, localParam));
		}

		public void setRegister(int typ, int idx, int sidx, int val, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_register_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, localParam));
		}

		public void setRegisterInt32(int typ, int idx, int sidx, int val, int timeout)
		{
			// Int32 register write. The signature matches setRegister, but this calls the separate
			// _int32 native function.
			Dsa.checkError(DsaCIface.dsa_set_register_int32_s(handle, typ, idx, sidx, val, timeout));
		}

		public void setRegisterInt32(int typ, int idx, int sidx, int val)
		{
			Dsa.checkError(DsaCIface.dsa_set_register_int32_s(handle, typ, idx, sidx, val, -2));
		}

		public void setRegisterInt32(int typ, int idx, int sidx, int val, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous int32 register write.
			Dsa.checkError(DsaCIface.dsa_set_register_int32_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, localParam));
		}

		public void setRegisterInt32(int typ, int idx, int sidx, int val, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_register_int32_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, localParam));
		}

		public void setRegisterInt64(int typ, int idx, int sidx, long val, int timeout)
		{
			// 64-bit register write: val is a long and goes to the _int64 native function.
			Dsa.checkError(DsaCIface.dsa_set_register_int64_s(handle, typ, idx, sidx, val, timeout));
		}

		public void setRegisterInt64(int typ, int idx, int sidx, long val)
		{
			Dsa.checkError(DsaCIface.dsa_set_register_int64_s(handle, typ, idx, sidx, val, -2));
		}

		public void setRegisterInt64(int typ, int idx, int sidx, long val, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous 64-bit register write.
			Dsa.checkError(DsaCIface.dsa_set_register_int64_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, localParam));
		}

		public void setRegisterInt64(int typ, int idx, int sidx, long val, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_register_int64_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, localParam));
		}

		public void setRegisterFloat32(int typ, int idx, int sidx, float val, int timeout)
		{
			// Single-precision register write through the _float32 native function.
			Dsa.checkError(DsaCIface.dsa_set_register_float32_s(handle, typ, idx, sidx, val, timeout));
		}

		public void setRegisterFloat32(int typ, int idx, int sidx, float val)
		{
			Dsa.checkError(DsaCIface.dsa_set_register_float32_s(handle, typ, idx, sidx, val, -2));
		}

		public void setRegisterFloat32(int typ, int idx, int sidx, float val, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous float32 register write.
			Dsa.checkError(DsaCIface.dsa_set_register_float32_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, localParam));
		}

		public void setRegisterFloat32(int typ, int idx, int sidx, float val, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_register_float32_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, localParam));
		}

		public void setRegisterFloat64(int typ, int idx, int sidx, double val, int timeout)
		{
			// Double-precision register write through the _float64 native function.
			Dsa.checkError(DsaCIface.dsa_set_register_float64_s(handle, typ, idx, sidx, val, timeout));
		}

		public void setRegisterFloat64(int typ, int idx, int sidx, double val)
		{
			Dsa.checkError(DsaCIface.dsa_set_register_float64_s(handle, typ, idx, sidx, val, -2));
		}

		public void setRegisterFloat64(int typ, int idx, int sidx, double val, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous float64 register write.
			Dsa.checkError(DsaCIface.dsa_set_register_float64_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, localParam));
		}

		public void setRegisterFloat64(int typ, int idx, int sidx, double val, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_register_float64_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler, localParam));
		}

		public void setArray(int typ, int idx, int nidx, int sidx, int[] val, int timeout)
		{
			// Besides the array, the native function receives the element size in bytes, here
			// sizeof(int) = 4. nidx is forwarded as given and is not compared with val.Length in
			// this method.
			Dsa.checkError(DsaCIface.dsa_set_array_s(handle, typ, idx, nidx, sidx, val, sizeof(int), timeout));
		}

		public void setArray(int typ, int idx, int nidx, int sidx, int[] val)
		{
			Dsa.checkError(DsaCIface.dsa_set_array_s(handle, typ, idx, nidx, sidx, val, sizeof(int), -2));
		}

		public void setArray(int typ, int idx, int nidx, int sidx, int[] val, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous array write. The element size is still passed, followed by the callback
			// and token.
			Dsa.checkError(DsaCIface.dsa_set_array_a(handle, typ, idx, nidx, sidx, val, sizeof(int), dsaPin.localDsaHandler, localParam));
		}

		public void setArray(int typ, int idx, int nidx, int sidx, int[] val, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_array_a(handle, typ, idx, nidx, sidx, val, sizeof(int), dsaPin.localDsaHandler, localParam));
		}

		public void setArrayInt32(int typ, int idx, int nidx, int sidx, int[] val, int timeout)
		{
			// Int32 array write: same arguments as setArray, but the _int32 native function is
			// used.
			Dsa.checkError(DsaCIface.dsa_set_array_int32_s(handle, typ, idx, nidx, sidx, val, sizeof(int), timeout));
		}

		public void setArrayInt32(int typ, int idx, int nidx, int sidx, int[] val)
		{
			Dsa.checkError(DsaCIface.dsa_set_array_int32_s(handle, typ, idx, nidx, sidx, val, sizeof(int), -2));
		}

		public void setArrayInt32(int typ, int idx, int nidx, int sidx, int[] val, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_array_int32_a(handle, typ, idx, nidx, sidx, val, sizeof(int), dsaPin.localDsaHandler, localParam));
		}

		public void setArrayInt32(int typ, int idx, int nidx, int sidx, int[] val, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_array_int32_a(handle, typ, idx, nidx, sidx, val, sizeof(int), dsaPin.localDsaHandler, localParam));
		}

		public void setArrayInt64(int typ, int idx, int nidx, int sidx, long[] val, int timeout)
		{
			// 64-bit array write, with element size sizeof(long) = 8.
			Dsa.checkError(DsaCIface.dsa_set_array_int64_s(handle, typ, idx, nidx, sidx, val, sizeof(long), timeout));
		}

		public void setArrayInt64(int typ, int idx, int nidx, int sidx, long[] val)
		{
			Dsa.checkError(DsaCIface.dsa_set_array_int64_s(handle, typ, idx, nidx, sidx, val, sizeof(long), -2));
		}

		public void setArrayInt64(int typ, int idx, int nidx, int sidx, long[] val, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_array_int64_a(handle, typ, idx, nidx, sidx, val, sizeof(long), dsaPin.localDsaHandler, localParam));
		}

		public void setArrayInt64(int typ, int idx, int nidx, int sidx, long[] val, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_array_int64_a(handle, typ, idx, nidx, sidx, val, sizeof(long), dsaPin.localDsaHandler, localParam));
		}

		public void setArrayFloat32(int typ, int idx, int nidx, int sidx, float[] val, int timeout)
		{
			// Float32 array write, with element size sizeof(float) = 4.
			Dsa.checkError(DsaCIface.dsa_set_array_float32_s(handle, typ, idx, nidx, sidx, val, sizeof(float), timeout));
		}

		public void setArrayFloat32(int typ, int idx, int nidx, int sidx, float[] val)
		{
			Dsa.checkError(DsaCIface.dsa_set_array_float32_s(handle, typ, idx, nidx, sidx, val, sizeof(float), -2));
		}

		public void setArrayFloat32(int typ, int idx, int nidx, int sidx, float[] val, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_array_float32_a(handle, typ, idx, nidx, sidx, val, sizeof(float), dsaPin.localDsaHandler, localParam));
		}

		public void setArrayFloat32(int typ, int idx, int nidx, int sidx, float[] val, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_array_float32_a(handle, typ, idx, nidx, sidx, val, sizeof(float), dsaPin.localDsaHandler, localParam));
		}

		public void setArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val, int timeout)
		{
			// Float64 array write, with element size sizeof(double) = 8.
			Dsa.checkError(DsaCIface.dsa_set_array_float64_s(handle, typ, idx, nidx, sidx, val, sizeof(double), timeout));
		}

		public void setArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val)
		{
			Dsa.checkError(DsaCIface.dsa_set_array_float64_s(handle, typ, idx, nidx, sidx, val, sizeof(double), -2));
		}

		public void setArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_array_float64_a(handle, typ, idx, nidx, sidx, val, sizeof(double), dsaPin.localDsaHandler, localParam));
		}

		public void setArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_array_float64_a(handle, typ, idx, nidx, sidx, val, sizeof(double), dsaPin.localDsaHandler, localParam));
		}


		//----------------Functions in dsa_master_register_iso.h-------------------


		public void setIsoRegister(int typ, int idx, int sidx, double val, int conv, int timeout)
		{
			// Writes a double register value. conv goes with it to the _iso native function,
			// directly after the value.
			Dsa.checkError(DsaCIface.dsa_set_iso_register_s(handle, typ, idx, sidx, val, conv, timeout));
		}

		public void setIsoRegister(int typ, int idx, int sidx, double val, int conv)
		{
			Dsa.checkError(DsaCIface.dsa_set_iso_register_s(handle, typ, idx, sidx, val, conv, -2));
		}

		public void setIsoRegister(int typ, int idx, int sidx, double val, int conv, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous iso register write.
			Dsa.checkError(DsaCIface.dsa_set_iso_register_a(handle, typ, idx, sidx, val, conv, dsaPin.localDsaHandler, localParam));
		}

		public void setIsoRegister(int typ, int idx, int sidx, double val, int conv, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_iso_register_a(handle, typ, idx, sidx, val, conv, dsaPin.localDsaHandler, localParam));
		}

		public void setIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv, int timeout)
		{
			// Iso arrays are always double here, so the element size passed is sizeof(double) = 8,
			// followed by conv.
			Dsa.checkError(DsaCIface.dsa_set_iso_array_s(handle, typ, idx, nidx, sidx, val, sizeof(double), conv, timeout));
		}

		public void setIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv)
		{
			Dsa.checkError(DsaCIface.dsa_set_iso_array_s(handle, typ, idx, nidx, sidx, val, sizeof(double), conv, -2));
		}

		public void setIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous iso array write.
			Dsa.checkError(DsaCIface.dsa_set_iso_array_a(handle, typ, idx, nidx, sidx, val, sizeof(double), conv, dsaPin.localDsaHandler, localParam));
		}

		public void setIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_iso_array_a(handle, typ, idx, nidx, sidx, val, sizeof(double), conv, dsaPin.localDsaHandler, localParam));
		}

		public void grpWaitAndStatusEqual(DsaStatus mask, DsaStatus reference, int timeout)
		{
			// Group wait: mask and reference are DsaStatus objects passed to the native function
			// unchanged. The And/Or and Equal/NotEqual name parts choose between four native
			// functions.
			Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_equal_s(handle, mask, reference, timeout));
		}

		public void grpWaitAndStatusEqual(DsaStatus mask, DsaStatus reference)
		{
			Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_equal_s(handle, mask, reference, -2));
		}

		public void grpWaitAndStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous group wait. It uses the plain Dsa.Handler callback, so no status object
			// is returned.
			Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_equal_a(handle, mask, reference, dsaPin.localDsaHandler, localParam));
		}

		public void grpWaitAndStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_equal_a(handle, mask, reference, dsaPin.localDsaHandler, localParam));
		}

		public void grpWaitAndStatusNotEqual(DsaStatus mask, DsaStatus reference, int timeout)
		{
			// NotEqual version of the group AND-wait.
			Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_not_equal_s(handle, mask, reference, timeout));
		}

		public void grpWaitAndStatusNotEqual(DsaStatus mask, DsaStatus reference)
		{
			Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_not_equal_s(handle, mask, reference, -2));
		}

		public void grpWaitAndStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_not_equal_a(handle, mask, reference, dsaPin.localDsaHandler, localParam));
		}

		public void grpWaitAndStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_grp_wait_and_status_not_equal_a(handle, mask, reference, dsaPin.localDsaHandler, localParam));
		}

		public void grpWaitORStatusEqual(DsaStatus mask, DsaStatus reference, int timeout)
		{
			// OR-based group wait for equality.
			Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_equal_s(handle, mask, reference, timeout));
		}

		public void grpWaitORStatusEqual(DsaStatus mask, DsaStatus reference)
		{
			Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_equal_s(handle, mask, reference, -2));
		}

		public void grpWaitORStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_equal_a(handle, mask, reference, dsaPin.localDsaHandler, localParam));
		}

		public void grpWaitORStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_equal_a(handle, mask, reference, dsaPin.localDsaHandler, localParam));
		}

		public void grpWaitORStatusNotEqual(DsaStatus mask, DsaStatus reference, int timeout)
		{
			// OR-based group wait for inequality.
			Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_not_equal_s(handle, mask, reference, timeout));
		}

		public void grpWaitORStatusNotEqual(DsaStatus mask, DsaStatus reference)
		{
			Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_not_equal_s(handle, mask, reference, -2));
		}

		public void grpWaitORStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_not_equal_a(handle, mask, reference, dsaPin.localDsaHandler, localParam));
		}

		public void grpWaitORStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_grp_wait_or_status_not_equal_a(handle, mask, reference, dsaPin.localDsaHandler, localParam));
		}

		public DsaStatus grpGetOrStatus()
		{
			// A new DsaStatus is given to the native function as the place for the combined group
			// status, and that same object is returned.
			DsaStatus status = new DsaStatus();
			Dsa.checkError(DsaCIface.dsa_grp_get_or_status(handle, status));
			return status;
		}

		public DsaStatus grpGetAndStatus()
		{
			// Same approach for the AND-combined group status.
			DsaStatus status = new DsaStatus();
			Dsa.checkError(DsaCIface.dsa_grp_get_and_status(handle, status));
			return status;
		}


		//----------------Functions in dsa_master_sequence.h-------------------


		public void syncTraceEnable(bool enable, int timeout)
		{
			// Turns synchronized tracing on or off, as the enable flag says.
			Dsa.checkError(DsaCIface.dsa_sync_trace_enable_s(handle, enable, timeout));
		}

		public void syncTraceEnable(bool enable)
		{
			Dsa.checkError(DsaCIface.dsa_sync_trace_enable_s(handle, enable, -2));
		}

		public void syncTraceEnable(bool enable, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous form of the trace enable.
			Dsa.checkError(DsaCIface.dsa_sync_trace_enable_a(handle, enable, dsaPin.localDsaHandler, localParam));
		}

		public void syncTraceEnable(bool enable, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_sync_trace_enable_a(handle, enable, dsaPin.localDsaHandler, localParam));
		}

		public void syncTraceForceTrigger(int timeout)
		{
			// Takes no arguments besides the handle and timeout.
			Dsa.checkError(DsaCIface.dsa_sync_trace_force_trigger_s(handle, timeout));
		}

		public void syncTraceForceTrigger()
		{
			Dsa.checkError(DsaCIface.dsa_sync_trace_force_trigger_s(handle, -2));
		}

		public void syncTraceForceTrigger(Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_sync_trace_force_trigger_a(handle, dsaPin.localDsaHandler, localParam));
		}

		public void syncTraceForceTrigger(Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_sync_trace_force_trigger_a(handle, dsaPin.localDsaHandler, localParam));
		}

		public void resetError(int timeout)
		{
			// Blocking error reset.
			Dsa.checkError(DsaCIface.dsa_reset_error_s(handle, timeout));
		}

		public void resetError()
		{
			Dsa.checkError(DsaCIface.dsa_reset_error_s(handle, -2));
		}

		public void resetError(Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_reset_error_a(handle, dsaPin.localDsaHandler, localParam));
		}

		public void resetError(Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_reset_error_a(handle, dsaPin.localDsaHandler, localParam));
		}

		public void resetErrorEx(int resetMode, int timeout)
		{
			// Extended reset: resetMode is forwarded unchanged to the _ex native function.
			Dsa.checkError(DsaCIface.dsa_reset_error_ex_s(handle, resetMode, timeout));
		}

		public void resetErrorEx(int resetMode)
		{
			Dsa.checkError(DsaCIface.dsa_reset_error_ex_s(handle, resetMode, -2));
		}

		public void resetErrorEx(int resetMode, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_reset_error_ex_a(handle, resetMode, dsaPin.localDsaHandler, localParam));
		}

		public void resetErrorEx(int resetMode, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_reset_error_ex_a(handle, resetMode, dsaPin.localDsaHandler, localParam));
		}

		public void resetErrorWithCheck(int timeout)
		{
			// The checked reset variant calls its own native function and otherwise takes the same
			// arguments as resetError.
			Dsa.checkError(DsaCIface.dsa_reset_error_with_check_s(handle, timeout));
		}

		public void resetErrorWithCheck()
		{
			Dsa.checkError(DsaCIface.dsa_reset_error_with_check_s(handle, -2));
		}

		public void resetErrorWithCheck(Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_reset_error_with_check_a(handle, dsaPin.localDsaHandler, localParam));
		}

		public void resetErrorWithCheck(Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_reset_error_with_check_a(handle, dsaPin.localDsaHandler, localParam));
		}

		public void resetErrorWithCheckEx(int resetMode, int timeout)
		{
			// Checked extended reset with resetMode.
			Dsa.checkError(DsaCIface.dsa_reset_error_with_check_ex_s(handle, resetMode, timeout));
		}

		public void resetErrorWithCheckEx(int resetMode)
		{
			Dsa.checkError(DsaCIface.dsa_reset_error_with_check_ex_s(handle, resetMode, -2));
		}

		public void resetErrorWithCheckEx(int resetMode, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_reset_error_with_check_ex_a(handle, resetMode, dsaPin.localDsaHandler, localParam));
		}

		public void resetErrorWithCheckEx(int resetMode, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_reset_error_with_check_ex_a(handle, resetMode, dsaPin.localDsaHandler, localParam));
		}

		public void executeSequence(int label, int timeout)
		{
			// Starts the sequence at label, waiting up to timeout.
			Dsa.checkError(DsaCIface.dsa_execute_sequence_s(handle, label, timeout));
		}

		public void executeSequence(int label)
		{
			Dsa.checkError(DsaCIface.dsa_execute_sequence_s(handle, label, -2));
		}

		public void executeSequence(int label, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_execute_sequence_a(handle, label, dsaPin.localDsaHandler, localParam));
		}

		public void executeSequence(int label, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_execute_sequence_a(handle, label, dsaPin.localDsaHandler, localParam));
		}

		public void executeSequenceInThread(int label, int threadNr, int timeout)
		{
			// Like executeSequence, but threadNr chooses the thread it runs in.
			Dsa.checkError(DsaCIface.dsa_execute_sequence_in_thread_s(handle, label, threadNr, timeout));
		}

		public void executeSequenceInThread(int label, int threadNr)
		{
			Dsa.checkError(DsaCIface.dsa_execute_sequence_in_thread_s(handle, label, threadNr, -2));
		}

		public void executeSequenceInThread(int label, int threadNr, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_execute_sequence_in_thread_a(handle, label, threadNr, dsaPin.localDsaHandler, localParam));
		}

		public void executeSequenceInThread(int label, int threadNr, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_execute_sequence_in_thread_a(handle, label, threadNr, dsaPin.localDsaHandler, localParam));
		}

		public void stopSequence(int timeout)
		{
			// Stops the running sequence.
			Dsa.checkError(DsaCIface.dsa_stop_sequence_s(handle, timeout));
		}

		public void stopSequence()
		{
			Dsa.checkError(DsaCIface.dsa_stop_sequence_s(handle, -2));
		}

		public void stopSequence(Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_stop_sequence_a(handle, dsaPin.localDsaHandler, localParam));
		}

		public void stopSequence(Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_stop_sequence_a(handle, dsaPin.localDsaHandler, localParam));
		}

		public void stopSequenceInThread(int threadNr, int timeout)
		{
			// Stops only the sequence in threadNr.
			Dsa.checkError(DsaCIface.dsa_stop_sequence_in_thread_s(handle, threadNr, timeout));
		}

		public void stopSequenceInThread(int threadNr)
		{
			Dsa.checkError(DsaCIface.dsa_stop_sequence_in_thread_s(handle, threadNr, -2));
		}

		public void stopSequenceInThread(int threadNr, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_stop_sequence_in_thread_a(handle, threadNr, dsaPin.localDsaHandler, localParam));
		}

		public void stopSequenceInThread(int threadNr, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_stop_sequence_in_thread_a(handle, threadNr, dsaPin.localDsaHandler, localParam));
		}


		//----------------Functions in dsa_master_specific.h-------------------


		public void saveParameters(int what, int timeout)
		{
			// what is forwarded unchanged; the save, load and default calls below share this
			// shape.
			Dsa.checkError(DsaCIface.dsa_save_parameters_s(handle, what, timeout));
		}

		public void saveParameters(int what)
		{
			Dsa.checkError(DsaCIface.dsa_save_parameters_s(handle, what, -2));
		}

		public void saveParameters(int what, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_save_parameters_a(handle, what, dsaPin.localDsaHandler, localParam));
		}

		public void saveParameters(int what, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_save_parameters_a(handle, what, dsaPin.localDsaHandler, localParam));
		}

		public void loadParameters(int what, int timeout)
		{
			// Loads parameters selected by what.
			Dsa.checkError(DsaCIface.dsa_load_parameters_s(handle, what, timeout));
		}

		public void loadParameters(int what)
		{
			Dsa.checkError(DsaCIface.dsa_load_parameters_s(handle, what, -2));
		}

		public void loadParameters(int what, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_load_parameters_a(handle, what, dsaPin.localDsaHandler, localParam));
		}

		public void loadParameters(int what, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_load_parameters_a(handle, what, dsaPin.localDsaHandler, localParam));
		}

		public void defaultParameters(int what, int timeout)
		{
			// Restores default parameters selected by what.
			Dsa.checkError(DsaCIface.dsa_default_parameters_s(handle, what, timeout));
		}

		public void defaultParameters(int what)
		{
			Dsa.checkError(DsaCIface.dsa_default_parameters_s(handle, what, -2));
		}

		public void defaultParameters(int what, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_default_parameters_a(handle, what, dsaPin.localDsaHandler, localParam));
		}

		public void defaultParameters(int what, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_default_parameters_a(handle, what, dsaPin.localDsaHandler, localParam));
		}

		public void setParametersVersion(int what, uint version, int timeout)
		{
			// Sets the parameter version. version is a uint, and its read-back counterpart
			// getParametersVersion returns a uint as well.
			Dsa.checkError(DsaCIface.dsa_set_parameters_version_s(handle, what, version, timeout));
		}

		public void setParametersVersion(int what, uint version)
		{
			Dsa.checkError(DsaCIface.dsa_set_parameters_version_s(handle, what, version, -2));
		}

		public void setParametersVersion(int what, uint version, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_parameters_version_a(handle, what, version, dsaPin.localDsaHandler, localParam));
		}

		public void setParametersVersion(int what, uint version, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_parameters_version_a(handle, what, version, dsaPin.localDsaHandler, localParam));
		}

		public void waitMovement(int timeout)
		{
			// Blocking wait bounded by timeout, for the movement condition checked by the native
			// side.
			Dsa.checkError(DsaCIface.dsa_wait_movement_s(handle, timeout));
		}

		public void waitMovement()
		{
			Dsa.checkError(DsaCIface.dsa_wait_movement_s(handle, -2));
		}

		public void waitMovement(Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_wait_movement_a(handle, dsaPin.localDsaHandler, localParam));
		}

		public void waitMovement(Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_wait_movement_a(handle, dsaPin.localDsaHandler, localParam));
		}

		public void waitPosition(double pos, int timeout)
		{
			// pos is a double passed unchanged to the position wait.
			Dsa.checkError(DsaCIface.dsa_wait_position_s(handle, pos, timeout));
		}

		public void waitPosition(double pos)
		{
			Dsa.checkError(DsaCIface.dsa_wait_position_s(handle, pos, -2));
		}

		public void waitPosition(double pos, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_wait_position_a(handle, pos, dsaPin.localDsaHandler, localParam));
		}

		public void waitPosition(double pos, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_wait_position_a(handle, pos, dsaPin.localDsaHandler, localParam));
		}

		public void waitTime(double time, int timeout)
		{
			// time is a double. It is separate from timeout, which bounds the call itself.
			Dsa.checkError(DsaCIface.dsa_wait_time_s(handle, time, timeout));
		}

		public void waitTime(double time)
		{
			Dsa.checkError(DsaCIface.dsa_wait_time_s(handle, time, -2));
		}

		public void waitTime(double time, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_wait_time_a(handle, time, dsaPin.localDsaHandler, localParam));
		}

		public void waitTime(double time, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_wait_time_a(handle, time, dsaPin.localDsaHandler, localParam));
		}

		public void waitWindow(int timeout)
		{
			// Window wait, taking only the handle and timeout.
			Dsa.checkError(DsaCIface.dsa_wait_window_s(handle, timeout));
		}

		public void waitWindow()
		{
			Dsa.checkError(DsaCIface.dsa_wait_window_s(handle, -2));
		}

		public void waitWindow(Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_wait_window_a(handle, dsaPin.localDsaHandler, localParam));
		}

		public void waitWindow(Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_wait_window_a(handle, dsaPin.localDsaHandler, localParam));
		}

		public void waitBitSet(int typ, int idx, int sidx, uint mask, int timeout)
		{
			// Waits on the bits selected by mask in the register at typ, idx and sidx.
			Dsa.checkError(DsaCIface.dsa_wait_bit_set_s(handle, typ, idx, sidx, mask, timeout));
		}

		public void waitBitSet(int typ, int idx, int sidx, uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_wait_bit_set_s(handle, typ, idx, sidx, mask, -2));
		}

		public void waitBitSet(int typ, int idx, int sidx, uint mask, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_wait_bit_set_a(handle, typ, idx, sidx, mask, dsaPin.localDsaHandler, localParam));
		}

		public void waitBitSet(int typ, int idx, int sidx, uint mask, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_wait_bit_set_a(handle, typ, idx, sidx, mask, dsaPin.localDsaHandler, localParam));
		}

		public void waitBitClear(int typ, int idx, int sidx, uint mask, int timeout)
		{
			// The same register and mask addressing as waitBitSet, using the bit-clear native
			// function.
			Dsa.checkError(DsaCIface.dsa_wait_bit_clear_s(handle, typ, idx, sidx, mask, timeout));
		}

		public void waitBitClear(int typ, int idx, int sidx, uint mask)
		{
			Dsa.checkError(DsaCIface.dsa_wait_bit_clear_s(handle, typ, idx, sidx, mask, -2));
		}

		public void waitBitClear(int typ, int idx, int sidx, uint mask, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_wait_bit_clear_a(handle, typ, idx, sidx, mask, dsaPin.localDsaHandler, localParam));
		}

		public void waitBitClear(int typ, int idx, int sidx, uint mask, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_wait_bit_clear_a(handle, typ, idx, sidx, mask, dsaPin.localDsaHandler, localParam));
		}

		public void waitSgnRegisterGreater(int typ, int idx, int sidx, double value, int timeout)
		{
			// value is a double compared by the native side against the addressed register.
			Dsa.checkError(DsaCIface.dsa_wait_sgn_register_greater_s(handle, typ, idx, sidx, value, timeout));
		}

		public void waitSgnRegisterGreater(int typ, int idx, int sidx, double value)
		{
			Dsa.checkError(DsaCIface.dsa_wait_sgn_register_greater_s(handle, typ, idx, sidx, value, -2));
		}

		public void waitSgnRegisterGreater(int typ, int idx, int sidx, double value, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_wait_sgn_register_greater_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void waitSgnRegisterGreater(int typ, int idx, int sidx, double value, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_wait_sgn_register_greater_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void waitSgnRegisterLower(int typ, int idx, int sidx, double value, int timeout)
		{
			// Lower-than version of the register wait.
			Dsa.checkError(DsaCIface.dsa_wait_sgn_register_lower_s(handle, typ, idx, sidx, value, timeout));
		}

		public void waitSgnRegisterLower(int typ, int idx, int sidx, double value)
		{
			Dsa.checkError(DsaCIface.dsa_wait_sgn_register_lower_s(handle, typ, idx, sidx, value, -2));
		}

		public void waitSgnRegisterLower(int typ, int idx, int sidx, double value, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_wait_sgn_register_lower_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void waitSgnRegisterLower(int typ, int idx, int sidx, double value, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_wait_sgn_register_lower_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void modifyBitsInt32Register(int typ, int idx, int sidx, uint mask, uint value, int timeout)
		{
			// mask and value are both uints. The native function applies them to the addressed
			// 32-bit register.
			Dsa.checkError(DsaCIface.dsa_modify_bits_int32_register_s(handle, typ, idx, sidx, mask, value, timeout));
		}

		public void modifyBitsInt32Register(int typ, int idx, int sidx, uint mask, uint value)
		{
			Dsa.checkError(DsaCIface.dsa_modify_bits_int32_register_s(handle, typ, idx, sidx, mask, value, -2));
		}

		public void modifyBitsInt32Register(int typ, int idx, int sidx, uint mask, uint value, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_modify_bits_int32_register_a(handle, typ, idx, sidx, mask, value, dsaPin.localDsaHandler, localParam));
		}

		public void modifyBitsInt32Register(int typ, int idx, int sidx, uint mask, uint value, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_modify_bits_int32_register_a(handle, typ, idx, sidx, mask, value, dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
										int timeout)
		{
			// The native setter always takes six slots of type, index, subindex and DsaId value.
			// This two-register form fills slots three to six with type 0, index 0, subindex 0 and
			// idNULL, a DsaId built from 0.
			DsaId idNULL = new DsaId(0);
			Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle,
			 typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2,
			 0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
			 0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
			 timeout));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2)
		{
			DsaId idNULL = new DsaId(0);
			// The same padding as above with the -2 timeout, so slots three to six are still zero.
			Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle,
			 typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2,
			 0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
			 0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
			 -2));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			Dsa.Handler handler, Object param)
		{
			// Pins first and then builds the padding value; the order makes no difference to the
			// arguments.
			int localParam = dsaPin.pin(handler, param);

			DsaId idNULL = new DsaId(0);
			Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle,
				typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2,
				0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
				0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
				dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);

			DsaId idNULL = new DsaId(0);
			// Asynchronous two-register write, padded with four empty slots.
			Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle,
				typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2,
				0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
				0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
				dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			int timeout)
		{
			// Three real registers, so three padding slots follow them before the timeout.
			DsaId idNULL = new DsaId(0);
			Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle,
			 typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3,
			 0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
			 0, (uint)0, 0, idNULL,
			 timeout));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3)
		{
			DsaId idNULL = new DsaId(0);
			// Three registers with the -2 timeout.
			Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle,
			 typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3,
			 0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
			 0, (uint)0, 0, idNULL,
			 -2));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);

			DsaId idNULL = new DsaId(0);
			// Asynchronous three-register write, padded with three empty slots.
			Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle,
				typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3,
				0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
				0, (uint)0, 0, idNULL,
				dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);

			DsaId idNULL = new DsaId(0);
			Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle,
				typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3,
				0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
				0, (uint)0, 0, idNULL,
				dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			int typ4, uint idx4, int sidx4, DsaId val4,
			int timeout)
		{
			// Four real registers leave two padding slots.
			DsaId idNULL = new DsaId(0);
			Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle,
			 typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4,
			 0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
			 timeout));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			int typ4, uint idx4, int sidx4, DsaId val4)
		{
			DsaId idNULL = new DsaId(0);
			// Four registers with the -2 timeout.
			Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle,
			 typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4,
			 0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
			 -2));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			int typ4, uint idx4, int sidx4, DsaId val4,
			Dsa.Handler handler, Object param)
		{
			// Here idNULL is made before pinning, the reverse of the shorter forms; both orders
			// give the same call.
			DsaId idNULL = new DsaId(0);
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle,
				typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4,
				0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
				dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			int typ4, uint idx4, int sidx4, DsaId val4,
			Dsa.Handler handler)
		{
			DsaId idNULL = new DsaId(0);
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle,
				typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4,
				0, (uint)0, 0, idNULL, 0, (uint)0, 0, idNULL,
				dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			int typ4, uint idx4, int sidx4, DsaId val4,
			int typ5, uint idx5, int sidx5, DsaId val5,
			int timeout)
		{
			// Five real registers leave one padding slot.
			DsaId idNULL = new DsaId(0);
			Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle,
			 typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5,
			 0, (uint)0, 0, idNULL,
			 timeout));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			int typ4, uint idx4, int sidx4, DsaId val4,
			int typ5, uint idx5, int sidx5, DsaId val5)
		{
			DsaId idNULL = new DsaId(0);
			// Five registers with the -2 timeout.
			Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle,
			 typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5,
			 0, (uint)0, 0, idNULL,
			 -2));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			int typ4, uint idx4, int sidx4, DsaId val4,
			int typ5, uint idx5, int sidx5, DsaId val5,
			Dsa.Handler handler, Object param)
		{
			DsaId idNULL = new DsaId(0);
			// Asynchronous five-register write, padded with one empty slot.
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle,
				typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5,
				0, (uint)0, 0, idNULL,
				dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			int typ4, uint idx4, int sidx4, DsaId val4,
			int typ5, uint idx5, int sidx5, DsaId val5,
			Dsa.Handler handler)
		{
			DsaId idNULL = new DsaId(0);
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle,
				typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5,
				0, (uint)0, 0, idNULL,
				dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			int typ4, uint idx4, int sidx4, DsaId val4,
			int typ5, uint idx5, int sidx5, DsaId val5,
			int typ6, uint idx6, int sidx6, DsaId val6,
			int timeout)
		{
			// All six slots come from the caller, so no idNULL padding is built.
			Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, typ6, idx6, sidx6, val6, timeout));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			int typ4, uint idx4, int sidx4, DsaId val4,
			int typ5, uint idx5, int sidx5, DsaId val5,
			int typ6, uint idx6, int sidx6, DsaId val6)
		{
			// Six registers with the -2 timeout.
			Dsa.checkError(DsaCIface.dsa_set_several_registers_s(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, typ6, idx6, sidx6, val6, -2));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			int typ4, uint idx4, int sidx4, DsaId val4,
			int typ5, uint idx5, int sidx5, DsaId val5,
			int typ6, uint idx6, int sidx6, DsaId val6,
			Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous six-register write with no padding.
			Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, typ6, idx6, sidx6, val6,  dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			int typ4, uint idx4, int sidx4, DsaId val4,
			int typ5, uint idx5, int sidx5, DsaId val5,
			int typ6, uint idx6, int sidx6, DsaId val6,
			Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, typ6, idx6, sidx6, val6,  dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2, int timeout)
		{
			// The iso setter has six slots of typ, idx, sidx, double value and conv. This
			// two-register form fills the last four with zeros, value 0.0 included.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_s(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    0, (uint)0, 0, (double)0, 0,
			    0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				timeout));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2)
		{
			// Two iso registers with the -2 timeout, so four zero slots are still sent.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_s(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    0, (uint)0, 0, (double)0, 0,
			    0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				-2));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous two-iso-register write.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_a(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    0, (uint)0, 0, (double)0, 0,
			    0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   Dsa.Handler handler)
		{
			 int localParam = dsaPin.pin(handler, null);
			 // Same padded call as above, with a null user object pinned.
			 Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_a(
				 handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			     0, (uint)0, 0, (double)0, 0,
			     0, (uint)0, 0, (double)0, 0,
				 0, (uint)0, 0, (double)0, 0,
				 0, (uint)0, 0, (double)0, 0,
				 dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3, int timeout)
		{
			// Three iso registers leave three zero slots.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_s(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3,
			    0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				timeout));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3)
		{
			// Three iso registers with the -2 timeout.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_s(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3,
			    0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				-2));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous three-iso-register write.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_a(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3,
			    0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_a(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3,
			    0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   int typ4, uint idx4, int sidx4, double val4, int conv4, int timeout)
		{
			// Four iso registers leave two zero slots.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_s(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3, typ4, idx4, sidx4, val4, conv4,
				0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				timeout));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   int typ4, uint idx4, int sidx4, double val4, int conv4)
		{
			// Four iso registers with the -2 timeout.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_s(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3, typ4, idx4, sidx4, val4, conv4,
				0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				-2));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   int typ4, uint idx4, int sidx4, double val4, int conv4,
										   Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous four-iso-register write.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_a(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3, typ4, idx4, sidx4, val4, conv4,
				0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   int typ4, uint idx4, int sidx4, double val4, int conv4,
										   Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_a(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3, typ4, idx4, sidx4, val4, conv4,
				0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				dsaPin.localDsaHandler, localParam));
		}


		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   int typ4, uint idx4, int sidx4, double val4, int conv4,
										   int typ5, uint idx5, int sidx5, double val5, int conv5, int timeout)
		{
			// Five iso registers leave one zero slot.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_s(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3, typ4, idx4, sidx4, val4, conv4,
			    typ5, idx5, sidx5, val5, conv5,
				0, (uint)0, 0, (double)0, 0,
				timeout));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   int typ4, uint idx4, int sidx4, double val4, int conv4,
										   int typ5, uint idx5, int sidx5, double val5, int conv5)
		{
			// Five iso registers with the -2 timeout.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_s(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3, typ4, idx4, sidx4, val4, conv4,
			    typ5, idx5, sidx5, val5, conv5,
				0, (uint)0, 0, (double)0, 0,
				-2));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   int typ4, uint idx4, int sidx4, double val4, int conv4,
										   int typ5, uint idx5, int sidx5, double val5, int conv5,
										   Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous five-iso-register write.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_a(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3, typ4, idx4, sidx4, val4, conv4,
			    typ5, idx5, sidx5, val5, conv5,
				0, (uint)0, 0, (double)0, 0,
				dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   int typ4, uint idx4, int sidx4, double val4, int conv4,
										   int typ5, uint idx5, int sidx5, double val5, int conv5,
										   Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_a(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3, typ4, idx4, sidx4, val4, conv4,
			    typ5, idx5, sidx5, val5, conv5,
				0, (uint)0, 0, (double)0, 0,
				dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   int typ4, uint idx4, int sidx4, double val4, int conv4,
										   int typ5, uint idx5, int sidx5, double val5, int conv5,
										   int typ6, uint idx6, int sidx6, double val6, int conv6, int timeout)
		{
			// All six iso slots come from the caller, so nothing is padded.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_s(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3, typ4, idx4, sidx4, val4, conv4,
			    typ5, idx5, sidx5, val5, conv5, typ6, idx6, sidx6, val6, conv6, timeout));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   int typ4, uint idx4, int sidx4, double val4, int conv4,
										   int typ5, uint idx5, int sidx5, double val5, int conv5,
										   int typ6, uint idx6, int sidx6, double val6, int conv6)
		{
			// Six iso registers with the -2 timeout.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_s(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3, typ4, idx4, sidx4, val4, conv4,
			    typ5, idx5, sidx5, val5, conv5, typ6, idx6, sidx6, val6, conv6, -2));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   int typ4, uint idx4, int sidx4, double val4, int conv4,
										   int typ5, uint idx5, int sidx5, double val5, int conv5,
										   int typ6, uint idx6, int sidx6, double val6, int conv6,
										   Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous six-iso-register write.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_a(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3, typ4, idx4, sidx4, val4, conv4,
			    typ5, idx5, sidx5, val5, conv5, typ6, idx6, sidx6, val6, conv6,
			    dsaPin.localDsaHandler, localParam));
		}

		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   int typ4, uint idx4, int sidx4, double val4, int conv4,
										   int typ5, uint idx5, int sidx5, double val5, int conv5,
										   int typ6, uint idx6, int sidx6, double val6, int conv6,
										   Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_a(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    typ3, idx3, sidx3, val3, conv3, typ4, idx4, sidx4, val4, conv4,
			    typ5, idx5, sidx5, val5, conv5, typ6, idx6, sidx6, val6, conv6,
			    dsaPin.localDsaHandler, localParam));
		}

		//----------------Functions in dsa_master_io.h-------------------


		public void externalIOSetEnableCyclicUpdate(bool enable, int timeout)
		{
			// The I/O setters in this section have only blocking forms: none of them pins a
			// handler, and each has a timeout overload and a -2 twin.
			Dsa.checkError(DsaCIface.dsa_externalIO_set_enable_cyclic_update_s(handle, enable, timeout));
		}

		public void externalIOSetEnableCyclicUpdate(bool enable)
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_set_enable_cyclic_update_s(handle, enable, -2));
		}

		public void externalIOResetClientCommunication(int timeout)
		{
			// Takes only the handle and timeout.
			Dsa.checkError(DsaCIface.dsa_externalIO_reset_client_communication_s(handle, timeout));
		}

		public void externalIOResetClientCommunication()
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_reset_client_communication_s(handle, -2));
		}

		public void externalIOResetIOCycleCount(int timeout)
		{
			// Resets the I/O cycle counter on the native side.
			Dsa.checkError(DsaCIface.dsa_externalIO_reset_io_cycle_count_s(handle, timeout));
		}

		public void externalIOResetIOCycleCount()
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_reset_io_cycle_count_s(handle, -2));
		}

		public void externalIOResetMaxUpdateTime(int timeout)
		{
			// Resets the recorded maximum update time.
			Dsa.checkError(DsaCIface.dsa_externalIO_reset_max_update_time_s(handle, timeout));
		}

		public void externalIOResetMaxUpdateTime()
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_reset_max_update_time_s(handle, -2));
		}

		public void externalIOEnableWatchdog(int timeout)
		{
			// The watchdog enable, disable and stop calls below all take only the handle and
			// timeout.
			Dsa.checkError(DsaCIface.dsa_externalIO_enable_watchdog_s(handle, timeout));
		}

		public void externalIOEnableWatchdog()
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_enable_watchdog_s(handle, -2));
		}

		public void externalIODisableWatchdog(int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_disable_watchdog_s(handle, timeout));
		}

		public void externalIODisableWatchdog()
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_disable_watchdog_s(handle, -2));
		}

		public void externalIOStopWatchdog(int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_stop_watchdog_s(handle, timeout));
		}

		public void externalIOStopWatchdog()
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_stop_watchdog_s(handle, -2));
		}

		public void externalIOSetWatchdogTime(int value, int timeout)
		{
			// value is the watchdog time, and it is separate from timeout, which bounds the call
			// itself.
			Dsa.checkError(DsaCIface.dsa_externalIO_set_watchdog_time_s(handle, value, timeout));
		}

		public void externalIOSetWatchdogTime(int value)
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_set_watchdog_time_s(handle, value, -2));
		}

		public void externalIOSetDigitalOutput(int outputIdx, int timeout)
		{
			// outputIdx selects one output, and it is forwarded unchanged.
			Dsa.checkError(DsaCIface.dsa_externalIO_set_digital_output_s(handle, outputIdx, timeout));
		}

		public void externalIOSetDigitalOutput(int outputIdx)
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_set_digital_output_s(handle, outputIdx, -2));
		}

		public void externalIOResetDigitalOutput(int outputIdx, int timeout)
		{
			// Clears the output selected by outputIdx.
			Dsa.checkError(DsaCIface.dsa_externalIO_reset_digital_output_s(handle, outputIdx, timeout));
		}

		public void externalIOResetDigitalOutput(int outputIdx)
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_reset_digital_output_s(handle, outputIdx, -2));
		}

		public void externalIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, uint value, int timeout)
		{
			// firstOutputIdx, numberBits and value go to the native function unchanged. How
			// value's bits map onto the outputs is decided there.
			Dsa.checkError(DsaCIface.dsa_externalIO_apply_mask_digital_output_s(handle, firstOutputIdx, numberBits, value, timeout));
		}

		public void externalIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, uint value)
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_apply_mask_digital_output_s(handle, firstOutputIdx, numberBits, value, -2));
		}

		public void externalIOSetAnalogOutputRawData(int outputIdx, uint value, int timeout)
		{
			// Raw analog output value as a uint.
			Dsa.checkError(DsaCIface.dsa_externalIO_set_analog_output_raw_data_s(handle, outputIdx, value, timeout));
		}

		public void externalIOSetAnalogOutputRawData(int outputIdx, uint value)
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_set_analog_output_raw_data_s(handle, outputIdx, value, -2));
		}

		public void externalIOSetAnalogOutputConvertedData(int outputIdx, float value, int timeout)
		{
			// Converted analog output value as a float; otherwise the same call shape as the raw
			// form.
			Dsa.checkError(DsaCIface.dsa_externalIO_set_analog_output_converted_data_s(handle, outputIdx, value, timeout));
		}

		public void externalIOSetAnalogOutputConvertedData(int outputIdx, float value)
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_set_analog_output_converted_data_s(handle, outputIdx, value, -2));
		}

		public void externalIOSetModbusRegister(int registerAddress, uint value, int timeout)
		{
			// registerAddress and value are forwarded unchanged.
			Dsa.checkError(DsaCIface.dsa_externalIO_set_modbus_register_s(handle, registerAddress, value, timeout));
		}

		public void externalIOSetModbusRegister(int registerAddress, uint value)
		{
			Dsa.checkError(DsaCIface.dsa_externalIO_set_modbus_register_s(handle, registerAddress, value, -2));
		}

		public void localIOSetDigitalOutput(int outputIdx, int timeout)
		{
			// The localIO setters mirror the externalIO ones but call the _localIO_ native
			// functions.
			Dsa.checkError(DsaCIface.dsa_localIO_set_digital_output_s(handle, outputIdx, timeout));
		}

		public void localIOSetDigitalOutput(int outputIdx)
		{
			Dsa.checkError(DsaCIface.dsa_localIO_set_digital_output_s(handle, outputIdx, -2));
		}

		public void localIOResetDigitalOutput(int outputIdx, int timeout)
		{
			// Local output reset by index.
			Dsa.checkError(DsaCIface.dsa_localIO_reset_digital_output_s(handle, outputIdx, timeout));
		}

		public void localIOResetDigitalOutput(int outputIdx)
		{
			Dsa.checkError(DsaCIface.dsa_localIO_reset_digital_output_s(handle, outputIdx, -2));
		}

		public void localIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, uint value, int timeout)
		{
			// Local masked output write, with the same arguments as the external one.
			Dsa.checkError(DsaCIface.dsa_localIO_apply_mask_digital_output_s(handle, firstOutputIdx, numberBits, value, timeout));
		}

		public void localIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, uint value)
		{
			Dsa.checkError(DsaCIface.dsa_localIO_apply_mask_digital_output_s(handle, firstOutputIdx, numberBits, value, -2));
		}

		//----Functions in dsa_master_logical_register.h-----


		// bitwise 32-bits

		public void registerInt32LogicalAnd(int typ, int idx, int sidx, int value, int timeout)
		{
			// The logical operation runs in the native function on the addressed register with
			// value; this method performs no bit arithmetic itself.
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_and_s(handle, typ, idx, sidx, value, timeout));
		}

		public void registerInt32LogicalAnd(int typ, int idx, int sidx, int value)
		{
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_and_s(handle, typ, idx, sidx, value, -2));
		}

		public void registerInt32LogicalAnd(int typ, int idx, int sidx, int value, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous 32-bit AND.
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_and_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void registerInt32LogicalAnd(int typ, int idx, int sidx, int value, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_and_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void registerInt32LogicalAndNot(int typ, int idx, int sidx, int value, int timeout)
		{
			// And-not variant, with the same addressing and value.
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_and_not_s(handle, typ, idx, sidx, value, timeout));
		}

		public void registerInt32LogicalAndNot(int typ, int idx, int sidx, int value)
		{
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_and_not_s(handle, typ, idx, sidx, value, -2));
		}

		public void registerInt32LogicalAndNot(int typ, int idx, int sidx, int value, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_and_not_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void registerInt32LogicalAndNot(int typ, int idx, int sidx, int value, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_and_not_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void registerInt32LogicalOr(int typ, int idx, int sidx, int value, int timeout)
		{
			// 32-bit OR.
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_or_s(handle, typ, idx, sidx, value, timeout));
		}

		public void registerInt32LogicalOr(int typ, int idx, int sidx, int value)
		{
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_or_s(handle, typ, idx, sidx, value, -2));
		}

		public void registerInt32LogicalOr(int typ, int idx, int sidx, int value, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_or_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void registerInt32LogicalOr(int typ, int idx, int sidx, int value, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_or_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void registerInt32LogicalOrNot(int typ, int idx, int sidx, int value, int timeout)
		{
			// 32-bit or-not.
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_or_not_s(handle, typ, idx, sidx, value, timeout));
		}

		public void registerInt32LogicalOrNot(int typ, int idx, int sidx, int value)
		{
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_or_not_s(handle, typ, idx, sidx, value, -2));
		}

		public void registerInt32LogicalOrNot(int typ, int idx, int sidx, int value, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_or_not_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void registerInt32LogicalOrNot(int typ, int idx, int sidx, int value, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_or_not_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		// bitwise 64-bit

		public void registerInt64LogicalAnd(int typ, int idx, int sidx, long value, int timeout)
		{
			// The 64-bit operations take value as a long and call the _int64_ native functions;
			// otherwise they match the 32-bit set.
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_and_s(handle, typ, idx, sidx, value, timeout));
		}

		public void registerInt64LogicalAnd(int typ, int idx, int sidx, long value)
		{
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_and_s(handle, typ, idx, sidx, value, -2));
		}

		public void registerInt64LogicalAnd(int typ, int idx, int sidx, long value, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_and_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void registerInt64LogicalAnd(int typ, int idx, int sidx, long value, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_and_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void registerInt64LogicalAndNot(int typ, int idx, int sidx, long value, int timeout)
		{
			// 64-bit and-not.
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_and_not_s(handle, typ, idx, sidx, value, timeout));
		}

		public void registerInt64LogicalAndNot(int typ, int idx, int sidx, long value)
		{
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_and_not_s(handle, typ, idx, sidx, value, -2));
		}

		public void registerInt64LogicalAndNot(int typ, int idx, int sidx, long value, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_and_not_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void registerInt64LogicalAndNot(int typ, int idx, int sidx, long value, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_and_not_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void registerInt64LogicalOr(int typ, int idx, int sidx, long value, int timeout)
		{
			// 64-bit OR.
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_or_s(handle, typ, idx, sidx, value, timeout));
		}

		public void registerInt64LogicalOr(int typ, int idx, int sidx, long value)
		{
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_or_s(handle, typ, idx, sidx, value, -2));
		}

		public void registerInt64LogicalOr(int typ, int idx, int sidx, long value, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_or_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void registerInt64LogicalOr(int typ, int idx, int sidx, long value, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_or_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void registerInt64LogicalOrNot(int typ, int idx, int sidx, long value, int timeout)
		{
			// 64-bit or-not.
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_or_not_s(handle, typ, idx, sidx, value, timeout));
		}

		public void registerInt64LogicalOrNot(int typ, int idx, int sidx, long value)
		{
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_or_not_s(handle, typ, idx, sidx, value, -2));
		}

		public void registerInt64LogicalOrNot(int typ, int idx, int sidx, long value, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_or_not_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void registerInt64LogicalOrNot(int typ, int idx, int sidx, long value, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_register_int64_logical_or_not_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}


		//----------------Functions in dsa_master_msr_tx.h-------------------


		public void startDownloadSequence(int timeout)
		{
			// Starts a sequence download, taking only the handle and timeout.
			Dsa.checkError(DsaCIface.dsa_start_download_sequence_s(handle, timeout));
		}

		public void startDownloadSequence()
		{
			Dsa.checkError(DsaCIface.dsa_start_download_sequence_s(handle, -2));
		}

		public void startDownloadRegister(int typ, int start_idx, int end_idx, int sidx, int timeout)
		{
			// start_idx, end_idx and sidx mark out the register range, and they are forwarded
			// unchanged.
			Dsa.checkError(DsaCIface.dsa_start_download_register_s(handle, typ, start_idx, end_idx, sidx, timeout));
		}

		public void startDownloadRegister(int typ, int start_idx, int end_idx, int sidx)
		{
			Dsa.checkError(DsaCIface.dsa_start_download_register_s(handle, typ, start_idx, end_idx, sidx, -2));
		}

		public void downloadData(byte[]  datas,  int timeout)
		{
			// For bytes, the length sent is the array length itself; a null array sends length 0.
			Dsa.checkError(DsaCIface.dsa_download_data_s(handle, datas, datas!=null?datas.Length:0, timeout));
		}

		public void downloadData(int[]   datas,  int timeout)
		{
			// The length sent is in bytes: Length times sizeof(int), so 10 ints give 40.
			Dsa.checkError(DsaCIface.dsa_download_data_s(handle, datas, datas!=null?datas.Length*sizeof(int):0, timeout));
		}

		public void downloadData(uint[]  datas,  int timeout)
		{
			// sizeof(int) and sizeof(uint) are both 4, so the byte length is the same as for int
			// arrays.
			Dsa.checkError(DsaCIface.dsa_download_data_s(handle, datas, datas!=null?datas.Length*sizeof(int):0, timeout));
		}

		public void downloadData(long[]  datas,  int timeout)
		{
			// Eight bytes per element, so 10 longs give 80.
			Dsa.checkError(DsaCIface.dsa_download_data_s(handle, datas, datas!=null?datas.Length*sizeof(long):0, timeout));
		}

		public void downloadData(ulong[]  datas,  int timeout)
		{
			// sizeof(long) equals sizeof(ulong), so the byte length is Length times 8.
			Dsa.checkError(DsaCIface.dsa_download_data_s(handle, datas, datas!=null?datas.Length*sizeof(long):0, timeout));
		}

		public void downloadData(float[] datas,  int timeout)
		{
			// Four bytes per float element.
			Dsa.checkError(DsaCIface.dsa_download_data_s(handle, datas, datas!=null?datas.Length*sizeof(float):0, timeout));
		}

		public void downloadData(double[]datas,  int timeout)
		{
			// Eight bytes per double element, so 10 doubles give 80.
			Dsa.checkError(DsaCIface.dsa_download_data_s(handle, datas, datas!=null?datas.Length*sizeof(double):0, timeout));
		}

		public void downloadCompiledSequence(string fileName)
		{
			// Passes flag 0 when no flag is given.
			Dsa.checkError(DsaCIface.dsa_download_compiled_sequence_file_ex(handle, fileName, 0));
		}

		public void downloadCompiledSequence(string fileName, uint flag)
		{
			// flag is forwarded unchanged to the _ex native function.
			Dsa.checkError(DsaCIface.dsa_download_compiled_sequence_file_ex(handle, fileName, flag));
		}



		public void setSequenceVersion(string fileName)
		{
			// The file name is the only argument besides the handle.
			Dsa.checkError(DsaCIface.dsa_set_sequence_version(handle, fileName));
		}

		//----------------Functions in dsa_master_customer.h (stable)-------------------


		public void startCustomerSoftwareModule(uint csmNb, int fctIdx, uint threadNb, int timeout)
		{
			// csmNb, fctIdx and threadNb are forwarded unchanged.
			Dsa.checkError(DsaCIface.dsa_start_customer_software_module_s(handle, csmNb, fctIdx, threadNb, timeout));
		}

		public void startCustomerSoftwareModule(uint csmNb, int fctIdx, uint threadNb)
		{
			Dsa.checkError(DsaCIface.dsa_start_customer_software_module_s(handle, csmNb, fctIdx, threadNb, -2));
		}

		public void startCustomerSoftwareModule(uint csmNb, int timeout)
		{
			// Without fctIdx and threadNb, the fixed values -1 and 0 are passed for them.
			Dsa.checkError(DsaCIface.dsa_start_customer_software_module_s(handle, csmNb, -1, 0, timeout));
		}

		public void startCustomerSoftwareModule(uint csmNb)
		{
			// The same -1 and 0 defaults, together with the -2 timeout.
			Dsa.checkError(DsaCIface.dsa_start_customer_software_module_s(handle, csmNb, -1, 0, -2));
		}

		public void startCustomerSoftwareModule(uint csmNb, int fctIdx, uint threadNb, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous start with an explicit function index and thread number.
			Dsa.checkError(DsaCIface.dsa_start_customer_software_module_a(handle, csmNb, fctIdx, threadNb, dsaPin.localDsaHandler, localParam));
		}

		public void startCustomerSoftwareModule(uint csmNb, int fctIdx, uint threadNb, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_start_customer_software_module_a(handle, csmNb, fctIdx, threadNb, dsaPin.localDsaHandler, localParam));
		}

		public void startCustomerSoftwareModule(uint csmNb, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous start that also uses -1 and 0 for fctIdx and threadNb.
			Dsa.checkError(DsaCIface.dsa_start_customer_software_module_a(handle, csmNb, -1, 0, dsaPin.localDsaHandler, localParam));
		}

		public void startCustomerSoftwareModule(uint csmNb, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_start_customer_software_module_a(handle, csmNb, -1, 0, dsaPin.localDsaHandler, localParam));
		}

		public void stopCustomerSoftwareModule(int timeout)
		{
			// Stops the module, taking only the handle and timeout.
			Dsa.checkError(DsaCIface.dsa_stop_customer_software_module_s(handle, timeout));
		}

		public void stopCustomerSoftwareModule()
		{
			Dsa.checkError(DsaCIface.dsa_stop_customer_software_module_s(handle, -2));
		}

		public void stopCustomerSoftwareModule(Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_stop_customer_software_module_a(handle, dsaPin.localDsaHandler, localParam));
		}

		public void stopCustomerSoftwareModule(Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_stop_customer_software_module_a(handle, dsaPin.localDsaHandler, localParam));
		}

		public void startCustomerSoftwareModuleFunction(uint fctIdx, uint threadNb, int timeout)
		{
			// fctIdx is a uint here, while startCustomerSoftwareModule takes it as an int.
			Dsa.checkError(DsaCIface.dsa_start_customer_software_module_function_s(handle, fctIdx, threadNb, timeout));
		}

		public void startCustomerSoftwareModuleFunction(uint fctIdx, uint threadNb)
		{
			Dsa.checkError(DsaCIface.dsa_start_customer_software_module_function_s(handle, fctIdx, threadNb, -2));
		}

		public void startCustomerSoftwareModuleFunction(uint fctIdx, uint threadNb, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_start_customer_software_module_function_a(handle, fctIdx, threadNb, dsaPin.localDsaHandler, localParam));
		}

		public void startCustomerSoftwareModuleFunction(uint fctIdx, uint threadNb, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_start_customer_software_module_function_a(handle, fctIdx, threadNb, dsaPin.localDsaHandler, localParam));
		}

		public void stopCustomerSoftwareModuleFunction(uint threadNb, int timeout)
		{
			// Only the thread number selects what is stopped.
			Dsa.checkError(DsaCIface.dsa_stop_customer_software_module_function_s(handle, threadNb, timeout));
		}

		public void stopCustomerSoftwareModuleFunction(uint threadNb)
		{
			Dsa.checkError(DsaCIface.dsa_stop_customer_software_module_function_s(handle, threadNb, -2));
		}

		public void stopCustomerSoftwareModuleFunction(uint threadNb, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_stop_customer_software_module_function_a(handle, threadNb, dsaPin.localDsaHandler, localParam));
		}

		public void stopCustomerSoftwareModuleFunction(uint threadNb, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_stop_customer_software_module_function_a(handle, threadNb, dsaPin.localDsaHandler, localParam));
		}

		//----------------Functions in dsa_master_open.h-------------------

		public void open(String url)
		{
			// The URL string goes unchanged to dsa_open_u.
			Dsa.checkError(DsaCIface.dsa_open_u(handle, url));
		}

		public void etcomOpen(EtbBus etb, int axis)
		{
			// The bus is passed by its own native handle. A null etb throws NullReferenceException
			// before any native call is made.
			Dsa.checkError(DsaCIface.dsa_etcom_open_e(handle, etb.getHandle(), axis));
		}

		public void etcomOpen(EtbBus etb, int axis, uint flags)
		{
			// The overload with flags calls the separate _ef native function.
			Dsa.checkError(DsaCIface.dsa_etcom_open_ef(handle, etb.getHandle(), axis, flags));
		}

		public void reset()
		{
			// Takes only the handle.
			Dsa.checkError(DsaCIface.dsa_reset(handle));
		}

		public void close()
		{
			// Forces a collection and waits 10 ms before closing, like the finalizer. The handle
			// is not destroyed here; for a created master the finalizer does that later.
			GC.Collect();
			System.Threading.Thread.Sleep(10);
			Dsa.checkError(DsaCIface.dsa_close(handle));
		}

		//----------------Functions in dsa_master_special.h-------------------


		public EtbBus getEtbBus()
		{
			// This local shadows the field. this.handle stays the master's handle, and the local
			// receives the bus handle from the native call.
			nuint handle;
			handle = new nuint();
			Dsa.checkError(DsaCIface.dsa_get_etb_bus(this.handle, ref handle));
			// Each call builds a new EtbBus around the returned handle.
			ch.norlavik.edi.etb.v40.EtbBus e = new ch.norlavik.edi.etb.v40.EtbBus(handle);
			return e;
		}

		public DmdData getDmdData()
		{
			// Same shadowing pattern: the local receives the DmdData handle and the field is used
			// as the master.
			nuint handle;
			handle = new nuint();
			Dsa.checkError(DsaCIface.dsa_get_dmd_data(this.handle, ref handle));
			// Each call wraps the returned handle in a new DmdData object.
			ch.norlavik.edi.dmd.v40.DmdData d = new ch.norlavik.edi.dmd.v40.DmdData(handle);
			return d;
		}

		public int etcomGetEtbAxis()
		{
			int axis = 0;
			// axis starts at 0 and is filled through ref.
			Dsa.checkError(DsaCIface.dsa_etcom_get_etb_axis(handle, ref axis));
			return axis;
		}

		//----------------Functions in dsa_master_status.h-------------------


		public bool isOpen()
		{
			// o starts false and dsa_is_open sets it through ref. The finalizer relies on this
			// method to decide whether to close.
			bool o = false;

			Dsa.checkError(DsaCIface.dsa_is_open(handle, ref o));
			return o;
		}

		public int getMotorTyp()
		{
			int typ = 0;

			// The native function returns the type directly, and only negative results are treated
			// as error codes. A result of 2 is returned as is, while -5 is passed to checkError
			// and, if that returns, -5 is returned.
			typ = DsaCIface.dsa_get_motor_typ(handle);
			if(typ < 0)
				Dsa.checkError(typ);
			return typ;
		}

		public String getErrorText(int code)
		{
			// The StringBuilder has both capacity and maximum capacity set to 512, and 512 is also
			// passed as the buffer size, so the text cannot grow past that length.
			System.Text.StringBuilder buf = new System.Text.StringBuilder(512, 512);

			Dsa.checkError(DsaCIface.dsa_get_error_text(handle, buf, 512, code));
			return buf.ToString();
		}

		public String getWarningText(int code)
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder(512, 512);

			// Warning text uses the same fixed 512-character buffer as error text.
			Dsa.checkError(DsaCIface.dsa_get_warning_text(handle, buf, 512, code));
			return buf.ToString();
		}

		public double convertToIso(int inc, int conv)
		{
			double iso = 0;

			// inc is converted with conv by the native function, and the double result comes back
			// through ref iso.
			Dsa.checkError(DsaCIface.dsa_convert_to_iso(handle, ref iso, inc, conv));
			return iso;
		}

		public int convertFromIso(double iso, int conv)
		{
			int inc = 0;

			// Reverse direction: the iso value is converted with conv to an int, returned through
			// ref inc.
			Dsa.checkError(DsaCIface.dsa_convert_from_iso(handle, ref inc, iso, conv));
			return inc;
		}

		public double convertInt32ToIso(int inc, int conv)
		{
			double iso = 0;

			// Same types as convertToIso, but this calls the separate _int32 native function.
			Dsa.checkError(DsaCIface.dsa_convert_int32_to_iso(handle, ref iso, inc, conv));
			return iso;
		}

		public int convertInt32FromIso(double iso, int conv)
		{
			int inc = 0;

			// Int32 version of the reverse conversion.
			Dsa.checkError(DsaCIface.dsa_convert_int32_from_iso(handle, ref inc, iso, conv));
			return inc;
		}

		public double convertInt64ToIso(long inc, int conv)
		{
			double iso = 0;

			// 64-bit source value, converted to a double.
			Dsa.checkError(DsaCIface.dsa_convert_int64_to_iso(handle, ref iso, inc, conv));
			return iso;
		}

		public long convertInt64FromIso(double iso, int conv)
		{
			long inc = 0;

			// Returns a long result through ref.
			Dsa.checkError(DsaCIface.dsa_convert_int64_from_iso(handle, ref inc, iso, conv));
			return inc;
		}

		public double convertFloat32ToIso(float inc, int conv)
		{
			double iso = 0;

			// Float source value; the result is still a double.
			Dsa.checkError(DsaCIface.dsa_convert_float32_to_iso(handle, ref iso, inc, conv));
			return iso;
		}

		public float convertFloat32FromIso(double iso, int conv)
		{
			float inc = 0;

			// Returns a float result through ref.
			Dsa.checkError(DsaCIface.dsa_convert_float32_from_iso(handle, ref inc, iso, conv));
			return inc;
		}

		public double convertFloat64ToIso(double inc, int conv)
		{
			double iso = 0;

			// Both the input and the output are doubles.
			Dsa.checkError(DsaCIface.dsa_convert_float64_to_iso(handle, ref iso, inc, conv));
			return iso;
		}

		public double convertFloat64FromIso(double iso, int conv)
		{
			double inc = 0;

			// Reverse double conversion.
			Dsa.checkError(DsaCIface.dsa_convert_float64_from_iso(handle, ref inc, iso, conv));
			return inc;
		}

		public double getIncToIsoFactor(int conv)
		{
			double iso = 0;

			// Here conv comes before the ref output, unlike the conversion calls above it.
			Dsa.checkError(DsaCIface.dsa_get_inc_to_iso_factor(handle, conv, ref iso));
			return iso;
		}

		public DsaInfo getInfo()
		{
			DsaInfo info = new DsaInfo();

			// A new DsaInfo is handed to the native function for the result and then returned.
			Dsa.checkError(DsaCIface.dsa_get_info(handle, info));
			return info;
		}

		public DsaStatus getStatus()
		{
			DsaStatus status = new DsaStatus();

			// getStatus takes no timeout, while getStatusFromDrive below takes one.
			Dsa.checkError(DsaCIface.dsa_get_status(handle, status));
			return status;
		}

		public DsaStatus getStatusFromDrive(int timeout)
		{
			DsaStatus status = new DsaStatus();

			// A new DsaStatus receives the status read with the given timeout.
			Dsa.checkError(DsaCIface.dsa_get_status_from_drive(handle, status, timeout));
			return status;
		}

		public DsaStatus getStatusFromDrive()
		{
			DsaStatus status = new DsaStatus();

			// Same status read with the -2 timeout.
			Dsa.checkError(DsaCIface.dsa_get_status_from_drive(handle, status, -2));
			return status;
		}

		public DsaXInfo getXInfo()
		{
			DsaXInfo xinfo = new DsaXInfo();

			// The same pattern with a DsaXInfo object.
			Dsa.checkError(DsaCIface.dsa_get_x_info(handle, xinfo));
			return xinfo;
		}

		public int getWarningCode(int kind, int timeout)
		{
			int code = 0;

			// code is filled through ref; kind selects what the native function reports.
			Dsa.checkError(DsaCIface.dsa_get_warning_code_s(handle, ref code, kind, timeout));
			return code;
		}

		public int getWarningCode(int kind)
		{
			int code = 0;

			// kind as given, with the -2 timeout.
			Dsa.checkError(DsaCIface.dsa_get_warning_code_s(handle, ref code, kind, -2));
			return code;
		}

		public int getWarningCode()
		{
			int code = 0;

			// The parameterless form uses kind 0 and the -2 timeout.
			Dsa.checkError(DsaCIface.dsa_get_warning_code_s(handle, ref code, 0, -2));
			return code;
		}

		public void getWarningCode(int kind, Dsa.IntHandler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// IntHandler overloads are pinned the same way but sent with
			// dsaPin.localDsaIntHandler.
			Dsa.checkError(DsaCIface.dsa_get_warning_code_a(handle, kind, dsaPin.localDsaIntHandler, localParam));
		}

		public void getWarningCode(int kind, Dsa.IntHandler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_get_warning_code_a(handle, kind, dsaPin.localDsaIntHandler, localParam));
		}

		public int getErrorCode(int kind, int timeout)
		{
			// The error code is read as a plain register: type 3, index 64, subindex 0, with the
			// caller's kind and timeout. No separate native error-code function is called.
			return getRegister(3, 64, 0, kind, timeout);
		}

		public int getErrorCode(int kind)
		{
			// Chains to the overload above with the -2 timeout.
			return getErrorCode(kind, -2);
		}

		public int getErrorCode()
		{
			// getErrorCode() becomes getRegister(3, 64, 0, 0, -2).
			return getErrorCode(0, -2);
		}

		public void getErrorCode(int kind, Dsa.IntHandler handler, Object param)
		{
			// The asynchronous error-code read reuses the IntHandler register read at the same
			// address.
			this.getRegister(3, 64, 0, kind, handler, param);
		}

		public void getErrorCode(int kind, Dsa.IntHandler handler)
		{
			getRegister(3, 64, 0, kind, handler);
		}

		//----------------Functions in dsa_master_timing.h-------------------


		public double queryMinimumSampleTime()
		{
			double time = 0;

			// The native function writes the minimum sample time into time through ref.
			Dsa.checkError(DsaCIface.dsa_query_minimum_sample_time(handle, ref time));
			return time;
		}

		public double querySampleTime(double time)
		{
			double oldTime = 0;

			// The native call writes the previous sample time into oldTime. The method returns that
			// value.
			Dsa.checkError(DsaCIface.dsa_query_sample_time(handle, time, ref oldTime));
			return oldTime;
		}

		//----------------Functions in dsa_master_variables.h-------------------


		public int getRegister(int typ, int idx, int sidx, int kind, int timeout)
		{
			int val = 0;

			// val is filled through ref. kind is passed after the output and before the timeout.
			Dsa.checkError(DsaCIface.dsa_get_register_s(handle, typ, idx, sidx, ref val, kind, timeout));
			return val;
		}

		public int getRegister(int typ, int idx, int sidx, int kind)
		{
			int val = 0;

			Dsa.checkError(DsaCIface.dsa_get_register_s(handle, typ, idx, sidx, ref val, kind, -2));
			return val;
		}

		public void getRegister(int typ, int idx, int sidx, int kind, Dsa.IntHandler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous register read. The value reaches the IntHandler through
			// localDsaIntHandler.
			Dsa.checkError(DsaCIface.dsa_get_register_a(handle, typ, idx, sidx, kind, dsaPin.localDsaIntHandler, localParam));
		}

		public void getRegister(int typ, int idx, int sidx, int kind, Dsa.IntHandler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_get_register_a(handle, typ, idx, sidx, kind, dsaPin.localDsaIntHandler, localParam));
		}

		public int getRegisterInt32(int typ, int idx, int sidx, int kind, int timeout)
		{
			int val = 0;

			// The Int32 form calls its own native function with the same arguments.
			Dsa.checkError(DsaCIface.dsa_get_register_int32_s(handle, typ, idx, sidx, ref val, kind, timeout));
			return val;
		}

		public int getRegisterInt32(int typ, int idx, int sidx, int kind)
		{
			int val = 0;

			Dsa.checkError(DsaCIface.dsa_get_register_int32_s(handle, typ, idx, sidx, ref val, kind, -2));
			return val;
		}

		public void getRegisterInt32(int typ, int idx, int sidx, int kind, Dsa.IntHandler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous int32 read, also through localDsaIntHandler.
			Dsa.checkError(DsaCIface.dsa_get_register_int32_a(handle, typ, idx, sidx, kind, dsaPin.localDsaIntHandler, localParam));
		}

		public void getRegisterInt32(int typ, int idx, int sidx, int kind, Dsa.IntHandler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_get_register_int32_a(handle, typ, idx, sidx, kind, dsaPin.localDsaIntHandler, localParam));
		}

		public long getRegisterInt64(int typ, int idx, int sidx, int kind, int timeout)
		{
			long val = 0;

			// 64-bit read into a long.
			Dsa.checkError(DsaCIface.dsa_get_register_int64_s(handle, typ, idx, sidx, ref val, kind, timeout));
			return val;
		}

		public long getRegisterInt64(int typ, int idx, int sidx, int kind)
		{
			long val = 0;

			Dsa.checkError(DsaCIface.dsa_get_register_int64_s(handle, typ, idx, sidx, ref val, kind, -2));
			return val;
		}

		public void getRegisterInt64(int typ, int idx, int sidx, int kind, Dsa.LongHandler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// LongHandler overloads use localDsaLongHandler. Each typed read picks the callback
			// that matches its handler type.
			Dsa.checkError(DsaCIface.dsa_get_register_int64_a(handle, typ, idx, sidx, kind, dsaPin.localDsaLongHandler, localParam));
		}

		public void getRegisterInt64(int typ, int idx, int sidx, int kind, Dsa.LongHandler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_get_register_int64_a(handle, typ, idx, sidx, kind, dsaPin.localDsaLongHandler, localParam));
		}

		public float getRegisterFloat32(int typ, int idx, int sidx, int kind, int timeout)
		{
			float val = 0;

			// Float32 read into a float.
			Dsa.checkError(DsaCIface.dsa_get_register_float32_s(handle, typ, idx, sidx, ref val, kind, timeout));
			return val;
		}

		public float getRegisterFloat32(int typ, int idx, int sidx, int kind)
		{
			float val = 0;

			Dsa.checkError(DsaCIface.dsa_get_register_float32_s(handle, typ, idx, sidx, ref val, kind, -2));
			return val;
		}

		public void getRegisterFloat32(int typ, int idx, int sidx, int kind, Dsa.FloatHandler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// FloatHandler reads use localDsaFloatHandler.
			Dsa.checkError(DsaCIface.dsa_get_register_float32_a(handle, typ, idx, sidx, kind, dsaPin.localDsaFloatHandler, localParam));
		}

		public void getRegisterFloat32(int typ, int idx, int sidx, int kind, Dsa.FloatHandler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_get_register_float32_a(handle, typ, idx, sidx, kind, dsaPin.localDsaFloatHandler, localParam));
		}

		public double getRegisterFloat64(int typ, int idx, int sidx, int kind, int timeout)
		{
			double val = 0;

			// Float64 read into a double.
			Dsa.checkError(DsaCIface.dsa_get_register_float64_s(handle, typ, idx, sidx, ref val, kind, timeout));
			return val;
		}

		public double getRegisterFloat64(int typ, int idx, int sidx, int kind)
		{
			double val = 0;

			Dsa.checkError(DsaCIface.dsa_get_register_float64_s(handle, typ, idx, sidx, ref val, kind, -2));
			return val;
		}

		public void getRegisterFloat64(int typ, int idx, int sidx, int kind, Dsa.DoubleHandler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// DoubleHandler reads use localDsaDoubleHandler.
			Dsa.checkError(DsaCIface.dsa_get_register_float64_a(handle, typ, idx, sidx, kind, dsaPin.localDsaDoubleHandler, localParam));
		}

		public void getRegisterFloat64(int typ, int idx, int sidx, int kind, Dsa.DoubleHandler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_get_register_float64_a(handle, typ, idx, sidx, kind, dsaPin.localDsaDoubleHandler, localParam));
		}

		public void getArray(int typ, int idx, int nidx, int sidx, int[] val, int kind, int timeout)
		{
			// val is the destination array, and sizeof(int) tells the native side the element
			// width. Array reads have no asynchronous forms.
			Dsa.checkError(DsaCIface.dsa_get_array_s(handle, typ, idx, nidx, sidx, val, sizeof(int), kind, timeout));
		}

		public void getArray(int typ, int idx, int nidx, int sidx, int[] val, int kind)
		{
			Dsa.checkError(DsaCIface.dsa_get_array_s(handle, typ, idx, nidx, sidx, val, sizeof(int), kind, -2));
		}

		public void getArrayInt32(int typ, int idx, int nidx, int sidx, int[] val, int kind, int timeout)
		{
			// Int32 array read through its own native function.
			Dsa.checkError(DsaCIface.dsa_get_array_int32_s(handle, typ, idx, nidx, sidx, val, sizeof(int), kind, timeout));
		}

		public void getArrayInt32(int typ, int idx, int nidx, int sidx, int[] val, int kind)
		{
			Dsa.checkError(DsaCIface.dsa_get_array_int32_s(handle, typ, idx, nidx, sidx, val, sizeof(int), kind, -2));
		}

		public void getArrayInt64(int typ, int idx, int nidx, int sidx, long[] val, int kind, int timeout)
		{
			// 64-bit array read with 8-byte elements.
			Dsa.checkError(DsaCIface.dsa_get_array_int64_s(handle, typ, idx, nidx, sidx, val, sizeof(long), kind, timeout));
		}

		public void getArrayInt64(int typ, int idx, int nidx, int sidx, long[] val, int kind)
		{
			Dsa.checkError(DsaCIface.dsa_get_array_int64_s(handle, typ, idx, nidx, sidx, val, sizeof(long), kind, -2));
		}

		public void getArrayFloat32(int typ, int idx, int nidx, int sidx, float[] val, int kind, int timeout)
		{
			// Float array read with 4-byte elements.
			Dsa.checkError(DsaCIface.dsa_get_array_float32_s(handle, typ, idx, nidx, sidx, val, sizeof(float), kind, timeout));
		}

		public void getArrayFloat32(int typ, int idx, int nidx, int sidx, float[] val, int kind)
		{
			Dsa.checkError(DsaCIface.dsa_get_array_float32_s(handle, typ, idx, nidx, sidx, val, sizeof(float), kind, -2));
		}

		public void getArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val, int kind, int timeout)
		{
			// Double array read with 8-byte elements.
			Dsa.checkError(DsaCIface.dsa_get_array_float64_s(handle, typ, idx, nidx, sidx, val, sizeof(double), kind, timeout));
		}

		public void getArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val, int kind)
		{
			Dsa.checkError(DsaCIface.dsa_get_array_float64_s(handle, typ, idx, nidx, sidx, val, sizeof(double), kind, -2));
		}


		//----------------Functions in dsa_master_variables_iso.h-------------------


		public double getIsoRegister(int typ, int idx, int sidx, int conv, int kind, int timeout)
		{
			double val = 0;

			// conv comes before kind here, and the double result is returned through ref.
			Dsa.checkError(DsaCIface.dsa_get_iso_register_s(handle, typ, idx, sidx, ref val, conv, kind, timeout));
			return val;
		}

		public double getIsoRegister(int typ, int idx, int sidx, int conv, int kind)
		{
			double val = 0;

			Dsa.checkError(DsaCIface.dsa_get_iso_register_s(handle, typ, idx, sidx, ref val, conv, kind, -2));
			return val;
		}

		public void getIsoRegister(int typ, int idx, int sidx, int conv, int kind, Dsa.DoubleHandler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous iso read through localDsaDoubleHandler.
			Dsa.checkError(DsaCIface.dsa_get_iso_register_a(handle, typ, idx, sidx, conv, kind, dsaPin.localDsaDoubleHandler, localParam));
		}

		public void getIsoRegister(int typ, int idx, int sidx, int conv, int kind, Dsa.DoubleHandler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_get_iso_register_a(handle, typ, idx, sidx, conv, kind, dsaPin.localDsaDoubleHandler, localParam));
		}

		public void getIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv, int kind, int timeout)
		{
			// Element size 8 (sizeof(double)), then conv and kind.
			Dsa.checkError(DsaCIface.dsa_get_iso_array_s(handle, typ, idx, nidx, sidx, val, sizeof(double), conv, kind, timeout));
		}

		public void getIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv, int kind)
		{
			Dsa.checkError(DsaCIface.dsa_get_iso_array_s(handle, typ, idx, nidx, sidx, val, sizeof(double), conv, kind, -2));
		}


		//----------------Functions in dsa_master_variables_quick.h-------------------


		public void quickRegisterRequest(int typ1, int idx1, int sidx1, out int val1, int typ2, int idx2, int sidx2, out int val2, out int rx_time, int timeout)
		{
			// out parameters must be definitely assigned before they can be passed by ref, hence
			// the zeros. The native call then writes val1, val2 and rx_time.
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			// Two registers are read in a single request, and rx_time is returned with them.
			Dsa.checkError(DsaCIface.dsa_quick_register_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, timeout));
		}

		public void quickRegisterRequest(int typ1, int idx1, int sidx1, out int val1, int typ2, int idx2, int sidx2, out int val2, out int rx_time)
		{
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			Dsa.checkError(DsaCIface.dsa_quick_register_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, -2));
		}

		public unsafe void quickRegisterRequest(int typ1, int idx1, int sidx1, int typ2, int idx2, int sidx2, Dsa.TwoIntHandler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// No storage is supplied for the values or the time: all three pointers are null. The
			// results go to the TwoIntHandler through localDsa2IntHandler.
			int* val1Address = null; int* val2Address = null; int* rxTimeAddress = null;
			Dsa.checkError(DsaCIface.dsa_quick_register_request_a(handle, typ1, idx1, sidx1, val1Address, typ2, idx2, sidx2, val2Address, rxTimeAddress, dsaPin.localDsa2IntHandler, localParam));
		}

		public unsafe void quickRegisterRequest(int typ1, int idx1, int sidx1, int typ2, int idx2, int sidx2, Dsa.TwoIntHandler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			// Same null-pointer request, with a null user object pinned.
			int* val1Address = null; int* val2Address = null; int* rxTimeAddress = null;
			Dsa.checkError(DsaCIface.dsa_quick_register_request_a(handle, typ1, idx1, sidx1, val1Address, typ2, idx2, sidx2, val2Address, rxTimeAddress, dsaPin.localDsa2IntHandler, localParam));
		}

		public void quickRegisterInt32Request(int typ1, int idx1, int sidx1, out int val1, int typ2, int idx2, int sidx2, out int val2, out int rx_time, int timeout)
		{
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			// Int32 version of the two-register request.
			Dsa.checkError(DsaCIface.dsa_quick_register_int32_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, timeout));
		}

		public void quickRegisterInt32Request(int typ1, int idx1, int sidx1, out int val1, int typ2, int idx2, int sidx2, out int val2, out int rx_time)
		{
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			Dsa.checkError(DsaCIface.dsa_quick_register_int32_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, -2));
		}

		public void quickRegisterInt64Request(int typ1, int idx1, int sidx1, out long val1, int typ2, int idx2, int sidx2, out long val2, out int rx_time, int timeout)
		{
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			// The values are longs, but rx_time stays an int.
			Dsa.checkError(DsaCIface.dsa_quick_register_int64_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, timeout));
		}

		public void quickRegisterInt64Request(int typ1, int idx1, int sidx1, out long val1, int typ2, int idx2, int sidx2, out long val2, out int rx_time)
		{
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			Dsa.checkError(DsaCIface.dsa_quick_register_int64_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, -2));
		}

		public void quickRegisterFloat32Request(int typ1, int idx1, int sidx1, out float val1, int typ2, int idx2, int sidx2, out float val2, out int rx_time, int timeout)
		{
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			// Float values, with an int rx_time.
			Dsa.checkError(DsaCIface.dsa_quick_register_float32_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, timeout));
		}

		public void quickRegisterFloat32Request(int typ1, int idx1, int sidx1, out float val1, int typ2, int idx2, int sidx2, out float val2, out int rx_time)
		{
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			Dsa.checkError(DsaCIface.dsa_quick_register_float32_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, -2));
		}

		public void quickRegisterFloat64Request(int typ1, int idx1, int sidx1, out double val1, int typ2, int idx2, int sidx2, out double val2, out int rx_time, int timeout)
		{
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			// Double values, with an int rx_time.
			Dsa.checkError(DsaCIface.dsa_quick_register_float64_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, timeout));
		}

		public void quickRegisterFloat64Request(int typ1, int idx1, int sidx1, out double val1, int typ2, int idx2, int sidx2, out double val2, out int rx_time)
		{
			val1 = 0;
			val2 = 0;
			rx_time = 0;
			Dsa.checkError(DsaCIface.dsa_quick_register_float64_request_s(handle, typ1, idx1, sidx1, ref val1, typ2, idx2, sidx2, ref val2, ref rx_time, -2));
		}

		public unsafe void quickRegisterInt32Request(int typ1, int idx1, int sidx1, int typ2, int idx2, int sidx2, Dsa.TwoIntHandler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			int* val1Address = null; int* val2Address = null; int* rxTimeAddress = null;
			// Only the plain and int32 requests have asynchronous forms, and both use the
			// TwoIntHandler callback.
			Dsa.checkError(DsaCIface.dsa_quick_register_int32_request_a(handle, typ1, idx1, sidx1, val1Address, typ2, idx2, sidx2, val2Address, rxTimeAddress, dsaPin.localDsa2IntHandler, localParam));
		}

		public unsafe void quickRegisterInt32Request(int typ1, int idx1, int sidx1, int typ2, int idx2, int sidx2, Dsa.TwoIntHandler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			int* val1Address = null; int* val2Address = null; int* rxTimeAddress = null;
			Dsa.checkError(DsaCIface.dsa_quick_register_int32_request_a(handle, typ1, idx1, sidx1, val1Address, typ2, idx2, sidx2, val2Address, rxTimeAddress, dsaPin.localDsa2IntHandler, localParam));
		}

		public void quickAddressRequest(uint addr1, out int val1, uint addr2, out int val2, int timeout)
		{
			val1 = 0;
			val2 = 0;
			// Reads two raw addresses. Unlike the register requests, there is no rx_time output.
			Dsa.checkError(DsaCIface.dsa_quick_address_request_s(handle, addr1, ref val1, addr2, ref val2, timeout));
		}

		public void quickAddressRequest(uint addr1, out int val1, uint addr2, out int val2)
		{
			val1 = 0;
			val2 = 0;
			Dsa.checkError(DsaCIface.dsa_quick_address_request_s(handle, addr1, ref val1, addr2, ref val2, -2));
		}

		public unsafe void quickAddressRequest(uint addr1, uint addr2, Dsa.TwoIntHandler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Only two null value pointers are passed, since this request has no time field.
			int* val1Address = null; int* val2Address = null;
			Dsa.checkError(DsaCIface.dsa_quick_address_request_a(handle, addr1, val1Address, addr2, val2Address, dsaPin.localDsa2IntHandler, localParam));
		}

		public unsafe void quickAddressRequest(uint addr1, uint addr2, Dsa.TwoIntHandler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			int* val1Address = null; int* val2Address = null;
			Dsa.checkError(DsaCIface.dsa_quick_address_request_a(handle, addr1, val1Address, addr2, val2Address, dsaPin.localDsa2IntHandler, localParam));
		}

		//----------------Functions in dsa_master_wait.h-------------------

		public DsaStatus waitStatusEqual(DsaStatus mask, DsaStatus reference, int timeout)
		{
			DsaStatus status = new DsaStatus();
			// A new DsaStatus receives the status that ends the wait, and it is returned.
			Dsa.checkError(DsaCIface.dsa_wait_status_equal_s(handle, mask, reference, status, timeout));
			return status;
		}

		public DsaStatus waitStatusEqual(DsaStatus mask, DsaStatus reference)
		{
			DsaStatus status = new DsaStatus();
			Dsa.checkError(DsaCIface.dsa_wait_status_equal_s(handle, mask, reference, status, -2));
			return status;
		}

		public void waitStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.StatusHandler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// StatusHandler overloads use localDsaStatusHandler, and no DsaStatus is created
			// locally.
			Dsa.checkError(DsaCIface.dsa_wait_status_equal_a(handle, mask, reference, dsaPin.localDsaStatusHandler, localParam));
		}

		public void waitStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.StatusHandler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_wait_status_equal_a(handle, mask, reference, dsaPin.localDsaStatusHandler, localParam));
		}

		public DsaStatus waitStatusNotEqual(DsaStatus mask, DsaStatus reference, int timeout)
		{
			DsaStatus status = new DsaStatus();
			// The inequality wait returns its final status the same way.
			Dsa.checkError(DsaCIface.dsa_wait_status_not_equal_s(handle, mask, reference, status, timeout));
			return status;
		}

		public DsaStatus waitStatusNotEqual(DsaStatus mask, DsaStatus reference)
		{
			DsaStatus status = new DsaStatus();
			Dsa.checkError(DsaCIface.dsa_wait_status_not_equal_s(handle, mask, reference, status, -2));
			return status;
		}

		public void waitStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.StatusHandler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous inequality wait.
			Dsa.checkError(DsaCIface.dsa_wait_status_not_equal_a(handle, mask, reference, dsaPin.localDsaStatusHandler, localParam));
		}

		public void waitStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.StatusHandler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_wait_status_not_equal_a(handle, mask, reference, dsaPin.localDsaStatusHandler, localParam));
		}

		public DsaStatus waitStatusChange(DsaStatus mask, int timeout)
		{
			DsaStatus status = new DsaStatus();
			// Only a mask is given; there is no reference status.
			Dsa.checkError(DsaCIface.dsa_wait_status_change_s(handle, mask, status, timeout));
			return status;
		}

		public DsaStatus waitStatusChange(DsaStatus mask)
		{
			DsaStatus status = new DsaStatus();
			Dsa.checkError(DsaCIface.dsa_wait_status_change_s(handle, mask, status, -2));
			return status;
		}

		public void waitStatusChange(DsaStatus mask, Dsa.StatusHandler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous change wait.
			Dsa.checkError(DsaCIface.dsa_wait_status_change_a(handle, mask, dsaPin.localDsaStatusHandler, localParam));
		}

		public void waitStatusChange(DsaStatus mask, Dsa.StatusHandler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_wait_status_change_a(handle, mask, dsaPin.localDsaStatusHandler, localParam));
		}

		//----------------Functions in dsa_master_msr_tx.h-------------------

		public void startUploadTrace(int trace_typ, int trace_idx, int start_idx, int end_idx, int step_idx, bool fast, long timeout)
		{
			// timeout is a long here, unlike the int timeouts most of this class uses; the short
			// overload still passes -2.
			Dsa.checkError(DsaCIface.dsa_start_upload_trace_s(handle, trace_typ, trace_idx, start_idx, end_idx, step_idx, fast, timeout));
		}

		public void startUploadTrace(int trace_typ, int trace_idx, int start_idx, int end_idx, int step_idx, bool fast)
		{
			Dsa.checkError(DsaCIface.dsa_start_upload_trace_s(handle, trace_typ, trace_idx, start_idx, end_idx, step_idx, fast, -2));
		}

		public void startUploadSequence(long timeout)
		{
			// Upload of the sequence, taking only the handle and timeout.
			Dsa.checkError(DsaCIface.dsa_start_upload_sequence_s(handle, timeout));
		}

		public void startUploadSequence()
		{
			Dsa.checkError(DsaCIface.dsa_start_upload_sequence_s(handle, -2));
		}

		public void startUploadRegister(int typ, int start_idx, int end_idx, int sidx, long timeout)
		{
			// Register range upload from start_idx to end_idx at sidx.
			Dsa.checkError(DsaCIface.dsa_start_upload_register_s(handle, typ, start_idx, end_idx, sidx, timeout));
		}

		public void startUploadRegister(int typ, int start_idx, int end_idx, int sidx)
		{
			Dsa.checkError(DsaCIface.dsa_start_upload_register_s(handle, typ, start_idx, end_idx, sidx, -2));
		}

		public int uploadData(byte[]  datas,  int timeout)
		{
			int bufLen = 0;
			// The native function returns a byte count, or a negative error code. A negative value
			// goes to checkError, and 0 is returned if that call returns.
			bufLen = DsaCIface.dsa_upload_data_s(handle, datas, datas!=null?datas.Length:0, timeout);
			if(bufLen < 0) {
				Dsa.checkError(bufLen);
				return 0;
			}
			return bufLen;
		}

		public int uploadData(int[] datas, int timeout)
		{
			int bufLen = 0;
			bufLen = DsaCIface.dsa_upload_data_s(handle, datas, datas!=null?datas.Length*sizeof(int):0, timeout);
			if(bufLen < 0) {
				Dsa.checkError(bufLen);
				return 0;
			}
			// Turns bytes into whole ints: 22 bytes give 5, and leftover bytes of a partial
			// element are dropped from the count.
			return bufLen/sizeof(int);
		}

		public int uploadData(uint[] datas, int timeout)
		{
			int bufLen = 0;
			bufLen = DsaCIface.dsa_upload_data_s(handle, datas, datas!=null?datas.Length*sizeof(uint):0, timeout);
			if(bufLen < 0) {
				Dsa.checkError(bufLen);
				return 0;
			}
			// Bytes divided by 4 give the uint count.
			return bufLen/sizeof(uint);
		}

		public int uploadData(long[]  datas,  int timeout)
		{
			int bufLen = 0;
			bufLen = DsaCIface.dsa_upload_data_s(handle, datas, datas!=null?datas.Length*sizeof(long):0, timeout);
			if(bufLen < 0) {
				Dsa.checkError(bufLen);
				return 0;
			}
			// Bytes divided by 8 give the long count.
			return bufLen/sizeof(long);
		}

		public int uploadData(ulong[] datas, int timeout)
		{
			int bufLen = 0;
			bufLen = DsaCIface.dsa_upload_data_s(handle, datas, datas!=null?datas.Length*sizeof(long):0, timeout);
			if(bufLen < 0) {
				Dsa.checkError(bufLen);
				return 0;
			}
			// Uses sizeof(long) for the ulong array, which has the same width.
			return bufLen/sizeof(long);
		}

		public int uploadData(float[] datas, int timeout)
		{
			int bufLen = 0;
			bufLen = DsaCIface.dsa_upload_data_s(handle, datas, datas!=null?datas.Length*sizeof(float):0, timeout);
			if(bufLen < 0) {
				Dsa.checkError(bufLen);
				return 0;
			}
			// Bytes divided by 4 give the float count.
			return bufLen/sizeof(float);
		}

		public int uploadData(double[]datas,  int timeout)
		{
			int bufLen = 0;
			bufLen = DsaCIface.dsa_upload_data_s(handle, datas, datas!=null?datas.Length*sizeof(double):0, timeout);
			if(bufLen < 0) {
				Dsa.checkError(bufLen);
				return 0;
			}
			// Bytes divided by 8 give the double count, so 80 bytes give 10.
			return bufLen/sizeof(double);
		}

		// ----------------Functions in dsa_master_io.h-------------------


		public uint externalIOGetDigitalOutput(int outputIdx, bool fast, int timeout)
		{
			uint val = 0;
			// fast is forwarded unchanged, and the value comes back through ref.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_digital_output_s(handle, outputIdx, ref val, fast, timeout));
			return val;
		}

		public uint externalIOGetDigitalOutput(int outputIdx, bool fast)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_digital_output_s(handle, outputIdx, ref val, fast, -2));
			return val;
		}

		public uint externalIOGetDigitalOutputState(int outputIdx, bool fast, int timeout)
		{
			uint val = 0;
			// The State variant calls its own native function with the same arguments.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_digital_output_state_s(handle, outputIdx, ref val, fast, timeout));
			return val;
		}

		public uint externalIOGetDigitalOutputState(int outputIdx, bool fast)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_digital_output_state_s(handle, outputIdx, ref val, fast, -2));
			return val;
		}

		public uint externalIOGetMaskedDigitalOutput(int firstOutputIdx, int numberBits, bool fast, int timeout)
		{
			uint val = 0;
			// Reads numberBits outputs starting at firstOutputIdx into one uint.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_masked_digital_output_s(handle, firstOutputIdx, numberBits, ref val, fast, timeout));
			return val;
		}

		public uint externalIOGetMaskedDigitalOutput(int firstOutputIdx, int numberBits, bool fast)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_masked_digital_output_s(handle, firstOutputIdx, numberBits, ref val, fast, -2));
			return val;
		}

		public uint externalIOGetMaskedDigitalOutputState(int firstOutputIdx, int numberBits, bool fast, int timeout)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_masked_digital_output_state_s(handle, firstOutputIdx, numberBits, ref val, fast, timeout));
			return val;
		}

		public uint externalIOGetMaskedDigitalOutputState(int firstOutputIdx, int numberBits, bool fast)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_masked_digital_output_state_s(handle, firstOutputIdx, numberBits, ref val, fast, -2));
			return val;
		}

		public uint externalIOGetAnalogOutputRawData(int outputIdx, bool fast, int timeout)
		{
			uint val = 0;
			// Raw analog output read as a uint.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_raw_data_s(handle, outputIdx, ref val, fast, timeout));
			return val;
		}

		public uint externalIOGetAnalogOutputRawData(int outputIdx, bool fast)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_raw_data_s(handle, outputIdx, ref val, fast, -2));
			return val;
		}

		public uint externalIOGetAnalogOutputRawDataState(int outputIdx, bool fast, int timeout)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_raw_data_state_s(handle, outputIdx, ref val, fast, timeout));
			return val;
		}

		public uint externalIOGetAnalogOutputRawDataState(int outputIdx, bool fast)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_raw_data_state_s(handle, outputIdx, ref val, fast, -2));
			return val;
		}

		public float externalIOGetAnalogOutputConvertedData(int outputIdx, bool fast, int timeout)
		{
			float val = 0;
			// Converted analog output read as a float.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_converted_data_s(handle, outputIdx, ref val, fast, timeout));
			return val;
		}

		public float externalIOGetAnalogOutputConvertedData(int outputIdx, bool fast)
		{
			float val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_converted_data_s(handle, outputIdx, ref val, fast, -2));
			return val;
		}

		public float externalIOGetAnalogOutputConvertedDataState(int outputIdx, bool fast, int timeout)
		{
			float val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_converted_data_state_s(handle, outputIdx, ref val, fast, timeout));
			return val;
		}

		public float externalIOGetAnalogOutputConvertedDataState(int outputIdx, bool fast)
		{
			float val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_output_converted_data_state_s(handle, outputIdx, ref val, fast, -2));
			return val;
		}

		public uint externalIOGetDigitalInputState(int inputIdx, bool fast, int timeout)
		{
			uint val = 0;
			// Input reads use inputIdx in place of an output index.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_digital_input_state_s(handle, inputIdx, ref val, fast, timeout));
			return val;
		}

		public uint externalIOGetDigitalInputState(int inputIdx, bool fast)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_digital_input_state_s(handle, inputIdx, ref val, fast, -2));
			return val;
		}

		public uint externalIOGetMaskedDigitalInputState(int firstinputIdx, int numberBits, bool fast, int timeout)
		{
			uint val = 0;
			// Masked input read, using the same addressing scheme as the masked outputs.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_masked_digital_input_state_s(handle, firstinputIdx, numberBits, ref val, fast, timeout));
			return val;
		}

		public uint externalIOGetMaskedDigitalInputState(int firstinputIdx, int numberBits, bool fast)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_masked_digital_input_state_s(handle, firstinputIdx, numberBits, ref val, fast, -2));
			return val;
		}

		public uint externalIOGetAnalogInputRawDataState(int inputIdx, bool fast, int timeout)
		{
			uint val = 0;
			// Raw analog input state as a uint.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_input_raw_data_state_s(handle, inputIdx, ref val, fast, timeout));
			return val;
		}

		public uint externalIOGetAnalogInputRawDataState(int inputIdx, bool fast)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_input_raw_data_state_s(handle, inputIdx, ref val, fast, -2));
			return val;
		}

		public float externalIOGetAnalogInputConvertedDataState(int inputIdx, bool fast, int timeout)
		{
			float val = 0;
			// Converted analog input state as a float.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_input_converted_data_state_s(handle, inputIdx, ref val, fast, timeout));
			return val;
		}

		public float externalIOGetAnalogInputConvertedDataState(int inputIdx, bool fast)
		{
			float val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_input_converted_data_state_s(handle, inputIdx, ref val, fast, -2));
			return val;
		}

		public uint externalIOGetModbusRegister(int registerAddress, int wordCount, int wordNumber, int timeout)
		{
			uint val = 0;
			// wordCount and wordNumber are forwarded with registerAddress, and the result is a
			// uint.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_modbus_register_s(handle, registerAddress, wordCount, wordNumber, ref val, timeout));
			return val;
		}

		public uint externalIOGetModbusRegister(int registerAddress, int wordCount, int wordNumber)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_modbus_register_s(handle, registerAddress, wordCount, wordNumber, ref val, -2));
			return val;
		}

		public uint localIOGetDigitalOutput(int outputIdx, bool fast, int timeout)
		{
			uint val = 0;
			// The local I/O reads mirror the external ones through the _localIO_ native functions.
			Dsa.checkError(DsaCIface.dsa_localIO_get_digital_output_s(handle, outputIdx, ref val, fast, timeout));
			return val;
		}

		public uint localIOGetDigitalOutput(int outputIdx, bool fast)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_localIO_get_digital_output_s(handle, outputIdx, ref val, fast, -2));
			return val;
		}

		public uint localIOGetMaskedDigitalOutput(int firstOutputIdx, int numberBits, bool fast, int timeout)
		{
			uint val = 0;
			// Local masked output read.
			Dsa.checkError(DsaCIface.dsa_localIO_get_masked_digital_output_s(handle, firstOutputIdx, numberBits, ref val, fast, timeout));
			return val;
		}

		public uint localIOGetMaskedDigitalOutput(int firstOutputIdx, int numberBits, bool fast)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_localIO_get_masked_digital_output_s(handle, firstOutputIdx, numberBits, ref val, fast, -2));
			return val;
		}

		public uint localIOGetDigitalInputState(int inputIdx, bool fast, int timeout)
		{
			uint val = 0;
			// Local digital input state.
			Dsa.checkError(DsaCIface.dsa_localIO_get_digital_input_state_s(handle, inputIdx, ref val, fast, timeout));
			return val;
		}

		public uint localIOGetDigitalInputState(int inputIdx, bool fast)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_localIO_get_digital_input_state_s(handle, inputIdx, ref val, fast, -2));
			return val;
		}

		public uint localIOGetMaskedDigitalInputState(int firstinputIdx, int numberBits, bool fast, int timeout)
		{
			uint val = 0;
			// Local masked input state.
			Dsa.checkError(DsaCIface.dsa_localIO_get_masked_digital_input_state_s(handle, firstinputIdx, numberBits, ref val, fast, timeout));
			return val;
		}

		public uint localIOGetMaskedDigitalInputState(int firstinputIdx, int numberBits, bool fast)
		{
			uint val = 0;
			Dsa.checkError(DsaCIface.dsa_localIO_get_masked_digital_input_state_s(handle, firstinputIdx, numberBits, ref val, fast, -2));
			return val;
		}

		//----------------Functions in dsa_master_smartfile.h-------------------

		public uint getParametersVersion(int what, int timeout)
		{
			uint version = 0;
			// The blocking read returns a uint, but the asynchronous overloads below use an
			// IntHandler.
			Dsa.checkError(DsaCIface.dsa_get_parameters_version_s(handle, what, ref version, timeout));
			return version;
		}

		public uint getParametersVersion(int what)
		{
			uint version = 0;
			Dsa.checkError(DsaCIface.dsa_get_parameters_version_s(handle, what, ref version, -2));
			return version;
		}

		public void getParametersVersion(int what, Dsa.IntHandler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// Asynchronous version read through localDsaIntHandler.
			Dsa.checkError(DsaCIface.dsa_get_parameters_version_a(handle, what, dsaPin.localDsaIntHandler, localParam));
		}

		public void getParametersVersion(int what, Dsa.IntHandler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_get_parameters_version_a(handle, what, dsaPin.localDsaIntHandler, localParam));
		}

		//----------------Functions in dsa_master_sequence.h-------------------

		public double getSequenceCodeUsage(long timeout)
		{
			double val = 0;
			// The usage figure is a double filled through ref, and timeout is a long.
			Dsa.checkError(DsaCIface.dsa_get_sequence_code_usage_s(handle, ref val, timeout));
			return val;
		}

		public double getSequenceCodeUsage()
		{
			double val = 0;
			Dsa.checkError(DsaCIface.dsa_get_sequence_code_usage_s(handle, ref val, -2));
			return val;
		}

		public double getSequenceSourceUsage(long timeout)
		{
			double val = 0;
			// Source usage, read in the same way as code usage.
			Dsa.checkError(DsaCIface.dsa_get_sequence_source_usage_s(handle, ref val, timeout));
			return val;
		}

		public double getSequenceSourceUsage()
		{
			double val = 0;
			Dsa.checkError(DsaCIface.dsa_get_sequence_source_usage_s(handle, ref val, -2));
			return val;
		}

		public double getSequenceDataUsage(long timeout)
		{
			double val = 0;
			// Data usage, read in the same way.
			Dsa.checkError(DsaCIface.dsa_get_sequence_data_usage_s(handle, ref val, timeout));
			return val;
		}

		public double getSequenceDataUsage()
		{
			double val = 0;
			Dsa.checkError(DsaCIface.dsa_get_sequence_data_usage_s(handle, ref val, -2));
			return val;
		}

		//----------------Functions in dsa_master_rtv.h-------------------
		public void startRTVHandler(int nr, int rate, Dsa.RTVHandler handler, DsaRTVData[] readRTV, DsaRTVData[] writeRTV, Object param)
		{
			// Bundles nr, both RTV arrays and the user object into one DsaRTVParam, and that
			// bundle is what gets pinned. The native start call receives 0 and null for its own
			// array arguments, so the arrays are kept only in the pinned parameter.
			DsaRTVParam rtvParam = new DsaRTVParam(nr, readRTV, writeRTV, param);
			int localParam = dsaPin.pin(handler, rtvParam);
			Dsa.checkError(DsaCIface.dsa_start_rtv_handler(handle, nr, rate, dsaPin.localDsaRTVHandler, 0, null, 0, null, localParam));
		}

		public bool isRTVHandlerActive(int nr)
		{
			bool bActive = false;
			// bActive starts false and is filled through ref for handler nr.
			Dsa.checkError(DsaCIface.dsa_get_rtv_handler_activity(handle, nr, ref bActive));
			return bActive;
		}

		public void stopRTVHandler(int nr)
		{
			// Stops handler nr.
			Dsa.checkError(DsaCIface.dsa_stop_rtv_handler(handle, nr));
		}

		public void setWatchdog(double ms)
		{
			// ms is a double forwarded unchanged.
			Dsa.checkError(DsaCIface.dsa_set_watchdog(handle, ms));
		}

		public void setRTVWatchdog(int rtvID, double ms)
		{
			// The watchdog is set for the RTV identified by rtvID.
			Dsa.checkError(DsaCIface.dsa_set_rtv_watchdog(handle, rtvID, ms));
		}

		//----------------Functions in dsa_master_trans.h-------------------
		public uint getNbAvailableSlots(int kind, int timeout)
		{
			uint val = 0;
			// The slot count is filled through ref, and kind comes after the output.
			Dsa.checkError(DsaCIface.dsa_get_nb_available_slots_s(handle, ref val, kind, timeout));
			return val;
		}

		public uint getNbAvailableSlots(int kind)
		{
			// Chains with the -2 timeout.
			return getNbAvailableSlots(kind, -2);
		}

		public uint getNbAvailableSlots()
		{
			// The parameterless form uses kind 0 and the -2 timeout.
			return getNbAvailableSlots(0, -2);
		}

		public void getNbAvailableSlots(int kind, Dsa.UintHandler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			// UintHandler overloads use localDsaUintHandler.
			Dsa.checkError(DsaCIface.dsa_get_nb_available_slots_a(handle, kind, dsaPin.localDsaUintHandler, localParam));
		}

		public void getNbAvailableSlots(int kind, Dsa.UintHandler handler)
		{
			// Delegates with a null user object.
			getNbAvailableSlots(kind, handler, null);
		}

		public void getNbAvailableSlots(Dsa.UintHandler handler)
		{
			// Uses kind 0 and a null user object.
			getNbAvailableSlots(0, handler, null);
		}

		public void freeAllTransnETSlots(int timeout)
		{
			// There is only a timeout form, with no -2 twin.
			Dsa.checkError(DsaCIface.dsa_free_all_transnET_slots_s(handle, timeout));
		}

		//----------------Functions in dsa_master_customer.h-------------------

		public void downloadCustomerSoftwareModule(String csmFileName, uint csmNb, uint flag, int timeout, DsaProgress progress, Object pParam)
		{

			int localParam;
			// A separate DsaPin built on handle 0 is used instead of dsaPin, so the progress
			// callback is pinned apart from this master's handlers. It is held only in this local
			// for the duration of the blocking call.
			DsaPin localPin = new DsaPin(0);
			localParam = localPin.pin(progress, pParam);
			Dsa.checkError(DsaCIface.dsa_download_customer_software_module_s(handle, csmFileName, csmNb, flag, timeout, localPin.localDsaProgress, localParam));
		}

		public void downloadEmbeddedEDI(String ediZipFileName, uint flag, int timeout, DsaProgress progress, Object pParam)
		{
			int localParam;
			// Same separate-pin setup for the progress callback as the customer-module download.
			DsaPin localPin = new DsaPin(0);
			localParam = localPin.pin(progress, pParam);
			Dsa.checkError(DsaCIface.dsa_download_embedded_edi_s(handle, ediZipFileName, flag, timeout, localPin.localDsaProgress, localParam));
		}

		//----------------Functions in dsa_master_spi.h-------------------
		public void SPIConnect(int spiMode, int clockFrequency, int clockMode, int crcMode, int bitOrder, int timeout)
		{
			// The five SPI settings are forwarded unchanged in the order given.
			Dsa.checkError(DsaCIface.dsa_SPI_connect_s(handle, spiMode, clockFrequency, clockMode, crcMode, bitOrder, timeout));
		}

		public void SPIConnect(int spiMode, int clockFrequency, int clockMode, int crcMode, int bitOrder)
		{
			Dsa.checkError(DsaCIface.dsa_SPI_connect_s(handle, spiMode, clockFrequency, clockMode, crcMode, bitOrder, -2));
		}

		public void SPIDisconnect(int timeout)
		{
			// Disconnect takes only the handle and timeout.
			Dsa.checkError(DsaCIface.dsa_SPI_disconnect_s(handle, timeout));
		}

		public void SPIDisconnect()
		{
			Dsa.checkError(DsaCIface.dsa_SPI_disconnect_s(handle, -2));
		}

		public void SPIRead(int nbBytes, uint[] readData, int timeout)
		{
			// nbBytes is passed separately from readData, and the array length is not compared
			// with it in this method.
			Dsa.checkError(DsaCIface.dsa_SPI_read_s(handle, nbBytes, readData, timeout));
		}

		public void SPIRead(int nbBytes, uint[] readData)
		{
			Dsa.checkError(DsaCIface.dsa_SPI_read_s(handle, nbBytes, readData, -2));
		}

		public void SPIWrite(int nbBytes, uint[] writeData, int timeout)
		{
			// Write form: writeData and nbBytes go to the native function unchanged.
			Dsa.checkError(DsaCIface.dsa_SPI_write_s(handle, nbBytes, writeData, timeout));
		}

		public void SPIWrite(int nbBytes, uint[] writeData)
		{
			Dsa.checkError(DsaCIface.dsa_SPI_write_s(handle, nbBytes, writeData, -2));
		}

		public void SPIReadWrite(int nbBytes, uint[] writeData, uint[] readData, int timeout)
		{
			// Combined transfer with separate write and read arrays.
			Dsa.checkError(DsaCIface.dsa_SPI_read_write_s(handle, nbBytes, writeData, readData, timeout));
		}

		public void SPIReadWrite(int nbBytes, uint[] writeData, uint[] readData)
		{
			Dsa.checkError(DsaCIface.dsa_SPI_read_write_s(handle, nbBytes, writeData, readData, -2));
		}

		//----------------Functions in dsa_master_burst.h-------------------
		private void startBurstTransfer(uint rwMode, uint size, byte[] writeBuffer, byte[] readBuffer, int timeout)
		{
			// This overload with a timeout is private; callers outside the class get only the -2
			// form below.
			Dsa.checkError(DsaCIface.dsa_start_burst_transfer_s(handle, rwMode, size, writeBuffer, readBuffer, timeout));
		}

		public void startBurstTransfer(uint rwMode, uint size, byte[] writeBuffer, byte[] readBuffer)
		{
			// rwMode, size and both buffers are forwarded unchanged.
			Dsa.checkError(DsaCIface.dsa_start_burst_transfer_s(handle, rwMode, size, writeBuffer, readBuffer, -2));
		}

		public void configCyclicTransfer(uint rwMode, uint size, byte[] writeBuffer, int timeout)
		{
			// Sets up cyclic transfer with a write buffer only.
			Dsa.checkError(DsaCIface.dsa_config_cyclic_transfer_s(handle, rwMode, size, writeBuffer, timeout));
		}

		public void configCyclicTransfer(uint rwMode, uint size, byte[] writeBuffer)
		{
			Dsa.checkError(DsaCIface.dsa_config_cyclic_transfer_s(handle, rwMode, size, writeBuffer, -2));
		}

		public void startCyclicTransferHandler(int rate, Dsa.CyclicTransferHandler handler, Object userParam)
		{
			// Pins the handler on the shared dsaPin and sends localDsaCyclicTransferHandler
			// together with rate.
			int localParam = dsaPin.pin(handler, userParam);
			Dsa.checkError(DsaCIface.dsa_start_cyclic_transfer_handler(handle, rate, dsaPin.localDsaCyclicTransferHandler, localParam));
		}

		public void stopCyclicTransferHandler()
		{
			// Takes only the handle.
			Dsa.checkError(DsaCIface.dsa_stop_cyclic_transfer_handler(handle));
		}

		public void setCyclicTransferWatchdog(double ms)
		{
			// ms is a double, as for the other watchdog setters.
			Dsa.checkError(DsaCIface.dsa_set_cyclic_transfer_watchdog(handle, ms));
		}

		public void writeTransferBuffer(uint size, byte[] writeBuffer)
		{
			// Has no timeout argument; size and the buffer are passed unchanged.
			Dsa.checkError(DsaCIface.dsa_write_transfer_buffer(handle, size, writeBuffer));
		}

		public void readTransferBuffer(uint size, byte[] readBuffer)
		{
			// Reads up to the given size into readBuffer, as the native function fills it.
			Dsa.checkError(DsaCIface.dsa_read_transfer_buffer(handle, size, readBuffer));
		}

		public bool getCyclicTransferActivity()
		{
			bool active = false;
			// active starts false and is filled through ref.
			Dsa.checkError(DsaCIface.dsa_get_cyclic_transfer_handler_activity(handle, ref active));
			return active;
		}

	}
}
