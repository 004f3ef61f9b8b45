using System;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types
{
	/// <summary>
	/// Camera name kept in its Base64 form (Compression.UTF8_To_CTBase64), so any text survives
	/// XML and file names. The constructor takes the plain name or its Base64 form; ToString gives
	/// the plain name. Equality compares the stored form.
	/// </summary>
	[Serializable]
	public class CameraName
	{
		public const string STR_UNKNOWN = "?";

		public string strCameraNameBase64 = Compression.UTF8_To_CTBase64(STR_UNKNOWN);

		public static CameraName UNKNOWN() { return new CameraName(STR_UNKNOWN); }

		public CameraName()
		{
		}

		public CameraName(string cameraName)
		{
			strCameraNameBase64 = Compression.UTF8_To_CTBase64(cameraName ?? "");
		}

		public static bool operator ==(CameraName a, CameraName b)
		{
			if ((object)a == null || (object)b == null) return (object)a == (object)b;
			return a.strCameraNameBase64 == b.strCameraNameBase64;
		}

		public static bool operator !=(CameraName a, CameraName b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return this == (obj as CameraName);
		}

		public override int GetHashCode()
		{
			return (strCameraNameBase64 ?? "").GetHashCode();
		}

		public override string ToString()
		{
			return Compression.CTBase64_To_UTF8(strCameraNameBase64 ?? "");
		}
	}
}
