/*
 * Holds one camera's state for display, filled from a CameraState message and a CT_Mask
 * configuration, and announces each changed property through INotifyPropertyChanged. Plain setters
 * compare with the stored value and raise PropertyChanged only on a real change. Setters that feed
 * a derived bitmap also raise that bitmap's property name. Read-only properties such as IpAddress,
 * the Img bitmaps and StateToDisplay are recomputed on every read from the stored fields and the
 * CameraState object. XmlSerializer round-trips the read/write properties, and IsSimilarTo
 * compares two cameras through that XML text.
 */
using Ralvero.Core.Controls.Bitmaps;
using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Types;
using Ralvero.Core.Types.Gui.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Gui.Camera
{
    [Serializable] public class Camera : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        // Change handler
        private void NotifyPropertyChanged(string name)
        {
            // Raises the event only when something has subscribed. Every call in this class passes
            // one of the PROP_ constants, each equal to a property name, so listeners can match it
            // to a property.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        // Cette méthode retourne la collection de propriété utilisée pour la mise à jour des listes
        public static List<string> GetPropertiesCollection(bool withImg = false)
        {
            List<string> s = new List<string>();
            // Reflects over a throwaway instance, so the result lists every public property,
            // including read-only ones such as IpAddress, HasError and StateToDisplay.
            Camera cam = new Camera();
            PropertyInfo[] info = cam.GetType().GetProperties();
            // Without images, the four bitmaps ImgState, ImgActive, ImgCongestion and ImgInhibited
            // are left out. ImgMoving is not in this test, so it is listed either way.
            if (!withImg)
            {
                foreach (var prop in info)
                {
                    if (prop.Name != PROP_IMGSTATE && prop.Name != PROP_IMGACTIVE && prop.Name != PROP_IMGCONGESTION && prop.Name != PROP_IMGINHIBITED)
                    {
                        s.Add(prop.Name);
                    }
                }
            }
            else
            {
                foreach (var prop in info)
                {
                    s.Add(prop.Name);
                }
            }
            return s;
        }

        /// <summary>
        /// Each FIELD_ constant carries the same text as its PROP_ partner.
        /// </summary>
        public const string PROP_CAMERAID = "CameraId";
        public const string FIELD_CAMERAID = PROP_CAMERAID;
        /// <summary>
        /// Stays -1 until UpdateWithCameraState or a caller assigns it; GrpId and NbSeq24h start at
        /// -1 the same way.
        /// </summary>
        private int _cameraId = -1;
        public int CameraId
        {
            get { return _cameraId; }
            // Like every plain setter here, assigning the current value raises nothing, so
            // repeated updates with unchanged data produce no events.
            set { if (_cameraId != value) { _cameraId = value; NotifyPropertyChanged(PROP_CAMERAID); } }
        }
        public const string PROP_CAMERANAME = "CameraName";
        public const string FIELD_CAMERANAME = PROP_CAMERANAME;
        /// <summary>
        /// Holds CameraName.UNKNOWN() until UpdateWithMask supplies the configured name.
        /// </summary>
        private CameraName _cameraName = CameraName.UNKNOWN();
        public CameraName CameraName
        {
            get { return _cameraName; }
            // Uses CameraName's != operator, so whether a new instance with the same text counts
            // as a change depends on how that type compares.
            set { if (_cameraName != value) { _cameraName = value; NotifyPropertyChanged(PROP_CAMERANAME); } }
        }
        public const string PROP_MASK = "Mask";
        public const string FIELD_MASK = PROP_MASK;
        /// <summary>
        /// "?" is the starting text for Mask, ComputerName and AnalyzerProduct until an update
        /// method fills them.
        /// </summary>
        private string _mask = "?";
        public string Mask
        {
            get { return _mask; }
            set { if (_mask != value) { _mask = value; NotifyPropertyChanged(PROP_MASK); } }
        }
        public const string PROP_GRPID = "GrpId";
        public const string FIELD_GRPID = PROP_GRPID;
        private int _grpId = -1;
        public int GrpId
        {
            get { return _grpId; }
            set { if (_grpId != value) { _grpId = value; NotifyPropertyChanged(PROP_GRPID); } }
        }
        public const string PROP_COMPUTERNAME = "ComputerName";
        public const string FIELD_COMPUTERNAME = PROP_COMPUTERNAME;
        private string _computerName = "?";
        public string ComputerName
        {
            get { return _computerName; }
            set { if (_computerName != value) { _computerName = value; NotifyPropertyChanged(PROP_COMPUTERNAME); } }
        }
        public const string PROP_IPADDRESS = "IpAddress";
        /// <summary>
        /// Computed on each read from the CameraState property, so it raises no event of its own.
        /// It appends each non-blank address in the fixed order main, secondary, recorder, lpr,
        /// classif, hazMat, encoder, each followed by "; ". For example, only main "A" and encoder
        /// "B" give "A; B; ", and no addresses give an empty string.
        /// </summary>
        public string IpAddress
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (CameraState.main != null && !string.IsNullOrWhiteSpace(CameraState.main.ipAddress))
                {
                    sb.AppendFormat("{0}; ", CameraState.main.ipAddress);
                }
                if (CameraState.secondary != null && !string.IsNullOrWhiteSpace(CameraState.secondary.ipAddress))
                {
                    sb.AppendFormat("{0}; ", CameraState.secondary.ipAddress);
                }
                if (CameraState.recorder != null && !string.IsNullOrWhiteSpace(CameraState.recorder.ipAddress))
                {
                    sb.AppendFormat("{0}; ", CameraState.recorder.ipAddress);
                }
                if (CameraState.lpr != null && !string.IsNullOrWhiteSpace(CameraState.lpr.ipAddress))
                {
                    sb.AppendFormat("{0}; ", CameraState.lpr.ipAddress);
                }
                if (CameraState.classif != null && !string.IsNullOrWhiteSpace(CameraState.classif.ipAddress))
                {
                    sb.AppendFormat("{0}; ", CameraState.classif.ipAddress);
                }
                if (CameraState.hazMat != null && !string.IsNullOrWhiteSpace(CameraState.hazMat.ipAddress))
                {
                    sb.AppendFormat("{0}; ", CameraState.hazMat.ipAddress);
                }
                if (CameraState.encoder != null && !string.IsNullOrWhiteSpace(CameraState.encoder.ipAddress))
                {
                    sb.AppendFormat("{0}; ", CameraState.encoder.ipAddress);
                }
                return sb.ToString();
            }
        }
        public const string PROP_ANALYZERPRODUCT = "AnalyzerProduct";
        public const string FIELD_ANALYZERPRODUCT = PROP_ANALYZERPRODUCT;
        private string _analyzerProduct = "?";
        public string AnalyzerProduct
        {
            get { return _analyzerProduct; }
            set { if (_analyzerProduct != value) { _analyzerProduct = value;  NotifyPropertyChanged(PROP_ANALYZERPRODUCT); } }
        }
        private bool _initMode = false;
        public const string PROP_INITMODE = "InitMode";
        public const string FIELD_INITMODE = PROP_INITMODE;
        public bool InitMode
        {
            get { return _initMode; }
            set { if (_initMode != value) { _initMode = value; NotifyPropertyChanged(PROP_INITMODE); } }
        }
        public const string PROP_CONGESTION = "Congestion";
        public const string FIELD_CONGESTION = PROP_CONGESTION;
        private bool _cng = false;
        public bool Congestion
        {
            get { return _cng; }
            // Also announces ImgCongestion, because that bitmap is derived from this flag.
            set { if (_cng != value) { _cng = value; NotifyPropertyChanged(PROP_CONGESTION); NotifyPropertyChanged(PROP_IMGCONGESTION); } }
        }
        public const string PROP_INHIBIT = "Inhibit";
        public const string FIELD_INHIBIT = PROP_INHIBIT;
        private Aid.CT_Inhibit _inhibit = Aid.CT_Inhibit.NA; 
        public Aid.CT_Inhibit Inhibit
        {
            get { return _inhibit; }
            // Also announces ImgInhibited. The Is...Inhibited properties read the same field but
            // raise nothing.
            set { if (_inhibit != value) { _inhibit = value; NotifyPropertyChanged(PROP_INHIBIT); NotifyPropertyChanged(PROP_IMGINHIBITED); } }
        }
        public const string PROP_ACTIVE = "Active";                           // -> CAMERASTATE.cameraActive
        public const string FIELD_ACTIVE = PROP_ACTIVE;                       // -> CAMERASTATE.cameraActive
        private bool _active = false;
        public bool Active
        {
            get { return _active; }
            // ImgActive and ImgState both read this flag, so both are announced alongside it.
            set { if (_active != value) { _active = value;  NotifyPropertyChanged(PROP_ACTIVE);  NotifyPropertyChanged(PROP_IMGACTIVE); NotifyPropertyChanged(PROP_IMGSTATE); } }
        }
        public const string PROP_MOVING = "Moving";                           // -> CAMERASTATE.camMoving
        public const string FIELD_MOVING = PROP_MOVING;                       // -> CAMERASTATE.camMoving
        private bool _moving = false;
        public bool Moving
        {
            get { return _moving; }
            // Announces ImgMoving and ImgState, the two bitmaps that depend on movement.
            set { if (_moving != value) { _moving = value;  NotifyPropertyChanged(PROP_MOVING);  NotifyPropertyChanged(PROP_IMGMOVING); NotifyPropertyChanged(PROP_IMGSTATE); } }
        }
        public const string PROP_ERRVIDEO = "ErrVideo";
        public const string FIELD_ERRVIDEO = PROP_ERRVIDEO;
        private bool _errVideo = false;
        /// <summary>
        /// ErrVideo and ErrComm each announce ImgState, because both take part in choosing that
        /// bitmap.
        /// </summary>
        public bool ErrVideo
        {
            get { return _errVideo; }
            set { if (_errVideo != value) { _errVideo = value;  NotifyPropertyChanged(PROP_ERRVIDEO); NotifyPropertyChanged(PROP_IMGSTATE); } }
        }
        public const string PROP_ERRCOMM = "ErrComm";
        public const string FIELD_ERRCOMM = PROP_ERRCOMM;
        private bool _errComm = false;
        public bool ErrComm
        {
            get { return _errComm; }
            set { if (_errComm != value) { _errComm = value;  NotifyPropertyChanged(PROP_ERRCOMM); NotifyPropertyChanged(PROP_IMGSTATE); } }
        }
        public const string PROP_NBSEQ24H = "NbSeq24h";                       // -> CAMERASTATE.nbSeq24H
        public const string FIELD_NBSEQ24H = PROP_NBSEQ24H;                       // -> CAMERASTATE.nbSeq24H
        private int _nbSeq24h = -1;
        public int NbSeq24h
        {
            get { return _nbSeq24h; }
            set { if (_nbSeq24h != value) { _nbSeq24h = value;  NotifyPropertyChanged(PROP_NBSEQ24H);} }
        }
        public const string PROP_PRIMARY = "Primary";                       // principale ou backup
        public const string FIELD_PRIMARY = PROP_PRIMARY;
        private bool _primary = true;
        public bool Primary
        {
            get { return _primary; }
            set { if (_primary != value) { _primary = value; NotifyPropertyChanged(PROP_PRIMARY); } }
        }
        public const string PROP_INCIDENTS = "Incidents";
        public const string FIELD_INCIDENTS = PROP_INCIDENTS;
        /// <summary>
        /// The setter compares references only: adding to or removing from the current list in
        /// place raises no PropertyChanged.
        /// </summary>
        private List<Aid.IncType> _incidents = new List<Aid.IncType>();
        public List<Aid.IncType> Incidents
        {
            get { return _incidents; }
            set { if (_incidents != value) { _incidents = value;  NotifyPropertyChanged(PROP_INCIDENTS); } }
        }
        public const string PROP_MEASURES = "Measures";
        public const string FIELD_MEASURES = PROP_MEASURES;
        /// <summary>
        /// Same rule as Incidents: only assigning a different list object is announced.
        /// </summary>
        private List<string> _measures = new List<string>();
        public List<string> Measures
        {
            get { return _measures; }
            set { if (_measures != value) { _measures = value;  NotifyPropertyChanged(PROP_MEASURES); } }
        }
        
        public const string PROP_IMGSTATE = "ImgState";
        /// <summary>
        /// Picks one bitmap by fixed priority: lost communication, then video fault, then inactive,
        /// then moving, then normal. For example, an active, moving camera with ErrVideo set shows
        /// the error bitmap, since ErrVideo is tested before Moving.
        /// </summary>
        public Bitmap ImgState
        {
            get
            {
                if (ErrComm)
                {
                    return Bitmaps.Equipments.State.GetEqt_AnalyzerNoResponse(); // Communication interrompue
                }
                if (ErrVideo)
                {
                    return Bitmaps.Equipments.State.GetEqt_AnalyzerError();      // Camera en défaut
                }
                if (!Active)
                {
                    return Bitmaps.Equipments.State.GetEqt_AnalyzerInactive();   // Camera inactive
                }
                if (Moving)
                {
                    return Bitmaps.Equipments.State.GetEqt_AnalyzerWarning();    // Camera en mouvement
                }

                return Bitmaps.Equipments.State.GetEqt_Analyzer();               // Ok
            }
        }
        public const string PROP_IMGACTIVE = "ImgActive";
        public Bitmap ImgActive
        {
            get
            {
                if (Active)
                {
                    return Bitmaps.CtrlPanel.GetBmpStateActive();
                }
                return Bitmaps.CtrlPanel.GetBmpStateInactive();
            }
        }
        public const string PROP_IMGMOVING = "ImgMoving";
        public Bitmap ImgMoving
        {
            get
            {
                if (Moving)
                {
                    return Bitmaps.CtrlPanel.GetBmpCameraMoving();
                }
                // A new blank 10 by 10 bitmap is created on every read while the camera is not
                // moving.
                return new Bitmap(10, 10);
            }
        }
        public const string PROP_IMGCONGESTION = "ImgCongestion";
        public Bitmap ImgCongestion
        {
            get
            {
                if (Congestion)
                    return Bitmaps.CtrlPanel.GetBmpCameraCongestion();
                return Bitmaps.CtrlPanel.GetBmpCameraFluid();
            }
        }
        public const string PROP_IMGINHIBITED = "ImgInhibited";
        public Bitmap ImgInhibited
        {
            get
            {
                // NA, and any value other than Always or Sometimes, falls through to the
                // no-inhibition bitmap.
                if (Inhibit == Aid.CT_Inhibit.Always)
                    return Bitmaps.CtrlPanel.GetBmpStateInhibAll();
                if (Inhibit == Aid.CT_Inhibit.Sometimes)
                    return Bitmaps.CtrlPanel.GetBmpStateInhibSome();
                return Bitmaps.CtrlPanel.GetBmpStateInhibNone();
            }
        }

        // Etat reçu dans les messages (pour pouvoir avoir les errerur p/s)
        // n'est maj que lors de maj de l'état
        public const string PROP_CAMERASTATE = "CameraState";
        public const string FIELD_CAMERASTATE = PROP_CAMERASTATE;
        /// <summary>
        /// Starts as a new CameraState. IpAddress and HasError dereference it directly, so it must
        /// not be set to null.
        /// </summary>
        private CameraState _cameraState = new CameraState();
        public CameraState CameraState
        {
            get { return _cameraState; }
            // UpdateWithCameraState sets this first, then copies fields out of the same object
            // into the individual properties.
            set { if (_cameraState != value) { _cameraState = value; NotifyPropertyChanged(PROP_CAMERASTATE); } }
        }

        // Pour faciliter l'accesibilité dans le code, pas de NotifyPropertyChanged
        public const string PROP_TOTALINHBITED = "IsTotallyInhibited";
        public bool IsTotallyInhibited
        {
            get { return _inhibit == Aid.CT_Inhibit.Always; }
        }
        public const string PROP_PARTIALINHBITED = "IsPartiallyInhibited";
        public bool IsPartiallyInhibited
        {
            get { return _inhibit == Aid.CT_Inhibit.Sometimes; }
        }
        public const string PROP_ISINHBITED = "IsInhibited";
        public bool IsInhibited
        {
            get { return IsTotallyInhibited || IsPartiallyInhibited; }
        }
        public const string PROP_ISINITIALIZED = "IsInitialized";
        public bool IsInitialized
        {
            // Returns the InitMode flag, which UpdateWithCameraState sets when ipInitialization is
            // above zero.
            get { return _initMode;}
        }
        public const string PROP_HASONGOINGINC = "HasOngoingIncident";
        public bool HasOngoingIncident
        {
            // True as soon as one incident type reports IsIncidentTRAFFIC; an empty list gives
            // false.
            get
            {
                bool b = false;
                foreach (Aid.IncType item in _incidents)
                {
                    if (item.IsIncidentTRAFFIC())
                    {
                        b = true;
                        break;
                    }
                }
                return b;
            }
        }

        public const string PROP_HASONGOINGUSER = "HasOngoingUser";
        public bool HasOngoingUser
        {
            // Same scan as HasOngoingIncident, but testing IsIncidentRecord.
            get
            {
                bool b = false;
                foreach (Aid.IncType item in _incidents)
                {
                    if (item.IsIncidentRecord())
                    {
                        b = true;
                        break;
                    }
                }
                return b;
            }
        }

        public const string PROP_HASERROR = "HasError";
        public bool HasError
        {
            // Only the primary and secondary error levels count here; the ErrComm and ErrVideo
            // flags are not consulted.
            get { return _cameraState.primaryError != CameraState.ErrorLevel.NOERROR || _cameraState.secondaryError != CameraState.ErrorLevel.NOERROR; }
        }

        public const string PROP_STATETODISPLAY = "StateToDisplay";
        public StateToDisplay StateToDisplay
        { 
            // Returns the first matching state in priority order: traffic incident, record
            // incident, inhibition, initialization, error, normal. For example, an inhibited
            // camera with a primary error shows INHIBITION, because inhibition is tested before
            // HasError.
            get 
            {
                if (HasOngoingIncident)
                {
                    return StateToDisplay.ALARM();
                }
                if (HasOngoingUser)
                {
                    return StateToDisplay.USER();
                }
                if (IsInhibited)
                {
                    return StateToDisplay.INHIBITION();
                }
                if (IsInitialized)
                {
                    return StateToDisplay.INITIALIZATION();
                }
                if (HasError)
                {
                    return StateToDisplay.ERROR();
                }
                return StateToDisplay.NORMAL();
            }
        }

        /// <summary>
        /// CameraFromXmlStr's XmlSerializer needs this parameterless constructor; it leaves every
        /// field at its default.
        /// </summary>
        public Camera() { }
        /// <summary>
        /// Either argument may be null, which skips that update and keeps the matching defaults.
        /// The state is applied before the mask.
        /// </summary>
        public Camera(int cameraId, CameraState state, CT_Mask mask)
        {
            if(state != null)
                UpdateWithCameraState(cameraId, state);
            if(mask != null)
                UpdateWithMask(mask);
        }
        // Sérialisation de la classe Camera

        public static Camera CameraFromXmlStr(string xmlSettings)
        {
            // Null, empty or unparsable XML all give a default Camera, so the result looks the
            // same for a failed parse and an empty input.
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                {
                    return new Camera();
                }
                XmlSerializer serializer = new XmlSerializer(typeof(Camera));
                StringReader srval = new StringReader(xmlSettings);
                return (Camera)serializer.Deserialize(srval);
            }
            catch
            {
                return new Camera();
            }
        }

        public string ToXmlString()
        {
            StringWriter strWriter = new StringWriter();
            // Serializes under the runtime type. Only public read/write properties are written, so
            // the computed bitmaps and flags are absent from the text.
            XmlSerializer serializer = new XmlSerializer(GetType());
            serializer.Serialize(strWriter, this);
            return strWriter.ToString();
        }

        // Vérifie si les cams contiennent des informations similaires
        // la maj du etats ne sont pas concernés
        public bool IsSimilarTo(Camera cam)
        {
            // Null is never similar. Otherwise two cameras match exactly when their XML texts are
            // identical, which covers every serialized property, the CameraState object included.
            if (cam == null)
                return false;
            // On compare la sérialisation pour éviter de comparer chaque
            // propriété
            string thisXml = this.ToXmlString();
            string camXml = cam.ToXmlString();
            if (thisXml == camXml)
                return true;
            else
                return false;
        }

        /// <summary>
        /// state must not be null, since its fields are read directly. Each value goes through its
        /// property setter, so only fields that really change raise PropertyChanged, together with
        /// their dependent bitmaps.
        /// </summary>
        public void UpdateWithCameraState(int cameraId, CameraState state)
        {
            this.CameraState = state;
            this.CameraId = cameraId;
            this.ComputerName = state.computerName;
            this.Active = state.cameraActive;
            this.Moving = state.camMoving;
            this.ErrComm = state.errorComm;
            this.ErrVideo = state.errorVideo;
            // Any positive ipInitialization counts as initializing; zero or below does not.
            this.InitMode = state.ipInitialization > 0;
            // Joins name and version with one space: name "X" and a version whose text is "2" give
            // "X 2".
            this.AnalyzerProduct = state.productName + " " + state.productVersion.ToString();
            this.NbSeq24h = state.nbSeq24H;
            List<string> incName = new List<string>();
            CameraState.CameraStateAna ana = null;
            // The congestion value comes from main when present, otherwise from secondary, and
            // Primary records which one was used. With neither, a blank CameraStateAna is read and
            // Primary is false.
            if (state.main != null)
            {
                ana = state.main;
                this.Primary = true;
            }
            else if (state.secondary != null)
            {
                ana = state.secondary;
                this.Primary = false;
            }
            else
            {
                ana = new CameraState.CameraStateAna();
                this.Primary = false;
            }
            // Only a cng of exactly 1 means congestion; 0 or any other value clears it.
            this.Congestion = ana.cng == 1;
        }

        /// <summary>
        /// mask, mask.global and mask.lanes are all dereferenced directly, so none may be null; the
        /// constructor checks only mask itself.
        /// </summary>
        public void UpdateWithMask(CT_Mask mask)
        {
            this.Mask = mask.global.maskName;
            this.GrpId = mask.global.groupId;
            // Builds a new CameraName from the configured text on each call.
            this.CameraName = new CameraName(mask.global.CameraName);
            this.Inhibit = mask.lanes.inhibit;
            this.Incidents = mask.lanes.incTypes;
            this.Measures = mask.lanes.mesTypes;
        }
    }

}
