using UnityEngine;

namespace RalneVan.Login {
	/// <summary>
	/// Defines an interface that wraps the login functionality.
	/// </summary>
	public interface ILoginManager {
		
		/// <summary>
		/// Initializes the login manager.
		/// </summary>
		/// <param name="listener">Listener to notify of user login and logout events.</param>
		void Init(ILoginListener listener);

		/// <summary>
		/// Returns an ITask that allows the caller to follow the Facebook login.
		/// </summary>
        /// <returns>The login task.</returns>
        /// <param name="userAccessToken">The Facebook user access token.</param>
        ITask LoginWithFacebook(string userAccessToken);
		
		/// <summary>
		/// Logs the user out.
		/// </summary>
		void Logout();
		
		/// <summary>
		/// Checks if the user is logged in.
		/// </summary>
		/// <returns><c>true</c> if the user is logged in; otherwise, <c>false</c>.</returns>
		bool IsLoggedIn();
		
		/// <summary>
		/// Gets the user profile. 
		/// </summary>
		/// <returns>The user profile.</returns>
		IUserProfile GetUserProfile();
		
		/// <summary>
		/// Returns an ITask that downloads the user's avatar.
		/// </summary>
		/// <returns>The download task.</returns>
		ITask<Texture2D> DownloadAvatar();		

	}
}
