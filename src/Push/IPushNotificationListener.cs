/*
 * Callback that receives each incoming push notification as string key-value pairs.
 */
using System.Collections.Generic;

namespace RalneVan.Push {

	public interface IPushNotificationListener {
		
		//handle incoming notification message
		void OnNotificationReceived (IDictionary<string, string> message );
		
	}
	
}
