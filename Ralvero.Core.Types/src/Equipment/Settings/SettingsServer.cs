/*
 * Holds server settings and the MIB entries that go with them, each with an XmlNode constructor
 * and a ToXmlNode that mirror each other. SettingsServer keeps a model, a list of camera ids, a
 * BindingList of SettingsServerMib items stored as child nodes, and cluster credentials whose
 * password is encrypted on write and decrypted on read. SettingsServerMib and
 * SettingsGenericMibEntry raise PropertyChanged from their property setters, so bound views see
 * edits. Value lists go to and from single attribute strings through the ListTools conversion
 * pairs.
 */
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace Ralvero.Core.Types.Equipment.Settings
{
	#region SettingsServerMib

	/// <summary>
	/// One monitored MIB, with a free tag, error and warning flags, and lists of values that raise
	/// each alarm level.
	/// </summary>
	public class SettingsServerMib : INotifyPropertyChanged
	{
		#region xml constants
		public const string CFG_NODE_SETTINGSSERVERMIB = "SettingsServerMib";
		private const string CFG_ATTR_TAG = "Tag";
		private const string CFG_ATTR_MIB = "Mib";
		private const string CFG_ATTR_ERRORVALUES = "ErrorValues";
		private const string CFG_ATTR_WARNINGVALUES = "WarningValues";
		private const string CFG_ATTR_ISERRORTAG = "IsErrorTag";
		private const string CFG_ATTR_ISWARNINGTAG = "IsWarningTag";
		#endregion

		#region Mib
		public const string PROP_Mib = @"Mib";
		private string _mib = "";
		/// <summary>
		/// get/set the Mib
		/// </summary>
		public string Mib
		{
			get { return _mib; }
			// Each setter raises PropertyChanged with a literal name equal to its PROP_ constant.
			// Both must change together if a property is renamed.
			set { _mib = value; this.NotifyPropertyChanged("Mib"); }
		}
		#endregion

		#region ErrorValues

		public const string PROP_ErrorValues = @"ErrorValues";
		/// <summary>
		/// Null until set by a constructor or the setter. ToXmlNode hands it to
		/// ListTools.StringListToString as it is.
		/// </summary>
		private List<string> _errorValues;
		/// <summary>
		/// get/set the ErrorValues. Values of this Mib that trigger an Error alarm to be set.
		/// </summary>
		public List<string> ErrorValues
		{
			get { return _errorValues; }
			set { _errorValues = value; this.NotifyPropertyChanged("ErrorValues"); }
		}
		#endregion

		#region WarningValues

		public const string PROP_WarningValues = @"WarningValues";
		private List<string> _warningValues;
		/// <summary>
		/// get/set the WarningValues. Values of this Mib that trigger a Warning alarm to be set.
		/// </summary>
		public List<string> WarningValues
		{
			get { return _warningValues; }
			set { _warningValues = value; this.NotifyPropertyChanged("WarningValues"); }
		}
		#endregion

		#region Tag

		public const string PROP_Tag = @"Tag";
		private string _tag;
		/// <summary>
		/// get/set arbitrary human-readable tag for this Mib.
		/// </summary>
		public string Tag
		{
			get { return _tag; }
			set { _tag = value; this.NotifyPropertyChanged("Tag"); }
		}
		#endregion

		#region IsErrorTag
		public const string PROP_IsErrorTag = @"IsErrorTag";
		private bool _isErrorTag;
		/// <summary>
		/// get/set whether this Mib is of tag Error. One of IsErrorTag or IsWarningTag should be True, but not both.
		/// </summary>
		public bool IsErrorTag
		{
			get { return _isErrorTag; }
			set { _isErrorTag = value; this.NotifyPropertyChanged("IsErrorTag"); }
		}
		#endregion

		#region IsWarningTag
		public const string PROP_IsWarningTag = @"IsWarningTag";
		private bool _isWarningTag;
		/// <summary>
		/// get/set whether this Mib is of tag Warning. One of IsErrorTag or IsWarningTag should be True, but not both.
		/// </summary>
		public bool IsWarningTag
		{
			get { return _isWarningTag; }
			set { _isWarningTag = value; this.NotifyPropertyChanged("IsWarningTag"); }
		}
		#endregion

		#region constructor

		/// <summary>
		/// Empty constructor
		/// </summary>
		public SettingsServerMib()
		{
		}

		/// <summary>
		/// Constructor with xml data source
		/// </summary>
		public SettingsServerMib(XmlNode node)
		{
			// Goes through the property setters. No handler can be attached while the constructor
			// runs, so the notifications do nothing here.
			try { this.Mib = xml.XML_ATTR_Get(node, SettingsServerMib.CFG_ATTR_MIB); }
			catch { }
			try { this.Tag = xml.XML_ATTR_Get(node, SettingsServerMib.CFG_ATTR_TAG); }
			catch { }
			// bool.Parse throws on text other than "True" or "False" in any case, and the flag
			// then stays false.
			try { this.IsErrorTag = bool.Parse(xml.XML_ATTR_Get(node, SettingsServerMib.CFG_ATTR_ISERRORTAG)); }
			catch { }
			try { this.IsWarningTag = bool.Parse(xml.XML_ATTR_Get(node, SettingsServerMib.CFG_ATTR_ISWARNINGTAG)); }
			catch { }
			try
			{
				// The single attribute string is split into a list by
				// ListTools.StringListFromString, the counterpart of StringListToString used in
				// ToXmlNode. If the read or the conversion throws, ErrorValues stays null.
				string arrErrorValues = xml.XML_ATTR_Get(node, SettingsServerMib.CFG_ATTR_ERRORVALUES);
				ErrorValues = ListTools.StringListFromString(arrErrorValues);
			}
			catch { }
			try
			{
				string arrWarningValues = xml.XML_ATTR_Get(node, SettingsServerMib.CFG_ATTR_WARNINGVALUES);
				WarningValues = ListTools.StringListFromString(arrWarningValues);
			}
			catch { }

		}
		#endregion

		#region xml

		public XmlNode ToXmlNode(XmlDocument xmlDoc)
		{
			XmlNode nodeSettingsSrvMib = xml.XML_NODE_Create(xmlDoc, SettingsServerMib.CFG_NODE_SETTINGSSERVERMIB);
			try { xml.XML_NODE_AppendAttribute(nodeSettingsSrvMib, xml.XML_ATTR_Create(xmlDoc, SettingsServerMib.CFG_ATTR_MIB, this.Mib)); }
			catch { }
			try { xml.XML_NODE_AppendAttribute(nodeSettingsSrvMib, xml.XML_ATTR_Create(xmlDoc, SettingsServerMib.CFG_ATTR_TAG, this.Tag)); }
			catch { }
			// bool.ToString gives "True" or "False", which bool.Parse in the XmlNode constructor
			// reads back.
			try { xml.XML_NODE_AppendAttribute(nodeSettingsSrvMib, xml.XML_ATTR_Create(xmlDoc, SettingsServerMib.CFG_ATTR_ISERRORTAG, this.IsErrorTag.ToString())); }
			catch { }
			try { xml.XML_NODE_AppendAttribute(nodeSettingsSrvMib, xml.XML_ATTR_Create(xmlDoc, SettingsServerMib.CFG_ATTR_ISWARNINGTAG, this.IsWarningTag.ToString())); }
			catch { }
			try
			{
				string strErrorValues = ListTools.StringListToString(this.ErrorValues);
				xml.XML_NODE_AppendAttribute(nodeSettingsSrvMib,
					xml.XML_ATTR_Create(xmlDoc, SettingsServerMib.CFG_ATTR_ERRORVALUES, strErrorValues));
			}
			catch { }
			try
			{
				string strWarningValues = ListTools.StringListToString(this.WarningValues);
				xml.XML_NODE_AppendAttribute(nodeSettingsSrvMib,
					xml.XML_ATTR_Create(xmlDoc, SettingsServerMib.CFG_ATTR_WARNINGVALUES, strWarningValues));
			}
			catch { }
			return nodeSettingsSrvMib;
		}
		#endregion


		/// <summary>
		/// Builds an entry directly from values. errorValues and warningValues must be in the
		/// ListTools string-list format, and a list whose conversion throws stays null.
		/// </summary>
		public SettingsServerMib(string tag, string mib, bool isErrorTag, bool isWarningTag, string errorValues, string warningValues)
		{
			this.Tag = tag;
			this.Mib = mib;
			// Both flags are stored as given. Nothing here enforces that exactly one of them is
			// true.
			this.IsWarningTag = isWarningTag;
			this.IsErrorTag = isErrorTag;
			try
			{
				this.ErrorValues = ListTools.StringListFromString(errorValues);
			}
			catch { }
			try
			{
				this.WarningValues = ListTools.StringListFromString(warningValues);
			}
			catch { }
		}

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string name)
		{
			// Raises the event only when at least one handler is subscribed.
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));

			}
		}
		#endregion
	}
	#endregion

	/// <summary>
	/// Settings for a server
	/// </summary>
	public class SettingsServer
	{
		#region xml constants

		public const string CFG_NODE_SERVER = "SettingsServer";
		private const string CFG_ATTR_MODEL = "Model";
		private const string CFG_ATTR_CAMERAIDS = "CameraIds";
		private const string CFG_ATTR_CLUSTERUSER = "ClusterUser";
		private const string CFG_ATTR_CLUSTERPWD = "ClusterPwd";
		#endregion

		public EqtModel eqtModel = EqtModel.RALVERO_SERVER();
		public List<int> cameraIds = new List<int>();
		/// <summary>
		/// A BindingList, so list-bound views see items added or removed. Each item also reports
		/// its own property edits.
		/// </summary>
		public BindingList<SettingsServerMib> settingsMib = new BindingList<SettingsServerMib>();
		public string clusterUser = "";
		public string clusterPwd = "";

		#region constructor
		public SettingsServer() { }

		/// <summary>
		/// Unlike the other readers, all steps share one try block. A throw at any step skips every
		/// later step, so a failure in the camera id conversion leaves the MIB list empty and both
		/// cluster values at "". The checks test only for null, so an empty Model attribute still
		/// replaces the RALVERO_SERVER default.
		/// </summary>
		public SettingsServer(XmlNode node)
		{
			try
			{
				string strModel = xml.XML_ATTR_Get(node, CFG_ATTR_MODEL);
				if (strModel != null)
					eqtModel = new EqtModel(strModel);
				string strCamIds = xml.XML_ATTR_Get(node, CFG_ATTR_CAMERAIDS);
				// Conversion of the id text into integers is done by ListTools.IntListFromString,
				// the counterpart of IntListToString in ToXmlNode.
				if (strCamIds != null)
					cameraIds = ListTools.IntListFromString(strCamIds);
				XmlNodeList nodeList = xml.XML_NODE_GetChilds(node);
				if (nodeList != null)
				{
					foreach (XmlNode node2 in nodeList)
					{
						// Only SettingsServerMib children are read, in document order. Other child
						// names are ignored.
						if (node2.Name == SettingsServerMib.CFG_NODE_SETTINGSSERVERMIB)
							settingsMib.Add(new SettingsServerMib(node2));
					}
				}
				string strClusterUser = xml.XML_ATTR_Get(node, CFG_ATTR_CLUSTERUSER);
				if (strClusterUser != null)
					clusterUser = strClusterUser;
				string strClusterPwd = xml.XML_ATTR_Get(node, CFG_ATTR_CLUSTERPWD);
				// The stored value is the encrypted form. It is decrypted here and encrypted again
				// by EncryptString in ToXmlNode.
				if (strClusterPwd != null)
					clusterPwd = Ralvero.Core.Syst.Cryptography.DecryptString(strClusterPwd);
			}
			catch { }
		}
		#endregion

		#region xml
		public XmlNode ToXmlNode(XmlDocument xmlDoc)
		{
			XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_SERVER);
			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MODEL, eqtModel)); }
			catch { }
			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAIDS, ListTools.IntListToString(cameraIds))); }
			catch { }
			// MIB entries are written as child nodes in list order. A failing entry is skipped
			// without stopping the rest.
			foreach (SettingsServerMib svrMib in settingsMib)
			{
				try { xml.XML_NODE_AppendChildNode(node, svrMib.ToXmlNode(xmlDoc)); }
				catch { }
			}
			// Empty cluster values are omitted. On reading, a missing attribute then leaves the
			// default "", so the round trip is consistent.
			if (clusterUser != null && clusterUser != "")
			{
				try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CLUSTERUSER, clusterUser)); }
				catch { }
			}
			if (clusterPwd != null && clusterPwd != "")
			{
				try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CLUSTERPWD, Ralvero.Core.Syst.Cryptography.EncryptString(clusterPwd))); }
				catch { }
			}
			return node;
		}
		#endregion

		/// <summary>
		/// Only the model text; camera ids and MIBs are not included.
		/// </summary>
		public override string ToString()
		{
			return eqtModel.ToString();
		}
	}

	#region SettingsGenericMibEntry

	/// <summary>
	/// A Mib entry part of the Settings for a GenericEquipment
	/// </summary>
	public class SettingsGenericMibEntry : INotifyPropertyChanged
	{
		#region xml constants
		private const string CFG_ATTR_MIBADDRESS = "MibAddress";
		private const string CFG_ATTR_MIBNAME = "MibName";
		private const string CFG_ATTR_MIBALARM = "MibAlarm";
		private const string CFG_ATTR_MIBALARMVALUES = "MibAlarmValues";
		#endregion

		#region MibAddress
		public const string PROP_MIBADDRESS = "MibAddress";
		private string _mibAddress = "";
		/// <summary>
		/// get/set the Mib address, i.e. OID for Snmp or Address for Modbus
		/// </summary>
		public string MibAddress
		{
			get { return _mibAddress; }
			set { _mibAddress = value; this.NotifyPropertyChanged("MibAddress"); }
		}
		#endregion

		#region MibName
		public const string PROP_MIBNAME = "MibName";
		private string _mibName = "";
		/// <summary>
		/// get/set the Mib name (human-readable)
		/// </summary>
		public string MibName
		{
			get { return _mibName; }
			set { _mibName = value; this.NotifyPropertyChanged("MibName"); }
		}
		#endregion

		#region MibAlarm
		public const string PROP_MIBALARM = "MibAlarm";
		private bool _mibAlarm;
		/// <summary>
		/// get/set whether this has an Alarm
		/// </summary>
		public bool MibAlarm
		{
			get { return _mibAlarm; }
			set { _mibAlarm = value; this.NotifyPropertyChanged("MibAlarm"); }
		}
		#endregion

		#region MibAlarmValues
		public const string PROP_MIBALARMVALUES = "MibAlarmValues";
		private string _mibAlarmValues = "";
		/// <summary>
		/// get/set the Mib AlarmValues. Values of this Mib that trigger an Alarm alarm to be set.
		/// </summary>
		public string MibAlarmValues
		{
			get { return _mibAlarmValues; }
			set { _mibAlarmValues = value; this.NotifyPropertyChanged("MibAlarmValues"); }
		}
		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string name)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion

		#region constructor
		/// <summary>
		/// Standard Empty constructor
		/// </summary>
		public SettingsGenericMibEntry()
		{
		}

		/// <summary>
		/// Constructor with xml data input
		/// </summary>
		public SettingsGenericMibEntry(XmlNode node)
		{
			// Writes the backing fields directly, so no PropertyChanged is raised. A failed
			// boolean parse leaves _mibAlarm false.
			try { this._mibAddress = xml.XML_ATTR_Get(node, CFG_ATTR_MIBADDRESS); }
			catch { }
			try { this._mibName = xml.XML_ATTR_Get(node, CFG_ATTR_MIBNAME); }
			catch { }
			try { this._mibAlarm = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MIBALARM)); }
			catch { }
			try {this._mibAlarmValues = xml.XML_ATTR_Get(node, CFG_ATTR_MIBALARMVALUES); }
			catch { }
		}
		#endregion
		#region xml
		/// <summary>
		/// The node name is chosen by the caller, since this class has no node-name constant. The
		/// XmlNode constructor reads the attributes without checking the node name.
		/// </summary>
		public XmlNode ToXmlNode(XmlDocument xmlDoc, string nodeName)
		{
			XmlNode node = xml.XML_NODE_Create(xmlDoc, nodeName);
			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MIBADDRESS, this._mibAddress)); }
			catch { }
			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MIBNAME, this._mibName)); }
			catch { }
			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MIBALARM, this._mibAlarm)); }
			catch { }
			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MIBALARMVALUES, this._mibAlarmValues)); }
			catch { }
			return node;
		}
		#endregion
	}
	#endregion

}
