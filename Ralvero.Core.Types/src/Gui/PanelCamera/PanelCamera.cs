/*
 * Holds the displayable state of one camera on the display panel, filled either from an analyzer
 * camera state plus an optional mask, or from an LPR management-unit state. Each setter raises
 * PropertyChanged only on a real change, and also raises the names of the computed image and
 * Frequency properties that depend on it, so bound views refresh them. The constructors call the
 * private update methods, which assign through those setters; UpdateWithMask and ExtractMaskInfo
 * can be called later to refresh mask-derived fields. The object round-trips through an XML
 * string, and IsSimilarTo compares two cameras by that string.
 */
using Ralvero.Core.Syst;
using Ralvero.Core.Controls.Bitmaps;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System;
using Controls = Ralvero.Core.Controls;
using Ralvero.Core.Types.Syst.Data;
using Ralvero.Core.Types.Equipment;

namespace Ralvero.Core.Types.Gui.PanelCamera
{
    /// <summary>
    /// Encapsulates all data needed to build a single camera control on the display panel.
    /// </summary>
    [Serializable()]
    public class PanelCamera : INotifyPropertyChanged
    {
        #region Public members
		// General data
		public const string PROP_EQTTYPE = "EqtType";		public const string FIELD_EQTTYPE = "EqtType";
		/// <summary>
		/// Properties here share one pattern: a PROP_ constant used as the event name, a FIELD_
		/// constant with the same text, and a setter that stores and notifies only when the value
		/// differs by !=, so assigning an equal value raises nothing.
		/// </summary>
		private EqtType _eqtType = EqtType.ANALYZER();
		/// <summary>
		/// Equipment type
		/// </summary>
		public EqtType EqtType
		{
			get { return _eqtType; }
			set { if(_eqtType != value) { _eqtType = value; NotifyPropertyChanged(PROP_EQTTYPE); } }
		}

		public const string PROP_CAMERAID = "CameraId";		public const string FIELD_CAMERAID = "CameraId";
		/// <summary>
		/// Stays -1 unless a state update supplies the id; a constructor given a null state leaves
		/// it at -1.
		/// </summary>
		int _cameraId = -1;
        /// <summary>
        /// Id of the camera
        /// </summary>
        public int CameraId
        {
            get { return _cameraId; }
            set { if(_cameraId != value) { _cameraId = value; NotifyPropertyChanged(PROP_CAMERAID); } }
        }

		public const string PROP_CAMERANAME = "CameraName";		public const string FIELD_CAMERANAME = "CameraName";
		CameraName _cameraName = CameraName.UNKNOWN();
        /// <summary>
        /// Camera name
        /// </summary>
        public CameraName CameraName
        {
            get { return _cameraName; }
            set { if(_cameraName != value) { _cameraName = value; NotifyPropertyChanged(PROP_CAMERANAME); } }
        }


		public const string PROP_MASK = "Mask";				public const string FIELD_MASK = "Mask";
        /// <summary>
        /// String fields start as "?" until a state or mask update assigns them; the LPR update
        /// writes "" to the fields it has no data for.
        /// </summary>
        string _mask = "?";
        /// <summary>
        /// Mask to show this camera
        /// </summary>
        public string Mask
        {
            get { return _mask; }
            set { if(_mask != value) { _mask = value; NotifyPropertyChanged(PROP_MASK); } }
        }

		public const string PROP_GRPID = "GrpId";			public const string FIELD_GRPID = "GrpId";
		int _grpId = -1;
        /// <summary>
        /// Id. of the group of the camera (i.e. Id of app. process)
        /// </summary>
        public int GrpId
        {
            get { return _grpId; }
            set { if(_grpId != value) { _grpId = value; NotifyPropertyChanged(PROP_GRPID); } }
        }

		public const string PROP_IFGNUMBER = "IfgNumber";	public const string FIELD_IFGNUMBER = "IfgNumber";
		int _ifgNumber = -1;
        /// <summary>
        /// Lane number of the camera
        /// </summary>
        public int IfgNumber
        {
            get { return _ifgNumber; }
            set { if(_ifgNumber != value) { _ifgNumber = value; NotifyPropertyChanged(PROP_IFGNUMBER); } }
        }

		public const string PROP_COMPUTERNAME = "ComputerName";		public const string FIELD_COMPUTERNAME = "ComputerName";
		string _computerName = "?";

        /// <summary>
        /// Identifier of the analyzer computer on which runs the camera
        /// </summary>
        public string ComputerName
		{
			get { return _computerName; }
			set { if(_computerName != value) { _computerName = value; NotifyPropertyChanged(PROP_COMPUTERNAME); } }
		}

		public const string PROP_IPADDRESS = "IpAddress";		public const string FIELD_IPADDRESS = "IpAddress";
		string _ipAddress = "?";
        /// <summary>
        /// IP address of the camera
        /// </summary>
        public string IpAddress
		{
			get { return _ipAddress; }
			set { if(_ipAddress != value) { _ipAddress = value; NotifyPropertyChanged(PROP_IPADDRESS); } }
		}

		public const string PROP_CAMERAIPADDRESS = "CameraIpAddress";public const string FIELD_CAMERAIPADDRESS = "CameraIpAddress";
		/// <summary>
		/// Only the LPR management-unit update assigns this, so analyzer cameras keep "?".
		/// </summary>
		string _cameraIpAddress = "?";
        /// <summary>
        /// IP address of the camera sensor for LPR camera, "" for other cameras
        /// </summary>
        public string CameraIpAddress
		{
			get { return _cameraIpAddress; }
			set { if(_cameraIpAddress != value) { _cameraIpAddress = value; NotifyPropertyChanged(PROP_CAMERAIPADDRESS); } }
		}


		public const string PROP_ANALYZERPRODUCT = "AnalyzerProduct";public const string FIELD_ANALYZERPRODUCT = "AnalyzerProduct";
		string _analyzerProduct = "?";
        /// <summary>
        /// Name and version of product on which camera runs (i.e. video analyzer name or lpr management unit name)
        /// </summary>
        public string AnalyzerProduct
		{
			get { return _analyzerProduct; }
			set { if(_analyzerProduct != value) { _analyzerProduct = value; NotifyPropertyChanged(PROP_ANALYZERPRODUCT); } }
		}

		public const string PROP_ANALYZEROPTION = "AnalyzerOption";	public const string FIELD_ANALYZEROPTION = "AnalyzerOption";
		string _analyzerOption = "?";
        /// <summary>
        /// Option of product on which camera runs
        /// </summary>
        public string AnalyzerOption
		{
			get { return _analyzerOption; }
			set { if(_analyzerOption != value) { _analyzerOption = value; NotifyPropertyChanged(PROP_ANALYZEROPTION); } }
		}

		public const string PROP_ANALYZERLICENSE = "AnalyzerLicense";public const string FIELD_ANALYZERLICENSE = "AnalyzerLicense";
		string _analyzerLicense = "?";
        /// <summary>
        /// License of product on which camera runs
        /// </summary>
        public string AnalyzerLicense 
		{
			get { return _analyzerLicense; }
			set { if(_analyzerLicense != value) { _analyzerLicense = value; NotifyPropertyChanged(PROP_ANALYZERLICENSE); } }
		}


		public const string PROP_INITMODE = "InitMode";			public const string FIELD_INITMODE = "InitMode";
		bool _initMode = false;
        /// <summary>
        /// True: camera in init mode. False: camera running.
        /// </summary>
        public bool InitMode
        {
            get { return _initMode; }
            set { if(_initMode != value) { _initMode = value; NotifyPropertyChanged(PROP_INITMODE); } }
        }


		public const string PROP_CONGESTION = "Congestion";		public const string FIELD_CONGESTION = "Congestion";
		bool _cng = false;
        /// <summary>
        /// True: congestion detected on camera lane.
        /// </summary>
        public bool Congestion 
		{
			get { return _cng; }
			// ImgCongestion is computed from this flag, so its name is raised too.
			set { if(_cng != value) { _cng = value; NotifyPropertyChanged(PROP_CONGESTION); NotifyPropertyChanged(PROP_IMGCONGESTION); } }
		}

		public const string PROP_INHIBIT = "Inhibit";			public const string FIELD_INHIBIT = "Inhibit";
		Aid.CT_Inhibit _inhibit = Aid.CT_Inhibit.NA;
        /// <summary>
        /// Inhibit state of camera.
        /// </summary>
        public Aid.CT_Inhibit Inhibit
		{
			get { return _inhibit; }
			// ImgInhibited is computed from this value, so its name is raised as well.
			set { if(_inhibit != value) { _inhibit = value; NotifyPropertyChanged("Inhibit"); NotifyPropertyChanged(PROP_IMGINHIBITED); } }
		}


		public const string PROP_ACTIVE = "Active";				public const string FIELD_ACTIVE = "Active";
		bool _active = false;
		/// <summary>
		/// True on active lane.
		/// False on inactive lane or no lane.
		/// </summary>
		public bool Active
		{
			get { return _active; }
			// ImgActive and ImgState both read this flag, so both names are raised after the value
			// changes.
			set { if(_active != value) { _active = value; NotifyPropertyChanged(PROP_ACTIVE); NotifyPropertyChanged(PROP_IMGACTIVE); NotifyPropertyChanged(PROP_IMGSTATE); } }
		}

		public const string PROP_MOVING = "Moving";				public const string FIELD_MOVING = "Moving";
		bool _moving = false;
		/// <summary>
		/// True if camera is moving.
		/// </summary>
		public bool Moving 
		{
			get { return _moving; }
			// ImgMoving and ImgState both read this flag, so both names are raised.
			set { if(_moving != value) { _moving = value; NotifyPropertyChanged(PROP_MOVING); NotifyPropertyChanged(PROP_IMGMOVING); NotifyPropertyChanged(PROP_IMGSTATE); } }
		}

		public const string PROP_ERRVIDEO = "ErrVideo";			public const string FIELD_ERRVIDEO = "ErrVideo";
		bool _errVideo = false;
		/// <summary>
		/// True if problem while receiving video stream on camera lane.
		/// </summary>
		public bool ErrVideo 
		{
			get { return _errVideo; }
			// ImgState checks this flag before Active and Moving, so it is raised here.
			set { if(_errVideo != value) { _errVideo = value; NotifyPropertyChanged(PROP_ERRVIDEO); NotifyPropertyChanged(PROP_IMGSTATE); } }
		}

		public const string PROP_ERRCOMM = "ErrComm";				public const string FIELD_ERRCOMM = "ErrComm";
		bool _errComm = false;
		/// <summary>
		/// True if problem communicating with camera.
		/// </summary>
		public bool ErrComm 
		{
			get { return _errComm; }
			set { if(_errComm != value) { _errComm = value; NotifyPropertyChanged(PROP_ERRCOMM); NotifyPropertyChanged(PROP_IMGSTATE); } }
		}

		public const string PROP_REALCYCLETIME = "RealCycleTime";	public const string FIELD_REALCYCLETIME = "RealCycleTime";
		int _realCycleTime = -1;

		/// <summary>
		/// Real cycle time between two images.
		/// Best effort cycle time computation (durée mesurée depuis la réception d'une image MTD jusqu'à la réception de la suivante).
		/// </summary>
		public int RealCycleTime
		{
			get { return _realCycleTime; }
			// Frequency has no field of its own and is derived from this value, so its name is
			// raised here.
			set { if(_realCycleTime != value) { _realCycleTime = value; NotifyPropertyChanged(PROP_REALCYCLETIME); NotifyPropertyChanged(PROP_FREQUENCY); } }
		}

		public const string PROP_FREQUENCY = "Frequency";			public const string FIELD_FREQUENCY = "Frequency";
		/// <summary>
		/// Processing frequency in frame per second computed from RealCycleTime.
		/// </summary>
		public float Frequency 
		{
			get 
			{
				// A cycle time of 0 or below, including the default -1, gives 0 instead of
				// dividing by zero or going negative; for example 40 ms gives 1000/40 = 25 frames
				// per second.
				if(_realCycleTime <= 0)
					return 0;
				return 1000/(float)_realCycleTime; 
			}
		}

		public const string PROP_CPTREBOOT = "CptReboot";			public const string FIELD_CPTREBOOT = "CptReboot";
		/// <summary>
		/// Fed from the state's communication-error counter (cptErrComm) for analyzers and set to
		/// -1 for LPR cameras.
		/// </summary>
		int _cptReboot = -1;
		/// <summary>
		/// Number of camera reboot.
		/// </summary>
		public int CptReboot 
		{
			get { return _cptReboot; }
			set { if(_cptReboot != value) { _cptReboot = value; NotifyPropertyChanged(PROP_CPTREBOOT); } }
		}

		public const string PROP_CPTREBOOT_TIME = "CptRebootTime";		public const string FIELD_CPTREBOOT_TIME = "CptRebootTime";
		string _cptRebootTime = "?";
		/// <summary>
		/// Got camera reboot date.
		/// </summary>
		public string CptRebootTime 
		{
			get { return _cptRebootTime; }
			set { if(_cptRebootTime != value) { _cptRebootTime = value; NotifyPropertyChanged(PROP_CPTREBOOT_TIME); } }
		}

		public const string PROP_CPTREBOOT_INITTIME = "CptRebootInitTime";	public const string FIELD_CPTREBOOT_INITTIME = "CptRebootInitTime";
		string _cptRebootInitTime = "?";
		/// <summary>
		/// Got camera reboot time.
		/// </summary>
		public string CptRebootInitTime
		{
			get { return _cptRebootInitTime; }
			set { if(_cptRebootInitTime != value) { _cptRebootInitTime = value; NotifyPropertyChanged(PROP_CPTREBOOT_INITTIME); } }
		}


		public const string PROP_CPTERRVIDEO = "CptErrVideo";			public const string FIELD_CPTERRVIDEO = "CptErrVideo";
		int _cptErrVideo = -1;
		/// <summary>
		/// Got number of camera video error.
		/// </summary>
		public int CptErrVideo 
		{
			get { return _cptErrVideo; }
			set { if(_cptErrVideo != value) { _cptErrVideo = value; NotifyPropertyChanged(PROP_CPTERRVIDEO); } }
		}


		public const string PROP_CPTERRVIDEO_TIME = "CptErrVideoTime";	public const string FIELD_CPTERRVIDEO_TIME = "CptErrVideoTime";
		string _cptErrVideoTime = "?";
		/// <summary>
		/// Got time of last camera video error.
		/// </summary>
		public string CptErrVideoTime 
		{
			get { return _cptErrVideoTime; }
			set { if(_cptErrVideoTime != value) { _cptErrVideoTime = value; NotifyPropertyChanged(PROP_CPTERRVIDEO_TIME); } }
		}

		public const string PROP_CPTERRVIDEO_INITTIME = "CptErrVideoInitTime";public const string FIELD_CPTERRVIDEO_INITTIME = "CptErrVideoInitTime";
		string _cptErrVideoInitTime = "?";
		/// <summary>
		/// Got time of last camera video error since camera start.
		/// </summary>
		public string CptErrVideoInitTime
		{
			get { return _cptErrVideoInitTime; }
			set { if(_cptErrVideoInitTime != value) { _cptErrVideoInitTime = value; NotifyPropertyChanged(PROP_CPTERRVIDEO_INITTIME); } }
		}


		public const string PROP_NBSEQ = "NbSeq";					public const string FIELD_NBSEQ = "NbSeq";
		int _nbSeq = -1;
		/// <summary>
		/// Total number of manual sequence recorded in (limited) previous history.
		/// </summary>
		public int NbSeq 
		{
			get { return _nbSeq; }
			set { if(_nbSeq != value) { _nbSeq = value; NotifyPropertyChanged(PROP_NBSEQ); } }
		}

		public const string PROP_NBSEQ24H = "NbSeq24h";				public const string FIELD_NBSEQ24H = "NbSeq24h";
		int _nbSeq24h = -1;
		/// <summary>
		/// Total number of manual sequence recorded in previous 24 hours
		/// </summary>
		public int NbSeq24h 
		{
			get { return _nbSeq24h; }
			set { if(_nbSeq24h != value) { _nbSeq24h = value; NotifyPropertyChanged(PROP_NBSEQ24H); } }
		}

		public const string PROP_NBSEQERR = "NbSeqErr";				public const string FIELD_NBSEQERR = "NbSeqErr";
		int _nbSeqErr = -1;
		/// <summary>
		/// Total number of erroneous manual sequence recorded in previous 24 hours
		/// </summary>
		public int NbSeqErr 
		{
			get { return _nbSeqErr; }
			set { if(_nbSeqErr != value) { _nbSeqErr = value; NotifyPropertyChanged(PROP_NBSEQERR); } }
		}


        #region AnalyzerType
        /// <summary>
        /// Type of analyzer of currently selected lane (primary, secondary..., lpr management unit)
        /// Primary = primary, Secondary = secondary, Tertiary = tertiary, LprMgtUnit = lpr management unit, IpCamera = ip camera
        /// </summary>
        public enum EAnalyzerType { Primary, Secondary, Tertiary, LprMgtUnit, IpCamera, Count }

        /// <summary>
        /// The analyzer constructor takes this from its caller; the LPR constructor forces
        /// LprMgtUnit.
        /// </summary>
        private EAnalyzerType _analyzerType = EAnalyzerType.Primary;

        public const string PROP_ANALYZERTYPE = "AnalyzerType"; public const string FIELD_ANALYZERTYPE = "AnalyzerType";
        /// <summary>
        /// Type of analyzer of currently selected lane (primary, secondary..., lpr management unit)
        /// </summary>
        public EAnalyzerType AnalyzerType
        {
            get { return _analyzerType; }
            set { if(_analyzerType != value) { _analyzerType = value; NotifyPropertyChanged(PROP_ANALYZERTYPE); } }
        }
        #endregion AnalyzerType

		public const string PROP_INCIDENTS = "Incidents";			public const string FIELD_INCIDENTS = "Incidents";
		string _incidents = "?";
        /// <summary>
        /// Used incidents of telemat lane.
        /// </summary>
        public string Incidents
		{
			get { return _incidents; }
			set { if(_incidents != value) { _incidents = value; NotifyPropertyChanged(PROP_INCIDENTS); } }
		}

		public const string PROP_MEASURES = "Measures";				public const string FIELD_MEASURES = "Measures";
		string _measures = "?";
        /// <summary>
        /// Used measures of telemat lane.
        /// </summary>
        public string Measures
		{
			get { return _measures; }
			set { if(_measures != value) { _measures = value; NotifyPropertyChanged(PROP_MEASURES); } }
		}


		public const string PROP_SENSORINFO = "SensorInfo";			public const string FIELD_SENSORINFO = "SensorInfo";
		string _sensorInfo = "?";
        /// <summary>
        /// Ip camera sensor version informations
        /// </summary>
        public string SensorInfo
		{
			get { return _sensorInfo; }
			set { if(_sensorInfo != value) { _sensorInfo = value; NotifyPropertyChanged(PROP_SENSORINFO); } }
		}

		public const string PROP_FIRMWAREVERSION = "FirmwareVersion";public const string FIELD_FIRMWAREVERSION = "FirmwareVersion";
		string _firmwareVersion = "?";
		/// <summary>
		/// Firmware version of ip camera
		/// </summary>
		public string FirmwareVersion
		{
			get { return _firmwareVersion; }
			set { if(_firmwareVersion != value) { _firmwareVersion = value; NotifyPropertyChanged(PROP_FIRMWAREVERSION); } }
		}


		public const string PROP_FIRMWARECFG = "FirmwareCfg";		public const string FIELD_FIRMWARECFG = "FirmwareCfg";
		string _firmwareCfg = "?";
		/// <summary>
		/// Firmware country configuration of ip camera
		/// </summary>
		public string FirmwareCfg
		{
			get { return _firmwareCfg; }
			set { if(_firmwareCfg != value) { _firmwareCfg = value; NotifyPropertyChanged(PROP_FIRMWARECFG); } }
		}

		public const string PROP_DIRECTION = "Direction";			public const string FIELD_DIRECTION = "Direction";
		/// <summary>
		/// Only the LPR management-unit update assigns a direction; analyzer cameras keep NA.
		/// </summary>
		Types.Mask.Direction _direction = Types.Mask.Direction.NA();
        /// <summary>
        /// Oriented direction <--/-->
        /// </summary>
        public Types.Mask.Direction Direction
		{
			get { return _direction; }
			set { if(_direction != value) { _direction = value; NotifyPropertyChanged(PROP_DIRECTION); } }
		}


        #region RefKeys

		public const string PROP_REFKEY1 = "RefKey1";				public const string FIELD_REFKEY1 = "RefKey1";
		/// <summary>
		/// The ten RefKey values start as "" and are overwritten together whenever a non-null
		/// CameraRef is assigned.
		/// </summary>
		string _refKey1 = "";

        /// <summary>
        /// RefKey1 distinctive informations
        /// </summary>
        public string RefKey1 
		{
			get { return _refKey1; }
			set { if(_refKey1 != value) { _refKey1 = value; NotifyPropertyChanged(PROP_REFKEY1); } }
		}

		public const string PROP_REFKEY2 = "RefKey2";				public const string FIELD_REFKEY2 = "RefKey2";
		string _refKey2 = "";

        /// <summary>
        /// RefKey2 distinctive informations
        /// </summary>
        public string RefKey2 
		{
			get { return _refKey2; }
			set { if(_refKey2 != value) { _refKey2 = value; NotifyPropertyChanged(PROP_REFKEY2); } }
		}

		public const string PROP_REFKEY3 = "RefKey3";				public const string FIELD_REFKEY3 = "RefKey3";
		string _refKey3 = "";
        /// <summary>
        /// RefKey3 distinctive informations
        /// </summary>
        public string RefKey3
		{
			get { return _refKey3; }
			set { if(_refKey3 != value) { _refKey3 = value; NotifyPropertyChanged(PROP_REFKEY3); } }
		}

		public const string PROP_REFKEY4 = "RefKey4";				public const string FIELD_REFKEY4 = "RefKey4";
		string _refKey4 = "";
        /// <summary>
        /// RefKey4 distinctive informations
        /// </summary>
        public string RefKey4 
		{
			get { return _refKey4; }
			set { if(_refKey4 != value) { _refKey4 = value; NotifyPropertyChanged(PROP_REFKEY4); } }
		}

		public const string PROP_REFKEY5 = "RefKey5";				public const string FIELD_REFKEY5 = "RefKey5";
		string _refKey5 = "";
        /// <summary>
        /// RefKey5 distinctive informations
        /// </summary>
        public string RefKey5 
		{
			get { return _refKey5; }
			set { if(_refKey5 != value) { _refKey5 = value; NotifyPropertyChanged(PROP_REFKEY5); } }
		}

		public const string PROP_REFKEY6 = "RefKey6";				public const string FIELD_REFKEY6 = "RefKey6";
		string _refKey6 = "";
        /// <summary>
        /// RefKey6 distinctive informations
        /// </summary>
        public string RefKey6 
		{
			get { return _refKey6; }
			set { if(_refKey6 != value) { _refKey6 = value; NotifyPropertyChanged(PROP_REFKEY6); } }
		}

		public const string PROP_REFKEY7 = "RefKey7";				public const string FIELD_REFKEY7 = "RefKey7";
		string _refKey7 = "";
        /// <summary>
        /// RefKey7 distinctive informations
        /// </summary>
        public string RefKey7 
		{
			get { return _refKey7; }
			set { if(_refKey7 != value) { _refKey7 = value; NotifyPropertyChanged(PROP_REFKEY7); } }
		}

		public const string PROP_REFKEY8 = "RefKey8";				public const string FIELD_REFKEY8 = "RefKey8";
		string _refKey8 = "";
        /// <summary>
		/// RefKey8 distinctive informations
        /// </summary>
        public string RefKey8 
		{
			get { return _refKey8; }
			set { if(_refKey8 != value) { _refKey8 = value; NotifyPropertyChanged(PROP_REFKEY8); } }
		}

		public const string PROP_REFKEY9 = "RefKey9";				public const string FIELD_REFKEY9 = "RefKey9";
		string _refKey9 = "";
        /// <summary>
		/// RefKey9 distinctive informations
        /// </summary>
        public string RefKey9 
		{
			get { return _refKey9; }
			set { if(_refKey9 != value) { _refKey9 = value; NotifyPropertyChanged(PROP_REFKEY9); } }
		}

		public const string PROP_REFKEY10 = "RefKey10";				public const string FIELD_REFKEY10 = "RefKey10";
		string _refKey10 = "";
        /// <summary>
        /// RefKey10 distinctive informations
        /// </summary>
		public string RefKey10
		{
			get { return _refKey10; }
			set { if(_refKey10 != value) { _refKey10 = value; NotifyPropertyChanged(PROP_REFKEY10); } }
		}

        #endregion RefKeys


        /// <summary>
        /// The image properties are get-only and computed on each read, so they have no FIELD_
        /// constant and XmlSerializer leaves them out of ToXmlString.
        /// </summary>
        public const string PROP_IMGSTATE = "ImgState";
        public System.Drawing.Bitmap ImgState
		{
			get 
			{
				// Conditions are tested in priority order: ErrComm, then ErrVideo, then inactive,
				// then Moving. For example, a camera with ErrComm true and Active false shows the
				// no-response image, not the inactive one.
				if(_eqtType == EqtType.MNG_UNIT_LPR())
				{
					if(this.ErrComm) return Ralvero.Core.Controls.Bitmaps.Bitmaps.Equipments.State.GetEqt_MgtUnitNoResponse();
					if(this.ErrVideo) return Ralvero.Core.Controls.Bitmaps.Bitmaps.Equipments.State.GetEqt_MgtUnitError();
					if(!this.Active) return Ralvero.Core.Controls.Bitmaps.Bitmaps.Equipments.State.GetEqt_MgtUnitInactive();
					if(this.Moving) return Ralvero.Core.Controls.Bitmaps.Bitmaps.Equipments.State.GetEqt_MgtUnitWarning();
					
					return Ralvero.Core.Controls.Bitmaps.Bitmaps.Equipments.State.GetEqt_MgtUnit();
				}
				else
				{
					// Any equipment type other than the LPR management unit, including the default
					// ANALYZER, takes this branch with the matching analyzer images.
					if(this.ErrComm) return Ralvero.Core.Controls.Bitmaps.Bitmaps.Equipments.State.GetEqt_AnalyzerNoResponse();
					if(this.ErrVideo) return Ralvero.Core.Controls.Bitmaps.Bitmaps.Equipments.State.GetEqt_AnalyzerError();
					if(!this.Active) return Ralvero.Core.Controls.Bitmaps.Bitmaps.Equipments.State.GetEqt_AnalyzerInactive();
					if(this.Moving) return Ralvero.Core.Controls.Bitmaps.Bitmaps.Equipments.State.GetEqt_AnalyzerWarning();
					
					return Ralvero.Core.Controls.Bitmaps.Bitmaps.Equipments.State.GetEqt_Analyzer();
				}
			}
		}

        public const string PROP_IMGACTIVE = "ImgActive";
        public System.Drawing.Bitmap ImgActive
		{
			get { 
				if(this.Active) return Ralvero.Core.Controls.Bitmaps.Bitmaps.CtrlPanel.GetBmpStateActive();
				return Ralvero.Core.Controls.Bitmaps.Bitmaps.CtrlPanel.GetBmpStateInactive();
			}
		}

        public const string PROP_IMGMOVING = "ImgMoving";
        public System.Drawing.Bitmap ImgMoving
		{
			get { 
				if(this.Moving) return Ralvero.Core.Controls.Bitmaps.Bitmaps.CtrlPanel.GetBmpCameraMoving();
				// When not moving, a new blank 10x10 bitmap is created on every read.
				return new System.Drawing.Bitmap(10,10);
			}
		}

        public const string PROP_IMGCONGESTION = "ImgCongestion";
        public System.Drawing.Bitmap ImgCongestion
		{
			get { 
				if(this.Congestion) return Ralvero.Core.Controls.Bitmaps.Bitmaps.CtrlPanel.GetBmpCameraCongestion();
				return Ralvero.Core.Controls.Bitmaps.Bitmaps.CtrlPanel.GetBmpCameraFluid();
			}
		}

        public const string PROP_IMGINHIBITED = "ImgInhibited";
        public System.Drawing.Bitmap ImgInhibited
		{
			get { 
				// Only Always and Sometimes have their own images; any other value, including the
				// default NA, shows the no-inhibit image.
				if(Inhibit == Aid.CT_Inhibit.Always) return Ralvero.Core.Controls.Bitmaps.Bitmaps.CtrlPanel.GetBmpStateInhibAll();
				if(Inhibit == Aid.CT_Inhibit.Sometimes) return Ralvero.Core.Controls.Bitmaps.Bitmaps.CtrlPanel.GetBmpStateInhibSome();
				return Ralvero.Core.Controls.Bitmaps.Bitmaps.CtrlPanel.GetBmpStateInhibNone();
			}
		}


		public const string PROP_CAMERAREF = "CameraRef";			public const string FIELD_CAMERAREF = "CameraRef";
		/// <summary>
		/// Starts as an empty instance, not null.
		/// </summary>
		CameraRef _cameraRef = new CameraRef();

		public CameraRef CameraRef 
		{
			get
			{
				return _cameraRef;
			}
			set
			{
				// The comparison uses CameraRef's != operator, so assigning the same reference
				// again raises no events and does not re-copy the keys.
				if(_cameraRef != value)
				{
					if(value != null)
					{
						// Each key is copied through its own setter, so each changed key raises
						// its own event before CameraRef's event.
						RefKey1 = value.RefKey1_Value;
						RefKey2 = value.RefKey2_Value;
						RefKey3 = value.RefKey3_Value;
						RefKey4 = value.RefKey4_Value;
						RefKey5 = value.RefKey5_Value;
						RefKey6 = value.RefKey6_Value;
						RefKey7 = value.RefKey7_Value;
						RefKey8 = value.RefKey8_Value;
						RefKey9 = value.RefKey9_Value;
						RefKey10 = value.RefKey10_Value;
					}
					// A null value is still stored, but the RefKey values copied from the previous
					// reference are left as they were.
					_cameraRef = value; 
					NotifyPropertyChanged(PROP_CAMERAREF);
				}
			}
		}


		// INotifyPropertyChanged Members -----------------------
		#region INotifyPropertyChanged Members
		/// <summary>
		/// Call this function to signal propery changes to the event handlers.
		/// </summary>
		/// <param name="name">The properties name.</param>
		private void NotifyPropertyChanged(string name)
		{
			// Reading the event into a check first skips the call when nothing is subscribed.
			if(PropertyChanged!=null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
		/// <summary>
		/// Event triggered when a property has changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

        /// <summary>
        /// Returns the collections of PanelCamera attributes
        /// </summary>
        public static System.Collections.Generic.List<string> GetPropertiesCollection(bool withImg = false)
        {
            // The names are read by reflection from a temporary instance, so the list holds every
            // public property, including the get-only Frequency.
            System.Collections.Generic.List<string> lstAttributes = new System.Collections.Generic.List<string>();
            PanelCamera cam = new PanelCamera();
            System.Reflection.PropertyInfo[] lstProp = cam.GetType().GetProperties();
            if(withImg == false)
            {
                //On supprime les propriétés correspondant à des images
                foreach(System.Reflection.PropertyInfo pi in lstProp)
                {
                    // This filter works only because the image PROP_ constants have the same text
                    // as their property names; renaming either side would let an image property
                    // through.
                    if((pi.Name != PROP_IMGSTATE)
                        && (pi.Name != PROP_IMGACTIVE)
                        && (pi.Name != PROP_IMGMOVING)
                        && (pi.Name != PROP_IMGCONGESTION)
                        && (pi.Name != PROP_IMGINHIBITED))
                            lstAttributes.Add(pi.Name);
                }
            }
            else
            {
                //On conserve toutes les propriétés
                foreach(System.Reflection.PropertyInfo pi in lstProp)
                {
                    lstAttributes.Add(pi.Name);
                }
            }
            return lstAttributes;
        }

        /// <summary>
        /// Matching ignores case by lower-casing both sides, so "cameraid" finds CameraId. Null or
        /// an unknown name returns null, which can't be told apart from a property whose value is
        /// null.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            if(propertyName != null)
            {
                System.Reflection.PropertyInfo[] lstProp = this.GetType().GetProperties();
                foreach(System.Reflection.PropertyInfo pi in lstProp)
                {
                    if(pi.Name.ToLower() == propertyName.ToLower())
                        return pi.GetValue(this, null);
                }
            }
            return null;
        }

		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public PanelCamera()
		{
		}
        /// <summary>
        /// Constructor for analyzer (primary, secondary...)
        /// </summary>
        public PanelCamera(int cameraId, CameraState.CameraStateAna state, CT_Mask mask, CameraRef cameraRef, EAnalyzerType analyzerType)
        {
			// Assigning through the setters here raises events, although no handler can be
			// attached yet during construction.
			EqtType = EqtType.ANALYZER();
			AnalyzerType = analyzerType;
            // Without a state, CameraId, status flags and counters keep their defaults.
            if(state != null)
                UpdateWithCameraState(cameraId, state, cameraRef);

            // The mask is applied after the state because the analyzer state update does not set
            // CameraName, Mask, GrpId, Inhibit, Incidents or Measures; the mask supplies them.
            if(mask != null)
                UpdateWithMask(mask);

			// When a state was given, CameraRef is already set to this same reference, so this
			// call changes nothing; without a state it is the only place the keys get filled.
			if(cameraRef != null) UpdateWithCameraRef(cameraRef);
        }
        /// <summary>
        /// Constructor for LPR camera via lpr management unit
        /// </summary>
        public PanelCamera(int cameraId, CameraState.CameraStateLprMgtUnit state, CameraRef cameraRef)
        {
			// Unlike the analyzer constructor, this one takes no mask, so mask-derived fields keep
			// their defaults and CameraName comes from the state.
			EqtType = EqtType.MNG_UNIT_LPR();
			AnalyzerType = EAnalyzerType.LprMgtUnit;
            if(state != null)
                UpdateWithCameraState(cameraId, state, cameraRef);
        }

        #endregion Constructors

        #region Load and save settings from/to string
        // Load from string
        public static PanelCamera PanelCameraFromXmlStr(string xmlSettings)
		{
			try
			{
				// Null, empty or malformed XML all yield a default camera instead of an exception.
				if((xmlSettings == null) || (xmlSettings == ""))
					return new PanelCamera();
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(PanelCamera));
				System.IO.StringReader stringReader = new System.IO.StringReader(xmlSettings);
				return (PanelCamera)serializer.Deserialize(stringReader);
			}
			catch
			{
				return new PanelCamera();
			}
		}
		
		// Save to string
		public string ToXmlString()
		{
			// Only public read/write properties and fields are written, so the computed image
			// properties and Frequency are absent from the result.
			System.IO.StringWriter stringWriter = new System.IO.StringWriter();
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
			serializer.Serialize(stringWriter, this);
			return stringWriter.ToString();
		}

        // Check if this cam is similar to cam
        public bool IsSimilarTo(PanelCamera cam)
        {
            if(cam == null)
                return false;

            // Two cameras count as similar when every serialized property, including CameraRef,
            // produces identical XML; a null argument is never similar.
            if(this.ToXmlString() == cam.ToXmlString())
                return true;
            return false;
        }

        #endregion Load and save settings from/to string

        #region Update methods
        /// <summary>
        /// Updates current object with state
        /// </summary>
        private void UpdateWithCameraState(int cameraId, CameraState.CameraStateAna state, CameraRef cameraRef)
        {
            // Each assignment goes through its setter, so only the properties whose values change
            // raise events.
            this.CameraId = cameraId;
            this.ComputerName = state.computerName;
            this.IpAddress = state.ipAddress;
            this.Active = state.cameraActive;
            this.Moving = state.camMoving;
            // Congestion is true only when cng equals exactly 1; any other value, such as 2,
            // counts as no congestion.
            this.Congestion = (state.cng == 1);
            this.ErrComm = state.errorComm;
            this.ErrVideo = state.errorVideo;
            // Any positive ipInitialization value means init mode.
            this.InitMode = (state.ipInitialization > 0);
            this.IfgNumber = state.ifgNumber;
            this.RealCycleTime = state.realCycleTimeMSec;
            this.NbSeq = state.nbSeq;
            this.NbSeq24h = state.nbSeq24H;
            this.NbSeqErr = state.nbSeqErr;
            this.CptErrVideo = state.cptErrVideo;
            this.CptErrVideoInitTime = state.cptErrVideoInitTime;
            this.CptErrVideoTime = state.cptErrVideoTime;
            // The three reboot properties take the state's communication-error counter and its
            // times.
            this.CptReboot = state.cptErrComm;
            this.CptRebootInitTime = state.cptErrCommInitTime;
            this.CptRebootTime = state.cptErrCommTime;
            // Produces the product name, one space and the version text, for example a name "X"
            // with version "2" gives "X 2".
            this.AnalyzerProduct = state.productName + " " + state.productVersion.ToString();
            this.AnalyzerOption = state.productOption;
            this.AnalyzerLicense = state.licenseState.ToString();
            this.CameraRef = cameraRef;

        }
        /// <summary>
        /// Updates current object with state
        /// </summary>
        private void UpdateWithCameraState(int cameraId, CameraState.CameraStateLprMgtUnit state, CameraRef cameraRef)
        {
            this.CameraId = cameraId;
            // The management unit's name and address fill ComputerName and IpAddress, while the
            // sensor's own address goes to CameraIpAddress.
            this.ComputerName = state.MgtUnitName;
            this.CameraName = new CameraName(state.CameraName);
            this.IpAddress = state.MgtUnitIp;
            this.Active = state.CameraActive;
            // The camera warning is stored in Moving, so ImgState shows the warning image and
            // ImgMoving the moving image for an LPR warning.
            this.Moving = state.CameraWarning;
            this.Congestion = false;
            this.ErrComm = state.CommError;
            this.ErrVideo = state.CameraError;
            this.InitMode = false;
            this.IfgNumber = state.CameraIndex;
            // Values the LPR state does not provide are reset to -1 or "" instead of the "?"
            // defaults, which makes Frequency read 0.
            this.RealCycleTime = -1;
            this.NbSeq = -1;
            this.NbSeq24h = -1;
            this.NbSeqErr = -1;
            this.CptErrVideo = -1;
            this.CptErrVideoInitTime = "";
            this.CptErrVideoTime = "";
            this.CptReboot = -1;
            this.CptRebootInitTime = "";
            this.CptRebootTime = "";
            // The product text is the MediaLpr product type's string followed by one space and the
            // management unit version.
            this.AnalyzerProduct = ProductType.ProductType_MediaLpr().ToString() + " " + state.MgtUnitVersion;
            this.AnalyzerOption = "";
            this.AnalyzerLicense = "";
            this.FirmwareVersion = state.DevInfoFirmwareVersion;
            this.FirmwareCfg = state.DevInfoCountryCfg;
            this.SensorInfo = state.SensorInfo;
            this.Direction = state.Direction;
            this.CameraIpAddress = state.DevInfoIp;
            this.CameraRef = cameraRef;
        }
        /// <summary>
        /// Updates current object with camera ref.
        /// Allows circuits table keys names updating
        /// </summary>
        private void UpdateWithCameraRef(CameraRef cameraRef)
        {
            this.CameraRef = cameraRef;
        }
        /// <summary>
        /// Updates current object with mask
        /// </summary>
        public void UpdateWithMask(CT_Mask mask)
        {
            // mask.global, mask.lanes and both type lists are read without null checks, so all of
            // them must be set by the caller.
            this.Mask = mask.global.maskName;
            this.GrpId = mask.global.groupId;
            this.CameraName = new CameraName(mask.global.CameraName);
            this.Inhibit = mask.lanes.inhibit;
            // Incident types are joined with ", " and no trailing separator, so two entries A and
            // B give "A, B" and an empty list gives "".
            string incTypes = "";
            foreach(Aid.IncType oneInc in mask.lanes.incTypes)
            {
                if(incTypes != "")
                    incTypes += ", ";
                incTypes += oneInc.ToString();
            }
            this.Incidents = incTypes;
            // Measure strings are joined the same way as the incident types.
            string meaTypes = "";
            foreach(string oneMea in mask.lanes.mesTypes)
            {
                if(meaTypes != "")
                    meaTypes += ", ";
                meaTypes += oneMea;
            }
            this.Measures = meaTypes;
        }

        /// <summary>
        /// add for Ip telemat display
        /// </summary>
        public void ExtractMaskInfo(PanelCamera camToExtract)
        {
            // A null source leaves this object unchanged; otherwise only the six mask-derived
            // fields are copied, not state or counters.
            if (camToExtract != null)
            {
                this.Mask = camToExtract.Mask;
                this.GrpId = camToExtract.GrpId;
                // Builds a new CameraName from the source's string form, so the two cameras do not
                // share one CameraName instance.
                this.CameraName = new CameraName(camToExtract.CameraName.ToString());
                this.Inhibit = camToExtract.Inhibit;
                this.Incidents = camToExtract.Incidents;
                this.Measures = camToExtract.Measures;
            }
        }

        #endregion Update methods
        #endregion Public members
	}
}
