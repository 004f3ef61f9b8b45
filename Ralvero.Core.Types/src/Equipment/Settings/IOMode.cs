/*
 * Wraps a private enum as a class holding one of three I/O modes: NA, Input or Output.
 * Unrecognised text is stored as the enum's last member, which marks the value as unknown. Three
 * methods turn text into a mode by matching it against enum member names, each falling back to
 * that marker: the string constructor, LoadFromLanguageString and ReadXml. ToString,
 * ToLanguageString and WriteXml turn the mode back into a name. Equality, the operators and
 * hashing compare only the wrapped enum value, so two separately built instances with the same
 * mode are equal.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralvero.Core.Controls.Languages;
using System.Collections.Generic;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Equipment.Settings
{
	public class IOMode : IXmlSerializable
	{
		/// <summary>
		/// IOMODE_COUNT is both the upper bound of every loop over the members and the value stored
		/// for unknown text. A new mode must go before it, or every loop will skip it.
		/// </summary>
		private enum IOMODE
		{
			NA,
			Input,
			Output,
			IOMODE_COUNT
		}

		/// <summary>
		/// Left at NA, the enum's zero value, when the parameterless constructor is used.
		/// </summary>
		private IOMODE _mode;
		/// <summary>
		/// Set through the write-only languages property, or created on the first call to
		/// ToLanguageString.
		/// </summary>
		private Languages _languages;

		/// <summary>
		/// Builds one new instance per real mode in enum order: NA, Input, Output. The marker is
		/// left out because the loop stops before IOMODE_COUNT.
		/// </summary>
		public static List<IOMode> GetCollection()
		{
			List<IOMode> listResults;
			IOMODE mode;

			listResults = new List<IOMode>();
			for (mode = IOMODE.NA; mode < IOMODE.IOMODE_COUNT; mode++)
			{
				IOMode item;

				item = new IOMode(mode.ToString());
				listResults.Add(item);
			}
			return listResults;
		}
			
		/// <summary>
		/// Each factory passes the member's own name to the string constructor, so the lookup
		/// always succeeds.
		/// </summary>
		public static IOMode NA()
		{
			return new IOMode(IOMODE.NA.ToString());
		}
    	public static IOMode INPUT()
		{
            return new IOMode(IOMODE.Input.ToString());
		}
		public static IOMode OUTPUT()
		{
			return new IOMode(IOMODE.Output.ToString());
		}

		#region Operators

		/// <summary>
		/// The casts to Object force reference comparisons with null; comparing a or b to null
		/// directly would call this operator again and recurse. Two nulls are equal and a single
		/// null is unequal; otherwise the enum values decide.
		/// </summary>
		public static bool operator ==(IOMode a, IOMode b)
		{
			//if the left is not null but the right is null...                                                  
			if ((Object)a != null && (Object)b == null)                                                         
			{                                                                                                   
				return false;                                                                                   
			}                                                                                                   
			                                                                                                    
			//if the left is null but the right is not null...                                                  
			if ((Object)a == null && (Object)b != null)                                                         
			{                                                                                                   
				return false;                                                                                   
			}                                                                                                   
			                                                                                                    
			if ((Object)a == null && (Object)b == null)                                                         
			{                                                                                                   
				return true;                                                                                    
			}                                                                                                   
			                                                                                                    
			return (a._mode == b._mode);                                                                        

        }

		/// <summary>
		/// Mirror of the == operator, with each null case giving the opposite result.
		/// </summary>
		public static bool operator !=(IOMode a, IOMode b)
		{
			//if the left is not null but the right is null...                                                  
			if ((Object)a != null && (Object)b == null)                                                         
			{                                                                                                   
				return true;                                                                                    
			}                                                                                                   
			                                                                                                    
			//if the left is null but the right is not null...                                                  
			if ((Object)a == null && (Object)b != null)                                                         
			{                                                                                                   
				return true;                                                                                    
			}                                                                                                   
			                                                                                                    
			if ((Object)a == null && (Object)b == null)                                                         
			{                                                                                                   
				return false;                                                                                   
			}                                                                                                   
			                                                                                                    
			return !(a._mode == b._mode);                                                                       
        }

		#endregion

		#region Interface

		public Languages languages
		{
			set { _languages = value; }
		}

		/// <summary>
		/// Returns false for null, for DBNull, and for any object whose cast to IOMode throws,
		/// because the catch turns that exception into false. Unlike ==, a null argument never
		/// counts as equal here.
		/// </summary>
		public override bool Equals(object obj)
		{
			try
			{
				if (obj == null || obj.GetType() == typeof(System.DBNull))
					return false;
				return (_mode == ((IOMode)obj)._mode);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Hashes the same single field that Equals compares, so equal instances always give the
		/// same hash.
		/// </summary>
		public override int GetHashCode()
		{
			return _mode.GetHashCode();
		}

		#endregion

		public IOMode()
		{
		}

		/// <summary>
		/// Compares classif with each enum name through string.CompareTo, which is case-sensitive,
		/// so "input" does not select Input. With no match, IOMODE_COUNT is stored. A null classif
		/// throws on CompareTo, and the catch also stores IOMODE_COUNT.
		/// </summary>
		public IOMode(string classif)
		{
			try
			{
				IOMODE mode;
				
				for (mode = IOMODE.NA; mode < IOMODE.IOMODE_COUNT; mode++)
				{
					if (classif.CompareTo(mode.ToString()) == 0)
					{
						this._mode = mode;
						return;
					}
				}
				this._mode = IOMODE.IOMODE_COUNT;
			}
			catch
			{
				this._mode = IOMODE.IOMODE_COUNT;
			}
		}

		/// <summary>
		/// The marker prints as an empty string, so an unknown mode never shows its internal name.
		/// </summary>
		public override string ToString()
		{
			if (_mode == IOMODE.IOMODE_COUNT)
				return "";
			return _mode.ToString();
		}

		/// <summary>
		/// Every switch branch only breaks, so the result is always the raw enum name. For the
		/// marker this gives "IOMODE_COUNT", whereas ToString gives "".
		/// </summary>
		public string ToLanguageString()
		{
			if (_languages == null)
				_languages = new Languages();

			switch (_mode)
			{
				case IOMODE.NA:
					break;
				case IOMODE.Input:
				    break;
				case IOMODE.Output:
    				break;
			}

			return _mode.ToString();
		}

		/// <summary>
		/// Reverses ToLanguageString: it builds a candidate for each real mode and compares the
		/// candidate's output with strClassifML using ordinal equality. Example: "Output" matches
		/// the third candidate and sets Output. Null, "" or "IOMODE_COUNT" match nothing and leave
		/// the marker that was set first.
		/// </summary>
		public void LoadFromLanguageString(string strClassifML)
		{
			// by default
			_mode = IOMODE.IOMODE_COUNT;
			try
			{
				IOMODE mode;
				
				for (mode = IOMODE.NA; mode < IOMODE.IOMODE_COUNT; mode++)
				{
					IOMode candidate = new IOMode(mode.ToString());

					if (candidate.ToLanguageString() == strClassifML)
					{
						this._mode = mode;
						return;
					}
				}
			}
			catch
			{
			}
		}

		public XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Writes the enum name as the element's text. The marker is written as "IOMODE_COUNT";
		/// ReadXml does not recognise that name, so it reads back as the marker again.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteString(_mode.ToString());
		}

		/// <summary>
		/// ReadString takes the element's text content. ReadEndElement then consumes the closing
		/// tag so the caller's reader continues after this element.
		/// </summary>
		public void ReadXml(XmlReader reader)
		{
			bool bFound = false;
			string label = reader.ReadString();
                                                                          
			if (label != "")
			{
				IOMODE mode;
				// There is no break, but enum names are distinct, so at most one member can match.
				for (mode = IOMODE.NA; mode < IOMODE.IOMODE_COUNT; mode++)
				{
					if (label.CompareTo(mode.ToString()) == 0)
					{                                                      
						this._mode = mode;
						bFound = true;
					}
				}
 			}
			if (!bFound)
			{
				// classification invalide
				this._mode = IOMODE.IOMODE_COUNT;
			}
			reader.ReadEndElement();
		}
	}
}
