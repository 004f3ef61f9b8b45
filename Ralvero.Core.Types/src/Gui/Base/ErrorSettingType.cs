/*
 * Wraps one value of the nested ERRORSETTINGTYPE enum as a comparable, XML-serializable object.
 * Values come from three places: a string name matched against the enum names, the protected enum
 * constructor, or the static factories, which pass an enum name back through the string
 * constructor. A name that matches nothing is stored as the ERRORSETTINGTYPE_COUNT sentinel, and
 * ALL() also produces that sentinel. Equality, hashing and the == and != operators compare only
 * the stored enum value. ReadXml and WriteXml carry that value as the element's text, and
 * GetCollection lists every real value.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.Generic;

using Ralvero.Core.Controls.Languages;

#pragma warning disable 1591

namespace Ralvero.Core.Types.Gui.Base
{                
    /// <summary>
    /// Holds a single enum value. A public parameterless constructor must exist for XmlSerializer
    /// to create the object before it calls ReadXml, and that constructor leaves the value at None.
    /// </summary>
    public class ErrorSettingType : IXmlSerializable
    {
        //********************************************************************
        public enum ERRORSETTINGTYPE
        {
            None,
            AdlCameraNotSet,
            Impersonation,
            RouteNotSet,
            NonExistingFilter,
            NoEquipment,
            NonExistingRole,
            TcpSrvInc,
            XmlSrvInc,
            TcpSrvMes,
            XmlSrvMes,
            ScriptWithoutAction,
            CyclicalOneCamera,
            StreamSrvNotSet,
            VideoWallNoLic,
            EqtPtzNoLic,
            PtzNoLic,
            CombiFilter,
            IncompleteAction,
            XmlMeasurePeriod,
            IdUnicityUsed,
            IdUnicityLive,
            IdUnicityAnimate,
            SequencePurge,
            FilterWithoutRoute,
            LocalBackUp,
            NotAssignedCamId,
            EqtWithoutCamId,
            MissingServerEqt,
            UnknownIncType,
            UnknownMeasType,
            /// <summary>
            /// Must stay last, because every loop stops before it. It is therefore never matched by
            /// name and serves as the sentinel for an unknown or "all" value. With 31 real members
            /// above it, its integer value is 31, and inserting a member anywhere above shifts it
            /// and the ToInt result of every later member.
            /// </summary>
            ERRORSETTINGTYPE_COUNT
        }

        /// <summary>
        /// Protected so derived types can read or set it. When nothing assigns it, it is None, the
        /// enum's zero value.
        /// </summary>
        protected ERRORSETTINGTYPE _errorSettingType;
        private Languages _languages;
        //********************************************************************
        public Languages languages { set { _languages = value; } }
        //********************************************************************
        public ErrorSettingType() { }
        //********************************************************************
        protected ErrorSettingType(ERRORSETTINGTYPE severity)
        {
            // Stores the given value with no name lookup, so the sentinel or any other value of
            // the type is kept as passed.
            _errorSettingType = severity;  
        }
        //********************************************************************
        public ErrorSettingType(string severity)
        {
            // An exception anywhere in the lookup also ends at the sentinel.
            try
            {
                // Checks each real name in declaration order, from None to UnknownMeasType. The
                // sentinel's own name is never checked, so passing "ERRORSETTINGTYPE_COUNT"
                // reaches the sentinel through the fallback below.
                for (ERRORSETTINGTYPE itr = ERRORSETTINGTYPE.None; itr < ERRORSETTINGTYPE.ERRORSETTINGTYPE_COUNT; itr++)
                {
                    // Ordinal comparison is case-sensitive: "RouteNotSet" matches but
                    // "routenotset" does not. A null argument compares as unequal to every name
                    // rather than throwing, so null also ends at the sentinel.
                    if (string.Compare(severity, itr.ToString(), StringComparison.Ordinal) == 0)
                    {
                        _errorSettingType = itr;
                        // Returning here keeps the fallback assignment below from overwriting the
                        // match.
                        return;
                    }
                }

                // No name matched.
                _errorSettingType = ERRORSETTINGTYPE.ERRORSETTINGTYPE_COUNT;
            }
            catch
            {
                _errorSettingType = ERRORSETTINGTYPE.ERRORSETTINGTYPE_COUNT;
            }
        }

        //********************************************************************
        public override string ToString()
        {
            // The sentinel prints as an empty string, whereas WriteXml writes its enum name.
            // Passing this output back to the string constructor still gives the sentinel, because
            // an empty string matches no name.
            return (_errorSettingType == ERRORSETTINGTYPE.ERRORSETTINGTYPE_COUNT) ? string.Empty : _errorSettingType.ToString();
        }
        //********************************************************************
        public override int GetHashCode()
        {
            // Derived from the enum value alone, which keeps it consistent with Equals and ==.
            return _errorSettingType.GetHashCode();
        }
        //********************************************************************
        public override bool Equals(object obj)
        {
            try
            {
                // Null and DBNull are never equal to an instance.
                if (obj == null || obj.GetType() == typeof(DBNull))
                {
                    return false;
                }

                // The cast throws for an object of any other type, including a Severity or a plain
                // string. The catch turns that into false rather than an error.
                return (_errorSettingType == ((ErrorSettingType)obj)._errorSettingType) ? true : false;
            }
            catch
            {
                return false;
            }
        }
        //********************************************************************
        public int ToInt()
        {
            // Returns the declaration position: None is 0, RouteNotSet 3, UnknownMeasType 30 and
            // the sentinel 31.
            return (int)_errorSettingType;
        }

        //********************************************************************
        public static List<ErrorSettingType> GetCollection()
        {
            // Builds a new list on each call, holding one instance per real value in declaration
            // order: 31 items, None included and the sentinel excluded.
            List<ErrorSettingType> collectionList = new List<ErrorSettingType>();

            for (ERRORSETTINGTYPE itr = ERRORSETTINGTYPE.None; itr < ERRORSETTINGTYPE.ERRORSETTINGTYPE_COUNT; itr++)
            {
                // Uses the enum constructor directly, skipping the name search that the factories
                // go through.
                collectionList.Add(new ErrorSettingType(itr));
            }

            return collectionList;
        }

        //********************************************************************
        public static bool operator ==(ErrorSettingType a, ErrorSettingType b)
        {
            // Both operands are cast to object so these null tests compare references instead of
            // calling this operator again recursively. Exactly one null operand gives false; two
            // nulls give true.
            if ((object)a != null && (object)b == null)
            {
                return false;
            }
            else if ((object)a == null && (object)b != null)
            {
                return false;
            }
            else if ((object)a == null && (object)b == null)
            {
                return true;
            }

            // Both operands are non-null, so the stored values are compared, matching Equals.
            return (((ErrorSettingType)a)._errorSettingType == ((ErrorSettingType)b)._errorSettingType) ? true : false;
        }
        //********************************************************************
        public static bool operator !=(ErrorSettingType a, ErrorSettingType b)
        {
            // The exact inverse of == in every case: one null gives true, two nulls give false.
            if ((object)a != null && (object)b == null)
            {
                return true;
            }
            else if ((object)a == null && (object)b != null)
            {
                return true;
            }
            else if ((object)a == null && (object)b == null)
            {
                return false;
            }

            // Both operands are non-null, so the result is true only when the stored values
            // differ.
            return (((ErrorSettingType)a)._errorSettingType != ((ErrorSettingType)b)._errorSettingType) ? true : false;
        }

        //********************************************************************
        public static ErrorSettingType ALL()
        {
            // The sentinel's name is not among those the constructor checks, so the fallback
            // assigns the sentinel, and ToString on the result is empty.
            return new ErrorSettingType(ERRORSETTINGTYPE.ERRORSETTINGTYPE_COUNT.ToString());
        }
        //********************************************************************
        public static ErrorSettingType NONE()
        {
            // Each factory returns a new instance built from its enum name. Two calls therefore
            // give distinct objects that still compare equal with == and Equals.
            return new ErrorSettingType(ERRORSETTINGTYPE.None.ToString());
        }

        //********************************************************************
        public static ErrorSettingType ADLCAMERANOTSET()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.AdlCameraNotSet.ToString());
        }
        //********************************************************************
        public static ErrorSettingType IMPERSONATION()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.Impersonation.ToString());
        }
        //********************************************************************
        public static ErrorSettingType ROUTENOTSET()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.RouteNotSet.ToString());
        }
        //********************************************************************
        public static ErrorSettingType NONEXISTINGFILTER()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.NonExistingFilter.ToString());
        }
        //********************************************************************
        public static ErrorSettingType NOEQUIPMENT()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.NoEquipment.ToString());
        }
        //********************************************************************
        public static ErrorSettingType NONEXISTINGROLE()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.NonExistingRole.ToString());
        }
        //********************************************************************
        public static ErrorSettingType TCPSRVINC()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.TcpSrvInc.ToString());
        }
        //********************************************************************
        public static ErrorSettingType XMLSRVINC()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.XmlSrvInc.ToString());
        }
        //********************************************************************
        public static ErrorSettingType TCPSRVMES()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.TcpSrvMes.ToString());
        }
        //********************************************************************
        public static ErrorSettingType XMLSRVMES()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.XmlSrvMes.ToString());
        }
        //********************************************************************
        public static ErrorSettingType SCRIPTWITHOUTACTION()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.ScriptWithoutAction.ToString());
        }
        //********************************************************************
        public static ErrorSettingType CYCLICALONECAMERA()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.CyclicalOneCamera.ToString());
        }
        //********************************************************************
        public static ErrorSettingType STREAMSRVNOTSET()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.StreamSrvNotSet.ToString());
        }
        //********************************************************************
        public static ErrorSettingType VIDEOWALLNOLIC()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.VideoWallNoLic.ToString());
        }
        //********************************************************************
        public static ErrorSettingType EQTPTZNOLIC()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.EqtPtzNoLic.ToString());
        }
        //********************************************************************
        public static ErrorSettingType PTZNOLIC()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.PtzNoLic.ToString());
        }
        //********************************************************************
        public static ErrorSettingType COMBIFILTER()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.CombiFilter.ToString());
        }
        //********************************************************************
        public static ErrorSettingType INCOMPLETEACTION()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.IncompleteAction.ToString());
        }
        //********************************************************************
        public static ErrorSettingType XMLMEASUREPERIOD()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.XmlMeasurePeriod.ToString());
        }
        //********************************************************************
        public static ErrorSettingType IDUNICITYUSED()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.IdUnicityUsed.ToString());
        }
        //********************************************************************
        public static ErrorSettingType IDUNICITYLIVE()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.IdUnicityLive.ToString());
        }
        //********************************************************************
        public static ErrorSettingType IDUNICITYANIMATE()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.IdUnicityAnimate.ToString());
        }
        //********************************************************************
        public static ErrorSettingType SEQUENCEPURGE()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.SequencePurge.ToString());
        }
        //********************************************************************
        public static ErrorSettingType FILTERWITHOUTROUTE()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.FilterWithoutRoute.ToString());
        }
        //********************************************************************
        public static ErrorSettingType LOCALBACKUP()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.LocalBackUp.ToString());
        }
        //********************************************************************
        public static ErrorSettingType CAMIDNOTASSIGNED()
        {
            // Yields NotAssignedCamId.
            return new ErrorSettingType(ERRORSETTINGTYPE.NotAssignedCamId.ToString());
        }
        //********************************************************************
        public static ErrorSettingType EQTWITHOUTCAMID()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.EqtWithoutCamId.ToString());
        }
        //********************************************************************
        public static ErrorSettingType MISSINGSERVEREQT()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.MissingServerEqt.ToString());
        }
        //********************************************************************
        public static ErrorSettingType UNKNOWNINCTYPE()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.UnknownIncType.ToString());
        }
        //********************************************************************
        public static ErrorSettingType UNKNOWNMEASTYPE()
        {
            return new ErrorSettingType(ERRORSETTINGTYPE.UnknownMeasType.ToString());
        }

        //********************************************************************
        public XmlSchema GetSchema()
        {
            // Returns null, as IXmlSerializable implementations are expected to. The format is
            // defined only by ReadXml and WriteXml.
            return null;
        }
        //********************************************************************
        public void ReadXml(XmlReader reader)
        {
            bool assigned = false;

            // Reads the element's text, for example "RouteNotSet" out of an element whose content
            // is that name.
            string errorSettingType = reader.ReadString();
            
            // Empty text skips the search and ends at the sentinel.
            if (errorSettingType != "")
            {
                // The loop does not break, but the names are unique, so at most one pass assigns.
                for (ERRORSETTINGTYPE itr = ERRORSETTINGTYPE.None; itr < ERRORSETTINGTYPE.ERRORSETTINGTYPE_COUNT; itr++)
                {
                    if (string.Compare(errorSettingType, itr.ToString(), StringComparison.Ordinal) == 0)
                    {
                        _errorSettingType = itr;
                        assigned = true;
                    }
                }
            }

            // Unmatched text reads back as the sentinel. This includes the
            // "ERRORSETTINGTYPE_COUNT" that WriteXml emits for the sentinel, so writing then
            // reading keeps the value.
            if (!assigned)
            {
                _errorSettingType = ERRORSETTINGTYPE.ERRORSETTINGTYPE_COUNT;
            }

            // Consumes the closing tag so the caller continues at the next node. WriteXml emits
            // only text, because the caller writes the surrounding element.
            reader.ReadEndElement();
        }
        //********************************************************************
        public void WriteXml(XmlWriter writer)
        {
            // Writes the enum name even for the sentinel, unlike ToString, which would return an
            // empty string there.
            writer.WriteString(_errorSettingType.ToString());
        }
    }
}
