/*
 * Settings for an OPC UA server interface: global options, a list of tag data types, and the
 * ServerTags collection that is saved as XML. TagDataType and ServerTag.TagType list their enum
 * members by looping from the first member up to a Count entry that ends each enum. ServerTags
 * holds a group name and a sortable binding list of ServerTag entries, and each entry raises
 * PropertyChanged when its name or type changes. Loading from a string or a file returns an empty
 * ServerTags on any failure. Saving to a file returns false on failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Settings.Interface.OpcUaServer
{
    [Serializable]
    public class GlobalSettings
    {
        public bool LogTagChanges = false;
        public String TagSeparator = ".";
        /// <summary>
        /// 60000 milliseconds is one minute.
        /// </summary>
        public int MeasurementPeriodMSec = 60000;
    }

    [Serializable]
    public class TagDataType
    {
        /// <summary>
        /// Count ends the list and is not itself a data type. The Int_BitN members are declared one
        /// after another, which lets GetCollectionBits loop over them as a range.
        /// </summary>
        public enum ETagDataType
        {
            Bool,
            String,
            Int_32,
            Int_Bit0,
            Int_Bit1,
            Int_Bit2,
            Int_Bit3,
            Int_Bit4,
            Int_Bit5,
            Int_Bit6,
            Int_Bit7,
            Int_Bit8,
            Int_Bit9,
            Int_Bit10,
            Int_Bit11,
            Int_Bit12,
            Int_Bit13,
            Int_Bit14,
            Int_Bit15,
            Count
        }

        public static List<ETagDataType> GetCollection()
        {
            List<ETagDataType> list = new List<ETagDataType>();

            // Incrementing the enum walks Bool through Int_Bit15 and gives 19 values: Bool,
            // String, Int_32 and the sixteen bit members. Count is excluded.
            for (ETagDataType type = ETagDataType.Bool; type < ETagDataType.Count; type++)
            {
                list.Add(type);
            }

            return list;
        }

        public static List<ETagDataType> GetCollectionBits()
        {
            List<ETagDataType> list = new List<ETagDataType>();

            // The inclusive upper bound gives 16 values, Int_Bit0 through Int_Bit15. This depends
            // on their declaration order.
            for (ETagDataType type = ETagDataType.Int_Bit0; type <= ETagDataType.Int_Bit15; type++)
            {
                list.Add(type);
            }

            return list;
        }
    }

    /// <summary>
    /// Server tag to write
    /// </summary>
    [Serializable]
    public class ServerTags
    {
        /// <summary>
        /// Opc Server tags
        /// </summary>
        [Serializable]
        public class ServerTag
        {
            [Serializable]
            public class TagType
            {
                /// <summary>
                /// The explicit values 0, 1 and 2 fix how each acknowledgement state maps to an
                /// integer.
                /// </summary>
                public enum EIncidentAckType
                {
                    NoAck = 0,
                    TrueAlarm = 1,
                    FalseAlarm = 2
                }

                public enum EServerTagType
                {
                    IsActive,
                    IncidentAckCmd,
                    MinuteCounter,
                    ReadCounter,
                    WriteCounter,
                    SpecificCounterPeriod,
                    SpecificCounterValue,
                    Count
                }

                public static List<TagType> GetCollection()
                {
                    List<TagType> list = new List<TagType>();

                    // Creates one TagType for each member before Count, which is seven objects
                    // from IsActive to SpecificCounterValue.
                    for (EServerTagType type = EServerTagType.IsActive; type < EServerTagType.Count; type++)
                    {
                        list.Add(new TagType(type));
                    }

                    return list;
                }

                public const string PROP_Type = "Type";
                private EServerTagType _type;
                public EServerTagType Type
                {
                    get { return _type; }
                    set
                    {
                        _type = value;
                    }
                }

                public TagType(EServerTagType eTagType)
                {
                    Type = eTagType;
                }

            }

            public const string PROP_TagName = "TagName";
            /// <summary>
            /// A new tag is named "tag" until renamed.
            /// </summary>
            private String _tagName = "tag";
            public String TagName
            {
                get { return _tagName; }
                set
                {
                    _tagName = value;
                    NotifyPropertyChanged(PROP_TagName);
                }
            }

            public const string PROP_Type = "Type";
            /// <summary>
            /// With no initializer, Type starts at the enum's zero value, IsActive.
            /// </summary>
            private TagType.EServerTagType _type;
            public TagType.EServerTagType Type
            {
                get { return _type; }
                set
                {
                    _type = value;
                    NotifyPropertyChanged(PROP_Type);
                }
            }

            #region INotify
            public event PropertyChangedEventHandler PropertyChanged;
            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
            #endregion
        }

        /// <summary>
        /// GroupName defaults to "Server" and is serialized with the tag list.
        /// </summary>
        public String GroupName = "Server";

        /// <summary>
        /// SortableBindingList comes from Ralvero.Core.Syst and lets a bound grid sort and edit the
        /// tags.
        /// </summary>
        public SortableBindingList<ServerTag> Tags = new SortableBindingList<ServerTag>();

        public static ServerTags FromXmlStr(string xmlSettings)
        {
            // A null or empty string and any deserialization error both return an empty
            // ServerTags, so callers never get null or an exception.
            try
            {
                if ((xmlSettings == null) || (xmlSettings == ""))
                {
                    return new ServerTags();
                }

                XmlSerializer ser = new XmlSerializer(typeof(OpcUaServer.ServerTags));
                StringReader sr = new StringReader(xmlSettings);
                return (ServerTags)ser.Deserialize(sr);
            }
            catch
            {
                return new ServerTags();
            }
        }

        /// <summary>
        /// Import Settings from Xml File
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static ServerTags FromXmlFile(string fileName)
        {
            // Any failure to open or parse the file returns an empty ServerTags.
            try
            {
                StreamReader sr = new StreamReader(fileName);
                XmlSerializer serialize = new XmlSerializer(typeof(OpcUaServer.ServerTags));
                ServerTags ss = (ServerTags)serialize.Deserialize(sr);
                sr.Close();
                return ss;
            }
            catch
            {
                return new ServerTags();
            }
        }

        public string ToXmlString()
        {
            // Serializes with the runtime type. FromXmlStr can read the output back.
            StringWriter sww = new StringWriter();
            XmlSerializer writer =
                new XmlSerializer(this.GetType());
            writer.Serialize(sww, this);
            return sww.ToString();
        }

        /// <summary>
        /// Export datas as Xml to file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool ToXmlFile(string fileName)
        {
            // StreamWriter creates the file, or overwrites it if it exists. Any exception returns
            // false.
            try
            {
                TextWriter tw = new StreamWriter(fileName);
                XmlSerializer serialize = new XmlSerializer(this.GetType());
                serialize.Serialize(tw, this);
                tw.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

}
