using System;
using System.Linq;
using System.Runtime.InteropServices;      //This is required to deal with the DLL.

namespace Applets
{
    /// <summary>
    /// Maps and unmaps drive letters through the Win32 MPR functions.
    /// </summary>
    public static class Drives
    {
        //Structure used to pass information to WNetAddConnection2.
        [StructLayout(LayoutKind.Sequential)]
        private struct NETRESOURCE
        {
            /// <summary>
            /// Fields are marshalled by position into the Win32 NETRESOURCE, so their order and the
            /// sequential layout must not change.
            /// </summary>
            public ResourceScope oResourceScope;
            public ResourceType oResourceType;
            public ResourceDisplayType oDisplayType;
            public ResourceUsage oResourceUsage;
            public string sLocalName;
            public string sRemoteName;
            public string sComments;
            public string sProvider;
        }

        //Friendly names of the fields in the NETRESOURCE structure.
        private enum ResourceScope : int
        {
            /// <summary>
            /// These values mirror the Win32 constants. Only RESOURCETYPE_DISK is used here.
            /// </summary>
            RESOURCE_CONNECTED = 1,
            RESOURCE_GLOBALNET = 2,
            RESOURCE_REMEMBERED = 3,
            RESOURCE_RECENT = 4,
            RESOURCE_CONTEXT = 5
        }

        private enum ResourceType : int
        {
            RESOURCETYPE_ANY = 0,
            RESOURCETYPE_DISK = 1,
            RESOURCETYPE_PRINT = 2,
            RESOURCETYPE_RESERVED = 3
        }
        private enum ResourceUsage : int
        {
            RESOURCEUSAGE_CONNECTABLE = 1, RESOURCEUSAGE_CONTAINER = 2, RESOURCEUSAGE_NOLOCALDEVICE = 4, RESOURCEUSAGE_SIBLING = 8, RESOURCEUSAGE_ATTACHED = 16
        }
        private enum ResourceDisplayType : int
        {
            RESOURCEDISPLAYTYPE_GENERIC = 0,
            RESOURCEDISPLAYTYPE_DOMAIN = 1,
            RESOURCEDISPLAYTYPE_SERVER = 2,
            RESOURCEDISPLAYTYPE_SHARE = 3,
            RESOURCEDISPLAYTYPE_FILE = 4,
            RESOURCEDISPLAYTYPE_GROUP = 5,
            RESOURCEDISPLAYTYPE_NETWORK = 6,
            RESOURCEDISPLAYTYPE_ROOT = 7,
            RESOURCEDISPLAYTYPE_SHAREADMIN = 8,
            RESOURCEDISPLAYTYPE_DIRECTORY = 9,
            RESOURCEDISPLAYTYPE_TREE = 10,
            RESOURCEDISPLAYTYPE_NDSCONTAINER = 11
        }


        //Declaration for the WNetAddConnection2 function. This function will map the drive.
        [DllImport("mpr.dll", EntryPoint = "WNetAddConnection2")]
        static extern int WNetAddConnection2(ref NETRESOURCE oNetworkResource,
                                        string sPassword,
                                        string sUserName,
                                        int iFlags);

        //Declaration for the WNetCancelConnection2 function. This function will disconnect the
        //mapped drive from the shared directory.
        [DllImport("mpr.dll", EntryPoint = "WNetCancelConnection2")]
        static extern int WNetCancelConnection2(string sLocalName,
                                        uint iFlags,
                                        int iForce);

        /// <summary>
        /// Map a share drive to local drive letter
        /// </summary>
        /// <param name="sDriveLetter">Local drive letter</param>
        /// <param name="sNetworkPath">Network path</param>
        /// <returns>True if mapping was done successfully else return false</returns>
        public static bool MapDrive(string sDriveLetter, string sNetworkPath)
        {
            // Trailing backslashes are removed, so "\\server\share\" is passed as
            // "\\server\share".
            string sRemoveSlash = sNetworkPath.TrimEnd(new char[] { '\\' });

            //New NETRESOURCE passed into WNetAddConnection2.
            NETRESOURCE oResource = new NETRESOURCE();

            //Fill in all the neccessary fields.
            oResource.oResourceType = ResourceType.RESOURCETYPE_DISK;
            // The letter is passed without a colon, so "Z" becomes "Z:".
            oResource.sLocalName = sDriveLetter + ":";
            oResource.sRemoteName = sRemoveSlash;

            //Map the drive.
            if (WNetAddConnection2(ref oResource, null, null, 0) != 0)
                return false;
            // A zero result code is confirmed by checking that the letter is among the
            // logical drives.
            return IsDriveMapped(sDriveLetter);
        }


        /// <summary>
        ///  to disconnect the drive
        /// </summary>
        /// <param name="sDriveLetter">Local drive letter</param>
        public static int DisconnectDrive(string sDriveLetter, bool bForceDisconnect = true)
        {
            // The Win32 result code is returned as is, and 0 means success. A forced cancel drops
            // the connection even with open files.
            if (bForceDisconnect)
                return WNetCancelConnection2(sDriveLetter + ":", (uint)0, 1);
            else
                return WNetCancelConnection2(sDriveLetter + ":", (uint)0, 0);
        }

        /// <summary>
        /// determine if the drive has been mapped
        /// </summary>
        /// <param name="sDriveLetter">local drive letter</param>
        /// <returns>true if the drive letter is present</returns>
        public static bool IsDriveMapped(string sDriveLetter)
        {
            string[] arrDrivesInUse = System.Environment.GetLogicalDrives();

            foreach (string sCheckDrive in arrDrivesInUse)
            {
                // The comparison is case-sensitive against entries like "C:\", so the letter must
                // be a single uppercase character.
                if (sDriveLetter + ":\\" == sCheckDrive.ToString())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// get an unused drive letter 
        /// </summary>
        /// <returns>empty if not found else first empty found</returns>
        public static string GetUnusedDrive()
		{
			// Only Z, Y and X are tried, in that order. If all three are present, the result is
			// the empty string.
			string ReturnValue = "";
			if (IsDriveMapped("Z") == false) ReturnValue = "Z";
			else
			{
				if (IsDriveMapped("Y") == false) ReturnValue = "Y";
				else
				{
					if (IsDriveMapped("X") == false) ReturnValue = "X";
				}
			}
			return ReturnValue;
		}
	}
}
