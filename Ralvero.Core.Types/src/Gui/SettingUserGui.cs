/*
 * Turns per-screen GUI settings objects into XML and back, using a SettingType tag to pick the
 * concrete settings class. On load, a file path or an XML string is parsed into an XmlDocument and
 * handed to LoadFromDoc, which builds the matching subclass of SettingUserGuiBase, fills it from
 * the document and names it after the type and the current machine. On store, StoreToXmlDoc wraps
 * the object's own ToXmlNode output in a fresh root element, and the result is either returned as
 * a string or saved to a file. The public load methods swallow every exception and return null,
 * while the store methods let exceptions reach the caller.
 */
using System;
using System.Xml;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Gui
{
    // Class SettingUserGui
    // - Use to store Gui settings.

    public partial class SettingUserGui
    {
        // ------------------------------------------------------
        public partial class SettingType
        {
            /// <summary>
            /// A default-constructed tag keeps value at SettingTypeCount, which matches no case in
            /// LoadFromDoc or StoreToXmlDoc, so loading it yields a plain SettingUserGuiBase and
            /// storing it writes only the empty root element.
            /// </summary>
            public SettingType() { }
            /// <summary>
            /// Wraps an enum member directly, for callers that already hold an ESettingType rather
            /// than going through one of the static factories below.
            /// </summary>
            public SettingType(ESettingType settingType) { this.value = settingType; }
            /// <summary>
            /// This public field is what both switches in this class read, so the tag a settings
            /// object carries decides which concrete class it is cast to when stored.
            /// </summary>
            public ESettingType value = ESettingType.SettingTypeCount;
            /// <summary>
            /// Each factory call builds a new SettingType object, so changing value on one returned
            /// tag never affects a tag returned by another call.
            /// </summary>
            public static SettingType BASE() { return new SettingType(ESettingType.Base); }
            public static SettingType MULTICONFIG() { return new SettingType(ESettingType.MultiConfig); }
            public static SettingType MULTICONFIGMES() { return new SettingType(ESettingType.MultiConfigMes); }
            public static SettingType MEDIACONFIG() { return new SettingType(ESettingType.MediaConfig); }
            public static SettingType INCIDENTLIST() { return new SettingType(ESettingType.IncidentList); }
            public static SettingType INCIDENTPREVIEW() { return new SettingType(ESettingType.IncidentPreview); }
            public static SettingType SEQUENCELIST() { return new SettingType(ESettingType.SequenceList); }
            public static SettingType EXPORTSEQUENCE() { return new SettingType(ESettingType.ExportSequence); }
            public static SettingType EXTRACTIONSEQUENCE() { return new SettingType(ESettingType.ExtractionSequence); }
            public static SettingType MONITORANDINCIDENTLIST() { return new SettingType(ESettingType.MonitorAndIncidentList); }
            public static SettingType LIVE() { return new SettingType(ESettingType.Live); }
            /// <summary>
            /// LIVE_POPUP gets its own enum value, but LoadFromDoc and StoreToXmlDoc both map it to
            /// the same SettingUserGuiLive class used for LIVE.
            /// </summary>
            public static SettingType LIVE_POPUP() { return new SettingType(ESettingType.LivePopup); }
            public static SettingType MULTILIVE() { return new SettingType(ESettingType.MultiLive); }
            public static SettingType VIDEOGRID() { return new SettingType(ESettingType.VideoGrid); }
            public static SettingType PLAYER() { return new SettingType(ESettingType.Player); }
            public static SettingType PLAYER24H() { return new SettingType(ESettingType.Player24H); }
            public static SettingType EQUIPMENT() { return new SettingType(ESettingType.Equipment); }
            public static SettingType EQUIPMENTLIST() { return new SettingType(ESettingType.EquipmentList); }
            public static SettingType VEHICLELIST() { return new SettingType(ESettingType.VehicleList); }
            public static SettingType SLIDESHOW() { return new SettingType(ESettingType.SlideShow); }
            public static SettingType STREAM() { return new SettingType(ESettingType.Stream); }
            public static SettingType PTZCONTROL() { return new SettingType(ESettingType.PtzControl); }
            public static SettingType SCRIPTS() { return new SettingType(ESettingType.Scripts); }
            public static SettingType INCIDENTLISTEMBEDDED() { return new SettingType(ESettingType.IncidentListEmbedded); }
            public static SettingType TECHINCIDENTLISTEMBEDDED() { return new SettingType(ESettingType.TechIncidentListEmbedded); }
            /// <summary>
            /// The factories here and the cases in the two switches must be kept in step: a type
            /// with a factory but no case loads as a bare base object and stores as an empty root.
            /// </summary>
            public static SettingType PANEL() { return new SettingType(ESettingType.Panel); }
            public static SettingType SIMULATOR() { return new SettingType(ESettingType.Simulator); }
            public static SettingType DEMOBLOCK() { return new SettingType(ESettingType.DemoBlock); }
            public static SettingType VIDEOWALLFAVORITES() { return new SettingType(ESettingType.VideoWallFavorites); }
            public static SettingType MEASURE() { return new SettingType(ESettingType.Measure); }
            public static SettingType ADMIN() { return new SettingType(ESettingType.Admin); }
            public static SettingType DASHBOARD() { return new SettingType(ESettingType.Dashboard); }
            public static SettingType LOG() { return new SettingType(ESettingType.Log); }
            public static SettingType EXPORT_INCIDENT() { return new SettingType(ESettingType.ExportIncident); }
            public static SettingType EXPORT_VEHICLE() { return new SettingType(ESettingType.ExportVehicle); }
            public static SettingType MEDIA_GLOBAL() { return new SettingType(ESettingType.MediaGlobal); }
            public static SettingType VEHICLEDX() { return new SettingType(ESettingType.VehicleDx); }
            public static SettingType INCIDENTDX() { return new SettingType(ESettingType.IncidentDx); }
        };

        // ----------------
        protected const string CFG_NODE_SETTINGSUSERGUI = "SettingsUserGui";

        // ------------------------------------------------------
        public static string GetSettingsName(SettingType settingType)
        {
            // Builds the name by joining the settings type's string form, an underscore and
            // Environment.MachineName, so a machine named WS01 gets a name ending in "_WS01" and
            // the same type on two machines gets two different names; a null settingType throws
            // here.
            return settingType.ToString() + "_" + Environment.MachineName;
        }

        // ------------------------------------------------------
        public static SettingUserGuiBase LoadFromFile(SettingType settingType, string fileName)
        {
            // The catch below turns any failure (unreadable file, malformed XML, or an exception
            // thrown by a settings class while reading its node) into a null result, so callers
            // cannot tell a missing file from a broken one.
            try
            {
                // A null path returns null before File.Exists is reached, so no exception is
                // thrown for it.
                if (fileName == null) return null;

                // A path that does not exist returns null instead of letting XmlDocument.Load
                // throw.
                if (System.IO.File.Exists(fileName) == false) return null;

                XmlDocument newSettings = new XmlDocument();
                // With XmlResolver set to null, the parser does not fetch external resources such
                // as a DTD or external entities named in the file.
                newSettings.XmlResolver = null;
                newSettings.Load(fileName);

                // Building the object is the same for file and string input; only the way the
                // XmlDocument is filled differs between this method and LoadFromXml.
                SettingUserGuiBase settingBase = LoadFromDoc(settingType, newSettings);
                // Only the file path sets IsLoadedFromFile; objects from LoadFromXml and
                // LoadFromDoc leave it as the settings class sets it.
                settingBase.IsLoadedFromFile = true;

                // On success the caller gets a SettingUserGuiBase reference whose runtime class
                // depends on settingType, for example a SettingUserGuiPlayer for PLAYER(), and may
                // cast it back.
                return settingBase;
            }
            catch { return null; }
        }

        // ------------------------------------------------------
        public static SettingUserGuiBase LoadFromXml(SettingType settingType, string xmlSetting)
        {
            // As in LoadFromFile, any exception from parsing or from the settings class is caught
            // and reported only as a null result.
            try
            {
                // Both a null and an empty string mean "no stored settings" and return null
                // without parsing.
                if (xmlSetting == null) return null;
                if (xmlSetting == "") return null;

                XmlDocument newSettings = new XmlDocument();
                // External resource resolution is switched off here too, so a string and a file
                // are parsed under the same rules.
                newSettings.XmlResolver = null;
                newSettings.LoadXml(xmlSetting);

                // A string made by StoreToXmlString can be passed here with the same settingType
                // to rebuild an equivalent object, provided the settings class reads back what its
                // ToXmlNode wrote.
                return LoadFromDoc(settingType, newSettings);
            }
            catch { return null; }
        }

        // ------------------------------------------------------
        protected static SettingUserGuiBase LoadFromDoc(SettingType settingType, XmlDocument xmlDoc)
        {
            // The node looked up is named SettingsUserGuiBase, not the SettingsUserGui root name
            // that StoreToXmlDoc writes, and the same node is handed to whichever class the switch
            // picks; if the lookup yields null, what happens depends on that class's LoadFromXml.
            XmlNode node = xml.XML_NODE_FindFromRoot(xmlDoc, "SettingsUserGuiBase");

            // Every named case follows the same three steps (construct the concrete class, read
            // the node, set settingName); only the class changes, and the switch does not check
            // that the XML came from the same type.
            switch(settingType.value)
            {
            // Base is read into a plain SettingUserGuiBase, the same class the default case uses,
            // but unlike the default it calls LoadFromXml so the stored values are applied.
            case SettingType.ESettingType.Base:
                {
                    SettingUserGuiBase setting = new SettingUserGuiBase();
                    setting.LoadFromXml(node);
                    // The name is set after LoadFromXml, so a settingName read from the XML is
                    // always replaced by the name for this machine.
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            // MediaConfig is listed before MultiConfig here, while the factory list and
            // StoreToXmlDoc order them differently; order does not matter in a switch on an enum.
            case SettingType.ESettingType.MediaConfig:
                {
                    SettingUserGuiMediaConfig setting = new SettingUserGuiMediaConfig();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.MultiConfig:
                {
                    SettingUserGuiMultiConfig setting = new SettingUserGuiMultiConfig();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.MultiConfigMes:
                {
                    SettingUserGuiMultiConfigMes setting = new SettingUserGuiMultiConfigMes();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.IncidentList:
                {
                    SettingUserGuiIncidentList setting = new SettingUserGuiIncidentList();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.IncidentPreview:
                {
                    SettingUserGuiIncidentPreview setting = new SettingUserGuiIncidentPreview();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.SequenceList:
                {
                    SettingUserGuiSequenceList setting = new SettingUserGuiSequenceList();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.ExportSequence:
                {
                    // The enum member is singular (ExportSequence) while the class name is plural
                    // (SettingUserGuiExportSequences); the same holds for ExtractionSequence
                    // below.
                    SettingUserGuiExportSequences setting = new SettingUserGuiExportSequences();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.ExtractionSequence:
                {
                    SettingUserGuiExtractionSequences setting = new SettingUserGuiExtractionSequences();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.MonitorAndIncidentList:
                {
                    SettingUserGuiMonitorAndIncidentList setting = new SettingUserGuiMonitorAndIncidentList();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            // Two case labels share one block, so a Live or LivePopup tag both produce a
            // SettingUserGuiLive read from the same node.
            case SettingType.ESettingType.Live:
            case SettingType.ESettingType.LivePopup:
                {
                    SettingUserGuiLive setting = new SettingUserGuiLive();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.MultiLive:
                {
                    SettingUserGuiMultiLive setting = new SettingUserGuiMultiLive();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }

            case SettingType.ESettingType.VideoGrid:
                {
                    SettingUserGuiVideoGrid setting = new SettingUserGuiVideoGrid();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }

            case SettingType.ESettingType.Player:
                {
                    SettingUserGuiPlayer setting = new SettingUserGuiPlayer();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.Player24H:
                {
                    SettingUserGuiPlayer24H setting = new SettingUserGuiPlayer24H();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.Equipment:
                {
                    SettingUserGuiEquipment setting = new SettingUserGuiEquipment();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.EquipmentList:
                {
                    SettingUserGuiEquipmentList setting = new SettingUserGuiEquipmentList();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.VehicleList:
                {
                    SettingUserGuiVehicleList setting = new SettingUserGuiVehicleList();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.Stream:
                {
                    SettingUserGuiStream setting = new SettingUserGuiStream();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.PtzControl:
                {
                    SettingUserGuiPtzControl setting = new SettingUserGuiPtzControl();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.Scripts:
                {
                    SettingUserGuiScripts setting = new SettingUserGuiScripts();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.IncidentListEmbedded:
                {
                    SettingUserGuiIncidentListEmbedded setting = new SettingUserGuiIncidentListEmbedded();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.TechIncidentListEmbedded:
                {
                    SettingUserGuiTechIncidentListEmbedded setting = new SettingUserGuiTechIncidentListEmbedded();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.Panel:
                {
                    SettingUserGuiPanel setting = new SettingUserGuiPanel();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.DemoBlock:
                {
                    // The enum member DemoBlock maps to the class SettingUserGuiBlockDemo, with
                    // the words in the other order.
                    SettingUserGuiBlockDemo setting = new SettingUserGuiBlockDemo();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.Simulator:
                {
                    SettingUserGuiSimulator setting = new SettingUserGuiSimulator();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.VideoWallFavorites:
                {
                    SettingUserGuiVideoWallFavorites setting = new SettingUserGuiVideoWallFavorites();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.Measure:
                {
                    SettingUserGuiMeasure setting = new SettingUserGuiMeasure();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.Admin:
                {
                    SettingUserGuiAdmin setting = new SettingUserGuiAdmin();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.Dashboard:
                {
                    SettingUserGuiDashboard setting = new SettingUserGuiDashboard();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.Log:
                {
                    SettingUserGuiLog setting = new SettingUserGuiLog();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.ExportIncident:
                {
                     SettingUserGuiExportIncident setting = new SettingUserGuiExportIncident();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.ExportVehicle:
                {
                     SettingUserGuiExportVehicle setting = new SettingUserGuiExportVehicle();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.SlideShow:
                {
                     SettingUserGuiSlideShow setting = new SettingUserGuiSlideShow();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.MediaGlobal:
                {
                     SettingUserGuiMediaGlobal setting = new SettingUserGuiMediaGlobal();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            case SettingType.ESettingType.VehicleDx:
                {
                     SettingUserGuiVehicleDx setting = new SettingUserGuiVehicleDx();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            
            
            case SettingType.ESettingType.IncidentDx:
                {
                     SettingUserGuiIncidentDx setting = new SettingUserGuiIncidentDx();
                    setting.LoadFromXml(node);
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
                

            // Reached for SettingTypeCount (the value of a default-constructed SettingType) and
            // for any enum value with no case above.
            default:
                {
                    // No LoadFromXml call is made here, so the returned object holds only the base
                    // class defaults plus the settingName set below, whatever the XML contained.
                    SettingUserGuiBase setting = new SettingUserGuiBase();
                    setting.settingName = GetSettingsName(settingType); // SETTING_TYPE + MACHINE NAME
                    return setting;
                }
            }
        }

        // ------------------------------------------------------
        public static string StoreToXmlString(SettingUserGuiBase baseSettings)
        {
            // InnerXml of the document gives the root element with its content as one string, for
            // example "<SettingsUserGui>...</SettingsUserGui>" with the settings node inside; no
            // XML declaration is added because none was created.
            return StoreToXmlDoc(baseSettings).InnerXml;
        }

        // ------------------------------------------------------
        protected static XmlDocument StoreToXmlDoc(SettingUserGuiBase baseSettings)
        {
            // A new document is built on every call, so the caller owns the result and calls do
            // not share state.
            XmlDocument document = new XmlDocument();
            // Parsing this literal yields a document whose only element is an empty
            // SettingsUserGui root, which the switch then fills with one child node.
            document.LoadXml("<" + CFG_NODE_SETTINGSUSERGUI + "></" + CFG_NODE_SETTINGSUSERGUI + ">");

			// The switch is driven by the tag stored on the object, not by its runtime class, so
			// the tag and class must agree: a SettingUserGuiBase tagged as Player makes the cast
			// below throw InvalidCastException, and a null baseSettings throws
			// NullReferenceException here.
			SettingType.ESettingType type = baseSettings.settingType.value;

            // There is no default case, so a type with no case leaves the document as the empty
            // root and no exception is raised.
            switch(type)
            {
            // Base needs no cast because the parameter already has the SettingUserGuiBase type;
            // the ToXmlNode called is whatever that object's class provides.
            case SettingType.ESettingType.Base:
                {
                    SettingUserGuiBase settings = baseSettings;
                    // ToXmlNode is given the target document so the node it builds belongs to that
                    // document before xml.AddNodeToDocument attaches it.
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.MediaConfig:
                {
                    // This cast and the ones below are explicit, so a mismatch between
                    // settingType.value and the object's class fails here instead of writing the
                    // wrong node.
                    SettingUserGuiMediaConfig settings = (SettingUserGuiMediaConfig)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.MultiConfig:
                {
                    SettingUserGuiMultiConfig settings = (SettingUserGuiMultiConfig)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.MultiConfigMes:
                {
                    SettingUserGuiMultiConfigMes settings = (SettingUserGuiMultiConfigMes)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.IncidentList:
                {
                    SettingUserGuiIncidentList settings = (SettingUserGuiIncidentList)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.IncidentPreview:
                {
                    SettingUserGuiIncidentPreview settings = (SettingUserGuiIncidentPreview)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.SequenceList:
                {
                    SettingUserGuiSequenceList settings = (SettingUserGuiSequenceList)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.ExportSequence:
                {
                    SettingUserGuiExportSequences settings = (SettingUserGuiExportSequences)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.ExtractionSequence:
                {
                    SettingUserGuiExtractionSequences settings = (SettingUserGuiExtractionSequences)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.MonitorAndIncidentList:
                {
                    SettingUserGuiMonitorAndIncidentList settings = (SettingUserGuiMonitorAndIncidentList)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.Live:
            case SettingType.ESettingType.LivePopup:
                {
                    // Live and LivePopup objects are both cast to SettingUserGuiLive, mirroring
                    // the shared case in LoadFromDoc.
                    SettingUserGuiLive settings = (SettingUserGuiLive)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.MultiLive:
                {
                    SettingUserGuiMultiLive settings = (SettingUserGuiMultiLive)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.VideoGrid:
                {
                    SettingUserGuiVideoGrid settings = (SettingUserGuiVideoGrid)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.Player:
                {
                    SettingUserGuiPlayer settings = (SettingUserGuiPlayer)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.Player24H:
                {
                    SettingUserGuiPlayer24H settings = (SettingUserGuiPlayer24H)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.Equipment:
                {
                    SettingUserGuiEquipment settings = (SettingUserGuiEquipment)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.EquipmentList:
                {
                    SettingUserGuiEquipmentList settings = (SettingUserGuiEquipmentList)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.VehicleList:
                {
                    SettingUserGuiVehicleList settings = (SettingUserGuiVehicleList)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.Stream:
                {
                    SettingUserGuiStream settings = (SettingUserGuiStream)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.PtzControl:
                {
                    SettingUserGuiPtzControl settings = (SettingUserGuiPtzControl)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.Scripts:
                {
                    SettingUserGuiScripts settings = (SettingUserGuiScripts)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.IncidentListEmbedded:
                {
                    SettingUserGuiIncidentListEmbedded settings = (SettingUserGuiIncidentListEmbedded)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.TechIncidentListEmbedded:
                {
                    SettingUserGuiTechIncidentListEmbedded settings = (SettingUserGuiTechIncidentListEmbedded)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.Panel:
                {
                    SettingUserGuiPanel settings = (SettingUserGuiPanel)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.DemoBlock:
                {
                    // DemoBlock is cast to SettingUserGuiBlockDemo, the same class LoadFromDoc
                    // builds for that tag.
                    SettingUserGuiBlockDemo settings = (SettingUserGuiBlockDemo)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.Simulator:
                {
                    SettingUserGuiSimulator settings = (SettingUserGuiSimulator)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.VideoWallFavorites:
                {
                    SettingUserGuiVideoWallFavorites settings = (SettingUserGuiVideoWallFavorites)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.Measure:
                {
                    SettingUserGuiMeasure settings = (SettingUserGuiMeasure)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.Admin:
                {
                    SettingUserGuiAdmin settings = (SettingUserGuiAdmin)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.Dashboard:
                {
                    SettingUserGuiDashboard settings = (SettingUserGuiDashboard)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.Log:
                {
                    SettingUserGuiLog settings = (SettingUserGuiLog)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }

            case SettingType.ESettingType.ExportIncident:
                {
                     SettingUserGuiExportIncident settings = (SettingUserGuiExportIncident)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.ExportVehicle:
                {
                     SettingUserGuiExportVehicle settings = (SettingUserGuiExportVehicle)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.SlideShow:
                {
                     SettingUserGuiSlideShow settings = (SettingUserGuiSlideShow)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.MediaGlobal:
                {
                     SettingUserGuiMediaGlobal settings = (SettingUserGuiMediaGlobal)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.VehicleDx:
                {
                     SettingUserGuiVehicleDx settings = (SettingUserGuiVehicleDx)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            case SettingType.ESettingType.IncidentDx:
                {
                     SettingUserGuiIncidentDx settings = (SettingUserGuiIncidentDx)baseSettings;
                    xml.AddNodeToDocument(document, settings.ToXmlNode(document));
                    break;
                }
            
                
            }
            // The document returned holds the root and, for a recognised type, exactly one child
            // node from ToXmlNode; StoreToXmlString and StoreToFile both build on it.
            return document;

        }

        // ------------------------------------------------------
        public static void StoreToFile(string xmlFilename, SettingUserGuiBase baseSettings)
        {
            // No try/catch here, unlike the load methods: cast errors, a null object or write
            // failures reach the caller as exceptions.
            XmlDocument document = StoreToXmlDoc(baseSettings);
            // XmlDocument.Save writes the whole document to the path, replacing any file already
            // there; the file can later be read back with LoadFromFile and the same SettingType.
            document.Save(xmlFilename);
            return;
 
        }
    }
}
