/*
 * Holds the configuration of one piece of equipment as a set of typed settings slots, of which the
 * constructors fill at most one, plus a fallback model and an enabled flag. A slot is filled
 * either from an equipment type and model, with optional credentials and port, or by parsing XML
 * whose EqtSettings element holds one child named after a settings or container class. The
 * eqtModel and UnassignedCamId properties, ToString, ToXmlNode and GetStreams each forward to the
 * first non-null slot they find in their own fixed order. ToXmlString wraps the ToXmlNode output
 * in a Settings document root and returns the markup.
 */
using System;
using System.Xml;
using Ralvero.Core.Syst;
using System.Collections.Generic;
using Ralvero.Core.Types.Streams;
using Ralvero.Core.Types.Equipment.Settings;

namespace Ralvero.Core.Types.Equipment
{
	/// <summary>
	/// Callers may also assign the public slot fields directly; when more than one is non-null,
	/// each member resolves to whichever comes first in its own check order, and those orders
	/// differ between members.
	/// </summary>
	[Serializable]
	public class EqtSettings
	{

		#region Constants

        /// <summary>
        /// Name of the document element that ToXmlString builds around the settings node.
        /// </summary>
        public const string DOC_ROOT_NODE = "Settings";

        /// <summary>
        /// Element name written by ToXmlNode and looked up by the XML constructor.
        /// </summary>
        public const string CFG_NODE_SETTINGS = "EqtSettings";

        /// <summary>
        /// Attribute on the EqtSettings element that carries the fallback model held in _eqtModel.
        /// </summary>
        private const string CFG_ATTR_MODEL = "Model";
        /// <summary>
        /// Attribute on the EqtSettings element that carries the enabled flag.
        /// </summary>
        private const string CFG_ATTR_ENABLED = "Enabled";

		#endregion Constants

		#region Public members

		/// <summary>
		/// One slot per equipment kind; a null slot means this object does not describe that kind.
		/// </summary>
		public SettingsVMSigns settingsVMSigns;
		public SettingsLprCamera settingsLprCamera;
		public SettingsHazMatCamera settingsHazMatCamera;
		public SettingsLprClassifCamera settingsLprClassifCamera;
        public SettingsVehicleDetector settingsVehDetectorCamera;
		public SettingsRadar settingsRadar;
		public SettingsMatrix settingsMatrix;
		public SettingsJoystick settingsJoystick;
		public SettingsEncoder settingsEncoder;
		public SettingsDecoder settingsDecoder;
		public SettingsIpCamera settingsIpCamera;
        public SettingsPtzAnalogCamera settingsPtzAnalogCamera;
        public SettingsAnalyzer settingsAnalyzer;
        public SettingsRecorder settingsRecorder;
		public SettingsLprMgtUnit settingsLprMgtUnit;
		public SettingsServer settingsServer;
		public SettingsGeneric settingsGeneric;

        /// <summary>
        /// Fallback model, assigned only from the Model attribute in the XML constructor; the
        /// type-based constructor leaves it null.
        /// </summary>
        private EqtModel _eqtModel;

        /// <summary>
        /// Returns the model of the first non-null slot in the order below, falling back to
        /// _eqtModel. For example, an object parsed from XML whose only child is a radar container
        /// returns settingsRadar.Model, while one whose child matched no class returns the parsed
        /// Model attribute.
        /// </summary>
        public EqtModel eqtModel
        {
            get
            {
                if (settingsJoystick != null)
                    return settingsJoystick.eqtModel;
                if (settingsEncoder != null)
                    return settingsEncoder.eqtModel;
                if (settingsDecoder != null)
                    return settingsDecoder.eqtModel;
                if (settingsIpCamera != null)
                    return settingsIpCamera.eqtModel;
                if (settingsPtzAnalogCamera != null)
                    return settingsPtzAnalogCamera.eqtModel;
                if (settingsAnalyzer != null)
                    return settingsAnalyzer.eqtModel;
                if (settingsLprCamera != null)
                    return settingsLprCamera.eqtModel;
                if (settingsHazMatCamera != null)
                    return settingsHazMatCamera.eqtModel;
                if (settingsLprClassifCamera != null)
                    return settingsLprClassifCamera.eqtModel;
                // The vehicle detector, radar and matrix slots expose their model as Model rather
                // than eqtModel.
                if (settingsVehDetectorCamera != null)
                    return settingsVehDetectorCamera.Model;
                if (settingsLprMgtUnit != null)
                    return settingsLprMgtUnit.eqtModel;
                if (settingsRecorder != null)
                    return settingsRecorder.eqtModel;
                if (settingsServer != null)
                    return settingsServer.eqtModel;
                if (settingsGeneric != null)
                    return settingsGeneric.eqtModel;
                if (settingsVMSigns != null)
                    return settingsVMSigns.eqtModel;
                if (settingsRadar != null)
                    return settingsRadar.Model;
                if (settingsMatrix != null)
                    return settingsMatrix.Model;

                return _eqtModel;
            }
        }

	    /// <summary>
	    /// Starts as true and stays true when the Enabled attribute is missing or is not a valid
	    /// Boolean.
	    /// </summary>
	    public bool enabled = true;

	    /// <summary>
	    /// Answers from the first non-null slot; kinds answered with a constant false here, such as
	    /// joystick, decoder, server and matrix, never report an unassigned camera id, and neither
	    /// does an object with no slot.
	    /// </summary>
	    public bool UnassignedCamId
	    {
	        get
	        {
                //if camera does not support cam id cfg then its not relevant
	            if (settingsJoystick != null)
	                return false;
	            if (settingsEncoder != null)
                    return settingsEncoder.UnassignedCamId;
	            if (settingsDecoder != null)
	                return false;
	            if (settingsIpCamera != null)
	                 return settingsIpCamera.UnassignedCamId;
	            if (settingsPtzAnalogCamera != null)
                    return false; 
	            if (settingsAnalyzer != null)
	                return settingsAnalyzer.UnassignedCamId;
	            if (settingsLprCamera != null)
	                return settingsLprCamera.UnassignedCamId;
	            if (settingsHazMatCamera != null)
	                return settingsHazMatCamera.UnassignedCamId;
	            if (settingsLprClassifCamera != null)
	                return settingsLprClassifCamera.UnassignedCamId;
	            if (settingsVehDetectorCamera != null)
	                return settingsVehDetectorCamera.UnassignedCamId;
	            if (settingsLprMgtUnit != null)
	                return settingsLprMgtUnit.UnassignedCamId;
	            if (settingsRecorder != null)
	                return settingsRecorder.UnassignedCamId;
	            if (settingsServer != null)
	                return false;
	            if (settingsGeneric != null)
	                return false;
	            if (settingsVMSigns != null)
	                return false;
	            if (settingsRadar != null)
	                return settingsRadar.UnassignedCamId;
	            if (settingsMatrix != null)
	                return false;
	            
	            //default
	            return false;

	        }
	    }

		#endregion Public members

		#region Methods

		/// <summary>
		/// Leaves every slot null and enabled true; members then return their empty results: a null
		/// model, false, an empty string and null streams.
		/// </summary>
		public EqtSettings () { }

		/// <summary>
		/// Creates only the slot matching eqtType and stamps it with eqtModel. Only the analyzer,
		/// IP camera, decoder and encoder slots take user and pwd, and only the IP camera and
		/// encoder take port; a null user or pwd, or a port of 0 or below, keeps the value the new
		/// settings object starts with. For example, (CAMERA_IP, model, 8080, null, "x") sets
		/// httpPort to 8080 and pwd to "x" but leaves user untouched.
		/// </summary>
		public EqtSettings (
			EqtType eqtType,
			EqtModel eqtModel,
			int port,
			string user,
			string pwd)
		{
		    // Without both a type and a model no slot is created, so the object is left as the
		    // default constructor would leave it.
		    if (eqtModel == null || eqtType == null)
		        return;

		    // A type value with no case here leaves all slots null; settingsPtzAnalogCamera is
		    // never created by this constructor.
		    switch (eqtType._eqtType)
		    {
		        case EqtType.EQTTYPE.ANALYZER:
                    settingsAnalyzer = new SettingsAnalyzer();
                    settingsAnalyzer.eqtModel = eqtModel;
                    if (user != null)
                        settingsAnalyzer.user = user;
                    if (pwd != null)
                        settingsAnalyzer.pwd = pwd;
                    break;
                case EqtType.EQTTYPE.CAMERA_HAZMAT:
                    settingsHazMatCamera = new SettingsHazMatCamera();
                    settingsHazMatCamera.eqtModel = eqtModel;
                    break;
                case EqtType.EQTTYPE.CAMERA_LPRCLASSIF:
                    settingsLprClassifCamera = new SettingsLprClassifCamera();
                    settingsLprClassifCamera.eqtModel = eqtModel;
                    break;
                case EqtType.EQTTYPE.CAMERA_VEHDETECTOR:
                    settingsVehDetectorCamera = new SettingsVehicleDetector();
                    settingsVehDetectorCamera.Model = eqtModel;
                    break;
                case EqtType.EQTTYPE.CAMERA_IP:
                    settingsIpCamera = new SettingsIpCamera();
                    settingsIpCamera.eqtModel = eqtModel;
                    if (user != null)
                        settingsIpCamera.user = user;
                    if (pwd != null)
                        settingsIpCamera.pwd = pwd;
                    // A port of 0 or less keeps whatever httpPort the new object already holds.
                    if (port > 0)
                        settingsIpCamera.httpPort = port;
                    break;
                case EqtType.EQTTYPE.CAMERA_LPR:
                    settingsLprCamera = new SettingsLprCamera();
                    settingsLprCamera.eqtModel = eqtModel;
                    break;
                case EqtType.EQTTYPE.DECODER:
                    settingsDecoder = new SettingsDecoder();
                    settingsDecoder.eqtModel = eqtModel;
                    if (user != null)
                        settingsDecoder.user = user;
                    if (pwd != null)
                        settingsDecoder.pwd = pwd;
                    break;
                case EqtType.EQTTYPE.ENCODER:
                    settingsEncoder = new SettingsEncoder();
                    settingsEncoder.eqtModel = eqtModel;
                    if (user != null)
						settingsEncoder.user = user;
					if (pwd != null)
						settingsEncoder.pwd = pwd;
					if (port > 0)
						settingsEncoder.httpPort = port;
                    break;
                case EqtType.EQTTYPE.GENERIC:
                    settingsGeneric = new SettingsGeneric();
                    settingsGeneric.eqtModel = eqtModel;
                    break;
                case EqtType.EQTTYPE.JOYSTICK:
                    settingsJoystick = new SettingsJoystick();
                    settingsJoystick.eqtModel = eqtModel;
                    break;
                case EqtType.EQTTYPE.VMSIGNS:
                    settingsVMSigns = new SettingsVMSigns();
                    settingsVMSigns.eqtModel = eqtModel;
                    break;
                case EqtType.EQTTYPE.RECORDER:
                    settingsRecorder = new SettingsRecorder();
                    settingsRecorder.eqtModel = eqtModel;
                    break;
                case EqtType.EQTTYPE.MGT_UNIT_LPR:
                    settingsLprMgtUnit = new SettingsLprMgtUnit();
                    settingsLprMgtUnit.eqtModel = eqtModel;
                    break;
                case EqtType.EQTTYPE.SERVER:
                    settingsServer = new SettingsServer();
                    settingsServer.eqtModel = eqtModel;
                    break;
                case EqtType.EQTTYPE.RADAR:
                    settingsRadar = new SettingsRadar();
                    settingsRadar.Model = eqtModel;
                    break;
                case EqtType.EQTTYPE.MATRIX:
                    settingsMatrix = new SettingsMatrix();
                    settingsMatrix.Model = eqtModel;
                    break;
            }
		}

		/// <summary>
		/// Null or empty text, malformed XML and a missing EqtSettings element all leave the object
		/// as the default constructor would. Every exception is swallowed by the outer catch, so a
		/// failure partway through, for example inside a child settings constructor, keeps whatever
		/// model and enabled values were already read.
		/// </summary>
		public EqtSettings (
			string xmlString)
		{
		    if (xmlString == null || xmlString == "")
		        return;

		    try
			{
				XmlDocument vXmlDoc = new XmlDocument ();
				vXmlDoc.LoadXml(xmlString);

                // The EqtSettings element is located through the xml helper; when no node comes
                // back, the object keeps its defaults.
                XmlNode vXmlNode_Root = xml.XML_NODE_FindFromRoot(vXmlDoc, CFG_NODE_SETTINGS);

				if (vXmlNode_Root == null)
					return;

                // Model and Enabled are read in separate try blocks, so a missing or bad attribute
                // only skips that value and the child element is still parsed.
                try
                {
                    _eqtModel = new EqtModel(xml.XML_ATTR_Get(vXmlNode_Root, CFG_ATTR_MODEL));
                }
                catch { }

			    try
			    {
			        // Boolean.Parse accepts True or False in any letter case, ignoring surrounding
			        // white space, and throws on anything else, including null, which leaves
			        // enabled at true.
			        enabled = Boolean.Parse(xml.XML_ATTR_Get(vXmlNode_Root, CFG_ATTR_ENABLED));
			    }
			    catch { }

                // Children are tried in this fixed order and the first one found fills its slot
                // and ends parsing, so at most one slot is set even if the element carries several
                // children; each lookup passes the settings class name to the helper as the child
                // to find.
                XmlNode xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsVMSigns).Name);
                if (xmlNode != null)
                {
                    settingsVMSigns = new SettingsVMSigns(xmlNode); 
                    return;
                }

                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsJoystick).Name);
                if (xmlNode != null)
                {
                    settingsJoystick = new SettingsJoystick(xmlNode);
                    return;
                }

                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsEncoder).Name);
                if (xmlNode != null)
                {
                    settingsEncoder = new SettingsEncoder(xmlNode);
                    return;
                }

                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsDecoder).Name);
                if (xmlNode != null)
                {
                    settingsDecoder = new SettingsDecoder(xmlNode);
                    return;
                }

                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsIpCamera).Name);
                if (xmlNode != null)
                {
                    settingsIpCamera = new SettingsIpCamera(xmlNode);
                    return;
                }

                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsPtzAnalogCamera).Name);
                if (xmlNode != null)
                {
                    settingsPtzAnalogCamera = new SettingsPtzAnalogCamera(xmlNode);
                    return;
                }

                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsAnalyzer).Name);
                if (xmlNode != null)
                {
                    settingsAnalyzer = new SettingsAnalyzer(xmlNode);
                    return;
                }

                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsRecorder).Name);
                if (xmlNode != null)
                {
                    settingsRecorder = new SettingsRecorder(xmlNode);
                    return;
                }

                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsLprMgtUnit).Name);
                if (xmlNode != null)
                {
                    settingsLprMgtUnit = new SettingsLprMgtUnit(xmlNode);
                    return;
                }

                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsServer).Name);
                if (xmlNode != null)
                {
                    settingsServer = new SettingsServer(xmlNode);
                    return;
                }

                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsLprCamera).Name);
                if (xmlNode != null)
                {
                    settingsLprCamera = new SettingsLprCamera(xmlNode);
                    return;
                }

                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsHazMatCamera).Name);
                if (xmlNode != null)
                {
                    settingsHazMatCamera = new SettingsHazMatCamera(xmlNode);
                    return;
                }

                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsLprClassifCamera).Name);
                if (xmlNode != null)
                {
                    settingsLprClassifCamera = new SettingsLprClassifCamera(xmlNode);
                    return;
                }

                // Vehicle detector settings are read from a child named after the container class
                // and converted through FromContainer; ToXmlNode writes this slot through
                // ToContainerNode.
                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsVehicleDetectorContainer).Name);
                if (xmlNode != null)
                {
                    var container = new SettingsVehicleDetectorContainer(xmlNode);
                    settingsVehDetectorCamera = SettingsVehicleDetector.FromContainer(container);
                    return;
                }

                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsGeneric).Name);
                if (xmlNode != null)
                {
                    settingsGeneric = new SettingsGeneric(xmlNode); 
                    return;
                }

                // Radar and matrix settings are likewise read through container classes and
                // unwrapped with GetSettings.
                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsRadarContainer).Name);
                if (xmlNode != null)
                {
                    SettingsRadarContainer container = new SettingsRadarContainer(xmlNode);
                    settingsRadar = container.GetSettings();
                    return;
                }

                // This is the last candidate, so no early return follows it.
                xmlNode = xml.XML_NODE_GetChildNode(vXmlNode_Root, typeof(SettingsMatrixContainer).Name);
                if (xmlNode != null)
                {
                    SettingsMatrixContainer container = new SettingsMatrixContainer(xmlNode);
                    settingsMatrix = container.GetSettings();
                }
            }
			catch	
			{ }
		}



		/// <summary>
		/// Delegates to the first non-null slot, returns an empty string when none is set, and
		/// returns "Error" if the slot's ToString throws.
		/// </summary>
		public override string ToString ()
		{
			try
			{
			    if (settingsVMSigns != null)
			        return settingsVMSigns.ToString();
			    if (settingsJoystick != null)
			        return settingsJoystick.ToString();
			    if (settingsEncoder != null)
			        return settingsEncoder.ToString();
			    if (settingsDecoder != null)
			        return settingsDecoder.ToString();
			    if (settingsIpCamera != null)
			        return settingsIpCamera.ToString();
			    if (settingsPtzAnalogCamera != null)
			        return settingsPtzAnalogCamera.ToString();
			    if (settingsAnalyzer != null)
			        return settingsAnalyzer.ToString();
			    if (settingsRecorder != null)
			        return settingsRecorder.ToString();
			    if (settingsLprMgtUnit != null)
			        return settingsLprMgtUnit.ToString();
			    if (settingsServer != null)
			        return settingsServer.ToString();
			    if (settingsLprCamera != null)
			        return settingsLprCamera.ToString();
			    if (settingsHazMatCamera != null)
			        return settingsHazMatCamera.ToString();
			    if (settingsLprClassifCamera != null)
			        return settingsLprClassifCamera.ToString();
			    if (settingsVehDetectorCamera != null)
			        return settingsVehDetectorCamera.ToString();
			    if (settingsGeneric != null)
			        return settingsGeneric.ToString();
			    if (settingsRadar != null)
			        return settingsRadar.ToString();
			    if (settingsMatrix != null)
			        return settingsMatrix.ToString();

			    return "";
			}
			catch	
			{ return "Error"; }
		}

		/// <summary>
		/// Builds the EqtSettings element in xmlDoc with the Model and Enabled attributes and one
		/// child for the first non-null slot; the XML constructor looks for these same element and
		/// attribute names.
		/// </summary>
		public XmlNode ToXmlNode (
			XmlDocument xmlDoc)
		{
		    var vXmlNode_Root = xml.XML_NODE_Create(xmlDoc, CFG_NODE_SETTINGS);
		    try
		    {
                // The private _eqtModel is written, not the eqtModel property, so for an object
                // built from a type and model this value is null. Any failure while creating or
                // appending the attribute is swallowed and the attribute is left out.
                xml.XML_NODE_AppendAttribute(vXmlNode_Root, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MODEL, _eqtModel));
		    }
		    catch { }

		    try
		    {
                xml.XML_NODE_AppendAttribute(vXmlNode_Root, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ENABLED, enabled));
            }
		    catch { }

		    // Only the first non-null slot in this order is written; if no slot is set, the
		    // element carries attributes alone.
		    if (settingsVMSigns != null)
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, settingsVMSigns.ToXmlNode(xmlDoc));
            else if (settingsJoystick != null)
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, settingsJoystick.ToXmlNode(xmlDoc));
            else if (settingsEncoder != null)
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, settingsEncoder.ToXmlNode(xmlDoc));
            else if (settingsDecoder != null)
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, settingsDecoder.ToXmlNode(xmlDoc));
            else if (settingsIpCamera != null)
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, settingsIpCamera.ToXmlNode(xmlDoc));
            else if (settingsPtzAnalogCamera != null)
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, settingsPtzAnalogCamera.ToXmlNode(xmlDoc));
            else if (settingsAnalyzer != null)
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, settingsAnalyzer.ToXmlNode(xmlDoc));
            else if (settingsRecorder != null)
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, settingsRecorder.ToXmlNode(xmlDoc));
            
            else if (settingsLprMgtUnit != null)
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, settingsLprMgtUnit.ToXmlNode(xmlDoc));
            else if (settingsServer != null)
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, settingsServer.ToXmlNode(xmlDoc));
            else if (settingsLprCamera != null)
				xml.XML_NODE_AppendChildNode(vXmlNode_Root, settingsLprCamera.ToXmlNode(xmlDoc));
            else if (settingsHazMatCamera != null)
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, settingsHazMatCamera.ToXmlNode(xmlDoc));
            else if (settingsLprClassifCamera != null)
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, settingsLprClassifCamera.ToXmlNode(xmlDoc));
            else if (settingsVehDetectorCamera != null)
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, settingsVehDetectorCamera.ToContainerNode(xmlDoc));
            else if (settingsGeneric != null)
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, settingsGeneric.ToXmlNode(xmlDoc));
            else if (settingsRadar != null)
            {
                // Radar and matrix settings are wrapped in their container classes before writing,
                // which is the container form the XML constructor looks for.
                SettingsRadarContainer container = new SettingsRadarContainer(settingsRadar);
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, container.ToXmlNode(xmlDoc));
            }
            else if (settingsMatrix != null)
            {
                SettingsMatrixContainer container = new SettingsMatrixContainer(settingsMatrix);
                xml.XML_NODE_AppendChildNode(vXmlNode_Root, container.ToXmlNode(xmlDoc));
            }

            return vXmlNode_Root;
		}

		/// <summary>
		/// Loads an empty Settings root and passes the ToXmlNode result to the helper that adds it
		/// to the document, then returns the document's markup.
		/// </summary>
		public string ToXmlString ()
		{
			XmlDocument xmlDoc = new XmlDocument ();
			xmlDoc.LoadXml("<" + DOC_ROOT_NODE + "></" + DOC_ROOT_NODE + ">");
			xml.AddNodeToDocument (xmlDoc, this.ToXmlNode (xmlDoc));
			return xmlDoc.InnerXml;
		}

		public void CorrectFromEqtAddress (string eqtIpAddress)
		{
		}

        //***********************************************************
        //GetStreams
        //***********************************************************
        public List<Stream> GetStreams(EqtAddress eqtAddress)
        {
            // Only IP camera, encoder and analyzer settings provide streams, checked in that
            // order. Any other kind, no slot at all, or an exception from the slot yields null
            // rather than an empty list, so callers must check for null.
            try
            {
                if (settingsIpCamera != null)
                    return settingsIpCamera.GetStreams(eqtAddress);
                if (settingsEncoder != null)
                    return settingsEncoder.GetStreams(eqtAddress);
                if (settingsAnalyzer != null)
                    return settingsAnalyzer.GetStreams(eqtAddress);

                return null;
            }
            catch
            {
                return null;
            }
        }

		#endregion Methods
	}
}
