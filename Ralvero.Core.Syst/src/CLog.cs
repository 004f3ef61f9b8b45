/*
 * Writes structured log records through a native logging library and defines the codes those
 * records carry. Every write ends in one of the MyWriteLogs* methods. They pick the 32-bit or
 * 64-bit import class from the process pointer size, cut the free text to MaxFreeTextLength
 * characters, and report success when the native call returns nonzero. The public Log and LogEx
 * overloads fill camera and lane IDs the caller leaves out with IntNa and turn any exception into
 * false. StackTraceString and FreeTextFromIncident build strings a caller can pass as the free
 * text. The enums define the numbers that cross into native code.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace Ralvero.Core.Syst
{
	/// <summary>
	/// Every member is a constant, a static method or a nested type, so instances of this class
	/// carry no state.
	/// </summary>
	public class CLog
	{
		/// <summary>
		/// IntNa (-1) is what the overloads that take no camera or lane ID pass in its place; StrNa
		/// is the matching empty-text marker.
		/// </summary>
		public const string StrNa = "";
		public const int IntNa = -1;

		/// <summary>
		/// Actor strings for the sactor argument; the wrappers forward them unchanged to the native
		/// call as ANSI text.
		/// </summary>
		public const string ActorSystem = "SYSTEM";
		public const string ActorOperator = "OPERATOR";
		public const string ActorFunctionalAdministrator ="FUNCTIONNAL_ADMINISTRATOR";
		public const string ActorSystemAdministrator ="SYSTEM_ADMINISTRATOR";
		public const string ActorRalvero = "RALVERO";

		/// <summary>
		/// Longest free text, counted in UTF-16 characters, that the MyWriteLogs* methods hand to
		/// native code. A 300-character message keeps its first 255 characters and loses the rest
		/// without any signal to the caller.
		/// </summary>
		private const int MaxFreeTextLength = 255;
		/// <summary>
		/// Returns the call stack as one '|'-separated line. It starts with this method's own
		/// frame, because the StackTrace is created here. An entry is the result of
		/// IO.ExtractFileNameFromPathAndFile, a dot and the line number when the frame has file
		/// information, otherwise the reflected type's name. The method does not throw: on any
		/// exception it returns the exception message in place of a trace, and a caller cannot tell
		/// the two apart by type.
		/// </summary>
		public static string StackTraceString()
		{
			string functionStr = "";
			try
			{
				// Passing true asks for file names and line numbers, which are only there when
				// symbol files are available; without them every frame takes the type-name branch
				// below.
				StackTrace stackTrace = new StackTrace(true);
				if (stackTrace.FrameCount > 0)
				{
					for (int ii = 0; ii < stackTrace.FrameCount; ii++)
					{
						StackFrame stackFrame = stackTrace.GetFrame(ii);
						if (stackFrame != null)
						{
							// The separator goes before every entry but the first, so a two-frame
							// stack gives 'A|B' with no leading or trailing bar.
							if (functionStr != "")
							{
								functionStr += "|";
							}
							string fileName = stackFrame.GetFileName();
							// GetFileName gives null when the frame has no file information; null
							// and empty are treated alike here.
							if ((fileName != null) && (fileName != ""))
							{
								string strFile = IO.ExtractFileNameFromPathAndFile(fileName);
								// GetFileLineNumber returns 0 when the line is not known, so such
								// an entry ends in '.0'.
								functionStr += strFile + "." + stackFrame.GetFileLineNumber();
							}
							// else put the class name
							else
							{
								// return the name of the class that declared this method
								Type refType = stackFrame.GetMethod().ReflectedType ?? stackFrame.GetMethod().GetType();
								// ReflectedType is null for methods with no owning type; the
								// fallback then records the runtime type of the MethodBase object
								// itself, not a user class.
								functionStr += refType.ToString();
							}
						}
					}
				}
				else
				{
					// Reached only when FrameCount is 0; this text then becomes the whole result.
					functionStr += "stack trace : no frames";
				}
				// Frames existed but GetFrame returned null for each of them, so nothing was
				// appended.
				if (functionStr == "")
					functionStr = "no stack trace";
			}
			catch (Exception exc)
			{
				// Any failure during the walk throws away the partial text and returns the
				// exception message instead.
				functionStr = exc.Message;
			}
			return functionStr;
		}

		/// <summary>
		/// Builds a space-separated summary that starts with the action's enum name. A missing
		/// incident type and dates equal to DateTime.MinValue print as '?'. A non-positive incId, a
		/// negative imageCount and null or empty strings drop their key entirely. Example: Insert,
		/// function "F", incId 12, no type, all dates MinValue, imageCount 0 gives 'Insert
		/// Function:F IncId=12 IncType=? EvtTime=? IncTime=? EndTime=? #Images=0 ', with a trailing
		/// space. The text is not capped here.
		/// </summary>
		public static string FreeTextFromIncident(string function, CT_FREETEXT_ACTION action, string remoteServer, int incId, string strIncType, DateTime startEvt, DateTime startInc, DateTime stopInc, int imageCount, string filterName, string videoClipName, string plateNumber)
		{
			string freeText = action.ToString() + " ";

			if (!string.IsNullOrEmpty(function))
			{
				freeText += "Function:" + function + " ";
			}

			if (!string.IsNullOrEmpty(remoteServer))
			{
				freeText += "Remote:" + remoteServer + " ";
			}

			// Incident
			if (incId > 0)
				freeText += "IncId=" + incId + " ";

			if (string.IsNullOrEmpty(strIncType))
				freeText += "IncType=? ";
			else
				freeText += "IncType=" + strIncType + " ";

			// ToLongTimeString uses the current culture and keeps only the time of day, so the
			// date part of each timestamp never appears in the text.
			if (startEvt == DateTime.MinValue)
				freeText += "EvtTime=? ";
			else
				freeText += "EvtTime=" + startEvt.ToLongTimeString() + " ";

			if (startInc == DateTime.MinValue)
				freeText += "IncTime=? ";
			else
				freeText += "IncTime=" + startInc.ToLongTimeString() + " ";

			if (stopInc == DateTime.MinValue)
				freeText += "EndTime=? ";
			else
				freeText += "EndTime=" + stopInc.ToLongTimeString() + " ";

			// Keys follow this fixed order, not the parameter order: FilterName is written before
			// #Images although imageCount is declared first.
			if (!string.IsNullOrEmpty(filterName))
				freeText += "FilterName=" + filterName + " ";

			// A count of 0 is still written; only negative values such as IntNa leave the key out.
			if (imageCount >= 0)
				freeText += "#Images=" + imageCount + " ";

			if (!string.IsNullOrEmpty(videoClipName))
				freeText += "VideoClip=" + videoClipName + " ";

			if (!string.IsNullOrEmpty(plateNumber))
				freeText += "PlateNumber=" + plateNumber + " ";
			return freeText;
		}


		/// <summary>
		/// Module identifiers. Members up to Spec_SrvVuache have fixed values, and the ones after
		/// it count on from 60 by position: MediaV3ToApi is 60, APVDDesktop 77 and APVDSUPPORT 81.
		/// Inserting a member inside that run shifts every value after it.
		/// </summary>
		public enum CT_MOD_NAMES
		{
			CT_Api = 0,
			ApiSimulator = 1,
			SeqUpload = 2,
			StreamServer = 3,
			LicenseManager = 4,
			ConfigureServer = 5,
			TcpClient = 6,
			DbManager = 7,
			DbImportExport = 8,
			DataExport = 9,
			MesServer = 10,

			ApiToDB = 11,
			SeqServer = 12,
			SrvWatcher = 13,
			SrvWatcherAnaRec = 14,
			MySqlWatcher = 15,
			VideoClipsServer = 16,
			RControl = 17,
			RControlRsc = 18,
			PtzControl = 19,
			EqtSupervision = 20,
			AidFilter = 21,
			RtspStreamServer = 22,
			ImgServer = 23,
			ActionServer = 24,
			ModBusServer = 25,
			DlFilter = 26,
			AdlCoreServer = 27,
			JoystickController = 28,
			OpcUaServer = 29,
			OpcDaServer = 30,
			OpcServer = 31,
			OpcClient = 32,
			CommToServer = 33,
			SeqPlayerServer = 34,
			VideoIpWall = 35,
			VideoWallMonitor = 36,
			WS_EqtToServer = 37,
			WS_Analyzer = 38,
			DbManagerRl = 39,
			SrvWatcherAnaRl = 40,
			CommToServerRl = 41,
			RlToDb = 42,
			LprToDb = 43,
			TcpServer = 44,
			XmlServer = 45,
			MediaRelay = 46,
			MediaRelayApi = 47,
			DellSupervision = 48,
			IeiSupervision = 49,
			AdaptecSupervision = 50,
			ActiveX = 51,
			DB_Ralvero = 52,
			WebService = 53,
			InterfaceApiCs = 54,
			HistoricSCount = 55,
			SurvisionConnector = 56,
			CDKConnector = 57,
			OnVif = 58,
			Spec_SrvVuache = 59,
			MediaV3ToApi,
			KeeneoServer,
			IkusiServer,
			Spec_Genetec,
			Spec_Milestone,
			Spec_Opc89,
			Spec_ModbusTurkey,
			FoxStreamMgt,
			CiscoVms,
			InterfaceLuxCCT,
			InterfaceLuxModBus,
			InterfaceSierra,
			InterfaceLcr,
			InterfaceSattLine,
			Spec_DaiToSiv,
			Spec_TexPro,
			CameraEngine,
			APVDDesktop,
			RobotClient,
			XCamToApi,
			VideoControl,
			APVDSUPPORT,

			// Names the callers use for the modules above
			CT_HMI = APVDDesktop,
			/// <summary>
			/// Each alias has the value of its target. APVDDesktop shares 77 with five other names,
			/// so Enum.ToString on that value may return any of them.
			/// </summary>
			APVD = APVDDesktop,
			GET = APVDDesktop,
			CT_MOD_WINFORM = APVDDesktop,
			NAV_FORM_ELEM_MESSAGES_NAME = APVDDesktop,
			AID_FILTER = AidFilter,
			EQUIPMENT = EqtSupervision
		}

		/// <summary>
		/// Column positions 0 to 15, from CT_Key to FreeText; Count is 16, one past the last
		/// position.
		/// </summary>
		public enum CT_COL_NAMES
		{
			CT_Key = 0,
			DDate = 1,
			TTime = 2,
			MSec = 3,
			Product = 4,
			Function = 5,
			Actor = 6,
			Computer = 7,
			CameraId = 8,
			LaneId = 9,
			ModuleName = 10,
			EvtType = 11,
			EvtTypeString = 12,
			EvtCode = 13,
			EvtCodeString = 14,
			FreeText = 15,
			Count = 16
		}

		/// <summary>
		/// FreeTextFromIncident writes the member's name, through ToString, at the start of every
		/// string it builds.
		/// </summary>
		public enum CT_FREETEXT_ACTION
		{
			Init = 0,
			Insert = 1,
			Update = 2
		}

		/// <summary>
		/// Imports from the 32-bit library: strings are marshalled as ANSI and calls use Cdecl.
		/// Enum arguments cross as their underlying int values, so changing an enum value changes
		/// the number the native side receives. The library is only loaded on the first call, so a
		/// missing DLL or entry point raises its exception at that call.
		/// </summary>
		public class CLog32
		{
			/// <summary>
			/// Takes the event code as a number; the Ex forms take it as text, and Ex1 and Ex2 also
			/// take a working directory as the first argument and a version string as the last.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("CLogs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int WriteLogs(
				string moduleName,
				int cameraId,
				int laneId,
				CT_EVT_TYPE evtType,
				CT_EVT_CODE evtCode,
				CT_FUNCTION funct,
				string sactor,
				string freeText);

			[System.Runtime.InteropServices.DllImport("CLogs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int WriteLogsEx(
				string moduleName,
				int cameraId,
				int laneId,
				CT_EVT_TYPE evtType,
				string evtCodeStr,
				CT_FUNCTION funct,
				string sactor,
				string freeText);

			[System.Runtime.InteropServices.DllImport("CLogs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int WriteLogsEx1(
					string pathWorkDir,
					string moduleName,
					int cameraId,
					int laneId,
					CT_EVT_TYPE evtType,
					CT_EVT_CODE evtCode,
					CT_FUNCTION function,
					string actor,
					string freeText,
					string version);

			[System.Runtime.InteropServices.DllImport("CLogs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int WriteLogsEx2(
					string pathWorkDir,
					string moduleName,
					int cameraId,
					int laneId,
					CT_EVT_TYPE evtType,
					string evtCodeStr,
					CT_FUNCTION function,
					string actor,
					string freeText,
					string version);

			/// <summary>
			/// Ex3 and Ex4 replace the function argument with source file, equipment and log level,
			/// and only this 32-bit class declares them; CLog64 has no counterpart.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("CLogs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int WriteLogsEx3(
					string pathWorkDir,
					string moduleName,
					int cameraId,
					int laneId,
					CT_EVT_TYPE evtType,
					CT_EVT_CODE evtCode,
		  string actor,
					string sourceFile,
					string equipment,
					CT_LOG_LEVEL level,
		  string freeText,
					string version);

			[System.Runtime.InteropServices.DllImport("CLogs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int WriteLogsEx4(
					string pathWorkDir,
					string moduleName,
					int cameraId,
					int laneId,
					CT_EVT_TYPE evtType,
					string evtCodeStr,
  string actor,
					string sourceFile,
					string equipment,
					CT_LOG_LEVEL level,
		  string freeText,
					string version);
		}

		/// <summary>
		/// Same signatures as the first four CLog32 imports, bound to the 64-bit library. The
		/// MyWriteLogs* wrappers call only the class that matches IntPtr.Size, so a 32-bit process
		/// never loads this library through them.
		/// </summary>
		public class CLog64
		{
			[System.Runtime.InteropServices.DllImport("CLogs_64.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int WriteLogs(
				string moduleName,
				int cameraId,
				int laneId,
				CT_EVT_TYPE evtType,
				CT_EVT_CODE evtCode,
				CT_FUNCTION funct,
				string sactor,
				string freeText);

			[System.Runtime.InteropServices.DllImport("CLogs_64.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int WriteLogsEx(
				string moduleName,
				int cameraId,
				int laneId,
				CT_EVT_TYPE evtType,
				string evtCodeStr,
				CT_FUNCTION funct,
				string sactor,
				string freeText);

			[System.Runtime.InteropServices.DllImport("CLogs_64.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int WriteLogsEx1(
					string pathWorkDir,
					string moduleName,
					int cameraId,
					int laneId,
					CT_EVT_TYPE evtType,
					CT_EVT_CODE evtCode,
					CT_FUNCTION function,
					string actor,
					string freeText,
					string version);

			[System.Runtime.InteropServices.DllImport("CLogs_64.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int WriteLogsEx2(
					string pathWorkDir,
					string moduleName,
					int cameraId,
					int laneId,
					CT_EVT_TYPE evtType,
					string evtCodeStr,
					CT_FUNCTION function,
					string actor,
					string freeText,
					string version);
		}

		/// <summary>
		/// Values 0 to 4 are the event types; CT_EVT_TYPE_COUNT takes the next value, 5, and
		/// StringToEvtType returns it for text it does not recognize.
		/// </summary>
		public enum CT_EVT_TYPE
		{
			ET_None = 0,
			ET_Error = 1,
			ET_Event = 2,
			ET_Alarm = 3,
			ET_Status = 4,
			CT_EVT_TYPE_COUNT,

			// Names the callers use for the types above; warnings are logged as errors
			INFO = ET_Event,
			CT_EVT_INFO = ET_Event,
			CT_TYPE_INFO = ET_Event,
			CET_INF = ET_Event,
			OPERATION = ET_Event,
			ERROR = ET_Error,
			Error = ET_Error,
			CT_EVT_ERREUR = ET_Error,
			MSG_ERREUR = ET_Error,
			APP = ET_Error,
			/// <summary>
			/// WARNING and Warning equal ET_Error, so EvtTypeToString(CT_EVT_TYPE.WARNING) returns
			/// "Error".
			/// </summary>
			WARNING = ET_Error,
			Warning = ET_Error,
			CTET_EVT_WARNING = ET_Error,
			ALARM = ET_Alarm,
			/// <summary>
			/// NOT_USED is 0, which is also the enum's default value.
			/// </summary>
			NOT_USED = ET_None
		}
		/// <summary>
		/// Returns the name without the ET_ prefix; CT_EVT_TYPE_COUNT and any cast number outside 0
		/// to 4 give an empty string.
		/// </summary>
		public static String EvtTypeToString(CT_EVT_TYPE evtType)
		{
			switch (evtType)
			{
				case CT_EVT_TYPE.ET_Alarm:
					return "Alarm";
				case CT_EVT_TYPE.ET_Error:
					return "Error";
				case CT_EVT_TYPE.ET_Event:
					return "Event";
				case CT_EVT_TYPE.ET_Status:
					return "Status";
				case CT_EVT_TYPE.ET_None:
					return "None";
			}
			return "";
		}
		/// <summary>
		/// Exact, case-sensitive inverse of EvtTypeToString: "Alarm" gives ET_Alarm, while "alarm",
		/// "" or null fall through to CT_EVT_TYPE_COUNT, which a caller can compare against to
		/// detect bad input.
		/// </summary>
		public static CT_EVT_TYPE StringToEvtType(string strType)
		{
			switch (strType)
			{
				case "Alarm":
					return CT_EVT_TYPE.ET_Alarm;
				case "Error":
					return CT_EVT_TYPE.ET_Error;
				case "Event":
					return CT_EVT_TYPE.ET_Event;
				case "Status":
					return CT_EVT_TYPE.ET_Status;
				case "None":
					return CT_EVT_TYPE.ET_None;
			}
			return CT_EVT_TYPE.CT_EVT_TYPE_COUNT;
		}

		/// <summary>
		/// Event codes that the CT_EVT_CODE overloads send as numbers. Values sit in numeric blocks
		/// with gaps (no member has 508 or 551). CT_EVT_CODE_COUNT is 6002, one above the highest
		/// code, 6001.
		/// </summary>
		public enum CT_EVT_CODE
		{
			EC_None = 0,
			EC_SYSTEM_EXCEPTION = 1,
			EC_FATAL_SYSTEM_EXCEPTION = 2,
			EC_SYSTEM_MEMORY_ALLOC = 3,

			EC_START_OF_INSTANCE = 10,
			EC_STOP_OF_INSTANCE = 11,
			EC_STARTING_AN_INSTANCE = 12,
			EC_STOPPING_AN_INSTANCE = 13,
			EC_STOP_INSTANCE_DETECTION = 14,
			EC_FREEZE_INSTANCE_DETECTION = 15,
			EC_START_LOW_CPU_DETECTION = 16,
			EC_STOP_LOW_CPU_DETECTION = 17,
			EC_START_LOW_MEMORY_DETECTION = 18,
			EC_STOP_LOW_MEMORY_DETECTION = 19,

			EC_CONNECTED_TO_API = 100,
			EC_DISCONNECTED_FROM_API = 101,
			EC_API_CLIENT_CONNECTION = 102,
			EC_API_CLIENT_DISCONNECTION = 103,
			EC_API_CLIENT_DISCONNECTION_DETECTION = 104,
			EC_API_START_OF_COMM_ERROR_DETECTION = 105,
			EC_API_END_OF_COMM_ERROR_DETECTION = 106,
			EC_API_INCIDENT_OUT_OF_RANGE = 107,
			EC_SET_DATE_TIME_COMMAND = 120,
			EC_DATE_TIME_UPDATED = 121,
			EC_API_INCIDENT_TIMEOUT = 122,

			EC_DB_LOGIN = 128,
			EC_DB_LOGOUT = 129,
			EC_DB_UPDATE_DATA = 130,
			EC_DB_STATEANDMASK_REQUEST = 131,
			EC_DB_CAMERASTATE_REQUEST = 132,
			EC_DB_CAMERAMASK_REQUEST = 133,
			EC_DB_CAMERAMASK_SET = 134,

			EC_DB_USERS_CREATEUSER = 140,
			EC_DB_USERS_DELETEUSER = 141,
			EC_DB_USERS_GETUSERLIST = 142,
			EC_DB_USERS_GETUSERROLE = 143,
			EC_DB_USERS_GETROLES = 144,
			EC_DB_USERS_GETROLESRIGHTS = 145,
			EC_DB_USERS_ADDROLE = 146,
			EC_DB_USERS_DELROLE = 147,
			EC_DB_USERS_UPDATEROLERIGHTS = 148,

			EC_DB_COMMAND_SET = 150,

			EC_DB_SEQUENCES_REQUEST = 160,
			EC_DB_SEQUENCESFROMTOWHERE_REQUEST = 161,
			EC_DB_SEQUENCESBYID_REQUEST = 162,
			EC_DB_SEQUENCEIMAGE_REQUEST = 163,
			EC_DB_SEQUENCEACK_SET = 164,
			EC_DB_SEQUENCEARCHIVE_SET = 165,
			EC_DB_SEQUENCEDELETE_SET = 166,

			EC_DB_INCIDENTS_REQUEST = 170,
			EC_DB_INCIDENTSID_REQUEST = 171,
			EC_DB_INCIDENTSACK_SET = 172,
			EC_DB_INCIDENTSACKBYCAMERAID_SET = 173,

			EC_DB_IMAGE_STATICIMAGE_GET = 180,
			EC_DB_IMAGE_DYNIMAGE_GET = 181,
			EC_DB_IMAGE_DYNIMAGE_REQUEST = 182,

			EC_DB_BACKUP_CREATENEW = 185,
			EC_DB_BACKUP_RESTORE = 186,
			EC_DB_SETTINGS_SOFTWARE_SET = 190,
			EC_DB_SETTINGS_SOFTWARE_REQUEST = 191,
			EC_DB_SETTINGS_CONFIG_SET = 192,
			EC_DB_SETTINGS_CONFIG_REQUEST = 193,
			EC_DB_SETTINGS_CONFIG_GET = 194,
			EC_DB_MEASURES_REQUEST = 195,

			EC_START_OF_VIDEO_SIGNAL_ERROR = 200,
			EC_END_OF_VIDEO_SIGNAL_ERROR = 201,

			EC_CAMERA_START_MOVING = 210,
			EC_CAMERA_END_MOVING = 211,
			EC_CAMERA_STATE_ACTIVE = 212,
			EC_CAMERA_STATE_INACTIVE = 213,
			EC_CAMERA_STATE_INACTIVE_RED = 214,
			EC_CAMERA_STATE_INACTIVE_ERROR_MASK = 215,
			EC_CAMERA_ACTIVATION_REQUEST = 216,
			EC_CAMERA_DEACTIVATION_REQUEST = 217,

			EC_START_LOW_GRAB_FREQUENCY = 300,
			EC_END_LOW_GRAB_FREQUENCY = 301,
			EC_MEAN_GRAB_FREQUENCY = 302,
			EC_EGRABBER_SEQ_MGT = 303,

			EC_ANA_START_IMAGE_PROCESSING = 400,
			EC_ANA_STOP_IMAGE_PROCESSING = 401,

			EC_ANA_ENTERING_DEBUG_MODE = 404,
			EC_ANA_EXIT_DEBUG_MODE = 405,
			EC_ANA_REBOOT_COUNTER_INIT = 406,
			EC_ANA_VIDEO_ERROR_COUNTER_INIT = 407,
			EC_ANA_VIDEO_ERROR_CNT_RESET_REQUEST = 408,
			EC_ANA_REBOOT_CNT_RESET_REQUEST = 409,
			EC_ANA_NEW_REBOOT_COUNTER_VALUE = 410,
			EC_ANA_NEW_VIDEO_ERROR_COUNTER_VALUE = 411,
			EC_ANA_IMAGE_PROCESSING_INIT = 412,
			EC_ANA_LIGTHNING_DETECTION = 413,

			EC_REC_COPY_SEQUENCE_ERROR = 500,
			EC_REC_RENAME_SEQUENCE_ERROR = 501,
			EC_REC_COPY_SEQUENCE = 502,
			EC_REC_LOGIN_TO_SERVER_ERROR = 503,
			EC_REC_DELETE_SEQUENCE = 504,
			EC_REC_DELETE_SEQUENCE_ERROR = 505,
			EC_REC_RECEIVE_SEQUENCE_NOTIFICATION = 506,
			EC_REC_SEND_SEQUENCE_NOTIFICATION = 507,
			EC_REC_EXTRACTION_ERROR = 509,
			EC_REC_CREATE_SEQ_ERROR = 510,
			EC_REC_SEQUENCE_IDCAMERA_BAD = 511,
			EC_REC_LAUNCH_QUAD = 512,
			EC_REC_LAUNCH_QUAD24 = 513,
			EC_REC_START_USER_RECORD = 514,
			EC_REC_STOP_USER_RECORD = 515,
			EC_REC_PURGE_SEQUENCE_BY_DATE = 516,
			EC_REC_PURGE_SEQUENCE_BY_SPACE = 517,
			EC_REC_DISK_SPACE_CRITICAL = 518,
			EC_REC_ACKNOWLEGDE_SEQUENCE = 519,
			EC_REC_START_READING_VIDEO_CLIP = 520,
			EC_REC_START_EXTRACTING_VIDEO_CLIP = 521,
			EC_REC_CHECK_DISK = 522,
			EC_REC_DELETE_REQUEST_MEDIA = 523,

			EC_LIVE_START_STREAMING = 550,
			EC_LIVE_STOP_STREAMING = 552,

			EC_CFG_RECEIVE_MASK = 600,
			EC_CFG_SEND_NEW_MASK = 601,
			EC_CFG_SEND_MASK = 602,

			EC_CFG_RECEIVE_CONFIG_TUNING = 604,
			EC_CFG_SENDING_CONFIG_TUNING = 605,

			EC_CFG_BAD_MASK = 606,

			EC_CFG_DELETE_MASK_REQUEST = 608,
			EC_CFG_DELETE_MASK = 609,
			EC_CFG_DELETE_MASK_ERROR = 610,

			EC_CFG_SWITCH_MASK = 611,
			EC_CFG_SWITCH_MASK_ERROR = 612,

			EC_CFG_REDUNDANCY_CONFIG_BAD = 614,

			EC_CFG_INHIBIT_CAMERA = 616,
			EC_CFG_UNINHIBIT_CAMERA = 617,
			EC_CFG_INHIBIT_LANE_INCIDENT = 618,
			EC_CFG_SET_TRAFFICDIRECTION = 619,

			EC_CFG_LAUNCH_MEDIACONFIG = 620,
			EC_CFG_LAUNCH_TDCONFIG = 621,
			EC_CFG_LAUCH_INTRUDER_CONFIG = 622,
			EC_CFG_LAUNCH_MULTICONFIG = 623,

			EC_CFG_ENTERING_THIRD_TAB = 624,
			EC_CFG_CLOSING_THIRD_TAB = 625,
			EC_CFG_SENDING_COMMAND = 626,
			EC_CFG_UNINHIBIT_LANE_INCIDENT = 627,
			EC_CFG_SENDING_TIMETABLE = 628,
			EC_CFG_RECEIVE_TIMETABLE = 629,
			EC_CFG_LAUNCH_MULTICONFIG_MEASUREMENTS = 630,


			EC_IP_START_OF_INIT_MODE = 700,
			EC_IP_END_OF_INIT_MODE = 701,
			EC_IP_START_OF_CONGESTION_STATE = 702,
			EC_IP_END_OF_CONGESTION_STATE = 703,
			EC_IP_SWITCH_TO_CAMERA_FIXED = 704,
			EC_IP_SWITCH_TO_CAMERA_MOVING = 705,
			EC_IP_SIWTCH_TO_CAMERA_UNKNOW = 706,
			EC_IP_START_WRONGWAY_FILTER = 708,
			EC_IP_STOP_WRONGWAY_FILTER = 709,
			EC_IP_START_STABILITY_FILTER = 710,
			EC_IP_STOP_STABILITY_FILTER = 711,
			EC_IP_ENABLING_TRACKING = 712,
			EC_IP_HISTORIC_LOADING = 713,
			EC_IP_START_PEDESTRIAN_FILTER = 714,
			EC_IP_STOP_PEDESTRIAN_FILTER = 715,
			EC_IP_START_OF_FAILSAFE_MODE = 716,
			EC_IP_STOP_OF_FAILSAFE_MODE = 717,
			EC_IP_START_OF_SHADOW_FILTER = 718,
			EC_IP_STOP_OF_SHADOW_FILTER = 719,
			EC_IP_START_OF_NIGHT_MODE = 720,
			EC_IP_STOP_OF_NIGHT_MODE = 721,
			EC_IP_START_OF_SHADOW_REMOVAL_MODE = 722,
			EC_IP_STOP_OF_SHADOW_REMOVAL_MODE = 723,

			EC_COMM_CONNECTION_TO_SERVER_REQUEST = 800,
			EC_COMM_CONNECTION_TO_SERVER = 801,
			EC_COMM_DISCONNECTION_FROM_SERVER = 802,
			EC_COMM_SWITCH_TO_SEC_SERVER = 803,
			EC_COMM_SWITCH_TO_PRI_SERVER = 804,
			EC_COMM_THREAD_WATCHDOG_ERROR = 806,
			EC_COMM_CONNECTION_TO_BRIDGE = 807,
			EC_COMM_CONNECTION_LOSS_NOTIFICATION = 808,
			EC_COMM_DISCONNECTION_FROM_BRIDGE = 809,
			EC_COMM_CONNECTION_STABLE = 810,
			EC_COMM_CONNECTION_UNSTABLE = 811,

			EC_TCP_CLIENT_CONNECTED = 850,
			EC_TCP_CLIENT_DISCONNECTED = 851,
			EC_TCP_PING_RECEPTION_ERROR = 852,
			EC_TCP_COMMAND_RECEIVE = 853,

			EC_MON_LOGIN = 900,
			EC_MON_LOGOUT = 901,
			EC_MON_START_MATRIX_GUI = 902,
			EC_MON_STOP_MATRIX_GUI = 903,
			EC_MON_LAUNCH_MULTILIVE = 904,

			EC_START_OF_ALARM = 1000,
			EC_END_OF_ALARM = 1001,
			EC_ACKNOWLEDGE_ALARM = 1002,
			EC_ACKNOWLEGDE_ALL_ALARMS = 1003,
			EC_ALARM_FILTERED = 1004,

			EC_LIVE_OUTPUT_STREAM = 2000,
			EC_SENDING_BANDWITH = 2002,
			EC_RECEIVING_BANDWITH = 2003,
			EC_CPU_MEASURE = 2004,
			EC_MEMORY_MEASURE = 2005,

			EC_LIC_NO_VALID_LICENCE_FOUND = 3000,

			EC_MEASURE_SWITCH_SLAVE = 4000,
			EC_MEASURE_SWITCH_MASTER = 4001,

			EC_INST_START_OF_INSTALL_MSI = 5000,
			EC_INST_WMI_INSTALL_MSI_SUCCESS = 5001,
			EC_INST_WMI_CONNECT_ERROR = 5002,
			EC_INST_WMI_LIST_MSI_ERROR = 5003,
			EC_INST_UNINSTALL_MSI_ERROR = 5004,
			EC_INST_WMI_INSTALL_MSI_ERROR = 5005,
			EC_INST_START_OF_UNINSTALL = 5006,
			EC_INST_STOP_OF_UNINSTALL = 5007,
			EC_INST_START_OF_UNINSTALL_ALL = 5008,
			EC_INST_STOP_OF_UNINSTALL_ALL = 5009,
			EC_INST_SET_REGISTRY_KEY_ERROR = 5010,
			EC_INST_REBOOT_ERROR = 5011,
			EC_INST_WMI_REBOOT_SUCCESS = 5012,
			EC_INST_START_OF_REBOOT = 5013,
			EC_INST_WMI_GET_FREE_SPACE = 5014,
			EC_INST_WMI_CHECK_MAC_ADD = 5015,
			EC_INST_WMI_GET_MAC_ADD = 5016,
			EC_INST_WMI_GET_REGISTRY_STRING = 5017,
			EC_INST_WMI_DELETE_REGISTRY = 5018,
			EC_INST_WMI_DELETE_DIRECTORY = 5019,


			EC_INSTMGT_START_OF_INSTALL = 5500,
			EC_INSTMGT_INSTALL_SUCCESS = 5501,
			EC_INSTMGT_INSTALL_ERROR = 5502,
			EC_INSTMGT_COPY_FILE_ERROR = 5503,
			EC_INSTMGT_SEND_LOCAL_LIC_ERROR = 5504,
			EC_INSTMGT_SEND_LOCAL_LIC_SUCCESS = 5505,
			EC_INSTMGT_GET_DIST_LOCAL_LIC_ERROR = 5506,
			EC_INSTMGT_GET_DIST_LOCAL_LIC_SUCCESS = 5507,
			EC_INSTMGT_COPY_FILE = 5508,
			EC_INSTMGT_STOP_SERVICES = 5509,
			EC_INSTMGT_START_SERVICES = 5510,
			EC_INSTMGT_LIST_INSTALLED_MSI = 5511,
			EC_INSTMGT_UNINSTALL_MSI_CONFLICT = 5512,
			EC_INSTMGT_LAUNCH_MSI_INSTALL = 5513,
			EC_INSTMGT_REBOOT_DISTANT_CPT = 5514,
			EC_INSTMGT_STOP_SERVICES_ERROR = 5515,
			EC_INSTMGT_START_SERVICES_ERROR = 5516,
			EC_INSTMGT_START_OF_UNINSTALL_ALL = 5517,
			EC_INSTMGT_UNINSTALL_ALL_ERROR = 5518,
			EC_INSTMGT_UNINSTALL_ALL_SUCCESS = 5519,

			EC_CONNECTED_TO_WEBSERVER = 6000,
			EC_DISCONNECTED_TO_WEBSERVER = 6001,

			CT_EVT_CODE_COUNT = 6002,

			// Names the callers use for the codes above
			ERR_RIEN = EC_None,
			/// <summary>
			/// These names reuse existing values, so ToString on 0 may return EC_None, ERR_RIEN,
			/// NOT_PROVIDED or operational. The CT_EVT_CODE write path sends the number, so this
			/// does not affect it.
			/// </summary>
			NOT_PROVIDED = EC_None,
			operational = EC_None,
			ERROR = EC_SYSTEM_EXCEPTION,
			CTEC_EVT_ERROR = EC_SYSTEM_EXCEPTION,
			ERROR_CODE = EC_SYSTEM_EXCEPTION,
			WRONG_CAST = EC_SYSTEM_EXCEPTION,
			Code1 = EC_SYSTEM_EXCEPTION,
			E1 = EC_SYSTEM_EXCEPTION,
			technical = EC_SYSTEM_EXCEPTION,
			fatal_error = EC_FATAL_SYSTEM_EXCEPTION,
			APPLICATION_LAUNCHED = EC_START_OF_INSTANCE,
			CT_OPER_95_HMI_START_SW = EC_START_OF_INSTANCE,
			APPLICATION_CLOSED = EC_STOP_OF_INSTANCE,
			CT_OPER_96_HMI_EXIT_SW = EC_STOP_OF_INSTANCE,
			ServiceTrace = EC_STOPPING_AN_INSTANCE
		}

		/// <summary>
		/// Codes that the Log overloads send as text: they pass evtCode.ToString() to the native Ex
		/// imports, so the native call receives the member name, not the number. Renaming a member
		/// changes the logged text.
		/// </summary>
		public enum CT_EVT_CODE_S
		{
			EQT_NORESPONSE = 0,
			EQT_ERROR = 1,
			EQT_WARNING = 2,
			EQT_READY = 3,
			EQT_NA = 4,
			EQT_UNKNOWN = 5,
			EQT_CAMERASTATE = 6,
			EQT_CAMERAREF = 7,
			EQT_MASK_CORRECT_TOSERVER = 8,
			EQT_MASK_FORCE_TOSERVER = 9,
			EQT_MASK_NOTIFY_TOSERVER = 10,
			EQT_MASK_RESPONSE_OK = 11,
			EQT_MASK_RESPONSE_NOK = 12,
			EQT_MASK_RESPONSE_SENDTOANA = 13,
			EQT_MASK_SENDTOANA = 14,
			EQT_RESET_CAMERAMOVE = 15,
			EQT_TUNING_PARAMS = 16,
			EQT_TUNING_WRITE = 17,
			EQT_TUNING_READ = 18,
			EQT_TUNING_CORRECT_TOSERVER = 19,
			EQT_TUNING_FORCE_TOSERVER = 20,
			EQT_TUNING_NOTIFY_TOSERVER = 21,
			EQT_TUNING_RESPONSE_OK = 22,
			EQT_TUNING_RESPONSE_NOK = 23,
			EQT_TUNING_RESPONSE_SENDTOANA = 24,
			EQT_TUNING_REQUEST = 25,
			EQT_CONFIG_NOTIFY_TOSERVER = 26,
			INC_NULL = 27,
			INC_APPROVE = 28,
			INC_FILTERED = 29,
			INC_DL_CONFIRMATION_NEEDED = 30,
			EQT_CHECK_PING = 31,
			EQT_CHECK_FAST = 32,
			EQT_CHECK_REMOTE_SETTTINGS_FAST = 33,
			EQT_CHECK_REMOTE_SETTTINGS_SLOW = 34,
			EQT_CHECK_INFO_FAST = 35,
			EQT_CHECK_INFO_SLOW = 36,
			EQT_CHECK_SLOW = 37,
			EQT_CHECK_IMAGE = 38,
			EQT_STATISTICS_TEMP = 39,
			EQT_STATISTICS_MEMORYKB = 40,
			EQT_STATISTICS_CPU = 41,
			WS_POOLING_SERVER = 42,
			VID_CLEARMONITORTABLE = 43,
			VID_ADDMONITOR = 44,
			VID_DELMONITOR = 45,
			VID_SETMONITORSTATE = 46,
			COMPUTER_CONNECTED = 47,
			COMPUTER_DISCONNECTED = 48,
			COMPUTER_RESET = 49,
			COMPUTER_NEWSTATE = 50,
			COMPUTER_UPDATE_CAMERALIST = 51,
			COMPUTER_UPDATE_STATE = 52,
			COMPUTER_FTP = 53,
			COMPUTER_AUTO_SPARE_SWITCH = 54,
			COMPUTER_MANUAL_SPARE_SWITCH = 55,
			STREAM_GET = 56,
			STREAM_SET = 57,
			RCONTROL_CONNECTED = 58,
			RCONTROL_DISCONNECTED = 59,
			TCP_SEND = 60,
			TCP_RECEIVE = 61,
			FILE_READ = 62,
			FILE_WRITE = 63,
			SETTINGS_SET = 64,
			SETTINGS_GET = 65,
			HTTP_RECEIVE_REQUEST = 66,
			HTTP_REQUEST = 67,
			HTTP_MJPEG_REQ = 68,
			SMTP_SEND_MAIL = 69,
			MES_ADD = 70,
			PTZ_START_CAMERA_INSTANCE = 71,
			PTZ_STOP_CAMERA_INSTANCE = 72,
			PTZ_EVENT_MOVING = 73,
			PTZ_EVENT_GOTOPRESET = 74,
			PTZ_EVENT_POSITIONCHECK = 75,
			SERVICE_WRITE_WATCHDOG = 76,
			SERVICE_LIFESIGN = 77,
			OPC_TAG_WRITE = 78,
			OPC_TAG_WRITE_INIT = 79,
			OPC_TAG_READ_NEWVAL = 80,
			ACTION_SERVER_TRIGGER = 81,
			ADL_DEGRADEDMODE = 82,
			ADL_CORESTATE = 83,
			ADL_QUEUESIZE = 84,
			ADL_APPROVE = 85,
			ADL_FILTER = 86,
			ADL_CLASSIFICATION_REQ = 87,
			ADL_CLASSIFICATION_RESULT = 88,
			VIDEO_CLIP_INSERT = 89,
			VIDEO_CLIP_UPDATE = 90,
			VIDEO_CLIP_DELETE = 91,
			IMG_DELETE = 92,
			DB_PURGE = 93,
			DB_QUERY_UNKNOWN = 94,
			DB_QUERY_SELECT = 95,
			DB_QUERY_INSERT = 96,
			DB_QUERY_UPDATE = 97,
			DB_QUERY_DELETE = 98,
			LPR_BWLISTCONFIGUPDATE = 99,
			LPR_BLACKLISTUPDATE = 100,
			LPR_WHITELISTUPDATE = 101,
			RED_TRACE = 102,
			RED_REDUNDANT_STATE = 103,
			RED_SERVER_STATE = 104,
			RED_SWITCH_TOMASTER_INIT = 105,
			RED_SWITCH_TOMASTER_RUN = 106,
			RED_SWITCH_TOMASTER_ERROR = 107,
			RED_SWITCH_TOSLAVE_RUN = 108,
			RED_SWITCH_TOSLAVE_ERROR = 109,
			RED_SWITCH_TOSLAVE_INIT = 110,
			NETWORK_ALTERNATIVEIP = 111,
			BACKUP_CREATE = 112,
			BACKUP_GETLIST = 113,
			BACKUP_DELETE = 114,
			BACKUP_GETVERSION = 115,
			BACKUP_GETTABLELIST = 116,
			BACKUP_GETTABLE = 117,
			CPU_MEASURE_TOTAL = 118,
			MEMORY_MEASURE_MB = 119,
			MEMORY_MEASURE_INIT_MB = 120,
			MEMORY_GDI_COUNT = 121,
			MEMORY_USER_COUNT = 122,
			SYST_INSTALL = 123,
			DATABASE_PURGE = 124,
			API_ACCESS_ERROR = 125,
			VMS_TEXT_DISPLAY = 126,
			VMS_COMM = 127,
			VMS_ERROR = 128,

			// Names the callers use for the codes above
			NORESPONSE = EQT_NORESPONSE,
			/// <summary>
			/// Each alias shares its value with an EQT_ member. ToString returns one of the names
			/// for a shared value and .NET leaves which one open, so logging CT_EVT_CODE_S.ERROR
			/// may send either "ERROR" or "EQT_ERROR".
			/// </summary>
			ERROR = EQT_ERROR,
			WARNING = EQT_WARNING,
			READY = EQT_READY,
			NA = EQT_NA,
			OTHER = EQT_UNKNOWN,
			XCAM_HTTP_REQ = HTTP_REQUEST
		}

		/// <summary>
		/// Function areas in steps of 100; F_ALL (1) and F_COMM_TCP (701) are the only values off
		/// those steps. CT_FUNCTION_COUNT is 1001, one above F_INST.
		/// </summary>
		public enum CT_FUNCTION
		{
			F_NONE = 0,
			F_ALL = 1,
			F_AID = 100,
			F_TRD = 200,
			F_LIVE = 300,
			F_REC = 400,
			F_GRAB = 500,
			F_SUP = 600,
			F_COMM = 700,
			F_COMM_TCP = 701,
			F_ADMIN = 800,
			F_RED = 900,
			F_INST = 1000,
			CT_FUNCTION_COUNT = 1001,

			// Names the callers use for the functions above
			Lower = F_NONE,
			/// <summary>
			/// Lower and the next eight names equal F_NONE, so any of them reaches native code as
			/// 0.
			/// </summary>
			NOT_PROVIDED = F_NONE,
			Function1 = F_NONE,
			COMPARE = F_NONE,
			UNEXPECTED_ERROR = F_NONE,
			OTHER = F_NONE,
			CT_111 = F_NONE,
			SOFT_INFO = F_NONE,
			NAV_FORM_ELEM_MESSAGES_REFRESH = F_NONE,
			INTERNAL_USE = F_AID,
			CT_FUNC_UI_EVENT = F_AID,
			_F_CLIVE = F_LIVE,
			ANIMATE = F_REC,
			SEQRECORDER = F_REC,
			SUPERVISE_EQUIPMENT = F_SUP,
			_600_COREBASE_MKV = F_SUP,
			_700 = F_COMM,
			CLASS_CUSTOM = F_COMM,
			CF_FUNCTION_13 = F_ADMIN
		}

		/// <summary>
		/// Starts at 1, so default(CT_LOG_LEVEL), which is 0, matches no member; CT_LEV_COUNT is 5.
		/// Only WriteLogsEx3 and WriteLogsEx4 take a level.
		/// </summary>
		public enum CT_LOG_LEVEL
		{
			LEV_1 = 1,
			LEV_2 = 2,
			LEV_Standard = 3,
			LEV_Advanced = 4,
			CT_LEV_COUNT = 5,

			// Names the callers use for the levels above
			CT_LOG_LEVEL_INFO = LEV_Standard,
			CT_LOG_LEVEL_TRACE = LEV_Advanced
		}


		#region Logging
		/// <summary>
		/// Picks the import by IntPtr.Size (8 in a 64-bit process), cuts freeText to
		/// MaxFreeTextLength when it is longer, and turns a nonzero native result into true.
		/// Nothing here catches: a null freeText throws NullReferenceException on .Length, and a
		/// missing DLL throws at the call. Callers without their own try block see those
		/// exceptions.
		/// </summary>
		public static bool MyWriteLogs(
			string moduleName,
			int cameraId,
			int laneId,
			CT_EVT_TYPE evtType,
			CT_EVT_CODE evtCode,
			CT_FUNCTION funct,
			string sactor,
			string freeText
		)
		{
			if (IntPtr.Size == 8)
			{
				if (freeText.Length <= MaxFreeTextLength)
					return CLog64.WriteLogs(
						moduleName,
						cameraId,
						laneId,
						evtType,
						evtCode,
						funct,
						sactor,
						freeText
					) != 0;

				// Substring(0, MaxFreeTextLength) keeps characters 0 through 254.
				return CLog64.WriteLogs(
					moduleName,
					cameraId,
					laneId,
					evtType,
					evtCode,
					funct,
					sactor,
					freeText.Substring(0, MaxFreeTextLength)
				) != 0;
			}

			// 32 bit
			if (freeText.Length <= MaxFreeTextLength)
				return CLog32.WriteLogs(
					moduleName,
					cameraId,
					laneId,
					evtType,
					evtCode,
					funct,
					sactor,
					freeText
				) != 0;

			return CLog32.WriteLogs(
				moduleName,
				cameraId,
				laneId,
				evtType,
				evtCode,
				funct,
				sactor,
				freeText.Substring(0, MaxFreeTextLength)
			) != 0;
		}

		/// <summary>
		/// Same dispatch and truncation as MyWriteLogs, but it sends the event code as text through
		/// WriteLogsEx. Every Log overload that takes a CT_EVT_CODE_S or a string code ends here.
		/// </summary>
		public static bool MyWriteLogsEx(
			string moduleName,
			int cameraId,
			int laneId,
			CT_EVT_TYPE evtType,
			string strEvtCode,
			CT_FUNCTION funct,
			string sactor,
			string freeText
		)
		{
			if (IntPtr.Size == 8)
			{
				if (freeText.Length <= MaxFreeTextLength)
					return CLog64.WriteLogsEx(
						moduleName,
						cameraId,
						IntNa,
						evtType,
						strEvtCode,
						funct,
						sactor,
						freeText
					) != 0;

				return CLog64.WriteLogsEx(
						moduleName,
						cameraId,
						IntNa,
						evtType,
						strEvtCode,
						funct,
						sactor,
						freeText.Substring(0, MaxFreeTextLength)
					) != 0;
			}

			// 32 bit
			if (freeText.Length <= MaxFreeTextLength)
				return CLog32.WriteLogsEx(
					moduleName,
					cameraId,
					IntNa,
					evtType,
					strEvtCode,
					funct,
					sactor,
					freeText
				) != 0;

			return CLog32.WriteLogsEx(
				moduleName,
				cameraId,
				IntNa,
				evtType,
				strEvtCode,
				funct,
				sactor,
				freeText.Substring(0, MaxFreeTextLength)
			) != 0;
		}

		/// <summary>
		/// Also passes a working directory and a version string to WriteLogsEx1. Version is the
		/// second parameter here but the last in the import, and the body reorders it at each of
		/// the four calls.
		/// </summary>
		public static bool MyWriteLogsPath(
			string path,
			string version,
			string moduleName,
			int cameraId,
			int laneId,
			CT_EVT_TYPE evtType,
			CT_EVT_CODE evtCode,
			CT_FUNCTION funct,
			string sactor,
			string freeText
		)
		{
			if (IntPtr.Size == 8)
			{
				if (freeText.Length <= MaxFreeTextLength)
					return CLog64.WriteLogsEx1(
						path,
						moduleName,
						cameraId,
						laneId,
						evtType,
						evtCode,
						funct,
						sactor,
						freeText,
						version
					) != 0;
				return CLog64.WriteLogsEx1(
					path,
					moduleName,
					cameraId,
					laneId,
					evtType,
					evtCode,
					funct,
					sactor,
					freeText.Substring(0, MaxFreeTextLength),
					version
				) != 0;
			}

			// 32 bit
			if (freeText.Length <= MaxFreeTextLength)
				return CLog32.WriteLogsEx1(
					path,
					moduleName,
					cameraId,
					laneId,
					evtType,
					evtCode,
					funct,
					sactor,
					freeText,
					version
				) != 0;

			return CLog32.WriteLogsEx1(
				path,
				moduleName,
				cameraId,
				laneId,
				evtType,
				evtCode,
				funct,
				sactor,
				freeText.Substring(0, MaxFreeTextLength),
				version
			) != 0;
		}

		/// <summary>
		/// Text-code counterpart of MyWriteLogsPath, reached from the string LogEx overload through
		/// WriteLogsEx2, with the same version reordering and truncation.
		/// </summary>
		public static bool MyWriteLogsPathEx(
			string path,
			string version,
			string moduleName,
			int cameraId,
			int laneId,
			CT_EVT_TYPE evtType,
			string strEvtCode,
			CT_FUNCTION funct,
			string sactor,
			string freeText
		)
		{
			if (IntPtr.Size == 8)
			{
				if (freeText.Length <= MaxFreeTextLength)
					return CLog64.WriteLogsEx2(
						path,
						moduleName,
						cameraId,
						IntNa,
						evtType,
						strEvtCode,
						funct,
						sactor,
						freeText,
						version
					) != 0;
				return CLog64.WriteLogsEx2(
						path,
						moduleName,
						cameraId,
						IntNa,
						evtType,
						strEvtCode,
						funct,
						sactor,
						freeText.Substring(0, MaxFreeTextLength),
						version
					) != 0;
			}

			// 32 bit
			if (freeText.Length <= MaxFreeTextLength)
				return CLog32.WriteLogsEx2(
					path,
					moduleName,
					cameraId,
					IntNa,
					evtType,
					strEvtCode,
					funct,
					sactor,
					freeText,
					version
				) != 0;

			return CLog32.WriteLogsEx2(
				path,
				moduleName,
				cameraId,
				IntNa,
				evtType,
				strEvtCode,
				funct,
				sactor,
				freeText.Substring(0, MaxFreeTextLength),
				version
			) != 0;
		}

		/// <summary>
		/// The Log overloads differ only in which IDs they accept and in the type of code. Camera
		/// and lane IDs they do not take become IntNa (-1). The catch turns any exception,
		/// including a null freeText or a missing DLL, into false, so these calls do not throw to
		/// the caller.
		/// </summary>
		public static bool Log(
			string moduleName,
			CT_EVT_TYPE evtType,
			CT_EVT_CODE_S evtCode,
			CT_FUNCTION funct,
			string sactor,
			string freeText
		)
		{
			try
			{
				// The code crosses as its enum name; for names that share a value, see the note at
				// CT_EVT_CODE_S.
				return MyWriteLogsEx(
					moduleName,
					IntNa /*camId*/,
					IntNa /*laneId*/,
					evtType,
					evtCode.ToString(),
					funct,
					sactor,
					freeText
				);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The caller supplies both camera and lane IDs, and both are forwarded to MyWriteLogsEx.
		/// </summary>
		public static bool Log(
		  string moduleName,
		  int cameraId,
		  int laneId,
		  CT_EVT_TYPE evtType,
		  CT_EVT_CODE_S evtCode,
		  CT_FUNCTION funct,
		  string sactor,
		  string freeText
		)
		{
			try
			{
				return MyWriteLogsEx(
					moduleName,
					cameraId,
					laneId,
					evtType,
					evtCode.ToString(),
					funct,
					sactor,
					freeText
				);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Camera-only form: the lane ID is filled with IntNa. Its seven parameters keep it apart
		/// from the eight-parameter overloads.
		/// </summary>
		public static bool Log(
			string moduleName,
			int cameraId,
			CT_EVT_TYPE evtType,
			CT_EVT_CODE_S evtCode,
			CT_FUNCTION funct,
			string sactor,
			string freeText
		)
		{
			try
			{
				return MyWriteLogsEx(
					moduleName,
					cameraId,
					IntNa /*laneId*/,
					evtType,
					evtCode.ToString(),
					funct,
					sactor,
					freeText
				);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Takes a ready-made code string and passes it on unchanged, with no check for null or
		/// empty.
		/// </summary>
		public static bool Log(string moduleName, CT_EVT_TYPE evtType, string evtCode, CT_FUNCTION funct, string sactor, string freeText)
		{
			try
			{
				return MyWriteLogsEx(
					moduleName,
					IntNa /*camId*/,
					IntNa /*laneId*/,
					evtType,
					evtCode,
					funct,
					sactor,
					freeText
				);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// String-code form with explicit camera and lane IDs; the same catch-all as the other
		/// overloads applies.
		/// </summary>
		public static bool Log(string moduleName, int cameraId, int laneId, CT_EVT_TYPE evtType, string evtCode, CT_FUNCTION funct, string sactor, string freeText)
		{
			try
			{
				return MyWriteLogsEx(
					moduleName,
					cameraId,
					laneId,
					evtType,
					evtCode,
					funct,
					sactor,
					freeText
				);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// CT_EVT_CODE forms go through MyWriteLogs, so the code reaches native code as its number,
		/// not its name.
		/// </summary>
		public static bool Log(
			string moduleName,
			CT_EVT_TYPE evtType,
			CT_EVT_CODE evtCode,
			CT_FUNCTION funct,
			string sactor,
			string freeText
		)
		{
			try
			{
				return MyWriteLogs(
					moduleName,
					IntNa /*camId*/,
					IntNa /*laneId*/,
					evtType,
					evtCode,
					funct,
					sactor,
					freeText
				);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Numeric-code form with explicit camera and lane IDs, forwarded unchanged to MyWriteLogs.
		/// </summary>
		public static bool Log(string moduleName, int cameraId, int laneId, CT_EVT_TYPE evtType, CT_EVT_CODE evtCode, CT_FUNCTION funct, string sactor, string freeText)
		{
			try
			{
				return MyWriteLogs(
					moduleName,
					cameraId,
					laneId,
					evtType,
					evtCode,
					funct,
					sactor,
					freeText
				);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Writes into a folder the caller gives and tags the record with the entry executable's
		/// version, read from its file on each call. Assembly.GetEntryAssembly() can return null
		/// when managed code is hosted from unmanaged code; the exception that follows ends in
		/// false like any other.
		/// </summary>
		public static bool LogEx(
				string appDataFolder,
				string moduleName,
				CT_EVT_TYPE evtType,
				string evtCode,
				CT_FUNCTION funct,
				string sactor,
				string freeText
			)
		{
			try
			{
				FileVersionInfo fileVersionInfo =
				FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
				string version = fileVersionInfo.InternalName.Replace(".exe", "") + " " + fileVersionInfo.FileVersion;

				return MyWriteLogsPathEx(
					appDataFolder,
					version,
					moduleName,
					IntNa /*camId*/,
					IntNa /*laneId*/,
					evtType,
					evtCode,
					funct,
					sactor,
					freeText
				);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Numeric-code twin of the LogEx above, routed through MyWriteLogsPath; freeText defaults
		/// to an empty string, so callers may leave it out.
		/// </summary>
		public static bool LogEx(
				string appDataFolder,
				string moduleName,
				CT_EVT_TYPE evtType,
				CT_EVT_CODE evtCode,
				CT_FUNCTION funct,
				string sactor,
				string freeText = ""
			)
		{
			try
			{
				FileVersionInfo fileVersionInfo =
				FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
				string version = fileVersionInfo.InternalName.Replace(".exe", "") + " " + fileVersionInfo.FileVersion;

				return MyWriteLogsPath(
					appDataFolder,
					version,
					moduleName,
					IntNa /*camId*/,
					IntNa /*laneId*/,
					evtType,
					evtCode,
					funct,
					sactor,
					freeText
				);
			}
			catch
			{
				return false;
			}
		}
		#endregion
	}
}
