/*
 * Milestone interface settings: the server connection, incident transmit options, event header and
 * alarm options, and activation lists for cameras and incident types. Each group of settings is a
 * nested class held in a public field, and XmlSerializer walks these fields to build and read XML.
 * The class round-trips through XML strings and files. ==, != and Equals compare the serialized
 * XML text, so a difference in any serialized field makes two instances unequal. FindCamera and
 * FindIncType search the lists linearly and return the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using static Ralvero.Core.Types.Aid;
using System.ComponentModel;


namespace Ralvero.Core.Types.Settings.Interface.MilestoneSettings
{
    [Serializable]
    public class MilestoneSettings
    {		
        /// <summary>
        /// Each group is created inline, so a new or default instance never has a null group.
        /// Values read from XML replace these defaults.
        /// </summary>
        public CServerConnection ServerConnection = new CServerConnection();
        public CAid Aid = new CAid();
        public CEventHeader EventHeader = new CEventHeader();
        public CEventAlarm EventAlarm = new CEventAlarm();
        /// <summary>
        /// Cameras is a BindingList so a UI can bind to it. Each CCamera notifies on its setters so
        /// that edits reach the UI.
        /// </summary>
        public BindingList<CCamera> Cameras = new BindingList<CCamera>();
        public List <CIncType >IncTypes = new List<CIncType>();

        public class CCamera : INotifyPropertyChanged
        {
            public const string PROP_CameraIdName = "CameraIdName";
            /// <summary>
            /// CameraIdName is a CameraId object; FindCamera matches on its cameraId member.
            /// </summary>
            public CameraId CameraIdName
            {
                get { return _cameraIdName; }
                set { _cameraIdName = value; NotifyPropertyChanged(PROP_CameraIdName); }
            }

            /// <summary>
            /// new bool() is false, so a camera starts deactivated.
            /// </summary>
            private bool _activated = new bool();
            public const string PROP_Activated = "Activated";
            public bool Activated
            {
                get { return _activated; }
                set { _activated = value; NotifyPropertyChanged(PROP_Activated); }
            }
            

            public const string PROP_MileStoneName = "MileStoneName";
            public string MileStoneName
            {
                get { return _mileStoneName; }
                set { _mileStoneName = value; NotifyPropertyChanged(PROP_MileStoneName); }
            }

            // Champs privés
            private CameraId _cameraIdName = new CameraId();
            /// <summary>
            /// An empty MileStoneName keeps the serialized value non-null on a new camera.
            /// </summary>
            private string _mileStoneName = "";   



            public CCamera()
            {
            }

            // Evènements
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            private void NotifyPropertyChanged(string name)
            {
                // Send the event
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Each entry starts with the incident type returned by Aid.IncType.NOINCIDENT(),
        /// deactivated, and with an empty MileStoneName.
        /// </summary>
        public class CIncType
        {
            public const string PROP_IncType = "IncType";
            public Aid.IncType IncType
            {
                get { return _incType; }
                set { _incType = value; NotifyPropertyChanged(PROP_IncType); }
            }

            private bool _activated = new bool();
            public const string PROP_Activated = "Activated";
            public bool Activated
            {
                get { return _activated; }
                set { _activated = value; NotifyPropertyChanged(PROP_Activated); }
            }


            public const string PROP_MileStoneName = "MileStoneName";
            public string MileStoneName
            {
                get { return _mileStoneName; }
                set { _mileStoneName = value; NotifyPropertyChanged(PROP_MileStoneName); }
            }

            // Champs privés
            private Aid.IncType _incType = Ralvero.Core.Types.Aid.IncType.NOINCIDENT(); 
            /// <summary>
            /// Empty rather than null, like the matching field in CCamera.
            /// </summary>
            private string _mileStoneName = "";

            public CIncType()
            {
            }

            // Evènements
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            private void NotifyPropertyChanged(string name)
            {
                // Send the event
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        public class CServerConnection
        {
            /// <summary>
            /// These are the connection defaults used when no XML is supplied or the file import
            /// fails.
            /// </summary>
            public String ServerUri = "http://127.0.0.1";
            public String User = "DAI";
            public String Domain = ".";
            public String Password = "DAI";
        }

        public class CAid
        {
            public bool TransmitFilteredIncident = false;
        }

        public class CEventHeader
        {
            /// <summary>
            /// CAnalytic is nested inside the header and holds the analytic options, which are
            /// serialized as a child element of EventHeader.
            /// </summary>
            public class CAnalytic
            {
                public bool Enable = true;
                public String Value = "%I";
                public bool BoundingBox = true;
            }
            public String StartMessage = "%I";
            public String Name = "AID";
            public String Class = "Analytics";
            public String Type = "";
            public int Priority = 1;

            public CAnalytic Analytic = new CAnalytic();


        }

        public class CEventAlarm
        {
            /// <summary>
            /// Event and alarm output both default to enabled.
            /// </summary>
            public bool   EnableEvt = true;
            public bool   EnableAlarm = true;
            public String Location = "%L";
        }
         

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create an instance before
        /// filling its fields.
        /// </summary>
        public MilestoneSettings() { }

        public static MilestoneSettings MilestoneSettingsFromXmlStr(string xmlSettings) {
            // A null or empty string gives default settings. Exceptions from Deserialize are not
            // caught here and reach the caller.
            if ((xmlSettings == null) || (xmlSettings == ""))
            {
                return (new MilestoneSettings());            
            }
            
            XmlSerializer ser = new XmlSerializer(typeof(Settings.Interface.MilestoneSettings.MilestoneSettings));
            StringReader sr = new StringReader(xmlSettings);
            return ((MilestoneSettings)ser.Deserialize(sr));
        }


        public string ToXmlString()
        {
            // ==, != and Equals rely on this output, so two instances are equal only when their
            // serialized XML text is identical.
            StringWriter sww = new StringWriter();
            XmlSerializer writer =
                new XmlSerializer(this.GetType());
            writer.Serialize(sww, this);
            return sww.ToString();
        }
        /// <summary>
        /// Export Settings as Xml to file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool ToXmlFile(string fileName)
        {
           // StreamWriter creates the file, or overwrites it if it exists. An exception from
           // opening the file or from serializing returns false.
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

        /// <summary>
        /// Import Settings from Xml File
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static MilestoneSettings FromXmlFile(string fileName)
        {                      
            // A missing file, an unreadable file or invalid XML returns a new default instance
            // instead of throwing.
            try
            {
               StreamReader sr = new StreamReader(fileName);
               XmlSerializer serialize = new XmlSerializer(typeof(Settings.Interface.MilestoneSettings.MilestoneSettings));
               MilestoneSettings ss = (MilestoneSettings)serialize.Deserialize(sr);
               sr.Close();
               return ss;
           }
            catch
            {
               return (new MilestoneSettings());
            }            
        }


        public static bool operator ==(MilestoneSettings a, MilestoneSettings b)
        {
            // The casts to object make these checks reference comparisons, so they do not call
            // this operator again. Two nulls are equal and one null is unequal. Otherwise the XML
            // texts are compared.
            if (((object)a != null) && ((object)b == null))
                return false;

            if (((object)a == null) && ((object)b != null))
                return false;

            if (((object)a == null) && ((object)b == null))
                return true;

            return (a.ToXmlString() == b.ToXmlString());
        }
        public static bool operator !=(MilestoneSettings a, MilestoneSettings b)
        {
            // Gives the opposite result of == in each case: true when exactly one side is null,
            // false when both are null, and otherwise whether the XML texts differ.
            if (((object)a != null) && ((object)b == null))
                return true;

            if (((object)a == null) && ((object)b != null))
                return true;

            if (((object)a == null) && ((object)b == null))
                return false;

            return (a.ToXmlString() != b.ToXmlString());
        }

        public override bool Equals(object obj)
        {
            try
            {
                // A null obj throws at GetType, and a non-MilestoneSettings obj throws at the
                // cast. The catch turns both into false, and DBNull is rejected explicitly.
                if (obj.GetType() == System.DBNull.Value.GetType())
                    return false;

                return (this.ToXmlString()== ((MilestoneSettings)obj).ToXmlString());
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



        public CCamera FindCamera(int cameraId)
        {
            // Returns the first camera whose CameraIdName.cameraId equals the argument, or null if
            // there is none.
            foreach (CCamera camera in Cameras)
            {
                if (camera.CameraIdName.cameraId == cameraId)
                    return camera;
            }

            return null;
        }

        public CIncType FindIncType(IncType incType)
        {
            // Returns the first entry whose IncType compares equal with ==, or null if there is
            // none.
            foreach (CIncType i in IncTypes)
            {
                if (i.IncType == incType)
                    return i;
            }

            return null;
        }

    }
}
