/*
 * Maps fixed resource keys to localized text: every GetString_ method is a one-line call to
 * ResourceManager.GetString with a constant key, so the text comes from whichever resource manager
 * was handed to the enclosing object. Types builds all eighteen of its lookup objects in its
 * constructor and passes each the same manager, so they resolve against one resource set, while
 * WebTab and CameraRef receive their manager directly from whoever constructs them. Nothing is
 * cached: each call looks the key up again under the calling thread's current UI culture, so a
 * culture change takes effect on the next call. A key absent from every fallback resource set
 * yields null rather than an exception, so callers must allow for a null label.
 */
namespace Ralvero.Core.Controls.Languages
{
	public partial class Languages
	{
		public partial class Global
		{
			public partial class Lpr
			{
				/// <summary>
				/// Reads from Lpr's _rm field rather than taking a manager argument, so the result
				/// depends on the manager that Lpr instance holds; a missing key returns null.
				/// </summary>
				public string GetString_Note()
				{
					return _rm.GetString("GBL_LPR_NOTE");
				}
				public string GetString_Archived()
				{
					return _rm.GetString("GBL_LPR_ARCHIVED");
				}
				/// <summary>
				/// PlateX, PlateY, PlateWidth and PlateHeight each read their own key, so
				/// translating one label never changes the others; they return label text, not
				/// plate geometry.
				/// </summary>
				public string GetString_PlateX()
				{
					return _rm.GetString("GBL_LPR_PLATE_X");
				}
				public string GetString_PlateY()
				{
					return _rm.GetString("GBL_LPR_PLATE_Y");
				}
				public string GetString_PlateWidth()
				{
					return _rm.GetString("GBL_LPR_PLATE_WIDTH");
				}
				public string GetString_PlateHeight()
				{
					return _rm.GetString("GBL_LPR_PLATE_HEIGHT");
				}
			}

			/// <summary>
			/// Holds nothing but a reference to a resource manager, so two WebTab instances built
			/// on the same manager return identical text for the same call and culture.
			/// </summary>
			public class WebTab
			{
				/// <summary>
				/// Has no access modifier, so it is private; it is assigned only in the
				/// constructor, so the manager an instance reads from is fixed at construction.
				/// </summary>
				System.Resources.ResourceManager _rm;
				
				/// <summary>
				/// Stores rm without a null check: passing null does not fail here but throws
				/// NullReferenceException on the first GetString_ call, far from the faulty
				/// construction site.
				/// </summary>
				public WebTab(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				/// <summary>
				/// Each WebTab method reads a GBL_WEB_ key; the key, not the method name, decides
				/// which text appears, so renaming a method needs no resource change but renaming a
				/// key does.
				/// </summary>
				public string GetString_Address()
				{
					return _rm.GetString("GBL_WEB_ADDRESS");
				}

				public string GetString_Forward()
				{
					return _rm.GetString("GBL_WEB_FORWARD");
				}

				public string GetString_Back()
				{
					return _rm.GetString("GBL_WEB_BACK");
				}

				public string GetString_Go()
				{
					return _rm.GetString("GBL_WEB_GO");
				}

				/// <summary>
				/// Returns the label text stored under the key, not a page address; if the key is
				/// missing the caller receives null.
				/// </summary>
				public string GetString_DefaultPage()
				{
					return _rm.GetString("GBL_WEB_DEFAULTPAGE");
				}

				public string GetString_Refresh()
				{
					return _rm.GetString("GBL_WEB_REFRESH");
				}
			}
			
			/// <summary>
			/// Same shape as WebTab: a private manager reference set once in the constructor, then
			/// one GBL_CAMERAREF_ key per method.
			/// </summary>
			public class CameraRef
			{
				System.Resources.ResourceManager _rm;
				
				/// <summary>
				/// As with WebTab, a null rm is accepted here and only surfaces as
				/// NullReferenceException when a GetString_ method is first called.
				/// </summary>
				public CameraRef(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				public string GetString_CameraId()
				{
					return _rm.GetString("GBL_CAMERAREF_CAMERAID");
				}

				public string GetString_CameraRoute()
				{
					return _rm.GetString("GBL_CAMERAREF_CAMERAROUTE");
				}

				public string GetString_CameraName()
				{
					return _rm.GetString("GBL_CAMERAREF_CAMERANAME");
				}

				public string GetString_GroupId()
				{
					return _rm.GetString("GBL_CAMERAREF_GROUPID");
				}

				public string GetString_RouteName()
				{
					return _rm.GetString("GBL_CAMERAREF_ROUTENAME");
				}

				/// <summary>
				/// Reads the GBL_CAMERAREF_LOOKINGPOSMP key; the method name and the key share the
				/// same suffix, which is how each method in this class is paired with its resource
				/// entry.
				/// </summary>
				public string GetString_LookingPosMp()
				{
					return _rm.GetString("GBL_CAMERAREF_LOOKINGPOSMP");
				}

				public string GetString_MetricPoint()
				{
					return _rm.GetString("GBL_CAMERAREF_METRICPOINT");
				}

				public string GetString_FilterName()
				{
					return _rm.GetString("GBL_CAMERAREF_FILTERNAME");
				}

				public string GetString_Comments()
				{
					return _rm.GetString("GBL_CAMERAREF_COMMENTS");
				}

				public string GetString_RefKey()
				{
					return _rm.GetString("GBL_CAMERAREF_REFKEY");
				}

				/// <summary>
				/// The next and previous camera labels are two distinct keys, so they can be
				/// translated independently.
				/// </summary>
				public string GetString_NextCameraId()
				{
					return _rm.GetString("GBL_CAMERAREF_NEXTCAMERAID");
				}

				public string GetString_PrevCameraId()
				{
					return _rm.GetString("GBL_CAMERAREF_PREVCAMERAID");
				}
			}
		}

		public partial class Types
		{
			/// <summary>
			/// Used only inside the constructor to hand the manager to each child; because each
			/// child copies the reference when built, assigning a different manager to this field
			/// later would not reach the children.
			/// </summary>
			System.Resources.ResourceManager _rm;

			/// <summary>
			/// These are public mutable fields, so a caller can replace a single lookup object (for
			/// example give formats a different manager) without rebuilding the rest.
			/// </summary>
			public Languages.Types.Formats formats;
			public Languages.Types.UnitNames unitNames;
			public Languages.Types.IncName incName;
			public Languages.Types.IncInfo incInfo;
			public Languages.Types.MesName mesName;
			public Languages.Types.MesCategory mesCategory;
			public Languages.Types.IncThreshold incThreshold;
			public Languages.Types.LaneType laneType;
			public Languages.Types.LaneDirection laneDirection;
			public Languages.Types.Command command;
			public Languages.Types.Settings settings;
			public Languages.Types.EqtType eqtType;
			public Languages.Types.RedMode redMode;
			public Languages.Types.EqtState eqtState;
			public Languages.Types.RefKeys refKeys;
			/// <summary>
			/// Named classif but holds a Classification instance, whose keys use the
			/// GLOBAL_STRING_CLASSIFICATION_ prefix.
			/// </summary>
			public Languages.Types.Classification classif;
			public Languages.Types.FilterType filterType;
			public Languages.Types.SlotType slotType;

			/// <summary>
			/// Only the manager is passed down; all eighteen children share that one instance, so
			/// one culture or resource-set change applies to every lookup they perform.
			/// </summary>
			public Types(System.Resources.ResourceManager rm)
			{
				// Must come before the child constructions below: each one is passed _rm, and if
				// this assignment moved after them they would all receive null and fail on their
				// first lookup.
				_rm = rm;

				// The Formats, UnitNames, IncName and other constructors shown below only store
				// the reference, so the order of these lines matters only for whoever reads the
				// fields during construction.
				formats = new Languages.Types.Formats(_rm);
				unitNames = new Languages.Types.UnitNames(_rm);
				incName = new Languages.Types.IncName(_rm);
				incInfo = new Languages.Types.IncInfo(_rm);
				mesName = new Languages.Types.MesName(_rm);
				mesCategory = new Languages.Types.MesCategory(_rm);
				incThreshold = new Languages.Types.IncThreshold(_rm);
				laneType = new Languages.Types.LaneType(_rm);
				laneDirection = new Languages.Types.LaneDirection(_rm);
				command = new Languages.Types.Command(_rm);
				settings = new Languages.Types.Settings(_rm);
				eqtType = new Languages.Types.EqtType(_rm);
				redMode = new Languages.Types.RedMode(_rm);
				eqtState = new Languages.Types.EqtState(_rm);
				refKeys = new Languages.Types.RefKeys(_rm);
				classif = new Languages.Types.Classification(_rm);
				filterType = new Languages.Types.FilterType(_rm);
				slotType = new Languages.Types.SlotType(_rm);
			}


			/// <summary>
			/// Holds a single key; like every nested class here it keeps its own private copy of
			/// the manager reference.
			/// </summary>
			public class Formats
			{
				System.Resources.ResourceManager _rm;

				public Formats(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				/// <summary>
				/// In every nested class of Types, the key is the method name with the GetString_
				/// prefix removed; the exceptions are IncName's two Infringement methods and
				/// IncInfo's two methods, noted at those lines.
				/// </summary>
				public string GetString_GLOBAL_STRING_FORMAT_DATETIME()
				{
					return _rm.GetString("GLOBAL_STRING_FORMAT_DATETIME");
				}
			}

			/// <summary>
			/// Unit labels; each method reads exactly one key, so adding a unit means adding a
			/// method and a resource entry with the matching name.
			/// </summary>
			public class UnitNames
			{
				System.Resources.ResourceManager _rm;

				public UnitNames(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				/// <summary>
				/// The DensityVehPerKm key here and the VEH_PER_KM key further down are separate
				/// entries, so each can carry different text; changing one does not change the
				/// other.
				/// </summary>
				public string GetString_GLOBAL_STRING_UNITS_DensityVehPerKm()
				{
					return _rm.GetString("GLOBAL_STRING_UNITS_DensityVehPerKm");
				}

				/// <summary>
				/// Mile counterpart of the previous key, again a separate resource entry from
				/// VEH_PER_MILE below.
				/// </summary>
				public string GetString_GLOBAL_STRING_UNITS_DensityVehPerMile()
				{
					return _rm.GetString("GLOBAL_STRING_UNITS_DensityVehPerMile");
				}

				public string GetString_GLOBAL_STRING_UNITS_Meter()
				{
					return _rm.GetString("GLOBAL_STRING_UNITS_Meter");
				}

				public string GetString_GLOBAL_STRING_UNITS_Decimeter()
				{
					return _rm.GetString("GLOBAL_STRING_UNITS_Decimeter");
				}

				public string GetString_GLOBAL_STRING_UNITS_MilliSecond()
				{
					return _rm.GetString("GLOBAL_STRING_UNITS_MilliSecond");
				}
				
				public string GetString_GLOBAL_STRING_UNITS_Feet()
				{
					return _rm.GetString("GLOBAL_STRING_UNITS_Feet");
				}

				public string GetString_GLOBAL_STRING_UNITS_Second()
				{
					return _rm.GetString("GLOBAL_STRING_UNITS_Second");
				}

				/// <summary>
				/// The key is spelled Purcent; the resource entry must use that exact spelling or
				/// this method returns null.
				/// </summary>
				public string GetString_GLOBAL_STRING_UNITS_Purcent()
				{
					return _rm.GetString("GLOBAL_STRING_UNITS_Purcent");
				}

				/// <summary>
				/// FPS, SPS and SPF are three separate keys looked up verbatim; the method adds no
				/// formatting around the returned text.
				/// </summary>
				public string GetString_GLOBAL_STRING_UNITS_FPS()
				{
					return _rm.GetString("GLOBAL_STRING_UNITS_FPS");
				}

				public string GetString_GLOBAL_STRING_UNITS_SPS()
				{
					return _rm.GetString("GLOBAL_STRING_UNITS_SPS");
				}

				public string GetString_GLOBAL_STRING_UNITS_SPF()
				{
					return _rm.GetString("GLOBAL_STRING_UNITS_SPF");
				}

				public string GetString_GLOBAL_STRING_UNITS_VEH_PER_MILE()
				{
					return _rm.GetString("GLOBAL_STRING_UNITS_VEH_PER_MILE");
				}

				public string GetString_GLOBAL_STRING_UNITS_VEH_PER_KM()
				{
					return _rm.GetString("GLOBAL_STRING_UNITS_VEH_PER_KM");
				}

				/// <summary>
				/// Speed unit labels for kilometres and miles are separate keys; the code picks
				/// neither, so the caller decides which unit label to show.
				/// </summary>
				public string GetString_GLOBAL_STRING_UNITS_KM_PER_HOUR()
				{
					return _rm.GetString("GLOBAL_STRING_UNITS_KM_PER_HOUR");
				}

				public string GetString_GLOBAL_STRING_UNITS_MILE_PER_HOUR()
				{
					return _rm.GetString("GLOBAL_STRING_UNITS_MILE_PER_HOUR");
				}
			}

			/// <summary>
			/// Despite the class name, it serves three key families: GLOBAL_STRING_INCNAME_ for
			/// names, then GLOBAL_STRING_INCCATEGORY_ and GLOBAL_STRING_INCFILTER_ further down.
			/// </summary>
			public class IncName
			{
				System.Resources.ResourceManager _rm;

				public IncName(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				public string GetString_GLOBAL_STRING_INCNAME_Conditional()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Conditional");
				}

				public string GetString_GLOBAL_STRING_INCNAME_Debris()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Debris");
				}

				public string GetString_GLOBAL_STRING_INCNAME_Intrusion()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Intrusion");
				}

				public string GetString_GLOBAL_STRING_INCNAME_RedLight()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_RedLight");
				}

				public string GetString_GLOBAL_STRING_INCNAME_OverSpeed()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_OverSpeed");
				}

				public string GetString_GLOBAL_STRING_INCNAME_Passage()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Passage");
				}

				public string GetString_GLOBAL_STRING_INCNAME_Pedestrian()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Pedestrian");
				}

				public string GetString_GLOBAL_STRING_INCNAME_Presence()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Presence");
				}

				public string GetString_GLOBAL_STRING_INCNAME_SlowDown()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_SlowDown");
				}

				public string GetString_GLOBAL_STRING_INCNAME_SlowVeh()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_SlowVeh");
				}

				/// <summary>
				/// Stop, StopC and StopF are three distinct keys; each suffix letter selects its
				/// own resource entry.
				/// </summary>
				public string GetString_GLOBAL_STRING_INCNAME_Stop()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Stop");
				}
				
				public string GetString_GLOBAL_STRING_INCNAME_StopC()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_StopC");
				}
				
				public string GetString_GLOBAL_STRING_INCNAME_StopF()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_StopF");
				}

				public string GetString_GLOBAL_STRING_INCNAME_Sync()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Sync");
				}

				public string GetString_GLOBAL_STRING_INCNAME_ExternalRecord()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_ExternalRecord");
				}

				public string GetString_GLOBAL_STRING_INCNAME_ReflexRecord()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_ReflexRecord");
				}

				public string GetString_GLOBAL_STRING_INCNAME_User()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_User");
				}

				/// <summary>
				/// User and User24H are separate keys, so the two labels can differ in every
				/// language.
				/// </summary>
				public string GetString_GLOBAL_STRING_INCNAME_User24H()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_User24H");
				}

				public string GetString_GLOBAL_STRING_INCNAME_Visibility()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Visibility");
				}

				public string GetString_GLOBAL_STRING_INCNAME_WrongWay()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_WrongWay");
				}

				public string GetString_GLOBAL_STRING_INCNAME_FalseAlarm()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_FalseAlarm");
				}

				public string GetString_GLOBAL_STRING_INCNAME_Extinguisher()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Extinguisher");
				}

				public string GetString_GLOBAL_STRING_INCNAME_NicheDoor()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_NicheDoor");
				}

				public string GetString_GLOBAL_STRING_INCNAME_GlobalAcq()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_GlobalAcq");
				}
				
				public string GetString_GLOBAL_STRING_INCNAME_DepFile()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_DepFile");
				}

				/// <summary>
				/// The Eqt-prefixed methods from here to EqtCameraInactive each read their own key;
				/// none derives its text from another.
				/// </summary>
				public string GetString_GLOBAL_STRING_INCNAME_EqtNoResponse()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_EqtNoResponse");
				}

				public string GetString_GLOBAL_STRING_INCNAME_EqtError()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_EqtError");
				}
				
				public string GetString_GLOBAL_STRING_INCNAME_EqtWarning()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_EqtWarning");
				}

				public string GetString_GLOBAL_STRING_INCNAME_EqtCameraMove()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_EqtCameraMove");
				}

				public string GetString_GLOBAL_STRING_INCNAME_EqtCameraInactive()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_EqtCameraInactive");
				}
				
				public string GetString_GLOBAL_STRING_INCNAME_Smoke()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Smoke");
				}

				public string GetString_GLOBAL_STRING_INCNAME_Blocking()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Blocking");
				}	

				public string GetString_GLOBAL_STRING_INCNAME_Flame()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Flame");
				}

				public string GetString_GLOBAL_STRING_INCNAME_Movement()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Movement");
				}

				public string GetString_GLOBAL_STRING_INCNAME_HazMat()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_HazMat");
				}

				public string GetString_GLOBAL_STRING_INCNAME_AidLoss()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_AidLoss");
				}

				public string GetString_GLOBAL_STRING_INCNAME_RecLoss()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_RecLoss");
				}
				
				/// <summary>
				/// SimpleAck, Ack and AckFalseAlarm are three separate entries, so translating Ack
				/// does not affect the other two.
				/// </summary>
				public string GetString_GLOBAL_STRING_INCNAME_SimpleAck()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_SimpleAck");
				}

				public string GetString_GLOBAL_STRING_INCNAME_Ack()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Ack");
				}

				public string GetString_GLOBAL_STRING_INCNAME_AckFalseAlarm()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_AckFalseAlarm");
				}

				/// <summary>
				/// Reads the NoIncident key like any other; a null return here means the key is
				/// missing, not that there is no incident.
				/// </summary>
				public string GetString_GLOBAL_STRING_INCNAME_NoIncident()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_NoIncident");
				}

				public string GetString_GLOBAL_STRING_INCNAME_Communication()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Communication");
				}

				public string GetString_GLOBAL_STRING_INCNAME_Service()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_Service");
				}
				
				public string GetString_GLOBAL_STRING_INCNAME_PowerSupply()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_PowerSupply");
				}
				
				public string GetString_GLOBAL_STRING_INCNAME_License()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_License");
				}

				public string GetString_GLOBAL_STRING_INCNAME_RaidHdd()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_RaidHdd");
				}

				public string GetString_GLOBAL_STRING_INCNAME_SurvisionSDK()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_SurvisionSDK");
				}

				public string GetString_GLOBAL_STRING_INCNAME_VideoLoss()
				{
					return _rm.GetString("GLOBAL_STRING_INCNAME_VideoLoss");
				}

				/// <summary>
				/// The category keys start here inside IncName; callers find them on incName, not
				/// on a separate category object.
				/// </summary>
				public string GetString_GLOBAL_STRING_INCCATEGORY_Aid()
				{
					return _rm.GetString("GLOBAL_STRING_INCCATEGORY_Aid");
				}
				
				public string GetString_GLOBAL_STRING_INCCATEGORY_External()
				{
					return _rm.GetString("GLOBAL_STRING_INCCATEGORY_External");
				}
				
				public string GetString_GLOBAL_STRING_INCCATEGORY_Record()
				{
					return _rm.GetString("GLOBAL_STRING_INCCATEGORY_Record");
				}
				
				public string GetString_GLOBAL_STRING_INCCATEGORY_Technical()
				{
					return _rm.GetString("GLOBAL_STRING_INCCATEGORY_Technical");
				}
				
				public string GetString_GLOBAL_STRING_INCCATEGORY_Functional()
				{
					return _rm.GetString("GLOBAL_STRING_INCCATEGORY_Functional");
				}
				
				/// <summary>
				/// The method name says Infringement but the key read is
				/// GLOBAL_STRING_INCCATEGORY_Offense; the resource file must contain the Offense
				/// key for this label to appear.
				/// </summary>
				public string GetString_GLOBAL_STRING_INCCATEGORY_Infringement()
				{
					return _rm.GetString("GLOBAL_STRING_INCCATEGORY_Offense");
				}

				/// <summary>
				/// Plural form: reads GLOBAL_STRING_INCCATEGORY_Offenses, a separate entry from the
				/// singular key above, so the two forms are translated independently.
				/// </summary>
				public string GetString_GLOBAL_STRING_INCCATEGORY_Infringements()
				{
					return _rm.GetString("GLOBAL_STRING_INCCATEGORY_Offenses");
				}
				
				public string GetString_GLOBAL_STRING_INCCATEGORY_Incidents()
				{
					return _rm.GetString("GLOBAL_STRING_INCCATEGORY_Incidents");
				}

				public string GetString_GLOBAL_STRING_INCCATEGORY_Other()
				{
					return _rm.GetString("GLOBAL_STRING_INCCATEGORY_Other");
				}
				
				/// <summary>
				/// The filter labels, GLOBAL_STRING_INCFILTER_ keys, are the last family in this
				/// class; each method reads one key as named.
				/// </summary>
				public string GetString_GLOBAL_STRING_INCFILTER_Redundancy()
				{
					return _rm.GetString("GLOBAL_STRING_INCFILTER_Redundancy");
				}

				public string GetString_GLOBAL_STRING_INCFILTER_AidFilter()
				{
					return _rm.GetString("GLOBAL_STRING_INCFILTER_AidFilter");
				}

				public string GetString_GLOBAL_STRING_INCFILTER_NotFiltered()
				{
					return _rm.GetString("GLOBAL_STRING_INCFILTER_NotFiltered");
				}
												
			}

			/// <summary>
			/// Vehicle class labels; the C1 to C5 keys here use the CLASSIFICATION prefix and are
			/// separate from MesName's C1 to C5 keys, which use MESNAME.
			/// </summary>
			public class Classification
			{
				System.Resources.ResourceManager _rm;

				public Classification(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				public string GetString_GLOBAL_STRING_CLASSIFICATION_LightVehicle()
				{
					return _rm.GetString("GLOBAL_STRING_CLASSIFICATION_LightVehicle");
				}

				public string GetString_GLOBAL_STRING_CLASSIFICATION_Truck()
				{
					return _rm.GetString("GLOBAL_STRING_CLASSIFICATION_Truck");
				}

				/// <summary>
				/// Reads the Unknown label as its own key; it is not a fallback for a missing key,
				/// which still returns null.
				/// </summary>
				public string GetString_GLOBAL_STRING_CLASSIFICATION_Unknown()
				{
					return _rm.GetString("GLOBAL_STRING_CLASSIFICATION_Unknown");
				}

				public string GetString_GLOBAL_STRING_CLASSIFICATION_C1()
				{
					return _rm.GetString("GLOBAL_STRING_CLASSIFICATION_C1");
				}

				public string GetString_GLOBAL_STRING_CLASSIFICATION_C2()
				{
					return _rm.GetString("GLOBAL_STRING_CLASSIFICATION_C2");
				}

				public string GetString_GLOBAL_STRING_CLASSIFICATION_C3()
				{
					return _rm.GetString("GLOBAL_STRING_CLASSIFICATION_C3");
				}

				public string GetString_GLOBAL_STRING_CLASSIFICATION_C4()
				{
					return _rm.GetString("GLOBAL_STRING_CLASSIFICATION_C4");
				}

				public string GetString_GLOBAL_STRING_CLASSIFICATION_C5()
				{
					return _rm.GetString("GLOBAL_STRING_CLASSIFICATION_C5");
				}

			}

			/// <summary>
			/// The method names use upper-case suffixes while the keys are mixed case
			/// (MaterialCode, DangerType); the string literal is what is looked up, so the resource
			/// entries must match the literal, subject to the passed manager's IgnoreCase setting.
			/// </summary>
			public class IncInfo
			{
				System.Resources.ResourceManager _rm;

				public IncInfo(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				public string GetString_GLOBAL_STRING_INCINFO_MATERIALCODE()
				{
					return _rm.GetString("GLOBAL_STRING_INCINFO_MaterialCode");
				}

				public string GetString_GLOBAL_STRING_INCINFO_DANGERTYPE()
				{
					return _rm.GetString("GLOBAL_STRING_INCINFO_DangerType");
				}
			}

			/// <summary>
			/// Measurement names, all under GLOBAL_STRING_MESNAME_ except MES_C, MES_L and
			/// MES_TIME, which use the shorter GLOBAL_STRING_MES_ prefix.
			/// </summary>
			public class MesName
			{
				System.Resources.ResourceManager _rm;

				public MesName(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				public string GetString_GLOBAL_STRING_MESNAME_Count()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_Count");
				}
				
				public string GetString_GLOBAL_STRING_MESNAME_Occupancy()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_Occupancy");
				}

				public string GetString_GLOBAL_STRING_MESNAME_C1()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_C1");
				}

				public string GetString_GLOBAL_STRING_MESNAME_C2()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_C2");
				}

				public string GetString_GLOBAL_STRING_MESNAME_C3()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_C3");
				}

				public string GetString_GLOBAL_STRING_MESNAME_C4()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_C4");
				}

				public string GetString_GLOBAL_STRING_MESNAME_C5()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_C5");
				}
				
				public string GetString_GLOBAL_STRING_MESNAME_QueueLght()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_QueueLght");
				}
				
				public string GetString_GLOBAL_STRING_MESNAME_Speed()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_Speed");
				}

				public string GetString_GLOBAL_STRING_MESNAME_Headway()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_Headway");
				}
				
				public string GetString_GLOBAL_STRING_MESNAME_SpeedM()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_SpeedM");
				}
				
				public string GetString_GLOBAL_STRING_MESNAME_TravelT()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_TravelT");
				}

				/// <summary>
				/// The key suffix vitMn is looked up exactly as written, lower-case start included.
				/// </summary>
				public string GetString_GLOBAL_STRING_MESNAME_vitMn()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_vitMn");
				}

				public string GetString_GLOBAL_STRING_MESNAME_Los()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_Los");
				}

				public string GetString_GLOBAL_STRING_MESNAME_SCount()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_SCount");
				}

				/// <summary>
				/// The SCountC keys are numbered individually; C1 to C3 are here and C4 and C5
				/// appear further down, each still a separate key.
				/// </summary>
				public string GetString_GLOBAL_STRING_MESNAME_SCountC1()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_SCountC1");
				}

				public string GetString_GLOBAL_STRING_MESNAME_SCountC2()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_SCountC2");
				}

				public string GetString_GLOBAL_STRING_MESNAME_SCountC3()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_SCountC3");
				}
				
				public string GetString_GLOBAL_STRING_MESNAME_VehDensity()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_VehDensity");
				}
				
				/// <summary>
				/// QAcc and its C1 to C3, Lane and Cam variants are six distinct keys; each label
				/// is resolved independently.
				/// </summary>
				public string GetString_GLOBAL_STRING_MESNAME_QAcc()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_QAcc");
				}
				
				public string GetString_GLOBAL_STRING_MESNAME_QAccC1()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_QAccC1");
				}
				
				public string GetString_GLOBAL_STRING_MESNAME_QAccC2()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_QAccC2");
				}
				
				public string GetString_GLOBAL_STRING_MESNAME_QAccC3()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_QAccC3");
				}
				
				public string GetString_GLOBAL_STRING_MESNAME_QAccLane()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_QAccLane");
				}
				
				public string GetString_GLOBAL_STRING_MESNAME_QAccCam()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_QAccCam");
				}
				
				/// <summary>
				/// Uses the GLOBAL_STRING_MES_ prefix, not MESNAME, so a resource entry named under
				/// MESNAME would not be found by this method.
				/// </summary>
				public string GetString_GLOBAL_STRING_MES_C()
				{
					return _rm.GetString("GLOBAL_STRING_MES_C");
				}
				
				public string GetString_GLOBAL_STRING_MES_L()
				{
					return _rm.GetString("GLOBAL_STRING_MES_L");
				}
				
				public string GetString_GLOBAL_STRING_MES_TIME()
				{
					return _rm.GetString("GLOBAL_STRING_MES_TIME");
				}

				public string GetString_GLOBAL_STRING_MESNAME_Queue()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_Queue");
				}				

				public string GetString_GLOBAL_STRING_MESNAME_Congestion()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_Congestion");
				}
				
				public string GetString_GLOBAL_STRING_MESNAME_InterVeh_Time()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_InterVeh_Time");
				}

				/// <summary>
				/// Declared away from the other SCountC methods, but position in the class has no
				/// effect: each method reads only its own key.
				/// </summary>
				public string GetString_GLOBAL_STRING_MESNAME_SCountC4()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_SCountC4");
				}

				public string GetString_GLOBAL_STRING_MESNAME_SCountC5()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_SCountC5");
				}
				
				/// <summary>
				/// LosDensity is a separate key from Los above, so both can be shown with different
				/// text.
				/// </summary>
				public string GetString_GLOBAL_STRING_MESNAME_LosDensity()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_LosDensity");
				}
				
				/// <summary>
				/// CountIn and CountOut read two separate keys, distinct from the plain Count key
				/// at the top of the class.
				/// </summary>
				public string GetString_GLOBAL_STRING_MESNAME_CountIn()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_CountIn");
				}
				
				public string GetString_GLOBAL_STRING_MESNAME_CountOut()
				{
					return _rm.GetString("GLOBAL_STRING_MESNAME_CountOut");
				}
			}

			/// <summary>
			/// Three measurement category labels; each method reads its own
			/// GLOBAL_STRING_MESCATEGORY_ key.
			/// </summary>
			public class MesCategory
			{
				System.Resources.ResourceManager _rm;

				public MesCategory(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				public string GetString_GLOBAL_STRING_MESCATEGORY_Traffic()
				{
					return _rm.GetString("GLOBAL_STRING_MESCATEGORY_Traffic");
				}
				
				public string GetString_GLOBAL_STRING_MESCATEGORY_Maintenance()
				{
					return _rm.GetString("GLOBAL_STRING_MESCATEGORY_Maintenance");
				}
				
				public string GetString_GLOBAL_STRING_MESCATEGORY_System()
				{
					return _rm.GetString("GLOBAL_STRING_MESCATEGORY_System");
				}
			}

			/// <summary>
			/// Threshold labels are keyed by incident name plus a _P number: SlowDown has P1 to P4,
			/// SlowVeh and Stop have P1 and P2, and OverSpeed, StopC and StopF have only P1.
			/// </summary>
			public class IncThreshold
			{
				System.Resources.ResourceManager _rm;

				public IncThreshold(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				public string GetString_GLOBAL_STRING_INCTHRESHOLD_OverSpeed_P1()
				{
					return _rm.GetString("GLOBAL_STRING_INCTHRESHOLD_OverSpeed_P1");
				}

				/// <summary>
				/// SlowDown_P1 through P4 are four independent keys; the number is part of the key
				/// string, not an index passed at run time.
				/// </summary>
				public string GetString_GLOBAL_STRING_INCTHRESHOLD_SlowDown_P1()
				{
					return _rm.GetString("GLOBAL_STRING_INCTHRESHOLD_SlowDown_P1");
				}
				
				public string GetString_GLOBAL_STRING_INCTHRESHOLD_SlowDown_P2()
				{
					return _rm.GetString("GLOBAL_STRING_INCTHRESHOLD_SlowDown_P2");
				}

				public string GetString_GLOBAL_STRING_INCTHRESHOLD_SlowDown_P3()
				{
					return _rm.GetString("GLOBAL_STRING_INCTHRESHOLD_SlowDown_P3");
				}

				public string GetString_GLOBAL_STRING_INCTHRESHOLD_SlowDown_P4()
				{
					return _rm.GetString("GLOBAL_STRING_INCTHRESHOLD_SlowDown_P4");
				}

				public string GetString_GLOBAL_STRING_INCTHRESHOLD_SlowVeh_P1()
				{
					return _rm.GetString("GLOBAL_STRING_INCTHRESHOLD_SlowVeh_P1");
				}
				
				public string GetString_GLOBAL_STRING_INCTHRESHOLD_SlowVeh_P2()
				{
					return _rm.GetString("GLOBAL_STRING_INCTHRESHOLD_SlowVeh_P2");
				}
				
				public string GetString_GLOBAL_STRING_INCTHRESHOLD_Stop_P1()
				{
					return _rm.GetString("GLOBAL_STRING_INCTHRESHOLD_Stop_P1");
				}

				public string GetString_GLOBAL_STRING_INCTHRESHOLD_Stop_P2()
				{
					return _rm.GetString("GLOBAL_STRING_INCTHRESHOLD_Stop_P2");
				}

				/// <summary>
				/// StopC_P1 and StopF_P1 below are keys distinct from Stop_P1, mirroring the
				/// separate StopC and StopF names in IncName.
				/// </summary>
				public string GetString_GLOBAL_STRING_INCTHRESHOLD_StopC_P1()
				{
					return _rm.GetString("GLOBAL_STRING_INCTHRESHOLD_StopC_P1");
				}

				public string GetString_GLOBAL_STRING_INCTHRESHOLD_StopF_P1()
				{
					return _rm.GetString("GLOBAL_STRING_INCTHRESHOLD_StopF_P1");
				}
			}

			/// <summary>
			/// Lane type labels under the GLOBAL_STRING_MASK_LANE_TYPE_ prefix; this class has nine
			/// methods, one per key.
			/// </summary>
			public class LaneType
			{
				System.Resources.ResourceManager _rm;

				public LaneType(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				public string GetString_GLOBAL_STRING_MASK_LANE_TYPE_Emergency()
				{
					return _rm.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Emergency");
				}
												
				public string GetString_GLOBAL_STRING_MASK_LANE_TYPE_Lane()
				{
					return _rm.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Lane");
				}
				
				public string GetString_GLOBAL_STRING_MASK_LANE_TYPE_Other()
				{
					return _rm.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Other");
				}
				
				public string GetString_GLOBAL_STRING_MASK_LANE_TYPE_Ramp()
				{
					return _rm.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Ramp");
				}
				
				public string GetString_GLOBAL_STRING_MASK_LANE_TYPE_Refuge()
				{
					return _rm.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Refuge");
				}
				
				public string GetString_GLOBAL_STRING_MASK_LANE_TYPE_Sidewalk()
				{
					return _rm.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Sidewalk");
				}
				
				public string GetString_GLOBAL_STRING_MASK_LANE_TYPE_Loop()
				{
					return _rm.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Loop");
				}
				
				/// <summary>
				/// The Queue lane type key is separate from MesName's Queue key; the two prefixes
				/// keep the entries apart in the resource file.
				/// </summary>
				public string GetString_GLOBAL_STRING_MASK_LANE_TYPE_Queue()
				{
					return _rm.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Queue");
				}

				public string GetString_GLOBAL_STRING_MASK_LANE_TYPE_System()
				{
					return _rm.GetString("GLOBAL_STRING_MASK_LANE_TYPE_System");
				}
			}

			public partial class LaneDirection
			{
				/// <summary>
				/// LaneDirection is partial, so other parts of the class share this single private
				/// field and see the manager passed to the constructor here.
				/// </summary>
				System.Resources.ResourceManager _rm;

				/// <summary>
				/// Like the other constructors, it stores rm without checking it; a null manager
				/// surfaces only on the first lookup.
				/// </summary>
				public LaneDirection(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				/// <summary>
				/// Reads the GLOBAL_STRING_MASK_LANE_DIR_Approaching key; as elsewhere, a missing
				/// entry yields null for the caller to handle.
				/// </summary>
				public string GetString_GLOBAL_STRING_MASK_LANE_DIR_Approaching()
				{
					return _rm.GetString("GLOBAL_STRING_MASK_LANE_DIR_Approaching");
				}
			}
		}
	}
}
