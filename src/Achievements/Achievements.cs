namespace RalneVan.Achievements
{
    /// <summary>
    /// Achievement known by its identifier.
    /// </summary>
    public interface IAchievement
    {
        string Identifier { get; }
    }

    public interface IAchievementListener
    {
        /**
         * Called when a new achievement has been revealed by server
         */
        void OnAchievementRevealed(IAchievement achievement);
        /**
         * Called when a new achievement has been completed
         */
        void OnAchievementUnlocked(IAchievement achievement);
        /**
         * Called when achievement progress has been updated
         * Only called after manual progress update (progress update originated from server does not trigger this callback)
         */
        void OnAchievementProgressUpdated(IAchievement achievement);
    }
}
