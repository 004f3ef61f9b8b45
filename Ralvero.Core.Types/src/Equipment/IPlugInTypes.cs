/*
 * Holds the types shared by the plug-in code: a serializable settings base that converts itself to
 * and from XML, and the delegate signatures for IPlugIn's events. Three delegates carry
 * notifications out to subscribers. The other two let IPlugIn ask a subscriber for an equipment's
 * current state and info state, which Check does on every full pass.
 */
using System;

using System.Net.Sockets;

using Ralvero.Core.Syst;
using Ralvero.Core.Net;
using Ralvero.Core.Types.Reg.LocalMachine;

namespace Ralvero.Core.Types.Equipment
{
    public class IPlugInTypes
    {
        
        [Serializable]
        public class IPlugInSettings
        {
            public virtual  IPlugInSettings FromXmlStr(string xmlSettings)
            {
                try
                {
                    // Null or empty input, and any deserialization error, give null instead of an
                    // exception.
                    if (xmlSettings == null || xmlSettings == "")
                    {
                        return null;
                    }
                    // The serializer is built for IPlugInSettings itself, whatever class this
                    // method is called on.
                    System.Xml.Serialization.XmlSerializer xmlSer = new System.Xml.Serialization.XmlSerializer(typeof(IPlugInSettings));
                    System.IO.StringReader stringReader = new System.IO.StringReader(xmlSettings);
                    return (IPlugInSettings)xmlSer.Deserialize(stringReader);
                }
                catch
                {
                    return null;
                }
            }

            public virtual string ToXmlString()
            {
                System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                // The serializer is built from the runtime type, so public fields of a derived
                // settings class are written too.
                System.Xml.Serialization.XmlSerializer xmlSer = new System.Xml.Serialization.XmlSerializer(this.GetType());
                xmlSer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }
        }

        public delegate void OnEqtInfoStateHandler(EqtAddress eqtAddress, EqtState eqtState, EqtInfoState eqtInfoState); 
        public delegate void OnEqtStartTechnicalAlarmHandler(EqtAddress eqtAddress, EqtState eqtState);
        public delegate void OnEqtStopTechnicalAlarmHandler(EqtAddress eqtAddress);
        public delegate EqtState   OnEqtRequestStateHandler(EqtAddress eqtAddress);
        public delegate EqtInfoState OnEqtRequestInfoStateHandler(EqtAddress eqtAddress);
    }
}
