using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Base.Serialization
{
	/// <summary>
	/// Base of the file serializers: the object is written by XmlSerializer and the XML text is
	/// encrypted with the default Cryptography key (Base64 text). Subclasses change only the
	/// encoding, through ToXmlString and their own FromXmlStr/FromXmlFile.
	/// </summary>
	[Serializable]
	public class EncodedSerializer
	{
		/// <summary>
		/// File last read or written; not part of the XML.
		/// </summary>
		[XmlIgnore]
		public string FileName = "";

		/// <summary>
		/// Deserialization from an encoded xml string
		/// </summary>
		public static object FromXmlStr(string encodedXml, Type type)
		{
			return FromPlainXml(Cryptography.DecryptString(encodedXml), type);
		}

		/// <summary>
		/// Deserialization from an encoded xml file; errors are left to the caller.
		/// </summary>
		public static object FromXmlFile(string fileNamePath, Type type)
		{
			return ReadFile(fileNamePath, type, FromXmlStr);
		}

		/// <summary>
		/// The encoded text that ToXmlFile writes.
		/// </summary>
		public virtual string ToXmlString()
		{
			return Cryptography.EncryptString(ToPlainXml());
		}

		/// <summary>
		/// Writes ToXmlString to the file; false when it cannot be written.
		/// </summary>
		public bool ToXmlFile(string fileNamePath)
		{
			try
			{
				System.IO.File.WriteAllText(fileNamePath, this.ToXmlString());
				this.FileName = fileNamePath;
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// UTF-8 XML of the runtime type, as it stands before any encoding.
		/// </summary>
		protected string ToPlainXml()
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = new UTF8Encoding(false);
			settings.Indent = true;
			using (MemoryStream ms = new MemoryStream())
			{
				using (XmlWriter writer = XmlWriter.Create(ms, settings))
				{
					new XmlSerializer(this.GetType()).Serialize(writer, this);
				}
				return Encoding.UTF8.GetString(ms.ToArray());
			}
		}

		protected static object FromPlainXml(string xml, Type type)
		{
			using (StringReader reader = new StringReader(xml))
			{
				return new XmlSerializer(type).Deserialize(reader);
			}
		}

		protected static object ReadFile(string fileNamePath, Type type, Func<string, Type, object> fromXmlStr)
		{
			EncodedSerializer obj = (EncodedSerializer)fromXmlStr(System.IO.File.ReadAllText(fileNamePath), type);
			obj.FileName = fileNamePath;
			return obj;
		}
	}
}
