/*
 * Models a user's permissions in three levels: an AccessRights holds an ordered list of
 * AccessRightsByFunction entries, and each entry pairs one EFunction with an ordered list of
 * AccessRight values. A whole set turns into text as function.right&right pieces joined by ';'.
 * The string constructors read that text back; unknown names fall back to None or Count, and
 * malformed pieces are dropped. Static builders return fresh preset lists for the full, operator
 * and reader profiles, and instance methods add, remove and query rights per function. Equality at
 * every level compares values position by position, so list order matters.
 */
using System;
using System.Collections.Generic;

namespace Ralvero.Core.Types
{
	namespace Server
	{
		/// <summary>
		/// Class to manage user access rights 
		/// </summary>
		/// <remarks>
		/// <para>Un accessrights comporte des accessrightsbyfunctions qui comportent des accessright</para>
		/// </remarks>
		public class AccessRights
		{
			# region Classes
			/// <summary>
			/// Wraps a single ERight value that cannot change after construction and compares by
			/// that value. This lets List.Contains and List.Remove in the outer classes match
			/// separate instances that hold the same right.
			/// </summary>
			public class AccessRight
			{
				# region Variables
				public ERight Right
				{
					get { return right; }
				}

				/// <summary>
				/// Stays None when the string constructor finds no matching name.
				/// </summary>
				private ERight right = ERight.None;
				#endregion

				#region Constructeurs
				/// <summary>
				/// Stores the value as given with no range check, so an integer cast to ERight
				/// outside the declared values is kept as is.
				/// </summary>
				public AccessRight(ERight right)
				{
					this.right = right;
				}

				/// <summary>
				/// Parses a right by its exact, case-sensitive enum name, trying every value from
				/// All (0) up to None (123) inclusive. For example "Live" stops at 35, while
				/// "live", an empty string or an unknown name match nothing and leave the right at
				/// None. A null argument also leaves None, because ToString never returns null.
				/// </summary>
				public AccessRight(string strRight)
				{
					// The loop bound relies on None being the highest ERight value; a right
					// numbered above None could never be parsed here.
					for (ERight r = ERight.All; r <= ERight.None; r++)
					{
						if (r.ToString() == strRight)
						{
							right = r;
							break;
						}
					}
				}

				#endregion

				#region membres de System.Object
				/// <summary>
				/// Returns the enum name, which is the same text the string constructor matches, so
				/// a declared right survives a round trip through text.
				/// </summary>
				public override string ToString()
				{
					return right.ToString();
				}

				/// <summary>
				/// Null-aware equality: two nulls are equal, a single null is not, and otherwise
				/// the ERight values decide. The casts to object keep these null checks from
				/// recursing into this operator.
				/// </summary>
				public static bool operator ==(AccessRight a, AccessRight b)
				{
					if (((object)a != null) && ((object)b == null)) return false;
					if (((object)a == null) && ((object)b != null)) return false;
					if (((object)a == null) && ((object)b == null)) return true;
					return (a.right == b.right);
				}
				/// <summary>
				/// Mirror of the == operator with every result inverted.
				/// </summary>
				public static bool operator !=(AccessRight a, AccessRight b)
				{
					if (((object)a != null) && ((object)b == null)) return true;
					if (((object)a == null) && ((object)b != null)) return true;
					if (((object)a == null) && ((object)b == null)) return false;
					return !(a.right == b.right);
				}

				/// <summary>
				/// Value equality used by List.Contains and List.Remove. A null argument makes the
				/// field access throw, and any other type makes the cast throw; both land in the
				/// catch and give false.
				/// </summary>
				public override bool Equals(object obj)
				{
					try
					{
						return (right == ((AccessRight)obj).right);
					}
					catch
					{
						return false;
					}
				}

				/// <summary>
				/// Derived from the right value, so equal instances hash alike.
				/// </summary>
				public override int GetHashCode()
				{
					return right.GetHashCode();
				}
				#endregion

				//	Le numéro des ERights ne doit pas changer pour pouvoir envoyer des LoginReq 
				//	de vieilles applis à de nouveaux serveurs
				public enum ERight
				{
					All = 0, // Not UI right
					Inhibit = 1,
					Invert = 2,
					Activate = 3, // Not UI right
					GlobalAckInc = 4, // Not UI right
					AckInc = 5,
					SaveAckComments = 6,
					Configure = 7,   // Not UI right
					MultiConfig = 8,
					MultiConfigMes = 9,
					MultiConfigActions = 10,
					ApproveInc = 11, // Not UI right
					EndInc = 12,     // Not UI right
					SqlFilterInc = 13,
					ArchiveInc = 14,
					ExportInc = 15,
					SaveAckCommentInc = 16,
					AckClips = 17,
					PlayClips = 18,
					DeleteClips = 19,
					ArchiveClips = 20,
					Record = 21,
					Play24H = 22,
					Extract24H = 23,
					ConvertToAvi = 24,
					Export = 25,
					ExportToCsv = 26,
					SaveSqlFilters = 27, // Not UI right
					ApplySqlFilters = 28,
					SaveTrafficData = 29,
					LoadTrafficData = 30,
					AckLpr = 31,
					DeleteLpr = 32,
					ArchiveLpr = 33,
					SaveAckCommentsLpr = 34,
					Live = 35,
					LiveInc = 36,
					LiveAck = 37,
					MultiView = 38,
					Telemetrics = 39, // Not UI right
					SetPreset = 40,
					GotoPreset = 41,
					AddPreset = 42, // Not UI right
					DelPreset = 43, // Not UI right
					SetVideo = 44,
					SetJoystick = 45,
					ManageUsers = 46,
					ManageRoles = 47,
					Backup = 48,
					Restore = 49,
					ConfigServer = 50,
					ConfigGui = 51,
					AidTuning = 52,
					OrganizationSettings = 53,
					ViewEqt = 54,
					ViewIncidents = 55,
					ViewVehicles = 56,
					ViewStats = 57,
					ViewSettings = 58,
					ConfigureEqt = 59,
					ViewStreams = 60,
					ViewCamera = 61,
					ViewWebSettings = 62,
					SetupEqt = 63,
					SetupSequences = 64,
					IncidentRef = 65,
					MeasureRef = 66,
					CameraRef = 67,
					SetupCamRates = 68,
					SetupTime = 69,
					Impersonation = 70,
					RestorAna = 71,
					Tcp = 72,
					Xml = 73,
					Milestone = 74,
					Genetec = 75,
					Texpro = 76,
					CCTLux = 77,
					ModBusServer = 78,
					ModBusLux = 79,
					OpcUa = 80,
					Sierra = 81,
					DataExport = 82,
					Script = 83,
					Stream = 84,
					VideoWall = 85,
					Ptz = 86,
					VideoGrid = 87,
					StreamServer = 88,
					ImgServer = 89,
					Osd = 90,
					PurgeIncidents = 91,
					PurgeLogs = 92,
					PurgeMeasures = 93,
					PurgeSequences = 94,
					PurgeVehicle = 95,
					LoadMeasure = 96,
					ResetMask = 97,
					ResetTuning = 98,
					ResetCamState = 99,
					ResetImages = 100,
					SynchronizeTime = 101,
					Simulate = 102,
					ResetGuiPref = 103,
					AidFilter = 104,
					MultiConfigTraffic = 105,
					LOS = 106,
					SpatialCounting = 107,
					ActionRules = 108,
					BlackWhiteList = 109,
					DbImportExport = 110,
					AddBlock = 111,
					ExportMeasure = 112,
					BookmarkManagement = 113,
					PrintMeasure = 114,
			        AddTrafficBlock = 115,
			        AddTechnicalBlock = 116,
			        PrintDashboard = 117,
			        BookmarkDashboard = 118,
			        AddFilterValueDashboard = 119,
			        BookmarkVehicles = 120,
			        ExportVehicles = 121,
			        AddFilterValueVehicles = 122,
					/// <summary>
					/// Last value, used as the upper bound of the parse loop and as the result for
					/// unrecognised names.
					/// </summary>
					None = 123
				};
			}

			/// <summary>
			/// Groups the rights granted under one EFunction. The public rights list keeps
			/// insertion order, which both ToString and the equality members depend on. It may hold
			/// duplicates, since only AccessRights.AddFunctionRight checks for them.
			/// </summary>
			public class AccessRightsByFunction
			{
				//	Le numéro des EFunctions ne doit pas changer pour pouvoir envoyer des LoginReq 
				//	de vieilles applis à de nouveaux serveurs

				# region Variables
				public EFunction Function
				{
					get { return function; }
				}

				/// <summary>
				/// Count lies outside the real functions and marks an entry whose function name the
				/// string constructor did not recognise.
				/// </summary>
				private EFunction function = EFunction.Count;
				public List<AccessRight> rights = new List<AccessRight>();
				#endregion

				#region Constructeurs
				/// <summary>
				/// Starts with an empty rights list; the preset builders and AddFunctionRight fill
				/// it afterwards.
				/// </summary>
				public AccessRightsByFunction(EFunction function)
				{
					this.function = function;
				}

				/// <summary>
				/// Parses text such as "Aid.Inhibit&amp;Invert" into function Aid with rights
				/// Inhibit then Invert. The text must contain exactly one '.'; zero or several dots
				/// throw SystemException, which the AccessRights string constructor catches to skip
				/// the piece. An unknown function name leaves Count, and an unknown right name
				/// becomes None. "Aid." yields one None right, because splitting an empty string
				/// returns one empty piece.
				/// </summary>
				public AccessRightsByFunction(string strAccessRights)
				{
					string[] tabStr = strAccessRights.Split('.');

					if (tabStr.Length != 2)
					{
						throw new SystemException("Bad Access Right String");
					}

					// Stops before Count, so only the real functions can match.
					for (EFunction f = EFunction.Aid; f < EFunction.Count; f++)
					{
						if (f.ToString() == tabStr[0])
						{
							function = f;
							break;
						}
					}

					// Right names are separated by '&'. Every piece becomes a right in order, so a
					// repeated name is kept twice.
					string[] tabStrRight = tabStr[1].Split('&');
					foreach (string sright in tabStrRight)
					{
						rights.Add(new AccessRight(sright));
					}
				}

				#endregion

				#region membres de System.Object
				/// <summary>
				/// Builds the format the string constructor reads, e.g. Aid with Inhibit and Invert
				/// gives "Aid.Inhibit&amp;Invert". The function name is written only together with
				/// the first right, so an entry with no rights returns null rather than "Aid".
				/// </summary>
				public override string ToString()
				{
					string str = null;
					foreach (AccessRight right in rights)
					{
						if (str == null)
							str = function.ToString() + "." + right.ToString();
						else
						{
							str = str + "&" + right.ToString();
						}
					}
					return str;
				}

				/// <summary>
				/// Equal when both are null, or when the functions match and both rights lists hold
				/// the same ERight values at the same positions. So [Inhibit, Invert] and [Invert,
				/// Inhibit] compare unequal.
				/// </summary>
				public static bool operator ==(AccessRightsByFunction a, AccessRightsByFunction b)
				{
					if (((object)a != null) && ((object)b == null)) return false;
					if (((object)a == null) && ((object)b != null)) return false;
					if (((object)a == null) && ((object)b == null)) return true;
					if (a.function != b.function) return false;
					if (a.rights.Count != b.rights.Count) return false;
					for (int i = 0; i < a.rights.Count; i++)
					{
						if (a.rights[i].Right != b.rights[i].Right) return false;
					}
					return true;
				}
				/// <summary>
				/// Inverse of ==, returning true at the first difference found.
				/// </summary>
				public static bool operator !=(AccessRightsByFunction a, AccessRightsByFunction b)
				{
					if (((object)a != null) && ((object)b == null)) return true;
					if (((object)a == null) && ((object)b != null)) return true;
					if (((object)a == null) && ((object)b == null)) return false; ;
					if (a.function != b.function) return true;
					if (a.rights.Count != b.rights.Count) return true;
					for (int i = 0; i < a.rights.Count; i++)
					{
						if (a.rights[i].Right != b.rights[i].Right) return true;
					}
					return false;
				}

				/// <summary>
				/// Same positional comparison as ==. DBNull returns false explicitly; null throws
				/// at GetType and any other type throws at the cast, and both are caught as false.
				/// </summary>
				public override bool Equals(object obj)
				{
					try
					{
						if (obj.GetType() == typeof(DBNull)) return false;
						if (function != ((AccessRightsByFunction)obj).function) return false;
						if (rights.Count != ((AccessRightsByFunction)obj).rights.Count) return false;
						for (int i = 0; i < rights.Count; i++)
						{
							if (rights[i].Right != ((AccessRightsByFunction)obj).rights[i].Right) return false;
						}
						return true;
					}
					catch
					{
						return false;
					}
				}

				public override int GetHashCode()
				{
					return base.GetHashCode();
				}
				#endregion
			}
			#endregion

			#region Enums
			//	Le numéro des EFunctions ne doit pas changer pour pouvoir envoyer des LoginReq 
			//	de vieilles applis à de nouveaux serveurs
			public enum EFunction
			{
				Aid = 0,
				Clips = 1,
				Traffic = 2,
				Lpr = 3,
				Video = 4,
				Ptz = 5,
				VideoWall = 6,
				System = 7,
				Gui = 8,
				Web = 9,
				Administration = 10,
				Measure = 11,
				Dashboard = 12,
				/// <summary>
				/// Not a function: it is one past the last value (13), bounds the parse loop and is
				/// the default for unparsed entries.
				/// </summary>
				Count
			};
			#endregion

			/// <summary>
			/// Ordered entries, one per function in the preset builders. The string constructor and
			/// AddFunctionRight append to it, so positions follow insertion order, and the
			/// positional equality checks rely on those positions.
			/// </summary>
			public List<AccessRightsByFunction> accessRightsByFunction = new List<AccessRightsByFunction>();

			#region Constructeurs
			/// <summary>
			/// Keeps the empty list from the field initializer; ToString on it gives "no access".
			/// </summary>
			public AccessRights()
			{
			}

			/// <summary>
			/// Stores the caller's list reference itself, so later changes made through either side
			/// are seen by both.
			/// </summary>
			public AccessRights(List<AccessRightsByFunction> accessRightsByFunction)
			{
				this.accessRightsByFunction = accessRightsByFunction;
			}


			/// <summary>
			/// Parses the ';'-joined output of ToString. Each piece is parsed on its own and pieces
			/// that throw are skipped, so "Aid.Inhibit;bad;Video.Live" yields two entries. The
			/// outer catch covers a null argument, whose Split throws, leaving an empty list; "no
			/// access" also ends empty because it has no '.'.
			/// </summary>
			public AccessRights(string strAccessRigths)
			{
				accessRightsByFunction = new List<AccessRightsByFunction>();
				try
				{
					string[] tabStrAccessRigthsByFunction = strAccessRigths.Split(';');
					foreach (string strAccessRightByFunction in tabStrAccessRigthsByFunction)
					{
						try
						{
							accessRightsByFunction.Add(new AccessRightsByFunction(strAccessRightByFunction));
						}
						catch
						{
						}
					}
				}
				catch
				{
				}
			}
			#endregion

			#region Liste
			/// <summary>
			/// Builds a new list on every call, so callers may change the result freely. It holds
			/// one entry per real EFunction in enum order, 13 in all. Some rights appear under more
			/// than one function: ManageUsers, ManageRoles, Backup and Restore under both System
			/// and Administration, and SaveAckComments under both Aid and Clips.
			/// </summary>
			static public List<AccessRightsByFunction> GetFullAccessRights()
			{
                // Entries are appended in EFunction order; positional equality against another
                // AccessRights only holds if that one used the same order.
                List<AccessRightsByFunction> accessRightsByFunction = new List<AccessRightsByFunction>();

				AccessRightsByFunction accessRightsByFunctionAid = new AccessRightsByFunction(EFunction.Aid);
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.Inhibit));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.Invert));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.Activate));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.Configure));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.MultiConfig));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.MultiConfigMes));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.MultiConfigActions));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.GlobalAckInc));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.AckInc));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.SaveAckComments));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.ApproveInc));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.EndInc));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.SqlFilterInc));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.ArchiveInc));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.ExportInc));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.SaveAckCommentInc));
				accessRightsByFunction.Add(accessRightsByFunctionAid);

				AccessRightsByFunction accessRightsByFunctionClip = new AccessRightsByFunction(EFunction.Clips);

				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.AckClips));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.PlayClips));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.DeleteClips));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.ArchiveClips));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.Record));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.Play24H));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.Extract24H));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.ConvertToAvi));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.Export));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.ExportToCsv));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.SaveSqlFilters));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.ApplySqlFilters));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.SaveAckComments));

				accessRightsByFunction.Add(accessRightsByFunctionClip);

				AccessRightsByFunction accessRightsByFunctionTraffic = new AccessRightsByFunction(EFunction.Traffic);

				accessRightsByFunctionTraffic.rights.Add(new AccessRight(AccessRight.ERight.SaveTrafficData));
				accessRightsByFunctionTraffic.rights.Add(new AccessRight(AccessRight.ERight.LoadTrafficData));

				accessRightsByFunction.Add(accessRightsByFunctionTraffic);

				AccessRightsByFunction accessRightsByFunctionLPR = new AccessRightsByFunction(EFunction.Lpr);

				accessRightsByFunctionLPR.rights.Add(new AccessRight(AccessRight.ERight.AckLpr));
				accessRightsByFunctionLPR.rights.Add(new AccessRight(AccessRight.ERight.DeleteLpr));
				accessRightsByFunctionLPR.rights.Add(new AccessRight(AccessRight.ERight.ArchiveLpr));
				accessRightsByFunctionLPR.rights.Add(new AccessRight(AccessRight.ERight.SaveAckCommentsLpr));
				accessRightsByFunctionLPR.rights.Add(new AccessRight(AccessRight.ERight.BookmarkVehicles));
				accessRightsByFunctionLPR.rights.Add(new AccessRight(AccessRight.ERight.ExportVehicles));
			    accessRightsByFunctionLPR.rights.Add(new AccessRight(AccessRight.ERight.AddFilterValueVehicles));

				accessRightsByFunction.Add(accessRightsByFunctionLPR);

				AccessRightsByFunction accessRightsByFunctionVideo = new AccessRightsByFunction(EFunction.Video);

				accessRightsByFunctionVideo.rights.Add(new AccessRight(AccessRight.ERight.Live));
				accessRightsByFunctionVideo.rights.Add(new AccessRight(AccessRight.ERight.LiveInc));
				accessRightsByFunctionVideo.rights.Add(new AccessRight(AccessRight.ERight.LiveAck));
				accessRightsByFunctionVideo.rights.Add(new AccessRight(AccessRight.ERight.Telemetrics));
				accessRightsByFunctionVideo.rights.Add(new AccessRight(AccessRight.ERight.MultiView));

				accessRightsByFunction.Add(accessRightsByFunctionVideo);

				AccessRightsByFunction accessRightsByFunctionPtz = new AccessRightsByFunction(EFunction.Ptz);

				accessRightsByFunctionPtz.rights.Add(new AccessRight(AccessRight.ERight.GotoPreset));
				accessRightsByFunctionPtz.rights.Add(new AccessRight(AccessRight.ERight.SetPreset));
				accessRightsByFunctionPtz.rights.Add(new AccessRight(AccessRight.ERight.AddPreset));
				accessRightsByFunctionPtz.rights.Add(new AccessRight(AccessRight.ERight.DelPreset));

				accessRightsByFunction.Add(accessRightsByFunctionPtz);

				AccessRightsByFunction accessRightsByFunctionVideoWall = new AccessRightsByFunction(EFunction.VideoWall);
				accessRightsByFunctionVideoWall.rights.Add(new AccessRight(AccessRight.ERight.SetVideo));
				accessRightsByFunctionVideoWall.rights.Add(new AccessRight(AccessRight.ERight.SetJoystick));
				accessRightsByFunction.Add(accessRightsByFunctionVideoWall);

				AccessRightsByFunction accessRightsByFunctionSystem = new AccessRightsByFunction(EFunction.System);

				accessRightsByFunctionSystem.rights.Add(new AccessRight(AccessRight.ERight.ManageUsers));
				accessRightsByFunctionSystem.rights.Add(new AccessRight(AccessRight.ERight.ManageRoles));
				accessRightsByFunctionSystem.rights.Add(new AccessRight(AccessRight.ERight.Backup));
				accessRightsByFunctionSystem.rights.Add(new AccessRight(AccessRight.ERight.Restore));
				accessRightsByFunctionSystem.rights.Add(new AccessRight(AccessRight.ERight.ConfigServer));
				accessRightsByFunctionSystem.rights.Add(new AccessRight(AccessRight.ERight.ConfigGui));
				accessRightsByFunctionSystem.rights.Add(new AccessRight(AccessRight.ERight.AidTuning));

				accessRightsByFunction.Add(accessRightsByFunctionSystem);

				AccessRightsByFunction accessRightsByFunctionGui = new AccessRightsByFunction(EFunction.Gui);
				accessRightsByFunctionGui.rights.Add(new AccessRight(AccessRight.ERight.OrganizationSettings));
				accessRightsByFunction.Add(accessRightsByFunctionGui);

                AccessRightsByFunction accessRightsByFunctionWeb = new AccessRightsByFunction(EFunction.Web);
                accessRightsByFunctionWeb.rights.Add(new AccessRight(AccessRight.ERight.ViewEqt));
                accessRightsByFunctionWeb.rights.Add(new AccessRight(AccessRight.ERight.ViewIncidents));
                accessRightsByFunctionWeb.rights.Add(new AccessRight(AccessRight.ERight.ViewVehicles));
                accessRightsByFunctionWeb.rights.Add(new AccessRight(AccessRight.ERight.ViewStats));
                accessRightsByFunctionWeb.rights.Add(new AccessRight(AccessRight.ERight.ViewSettings));
                accessRightsByFunctionWeb.rights.Add(new AccessRight(AccessRight.ERight.ConfigureEqt));
                accessRightsByFunctionWeb.rights.Add(new AccessRight(AccessRight.ERight.ViewStreams));
                accessRightsByFunctionWeb.rights.Add(new AccessRight(AccessRight.ERight.ViewCamera));
                accessRightsByFunctionWeb.rights.Add(new AccessRight(AccessRight.ERight.ViewWebSettings));
                accessRightsByFunction.Add(accessRightsByFunctionWeb);

				AccessRightsByFunction accessRightsByFunctionAdmin = new AccessRightsByFunction(EFunction.Administration);
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.ManageUsers));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.ManageRoles));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.SetupEqt));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.SetupSequences));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.CameraRef));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.IncidentRef));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.MeasureRef));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.SetupCamRates));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.SetupTime));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.Impersonation));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.Backup));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.Restore));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.RestorAna));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.Tcp));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.Xml));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.Milestone));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.Genetec));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.Texpro));

				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.CCTLux));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.ModBusServer));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.ModBusLux));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.OpcUa));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.Sierra));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.DataExport));

				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.Script));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.Stream));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.VideoWall));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.ImgServer));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.Ptz));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.VideoGrid));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.StreamServer));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.Osd));

				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.PurgeIncidents));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.PurgeLogs));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.PurgeMeasures));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.PurgeSequences));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.PurgeVehicle));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.LoadMeasure));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.ResetMask));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.ResetTuning));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.ResetCamState));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.ResetImages));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.SynchronizeTime));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.Simulate));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.ResetGuiPref));

				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.AidFilter));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.MultiConfigTraffic));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.LOS));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.SpatialCounting));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.ActionRules));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.BlackWhiteList));
				accessRightsByFunctionAdmin.rights.Add(new AccessRight(AccessRight.ERight.DbImportExport));

				accessRightsByFunction.Add(accessRightsByFunctionAdmin);

				AccessRightsByFunction accessRightsByFunctionMeasure = new AccessRightsByFunction(EFunction.Measure);

				accessRightsByFunctionMeasure.rights.Add(new AccessRight(AccessRight.ERight.AddBlock));
				accessRightsByFunctionMeasure.rights.Add(new AccessRight(AccessRight.ERight.BookmarkManagement));
				accessRightsByFunctionMeasure.rights.Add(new AccessRight(AccessRight.ERight.ExportMeasure));
				accessRightsByFunctionMeasure.rights.Add(new AccessRight(AccessRight.ERight.PrintMeasure));

				accessRightsByFunction.Add(accessRightsByFunctionMeasure);

                AccessRightsByFunction accessRightsByFunctionDashboard = new AccessRightsByFunction(EFunction.Dashboard);

                accessRightsByFunctionDashboard.rights.Add(new AccessRight(AccessRight.ERight.AddTrafficBlock));
                accessRightsByFunctionDashboard.rights.Add(new AccessRight(AccessRight.ERight.AddTechnicalBlock));
                accessRightsByFunctionDashboard.rights.Add(new AccessRight(AccessRight.ERight.PrintDashboard));
                accessRightsByFunctionDashboard.rights.Add(new AccessRight(AccessRight.ERight.BookmarkDashboard));
                accessRightsByFunctionDashboard.rights.Add(new AccessRight(AccessRight.ERight.AddFilterValueDashboard));

                accessRightsByFunction.Add(accessRightsByFunctionDashboard);

				return accessRightsByFunction;
			}

			/// <summary>
			/// Returns a fresh, reduced preset with six entries: Aid, Clips, Lpr, Video, Ptz and
			/// VideoWall. Each entry holds a subset of the full preset's rights for that function.
			/// </summary>
			static public List<AccessRightsByFunction> GetOperatorAccessRights()
			{
                List<AccessRightsByFunction> accessRightsByFunction = new List<AccessRightsByFunction>();

				AccessRightsByFunction accessRightsByFunctionAid = new AccessRightsByFunction(EFunction.Aid);
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.Inhibit));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.Invert));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.MultiConfig));
				accessRightsByFunctionAid.rights.Add(new AccessRight(AccessRight.ERight.AckInc));

				accessRightsByFunction.Add(accessRightsByFunctionAid);

				AccessRightsByFunction accessRightsByFunctionClip = new AccessRightsByFunction(EFunction.Clips);
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.AckClips));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.PlayClips));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.ArchiveClips));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.Record));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.Play24H));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.Extract24H));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.ConvertToAvi));
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.ApplySqlFilters));

				accessRightsByFunction.Add(accessRightsByFunctionClip);

				AccessRightsByFunction accessRightsByFunctionLPR = new AccessRightsByFunction(EFunction.Lpr);

				accessRightsByFunctionLPR.rights.Add(new AccessRight(AccessRight.ERight.AckLpr));
				accessRightsByFunctionLPR.rights.Add(new AccessRight(AccessRight.ERight.ArchiveLpr));

				accessRightsByFunction.Add(accessRightsByFunctionLPR);

				AccessRightsByFunction accessRightsByFunctionVideo = new AccessRightsByFunction(EFunction.Video);

				accessRightsByFunctionVideo.rights.Add(new AccessRight(AccessRight.ERight.Live));
				accessRightsByFunctionVideo.rights.Add(new AccessRight(AccessRight.ERight.LiveInc));
				accessRightsByFunctionVideo.rights.Add(new AccessRight(AccessRight.ERight.LiveAck));
				accessRightsByFunctionVideo.rights.Add(new AccessRight(AccessRight.ERight.MultiView));

				accessRightsByFunction.Add(accessRightsByFunctionVideo);

				AccessRightsByFunction accessRightsByFunctionPtz = new AccessRightsByFunction(EFunction.Ptz);

				accessRightsByFunctionPtz.rights.Add(new AccessRight(AccessRight.ERight.GotoPreset));

				accessRightsByFunction.Add(accessRightsByFunctionPtz);

				AccessRightsByFunction accessRightsByFunctionVideoWall = new AccessRightsByFunction(EFunction.VideoWall);
				accessRightsByFunctionVideoWall.rights.Add(new AccessRight(AccessRight.ERight.SetVideo));
				accessRightsByFunctionVideoWall.rights.Add(new AccessRight(AccessRight.ERight.SetJoystick));
				accessRightsByFunction.Add(accessRightsByFunctionVideoWall);

				return accessRightsByFunction;
			}

			/// <summary>
			/// Smallest preset, built fresh on each call: Clips with PlayClips only, and Video with
			/// Live, LiveInc, LiveAck and MultiView.
			/// </summary>
			static public List<AccessRightsByFunction> GetReaderAccessRights()
			{
                List<AccessRightsByFunction> accessRightsByFunction = new List<AccessRightsByFunction>();

				AccessRightsByFunction accessRightsByFunctionClip = new AccessRightsByFunction(EFunction.Clips);
				accessRightsByFunctionClip.rights.Add(new AccessRight(AccessRight.ERight.PlayClips));
				accessRightsByFunction.Add(accessRightsByFunctionClip);

				AccessRightsByFunction accessRightsByFunctionVideo = new AccessRightsByFunction(EFunction.Video);
				accessRightsByFunctionVideo.rights.Add(new AccessRight(AccessRight.ERight.Live));
				accessRightsByFunctionVideo.rights.Add(new AccessRight(AccessRight.ERight.LiveInc));
				accessRightsByFunctionVideo.rights.Add(new AccessRight(AccessRight.ERight.LiveAck));
				accessRightsByFunctionVideo.rights.Add(new AccessRight(AccessRight.ERight.MultiView));
				accessRightsByFunction.Add(accessRightsByFunctionVideo);

				return accessRightsByFunction;
			}
			#endregion

			#region Fonctions
			/// <summary>
			/// Adds a right under a function. Every entry for that function is visited, not just
			/// the first, and each one gets the right unless it already holds one with the same
			/// ERight value. When no entry exists, a new one is appended at the end. The
			/// AccessRight instance passed in is stored directly.
			/// </summary>
			public void AddFunctionRight(EFunction function, AccessRight right)
			{
				bool found = false;
				foreach (AccessRightsByFunction accessRightsByFunctionTemp in accessRightsByFunction)
				{
					if (accessRightsByFunctionTemp.Function == function)
					{
						if (!accessRightsByFunctionTemp.rights.Contains(right))
						{
							accessRightsByFunctionTemp.rights.Add(right);
						}
						found = true;
					}
				}
				if (!found)
				{
					AccessRightsByFunction accessRightsByFunctionTemp = new AccessRightsByFunction(function);
					accessRightsByFunctionTemp.rights.Add(right);
					accessRightsByFunction.Add(accessRightsByFunctionTemp);
				}
			}

			/// <summary>
			/// Removes the first right with the same ERight value from each entry of that function.
			/// The entry stays even when emptied, and its ToString then returns null. After Video's
			/// last right is removed, AccessRights.ToString therefore writes "Aid.Inhibit;", and
			/// the string constructor later drops the empty piece.
			/// </summary>
			public void DelFunctionRight(EFunction function, AccessRight right)
			{
				foreach (AccessRightsByFunction temp in accessRightsByFunction)
				{
					if ((temp.Function == function) && (temp.rights.Contains(right)))
					{
						temp.rights.Remove(right);
					}
				}
			}

			/// <summary>
			/// Removes only the first entry for the function; any later entry for the same function
			/// stays.
			/// </summary>
			public void DelFunction(EFunction function)
			{
				foreach (AccessRightsByFunction temp in accessRightsByFunction)
				{
					if (temp.Function == function)
					{
						accessRightsByFunction.Remove(temp);
						// Returning right after Remove is required, because continuing a foreach
						// over a List that was just changed would throw InvalidOperationException.
						return;
					}
				}
			}
			#endregion

			#region Fonctions permettant de tester si l'element est inclus dans la liste quelque soit la fonction
			/// <summary>
			/// Answers from the first entry for the function only; a later entry for the same
			/// function is never consulted. Rights match by ERight value through
			/// AccessRight.Equals.
			/// </summary>
			public bool Contains(EFunction function, AccessRight right)
			{
				foreach (AccessRightsByFunction temp in accessRightsByFunction)
				{
					if (temp.Function == function)
					{
						return (temp.rights.Contains(right));
					}
				}
				return false;
			}

			/// <summary>
			/// Same lookup as the overload above. It wraps the ERight in a temporary AccessRight so
			/// that List.Contains can compare by value.
			/// </summary>
			public bool Contains(EFunction function, AccessRight.ERight eRight)
			{
				foreach (AccessRightsByFunction temp in accessRightsByFunction)
				{
					if (temp.Function == function)
					{
						return (temp.rights.Contains(new AccessRight(eRight)));
					}
				}
				return false;
			}

			/// <summary>
			/// Searches every function and returns true as soon as any entry holds the right. For
			/// example, ManageUsers is found whether it was granted under System or Administration.
			/// </summary>
			public bool Contains(AccessRight.ERight eRight)
			{
				foreach (AccessRightsByFunction accessRightsByFunctionTemp in accessRightsByFunction)
				{
					if (accessRightsByFunctionTemp.rights.Contains(new AccessRight(eRight)))
					{
						return true;
					}
				}
				return false;
			}


			#endregion

			#region membres de System.Object
			/// <summary>
			/// Null-aware and positional: equal only when both lists have the same count and each
			/// index holds entries equal under the AccessRightsByFunction operators. The same
			/// entries in another order compare unequal.
			/// </summary>
			public static bool operator ==(AccessRights a, AccessRights b)
			{
				if (((object)a != null) && ((object)b == null)) return false;
				if (((object)a == null) && ((object)b != null)) return false;
				if (((object)a == null) && ((object)b == null)) return true;
				if (a.accessRightsByFunction.Count != b.accessRightsByFunction.Count) return false;
				for (int i = 0; i < a.accessRightsByFunction.Count; i++)
				{
					// Uses the AccessRightsByFunction != operator, which compares function and
					// rights rather than references.
					if (a.accessRightsByFunction[i] != b.accessRightsByFunction[i]) return false;
				}
				return true;
			}
			/// <summary>
			/// Inverse of ==, stopping at the first entry that differs.
			/// </summary>
			public static bool operator !=(AccessRights a, AccessRights b)
			{
				if (((object)a != null) && ((object)b == null)) return true;
				if (((object)a == null) && ((object)b != null)) return true;
				if (((object)a == null) && ((object)b == null)) return false; ;
				if (a.accessRightsByFunction.Count != b.accessRightsByFunction.Count) return true;
				for (int i = 0; i < a.accessRightsByFunction.Count; i++)
				{
					if (a.accessRightsByFunction[i] != b.accessRightsByFunction[i]) return true;
				}
				return false;
			}

			/// <summary>
			/// Same comparison as ==. Null, DBNull and non-AccessRights arguments all give false,
			/// through the explicit check or the catch.
			/// </summary>
			public override bool Equals(object obj)
			{
				try
				{
					if (obj.GetType() == typeof(DBNull)) return false;
					if (accessRightsByFunction.Count != ((AccessRights)obj).accessRightsByFunction.Count) return false;
					for (int i = 0; i < accessRightsByFunction.Count; i++)
					{
						if (accessRightsByFunction[i] != ((AccessRights)obj).accessRightsByFunction[i]) return false;
					}
					return true;
				}
				catch
				{
					return false;
				}
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			/// <summary>
			/// Joins entries with ';' in list order, e.g. "Aid.Inhibit&amp;Invert;Video.Live". An
			/// empty list gives "no access", which the string constructor reads back as an empty
			/// set.
			/// </summary>
			public override string ToString()
			{
				string str = null;
				foreach (AccessRightsByFunction accessRightByFunction in accessRightsByFunction)
				{
					if (str == null)
						str = accessRightByFunction.ToString();
					else
					{
						str = str + ";" + accessRightByFunction.ToString();
					}
				}
				if (str != null)
					return str;
				return "no access";
			}
			#endregion

			/// <summary>
			/// Makes a new outer list that holds the same AccessRightsByFunction instances. Adding
			/// or deleting whole functions on the clone leaves the original alone. Adding or
			/// removing rights under an existing function changes the shared entry, and both
			/// objects see that change.
			/// </summary>
			public AccessRights GetClone()
			{
				AccessRights clone = new AccessRights();
				clone.accessRightsByFunction = new List<AccessRightsByFunction>();
				foreach (AccessRightsByFunction accessRightsByFunctionTemp in accessRightsByFunction)
				{
					clone.accessRightsByFunction.Add(accessRightsByFunctionTemp);
				}
				return clone;
			}
		}
	}
}
