/*
 * Four time windows declared from Daily through Weekly and Monthly to Overall.
 */
namespace RalneVan.Leaderboards {

	public enum TimeScope { 
		Daily, 
		Weekly,
		Monthly,
		Overall
	}


}
