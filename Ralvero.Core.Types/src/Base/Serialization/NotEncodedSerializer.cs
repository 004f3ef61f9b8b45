using System;

namespace Ralvero.Core.Types.Base.Serialization
{
	/// <summary>
	/// Plain XML: the file is the serialized object as it is.
	/// </summary>
	[Serializable]
	public class NotEncodedSerializer : EncodedSerializer
	{
		public new static object FromXmlStr(string xml, Type type)
		{
			return FromPlainXml(xml, type);
		}

		public new static object FromXmlFile(string fileNamePath, Type type)
		{
			return ReadFile(fileNamePath, type, FromXmlStr);
		}

		public override string ToXmlString()
		{
			return ToPlainXml();
		}
	}
}
