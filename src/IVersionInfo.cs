/*
 * Version, revision, branch and build strings, plus a ToString declaration.
 */
namespace RalneVan
{
    public interface IVersionInfo
    {
        string Version { get; }
        string Revision { get; }
        string Branch { get; }
        string Build { get; }
        string ToString();
    }
}
