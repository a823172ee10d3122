using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The editor's platform assembly, found by Platform through this GUID.
[assembly: Guid("05a9ed06-7210-498e-a7ba-97c40d3f6f6c")]
[assembly: InternalsVisibleTo("RalneVan.Tests")]
