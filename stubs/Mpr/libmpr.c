/* Stand-in for Windows' mpr.dll (network drive connections), found by DllImport("mpr.dll") as
 * install/libmpr.so. This machine has no Windows network, so a share cannot be connected to a
 * drive letter: adding a connection answers ERROR_NO_NETWORK and cancelling one
 * ERROR_NOT_CONNECTED, as Windows does where the network is absent. */

#define ERROR_NOT_CONNECTED 2250
#define ERROR_NO_NETWORK 1222

int WNetAddConnection2(void *netResource, const char *password, const char *userName, int flags)
{
    (void)netResource; (void)password; (void)userName; (void)flags;
    return ERROR_NO_NETWORK;
}

int WNetCancelConnection2(const char *name, unsigned int flags, int force)
{
    (void)name; (void)flags; (void)force;
    return ERROR_NOT_CONNECTED;
}
