using System.Reflection;

// The About box (Application.ProductVersion) and the log lines show this version; the same as the
// desktop program Telvonex.Software.APVD.Desktop.
[assembly: AssemblyVersion("2.2.0.0")]
