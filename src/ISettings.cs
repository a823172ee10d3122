/*
 * Internal read-only view of a URL and two tokens.
 */
namespace RalneVan
{
    internal interface ISettings
    {
        string URL { get; }
        string ApiToken { get; }
        string PushToken { get; }
    }
}
