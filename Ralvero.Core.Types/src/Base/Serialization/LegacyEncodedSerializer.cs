using System;

namespace Ralvero.Core.Types.Base.Serialization
{
	/// <summary>
	/// The former single-file format: the whole object encoded with the EncodedSerializer
	/// encoding (default Cryptography key). Kept to read files written before settings and
	/// credentials were split.
	/// </summary>
	[Serializable]
	public class LegacyEncodedSerializer : EncodedSerializer
	{
	}
}
