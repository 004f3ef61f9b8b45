using System.Reflection;

// The About box (Application.ProductVersion) and the log lines show this version; the same as the
// library parts (007, 022).
[assembly: AssemblyVersion("2.2.0.0")]
