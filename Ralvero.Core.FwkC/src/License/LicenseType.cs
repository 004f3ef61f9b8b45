namespace Ralvero.Core.FwkC.License;
/// <summary>
/// Type de licence
/// </summary>
public class LicenseType {
    public const string Trial = "TRIAL";
    public const string Permanent = "PERMANENT";
    public const string Leasing = "LEASING";
}
