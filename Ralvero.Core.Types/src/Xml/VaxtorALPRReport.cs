/*
 * Describes a plate-reading report whose XML form comes from XmlSerializer, with each public
 * property tagged by a placeholder token. GetConfigShape serializes a default report and swaps
 * each element's text for its property's token, giving a template. GetFromXmlString turns a
 * filled-in report back into an object. The template pairs properties with elements by position,
 * so the property order and the tags must stay in step.
 */
using System;
using Ralvero.Core.Types.Base;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Xml
{
    [Serializable]
    public class VaxtorALPRReport
    {
        public const int DIR_UNKNOWN = 0;
        public const int DIR_APPROACHING = 1;
        public const int DIR_OUTGOING = 2;
        public VaxtorALPRReport()
        {
            // Non-null strings make XmlSerializer emit an element with a text node for every
            // string property. A null one would be left out, shifting the positional match in
            // GetConfigShape.
            Ip = Date = Plate = PlateNationality = ContextImageByte = "default";
        }

        [WildCharAttribute("$ip$")]
        public string Ip { get; set; }

        [WildCharAttribute("$date$")]
        public string Date { get; set; }

        [WildCharAttribute("$plate$")]
        public string Plate { get; set; }

        [WildCharAttribute("$confidence$")]
        public double Confidence { get; set; }

        [WildCharAttribute("$direction$")]
        public int Direction { get; set; }

        [WildCharAttribute("$country$")]
        public string PlateNationality { get; set; }

        [WildCharAttribute("$image$")]
        public string ContextImageByte { get; set; }

        [WildCharAttribute("$absolutetop$")]
        public double TopPlate { get; set; }

        [WildCharAttribute("$absoluteleft$")]
        public double LeftPlate { get; set; }

        [WildCharAttribute("$absolutebottom$")]
        public double BottomPlate { get; set; }

        [WildCharAttribute("$absoluteright$")]
        public double RightPlate { get; set; }

        [WildCharAttribute("$jpegsize$")]
        public int SizeImage { get; set; }

        [WildCharAttribute("$width$")]
        public int WidthImage{ get; set; }

        [WildCharAttribute("$height$")]
        public int HeigthImage { get; set; }

        private class WildCharAttribute : Attribute
        {
            private string wildChar;

            public WildCharAttribute(string str)
            {
                wildChar = str;
            }

            public string WildChar { get { return wildChar; } }
        }

        public static string GetConfigShape()
        {
            XmlSerializer xmlS = new XmlSerializer(typeof(VaxtorALPRReport));
            VaxtorALPRReport tmp = new VaxtorALPRReport();
            XmlDocument xmlD = new XmlDocument();

            using (StringWriter writer = new StringWriter())
            {
                xmlS.Serialize(writer, tmp);
                xmlD.LoadXml(writer.ToString());
            }

            // FirstChild is the XML declaration written by the serializer; its next sibling is the
            // root report element, whose children are the property elements.
            XmlNode NI = xmlD.FirstChild.NextSibling;
            int cpt = 0;
            Type type = typeof(VaxtorALPRReport);
            // cpt pairs the n-th property from reflection with the n-th child element, relying on
            // both coming out in the same order.
            foreach (PropertyInfo pi in type.GetProperties())
            {
                object[] attributes = pi.GetCustomAttributes(true);
                Boolean found = false;
                foreach (object ob in attributes)
                {
                    WildCharAttribute mp = ob as WildCharAttribute;
                    if (mp != null)
                    {
                        // Replaces the element's text; for example, Confidence's "0" becomes
                        // "$confidence$".
                        NI.ChildNodes[cpt].FirstChild.Value = mp.WildChar;
                        found = true;
                    }
                }
                // Every public property must carry a WildChar, so adding one without it makes
                // GetConfigShape throw.
                if (!found)
                    throw new Exception("Missing attribute for property named " + pi.Name);
                cpt++;
            }
            // InnerXml includes the declaration and the root element with its serializer
            // namespaces.
            return xmlD.InnerXml;
        }

        public static VaxtorALPRReport GetFromXmlString(string str)
        {
            XmlSerializer dser = new XmlSerializer(typeof(VaxtorALPRReport));
            using (StringReader stringReader = new StringReader(str))
            {
                // Elements absent from str keep their constructor values ("default" for strings, 0
                // for numbers). Malformed XML throws InvalidOperationException.
                return (VaxtorALPRReport)dser.Deserialize(stringReader);
            }
        }

    }
}
