/*
 * Holds one tuning setting and moves it to and from a single XML element that carries each field
 * as an attribute. The setting is made of a section and variable naming it, its value as text, a
 * user level and a camera id. The string constructor reads the first TuningParameter element, and
 * ToXmlString writes the same attribute names, so the output of one can be passed back to the
 * other. Both methods wrap each attribute in its own try, so one bad or missing field never stops
 * the others from being read or written.
 */
using System;
using System.Text;

using Ralvero.Core.Types.Base;

namespace Ralvero.Core.Types.Xml
{
    public class TuningParameter
    {
        public const int CT_CFG_PARAM_LEVEL_USER = 1;        // ajustable par l'utilisateur
        public const int CT_CFG_PARAM_LEVEL_RALVERO = 2;        // ajustable par l'éditeur

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////////
        ///
        //
        // constantes  XML
        //
        ///////////////////////////////////////////////////////////////////////////////////////////////////////////////
        ///
        //
        // noms de noeuds et attributs de configuration (fichier xml)
        //
        private const string CFG_NODE_TUNING = "TuningParameter";
        private const string CFG_ATTR_SECTION = "Section";
        private const string CFG_ATTR_VARIABLE = "Variable";
        private const string CFG_ATTR_VALUE = "Value";
        private const string CFG_ATTR_USERLEVEL = "UserLevel";
        private const string CFG_ATTR_IDCAMERA = "IdCamera";

        //**************************************************************************************************************************//
        // membres                                                                                                                  //
        //**************************************************************************************************************************//

        /// <summary>
        /// catégories de propriétés du paramètre de réglage
        /// </summary>
        public enum Properties
        {
            Section,
            Variable,
            Value,
            UserLevel,
            IdCamera
        }

        private string _section;
        private string _variable;
        /// <summary>
        /// The value is held as raw text whatever the setting means; nothing in this class parses
        /// or checks it.
        /// </summary>
        private string _value;
        private int _idCamera;
        private int _userLevel;

        private void NotifyChange(params object[] properties)
        {
            if (PropertyChanged != null)
                // We tell the control that the
                // property has been changed
                //
                // We can do that for each property,
                // or we can use a Single event
                foreach (string s in properties)
                    PropertyChanged(this,
                       new System.ComponentModel.PropertyChangedEventArgs(s));

            return;
        }

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        //Add any properties you want bound into your component here

        public string Section
        {
            get
            {
                return _section;
            }
            set
            {
                _section = value;
            }
        }

        public string Variable
        {
            get
            {
                return _variable;
            }
            set
            {
                _variable = value;
            }
        }

        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }


        public int IdCamera
        {
            get
            {
                return _idCamera;
            }
            set
            {
                _idCamera = value;
            }
        }

        public int UserLevel
        {
            get
            {
                return _userLevel;
            }
            set
            {
                _userLevel = value;
            }
        }

        //**************************************************************************************************************************//
        // méthodes                                                                                                                 //
        //**************************************************************************************************************************//

        /// <summary>
        /// constructeur 
        /// </summary>
        public TuningParameter()
        {
            // These are placeholders: a default instance serializes as Section="?" Variable="?"
            // Value="?" UserLevel="-1" IdCamera="-1".
            this._section = "?";
            this._variable = "?";
            this._idCamera = -1;
            this._userLevel = -1;
            this._value = "?";
        }

        /// <summary>
        /// constructeur 
        /// </summary>
        public TuningParameter(int idCamera, string section, string variable, string value, int userLevel)
        {
            // No checks are made here: a null string is stored as is, and ToXmlString later leaves
            // that attribute out of the XML.
            this._idCamera = idCamera;
            this._section = section;
            this._variable = variable;
            this._value = value;
            this._userLevel = userLevel;
        }

        /// <summary>
        /// constructeur 
        /// </summary>
        public TuningParameter(string xmlString)
        {
            // Nothing guards xmlString, so a null string throws from the StringReader before any
            // try is reached. Fields not found below keep their type defaults (null strings, 0),
            // not the "?" and -1 set by the parameterless constructor.
            System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StringReader(xmlString));

            // Skips ahead to the first TuningParameter element, past any XML declaration. If there
            // is none, every field stays at its type default.
            if (reader.ReadToFollowing(CFG_NODE_TUNING) == true)
            {
                try
                {
                    try
                    {
                        // Each attribute is read inside its own try, and MoveToAttribute works by
                        // name, so the attributes may appear in any order.
                        if (reader.MoveToAttribute(CFG_ATTR_SECTION) == true)
                            this._section = reader.Value;
                    }
                    catch { }

                    try
                    {
                        if (reader.MoveToAttribute(CFG_ATTR_VARIABLE) == true)
                            this._variable = reader.Value;
                    }
                    catch { }
                    try
                    {
                        if (reader.MoveToAttribute(CFG_ATTR_VALUE) == true)
                            this._value = reader.Value;
                    }
                    catch { }
                    try
                    {
                        // A non-numeric level makes int.Parse throw, and the exception is
                        // swallowed. For example, UserLevel="x" leaves _userLevel at 0 while the
                        // other attributes still load.
                        if (reader.MoveToAttribute(CFG_ATTR_USERLEVEL) == true)
                            this._userLevel = int.Parse(reader.Value);
                    }
                    catch { }

                    try
                    {
                        // This follows the same rule as UserLevel: IdCamera="12" gives 12, and a
                        // malformed value leaves 0.
                        if (reader.MoveToAttribute(CFG_ATTR_IDCAMERA) == true)
                            this._idCamera = int.Parse(reader.Value);
                    }
                    catch { }
                }
                catch
                {
                }

                reader.Close();
            }
        }

        // toXmlString
        /// <summary>
        /// méthode de conversion en chaîne de caractère au format XML
        /// </summary>
        /// <returns>chaîne de caractère au format XML</returns>
        public string ToXmlString()
        {
            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder(1024);
                // XmlWriter.Create on a StringBuilder writes a UTF-16 XML declaration ahead of the
                // element, so the result is a full document rather than a fragment.
                System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(sb);

                try { writer.WriteStartElement(CFG_NODE_TUNING); } catch { }

                // When _section is null, ToString throws and only this attribute is omitted. An
                // instance built with a null section therefore yields an element without a Section
                // attribute.
                try { writer.WriteAttributeString(CFG_ATTR_SECTION, this._section.ToString()); } catch { }
                try { writer.WriteAttributeString(CFG_ATTR_VARIABLE, this._variable.ToString()); }  catch { }
                try { writer.WriteAttributeString(CFG_ATTR_VALUE, this._value.ToString()); }   catch { }
                try { writer.WriteAttributeString(CFG_ATTR_USERLEVEL, this._userLevel.ToString()); }   catch { }
                try { writer.WriteAttributeString(CFG_ATTR_IDCAMERA, this._idCamera.ToString()); }    catch { }

                // This call has no per-line try. If WriteStartElement failed, it throws, and the
                // outer catch returns null instead of a partial string.
                writer.WriteEndElement();
                // Flush pushes the writer's buffered text into sb; without it, sb.ToString could
                // return an incomplete element.
                writer.Flush();       //Cloture du bloc

                return sb.ToString();
            }
            catch
            {
                return null;
            }
        }


    }
}
