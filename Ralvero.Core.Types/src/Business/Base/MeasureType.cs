/*
 * Defines two value-like wrappers: a measure category held as an enum value, and a measure type
 * held as a string. Each has static factory methods, equality by content, conversion to and from
 * user-facing text through Languages, and XML serialization as plain element text. Category
 * parsing, XML reading, label lookup and collection building all walk their protected enum from
 * the first member while below the trailing count member. For categories, that count member also
 * marks an unidentified value. MeasureType keeps any string, so names outside its enum survive as
 * custom measures, and the enum is only used to classify the string for display and custom
 * detection.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types.Business.Base
{
	/// <summary>
	/// Wraps one MES_CATEGORY value. Equality and hashing use only that value, so two separately
	/// built instances of the same category compare equal and hash alike.
	/// </summary>
	public class MeasureCategory : IXmlSerializable
	{
		/// <summary>
		/// Members must stay contiguous from 0 with MES_CATEGORY_COUNT last, because every loop
		/// here runs from Traffic while below it. A category added before the count member is
		/// picked up by those loops, but ToLanguageString shows it as "?" until a case is added
		/// there.
		/// </summary>
		protected enum MES_CATEGORY
        {
			Traffic = 0,
			Maintenance,
			System,
			MES_CATEGORY_COUNT,
		};

        /// <summary>
        /// Defaults to Traffic (value 0) under the parameterless constructor, so an instance is
        /// unidentified only when code stores MES_CATEGORY_COUNT explicitly.
        /// </summary>
        private MES_CATEGORY _mesCat;

        private Languages _languages;
        /// <summary>
        /// Write-only. It lets a caller supply the Languages used by ToLanguageString instead of
        /// the default one created there.
        /// </summary>
        public Languages languages
        {
            set
            {
                _languages = value;
            }
        }

        /// <summary>
        /// Returns one new instance per real category in enum order (Traffic, Maintenance, System),
        /// without the unidentified marker.
        /// </summary>
        public static List<MeasureCategory> GetCollection()
        {
            List<MeasureCategory> coll = new List<MeasureCategory>();
            for (MES_CATEGORY type = MES_CATEGORY.Traffic; type < MES_CATEGORY.MES_CATEGORY_COUNT; ++type)
            {
                coll.Add(new MeasureCategory(type));
            }

            return coll;
        }

        public static MeasureCategory TRAFFIC()
        {
            return new MeasureCategory(MES_CATEGORY.Traffic.ToString());
        }
        public static MeasureCategory MAINTENANCE()
        {
            return new MeasureCategory(MES_CATEGORY.Maintenance.ToString());
        }
        public static MeasureCategory SYSTEM()
        {
            return new MeasureCategory(MES_CATEGORY.System.ToString());
        }
        /// <summary>
        /// Passes the text "MES_CATEGORY_COUNT" to the string constructor. That text matches no
        /// loop value and so falls through to the unidentified marker, which ToString renders as an
        /// empty string.
        /// </summary>
        public static MeasureCategory UNKNOWN()
        {
            return new MeasureCategory(MES_CATEGORY.MES_CATEGORY_COUNT.ToString());
        }
        /// <summary>
        /// The object casts keep the null tests from calling this operator recursively. Both null
        /// is equal, exactly one null is unequal, and otherwise the stored enum values decide.
        /// </summary>
        public static bool operator ==(MeasureCategory a, MeasureCategory b)
        {
            if ((object)a != null && (object)b == null)
            {
                return false;
            }
            if ((object)a == null && (object)b != null)
            {
                return false;
            }
            if ((object)a == null && (object)b == null)
            {
                return true;
            }
            return (a._mesCat == b._mesCat);
        }
        /// <summary>
        /// Mirrors == case by case with each result inverted.
        /// </summary>
        public static bool operator !=(MeasureCategory a, MeasureCategory b)
        {
            if ((object)a != null && (object)b == null)
            {
                return true;
            }
            if ((object)a == null && (object)b != null)
            {
                return true;
            }
            if ((object)a == null && (object)b == null)
            {
                return false;
            }
            return (a._mesCat != b._mesCat);
        }
        /// <summary>
        /// DBNull is treated like null, so database null values compare false. An object of another
        /// type makes the cast throw, and the catch turns that into false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if ((obj == null) || ((obj).GetType() == (typeof(System.DBNull))))
                {
                    return false;
                }
                return _mesCat == ((MeasureCategory)obj)._mesCat;
            }
            catch { return false; }
        }
        /// <summary>
        /// Hashes the underlying integer, consistent with Equals comparing enum values.
        /// </summary>
        public override int GetHashCode()
        {
            return ((int)_mesCat).GetHashCode();
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the instance that
        /// ReadXml then fills.
        /// </summary>
        public MeasureCategory() { }
        private MeasureCategory(MES_CATEGORY eCat)
        {
            _mesCat = eCat;
        }
        /// <summary>
        /// Maps the imported flags with a fixed priority: trafic beats maintenance, which beats
        /// system, so maintenance and system both set gives Maintenance. No flag set, or an
        /// exception while reading cat (such as cat being null), leaves the unidentified marker.
        /// </summary>
        public MeasureCategory(Imp.Measure.CT_MeasuresCamera.CT_Measure.Category cat)
        {
            try
            {
                _mesCat = MES_CATEGORY.MES_CATEGORY_COUNT; // pas identifie
                if (cat.trafic)
                {
                    _mesCat = MES_CATEGORY.Traffic;
                }
                else if (cat.maintenance)
                {
                    _mesCat = MES_CATEGORY.Maintenance;
                }
                else if (cat.system)
                {
                    _mesCat = MES_CATEGORY.System;
                }
            }
            catch
            {
                _mesCat = MES_CATEGORY.MES_CATEGORY_COUNT; // pas identifie
            }
        }
        /// <summary>
        /// Accepts only exact enum names via CompareTo, so "traffic" or " Traffic" gives the
        /// unidentified marker. A null mes throws inside the loop and is caught, which also gives
        /// the marker.
        /// </summary>
        public MeasureCategory(string mes)
        {
            try
            {
                for (MES_CATEGORY type = MES_CATEGORY.Traffic; type < MES_CATEGORY.MES_CATEGORY_COUNT; ++type)
                {
                    if (mes.CompareTo(type.ToString()) == 0)
                    {
                        _mesCat = type;
                        return;
                    }
                }

                _mesCat = MES_CATEGORY.MES_CATEGORY_COUNT; // pas identifie
            }
            catch
            {
                _mesCat = MES_CATEGORY.MES_CATEGORY_COUNT; // pas identifie
            }
        }

        /// <summary>
        /// An unidentified value renders as an empty string here, while WriteXml writes the raw
        /// name MES_CATEGORY_COUNT. Both forms read back as unidentified.
        /// </summary>
        public override string ToString()
        {
            if (_mesCat == MES_CATEGORY.MES_CATEGORY_COUNT)
            {
                return "";
            }
            return _mesCat.ToString();
        }
        /// <summary>
        /// Returns the localized label for each real category and "?" for the unidentified marker.
        /// If no Languages was set, a default instance is created once and kept for later calls on
        /// this object.
        /// </summary>
        public string ToLanguageString()
        {
            if (_languages == null)
            {
                _languages = new Languages();
            }
            switch (_mesCat)
            {
                case MES_CATEGORY.Traffic:
                    return _languages.types.mesCategory.GetString_GLOBAL_STRING_MESCATEGORY_Traffic();
                case MES_CATEGORY.Maintenance:
                    return _languages.types.mesCategory.GetString_GLOBAL_STRING_MESCATEGORY_Maintenance();
                case MES_CATEGORY.System:
                    return _languages.types.mesCategory.GetString_GLOBAL_STRING_MESCATEGORY_System();
                default:
                    return "?";

            }
        }
        /// <summary>
        /// Reverse of ToLanguageString: it builds a temporary instance per category and compares
        /// that instance's label with the input, and the first exact match wins. The temporary
        /// instances never receive this object's languages, so labels come from a default
        /// Languages. No match, or an exception during lookup, leaves the unidentified marker set
        /// at the start.
        /// </summary>
        public void LoadFromLanguageString(string strMesCatML)
        {
            // par defaut
            _mesCat = MES_CATEGORY.MES_CATEGORY_COUNT;

            try
            {
                for (MES_CATEGORY type = MES_CATEGORY.Traffic; type < MES_CATEGORY.MES_CATEGORY_COUNT; ++type)
                {
                    MeasureCategory m = new MeasureCategory(type.ToString());
                    if (m.ToLanguageString() == strMesCatML)
                    {
                        _mesCat = type;
                        return;
                    }
                }
            }
            catch { }
        }

        #region Serialization

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return (null);
        }

        /// <summary>
        /// Writes only the element's text content, the enum name such as "Maintenance" or
        /// "MES_CATEGORY_COUNT". The surrounding element is written by the serializer.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteString(_mesCat.ToString());
        }

        /// <summary>
        /// Reads the element text and compares it against every category name. No break is needed
        /// since names are distinct, so at most one matches.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            bool bFound = false;

            string str = reader.ReadString();

            // try to read enum
            for (MES_CATEGORY type = MES_CATEGORY.Traffic; type < MES_CATEGORY.MES_CATEGORY_COUNT; ++type)
            {
              
                if (str.CompareTo(type.ToString()) == 0)
                {
                    _mesCat = type;
                    bFound = true;
                }
            }

            if (!bFound)
            {
                _mesCat = MES_CATEGORY.MES_CATEGORY_COUNT; // pas identifie
            }
            // ReadString stops at the end tag without consuming it. IXmlSerializable.ReadXml must
            // leave the reader past the whole element, so this call steps over the closing tag
            // before the serializer moves to the next node.
            reader.ReadEndElement(); // ne pas enlever!!! pb de serialization du .NET
        }

        #endregion

    }
	
	/// <summary>
	/// Holds a measure name as a string, so it can carry enum names and arbitrary custom names
	/// alike. Equality, hashing and display all go through ToString, which prefixes C1 to C5 with
	/// '#'.
	/// </summary>
	public class MeasureType/*<== modifier lors de l'ajout d'une nouvelle mesures les variables MEASURE_TYPE*/ : IXmlSerializable
	{
        /// <summary>
        /// Order matters only to the loops in GetCollection, GetMeasureTypeFromString and
        /// LoadFromLanguageString, which run from Count while below MEASURE_TYPE_COUNT, so new
        /// members must go before that member. The stored and serialized value is the member name,
        /// so renaming a member changes stored data.
        /// </summary>
        protected enum MEASURE_TYPE
        {
            Count = 0,
            Occupancy,
            Queue,
            Count_Z,
            Occupancy_Z,
            QueueLght, // Queue lumineuse
            Pres_Z,
            Stop_Z,
            SpaceOcc_Z,
            cng,
            CngDensity,
            iv,
            dt,
            dx,
            C1,
            C2,
            C3,
            C4,
            C5,
            Speed,
            speedM,
            tp,
            vitMn,
            Los,
            Headway,

            SCount,
            SCountC1,
            SCountC2,
            SCountC3,
            SCountC4,
            SCountC5,

            densiteVEH,
            densiteLos,
            QAccCam,
            QAccLane, // internal road use
            CountIn, 
            CountOut,
            pVis24H, // Visibility
            Presence,
            Stop, // Virtual Loop use
            QueueLength, // FOS queue measures
            QueueEnd,
            QueueSpace,
            FailSafe, // FOS & map viewers
            LoopOn,

            MEASURE_TYPE_COUNT,
        };

        /// <summary>
        /// Holds an enum member name or custom text. It is null after the parameterless constructor
        /// until ReadXml or LoadFromLanguageString assigns it.
        /// </summary>
        private string _mesType;
        /// <summary>
        /// Filled lazily by ToLanguageString when not injected, then reused for later calls on the
        /// same instance.
        /// </summary>
        private Languages _languages;
        public Languages languages
        {
            set
            {
                _languages = value;
            }
        }

        /// <summary>
        /// Contains every MEASURE_TYPE member before the count member, in enum order.
        /// IsMeasureCustom uses this list as the set of known names.
        /// </summary>
        public static List<MeasureType> GetCollection()
        {
            List<MeasureType> coll = new List<MeasureType>();
            for (MeasureType.MEASURE_TYPE type = MEASURE_TYPE.Count; type < MEASURE_TYPE.MEASURE_TYPE_COUNT; ++type)
            {
                coll.Add(new MeasureType(type));
            }

            return coll;
        }

        /// <summary>
        /// Hand-picked subsets that do not follow enum order. Members such as Count_Z, Presence or
        /// FailSafe appear in none of the three lists.
        /// </summary>
        public static List<MeasureType> GetCollectionTraffic()
        {
            return new List<MeasureType>()
            {
                MeasureType.COUNT(),
                MeasureType.COUNT_C1(),
                MeasureType.COUNT_C2(),
                MeasureType.COUNT_C3(),
                MeasureType.COUNT_C4(),
                MeasureType.COUNT_C5(),
                MeasureType.QACC_CAMERA(),
                MeasureType.QACC_LANE(), MeasureType.SCOUNT(),
                MeasureType.SCOUNT_C1(),
                MeasureType.SCOUNT_C2(),
                MeasureType.SCOUNT_C3(),
                MeasureType.SCOUNT_C4(),
                MeasureType.SCOUNT_C5(),
                MeasureType.OCCUPANCY(),
                MeasureType.QUEUE(),
                MeasureType.SPEED(),
                MeasureType.TRAVEL_TIME(),
                MeasureType.HEADWAY(),
                MeasureType.LOS()
            };
        }

        public static List<MeasureType> GetCollectionMaintenance()
        {
            return new List<MeasureType>()
            {
                MeasureType.SPEED_MEAN(),
                MeasureType.CONGESTION()
            };
        }

        public static List<MeasureType> GetCollectionSystem()
        {
            return new List<MeasureType>()
            {
                MeasureType.INTERVEH_TIME(),
                MeasureType.SPEED_MINUTE(),
                MeasureType.DX(),
                MeasureType.DT(),
                MeasureType.DENSITY_LOS(),
                MeasureType.DENSITY_VEH()
            };
        }

        /// <summary>
        /// Trims '#' from both ends of both strings before comparing, so "#C1", "C1" and "C1#" all
        /// map to C1. Anything unmatched, or a null mes (whose Trim throws and is caught), yields
        /// MEASURE_TYPE_COUNT.
        /// </summary>
        private static MEASURE_TYPE GetMeasureTypeFromString(string mes)
        {
            try
            {
                for (MEASURE_TYPE type = MEASURE_TYPE.Count; type < MEASURE_TYPE.MEASURE_TYPE_COUNT; ++type)
                {
                    if (type.ToString().Trim('#') == mes.Trim('#'))
                    {
                        return type;
                    }
                }
            }
            catch
            {
            }
            return MEASURE_TYPE.MEASURE_TYPE_COUNT;
        }
        /// <summary>
        /// Each factory stores the enum member name as text. For example, COUNT_C1 stores "C1",
        /// which ToString shows as "#C1".
        /// </summary>
        public static MeasureType COUNT()
        {
            return new MeasureType(MEASURE_TYPE.Count.ToString());
        }
        public static MeasureType COUNT_C1()
        {
            return new MeasureType(MEASURE_TYPE.C1.ToString());
        }
        public static MeasureType COUNT_C2()
        {
            return new MeasureType(MEASURE_TYPE.C2.ToString());
        }
        public static MeasureType COUNT_C3()
        {
            return new MeasureType(MEASURE_TYPE.C3.ToString());
        }
        public static MeasureType COUNT_C4()
        {
            return new MeasureType(MEASURE_TYPE.C4.ToString());
        }
        public static MeasureType COUNT_C5()
        {
            return new MeasureType(MEASURE_TYPE.C5.ToString());
        }
        public static MeasureType QACC_CAMERA()
        {
            return new MeasureType(MEASURE_TYPE.QAccCam.ToString());
        }
        public static MeasureType QACC_LANE()
        {
            return new MeasureType(MEASURE_TYPE.QAccLane.ToString());
        }
        public static MeasureType SCOUNT()
        {
            return new MeasureType(MEASURE_TYPE.SCount.ToString());
        }
        public static MeasureType SCOUNT_C1()
        {
            return new MeasureType(MEASURE_TYPE.SCountC1.ToString());
        }
        public static MeasureType SCOUNT_C2()
        {
            return new MeasureType(MEASURE_TYPE.SCountC2.ToString());
        }
        public static MeasureType SCOUNT_C3()
        {
            return new MeasureType(MEASURE_TYPE.SCountC3.ToString());
        }
        public static MeasureType SCOUNT_C4()
        {
            return new MeasureType(MEASURE_TYPE.SCountC4.ToString());
        }
        public static MeasureType SCOUNT_C5()
        {
            return new MeasureType(MEASURE_TYPE.SCountC5.ToString());
        }
        public static MeasureType OCCUPANCY()
        {
            return new MeasureType(MEASURE_TYPE.Occupancy.ToString());
        }
        public static MeasureType QUEUE()
        {
            return new MeasureType(MEASURE_TYPE.Queue.ToString());
        }
        public static MeasureType CONGESTION()
        {
            return new MeasureType(MEASURE_TYPE.cng.ToString());
        }
        public static MeasureType INTERVEH_TIME()
        {
            return new MeasureType(MEASURE_TYPE.iv.ToString());
        }
        public static MeasureType SPEED()
        {
            return new MeasureType(MEASURE_TYPE.Speed.ToString());
        }
        public static MeasureType SPEED_MEAN()
        {
            return new MeasureType(MEASURE_TYPE.speedM.ToString());
        }
        public static MeasureType SPEED_MINUTE()
        {
            return new MeasureType(MEASURE_TYPE.vitMn.ToString());
        }
        public static MeasureType TRAVEL_TIME()
        {
            return new MeasureType(MEASURE_TYPE.tp.ToString());
        }
        public static MeasureType HEADWAY()
        {
            return new MeasureType(MEASURE_TYPE.Headway.ToString());
        }
        public static MeasureType SOILING()
        {
            return new MeasureType(MEASURE_TYPE.pVis24H.ToString());
        }
        public static MeasureType DX()
        {
            return new MeasureType(MEASURE_TYPE.dx.ToString());
        }
        public static MeasureType DT()
        {
            return new MeasureType(MEASURE_TYPE.dt.ToString());
        }

        public static MeasureType FOX_COUNT_IN()
        {
            return new MeasureType(MEASURE_TYPE.CountIn.ToString());
        }
        public static MeasureType FOX_COUNT_OUT()
        {
            return new MeasureType(MEASURE_TYPE.CountOut.ToString());
        }
        public static MeasureType LOS()
        {
            return new MeasureType(MEASURE_TYPE.Los.ToString());
        }
        public static MeasureType DENSITY_LOS()
        {
            return new MeasureType(MEASURE_TYPE.densiteLos.ToString());
        }
        public static MeasureType DENSITY_VEH()
        {
            return new MeasureType(MEASURE_TYPE.densiteVEH.ToString());
        }

        /// <summary>
        /// Virtual PERS
        /// </summary>

        public static MeasureType COUNT_Z()
        {
            return new MeasureType(MEASURE_TYPE.Count_Z.ToString());
        }
        public static MeasureType OCCUPANCY_Z()
        {
            return new MeasureType(MEASURE_TYPE.Occupancy_Z.ToString());
        }
        public static MeasureType QUEUE_LIGHT()
        {
            return new MeasureType(MEASURE_TYPE.QueueLght.ToString());
        }
        public static MeasureType PRES_Z()
        {
            return new MeasureType(MEASURE_TYPE.Pres_Z.ToString());
        }
        public static MeasureType STOP_Z()
        {
            return new MeasureType(MEASURE_TYPE.Stop_Z.ToString());
        }
        public static MeasureType SPACEOCC_Z()
        {
            return new MeasureType(MEASURE_TYPE.SpaceOcc_Z.ToString());
        }


        public static MeasureType PRESENCE()
        {
            return new MeasureType(MEASURE_TYPE.Presence.ToString());
        }
        public static MeasureType STOP()
        {
            return new MeasureType(MEASURE_TYPE.Stop.ToString());
        }
        public static MeasureType QUEUE_LENGTH()
        {
            return new MeasureType(MEASURE_TYPE.QueueLength.ToString());
        }
        public static MeasureType QUEUE_END()
        {
            return new MeasureType(MEASURE_TYPE.QueueEnd.ToString());
        }
        public static MeasureType QUEUE_SPACE()
        {
            return new MeasureType(MEASURE_TYPE.QueueSpace.ToString());
        }
        public static MeasureType FAILSAFE()
        {
            return new MeasureType(MEASURE_TYPE.FailSafe.ToString());
        }
        public static MeasureType LOOPON()
        {
            return new MeasureType(MEASURE_TYPE.LoopOn.ToString());
        }


        /// <summary>
        /// Stores the text "MEASURE_TYPE_COUNT". ToString shows it as "?", but ToLanguageString
        /// returns the stored text because that value falls to the default case.
        /// </summary>
        public static MeasureType UNKNOWN()
        {
            return new MeasureType(MEASURE_TYPE.MEASURE_TYPE_COUNT.ToString());
        }

        /// <summary>
        /// Null handling matches MeasureCategory, and non-null values compare by ToString. An
        /// instance holding "C1" therefore equals one holding "#C1", since both render as "#C1"; a
        /// null _mesType makes ToString throw here.
        /// </summary>
        public static bool operator ==(MeasureType a, MeasureType b)
        {
            if ((object)a != null && (object)b == null)
            {
                return false;
            }
            if ((object)a == null && (object)b != null)
            {
                return false;
            }
            if ((object)a == null && (object)b == null)
            {
                return true;
            }
            return (a.ToString() == b.ToString());
        }
        public static bool operator !=(MeasureType a, MeasureType b)
        {
            if ((object)a != null && (object)b == null)
            {
                return true;
            }
            if ((object)a == null && (object)b != null)
            {
                return true;
            }
            if ((object)a == null && (object)b == null)
            {
                return false;
            }
            return (a.ToString() != b.ToString());
        }
        /// <summary>
        /// Uses the same comparison as ==, but any exception is caught and gives false. That
        /// includes an invalid cast from another type or a null _mesType on either side.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if ((obj == null) || ((obj).GetType() == (typeof(System.DBNull)))) 
                {
                    return false;
                }
                return this.ToString() == ((MeasureType)obj).ToString();
            }
            catch { return false; }
        }
        /// <summary>
        /// Hashes the ToString form, so "C1" and "#C1" hash alike, matching Equals. A null name
        /// hashes to 0 instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            return (_mesType == null) ? 0 : this.ToString().GetHashCode();
        }

        /// <summary>
        /// Leaves _mesType null. XmlSerializer uses this constructor before ReadXml assigns the
        /// name.
        /// </summary>
        public MeasureType() { }
        protected MeasureType(MEASURE_TYPE eType)
        {
            _mesType = eType.ToString();
        }
        /// <summary>
        /// Stores the text unchanged with no validation. Unknown names become custom measures, and
        /// "#C1" keeps its '#'.
        /// </summary>
        public MeasureType(string mes)
        {
            _mesType = mes;
        }

        /// <summary>
        /// Returns false when the name, with '#' trimmed, matches the ToString form of any enum
        /// member. Everything else counts as custom, including "MEASURE_TYPE_COUNT" and a null name
        /// (whose Trim throws and is caught).
        /// </summary>
        public bool IsMeasureCustom()
        {
            bool isCustom = true;
            try
            {
                foreach (MeasureType measureType in MeasureType.GetCollection())
                {
                    if (measureType.ToString().Trim('#') == this._mesType.Trim('#'))
                    {
                        isCustom = false;
                        break;
                    }
                }
            }
            catch
            {
            }
            return isCustom;
        }

        /// <summary>
        /// Only C1 to C5 are rewritten, to their '#' forms, and the count member's name becomes
        /// "?". Every other name, custom ones included, is returned as stored.
        /// </summary>
        public override string ToString()
        {
            if (_mesType == MEASURE_TYPE.MEASURE_TYPE_COUNT.ToString()) return "?";
            if (_mesType == MEASURE_TYPE.C1.ToString()) return "#C1";
            if (_mesType == MEASURE_TYPE.C2.ToString()) return "#C2";
            if (_mesType == MEASURE_TYPE.C3.ToString()) return "#C3";
            if (_mesType == MEASURE_TYPE.C4.ToString()) return "#C4";
            if (_mesType == MEASURE_TYPE.C5.ToString()) return "#C5";
            // code initial
            return _mesType.ToString();
        }
        public string ToLanguageString()
        {
            return ToLanguageString(null);
        }
        /// <summary>
        /// Classifies the stored name through GetMeasureTypeFromString, so "#C3" resolves to the C3
        /// label. Text comes from the injected Languages or from a default instance created here
        /// and kept.
        /// </summary>
        public string ToLanguageString(Languages language)
        {
            if (_languages == null)
            {
                _languages = new Languages();
            }

            switch (GetMeasureTypeFromString (_mesType))
            {
                case MEASURE_TYPE.Count:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_Count();
                case MEASURE_TYPE.Occupancy:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_Occupancy();
                case MEASURE_TYPE.Queue:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_Queue();
                case MEASURE_TYPE.QueueLght:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_QueueLght();
                case MEASURE_TYPE.cng:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_Congestion();
                case MEASURE_TYPE.iv:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_InterVeh_Time();
                case MEASURE_TYPE.C1:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_C1();
                case MEASURE_TYPE.C2:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_C2();
                case MEASURE_TYPE.C3:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_C3();
                case MEASURE_TYPE.C4:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_C4();
                case MEASURE_TYPE.C5:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_C5();
                case MEASURE_TYPE.Speed:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_Speed();
                case MEASURE_TYPE.speedM:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_SpeedM();
                case MEASURE_TYPE.tp:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_TravelT();
                case MEASURE_TYPE.vitMn:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_vitMn();
                case MEASURE_TYPE.Los:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_Los();
                case MEASURE_TYPE.Headway:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_Headway();
                
                case MEASURE_TYPE.SCount:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_SCount();
                case MEASURE_TYPE.SCountC1:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_SCountC1();
                case MEASURE_TYPE.SCountC2:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_SCountC2();
                case MEASURE_TYPE.SCountC3:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_SCountC3();
                case MEASURE_TYPE.SCountC4:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_SCountC4();
                case MEASURE_TYPE.SCountC5:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_SCountC5();

                case MEASURE_TYPE.densiteVEH:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_VehDensity();
                case MEASURE_TYPE.densiteLos:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_LosDensity();
                case MEASURE_TYPE.QAccCam:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_QAccCam();
                case MEASURE_TYPE.CountIn:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_CountIn();
                case MEASURE_TYPE.CountOut:
                    return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_CountOut();

                // These members have no localized label and show their raw stored name, as custom
                // names and the count member do in the default branch. For instance, "dt" displays
                // as "dt".
                case MEASURE_TYPE.Count_Z:
                case MEASURE_TYPE.Occupancy_Z:
                case MEASURE_TYPE.Pres_Z:
                case MEASURE_TYPE.Stop_Z:
                case MEASURE_TYPE.SpaceOcc_Z:
                case MEASURE_TYPE.dt:
                case MEASURE_TYPE.dx:
                case MEASURE_TYPE.QAccLane:
                case MEASURE_TYPE.pVis24H:
                case MEASURE_TYPE.Stop:
                case MEASURE_TYPE.QueueLength:
                case MEASURE_TYPE.QueueEnd:
                case MEASURE_TYPE.QueueSpace:
                case MEASURE_TYPE.FailSafe:
                case MEASURE_TYPE.LoopOn:
                    return _mesType;
                default:
                    return _mesType;

            }
        }
        /// <summary>
        /// First stores the input itself, so text matching no label is kept as a custom measure
        /// name. Otherwise each member's label is computed on a temporary instance with a default
        /// Languages, and the first exact match stores that member's name. Because unlabelled
        /// members display their raw name, input "dx" resolves to dx.
        /// </summary>
        public void LoadFromLanguageString(string strClassifML)
        {
            // default value
            _mesType = strClassifML;

            try
            {
                for (MEASURE_TYPE type = MEASURE_TYPE.Count; type < MEASURE_TYPE.MEASURE_TYPE_COUNT; ++type)
                {
                    MeasureType m = new MeasureType(type.ToString());
                    if (m.ToLanguageString() == strClassifML)
                    {
                        _mesType = type.ToString();
                        return;
                    }
                }
            }
            catch { }
        }

        #region Serialization

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return (null);
        }

        /// <summary>
        /// Writes the stored name as element text, without the '#' that ToString adds to C1 to C5.
        /// A null name throws here.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteString(_mesType.ToString());
        }

        /// <summary>
        /// Takes the element text as the name with no validation, so unknown text becomes a custom
        /// measure. ReadEndElement then steps over the closing tag, as in MeasureCategory.ReadXml.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            _mesType = reader.ReadString();
            reader.ReadEndElement(); // ne pas enlever!!! pb de serialization du .NET
        }

        #endregion

	}
}
