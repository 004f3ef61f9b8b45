/*
 * Wraps a task state value and an optional error text in a class that XmlSerializer can read and
 * write. Static factories such as IDLE and ERROR build instances through a private constructor.
 * The public parameterless constructor serves deserialization and starts at Idle. Unparsable XML
 * yields a default instance, and equality compares the serialized XML text.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using Ralvero.Core.Types.Xml;

namespace Ralvero.Core.Types.Settings
{
    public class TaskState
    {
        /// <summary>
        /// Idle is the first member (value 0), so a state that was never set reads as Idle.
        /// </summary>
        public enum ETaskState
        {
            Idle,
            WaitingForAction,
            Processing, 
            Complete,
            Error,
            Unknown
        }

        private ETaskState _state;
        public ETaskState State
        {
            get { return _state; }
            set { _state = value; }
        }

        public const string PROP_TASTSTATE = "State";

        /// <summary>
        /// Null by default. It is written to XML only when set, and through the XML text it takes
        /// part in equality.
        /// </summary>
        public string ErrorDetail { get; set; }
        public const string PROP_ERRORDETAIL = "ErrorDetail";

        /// <summary>
        /// Each factory call returns a new instance, so results must be compared with == or Equals,
        /// which match by content rather than by reference.
        /// </summary>
        public static TaskState IDLE()
        {
            return new TaskState(ETaskState.Idle);
        }

        public static TaskState WAITINFORACTION()
        {
            return new TaskState(ETaskState.WaitingForAction);
        }

        public static TaskState PROCESSING()
        {
            return new TaskState(ETaskState.Processing);
        }

        public static TaskState COMPLETE()
        {
            return new TaskState(ETaskState.Complete);
        }

        public static TaskState ERROR()
        {
            return new TaskState(ETaskState.Error);
        }

        public static TaskState UNKNOWN()
        {
            return new TaskState(ETaskState.Unknown);
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; it leaves State at Idle and
        /// ErrorDetail null.
        /// </summary>
        public TaskState()
        {
        }

        private TaskState(ETaskState eState)
        {
            _state = eState;
        }

        /// <summary>
        /// Null, empty or unparsable XML gives a new Idle state with no error detail.
        /// </summary>
        public static TaskState FromXmlStr(String xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "") { return new TaskState(); }
                XmlSerializer serializer = new XmlSerializer(typeof(TaskState));
                StringReader reader = new StringReader(xmlSettings);
                return (TaskState)serializer.Deserialize(reader);
            }
            catch
            {
                return new TaskState();
            }
        }

        public String ToXmlString()
        {
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);
            return writer.ToString();
        }

        public bool ToXmlFile(String fileName)
        {
            try
            {
                TextWriter writer = new StreamWriter(fileName);
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(writer, this);
                writer.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Equal when both are null or both serialize to the same XML, so ERROR() with and without
        /// an ErrorDetail are unequal.
        /// </summary>
        public static bool operator ==(TaskState a, TaskState b)
        {
            if ((object)a != null && (object)b == null) { return false; }
            if ((object)a == null && (object)b != null) { return false; }
            if ((object)a == null && (object)b == null) { return true; }
            return (a.ToXmlString() == b.ToXmlString());
        }

        public static bool operator !=(TaskState a, TaskState b)
        {
            if ((object)a != null && (object)b == null) { return true; }
            if ((object)a == null && (object)b != null) { return true; }
            if ((object)a == null && (object)b == null) { return false; }
            return (a.ToXmlString() != b.ToXmlString());
        }

        /// <summary>
        /// A null argument or an object that is not a TaskState raises an exception inside the try
        /// and ends in false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == System.DBNull.Value.GetType()) { return false; }
                return this.ToXmlString() == (obj as TaskState).ToXmlString();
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
    }
}
