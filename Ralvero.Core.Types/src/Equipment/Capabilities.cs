/*
 * Describes what a piece of equipment can do and converts that description to and from XML. The
 * outer constructor reads each child element of the given node and, by its element name, builds an
 * SNMP section, PTZ functions, encoders or IncType detectors. ToXmlNode writes those parts back in
 * a fixed order. Each nested type reads its own element and writes it back through ToXmlNode, and
 * compares by field values through its operators and Equals. Parse and write errors are swallowed,
 * so a bad attribute or child only leaves a default value or drops that part.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

using Ralvero.Core;
using Ralvero.Core.Syst;
using static Ralvero.Core.Syst.xml;

using Ralvero.Core.Types;
using static Ralvero.Core.Types.Aid;
using Ralvero.Core.Types.Streams;

namespace Ralvero.Core.Types.Equipment
{
  public class Capabilities
  {
    #region Member(s) :
    public const string CFG_NODE_NAME = "Capabilities";

    /// <summary>
    /// Starts as an empty Snmp. ToXmlNode therefore writes a SnmpCapabilities element even when the
    /// source node had none, unless this field is set to null.
    /// </summary>
    public Snmp snmp = new Snmp();

    public List<PtzFunction> ptzFunctions = new List<PtzFunction>();

    public List<Encoder> encoders = new List<Encoder>();

    /// <summary>
    /// Filled from children named "IncType", matched with a literal rather than a constant. Entries
    /// come from IncType.FromXmlNode and are written back with their own ToXmlNode.
    /// </summary>
    public List<IncType> detectors = new List<IncType>();
    #endregion

    #region Constructor(s) :
    public Capabilities(XmlNode node)
    {
      // One try covers the whole loop. An exception while reading any child stops reading the
      // remaining children, keeps the items already added, and reports nothing to the caller.
      try
      {
        XmlNodeList capabilitiesNodes = XML_NODE_GetChilds(node);
        if (capabilitiesNodes != null)
        {
          foreach (XmlNode capabilityNode in capabilitiesNodes)
          {
            // Children are matched on their exact element name, and unknown names are skipped. A
            // second SnmpCapabilities element replaces the first one, while the list kinds add up
            // in document order.
            if (capabilityNode.Name == Snmp.CFG_NODE_NAME)
            {
              snmp = new Snmp(capabilityNode);
            }
            else if (capabilityNode.Name == PtzFunction.CFG_NODE_NAME)
            {
              PtzFunction ptzFunction = new PtzFunction(capabilityNode);
              if (ptzFunction != null)
                ptzFunctions.Add(ptzFunction);
            }
            else if (capabilityNode.Name == Encoder.CFG_NODE_NAME)
            {
              Encoder encoder = new Encoder(capabilityNode);
              if (encoder != null)
                encoders.Add(encoder);
            }
            else if (capabilityNode.Name == "IncType")
            {
              IncType incType = IncType.FromXmlNode(capabilityNode);
              // FromXmlNode may return null, so only non-null results are kept.
              if (incType != null)
                detectors.Add(incType);
            }
          }
        }
      }
      catch { }
    }
    #endregion

    #region Method(s) public :
    /// <summary>
    /// Children are grouped by kind in a fixed order: SNMP, then PTZ functions, encoders and
    /// IncTypes, whatever order they had when read. For example, input Encoder, PtzFunction,
    /// Encoder is written as SnmpCapabilities, PtzFunction, Encoder, Encoder.
    /// </summary>
    public XmlNode ToXmlNode(XmlDocument xmlDoc)
    {
      XmlNode capabilitiesNode = XML_NODE_Create(xmlDoc, CFG_NODE_NAME);

      // Snmp capabilities :
      if (snmp != null)
      {
        try
        {
          XML_NODE_AppendChildNode(capabilitiesNode, snmp.ToXmlNode(xmlDoc));
        }
        catch { }
      }

      // Ptz functions :
      if (ptzFunctions != null)
      {
        foreach (PtzFunction f in ptzFunctions)
        {
          // The try is per item, so a failing item loses only its own child element and the rest
          // are still written.
          try
          {
            XML_NODE_AppendChildNode(capabilitiesNode, f.ToXmlNode(xmlDoc));
          }
          catch { }
        }
      }

      // Encoder :
      if (encoders != null)
      {
        foreach (Encoder encoder in encoders)
        {
          try
          {
            XML_NODE_AppendChildNode(capabilitiesNode,encoder.ToXmlNode(xmlDoc));
          }
          catch { }
        }
      }

      // IncTypes :
      if (detectors != null)
      {
        foreach (IncType incType in detectors)
        {
          try
          {
            XML_NODE_AppendChildNode(capabilitiesNode, incType.ToXmlNode(xmlDoc));
          }
          catch { }
        }
      }
      return capabilitiesNode;
    }
    #endregion

    #region Class(es) Snmp :
    public class Snmp
    {
      public const string CFG_NODE_NAME = "SnmpCapabilities";
      private const string CFG_ATTR_SNMPSUPPORT = "SnmpSupport";

      public enum SnmpSupport { None, Generic, Manufactor, Count };

      public SnmpSupport snmpSupport = SnmpSupport.None;
      
      /// <summary>
      /// Compares the text case-sensitively with the name of each value below Count. For example,
      /// "Generic" gives Generic, while "generic", "Count", null and "" all give None.
      /// </summary>
      public SnmpSupport SnmpSupportFromString(string strSnmpSupport)
      {
        if (strSnmpSupport != null && strSnmpSupport != "")
        {
          // This loop relies on the enum values being consecutive from None up to Count. Count
          // must stay the last member.
          for (SnmpSupport snmpSupport = SnmpSupport.None; snmpSupport < SnmpSupport.Count; snmpSupport++)
          {
            if (strSnmpSupport == snmpSupport.ToString())
              return snmpSupport;
          }
        }
        return SnmpSupport.None;
      }

      public List<Oid> oids = new List<Oid>();

      #region Constructor(s) :
      public Snmp()
      {
      }
      public Snmp(XmlNode node)
      {
        // If reading the attribute throws, snmpSupport keeps its default None, and the OID
        // children are still read.
        try 
        {
          snmpSupport = this.SnmpSupportFromString(XML_ATTR_Get(node,CFG_ATTR_SNMPSUPPORT));
        }
        catch {}
        
        XmlNodeList snmpNodes = XML_NODE_GetChilds(node);
        if (snmpNodes != null)
        {
          foreach (XmlNode oidNode in snmpNodes)
          {
            // Only children named "Oid" become entries, in document order. Any other child is
            // ignored.
            if (oidNode.Name == Oid.CFG_NODE_NAME_OID)
              oids.Add(new Oid(oidNode));  
          }
        }
      }
      #endregion

      #region Method(s) public :
      public XmlNode ToXmlNode(XmlDocument xmlDoc)
      {
        XmlNode snmpNode = XML_NODE_Create(xmlDoc,CFG_NODE_NAME);

        try 
        {
          // The enum value itself is passed here, so the helper decides how it is turned into
          // attribute text.
          XML_NODE_AppendAttribute(snmpNode,XML_ATTR_Create(xmlDoc,CFG_ATTR_SNMPSUPPORT,snmpSupport));
        }
        catch {}

        if (oids != null)
        {
          foreach (Oid oid in oids)
          {
            try 
            {
              XML_NODE_AppendChildNode(snmpNode,oid.ToXmlNode(xmlDoc));
            }
            catch {}
          }
        }
        return snmpNode;
      }
      #endregion
    
      #region Method(s) operator :
      /// <summary>
      /// Two null references are equal, and exactly one null is unequal. After that, support and
      /// OID count must match, then the OIDs are compared position by position with Oid's operator.
      /// The same OIDs in a different order therefore compare unequal.
      /// </summary>
      public static bool operator ==(Snmp a, Snmp b)
      {
        if (((object)a != null) && ((object)b == null))
          return false;
        else if (((object)a == null) && ((object)b != null))
          return false;
        else if (((object)a == null) && ((object)b == null))
          return true;

        // Egalite Attributs :
        if ((a.snmpSupport != b.snmpSupport) ||
            (a.oids.Count != b.oids.Count))
          return false;

        // Egalite Oids :
        for (int i = 0; i < a.oids.Count; i++)
        {
          if (a.oids[i] != b.oids[i])
            return false;
        }

        return true;
      }
      /// <summary>
      /// This is the exact negation of operator ==, written out separately, so a change to one must
      /// be made in the other.
      /// </summary>
      public static bool operator !=(Snmp a, Snmp b)
      {
        if (((object)a != null) && ((object)b == null))
          return true;
        else if (((object)a == null) && ((object)b != null))
          return true;
        else if (((object)a == null) && ((object)b == null))
          return false;

        // Difference Attributs :
        if ((a.snmpSupport != b.snmpSupport) ||
            (a.oids.Count != b.oids.Count))
          return true;

        // Difference Oids :
        for (int i = 0; i < a.oids.Count; i++)
        {

          if (a.oids[i] != b.oids[i])
            return true;
        }

        return false;
      }
      #endregion

      #region Method(s) override :
      /// <summary>
      /// A null obj makes GetType throw, and a non-Snmp obj makes the cast throw. Both end in the
      /// catch and return false, as does DBNull.
      /// </summary>
      public override bool Equals(object obj)
      {
        try
        {
          if (obj.GetType() == Type.GetType("System.DBNull"))
            return false;

          // Egalite Attributs :
          if ((this.snmpSupport != ((Snmp)obj).snmpSupport) ||
              (this.oids.Count != ((Snmp)obj).oids.Count))
            return false;

          // Egalite Oids :
          for (int i = 0; i < this.oids.Count; i++)
          {
            if (this.oids[i] != ((Snmp)obj).oids[i])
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
      /// Uses the inherited object hash, not a hash built from the fields that Equals compares.
      /// </summary>
      public override int GetHashCode()
      {
        return base.GetHashCode();
      }
      public override string ToString()
      {
        // Only the support level is shown. The OIDs are left out.
        return "SnmpSupport=" + snmpSupport.ToString();
      }
      #endregion
 
      #region Class(es) Oid :
      public class Oid
      {
        public const string CFG_NODE_NAME_OID = "Oid";
        private const string CFG_ATTR_OID_ENTRY = "OidEntry";
        private const string CFG_ATTR_OID_VALUE = "OidValue";
        private const string CFG_ATTR_OID_NAME = "OidName";
        private const string CFG_ATTR_OID_TYPE = "OidType";

        public enum OidType
        {
          NoVideo,
          Mouvement,
          Other,
          Count
        }
        /// <summary>
        /// Matching is case-sensitive against the values below Count. Null or unknown text gives
        /// Other, the only type that carries a free name. For example, "Mouvement" gives Mouvement,
        /// while "mouvement" gives Other.
        /// </summary>
        public static OidType OidTypeFromString(string strOidType)
        {
          if (strOidType != null)
          {
            for (OidType oidType = OidType.NoVideo; oidType < OidType.Count; oidType++)
            {
              if (oidType.ToString() == strOidType)
                return oidType;
            }
          }
          return OidType.Other;
        }

        public string oidEntry = "";
        public string oidValue = "";
        public string oidName = "";
        /// <summary>
        /// Defaults to Other, so an Oid with no readable type keeps whatever name it was given.
        /// </summary>
        public OidType oidType = OidType.Other;


        #region Constructor(s) :
        public Oid()
        {
        }
        public Oid(XmlNode node)
        {
          try
          {
            oidEntry = XML_ATTR_Get(node,CFG_ATTR_OID_ENTRY);
          }
          catch {}
          
          try 
          {
            oidValue = XML_ATTR_Get(node,CFG_ATTR_OID_VALUE);
          }
          catch {}

          try
          {
            oidType = OidTypeFromString(XML_ATTR_Get(node,CFG_ATTR_OID_TYPE));
          }
          catch{}

          // The OidName attribute is read only for Other. For a known type the stored name is
          // always the type's own name, whatever the XML says.
          if (oidType == OidType.Other)
          {
            try
            {
              oidName = XML_ATTR_Get(node,CFG_ATTR_OID_NAME);
            }
            catch{}
          }
          else
          {
            // For example, OidType="NoVideo" with OidName="X" gives oidName "NoVideo".
            oidName = oidType.ToString();
          }
        }
        #endregion

        #region Method(s) public :
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
          XmlNode oidNode = XML_NODE_Create(xmlDoc,CFG_NODE_NAME_OID);

          try
          {
            XML_NODE_AppendAttribute(oidNode,XML_ATTR_Create(xmlDoc,CFG_ATTR_OID_ENTRY,oidEntry));
          }
          catch{}

          try
          {
            XML_NODE_AppendAttribute(oidNode,XML_ATTR_Create(xmlDoc,CFG_ATTR_OID_VALUE,oidValue));
          }
          catch{}

          try
          {
            XML_NODE_AppendAttribute(oidNode,XML_ATTR_Create(xmlDoc,CFG_ATTR_OID_TYPE,oidType));
          }
          catch{}
          // This mirrors the constructor. A name is written only when the type is Other, because
          // for the other types it is rebuilt from the type on reading.
          if (oidType == OidType.Other)
          {
            try
            {
              XML_NODE_AppendAttribute(oidNode,XML_ATTR_Create(xmlDoc,CFG_ATTR_OID_NAME,oidName));
            }
            catch{}
          }
          return oidNode;
        }
        #endregion

        #region Method(s) Operator :
        public static bool operator ==(Oid a, Oid b)
        {
          if (((object)a != null) && ((object)b == null))
            return false;
          else if (((object)a == null) && ((object)b != null))
            return false;
          else if (((object)a == null) && ((object)b == null))
            return true;

          // Null fields are handled by string ==, so two null oidName values count as equal.
          return (((a.oidEntry == b.oidEntry) && (a.oidValue == b.oidValue) && (a.oidType == b.oidType) && (a.oidName == b.oidName)) ? true : false);
        }
        public static bool operator !=(Oid a, Oid b)
        {
          if (((object)a != null) && ((object)b == null))
            return true;
          else if (((object)a == null) && ((object)b != null))
            return true;
          else if (((object)a == null) && ((object)b == null))
            return false;

          return (((a.oidEntry != b.oidEntry) || (a.oidValue != b.oidValue) || (a.oidType != b.oidType) || (a.oidName != b.oidName)) ? true : false);
        }
        #endregion

        #region Method(s) override :
        public override bool Equals(object obj)
        {
          try
          {
            if (obj.GetType() == Type.GetType("System.DBNull"))
              return false;
            return (((this.oidEntry == ((Oid)obj).oidEntry) &&
                    (this.oidValue == ((Oid)obj).oidValue) &&
                    (this.oidType == ((Oid)obj).oidType) &&
                    (this.oidName == ((Oid)obj).oidName)));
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
        public override string ToString()
        {
          // Calls ToString on each string field, so a null field throws here.
          return "OidEntry=" + oidEntry.ToString() + " OidValue=" + oidValue.ToString() + " OidType=" + oidType.ToString() + " OidName=" + oidName.ToString();
        }
        #endregion
      }
      #endregion
    }
    #endregion

    #region Class(es) Ptz function :
    public class PtzFunction
    {
      public const string CFG_NODE_NAME = "PtzFunction";
      private const string CFG_ATTR_FUNCTION_TYPE = "FunctionType";

      public enum PtzFunctionType
      {
        Pan,
        Tilt,
        Zoom,
        Focus,
        Iris,
        Preset,
        Telemetrics,
        Count
      }

      /// <summary>
      /// Case-sensitive match against the values below Count. Null or unknown text gives Count,
      /// which this class uses as "no valid function".
      /// </summary>
      public static PtzFunctionType PtzFunctionTypeFromString(string strPtzFunctionType)
      {
        if (strPtzFunctionType != null)
        {
          for (PtzFunctionType ptzFunctionType = PtzFunctionType.Pan; ptzFunctionType < PtzFunctionType.Count; ptzFunctionType++)
          {
            if (ptzFunctionType.ToString() == strPtzFunctionType)
              return ptzFunctionType;
          }
        }
        return PtzFunctionType.Count;
      }

      /// <summary>
      /// Count marks an unset or unparsed function, and ToXmlNode writes it as it is.
      /// </summary>
      public PtzFunctionType functionType = PtzFunctionType.Count;

      #region Constructor(s) :
      public PtzFunction()
      {
      }
      public PtzFunction(XmlNode node)
      {

        try
        {
          // If the attribute read throws, functionType stays Count.
          functionType = PtzFunctionTypeFromString(XML_ATTR_Get(node,CFG_ATTR_FUNCTION_TYPE));
        }
        catch { }
      }
      #endregion

      #region Method(s) public :
      public XmlNode ToXmlNode(XmlDocument xmlDoc)
      {
        XmlNode ptzFunctionNode = XML_NODE_Create(xmlDoc,CFG_NODE_NAME);

        try
        {
          XML_NODE_AppendAttribute(ptzFunctionNode,XML_ATTR_Create(xmlDoc,CFG_ATTR_FUNCTION_TYPE,functionType));
        }
        catch { }

        return ptzFunctionNode;
      }
      #endregion

      #region Method(s) Operator :
      public static bool operator ==(PtzFunction a, PtzFunction b)
      {
        if (((object)a != null) && ((object)b == null))
          return false;
        else if (((object)a == null) && ((object)b != null))
          return false;
        else if (((object)a == null) && ((object)b == null))
          return true;

        return ((a.functionType == b.functionType) ? true : false);
      }
      public static bool operator !=(PtzFunction a, PtzFunction b)
      {
        if (((object)a != null) && ((object)b == null))
          return true;
        else if (((object)a == null) && ((object)b != null))
          return true;
        else if (((object)a == null) && ((object)b == null))
          return false;

        // This is the exact negation of operator == and must be kept in step with it.
        return (((a.functionType != b.functionType) ? true : false));
      }
      #endregion

      #region Method(s) override :
      public override bool Equals(object obj)
      {
        try
        {
          if (obj.GetType() == Type.GetType("System.DBNull"))
            return false;
          return ((this.functionType == ((PtzFunction)obj).functionType));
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
      public override string ToString()
      {
        return "FunctionType=" + functionType.ToString();
      }
      #endregion
    }
    #endregion

    #region Class(es) Encoder :
    public class Encoder
    {
      #region Member(s) :
      public const string CFG_NODE_NAME = "Encoder";

      private const string CFG_ATTR_CODECNAME = "EncoderName";
      private const string CFG_ATTR_PROTOCOL = "Protocol";
      private const string CFG_ATTR_URLEXT = "UrlExt";

      /// <summary>
      /// Not set by the XML constructor if its attribute read or its StreamCodec construction
      /// throws. The same applies to protocol.
      /// </summary>
      public StreamCodec codec;
      public StreamProtocol protocol;

      public string urlExt = "";
      #endregion
      
      #region Constructor(s) :
      public Encoder(StreamCodec codec, StreamProtocol protocol, string urlExt)
      {
        this.codec = codec;
        this.protocol = protocol;
        this.urlExt = urlExt;
      }
      /// <summary>
      /// Each attribute has its own try, so one bad attribute does not stop the others from being
      /// read.
      /// </summary>
      public Encoder(XmlNode node)
      {
        try
        {
          codec = new StreamCodec(XML_ATTR_Get(node,CFG_ATTR_CODECNAME));
        }
        catch {}

        try 
        {
          protocol = new StreamProtocol(XML_ATTR_Get(node,CFG_ATTR_PROTOCOL));
        }
        catch {}

        try 
        {
          urlExt = XML_ATTR_Get(node,CFG_ATTR_URLEXT);
        }
        catch {}
      }
      #endregion

      #region Method(s) public :
      public XmlNode ToXmlNode(XmlDocument xmlDoc)
      {
        XmlNode encoderNode = XML_NODE_Create(xmlDoc,CFG_NODE_NAME);

        try
        {
          // If codec.ToString() throws, only the EncoderName attribute is left out.
          XML_NODE_AppendAttribute(encoderNode,XML_ATTR_Create(xmlDoc,CFG_ATTR_CODECNAME,codec.ToString()));
        }
        catch {}

        try
        {
          XML_NODE_AppendAttribute(encoderNode,XML_ATTR_Create(xmlDoc,CFG_ATTR_PROTOCOL,protocol.ToString()));
        }
        catch {}

        try
        {
          XML_NODE_AppendAttribute(encoderNode,XML_ATTR_Create(xmlDoc,CFG_ATTR_URLEXT,urlExt));
        }
        catch {}

        return encoderNode;
      }

      /// <summary>
      /// Returns urlExt unchanged. No host, codec or protocol is added.
      /// </summary>
      public string ToRtspUrl()
      {
        return urlExt;
      }
      #endregion

      #region Method(s) operator :
      public static bool operator ==(Encoder a, Encoder b)
      {
        if (((object)a != null) && ((object)b == null))
          return false;
        else if (((object)a == null) && ((object)b != null))
          return false;
        else if (((object)a == null) && ((object)b == null))
          return true;

        // Codec and protocol use their own types' equality operators, and urlExt uses ordinal
        // string equality.
        return (((a.codec == b.codec) && (a.protocol == b.protocol) && (a.urlExt == b.urlExt)) ? true : false);
      }
      public static bool operator !=(Encoder a, Encoder b)
      {
        if (((object)a != null) && ((object)b == null))
          return true;
        else if (((object)a == null) && ((object)b != null))
          return true;
        else if (((object)a == null) && ((object)b == null))
          return false;

        return (((a.codec != b.codec) || (a.protocol != b.protocol) || (a.urlExt != b.urlExt)) ? true : false);
      }
      #endregion

      #region Method(s) override :
      public override bool Equals(object obj)
      {
        try
        {
          if (obj.GetType() == Type.GetType("System.DBNull"))
            return false;
          // As with the other nested types, null, DBNull and objects of another type end in false
          // through the DBNull test or the catch.
          return ((this.codec == ((Encoder)obj).codec) &&
                  (this.protocol == ((Encoder)obj).protocol) &&
                  (this.urlExt == ((Encoder)obj).urlExt));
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
      public override string ToString()
      {
        // Builds the text as codec, protocol and URL extension separated by single spaces.
        return codec.ToString() + " " + protocol.ToString() + " " + urlExt;
      }
      #endregion
  }
    #endregion
  }
}
