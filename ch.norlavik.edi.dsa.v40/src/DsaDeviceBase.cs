/*
 * Declares the operations that the low-level and high-level device objects have in common, reached
 * through the handle that getHandle returns. Most operations come as four overloads in a fixed
 * order: one taking an int timeout, one with neither timeout nor callback, one taking a
 * Dsa.Handler plus an object handed to it, and one taking only the handler. The externalIO and
 * localIO members come only as the timeout and plain pairs. Register members share the typ, idx,
 * sidx coordinates, and the Iso members pair each double value with a conv code.
 */
using System;
namespace ch.norlavik.edi.dsa.v40
{
	/// <summary>
	/// Common base class for low-level and high-level protocol API
	/// </summary>
	public interface DsaDeviceBase
	{
		/// <summary>
		/// Returns the handle as a UIntPtr, which is pointer-sized, so it keeps its full width in
		/// both 32-bit and 64-bit processes. Narrowing it to an int would cut off the upper bits on
		/// 64-bit.
		/// </summary>
		UIntPtr getHandle();

		/// <summary>
		/// see programming reference manual 
		/// </summary>
		void commitAsyncTrans(Dsa.Handler handler, object param);
		/// <summary>
		/// Both commitAsyncTrans forms take a Dsa.Handler. Unlike most operations here, it has no
		/// timeout overload and no plain overload.
		/// </summary>
		void commitAsyncTrans(Dsa.Handler handler);
		/// <summary>
		/// Takes no arguments and returns nothing, so nothing in the call picks out a particular
		/// wait to cancel.
		/// </summary>
		void cancelStatusWait();
		/// <summary>
		/// The grp prefix matches the grpWait and grpGet status members declared further down.
		/// </summary>
		void grpCancelStatusWait();
		/// <summary>
		/// mode is a signed int, while flags is a UInt32 that can hold all 32 bits without a sign.
		/// The overloads that follow come in the order timeout, plain, handler with param, and
		/// handler only, the order kept by nearly every group below.
		/// </summary>
		void quickStop(int mode, UInt32 flags, int timeout);
		void quickStop(int mode, UInt32 flags);
		void quickStop(int mode, UInt32 flags, Dsa.Handler handler, object param);
		void quickStop(int mode, UInt32 flags, Dsa.Handler handler);
		/// <summary>
		/// Returns a UInt32 gate for a uid and gateType. setGate accepts a value of that type, and
		/// clearGate takes it back together with an int uid, so a caller must keep both numbers to
		/// clear the gate later.
		/// </summary>
		UInt32 getNewGate(int uid, int gateType);
		void setGate(UInt32 gate);
		void clearGate(int uid, UInt32 gate);
		/// <summary>
		/// The simplest executeCommand takes a command number with only the fast and ereport flags.
		/// The later groups add one or two parameters, each given as a typ code followed by either
		/// an int value or a double value with its conv code.
		/// </summary>
		void executeCommand(int cmd, bool fast, bool ereport, int timeout);
		void executeCommand(int cmd, bool fast, bool ereport);
		void executeCommand(int cmd, bool fast, bool ereport, Dsa.Handler handler, object param);
		void executeCommand(int cmd, bool fast, bool ereport, Dsa.Handler handler);
		/// <summary>
		/// One parameter, given as the pair typ1, par1 with an int value and no conversion code.
		/// </summary>
		void executeCommand(int cmd, int typ1, int par1, bool fast, bool ereport, int timeout);
		void executeCommand(int cmd, int typ1, int par1, bool fast, bool ereport);
		void executeCommand(int cmd, int typ1, int par1, bool fast, bool ereport, Dsa.Handler handler, object param);
		void executeCommand(int cmd, int typ1, int par1, bool fast, bool ereport, Dsa.Handler handler);
		/// <summary>
		/// When par1 is a double, conv1 comes right after it. This extra int is what makes these
		/// signatures differ from the int-valued group above beyond the parameter type.
		/// </summary>
		void executeCommand(int cmd, int typ1, double par1, int conv1, bool fast, bool ereport, int timeout);
		void executeCommand(int cmd, int typ1, double par1, int conv1, bool fast, bool ereport);
		void executeCommand(int cmd, int typ1, double par1, int conv1, bool fast, bool ereport, Dsa.Handler handler, object param);
		void executeCommand(int cmd, int typ1, double par1, int conv1, bool fast, bool ereport, Dsa.Handler handler);
		/// <summary>
		/// Two int parameters, typ1 and par1 then typ2 and par2, before the flags.
		/// </summary>
		void executeCommand(int cmd, int typ1, int par1, int typ2, int par2, bool fast, bool ereport, int timeout);
		void executeCommand(int cmd, int typ1, int par1, int typ2, int par2, bool fast, bool ereport);
		void executeCommand(int cmd, int typ1, int par1, int typ2, int par2, bool fast, bool ereport, Dsa.Handler handler, object param);
		void executeCommand(int cmd, int typ1, int par1, int typ2, int par2, bool fast, bool ereport, Dsa.Handler handler);
		/// <summary>
		/// This group and the next two cover the other mixes of two parameters: double then int
		/// here, int then double next, and two doubles after that. Together with the int-int group
		/// above, all four combinations are declared, and each double brings its own conv.
		/// </summary>
		void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, int par2, bool fast, bool ereport, int timeout);
		void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, int par2, bool fast, bool ereport);
		void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, int par2, bool fast, bool ereport, Dsa.Handler handler, object param);
		void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, int par2, bool fast, bool ereport, Dsa.Handler handler);
		/// <summary>
		/// int first parameter with a double second parameter, so conv2 follows par2.
		/// </summary>
		void executeCommand(int cmd, int typ1, int par1, int typ2, double par2, int conv2, bool fast, bool ereport, int timeout);
		void executeCommand(int cmd, int typ1, int par1, int typ2, double par2, int conv2, bool fast, bool ereport);
		void executeCommand(int cmd, int typ1, int par1, int typ2, double par2, int conv2, bool fast, bool ereport, Dsa.Handler handler, object param);
		void executeCommand(int cmd, int typ1, int par1, int typ2, double par2, int conv2, bool fast, bool ereport, Dsa.Handler handler);
		/// <summary>
		/// Both parameters are doubles, each followed by its own conv code, conv1 and conv2.
		/// </summary>
		void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, double par2, int conv2, bool fast, bool ereport, int timeout);
		void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, double par2, int conv2, bool fast, bool ereport);
		void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, double par2, int conv2, bool fast, bool ereport, Dsa.Handler handler, object param);
		void executeCommand(int cmd, int typ1, double par1, int conv1, int typ2, double par2, int conv2, bool fast, bool ereport, Dsa.Handler handler);
		/// <summary>
		/// This array form takes any number of DsaCommandParam entries, for commands whose
		/// parameters do not fit the one- and two-parameter overloads above.
		/// </summary>
		void executeCommand(int cmd, DsaCommandParam[] parameters, bool fast, bool ereport, int timeout);
		void executeCommand(int cmd, DsaCommandParam[] parameters, bool fast, bool ereport);
		void executeCommand(int cmd, DsaCommandParam[] parameters, bool fast, bool ereport, Dsa.Handler handler, object param);
		void executeCommand(int cmd, DsaCommandParam[] parameters, bool fast, bool ereport, Dsa.Handler handler);
		/// <summary>
		/// setRegister and setRegisterInt32 below have the same parameter lists, both with an int
		/// val. Only the name tells them apart, and overload resolution cannot choose between them.
		/// </summary>
		void setRegister(int typ, int idx, int sidx, int val, int timeout);
		void setRegister(int typ, int idx, int sidx, int val);
		void setRegister(int typ, int idx, int sidx, int val, Dsa.Handler handler, object param);
		void setRegister(int typ, int idx, int sidx, int val, Dsa.Handler handler);
		void setRegisterInt32(int typ, int idx, int sidx, int val, int timeout);
		void setRegisterInt32(int typ, int idx, int sidx, int val);
		void setRegisterInt32(int typ, int idx, int sidx, int val, Dsa.Handler handler, object param);
		void setRegisterInt32(int typ, int idx, int sidx, int val, Dsa.Handler handler);
		/// <summary>
		/// 64-bit integer variant, where val is Int64. An int argument converts to Int64
		/// implicitly, so passing an int here also compiles.
		/// </summary>
		void setRegisterInt64(int typ, int idx, int sidx, Int64 val, int timeout);
		void setRegisterInt64(int typ, int idx, int sidx, Int64 val);
		void setRegisterInt64(int typ, int idx, int sidx, Int64 val, Dsa.Handler handler, object param);
		void setRegisterInt64(int typ, int idx, int sidx, Int64 val, Dsa.Handler handler);
		/// <summary>
		/// float variant. A double argument does not convert implicitly to float, so a literal such
		/// as 1.5 must be written 1.5f.
		/// </summary>
		void setRegisterFloat32(int typ, int idx, int sidx, float val, int timeout);
		void setRegisterFloat32(int typ, int idx, int sidx, float val);
		void setRegisterFloat32(int typ, int idx, int sidx, float val, Dsa.Handler handler, object param);
		void setRegisterFloat32(int typ, int idx, int sidx, float val, Dsa.Handler handler);
		/// <summary>
		/// double variant, with no conv parameter. That separates it from setIsoRegister, which
		/// also takes a double val.
		/// </summary>
		void setRegisterFloat64(int typ, int idx, int sidx, double val, int timeout);
		void setRegisterFloat64(int typ, int idx, int sidx, double val);
		void setRegisterFloat64(int typ, int idx, int sidx, double val, Dsa.Handler handler, object param);
		void setRegisterFloat64(int typ, int idx, int sidx, double val, Dsa.Handler handler);
		/// <summary>
		/// Array writes insert nidx between idx and sidx and take the values as an array. No
		/// separate element count is declared, so the number of values is carried by the array
		/// itself.
		/// </summary>
		void setArray(int typ, int idx, int nidx, int sidx, int[] val, int timeout);
		void setArray(int typ, int idx, int nidx, int sidx, int[] val);
		void setArray(int typ, int idx, int nidx, int sidx, int[] val, Dsa.Handler handler, object param);
		void setArray(int typ, int idx, int nidx, int sidx, int[] val, Dsa.Handler handler);
		/// <summary>
		/// Same shape as setArray, with an int[] val as well.
		/// </summary>
		void setArrayInt32(int typ, int idx, int nidx, int sidx, int[] val, int timeout);
		void setArrayInt32(int typ, int idx, int nidx, int sidx, int[] val);
		void setArrayInt32(int typ, int idx, int nidx, int sidx, int[] val, Dsa.Handler handler, object param);
		void setArrayInt32(int typ, int idx, int nidx, int sidx, int[] val, Dsa.Handler handler);
		/// <summary>
		/// Int64[] values. Unlike single values, an int[] is not accepted here, because arrays do
		/// not convert element types implicitly.
		/// </summary>
		void setArrayInt64(int typ, int idx, int nidx, int sidx, Int64[] val, int timeout);
		void setArrayInt64(int typ, int idx, int nidx, int sidx, Int64[] val);
		void setArrayInt64(int typ, int idx, int nidx, int sidx, Int64[] val, Dsa.Handler handler, object param);
		void setArrayInt64(int typ, int idx, int nidx, int sidx, Int64[] val, Dsa.Handler handler);
		/// <summary>
		/// float[] values with the same typ, idx, nidx, sidx addressing.
		/// </summary>
		void setArrayFloat32(int typ, int idx, int nidx, int sidx, float[] val, int timeout);
		void setArrayFloat32(int typ, int idx, int nidx, int sidx, float[] val);
		void setArrayFloat32(int typ, int idx, int nidx, int sidx, float[] val, Dsa.Handler handler, object param);
		void setArrayFloat32(int typ, int idx, int nidx, int sidx, float[] val, Dsa.Handler handler);
		/// <summary>
		/// double[] values without a conv code. Compare setIsoArray, which adds one.
		/// </summary>
		void setArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val, int timeout);
		void setArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val);
		void setArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val, Dsa.Handler handler, object param);
		void setArrayFloat64(int typ, int idx, int nidx, int sidx, double[] val, Dsa.Handler handler);
		/// <summary>
		/// A double val paired with a conv code, in the same typ, idx, sidx addressing as
		/// setRegister.
		/// </summary>
		void setIsoRegister(int typ, int idx, int sidx, double val, int conv, int timeout);
		void setIsoRegister(int typ, int idx, int sidx, double val, int conv);
		void setIsoRegister(int typ, int idx, int sidx, double val, int conv, Dsa.Handler handler, object param);
		void setIsoRegister(int typ, int idx, int sidx, double val, int conv, Dsa.Handler handler);
		/// <summary>
		/// One conv value accompanies the whole double array. In setSeveralIsoRegisters, by
		/// contrast, every value carries its own conv.
		/// </summary>
		void setIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv, int timeout);
		void setIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv);
		void setIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv, Dsa.Handler handler, object param);
		void setIsoArray(int typ, int idx, int nidx, int sidx, double[] val, int conv, Dsa.Handler handler);
		/// <summary>
		/// Writes several registers in one call as groups of typ, idx, sidx and val. This group has
		/// two such groups, and later groups go up to six. Here idx is a UInt32 where other members
		/// use int, and each val is a DsaId rather than a plain number.
		/// </summary>
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int timeout);
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2);
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, Dsa.Handler handler, object param);
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, Dsa.Handler handler);

		/// <summary>
		/// Three register groups, with the same four-overload pattern.
		/// </summary>
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3, int timeout);
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3);
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3, Dsa.Handler handler, object param);
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3, Dsa.Handler handler);

		/// <summary>
		/// Four register groups. Every group repeats typ, UInt32 idx, sidx and DsaId val in that
		/// order.
		/// </summary>
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3, int typ4, UInt32 idx4, int sidx4, DsaId val4, int timeout);
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3, int typ4, UInt32 idx4, int sidx4, DsaId val4);
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3, int typ4, UInt32 idx4, int sidx4, DsaId val4, Dsa.Handler handler, object param);
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3, int typ4, UInt32 idx4, int sidx4, DsaId val4, Dsa.Handler handler);

		/// <summary>
		/// Five register groups.
		/// </summary>
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3, int typ4, UInt32 idx4, int sidx4, DsaId val4, int typ5, UInt32 idx5, int sidx5, DsaId val5, int timeout);
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3, int typ4, UInt32 idx4, int sidx4, DsaId val4, int typ5, UInt32 idx5, int sidx5, DsaId val5);
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3, int typ4, UInt32 idx4, int sidx4, DsaId val4, int typ5, UInt32 idx5, int sidx5, DsaId val5, Dsa.Handler handler, object param);
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3, int typ4, UInt32 idx4, int sidx4, DsaId val4, int typ5, UInt32 idx5, int sidx5, DsaId val5, Dsa.Handler handler);

		/// <summary>
		/// Six register groups, the largest count declared. More writes than this need several
		/// calls.
		/// </summary>
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3, int typ4, UInt32 idx4, int sidx4, DsaId val4, int typ5, UInt32 idx5, int sidx5, DsaId val5, int typ6, UInt32 idx6, int sidx6, DsaId val6, int timeout);
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3, int typ4, UInt32 idx4, int sidx4, DsaId val4, int typ5, UInt32 idx5, int sidx5, DsaId val5, int typ6, UInt32 idx6, int sidx6, DsaId val6);
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3, int typ4, UInt32 idx4, int sidx4, DsaId val4, int typ5, UInt32 idx5, int sidx5, DsaId val5, int typ6, UInt32 idx6, int sidx6, DsaId val6, Dsa.Handler handler, object param);
		void setSeveralRegisters(int typ1, UInt32 idx1, int sidx1, DsaId val1, int typ2, UInt32 idx2, int sidx2, DsaId val2, int typ3, UInt32 idx3, int sidx3, DsaId val3, int typ4, UInt32 idx4, int sidx4, DsaId val4, int typ5, UInt32 idx5, int sidx5, DsaId val5, int typ6, UInt32 idx6, int sidx6, DsaId val6, Dsa.Handler handler);

		/// <summary>
		/// Iso counterpart of setSeveralRegisters. Each group is typ, UInt32 idx, sidx, a double
		/// value and its own conv, two groups here and up to six below.
		/// </summary>
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int timeout);
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2);
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, Dsa.Handler handler, object param);
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, Dsa.Handler handler);

		/// <summary>
		/// Three Iso register groups, each with its own conv code.
		/// </summary>
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3, int timeout);
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3);
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3, Dsa.Handler handler, object param);
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3, Dsa.Handler handler);

		/// <summary>
		/// Four Iso register groups.
		/// </summary>
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3, int typ4, UInt32 idx4, int sidx4, double val4, int conv4, int timeout);
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3, int typ4, UInt32 idx4, int sidx4, double val4, int conv4);
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3, int typ4, UInt32 idx4, int sidx4, double val4, int conv4, Dsa.Handler handler, object param);
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3, int typ4, UInt32 idx4, int sidx4, double val4, int conv4, Dsa.Handler handler);

		/// <summary>
		/// Five Iso register groups.
		/// </summary>
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3, int typ4, UInt32 idx4, int sidx4, double val4, int conv4, int typ5, UInt32 idx5, int sidx5, double val5, int conv5, int timeout);
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3, int typ4, UInt32 idx4, int sidx4, double val4, int conv4, int typ5, UInt32 idx5, int sidx5, double val5, int conv5);
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3, int typ4, UInt32 idx4, int sidx4, double val4, int conv4, int typ5, UInt32 idx5, int sidx5, double val5, int conv5, Dsa.Handler handler, object param);
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3, int typ4, UInt32 idx4, int sidx4, double val4, int conv4, int typ5, UInt32 idx5, int sidx5, double val5, int conv5, Dsa.Handler handler);

		/// <summary>
		/// Six Iso register groups, the most declared for this operation.
		/// </summary>
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3, int typ4, UInt32 idx4, int sidx4, double val4, int conv4, int typ5, UInt32 idx5, int sidx5, double val5, int conv5, int typ6, UInt32 idx6, int sidx6, double val6, int conv6, int timeout);
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3, int typ4, UInt32 idx4, int sidx4, double val4, int conv4, int typ5, UInt32 idx5, int sidx5, double val5, int conv5, int typ6, UInt32 idx6, int sidx6, double val6, int conv6);
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3, int typ4, UInt32 idx4, int sidx4, double val4, int conv4, int typ5, UInt32 idx5, int sidx5, double val5, int conv5, int typ6, UInt32 idx6, int sidx6, double val6, int conv6, Dsa.Handler handler, object param);
		void setSeveralIsoRegisters(int typ1, UInt32 idx1, int sidx1, double val1, int conv1, int typ2, UInt32 idx2, int sidx2, double val2, int conv2, int typ3, UInt32 idx3, int sidx3, double val3, int conv3, int typ4, UInt32 idx4, int sidx4, double val4, int conv4, int typ5, UInt32 idx5, int sidx5, double val5, int conv5, int typ6, UInt32 idx6, int sidx6, double val6, int conv6, Dsa.Handler handler);

		/// <summary>
		/// Both mask and reference are DsaStatus values. The Equal and NotEqual names, with And or
		/// OR, give four wait variants, each with the usual four overloads.
		/// </summary>
		void grpWaitAndStatusEqual(DsaStatus mask, DsaStatus reference, int timeout);
		void grpWaitAndStatusEqual(DsaStatus mask, DsaStatus reference);
		void grpWaitAndStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler, object param);
		void grpWaitAndStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler);
		/// <summary>
		/// Same mask and reference parameters, with the NotEqual name in the And variant.
		/// </summary>
		void grpWaitAndStatusNotEqual(DsaStatus mask, DsaStatus reference, int timeout);
		void grpWaitAndStatusNotEqual(DsaStatus mask, DsaStatus reference);
		void grpWaitAndStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler, object param);
		void grpWaitAndStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler);
		/// <summary>
		/// OR variant with the same DsaStatus mask and reference parameters.
		/// </summary>
		void grpWaitORStatusEqual(DsaStatus mask, DsaStatus reference, int timeout);
		void grpWaitORStatusEqual(DsaStatus mask, DsaStatus reference);
		void grpWaitORStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler, object param);
		void grpWaitORStatusEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler);
		/// <summary>
		/// OR and NotEqual variant, the last of the four grpWait combinations.
		/// </summary>
		void grpWaitORStatusNotEqual(DsaStatus mask, DsaStatus reference, int timeout);
		void grpWaitORStatusNotEqual(DsaStatus mask, DsaStatus reference);
		void grpWaitORStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler, object param);
		void grpWaitORStatusNotEqual(DsaStatus mask, DsaStatus reference, Dsa.Handler handler);
		/// <summary>
		/// Returns a DsaStatus directly, with no timeout or handler overload, unlike the grpWait
		/// members above.
		/// </summary>
		DsaStatus grpGetOrStatus();
		/// <summary>
		/// And counterpart of grpGetOrStatus, with the same return type and no parameters.
		/// </summary>
		DsaStatus grpGetAndStatus();
		/// <summary>
		/// A single bool selects enable or disable, in the usual four overloads.
		/// </summary>
		void syncTraceEnable(bool enable, int timeout);
		void syncTraceEnable(bool enable);
		void syncTraceEnable(bool enable, Dsa.Handler handler, object param);
		void syncTraceEnable(bool enable, Dsa.Handler handler);
		/// <summary>
		/// No arguments other than the timeout or the handler.
		/// </summary>
		void syncTraceForceTrigger(int timeout);
		void syncTraceForceTrigger();
		void syncTraceForceTrigger(Dsa.Handler handler, object param);
		void syncTraceForceTrigger(Dsa.Handler handler);

		/// <summary>
		/// Low-level access functions.
		/// All asynchronous functions provide a delegate CBFunc for a  
		/// callback function that will be called when the transaction 
		/// has been completed.<br/>
		/// For more information about Delegates see the documentation of the .NET Framework
		/// provided by Microsoft
		/// @param handler a delegate with a handler function object.<br/>
		/// @param param a  object that contains private data for callback function.
		/// </summary>
		void resetError(int timeout);
		/// <summary>
		/// Plain form with no arguments. The Ex variants below add a leading int resetMode.
		/// </summary>
		void resetError();
		void resetError(Dsa.Handler handler, object param);
		void resetError(Dsa.Handler handler);
		/// <summary>
		/// resetMode is placed before timeout. Because both are ints, resetErrorEx(1, 500) reads as
		/// mode 1 with timeout 500, and resetErrorEx(500) as mode 500.
		/// </summary>
		void resetErrorEx(int resetMode, int timeout);
		void resetErrorEx(int resetMode);
		void resetErrorEx(int resetMode, Dsa.Handler handler, object param);
		void resetErrorEx(int resetMode, Dsa.Handler handler);
		/// <summary>
		/// Same four-overload shape as resetError, under the WithCheck name.
		/// </summary>
		void resetErrorWithCheck(int timeout);
		void resetErrorWithCheck();
		void resetErrorWithCheck(Dsa.Handler handler, object param);
		void resetErrorWithCheck(Dsa.Handler handler);
		/// <summary>
		/// WithCheck counterpart of resetErrorEx, with resetMode first.
		/// </summary>
		void resetErrorWithCheckEx(int resetMode, int timeout);
		void resetErrorWithCheckEx(int resetMode);
		void resetErrorWithCheckEx(int resetMode, Dsa.Handler handler, object param);
		void resetErrorWithCheckEx(int resetMode, Dsa.Handler handler);
		/// <summary>
		/// label is an int. In the timeout overload it sits next to the int timeout, so
		/// executeSequence(10, 2000) means label 10 and timeout 2000.
		/// </summary>
		void executeSequence(int label, int timeout);
		void executeSequence(int label);
		void executeSequence(int label, Dsa.Handler handler, object param);
		void executeSequence(int label, Dsa.Handler handler);
		/// <summary>
		/// threadNr comes after label. The matching stopSequenceInThread takes only threadNr, so
		/// stopping needs the thread number and not the label.
		/// </summary>
		void executeSequenceInThread(int label, int threadNr, int timeout);
		void executeSequenceInThread(int label, int threadNr);
		void executeSequenceInThread(int label, int threadNr, Dsa.Handler handler, object param);
		void executeSequenceInThread(int label, int threadNr, Dsa.Handler handler);
		/// <summary>
		/// Plain stop with no label or thread number.
		/// </summary>
		void stopSequence(int timeout);
		void stopSequence();
		void stopSequence(Dsa.Handler handler, object param);
		void stopSequence(Dsa.Handler handler);
		/// <summary>
		/// threadNr is the only addressing argument, and it mirrors executeSequenceInThread.
		/// </summary>
		void stopSequenceInThread(int threadNr, int timeout);
		void stopSequenceInThread(int threadNr);
		void stopSequenceInThread(int threadNr, Dsa.Handler handler, object param);
		void stopSequenceInThread(int threadNr, Dsa.Handler handler);
		/// <summary>
		/// saveParameters, loadParameters and defaultParameters share the same single int what
		/// argument and the same four overloads.
		/// </summary>
		void saveParameters(int what, int timeout);
		void saveParameters(int what);
		void saveParameters(int what, Dsa.Handler handler, object param);
		void saveParameters(int what, Dsa.Handler handler);
		/// <summary>
		/// Same what argument as saveParameters.
		/// </summary>
		void loadParameters(int what, int timeout);
		void loadParameters(int what);
		void loadParameters(int what, Dsa.Handler handler, object param);
		void loadParameters(int what, Dsa.Handler handler);
		/// <summary>
		/// Same what argument as saveParameters and loadParameters.
		/// </summary>
		void defaultParameters(int what, int timeout);
		void defaultParameters(int what);
		void defaultParameters(int what, Dsa.Handler handler, object param);
		void defaultParameters(int what, Dsa.Handler handler);
		/// <summary>
		/// version is a UInt32 placed after what. In the timeout overload the int timeout comes
		/// last.
		/// </summary>
		void setParametersVersion(int what, UInt32 version, int timeout);
		void setParametersVersion(int what, UInt32 version);
		void setParametersVersion(int what, UInt32 version, Dsa.Handler handler, object param);
		void setParametersVersion(int what, UInt32 version, Dsa.Handler handler);
		/// <summary>
		/// No arguments besides the timeout or the handler.
		/// </summary>
		void waitMovement(int timeout);
		void waitMovement();
		void waitMovement(Dsa.Handler handler, object param);
		void waitMovement(Dsa.Handler handler);
		/// <summary>
		/// pos is a double, so an int argument converts implicitly. waitPosition(100, 500)
		/// therefore means position 100 with timeout 500.
		/// </summary>
		void waitPosition(double pos, int timeout);
		void waitPosition(double pos);
		void waitPosition(double pos, Dsa.Handler handler, object param);
		void waitPosition(double pos, Dsa.Handler handler);
		/// <summary>
		/// time is a double but timeout is an int. waitTime(5000, 100) compiles with time 5000 and
		/// timeout 100, so the order of the two numbers decides which one bounds the call.
		/// </summary>
		void waitTime(double time, int timeout);
		void waitTime(double time);
		void waitTime(double time, Dsa.Handler handler, object param);
		void waitTime(double time, Dsa.Handler handler);
		/// <summary>
		/// No arguments besides the timeout or the handler.
		/// </summary>
		void waitWindow(int timeout);
		void waitWindow();
		void waitWindow(Dsa.Handler handler, object param);
		void waitWindow(Dsa.Handler handler);
		/// <summary>
		/// mask is a UInt32 and applies to the register at typ, idx, sidx. waitBitClear below has
		/// the same parameter list.
		/// </summary>
		void waitBitSet(int typ, int idx, int sidx, UInt32 mask, int timeout);
		void waitBitSet(int typ, int idx, int sidx, UInt32 mask);
		void waitBitSet(int typ, int idx, int sidx, UInt32 mask, Dsa.Handler handler, object param);
		void waitBitSet(int typ, int idx, int sidx, UInt32 mask, Dsa.Handler handler);
		/// <summary>
		/// Same addressing and UInt32 mask as waitBitSet.
		/// </summary>
		void waitBitClear(int typ, int idx, int sidx, UInt32 mask, int timeout);
		void waitBitClear(int typ, int idx, int sidx, UInt32 mask);
		void waitBitClear(int typ, int idx, int sidx, UInt32 mask, Dsa.Handler handler, object param);
		void waitBitClear(int typ, int idx, int sidx, UInt32 mask, Dsa.Handler handler);
		/// <summary>
		/// The threshold is passed as a double, although the register is addressed with the int
		/// typ, idx, sidx used by the integer setters.
		/// </summary>
		void waitSgnRegisterGreater(int typ, int idx, int sidx, double value, int timeout);
		void waitSgnRegisterGreater(int typ, int idx, int sidx, double value);
		void waitSgnRegisterGreater(int typ, int idx, int sidx, double value, Dsa.Handler handler, object param);
		void waitSgnRegisterGreater(int typ, int idx, int sidx, double value, Dsa.Handler handler);
		/// <summary>
		/// Lower counterpart of waitSgnRegisterGreater, with the same double threshold.
		/// </summary>
		void waitSgnRegisterLower(int typ, int idx, int sidx, double value, int timeout);
		void waitSgnRegisterLower(int typ, int idx, int sidx, double value);
		void waitSgnRegisterLower(int typ, int idx, int sidx, double value, Dsa.Handler handler, object param);
		void waitSgnRegisterLower(int typ, int idx, int sidx, double value, Dsa.Handler handler);
		/// <summary>
		/// Both mask and value are UInt32, with mask first. Swapping them still compiles, because
		/// the two types match.
		/// </summary>
		void modifyBitsInt32Register(int typ, int idx, int sidx, UInt32 mask, UInt32 value, int timeout);
		void modifyBitsInt32Register(int typ, int idx, int sidx, UInt32 mask, UInt32 value);
		void modifyBitsInt32Register(int typ, int idx, int sidx, UInt32 mask, UInt32 value, Dsa.Handler handler, object param);
		void modifyBitsInt32Register(int typ, int idx, int sidx, UInt32 mask, UInt32 value, Dsa.Handler handler);
		/// <summary>
		/// The externalIO and localIO members have no handler overloads, only the timeout and plain
		/// forms.
		/// </summary>
		void externalIOSetEnableCyclicUpdate(bool enable, int timeout);
		void externalIOSetEnableCyclicUpdate(bool enable);
		/// <summary>
		/// No arguments besides the optional timeout.
		/// </summary>
		void externalIOResetClientCommunication(int timeout);
		void externalIOResetClientCommunication();
		/// <summary>
		/// No arguments besides the optional timeout.
		/// </summary>
		void externalIOResetIOCycleCount(int timeout);
		void externalIOResetIOCycleCount();
		/// <summary>
		/// No arguments besides the optional timeout.
		/// </summary>
		void externalIOResetMaxUpdateTime(int timeout);
		void externalIOResetMaxUpdateTime();
		/// <summary>
		/// The watchdog members from here to externalIOStopWatchdog take no arguments besides the
		/// optional timeout.
		/// </summary>
		void externalIOEnableWatchdog(int timeout);
		void externalIOEnableWatchdog();
		void externalIODisableWatchdog(int timeout);
		void externalIODisableWatchdog();
		void externalIOStopWatchdog(int timeout);
		void externalIOStopWatchdog();
		/// <summary>
		/// Both arguments are ints. externalIOSetWatchdogTime(500) passes only value, while
		/// externalIOSetWatchdogTime(500, 1000) adds a timeout of 1000.
		/// </summary>
		void externalIOSetWatchdogTime(int value, int timeout);
		void externalIOSetWatchdogTime(int value);
		/// <summary>
		/// outputIdx and timeout are both ints, so a call with two ints always selects the timeout
		/// overload.
		/// </summary>
		void externalIOSetDigitalOutput(int outputIdx, int timeout);
		void externalIOSetDigitalOutput(int outputIdx);
		/// <summary>
		/// Same int outputIdx as externalIOSetDigitalOutput.
		/// </summary>
		void externalIOResetDigitalOutput(int outputIdx, int timeout);
		void externalIOResetDigitalOutput(int outputIdx);
		/// <summary>
		/// firstOutputIdx and numberBits are ints, and value is a UInt32 of up to 32 bits.
		/// </summary>
		void externalIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, UInt32 value, int timeout);
		void externalIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, UInt32 value);
		/// <summary>
		/// Raw value as a UInt32, whereas externalIOSetAnalogOutputConvertedData takes a float for
		/// the same outputIdx.
		/// </summary>
		void externalIOSetAnalogOutputRawData(int outputIdx, UInt32 value, int timeout);
		void externalIOSetAnalogOutputRawData(int outputIdx, UInt32 value);
		/// <summary>
		/// A float value, so a double argument needs an f suffix or a cast.
		/// </summary>
		void externalIOSetAnalogOutputConvertedData(int outputIdx, float value, int timeout);
		void externalIOSetAnalogOutputConvertedData(int outputIdx, float value);
		/// <summary>
		/// registerAddress is an int and value a UInt32.
		/// </summary>
		void externalIOSetModbusRegister(int registerAddress, UInt32 value, int timeout);
		void externalIOSetModbusRegister(int registerAddress, UInt32 value);
		/// <summary>
		/// Same shapes as the externalIO digital output members, under the localIO prefix.
		/// </summary>
		void localIOSetDigitalOutput(int outputIdx, int timeout);
		void localIOSetDigitalOutput(int outputIdx);
		/// <summary>
		/// Same int outputIdx as localIOSetDigitalOutput.
		/// </summary>
		void localIOResetDigitalOutput(int outputIdx, int timeout);
		void localIOResetDigitalOutput(int outputIdx);
		/// <summary>
		/// Same parameters as externalIOApplyMaskDigitalOutput.
		/// </summary>
		void localIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, UInt32 value, int timeout);
		void localIOApplyMaskDigitalOutput(int firstOutputIdx, int numberBits, UInt32 value);
		/// <summary>
		/// The Int32 logical members take an int value. AndNot, Or and OrNot below keep exactly the
		/// same parameters and four overloads.
		/// </summary>
		void registerInt32LogicalAnd(int typ, int idx, int sidx, int value, int timeout);
		void registerInt32LogicalAnd(int typ, int idx, int sidx, int value);
		void registerInt32LogicalAnd(int typ, int idx, int sidx, int value, Dsa.Handler handler, object param);
		void registerInt32LogicalAnd(int typ, int idx, int sidx, int value, Dsa.Handler handler);
		/// <summary>
		/// Same parameters as registerInt32LogicalAnd.
		/// </summary>
		void registerInt32LogicalAndNot(int typ, int idx, int sidx, int value, int timeout);
		void registerInt32LogicalAndNot(int typ, int idx, int sidx, int value);
		void registerInt32LogicalAndNot(int typ, int idx, int sidx, int value, Dsa.Handler handler, object param);
		void registerInt32LogicalAndNot(int typ, int idx, int sidx, int value, Dsa.Handler handler);
		/// <summary>
		/// Same parameters as registerInt32LogicalAnd.
		/// </summary>
		void registerInt32LogicalOr(int typ, int idx, int sidx, int value, int timeout);
		void registerInt32LogicalOr(int typ, int idx, int sidx, int value);
		void registerInt32LogicalOr(int typ, int idx, int sidx, int value, Dsa.Handler handler, object param);
		void registerInt32LogicalOr(int typ, int idx, int sidx, int value, Dsa.Handler handler);
		/// <summary>
		/// Same parameters as registerInt32LogicalAnd.
		/// </summary>
		void registerInt32LogicalOrNot(int typ, int idx, int sidx, int value, int timeout);
		void registerInt32LogicalOrNot(int typ, int idx, int sidx, int value);
		void registerInt32LogicalOrNot(int typ, int idx, int sidx, int value, Dsa.Handler handler, object param);
		void registerInt32LogicalOrNot(int typ, int idx, int sidx, int value, Dsa.Handler handler);
		/// <summary>
		/// Int64 counterparts of the Int32 logical members. An int value converts implicitly, so
		/// the names, not the argument type, decide which width is used.
		/// </summary>
		void registerInt64LogicalAnd(int typ, int idx, int sidx, Int64 value, int timeout);
		void registerInt64LogicalAnd(int typ, int idx, int sidx, Int64 value);
		void registerInt64LogicalAnd(int typ, int idx, int sidx, Int64 value, Dsa.Handler handler, object param);
		void registerInt64LogicalAnd(int typ, int idx, int sidx, Int64 value, Dsa.Handler handler);
		/// <summary>
		/// Same Int64 parameters as registerInt64LogicalAnd.
		/// </summary>
		void registerInt64LogicalAndNot(int typ, int idx, int sidx, Int64 value, int timeout);
		void registerInt64LogicalAndNot(int typ, int idx, int sidx, Int64 value);
		void registerInt64LogicalAndNot(int typ, int idx, int sidx, Int64 value, Dsa.Handler handler, object param);
		void registerInt64LogicalAndNot(int typ, int idx, int sidx, Int64 value, Dsa.Handler handler);
		/// <summary>
		/// Same Int64 parameters as registerInt64LogicalAnd.
		/// </summary>
		void registerInt64LogicalOr(int typ, int idx, int sidx, Int64 value, int timeout);
		void registerInt64LogicalOr(int typ, int idx, int sidx, Int64 value);
		void registerInt64LogicalOr(int typ, int idx, int sidx, Int64 value, Dsa.Handler handler, object param);
		void registerInt64LogicalOr(int typ, int idx, int sidx, Int64 value, Dsa.Handler handler);
		/// <summary>
		/// Same Int64 parameters as registerInt64LogicalAnd.
		/// </summary>
		void registerInt64LogicalOrNot(int typ, int idx, int sidx, Int64 value, int timeout);
		void registerInt64LogicalOrNot(int typ, int idx, int sidx, Int64 value);
		void registerInt64LogicalOrNot(int typ, int idx, int sidx, Int64 value, Dsa.Handler handler, object param);
		void registerInt64LogicalOrNot(int typ, int idx, int sidx, Int64 value, Dsa.Handler handler);
	}
}
