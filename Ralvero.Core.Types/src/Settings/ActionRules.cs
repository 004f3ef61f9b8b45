/*
 * Holds a rule set stored as XML: named triggers, named actions, and rules that pair one trigger
 * name with one action name. The ActionRules root and each nested trigger or action type are
 * written with XmlSerializer and read back with it. The readers return a default instance on empty
 * or unreadable input instead of throwing. Equality on every type compares the serialized XML
 * text, so two objects are equal when all their serialized fields match. Rules point at triggers
 * and actions only by Name, and GetTrigger and GetAction resolve those names each time they are
 * asked, which is how ExistVehicleTrigger and ExistIncidentTrigger scan the set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;

using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types.Settings
{
    #region serialization
    /// <summary>
    /// Root of the rule set. XmlSerializer writes its three public BindingList fields as child
    /// elements, and it recognizes the derived trigger and action kinds inside them through the
    /// XmlInclude attributes on TriggerBase and ActionBase. Public field and property names double
    /// as XML element names, so renaming any of them in this file changes the stored format and
    /// stops older XML from filling that member.
    /// </summary>
    [Serializable]
    public class ActionRules
    {
	    #region serial
	    /// <summary>
	    /// Create a new ActionRules from the xml string
	    /// </summary>
	    /// <param name="xmlSettings">xml string to parse</param>
	    /// <returns></returns>
	    public static ActionRules FromXmlStr(string xmlSettings)
	    {
		    try
		    {
			    // Null and empty text both yield a fresh instance with three empty lists, so a
			    // missing setting behaves like an empty rule set.
			    if (xmlSettings==null || xmlSettings=="")
			    {
				    return new ActionRules();
			    }
			    // A new serializer for the root type is built on every call. The XmlInclude
			    // attributes on the nested base classes let it create derived trigger and action
			    // objects from the xsi:type attributes it finds in the list items.
			    XmlSerializer mySerializer = new XmlSerializer(typeof(ActionRules));
			    StringReader sr = new StringReader(xmlSettings);
			    return (ActionRules)mySerializer.Deserialize(sr);
		    }
		    catch
		    {
			    // Any exception during deserialization is swallowed and an empty rule set is
			    // returned, so a caller cannot tell malformed input apart from no input.
			    return new ActionRules();
		    }
	    }

	    /// <summary>
	    /// Create a new ActionRules from the xml file
	    /// </summary>
	    /// <param name="fileName">name of the source file</param>
	    /// <returns></returns>
	    public static ActionRules FromXmlFile(string fileName)
	    {
		    try
		    {
			    // Opening the file happens inside the try, so a missing or unreadable file also
			    // produces an empty rule set rather than an exception.
			    StreamReader sr = new StreamReader(fileName);
			    XmlSerializer mySerializer = new XmlSerializer(typeof(ActionRules));
			    ActionRules settingsBase = (ActionRules)mySerializer.Deserialize(sr);
			    sr.Close();
			    return settingsBase;
		    }
		    catch
		    {
			    return new ActionRules();
		    }
	    }

	    /// <summary>
	    /// Create an xml string from this
	    /// </summary>
	    /// <returns></returns>
	    public string ToXmlString()
	    {
		    // Unlike the readers, this has no try block, so a serialization exception reaches the
		    // caller. It serializes the runtime type, and the resulting string is what the
		    // equality operators below compare.
		    StringWriter sw = new StringWriter();
		    XmlSerializer mySerializer = new XmlSerializer(this.GetType());
		    mySerializer.Serialize(sw, this);
		    return sw.ToString();
	    }

	    /// <summary>
	    /// Create an xml file from this
	    /// </summary>
	    /// <returns></returns>
	    public bool ToXmlFile(string fileName)
	    {
		    try
		    {
			    // StreamWriter creates the file or overwrites an existing one. Any I/O or
			    // serialization exception is turned into a false result instead of being thrown.
			    TextWriter writer = new StreamWriter(fileName);
			    XmlSerializer mySerializer = new XmlSerializer(this.GetType());
			    mySerializer.Serialize(writer, this);
			    writer.Close();
			    return true;
		    }
		    catch
		    {
			    return false;
		    }
	    }
	    #endregion	    
        
        #region operator
        /// <summary>
        /// Value equality through serialization. null == null is true and a single null side is
        /// false. Otherwise both sides are written to XML and the strings are compared, so two rule
        /// sets built separately with the same names, Ids and settings compare equal. Each
        /// comparison serializes the whole rule set twice, so its cost grows with the number of
        /// rules, triggers and actions.
        /// </summary>
        public static bool operator ==(ActionRules a, ActionRules b) 
		{
			if (((object)a != null) && ((object)b == null)) return false;
			if (((object)a == null) && ((object)b != null)) return false;
			if (((object)a == null) && ((object)b == null)) return true;
			return (a.ToXmlString()==b.ToXmlString());
		}
		/// <summary>
		/// Each branch returns the negation of the matching branch in operator ==, so the two
		/// operators always disagree for the same pair of operands.
		/// </summary>
		public static bool operator !=(ActionRules a, ActionRules b) 
		{
			if (((object)a != null) && ((object)b == null)) return true;
			if (((object)a == null) && ((object)b != null)) return true;
			if (((object)a == null) && ((object)b == null)) return false;
			return (a.ToXmlString()!=b.ToXmlString());
		}
		/// <summary>
		/// DBNull.Value is rejected in the same way as null. Any other argument is cast to
		/// ActionRules and compared by XML text, exactly as operator == does for two non-null
		/// operands.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
            if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
            {
                return false;
            }
			return (this.ToXmlString()==((ActionRules)obj).ToXmlString());
		}
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
        #endregion

        #region datas
        /// <summary>
        /// Each rule names a trigger and an action. Both names are looked up in Triggers and
        /// Actions by GetTrigger and GetAction. BindingList raises ListChanged when items are added
        /// or removed, which a bound list control can observe.
        /// </summary>
        public BindingList<ActionRule> Rules =new BindingList<ActionRule>();
        /// <summary>
        /// Can hold any TriggerBase subtype listed in TriggerBase's XmlInclude attributes. Name is
        /// the key that rules refer to, and Id is the value ComputeNewTriggerId scans.
        /// </summary>
        public BindingList<TriggerBase> Triggers =new BindingList<TriggerBase>();
        /// <summary>
        /// Can hold any ActionBase subtype listed in ActionBase's XmlInclude attributes. Name is
        /// the key matched against ActionRule.ActionName, and Id feeds ComputeNewActionId.
        /// </summary>
        public BindingList<ActionBase> Actions =new BindingList<ActionBase>();
        #endregion

        #region tools
        /// <summary>
        /// Linear search by exact, case-sensitive Name using string equality. When several triggers
        /// share a name, the first one in list order wins. A name with no match, including null
        /// when no trigger has a null Name, returns null.
        /// </summary>
        public TriggerBase GetTrigger(string triggerName)
        {
            foreach (TriggerBase trigger in Triggers)
            {
                if (trigger.Name == triggerName)
                {
                    return trigger;
                }
            }
            return null;
        }
        /// <summary>
        /// Same lookup over Actions: exact case-sensitive Name, first match in list order, and null
        /// when nothing matches.
        /// </summary>
        public ActionBase GetAction(string actionName)
        {
            foreach (ActionBase action in Actions)
            {
                if (action.Name == actionName)
                {
                    return action;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns true as soon as any rule, enabled or not, names a trigger that resolves to a
        /// Trigger_Vehicle. The Enabled flag is not consulted. Rules whose TriggerName matches no
        /// trigger are skipped. Any exception raised during the scan produces false.
        /// </summary>
        public bool ExistVehicleTrigger()
        {
            try
            {
                foreach (ActionRule rule in Rules)
                {
                    TriggerBase trigger = GetTrigger(rule.TriggerName);
                    if (trigger != null && trigger.IsVehicleTrigger())
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same scan as ExistVehicleTrigger, but it tests for Trigger_Incident. Disabled rules
        /// still count, and rules that point at a missing trigger are ignored.
        /// </summary>
        public bool ExistIncidentTrigger()
        {
            try
            {
                foreach (ActionRule rule in Rules)
                {
                    TriggerBase trigger = GetTrigger(rule.TriggerName);
                    if (trigger != null && trigger.IsIncidentTrigger())
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns one more than the largest trigger Id, with the running maximum starting at 1, so
        /// the result is at least 2. An empty list gives 2, and Ids 3 and 7 give 8. Ids of 1 or
        /// less, including 0 and negative values, never raise the result.
        /// </summary>
        public int ComputeNewTriggerId()
        {
            int maxId = 1;
            foreach (TriggerBase trigger in Triggers)
            {
                if (trigger.Id > maxId)
                {
                    maxId = trigger.Id;
                }
            }
            return maxId + 1;
        }
        /// <summary>
        /// Same scheme over Actions. Trigger and action Ids are counted separately, so a trigger
        /// and an action can be given the same number.
        /// </summary>
        public int ComputeNewActionId()
        {
            int maxId = 1;
            foreach (ActionBase action in Actions)
            {
                if (action.Id > maxId)
                {
                    maxId = action.Id;
                }
            }
            return maxId + 1;
        }
        #endregion

        #region class actions
        /// <summary>
        /// Common base for every action kind. It carries a notifying Name and Id and the XML
        /// helpers. The XmlInclude list tells XmlSerializer which derived types may appear where an
        /// ActionBase is declared. A new action kind must be added to this list, or XmlSerializer
        /// throws when it serializes an ActionRules that contains one.
        /// </summary>
        [Serializable]
        [XmlInclude(typeof(Action_Email))]
        [XmlInclude(typeof(Action_CommandInhibit))]
        [XmlInclude(typeof(Action_CommandReInitAnalytics))]
        [XmlInclude(typeof(Action_CommandRecordVideoClip))]
        [XmlInclude(typeof(Action_Incident))]
        [XmlInclude(typeof(Action_ModBusOutput))]
        [XmlInclude(typeof(Action_VideoWallSwitch))]
		[XmlInclude(typeof(Action_VMSigns))]
		[XmlInclude(typeof(Action_Ptz))]
		[XmlInclude(typeof(Action_InvertLane))]
        public class ActionBase
        {
            #region serial
            /// <summary>
            /// Create a new ActionBase from the xml string
            /// </summary>
            /// <param name="xmlSettings">xml string to parse</param>
            /// <returns></returns>
            public static ActionBase FromXmlStr(string xmlSettings)
            {
                try
                {
                    // Empty input gives a plain ActionBase, not any of the derived kinds.
                    if (xmlSettings == null || xmlSettings == "")
                    {
                        return new ActionBase();
                    }
                    // The serializer expects a root element named ActionBase. Text made by a
                    // derived type's ToXmlString has that type's element name at its root, so it
                    // fails here and ends in the catch. Use the derived type's own FromXmlStr for
                    // such text.
                    XmlSerializer mySerializer = new XmlSerializer(typeof(ActionBase));
                    StringReader sr = new StringReader(xmlSettings);
                    return (ActionBase)mySerializer.Deserialize(sr);
                }
                catch
                {
                    // Any failure is swallowed and a default ActionBase named "new action" with Id
                    // 0 is returned.
                    return new ActionBase();
                }
            }
            #endregion
            
            #region operator
            /// <summary>
            /// Compares the serialized text of each operand's runtime type. An Action_Email and an
            /// Action_Ptz with the same Name and Id are therefore unequal, because their XML root
            /// elements and fields differ. The overload is picked from the operands' static types,
            /// so two ActionBase-typed references come here even when they point to derived
            /// objects.
            /// </summary>
            public static bool operator ==(ActionBase a, ActionBase b)
            {
                if (((object)a != null) && ((object)b == null)) return false;
                if (((object)a == null) && ((object)b != null)) return false;
                if (((object)a == null) && ((object)b == null)) return true;
                return (a.ToXmlString() == b.ToXmlString());
            }
            /// <summary>
            /// Negation of operator ==, branch by branch, including the null cases.
            /// </summary>
            public static bool operator !=(ActionBase a, ActionBase b)
            {
                if (((object)a != null) && ((object)b == null)) return true;
                if (((object)a == null) && ((object)b != null)) return true;
                if (((object)a == null) && ((object)b == null)) return false;
                return (a.ToXmlString() != b.ToXmlString());
            }
            /// <summary>
            /// The try turns a failed cast into false, for example when the argument is a string.
            /// DBNull.Value is rejected before the cast is attempted.
            /// </summary>
            public override bool Equals(System.Object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return (this.ToXmlString() == ((ActionBase)obj).ToXmlString());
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
            #endregion

            /// <summary>
            /// Property-name constants passed to PropertyChanged, so listeners can compare event
            /// names against them rather than against literal strings.
            /// </summary>
            public const string PROP_Name = "Name";
            private string _name = "new action";
            public string Name
            {
                // The setter raises PropertyChanged on every assignment, even when the new value
                // equals the old one. XmlSerializer assigns through this setter while reading, so
                // deserialization raises the event too, although nothing can be subscribed yet at
                // that point.
                set
                {
                    _name = value;
                    NotifyPropertyChanged(PROP_Name);
                }
                get { return _name; }
            }
            public const string PROP_Id = "Id";
            /// <summary>
            /// Defaults to 0, which is below any value ComputeNewActionId returns.
            /// </summary>
            private int _id;
            public int Id
            {
                set { _id = value; NotifyPropertyChanged(PROP_Id); }
                get { return _id; }
            }
            /// <summary>
            /// List controls bound to Actions display this text. The derived kinds extend it with a
            /// summary of their settings.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }

            #region tools
            /// <summary>
            /// Uses GetType() rather than typeof(ActionBase), so a derived object serializes all of
            /// its own fields under its own root element name. The hiding ToXmlString methods in
            /// the derived classes therefore produce the same text as this one.
            /// </summary>
            public string ToXmlString()
            {
                StringWriter sw = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                mySerializer.Serialize(sw, this);
                return sw.ToString();
            }
            #endregion

            #region INotifyPropertyChanged Members

            /// <summary>
            /// Raised by the Name and Id setters. XmlSerializer does not write events, so
            /// subscribers do not appear in the XML or in the equality comparison.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Does nothing when no handler is attached. Otherwise it passes this object as the
            /// sender and the property name as the event argument.
            /// </summary>
            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            #endregion

        }

        /// <summary>
        /// Email action settings, kept as public fields so that XmlSerializer writes every one of
        /// them. Adding a field changes both the stored XML and what equality compares.
        /// </summary>
        [Serializable]
        public class Action_Email: ActionBase
        {
            #region serial
            /// <summary>
            /// Create a new Action_Email from the xml string
            /// </summary>
            /// <param name="xmlSettings">xml string to parse</param>
            /// <returns></returns>
            new public static Action_Email FromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                    {
                        return new Action_Email();
                    }
                    // Expects XML whose root element is Action_Email, which is what this class's
                    // ToXmlString produces.
                    XmlSerializer mySerializer = new XmlSerializer(typeof(Action_Email));
                    StringReader sr = new StringReader(xmlSettings);
                    return (Action_Email)mySerializer.Deserialize(sr);
                }
                catch
                {
                    // Unreadable text gives a default email action with no recipients and the
                    // default culture.
                    return new Action_Email();
                }
            }
            #endregion
            
            #region operator
            /// <summary>
            /// Chosen when both operands have the static type Action_Email. The check itself is the
            /// same XML text comparison that ActionBase uses.
            /// </summary>
            public static bool operator ==(Action_Email a, Action_Email b)
            {
                if (((object)a != null) && ((object)b == null)) return false;
                if (((object)a == null) && ((object)b != null)) return false;
                if (((object)a == null) && ((object)b == null)) return true;
                return (a.ToXmlString() == b.ToXmlString());
            }
            public static bool operator !=(Action_Email a, Action_Email b)
            {
                if (((object)a != null) && ((object)b == null)) return true;
                if (((object)a == null) && ((object)b != null)) return true;
                if (((object)a == null) && ((object)b == null)) return false;
                return (a.ToXmlString() != b.ToXmlString());
            }
            /// <summary>
            /// A cast failure for an argument of another type, including a different action kind,
            /// lands in the catch and returns false.
            /// </summary>
            public override bool Equals(System.Object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return (this.ToXmlString() == ((Action_Email)obj).ToXmlString());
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
            #endregion

            public string SmtpServer = "";
            public string SmtpUser = "";
            public string SmtpPassword = "";
            public bool Ssl = false;
            public string Sender = "";
			/// <summary>
			/// Initialized to an empty list. XmlSerializer adds the stored recipients to it while
			/// reading.
			/// </summary>
			public List<string> Recipients = new List<string>();
			public string Subject = "";
            public string Body = "";
            public bool Html = true;
            public bool AddPdf = false;
            public bool AddCtxImage = false;
            public List<string> PdfFields = new List<string>();
			/// <summary>
			/// Evaluated each time an instance is constructed. A deserialized action whose XML
			/// lacks a CultureName element keeps the default culture that applied at construction
			/// time.
			/// </summary>
			public string CultureName = Languages.GetDefaultCultureName();
            /// <summary>
            /// Lists the recipients separated by commas with no spaces. For example, Name "alert"
            /// with recipients ops and desk gives "alert (EmailAction : ops,desk)". With no
            /// recipients the text ends "(EmailAction : )".
            /// </summary>
            public override string ToString()
            {
                string strToRet = base.ToString()+" (EmailAction : ";
                // Suppresses the separator before the first recipient only, so commas appear only
                // between entries.
                bool first = true;
                foreach(string recipient in Recipients)
                {
					if (first)
					{
						first = false;
					}
					else
					{
						strToRet += ",";
					}
					strToRet += recipient;
                }
                strToRet += ")";
                return strToRet;
            }

            #region tools
            /// <summary>
            /// Hides ActionBase.ToXmlString with an identical body. Both serialize the runtime
            /// type, so the text does not depend on which of the two is called.
            /// </summary>
            new public string ToXmlString()
            {
                StringWriter sw = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                mySerializer.Serialize(sw, this);
                return sw.ToString();
            }
            #endregion

        }

        /// <summary>
        /// Inhibit command settings. CameraId, LaneId and IncType each sit beside an Auto flag, and
        /// all of them are serialized and compared regardless of the flag's value.
        /// </summary>
        [Serializable]
        public class Action_CommandInhibit: ActionBase
        {
            #region serial
            /// <summary>
            /// Create a new Action_CommandInhibit from the xml string
            /// </summary>
            /// <param name="xmlSettings">xml string to parse</param>
            /// <returns></returns>
            new public static Action_CommandInhibit FromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                    {
                        return new Action_CommandInhibit();
                    }
                    // Reads only XML whose root element is Action_CommandInhibit. Anything else
                    // falls to the catch and yields defaults: Inhibit true, both ids -1, and
                    // IncType from Aid.IncType.NOINCIDENT().
                    XmlSerializer mySerializer = new XmlSerializer(typeof(Action_CommandInhibit));
                    StringReader sr = new StringReader(xmlSettings);
                    return (Action_CommandInhibit)mySerializer.Deserialize(sr);
                }
                catch
                {
                    return new Action_CommandInhibit();
                }
            }
            #endregion
            
            #region operator
            /// <summary>
            /// Static-type overload for two inhibit actions. Null handling matches the ActionBase
            /// operator.
            /// </summary>
            public static bool operator ==(Action_CommandInhibit a, Action_CommandInhibit b)
            {
                if (((object)a != null) && ((object)b == null)) return false;
                if (((object)a == null) && ((object)b != null)) return false;
                if (((object)a == null) && ((object)b == null)) return true;
                return (a.ToXmlString() == b.ToXmlString());
            }
            public static bool operator !=(Action_CommandInhibit a, Action_CommandInhibit b)
            {
                if (((object)a != null) && ((object)b == null)) return true;
                if (((object)a == null) && ((object)b != null)) return true;
                if (((object)a == null) && ((object)b == null)) return false;
                return (a.ToXmlString() != b.ToXmlString());
            }
            /// <summary>
            /// Returns false instead of throwing when the argument is not an Action_CommandInhibit.
            /// </summary>
            public override bool Equals(System.Object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return (this.ToXmlString() == ((Action_CommandInhibit)obj).ToXmlString());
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
            #endregion

            public bool Inhibit = true;

            public bool CameraIdAuto = false;
            public int CameraId=-1;

            public bool LaneIdAuto = false;
            public int LaneId=-1;

            public bool IncTypeAuto = false;
            /// <summary>
            /// A new IncType value is produced by calling NOINCIDENT() for each instance. Its
            /// serialized form takes part in equality.
            /// </summary>
            public Aid.IncType IncType=Aid.IncType.NOINCIDENT();
            /// <summary>
            /// Always prints the explicit CameraId, LaneId and IncType, even when an Auto flag is
            /// set. For example, Name "stop", CameraId 4 and LaneId -1 give "stop (InhibitionAction
            /// :  CId=4 LId=-1 IType=" followed by IncType's text and ")".
            /// </summary>
            public override string ToString()
            {
                string strToRet = base.ToString()+" (InhibitionAction :  CId="+CameraId+" LId="+LaneId+" IType="+IncType;
                strToRet += ")";
                return strToRet;
            }

            #region tools
            new public string ToXmlString()
            {
                StringWriter sw = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                mySerializer.Serialize(sw, this);
                return sw.ToString();
            }
            #endregion

        } 

        /// <summary>
        /// Analytics re-initialisation settings. These hold a list of camera ids instead of the
        /// single CameraId used by the other command actions.
        /// </summary>
        [Serializable]
        public class Action_CommandReInitAnalytics: ActionBase
        {
            #region serial
            /// <summary>
            /// Create a new Action_CommandReInitAnalytics from the xml string
            /// </summary>
            /// <param name="xmlSettings">xml string to parse</param>
            /// <returns></returns>
            new public static Action_CommandReInitAnalytics FromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                    {
                        return new Action_CommandReInitAnalytics();
                    }
                    // Only text rooted at Action_CommandReInitAnalytics is accepted. Other text
                    // yields an instance with an empty CameraIds list.
                    XmlSerializer mySerializer = new XmlSerializer(typeof(Action_CommandReInitAnalytics));
                    StringReader sr = new StringReader(xmlSettings);
                    return (Action_CommandReInitAnalytics)mySerializer.Deserialize(sr);
                }
                catch
                {
                    return new Action_CommandReInitAnalytics();
                }
            }
            #endregion
            
            #region operator
            public static bool operator ==(Action_CommandReInitAnalytics a, Action_CommandReInitAnalytics b)
            {
                if (((object)a != null) && ((object)b == null)) return false;
                if (((object)a == null) && ((object)b != null)) return false;
                if (((object)a == null) && ((object)b == null)) return true;
                return (a.ToXmlString() == b.ToXmlString());
            }
            public static bool operator !=(Action_CommandReInitAnalytics a, Action_CommandReInitAnalytics b)
            {
                if (((object)a != null) && ((object)b == null)) return true;
                if (((object)a == null) && ((object)b != null)) return true;
                if (((object)a == null) && ((object)b == null)) return false;
                return (a.ToXmlString() != b.ToXmlString());
            }
            /// <summary>
            /// Falls back to false for arguments of any other type.
            /// </summary>
            public override bool Equals(System.Object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return (this.ToXmlString() == ((Action_CommandReInitAnalytics)obj).ToXmlString());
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
            #endregion

            public bool CameraIdAuto = false;
            /// <summary>
            /// Starts empty. XmlSerializer appends the stored ids while reading, and ToString
            /// formats them through ListTools.IntListToString.
            /// </summary>
            public List<int> CameraIds=new List<int>();
            public override string ToString()
            {
                // The formatted camera list is printed whatever CameraIdAuto holds.
                string strToRet = base.ToString()+" (ReInitAnalyticsAction :  CIds="+Ralvero.Core.Types.Base.ListTools.IntListToString(this.CameraIds);
                strToRet += ")";
                return strToRet;
            }

            #region tools
            new public string ToXmlString()
            {
                StringWriter sw = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                mySerializer.Serialize(sw, this);
                return sw.ToString();
            }
            #endregion
        }
        /// <summary>
        /// Video clip recording settings. The camera and incident type each come with an Auto flag,
        /// and DurationSec defaults to 60.
        /// </summary>
        [Serializable]
        public class Action_CommandRecordVideoClip: ActionBase
        {
            #region serial
            /// <summary>
            /// Create a new Action_CommandRecordVideoClip from the xml string
            /// </summary>
            /// <param name="xmlSettings">xml string to parse</param>
            /// <returns></returns>
            new public static Action_CommandRecordVideoClip FromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                    {
                        return new Action_CommandRecordVideoClip();
                    }
                    // Accepts only text rooted at Action_CommandRecordVideoClip. Anything else
                    // yields defaults, including a DurationSec of 60.
                    XmlSerializer mySerializer = new XmlSerializer(typeof(Action_CommandRecordVideoClip));
                    StringReader sr = new StringReader(xmlSettings);
                    return (Action_CommandRecordVideoClip)mySerializer.Deserialize(sr);
                }
                catch
                {
                    return new Action_CommandRecordVideoClip();
                }
            }
            #endregion
            
            #region operator
            public static bool operator ==(Action_CommandRecordVideoClip a, Action_CommandRecordVideoClip b)
            {
                if (((object)a != null) && ((object)b == null)) return false;
                if (((object)a == null) && ((object)b != null)) return false;
                if (((object)a == null) && ((object)b == null)) return true;
                return (a.ToXmlString() == b.ToXmlString());
            }
            public static bool operator !=(Action_CommandRecordVideoClip a, Action_CommandRecordVideoClip b)
            {
                if (((object)a != null) && ((object)b == null)) return true;
                if (((object)a == null) && ((object)b != null)) return true;
                if (((object)a == null) && ((object)b == null)) return false;
                return (a.ToXmlString() != b.ToXmlString());
            }
            /// <summary>
            /// A mismatched argument type gives false through the catch.
            /// </summary>
            public override bool Equals(System.Object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return (this.ToXmlString() == ((Action_CommandRecordVideoClip)obj).ToXmlString());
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
            #endregion

            public bool CameraIdAuto = false;
            public int CameraId=-1;

            public bool IncTypeAuto = false;
            public Aid.IncType IncType=Aid.IncType.NOINCIDENT();
            public int DurationSec=60;

            /// <summary>
            /// For example, Name "clip", CameraId 2 and the default 60 seconds give "clip
            /// (RecordVideoClipAction :  CId=2 Type=" followed by IncType's text and "
            /// Duration=60)".
            /// </summary>
            public override string ToString()
            {
                string strToRet = base.ToString()+" (RecordVideoClipAction :  CId="+CameraId+" Type="+IncType+" Duration="+DurationSec;
                strToRet += ")";
                return strToRet;
            }

            #region tools
            new public string ToXmlString()
            {
                StringWriter sw = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                mySerializer.Serialize(sw, this);
                return sw.ToString();
            }
            #endregion
        } 

        /// <summary>
        /// Incident action settings. Start and StopOldest choose a mode, StopAll is derived from
        /// them, and the camera, lane and type settings each have an Auto flag.
        /// </summary>
        [Serializable]
        public class Action_Incident: ActionBase
        {
            #region serial
            /// <summary>
            /// Create a new Action_Incident from the xml string
            /// </summary>
            /// <param name="xmlSettings">xml string to parse</param>
            /// <returns></returns>
            new public static Action_Incident FromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                    {
                        return new Action_Incident();
                    }
                    // Accepts only text rooted at Action_Incident. Anything else yields defaults:
                    // Start true, ApproveIncident true, and all numeric settings -1.
                    XmlSerializer mySerializer = new XmlSerializer(typeof(Action_Incident));
                    StringReader sr = new StringReader(xmlSettings);
                    return (Action_Incident)mySerializer.Deserialize(sr);
                }
                catch
                {
                    return new Action_Incident();
                }
            }
            #endregion
            
            #region operator
            public static bool operator ==(Action_Incident a, Action_Incident b)
            {
                if (((object)a != null) && ((object)b == null)) return false;
                if (((object)a == null) && ((object)b != null)) return false;
                if (((object)a == null) && ((object)b == null)) return true;
                return (a.ToXmlString() == b.ToXmlString());
            }
            public static bool operator !=(Action_Incident a, Action_Incident b)
            {
                if (((object)a != null) && ((object)b == null)) return true;
                if (((object)a == null) && ((object)b != null)) return true;
                if (((object)a == null) && ((object)b == null)) return false;
                return (a.ToXmlString() != b.ToXmlString());
            }
            /// <summary>
            /// Arguments of any other type produce false instead of an exception.
            /// </summary>
            public override bool Equals(System.Object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return (this.ToXmlString() == ((Action_Incident)obj).ToXmlString());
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
            #endregion

            public bool Start = true;
            public bool StopOldest = false;
            /// <summary>
            /// Computed, not stored: true only when both Start and StopOldest are false. Start true
            /// gives false whatever StopOldest holds, Start false with StopOldest true gives false,
            /// and both false give true. As a get-only property it is not written by XmlSerializer,
            /// so it plays no part in equality.
            /// </summary>
            public bool StopAll
            {
                get
                {
                    return !(Start || StopOldest);
                }
            }
            public bool CameraIdAuto = false;
            public int CameraId=-1;

            public bool LaneIdAuto = false;
            public int LaneId=-1;

            public bool IncTypeAuto = false;
            public Aid.IncType IncType=Aid.IncType.NOINCIDENT();

            /// <summary>
            /// Defaults to -1 and is serialized as a plain int.
            /// </summary>
            public int MaxIncidentDurationSec=-1;
            /// <summary>
            /// Starts empty. XmlSerializer writes it as a list of strings.
            /// </summary>
            public List<string> UnicityProperties=new List<string>();
            public bool ApproveIncident=true;
            public bool FilterIncident=false;
            /// <summary>
            /// Shows "Auto" in place of the number when an Auto flag is set. For example,
            /// CameraIdAuto true, LaneIdAuto false and LaneId 2 give " CId=Auto LId=2 IType="
            /// followed by the type and ")". IncType is printed even when IncTypeAuto is set.
            /// </summary>
            public override string ToString()
            {
                string strToRet = base.ToString()+" (IncidentAction :";
                if (CameraIdAuto)
                {
                    strToRet += " CId=Auto";
                }
                else
                {
                    strToRet += " CId="+CameraId;
                }
                if (LaneIdAuto)
                {
                    strToRet += " LId=Auto";
                }
                else
                {
                    strToRet += " LId="+LaneId;
                }
                strToRet += " IType="+IncType;
                strToRet += ")";
                return strToRet;
            }

            #region tools
            new public string ToXmlString()
            {
                StringWriter sw = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                mySerializer.Serialize(sw, this);
                return sw.ToString();
            }
            #endregion
        } 

        /// <summary>
        /// Settings for a Modbus write to a slave. WriteFunction selects which of CoilToWrite and
        /// RegisterBitToWrite applies.
        /// </summary>
        [Serializable]
        public class Action_ModBusOutput: ActionBase
        {
            #region serial
            /// <summary>
            /// Create a new Action_ModBusOutput from the xml string
            /// </summary>
            /// <param name="xmlSettings">xml string to parse</param>
            /// <returns></returns>
            new public static Action_ModBusOutput FromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                    {
                        return new Action_ModBusOutput();
                    }
                    // Accepts only text rooted at Action_ModBusOutput. Anything else yields the
                    // defaults listed on the fields below.
                    XmlSerializer mySerializer = new XmlSerializer(typeof(Action_ModBusOutput));
                    StringReader sr = new StringReader(xmlSettings);
                    return (Action_ModBusOutput)mySerializer.Deserialize(sr);
                }
                catch
                {
                    return new Action_ModBusOutput();
                }
            }
            #endregion
            
            #region operator
            public static bool operator ==(Action_ModBusOutput a, Action_ModBusOutput b)
            {
                if (((object)a != null) && ((object)b == null)) return false;
                if (((object)a == null) && ((object)b != null)) return false;
                if (((object)a == null) && ((object)b == null)) return true;
                return (a.ToXmlString() == b.ToXmlString());
            }
            public static bool operator !=(Action_ModBusOutput a, Action_ModBusOutput b)
            {
                if (((object)a != null) && ((object)b == null)) return true;
                if (((object)a == null) && ((object)b != null)) return true;
                if (((object)a == null) && ((object)b == null)) return false;
                return (a.ToXmlString() != b.ToXmlString());
            }
            /// <summary>
            /// Returns false for arguments that are not Action_ModBusOutput.
            /// </summary>
            public override bool Equals(System.Object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return (this.ToXmlString() == ((Action_ModBusOutput)obj).ToXmlString());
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
            #endregion

            /// <summary>
            /// Count equals the number of members declared before it, 2, and is not a write
            /// function itself.
            /// </summary>
            public enum EWriteFunction
            {
                WriteCoil=0,
                WriteRegister=1,
                Count=2
            }
            /// <summary>
            /// XmlSerializer stores the enum by member name, so renaming a member makes older XML
            /// fail to load and fall back to defaults.
            /// </summary>
            public EWriteFunction WriteFunction = EWriteFunction.WriteCoil;
            public string SlaveIp= "127.0.0.1";		//of the modbus slave machine
            public int Port=502;    // modbus server port listening
            public int SlaveId=1;   //modbus id to read/write
            public int Address=1;   //register or coil address
            public bool CoilToWrite=true;   //force to Write this State in case of WriteFunction=WriteCoil
            public int RegisterBitToWrite=0;//force to Write this Bit+128 value  in case of WriteFunction=WriteRegister
            /// <summary>
            /// Prints only the connection target. WriteFunction and the value to write are not
            /// shown, although they still take part in equality through the XML.
            /// </summary>
            public override string ToString()
            {
                string strToRet = base.ToString()+" (OutputModBusAction :  Ip="+SlaveIp+" Port="+Port+" SlId="+SlaveId+" Add="+Address;
                strToRet += ")";
                return strToRet;
            }

            #region tools
            new public string ToXmlString()
            {
                StringWriter sw = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                mySerializer.Serialize(sw, this);
                return sw.ToString();
            }
            #endregion
        } 

        /// <summary>
        /// Settings for switching a video wall monitor. BlackStream, StreamNameAuto and the two
        /// stream names compete for what ToString reports.
        /// </summary>
        [Serializable]
        public class Action_VideoWallSwitch: ActionBase
        {
            #region serial
            /// <summary>
            /// Create a new Action_VideoWallSwitch from the xml string
            /// </summary>
            /// <param name="xmlSettings">xml string to parse</param>
            /// <returns></returns>
            new public static Action_VideoWallSwitch FromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                    {
                        return new Action_VideoWallSwitch();
                    }
                    // Accepts only text rooted at Action_VideoWallSwitch. Anything else yields
                    // wall 1, monitor 1 and BlackStream true.
                    XmlSerializer mySerializer = new XmlSerializer(typeof(Action_VideoWallSwitch));
                    StringReader sr = new StringReader(xmlSettings);
                    return (Action_VideoWallSwitch)mySerializer.Deserialize(sr);
                }
                catch
                {
                    return new Action_VideoWallSwitch();
                }
            }
            #endregion
            
            #region operator
            public static bool operator ==(Action_VideoWallSwitch a, Action_VideoWallSwitch b)
            {
                if (((object)a != null) && ((object)b == null)) return false;
                if (((object)a == null) && ((object)b != null)) return false;
                if (((object)a == null) && ((object)b == null)) return true;
                return (a.ToXmlString() == b.ToXmlString());
            }
            public static bool operator !=(Action_VideoWallSwitch a, Action_VideoWallSwitch b)
            {
                if (((object)a != null) && ((object)b == null)) return true;
                if (((object)a == null) && ((object)b != null)) return true;
                if (((object)a == null) && ((object)b == null)) return false;
                return (a.ToXmlString() != b.ToXmlString());
            }
            /// <summary>
            /// Returns false for arguments of any other type.
            /// </summary>
            public override bool Equals(System.Object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return (this.ToXmlString() == ((Action_VideoWallSwitch)obj).ToXmlString());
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
            #endregion

            public int WallId=1;
            public int MonitorId=1;
            /// <summary>
            /// Defaults to true, so a new switch action reports Black until it is cleared.
            /// </summary>
            public bool BlackStream=true;

            public bool StreamNameAuto=false;
            public string LiveStreamName="";
            public string CyclicalStreamName="";

            /// <summary>
            /// Appends one stream description, chosen in the order BlackStream, StreamNameAuto,
            /// LiveStreamName, CyclicalStreamName. For example, WallId 2, MonitorId 5, both flags
            /// false and LiveStreamName "cam1" end with " WallId=2 MonId=5 LiveStream=cam1)". With
            /// both flags false and both names empty, nothing is added before the closing
            /// parenthesis.
            /// </summary>
            public override string ToString()
            {
                string strToRet = base.ToString()+" (WideoWallSwitchAction :  WallId="+WallId+" MonId="+MonitorId;
                if (BlackStream)
                {
                    strToRet += " Black";
                }
                else if (StreamNameAuto)
                {
                    strToRet += " Stream From Trigger";
                }
                else if (LiveStreamName!="")
                {
                    strToRet += " LiveStream="+LiveStreamName;
                }
                else if (CyclicalStreamName!="")
                {
                    strToRet += " CyclicalStream="+CyclicalStreamName;
                }
                strToRet += ")";
                return strToRet;
            }

            #region tools
            new public string ToXmlString()
            {
                StringWriter sw = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                mySerializer.Serialize(sw, this);
                return sw.ToString();
            }
            #endregion
        } 
		/// <summary>
		/// PTZ preset action. It holds a camera id with an Auto flag and a preset number that
		/// defaults to 0.
		/// </summary>
		[Serializable]
		public class Action_Ptz: ActionBase
		{
			#region serial
			/// <summary>
			/// Create a new Action_Ptz from the xml string
			/// </summary>
			/// <param name="xmlSettings">xml string to parse</param>
			/// <returns></returns>
			new public static Action_Ptz FromXmlStr(string xmlSettings)
			{
				try
				{
					if (xmlSettings == null || xmlSettings == "")
					{
						return new Action_Ptz();
					}
					// Accepts only text rooted at Action_Ptz. Anything else yields CameraId -1 and
					// PresetId 0.
					XmlSerializer mySerializer = new XmlSerializer(typeof(Action_Ptz));
					StringReader sr = new StringReader(xmlSettings);
					return (Action_Ptz)mySerializer.Deserialize(sr);
				}
				catch
				{
					return new Action_Ptz();
				}
			}
			#endregion
            
			#region operator
			public static bool operator ==(Action_Ptz a, Action_Ptz b)
			{
				if (((object)a != null) && ((object)b == null)) return false;
				if (((object)a == null) && ((object)b != null)) return false;
				if (((object)a == null) && ((object)b == null)) return true;
				return (a.ToXmlString() == b.ToXmlString());
			}
			public static bool operator !=(Action_Ptz a, Action_Ptz b)
			{
				if (((object)a != null) && ((object)b == null)) return true;
				if (((object)a == null) && ((object)b != null)) return true;
				if (((object)a == null) && ((object)b == null)) return false;
				return (a.ToXmlString() != b.ToXmlString());
			}
			/// <summary>
			/// Arguments of any other type give false.
			/// </summary>
			public override bool Equals(System.Object obj)
			{
				try
				{
					if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
					{
						return false;
					}
					return (this.ToXmlString() == ((Action_Ptz)obj).ToXmlString());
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
			#endregion

			public bool CameraIdAuto = false;
			public int CameraId=-1;

			public int PresetId=0;
            
			/// <summary>
			/// Prints only PresetId. For example, Name "home" and PresetId 3 give "home (PtzAction
			/// :  PresetId=3)". The camera settings are not shown.
			/// </summary>
			public override string ToString()
			{
				string strToRet = base.ToString()+" (PtzAction :  PresetId="+PresetId+")" ;
				return strToRet;
			}

			#region tools
			new public string ToXmlString()
			{
				StringWriter sw = new StringWriter();
				XmlSerializer mySerializer = new XmlSerializer(this.GetType());
				mySerializer.Serialize(sw, this);
				return sw.ToString();
			}
			#endregion
		} 
		
		/// <summary>
		/// Lane inversion settings. Five boolean flags, a CameraId and a list of lane ids are all
		/// serialized and compared.
		/// </summary>
		[Serializable]
		public class Action_InvertLane: ActionBase
		{
			#region serial
			/// <summary>
			/// Create a new Action_InvertLane from the xml string
			/// </summary>
			/// <param name="xmlSettings">xml string to parse</param>
			/// <returns></returns>
			new public static Action_InvertLane FromXmlStr(string xmlSettings)
			{
				try
				{
					if (xmlSettings == null || xmlSettings == "")
					{
						return new Action_InvertLane();
					}
					// Accepts only text rooted at Action_InvertLane. Anything else yields all
					// flags false, CameraId -1 and an empty LanesIDs list.
					XmlSerializer mySerializer = new XmlSerializer(typeof(Action_InvertLane));
					StringReader sr = new StringReader(xmlSettings);
					return (Action_InvertLane)mySerializer.Deserialize(sr);
				}
				catch
				{
					return new Action_InvertLane();
				}
			}
            #endregion
            
            #region operator
			public static bool operator ==(Action_InvertLane a, Action_InvertLane b)
			{
				if (((object)a != null) && ((object)b == null)) return false;
				if (((object)a == null) && ((object)b != null)) return false;
				if (((object)a == null) && ((object)b == null)) return true;
				return (a.ToXmlString() == b.ToXmlString());
			}
			public static bool operator !=(Action_InvertLane a, Action_InvertLane b)
			{
				if (((object)a != null) && ((object)b == null)) return true;
				if (((object)a == null) && ((object)b != null)) return true;
				if (((object)a == null) && ((object)b == null)) return false;
				return (a.ToXmlString() != b.ToXmlString());
			}
			/// <summary>
			/// A mismatched argument type ends in the catch and gives false.
			/// </summary>
			public override bool Equals(System.Object obj)
			{
				try
				{
					if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
					{
						return false;
					}
					return (this.ToXmlString() == ((Action_InvertLane)obj).ToXmlString());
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
			#endregion

			public bool CameraIdAuto = false;
			public bool LaneIdAuto = false;
			public bool LaneAll = false;
			public bool DirectionNormal = false;
			public bool LaneSpecificID  = false;
			public int CameraId=-1;
			/// <summary>
			/// Starts empty and is filled by XmlSerializer while reading. ToString does not print
			/// it.
			/// </summary>
			public List<int> LanesIDs=new List<int>();

			/// <summary>
			/// The camera part shows "Auto" or the number. The lane part appears only as "
			/// LId=Auto" when LaneIdAuto is set; otherwise nothing about lanes is printed. For
			/// example, CameraId 7 with LaneIdAuto false gives " CId=7)".
			/// </summary>
			public override string ToString()
			{
				string strToRet = base.ToString()+" (InvertLaneAction :";
				if (CameraIdAuto)
				{
					strToRet += " CId=Auto";
				}
				else
				{
					strToRet += " CId="+CameraId;
				}
				if (LaneIdAuto)
				{
					strToRet += " LId=Auto";
				}

				strToRet += ")";
				return strToRet;
			}

			#region tools
			new public string ToXmlString()
			{
				StringWriter sw = new StringWriter();
				XmlSerializer mySerializer = new XmlSerializer(this.GetType());
				mySerializer.Serialize(sw, this);
				return sw.ToString();
			}
			#endregion
		} 

		/// <summary>
		/// Variable message sign action. It holds the equipment address and the message to send,
		/// both serialized as nested objects.
		/// </summary>
		[Serializable]
		public class Action_VMSigns: ActionBase
		{
			#region serial
			/// <summary>
			/// Create a new Action_VMSigns from the xml string
			/// </summary>
			/// <param name="xmlSettings">xml string to parse</param>
			/// <returns></returns>
			new public static Action_VMSigns FromXmlStr(string xmlSettings)
			{
				try
				{
					if (xmlSettings == null || xmlSettings == "")
					{
						return new Action_VMSigns();
					}
					// Accepts only text rooted at Action_VMSigns. Anything else yields a fresh
					// EqtAddress and Msg.
					XmlSerializer mySerializer = new XmlSerializer(typeof(Action_VMSigns));
					StringReader sr = new StringReader(xmlSettings);
					return (Action_VMSigns)mySerializer.Deserialize(sr);
				}
				catch
				{
					return new Action_VMSigns();
				}
			}
			#endregion
            
			#region operator
			public static bool operator ==(Action_VMSigns a, Action_VMSigns b)
			{
				if (((object)a != null) && ((object)b == null)) return false;
				if (((object)a == null) && ((object)b != null)) return false;
				if (((object)a == null) && ((object)b == null)) return true;
				return (a.ToXmlString() == b.ToXmlString());
			}
			public static bool operator !=(Action_VMSigns a, Action_VMSigns b)
			{
				if (((object)a != null) && ((object)b == null)) return true;
				if (((object)a == null) && ((object)b != null)) return true;
				if (((object)a == null) && ((object)b == null)) return false;
				return (a.ToXmlString() != b.ToXmlString());
			}
			/// <summary>
			/// Returns false for arguments of any other type.
			/// </summary>
			public override bool Equals(System.Object obj)
			{
				try
				{
					if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
					{
						return false;
					}
					return (this.ToXmlString() == ((Action_VMSigns)obj).ToXmlString());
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
			#endregion

			/// <summary>
			/// The field name is used as the XML element name as written, so changing its spelling
			/// stops previously saved addresses from loading into it.
			/// </summary>
			public Ralvero.Core.Types.Equipment.EqtAddress EqtIpAdrress=new Ralvero.Core.Types.Equipment.EqtAddress();

			public Ralvero.Core.Types.Equipment.Settings.SettingsVMSigns.Msg Message =new Ralvero.Core.Types.Equipment.Settings.SettingsVMSigns.Msg();

			/// <summary>
			/// Appends the address through its own string conversion, then Message.Category and
			/// Message.Name joined by a dot.
			/// </summary>
			public override string ToString()
			{
				string strToRet = base.ToString()+" (Action_VMSigns :";

				strToRet += " Ip="+EqtIpAdrress+" Msg="+Message.Category+"."+Message.Name;

				strToRet += ")";
				return strToRet;
			}
            
			#region tools
			new public string ToXmlString()
			{
				StringWriter sw = new StringWriter();
				XmlSerializer mySerializer = new XmlSerializer(this.GetType());
				mySerializer.Serialize(sw, this);
				return sw.ToString();
			}
			#endregion

		} 
		#endregion

        #region class triggers
        /// <summary>
        /// Common base for every trigger kind. It carries a notifying Name and Id, a TriggerType,
        /// exact-type tests and the XML helpers. The XmlInclude list must name each derived trigger
        /// kind, or XmlSerializer throws when it writes a rule set that contains one.
        /// </summary>
        [Serializable]
        [XmlInclude(typeof(Trigger_Incident))]
        [XmlInclude(typeof(Trigger_Vehicle))]
        [XmlInclude(typeof(Trigger_ModBusInput))]
        public class TriggerBase
        {
            #region serial
            /// <summary>
            /// Create a new TriggerBase from the xml string
            /// </summary>
            /// <param name="xmlSettings">xml string to parse</param>
            /// <returns></returns>
            public static TriggerBase FromXmlStr(string xmlSettings)
            {
                try
                {
                    // Empty input gives a plain TriggerBase, not a derived kind.
                    if (xmlSettings == null || xmlSettings == "")
                    {
                        return new TriggerBase();
                    }
                    // Expects a root element named TriggerBase. Text made by a derived trigger's
                    // ToXmlString therefore fails and ends in the catch, so use that trigger's own
                    // FromXmlStr instead.
                    XmlSerializer mySerializer = new XmlSerializer(typeof(TriggerBase));
                    StringReader sr = new StringReader(xmlSettings);
                    return (TriggerBase)mySerializer.Deserialize(sr);
                }
                catch
                {
                    // Any failure returns a default trigger named "new trigger".
                    return new TriggerBase();
                }
            }
            #endregion
            
            #region operator
            /// <summary>
            /// Compares the runtime types' XML, so triggers of different kinds are never equal,
            /// even with the same Name and Id.
            /// </summary>
            public static bool operator ==(TriggerBase a, TriggerBase b)
            {
                if (((object)a != null) && ((object)b == null)) return false;
                if (((object)a == null) && ((object)b != null)) return false;
                if (((object)a == null) && ((object)b == null)) return true;
                return (a.ToXmlString() == b.ToXmlString());
            }
            public static bool operator !=(TriggerBase a, TriggerBase b)
            {
                if (((object)a != null) && ((object)b == null)) return true;
                if (((object)a == null) && ((object)b != null)) return true;
                if (((object)a == null) && ((object)b == null)) return false;
                return (a.ToXmlString() != b.ToXmlString());
            }
            /// <summary>
            /// A failed cast for an argument that is not a TriggerBase returns false.
            /// </summary>
            public override bool Equals(System.Object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return (this.ToXmlString() == ((TriggerBase)obj).ToXmlString());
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
            #endregion

            public const string PROP_Name = "Name";
            private string _name = "new trigger";
            public string Name
            {
                set
                {
                    // Raises PropertyChanged on every assignment. Rules that hold the old name are
                    // not updated, so they stop resolving through GetTrigger.
                    _name = value;
                    NotifyPropertyChanged(PROP_Name);
                }
                get { return _name; }
            }
            public const string PROP_Id = "Id";
            private int _id;
            /// <summary>
            /// Defaults to 0, below any value ComputeNewTriggerId returns.
            /// </summary>
            public int Id
            {
                set { _id = value; NotifyPropertyChanged(PROP_Id); }
                get { return _id; }
            }
            public override string ToString()
            {
                return Name;
            }
			/// <summary>
			/// Exact type match through GetType(), so a class derived from Trigger_Incident would
			/// not count. A temporary Trigger_Incident is constructed only to get its Type, which
			/// means each call allocates an object.
			/// </summary>
			public bool IsIncidentTrigger()
			{
				bool ret = false;
				if (this.GetType() == (new Trigger_Incident()).GetType()) ret = true;
				return ret;
			}
			/// <summary>
			/// Exact-type test for Trigger_Vehicle, used by ExistVehicleTrigger. It allocates a
			/// temporary Trigger_Vehicle on each call.
			/// </summary>
			public bool IsVehicleTrigger()
			{
				bool ret = false;
				if (this.GetType() == (new Trigger_Vehicle()).GetType()) ret = true;
				return ret;
			}
			/// <summary>
			/// Exact-type test for Trigger_ModBusInput. It works the same way as the other two
			/// tests.
			/// </summary>
			public bool IsModBusInputTrigger()
			{
				bool ret = false;
				if (this.GetType() == (new Trigger_ModBusInput()).GetType()) ret = true;
				return ret;
			}
			
            /// <summary>
            /// Count is 4, the number of members declared before it, and is not a trigger type
            /// itself.
            /// </summary>
            public enum ETriggerType
			{
				RizingEdge,
				FallingEdge,
				HighLevel,
				LowLevel,
				Count
			}
			/// <summary>
			/// Has no initializer, so a new trigger holds RizingEdge, the enum's zero value. It is
			/// serialized for every trigger kind.
			/// </summary>
			public ETriggerType TriggerType;

            public const string PROP_Detail = "Detail";
            /// <summary>
            /// Read-only and computed from the virtual ToString, so it shows the derived kind's
            /// summary. NotifyPropertyChanged is private and is called only with PROP_Name and
            /// PROP_Id, so no notification ever carries PROP_Detail.
            /// </summary>
            public string Detail
            {
                get
                {
                    return this.ToString();
                }
            }
            #region tools
            /// <summary>
            /// Serializes the runtime type, so the derived classes' hiding versions produce the
            /// same text as this one.
            /// </summary>
            public string ToXmlString()
            {
                StringWriter sw = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                mySerializer.Serialize(sw, this);
                return sw.ToString();
            }
            #endregion

            #region INotifyPropertyChanged Members

            /// <summary>
            /// Raised by the Name and Id setters only. It is not written to XML.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            #endregion

        }

        /// <summary>
        /// Incident trigger. It holds lists of incident types, lane ids and camera ids, plus a
        /// minimum duration and a flag for filtered incidents.
        /// </summary>
        [Serializable]
        public class Trigger_Incident: TriggerBase
        {
            #region serial
            /// <summary>
            /// Create a new Trigger_Incident from the xml string
            /// </summary>
            /// <param name="xmlSettings">xml string to parse</param>
            /// <returns></returns>
             new public static Trigger_Incident FromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                    {
                        return new Trigger_Incident();
                    }
                    // Accepts only text rooted at Trigger_Incident. Anything else yields empty
                    // lists and MinIncDurationSec -1.
                    XmlSerializer mySerializer = new XmlSerializer(typeof(Trigger_Incident));
                    StringReader sr = new StringReader(xmlSettings);
                    return (Trigger_Incident)mySerializer.Deserialize(sr);
                }
                catch
                {
                    return new Trigger_Incident();
                }
            }
            #endregion
            
            #region operator
            public static bool operator ==(Trigger_Incident a, Trigger_Incident b)
            {
                if (((object)a != null) && ((object)b == null)) return false;
                if (((object)a == null) && ((object)b != null)) return false;
                if (((object)a == null) && ((object)b == null)) return true;
                return (a.ToXmlString() == b.ToXmlString());
            }
            public static bool operator !=(Trigger_Incident a, Trigger_Incident b)
            {
                if (((object)a != null) && ((object)b == null)) return true;
                if (((object)a == null) && ((object)b != null)) return true;
                if (((object)a == null) && ((object)b == null)) return false;
                return (a.ToXmlString() != b.ToXmlString());
            }
            /// <summary>
            /// Returns false for arguments that are not Trigger_Incident.
            /// </summary>
            public override bool Equals(System.Object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return (this.ToXmlString() == ((Trigger_Incident)obj).ToXmlString());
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
            #endregion

            public List<Aid.IncType> IncTypes = new List<Aid.IncType>();
			public List<int> LaneIds=new List<int>();
			public List<CameraId> CameraIdList = new List<CameraId>();
			/// <summary>
			/// Builds a new list from CameraIdList on every read, so adding to the returned list
			/// does not change CameraIdList.
			/// </summary>
			public List<int> CameraIdListInt
			{
				get
				{
					List<int> ret = new List<int>();
					foreach (CameraId c in CameraIdList)
					{
						ret.Add(c.cameraId);
					}
					return ret;
				}
			}
			public int MinIncDurationSec=-1;
			public bool TriggerFilteredIncidents = false;
            /// <summary>
            /// Prints the formatted camera ids, then the incident types with a single space before
            /// the first and commas between the rest. For example, Name "t1" with types A and B
            /// gives "t1 (IncTrigger : " plus the camera list, then " A,B)".
            /// </summary>
            public override string ToString()
            {
                string strToRet = base.ToString()+" (IncTrigger : "+Ralvero.Core.Types.Base.ListTools.IntListToString(this.CameraIdListInt);
                bool first=true;
                foreach(Aid.IncType type in IncTypes)
                {
                    if (first)
                    {
                        first = false;
                        strToRet += " ";
                    }
                    else
                    {
                        strToRet += ",";
                    }
                    strToRet += type.ToString();
                }
                strToRet += ")";
                return strToRet;
            }
            #region tools
            new public string ToXmlString()
            {
                StringWriter sw = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                mySerializer.Serialize(sw, this);
                return sw.ToString();
            }
            #endregion
        } 
        /// <summary>
        /// Vehicle trigger. It holds confidence thresholds, speed bounds, headway, classification,
        /// camera and lane lists, direction, and two plate list flags.
        /// </summary>
        [Serializable]
        public class Trigger_Vehicle: TriggerBase
        {
            #region serial
            /// <summary>
            /// Create a new Trigger_Vehicle from the xml string
            /// </summary>
            /// <param name="xmlSettings">xml string to parse</param>
            /// <returns></returns>
            new public static Trigger_Vehicle FromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                    {
                        return new Trigger_Vehicle();
                    }
                    // Accepts only text rooted at Trigger_Vehicle. Anything else yields
                    // PlateMinConfidence 80 and -1 for the other thresholds.
                    XmlSerializer mySerializer = new XmlSerializer(typeof(Trigger_Vehicle));
                    StringReader sr = new StringReader(xmlSettings);
                    return (Trigger_Vehicle)mySerializer.Deserialize(sr);
                }
                catch
                {
                    return new Trigger_Vehicle();
                }
            }
            #endregion
            
            #region operator
            public static bool operator ==(Trigger_Vehicle a, Trigger_Vehicle b)
            {
                if (((object)a != null) && ((object)b == null)) return false;
                if (((object)a == null) && ((object)b != null)) return false;
                if (((object)a == null) && ((object)b == null)) return true;
                return (a.ToXmlString() == b.ToXmlString());
            }
            public static bool operator !=(Trigger_Vehicle a, Trigger_Vehicle b)
            {
                if (((object)a != null) && ((object)b == null)) return true;
                if (((object)a == null) && ((object)b != null)) return true;
                if (((object)a == null) && ((object)b == null)) return false;
                return (a.ToXmlString() != b.ToXmlString());
            }
            /// <summary>
            /// Arguments of any other type give false.
            /// </summary>
            public override bool Equals(System.Object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return (this.ToXmlString() == ((Trigger_Vehicle)obj).ToXmlString());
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
            #endregion
            
            /// <summary>
            /// Starts at 80, while the other numeric settings start at -1.
            /// </summary>
            public int PlateMinConfidence=80;
            public int HazMatMinConfidence=-1;
			public int ClassificationMinConfidence=-1;
			public int SpeedUnderKmh=-1;
			public int SpeedOverKmh=-1;
			public int MinHeadwaySec=-1;

			public Ralvero.Core.Types.Classification.Classification Classification = Ralvero.Core.Types.Classification.Classification.NA();
			public List<CameraId> CameraIdList = new List<CameraId>();
			/// <summary>
			/// Same projection as in Trigger_Incident: a new list of ints is built on each read.
			/// </summary>
			public List<int> CameraIdListInt
			{
				get
				{
					List<int> ret = new List<int>();
					foreach (CameraId c in CameraIdList)
					{
						ret.Add(c.cameraId);
					}
					return ret;
				}
			}
			public List<int> LaneIds=new List<int>();
			public Ralvero.Core.Types.Mask.Direction Direction = Ralvero.Core.Types.Mask.Direction.NA();
			public bool PlateInBlackList=false;
			public bool PlateNotInWhiteList=false;
            /// <summary>
            /// Prints only the camera list and the two confidence thresholds. For example, a
            /// default trigger named "veh" gives "veh (VehTrigger : " plus the formatted empty
            /// list, then " PlateMinConfidence=80 HazMatMinConfidence=-1)".
            /// </summary>
            public override string ToString()
            {
                string strToRet = base.ToString()+" (VehTrigger : "+Ralvero.Core.Types.Base.ListTools.IntListToString(this.CameraIdListInt);
                strToRet += " PlateMinConfidence="+PlateMinConfidence+" HazMatMinConfidence="+HazMatMinConfidence;
                strToRet += ")";
                return strToRet;
            }
            #region tools
            new public string ToXmlString()
            {
                StringWriter sw = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                mySerializer.Serialize(sw, this);
                return sw.ToString();
            }
            #endregion
		}

		/// <summary>
		/// Modbus input trigger. It holds the read function, slave address, port, unit id and coil
		/// address.
		/// </summary>
		[Serializable]
		public class Trigger_ModBusInput: TriggerBase
		{
			#region serial
			/// <summary>
			/// Create a new Trigger_ModBusInput from the xml string
			/// </summary>
			/// <param name="xmlSettings">xml string to parse</param>
			/// <returns></returns>
			new public static Trigger_ModBusInput FromXmlStr(string xmlSettings)
			{
				try
				{
					if (xmlSettings == null || xmlSettings == "")
					{
						return new Trigger_ModBusInput();
					}
					// Accepts only text rooted at Trigger_ModBusInput. Anything else yields
					// ReadCoils, port 502, slave 1 and address 1.
					XmlSerializer mySerializer = new XmlSerializer(typeof(Trigger_ModBusInput));
					StringReader sr = new StringReader(xmlSettings);
					return (Trigger_ModBusInput)mySerializer.Deserialize(sr);
				}
				catch
				{
					return new Trigger_ModBusInput();
				}
			}
			#endregion
            
			#region operator
			public static bool operator ==(Trigger_ModBusInput a, Trigger_ModBusInput b)
			{
				if (((object)a != null) && ((object)b == null)) return false;
				if (((object)a == null) && ((object)b != null)) return false;
				if (((object)a == null) && ((object)b == null)) return true;
				return (a.ToXmlString() == b.ToXmlString());
			}
			public static bool operator !=(Trigger_ModBusInput a, Trigger_ModBusInput b)
			{
				if (((object)a != null) && ((object)b == null)) return true;
				if (((object)a == null) && ((object)b != null)) return true;
				if (((object)a == null) && ((object)b == null)) return false;
				return (a.ToXmlString() != b.ToXmlString());
			}
			/// <summary>
			/// Returns false when the argument is of any other type.
			/// </summary>
			public override bool Equals(System.Object obj)
			{
				try
				{
					if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
					{
						return false;
					}
					return (this.ToXmlString() == ((Trigger_ModBusInput)obj).ToXmlString());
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
			#endregion

			/// <summary>
			/// Count equals the number of read functions declared before it, 2.
			/// </summary>
			public enum EReadFunction
			{
				ReadCoils=0,
				ReadDiscreteInputs=1,
				Count=2
			}
			public EReadFunction ReadFunction = EReadFunction.ReadCoils;
			public string SlaveIp= "127.0.0.1";		//of the modbus slave machine
			public int Port=502;    // modbus server port listening
			public int SlaveId=1;   //modbus id to read/write
			public int Address=1;   //register or coil address

			/// <summary>
			/// Prints the connection target only. ReadFunction and TriggerType are left out of the
			/// text.
			/// </summary>
			public override string ToString()
			{
				string strToRet = base.ToString()+" (ModBusTrigger :  Ip="+SlaveIp+" Port="+Port+" SlId="+SlaveId+" Add="+Address;
				strToRet += ")";
				return strToRet;
			}

			#region tools
			new public string ToXmlString()
			{
				StringWriter sw = new StringWriter();
				XmlSerializer mySerializer = new XmlSerializer(this.GetType());
				mySerializer.Serialize(sw, this);
				return sw.ToString();
			}
			#endregion
		} 

		#endregion

		/// <summary>
		/// Binds one trigger to one action by their Name values. Nothing in this class checks that
		/// either name exists, and renaming a trigger or action does not update these strings.
		/// XmlSerializer writes the four public properties, and the private fields behind them are
		/// filled through the setters.
		/// </summary>
		[Serializable]
		public class ActionRule
		{
			#region tools
			/// <summary>
			/// Maps one of the four PROP_ constants to a localized label from
			/// lang.actionServerRules. Any other text, including null, yields "?".
			/// </summary>
			public static string ToLanguageString(string prop, TranslateType lang)
			{
				// A null lang is replaced with a TranslateType built from null, so the lookups
				// below always have an instance to call.
				if (lang == null)  {lang = new TranslateType(null);}
				string tmp = "?";
				if (prop == ActionRules.ActionRule.PROP_Name) tmp = lang.actionServerRules.GetString_Name();
				else if (prop == ActionRules.ActionRule.PROP_Enabled) tmp = lang.actionServerRules.GetString_Enabled();
				else if (prop == ActionRules.ActionRule.PROP_TriggerName) tmp = lang.actionServerRules.GetString_TriggerName();
				else if (prop == ActionRules.ActionRule.PROP_ActionName) tmp = lang.actionServerRules.GetString_ActionName();
				return tmp;
			}
			#endregion
			
            public const string PROP_Name = "Name";
			private String _name = "";
			public string Name
			{
				set
				{
					_name = value;
					NotifyPropertyChanged(PROP_Name);
				}
				get{return _name;}
			}

            public const string PROP_Enabled = "Enabled";
			/// <summary>
			/// Rules start enabled. ExistVehicleTrigger and ExistIncidentTrigger do not read this
			/// flag.
			/// </summary>
			private bool _enabled = true;
			public bool Enabled
			{
				set
				{
					_enabled = value;
					NotifyPropertyChanged(PROP_Enabled);
				}
				get{return _enabled;}
			}

            public const string PROP_TriggerName = "TriggerName";
			private String _triggerName = "";
			/// <summary>
			/// Must equal a trigger's Name in ActionRules.Triggers for GetTrigger to find it.
			/// Matching is exact and case-sensitive.
			/// </summary>
			public string TriggerName
			{
				set
				{
					_triggerName = value;
					NotifyPropertyChanged(PROP_TriggerName);
				}
				get{return _triggerName;}
			}

            public const string PROP_ActionName = "ActionName";
			private String _actionName = "";
			/// <summary>
			/// Must equal an action's Name in ActionRules.Actions for GetAction to find it. With
			/// duplicate names, the first action wins.
			/// </summary>
			public string ActionName
			{
				set
				{
					_actionName = value;
					NotifyPropertyChanged(PROP_ActionName);
				}
				get{return _actionName;}
			}

            #region INotifyPropertyChanged Members

            /// <summary>
            /// Raised by every setter in this class, each time with that property's PROP_ constant.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            #endregion
		}		
    }
    #endregion
}
