using System;
using System.IO;
using System.Xml.Serialization;

using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Gui
{
	/// <summary>
	/// Enclose the value of a setting.
	/// </summary>
	[Serializable]
	public class SettingCtrl
	{
		/// <summary>
		/// CategoryCount is the only member, so every setting uses it as its category.
		/// </summary>
		public enum Category
		{
			CategoryCount
		}


		/// <summary>
		/// A setting is found by category and name together. Type tells the list whether value
		/// holds a nested List&lt;SettingCtrl&gt;.
		/// </summary>
		public SettingCtrl.Category	category;
		public string				name = "";
		[XmlIgnore]
		public System.Type			type;
		public object				value;
		public string				help = "";

		/// <summary>
		/// Parameterless constructor kept for XmlSerializer, which needs one to build instances.
		/// </summary>
		public SettingCtrl ()
		{
		}

		/// <summary>
		/// Only plain field assignment happens here. Help keeps its empty default.
		/// </summary>
		public SettingCtrl (SettingCtrl.Category category, string name, object value, System.Type type)
		{
			try
			{
				this.category	= category;
				this.name		= name;
				this.value		= value;
				this.type		= type;
			}
			catch (SystemException e) { CError.Show (e); }
		}

		/// <summary>
		/// Deserializes the XML into an instance.
		/// </summary>
		/// <param name="xmlSettings">Serealized XML string.</param>
		/// <returns>Instance of the class populated with the XML.</returns>
		public static SettingCtrl SettingCtrlFromXmlStr (string xmlSettings)
		{
			try 
			{
				// Null, empty or unreadable XML all give a fresh empty instance. Callers cannot
				// tell a parse failure from missing input.
				if (xmlSettings == null || xmlSettings == "")
					return new SettingCtrl ();

				XmlSerializer	s = new XmlSerializer (typeof (SettingCtrl));
				StringReader	reader = new StringReader (xmlSettings);

				return (SettingCtrl) s.Deserialize (reader);
			}
			catch { return new SettingCtrl (); }
		}

		/// <summary>
		/// Serializes the current instance into an XML string.
		/// </summary>
		/// <returns>XML string.</returns>
		public string ToXmlString ()
		{
			StringWriter		writer = new StringWriter ();
			XmlSerializer		serializer = new XmlSerializer (this.GetType ());

			// Serialisation errors are not caught and reach the caller.
			serializer.Serialize (writer, this);

			return writer.ToString ();
		}

		/// <summary>
		/// When no member name matches, the result is CategoryCount, the same value every setting
		/// already holds.
		/// </summary>
		public static Category StringToCategory (string strCategory)
		{
			for (Category c = Category.CategoryCount; (int) c < 0; c++)
				if (c.ToString ().CompareTo (strCategory) == 0)
					return c;

			return Category.CategoryCount;
		}
	}
}
