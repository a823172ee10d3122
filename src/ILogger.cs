/*
 * Platform logger contract with a settable LogLevel threshold and three message levels.
 */
namespace RalneVan
{
    public interface ILogger
    {
        LogLevel GetThreshold();
        void SetThreshold(LogLevel level);
        void Debug(string message);
        void Warning(string message);
        void Error(string message);
    }
}
