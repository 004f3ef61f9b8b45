/*
 * Carries a list of tags from the server to the GUI and converts it to and from XML. Update builds
 * two boolean SYSTEM tags from the global server settings, one for each license flag, and puts
 * each into TagList, replacing any older tag with the same name, category and data type. ==, !=
 * and Equals all go through MyEquals, which compares the XML forms. FromXmlStr turns parse errors
 * into an empty notification, while FromXmlStrWithEx lets them reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;

namespace Ralvero.Core.Types.Syst.Data
{
    public class ServerGUINotification
    {
        /// <summary>
        /// Each member has an explicit number, so reordering the members does not change their
        /// values.
        /// </summary>
        public enum EState
        {
            NotRunning = 0,
            Starting = 1,
            Init = 2,
            Running = 3,
            LicenceNotValid = 4,
            Unknown = 5
        };

        //Used to notify GUI from SERVER
        public List<Ralvero.Core.Types.Syst.Base.Tag> TagList = new List<Base.Tag>();

        public ServerGUINotification()
        {

        }

        /// <summary>
        /// Serializes with the runtime type. TagList is a public field, so it is written out, and
        /// this string is what MyEquals compares.
        /// </summary>
        public string ToXmlString()
        {
            StringWriter stringWriter = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(stringWriter, this);
            return stringWriter.ToString();
        }

        /// <summary>
        /// Any exception from FromXmlStrWithEx, such as malformed XML, gives a new empty
        /// notification, so a failed parse looks like a notification with no tags.
        /// </summary>
        public static ServerGUINotification FromXmlStr(string xmlStr)
        {
            try
            {
                return ServerGUINotification.FromXmlStrWithEx(xmlStr);
            }
            catch
            {
                return new ServerGUINotification();
            }
        }

        /// <summary>
        /// The object casts keep the null checks as reference comparisons instead of calling this
        /// operator recursively; two nulls are equal, and one null is not.
        /// </summary>
        public static bool operator ==(ServerGUINotification a, ServerGUINotification b)
        {

            ////If either side has nulls, such as list.Add(null) or like object.equals(obj, null)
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

            return a.MyEquals(b);
        }
        public static bool operator !=(ServerGUINotification a, ServerGUINotification b)
        {

            ////If either side has nulls, such as list.Add(null) or like object.equals(obj, null)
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

            return !a.MyEquals(b);
        }

        /// <summary>
        /// A null argument gives false instead of throwing.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.MyEquals(obj);
        }

        /// <summary>
        /// Compares the type and the XML form, which includes TagList, then, through reflection,
        /// public properties that are both readable and writable. A null or DBNull argument gives
        /// false. Any exception, such as a property missing on obj's type, also gives false.
        /// </summary>
        private Boolean MyEquals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    return false;

                ServerGUINotification other = obj as ServerGUINotification;
                if ((object)other == null || this.ToXmlString() != other.ToXmlString())
                    return false;

                Type t = typeof(ServerGUINotification);
                System.Reflection.PropertyInfo[] properties = t.GetProperties();
                foreach (System.Reflection.PropertyInfo propertyInfo in properties)
                {
                    // Only properties with both accessors take part. Each value is checked with
                    // Equals from both sides, so a null on just one side gives false.
                    if (propertyInfo.CanRead && propertyInfo.CanWrite)
                    {
                        //Get Value for each component
                        Object valAThis = t.GetProperty(propertyInfo.Name).GetValue(this, null);
                        // Values are read from both objects through the PropertyInfo of
                        // ServerGUINotification; obj has already passed the as-cast above.
                        Object valAObj = t.GetProperty(propertyInfo.Name).GetValue(obj, null);

                        //Check nulls
                        if (valAThis != null)
                        {
                            if (!valAThis.Equals(valAObj))
                                return false;
                        }
                        if (valAObj != null)
                        {
                            if (!valAObj.Equals(valAThis))
                                return false;
                        }
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Null or empty input gives an empty notification; malformed XML throws from Deserialize
        /// to the caller.
        /// </summary>
        public static ServerGUINotification FromXmlStrWithEx(string xmlStr)
        {
            if (xmlStr == null || xmlStr == "")
            {
                return new ServerGUINotification();
            }

            XmlSerializer s = new XmlSerializer(typeof(ServerGUINotification));
            StringReader reader = new StringReader(xmlStr);

            return (ServerGUINotification)s.Deserialize(reader);
        }

        /// <summary>
        /// A null settings object leaves TagList unchanged. Otherwise the master tag and then the
        /// slave tag each replace any matching tag, so after the call both sit at the end of
        /// TagList in that order.
        /// </summary>
        public void Update(Ralvero.Core.Types.Settings.CT_ServerSettingsGlobal serverSettingsGlobal)
        {
            if (serverSettingsGlobal != null)
            {
                foreach (Base.Tag tag in ExtractTags(serverSettingsGlobal))
                {
                    UpdateTag(tag);
                }
            }
        }

        private List<Ralvero.Core.Types.Syst.Base.Tag> ExtractTags(
            Ralvero.Core.Types.Settings.CT_ServerSettingsGlobal serverSettingsGlobal)
        {
            return new List<Ralvero.Core.Types.Syst.Base.Tag>
            {
                TagMasterSrvLic(serverSettingsGlobal),
                TagSlaveSrvLic(serverSettingsGlobal)
            };
        }

        /// <summary>
        /// Matching uses name, category and data type but not the value, so a tag carrying a new
        /// value replaces the old one. Only the first match is removed, and the break is also
        /// needed because removing from a list inside its foreach would make the next iteration
        /// throw. The new tag is appended whether or not a match was found.
        /// </summary>
        private void UpdateTag(Ralvero.Core.Types.Syst.Base.Tag tagToUpdate)
        {
            foreach (Ralvero.Core.Types.Syst.Base.Tag tagInProperties in TagList)
            {
                //If the same found matching settings tagName remove it
                if (tagInProperties.Name == tagToUpdate.Name
                    && tagInProperties.Category == tagToUpdate.Category
                    && tagInProperties.DataType == tagToUpdate.DataType)
                {
                    TagList.Remove(tagInProperties);
                    break;
                }
            }
            TagList.Add(tagToUpdate);
        }

        /// <summary>
        /// Boolean SYSTEM tag named MasterSrvLic, whose value is the license's licenseActive flag;
        /// DataType holds the full type name System.Boolean. serverSettingsGlobal.license is read
        /// directly, and Update checks only serverSettingsGlobal itself for null.
        /// </summary>
        private static Ralvero.Core.Types.Syst.Base.Tag TagMasterSrvLic(
            Ralvero.Core.Types.Settings.CT_ServerSettingsGlobal serverSettingsGlobal)
        {
           Ralvero.Core.Types.Syst.Base.Tag tag = new Ralvero.Core.Types.Syst.Base.Tag
           {
                Protocol = Base.Tag.TagProtocol.OTHER(),
                Name = "MasterSrvLic",
                Category = Base.Tag.TagCategory.SYSTEM(),
                DataType = typeof(bool).ToString(),
                Value = serverSettingsGlobal.license.licenseActive

           };

            Base.Tag.TagTrigger triggerError = new Base.Tag.TagTrigger();
            triggerError.TriggerCat = Base.Tag.TriggerCategory.ERROR();
            triggerError.TriggerOperator = Base.Tag.OperatorType.DIFFERENT();
            triggerError.TriggerValue = true; //Display Server Lic Non valid dialog when !master && !master slave
            tag.TriggerList.Add(triggerError);
            return tag;
        }

        /// <summary>
        /// Built the same way as TagMasterSrvLic but reads licenseActiveSlave. The two tags differ
        /// in name, so UpdateTag keeps them as separate entries.
        /// </summary>
        private static Ralvero.Core.Types.Syst.Base.Tag TagSlaveSrvLic(
            Ralvero.Core.Types.Settings.CT_ServerSettingsGlobal serverSettingsGlobal)
        {
            Ralvero.Core.Types.Syst.Base.Tag tag = new Ralvero.Core.Types.Syst.Base.Tag
            {
                Protocol = Base.Tag.TagProtocol.OTHER(),
                Name = "SlaveSrvLic",
                Category = Base.Tag.TagCategory.SYSTEM(),
                DataType = typeof(bool).ToString(),
                Value = serverSettingsGlobal.license.licenseActiveSlave
            };

            Base.Tag.TagTrigger triggerError = new Base.Tag.TagTrigger();
            triggerError.TriggerCat = Base.Tag.TriggerCategory.ERROR();
            triggerError.TriggerOperator = Base.Tag.OperatorType.DIFFERENT();
            triggerError.TriggerValue = true; //Display Server Lic Non valid dialog when !master && !master slave
            tag.TriggerList.Add(triggerError);

            return tag;
        }
    }
}
