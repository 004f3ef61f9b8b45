/*
 * Holds the camera id of one LPR management unit input, saves it to and loads it from an XML node,
 * and has Stream build a stream through the management unit for a given camera id.
 */
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Streams;
using System.Xml;

namespace Ralvero.Core.Types.Equipment.Settings
{
    public class SettingsLprMgtUnitInput
    {
        public const string CFG_NODE_LPRMGTUNITINPUT = "LprMgtUnitInput";
        private const string CFG_ATTR_CAMERAID = "CameraId";

        /// <summary>
        /// -1 when unset or when the CameraId attribute fails to parse.
        /// </summary>
        public int cameraId = -1;

        public SettingsLprMgtUnitInput()
        {
        }

        public SettingsLprMgtUnitInput(XmlNode node)
        {
            try
            {
                this.cameraId = int.Parse(
                xml.XML_ATTR_Get(node, CFG_ATTR_CAMERAID));
            }
            catch { }
        }

        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_LPRMGTUNITINPUT);

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_CAMERAID, this.cameraId));
            }
            catch { }

            return node;
        }

        public Stream GetStream(EqtAddress eqtAddress,
        int cameraId, bool useServerAddress, int httpPort,
        string httpUser, string httpPwd)
        {
            try
            {
                // Ids of 0 or less return null without building a stream; this check uses the
                // cameraId argument. Any exception from the build is swallowed and also yields
                // null, so callers must handle null.
                if (cameraId <= 0)
                {
                    return null;
                }
                return Stream.BuildLiveMJpegStreamFromMgtUnit(eqtAddress,
                cameraId, useServerAddress, httpPort, httpUser, httpPwd);
            }
            catch { }
            return null;
        }
    }
}
