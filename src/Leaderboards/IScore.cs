/*
 * Read-only view of one ranked score: the player's name and id, the value, rank, date and avatar
 * URLs.
 */
using System;

namespace RalneVan.Leaderboards {

	public interface IScore{

		string Player { get; }
	
		string PlayerUid { get; }
	
		float Value { get; }
	
		long Rank { get; }
	
		DateTime Date { get; }
	
		string AvatarURL { get; }
	
		string AvatarThumbURL { get; }
	}
}
