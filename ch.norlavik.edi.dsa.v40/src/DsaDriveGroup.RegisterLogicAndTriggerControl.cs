using System;

namespace ch.norlavik.edi.dsa.v40
{
	public partial class DsaDriveGroup : DsaDriveBase, DsaDeviceBase
	{
		/// <summary>
		/// Six-register asynchronous write. Each group of typ, idx, sidx and val names one register
		/// and its DsaId value, in the order the native entry expects. All six groups go out in one
		/// request; none is padded or skipped here.
		/// </summary>
		public void setSeveralRegisters(int typ1, uint idx1, int sidx1, DsaId val1,
										int typ2, uint idx2, int sidx2, DsaId val2,
			int typ3, uint idx3, int sidx3, DsaId val3,
			int typ4, uint idx4, int sidx4, DsaId val4,
			int typ5, uint idx5, int sidx5, DsaId val5,
			int typ6, uint idx6, int sidx6, DsaId val6,
			Dsa.Handler handler, Object param)
		{
			// Pin before the native call. The native side receives only the int returned here and
			// the shared dsaPin.localDsaHandler, never handler or param themselves. That int is
			// the only link from the completion back to this caller's handler and param.
			int localParam = dsaPin.pin(handler, param);
			// Every native return code passes through Dsa.checkError, so a failure reported by the
			// native call reaches the caller from this method rather than being dropped.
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
			// null takes the place of param, so this overload pins the handler with no caller
			// object attached. In every other respect it matches the overload that takes param.
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_set_several_registers_a(handle, typ1, idx1, sidx1, val1, typ2, idx2, sidx2, val2, typ3, idx3, sidx3, val3, typ4, idx4, sidx4, val4, typ5, idx5, sidx5, val5, typ6, idx6, sidx6, val6,  dsaPin.localDsaHandler, localParam));
		}


		/// <summary>
		/// Two-register synchronous write with a caller timeout. Slots three to six are zero rows,
		/// as the native entry always expects six.
		/// </summary>
		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2, int timeout)
		{
			// The native entry always takes six register slots of five values each: int typ, uint
			// idx, int sidx, double val, int conv. Slots the caller does not supply are
			// zero-filled, and the casts keep each padding value at its slot's type, so the row
			// lines up with a real register row.
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_s(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    0, (uint)0, 0, (double)0, 0,
			    0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				timeout));
		}

		/// <summary>
		/// Same as the two-register form with a timeout, but the timeout is always -2. Every
		/// timeout-less synchronous overload in this file passes that same -2, so changing it in
		/// one place makes that overload behave differently from all the others.
		/// </summary>
		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2)
		{
			Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_s(
				handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			    0, (uint)0, 0, (double)0, 0,
			    0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				0, (uint)0, 0, (double)0, 0,
				-2));
		}

		/// <summary>
		/// Asynchronous two-register write. The same zero padding fills slots three to six, and no
		/// timeout is passed; completion is reported through the pinned handler instead.
		/// </summary>
		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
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
			 Dsa.checkError(DsaCIface.dsa_set_several_iso_registers_a(
				 handle, typ1, idx1, sidx1, val1, conv1, typ2, idx2, sidx2, val2, conv2,
			     0, (uint)0, 0, (double)0, 0,
			     0, (uint)0, 0, (double)0, 0,
				 0, (uint)0, 0, (double)0, 0,
				 0, (uint)0, 0, (double)0, 0,
				 dsaPin.localDsaHandler, localParam));
		}

		/// <summary>
		/// With n registers supplied, 6 - n zero slots follow. Here n is 3, so three padding rows
		/// close the list before the timeout. Keep the padding count in step with n, or the timeout
		/// and later values shift into the wrong native parameters.
		/// </summary>
		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3, int timeout)
		{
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

		/// <summary>
		/// Four registers, so two zero rows follow the caller's slots.
		/// </summary>
		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   int typ4, uint idx4, int sidx4, double val4, int conv4, int timeout)
		{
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

		/// <summary>
		/// Five registers, so a single zero row fills slot six.
		/// </summary>
		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   int typ4, uint idx4, int sidx4, double val4, int conv4,
										   int typ5, uint idx5, int sidx5, double val5, int conv5, int timeout)
		{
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

		/// <summary>
		/// Six registers fill every slot, so nothing is padded and all thirty values come from the
		/// caller.
		/// </summary>
		public void setSeveralIsoRegisters(int typ1, uint idx1, int sidx1, double val1, int conv1,
										   int typ2, uint idx2, int sidx2, double val2, int conv2,
										   int typ3, uint idx3, int sidx3, double val3, int conv3,
										   int typ4, uint idx4, int sidx4, double val4, int conv4,
										   int typ5, uint idx5, int sidx5, double val5, int conv5,
										   int typ6, uint idx6, int sidx6, double val6, int conv6, int timeout)
		{
			// timeout follows directly after slot six. Here no padding row sits between them,
			// unlike the shorter forms.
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


		/// <summary>
		/// idx is int here, while setSeveralIsoRegisters and setSeveralRegisters take idx as uint.
		/// An index kept as uint needs an explicit cast before calling these methods. The register
		/// is named by typ, idx and sidx, and value is passed unchanged to the native entry.
		/// </summary>
		public void registerInt32LogicalAnd(int typ, int idx, int sidx, int value, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_and_s(handle, typ, idx, sidx, value, timeout));
		}

		public void registerInt32LogicalAnd(int typ, int idx, int sidx, int value)
		{
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_and_s(handle, typ, idx, sidx, value, -2));
		}

		public void registerInt32LogicalAnd(int typ, int idx, int sidx, int value, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_and_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		public void registerInt32LogicalAnd(int typ, int idx, int sidx, int value, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_register_int32_logical_and_a(handle, typ, idx, sidx, value, dsaPin.localDsaHandler, localParam));
		}

		/// <summary>
		/// Same four overload shapes as registerInt32LogicalAnd; only the native entry called
		/// differs.
		/// </summary>
		public void registerInt32LogicalAndNot(int typ, int idx, int sidx, int value, int timeout)
		{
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

		/// <summary>
		/// Same four overload shapes as registerInt32LogicalAnd; only the native entry called
		/// differs.
		/// </summary>
		public void registerInt32LogicalOr(int typ, int idx, int sidx, int value, int timeout)
		{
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

		/// <summary>
		/// Same four overload shapes as registerInt32LogicalAnd; only the native entry called
		/// differs.
		/// </summary>
		public void registerInt32LogicalOrNot(int typ, int idx, int sidx, int value, int timeout)
		{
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

		/// <summary>
		/// value is long. An int argument widens to it without loss, but a ulong with the top bit
		/// set does not convert implicitly and needs an explicit cast. The overload shapes match
		/// the 32-bit methods; only the value type and the native entry differ.
		/// </summary>
		public void registerInt64LogicalAnd(int typ, int idx, int sidx, long value, int timeout)
		{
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

		/// <summary>
		/// Same shapes as registerInt64LogicalAnd, with value as long; only the native entry
		/// differs.
		/// </summary>
		public void registerInt64LogicalAndNot(int typ, int idx, int sidx, long value, int timeout)
		{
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

		/// <summary>
		/// Same shapes as registerInt64LogicalAnd, with value as long; only the native entry
		/// differs.
		/// </summary>
		public void registerInt64LogicalOr(int typ, int idx, int sidx, long value, int timeout)
		{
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

		/// <summary>
		/// Same shapes as registerInt64LogicalAnd, with value as long; only the native entry
		/// differs.
		/// </summary>
		public void registerInt64LogicalOrNot(int typ, int idx, int sidx, long value, int timeout)
		{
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


		/// <summary>
		/// offset is double but slope is float. A double slope needs an explicit cast at the call
		/// site, and it loses precision on the way. For example, 0.1 becomes about 0.100000001 once
		/// narrowed to float.
		/// </summary>
		public void userStretchEnable(double offset, float slope, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_user_stretch_enable_s(handle, offset, slope, timeout));
		}

		public void userStretchEnable(double offset, float slope)
		{
			Dsa.checkError(DsaCIface.dsa_user_stretch_enable_s(handle, offset, slope, -2));
		}

		/// <summary>
		/// Asynchronous form. The handler is pinned before the call, and the same float narrowing
		/// of slope applies.
		/// </summary>
		public void userStretchEnable(double offset, float slope, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_user_stretch_enable_a(handle, offset, slope, dsaPin.localDsaHandler, localParam));
		}

		public void userStretchEnable(double offset, float slope, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_user_stretch_enable_a(handle, offset, slope, dsaPin.localDsaHandler, localParam));
		}

		/// <summary>
		/// Takes no values of its own. The overloads differ only in how the call completes: with a
		/// caller timeout, with -2, or through a pinned handler.
		/// </summary>
		public void userStretchDisable(int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_user_stretch_disable_s(handle, timeout));
		}

		public void userStretchDisable()
		{
			Dsa.checkError(DsaCIface.dsa_user_stretch_disable_s(handle, -2));
		}

		public void userStretchDisable(Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_user_stretch_disable_a(handle, dsaPin.localDsaHandler, localParam));
		}

		public void userStretchDisable(Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_user_stretch_disable_a(handle, dsaPin.localDsaHandler, localParam));
		}

		/// <summary>
		/// dout and fdout are uint and go to the native entry unchanged. No check or masking is
		/// applied here, so any rejection comes back through Dsa.checkError.
		/// </summary>
		public void initTrigger(uint dout, uint fdout, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_init_s(handle, dout, fdout, timeout));
		}

		public void initTrigger(uint dout, uint fdout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_init_s(handle, dout, fdout, -2));
		}

		/// <summary>
		/// Asynchronous form. Pinning precedes the native call for the same reason as in the
		/// register writes: the native side only sees the int and the shared localDsaHandler.
		/// </summary>
		public void initTrigger(uint dout, uint fdout, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_trigger_init_a(handle, dout, fdout, dsaPin.localDsaHandler, localParam));
		}

		public void initTrigger(uint dout, uint fdout, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_trigger_init_a(handle, dout, fdout, dsaPin.localDsaHandler, localParam));
		}

		/// <summary>
		/// start_line and line_nb are passed as given, with no range check in this method. A
		/// negative or oversized value reaches the native call, and any error it reports comes back
		/// through Dsa.checkError. moving and ereport are both bool, so their order must be kept.
		/// </summary>
		public void enableTrigger(bool moving, int start_line, int line_nb, bool ereport, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_enable_s(handle, moving, start_line, line_nb, ereport, timeout));
		}

		public void enableTrigger(bool moving, int start_line, int line_nb, bool ereport)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_enable_s(handle, moving, start_line, line_nb, ereport, -2));
		}

		public void enableTrigger(bool moving, int start_line, int line_nb, bool ereport, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_trigger_enable_a(handle, moving, start_line, line_nb, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void enableTrigger(bool moving, int start_line, int line_nb, bool ereport, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_trigger_enable_a(handle, moving, start_line, line_nb, ereport, dsaPin.localDsaHandler, localParam));
		}

		/// <summary>
		/// missedEventEnable sits between line_nb and ereport. Because both are bool, swapping them
		/// at a call site or here still compiles and silently changes the request. The order must
		/// match dsa_trigger_enable_ex_s exactly.
		/// </summary>
		public void enableTriggerEx(bool moving, int start_line, int line_nb, bool missedEventEnable, bool ereport, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_enable_ex_s(handle, moving, start_line, line_nb, missedEventEnable, ereport, timeout));
		}

		public void enableTriggerEx(bool moving, int start_line, int line_nb, bool missedEventEnable, bool ereport)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_enable_ex_s(handle, moving, start_line, line_nb, missedEventEnable, ereport, -2));
		}

		/// <summary>
		/// Asynchronous form. The bool order stays the same as in the synchronous overloads:
		/// moving, missedEventEnable, then ereport.
		/// </summary>
		public void enableTriggerEx(bool moving, int start_line, int line_nb, bool missedEventEnable, bool ereport, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_trigger_enable_ex_a(handle, moving, start_line, line_nb, missedEventEnable, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void enableTriggerEx(bool moving, int start_line, int line_nb, bool missedEventEnable, bool ereport, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_trigger_enable_ex_a(handle, moving, start_line, line_nb, missedEventEnable, ereport, dsaPin.localDsaHandler, localParam));
		}

		/// <summary>
		/// moving and ereport are both bool and follow the same order as in enableTrigger. Swapping
		/// them still compiles, so keep the order in line with dsa_trigger_disable_s.
		/// </summary>
		public void disableTrigger(bool moving, bool ereport, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_disable_s(handle, moving, ereport, timeout));
		}

		public void disableTrigger(bool moving, bool ereport)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_disable_s(handle, moving, ereport, -2));
		}

		public void disableTrigger(bool moving, bool ereport, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_trigger_disable_a(handle, moving, ereport, dsaPin.localDsaHandler, localParam));
		}

		public void disableTrigger(bool moving, bool ereport, Dsa.Handler handler)
		{
			int localParam = dsaPin.pin(handler, null);
			Dsa.checkError(DsaCIface.dsa_trigger_disable_a(handle, moving, ereport, dsaPin.localDsaHandler, localParam));
		}

		/// <summary>
		/// max_missed_element_nb goes to the native entry unchanged, like start_line and line_nb.
		/// No bound is checked here, so an invalid count shows up only as an error from
		/// Dsa.checkError.
		/// </summary>
		public void enableTriggerStatus(int start_line, int line_nb, int max_missed_element_nb, bool ereport, int timeout)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_status_enable_s(handle, start_line, line_nb, max_missed_element_nb, ereport, timeout));
		}

		public void enableTriggerStatus(int start_line, int line_nb, int max_missed_element_nb, bool ereport)
		{
			Dsa.checkError(DsaCIface.dsa_trigger_status_enable_s(handle, start_line, line_nb, max_missed_element_nb, ereport, -2));
		}

		/// <summary>
		/// Asynchronous form. The handler and param are pinned first, and the pinned int travels
		/// with the request in place of a timeout.
		/// </summary>
		public void enableTriggerStatus(int start_line, int line_nb, int max_missed_element_nb, bool ereport, Dsa.Handler handler, Object param)
		{
			int localParam = dsaPin.pin(handler, param);
			Dsa.checkError(DsaCIface.dsa_trigger_status_enable_a(handle, start_line, line_nb, max_missed_element_nb, ereport, dsaPin.localDsaHandler, localParam));
		}
	}
}
