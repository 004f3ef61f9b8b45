using System.Reflection;

// The About box (Application.ProductVersion) and the log lines show this version; the same as the
// libraries Ralvero.Core.Controls.Bitmaps and Ralvero.Core.CameraDevice.
[assembly: AssemblyVersion("2.2.0.0")]
