using System;
using System.Security.Cryptography;
using System.Text;

namespace Ralvero.Core.Types.Base.Serialization
{
	/// <summary>
	/// XML protected with DPAPI for the current Windows user (Base64 text), so only that user on
	/// that machine can read the file back.
	/// </summary>
	[Serializable]
	public class DPApiEncodedSerializer : EncodedSerializer
	{
		public new static object FromXmlStr(string encodedXml, Type type)
		{
			byte[] data = ProtectedData.Unprotect(System.Convert.FromBase64String(encodedXml), null, DataProtectionScope.CurrentUser);
			return FromPlainXml(Encoding.UTF8.GetString(data), type);
		}

		public new static object FromXmlFile(string fileNamePath, Type type)
		{
			return ReadFile(fileNamePath, type, FromXmlStr);
		}

		public override string ToXmlString()
		{
			byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(ToPlainXml()), null, DataProtectionScope.CurrentUser);
			return System.Convert.ToBase64String(data);
		}
	}
}
