/*
 * Holds a sortable, bindable list of flat stream rows and moves it to and from XML, through
 * XmlSerializer on files or strings, and to and from ';'-separated CSV files. FromStreams bridges
 * from core Stream objects: it copies the camera id and name out of StreamName and assigns type,
 * address and settings to the row. The nested row type raises PropertyChanged from each setter
 * only when the value changes, which lets bound grids refresh. File readers fall back to an empty
 * list on XML failure but to null on CSV failure.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.ComponentModel;

using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Types.Streams;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Streams
{
    /// <summary>
    /// Flat, bindable form of streams for grids, XmlSerializer and CSV. Its nested Stream type is
    /// distinct from Ralvero.Core.Types.Streams.Stream.
    /// </summary>
    public class StreamList
    {
        /// <summary>
        /// Public field so XmlSerializer includes it; the rows here are what every export writes.
        /// </summary>
        public SortableBindingList<Stream> Streams = new SortableBindingList<Stream>();

        /// <summary>
        /// Returns true only after Serialize completes and the writer is closed.
        /// </summary>
        public bool ToXmlFile(string fileName)
        {
            try
            {
                TextWriter writer = new StreamWriter(fileName);
                // A serialization error or a failure to open the writer returns false; the file
                // may then be empty or partial.
                try
                {
                    XmlSerializer serAddresses = new XmlSerializer(GetType());
                    serAddresses.Serialize(writer, this);
                }
                catch
                {
                    writer.Close();
                    return false;
                }
                writer.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the rows into an object list because the CSV helper takes untyped objects, with
        /// ';' as the separator. Any exception becomes false.
        /// </summary>
        public bool ToCsvFile(string fileName)
        {
            try
            {
                List<object> csvObjList = new List<object>();

                foreach (Stream stream in Streams)
                    csvObjList.Add(stream);

                return Csv.CreateCsvFileFromObjectList(fileName, csvObjList, ";");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike the file variants, this lets serializer exceptions propagate to the caller.
        /// </summary>
        public string ToXmlString()
        {
            StringWriter writer = new StringWriter();
            XmlSerializer serAddrs = new XmlSerializer(GetType());
            serAddrs.Serialize(writer, this);
            return writer.ToString();
        }

        /// <summary>
        /// A null input gives an empty list. A null name leaves id 0 and an empty name, and a null
        /// address or settings keeps the row's own default object; otherwise the source's
        /// EqtAddress and StreamSettings are assigned to the row.
        /// </summary>
        public static StreamList FromStreams(List<Ralvero.Core.Types.Streams.Stream> streams)
        {
            StreamList sl = new StreamList();

            if (streams != null)
                foreach (Ralvero.Core.Types.Streams.Stream st in streams)
                {
                    Stream c = new Stream();
                    if (st.name != null)
                    {
                        c.StreamId = st.name.cameraId;
                        c.StreamName = st.name.name;
                    }
                    if (st.eqtAddress != null)
                        c.EqtAddress = st.eqtAddress;
                    // Assigned without a null check, so a null source type replaces the LIVE
                    // default.
                    c.StreamType = st.type;
                    if (st.settings != null)
                        c.Settings = st.settings;

                    sl.Streams.Add(c);
                }

            return sl;
        }

        /// <summary>
        /// Null or empty text gives an empty list; malformed XML throws from Deserialize.
        /// </summary>
        public static StreamList FromXmlStr(string xmlStr)
        {
            if (xmlStr == null || xmlStr == "") return new StreamList();
            XmlSerializer deserializer = new XmlSerializer(typeof(StreamList));
            StringReader strReader = new StringReader(xmlStr);
            return (StreamList)deserializer.Deserialize(strReader);
        }

        /// <summary>
        /// Never returns null: a file that cannot be opened and content that fails to deserialize
        /// both give an empty list.
        /// </summary>
        public static StreamList FromXmlFile(string fileName)
        {
            try
            {
                StreamReader reader = new StreamReader(fileName);
                StreamList addrs = null;
                try
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(StreamList));
                    addrs = (StreamList)deserializer.Deserialize(reader);
                }
                catch
                {
                    addrs = new StreamList();
                }
                reader.Close();
                return addrs;
            }
            catch
            {
                return new StreamList();
            }
        }

        /// <summary>
        /// Returns null on any failure, including a record that cannot be cast to a row, so callers
        /// must check, unlike with FromXmlFile.
        /// </summary>
        public static StreamList FromCsvFile(string fileName)
        {
            try
            {
                StreamList addrs = new StreamList();

                foreach (object orec in Csv.GetObjectListFromCsvFile(fileName, typeof(Stream), ";"))
                {
                    addrs.Streams.Add((Stream)orec);
                }

                return addrs;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Row type for binding. Each setter raises PropertyChanged with the matching PROP_
        /// constant, and only when the new value differs from the stored one.
        /// </summary>
        public class Stream : INotifyPropertyChanged
        {
            /// <summary>
            /// Evenement lorsqu'une propriété change de valeur
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Notifier
            /// </summary>
            /// <param name="name">Nom de la propriété</param>
            private void NotifyPropertyChanged(string name)
            {
                // Raising is skipped when nothing is subscribed.
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }

            /// <summary>
            /// Désignation du flux
            /// </summary>
            public const string PROP_STREAMNAME = "StreamName";
            private string _streamName = "";
            public string StreamName
            {
                get
                {
                    return _streamName;
                }
                set
                {
                    if (_streamName != value)
                    {
                        _streamName = value;
                        this.NotifyPropertyChanged(PROP_STREAMNAME);
                    }
                }
            }

            /// <summary>
            /// Identifiant du flux
            /// </summary>
            public const string PROP_STREAMID = "StreamId";
            private int _streamId = 0;
            public int StreamId
            {
                get
                {
                    return _streamId;
                }
                set
                {
                    if (_streamId != value)
                    {
                        _streamId = value;
                        this.NotifyPropertyChanged(PROP_STREAMID);
                    }
                }
            }

            /// <summary>
            /// Type de flux
            /// </summary>
            public const string PROP_STREAMTYPE = "StreamType";
            private StreamType _streamType = StreamType.LIVE();
            public StreamType StreamType
            {
                get
                {
                    return _streamType;
                }
                set
                {
                    // Compared with StreamType's != operator, so whether an equal but distinct
                    // instance counts as a change depends on that operator.
                    if (_streamType != value)
                    {
                        _streamType = value;
                        this.NotifyPropertyChanged(PROP_STREAMTYPE);
                    }
                }
            }

            /// <summary>
            /// Adresse de l'équipement source
            /// </summary>
            public const string PROP_EQTADDRESS = "EqtAddress";
            private EqtAddress _eqtAddress = new EqtAddress();
            public EqtAddress EqtAddress
            {
                get
                {
                    return _eqtAddress;
                }
                set
                {
                    if (_eqtAddress != value)
                    {
                        _eqtAddress = value;
                        this.NotifyPropertyChanged(PROP_EQTADDRESS);
                    }
                }
            }

            /// <summary>
            /// Paramètres techniques liés au flux
            /// </summary>
            public const string PROP_SETTINGS = "Settings";
            /// <summary>
            /// A new row starts with non-null settings until something assigns another value.
            /// </summary>
            private StreamSettings _settings = new StreamSettings();
            public StreamSettings Settings
            {
                get
                {
                    return _settings;
                }
                set
                {
                    if (_settings != value)
                    {
                        _settings = value;
                        this.NotifyPropertyChanged(PROP_SETTINGS);
                    }
                }
            }

            public bool IsEquipementStream
            {
                get
                {
                    return this.EqtAddress != null && this.EqtAddress.ip != "0.0.0.0";
                }
            }
        }
    }
}
