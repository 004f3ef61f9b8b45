/*
 * Stores the configuration of one camera: its model, camera and lane ids, direction and display
 * flags. It also holds address and three ports for each of the LPR, classification and context
 * modules, an assignment delay, adaptive incident thresholds, speed and headway limits, and
 * incident names. Field initializers give the defaults. The XmlNode constructor overwrites each
 * field from the attribute named by its CFG_ATTR constant, and ToXmlNode writes every field back
 * under the same constants in the same order. Each attribute is read and written in its own try
 * block, so a missing or malformed value affects only that one field.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Mask;

namespace Ralvero.Core.Types.Equipment.Settings
{
	/// <summary>
	/// Being [Serializable] puts every instance field into runtime serialization as well as the
	/// explicit XML methods below; that also requires the types of eqtModel and direction to be
	/// serializable.
	/// </summary>
	[Serializable]
	public class SettingsLprClassifCamera
	{
		/// <summary>
		/// Public element name; ToXmlNode uses it as the name of the node it creates.
		/// </summary>
		public const string	CFG_NODE_LPRCLASSIFCAMERA		    = "SettingsLprClassifCamera";

		/// <summary>
		/// These names are the keys in stored XML for both reading and writing. Renaming one makes
		/// existing files load that field with its default value.
		/// </summary>
		private const string CFG_ATTR_MODEL						= "Model";
		/// <summary>
		/// The stored key is "CameraId", and it is read into and written from cameraId.
		/// </summary>
		private const string CFG_ATTR_SENSOR_ID				    = "CameraId";
		private const string CFG_ATTR_LANE_ID				    = "LaneId";
		private const string CFG_ATTR_DIRECTION				    = "Direction";
		private const string CFG_ATTR_ANIMATE					= "Animate";
		private const string CFG_ATTR_ENABLE_CTXIMG			    = "EnableContextImg";
		
		private const string CFG_ATTR_ENABLE_LPR				= "EnableLpr";
		private const string CFG_ATTR_LPR_IP					= "LprIp";
		private const string CFG_ATTR_LPR_PORTCMD				= "LprPortCmd";
		private const string CFG_ATTR_LPR_PORTSTREAM		    = "LprPortStream";
		private const string CFG_ATTR_LPR_PORTTIME		    	= "LprPortTime";

		private const string CFG_ATTR_ENABLE_CLASSIF	    	= "EnableClassif";
		private const string CFG_ATTR_CLASSIF_IP				= "ClassifIp";
		private const string CFG_ATTR_CLASSIF_PORTCMD		    = "ClassifPortCmd";
		private const string CFG_ATTR_CLASSIF_PORTSTREAM		= "ClassifPortStream";
		private const string CFG_ATTR_CLASSIF_PORTTIME			= "ClassifPortTime";

		private const string CFG_ATTR_ENABLE_CONTEXT	    	= "EnableContext";
		private const string CFG_ATTR_CONTEXT_IP				= "ContextIp";
		private const string CFG_ATTR_CONTEXT_PORTCMD			= "ContextPortCmd";
		private const string CFG_ATTR_CONTEXT_PORTSTREAM		= "ContextPortStream";
		private const string CFG_ATTR_CONTEXT_PORTTIME			= "ContextPortTime";

		private const string CFG_ATTR_ASSIGNDELAY_MSEC		    = "AssignDelayMSec";
		private const string CFG_ATTR_INCDURATION_MSEC		    = "IncDurationMSec";
		private const string CFG_ATTR_INC_MINSPEED_KMH		    = "IncMinSpeedKmH";
		private const string CFG_ATTR_INC_MAXSPEED_KMH		    = "IncMaxSpeedKmH";
		private const string CFG_ATTR_INC_MINCONFIDENCE_LPR	    = "IncMinConfidenceLpr";
		private const string CFG_ATTR_INC_MINCONFIDENCE_CLASSIF	= "IncMinConfidenceClassif";

		private const string CFG_ATTR_ENABLE_OVERSPEED		    = "EnableOverSpeed";
		private const string CFG_ATTR_SPEEDMAX_FOR_LIGHTVEH	    = "SpeedMaxForLightVeh";
		private const string CFG_ATTR_SPEEDMAX_FOR_TRUCK	    = "SpeedMaxForTruck";

		private const string CFG_ATTR_ENABLE_HEADWAY		    = "EnableHeadway";
		private const string CFG_ATTR_HEADWAYMIN_FOR_LIGHTVEH   = "HeadwayMinForLightVehMSec";
		private const string CFG_ATTR_HEADWAYMIN_FOR_TRUCK		= "HeadwayMinForTruckMSec";

		private const string CFG_ATTR_INCNAME_TOOFAST		    = "IncNameTooFast";
		private const string CFG_ATTR_INCNAME_TOOCLOSE		    = "IncNameTooClose";
		private const string CFG_ATTR_INCNAME_MIXED			    = "IncNameMixed";

		/// <summary>
		/// Every initializer here is the value a field keeps when its attribute is absent or fails
		/// to parse in the XmlNode constructor.
		/// </summary>
		public EqtModel eqtModel = EqtModel.LPRCLASSIF_SURVISION_10();
		/// <summary>
		/// -1 is the "not set" default. UnassignedCamId treats any value of 0 or below as
		/// unassigned.
		/// </summary>
		public int cameraId = -1;
		public int laneId = -1;
		public Direction  direction = Direction.APPROACHING();
		public bool animateThumbnails = true;
		public bool enableCtxImg = true;

		public bool EnableLpr = true;
		public string LprIp = "";
		/// <summary>
		/// Each module's three ports default to consecutive numbers: 30000 to 30002 for LPR, 40000
		/// to 40002 for classification, and 50000 to 50002 for context.
		/// </summary>
		public int LprPortCmd = 30000;
		public int LprPortStream = 30001;
		public int LprPortTime = 30002;

		public bool EnableClassif = true;
		public string ClassifIp = "";
		public int ClassifPortCmd = 40000;
		public int ClassifPortStream = 40001;
		public int ClassifPortTime = 40002;

		/// <summary>
		/// The context module is the only one of the three disabled by default.
		/// </summary>
		public bool EnableContext = false;
		public string ContextIp = "";
		public int ContextPortCmd = 50000;
		public int ContextPortStream = 50001;
		public int ContextPortTime = 50002;

		public int AssignDelayMSec = 2000;
		public int IncDurationMSec = 5000;
		public int IncMinSpeedKmH = 80;
		public int IncMaxSpeedKmH = 200;
		public int IncMinConfidenceLpr = 90;
		public int IncMinConfidenceClassif = 90;

		public bool EnableHeadway = true;
		public int HeadwayMinForLightVehMSec = 2000;
		public int HeadwayMinForTruckMSec = 2000;

		public bool EnableOverSpeed = true;
		public int SpeedMaxForLightVeh=130;
		public int SpeedMaxForTruck=110;

		public string IncNameTooFast = "TooFast";
		public string IncNameTooClose = "TooClose";
		/// <summary>
		/// The default is the two other default names joined by a space.
		/// </summary>
		public string IncNameMixed = "TooFast TooClose";

		/// <summary>
		/// Keeps every field at its initializer default.
		/// </summary>
		public SettingsLprClassifCamera()
		{
		}

		/// <summary>
		/// Each field is loaded independently, so one failure never stops the rest. Example:
		/// LaneId="abc" makes int.Parse throw FormatException, laneId stays -1, and reading
		/// continues with Direction. bool.Parse accepts only true or false in any letter case, so a
		/// value such as "1" leaves the flag at its default.
		/// </summary>
		public SettingsLprClassifCamera(System.Xml.XmlNode node) 
		{
			#region Camera

			try
			{
				// How an unknown model name is handled is up to EqtModel's string constructor; the
				// default model is kept only if an exception is thrown.
				eqtModel = new EqtModel(xml.XML_ATTR_Get(node, CFG_ATTR_MODEL));
			}
			catch 
			{ 
			}

			try
			{
				cameraId = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SENSOR_ID));
			}
			catch 
			{ 
			}

			try
			{
				laneId = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_LANE_ID));
			}
			catch 
			{ 
			}

			try
			{
				// As with the model, only an exception here keeps the APPROACHING default.
				direction = new Direction(xml.XML_ATTR_Get(node, CFG_ATTR_DIRECTION));
			}
			catch 
			{ 
			}

			try
			{
				animateThumbnails = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ANIMATE));
			}
			catch 
			{ 
			}

			try
			{
				enableCtxImg = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ENABLE_CTXIMG));
			}
			catch 
			{ 
			}
			#endregion

			#region LPR

			try
			{
				EnableLpr = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ENABLE_LPR));
			}
			catch 
			{ 
			}

			try
			{
				// Strings are assigned without parsing, so whatever XML_ATTR_Get returns replaces
				// the default unless the call throws.
				LprIp = xml.XML_ATTR_Get(node, CFG_ATTR_LPR_IP);
			}
			catch 
			{ 
			}

			try
			{
				LprPortCmd = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_LPR_PORTCMD));
			}
			catch 
			{ 
			}

			try
			{
				LprPortStream = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_LPR_PORTSTREAM));
			}
			catch 
			{ 
			}

			try
			{
				LprPortTime = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_LPR_PORTTIME));
			}
			catch 
			{ 
			}

			#endregion

			#region Classif

			try
			{
				EnableClassif = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ENABLE_CLASSIF));
			}
			catch 
			{ 
			}

			try
			{
				ClassifIp = xml.XML_ATTR_Get(node, CFG_ATTR_CLASSIF_IP);
			}
			catch 
			{ 
			}

			try
			{
				ClassifPortCmd = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_CLASSIF_PORTCMD));
			}
			catch 
			{ 
			}

			try
			{
				ClassifPortStream = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_CLASSIF_PORTSTREAM));
			}
			catch 
			{ 
			}	

			try
			{
				ClassifPortTime = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_CLASSIF_PORTTIME));
			}
			catch 
			{ 
			}	

			#endregion

			#region Context camera

			try
			{
				EnableContext = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ENABLE_CONTEXT));
			}
			catch 
			{ 
			}

			try
			{
				ContextIp = xml.XML_ATTR_Get(node, CFG_ATTR_CONTEXT_IP);
			}
			catch 
			{ 
			}

			try
			{
				ContextPortCmd = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_CONTEXT_PORTCMD));
			}
			catch 
			{ 
			}

			try
			{
				ContextPortStream = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_CONTEXT_PORTSTREAM));
			}
			catch 
			{ 
			}	
	
			try
			{
				ContextPortTime = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_CONTEXT_PORTTIME));
			}
			catch 
			{ 
			}	
			#endregion

			#region Assignment

			try
			{
				// Stored as parsed with no range check, so zero or negative values are kept as
				// given.
				AssignDelayMSec = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ASSIGNDELAY_MSEC));
			}
			catch 
			{ 
			}	
	

			#endregion
	
			#region Adaptive incident

			try
			{
				IncDurationMSec = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INCDURATION_MSEC));
			}
			catch 
			{ 
			}

			try
			{
				// The minimum and maximum speeds are read independently; nothing here checks that
				// the minimum stays below the maximum.
				IncMinSpeedKmH = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INC_MINSPEED_KMH));
			}
			catch 
			{ 
			}

			try
			{
				IncMaxSpeedKmH = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INC_MAXSPEED_KMH));
			}
			catch 
			{ 
			}	
	
			try
			{
				IncMinConfidenceLpr = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INC_MINCONFIDENCE_LPR));
			}
			catch 
			{ 
			}	
	
			try
			{
				IncMinConfidenceClassif = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INC_MINCONFIDENCE_CLASSIF));
			}
			catch 
			{ 
			}	

			#endregion

			#region Incident forced

			try
			{
				// The overspeed limits have no KmH suffix in their field names or keys, unlike
				// IncMinSpeedKmH and IncMaxSpeedKmH.
				EnableOverSpeed = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ENABLE_OVERSPEED));
			}
			catch 
			{ 
			}

			try
			{
				SpeedMaxForLightVeh = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SPEEDMAX_FOR_LIGHTVEH));
			}
			catch 
			{ 
			}
	
			try
			{
				SpeedMaxForTruck = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SPEEDMAX_FOR_TRUCK));
			}
			catch 
			{ 
			}	


			#endregion

			#region Incident too close

			try
			{
				// The headway flag and its two limits are read separately, so disabling headway
				// still loads the limits.
				EnableHeadway = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ENABLE_HEADWAY));
			}
			catch 
			{ 
			}

			try
			{
				HeadwayMinForLightVehMSec = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_HEADWAYMIN_FOR_LIGHTVEH));
			}
			catch 
			{ 
			}
	
			try
			{
				HeadwayMinForTruckMSec = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_HEADWAYMIN_FOR_TRUCK));
			}
			catch 
			{ 
			}	

			#endregion

			#region Incident names
			try
			{
				// Incident names are raw strings. Any value returned, including an empty one,
				// replaces the default name.
				IncNameTooFast = xml.XML_ATTR_Get(node, CFG_ATTR_INCNAME_TOOFAST);
			}
			catch 
			{ 
			}

			try
			{
				IncNameTooClose = xml.XML_ATTR_Get(node, CFG_ATTR_INCNAME_TOOCLOSE);
			}
			catch 
			{ 
			}
	
			try
			{
				IncNameMixed = xml.XML_ATTR_Get(node, CFG_ATTR_INCNAME_MIXED);
			}
			catch 
			{ 
			}	

			#endregion
		}

		/// <summary>
		/// Creates the CFG_NODE_LPRCLASSIFCAMERA element, then appends one attribute per field in
		/// the order the XmlNode constructor reads them. Each append sits in its own try, so an
		/// attribute that fails is left out and the rest are still written. The node is returned
		/// even if every attribute failed.
		/// </summary>
		public System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument xmlDoc) 
		{
			System.Xml.XmlNode node;

			node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_LPRCLASSIFCAMERA);
			#region Sensor
			try
			{
				// eqtModel and direction are passed as objects; XML_ATTR_Create decides how they
				// become attribute text.
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MODEL, eqtModel));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SENSOR_ID, cameraId));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LANE_ID, laneId));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DIRECTION, direction));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ANIMATE, animateThumbnails));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ENABLE_CTXIMG, enableCtxImg));
			}
			catch { }

			#endregion

			#region LPR
			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ENABLE_LPR, EnableLpr));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LPR_IP, LprIp));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LPR_PORTCMD, LprPortCmd));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LPR_PORTSTREAM, LprPortStream));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LPR_PORTTIME, LprPortTime));
			}
			catch { }
			#endregion

			#region Classification
			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ENABLE_CLASSIF, EnableClassif));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CLASSIF_IP, ClassifIp));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CLASSIF_PORTCMD, ClassifPortCmd));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CLASSIF_PORTSTREAM, ClassifPortStream));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CLASSIF_PORTTIME, ClassifPortTime));
			}
			catch { }

			#endregion

			#region Context camera
			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ENABLE_CONTEXT, EnableContext));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CONTEXT_IP, ContextIp));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CONTEXT_PORTCMD, ContextPortCmd));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CONTEXT_PORTSTREAM, ContextPortStream));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CONTEXT_PORTTIME, ContextPortTime));
			}
			catch { }

			#endregion

			#region Assignement
			try
			{
				// Numbers go to XML_ATTR_Create as int, so their text form is set there rather
				// than here.
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ASSIGNDELAY_MSEC, AssignDelayMSec));
			}
			catch { }

			#endregion

			#region Adaptive incidents
			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCDURATION_MSEC, IncDurationMSec));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INC_MINSPEED_KMH, IncMinSpeedKmH));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INC_MAXSPEED_KMH, IncMaxSpeedKmH));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INC_MINCONFIDENCE_LPR, IncMinConfidenceLpr));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INC_MINCONFIDENCE_CLASSIF, IncMinConfidenceClassif));
			}
			catch { }
			#endregion

			#region Incident overspeed
			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ENABLE_OVERSPEED, EnableOverSpeed));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SPEEDMAX_FOR_LIGHTVEH, SpeedMaxForLightVeh));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SPEEDMAX_FOR_TRUCK, SpeedMaxForTruck));
			}
			catch { }
			#endregion

			#region Incident too close
			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ENABLE_HEADWAY, EnableHeadway));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HEADWAYMIN_FOR_LIGHTVEH, HeadwayMinForLightVehMSec));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HEADWAYMIN_FOR_TRUCK, HeadwayMinForTruckMSec));
			}
			catch { }

			#endregion

			#region Incident names
			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCNAME_TOOFAST, IncNameTooFast));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCNAME_TOOCLOSE, IncNameTooClose));
			}
			catch { }

			try
			{
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCNAME_MIXED, IncNameMixed));
			}
			catch { }

			#endregion

			// A node missing some attributes reloads with defaults for those fields, because the
			// constructor keeps initializers when a read fails.
			return node;
		}

		/// <summary>
		/// Starts with the model's text and a space. The camera id and the three module flags are
		/// added only when eqtModel equals a newly created default model. Example: cameraId 3 with
		/// all other defaults gives the model text, then "C=3 EnableLpr=True EnableClassif=True
		/// EnableContext=False ", trailing space included. Other models produce only the model text
		/// and one space.
		/// </summary>
		public override string ToString() 
		{
			string s;

			s = eqtModel+" ";

			if (eqtModel == EqtModel.LPRCLASSIF_SURVISION_10())
			{
				// cam
				s += "C="+cameraId.ToString()+" ";

				// modules
				s += "EnableLpr=" + EnableLpr.ToString() + " ";
				s += "EnableClassif=" + EnableClassif.ToString() + " ";
				s += "EnableContext=" + EnableContext.ToString() + " ";
			}
			return s;
		}

		/// <summary>
		/// True for cameraId 0 or below, so both the -1 default and 0 count as unassigned; 1 and up
		/// count as assigned.
		/// </summary>
		public bool UnassignedCamId { get { if (cameraId > 0) return false; else return true; } }
	}
}
