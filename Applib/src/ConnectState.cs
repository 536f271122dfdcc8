/*
 * Connection states; Disconnected shares NotConnected's value 0, so both compare equal.
 */
namespace Applets
{
	public enum ConnectState
	{
		NotConnected = 0,
		Connecting = 1,
		Connected = 2,
		Error = 3,
		Disconnected = NotConnected,
		Reconnecting = 4
	}
}
