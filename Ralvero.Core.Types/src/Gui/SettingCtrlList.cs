/*
 * Holds a list of SettingCtrl entries, loads and saves it as XML, and looks settings up by
 * category and name. An entry whose type is List<SettingCtrl> counts as a nested group whose value
 * is searched in turn.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

using Ralvero.Core.Syst;


namespace Ralvero.Core.Types.Gui
{
	/// <summary>
	/// List of settings, with the order of the setting columns.
	/// </summary>
	[Serializable]
	public class SettingCtrlList
	{
		public enum COLUMNS
		{
			CATEGORY ,
			NAME ,
			VALUE ,
			TYPE ,
			/// <summary>
			/// Kept last so its value equals the number of columns before it, four here.
			/// </summary>
			COLUMNS_COUNT			// !!!!!! ALWAYS LAST !!!!!!
		}
		public List<SettingCtrl> _list = new List<SettingCtrl> ();

		public SettingCtrlList () 
		{
		}
	
		public static SettingCtrlList SettingCtrlListFromXmlStr (string xmlSettings)
		{
			try 
			{
				// Null, empty or unparsable XML all give an empty list instead of an error.
				if (xmlSettings == null || xmlSettings == "")
					return new SettingCtrlList ();

				XmlSerializer s = new XmlSerializer (typeof (SettingCtrlList));
				StringReader reader = new StringReader (xmlSettings);

				return (SettingCtrlList) s.Deserialize (reader);
			}
			catch { return new SettingCtrlList (); }
		}

		public object GetSetting (SettingCtrl.Category category, string name)
		{
			 return GetSetting (this._list, category, name);
		}

		public string GetStringSetting (SettingCtrl.Category category, string name)
		{
			return (string) GetSetting (this._list, category, name);
		}

		public int GetIntSetting (SettingCtrl.Category category, string name)
		{
			// A missing setting yields null. Unboxing null to int throws, as does a stored value
			// of another type, and nothing catches it here.
			return (int) GetSetting (this._list, category, name);
		}

		public bool GetBooleanSetting (SettingCtrl.Category category, string name)
		{
			return (bool) GetSetting (this._list, category, name);
		}

		private object GetSetting (List<SettingCtrl> searchList, SettingCtrl.Category category, string name)
		{
			try
			{
				// Try to get the setting
				for (int i= 0; i < searchList.Count; i++)
				{
					// SettingCtrl does not serialize its type field, so in a list loaded from XML
					// this branch is not taken and entries match only by category and name.
					if (searchList [i].type == searchList.GetType ())
					{
						// Depth-first: a group is searched fully before later siblings. A null
						// result moves on to the next entry, and a value that is not a
						// List<SettingCtrl> throws, so the catch returns null for the whole
						// search.
						object val = this.GetSetting ((List<SettingCtrl>) searchList [i].value, category, name);

						if (val != null)
							return val;
						else
							continue;
					}
					else if (searchList [i].category == category && searchList [i].name.CompareTo (name) == 0)
						return searchList [i].value;
				}
				return null;
			}
			catch { return null; }
		}

		/// <summary>
		/// Serializes the current instance into an XML string.
		/// </summary>
		/// <returns>XML string.</returns>
		public string ToXmlString ()
		{
			StringWriter writer = new StringWriter ();
			XmlSerializer serializer = new XmlSerializer (this.GetType ());

			serializer.Serialize (writer, this);

			return writer.ToString ();
		}
	}
}
