namespace Ralvero.Core.Types.Reg.LocalMachine
{
    /// <summary>
    /// HKLM key paths of the configuration values read by the Reg.LocalMachine classes.
    /// </summary>
    public static class StConfigKey
    {
        public const string SystemKey = @"SOFTWARE\RALVERO\SYSTEM";
        public const string SnmpKey = SystemKey + @"\SNMP";
        public const string ActiveXKey = SystemKey + @"\ActiveX";
        public const string AlternativeKey = SystemKey + @"\AlternativeIpAddress";
    }
}
