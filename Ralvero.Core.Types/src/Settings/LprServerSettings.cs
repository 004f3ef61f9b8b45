using System;
using System.IO;
using System.Xml;
using System.Text;

namespace Ralvero.Core.Types.Settings
{
    /// <summary>
    /// Settings for the plate-reading server, stored as a single XML element with the purge delay
    /// as an attribute.
    /// </summary>
    public class LprServerSettings
    {
        #region XML node / attribute definitions

        private const string CFG_ROOT_NODE = "LprServerSettings";

        private const string CFG_ATTR_PURGE_PERIOD_SEC = "PurgePeriodSec";

        #endregion
        
        #region Attributes and Properties

        /// <summary>
        /// Upper bound applied by the int and XML constructors; the PurgePeriodSec setter does not
        /// apply it.
        /// </summary>
        private const int MAX_PURGE_PERIOD_SEC = 14400;  // 4 hours

        private int _purgePeriodSec;

        public int PurgePeriodSec
        {
            get { return _purgePeriodSec; }
            set { _purgePeriodSec = value; }
        }

        #endregion

        #region Instance constructors and finalizers

        /// <summary>
        /// Initializes a new instance of LprServerSettings with default configuration
        /// </summary>
        public LprServerSettings()
        {
            _purgePeriodSec = MAX_PURGE_PERIOD_SEC;
        }

        /// <summary>
        /// Initializes a new instance of LprServerSettings with specified configuration
        /// </summary>
        /// <param name="purgePeriodSec">Delay between LPR requests changes purge</param>
        public LprServerSettings(int purgePeriodSec)
        {
            // Only the upper bound is enforced; zero and negative values pass through unchanged.
            if (purgePeriodSec > MAX_PURGE_PERIOD_SEC)
            {
                purgePeriodSec = MAX_PURGE_PERIOD_SEC;
            }

            _purgePeriodSec = purgePeriodSec;
        }

        /// <summary>
        /// Initializes a new instance of LprServerSettings with Xml configuration
        /// </summary>
        /// <param name="xmlString">Configuration in XML format</param>
        public LprServerSettings(string xmlString)
        {
            // A null string takes the four-hour default; any other string starts from zero until
            // the attribute is read.
            if (xmlString == null)
            {
                _purgePeriodSec = MAX_PURGE_PERIOD_SEC;
            }
            else
            {
                XmlReader reader = XmlReader.Create(new StringReader(xmlString));

                try
                {
                    // With no root element the delay stays at zero, not at the four-hour default.
                    if (!reader.ReadToFollowing(CFG_ROOT_NODE))
                    {
                        return;
                    }

                    if (reader.MoveToAttribute(CFG_ATTR_PURGE_PERIOD_SEC))
                    {
                        try
                        {
                            // An unparsable value is swallowed below, leaving the delay at zero.
                            _purgePeriodSec = Int32.Parse(reader.Value);

                            if (_purgePeriodSec > MAX_PURGE_PERIOD_SEC)
                            {
                                _purgePeriodSec = MAX_PURGE_PERIOD_SEC;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                    return;
                }
            }
        }

        #endregion

        #region Instance methods

        /// <summary>
        /// Returns a representation of current instance in Xml format
        /// </summary>
        /// <returns>Xml string representation of current LPR server configuration</returns>
        public string ToXmlString()
        {
            // Output holds just the root element with its attribute, e.g. PurgePeriodSec="3600".
            StringBuilder sb = new StringBuilder(1024);
            XmlWriter writer = XmlWriter.Create(sb);
            writer.WriteStartElement(CFG_ROOT_NODE);
            writer.WriteAttributeString(CFG_ATTR_PURGE_PERIOD_SEC, _purgePeriodSec.ToString());
            writer.WriteEndElement();
            writer.Flush();
            
            return sb.ToString();
        }

        /// <summary>
        /// Check if current LprServerSettings is equals (similar) to another LprServerSettings 
        /// </summary>
        /// <param name="anprServerSettings">The LprServerSettings instance to compare with</param>
        /// <returns>True if equal (similar), else False</returns>
        public bool IsSimilarTo(LprServerSettings anprServerSettings)
        {
            try
            {
                if (anprServerSettings == null)
                {
                    return false;
                }

                // --- Compare client properties --- //

                if (_purgePeriodSec != anprServerSettings._purgePeriodSec)
                {
                    return false;
                }
                
                // --- For now LprServerSettings consists of only one property so ok ---- //

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
