/*
 * Holds one of three matching modes (NA, LicensePlate or HazMatCode) by wrapping a private enum.
 * The enum's last member is stored whenever text cannot be matched. Text enters through the string
 * constructor, LoadFromLanguageString or ReadXml, and each compares it with the enum member names.
 * It leaves through ToString, ToLanguageString or WriteXml. Equals, == and != and GetHashCode all
 * look only at the wrapped enum value, so any two instances built from the same name compare equal
 * and hash alike.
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
	public class MatchingMode : IXmlSerializable
	{
		/// <summary>
		/// MATCHINGMODE_COUNT serves both as the loop bound in every scan of the members and as the
		/// stored value for unrecognised text. New members must be added before it, or no loop will
		/// reach them.
		/// </summary>
		private enum MATCHINGMODE
		{
			NA,
			LicensePlate,
			HazMatCode,
			MATCHINGMODE_COUNT
		}

		/// <summary>
		/// Starts as NA, the enum's zero value, when the parameterless constructor is used.
		/// </summary>
		private MATCHINGMODE _mode;
		/// <summary>
		/// Assigned by the write-only languages property, or created by ToLanguageString on first
		/// use.
		/// </summary>
		private Languages _languages;

		/// <summary>
		/// Returns three new instances in enum order: NA, LicensePlate, HazMatCode. The loop ends
		/// before MATCHINGMODE_COUNT, so the marker never appears in the list.
		/// </summary>
		public static List<MatchingMode> GetCollection()
		{
			List<MatchingMode> listResults;
			MATCHINGMODE mode;

			listResults = new List<MatchingMode>();
			for (mode = MATCHINGMODE.NA; mode < MATCHINGMODE.MATCHINGMODE_COUNT; mode++)
			{
				MatchingMode item;

				item = new MatchingMode(mode.ToString());
				listResults.Add(item);
			}
			return listResults;
		}
			
		/// <summary>
		/// The factories go through the string constructor with the member's exact name, so each
		/// one always resolves to its intended mode.
		/// </summary>
		public static MatchingMode NA()
		{
			return new MatchingMode(MATCHINGMODE.NA.ToString());
		}
    	public static MatchingMode LICENSEPLATE()
		{
            return new MatchingMode(MATCHINGMODE.LicensePlate.ToString());
		}
		public static MatchingMode HAZMATCODE()
		{
			return new MatchingMode(MATCHINGMODE.HazMatCode.ToString());
		}

		#region Operators

		/// <summary>
		/// Casting to Object makes the null tests plain reference checks; without the casts,
		/// comparing an operand to null would call this operator again. Both null is equal, and
		/// exactly one null is unequal; otherwise the two enum values are compared.
		/// </summary>
		public static bool operator ==(MatchingMode a, MatchingMode b)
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
		/// Same checks as ==, with each null case returning the opposite result.
		/// </summary>
		public static bool operator !=(MatchingMode a, MatchingMode b)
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
		/// A null or DBNull argument gives false. A non-MatchingMode argument makes the cast throw,
		/// and the catch returns false. So Equals(null) is false even though a null instance
		/// compared with == to null is true.
		/// </summary>
		public override bool Equals(object obj)
		{
			try
			{
				if (obj == null || obj.GetType() == typeof(System.DBNull))
					return false;
				return (_mode == ((MatchingMode)obj)._mode);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Built from the same field Equals compares, keeping hashing consistent with equality.
		/// </summary>
		public override int GetHashCode()
		{
			return _mode.GetHashCode();
		}

		#endregion

		public MatchingMode()
		{
		}

		/// <summary>
		/// Uses string.CompareTo, a case-sensitive comparison, against each enum name. Example:
		/// "HazMatCode" stops the loop at the third member, while "hazmatcode" runs past every
		/// member and stores MATCHINGMODE_COUNT. A null classif makes CompareTo throw, and the
		/// catch stores the same marker.
		/// </summary>
		public MatchingMode(string classif)
		{
			try
			{
				MATCHINGMODE mode;
				
				for (mode = MATCHINGMODE.NA; mode < MATCHINGMODE.MATCHINGMODE_COUNT; mode++)
				{
					if (classif.CompareTo(mode.ToString()) == 0)
					{
						this._mode = mode;
						return;
					}
				}
				this._mode = MATCHINGMODE.MATCHINGMODE_COUNT;
			}
			catch
			{
				this._mode = MATCHINGMODE.MATCHINGMODE_COUNT;
			}
		}

		/// <summary>
		/// An unrecognised mode is shown as an empty string rather than as its internal enum name.
		/// </summary>
		public override string ToString()
		{
			if (_mode == MATCHINGMODE.MATCHINGMODE_COUNT)
				return "";
			return _mode.ToString();
		}

		/// <summary>
		/// All switch branches only break, so the return is the raw enum name. The marker comes out
		/// as "MATCHINGMODE_COUNT" here, but as "" from ToString.
		/// </summary>
		public string ToLanguageString()
		{
			if (_languages == null)
				_languages = new Languages();

			switch (_mode)
			{
				case MATCHINGMODE.NA:
					break;
				case MATCHINGMODE.LicensePlate:
				    break;
				case MATCHINGMODE.HazMatCode:
    				break;
			}

			return _mode.ToString();
		}

		/// <summary>
		/// Sets the marker first, then asks a new candidate for each real mode for its
		/// ToLanguageString output and compares it with strClassifML using ordinal ==. Example:
		/// "LicensePlate" matches the second candidate. Input that matches nothing, including null
		/// or "", leaves the marker.
		/// </summary>
		public void LoadFromLanguageString(string strClassifML)
		{
			// by default
			_mode = MATCHINGMODE.MATCHINGMODE_COUNT;
			try
			{
				MATCHINGMODE mode;
				
				for (mode = MATCHINGMODE.NA; mode < MATCHINGMODE.MATCHINGMODE_COUNT; mode++)
				{
					MatchingMode candidate = new MatchingMode(mode.ToString());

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
		/// Emits the enum name as element text. For the marker that text is "MATCHINGMODE_COUNT",
		/// which ReadXml's loop never matches, so the marker reads back as the marker.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteString(_mode.ToString());
		}

		/// <summary>
		/// ReadString reads the element's text, and ReadEndElement then consumes the closing tag,
		/// leaving the reader after this element for the caller.
		/// </summary>
		public void ReadXml(XmlReader reader)
		{
			bool bFound = false;
			string label = reader.ReadString();
                                                                          
			if (label != "")
			{
				MATCHINGMODE mode;
				// No break is needed for correctness, since distinct enum names let at most one
				// member match.
				for (mode = MATCHINGMODE.NA; mode < MATCHINGMODE.MATCHINGMODE_COUNT; mode++)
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
				this._mode = MATCHINGMODE.MATCHINGMODE_COUNT;
			}
			reader.ReadEndElement();
		}
	}
}
