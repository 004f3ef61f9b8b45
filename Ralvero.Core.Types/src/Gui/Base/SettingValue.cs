/*
 * Holds a setting's value as a list of objects, so a single value and a collection share one
 * shape. XmlSerializer writes the list as Items with one Item per element. The getters read the
 * first element or the whole list, and return a placeholder, default or empty list rather than
 * throwing on empty data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace Ralvero.Core.Types.Gui.Base
{
    /// <summary>
    /// Allow to manage setting object values.
    /// </summary>
    [Serializable]
    public class SettingValue
    {
        private List<Object> _items;
    
        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        [XmlArray("Items")]
        [XmlArrayItem("Item")]
        //********************************************************************
        public List<Object> Items
        {
            get
            {
                return _items;
            }
            set
            {
                // Assigns only when the reference differs. Null can be assigned.
                if (_items != value)
                {
                    _items = value;
                }
            }
        }

        //********************************************************************
        public SettingValue()
        {
            _items = new List<object>();
        }

        //********************************************************************
        public SettingValue(object value) 
            : this()
        {
            // Arrays and lists implement the non-generic ICollection and are copied element by
            // element. A string does not, so it becomes one item, and a null argument is stored as
            // a single null item.
            if (value is System.Collections.ICollection)
            {
                _items = (value as System.Collections.IEnumerable).Cast<Object>().ToList();
            }
            else
            {
                _items.Add(value);
            }
        }
               
        /// <summary>
        /// Gets the value.
        /// </summary>
        //********************************************************************
        public Object GetValue()
        {
            if (_items != null && _items.Count > 0)
            {
                return _items.ElementAt(0);
            }
            else
            {
                // An empty or null list yields a fresh object rather than null.
                return new object();
            }
        }

        /// <summary>
        /// Gets the value as T.
        /// </summary>
        //********************************************************************
        public T GetValueAs<T>()
        {
            try
            {
                // Converts the first element, so "42" read as int gives 42. An empty or null list,
                // or a value that cannot be converted, gives default(T).
                return (T)Convert.ChangeType(_items.ElementAt(0), typeof(T));
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Gets the values.
        /// </summary>
        //********************************************************************
        public ICollection<Object> GetValues()
        {
            // Returns the stored list itself when it has items, so changes to the result reach
            // this object. An empty result is a new, detached list.
            return _items != null && _items.Count > 0 ? _items : new List<object>();
        }

        /// <summary>
        /// Gets the values as T.
        /// </summary>
        //********************************************************************
        public ICollection<T> GetValuesAs<T>()
        {
            try
            {
                // Cast performs no conversion, so a boxed int read as long fails and gives an
                // empty list. ToList runs the cast inside the try, where failures are caught.
                return _items.Cast<T>().ToList();
            }
            catch
            {
                return new List<T>();
            }
        }
    }
}
