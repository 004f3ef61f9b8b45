namespace Ralvero.Core.Net.Ntp
{
	// Leap indicator: the two high bits of the first NTP byte
	public enum _LeapIndicator
	{
		NoWarning,
		LastMinute61,
		LastMinute59,
		Alarm
	}

	// Association mode: the three low bits of the first NTP byte
	public enum _Mode
	{
		Unknown,
		SymmetricActive,
		SymmetricPassive,
		Client,
		Server,
		Broadcast
	}

	// Stratum: byte 1 of the NTP packet
	public enum _Stratum
	{
		Unspecified,
		PrimaryReference,
		SecondaryReference,
		Reserved
	}
}
