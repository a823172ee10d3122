namespace RalneVan.Login {
	/// <summary>
	/// A generic user profile that allows you to get information about a user.
	/// </summary>
	public interface IUserProfile {
		/// <summary>
		/// Gets the user's identifier.
		/// </summary>
		/// <value>
		/// The user's identifier.
		/// </value>
		string Id { get; }

		/// <summary>
		/// Gets the user's email address.
		/// </summary>
		/// <value>
		/// The email address.
		/// </value>
		string Email { get; }

		/// <summary>
		/// Gets the user's first name.
		/// </summary>
		/// <value>
		/// The first name.
		/// </value>
		string FirstName { get; }

		/// <summary>
		/// Gets the user's last name.
		/// </summary>
		/// <value>
		/// The last name.
		/// </value>
		string LastName { get; }

		/// <summary>
		/// Gets the user's username.
		/// </summary>
		/// <value>
		/// The username.
		/// </value>
		string Username { get; }

		/// <summary>
		/// Gets the user's gender.
		/// </summary>
		/// <value>
		/// The gender.
		/// </value>
		string Gender { get; }

		/// <summary>
		/// Gets the user's minimum age.
		/// </summary>
		/// <value>
		/// The minimum age.
		/// </value>
		int MinAge { get; }
		
		/// <summary>
		/// Gets the user's birthday day.
		/// </summary>
		/// <value>
		/// The birthday day.
		/// </value>
		int BirthdayDay { get; }

		/// <summary>
		/// Gets the user's birthday month.
		/// </summary>
		/// <value>
		/// Birthday month.
		/// </value>
		int BirthdayMonth { get; }

		/// <summary>
		/// Gets the user's birthday year.
		/// </summary>
		/// <value>
		/// The birthday year.
		/// </value>
		int BirthdayYear { get; }
	}
}
