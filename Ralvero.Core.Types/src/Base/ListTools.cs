using System;
using System.Collections.Generic;

namespace Ralvero.Core.Types.Base
{
	/// <summary>
	/// Lists stored as one separated string (';' unless told). Empty pieces are dropped on
	/// reading, so "" and null give an empty list; a null list throws on writing.
	/// </summary>
	public static class ListTools
	{
		public const char DefaultSeparator = ';';

		public static string StringListToString(List<string> list, char separator = DefaultSeparator)
		{
			return string.Join(separator.ToString(), list.ToArray());
		}

		public static List<string> StringListFromString(string str, char separator = DefaultSeparator)
		{
			List<string> list = new List<string>();
			if (str != null)
				list.AddRange(str.Split(new char[] { separator }, StringSplitOptions.RemoveEmptyEntries));
			return list;
		}

		public static string IntListToString(List<int> list, char separator = DefaultSeparator)
		{
			return string.Join(separator.ToString(), list.ToArray());
		}

		/// <summary>
		/// A piece that is not an integer throws.
		/// </summary>
		public static List<int> IntListFromString(string str, char separator = DefaultSeparator)
		{
			List<int> list = new List<int>();
			foreach (string s in StringListFromString(str, separator))
				list.Add(int.Parse(s.Trim()));
			return list;
		}
	}
}
