using System;
using System.Xml;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Business.Base
{
    /// <summary>
    /// Unit of a measure object, serialized by the name of its CT_Units.Unit; an unknown name
    /// reads back as None.
    /// </summary>
    public class Unit : IXmlSerializable
    {
        private CT_Units.Unit _unit = CT_Units.Unit.None;

        public static Unit NONE() { return new Unit(CT_Units.Unit.None); }

        /// <summary>
        /// Needed by XmlSerializer.
        /// </summary>
        public Unit() { }
        public Unit(CT_Units.Unit unit) { _unit = unit; }

        public CT_Units.Unit To_CT_Unit() { return _unit; }

        public override string ToString() { return _unit.ToString(); }

        #region Serialization

        public System.Xml.Schema.XmlSchema GetSchema() { return null; }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteString(_unit.ToString());
        }

        public void ReadXml(XmlReader reader)
        {
            if (!Enum.TryParse(reader.ReadString(), out _unit))
                _unit = CT_Units.Unit.None;
            reader.ReadEndElement();
        }

        #endregion
    }
}
