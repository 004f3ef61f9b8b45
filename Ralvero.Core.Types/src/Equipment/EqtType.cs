/*
 * Wraps one value of the nested equipment-kind enum in a class, so that instances compare by
 * value, convert to and from the enum name, and give a localized display label. Instances come
 * from the static factories, the string constructor or the parameterless constructor. The last
 * enum value, EQTTYPE_COUNT, serves both as the unknown marker and as the exclusive upper bound of
 * both loops over kinds. ==, !=, Equals and GetHashCode all look only at _eqtType, so two
 * separately built instances of the same kind are equal. ToString and the string constructor
 * round-trip the enum name, and the unknown kind maps to an empty string.
 */
using System;
using System.Collections.Generic;
using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types.Equipment
{
	/// <summary>
	/// Equipment types
	/// </summary>
	public class EqtType
	{
        /// <summary>
        /// Types and sub types
        /// </summary>
        public enum EQTTYPE
        {
            /// <summary>
            /// Order matters here. Both loops walk from NETWORK up to EQTTYPE_COUNT, so a new kind
            /// must sit before EQTTYPE_COUNT to be listed or parsed, and GetEqtTypeCollection
            /// returns kinds in this order.
            /// </summary>
            NETWORK,
            CAMERA_IP,
            CAMERA_LPR,
            CAMERA_HAZMAT,
            CAMERA_LPRCLASSIF,
            CAMERA_VEHDETECTOR,
            MGT_UNIT_LPR,
            ANALYZER,
            RECORDER,
            SERVER,
            SUPER_SERVER,
            JOYSTICK,
            ENCODER,
            DECODER,
            VMSIGNS,
            RADAR,
            MATRIX,
            GENERIC,
            VIDEO_INPUT,
            NODE,
            /// <summary>
            /// This is not a real kind. It is the unknown value set by UNKNOWN(), the parameterless
            /// constructor and failed string parsing, and it is the exclusive bound of both loops.
            /// </summary>
            EQTTYPE_COUNT,
        };

        /// <summary>
        /// This field is public and writable, and equality and hashing read only this field.
        /// Changing it on an instance that sits in a hash set or is used as a dictionary key leaves
        /// the instance under a stale hash.
        /// </summary>
        public EQTTYPE _eqtType;

        /// <summary>
        /// Unknown equipment type
        /// </summary>
        public static EqtType UNKNOWN() { return new EqtType(EQTTYPE.EQTTYPE_COUNT); }

        /// <summary>
        /// Known equipment types
        /// </summary>
        public static EqtType CAMERA_IP() { return new EqtType(EQTTYPE.CAMERA_IP); }
        /// <summary>
        /// Each factory returns a new instance, so compare results with == or Equals rather than by
        /// reference.
        /// </summary>
        public static EqtType CAMERA_LPR() { return new EqtType(EQTTYPE.CAMERA_LPR); }
        public static EqtType CAMERA_HAZMAT() { return new EqtType(EQTTYPE.CAMERA_HAZMAT); }
        public static EqtType CAMERA_LPRCLASSIF() { return new EqtType(EQTTYPE.CAMERA_LPRCLASSIF); }
        public static EqtType CAMERA_VEHDETECTOR() { return new EqtType(EQTTYPE.CAMERA_VEHDETECTOR); }
        public static EqtType MNG_UNIT_LPR() { return new EqtType(EQTTYPE.MGT_UNIT_LPR); }
        public static EqtType ANALYZER() { return new EqtType(EQTTYPE.ANALYZER); }
        public static EqtType RECORDER() { return new EqtType(EQTTYPE.RECORDER); }
        public static EqtType SERVER() { return new EqtType(EQTTYPE.SERVER); }
        public static EqtType SUPER_SERVER() { return new EqtType(EQTTYPE.SUPER_SERVER); }
        public static EqtType JOYSTICK() { return new EqtType(EQTTYPE.JOYSTICK); }
        public static EqtType ENCODER() { return new EqtType(EQTTYPE.ENCODER); }
        public static EqtType DECODER() { return new EqtType(EQTTYPE.DECODER); }
        public static EqtType NETWORK() { return new EqtType(EQTTYPE.NETWORK); }
        public static EqtType GENERIC() { return new EqtType(EQTTYPE.GENERIC); }
        public static EqtType VMSIGNS() { return new EqtType(EQTTYPE.VMSIGNS); }
        public static EqtType RADAR() { return new EqtType(EQTTYPE.RADAR); }
        public static EqtType MATRIX() { return new EqtType(EQTTYPE.MATRIX); }
        public static EqtType VIDEO_INPUT() { return new EqtType(EQTTYPE.VIDEO_INPUT); }
        public static EqtType NODE() { return new EqtType(EQTTYPE.NODE); }


        /// <summary>
        /// Builds the selectable list from every kind between NETWORK and EQTTYPE_COUNT except the
        /// five skipped below. That gives 15 of the 20 kinds, starting NETWORK, CAMERA_IP,
        /// CAMERA_VEHDETECTOR, MGT_UNIT_LPR.
        /// </summary>
        public static List<EqtType> GetEqtTypeCollection ()
        {
            List<EqtType> list = new List<EqtType>();

            for (EQTTYPE eqtType = EQTTYPE.NETWORK; eqtType < EQTTYPE.EQTTYPE_COUNT; eqtType++)
            {
                switch (eqtType)
                {
                    // These five kinds fall through to break and are left out of the list. The
                    // unknown value never enters, because the loop stops before EQTTYPE_COUNT.
                    case EQTTYPE.CAMERA_LPR:
                    case EQTTYPE.CAMERA_HAZMAT:
                    case EQTTYPE.CAMERA_LPRCLASSIF:
                    case EQTTYPE.VIDEO_INPUT:
                    case EQTTYPE.NODE:
                        break;
                    default:
                        list.Add(new EqtType(eqtType));
                        break;
                }
            }
            
            return list;
        }
        /// <summary>
        /// Builds a fixed two-item list, ANALYZER then RECORDER, new on each call.
        /// </summary>
        public static List<EqtType> GetEqtTypeCollectionAnaRec() { return new List<EqtType>() { EqtType.ANALYZER(), EqtType.RECORDER() }; }

        /// <summary>
        /// Equal operator
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(EqtType a, EqtType b)
        {
            // Casting null to object makes these tests use reference comparison instead of calling
            // this operator again, which would recurse without end.
            if (a == (object)null && b != (object)null)
                return false;
            if (a != (object)null && b == (object)null)
                return false;

            if (a == (object)null && b == (object)null)
                return true;

            // Both sides are non-null here, so the kinds are compared; for example, two separate
            // CAMERA_IP() results compare equal.
            return (a._eqtType == b._eqtType);
        }

        /// <summary>
        /// Not Equal operator
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator !=(EqtType a, EqtType b)
        {
            // Mirrors == case by case: one null gives true, two nulls give false, and otherwise
            // the kinds are compared and negated.
            if (a != (object)null && b == (object)null)
                return true;
            if (a == (object)null && b != (object)null)
                return true;

            if (a == (object)null && b == (object)null)
                return false;

            return (! (a._eqtType == b._eqtType));
        }
        


        /// <summary>
        /// Returns false for null (GetType throws and is caught), for DBNull, and for any object
        /// that is not an EqtType (the cast throws). Otherwise it compares kinds as == does.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == Type.GetType("System.DBNull"))
                    return false;

                return (_eqtType == ((EqtType)obj)._eqtType);
            }
            catch
            {
                return false;
            }        
        }

        /// <summary>
        /// Hashes the same field that Equals compares, so equal instances get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return _eqtType.GetHashCode();
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public EqtType()
        {  
            // A new EqtType() is the unknown kind and prints as an empty string.
            _eqtType = EQTTYPE.EQTTYPE_COUNT;
        }


        /// <summary>
        /// Constructor when eqt type is passed as a string
        /// </summary>
        /// <param name="eqtType"></param>
        public EqtType(string eqtType)
        {
            // Compares the text with each enum name in enum order and stops at the first match, so
            // "RADAR" gives RADAR. If nothing matches, including the empty string that ToString
            // gives for unknown, the kind stays EQTTYPE_COUNT. A null argument throws inside the
            // try and also ends as unknown.
            try
            {
                for (EQTTYPE eqt = EQTTYPE.NETWORK; eqt < EQTTYPE.EQTTYPE_COUNT; eqt++)
                {
                    if (eqtType.CompareTo(eqt.ToString()) == 0)
                    {
                        _eqtType = eqt;
                        return;
                    }
                }
                _eqtType = EQTTYPE.EQTTYPE_COUNT;
                return;
            }
            catch
            {
                _eqtType = EQTTYPE.EQTTYPE_COUNT;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eqtType"></param>
        protected EqtType(EQTTYPE eqtType)
        {
            // This constructor is protected, so outside callers go through the factories or the
            // public constructors.
            _eqtType = eqtType;
        }
               
        public override string ToString()
        {
            // Unknown prints as an empty string, which the string constructor maps back to
            // unknown.
            if (_eqtType == EQTTYPE.EQTTYPE_COUNT)
                return "";

            return _eqtType.ToString();
        }

        public string ToLanguageString(Languages languages)
        {
            // With no Languages object, the enum name from ToString is returned instead of a
            // localized label.
            if (languages != null)
                switch (_eqtType)
                {
                    case EQTTYPE.ANALYZER: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_Analyzer();
                    case EQTTYPE.CAMERA_IP: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_CameraIp();
                    case EQTTYPE.CAMERA_LPR: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_CameraLpr();
                    case EQTTYPE.CAMERA_HAZMAT: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_CameraHazMat();
                    case EQTTYPE.CAMERA_LPRCLASSIF: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_CameraClassif();
                    case EQTTYPE.DECODER: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_Decoder();
                    case EQTTYPE.ENCODER: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_Encoder();
                    case EQTTYPE.JOYSTICK: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_Joystick();
                    case EQTTYPE.MGT_UNIT_LPR: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_MgtUnitLpr();
                    case EQTTYPE.NETWORK: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_Network();
                    case EQTTYPE.RECORDER: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_Recorder();
                    case EQTTYPE.SERVER: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_Server();
                    case EQTTYPE.SUPER_SERVER: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_SuperServer();
                    case EQTTYPE.VIDEO_INPUT: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_VideoInput();
                    case EQTTYPE.VMSIGNS: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_VariableMessageSigns();
                    // RADAR, MATRIX and CAMERA_VEHDETECTOR return fixed English text instead of a
                    // lookup in languages.
                    case EQTTYPE.RADAR: return "Radar";
                    case EQTTYPE.MATRIX: return "Matrix";
                    case EQTTYPE.GENERIC: return languages.types.eqtType.GetString_GLOBAL_STRING_EQT_Generic();
                    case EQTTYPE.CAMERA_VEHDETECTOR: return "Vehicle Detector";
                    // NODE and the unknown value reach this branch. For unknown it yields the raw
                    // name "EQTTYPE_COUNT", whereas ToString gives an empty string.
                    default: return _eqtType.ToString();
                }

            return ToString();
        }
	}
}
