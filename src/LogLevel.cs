/*
 * Ordered levels; Log compares their numeric values, lowest most verbose.
 */
namespace RalneVan
{
    public enum LogLevel
    {
        Verbose = 0,
        Debug = 1,
        Info = 2,
        Warn = 3,
        Error = 4,
        Mute = 5
    }
}
