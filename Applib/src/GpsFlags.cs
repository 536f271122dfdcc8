/*
 * Status codes where Ok is 0 and Timeout is 9.
 */
namespace Applets
{
    public enum GpsFlags
    {
        Ok = 0,
        Timeout = 9
    }
}
