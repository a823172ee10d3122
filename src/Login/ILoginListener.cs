namespace RalneVan.Login {

	/// <summary>
	/// Defines a callback interface to be implemented by a listener interested in handling events from the login manager.
	/// </summary>
	public interface ILoginListener {
		
		/// <summary>
		/// This method is called when the user has successfully logged in.
		/// </summary>
		/// <param name="userProfile">The user's profile.</param>
		void OnUserLoggedIn (IUserProfile userProfile);
		
		/// <summary>
		/// This method is called when the user has successfully logged out.
		/// </summary>
		void OnUserLoggedOut();
		
		/// <summary>
		/// This method is called when the user has failed to log in for one reason or another.
		/// </summary>
		/// <param name="errorMessage">A human-readable message explaining the reason of the failure.</param>
		void OnLoginFailed(string errorMessage);
	}
}
