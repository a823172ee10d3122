/*
 * Enum giving an ordering direction, with Ascending declared before Descending.
 */
namespace RalneVan.Leaderboards {

	public enum SortOrder { 
		Ascending, 
		Descending
	}


}
