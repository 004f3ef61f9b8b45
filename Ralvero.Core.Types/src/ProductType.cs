/*
 * Represents a product family as a class that wraps a private enum, with value equality so that
 * instances from the static factories compare by kind. Text comes in two forms. Display names are
 * matched exactly against the constants. Product codes are cut at the first '_', and their
 * three-letter prefix picks a kind. ToString writes the display names back out. The boolean
 * properties group kinds into families such as embedded, analyzer, recorder and server. Anything
 * not recognised becomes Unknown, which prints as "?".
 */
using System;
using System.Collections.Generic;

namespace Ralvero.Core.Types
{
    public class ProductType
    {
        // Type de produit.
        protected enum EProductType
        {
            /// <summary>
            /// Every member before Unknown has a display constant, which both the string
            /// constructor and ToString handle. A member that lacks its ToString case prints "?",
            /// as Unknown and Count do.
            /// </summary>
            XCamI,
            XCamTD,
            XCamP,
            XCamNG,
            SmartTrafficAID,
            SmartTrafficWW,
            SmartTrafficTD,
            SmartTrafficP,
            SmartTrafficNG,
            MediaTunnel,
            MediaRoad,
            MediaRedLight,
            VisioPad,
            MediaTD,
            MediaCity,
            MediaIntruder,
            MediaServer,
            MediaPro,
            MediaRecorder, 
			MediaLpr,
            SafeZone,
            VideoTrak,
            LprMgtUnit,
            CTCenter,
            IMAnalytics,
            IMRecorder,
            Unknown,
            Count
        }

        /// <summary>
        /// These display names are shared by the string constructor and ToString, so each known
        /// kind round-trips through text. Several differ from the enum names: XCamI is "XCam-I",
        /// SmartTrafficAID is "SmartTraffic-AID", and VisioPad is "Visiopad", so new
        /// ProductType("VisioPad") gives Unknown.
        /// </summary>
        private const string CT_PRODUCT_XCAMI = "XCam-I";
        private const string CT_PRODUCT_XCAMTD = "XCam-TD";
        private const string CT_PRODUCT_XCAMP = "XCam-P";
        private const string CT_PRODUCT_XCAMNG = "XCam-NG";
        private const string CT_PRODUCT_SMARTTRAFFIC_AID = "SmartTraffic-AID";
        private const string CT_PRODUCT_SMARTTRAFFIC_WW = "SmartTraffic-WW";
        private const string CT_PRODUCT_SMARTTRAFFIC_P = "SmartTraffic-P";
        private const string CT_PRODUCT_SMARTTRAFFIC_TD = "SmartTraffic-TD";
        private const string CT_PRODUCT_SMARTTRAFFIC_NG = "SmartTraffic-NG";
        private const string CT_PRODUCT_MEDIACITY = "MediaCity";
        private const string CT_PRODUCT_MEDIATD = "MediaTD";
        private const string CT_PRODUCT_CTCENTER = "CTCenter";
		private const string CT_PRODUCT_IMANALYTICS = "IMAnalytics";
        private const string CT_PRODUCT_IMRECORDER = "IMRecorder";
        private const string CT_PRODUCT_MEDIATUNNEL = "MediaTunnel";
        private const string CT_PRODUCT_MEDIAROAD = "MediaRoad";
        private const string CT_PRODUCT_MEDIAREDLIGHT = "MediaRedLight";
        private const string CT_PRODUCT_MEDIAPRO = "MediaPro";
        private const string CT_PRODUCT_MEDIARECORDER = "MediaRecorder";
        private const string CT_PRODUCT_VISIOPAD = "Visiopad";
        private const string CT_PRODUCT_MEDIAINTRUDER = "MediaIntruder";
        private const string CT_PRODUCT_MEDIASERVER = "MediaServer";
        private const string CT_PRODUCT_MEDIALPR = "MediaLpr";
        private const string CT_PRODUCT_SAFEZONE = "SafeZone";
        private const string CT_PRODUCT_VIDEOTRAK = "VideoTrak";
        private const string CT_PRODUCT_LPRMGTUNIT = "LprMgtUnit";

        /// <summary>
        /// This is the only field. Equality, hashing, ToString and every is* property read it and
        /// nothing else.
        /// </summary>
        private EProductType eProductType;

        /// <summary>
        /// Only the part before the first '_' is used. Each of the 26 tests checks a different
        /// three-letter prefix, so at most one can match and their order does not change the
        /// result. For example, "MTU42_x" becomes "MTU42", which starts with "MTU" and gives
        /// MediaTunnel.
        /// </summary>
        public static ProductType ProductTypeFromProductCode(string productCodeWithVersion)
        {
            try
            {
                // Split returns at least one element for a non-null string, so [0] is the whole
                // code when it has no '_'. A null code throws here and is caught below as Unknown.
                string productCode = productCodeWithVersion.Split('_')[0];

                // No prefix here leads to MediaPro or SafeZone; those kinds come only from their
                // factories or the display-name constructor.
                if (productCode.StartsWith("CEN")) return ProductType_CTCenter();
                if (productCode.StartsWith("IMA")) return ProductType_IMAnalytics();
                if (productCode.StartsWith("IMR")) return ProductType_IMRecorder();
                if (productCode.StartsWith("MTU")) return ProductType_MediaTunnel();
                if (productCode.StartsWith("MRO")) return ProductType_MediaRoad();
                if (productCode.StartsWith("VIS")) return ProductType_VisioPad();
                if (productCode.StartsWith("MTD")) return ProductType_MediaTD();
                if (productCode.StartsWith("MIN")) return ProductType_MediaIntruder();
                if (productCode.StartsWith("MRL")) return ProductType_MediaRedLight();
                // LPR and MLP both map to MediaLpr, just as SRV and SRA below both map to
                // MediaServer.
                if (productCode.StartsWith("LPR")) return ProductType_MediaLpr();
                if (productCode.StartsWith("MLP")) return ProductType_MediaLpr();
                if (productCode.StartsWith("MCI")) return ProductType_MediaCity();
                if (productCode.StartsWith("MRE")) return ProductType_MediaRecorder();
                if (productCode.StartsWith("SRV")) return ProductType_MediaServer();
                if (productCode.StartsWith("SRA")) return ProductType_MediaServer();
                if (productCode.StartsWith("VTK")) return ProductType_VideoTrak();
                if (productCode.StartsWith("LMU")) return ProductType_LprMgtUnit();
                // XCam codes begin with "XC" and SmartTraffic codes with "SM"; the third letter
                // picks the variant.
                if (productCode.StartsWith("XCI")) return ProductType_XCamI();
                if (productCode.StartsWith("XCT")) return ProductType_XCamTD();
                if (productCode.StartsWith("XCP")) return ProductType_XCamP();
                if (productCode.StartsWith("XCN")) return ProductType_XCamNG();
                if (productCode.StartsWith("SMA")) return ProductType_SmartTrafficAID();
                if (productCode.StartsWith("SMW")) return ProductType_SmartTrafficWW();
                if (productCode.StartsWith("SMT")) return ProductType_SmartTrafficTD();
                if (productCode.StartsWith("SMP")) return ProductType_SmartTrafficP();
                if (productCode.StartsWith("SMN")) return ProductType_SmartTrafficNG();
                // Codes with no known prefix, including the empty string, fall through to Unknown.
                return ProductType_Unknown();
            }
            catch
            {
                return ProductType_Unknown();
            }
        }

        /// <summary>
        /// Each factory returns a new instance. Compare results with == or Equals, which test the
        /// enum value, rather than by reference.
        /// </summary>
        public static ProductType ProductType_SmartTrafficAID() { return new ProductType(EProductType.SmartTrafficAID); }
        public static ProductType ProductType_SmartTrafficWW() { return new ProductType(EProductType.SmartTrafficWW); }
        public static ProductType ProductType_SmartTrafficTD() { return new ProductType(EProductType.SmartTrafficTD); }
        public static ProductType ProductType_SmartTrafficP() { return new ProductType(EProductType.SmartTrafficP); }
        public static ProductType ProductType_SmartTrafficNG() { return new ProductType(EProductType.SmartTrafficNG); }
        public static ProductType ProductType_XCamI() { return new ProductType(EProductType.XCamI); }
        public static ProductType ProductType_XCamTD() { return new ProductType(EProductType.XCamTD); }
        public static ProductType ProductType_XCamP() { return new ProductType(EProductType.XCamP); }
        public static ProductType ProductType_XCamNG() { return new ProductType(EProductType.XCamNG); }
        public static ProductType ProductType_MediaCity() { return new ProductType(EProductType.MediaCity); }
        public static ProductType ProductType_MediaTD() { return new ProductType(EProductType.MediaTD); }
        public static ProductType ProductType_CTCenter() { return new ProductType(EProductType.CTCenter); }
        public static ProductType ProductType_IMAnalytics() { return new ProductType(EProductType.IMAnalytics); }        
		public static ProductType ProductType_IMRecorder() { return new ProductType(EProductType.IMRecorder); }
        public static ProductType ProductType_MediaTunnel() { return new ProductType(EProductType.MediaTunnel); }
        public static ProductType ProductType_MediaRoad() { return new ProductType(EProductType.MediaRoad); }
        public static ProductType ProductType_MediaRedLight() { return new ProductType(EProductType.MediaRedLight); }
        public static ProductType ProductType_MediaPro() { return new ProductType(EProductType.MediaPro); }
        public static ProductType ProductType_MediaRecorder() { return new ProductType(EProductType.MediaRecorder); }
        public static ProductType ProductType_MediaIntruder() { return new ProductType(EProductType.MediaIntruder); }
        public static ProductType ProductType_VisioPad() { return new ProductType(EProductType.VisioPad); }
        public static ProductType ProductType_MediaLpr() { return new ProductType(EProductType.MediaLpr); }
        public static ProductType ProductType_MediaServer() { return new ProductType(EProductType.MediaServer); }
        /// <summary>
        /// Unknown is the fallback of both parsers in this class; it has no display constant.
        /// </summary>
        public static ProductType ProductType_Unknown() { return new ProductType(EProductType.Unknown); }
        public static ProductType ProductType_SafeZone() { return new ProductType(EProductType.SafeZone); }
        public static ProductType ProductType_VideoTrak() { return new ProductType(EProductType.VideoTrak); }
        public static ProductType ProductType_LprMgtUnit() { return new ProductType(EProductType.LprMgtUnit); }

        /// <summary>
        /// Builds a new list of 13 kinds on each call. It is not the isAnalyzer set: it adds
        /// CTCenter, IMRecorder, MediaRecorder and MediaLpr, and it leaves out SafeZone. It also
        /// includes CTCenter but not MediaServer, although isServer groups the two together.
        /// </summary>
        public static List<ProductType> GetCollectionMediaProduct()
        {
            return new List<ProductType>() { ProductType_MediaCity(), ProductType_CTCenter(), ProductType_IMAnalytics(), ProductType_IMRecorder(), ProductType_MediaTD(), ProductType_MediaTunnel(), ProductType_MediaRoad(), ProductType_MediaPro(), ProductType_MediaRecorder(), ProductType_MediaIntruder(), ProductType_VisioPad(), ProductType_MediaLpr(), ProductType_MediaRedLight() };
        }

        /// <summary>
        /// This constructor is protected because the enum is protected. Outside code gets instances
        /// only through the factories, the two parsers or a subclass.
        /// </summary>
        protected ProductType(EProductType eProductType)
        {
            this.eProductType = eProductType;
        }

        /// <summary>
        /// Matches the display constants with ordinal, case-sensitive string equality. Null and any
        /// other text give Unknown without throwing; this includes the "?" that ToString produces
        /// for Unknown, so Unknown also round-trips.
        /// </summary>
        public ProductType(string strProductType)
        {
            if (strProductType == CT_PRODUCT_XCAMI) this.eProductType = EProductType.XCamI;
            else if (strProductType == CT_PRODUCT_XCAMTD) this.eProductType = EProductType.XCamTD;
            else if (strProductType == CT_PRODUCT_XCAMP) this.eProductType = EProductType.XCamP;
            else if (strProductType == CT_PRODUCT_XCAMNG) this.eProductType = EProductType.XCamNG;
            else if (strProductType == CT_PRODUCT_SMARTTRAFFIC_AID) this.eProductType = EProductType.SmartTrafficAID;
            else if (strProductType == CT_PRODUCT_SMARTTRAFFIC_WW) this.eProductType = EProductType.SmartTrafficWW;
            else if (strProductType == CT_PRODUCT_SMARTTRAFFIC_TD) this.eProductType = EProductType.SmartTrafficTD;
            else if (strProductType == CT_PRODUCT_SMARTTRAFFIC_P) this.eProductType = EProductType.SmartTrafficP;
            else if (strProductType == CT_PRODUCT_SMARTTRAFFIC_NG) this.eProductType = EProductType.SmartTrafficNG;
            else if (strProductType == CT_PRODUCT_MEDIACITY) this.eProductType = EProductType.MediaCity;
            else if (strProductType == CT_PRODUCT_MEDIATD) this.eProductType = EProductType.MediaTD;
            else if (strProductType == CT_PRODUCT_CTCENTER) this.eProductType = EProductType.CTCenter;
            else if (strProductType == CT_PRODUCT_IMANALYTICS) this.eProductType = EProductType.IMAnalytics;
            else if (strProductType == CT_PRODUCT_IMRECORDER) this.eProductType = EProductType.IMRecorder;   
			else if (strProductType == CT_PRODUCT_MEDIATUNNEL) this.eProductType = EProductType.MediaTunnel;
            else if (strProductType == CT_PRODUCT_MEDIAROAD) this.eProductType = EProductType.MediaRoad;
            else if (strProductType == CT_PRODUCT_MEDIAREDLIGHT) this.eProductType = EProductType.MediaRedLight;
            else if (strProductType == CT_PRODUCT_VISIOPAD) this.eProductType = EProductType.VisioPad;
            else if (strProductType == CT_PRODUCT_MEDIAPRO) this.eProductType = EProductType.MediaPro;
            else if (strProductType == CT_PRODUCT_MEDIARECORDER) this.eProductType = EProductType.MediaRecorder;
            else if (strProductType == CT_PRODUCT_MEDIAINTRUDER) this.eProductType = EProductType.MediaIntruder;
            else if (strProductType == CT_PRODUCT_MEDIALPR) this.eProductType = EProductType.MediaLpr;
            else if (strProductType == CT_PRODUCT_MEDIASERVER) this.eProductType = EProductType.MediaServer;
            else if (strProductType == CT_PRODUCT_SAFEZONE) this.eProductType = EProductType.SafeZone;
            else if (strProductType == CT_PRODUCT_VIDEOTRAK) this.eProductType = EProductType.VideoTrak;
            else if (strProductType == CT_PRODUCT_LPRMGTUNIT) this.eProductType = EProductType.LprMgtUnit;
            else this.eProductType = EProductType.Unknown;
        }

        /// <summary>
        /// VideoTrak counts as an XCam here. Every kind that counts here is also counted by
        /// isEmbedded.
        /// </summary>
        public bool isXCam
        {
            get { return (this.eProductType == EProductType.XCamI || this.eProductType == EProductType.XCamTD || this.eProductType == EProductType.XCamP || this.eProductType == EProductType.XCamNG || this.eProductType == EProductType.VideoTrak); }
        }

        /// <summary>
        /// Covers the isXCam kinds together with the five isSmartTraffic kinds. Media, server and
        /// Unknown kinds give false.
        /// </summary>
        public bool isEmbedded
        {
            get { return (this.eProductType == EProductType.XCamI || this.eProductType == EProductType.XCamTD || this.eProductType == EProductType.XCamP || this.eProductType == EProductType.XCamNG || this.eProductType == EProductType.VideoTrak || this.eProductType == EProductType.SmartTrafficAID || this.eProductType == EProductType.SmartTrafficNG || this.eProductType == EProductType.SmartTrafficP || this.eProductType == EProductType.SmartTrafficTD || this.eProductType == EProductType.SmartTrafficWW); }
        }

        /// <summary>
        /// True only for the five SmartTraffic variants, all of which isEmbedded also includes.
        /// </summary>
        public bool isSmartTraffic
        {
            get{ return (this.eProductType == EProductType.SmartTrafficAID || this.eProductType == EProductType.SmartTrafficNG || this.eProductType == EProductType.SmartTrafficP || this.eProductType == EProductType.SmartTrafficTD || this.eProductType == EProductType.SmartTrafficWW); }
        }

        /// <summary>
        /// Covers ten kinds. MediaRedLight is counted here as well as in isRedLight, and SafeZone
        /// is included. MediaLpr, the recorders and the servers are not.
        /// </summary>
        public bool isAnalyzer
        {
            get { return (this.eProductType == EProductType.MediaCity || this.eProductType == EProductType.MediaIntruder || this.eProductType == EProductType.MediaRoad || this.eProductType == EProductType.MediaTD || this.eProductType == EProductType.MediaRedLight || this.eProductType == EProductType.IMAnalytics || this.eProductType == EProductType.MediaTunnel || this.eProductType == EProductType.VisioPad || this.eProductType == EProductType.MediaPro || this.eProductType == ProductType.EProductType.SafeZone); }
        }

        /// <summary>
        /// True for MediaRecorder and IMRecorder, the two recorder kinds.
        /// </summary>
        public bool isRecorder
        {
            get { return (this.eProductType == EProductType.MediaRecorder || this.eProductType == ProductType.EProductType.IMRecorder); }
        }

        public bool isLpr
        {
            get { return (this.eProductType == EProductType.MediaLpr); }
        }

        public bool isLprMgtUnit
        {
            get { return (this.eProductType == EProductType.LprMgtUnit); }
        }

        public bool isRedLight
        {
            get { return (this.eProductType == EProductType.MediaRedLight); }
        }

        /// <summary>
        /// CTCenter counts as a server along with MediaServer.
        /// </summary>
        public bool isServer
        {
            get { return ((this.eProductType == EProductType.MediaServer)||(this.eProductType == EProductType.CTCenter)); }
        }

        /// <summary>
        /// VideoTrak is also counted by isXCam and isEmbedded, so this property is the only way to
        /// tell it apart from the XCam variants.
        /// </summary>
        public bool isVideoTrak
        {
            get { return (this.eProductType == EProductType.VideoTrak); }
        }

        /// <summary>
        /// Returns the display constant, not the enum name. Unknown and Count fall to the default
        /// and print "?". For example, VisioPad prints "Visiopad".
        /// </summary>
        public override string ToString()
        {
            switch (this.eProductType)
            {
                case EProductType.XCamI: return CT_PRODUCT_XCAMI;
                case EProductType.XCamTD: return CT_PRODUCT_XCAMTD;
                case EProductType.XCamP: return CT_PRODUCT_XCAMP;
                case EProductType.XCamNG: return CT_PRODUCT_XCAMNG;
                case EProductType.SmartTrafficAID: return CT_PRODUCT_SMARTTRAFFIC_AID;
                case EProductType.SmartTrafficWW: return CT_PRODUCT_SMARTTRAFFIC_WW;
                case EProductType.SmartTrafficTD: return CT_PRODUCT_SMARTTRAFFIC_TD;
                case EProductType.SmartTrafficP: return CT_PRODUCT_SMARTTRAFFIC_P;
                case EProductType.SmartTrafficNG: return CT_PRODUCT_SMARTTRAFFIC_NG;
                case EProductType.MediaCity: return CT_PRODUCT_MEDIACITY;
                case EProductType.MediaTD: return CT_PRODUCT_MEDIATD;
                case EProductType.CTCenter: return CT_PRODUCT_CTCENTER;
				case EProductType.IMAnalytics: return CT_PRODUCT_IMANALYTICS;
                case EProductType.IMRecorder: return CT_PRODUCT_IMRECORDER;
                case EProductType.MediaTunnel: return CT_PRODUCT_MEDIATUNNEL;
                case EProductType.MediaRoad: return CT_PRODUCT_MEDIAROAD;
                case EProductType.MediaRedLight: return CT_PRODUCT_MEDIAREDLIGHT;
                case EProductType.VisioPad: return CT_PRODUCT_VISIOPAD;
                case EProductType.MediaPro: return CT_PRODUCT_MEDIAPRO;
                case EProductType.MediaRecorder: return CT_PRODUCT_MEDIARECORDER;
                case EProductType.MediaIntruder: return CT_PRODUCT_MEDIAINTRUDER;
                case EProductType.MediaLpr: return CT_PRODUCT_MEDIALPR;
                case EProductType.MediaServer: return CT_PRODUCT_MEDIASERVER;
                case EProductType.SafeZone: return CT_PRODUCT_SAFEZONE;
                case EProductType.VideoTrak: return CT_PRODUCT_VIDEOTRAK;
                case EProductType.LprMgtUnit: return CT_PRODUCT_LPRMGTUNIT;
                default: return "?";
            }
        }

        /// <summary>
        /// The casts to object keep the null checks from calling this operator again. Two nulls are
        /// equal; exactly one null is not.
        /// </summary>
        public static bool operator == (ProductType a, ProductType b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }
            else if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
            else
            {
                return a.eProductType == b.eProductType;
            }
        }

        public static bool operator != (ProductType a, ProductType b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return false;
            }
            else if (((object)a == null) || ((object)b == null))
            {
                return true;
            }
            else
            {
                return a.eProductType != b.eProductType;
            }
        }

        /// <summary>
        /// Any type other than ProductType throws at the cast, and a null argument throws when the
        /// field is read; both are caught and return false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                return ((ProductType)obj).eProductType == this.eProductType;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Equal kinds have equal enum values and therefore equal hashes, which keeps this
        /// consistent with Equals and ==.
        /// </summary>
        public override int GetHashCode()
        {
            return this.eProductType.GetHashCode();
        }
    }
}
