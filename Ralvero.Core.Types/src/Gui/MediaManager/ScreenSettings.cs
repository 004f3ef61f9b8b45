/*
 * Three XML-serializable settings containers: screen settings hold a list of tab settings, each
 * tab holds a list of strings named user roles, and the global settings class has no data members.
 * Each class pairs a static parser, which turns an XML string into an instance, with an instance
 * method that writes itself back to an XML string, using XmlSerializer. The parsers catch every
 * exception, so null, empty or unparsable input all yield a fresh default instance. ScreenSettings
 * nesting TabSettings is the only link between the classes.
 */
using Ralvero.Core.Syst;
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Core.Types;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Ralvero.Core.Net;

namespace Ralvero.Core.Types.Gui.MediaManager
{
    [Serializable]
    public class ScreenSettings
    {
        /// <summary>
        /// As a public field, ListTab is written by XmlSerializer with one child element per
        /// TabSettings. The initializer gives a default instance an empty list rather than null.
        /// </summary>
        public List<TabSettings> ListTab = new List<TabSettings>();

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the instance it fills
        /// during deserialization.
        /// </summary>
        public ScreenSettings()
        {
            
        }

        /// <summary>
        ///  Build screen settings from their XML string
        /// </summary>
        /// <param name="xmlSettings"></param>
        /// <returns></returns>
        public static ScreenSettings ScreenSettingsFromXmlStr(string xmlSettings)
        {
            // The catch-all turns malformed XML, or any other failure, into a default instance, so
            // callers cannot tell bad input from empty input.
            try
            {
                // Without this check, an empty string would reach Deserialize and throw; the early
                // return gives the same default result directly.
                if (xmlSettings == null || xmlSettings == "")
                {
                    return new ScreenSettings();
                }
                XmlSerializer serializer = new XmlSerializer(typeof(ScreenSettings));
                StringReader reader = new StringReader(xmlSettings);
                return (ScreenSettings)serializer.Deserialize(reader);
            }
            catch
            {
                return new ScreenSettings();
            }
            
        }

        /// <summary>
        /// String Xml format of the current instance
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            StringWriter stringwriter = new System.IO.StringWriter();
            // GetType() rather than typeof means a derived instance is serialized as its runtime
            // type.
            var serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(stringwriter, this);
            // StringWriter reports UTF-16 as its encoding, so the XML declaration in the returned
            // string says utf-16.
            return stringwriter.ToString();
        }

       
    }

    [Serializable]
    public class TabSettings
    {
        public TabSettings()
        {
        }

        /// <summary>
        /// The initializer means a tab parsed from empty input has an empty role list, not null.
        /// </summary>
        public List<string> UserRoleList = new List<string>();
        
        
        /// <summary>
        ///  Build tab settings from their XML string
        /// </summary>
        /// <param name="xmlSettings"></param>
        /// <returns></returns>
        public static TabSettings TabSettingsFromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                {
                    return new TabSettings();
                }
                XmlSerializer serializer = new XmlSerializer(typeof(TabSettings));
                StringReader reader = new StringReader(xmlSettings);
                // Round trip example: a tab whose UserRoleList holds "a", written by ToXmlString
                // and parsed here, comes back with a list holding "a".
                return (TabSettings)serializer.Deserialize(reader);
            }
            catch
            {
                return new TabSettings();
            }

        }

        /// <summary>
        /// String Xml format of the current instance
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            StringWriter stringwriter = new System.IO.StringWriter();
            var serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(stringwriter, this);
            return stringwriter.ToString();
        }


    }

    /// <summary>
    /// GlobalSettings has no public fields or properties, so its XML is an empty root element and
    /// parsing sets nothing on the instance.
    /// </summary>
    [Serializable]
    public class GlobalSettings
    {
        public GlobalSettings()
        {
        }


        /// <summary>
        ///  Build global settings from their XML string
        /// </summary>
        /// <param name="xmlSettings"></param>
        /// <returns></returns>
        public static GlobalSettings GlobalSettingsFromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                {
                    return new GlobalSettings();
                }
                XmlSerializer serializer = new XmlSerializer(typeof(GlobalSettings));
                StringReader reader = new StringReader(xmlSettings);
                return (GlobalSettings)serializer.Deserialize(reader);
            }
            catch
            {
                return new GlobalSettings();
            }

        }

        /// <summary>
        /// String Xml format of the current instance
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            StringWriter stringwriter = new System.IO.StringWriter();
            var serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(stringwriter, this);
            return stringwriter.ToString();
        }


    }

}
