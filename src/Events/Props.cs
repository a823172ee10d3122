using System.Collections.Generic;

namespace RalneVan.Events
{
    /// <summary>
    /// Properties of one event, by name.
    /// </summary>
    public class Props : Dictionary<string, object>
    {
    }
}
