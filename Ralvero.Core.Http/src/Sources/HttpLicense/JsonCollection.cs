/*
 * Builds JSON text by plain string joining. A JsonCollection wraps the text of its JsonObj items
 * in braces, and a JsonArray wraps the text of its collections in brackets; items are separated by
 * commas in insertion order. No escaping or validation happens here, so for valid output each
 * JsonObj must already produce a member such as "key":value.
 */
using Ralvero.Core.Types;
using System.Collections.Generic;

namespace Ralvero.Core.Http.Sources.HttpLicense
{
    public class JsonCollection
    {
        private List<JsonObj> _listObj;
        public JsonCollection()
        {
            _listObj = new List<JsonObj>();

        }

        public void Add(JsonObj obj)
        {
            _listObj.Add(obj);
        }

        public string ToJsonString()
        {
            // An empty collection gives {} and an empty array gives []; otherwise the trailing
            // comma is removed after the loop.
            if (_listObj.Count == 0) return "{}";
            string res = "{";
            foreach (JsonObj obj in _listObj)
            {
                res += obj.ToJsonString();
                res += ",";
            }
            res = res.Remove(res.Length - 1); // remove end ","
            res += "}";
            return res;
        }
    }
    public class JsonArray
    {
        private List<JsonCollection> _listCollection;
        public JsonArray()
        {
            _listCollection = new List<JsonCollection>();
        }

        public void Add(JsonCollection collection)
        {
            _listCollection.Add(collection);
        }

        public string ToJsonString()
        {
            if (_listCollection.Count == 0) return "[]";
            string res = "[";
            foreach (JsonCollection collection in _listCollection)
            {
                res += collection.ToJsonString();
                res += ",";
            }
            res = res.Remove(res.Length - 1); // remove end ","
            res += "]";
            return res;
        }
    }
}
