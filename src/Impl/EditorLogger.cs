/*
 * Passes each message straight to the engine's Debug log, warning and error calls; the threshold,
 * starting at Verbose, is only stored and returned here.
 */
namespace RalneVan.Impl
{
    /// <summary>
    /// The editor's ILogger, writing through Unity's Debug.
    /// </summary>
    internal class EditorLogger : ILogger
    {
        private LogLevel _threshold = LogLevel.Verbose;

        public LogLevel GetThreshold()
        {
            return _threshold;
        }

        public void SetThreshold(LogLevel level)
        {
            _threshold = level;
        }

        public void Debug(string message)
        {
            UnityEngine.Debug.Log(message);
        }

        public void Warning(string message)
        {
            UnityEngine.Debug.LogWarning(message);
        }

        public void Error(string message)
        {
            UnityEngine.Debug.LogError(message);
        }
    }
}
