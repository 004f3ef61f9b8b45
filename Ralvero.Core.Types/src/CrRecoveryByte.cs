/*
 * Converts computer roles between the ComputerType enum and its exact member names, and groups
 * fixed software name strings in SoftwareNames. The Count member marks the end of the real roles,
 * so the string lookup walks every value below it and falls back to Unknown when nothing matches.
 */
using System.Windows.Forms;
using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types
{
	public class Computer
	{

		public enum ComputerType
		{
			Analyser,
			AnalyserSpare,
			Server,
			Recorder,
			XCam,
			SmartCam,
			Unknown,
			/// <summary>
			/// Count is the loop bound for the roles, and StringToComputerType never returns it, so
			/// the text "Count" maps to Unknown.
			/// </summary>
			Count
		};

		public static string ComputerTypeToString(ComputerType cmpType)
		{
			return cmpType.ToString();
		}

		public static ComputerType StringToComputerType(string strCmpType)
		{
			try
			{
				// Matching is exact and case-sensitive. For example, "Server" gives Server, while
				// "server" or null gives Unknown.
				for (ComputerType cmpType = ComputerType.Analyser; cmpType < ComputerType.Count; cmpType++)
				{
					if (cmpType.ToString() == strCmpType)
						return cmpType;
				}
				return ComputerType.Unknown;
			}
			catch
			{
				return ComputerType.Unknown;
			}
		}
	}

    public class SoftwareNames
    {
        public const string ConfigName = "MediaConfig";
        public const string LoginName = "Login";
        public const string MonitorName = "Monitor";
        public const string SoftwareWS_Ligth = "WS_Ligth";
        public const string MultiConfigName = "MultiConfig";
        public const string MultiConfigMeasurementName = "MultiConfigMeasurement";
        public const string Player24HName = "Player24H";
        public const string MediaRelayName = "MediaRelay";
        public const string DaiToSivName = "DaiToSiv";
        public const string VideoIpWall = "VideoIpWall";
        public const string LiveRtspActiveXName = "LiveRtspActiveX";
        public const string LprWebUI = "LprWebUI";
    }
}
