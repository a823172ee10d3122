using System.Collections.Generic;

namespace RalneVan.Leaderboards
{
    /// <summary>
    /// GetLeaderboards returns the cached list and does not contact the server.
    /// </summary>
    public interface ILeaderboardManager
    {
        /**
         * Request leaderboards from server. Leaderboards will be cached until refreshed again.
         * @see RequestLeaderboards
         */
        ITask<IEnumerable<ILeaderboard>> RequestLeaderboards();

        /**
         * @return List of locally cached leaderboards
         * @see RequestLeaderboards
         */
        IEnumerable<ILeaderboard> GetLeaderboards();

        /**
         * Report score so that is is transmitted to all active leaderboards
         * If leaderboards param is NULL, all active leaderboards will receive this score
         * If leaderboards param is not NULL, those leaderboards will receive this score
         * No need to specify active leaderboard here, this method will filter active ones out
         */
        ITask ReportScoreToLeaderboards(float score, IEnumerable<ILeaderboard> leaderboards);
    }

    /// <summary>
    /// Each leaderboard's scores are requested from the server when needed.
    /// </summary>
    public interface ILeaderboard
    {
        string Identifier { get; }

        /**
         * @return Best score for logged in player in selected leaderboard
         */
        ITask<IScore> RequestBestPlayerScore();

        /**
         * Request scores - only top scores or the ones bounded by given ranks
         */
        ITask<IEnumerable<IScore>> RequestScores(long rankFrom = -1, long rankTo = -1);
    }
}
