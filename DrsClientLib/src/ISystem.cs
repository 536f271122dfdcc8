namespace DrsClientLib
{
	public interface ISystem
	{
		string Name { get; }
		void InitSystem();
		void Connect();
		void Disconnect();
		void Shutdown();
	}

	/// <summary>
	/// Receives parsed messages from MessageParser.
	/// </summary>
	public interface IMessageHandler
	{
		// DMI message from DRS
		void OnDmi(int senderId, double dmiMeter);

		// GPS message from DRS
		void OnGps(int senderId, DraleTra.GpsMessage gpsMessage);

		// Handles any other message
		void OnMessage(DraleTra.Message message);
	}
}
