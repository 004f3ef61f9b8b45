namespace Ralvero.Core.Types.Reg.LocalMachine
{
    /// <summary>
    /// HKLM key paths of the runtime values (live tuning, statistics, remote control).
    /// </summary>
    public static class RalveroRegistryLocation
    {
        public const string SystemKey = @"SOFTWARE\RALVERO\SYSTEM";
        public const string Live = SystemKey + @"\Live";
        public const string DataBaseServerStatistics = SystemKey + @"\DataBaseServerStatistics";
        public const string DataBaseStatistics = SystemKey + @"\DataBaseStatistics";
        public const string RControl = SystemKey + @"\RControl";
    }
}
