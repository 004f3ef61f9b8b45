using System;

namespace Ralvero.Core.Types
{
	/// <summary>
	/// A camera id as a list element of XML-serialized settings (filters, triggers, interface
	/// camera lists); -1 is unset.
	/// </summary>
	[Serializable]
	public class CameraId
	{
		public int cameraId = -1;
	}
}
