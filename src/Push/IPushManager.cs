namespace RalneVan.Push{

	/// <summary>
	/// Defines an interface that manages push notifications.
	/// </summary>
	public interface IPushManager {
		
		// initiates push notification manager
		ITask Init (string senderId, IPushNotificationListener listener );
		
		// subscribe to push channels
		ITask Subscribe (params string [] channels );
		
	}
}
