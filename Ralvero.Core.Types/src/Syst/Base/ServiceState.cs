using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using Ralvero.Core.Types.Syst.Base;

namespace Ralvero.Core.Types.Syst.Base
{
    /// <summary>
    /// Serialize Service state
    /// </summary>
    [Serializable]
    public class ServiceState : System.ComponentModel.INotifyPropertyChanged
    {
        //pour les bindings, attention c'est case sensitif!
        public const string PROP_NAME = "Name";
        /// <summary>
        /// Each constant is raised by the setter of the property with the same name. Renaming a
        /// property means renaming its constant too.
        /// </summary>
        public const string PROP_STATE = "State";
        public const string PROP_MANUFACTURER = "Manufacturer";
        
        /// <summary>
        /// "?" is what a fresh instance holds, and also what a deserialized one keeps for any
        /// element missing from the XML.
        /// </summary>
        private string _name = "?";
        private string _state = "?";
        private string _manufacturer = "?";

        //needed for binding
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null) { PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name)); }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public ServiceState() { }

        /// <summary>
        /// Property Name
        /// </summary>
        public string Name
        {
            get { return _name; }
            // PropertyChanged fires only when the new string differs, so assigning the same text
            // causes no binding refresh.
            set { if (_name != value) { _name = value; NotifyPropertyChanged(PROP_NAME); } }
        }

        /// <summary>
        /// Property State
        /// </summary>
        public string State
        {
            get { return _state; }
            set { if (_state != value) { _state = value; NotifyPropertyChanged(PROP_STATE); } }
        }
        /// <summary>
        /// Property IsRunning
        /// </summary>
        public bool IsRunning
        {
            // Both Running and Idle count as running. Stopped, the initial "?" and any other text
            // do not. The comparison is exact and case-sensitive against the enum names.
            get { if (_state == ServiceStateType.RUNNING().ToString() || _state == ServiceStateType.IDLE().ToString()) return true; return false; }
        }

        /// <summary>
        /// Property IsRalvero
        /// </summary>
        public bool IsRalvero
        {
            // A case-insensitive substring match, so any maker text containing "ralvero"
            // qualifies. Manufacturer must be non-null when this is read.
            get { if (_manufacturer.ToLower().Contains("ralvero")) return true; return false; }
        }

        /// <summary>
        /// Property Manufacturer
        /// </summary>
        public string Manufacturer
        {
            get { return _manufacturer; }
            set { if (_manufacturer != value) { _manufacturer = value; NotifyPropertyChanged(PROP_MANUFACTURER); } }
        }
        
        /// <summary>
        /// Loads the XML data into a ServiceState
        /// </summary>
        public static ServiceState ServiceStateFromXmlStr(string xmlStr)
        {
            try
            {
                // Null, empty or unparsable input yields a default instance with every field "?",
                // instead of an exception.
                if (xmlStr == null || xmlStr == "") return new ServiceState();

                System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(ServiceState));

                System.IO.StringReader read = new System.IO.StringReader(xmlStr);
                return (ServiceState)ser.Deserialize(read);
            }
            catch { return new ServiceState(); }
        }
        /// <summary>
        /// Serialize this ServiceState
        /// </summary>
        public string ToXmlString()
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            // The runtime type is used, so a derived instance serializes as itself. Only Name,
            // State and Manufacturer are written, because IsRunning and IsRalvero have no setter.
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType());
            ser.Serialize(sw, this);
            return sw.ToString();
        }

        /// <summary>
        /// Define EQUALITY operator
        /// </summary>
        public static bool operator ==(ServiceState a, ServiceState b)
        {
            if ((object)a != null && (object)b == null) return false;
            if ((object)a == null && (object)b != null) return false;
            if ((object)a == null && (object)b == null) return true;

            return a.MyEquals(b);
        }
        /// <summary>
        /// Define INEQUALITY operator
        /// </summary>
        public static bool operator !=(ServiceState a, ServiceState b)
        {
            if ((object)a != null && (object)b == null) return true;
            if ((object)a == null && (object)b != null) return true;
            if ((object)a == null && (object)b == null) return false;

            return !(a.MyEquals(b));
        }

        /// <summary>
        /// Equality comparison against objects only if PropertyInfo CanReadWrite is true.
        /// </summary>
        public override bool Equals(object obj) { return MyEquals(obj); }
        /// <summary>
        /// to remove warning : The 'Object.Equals(object o)' method was overridden but 'Object.GetHashCode()' was not. 
        /// These methods should be overridden in pairs.
        /// </summary>
        public override int GetHashCode() { unchecked { return ((_name == null ? 0 : _name.GetHashCode()) * 31 + (_state == null ? 0 : _state.GetHashCode())) * 31 + (_manufacturer == null ? 0 : _manufacturer.GetHashCode()); } }
        /// <summary>
        /// Equality comparison against objects only if PropertyInfo CanReadWrite is true.
        /// </summary>
        private bool MyEquals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    return false;

                // Compares every public property that has both a getter and a setter, currently
                // Name, State and Manufacturer. Derived read-only properties are skipped. A new
                // read-write property joins the comparison automatically.
                Type myType = typeof(ServiceState);
                PropertyInfo[] myProperties = myType.GetProperties();
                foreach (PropertyInfo info in myProperties)
                {
                    //Check property CanReadWrite
                    if (info.CanRead && info.CanWrite)
                    {
                        object va = myType.GetProperty(info.Name).GetValue(this, null);
                        // If obj is not a ServiceState, GetValue throws, and the catch turns that
                        // into false.
                        object vb = myType.GetProperty(info.Name).GetValue(obj, null);

                        // Checking both directions makes a null on one side match only a null on
                        // the other.
                        if (va != null && !va.Equals(vb)) return false;
                        if (vb != null && !vb.Equals(va)) return false;
                    }
                }
                return true;
            }
            catch { return false; }
        }
        
        /// <summary>
        /// return description string
        /// </summary>
        public override string ToString()
        {
            // Manufacturer is not part of this text.
            return "Service=" + _name + "(" + _state + ")";
        }
    }

    /// <summary>
    /// ServiceState enum
    /// </summary>
    public class ServiceStateType : IXmlSerializable
    {
        /// <summary>
        /// SRVSTATE_COUNT bounds every loop and doubles as the unknown state. It prints as an empty
        /// string, but WriteXml writes its name.
        /// </summary>
        private enum SRVSTATE { Running, Stopped, Idle, SRVSTATE_COUNT }
        private SRVSTATE _servicestate;

        public static List<ServiceStateType> GetCollection()
        {
            List<ServiceStateType> list = new List<ServiceStateType>();
            // Yields Running, Stopped and Idle in enum order.
            for (SRVSTATE eType = SRVSTATE.Running; eType < SRVSTATE.SRVSTATE_COUNT; ++eType)
            {
                ServiceStateType type = new ServiceStateType(eType.ToString());
                list.Add(type);
            }
            return list;
        }

        /// <summary>
        /// Constructeurs
        /// </summary>
        public ServiceStateType() { }
        /// <summary>
        /// An exact, case-sensitive match; unknown or null text gives SRVSTATE_COUNT. The
        /// parameterless constructor above leaves the state at Running, the enum's zero value,
        /// which is where XmlSerializer starts.
        /// </summary>
        public ServiceStateType(string type)
        {
            try
            {
                for (SRVSTATE eType = SRVSTATE.Running; eType < SRVSTATE.SRVSTATE_COUNT; ++eType)
                {
                    if (type.CompareTo(eType.ToString()) == 0)
                    {
                        _servicestate = eType;
                        return;
                    }
                }
                _servicestate = SRVSTATE.SRVSTATE_COUNT;
            }
            catch
            {
                _servicestate = SRVSTATE.SRVSTATE_COUNT;
            }
        }

        /// <summary>
        /// Factory methods
        /// </summary>
        public static ServiceStateType RUNNING() { return new ServiceStateType(SRVSTATE.Running.ToString()); }
        public static ServiceStateType STOPPED() { return new ServiceStateType(SRVSTATE.Stopped.ToString()); }
        public static ServiceStateType IDLE() { return new ServiceStateType(SRVSTATE.Idle.ToString()); }
        
        /// <summary>
        /// Define EQUALITY operator
        /// </summary>
        public static bool operator ==(ServiceStateType a, ServiceStateType b)
        {
            if ((object)a != null && (object)b == null) return false;
            if ((object)a == null && (object)b != null) return false;
            if ((object)a == null && (object)b == null) return true;
            return a._servicestate == b._servicestate;
        }
        /// <summary>
        /// Define INEQUALITY operator
        /// </summary>
        public static bool operator !=(ServiceStateType a, ServiceStateType b)
        {
            if ((object)a != null && (object)b == null) return true;
            if ((object)a == null && (object)b != null) return true;
            if ((object)a == null && (object)b == null) return false;
            return !(a._servicestate == b._servicestate);
        }

        /// <summary>
        /// Override to allow equality comparison against objects
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    return false;

                // Another type makes the cast throw, and the catch reports false.
                return _servicestate == ((ServiceStateType)obj)._servicestate;
            }
            catch { return false; }
        }

        /// <summary>
        /// to remove warning : The 'Object.Equals(object o)' method was overridden but 'Object.GetHashCode()' was not. 
        /// These methods should be overridden in pairs.
        /// </summary>
        public override int GetHashCode() { return _servicestate.GetHashCode();}
        
        /// <summary>
        /// return string description
        /// </summary>
        public override string ToString()
        {
            if (_servicestate == SRVSTATE.SRVSTATE_COUNT) return "";
            return _servicestate.ToString();
        }

        /// <summary>
        /// IXmlSerializable implementation methods ***********************************************
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema() { return null; }
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // The sentinel is written as "SRVSTATE_COUNT". ReadXml finds no match for that text
            // and restores the sentinel, so the round trip holds.
            writer.WriteString(_servicestate.ToString());
        }
        public void ReadXml(System.Xml.XmlReader reader)
        {
            bool bOk = false;
            string strState = reader.ReadString();

            if (strState != "")
            {
                for (SRVSTATE eType = SRVSTATE.Running; eType < SRVSTATE.SRVSTATE_COUNT; ++eType)
                {
                    if (strState.CompareTo(eType.ToString()) == 0)
                    {
                        _servicestate = eType;
                        bOk = true;
                    }
                }
            }
            // Empty or unrecognised text falls back to the sentinel rather than keeping the
            // previous value.
            if (!bOk)
            {
                _servicestate = SRVSTATE.SRVSTATE_COUNT;
            }
            // Consumes the closing tag so the outer serializer resumes at the next element.
            reader.ReadEndElement();
        }
    };
}
