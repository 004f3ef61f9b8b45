/*
 * Converts lists of objects to and from delimited text files by reflecting over their public
 * properties. CreateCsvFileFromObjectList writes a header of property names from the first object,
 * then one row per object, with special text forms for dates, addresses and stream settings.
 * GetObjectListFromCsvFile reads such a file back. It accepts the file only if the header names
 * match the target type's properties one for one, in order. It then builds one instance per
 * non-blank row, converting each field by property type, and splits rows with SplitCsvLine so
 * quoted fields keep embedded separators and quotes.
 */
using Ralvero.Core.Types.Base;
using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Types.Streams;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Reflection;

namespace Ralvero.Core.Types
{
	public class Csv
	{
		/// <summary>
		/// Create a CSV file based on a defined object and its child property objects
		/// </summary>
		/// <param name="fileName">the name of the file to be created</param>
		/// <param name="objectList">the object to be converted</param>
		/// <param name="separator">the separator for the property in the CSV (Default better not be changed, use it as example)</param>
		/// <returns></returns>
		public static bool CreateCsvFileFromObjectList(string fileName, List<object> objectList, string separator)
		{
			if(objectList == null || objectList.Count == 0)
				return false;
			
			StreamWriter sw = System.IO.File.CreateText(fileName);
			string head = null;
			// The header comes only from the first object's type, so every later row is assumed to
			// have the same property order.
			foreach(PropertyInfo pi in objectList[0].GetType().GetProperties())
			{
				if (pi != null)
				{
					if(head == null)
						head = pi.Name;
					else
						head = head + separator + pi.Name;
				}
			}
			if(head == null)
				return false;
			sw.WriteLine(head);
			
			foreach(object o in objectList)
			{
				string line = null;
				foreach(PropertyInfo pi in o.GetType().GetProperties())
				{
					if (pi != null)
					{
						if(line == null)
							line = "";
						else
							line += separator;
													
						object prop = pi.GetValue(o, null);
						// Null and DBNull values leave the field empty, but the separator has
						// already been added, so column positions are kept.
						if(prop != null && prop.GetType() != System.DBNull.Value.GetType())
						{
							if(prop.GetType() == DateTime.Now.GetType())
								line += DateTimeConv.DateTimeToStringNoMSec((System.DateTime)prop);
							else if(prop.GetType() == typeof(EqtAddress))
								line += ((EqtAddress)prop).ToLogString();
							else if(prop.GetType() == typeof(StreamSettings))
								line += WebUtility.HtmlDecode(((StreamSettings)prop).ToXmlString());
							else
							{
								// Line breaks are removed, because a value spanning lines would
								// split one record across several rows when read back.
								string text = prop.ToString().Replace("\r\n", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty);
								// Quoting happens only when the text contains the separator's
								// first character or starts with a quote. With ";" as separator,
								// x;y is written as "x;y", while say "hi" stays unchanged.
								if((!string.IsNullOrEmpty(separator) && text.IndexOf(separator[0]) >= 0) || text.StartsWith("\""))
									text = "\"" + text.Replace("\"", "\"\"") + "\"";
								line += text;
							}
						}
					}
				}
				
				if(line != null)
					sw.WriteLine(line);
			}
			
			sw.Close();
			
			return true;
		}

		/// <summary>
		/// Gets the object list from CSV file.
		/// </summary>
		/// <param name="fileName">The filename.</param>
		/// <param name="objectType">Type of the object.</param>
		/// <param name="separator">The separator.</param>
		/// <returns></returns>
		public static List<object> GetObjectListFromCsvFile(string fileName, Type objectType, string separator)
		{
			
			string[] file;
			try
			{
				string content = "";
				using (FileStream fileStreamContent = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					using (StreamReader readerContent = new StreamReader(fileStreamContent))
					{
						content = readerContent.ReadToEnd();
					}
				}
				// The file is split on carriage returns only, after CRLF is folded to CR, so a
				// file that uses bare LF endings reads as a single line.
				file = content.Replace("\r\n", "\r").Split('\r');
			}
			catch
			{
				return null;
			}

			// A file needs a header and at least one more line, or null is returned.
			if(file.Length <= 1)
			{
				return null;
			}

			string[] prop = null;
			try
			{
				// The header is split on the separator's first character without quote handling.
				// Its names must equal the type's property names in the same order.
				prop = file[0].Split(separator[0]);
				if (objectType.GetProperties().Length != prop.Length)
				{
					return null;
				}
				for (int i = 0; i < objectType.GetProperties().Length; i++)
				{
					if (objectType.GetProperties()[i] == null 
						|| objectType.GetProperties()[i].Name != prop[i])
					{
						return null;
					}
				}
			}
			catch
			{
				return null;
			}

			List<object> objects = new List<object>();

			try
			{
				for (int j = 1; j < file.Length; j++)
				{
					// Blank rows are skipped, so the trailing empty piece left by a final line
					// break creates no object.
					if(file[j].Trim() != "")
					{
						string[] val = SplitCsvLine(file[j], separator[0]);
						if(val.Length == 0)
							continue;

						object o = Activator.CreateInstance(objectType);
						for (int i = 0; i < o.GetType().GetProperties().Length; i++)
						{
							// Each property is set inside its own catch. A field that fails to
							// parse, or is missing because the row is short, leaves that property
							// at its default while the others are still filled.
							try
							{
								PropertyInfo p2 = o.GetType().GetProperties()[i];

								if(p2.PropertyType == 0.GetType())
									p2.SetValue(o, Int32.Parse(val[i]), null);
								else if(p2.PropertyType == "".GetType())
									p2.SetValue(o, val[i], null);
								else if(p2.PropertyType == typeof(EqtAddress))
									p2.SetValue(o, new EqtAddress(val[i]), null);
								else if(p2.PropertyType == typeof(DateTime))
									p2.SetValue(o, DateTimeConv.StringToDateTime(val[i]), null);
								else if(p2.PropertyType == typeof(bool))
									p2.SetValue(o, bool.Parse(val[i]), null);
								else if(p2.PropertyType == typeof(double))
									p2.SetValue(o, double.Parse(val[i]), null);
								else if(p2.PropertyType == typeof(long))
									p2.SetValue(o, long.Parse(val[i]), null);
								else if(p2.PropertyType == typeof(StreamSettings))
								{
									string newValue = val[i];
									// SplitCsvLine has already unquoted quoted fields, so this
									// only strips quotes that remain. Ampersands are then
									// re-escaped, because the writer HTML-decoded the settings
									// text.
									if(newValue.StartsWith("\""))
									{
										newValue = System.Text.RegularExpressions.Regex.Replace(newValue, "^\"|\"$", "");
										newValue = newValue.Replace("\"\"", "\"");
									}
									newValue = newValue.Replace("&", "&amp;");

									p2.SetValue(o, new StreamSettings(newValue), null);
								}
								else if (p2.PropertyType == typeof(StreamType))
								{
									p2.SetValue(o, new StreamType(val[i]));
								}
								else
								{
									Type t2 = p2.PropertyType;
									// Only types whose direct base type is StringParser or Enum
									// are handled here; fields of any other type are skipped.
									if(t2.BaseType == typeof(StringParser))
									{
										object a = Activator.CreateInstance(t2);
										((StringParser)a).Parser(val[i]);
										p2.SetValue(o, a, null);
									}
									else if(t2.BaseType == typeof(Enum))
									{
										object a = Enum.Parse(t2, val[i]);
										p2.SetValue(o, a, null);
									}
								}
							}
							catch
							{
							}
						}

						objects.Add(o);
					}
				}
			}
			catch
			{
			}
			
			return objects;
		}

		/// <summary>
		/// A quote opens a quoted field only at a field's start. Inside it, a doubled quote yields
		/// one quote. With ',' the line a,"b,""c""",d gives a, b,"c" and d.
		/// </summary>
		private static string[] SplitCsvLine(string line, char separator)
		{
			List<string> fields = new List<string>();
			System.Text.StringBuilder field = new System.Text.StringBuilder();
			bool quoted = false;
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (quoted)
				{
					if (c == '"')
					{
						if (i + 1 < line.Length && line[i + 1] == '"')
						{
							field.Append('"');
							i++;
						}
						else
							quoted = false;
					}
					else
						field.Append(c);
				}
				else if (c == '"' && field.Length == 0)
					quoted = true;
				else if (c == separator)
				{
					fields.Add(field.ToString());
					field.Length = 0;
				}
				else
					field.Append(c);
			}
			// The last field is added after the loop, so an empty line yields one empty field and
			// a trailing separator yields an empty last field.
			fields.Add(field.ToString());
			return fields.ToArray();
		}
	}
}
