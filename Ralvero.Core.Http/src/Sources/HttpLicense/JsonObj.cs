/*
 * Holds one JSON name/value pair and renders it as a "name":value fragment, quoting and escaping
 * the value when the type is STRING and writing it unquoted when the type is NUMBER.
 */
using System;
namespace Ralvero.Core.Http.Sources.HttpLicense
{
    public class JsonObj
    {
        public enum ObjType { STRING, NUMBER }

        #region Private  Property
        private string _name;
        private string _value;
        private ObjType _type;
        #endregion

        #region Public Property
        public string Name { get => _name; set => _name = value; }
        public string Value { get => _value; set => _value = value; }
        public ObjType Type { get => _type; set => _type = value; }
        #endregion

        #region Constructor
        public JsonObj(string name, string value, ObjType type)
        {
            _name = name;
            _value = value;
            _type = type;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// With name "a", a STRING value x"y gives "a":"x\"y", while a NUMBER value "5" gives
        /// "a":5; the name is inserted exactly as stored.
        /// </summary>
        public string ToJsonString()
        {
            if (_type == ObjType.STRING)
                return "\"" + _name + "\":\"" + EscapeJson(_value) + "\"";
            else
                return "\"" + _name + "\":" + _value.ToString();
        }

        private static string EscapeJson(string s)
        {
            if (s == null) return s;
            var sb = new System.Text.StringBuilder();
            foreach (char c in s)
            {
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c < 0x20) sb.Append("\\u").Append(((int)c).ToString("x4"));
                else sb.Append(c);
            }
            return sb.ToString();
        }
        #endregion
    }
}
