using System;

namespace ch.norlavik.edi.dsa.v40
{
	/// <summary>
	/// Groups together a number of existing instances of <see cref="DsaDrive"/> or <see cref="DsaDriveGroup"/>.
	/// The purpose of groups is in creating a logical unit out of multiple drives to allow unified access to the drives
	/// or to execute a synchronized transaction across all drives in the group.
	/// </summary>
	/// <remarks>At the time a <see cref="DsaDriveGroup"/> is created, references to the supplied devices are stored.
	/// Deleting a drive group does not invalidate the individual drive instances, only their presence in the drive group instance.
	/// In order to deactivate the access on certain devices, use the disable-functions of the drive group class.</remarks>
	public partial class DsaDriveGroup : DsaDriveBase ,DsaDeviceBase
	{
		/// <summary>
		/// ctrl-dsa-handle
		/// </summary>
		protected internal UIntPtr  handle;
		/// <summary>
		/// the list of devices
		/// </summary>
		protected internal DsaDriveBase[] devs;
		/// <summary>
		/// Pins the handlers of asynchronous commands.
		/// </summary>
		internal DsaPin dsaPin = null;

		/// <summary>	
		/// Creates a <see cref="DsaDriveGroup"/> instance containing several <see cref="DsaDrive"/> instances.
		/// </summary>
		/// <param name="devs"> list of drive-instances to combine into a group</param>
		/// <example>An example might be aligning the movement of two drives with identical CAN-synchronization settings.
		/// By creating a group containing both drives, setting absolute positions and starting a positioning command can
		/// be executed on both drives simultaneously.
		/// <code>
		/// // create the two drives
		/// DsaDrive driveX = new DsaDrive(0);
		/// DsaDrive driveY = new DsaDrive(1);
		/// // create a group having the two drives as items
		/// DsaDriveGroup movementDrives = new DsaDriveGroup(driveX,driveY);
		/// // move both drives to pre-position of 50000 increments
		/// movementDrives.setAbsTargetPos( 50000 );
		/// // start the positioning command
		/// movementDrives.executeCommand( DsaCommand.DSA_CCP_POSITIONING);
		/// </code>
		/// </example>
		public DsaDriveGroup(params DsaDriveBase[] devs)
		{
			// The managed copy keeps member order, so getGroupItem(pos) returns the same drive
			// that the native group holds at slot pos; getGroupSize reports this length.
			this.devs = new DsaDriveBase[devs.Length];
			handle = UIntPtr.Zero;
			Int32 j = 0;

			// The native group is created with its slot count before any item is set, so every
			// dsa_set_group_item call below addresses a slot that already exists.
			DsaCIface.dsa_create_drive_group(ref handle, devs.Length);

			// Each drive goes into the managed array and the native group at the same index j,
			// which keeps both lists aligned; j is post-incremented so slots run 0 to Length-1
			// without gaps.
			foreach(DsaDriveBase d in devs)
			{
				this.devs[j] = d;
				// Only the member's native handle is passed down; the managed reference kept in
				// devs is what holds the member object alive for the lifetime of the group.
				Dsa.checkError( DsaCIface.dsa_set_group_item(handle, j++, d.getHandle() ) );
			}
			// The pin is bound to the group handle only after all items are set, and every
			// asynchronous overload below goes through it to keep its handler and user parameter
			// reachable until the callback fires.
			dsaPin = new DsaPin(handle);
		}
		/// <summary>
		/// destructor for unmanaged cleaning up
		/// </summary>
		~DsaDriveGroup()
		{
			// The native group is released only here, when the collector finalizes the instance;
			// member drives keep their own handles and are not destroyed by this call.
			DsaCIface.dsa_destroy(ref handle);
		}
		/// <summary>
		/// Gets a stored device by position. Returns NULL if position is out of valid range.
		/// The passed value represents the actual position required, including devices that may have been disabled via the drive group disable functions.
		/// In order to retrieve only active devices, use a loop with the <see cref="getGroupSize"/> function
		/// and compare it to the <see cref="DsaStatus.DSA_SF_DEVICE_ENABLED"/> status flag.
		/// </summary>
		/// <param name="pos">position in item-list </param>
		/// <returns>DsaDrive on given position</returns>
		public DsaDriveBase getGroupItem(int pos)
		{
			// Negative or too large positions yield null instead of throwing, so callers looping
			// up to getGroupSize must not index past it; disabled members are still returned.
			if (pos < 0 || pos >= devs.Length) return null;
			return(devs[pos]);
		}
		/// <summary>
		/// Returns the total number of drives stored in the group, including disabled drives. Disabled drives can be determined using <see cref="getGroupItem"/> and its <see cref="DsaStatus.DSA_SF_DEVICE_ENABLED"/> status.
		/// </summary>
		/// <returns></returns>
		public Int32 getGroupSize()
		{
			// The count is taken from the managed array, fixed at construction, so it includes
			// disabled members and never changes afterwards.
			return(devs.Length);
		}
		/// <summary>
		/// Disables all drives stored in the group. Disabling a drive causes the command to be sent to remain on the drive even if group transaction willextend beyond this drive.
		/// </summary>
		public void disableAllGroupItems()
		{
			// All enable and disable calls act only on the native group state and leave the devs
			// array untouched, so positions and getGroupItem results stay the same.
			Dsa.checkError( DsaCIface.dsa_disable_all_group_items(handle));
		}
		/// <summary>
		/// Enables all drives stored in the group. (Drives are enabled by default and do not need to be enabled after having been created.)
		/// </summary>
		public void enableAllGroupItems()
		{
			Dsa.checkError( DsaCIface.dsa_enable_all_group_items(handle));
		}
		/// <summary>
		/// Disables the drive stored in the group. Disabling a drive causes the command to be sent to remain on the drive even if group transaction willextend beyond this drive.
		/// </summary>
		/// <param name="item">the device instance to disable</param>
		public void disableGroupItem(DsaDeviceBase item)
		{
			// The member is identified by its native handle, so the item passed must be one whose
			// handle was placed in this group.
			Dsa.checkError( DsaCIface.dsa_disable_group_item(handle, item.getHandle()));
		}
		/// <summary>
		/// Enables the drive stored in the group. (Drives are enabled by default and do not need to be enabled after having been created.)
		/// </summary>
		/// <param name="item">the device instance to enable</param>
		public void enableGroupItem(DsaDeviceBase item)
		{
			Dsa.checkError( DsaCIface.dsa_enable_group_item(handle, item.getHandle()));
		}
		/// <summary>
		/// Disables the drive on the specified position within the group. (See <see cref="DsaDriveGroup.getGroupSize()"/> for a description of positions.)
		/// </summary>
		/// <param name="position">the device-position to disable</param>
		/// <seealso cref="enableGroupItemPosition"/>
		public void disableGroupItemPosition(Int32 position)
		{
			// Positions are the zero-based slots set in the constructor, the same indexes accepted
			// by getGroupItem.
			Dsa.checkError( DsaCIface.dsa_disable_group_item_position(handle, position));
		}
		/// <summary>
		/// Enables the device on the specified position within the group. (See <see cref="DsaDriveGroup.getGroupSize()"/> for a description of positions.)
		/// </summary>
		/// <param name="position">the device-position to enable</param>
		/// <seealso cref="disableGroupItemPosition"/>
		public void enableGroupItemPosition(Int32 position)
		{
			Dsa.checkError( DsaCIface.dsa_enable_group_item_position(handle, position));
		}
		/// <summary>
		/// Disables multiple drives in the group by specifying a bit-field. The bits within the mask control the desired drives.
		/// If the lsb (least significant bit) is set to 1, the first drive is disabled. Each successive bit represents the next drive.
		/// </summary>
		/// <param name="positionMask">the mask that determines the device to disable</param>
		public void disableGroupItemPositionMask( UInt64  positionMask)
		{
			// Bit n of the mask selects position n; for example a mask of 5 (binary 101) disables
			// positions 0 and 2. A 64-bit mask can address at most 64 positions.
			Dsa.checkError( DsaCIface.dsa_disable_group_item_position_mask(handle, positionMask));
		}
		/// <summary>
		/// Enables multiple drives in the group by specifying a bit-field. The bits within the mask control the desired drives.
		/// If the lsb (least significant bit) is set to 1, the first drive is enabled. Each successive bit represents the next drive.
		/// </summary>
		/// <param name="positionMask">the mask that determines the device to enable</param>
		public void enableGroupItemPositionMask( UInt64  positionMask)
		{
			// Same bit layout as the disable mask; for example a mask of 6 (binary 110) enables
			// positions 1 and 2.
			Dsa.checkError( DsaCIface.dsa_enable_group_item_position_mask(handle, positionMask));
		}
		/// <summary>
		/// Returns the native driver handle of the instance.
		/// </summary>
		/// <returns>native handle</returns>
		public UIntPtr  getHandle()
		{
			// The group handle is exposed so a group can itself be passed as a member of another
			// group, because the constructor takes each member's handle through getHandle.
			return( handle );
		}
		/// <summary>
		/// Asynchronously executes all transactions (commands, registers, etc) for each drive in the group.
		/// Once the drives have completed their transactions (which are issued sequentially), a callback is issued to notify the controller group that the grouptransaction finished.
		/// During this time, the program flow does not need to be blocked, similar to the non-blocking transaction variants.
		/// </summary>
		/// <param name="handler"></param>
		/// <param name="param"></param>
		public void commitAsyncTrans( Dsa.Handler handler , object  param)
		{
			// The handler and parameter are pinned first and only the returned integer reference
			// crosses into native code; the shared localDsaHandler uses that reference to find the
			// managed handler when the callback fires.
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_commit_async_trans( handle , dsaPin.localDsaHandler , userRef ) );
		}
			
		/// <summary>
		/// Same as the overload above with a null user parameter passed to the handler.
		/// </summary>
		public void commitAsyncTrans( Dsa.Handler handler )
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_commit_async_trans( handle , dsaPin.localDsaHandler , userRef ) );
		}
		/// <summary>
		/// aborts the corresponding transaction wait (if in progress)
		/// </summary>
		public void cancelStatusWait()
		{
			// Acts on the whole group handle, so a wait started through any of the group wait
			// functions is affected.
			Dsa.checkError( DsaCIface.dsa_cancel_status_wait( handle ) );
		}
		/// <summary>
		/// aborts the corresponding transaction wait (if in progress)
		/// </summary>
		public void grpCancelStatusWait()
		{
			// Issues exactly the same native call as cancelStatusWait; both names lead to
			// identical behaviour.
			Dsa.checkError( DsaCIface.dsa_cancel_status_wait( handle ) );
		}
		/// <summary>
		/// Generates a quick stop with supplied arguments for all drives in the group, waiting until all drives have completed the command. To specify the maximum wait-time, use the overloaded algorithm accepting a wait-duration as extra parameter.
		/// </summary>
		/// <param name="mode">mode</param>
		/// <param name="flags">flags</param>
		/// <param name="timeout">timeout</param>
		/// <seealso cref="DsaDriveBase.quickStop(Int32, UInt32 , Int32)"/>
		public void quickStop(Int32 mode,  UInt32  flags,  Int32 timeout)
		{
			// The _s call blocks the calling thread until all drives finish or the timeout
			// expires.
			Dsa.checkError( DsaCIface.dsa_quick_stop_s(handle, mode, flags, timeout));
		}
		/// <summary>
		/// Without a timeout, -2 is passed as the timeout value, the same value every blocking
		/// overload in this class uses when no timeout is given.
		/// </summary>
		public void quickStop(Int32 mode,  UInt32  flags)
		{
			Dsa.checkError( DsaCIface.dsa_quick_stop_s(handle, mode, flags, -2L));
		}
		/// <summary>
		/// The _a call returns at once; completion is reported through the pinned handler, so this
		/// overload has no timeout.
		/// </summary>
		public void quickStop(Int32 mode,  UInt32  flags,  Dsa.Handler handler,  object param)
		{
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_quick_stop_a(handle, mode, flags, dsaPin.localDsaHandler, userRef));
		}
		/// <summary>
		/// Same as the overload above with a null user parameter passed to the handler.
		/// </summary>
		public void quickStop(Int32 mode,  UInt32  flags,  Dsa.Handler handler)
		{
            Int32 userRef = dsaPin.pin(handler, null);
			Dsa.checkError( DsaCIface.dsa_quick_stop_a(handle, mode, flags, dsaPin.localDsaHandler, userRef));
		}
		/// <summary>
		/// Returns a new gate for controlling transactions. The gate type determines the meaning of the gate.
		/// For more details on gates, see<see cref="DsaDriveBase.setGate( UInt32 )"/>. The higher 8 bit of the gate are set to zero.
		/// </summary>
		/// <param name="uid"> reserved for future use. Set to zero for now.</param>
		/// <param name="gateType">Specifies a predefined gate type, see <see cref="DsaGateType"/> for the list of choices.</param>
		/// <returns> constructed gate</returns>
		public UInt32 getNewGate( Int32   uid,  Int32   gateType)
		{
			// The gate is written by the native call through the ref argument; zero is only the
			// starting value and is returned unchanged only if the call does not write it.
			UInt32 gate = 0;
			Dsa.checkError( DsaCIface.dsa_get_new_gate(handle,  uid, gateType, ref gate));
			return( gate );
		}

		/// <summary>
		/// The supplied gate will be set on all devices within the group.
		/// </summary>
		/// <param name="gate">gate</param>
		public void setGate( UInt32  gate)
		{
			Dsa.checkError( DsaCIface.dsa_set_gate(handle,  gate));
		}
		/// <summary>
		/// The supplied gate will be de-activated on all members of this group.
		/// </summary>
		/// <param name="uid">reserved for future use, set to zero for now</param>
		/// <param name="gate">gate</param>
		public void clearGate( Int32   uid,  UInt32  gate)
		{
			// The uid argument is accepted but never forwarded to the native call.
			Dsa.checkError( DsaCIface.dsa_clear_gate(handle,  gate));
		}
		/// <summary>
		/// Starts a command for all drives in the group.
		/// The command is started immediately if the <b>fast</b> parameter is <b>true</b> (1), otherwise
		/// it is enclosed into a transaction (in which case additional calls have to specify the <b>fast</b> flag
		/// in order to be executed immediately). Note: if a command is executed while a transaction is pending, the command and transaction  may be defined as different objects or the command may be part of the transaction.
		///
		/// For more information regarding nonblocking (scheduled) commands, see the documentation of
		/// <see cref="DsaDriveBase.commitTrans()"/>.
		/// </summary>
		/// <param name="cmd">command</param>
		/// <param name="fast">fast</param>
		/// <param name="ereport">ereport</param>
		/// <param name="timeout">timeout</param>
		public void executeCommand( Int32   cmd,  bool fast,  bool ereport,  Int32 timeout)
		{
			// Blocking variant: returns after all drives completed the command or after the
			// timeout, and any native error code is turned into an exception by checkError.
			Dsa.checkError( DsaCIface.dsa_execute_command_s(handle,  cmd, fast, ereport, timeout));
		}
		public void executeCommand( Int32   cmd,  bool fast,  bool ereport)
		{
			// Passes -2 as the timeout, as every blocking overload here does when none is given.
			Dsa.checkError( DsaCIface.dsa_execute_command_s(handle,  cmd, fast, ereport, -2));
		}
		public void executeCommand( Int32   cmd,  bool fast,  bool ereport,  Dsa.Handler handler,  object param)
		{
			// Asynchronous variant: the pinned reference links the native completion back to this
			// handler and parameter; no timeout applies.
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_execute_command_a(handle,  cmd, fast, ereport, dsaPin.localDsaHandler,userRef));
		}
		public void executeCommand( Int32   cmd,  bool fast,  bool ereport,  Dsa.Handler handler)
		{
			// Passes a null user parameter, otherwise identical to the overload above.
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_execute_command_a(handle,  cmd, fast, ereport, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Starts a command for all drives in the group. The supplied integer value is transmitted in the host command service request in addition to the command code. For details on the parameter, see the overloaded function without the extra parameter. The command is started immediately if the [fast] parameter is 1, otherwise it is enclosed into a transaction (in which case additional calls have to specify the \fast flag in order to be executed immediately).
		/// </summary>
		/// <param name="cmd">command</param>
		/// <param name="typ1">typ1</param>
		/// <param name="par1">par1</param>
		/// <param name="fast">fast</param>
		/// <param name="ereport">ereport</param>
		/// <param name="timeout">timeout</param>
		public void executeCommand( Int32   cmd,  Int32   typ1,  Int32   par1,  bool fast,  bool ereport,  Int32 timeout)
		{
			// The d variant sends one integer parameter with its type together with the command
			// code.
			Dsa.checkError( DsaCIface.dsa_execute_command_d_s(handle, cmd, typ1, par1, fast, ereport,timeout));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  Int32   par1,  bool fast,  bool ereport)
		{
			// Passes -2 as the timeout when none is given.
			Dsa.checkError( DsaCIface.dsa_execute_command_d_s(handle, cmd, typ1, par1, fast, ereport, -2));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  Int32   par1,  bool fast,  bool ereport,  Dsa.Handler handler,  object param)
		{
			// Asynchronous form of the one-integer command; completion arrives on the pinned
			// handler.
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_execute_command_d_a(handle, cmd, typ1, par1, fast, ereport, dsaPin.localDsaHandler,userRef));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  Int32   par1,  bool fast,  bool ereport,  Dsa.Handler handler)
		{
			// Passes a null user parameter to the handler.
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_execute_command_d_a(handle, cmd, typ1, par1, fast, ereport, dsaPin.localDsaHandler ,userRef));
		}
		/// <summary>
		/// Starts a command for all drives in the group. The supplied floating point value will be converted in the host into an iso-unit according to the specific drives parameterset. The internal representation then is appended to the host command service request which contains an extended command. The command is started immediately if the fast parameter is 1, otherwise it is enclosed into a transaction (in which case additional calls have to specify the fast flag in order to be executed immediately).
		/// </summary>
		/// <param name="cmd">command</param>
		/// <param name="typ1">typ1</param>
		/// <param name="par1">par1</param>
		/// <param name="conv1">conv1</param>
		/// <param name="fast">fast</param>
		/// <param name="ereport">ereport</param>
		/// <param name="timeout">timeout</param>
		public void executeCommand( Int32   cmd,  Int32   typ1,  double  par1,  Int32   conv1,  bool fast,  bool ereport,  Int32 timeout)
		{
			// The i variant sends one floating point parameter that is converted per drive using
			// conv1, so drives with different parameter sets can receive different internal
			// values.
			Dsa.checkError( DsaCIface.dsa_execute_command_i_s(handle, cmd, typ1, par1, conv1, fast, ereport,timeout));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  double  par1,  Int32   conv1,  bool fast,  bool ereport)
		{
			// Passes -2 as the timeout when none is given.
			Dsa.checkError( DsaCIface.dsa_execute_command_i_s(handle, cmd, typ1, par1, conv1, fast, ereport, -2));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  double  par1,  Int32   conv1,  bool fast,  bool ereport,  Dsa.Handler handler,  object param)
		{
			// Asynchronous form of the one-float command; completion arrives on the pinned
			// handler.
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_execute_command_i_a(handle, cmd, typ1, par1, conv1, fast, ereport, dsaPin.localDsaHandler,userRef));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  double  par1,  Int32   conv1,  bool fast,  bool ereport,  Dsa.Handler handler)
		{
			// Passes a null user parameter to the handler.
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_execute_command_i_a(handle, cmd, typ1, par1, conv1, fast, ereport, dsaPin.localDsaHandler ,userRef));
		}
		/// <summary>
		/// Starts a command for all drives in the group. The supplied integer values are transmitted in the host command service request in addition to the command code. For details on the parameter, see the overloaded function without the extra parameterS. The command is started immediately if the [fast] parameter is 1, otherwise it is enclosed into a transaction (in which case additional calls have to specify the \fast flag in order to be executed immediately).
		/// </summary>
		/// <param name="cmd">command</param>
		/// <param name="typ1">typ1</param>
		/// <param name="par1">par1</param>
		/// <param name="typ2">typ2</param>
		/// <param name="par2">par2</param>
		/// <param name="fast">fast</param>
		/// <param name="ereport">ereport</param>
		/// <param name="timeout">timeout</param>
		public void executeCommand( Int32   cmd,  Int32   typ1,  Int32   par1,  Int32   typ2,  Int32   par2,  bool fast,  bool ereport,  Int32 timeout)
		{
			// The dd variant sends two integer parameters, each with its own type.
			Dsa.checkError( DsaCIface.dsa_execute_command_dd_s(handle, cmd, typ1, par1, typ2, par2, fast,ereport,timeout));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  Int32   par1,  Int32   typ2,  Int32   par2,  bool fast,  bool ereport)
		{
			// Passes -2 as the timeout when none is given.
			Dsa.checkError( DsaCIface.dsa_execute_command_dd_s(handle, cmd, typ1, par1, typ2, par2, fast,ereport, -2));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  Int32   par1,  Int32   typ2,  Int32   par2,  bool fast,  bool ereport,  Dsa.Handler handler,  object param)
		{
			// Asynchronous form of the two-integer command.
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_execute_command_dd_a(handle, cmd, typ1, par1, typ2, par2, fast,ereport, dsaPin.localDsaHandler,userRef));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  Int32   par1,  Int32   typ2,  Int32   par2,  bool fast,  bool ereport,  Dsa.Handler handler)
		{
			// Passes a null user parameter to the handler.
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_execute_command_dd_a(handle, cmd, typ1, par1, typ2, par2, fast,ereport, dsaPin.localDsaHandler ,userRef));
		}
		/// <summary>
		/// Starts a command for all drives in the group. The supplied integer value is transmitted in the host command service request in addition to the command code. For details on the parameter, see the overloaded function without the extra parameter. The command is started immediately if the [fast] parameter is 1, otherwise it is enclosed into a transaction (in which case additional calls have to specify the \fast flag in order to be executed immediately).
		/// </summary>
		/// <param name="cmd">command</param>
		/// <param name="typ1">typ1</param>
		/// <param name="par1">par1</param>
		/// <param name="conv1">conv1</param>
		/// <param name="typ2">typ2</param>
		/// <param name="par2">par2</param>
		/// <param name="fast">fast</param>
		/// <param name="ereport">ereport</param>
		/// <param name="timeout">timeout</param>
		public void executeCommand( Int32   cmd,  Int32   typ1,  double  par1,  Int32   conv1,  Int32   typ2,  Int32   par2,  bool fast,  bool ereport,  Int32 timeout)
		{
			// The id variant sends a converted float first and a raw integer second; the argument
			// order must match that pattern.
			Dsa.checkError( DsaCIface.dsa_execute_command_id_s(handle, cmd, typ1, par1, conv1, typ2, par2, fast,ereport,timeout));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  double  par1,  Int32   conv1,  Int32   typ2,  Int32   par2,  bool fast,  bool ereport)
		{
			// Passes -2 as the timeout when none is given.
			Dsa.checkError( DsaCIface.dsa_execute_command_id_s(handle, cmd, typ1, par1, conv1, typ2, par2, fast,ereport, -2));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  double  par1,  Int32   conv1,  Int32   typ2,  Int32   par2,  bool fast,  bool ereport,  Dsa.Handler handler,  object param)
		{
			// Asynchronous form of the float-then-integer command.
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_execute_command_id_a(handle, cmd, typ1, par1, conv1, typ2, par2, fast,ereport, dsaPin.localDsaHandler,userRef));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  double  par1,  Int32   conv1,  Int32   typ2,  Int32   par2,  bool fast,  bool ereport,  Dsa.Handler handler)
		{
			// Passes a null user parameter to the handler.
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_execute_command_id_a(handle, cmd, typ1, par1, conv1, typ2, par2, fast,ereport, dsaPin.localDsaHandler ,userRef));
		}

		/// <summary>
		/// Starts a command for all drives in the group.The supplied floating point value will be converted in the host into an iso-unit according to the specific drives parameterset.The internal representation then is appended to the host command service request which contains an extended command.The command is started immediately if the fast parameter is 1, otherwise it is enclosed into a transaction (in which case additional calls have to specify the fast flag in order to be executed immediately).
		/// </summary>
		/// <param name="cmd">command</param>
		/// <param name="typ1">typ1</param>
		/// <param name="par1">par1</param>
		/// <param name="typ2">typ2</param>
		/// <param name="par2">par2</param>
		/// <param name="conv2">conv2</param>
		/// <param name="fast">fast</param>
		/// <param name="ereport">ereport</param>
		/// <param name="timeout">timeout</param>
		public void executeCommand( Int32   cmd,  Int32   typ1,  Int32   par1,  Int32   typ2,  double  par2,  Int32   conv2,  bool fast,  bool ereport,  Int32 timeout)
		{
			// The di variant sends a raw integer first and a converted float second, the reverse
			// of the id variant.
			Dsa.checkError( DsaCIface.dsa_execute_command_di_s(handle, cmd, typ1, par1, typ2, par2, conv2, fast,ereport,timeout));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  Int32   par1,  Int32   typ2,  double  par2,  Int32   conv2,  bool fast,  bool ereport)
		{
			// Passes -2 as the timeout when none is given.
			Dsa.checkError( DsaCIface.dsa_execute_command_di_s(handle, cmd, typ1, par1, typ2, par2, conv2, fast,ereport, -2));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  Int32   par1,  Int32   typ2,  double  par2,  Int32   conv2,  bool fast,  bool ereport,  Dsa.Handler handler,  object param)
		{
			// Asynchronous form of the integer-then-float command.
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_execute_command_di_a(handle, cmd, typ1, par1, typ2, par2, conv2, fast,ereport, dsaPin.localDsaHandler,userRef));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  Int32   par1,  Int32   typ2,  double  par2,  Int32   conv2,  bool fast,  bool ereport,  Dsa.Handler handler)
		{
			// Passes a null user parameter to the handler.
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_execute_command_di_a(handle, cmd, typ1, par1, typ2, par2, conv2, fast,ereport, dsaPin.localDsaHandler ,userRef));
		}
		/// <summary>
		/// Starts a command for all drives in the group. The supplied floating point values are converted in the host into iso-units according to the specific drives parameterset. The internal representations then are appended to the host command service request which contains an extended command. The command is started immediately if the [fast] parameter is 1, otherwise it is enclosed into a transaction (in which case additional calls have to specify the \fast flag in order to be executed immediately).
		/// </summary>
		/// <param name="cmd">command</param>
		/// <param name="typ1">typ1</param>
		/// <param name="par1">par1</param>
		/// <param name="conv1">conv1</param>
		/// <param name="typ2">typ2</param>
		/// <param name="par2">par2</param>
		/// <param name="conv2">conv2</param>
		/// <param name="fast">fast</param>
		/// <param name="ereport">ereport</param>
		/// <param name="timeout">timeout</param>
		public void executeCommand( Int32   cmd,  Int32   typ1,  double  par1,  Int32   conv1,  Int32   typ2,  double  par2,  Int32   conv2,  bool fast,  bool ereport,  Int32 timeout)
		{
			// The ii variant sends two floats, each converted with its own conversion code.
			Dsa.checkError( DsaCIface.dsa_execute_command_ii_s(handle, cmd, typ1, par1, conv1, typ2, par2, conv2, fast,ereport,timeout));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  double  par1,  Int32   conv1,  Int32   typ2,  double  par2,  Int32   conv2,  bool fast,  bool ereport)
		{
			// Passes -2 as the timeout when none is given.
			Dsa.checkError( DsaCIface.dsa_execute_command_ii_s(handle, cmd, typ1, par1, conv1, typ2, par2, conv2, fast,ereport, -2));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  double  par1,  Int32   conv1,  Int32   typ2,  double  par2,  Int32   conv2,  bool fast,  bool ereport,  Dsa.Handler handler,  object param)
		{
			// Asynchronous form of the two-float command.
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_execute_command_ii_a(handle, cmd, typ1, par1, conv1, typ2, par2, conv2, fast,ereport, dsaPin.localDsaHandler,userRef));
		}
		public void executeCommand( Int32   cmd,  Int32   typ1,  double  par1,  Int32   conv1,  Int32   typ2,  double  par2,  Int32   conv2,  bool fast,  bool ereport,  Dsa.Handler handler)
		{
			// Passes a null user parameter to the handler.
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_execute_command_ii_a(handle, cmd, typ1, par1, conv1, typ2, par2, conv2, fast,ereport, dsaPin.localDsaHandler ,userRef));
		}
		/// <summary>
		/// Starts a command for all drives in the group. The supplied values may be of all available command-parameter types (<see cref="DsaCommandParamType"/>), contained within the
		/// parameterlist of <see cref="DsaCommandParam"/> instances. The command is started immediately if the <b>fast</b> parameter is 1, otherwise it is enclosed into a
		/// fast flag in order to be executed immediately).
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="parameters"></param>
		/// <param name="fast"></param>
		/// <param name="ereport"></param>
		/// <param name="timeout"></param>
		public void executeCommand( Int32   cmd, DsaCommandParam[] parameters,  bool fast,  bool ereport,  Int32 timeout)
		{
			// A null parameter list is sent with a count of 0 rather than dereferenced, so a
			// command without parameters can pass null; otherwise the count is the array length.
			Dsa.checkError( DsaCIface.dsa_execute_command_x_s(handle, cmd, parameters, parameters != null?parameters.Length:0, fast,ereport,timeout));
		}
		public void executeCommand( Int32   cmd, DsaCommandParam[] parameters,  bool fast,  bool ereport)
		{
			// Same null handling as above, with -2 passed as the timeout.
			Dsa.checkError( DsaCIface.dsa_execute_command_x_s(handle, cmd, parameters, parameters != null?parameters.Length:0, fast,ereport, -2));
		}
		public void executeCommand( Int32   cmd, DsaCommandParam[] parameters,  bool fast,  bool ereport,  Dsa.Handler handler,  object param)
		{
			// Asynchronous form of the parameter-list command; a null list again gives a count of
			// 0.
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_execute_command_x_a(handle, cmd, parameters, parameters != null?parameters.Length:0, fast,ereport, dsaPin.localDsaHandler,userRef));
		}
		public void executeCommand( Int32   cmd, DsaCommandParam[] parameters,  bool fast,  bool ereport,  Dsa.Handler handler)
		{
			// Passes a null user parameter to the handler, with the same null-list handling.
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_execute_command_x_a(handle, cmd, parameters, parameters != null?parameters.Length:0, fast,ereport, dsaPin.localDsaHandler,userRef));
		}

		/// <summary>
		/// Issues a write request on the given register by automatically building a host command service request. 
		/// Only for cache registers.
		/// </summary>
		/// <param name="typ">register type, see <see cref="DsaRegister"/></param>
		/// <param name="idx">register index</param>
		/// <param name="sidx">register subindex</param>
		/// <param name="val">value to be written</param>
		/// <param name="timeout">maximum time in ms</param>
		/// <seealso cref="DsaRegisteraccess.setRegister(int,  int,  int,  int,  int)"/>
		public void setRegister( Int32   typ,  Int32   idx,  Int32   sidx,  Int32   val,  Int32 timeout)
		{
			// Writes the same value to the register on every enabled drive in the group.
			Dsa.checkError( DsaCIface.dsa_set_register_s(handle, typ, idx, sidx, val,timeout));
		}
		public void setRegister( Int32   typ,  Int32   idx,  Int32   sidx,  Int32   val)
		{
			// Passes -2 as the timeout when none is given.
			Dsa.checkError( DsaCIface.dsa_set_register_s(handle, typ, idx, sidx, val, -2));
		}
		public void setRegister( Int32   typ,  Int32   idx,  Int32   sidx,  Int32   val,  Dsa.Handler handler,  object param)
		{
			// Asynchronous register write; completion arrives on the pinned handler.
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_set_register_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler,userRef));
		}
		public void setRegister( Int32   typ,  Int32   idx,  Int32   sidx,  Int32   val,  Dsa.Handler handler)
		{
			// Passes a null user parameter to the handler.
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_set_register_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Issues a write request on the given register by automatically building a host command service request. 
		/// Only for cache registers.
		/// </summary>
		/// <param name="typ">register type, see <see cref="DsaRegister"/></param>
		/// <param name="idx">register index</param>
		/// <param name="sidx">register subindex</param>
		/// <param name="val">value to be written</param>
		/// <param name="timeout">maximum time in ms</param>
		/// <seealso cref="DsaRegisteraccess.setRegisterInt32(int,  int,  int,  int,  int)"/>
		public void setRegisterInt32( Int32   typ,  Int32   idx,  Int32   sidx,  Int32   val,  Int32   timeout)
		{
			// The typed register writes below follow the same blocking, default-timeout and
			// asynchronous pattern, differing only in the value type sent.
			Dsa.checkError( DsaCIface.dsa_set_register_int32_s(handle, typ, idx, sidx, val,timeout));
		}
		public void setRegisterInt32( Int32   typ,  Int32   idx,  Int32   sidx,  Int32   val)
		{
			Dsa.checkError( DsaCIface.dsa_set_register_int32_s(handle, typ, idx, sidx, val, -2));
		}
		public void setRegisterInt32( Int32   typ,  Int32   idx,  Int32   sidx,  Int32   val,  Dsa.Handler handler,  object param)
		{
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_set_register_int32_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler,userRef));
		}
		public void setRegisterInt32( Int32   typ,  Int32   idx,  Int32   sidx,  Int32   val,  Dsa.Handler handler)
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_set_register_int32_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Issues a write request on the given register by automatically building a host command service request. 
		/// Only for cache registers.
		/// </summary>
		/// <param name="typ">register type, see <see cref="DsaRegister"/></param>
		/// <param name="idx">register index</param>
		/// <param name="sidx">register subindex</param>
		/// <param name="val">value to be written</param>
		/// <param name="timeout">maximum time in ms</param>
		/// <seealso cref="DsaRegisteraccess.setRegisterInt64(int,  int,  int,  long ,  int)"/>
		public void setRegisterInt64( Int32   typ,  Int32   idx,  Int32   sidx,   Int64  val,  Int32   timeout)
		{
			// The value is passed as a full 64-bit integer.
			Dsa.checkError( DsaCIface.dsa_set_register_int64_s(handle, typ, idx, sidx, val,timeout));
		}
		public void setRegisterInt64( Int32   typ,  Int32   idx,  Int32   sidx,   Int64  val)
		{
			Dsa.checkError( DsaCIface.dsa_set_register_int64_s(handle, typ, idx, sidx, val, -2));
		}
		public void setRegisterInt64( Int32   typ,  Int32   idx,  Int32   sidx,   Int64  val,  Dsa.Handler handler,  object param)
		{
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_set_register_int64_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler,userRef));
		}
		public void setRegisterInt64( Int32   typ,  Int32   idx,  Int32   sidx,   Int64  val,  Dsa.Handler handler)
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_set_register_int64_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Issues a write request on the given register by automatically building a host command service request. 
		/// Only for cache registers.
		/// </summary>
		/// <param name="typ">register type, see <see cref="DsaRegister"/></param>
		/// <param name="idx">register index</param>
		/// <param name="sidx">register subindex</param>
		/// <param name="val">value to be written</param>
		/// <param name="timeout">maximum time in ms</param>
		/// <seealso cref="DsaRegisteraccess.setRegisterFloat32(int,  int,  int,  float ,  int)"/>
		public void setRegisterFloat32( Int32   typ,  Int32   idx,  Int32   sidx,  float val,  Int32   timeout)
		{
			// The value is passed as a 32-bit float; a double must be narrowed by the caller.
			Dsa.checkError( DsaCIface.dsa_set_register_float32_s(handle, typ, idx, sidx, val,timeout));
		}
		public void setRegisterFloat32( Int32   typ,  Int32   idx,  Int32   sidx,  float val)
		{
			Dsa.checkError( DsaCIface.dsa_set_register_float32_s(handle, typ, idx, sidx, val, -2));
		}
		public void setRegisterFloat32( Int32   typ,  Int32   idx,  Int32   sidx,  float val,  Dsa.Handler handler,  object param)
		{
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_set_register_float32_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler,userRef));
		}
		public void setRegisterFloat32( Int32   typ,  Int32   idx,  Int32   sidx,  float val,  Dsa.Handler handler)
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_set_register_float32_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Issues a write request on the given register by automatically building a host command service request. 
		/// Only for cache registers.
		/// </summary>
		/// <param name="typ">register type, see <see cref="DsaRegister"/></param>
		/// <param name="idx">register index</param>
		/// <param name="sidx">register subindex</param>
		/// <param name="val">value to be written</param>
		/// <param name="timeout">maximum time in ms</param>
		/// <seealso cref="DsaRegisteraccess.setRegisterFloat64(int,  int,  int,  double ,  int)"/>
		public void setRegisterFloat64( Int32   typ,  Int32   idx,  Int32   sidx,  double  val,  Int32   timeout)
		{
			Dsa.checkError( DsaCIface.dsa_set_register_float64_s(handle, typ, idx, sidx, val,timeout));
		}
		public void setRegisterFloat64( Int32   typ,  Int32   idx,  Int32   sidx,  double  val)
		{
			Dsa.checkError( DsaCIface.dsa_set_register_float64_s(handle, typ, idx, sidx, val, -2));
		}
		public void setRegisterFloat64( Int32   typ,  Int32   idx,  Int32   sidx,  double  val,  Dsa.Handler handler,  object param)
		{
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_set_register_float64_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler,userRef));
		}
		public void setRegisterFloat64( Int32   typ,  Int32   idx,  Int32   sidx,  double  val,  Dsa.Handler handler)
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_set_register_float64_a(handle, typ, idx, sidx, val, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Writes an array starting at the given register index and covering the specified number of indexes, all of the same size. The subindex is supposed to be zero at position zero.
		/// </summary>
		/// <param name="typ">register type, see <see cref="DsaRegister"/></param>
		/// <param name="idx">reg-index</param>
		/// <param name="nidx">reg-nindex</param>
		/// <param name="sidx">reg-sindex</param>
		/// <param name="val">val</param>
		/// <param name="timeout">timeout</param>
		public void setArray( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, Int32[] val,  Int32 timeout)
		{
			// The 4 is the byte size of one Int32 element; the array writes pass 4 for 32-bit
			// types and 8 for 64-bit types, and it must match the element type of val.
			Dsa.checkError( DsaCIface.dsa_set_array_s(handle, typ, idx, nidx, sidx, val, 4, timeout));
		}
		public void setArray( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, Int32[] val)
		{
			// Same element size of 4, with -2 passed as the timeout.
			Dsa.checkError( DsaCIface.dsa_set_array_s(handle, typ, idx, nidx, sidx, val, 4, -2));
		}
		public void setArray( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, Int32[] val,  Dsa.Handler handler,  object param)
		{
			Int32 userRef = dsaPin.pin( handler , param );
			// Asynchronous array write; val is handed to native code together with the element
			// size 4.
			Dsa.checkError( DsaCIface.dsa_set_array_a(handle, typ, idx, nidx, sidx, val, 4, dsaPin.localDsaHandler,userRef));
		}
		public void setArray( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, Int32[] val,  Dsa.Handler handler)
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_set_array_a(handle, typ, idx, nidx, sidx, val, 4, dsaPin.localDsaHandler,userRef));
		}

		/// <summary>
		/// Writes an array starting at the given register index and covering the specified number of indexes, all of the same size. The subindex is supposed to be zero at position zero.
		/// </summary>
		/// <param name="typ">register type, see <see cref="DsaRegister"/></param>
		/// <param name="idx">reg-index</param>
		/// <param name="nidx">reg-nindex</param>
		/// <param name="sidx">reg-sindex</param>
		/// <param name="val">val</param>
		/// <param name="timeout">timeout</param>
		public void setArrayInt32( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, Int32[] val,  Int32   timeout)
		{
			// Element size 4 matches the Int32 array.
			Dsa.checkError( DsaCIface.dsa_set_array_int32_s(handle, typ, idx, nidx, sidx, val, 4, timeout));
		}
		public void setArrayInt32( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, Int32[] val)
		{
			Dsa.checkError( DsaCIface.dsa_set_array_int32_s(handle, typ, idx, nidx, sidx, val, 4, -2));
		}
		public void setArrayInt32( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, Int32[] val,  Dsa.Handler handler,  object param)
		{
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_set_array_int32_a(handle, typ, idx, nidx, sidx, val, 4, dsaPin.localDsaHandler,userRef));
		}
		public void setArrayInt32( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, Int32[] val,  Dsa.Handler handler)
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_set_array_int32_a(handle, typ, idx, nidx, sidx, val, 4, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Writes an array starting at the given register index and covering the specified number of indexes, all of the same size. The subindex is supposed to be zero at position zero.
		/// </summary>
		/// <param name="typ">register type, see <see cref="DsaRegister"/></param>
		/// <param name="idx">reg-index</param>
		/// <param name="nidx">reg-nindex</param>
		/// <param name="sidx">reg-sindex</param>
		/// <param name="val">val</param>
		/// <param name="timeout">timeout</param>
		public void setArrayInt64( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx,  Int64 [] val,  Int32   timeout)
		{
			// Element size 8 matches the Int64 array.
			Dsa.checkError( DsaCIface.dsa_set_array_int64_s(handle, typ, idx, nidx, sidx, val, 8, timeout));
		}
		public void setArrayInt64( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx,  Int64 [] val)
		{
			Dsa.checkError( DsaCIface.dsa_set_array_int64_s(handle, typ, idx, nidx, sidx, val, 8, -2));
		}
		public void setArrayInt64( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx,  Int64 [] val,  Dsa.Handler handler,  object param)
		{
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_set_array_int64_a(handle, typ, idx, nidx, sidx, val, 8, dsaPin.localDsaHandler,userRef));
		}
		public void setArrayInt64( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx,  Int64 [] val,  Dsa.Handler handler)
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_set_array_int64_a(handle, typ, idx, nidx, sidx, val, 8, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Writes an array starting at the given register index and covering the specified number of indexes, all of the same size. The subindex is supposed to be zero at position zero.
		/// </summary>
		/// <param name="typ">register type, see <see cref="DsaRegister"/></param>
		/// <param name="idx">reg-index</param>
		/// <param name="nidx">reg-nindex</param>
		/// <param name="sidx">reg-sindex</param>
		/// <param name="val">val</param>
		/// <param name="timeout">timeout</param>
		public void setArrayFloat32( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, float[] val,  Int32   timeout)
		{
			// Element size 4 matches the float array.
			Dsa.checkError( DsaCIface.dsa_set_array_float32_s(handle, typ, idx, nidx, sidx, val, 4, timeout));
		}
		public void setArrayFloat32( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, float[] val)
		{
			Dsa.checkError( DsaCIface.dsa_set_array_float32_s(handle, typ, idx, nidx, sidx, val, 4, -2));
		}
		public void setArrayFloat32( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, float[] val,  Dsa.Handler handler,  object param)
		{
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_set_array_float32_a(handle, typ, idx, nidx, sidx, val, 4, dsaPin.localDsaHandler,userRef));
		}
		public void setArrayFloat32( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, float[] val,  Dsa.Handler handler)
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_set_array_float32_a(handle, typ, idx, nidx, sidx, val, 4, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Writes an array starting at the given register index and covering the specified number of indexes, all of the same size. The subindex is supposed to be zero at position zero.
		/// </summary>
		/// <param name="typ">register type, see <see cref="DsaRegister"/></param>
		/// <param name="idx">reg-index</param>
		/// <param name="nidx">reg-nindex</param>
		/// <param name="sidx">reg-sindex</param>
		/// <param name="val">val</param>
		/// <param name="timeout">timeout</param>
		public void setArrayFloat64( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, double[] val,  Int32   timeout)
		{
			// Element size 8 matches the double array.
			Dsa.checkError( DsaCIface.dsa_set_array_float64_s(handle, typ, idx, nidx, sidx, val, 8, timeout));
		}
		public void setArrayFloat64( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, double[] val)
		{
			Dsa.checkError( DsaCIface.dsa_set_array_float64_s(handle, typ, idx, nidx, sidx, val, 8, -2));
		}
		public void setArrayFloat64( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, double[] val,  Dsa.Handler handler,  object param)
		{
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_set_array_float64_a(handle, typ, idx, nidx, sidx, val, 8, dsaPin.localDsaHandler,userRef));
		}
		public void setArrayFloat64( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, double[] val,  Dsa.Handler handler)
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_set_array_float64_a(handle, typ, idx, nidx, sidx, val, 8, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Issues a write request on the given register to set a value in an iso-unit, meaning that the value will be translated into the internal representation on any drive within the group.

		///  Only for cache registers.
		/// </summary>
		/// <param name="typ">register type, see <see cref="DsaRegister"/></param>
		/// <param name="idx">register index</param>
		/// <param name="sidx">register subindex</param>
		/// <param name="val">value to be written</param>
		/// <param name="conv">conv</param>
		/// <param name="timeout">maximum time in ms</param>
		/// <seealso cref="DsaRegisteraccess.setIsoRegister(int,  int,  int double,  int)"/>
		public void setIsoRegister( Int32   typ,  Int32   idx,  Int32   sidx,  double  val,  Int32   conv,  Int32   timeout)
		{
			// The value is given in iso units and converted per drive with conv, so each drive may
			// receive a different internal value.
			Dsa.checkError( DsaCIface.dsa_set_iso_register_s(handle, typ, idx, sidx, val, conv,timeout));
		}
		public void setIsoRegister( Int32   typ,  Int32   idx,  Int32   sidx,  double  val,  Int32   conv)
		{
			// Passes -2 as the timeout when none is given.
			Dsa.checkError( DsaCIface.dsa_set_iso_register_s(handle, typ, idx, sidx, val, conv,-2));
		}
		public void setIsoRegister( Int32   typ,  Int32   idx,  Int32   sidx,  double  val,  Int32   conv,  Dsa.Handler handler,  object param)
		{
			// Asynchronous iso register write.
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_set_iso_register_a(handle, typ, idx, sidx, val, conv, dsaPin.localDsaHandler,userRef));
		}
		public void setIsoRegister( Int32   typ,  Int32   idx,  Int32   sidx,  double  val,  Int32   conv,  Dsa.Handler handler)
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_set_iso_register_a(handle, typ, idx, sidx, val, conv, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Writes an array starting at the given register index and covering the specified number of indexes, all of the same size. The subindex is supposed to be zero at position zero. The array is assumed to hold iso-values so the conversion functionality takes place accordingly.Note:<ul>
		/// <li> The reported length might not fit the actual length exactly, meaning that the positions on the given index are calculated by dividing the entire length with the number of indexes.</li><li> The members are supposed to have identical width * height. </li></ul>
		/// </summary>
		/// <param name="typ">register type, see <see cref="DsaRegister"/></param>
		/// <param name="idx">register-index</param>
		/// <param name="nidx">register-nindex</param>
		/// <param name="sidx">register-subindex</param>
		/// <param name="val">rray to be written</param>
		/// <param name="conv">conv</param>
		/// <param name="timeout">terminate the function after the specified amount of millisecondsmaximum time in ms</param>
		public void setIsoArray( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, double[] val,  Int32   conv,  Int32 timeout)
		{
			// Element size 8 matches the double array, and every element is converted with the
			// same conv code.
			Dsa.checkError( DsaCIface.dsa_set_iso_array_s(handle, typ, idx, nidx, sidx, val, 8, conv, timeout));
		}
		public void setIsoArray( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, double[] val,  Int32   conv)
		{
			// Passes -2 as the timeout when none is given.
			Dsa.checkError( DsaCIface.dsa_set_iso_array_s(handle, typ, idx, nidx, sidx, val, 8, conv,-2));
		}
		public void setIsoArray( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, double[] val,  Int32   conv,  Dsa.Handler handler,  object param)
		{
			// Asynchronous iso array write with the same element size and conversion.
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_set_iso_array_a(handle, typ, idx, nidx, sidx, val, 8, conv, dsaPin.localDsaHandler,userRef));
		}

		public void setIsoArray( Int32   typ,  Int32   idx,  Int32   nidx,  Int32   sidx, double[] val,  Int32   conv,  Dsa.Handler handler)
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_set_iso_array_a(handle, typ, idx, nidx, sidx, val, 8, conv, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Waits until the masked status register matches the reference. The algorithm waits for events from the drive, or socket-errors that occurred in the driver.
		/// The function returns only after the specified amount of time, even if the drives have not yet reached the desired state.
		/// </summary>
		/// <param name="mask">masq to be filetered on status</param>
		/// <param name="reference">reference status to be matched</param>
		/// <param name="timeout">maximum time in ms</param>
		public void grpWaitAndStatusEqual( DsaStatus mask,  DsaStatus reference,  Int32 timeout)
		{
			// AND wait: every enabled drive's masked status must equal the reference before the
			// call returns, unless the timeout expires first.
			Dsa.checkError( DsaCIface.dsa_grp_wait_and_status_equal_s(handle, mask, reference, timeout));
		}
		public void grpWaitAndStatusEqual( DsaStatus mask,  DsaStatus reference)
		{
			// Passes -2 as the timeout when none is given.
			Dsa.checkError( DsaCIface.dsa_grp_wait_and_status_equal_s(handle, mask, reference, -2));
		}
		public void grpWaitAndStatusEqual( DsaStatus mask,  DsaStatus reference,  Dsa.Handler handler,  object param)
		{
			// Asynchronous wait; the handler is called when the condition is met, and
			// cancelStatusWait stops it early.
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_grp_wait_and_status_equal_a(handle, mask, reference, dsaPin.localDsaHandler,userRef));
		}
		public void grpWaitAndStatusEqual( DsaStatus mask,  DsaStatus reference,  Dsa.Handler handler)
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_grp_wait_and_status_equal_a(handle, mask, reference, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Waits until the masked status register does not match the reference. The algorithm waits for events from the drive, or socket-errors that occurred in the driver.
		/// The function returns only after the specified amount of time, even if the drives have not yet reached the desired state.
		/// </summary>
		/// <param name="mask">masq to be filetered on status</param>
		/// <param name="reference">reference status to be matched</param>
		/// <param name="timeout">maximum time in ms</param>
		public void grpWaitAndStatusNotEqual( DsaStatus mask,  DsaStatus reference,  Int32 timeout)
		{
			// AND wait on inequality: every enabled drive's masked status must differ from the
			// reference.
			Dsa.checkError( DsaCIface.dsa_grp_wait_and_status_not_equal_s(handle, mask, reference, timeout));
		}
		public void grpWaitAndStatusNotEqual( DsaStatus mask,  DsaStatus reference)
		{
			Dsa.checkError( DsaCIface.dsa_grp_wait_and_status_not_equal_s(handle, mask, reference, -2));
		}
		public void grpWaitAndStatusNotEqual( DsaStatus mask,  DsaStatus reference,  Dsa.Handler handler,  object param)
		{
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_grp_wait_and_status_not_equal_a(handle, mask, reference, dsaPin.localDsaHandler,userRef));
		}
		public void grpWaitAndStatusNotEqual( DsaStatus mask,  DsaStatus reference,  Dsa.Handler handler)
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_grp_wait_and_status_not_equal_a(handle, mask, reference, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Waits until the masked status register matches the reference. The ORs all masked bits and compares the result to the reference status. If this is not successful, 
		/// the next device within the group is analyzed. If all devices within the group have been analyzed, but no device matched the reference status, 
		/// then the algorithm reenters waiting for socket-errors or states received from the drives.
		/// The function returns only after the specified amount of time, even if the drives have not yet reached the desired state.
		/// </summary>
		/// <param name="mask">masq to be filtered on status</param>
		/// <param name="reference">reference status to be matched</param>
		/// <param name="timeout">maximum time in ms</param>
		public void grpWaitORStatusEqual( DsaStatus mask,  DsaStatus reference,  Int32 timeout)
		{
			// OR wait: one matching drive is enough to end the wait.
			Dsa.checkError( DsaCIface.dsa_grp_wait_or_status_equal_s(handle, mask, reference, timeout));
		}
		public void grpWaitORStatusEqual( DsaStatus mask,  DsaStatus reference)
		{
			Dsa.checkError( DsaCIface.dsa_grp_wait_or_status_equal_s(handle, mask, reference, -2));
		}
		public void grpWaitORStatusEqual( DsaStatus mask,  DsaStatus reference,  Dsa.Handler handler,  object param)
		{
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_grp_wait_or_status_equal_a(handle, mask, reference, dsaPin.localDsaHandler,userRef));
		}
		public void grpWaitORStatusEqual( DsaStatus mask,  DsaStatus reference,  Dsa.Handler handler)
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_grp_wait_or_status_equal_a(handle, mask, reference, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Waits until the mask status bits are different from the reference status. The ORs all masked bits and compares the result to the reference status. 
		/// If the bits are not different in any device within the group, the the algorithm reenters waiting for socket-errors or states received from the drives.
		/// The function returns only after the specified amount of time, even if the drives have not yet reached the desired state.
		/// </summary>
		/// <param name="mask">masq to be filtered on status</param>
		/// <param name="reference">reference status to be matched</param>
		/// <param name="timeout">maximum time in ms</param>
		public void grpWaitORStatusNotEqual( DsaStatus mask,  DsaStatus reference,  Int32 timeout)
		{
			// OR wait on inequality: one drive whose masked status differs from the reference ends
			// the wait.
			Dsa.checkError( DsaCIface.dsa_grp_wait_or_status_not_equal_s(handle, mask, reference, timeout));
		}
		public void grpWaitORStatusNotEqual( DsaStatus mask,  DsaStatus reference)
		{
			Dsa.checkError( DsaCIface.dsa_grp_wait_or_status_not_equal_s(handle, mask, reference, -2));
		}
		public void grpWaitORStatusNotEqual( DsaStatus mask,  DsaStatus reference,  Dsa.Handler handler,  object param)
		{
			Int32 userRef = dsaPin.pin( handler , param );
			Dsa.checkError( DsaCIface.dsa_grp_wait_or_status_not_equal_a(handle, mask, reference, dsaPin.localDsaHandler,userRef));
		}
		public void grpWaitORStatusNotEqual( DsaStatus mask,  DsaStatus reference,  Dsa.Handler handler)
		{
			Int32 userRef = dsaPin.pin( handler , null );
			Dsa.checkError( DsaCIface.dsa_grp_wait_or_status_not_equal_a(handle, mask, reference, dsaPin.localDsaHandler,userRef));
		}
		/// <summary>
		/// Queries the status of the driver levels for all items within the group and performs a bit-wise OR on the result.
		/// </summary>
		/// <returns>the status composed of the bit-wise OR of the status-flags</returns>
		public DsaStatus grpGetOrStatus()
		{
			// A fresh status object is passed in and filled by the native call, then returned to
			// the caller.
			DsaStatus status = new DsaStatus();
			Dsa.checkError( DsaCIface.dsa_grp_get_or_status( handle, status));
			return( status );
		}
	}
}
