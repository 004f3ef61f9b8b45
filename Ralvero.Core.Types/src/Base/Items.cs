namespace Ralvero.Core.Types.Base
{
	/// <summary>
	/// Item helpers imported by the GUI settings (SettingUserGui.SequencesAndLive.cs); none is in use there, so it
	/// holds no member.
	/// </summary>
	public static class Items
	{
	}
}
