/*
 * Defines the incident vocabulary shared across the program: incident types, categories, modes and
 * filter states, each a small wrapper over an enum whose final _COUNT member doubles as the "none"
 * or "all" value. The wrappers convert from exact enum-name strings and compare by value rather
 * than by reference. IncInfo bundles the optional detail parts of an incident. Those parts are
 * written to and read from XmlNodes through the xml helper, one child node per part, and IncInfo
 * can also go through XmlSerializer. A static drawing routine marks an incident position on a
 * camera bitmap, and the BoundingBox structs fix a marshalled layout for box data.
 */
using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Types.Mask;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Media;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using static Ralvero.Core.Types.Aid.IncType;

namespace Ralvero.Core.Types
{
	/// <summary>
	/// Holds no instance state: its own methods are static and everything else is a nested type or
	/// enum, reached as Aid.X by callers.
	/// </summary>
	public class Aid
	{
		/// <summary>
		/// Marks an incident on a camera image with a filled red arrowhead at the incident point
		/// and a diagonal red line running from it. Both positions are percentages of the image
		/// size, and -1 on either telvonex means no position, so nothing is drawn. Sizes scale with the
		/// image width only. For a 1920x1080 image at 50%/50%, the point is (960, 540), thick is
		/// 12, taille is 192 and taille2 is 64.
		/// </summary>
		public static void DrawIncidentArrow(Bitmap bmp, int incLigPc, int incColPc)
		{
			// The column percentage is tested first; either -1 returns before any pen or Graphics
			// object is created. Other values are not range-checked, so 120% of a 1000-pixel width
			// gives column 1200, past the edge, and GDI+ simply clips what falls outside the
			// bitmap.
			if(incColPc == -1)
			{
				return;
			}

			if(incLigPc == -1)
			{
				return;
			}

			// border is the width and border2 the height; column offsets are taken from the first
			// and row offsets from the second.
			int border = bmp.Width;
			int border2 = bmp.Height;
			// The product is formed before dividing, and integer division truncates: 33% of a
			// 1366-pixel width is 45078 / 100 = 450.
			int colPixel = (border * incColPc) / 100;
			int ligPixel = (border2 * incLigPc) / 100;

			// All three sizes come from the width alone, so a tall, narrow image gets a
			// comparatively small mark. For a 640-pixel-wide image: thick = 4, taille = 64,
			// taille2 = 21.
			int thick = (int)((float)border / 150);
			int taille = (int)((float)border / 10f);
			int taille2 = (int)((float)border / 30f);

			// The pen draws only the diagonal line; the arrowhead is filled with the shared
			// Brushes.Red instead.
			Pen pen = new Pen(Color.Red, thick);

			using(Graphics g = Graphics.FromImage(bmp))
			{
				// Calcul de la direction du dessin en fonction de la position
				int dircol = 1;
				// dircol flips the vertical offsets and dirlig the horizontal ones: with both at 1
				// the mark extends up (rows decreasing) and to the right, and -1 mirrors it on
				// that axis.
				int dirlig = 1;
				// Within taille pixels of the top edge the mark is turned to extend downward. The
				// bottom test runs after this one, so when both hold, on an image shorter than
				// twice taille (wider than five times its height), the mark points up.
				if(ligPixel < taille)
				{
					dircol = -1;
				}

				if(ligPixel > (border2 - taille))
				{
					dircol = 1;
				}

				// Within taille pixels of the right edge the mark turns left; near the left edge
				// the next test forces it back to the right.
				if(colPixel > (border - taille))
				{
					dirlig = -1;
				}

				if(colPixel < taille)
				{
					dirlig = 1;
				}

				// La fléche
				Point[] arrow = new Point[4];
				// The four vertices form a small filled quadrilateral whose tip is the incident
				// point. In the 1920x1080 example at 50%/50% they are (960,540), (960,476),
				// (981,519) and (1024,540), so the head sits above and to the right of the point.
				arrow[0] = new Point(colPixel, ligPixel);
				arrow[1] = new Point(colPixel, ligPixel - (dircol * taille2));
				arrow[2] = new Point(colPixel + ((dirlig * taille2) / 3), ligPixel - ((dircol * taille2) / 3));
				arrow[3] = new Point(colPixel + (dirlig * taille2), ligPixel);
				g.FillPolygon(Brushes.Red, arrow);

				// Le crochet
				int dist = (int)(thick / Math.Sqrt(2.0));
				int side = (int)(thick / 2f) + dircol * dirlig;
				g.DrawLine(pen, colPixel + (dirlig * dist), (ligPixel - (dircol * dist)) - side, colPixel + (dirlig * taille), (ligPixel - (dircol * taille)) - side);
			}
		}

		#region Sub-class Aid.IncSound
		/// <summary>
		/// Pairs an incident type with a system sound and persists as the text "Type-Sound". A list
		/// of them is stored as comma-separated entries, for example "WrongWay-Beep,StopF-Hand".
		/// </summary>
		public class IncSound
		{
			private const string Exclamation = "Exclamation";
			private const string Asterisk = "Asterisk";
			private const string Beep = "Beep";
			private const string Hand = "Hand";
			private const string Question = "Question";

			/// <summary>
			/// Set only by the string constructor, to which CreateFromString always passes 0; the
			/// other constructor leaves it at the int default of 0.
			/// </summary>
			public int cameraId;
			public IncType incType;
			/// <summary>
			/// null means no sound; ToString then writes the type alone and FromString produces it
			/// for an unknown sound name.
			/// </summary>
			public SystemSound sound;

			/// <summary>
			/// Null or empty input yields an empty list. Entries are not trimmed, so in
			/// "StopF-Beep, WrongWay-Hand" the second type text is " WrongWay", which
			/// IncType(string) does not match to an enum name and turns into a Custom type. An
			/// exception stops the loop but keeps the entries already added.
			/// </summary>
			public static List<IncSound> CreateFromString(string incidentSoundStringList)
			{
				var oNewOne = new List<IncSound>();
				if(incidentSoundStringList != null && incidentSoundStringList != "")
				{
					try
					{
						string[] sounds = incidentSoundStringList.Split(',');
						foreach(string s in sounds)
						{
							IncSound incidentSound = new IncSound(0, s);
							oNewOne.Add(incidentSound);
						}
					}
					catch { }
				}
				return oNewOne;
			}

			/// <summary>
			/// Inverse of CreateFromString, joining each entry's ToString with commas; a null list
			/// gives "". The comma goes in before the entry is converted, so an element whose
			/// ToString throws (a null element, say) after the first one leaves an empty slot such
			/// as "A,,B".
			/// </summary>
			public static string ToString(List<IncSound> incidentSoundList)
			{
				string str = "";
				if(incidentSoundList != null)
				{
					foreach(IncSound s in incidentSoundList)
					{
						if(str != "")
						{
							str += ",";
						}
						try
						{
							str += s.ToString();
						}
						catch { }
					}
				}
				return str;
			}

			public IncSound(int cameraId, string soundString)
			{
				this.cameraId = cameraId;
				FromString(soundString);
			}

			public IncSound(IncType incType, SystemSound sound)
			{
				this.incType = incType;
				this.sound = sound;
			}

			/// <summary>
			/// Splits on '-': the first part becomes the IncType and the second, trimmed, is
			/// matched case-sensitively against the five SystemSounds names, so "StopF-Beep" gives
			/// StopF with the Beep sound. Parts after the second are ignored, so a custom type name
			/// containing '-' is cut at its first dash. Null input makes Split throw, which is
			/// caught, leaving incType null.
			/// </summary>
			protected void FromString(string soundString)
			{
				string[] sounds = null;
				try
				{
					sounds = soundString.Split('-');
				}
				catch { }
				if(sounds != null && sounds.Length > 0)
				{
					try
					{
						// IncType(string) turns any non-empty text that is not an enum name into a
						// Custom type, so the first part always yields some type unless it is
						// empty.
						this.incType = new IncType(sounds[0]);
					}
					catch { }
					if(sounds.Length > 1)
					{
						try
						{
							if(sounds[1].Trim() == "Exclamation") this.sound = SystemSounds.Exclamation;
							else if(sounds[1].Trim() == "Asterisk") this.sound = SystemSounds.Asterisk;
							else if(sounds[1].Trim() == "Beep") this.sound = SystemSounds.Beep;
							else if(sounds[1].Trim() == "Hand") this.sound = SystemSounds.Hand;
							else if(sounds[1].Trim() == "Question") this.sound = SystemSounds.Question;
							else this.sound = null;
						}
						catch { }
					}
				}
			}

			/// <summary>
			/// Output mirrors FromString. Sounds are compared by reference with the SystemSounds
			/// properties, and one matching none of the five is written as "-?", which FromString
			/// reads back as no sound. A null incType with a sound set gives just "-Beep" or
			/// similar, because string concatenation treats null as empty.
			/// </summary>
			public override string ToString()
			{
				if(sound == null)
				{
					return incType.ToString();
				}
				else if(sound == SystemSounds.Exclamation)
				{
					return incType + "-" + "Exclamation";
				}
				else if(sound == SystemSounds.Asterisk)
				{
					return incType + "-" + "Asterisk";
				}
				else if(sound == SystemSounds.Beep)
				{
					return incType + "-" + "Beep";
				}
				else if(sound == SystemSounds.Hand)
				{
					return incType + "-" + "Hand";
				}
				else if(sound == SystemSounds.Question)
				{
					return incType + "-" + "Question";
				}
				return incType + "-" + "?";
			}
		}
		#endregion Sub-class Aid.IncSound

		#region Sub-class Aid.IncCategory
		/// <summary>
		/// Wraps INCCATEGORY; INCCATEGORY_COUNT is the unset or "all" value, printed as "" and
		/// returned by ALL(). The parameterless constructor leaves the field at its default, which
		/// is Aid (value 0), not the sentinel.
		/// </summary>
		public class IncCategory : Ralvero.Core.Types.Base.StringParser
		{
			/// <summary>
			/// Every loop in this class runs from Aid up to INCCATEGORY_COUNT, so new members must
			/// be placed before the sentinel to be recognised.
			/// </summary>
			public enum INCCATEGORY
			{
				Aid,
				Record,
				Technical,
				External,
				Functional,
				Infringement,
				INCCATEGORY_COUNT
			}

			public INCCATEGORY _incCategory;
			/// <summary>
			/// Cached Languages read by ToLanguageString; filled by the languages setter, by a
			/// non-null argument, or on first use with a new default Languages.
			/// </summary>
			private Languages _languages;

			/// <summary>
			/// Splits on ';' and skips empty entries, so "Aid;;Record;" gives [Aid, Record]. Names
			/// must match exactly; an unknown one such as "Foo" becomes an INCCATEGORY_COUNT entry
			/// rather than being dropped. Null input gives an empty list.
			/// </summary>
			public static List<IncCategory> IncCategoryListFromString(string strIncCategoryList)
			{
				List<IncCategory> lIncCategory = new List<IncCategory>();
				try
				{
					if(strIncCategoryList != null)
					{
						string[] aIncCategory = strIncCategoryList.Split(';');
						foreach(string sInc in aIncCategory)
						{
							if(sInc != "")
							{
								lIncCategory.Add(new IncCategory(sInc));
							}
						}
					}
				}
				catch { }
				return lIncCategory;
			}

			/// <summary>
			/// Joins with ';' using each element's ToString, so a sentinel element writes an empty
			/// field: [Aid, ALL] gives "Aid;", which IncCategoryListFromString reads back as [Aid]
			/// alone. A null element throws inside the try, and the text built before it is
			/// returned.
			/// </summary>
			public static string IncCategoryListToString(List<IncCategory> incCategoryList)
			{
				string lstrIncCategory = "";
				try
				{
					if(incCategoryList != null)
					{
						for(int ii = 0; ii < incCategoryList.Count; ii++)
						{
							if(ii > 0)
							{
								lstrIncCategory += ";";
							}

							lstrIncCategory += incCategoryList[ii].ToString();
						}
					}
				}
				catch { }
				return lstrIncCategory;
			}

			/// <summary>
			/// Every real category in enum order, Aid through Infringement, without the sentinel.
			/// </summary>
			public static List<IncCategory> GetCollection()
			{
				List<IncCategory> incCategoryCollection = new List<IncCategory>();

				for(INCCATEGORY ic = INCCATEGORY.Aid; ic < INCCATEGORY.INCCATEGORY_COUNT; ic++)
				{
					IncCategory incCategory = new IncCategory(ic);
					incCategoryCollection.Add(incCategory);
				}
				return incCategoryCollection;
			}

			/// <summary>
			/// These fixed subsets build new instances on each call, so callers can change the
			/// returned list without affecting later calls.
			/// </summary>
			public static List<IncCategory> GetAidCollection()
			{
				List<IncCategory> incCategoryCollection = new List<IncCategory>();
				incCategoryCollection.Add(AID());
				return incCategoryCollection;
			}

			public static List<IncCategory> GetAidAndCustomCollection()
			{
				List<IncCategory> incCategoryCollection = new List<IncCategory>();
				incCategoryCollection.Add(AID());
				incCategoryCollection.Add(EXTERNAL());
				return incCategoryCollection;
			}


			public static List<IncCategory> GetTraficCollection()
			{
				List<IncCategory> incCategoryCollection = new List<IncCategory>();
				incCategoryCollection.Add(AID());
				incCategoryCollection.Add(RECORD());
				incCategoryCollection.Add(EXTERNAL());
				incCategoryCollection.Add(INFRINGEMENT());
				return incCategoryCollection;
			}

			public static List<IncCategory> GetInfringementCollection()
			{
				List<IncCategory> incCategoryCollection = new List<IncCategory>();
				incCategoryCollection.Add(INFRINGEMENT());
				return incCategoryCollection;
			}

			public static List<IncCategory> GetTechnicalCollection()
			{
				List<IncCategory> incCategoryCollection = new List<IncCategory>();
				incCategoryCollection.Add(TECHNICAL());
				return incCategoryCollection;
			}

			/// <summary>
			/// Uses the sentinel: its ToString is "" and its ToLanguageString falls to the "Other"
			/// text.
			/// </summary>
			public static IncCategory ALL()
			{
				return new IncCategory(INCCATEGORY.INCCATEGORY_COUNT);
			}

			public static IncCategory AID()
			{
				return new IncCategory(INCCATEGORY.Aid);
			}

			public static IncCategory RECORD()
			{
				return new IncCategory(INCCATEGORY.Record);
			}

			public static IncCategory TECHNICAL()
			{
				return new IncCategory(INCCATEGORY.Technical);
			}

			public static IncCategory EXTERNAL()
			{
				return new IncCategory(INCCATEGORY.External);
			}

			public static IncCategory FUNCTIONAL()
			{
				return new IncCategory(INCCATEGORY.Functional);
			}

			public static IncCategory INFRINGEMENT()
			{
				return new IncCategory(INCCATEGORY.Infringement);
			}

			#region surcharge/override virtual & operator
			// surcharge opérateur
			public static bool operator ==(IncCategory a, IncCategory b)
			{
				// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
				if(((object)a != null && (object)b == null)) return false;
				if(((object)a == null && (object)b != null)) return false;
				if(((object)a == null && (object)b == null)) return true;
				// Only the enum value is compared, so instances holding different cached Languages
				// still compare equal.
				return a._incCategory == b._incCategory;
			}

			public static bool operator !=(IncCategory a, IncCategory b)
			{
				// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
				if(((object)a != null && (object)b == null)) return true;
				if(((object)a == null && (object)b != null)) return true;
				if(((object)a == null && (object)b == null)) return false;
				return !(a._incCategory == b._incCategory);
			}

			/// <summary>
			/// Write-only; sets the cache that ToLanguageString reads.
			/// </summary>
			public Languages languages
			{
				set
				{
					_languages = value;
				}
			}

			// surcharge des virtuelles
			public override bool Equals(object obj)
			{
				try
				{
					// Null and DBNull give false; any other non-IncCategory object fails the cast,
					// which is caught and also gives false.
					if(obj == null) return false;
					if(obj.GetType() == typeof(System.DBNull)) return false;
					return (_incCategory == ((IncCategory)obj)._incCategory);
				}
				catch { return false; }
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			#endregion

			#region constructor

			public IncCategory()
			{
			}

			public IncCategory(INCCATEGORY incCategory)
			{
				this._incCategory = incCategory;
			}

			/// <summary>
			/// Matches the text against each enum name with string.CompareTo, which is
			/// culture-sensitive and case-sensitive, so "aid" or " Aid" do not match. No match, or
			/// null input (CompareTo on null throws), gives INCCATEGORY_COUNT.
			/// </summary>
			public IncCategory(string incCategory)
			{
				try
				{
					for(INCCATEGORY ic = INCCATEGORY.Aid; ic < INCCATEGORY.INCCATEGORY_COUNT; ic++)
					{
						if(incCategory.CompareTo(ic.ToString()) == 0)
						{
							this._incCategory = ic;
							return;
						}
					}

					this._incCategory = INCCATEGORY.INCCATEGORY_COUNT;
				}
				catch
				{
					this._incCategory = INCCATEGORY.INCCATEGORY_COUNT;
				}
			}

			#endregion constructor

			/// <summary>
			/// Same matching as the string constructor, applied to an existing instance; unmatched
			/// text resets the value to INCCATEGORY_COUNT.
			/// </summary>
			public override void Parser(string incCategory)
			{
				try
				{
					for(INCCATEGORY ic = INCCATEGORY.Aid; ic < INCCATEGORY.INCCATEGORY_COUNT; ic++)
					{
						if(incCategory.CompareTo(ic.ToString()) == 0)
						{
							this._incCategory = ic;
							return;
						}
					}

					this._incCategory = INCCATEGORY.INCCATEGORY_COUNT;
				}
				catch
				{
					this._incCategory = INCCATEGORY.INCCATEGORY_COUNT;
				}
			}

			/// <summary>
			/// Gives exactly the text the string constructor accepts. The sentinel becomes "",
			/// which the constructor maps back to the sentinel.
			/// </summary>
			public override string ToString()
			{
				if(this._incCategory == INCCATEGORY.INCCATEGORY_COUNT) return "";

				return this._incCategory.ToString();
			}

			public string ToLanguageString()
			{
				return ToLanguageString(null);
			}

			/// <summary>
			/// A non-null argument replaces the cached Languages and stays for later calls,
			/// including the parameterless overload. The sentinel and any value outside the listed
			/// cases get the "Other" text.
			/// </summary>
			public string ToLanguageString(Languages language)
			{
				if(language != null)
				{
					this._languages = language;
				}

				if(this._languages == null)
				{
					this._languages = new Languages();
				}

				switch(this._incCategory)
				{
					case INCCATEGORY.Aid: return this._languages.types.incName.GetString_GLOBAL_STRING_INCCATEGORY_Aid();
					case INCCATEGORY.External: return this._languages.types.incName.GetString_GLOBAL_STRING_INCCATEGORY_External();
					case INCCATEGORY.Record: return this._languages.types.incName.GetString_GLOBAL_STRING_INCCATEGORY_Record();
					case INCCATEGORY.Technical: return this._languages.types.incName.GetString_GLOBAL_STRING_INCCATEGORY_Technical();
					case INCCATEGORY.Functional: return this._languages.types.incName.GetString_GLOBAL_STRING_INCCATEGORY_Functional();
					case INCCATEGORY.Infringement: return this._languages.types.incName.GetString_GLOBAL_STRING_INCCATEGORY_Infringement();
					default: return this._languages.types.incName.GetString_GLOBAL_STRING_INCCATEGORY_Other();
				}
			}

			/// <summary>
			/// Reverse lookup of a localized name, with the value reset to the sentinel first. Each
			/// candidate is a fresh IncCategory whose ToLanguageString builds its own default
			/// Languages, so matching uses the default language and ignores this instance's cache.
			/// No match leaves INCCATEGORY_COUNT.
			/// </summary>
			public void LoadFromLanguageString(string strIncCatML)
			{
				_incCategory = INCCATEGORY.INCCATEGORY_COUNT;

				try
				{
					for(INCCATEGORY i = INCCATEGORY.Aid; i < INCCATEGORY.INCCATEGORY_COUNT; i++)
					{
						IncCategory oIncCat = new IncCategory(i);
						if(oIncCat.ToLanguageString() == strIncCatML)
						{
							_incCategory = i;
							return;
						}
					}
				}
				catch { }
			}
		}
		#endregion Sub-class Aid.IncCategory

		#region Sub-class Aid.IncFilter
		/// <summary>
		/// Records an incident's filter state as an INCFILTER kind plus a free-text filter name.
		/// INCFILTER_COUNT, the field's initial value, means no filter. Equality compares the kind
		/// only, so Approved("a") == Approved("b").
		/// </summary>
		public class IncFilter
		{
			/// <summary>
			/// Loops stop at INCFILTER_COUNT, and the persisted text uses member names, so new
			/// members go before the sentinel and existing names must stay unchanged.
			/// </summary>
			public enum INCFILTER
			{
				Redundancy,
				AidFilter,
				OpeFilter,
				Approved,
				DlFilter,
				DlConfirmationNeeded,
				CTADLFilter,
				INCFILTER_COUNT
			}

			public INCFILTER _incFilter = INCFILTER.INCFILTER_COUNT;
			public string _filterName = "";

			private Languages _languages;

			/// <summary>
			/// Persisted form "Kind.name": AidFilter("zoneA") gives "AidFilter.zoneA", and a
			/// no-filter instance gives "INCFILTER_COUNT.". A null filter gives "".
			/// </summary>
			public static string IncFilterToString(IncFilter incFilter)
			{
				try
				{
					if(incFilter == null)
					{
						return "";
					}
					else
					{
						return incFilter._incFilter.ToString() + "." + incFilter._filterName;
					}
				}
				catch
				{
					return "";
				}
			}

			/// <summary>
			/// Inverse of IncFilterToString. It splits on every '.', so only the text between the
			/// first and second dot becomes the name: "OpeFilter.a.b" gives name "a". The kind is
			/// parsed by IncFilter(string); when it is unknown the kind is the sentinel but the
			/// name is still copied, so "Foo.bar" gives no filter named "bar". Null input returns a
			/// default no-filter instance.
			/// </summary>
			public static IncFilter IncFilterFromString(string strIncFilter)
			{
				IncFilter oIncFilter = new IncFilter();
				try
				{
					if(strIncFilter == null)
					{
						return oIncFilter;
					}

					string[] strFilter = strIncFilter.Split('.');
					if(strFilter.Length == 0)
						return oIncFilter;
					else
						oIncFilter = new IncFilter(strFilter[0]);

					if(strFilter.Length > 1)
					{
						oIncFilter._filterName = strFilter[1];
					}
					return oIncFilter;
				}
				catch
				{
					return oIncFilter;
				}
			}

			/// <summary>
			/// NotFiltered and Empty produce the same state, the sentinel with an empty name.
			/// </summary>
			public static IncFilter NotFiltered()
			{
				return new IncFilter(INCFILTER.INCFILTER_COUNT);
			}

			public static IncFilter Empty()
			{
				return new IncFilter(INCFILTER.INCFILTER_COUNT, "");
			}

			public bool IsNullOrEmpty()
			{
				return _incFilter == INCFILTER.INCFILTER_COUNT;
			}

			public bool IsAidFiltered()
			{
				return _incFilter == INCFILTER.AidFilter;
			}

			public bool IsDlConfirmationNeeded()
			{
				return _incFilter == INCFILTER.DlConfirmationNeeded;
			}

			public bool IsApproved()
			{
				return _incFilter == INCFILTER.Approved;
			}

			/// <summary>
			/// The factories pair a kind with a name. Redundancy() uses "Redundancy" as its own
			/// name, DlConfirmationNeeded() uses an empty one, and AdlFilter maps to the
			/// CTADLFilter kind.
			/// </summary>
			public static IncFilter Approved(string filterName)
			{
				return (new IncFilter(INCFILTER.Approved, filterName));
			}

			public static IncFilter Redundancy()
			{
				return new IncFilter(INCFILTER.Redundancy, INCFILTER.Redundancy.ToString());
			}

			public static IncFilter Redundancy(string filterName)
			{
				return new IncFilter(INCFILTER.Redundancy, filterName);
			}

			public static IncFilter AidFilter(string filterName)
			{
				return new IncFilter(INCFILTER.AidFilter, filterName);
			}

			public static IncFilter AdlFilter(string filterName)
			{
				return new IncFilter(INCFILTER.CTADLFilter, filterName);
			}

			public static IncFilter DlConfirmationNeeded()
			{
				return new IncFilter(INCFILTER.DlConfirmationNeeded, "");
			}

			public static IncFilter OpeFilter(string filterName)
			{
				return new IncFilter(INCFILTER.OpeFilter, filterName);
			}

			#region surcharge/override virtual & operator
			// surcharge opérateur
			public static bool operator ==(IncFilter a, IncFilter b)
			{
				// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
				if(((object)a != null && (object)b == null)) return false;
				if(((object)a == null && (object)b != null)) return false;
				if(((object)a == null && (object)b == null)) return true;
				return a._incFilter == b._incFilter;
			}

			public static bool operator !=(IncFilter a, IncFilter b)
			{
				// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
				if(((object)a != null && (object)b == null)) return true;
				if(((object)a == null && (object)b != null)) return true;
				if(((object)a == null && (object)b == null)) return false;
				return !(a._incFilter == b._incFilter);
			}

			public Languages languages
			{
				set
				{
					_languages = value;
				}
			}

			// surcharge des virtuelles
			public override bool Equals(object obj)
			{
				try
				{
					// A null obj makes GetType throw, which is caught, so null also yields false;
					// the filter name plays no part.
					if(obj.GetType() == typeof(System.DBNull)) return false;
					return (_incFilter == ((IncFilter)obj)._incFilter);
				}
				catch { return false; }
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			#endregion

			#region constructor

			public IncFilter()
			{
			}

			public IncFilter(INCFILTER incFilter)
			{
				_incFilter = incFilter;
				_filterName = "";
			}

			/// <summary>
			/// The name is kept only for a real kind; the sentinel always gets an empty name.
			/// </summary>
			public IncFilter(INCFILTER incFilter, string filterName)
			{
				_incFilter = incFilter;
				if(_incFilter != INCFILTER.INCFILTER_COUNT)
				{
					_filterName = filterName;
				}
				else
				{
					_filterName = "";
				}
			}

			/// <summary>
			/// Matches the kind name exactly and culture-sensitively. The name stays "" (its
			/// initializer) whether or not a match is found; null or empty input gives the
			/// sentinel.
			/// </summary>
			public IncFilter(string strIncFilter)
			{
				try
				{
					if((strIncFilter == null) || (strIncFilter == ""))
					{
						_incFilter = INCFILTER.INCFILTER_COUNT;
						return;
					}

					for(INCFILTER c = INCFILTER.Redundancy; c < INCFILTER.INCFILTER_COUNT; c++)
					{
						if(strIncFilter.CompareTo(c.ToString()) == 0)
						{
							_incFilter = c;
							return;
						}
					}

					_incFilter = INCFILTER.INCFILTER_COUNT;
					_filterName = "";
				}
				catch
				{
					_incFilter = INCFILTER.INCFILTER_COUNT;
				}
			}

			/// <summary>
			/// Like the one-argument form, but the given name is stored only when the kind matches,
			/// and an unknown kind clears it. On null or empty input the early return leaves the
			/// name at its initial "".
			/// </summary>
			public IncFilter(string strIncFilter, string filterName)
			{
				try
				{
					if((strIncFilter == null) || (strIncFilter == ""))
					{
						_incFilter = INCFILTER.INCFILTER_COUNT;
						return;
					}

					for(INCFILTER c = INCFILTER.Redundancy; c < INCFILTER.INCFILTER_COUNT; c++)
					{
						if(strIncFilter.CompareTo(c.ToString()) == 0)
						{
							_incFilter = c;
							_filterName = filterName;
							return;
						}
					}

					_incFilter = INCFILTER.INCFILTER_COUNT;
					_filterName = "";
				}
				catch
				{
					_incFilter = INCFILTER.INCFILTER_COUNT;
				}
			}

			#endregion constructor

			/// <summary>
			/// Display text: the kind's enum name without the filter name, or a fixed English
			/// message when there is no filter. IncFilterToString gives the persisted form.
			/// </summary>
			public override string ToString()
			{
				if(_incFilter == INCFILTER.INCFILTER_COUNT)
				{
					return "No filter information";
				}

				return _incFilter.ToString();
			}

			/// <summary>
			/// True while no filter state has been set, exactly when IsNullOrEmpty is true.
			/// </summary>
			public bool IsFilterStateToBeProcessed
			{
				get
				{
					return IsNullOrEmpty();
				}
			}
		}
		#endregion Sub-class Aid.IncFilter

		#region Sub-class Aid.IncInfo

		/// <summary>
		/// Aggregates the optional detail parts of an incident. Every part starts as a default
		/// instance, so a fresh IncInfo has no null parts, and the XML readers replace only the
		/// parts whose nodes they find. ToXmlNode writes the parts under an "IncInfo" node, and
		/// either constructor reads them back.
		/// </summary>
		[Serializable]
		public class IncInfo
		{

			/// <summary>
			/// Root element of the standalone document that ToXmlString builds around the IncInfo
			/// node.
			/// </summary>
			public const string DOC_ROOT_NODE = "RootInc";
			public const string CFG_NODE_INCINFO = "IncInfo";


			public InfoHazMat incInfoHazMat = new InfoHazMat();
			public InfoPlate incInfoPlate = new InfoPlate();
			public InfoEqt incInfoEqt = new InfoEqt();
			public InfoFct incInfoFct = new InfoFct();
			public InfoSurvision incInfoSurvision = new InfoSurvision();
			public InfoServerSynchronization infoServerSynchronization = new InfoServerSynchronization();
			public InfoBoundingBox infoBoundingBox = new InfoBoundingBox();

			#region surcharge/override virtual & operator
			// surcharge opérateur
			public static bool operator ==(IncInfo a, IncInfo b)
			{
				// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
				if(((object)a != null && (object)b == null)) return false;
				if(((object)a == null && (object)b != null)) return false;
				if(((object)a == null && (object)b == null)) return true;
				// Compares six parts through their own == operators. incInfoSurvision is not among
				// them, so two values that differ only there are equal; Equals below follows the
				// same rule.
				return ((a.incInfoHazMat == b.incInfoHazMat) &&
						(a.incInfoPlate == b.incInfoPlate) &&
						(a.incInfoEqt == b.incInfoEqt) &&
						(a.incInfoFct == b.incInfoFct) &&
						(a.infoBoundingBox == b.infoBoundingBox) &&
						(a.infoServerSynchronization == b.infoServerSynchronization));
			}

			public static bool operator !=(IncInfo a, IncInfo b)
			{
				// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
				if(((object)a != null && (object)b == null)) return true;
				if(((object)a == null && (object)b != null)) return true;
				if(((object)a == null && (object)b == null)) return false;
				return ((a.incInfoHazMat != b.incInfoHazMat) ||
						(a.incInfoPlate != b.incInfoPlate) ||
						(a.incInfoEqt != b.incInfoEqt) ||
						(a.incInfoFct != b.incInfoFct) ||
						(a.infoBoundingBox != b.infoBoundingBox) ||
						(a.infoServerSynchronization != b.infoServerSynchronization));
			}

			// surcharge des virtuelles
			public override bool Equals(object obj)
			{
				try
				{
					// Null or non-IncInfo arguments throw inside the try, giving false.
					if(obj.GetType() == typeof(System.DBNull)) return false;
					return ((incInfoHazMat == ((IncInfo)obj).incInfoHazMat) &&
							(incInfoPlate == ((IncInfo)obj).incInfoPlate) &&
							(incInfoEqt == ((IncInfo)obj).incInfoEqt) &&
							(incInfoFct == ((IncInfo)obj).incInfoFct) &&
							(infoBoundingBox == ((IncInfo)obj).infoBoundingBox) &&
							(infoServerSynchronization == ((IncInfo)obj).infoServerSynchronization));
				}
				catch { return false; }
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			#endregion

			#region constructor
			public IncInfo()
			{
			}

			/// <summary>
			/// Parses a document produced by ToXmlString. It finds the "IncInfo" node from the
			/// root, then rebuilds each part whose child node exists; missing children keep their
			/// defaults, and null or empty text gives an all-default instance. Malformed XML, or an
			/// exception in any part's constructor, is swallowed, keeping the parts read before it
			/// and defaults for the rest.
			/// </summary>
			public IncInfo(string xmlString)
			{
				if(xmlString == null || xmlString == "")
				{
					return;
				}

				try
				{
					XmlDocument xmlDoc = new XmlDocument();
					xmlDoc.LoadXml(xmlString);
					XmlNode xmlIncInfo = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_INCINFO);
					if(xmlIncInfo == null)
						return;

					XmlNode nodeHazMat = xml.XML_NODE_GetChildNode(xmlIncInfo, InfoHazMat.CFG_NODE_NAME);
					if(nodeHazMat != null)
					{
						incInfoHazMat = new InfoHazMat(nodeHazMat);
					}
					XmlNode nodeInfoPlate = xml.XML_NODE_GetChildNode(xmlIncInfo, InfoPlate.CFG_NODE_NAME);
					if(nodeInfoPlate != null)
					{
						incInfoPlate = new IncInfo.InfoPlate(nodeInfoPlate);
					}
					XmlNode nodeIncInfoEqt = xml.XML_NODE_GetChildNode(xmlIncInfo, InfoEqt.CFG_NODE_NAME);
					if(nodeIncInfoEqt != null)
					{
						incInfoEqt = new IncInfo.InfoEqt(nodeIncInfoEqt);
					}
					XmlNode nodeIncInfoFct = xml.XML_NODE_GetChildNode(xmlIncInfo, InfoFct.CFG_NODE_NAME);
					if(nodeIncInfoFct != null)
					{
						incInfoFct = new InfoFct(nodeIncInfoFct);
					}
					XmlNode nodeInfoSurvision = xml.XML_NODE_GetChildNode(xmlIncInfo, InfoSurvision.CFG_NODE_NAME);
					if(nodeInfoSurvision != null)
					{
						incInfoSurvision = new InfoSurvision(nodeInfoSurvision);
					}
					XmlNode nodeInfoServerSynchronization = xml.XML_NODE_GetChildNode(xmlIncInfo, InfoServerSynchronization.CFG_NODE_NAME);
					if(nodeInfoServerSynchronization != null)
					{
						infoServerSynchronization = new InfoServerSynchronization(nodeInfoServerSynchronization);
					}
					XmlNode nodeIncBBox = xml.XML_NODE_GetChildNode(xmlIncInfo, InfoBoundingBox.CFG_NODE_NAME);
					if(nodeIncBBox != null)
					{
						infoBoundingBox = new InfoBoundingBox(nodeIncBBox);
					}
				}
				catch { }
			}

			/// <summary>
			/// Same per-part parsing as the string constructor, for a node that is already the
			/// "IncInfo" element rather than a whole document.
			/// </summary>
			public IncInfo(XmlNode nodeIncInfo)
			{
				try
				{
					if(nodeIncInfo == null)
						return;

					XmlNode nodeHazMat = xml.XML_NODE_GetChildNode(nodeIncInfo, InfoHazMat.CFG_NODE_NAME);
					if(nodeHazMat != null)
					{
						incInfoHazMat = new InfoHazMat(nodeHazMat);
					}
					XmlNode nodeInfoPlate = xml.XML_NODE_GetChildNode(nodeIncInfo, InfoPlate.CFG_NODE_NAME);
					if(nodeInfoPlate != null)
					{
						incInfoPlate = new IncInfo.InfoPlate(nodeInfoPlate);
					}
					XmlNode nodeIncInfoEqt = xml.XML_NODE_GetChildNode(nodeIncInfo, InfoEqt.CFG_NODE_NAME);
					if(nodeIncInfoEqt != null)
					{
						incInfoEqt = new IncInfo.InfoEqt(nodeIncInfoEqt);
					}
					XmlNode nodeIncInfoFct = xml.XML_NODE_GetChildNode(nodeIncInfo, InfoFct.CFG_NODE_NAME);
					if(nodeIncInfoFct != null)
					{
						incInfoFct = new InfoFct(nodeIncInfoFct);
					}
					XmlNode nodeInfoSurvision = xml.XML_NODE_GetChildNode(nodeIncInfo, InfoSurvision.CFG_NODE_NAME);
					if(nodeInfoSurvision != null)
					{
						incInfoSurvision = new InfoSurvision(nodeInfoSurvision);
					}
					XmlNode nodeInfoServerSynchronization = xml.XML_NODE_GetChildNode(nodeIncInfo, InfoServerSynchronization.CFG_NODE_NAME);
					if(nodeInfoServerSynchronization != null)
					{
						infoServerSynchronization = new InfoServerSynchronization(nodeInfoServerSynchronization);
					}
					XmlNode nodeIncBBox = xml.XML_NODE_GetChildNode(nodeIncInfo, InfoBoundingBox.CFG_NODE_NAME);
					if(nodeIncBBox != null)
					{
						infoBoundingBox = new InfoBoundingBox(nodeIncBBox);
					}
				}
				catch { }
			}
			#endregion constructor

			/// <summary>
			/// Concatenates each non-null part's ToString with a leading space, so the result
			/// starts with a space and default parts still contribute their default text.
			/// infoBoundingBox is left out, and the plate comes before the hazardous material here,
			/// unlike in ToXmlNode.
			/// </summary>
			public override string ToString()
			{
				string sRet = "";
				try
				{
					if(incInfoPlate != null)
					{
						sRet += " " + incInfoPlate.ToString();
					}

					if(incInfoHazMat != null)
					{
						sRet += " " + incInfoHazMat.ToString();
					}

					if(incInfoEqt != null)
					{
						sRet += " " + incInfoEqt.ToString();
					}

					if(incInfoFct != null)
					{
						sRet += " " + incInfoFct.ToString();
					}

					if(incInfoSurvision != null)
					{
						sRet += " " + incInfoSurvision.ToString();
					}

					if(infoServerSynchronization != null)
					{
						sRet += " " + infoServerSynchronization.ToString();
					}
				}
				catch
				{
				}
				return sRet;

			}

			/// <summary>
			/// Returns "" when languages is null. The hazardous-material part uses its
			/// sensor-detailed text only when incInfoPlate is null; since incInfoPlate starts as an
			/// instance, that branch is reached only after a caller sets it to null.
			/// infoBoundingBox is not included.
			/// </summary>
			public string ToLanguageString(Languages languages)
			{
				string sRet = "";
				try
				{
					if(languages != null)
					{
						if(incInfoPlate != null)
						{
							sRet += " " + incInfoPlate.ToLanguageString(languages);
						}

						if(incInfoHazMat != null)
						{
							if(incInfoPlate != null)
							{
								sRet += " " + incInfoHazMat.ToLanguageString(languages);
							}
							else
							{
								sRet += " " + incInfoHazMat.ToSensorLanguageString(languages);
							}
						}

						if(incInfoEqt != null)
						{
							sRet += " " + incInfoEqt.ToLanguageString(languages);
						}

						if(incInfoFct != null)
						{
							sRet += " " + incInfoFct.ToLanguageString(languages);
						}

						if(incInfoSurvision != null)
						{
							sRet += " " + incInfoSurvision.ToLanguageString(languages);
						}

						if(infoServerSynchronization != null)
						{
							sRet += " " + infoServerSynchronization.ToLanguageString(languages);
						}
					}
				}
				catch
				{
				}
				return sRet;

			}

			/// <summary>
			/// Creates the "IncInfo" element in xmlDoc's context and appends one child per non-null
			/// part. The node is returned unattached, so the caller decides where it goes. The
			/// readers look children up by name, so their order here does not affect reading.
			/// </summary>
			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNodeIncInfo = xml.XML_NODE_Create(xmlDoc, CFG_NODE_INCINFO);

				if(incInfoHazMat != null)
				{
					xml.XML_NODE_AppendChildNode(xmlNodeIncInfo, incInfoHazMat.ToXmlNode(xmlDoc));
				}
				if(incInfoPlate != null)
				{
					xml.XML_NODE_AppendChildNode(xmlNodeIncInfo, incInfoPlate.ToXmlNode(xmlDoc));
				}

				if(incInfoEqt != null)
				{
					xml.XML_NODE_AppendChildNode(xmlNodeIncInfo, incInfoEqt.ToXmlNode(xmlDoc));
				}

				if(incInfoFct != null)
				{
					xml.XML_NODE_AppendChildNode(xmlNodeIncInfo, incInfoFct.ToXmlNode(xmlDoc));
				}

				if(incInfoSurvision != null)
				{
					xml.XML_NODE_AppendChildNode(xmlNodeIncInfo, incInfoSurvision.ToXmlNode(xmlDoc));
				}

				if(infoServerSynchronization != null)
				{
					xml.XML_NODE_AppendChildNode(xmlNodeIncInfo, infoServerSynchronization.ToXmlNode(xmlDoc));
				}

				if(infoBoundingBox != null)
				{
					xml.XML_NODE_AppendChildNode(xmlNodeIncInfo, infoBoundingBox.ToXmlNode(xmlDoc));
				}
				return xmlNodeIncInfo;
			}

			/// <summary>
			/// Wraps the node, through the xml helper, in a fresh document rooted at DOC_ROOT_NODE
			/// and returns the whole document's markup, which is the form IncInfo(string) parses.
			/// </summary>
			public string ToXmlString()
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(string.Format("<{0}></{0}>", DOC_ROOT_NODE));
				XmlNode xmlNode = ToXmlNode(xmlDoc);
				if(xmlNode == null)
					return null;
				Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, xmlNode);
				return xmlDoc.InnerXml;
			}

			/// <summary>
			/// Builds a new IncInfo and replaces each part with that part's GetClone. A part that
			/// is null here stays at the clone's default instance, so the clone has no null parts.
			/// How deep each copy goes depends on the part's own GetClone.
			/// </summary>
			public IncInfo GetClone()
			{
				IncInfo cloned = new IncInfo();
				if(incInfoHazMat != null)
				{
					cloned.incInfoHazMat = (IncInfo.InfoHazMat)incInfoHazMat.GetClone();
				}

				if(incInfoPlate != null)
				{
					cloned.incInfoPlate = (IncInfo.InfoPlate)incInfoPlate.GetClone();
				}

				if(incInfoEqt != null)
				{
					cloned.incInfoEqt = (IncInfo.InfoEqt)incInfoEqt.GetClone();
				}

				if(incInfoFct != null)
				{
					cloned.incInfoFct = (IncInfo.InfoFct)incInfoFct.GetClone();
				}

				if(incInfoSurvision != null)
				{
					cloned.incInfoSurvision = (IncInfo.InfoSurvision)incInfoSurvision.GetClone();
				}

				if(infoServerSynchronization != null)
				{
					cloned.infoServerSynchronization = (IncInfo.InfoServerSynchronization)infoServerSynchronization.GetClone();
				}

				if(infoBoundingBox != null)
				{
					cloned.infoBoundingBox = (IncInfo.InfoBoundingBox)infoBoundingBox.GetClone();
				}
				return cloned;
			}

			/// <summary>
			/// XmlSerializer form, separate from ToXmlString. XmlSerializer writes only public
			/// fields and public read/write properties, so parts whose state lives in private
			/// fields without such properties (InfoEqt, InfoFct, and InfoSurvision, whose property
			/// has no setter) are written without that state.
			/// </summary>
			public string Serialize()
			{
				StringWriter writer = new StringWriter();

				XmlSerializer serializer = new XmlSerializer(this.GetType());
				serializer.Serialize(writer, this);

				return writer.ToString();
			}

			/// <summary>
			/// Null or empty text yields a default instance. Other deserialization errors are not
			/// caught and reach the caller, and parts absent from the text keep the defaults the
			/// parameterless constructor gives them.
			/// </summary>
			public static IncInfo DeSerialize(string xmlStr)
			{
				if(xmlStr == null || xmlStr == "")
				{
					return new IncInfo();
				}

				XmlSerializer serializer = new XmlSerializer(typeof(IncInfo));
				StringReader reader = new StringReader(xmlStr);
				return (IncInfo)serializer.Deserialize(reader);
			}

			/// <summary>
			/// Contract for every detail part: a localized text, a copy, and IsSimilarTo, a
			/// comparison each part defines for itself that may be looser than ==.
			/// </summary>
			[Serializable]
			public abstract class IncInfoBase
			{
				public abstract string ToLanguageString(Languages languages);
				public abstract IncInfoBase GetClone();
				public abstract bool IsSimilarTo(IncInfoBase info);
			}

			/// <summary>
			/// Hazardous-material detail: the material (danger type, material code, reliability)
			/// plus an entry and an exit sensor. It is written as attributes on "IncInfoHazMat"
			/// with "SIn" and "SOut" child nodes.
			/// </summary>
			[Serializable]
			public class InfoHazMat : IncInfoBase
			{
				public const string CFG_NODE_NAME = "IncInfoHazMat";
				public HazardousMaterial HazardousMaterial { get => _hazardousMaterial; set => _hazardousMaterial = value; }
				public Sensor SensorIn { get => _sensorIn; set => _sensorIn = value; }
				public Sensor SensorOut { get => _sensorOut; set => _sensorOut = value; }

				private HazardousMaterial _hazardousMaterial = new HazardousMaterial();
				private Sensor _sensorIn = new Sensor();
				private Sensor _sensorOut = new Sensor();

				#region constructor
				public InfoHazMat()
				{
				}

				/// <summary>
				/// Parses a "danger-material" plate string through HazardousMaterial; strPlate must
				/// not be null.
				/// </summary>
				public InfoHazMat(string strPlate, int reliability)
					: base()
				{
					_hazardousMaterial = new HazardousMaterial(strPlate, reliability);
				}

				public InfoHazMat(string dangerCode, string material, int reliability)
					: base()
				{
					_hazardousMaterial = new HazardousMaterial(dangerCode, material, reliability);
				}

				public InfoHazMat(XmlNode node)
				{
					_hazardousMaterial = new HazardousMaterial();
					try
					{
						// Text that does not parse makes TryParse store 0, replacing the -1
						// default, so a bad value reads back as reliability 0.
						Int32.TryParse(xml.XML_ATTR_Get(node, HazardousMaterial.CFG_ATTR_RELIABILITY), out _hazardousMaterial.reliability);
					}
					catch { }

					try
					{
						// Each attribute has its own try, so a failure in one leaves that field at
						// its default while the others are still read.
						_hazardousMaterial.dangerType = new Aid.HazardousMaterial.DangerType(xml.XML_ATTR_Get(node, HazardousMaterial.DangerType.CFG_ATTR_DANGERTYPE));
					}
					catch { }

					try
					{
						_hazardousMaterial.materialCode = new Aid.HazardousMaterial.MaterialCode(xml.XML_ATTR_Get(node, HazardousMaterial.MaterialCode.CFG_ATTR_MATERIALCODE));
					}
					catch { }

					// The sensor children are optional; without them the sensors stay default,
					// with CameraId -1.
					XmlNode sInNode = xml.XML_NODE_GetChildNode(node, "SIn");
					if(sInNode != null)
					{
						_sensorIn = new Sensor(sInNode);
					}

					XmlNode sOutNode = xml.XML_NODE_GetChildNode(node, "SOut");
					if(sOutNode != null)
					{
						_sensorOut = new Sensor(sOutNode);
					}
				}

				#endregion constructor

				/// <summary>
				/// Attributes and children mirror the XmlNode constructor. Each attribute is added
				/// in its own try, so a null dangerType or materialCode skips only that attribute.
				/// </summary>
				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode xmlNodeHazMat = xml.XML_NODE_Create(xmlDoc, CFG_NODE_NAME);
					try
					{
						xml.XML_NODE_AppendAttribute(xmlNodeHazMat, xml.XML_ATTR_Create(xmlDoc, HazardousMaterial.CFG_ATTR_RELIABILITY, _hazardousMaterial.reliability));
					}
					catch { }

					try
					{
						xml.XML_NODE_AppendAttribute(xmlNodeHazMat, xml.XML_ATTR_Create(xmlDoc, HazardousMaterial.DangerType.CFG_ATTR_DANGERTYPE, _hazardousMaterial.dangerType.DgType));
					}
					catch { }

					try
					{
						xml.XML_NODE_AppendAttribute(xmlNodeHazMat, xml.XML_ATTR_Create(xmlDoc, HazardousMaterial.MaterialCode.CFG_ATTR_MATERIALCODE, _hazardousMaterial.materialCode.Code));
					}
					catch { }

					if(_sensorIn != null)
					{
						xml.XML_NODE_AppendChildNode(xmlNodeHazMat, _sensorIn.ToXmlNode(xmlDoc, "SIn"));
					}

					if(_sensorOut != null)
					{
						xml.XML_NODE_AppendChildNode(xmlNodeHazMat, _sensorOut.ToXmlNode(xmlDoc, "SOut"));
					}
					return xmlNodeHazMat;
				}

				/// <summary>
				/// A part of another type fails the cast, which is caught and gives false; a null
				/// argument also gives false.
				/// </summary>
				public override bool IsSimilarTo(IncInfoBase infoBase)
				{
					try
					{
						InfoHazMat infoToCompareWith = (InfoHazMat)infoBase;
						if(infoToCompareWith == null)
						{
							return false;
						}
						// Ici on choisit de rendre toutes les matières dangereuses similaires ensemble et différentes des autres incidents, nevermind la plaque en question

						return true;
					}
					catch
					{
						return false;
					}

				}

				public override string ToString()
				{
					string sRet = "";
					if(_hazardousMaterial != null)
					{
						sRet += _hazardousMaterial.ToString();
					}
					return sRet;
				}

				public override string ToLanguageString(Languages languages)
				{
					string sRet = "";
					if(_hazardousMaterial != null)
					{
						sRet += _hazardousMaterial.ToLanguageString(languages);
					}
					return sRet;
				}

				/// <summary>
				/// Like ToLanguageString, but appends each sensor whose CameraId is above 0 in
				/// parentheses, for example "(3,CamA,SensorA,&lt;ip&gt;)". Default sensors have
				/// CameraId -1 and add nothing.
				/// </summary>
				public string ToSensorLanguageString(Languages languages)
				{
					string sRet = "";
					if(_hazardousMaterial != null)
					{
						sRet += _hazardousMaterial.ToLanguageString(languages);
					}
					if(_sensorIn != null && _sensorIn.CameraId > 0)
					{
						sRet += "(" + this.SensorIn.ToLanguageString(languages) + ")";
					}
					if(_sensorOut != null && _sensorOut.CameraId > 0)
					{
						sRet += "(" + this.SensorOut.ToLanguageString(languages) + ")";
					}
					return sRet;
				}

				/// <summary>
				/// Compares only the material, through HazardousMaterial's !=, which checks danger
				/// type and material code. Reliability and sensors are ignored here, unlike in ==.
				/// </summary>
				public bool IsSameMaterial(InfoHazMat toCompare)
				{
					Boolean isSameMat = true;
					if(toCompare == null)
					{
						isSameMat = false;
					}
					else if(this.HazardousMaterial != toCompare.HazardousMaterial)
					{
						isSameMat = false;
					}

					return isSameMat;
				}

				/// <summary>
				/// The clone references this instance's HazardousMaterial object itself rather than
				/// a copy, and starts with default sensors.
				/// </summary>
				public override Aid.IncInfo.IncInfoBase GetClone()
				{
					InfoHazMat clone = new InfoHazMat();
					clone._hazardousMaterial = this._hazardousMaterial;
					return clone;
				}

				#region surcharge/override virtual & operator
				// surcharge opérateur
				public static bool operator ==(InfoHazMat a, InfoHazMat b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
					if(((object)a != null && (object)b == null)) return false;
					if(((object)a == null && (object)b != null)) return false;
					if(((object)a == null && (object)b == null)) return true;
					// Equality covers the material (danger type and material code only) and both
					// sensors.
					return ((a._hazardousMaterial == b._hazardousMaterial) && (a._sensorIn == b._sensorIn) && (a._sensorOut == b._sensorOut));
				}

				public static bool operator !=(InfoHazMat a, InfoHazMat b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
					if(((object)a != null && (object)b == null)) return true;
					if(((object)a == null && (object)b != null)) return true;
					if(((object)a == null && (object)b == null)) return false;
					return !((a._hazardousMaterial == b._hazardousMaterial) && (a._sensorIn == b._sensorIn) && (a._sensorOut == b._sensorOut));
				}

				// surcharge des virtuelles
				public override bool Equals(object obj)
				{
					try
					{
						if(obj.GetType() == typeof(System.DBNull)) return false;
						return ((_hazardousMaterial == ((InfoHazMat)obj)._hazardousMaterial) && (_sensorIn == ((InfoHazMat)obj)._sensorIn) && (_sensorOut == ((InfoHazMat)obj)._sensorOut));
					}
					catch { return false; }
				}

				public override int GetHashCode()
				{
					return base.GetHashCode();
				}
				#endregion

				/// <summary>
				/// XmlSerializer form of this part alone, unrelated to ToXmlNode's attribute
				/// layout.
				/// </summary>
				public string ToXmlString()
				{
					StringWriter writer = new StringWriter();

					XmlSerializer serializer = new XmlSerializer(this.GetType());
					serializer.Serialize(writer, this);

					return writer.ToString();
				}

				/// <summary>
				/// Identifies a sensor by camera id, camera name, sensor name and address, stored
				/// as the short attributes "CId", "CN", "SN" and "SIp". CameraId -1 is the default,
				/// and ToSensorLanguageString shows only ids above 0.
				/// </summary>
				public class Sensor
				{
					public const string CFG_NODE_NAME_IN = "SIn";
					public const string CFG_NODE_NAME_OUT = "SOut";
					public const string CFG_ATTR_CAMERAID = "CId";
					public const string CFG_ATTR_CAMERANAME = "CN";
					public const string CFG_ATTR_SENSORNAME = "SN";
					public const string CFG_ATTR_SENSORIPADDRESS = "SIp";

					public int CameraId = -1;
					public string CameraName = "";
					public string SensorName = "";
					public string SensorIpAddress = "";

					#region constructor
					public Sensor() { }

					public Sensor(int cameraId, string cameraName, string sensorName, string sensorIpAddress)
						: base()
					{
						this.CameraId = cameraId;
						this.CameraName = cameraName;
						this.SensorName = sensorName;
						this.SensorIpAddress = sensorIpAddress;
					}

					public Sensor(XmlNode node)
					{
						try
						{
							// Unparsable text makes TryParse store 0 rather than keep -1. The
							// three string fields take whatever XML_ATTR_Get returns and have no
							// try around them.
							Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_CAMERAID), out this.CameraId);
						}
						catch { }
						this.CameraName = xml.XML_ATTR_Get(node, CFG_ATTR_CAMERANAME);
						this.SensorName = xml.XML_ATTR_Get(node, CFG_ATTR_SENSORNAME);
						this.SensorIpAddress = xml.XML_ATTR_Get(node, CFG_ATTR_SENSORIPADDRESS);
					}
					#endregion constructor

					public XmlNode ToXmlNode(XmlDocument xmlDoc, string nodeName)
					{
						XmlNode xmlNodeSensor = xml.XML_NODE_Create(xmlDoc, nodeName);
						try
						{
							xml.XML_NODE_AppendAttribute(xmlNodeSensor, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, this.CameraId));
						}
						catch { }

						try
						{
							xml.XML_NODE_AppendAttribute(xmlNodeSensor, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERANAME, this.CameraName));
						}
						catch { }

						try
						{
							xml.XML_NODE_AppendAttribute(xmlNodeSensor, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SENSORNAME, this.SensorName));
						}
						catch { }

						try
						{
							xml.XML_NODE_AppendAttribute(xmlNodeSensor, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SENSORIPADDRESS, this.SensorIpAddress));
						}
						catch { }

						return xmlNodeSensor;
					}

					#region surcharge/override virtual & operator
					// surcharge opérateur
					public static bool operator ==(Sensor a, Sensor b)
					{
						// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
						if(((object)a != null && (object)b == null)) return false;
						if(((object)a == null && (object)b != null)) return false;
						if(((object)a == null && (object)b == null)) return true;
						// CameraName takes no part in equality, so two sensors that differ only by
						// camera name are equal.
						return ((a.CameraId == b.CameraId) && (a.SensorName == b.SensorName) && (a.SensorIpAddress == b.SensorIpAddress));
					}

					public static bool operator !=(Sensor a, Sensor b)
					{
						// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
						if(((object)a != null && (object)b == null)) return true;
						if(((object)a == null && (object)b != null)) return true;
						if(((object)a == null && (object)b == null)) return false;
						return !((a.CameraId == b.CameraId) && (a.SensorName == b.SensorName) && (a.SensorIpAddress == b.SensorIpAddress));
					}

					// surcharge des virtuelles
					public override bool Equals(object obj)
					{
						try
						{
							if(obj.GetType() == typeof(System.DBNull)) return false;
							return ((this.CameraId == ((Sensor)obj).CameraId) && (SensorName == ((Sensor)obj).SensorName) && (SensorIpAddress == ((Sensor)obj).SensorIpAddress));
						}
						catch { return false; }
					}

					public override int GetHashCode()
					{
						return base.GetHashCode();
					}
					#endregion

					/// <summary>
					/// Produces the four fields joined by commas, such as "3,CamA,SensorA," when
					/// the address is empty; no translated text is involved.
					/// </summary>
					public string ToLanguageString(Languages languages)
					{
						if(languages == null)
						{
							languages = new Languages();
						}

						return this.CameraId + "," + this.CameraName + "," + this.SensorName + "," + this.SensorIpAddress;
					}
				}
			}

			/// <summary>
			/// Licence plate text of the incident, stored in the "Plate" attribute. ==, Equals and
			/// IsSimilarTo all compare the plate string exactly, case included.
			/// </summary>
			[Serializable]
			public class InfoPlate : IncInfoBase
			{
				public const string CFG_NODE_NAME = "InfoPlate";
				private const string CFG_ATTR_LOC_PLATE = "Plate"; // nom court car stocké en base de données

				public string Plate { get => _plate; set => _plate = value; }

				private string _plate = "";

				#region constructor
				public InfoPlate()
				{
				}

				public InfoPlate(string plateWrw)
				{
					_plate = plateWrw;
				}

				public InfoPlate(XmlNode node)
				{
					try
					{
						_plate = xml.XML_ATTR_Get(node, CFG_ATTR_LOC_PLATE);
					}
					catch { }
				}
				#endregion constructor

				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode xmlNodePlate = xml.XML_NODE_Create(xmlDoc, CFG_NODE_NAME);
					try
					{
						xml.XML_NODE_AppendAttribute(xmlNodePlate, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LOC_PLATE, _plate));
					}
					catch { }
					return xmlNodePlate;
				}

				public override bool IsSimilarTo(IncInfoBase infoBase)
				{
					try
					{
						InfoPlate infoToCompareWith = (InfoPlate)infoBase;
						if(infoToCompareWith == null)
						{
							return false;
						}

						if(this._plate != infoToCompareWith._plate)
						{
							return false;
						}

						return true;
					}
					catch
					{
						return false;
					}

				}

				public override string ToString()
				{
					return "" + _plate;
				}

				public override string ToLanguageString(Languages languages)
				{
					if(languages == null)
					{
						languages = new Languages();
					}

					// The localized plate label, then "=", then the raw plate text.
					return languages.@global.lpr.GetString_Plate() + "=" + _plate;
				}

				public override IncInfoBase GetClone()
				{
					return new InfoPlate(_plate);
				}

				#region surcharge/override virtual & operator
				// surcharge opérateur
				public static bool operator ==(InfoPlate a, InfoPlate b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
					if(((object)a != null && (object)b == null)) return false;
					if(((object)a == null && (object)b != null)) return false;
					if(((object)a == null && (object)b == null)) return true;
					return a._plate == b._plate;
				}

				public static bool operator !=(InfoPlate a, InfoPlate b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
					if(((object)a != null && (object)b == null)) return true;
					if(((object)a == null && (object)b != null)) return true;
					if(((object)a == null && (object)b == null)) return false;
					return !(a._plate == b._plate);
				}

				// surcharge des virtuelles
				public override bool Equals(object obj)
				{
					try
					{
						if(obj.GetType() == typeof(System.DBNull)) return false;
						return (this._plate == ((InfoPlate)obj)._plate);
					}
					catch { return false; }
				}

				public override int GetHashCode()
				{
					return base.GetHashCode();
				}
				#endregion

				public string ToXmlString()
				{
					StringWriter writer = new StringWriter();

					XmlSerializer serializer = new XmlSerializer(this.GetType());
					serializer.Serialize(writer, this);

					return writer.ToString();
				}
			}

			/// <summary>
			/// Carries one error text in the "SurvisionError" attribute. The property has no
			/// setter, so the text is set only through a constructor. ToString and ToLanguageString
			/// both return the raw text, and comparisons are exact.
			/// </summary>
			[Serializable]
			public class InfoSurvision : IncInfoBase
			{
				public const string CFG_NODE_NAME = "InfoSurvision";
				private const string CFG_ATTR_SURVISION_ERROR = "SurvisionError"; // nom court car stocké en base de données
				public String SurvisionError { get => _survisionError; }

				private string _survisionError = "";

				#region constructor
				public InfoSurvision()
				{
				}

				public InfoSurvision(string errType)
				{
					_survisionError = errType;
				}

				public InfoSurvision(XmlNode node)
				{
					try
					{
						_survisionError = xml.XML_ATTR_Get(node, CFG_ATTR_SURVISION_ERROR);
					}
					catch { }
				}
				#endregion constructor

				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode xmlBrokenServerNode = xml.XML_NODE_Create(xmlDoc, CFG_NODE_NAME);
					try
					{
						xml.XML_NODE_AppendAttribute(xmlBrokenServerNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SURVISION_ERROR, _survisionError));
					}
					catch { }
					return xmlBrokenServerNode;
				}

				public override bool IsSimilarTo(IncInfoBase infoBase)
				{
					try
					{
						InfoSurvision infoToCompareWith = (InfoSurvision)infoBase;
						if(infoToCompareWith == null)
						{
							return false;
						}

						if(this._survisionError != infoToCompareWith._survisionError)
						{
							return false;
						}

						return true;
					}
					catch
					{
						return false;
					}

				}

				public override string ToString()
				{
					return "" + _survisionError;
				}

				public override string ToLanguageString(Languages languages)
				{
					return "" + _survisionError;
				}

				public override IncInfoBase GetClone()
				{
					return new InfoSurvision(_survisionError);
				}

				#region surcharge/override virtual & operator
				// surcharge opérateur
				public static bool operator ==(InfoSurvision a, InfoSurvision b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
					if(((object)a != null && (object)b == null)) return false;
					if(((object)a == null && (object)b != null)) return false;
					if(((object)a == null && (object)b == null)) return true;
					return a._survisionError == b._survisionError;
				}

				public static bool operator !=(InfoSurvision a, InfoSurvision b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
					if(((object)a != null && (object)b == null)) return true;
					if(((object)a == null && (object)b != null)) return true;
					if(((object)a == null && (object)b == null)) return false;
					return !(a._survisionError == b._survisionError);
				}

				// surcharge des virtuelles
				public override bool Equals(object obj)
				{
					try
					{
						if(obj.GetType() == typeof(System.DBNull)) return false;
						return (_survisionError == ((InfoSurvision)obj)._survisionError);
					}
					catch { return false; }
				}

				public override int GetHashCode()
				{
					return base.GetHashCode();
				}
				#endregion

			}

			/// <summary>
			/// Holds a list of server names, persisted as a single "ListServers" attribute through
			/// ListTools. Comparisons and IsSimilarTo convert both lists with StringListToString
			/// and compare the text, so they are exactly as order-sensitive as that conversion.
			/// </summary>
			[Serializable]
			public class InfoServerSynchronization : IncInfoBase
			{
				public const string CFG_NODE_NAME = "InfoServerSynchronization";
				private const string CFG_ATTR_LIST_SERVERS = "ListServers"; // nom court car stocké en base de données
				public List<string> ListServers { get => _listServers; set => _listServers = value; }

				private List<string> _listServers = new List<string>();

				#region constructor
				public InfoServerSynchronization()
				{
				}

				public InfoServerSynchronization(XmlNode node)
				{
					try
					{
						_listServers = Ralvero.Core.Types.Base.ListTools.StringListFromString(xml.XML_ATTR_Get(node, CFG_ATTR_LIST_SERVERS));
					}
					catch { }
				}
				#endregion constructor

				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode xmlBrokenServerNode = xml.XML_NODE_Create(xmlDoc, CFG_NODE_NAME);
					try
					{
						xml.XML_NODE_AppendAttribute(xmlBrokenServerNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LIST_SERVERS, Ralvero.Core.Types.Base.ListTools.StringListToString(this._listServers)));
					}
					catch { }
					return xmlBrokenServerNode;
				}

				public override bool IsSimilarTo(IncInfoBase infoBase)
				{
					try
					{
						InfoServerSynchronization infoToCompareWith = (InfoServerSynchronization)infoBase;
						if(infoToCompareWith == null)
						{
							return false;
						}

						return (Ralvero.Core.Types.Base.ListTools.StringListToString(this.ListServers) == Ralvero.Core.Types.Base.ListTools.StringListToString(infoToCompareWith.ListServers));
					}
					catch
					{
						return false;
					}

				}

				public override string ToString()
				{
					return "" + Ralvero.Core.Types.Base.ListTools.StringListToString(this.ListServers);
				}

				public override string ToLanguageString(Languages languages)
				{
					return "" + this.ToString();
				}

				public override IncInfoBase GetClone()
				{
					InfoServerSynchronization oInfoServerSynchronization = new InfoServerSynchronization();
					// Copies by converting to text and back, giving the clone a list of its own;
					// the result is whatever StringListFromString makes of StringListToString's
					// output.
					oInfoServerSynchronization.ListServers = Ralvero.Core.Types.Base.ListTools.StringListFromString(Ralvero.Core.Types.Base.ListTools.StringListToString(this._listServers));
					return oInfoServerSynchronization;
				}

				#region surcharge/override virtual & operator
				// surcharge opérateur
				public static bool operator ==(InfoServerSynchronization a, InfoServerSynchronization b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
					if(((object)a != null && (object)b == null)) return false;
					if(((object)a == null && (object)b != null)) return false;
					if(((object)a == null && (object)b == null)) return true;
					return Ralvero.Core.Types.Base.ListTools.StringListToString(a.ListServers) == Ralvero.Core.Types.Base.ListTools.StringListToString(b.ListServers);
				}

				public static bool operator !=(InfoServerSynchronization a, InfoServerSynchronization b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
					if(((object)a != null && (object)b == null)) return true;
					if(((object)a == null && (object)b != null)) return true;
					if(((object)a == null && (object)b == null)) return false;
					return Ralvero.Core.Types.Base.ListTools.StringListToString(a.ListServers) != Ralvero.Core.Types.Base.ListTools.StringListToString(b.ListServers);
				}

				// surcharge des virtuelles
				public override bool Equals(object obj)
				{
					try
					{
						if(obj.GetType() == typeof(System.DBNull)) return false;
						return Ralvero.Core.Types.Base.ListTools.StringListToString(this.ListServers) == Ralvero.Core.Types.Base.ListTools.StringListToString(((InfoServerSynchronization)obj).ListServers);
					}
					catch { return false; }
				}

				public override int GetHashCode()
				{
					return base.GetHashCode();
				}
				#endregion

			}

			/// <summary>
			/// Equipment state, type and model, written as the attributes "EqtState", "EqtType" and
			/// "EqtModel", with defaults NORESPONSE, UNKNOWN and UNKNOWN. The values are settable
			/// only through constructors, and IsSimilarTo, == and Equals all require all three to
			/// match.
			/// </summary>
			[Serializable]
			public class InfoEqt : IncInfoBase
			{
				public const string CFG_NODE_NAME = "IncInfoEqt";
				private const string CFG_ATTR_EQT_STATE = "EqtState";
				private const string CFG_ATTR_EQT_TYPE = "EqtType";
				private const string CFG_ATTR_EQT_MODEL = "EqtModel";

				private EqtState _eqtState = EqtState.NORESPONSE();
				private EqtType _eqtType = EqtType.UNKNOWN();
				private EqtModel _eqtModel = EqtModel.UNKNOWN();

				#region constructor
				public InfoEqt()
				{
				}

				public InfoEqt(EqtState eqtState, EqtType eqtType, EqtModel eqtModel)
				{
					_eqtState = eqtState;
					_eqtType = eqtType;
					_eqtModel = eqtModel;
				}

				public InfoEqt(XmlNode node)
				{
					try
					{
						// Each value is rebuilt from its attribute text by that type's string
						// constructor; a failure keeps the default for that value alone.
						_eqtState = new EqtState(xml.XML_ATTR_Get(node, CFG_ATTR_EQT_STATE));
					}
					catch { }
					try
					{
						_eqtType = new EqtType(xml.XML_ATTR_Get(node, CFG_ATTR_EQT_TYPE));
					}
					catch { }
					try
					{
						_eqtModel = new EqtModel(xml.XML_ATTR_Get(node, CFG_ATTR_EQT_MODEL));
					}
					catch { }
				}
				#endregion constructor

				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode xmlNode = xml.XML_NODE_Create(xmlDoc, CFG_NODE_NAME);
					try
					{
						xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EQT_STATE, _eqtState));
					}
					catch { }
					try
					{
						xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EQT_TYPE, _eqtType));
					}
					catch { }
					try
					{
						xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EQT_MODEL, _eqtModel));
					}
					catch { }
					return xmlNode;
				}

				public override bool IsSimilarTo(IncInfoBase infoBase)
				{
					try
					{
						InfoEqt infoToCompareWith = (InfoEqt)infoBase;
						if(infoToCompareWith == null)
						{
							return false;
						}

						if(_eqtState != infoToCompareWith._eqtState) return false;
						if(_eqtType != infoToCompareWith._eqtType) return false;
						if(_eqtModel != infoToCompareWith._eqtModel) return false;

						return true;
					}
					catch
					{
						return false;
					}
				}

				public override string ToString()
				{
					return _eqtState + " " + _eqtType + " " + _eqtModel;
				}

				public override string ToLanguageString(Languages languages)
				{
					// Same text as ToString; no translation is applied.
					return _eqtState + " " + _eqtType + " " + _eqtModel;
				}

				public override IncInfoBase GetClone()
				{
					return new InfoEqt(_eqtState, _eqtType, _eqtModel);
				}

				#region surcharge/override virtual & operator
				// surcharge opérateur
				public static bool operator ==(InfoEqt a, InfoEqt b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
					if(((object)a != null && (object)b == null)) return false;
					if(((object)a == null && (object)b != null)) return false;
					if(((object)a == null && (object)b == null)) return true;
					return ((a._eqtState == b._eqtState) && (a._eqtType == b._eqtType) && (a._eqtModel == b._eqtModel));
				}

				public static bool operator !=(InfoEqt a, InfoEqt b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
					if(((object)a != null && (object)b == null)) return true;
					if(((object)a == null && (object)b != null)) return true;
					if(((object)a == null && (object)b == null)) return false;
					return !((a._eqtState == b._eqtState) && (a._eqtType == b._eqtType) && (a._eqtModel == b._eqtModel));
				}

				// surcharge des virtuelles
				public override bool Equals(object obj)
				{
					try
					{
						if(obj.GetType() == typeof(System.DBNull)) return false;
						return ((_eqtState == ((InfoEqt)obj)._eqtState) && (_eqtType == ((InfoEqt)obj)._eqtType) && (_eqtModel == ((InfoEqt)obj)._eqtModel));
					}
					catch { return false; }
				}

				public override int GetHashCode()
				{
					return base.GetHashCode();
				}
				#endregion
			}

			/// <summary>
			/// Equipment state, type and model plus four flags: active, inhibited, communication
			/// error and video error. All seven are persisted as attributes under "IncInfoFct" and
			/// all seven take part in IsSimilarTo, == and Equals.
			/// </summary>
			[Serializable]
			public class InfoFct : IncInfoBase
			{
				public const string CFG_NODE_NAME = "IncInfoFct";
				private const string CFG_ATTR_EQT_STATE = "EqtState";
				private const string CFG_ATTR_EQT_TYPE = "EqtType";
				private const string CFG_ATTR_EQT_MODEL = "EqtModel";
				private const string CFG_ATTR_FCT_ACTIVE = "FctActive";
				private const string CFG_ATTR_FCT_INHIB = "FctInhib";
				private const string CFG_ATTR_FCT_VIDERR = "FctVidErr";
				private const string CFG_ATTR_FCT_COMMERR = "FctCommErr";

				private bool _fctActive;
				private bool _fctInhib;
				private bool _fctCommErr;
				private bool _fctVidErr;
				private EqtState _eqtState = EqtState.NORESPONSE();
				private EqtType _eqtType = EqtType.UNKNOWN();
				private EqtModel _eqtModel = EqtModel.UNKNOWN();

				#region constructor
				public InfoFct()
				{
				}

				/// <summary>
				/// The parameter order differs from the field order: videoError comes before
				/// commError, and fctActive before fctInhib. GetClone passes its fields in this
				/// parameter order.
				/// </summary>
				public InfoFct(EqtState eqtState, EqtType eqtType, EqtModel eqtModel, bool videoError, bool commError, bool fctActive, bool fctInhib)
				{
					_eqtState = eqtState;
					_eqtType = eqtType;
					_eqtModel = eqtModel;
					_fctInhib = fctInhib;
					_fctActive = fctActive;
					_fctCommErr = commError;
					_fctVidErr = videoError;
				}

				public InfoFct(XmlNode node)
				{
					try
					{
						_eqtState = new EqtState(xml.XML_ATTR_Get(node, CFG_ATTR_EQT_STATE));
					}
					catch { }
					try
					{
						_eqtType = new EqtType(xml.XML_ATTR_Get(node, CFG_ATTR_EQT_TYPE));
					}
					catch { }
					try
					{
						_eqtModel = new EqtModel(xml.XML_ATTR_Get(node, CFG_ATTR_EQT_MODEL));
					}
					catch { }

					try
					{
						// bool.Parse accepts only "True" or "False", in any case and with
						// surrounding spaces. Other text throws, is caught, and leaves the flag
						// false.
						_fctActive = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_FCT_ACTIVE));
					}
					catch { }
					try
					{
						_fctInhib = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_FCT_INHIB));
					}
					catch { }

					try
					{
						_fctCommErr = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_FCT_COMMERR));
					}
					catch { }

					try
					{
						_fctVidErr = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_FCT_VIDERR));
					}
					catch { }

				}
				#endregion constructor

				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode xmlNode = xml.XML_NODE_Create(xmlDoc, CFG_NODE_NAME);
					try
					{
						xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EQT_STATE, _eqtState));
					}
					catch { }
					try
					{
						xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EQT_TYPE, _eqtType));
					}
					catch { }
					try
					{
						xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EQT_MODEL, _eqtModel));
					}
					catch { }

					try
					{
						xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FCT_ACTIVE, _fctActive));
					}
					catch { }
					try
					{
						xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FCT_INHIB, _fctInhib));
					}
					catch { }
					try
					{
						xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FCT_COMMERR, _fctCommErr));
					}
					catch { }

					try
					{
						xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FCT_VIDERR, _fctVidErr));
					}
					catch { }

					return xmlNode;
				}

				public override bool IsSimilarTo(IncInfoBase infoBase)
				{
					try
					{
						InfoFct infoToCompareWith = (InfoFct)infoBase;
						if(infoToCompareWith == null)
						{
							return false;
						}

						if(_eqtState != infoToCompareWith._eqtState) return false;
						if(_eqtType != infoToCompareWith._eqtType) return false;
						if(_eqtModel != infoToCompareWith._eqtModel) return false;

						if(_fctActive != infoToCompareWith._fctActive) return false;

						if(_fctInhib != infoToCompareWith._fctInhib) return false;
						if(_fctVidErr != infoToCompareWith._fctVidErr) return false;
						if(_fctCommErr != infoToCompareWith._fctCommErr) return false;

						return true;
					}
					catch
					{
						return false;
					}
				}

				/// <summary>
				/// Lists only abnormal conditions: the state when it equals NORESPONSE, each error
				/// or inhibit flag that is set, and active only when it is false. A healthy
				/// function in another state gives "". With only the communication error set it
				/// gives "CommError=True ". No space follows the state text.
				/// </summary>
				public override string ToString()
				{
					string sRet = "";
					if(_eqtState == EqtState.NORESPONSE())
					{
						sRet = "EqtState=" + _eqtState;
					}

					if(_fctCommErr)
					{
						sRet += "CommError=" + _fctCommErr + " ";
					}

					if(_fctVidErr)
					{
						sRet += "VideoError=" + _fctVidErr + " ";
					}

					if(_fctInhib)
					{
						sRet += "CamInhib=" + _fctInhib + " ";
					}

					if(!_fctActive)
					{
						sRet += "CamActive=" + _fctActive + " ";
					}

					return sRet;
				}

				public override string ToLanguageString(Languages languages)
				{
					return this.ToString();
				}

				public override IncInfoBase GetClone()
				{
					return new InfoFct(_eqtState, _eqtType, _eqtModel, _fctVidErr, _fctCommErr, _fctActive, _fctInhib);
				}

				#region surcharge/override virtual & operator
				// surcharge opérateur
				public static bool operator ==(InfoFct a, InfoFct b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
					if(((object)a != null && (object)b == null)) return false;
					if(((object)a == null && (object)b != null)) return false;
					if(((object)a == null && (object)b == null)) return true;
					return ((a._eqtState == b._eqtState) && (a._eqtType == b._eqtType) && (a._eqtModel == b._eqtModel) &&
							(a._fctActive == b._fctActive) && (a._fctInhib == b._fctInhib) && (a._fctCommErr == b._fctCommErr) && (a._fctVidErr == b._fctVidErr));
				}

				public static bool operator !=(InfoFct a, InfoFct b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
					if(((object)a != null && (object)b == null)) return true;
					if(((object)a == null && (object)b != null)) return true;
					if(((object)a == null && (object)b == null)) return false;
					return !((a._eqtState == b._eqtState) && (a._eqtType == b._eqtType) && (a._eqtModel == b._eqtModel) &&
							(a._fctActive == b._fctActive) && (a._fctInhib == b._fctInhib) && (a._fctCommErr == b._fctCommErr) && (a._fctVidErr == b._fctVidErr));
				}

				// surcharge des virtuelles
				public override bool Equals(object obj)
				{
					try
					{
						if(obj.GetType() == typeof(System.DBNull)) return false;
						return ((_eqtState == ((InfoFct)obj)._eqtState) && (_eqtType == ((InfoFct)obj)._eqtType) && (_eqtModel == ((InfoFct)obj)._eqtModel) &&
								(_fctActive == ((InfoFct)obj)._fctActive) && (_fctInhib == ((InfoFct)obj)._fctInhib) && (_fctCommErr == ((InfoFct)obj)._fctCommErr) && (_fctVidErr == ((InfoFct)obj)._fctVidErr));
					}
					catch { return false; }
				}

				public override int GetHashCode()
				{
					return base.GetHashCode();
				}
				#endregion
			}

			/// <summary>
			/// Keeps up to MaxBoundingBox (3) boxes for the incident. Both the list and XML
			/// constructors skip duplicates, as judged by List.Contains, and stop adding at three.
			/// The public list can still be filled past three directly, but ToXmlNode writes at
			/// most three.
			/// </summary>
			[Serializable]
			public class InfoBoundingBox : IncInfoBase
			{
				public const int MaxBoundingBox = 3;
				public const string CFG_NODE_NAME = "IncBoundingBox";
				private const string CFG_ATTR_BBOX = "BBox"; // nom court car stocké en base de données
				public List<Ralvero.Core.Types.BoundingBox> BoundingBoxes = new List<Ralvero.Core.Types.BoundingBox>();

				#region constructor
				public InfoBoundingBox()
				{
				}

				/// <summary>
				/// boundingBoxes must not be null, since no try surrounds the loop. The list is new
				/// but the box objects are shared with the argument, which is also how GetClone
				/// copies.
				/// </summary>
				public InfoBoundingBox(List<Ralvero.Core.Types.BoundingBox> boundingBoxes)
				{
					BoundingBoxes = new List<Ralvero.Core.Types.BoundingBox>();
					foreach(Ralvero.Core.Types.BoundingBox bbox in boundingBoxes)
					{
						if(BoundingBoxes.Count < MaxBoundingBox && (!BoundingBoxes.Contains(bbox)))
						{
							BoundingBoxes.Add(bbox);
						}
					}
				}

				public InfoBoundingBox(XmlNode node)
				{
					try
					{
						// The attribute holds a ListTools-encoded list of per-box strings, each
						// decoded by BoundingBox.FromXmlStr. Entries past three, and duplicates,
						// are dropped, and an exception keeps the boxes read so far.
						string sBoxes = xml.XML_ATTR_Get(node, CFG_ATTR_BBOX);
						if(sBoxes != null)
						{
							foreach(string sBox in Ralvero.Core.Types.Base.ListTools.StringListFromString(sBoxes))
							{
								Ralvero.Core.Types.BoundingBox oBox = Ralvero.Core.Types.BoundingBox.FromXmlStr(sBox);
								if(BoundingBoxes.Count < MaxBoundingBox && (!BoundingBoxes.Contains(oBox)))
								{
									BoundingBoxes.Add(oBox);
								}
							}
						}
					}
					catch { }
				}
				#endregion constructor

				/// <summary>
				/// Writes at most the first three boxes, each as its ToXmlString, combined into the
				/// single "BBox" attribute; a null list writes the encoding of an empty list.
				/// </summary>
				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode xmlNode = xml.XML_NODE_Create(xmlDoc, CFG_NODE_NAME);
					try
					{
						List<string> boxes = new List<string>();
						if(BoundingBoxes != null)
						{
							foreach(Ralvero.Core.Types.BoundingBox box in BoundingBoxes)
							{
								if(boxes.Count < MaxBoundingBox)
								{
									boxes.Add(box.ToXmlString());
								}
							}
						}
						xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_BBOX, Ralvero.Core.Types.Base.ListTools.StringListToString(boxes)));
					}
					catch { }
					return xmlNode;
				}

				/// <summary>
				/// Boxes are compared pairwise by index through their ToXmlString text, so the same
				/// boxes in another order are not similar. Equals below uses the same test, and ==
				/// and != delegate to Equals.
				/// </summary>
				public override bool IsSimilarTo(IncInfoBase infoBase)
				{
					try
					{
						InfoBoundingBox infoToCompareWith = (InfoBoundingBox)infoBase;
						if(infoToCompareWith == null)
							return false;
						if(infoToCompareWith.BoundingBoxes.Count != BoundingBoxes.Count)
							return false;
						for(int i = 0; i < BoundingBoxes.Count; ++i)
						{
							if(BoundingBoxes[i].ToXmlString() != infoToCompareWith.BoundingBoxes[i].ToXmlString())
								return false;
						}
						return true;
					}
					catch
					{
						return false;
					}

				}

				/// <summary>
				/// Fixed label; box contents are not shown, and IncInfo.ToString does not include
				/// this part.
				/// </summary>
				public override string ToString()
				{
					return "BoundingBoxes";
				}

				public override string ToLanguageString(Languages languages)
				{
					return this.ToString();
				}

				public override IncInfoBase GetClone()
				{
					return new InfoBoundingBox(BoundingBoxes);
				}

				#region surcharge/override virtual & operator
				// surcharge opérateur
				public static bool operator ==(InfoBoundingBox a, InfoBoundingBox b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
					if(((object)a != null && (object)b == null)) return false;
					if(((object)a == null && (object)b != null)) return false;
					if(((object)a == null && (object)b == null)) return true;
					return a.Equals(b);
				}

				public static bool operator !=(InfoBoundingBox a, InfoBoundingBox b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
					if(((object)a != null && (object)b == null)) return true;
					if(((object)a == null && (object)b != null)) return true;
					if(((object)a == null && (object)b == null)) return false;
					return !a.Equals(b);
				}

				// surcharge des virtuelles
				public override bool Equals(object obj)
				{
					try
					{
						if(obj.GetType() == typeof(DBNull)) return false;
						InfoBoundingBox infoToCompareWith = (InfoBoundingBox)obj;
						if(infoToCompareWith.BoundingBoxes.Count != BoundingBoxes.Count)
							return false;
						for(int i = 0; i < BoundingBoxes.Count; ++i)
						{
							if(BoundingBoxes[i].ToXmlString() != infoToCompareWith.BoundingBoxes[i].ToXmlString())
								return false;
						}
						return true;
					}
					catch { return false; }
				}

				public override int GetHashCode()
				{
					return base.GetHashCode();
				}
				#endregion

			}
		}
		#endregion Sub-class Aid.IncInfo

		/// <summary>
		/// Uses ';' as separator, unlike IncType.GetIncTypesFromStringList, which uses ','. Empty
		/// entries are skipped, so "StopF;;TooFast" gives [StopF, Custom "TooFast"]. A null string
		/// throws inside the try and yields an empty list.
		/// </summary>
		public static List<IncType> IncTypeListFromString(string strIncTypeList)
		{
			List<IncType> lIncTypeList = new List<IncType>();
			try
			{
				string[] aIncType = strIncTypeList.Split(';');
				foreach(string sInc in aIncType)
				{
					if(sInc != "")
					{
						lIncTypeList.Add(new IncType(sInc));
					}
				}
			}
			catch
			{
			}
			return lIncTypeList;
		}

		/// <summary>
		/// Joins with ';', but adds the separator only once something non-empty has been written,
		/// so leading types whose text is "" vanish: [UNKNOWN, StopF] gives "StopF", while [StopF,
		/// UNKNOWN, WrongWay] gives "StopF;;WrongWay". A null list gives "".
		/// </summary>
		public static string IncTypeListToString(List<IncType> incTypeList)
		{
			string lstrIncTypeList = "";
			try
			{
				foreach(IncType incType in incTypeList)
				{
					if(lstrIncTypeList != "")
					{
						lstrIncTypeList += ";";
					}

					lstrIncTypeList += incType.ToString();
				}
			}
			catch
			{
			}
			return lstrIncTypeList;
		}

		#region Sub-class Aid.HazardousMaterial

		/// <summary>
		/// Danger type and material code of a hazardous load plus a reliability value, which
		/// ToLanguageString shows with a percent sign. The parameterless form holds "?" for both
		/// codes and reliability -1, while the other constructors use "Unknown" for an absent code.
		/// Equality compares the two codes only, never reliability.
		/// </summary>
		[Serializable]
		public class HazardousMaterial
		{
			public const string CFG_ATTR_RELIABILITY = "Reliability";

			public DangerType dangerType = new DangerType("?");
			public MaterialCode materialCode = new MaterialCode("?");
			public int reliability = -1;

			public HazardousMaterial()
			{
			}

			public HazardousMaterial(string dangerCode, string material, int reliability)
			{
				this.reliability = reliability;
				if(dangerCode == null)
				{
					dangerType = new DangerType("Unknown");
				}
				else
				{
					dangerType = new DangerType(dangerCode);
				}

				if(material == null)
				{
					materialCode = new MaterialCode("Unknown");
				}
				else
				{
					materialCode = new MaterialCode(material);
				}
			}

			/// <summary>
			/// Splits on '-': "X-Y" gives danger "X" and material "Y". "X" alone or "X-" leaves the
			/// material "Unknown", "-Y" gives danger "Unknown", and parts after the second are
			/// ignored. strPlate must not be null, because Split runs outside any try.
			/// </summary>
			public HazardousMaterial(string strPlate, int reliability)
			{
				this.reliability = reliability;
				dangerType = new DangerType("Unknown");
				materialCode = new MaterialCode("Unknown");

				string[] strTable = strPlate.Split('-');

				if(strTable.Length >= 1)
				{
					try
					{
						if(!string.IsNullOrEmpty(strTable[0]))
						{
							dangerType = new DangerType(strTable[0]);
						}
						else
						{
							dangerType = new DangerType("Unknown");
						}
					}
					catch
					{
						dangerType = new DangerType("Unknown");
					}
				}
				if(strTable.Length >= 2)
				{
					try
					{
						if(!string.IsNullOrEmpty(strTable[1]))
						{
							materialCode = new MaterialCode(strTable[1]); ;
						}
						else
						{
							materialCode = new MaterialCode("Unknown");
						}
					}
					catch
					{
						materialCode = new MaterialCode("Unknown");
					}
				}
			}

			#region surcharge/override virtual & operator
			// surcharge opérateur
			public static bool operator ==(HazardousMaterial a, HazardousMaterial b)
			{
				// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
				if(((object)a != null && (object)b == null)) return false;
				if(((object)a == null && (object)b != null)) return false;
				if(((object)a == null && (object)b == null)) return true;
				return ((a.dangerType == b.dangerType) &&
						(a.materialCode == b.materialCode));
			}

			public static bool operator !=(HazardousMaterial a, HazardousMaterial b)
			{
				// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
				if(((object)a != null && (object)b == null)) return true;
				if(((object)a == null && (object)b != null)) return true;
				if(((object)a == null && (object)b == null)) return false;
				return !((a.dangerType == b.dangerType) &&
						(a.materialCode == b.materialCode));
			}

			// surcharge des virtuelles
			public override bool Equals(object obj)
			{
				try
				{
					if(obj.GetType() == typeof(System.DBNull)) return false;
					return ((dangerType == ((HazardousMaterial)obj).dangerType) &&
							(materialCode == ((HazardousMaterial)obj).materialCode));
				}
				catch { return false; }
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			#endregion

			/// <summary>
			/// Debug form such as "Danger=X Material=Y Reliability=80"; a null code part is left
			/// out.
			/// </summary>
			public override string ToString()
			{
				string sRet = "";
				if(this.dangerType != null)
				{
					sRet += "Danger=" + this.dangerType.ToString();
				}

				if(this.materialCode != null)
				{
					sRet += " Material=" + this.materialCode.ToString();
				}
				sRet += " Reliability=" + this.reliability.ToString();
				return sRet;
			}

			public string ToXmlString()
			{
				StringWriter writer = new StringWriter();

				XmlSerializer serializer = new XmlSerializer(this.GetType());
				serializer.Serialize(writer, this);

				return writer.ToString();
			}

			/// <summary>
			/// Localized labels around the raw codes, with reliability in brackets: "label=X
			/// label=Y (80%)". A default instance shows "(-1%)".
			/// </summary>
			public string ToLanguageString(Languages languages)
			{
				if(languages == null)
				{
					languages = new Languages();
				}
				return languages.types.incInfo.GetString_GLOBAL_STRING_INCINFO_DANGERTYPE() + "=" + this.dangerType.ToLanguageString(languages) + " " + languages.types.incInfo.GetString_GLOBAL_STRING_INCINFO_MATERIALCODE() + "=" + this.materialCode.ToLanguageString(languages) + " (" + this.reliability + "%)";
			}

			/// <summary>
			/// Wraps the danger code string. Equality is exact string comparison, and Equals
			/// compares against the other object's ToString, which is that same string.
			/// </summary>
			[Serializable]
			public class DangerType
			{
				public const string CFG_ATTR_DANGERTYPE = "DangerType";

				public string DgType { get => _type; set => _type = value; }

				private string _type = "";

				#region constructor
				public DangerType() { }

				public DangerType(string type)
				{
					this._type = type;
				}
				#endregion constructor

				#region surcharge/override virtual & operator
				// surcharge opérateur
				public static bool operator ==(DangerType a, DangerType b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
					if(((object)a != null && (object)b == null)) return false;
					if(((object)a == null && (object)b != null)) return false;
					if(((object)a == null && (object)b == null)) return true;
					return a._type == b._type;
				}

				public static bool operator !=(DangerType a, DangerType b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
					if(((object)a != null && (object)b == null)) return true;
					if(((object)a == null && (object)b != null)) return true;
					if(((object)a == null && (object)b == null)) return false;
					return !(a._type == b._type);
				}

				// surcharge des virtuelles
				public override bool Equals(object obj)
				{
					try
					{
						if(obj.GetType() == typeof(System.DBNull)) return false;
						return (this._type == ((DangerType)obj).ToString());
					}
					catch { return false; }
				}

				public override int GetHashCode()
				{
					return base.GetHashCode();
				}
				#endregion

				public override string ToString()
				{
					return _type;
				}

				#region ToString et conversion
				/// <summary>
				/// Stores the text as the code unchanged, matching ToLanguageString, which returns
				/// the code untranslated.
				/// </summary>
				public void LoadFromLanguageString(string strType)
				{
					_type = strType;
				}

				public string ToLanguageString(Languages languages)
				{
					if(languages == null)
					{
						languages = new Languages();
					}

					return this._type.ToString();
				}

				public string ToXmlString()
				{
					StringWriter writer = new StringWriter();

					XmlSerializer serializer = new XmlSerializer(this.GetType());
					serializer.Serialize(writer, this);

					return writer.ToString();
				}
				#endregion ToString et conversion
			}

			/// <summary>
			/// Same shape as DangerType, wrapping the material code string with exact string
			/// equality.
			/// </summary>
			[Serializable]
			public class MaterialCode
			{
				public const string CFG_ATTR_MATERIALCODE = "MaterialCode";

				public string Code { get => _code; set => _code = value; }

				private string _code = "";

				#region constructor
				public MaterialCode() { }

				public MaterialCode(string code)
				{
					this._code = code;
				}
				#endregion constructor

				#region surcharge/override virtual & operator
				// surcharge opérateur
				public static bool operator ==(MaterialCode a, MaterialCode b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
					if(((object)a != null && (object)b == null)) return false;
					if(((object)a == null && (object)b != null)) return false;
					if(((object)a == null && (object)b == null)) return true;
					return a._code == b._code;
				}

				public static bool operator !=(MaterialCode a, MaterialCode b)
				{
					// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
					if(((object)a != null && (object)b == null)) return true;
					if(((object)a == null && (object)b != null)) return true;
					if(((object)a == null && (object)b == null)) return false;
					return !(a._code == b._code);
				}

				// surcharge des virtuelles
				public override bool Equals(object obj)
				{
					try
					{
						if(obj.GetType() == typeof(System.DBNull)) return false;
						return (this._code == ((MaterialCode)obj).ToString());
					}
					catch { return false; }
				}

				public override int GetHashCode()
				{
					return base.GetHashCode();
				}
				#endregion

				public override string ToString()
				{
					return this._code;
				}

				public string ToXmlString()
				{
					StringWriter writer = new StringWriter();

					XmlSerializer serializer = new XmlSerializer(this.GetType());
					serializer.Serialize(writer, this);

					return writer.ToString();
				}

				public string ToLanguageString(Languages languages)
				{
					if(languages == null)
					{
						languages = new Languages();
					}
					return this._code.ToString();
				}
			}
		}
		#endregion Sub-class Aid.HazardousMaterial

		#region Sub-class Aid.IncMode
		/// <summary>
		/// Wraps INCMODE. Here All is a real member distinct from the sentinel INCMODE_COUNT, which
		/// prints as "". The parameterless constructor leaves the value at Ongoing, the enum's zero
		/// member.
		/// </summary>
		public class IncMode
		{
			public enum INCMODE
			{
				Ongoing,
				NotAcknowledged,
				Combined,
				All,
				INCMODE_COUNT
			}

			public INCMODE _incMode;
			private Languages _languages;

			/// <summary>
			/// All four real modes in enum order, All included.
			/// </summary>
			public static List<IncMode> GetCollection()
			{
				List<IncMode> incModeCollection = new List<IncMode>();

				for(INCMODE ic = INCMODE.Ongoing; ic < INCMODE.INCMODE_COUNT; ic++)
				{
					IncMode incMode = new IncMode(ic);
					incModeCollection.Add(incMode);
				}
				return incModeCollection;
			}

			public static IncMode ONGOING()
			{
				return new IncMode(INCMODE.Ongoing);
			}

			public static IncMode NOTACKNOWLEDGED()
			{
				return new IncMode(INCMODE.NotAcknowledged);
			}

			public static IncMode COMBINED()
			{
				return new IncMode(INCMODE.Combined);
			}

			public static IncMode ALL()
			{
				return new IncMode(INCMODE.All);
			}

			#region surcharge/override virtual & operator
			// surcharge opérateur
			public static bool operator ==(IncMode a, IncMode b)
			{
				// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
				if(((object)a != null && (object)b == null)) return false;
				if(((object)a == null && (object)b != null)) return false;
				if(((object)a == null && (object)b == null)) return true;
				return a._incMode == b._incMode;
			}

			public static bool operator !=(IncMode a, IncMode b)
			{
				// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
				if(((object)a != null && (object)b == null)) return true;
				if(((object)a == null && (object)b != null)) return true;
				if(((object)a == null && (object)b == null)) return false;
				return !(a._incMode == b._incMode);
			}

			public Languages languages
			{
				set
				{
					_languages = value;
				}
			}

			// surcharge des virtuelles
			public override bool Equals(object obj)
			{
				try
				{
					if(obj.GetType() == typeof(System.DBNull)) return false;
					return (_incMode == ((IncMode)obj)._incMode);
				}
				catch { return false; }
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			#endregion

			#region constructor

			public IncMode()
			{
			}

			public IncMode(INCMODE incMode)
			{
				this._incMode = incMode;
			}

			/// <summary>
			/// Matches an enum name exactly and culture-sensitively; unknown text, and null
			/// (CompareTo throws), give INCMODE_COUNT.
			/// </summary>
			public IncMode(string incMode)
			{
				try
				{
					for(INCMODE ic = INCMODE.Ongoing; ic < INCMODE.INCMODE_COUNT; ic++)
					{
						if(incMode.CompareTo(ic.ToString()) == 0)
						{
							this._incMode = ic;
							return;
						}
					}

					this._incMode = INCMODE.INCMODE_COUNT;
				}
				catch
				{
					this._incMode = INCMODE.INCMODE_COUNT;
				}
			}

			#endregion constructor

			public override string ToString()
			{
				if(this._incMode == INCMODE.INCMODE_COUNT)
				{
					return "";
				}

				return this._incMode.ToString();
			}

		}

		#endregion Sub-class Aid.IncMode

		#region Sub-class Aid.IncType
		/// <summary>
		/// An IncType whose ToString returns the localized name; ToUniversalString gives the base
		/// form. IncType's ==, != and Equals compare ToString results, so an IncTypeML and a plain
		/// IncType of the same value are equal only when the localized name matches the enum name.
		/// </summary>
		public class IncTypeML : IncType
		{
			/// <summary>
			/// Copies the value and custom name but not the base's private Languages cache, so
			/// localization uses the default language unless languages is set again. A null
			/// argument is caught and gives the sentinel.
			/// </summary>
			public IncTypeML(IncType incType)
			{
				try
				{
					this._incType = incType._incType;
					this._extIncType = incType._extIncType;
				}
				catch
				{
					this._incType = INCTYPE.INCTYPE_COUNT;
				}
			}

			/// <summary>
			/// Unlike IncType(string), text that is not an enum name becomes INCTYPE_COUNT rather
			/// than a Custom type. Choosing "Custom" leaves the custom name null, which
			/// ToLanguageString shows as "?".
			/// </summary>
			public IncTypeML(string incType)
			{
				try
				{
					for(INCTYPE ic = INCTYPE.StopF; ic < INCTYPE.INCTYPE_COUNT; ic++)
					{
						if(incType.CompareTo(ic.ToString()) == 0)
						{
							this._incType = ic;
							return;
						}
					}

					this._incType = INCTYPE.INCTYPE_COUNT;
				}
				catch
				{
					this._incType = INCTYPE.INCTYPE_COUNT;
				}
			}

			/// <summary>
			/// Sets the Languages before matching, so ToString on the result uses them.
			/// </summary>
			public IncTypeML(string incType, Languages languages)
			{
				try
				{
					this.languages = languages;
					for(INCTYPE ic = INCTYPE.StopF; ic < INCTYPE.INCTYPE_COUNT; ic++)
					{
						if(incType.CompareTo(ic.ToString()) == 0)
						{
							this._incType = ic;
							return;
						}
					}

					this._incType = INCTYPE.INCTYPE_COUNT;
				}
				catch
				{
					this._incType = INCTYPE.INCTYPE_COUNT;
				}
			}

			/// <summary>
			/// Finds the type whose default-language name equals the text. Candidates come from the
			/// string constructor, so the Custom candidate has a null name and text "?", and an
			/// input of "?" returns a nameless Custom. Text matching nothing becomes a Custom type
			/// carrying that text; null input throws in CompareTo and yields the sentinel.
			/// </summary>
			public static IncTypeML FromLanguageString(string incTypeML)
			{
				try
				{
					for(INCTYPE ic = INCTYPE.StopF; ic < INCTYPE.INCTYPE_COUNT; ic++)
					{
						IncTypeML oIncTypeML = new IncTypeML(ic.ToString());
						if(incTypeML.CompareTo(oIncTypeML.ToString()) == 0)
						{
							return oIncTypeML;
						}
					}

					return new IncTypeML(IncType.CUSTOM(incTypeML));
				}
				catch
				{
					return new IncTypeML(INCTYPE.INCTYPE_COUNT.ToString());
				}

			}

			public override string ToString()
			{
				return this.ToLanguageString();
			}

			public string ToUniversalString()
			{
				return base.ToString();
			}
		}

		/// <summary>
		/// Incident type: an INCTYPE value plus, for Custom, a free-text name in _extIncType. The
		/// persisted text is the enum name, the custom name for Custom, or "" for INCTYPE_COUNT,
		/// and IncType(string) reads all of these back. ==, != and Equals compare that text, so
		/// CUSTOM("StopF") equals STOP_F().
		/// </summary>
		public class IncType : Ralvero.Core.Types.Base.StringParser
		{
			/// <summary>
			/// Positions matter: IncType(int) and ToInt use the numeric value, ToInt cuts off after
			/// FalseAlarm, and every loop stops at INCTYPE_COUNT. New members therefore go just
			/// before the sentinel, and existing ones keep their places.
			/// </summary>
			public enum INCTYPE
			{
				StopF,
				User,
				SlowDown,
				StopC,
				SlowVeh,
				WrongWay,
				Pedestrian,
				Debris,
				Intrusion,
				Queue,
				Visibility,
				Sync,
				User24H,
				ExternalRecord,
				OverSpeed,
				RedLight,
				ReflexRecord,
				Presence,
				NicheDoor,
				Extinguisher,
				ECL_VARIATION,
				CameraMove,
				BOUGE_CAMERA_NEW,
				Movement,
				Custom,
				EquipmentNoResponse,
				StopVisio,
				Saturation,
				EquipmentWarning,
				NoIncident,
				GlobalAcq,
				FalseAlarm,
				AidLoss,
				RecLoss,
				SimpleAck,
				EquipmentError,
				EquipmentCameraInactive,
				Communication,
				License,
				Service,
				PowerSupply,
				RaidHdd,
				SurvisionSdk,
				VideoLoss,
				IncTableOverSize,
				VehTableOverSize,
				MeasTableOverSize,
				DataBaseOverLoad,
				BlackListSync,
				WhiteListSync,
				XCamProtocolError,   // erreur critique protocole XCAM
				ProtocolError,    // erreur critique protocole CDD01
				CommPortError,
				HazMat,
				ParkingViolation,
				INCTYPE_COUNT
			}
			/// <summary>
			/// Custom names used by the CUSTOM_TOO... factories; the combined name contains a
			/// space, so it must not be split on spaces when parsed back.
			/// </summary>
			public const string STR_INC_CUST_TOOFAST = "TooFast";
			public const string STR_INC_CUST_TOOCLOSE = "TooClose";
			public const string STR_INC_CUST_TOOFAST_TOOCLOSE = "TooFast TooClose";
			public const string CFG_NODE_NAME = "IncType";
			private const string CFG_ATTR_TYPE = "Name"; // nom court car stocké en base de données
			public const string PROP_IType = "IType";

			/// <summary>
			/// INCTYPE_COUNT until set; the same value serves as UNKNOWN() and as ALL().
			/// </summary>
			public INCTYPE _incType = INCTYPE.INCTYPE_COUNT;

			private Languages _languages;
			/// <summary>
			/// Read only when _incType is Custom; for other values it keeps whatever was there and
			/// ToString ignores it. "?" marks a Custom type created without a name.
			/// </summary>
			public string _extIncType;

			/// <summary>
			/// Comma-separated counterpart of Aid.IncTypeListFromString. Empty entries are not
			/// skipped and become UNKNOWN, so "StopF,,WrongWay" gives three elements; null input
			/// yields an empty list.
			/// </summary>
			public static List<IncType> GetIncTypesFromStringList(string strIncList)
			{
				List<IncType> incTypesList = new List<IncType>();
				try
				{
					foreach(string sInc in strIncList.Split(','))
					{
						incTypesList.Add(new IncType(sInc));
					}
				}
				catch
				{
				}
				return incTypesList;
			}

			/// <summary>
			/// Joins with ',' unless another separator is given, and UNKNOWN elements still write
			/// an empty field. A null list or a null element returns null rather than "".
			/// </summary>
			public static string IncTypesListToString(List<IncType> incTypes, string separator = null)
			{
				try
				{
					string listInc = "";
					bool isFirst = true;
					foreach(IncType i in incTypes)
					{
						if(isFirst){ isFirst = false; }
						else
						{
							if(separator == null)
							{
								listInc += ","; 
							}
							else
							{
								listInc += separator;
							}
						}
						listInc += i.ToString();
					}
					return listInc;
				}
				catch
				{
					return null;
				}
			}

			/// <summary>
			/// Maps names used for recorded incidents, in English and French spellings, to types,
			/// matching exactly and case-sensitively. PASSAGE, BLOCAGE, ARRET_CNG, CONDITIONAL,
			/// LIGHTING_VARIATION, BOUGE_CAMERA_OLD and LOW_BATTERY map to UNKNOWN, just as
			/// unlisted text does.
			/// </summary>
			public static IncType GetIncTypeFromRecordingIncString(string recordingIncString)
			{
				if(recordingIncString == "STOP_F" || recordingIncString == "ARRET_FLUIDE")
				{
					return IncType.STOP_F();
				}
				else if(recordingIncString == "USER")
				{
					return IncType.USER();
				}
				else if(recordingIncString == "SLOW_DOWN" || recordingIncString == "RALENTISSEMENT")
				{
					return IncType.SLOWDOWN();
				}
				else if(recordingIncString == "STOP_CNG" || recordingIncString == "ARRET_CONGESTION")
				{
					return IncType.STOP_C();
				}
				else if(recordingIncString == "SLOW_VEH" || recordingIncString == "LENT")
				{
					return IncType.SLOWVEH();
				}
				else if(recordingIncString == "WRONG_WAY" || recordingIncString == "CONTRESENS")
				{
					return IncType.WRONGWAY();
				}
				else if(recordingIncString == "PEDESTRIAN" || recordingIncString == "PIETON")
				{
					return IncType.PEDESTRIAN();
				}
				else if(recordingIncString == "DEBRIS")
				{
					return IncType.DEBRIS();
				}
				else if(recordingIncString == "INTRUSION")
				{
					return new IncType(INCTYPE.Intrusion);
				}
				else if(recordingIncString == "QUEUE")
				{
					return IncType.QUEUE();
				}
				else if(recordingIncString == "LOS_VISIBILITY" || recordingIncString == "PERTE_VISIBILITE")
				{
					return IncType.VISIBILITY();
				}
				else if(recordingIncString == "SYNC")
				{
					return IncType.SYNC();
				}
				else if(recordingIncString == "USER24H")
				{
					return IncType.USER24H();
				}
				else if(recordingIncString == "PASSAGE")
				{
					return IncType.UNKNOWN();
				}
				else if(recordingIncString == "DEP_VITESSE")
				{
					return new IncType(INCTYPE.OverSpeed);
				}
				else if(recordingIncString == "BLOCAGE")
				{
					return IncType.UNKNOWN();
				}
				else if(recordingIncString == "ARRET_CNG")
				{
					return IncType.UNKNOWN();
				}
				else if(recordingIncString == "PRESENCE")
				{
					return IncType.PRESENCE();
				}
				else if(recordingIncString == "CONDITIONAL")
				{
					return IncType.UNKNOWN();
				}
				else if(recordingIncString == "LIGHTING_VARIATION")
				{
					return IncType.UNKNOWN();
				}
				else if(recordingIncString == "BOUGE_CAMERA_OLD")
				{
					return IncType.UNKNOWN();
				}
				else if(recordingIncString == "CUSTOM")
				{
					return IncType.CUSTOM();
				}
				else if(recordingIncString == "LOW_BATTERY")
				{
					return IncType.UNKNOWN();
				}
				else if(recordingIncString == "STOP_VISIO")
				{
					return IncType.STOP_VISIO();
				}
				else if(recordingIncString == "CAMERA_MOVE")
				{
					return IncType.CAMERA_MOVE();
				}
				else if(recordingIncString == "CAMERA_MOVING")
				{
					return IncType.CAMERA_MOVE();
				}
				else if(recordingIncString == "CAMERA_MOVE")
				{
					return IncType.CAMERA_MOVE();
				}
				else if(recordingIncString == "MOVEMENT")
				{
					return IncType.MOVEMENT();
				}
				else if(recordingIncString == "SATURATION")
				{
					return IncType.SATURATION();
				}
				else
				{
					return IncType.UNKNOWN();
				}
			}

			/// <summary>
			/// Every INCTYPE value before the sentinel in enum order; its Custom entry has the name
			/// "?". The filtered collections below run the same loop and keep the values their
			/// Is... predicate accepts.
			/// </summary>
			public static List<IncType> GetCollection()
			{
				List<IncType> incTypeCollection = new List<IncType>();

				for(INCTYPE ic = INCTYPE.StopF; ic < INCTYPE.INCTYPE_COUNT; ic++)
				{
					incTypeCollection.Add(new IncType(ic));
				}
				return incTypeCollection;
			}

			public static List<IncType> GetCollectionTraffic()
			{
				List<IncType> incTypeCollection = new List<IncType>();

				for(INCTYPE ic = INCTYPE.StopF; ic < INCTYPE.INCTYPE_COUNT; ic++)
				{
					IncType currentIncType = new IncType(ic);
					if(currentIncType.IsIncidentTRAFFIC())
					{
						incTypeCollection.Add(currentIncType);
					}
				}
				return incTypeCollection;
			}

			public static List<IncType> GetCollectionRecord()
			{
				List<IncType> incTypeCollection = new List<IncType>();
				for(INCTYPE ic = INCTYPE.StopF; ic < INCTYPE.INCTYPE_COUNT; ic++)
				{
					IncType currentIncType = new IncType(ic);
					if(currentIncType.IsIncidentRecord())
					{
						incTypeCollection.Add(currentIncType);
					}
				}
				return incTypeCollection;
			}

			/// <summary>
			/// The Custom entry built in this loop has the name "?", which cannot equal an enum
			/// member name, so Custom never appears in this collection.
			/// </summary>
			public static List<IncType> GetCollectionTechnical()
			{
				List<IncType> incTypeCollection = new List<IncType>();
				for(INCTYPE ic = INCTYPE.StopF; ic < INCTYPE.INCTYPE_COUNT; ic++)
				{
					IncType currentIncType = new IncType(ic);
					if(currentIncType.IsIncidentTechnic())
					{
						incTypeCollection.Add(currentIncType);
					}
				}
				return incTypeCollection;
			}

			public static List<IncType> GetCollectionFunctional()
			{
				List<IncType> incTypeCollection = new List<IncType>();
				for(INCTYPE ic = INCTYPE.StopF; ic < INCTYPE.INCTYPE_COUNT; ic++)
				{
					IncType currentIncType = new IncType(ic);
					if(currentIncType.IsIncidentFunctional())
					{
						incTypeCollection.Add(currentIncType);
					}
				}
				return incTypeCollection;
			}

			public static List<IncType> GetCollectionInfringement()
			{
				List<IncType> incTypeCollection = new List<IncType>();
				for(INCTYPE ic = INCTYPE.StopF; ic < INCTYPE.INCTYPE_COUNT; ic++)
				{
					IncType currentIncType = new IncType(ic);
					if(currentIncType.IsIncidentInfringement())
					{
						incTypeCollection.Add(currentIncType);
					}
				}
				return incTypeCollection;
			}

			/// <summary>
			/// Always returns an empty list.
			/// </summary>
			public static List<IncType> GetCollectionExternal()
			{
				List<IncType> incTypeCollection = new List<IncType>();
				return incTypeCollection;
			}

			/// <summary>
			/// Fixed list of twelve types in this order; unlike the collections above, it is not
			/// derived from a predicate.
			/// </summary>
			public static List<IncType> GetCollectionAckTypes()
			{
				List<IncType> incTypeCollection = new List<IncType>();
				incTypeCollection.Add(STOP_F());
				incTypeCollection.Add(STOP_C());
				incTypeCollection.Add(SLOWDOWN());
				incTypeCollection.Add(SLOWVEH());
				incTypeCollection.Add(VISIBILITY());
				incTypeCollection.Add(WRONGWAY());
				incTypeCollection.Add(CAMERA_MOVE());
				incTypeCollection.Add(DEBRIS());
				incTypeCollection.Add(MOVEMENT());
				incTypeCollection.Add(OVERSPEED());
				incTypeCollection.Add(PEDESTRIAN());
				incTypeCollection.Add(FALSE_ALARM());
				return incTypeCollection;
			}

			/// <summary>
			/// Reads the "Name" attribute written by ToXmlNode: an empty name gives UNKNOWN and a
			/// non-enum name a Custom type. Any exception returns null rather than UNKNOWN.
			/// </summary>
			public static IncType FromXmlNode(XmlNode xmlNode)
			{
				try
				{
					return new IncType(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_TYPE));
				}
				catch
				{
					return null;
				}
			}

			public Languages languages
			{
				set
				{
					_languages = value;
				}
			}

			public INCTYPE IType { get => _incType; set => _incType = value; }

			#region Is... methods
			public bool IsIncidentUSER()
			{
				return (_incType == INCTYPE.User);
			}

			public bool IsIncidentParkingViolation()
			{
				return (_incType == INCTYPE.ParkingViolation);
			}

			public bool IsIncidentUSER24H()
			{
				return (_incType == INCTYPE.User24H);
			}

			public bool IsIncidentSYNC()
			{
				return (_incType == INCTYPE.Sync);
			}

			/// <summary>
			/// Includes HazMat but not CameraMove, whereas IsIncidentActivatable includes
			/// CameraMove but not HazMat; otherwise the two sets match.
			/// </summary>
			public bool IsIncidentTRAFFIC()
			{
				return ((_incType == INCTYPE.StopF) ||
						_incType == INCTYPE.SlowDown ||
						_incType == INCTYPE.StopC ||
						_incType == INCTYPE.SlowVeh ||
						_incType == INCTYPE.WrongWay ||
						_incType == INCTYPE.Pedestrian ||
						_incType == INCTYPE.Debris ||
						_incType == INCTYPE.Queue ||
						_incType == INCTYPE.Presence ||
						_incType == INCTYPE.Visibility ||
						_incType == INCTYPE.OverSpeed ||
						_incType == INCTYPE.StopVisio ||
						_incType == INCTYPE.Movement ||
						_incType == INCTYPE.Saturation ||
						_incType == INCTYPE.HazMat);
			}

			public bool IsIncidentActivatable()
			{
				return ((_incType == INCTYPE.StopF) ||
						_incType == INCTYPE.SlowDown ||
						_incType == INCTYPE.StopC ||
						_incType == INCTYPE.SlowVeh ||
						_incType == INCTYPE.WrongWay ||
						_incType == INCTYPE.Pedestrian ||
						_incType == INCTYPE.Debris ||
						_incType == INCTYPE.Queue ||
						_incType == INCTYPE.Presence ||
						_incType == INCTYPE.Visibility ||
						_incType == INCTYPE.OverSpeed ||
						_incType == INCTYPE.StopVisio ||
						_incType == INCTYPE.Movement ||
						_incType == INCTYPE.CameraMove ||
						_incType == INCTYPE.Saturation);
			}

			/// <summary>
			/// Also true for INCTYPE_COUNT, so the ALL() value passes as a traffic filter.
			/// </summary>
			public bool IsALLIncidentTRAFFIC()
			{
				return (IsIncidentTRAFFIC() ||
						_incType == INCTYPE.INCTYPE_COUNT);
			}

			/// <summary>
			/// The fixed technical types, plus Custom types whose name is exactly the name of an
			/// EqtInfoState.Tag.GenericTags member. CameraMove counts as technical here as well as
			/// activatable.
			/// </summary>
			public bool IsIncidentTechnic()
			{
				if(_incType == INCTYPE.EquipmentError || _incType == INCTYPE.CameraMove ||
				   _incType == INCTYPE.Communication || _incType == INCTYPE.License || _incType == INCTYPE.Service ||
				   _incType == INCTYPE.PowerSupply || _incType == INCTYPE.SurvisionSdk || _incType == INCTYPE.VideoLoss ||
				   _incType == INCTYPE.RaidHdd || _incType == INCTYPE.XCamProtocolError  || _incType == INCTYPE.ProtocolError ||
				   _incType == INCTYPE.CommPortError || _incType == INCTYPE.DataBaseOverLoad || _incType == INCTYPE.IncTableOverSize ||
				   _incType == INCTYPE.VehTableOverSize || _incType ==INCTYPE.MeasTableOverSize || _incType == INCTYPE.BlackListSync ||
				   _incType == INCTYPE.WhiteListSync)
				{
					return true;
				}
				else if(_incType == INCTYPE.Custom)
				{
					foreach(Equipment.EqtInfoState.Tag.GenericTags code in Enum.GetValues(typeof(Equipment.EqtInfoState.Tag.GenericTags)))
					{
						if(_extIncType == code.ToString())
						{
							return true;
						}
					}
				}
				return false;
			}

			public bool IsIncidentFunctional()
			{
				return ((_incType == INCTYPE.AidLoss || _incType == INCTYPE.RecLoss));
			}

			public bool IsIncidentRecord()
			{
				return (_incType == INCTYPE.User ||
						_incType == INCTYPE.User24H ||
						_incType == INCTYPE.Sync ||
						_incType == INCTYPE.ReflexRecord ||
						_incType == INCTYPE.ExternalRecord);
			}

			public bool IsIncidentInfringement()
			{
				return (_incType == INCTYPE.RedLight);
			}

			public bool IsIncidentCustom()
			{
				return (_incType == INCTYPE.Custom);
			}
			#endregion Is... methods

			public static IncType NOINCIDENT()
			{
				return new IncType(IncType.INCTYPE.NoIncident);
			}

			public static IncType CUSTOM()
			{
				return new IncType(INCTYPE.Custom);
			}

			/// <summary>
			/// Sets the fields directly, bypassing the constructor that would set "?"; a null name
			/// gives a Custom whose ToString is null.
			/// </summary>
			public static IncType CUSTOM(string incName)
			{
				return new IncType() { _incType = INCTYPE.Custom, _extIncType = incName };
			}

			public static IncType CUSTOM_TOOCLOSE()
			{
				return CUSTOM(IncType.STR_INC_CUST_TOOCLOSE);
			}

			public static IncType CUSTOM_TOOFAST()
			{
				return CUSTOM(IncType.STR_INC_CUST_TOOFAST);
			}

			public static IncType CUSTOM_TOOFAST_TOOCLOSE()
			{
				return CUSTOM(IncType.STR_INC_CUST_TOOFAST_TOOCLOSE);
			}

			/// <summary>
			/// Same value as UNKNOWN(), INCTYPE_COUNT; the caller decides whether it means "all" or
			/// "unknown".
			/// </summary>
			public static IncType ALL()
			{
				return new IncType(INCTYPE.INCTYPE_COUNT);
			}

			public static IncType USER()
			{
				return new IncType(INCTYPE.User);
			}

			public static IncType USER24H()
			{
				return new IncType(INCTYPE.User24H);
			}

			public static IncType SYNC()
			{
				return new IncType(INCTYPE.Sync);
			}

			public static IncType WRONGWAY()
			{
				return new IncType(INCTYPE.WrongWay);
			}

			public static IncType PEDESTRIAN()
			{
				return new IncType(INCTYPE.Pedestrian);
			}

			public static IncType DEBRIS()
			{
				return new IncType(INCTYPE.Debris);
			}

			public static IncType QUEUE()
			{
				return new IncType(INCTYPE.Queue);
			}

			public static IncType VISIBILITY()
			{
				return new IncType(INCTYPE.Visibility);
			}

			public static IncType STOP_F()
			{
				return new IncType(INCTYPE.StopF);
			}

			public static IncType STOP_C()
			{
				return new IncType(INCTYPE.StopC);
			}

			public static IncType STOP_VISIO()
			{
				return new IncType(INCTYPE.StopVisio);
			}

			public static IncType SLOWDOWN()
			{
				return new IncType(INCTYPE.SlowDown);
			}

			public static IncType SLOWVEH()
			{
				return new IncType(INCTYPE.SlowVeh);
			}

			public static IncType OVERSPEED()
			{
				return new IncType(INCTYPE.OverSpeed);
			}

			public static IncType REDLIGHT()
			{
				return new IncType(INCTYPE.RedLight);
			}

			public static IncType FALSE_ALARM()
			{
				return new IncType(INCTYPE.FalseAlarm);
			}

			public static IncType MOVEMENT()
			{
				return new IncType(INCTYPE.Movement);
			}

			public static IncType SATURATION()
			{
				return new IncType(INCTYPE.Saturation);
			}

			public static IncType PRESENCE()
			{
				return new IncType(INCTYPE.Presence);
			}

			public static IncType AIDLOSS()
			{
				return new IncType(INCTYPE.AidLoss);
			}

			public static IncType RECLOSS()
			{
				return new IncType(INCTYPE.RecLoss);
			}

			public static IncType SIMPLEACK()
			{
				return new IncType(INCTYPE.SimpleAck);
			}

			public static IncType GLOBALACK()
			{
				return new IncType(INCTYPE.GlobalAcq);
			}

			public static IncType CAMERA_MOVE()
			{
				return new IncType(INCTYPE.CameraMove);
			}

			public static IncType DATABASE_OVERLOAD()
			{
				return new IncType(INCTYPE.DataBaseOverLoad);
			}

			public static IncType INCTABLE_OVERSIZE()
			{
				return new IncType(INCTYPE.IncTableOverSize);
			}

			public static IncType MEASTABLE_OVERSIZE()
			{
				return new IncType(INCTYPE.MeasTableOverSize);
			}

			public static IncType VEHTABLE_OVERSIZE()
			{
				return new IncType(INCTYPE.VehTableOverSize);
			}

			public static IncType BLACKLIST_SYNC()
			{
				return new IncType(INCTYPE.BlackListSync);
			}

			public static IncType WHITELIST_SYNC()
			{
				return new IncType(INCTYPE.WhiteListSync);
			}

			public static IncType PARKING_VIOLATION()
			{
				return new IncType(INCTYPE.ParkingViolation);
			}

			public static IncType UNKNOWN()
			{
				return new IncType(INCTYPE.INCTYPE_COUNT);
			}

			public static IncType EQT_NORESPONSE()
			{
				return new IncType(INCTYPE.EquipmentNoResponse);
			}

			public static IncType EQT_ERROR()
			{
				return new IncType(INCTYPE.EquipmentError);
			}

			public static IncType EQT_WARNING()
			{
				return new IncType(INCTYPE.EquipmentWarning);
			}

			public static IncType EQT_CAMERAINACTIVE()
			{
				return new IncType(INCTYPE.EquipmentCameraInactive);
			}

			public static IncType EQT_COMMUNICATION()
			{
				return new IncType(INCTYPE.Communication);
			}
			public static IncType EQT_LICENSE()
			{
				return new IncType(INCTYPE.License);
			}

			public static IncType EQT_SERVICE()
			{
				return new IncType(INCTYPE.Service);
			}

			public static IncType EQT_POWERSUPPLY()
			{
				return new IncType(INCTYPE.PowerSupply);
			}

			public static IncType EQT_RAIDHDD()
			{
				return new IncType(INCTYPE.RaidHdd);
			}

			public static IncType EQT_SURVISION_SDK()
			{
				return new IncType(INCTYPE.SurvisionSdk);
			}

			public static IncType EQT_VIDEOLOSS()
			{
				return new IncType(INCTYPE.VideoLoss);
			}

			public static IncType XCAMPROTOCOLERROR()
			{
				return new IncType(INCTYPE.XCamProtocolError);
			}


			#region surcharge/override virtual & operator
			// surcharge opérateur
			public static bool operator ==(IncType a, IncType b)
			{
				// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne true.
				if(((object)a != null && (object)b == null)) return false;
				if(((object)a == null && (object)b != null)) return false;
				if(((object)a == null && (object)b == null)) return true;
				// Compares ToString text, so a Custom type equals a built-in one when its name is
				// that enum name, and UNKNOWN equals a Custom named "".
				if(a.ToString() == b.ToString())
				{
					return true;
				}
				return false;
			}

			public static bool operator !=(IncType a, IncType b)
			{
				// Si les deux objets sont null ou bien si ils pointent vers le meme objet retourne false.
				if(((object)a != null && (object)b == null)) return true;
				if(((object)a == null && (object)b != null)) return true;
				if(((object)a == null && (object)b == null)) return false;
				if(a.ToString() == b.ToString())
				{
					return false;
				}
				return true;
			}

			// surcharge des virtuelles
			public override bool Equals(object obj)
			{
				try
				{
					if(obj.GetType() == typeof(System.DBNull)) return false;
					return (this.ToString() == ((IncType)obj).ToString());
				}
				catch { return false; }
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			#endregion

			#region constructor

			public IncType()
			{
			}

			/// <summary>
			/// Choosing Custom through this constructor sets the name to "?".
			/// </summary>
			public IncType(INCTYPE incType)
			{
				this._incType = incType;
				if(_incType == INCTYPE.Custom)
				{
					_extIncType = "?";
				}
			}

			/// <summary>
			/// Null or empty gives INCTYPE_COUNT. An exact, culture-sensitive match of an enum name
			/// gives that type, with "Custom" giving the name "?". Any other text becomes Custom
			/// with the text as its name, "TooFast" for instance; "INCTYPE_COUNT" is not matched by
			/// the loop, so it too becomes Custom.
			/// </summary>
			public IncType(string incType)
			{
				if((incType == null) || (incType == ""))
				{
					this._incType = INCTYPE.INCTYPE_COUNT;
					return;
				}
				try
				{
					for(INCTYPE ic = INCTYPE.StopF; ic < INCTYPE.INCTYPE_COUNT; ic++)
					{
						if(incType.CompareTo(ic.ToString()) == 0)
						{
							this._incType = ic;
							if(_incType == INCTYPE.Custom)
							{
								_extIncType = "?";
							}
							return;
						}
					}

					if(incType != "")
					{
						_extIncType = incType;
					}
					else
					{
						_extIncType = "";
					}
					_incType = INCTYPE.Custom;
				}
				catch
				{
					this._incType = INCTYPE.INCTYPE_COUNT;
				}
			}

			/// <summary>
			/// 22 is special-cased to CameraMove; without it the loop would map 22 to
			/// BOUGE_CAMERA_NEW, the member at that position. Other in-range values map by
			/// position, and any value outside the range becomes Custom with no name, whose
			/// ToString is null.
			/// </summary>
			public IncType(int iType)
			{
				try
				{
					if(iType == 22)
					{
						this._incType = INCTYPE.CameraMove;
						return;
					}
					else
					{
						for(INCTYPE ic = INCTYPE.StopF; ic < INCTYPE.INCTYPE_COUNT; ic++)
						{
							if(iType == (int)ic)
							{
								this._incType = ic;
								if(_incType == INCTYPE.Custom)
								{
									_extIncType = "?";
								}
								return;
							}
						}
					}
					_incType = Aid.IncType.INCTYPE.Custom;
				}
				catch
				{
					this._incType = INCTYPE.INCTYPE_COUNT;
				}
			}
			#endregion constructor

			/// <summary>
			/// Same rules as the string constructor, for an existing instance. Matching a
			/// non-Custom name leaves any earlier custom name in _extIncType, which ToString then
			/// ignores.
			/// </summary>
			public override void Parser(string incType)
			{
				if((incType == null) || (incType == ""))
				{
					this._incType = INCTYPE.INCTYPE_COUNT;
					return;
				}
				try
				{
					for(INCTYPE ic = INCTYPE.StopF; ic < INCTYPE.INCTYPE_COUNT; ic++)
					{
						if(incType.CompareTo(ic.ToString()) == 0)
						{
							this._incType = ic;
							if(_incType == INCTYPE.Custom)
							{
								_extIncType = "?";
							}
							return;
						}
					}

					if(incType != "")
					{
						_extIncType = incType;
					}
					else
					{
						_extIncType = "";
					}
					_incType = INCTYPE.Custom;
				}
				catch
				{
					this._incType = INCTYPE.INCTYPE_COUNT;
				}

			}

			/// <summary>
			/// The persisted and comparison text: "" for INCTYPE_COUNT, the custom name for Custom
			/// (possibly null or "?"), otherwise the enum name.
			/// </summary>
			public override string ToString()
			{
				if(this._incType == INCTYPE.INCTYPE_COUNT)
				{
					return "";
				}
				if(this._incType == INCTYPE.Custom)
				{
					return this._extIncType;
				}

				return this._incType.ToString();
			}

			/// <summary>
			/// Returns the position for StopF through FalseAlarm, 0 to 31, and -1 from AidLoss
			/// onward, INCTYPE_COUNT included.
			/// </summary>
			public int ToInt()
			{
				if(this._incType > INCTYPE.FalseAlarm)
				{
					return -1;
				}
				return (int)this._incType;
			}

			public INCTYPE ToType()
			{
				return this._incType;
			}

			#region tostring
			/// <summary>
			/// Reverse lookup of a localized name that uses this instance's cached Languages, set
			/// through the languages property, for every candidate; with none cached, each
			/// candidate makes a default one. No match leaves INCTYPE_COUNT. A match on "?" selects
			/// Custom without changing _extIncType, and types with no localized entry match their
			/// enum name.
			/// </summary>
			public void LoadFromLanguageString(string strIncTypeML)
			{
				_incType = INCTYPE.INCTYPE_COUNT;

				try
				{
					// Recherche dans la langue utilisateur
					for(INCTYPE i = INCTYPE.StopF; i < INCTYPE.INCTYPE_COUNT; i++)
					{
						Aid.IncType oIncType = new IncType(i)
						{
							languages = this._languages
						};
						if(oIncType.ToLanguageString() == strIncTypeML)
						{
							_incType = i;
							break;
						}
					}
				}
				catch { }
			}

			public string ToLanguageString()
			{
				return ToLanguageString(null);
			}

			/// <summary>
			/// A non-null argument replaces the cached Languages for later calls. Types not listed,
			/// such as Queue, Presence, Saturation, HazMat and ParkingViolation, fall to the
			/// default branch and return their enum name.
			/// </summary>
			public string ToLanguageString(Languages language)
			{
				if(language != null)
				{
					this._languages = language;
				}

				if(this._languages == null)
				{
					this._languages = new Languages();
				}

				switch(this._incType)
				{
					case INCTYPE.INCTYPE_COUNT: return "";
					case INCTYPE.StopF: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_StopF();
					case INCTYPE.StopC: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_StopC();
					case INCTYPE.StopVisio: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_Stop();
					case INCTYPE.User: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_User();
					case INCTYPE.SlowDown: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_SlowDown();
					case INCTYPE.SlowVeh: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_SlowVeh();
					case INCTYPE.User24H: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_User24H();
					case INCTYPE.Sync: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_Sync();
					case INCTYPE.ExternalRecord: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_ExternalRecord();
					case INCTYPE.ReflexRecord: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_ReflexRecord();
					case INCTYPE.WrongWay: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_WrongWay();
					case INCTYPE.Pedestrian: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_Pedestrian();
					case INCTYPE.Debris: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_Debris();
					case INCTYPE.OverSpeed: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_OverSpeed();
					case INCTYPE.Visibility: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_Visibility();
					case INCTYPE.Extinguisher: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_Extinguisher();
					case INCTYPE.NicheDoor: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_NicheDoor();
					case INCTYPE.Intrusion: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_Intrusion();
					case INCTYPE.RedLight: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_RedLight();
					case INCTYPE.FalseAlarm: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_FalseAlarm();
					case INCTYPE.GlobalAcq: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_GlobalAcq();
					case INCTYPE.CameraMove: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_EqtCameraMove();
					case INCTYPE.Movement: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_Movement();
					case INCTYPE.AidLoss: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_AidLoss();
					case INCTYPE.RecLoss: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_RecLoss();
					case INCTYPE.SimpleAck: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_SimpleAck();
					case INCTYPE.NoIncident: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_NoIncident();
					case INCTYPE.Custom: if(_extIncType != null) { return _extIncType; } else { return "?"; }
					case INCTYPE.EquipmentCameraInactive: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_EqtCameraInactive();
					case INCTYPE.EquipmentNoResponse: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_EqtNoResponse();
					case INCTYPE.EquipmentError: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_EqtError();
					case INCTYPE.EquipmentWarning: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_EqtWarning();
					case INCTYPE.Communication: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_Communication();
					case INCTYPE.License: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_License();
					case INCTYPE.Service: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_Service();
					case INCTYPE.PowerSupply: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_PowerSupply();
					case INCTYPE.RaidHdd: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_RaidHdd();
					case INCTYPE.SurvisionSdk: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_SurvisionSDK();
					case INCTYPE.VideoLoss: return this._languages.types.incName.GetString_GLOBAL_STRING_INCNAME_VideoLoss();
					default:
						return this._incType.ToString();
				}
			}
			#endregion

			/// <summary>
			/// Writes an "IncType" element whose "Name" attribute is ToString(), the text
			/// FromXmlNode reads back.
			/// </summary>
			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNodeHazMat = xml.XML_NODE_Create(xmlDoc, CFG_NODE_NAME);
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeHazMat, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TYPE, ToString()));
				}
				catch { }
				return xmlNodeHazMat;
			}

			/// <summary>
			/// Covers ten types, including User and FalseAlarm, which IsIncidentTRAFFIC does not
			/// accept.
			/// </summary>
			public Boolean IsUsedOnDefaultSettings
			{
				get
				{
					return (this._incType == INCTYPE.StopF ||
						this._incType == INCTYPE.StopC ||
						this._incType == INCTYPE.User ||
						this._incType == INCTYPE.SlowDown ||
						this._incType == INCTYPE.SlowVeh ||
						this._incType == INCTYPE.WrongWay ||
						this._incType == INCTYPE.Pedestrian ||
						this._incType == INCTYPE.Debris ||
						this._incType == INCTYPE.Visibility ||
						this._incType == INCTYPE.FalseAlarm);
				}
			}
		}
		#endregion Sub-class Aid.IncType

		#region Sub-class Aid.BoundingBox

		/// <summary>
		/// The values MaskDirectionToIncDirection returns; INC_DIR_COUNT follows the real ones.
		/// </summary>
		public enum CT_INC_DIRECTION : Int32
		{
			INC_DIR_UNKNOWN,
			INC_DIR_APPROCHE,
			INC_DIR_ELOIGNEMENT,
			INC_DIR_COUNT
		};

		/// <summary>
		/// Holds marshalling layouts for bounding-box data and a direction mapping; the class
		/// itself has no instance state.
		/// </summary>
		public class BoundingBox
		{
			public const Int32 CT_BOUNDING_BOX_VERSION_V0 = 20180420;
			public const Int32 CT_BOUNDING_BOX_VERSION = 20190716;
			/// <summary>
			/// Fixed capacity of the rect array below; changing it changes the marshalled size of
			/// CT_BOUNDING_BOXES.
			/// </summary>
			public const Int32 CT_NB_BOUNDING_BOX_MAX = 32;

			public BoundingBox()
			{

			}

			/// <summary>
			/// Pack = 1 with four Int32 fields gives a 16-byte rectangle with no padding, in
			/// declaration order.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct CT_RECT
			{
				[MarshalAs(UnmanagedType.I4)]
				public int left;

				[MarshalAs(UnmanagedType.I4)]
				public int top;

				[MarshalAs(UnmanagedType.I4)]
				public int right;

				[MarshalAs(UnmanagedType.I4)]
				public int bottom;
			}

			/// <summary>
			/// Marshalled size is 3 × 4 + 32 × 16 = 524 bytes: three Int32 header fields followed
			/// by exactly CT_NB_BOUNDING_BOX_MAX rectangles inline. When marshalling from managed
			/// code the rect array must hold exactly that many elements.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct CT_BOUNDING_BOXES
			{
				[MarshalAs(UnmanagedType.I4)]
				public int incDirection;

				[MarshalAs(UnmanagedType.I4)]
				public int version;

				[MarshalAs(UnmanagedType.I4)]
				public int nbBoundingBox;

				[MarshalAs(UnmanagedType.ByValArray, SizeConst = CT_NB_BOUNDING_BOX_MAX)]
				public CT_RECT[] rect;
			}

			/// <summary>
			/// APPROACHING and OUTGOING map to the approach and moving-away codes; every other
			/// direction gives INC_DIR_UNKNOWN.
			/// </summary>
			public static CT_INC_DIRECTION MaskDirectionToIncDirection(Mask.Direction.DIRECTION direction)
			{
				try
				{
					if(direction == Mask.Direction.DIRECTION.APPROACHING)
					{
						return CT_INC_DIRECTION.INC_DIR_APPROCHE;
					}
					else if(direction == Mask.Direction.DIRECTION.OUTGOING)
					{
						return CT_INC_DIRECTION.INC_DIR_ELOIGNEMENT;
					}
					return CT_INC_DIRECTION.INC_DIR_UNKNOWN;
				}
				catch
				{
					return CT_INC_DIRECTION.INC_DIR_UNKNOWN;
				}
			}
		}
		#endregion Sub-class Aid.BoundingBox

		#region CT_INHIBIT
		public enum CT_Inhibit
		{
			Never = 0, // Always active
			Sometimes = 1, // Active or inhibited depending on time period
			Always = 2, // Always inhibited
			NA = 3
		}
		#endregion
	}
}
