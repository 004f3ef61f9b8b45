using System;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types
{
	/// <summary>
	/// Free text (incident comment, note) kept in its Base64 form (Compression.UTF8_To_CTBase64)
	/// so XML and database fields carry any character; ToString gives the plain text.
	/// </summary>
	[Serializable]
	public class EncodedString
	{
		public string strBase64 = "";

		public override string ToString()
		{
			return Compression.CTBase64_To_UTF8(strBase64 ?? "");
		}
	}
}
