namespace RalneVan.Reachability {
	
	// Reachability Manager
	public interface IReachabilityManager{
		
		// check if a network is available
		bool IsNetworkAvailable();
		
		/// <summary>
		/// Determines whether the BRATETOR service is reachable.
		/// </summary>
		/// <returns><c>true</c> if reachable; otherwise, <c>false</c>.</returns>
		bool IsBratetorReachable();
		
		/// <summary>
		/// Determines whether the host at the specified url is reachable.
		/// </summary>
		/// <returns><c>true</c> if reachable; otherwise, <c>false</c>.</returns>
		bool IsHostReachable (string url);
	}
}
