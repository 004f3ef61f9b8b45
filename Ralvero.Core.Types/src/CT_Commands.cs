/*
 * Holds a batch of camera commands as a class hierarchy rooted at CT_Command_Base. The batch
 * converts to and from a Commands XML document and can be checked against a camera state and mask.
 * Parsing takes two passes per child node: a bare base object reads only CommandType and CameraId,
 * then the matching subclass is built and reads the same node again through its LoadFromXml
 * override. Writing runs the other way: ToXmlString switches on each command's type, and each
 * subclass ToXmlNode first takes the base Command element with the shared attributes and then
 * appends its own. Both switches and IsApplied rely on each object's commandType matching its
 * class, which the subclass constructors set.
 */
using System;
using System.Xml;
using System.Collections.Generic;


namespace Ralvero.Core.Types
{
	/// <summary>
	/// Holds a batch of operator commands and converts it to and from a &lt;Commands&gt; XML
	/// document. Each child element is one command, and its CommandType attribute picks the
	/// concrete class.
	/// </summary>
	public class CT_Commands
	{
		/// <summary>
		/// Root element name. The string constructor uses it to find the command list, and
		/// ToXmlString uses it to build the empty root that every command node goes under.
		/// </summary>
		private const string CFG_NODE_COMMANDS			  = "Commands";
		/// <summary>
		/// A public, assignable list. Every constructor creates it, so it is not null after
		/// construction, but a caller can still replace or clear it. ToXmlString writes the
		/// commands in list order. IsApplied visits all of them in order, so one entry that throws
		/// stops the whole check.
		/// </summary>
		public List<CT_Command_Base> commands;

		/// <summary>
		/// Thrown only by the CT_Command_ExtractUserRecord24H constructors that take a time window.
		/// The error code lets callers tell a window that is too long from one that runs backwards.
		/// </summary>
		public class CommandException : Exception
		{
			/// <summary>
			/// Count comes after the real error codes and counts them. No constructor in this
			/// document raises it.
			/// </summary>
			public enum CommandError
			{
				/// <summary>
				/// Raised when the stop time lies more than the allowed number of minutes after the
				/// start time.
				/// </summary>
				SeqExtractionLength = 0,
				/// <summary>
				/// Raised when the stop time is earlier than the start time. An equal start and
				/// stop is not an error.
				/// </summary>
				SeqExtractionNegative,

				Count
			}

			/// <summary>
			/// Set only in the constructor. The error property has no setter, so the code cannot
			/// change after the exception is built.
			/// </summary>
			private CommandError _error;
			public CommandError error
			{
				get
				{
					return _error;
				}
			}

			/// <summary>
			/// The constructor does not pass its text to the base Exception, so the inherited
			/// Message property returns the framework's default text. Callers must read this
			/// lower-case message property to get the text given at the throw site.
			/// </summary>
			private string _message = "";
			public string message
			{
				get
				{
					return _message;
				}
			}

			public CommandException(CommandError commandError, string message)
			{
				_error = commandError;
				_message = message;
			}
		}

		/// <summary>
		/// Fields, XML handling and list converters shared by every command type. Subclasses set
		/// commandType in their constructors and override LoadFromXml and ToXmlNode when they carry
		/// more attributes. Those overrides always call the base version first, so CommandType and
		/// CameraId are handled in one place.
		/// </summary>
		public class CT_Command_Base
		{
            /// <summary>
            /// Returns true when the camera state and mask already reflect this command, so it does
            /// not need to be sent again. A null camera state always gives false. A communication
            /// error always gives true, so nothing is reported as pending while the camera cannot
            /// be reached.
            /// </summary>
            public static bool IsApplied(CT_Command_Base command, CameraState cameraState, Ralvero.Core.Types.CT_Mask mask)
			{
				if (cameraState == null) return false;
				// Starts as applied. Each case below either leaves it, lowers it to false, or, for
				// the synchronization group, sets it to true again, so the final value depends
				// only on the case that matches.
				bool retVal = true;
				// This check comes after the null check, because errorComm cannot be read from a
				// null state.
				if (cameraState.errorComm) return true;
                // Lane and incident checks return true when the mask is null or the list is empty,
                // because no element is found that disagrees; a null list, meaning all, gives false.
                // Lane ids and incident types that the mask does not contain are skipped, not
                // counted as failures.
                switch (command.commandType.value)
                {
                    // Applied once the camera state reports the camera active. The mask plays no
                    // part in the two camera-level activation cases.
                    case CommandType.ECommandType.ActivateCamera:
                        if (cameraState.cameraActive == false) retVal = false;
                        break;

                    // Mirror of ActivateCamera: the command counts as applied only while the
                    // camera is not active.
                    case CommandType.ECommandType.DeActivateCamera:
                        if (cameraState.cameraActive == true) retVal = false;
                        break;

                    case CommandType.ECommandType.InhibitCamera:
                        // A null mask leaves retVal true, so a camera-wide inhibit counts as
                        // applied whenever no mask is available to contradict it.
                        if (mask != null)
                        {
                            // NA counts as satisfying both InhibitCamera and UnInhibitCamera, so a
                            // mask with no inhibit state never holds these commands back.
                            if ((mask.lanes.inhibit != Aid.CT_Inhibit.Always) && (mask.lanes.inhibit != Aid.CT_Inhibit.NA))
                                retVal = false;
                        }
                        break;

                    // Same test as InhibitCamera with Never in place of Always. NA passes here
                    // too, so a mask with no inhibit state satisfies both commands at once.
                    case CommandType.ECommandType.UnInhibitCamera:
                        if (mask != null)
                        {
                            if ((mask.lanes.inhibit != Aid.CT_Inhibit.Never) && (mask.lanes.inhibit != Aid.CT_Inhibit.NA))
                                retVal = false;
                        }
                        break;

                    case CommandType.ECommandType.InhibitCameraLane:
                        // The direct cast assumes every InhibitCameraLane command is a
                        // CT_Command_BaseLanes. A command built with only the base class and this
                        // type would throw InvalidCastException here.
                        CT_Command_BaseLanes commandIL = (CT_Command_BaseLanes)command;
                        // A null list means all lanes, which cannot be confirmed lane by lane.
                        if (commandIL.laneIds == null) retVal = false;
                        else if (mask != null)
                        {
                            // The break leaves only this inner loop. retVal is already false, so
                            // stopping at the first lane that disagrees does not change the
                            // result.
                            for (int i = 0; i < commandIL.laneIds.Count; i++)
                            {
                                // Example: laneIds [1, 2], with lane 1 Always and lane 2 Never in
                                // the mask. Lane 1 passes, lane 2 sets retVal to false and ends
                                // the loop. If lane 2 were NA instead, both lanes would pass and
                                // the command would count as applied.
                                int laneId = commandIL.laneIds[i];
                                int index = mask.lanes.GetLaneIndex(laneId);
                                if (index >= 0)
                                {
                                    Aid.CT_Inhibit inhibit = mask.lanes.GetLaneByIndex(index).inhibit;
                                    if ((inhibit != Aid.CT_Inhibit.Always) && (inhibit != Aid.CT_Inhibit.NA))
                                    {
                                        retVal = false;
                                        break;
                                    }
                                }
                            }
                        }
                        break;

                    case CommandType.ECommandType.UnInhibitCameraLane:
                        // Same shape as the InhibitCameraLane case, but each known lane must be
                        // Never or NA. The cast has the same class requirement.
                        CT_Command_BaseLanes commandUIL = (CT_Command_BaseLanes)command;
                        if (commandUIL.laneIds == null) retVal = false;
                        else if (mask != null)
                        {
                            for (int i = 0; i < commandUIL.laneIds.Count; i++)
                            {
                                // Example: laneIds [5] where lane 5 is Always in the mask. Always
                                // is neither Never nor NA, so the uninhibit has not taken effect
                                // and the result is false.
                                int laneId = commandUIL.laneIds[i];
                                int index = mask.lanes.GetLaneIndex(laneId);
                                if (index >= 0)
                                {
                                    Aid.CT_Inhibit inhibit = mask.lanes.GetLaneByIndex(index).inhibit;
                                    if ((inhibit != Aid.CT_Inhibit.Never) && (inhibit != Aid.CT_Inhibit.NA))
                                    {
                                        retVal = false;
                                        break;
                                    }
                                }
                            }
                        }
                        break;

                    case CommandType.ECommandType.InvertLaneDirection:
                        // Each listed lane is looked up in the mask, and only traffic lanes with a
                        // known direction are judged. The inverted forms of APPROACHING and
                        // OUTGOING count as done.
                        CT_Command_BaseLanes commandILD = (CT_Command_BaseLanes)command;
                        if (commandILD.laneIds == null) retVal = false;
                        else if (mask != null)
                        {
                            for (int i = 0; i < commandILD.laneIds.Count; i++)
                            {
                                int laneId = commandILD.laneIds[i];
                                int index = mask.lanes.GetLaneIndex(laneId);
                                // Example: lane 3 is a traffic lane at APPROACHING_INVERTED and
                                // lane 4 is a traffic lane at OUTGOING. Lane 3 passes and lane 4
                                // sets false. A non-traffic lane at OUTGOING would be skipped and
                                // leave the result true.
                                if (index >= 0)
                                {
                                    CT_Mask.CT_Lanes.CT_Lane lane = mask.lanes.GetLaneByIndex(index);
                                    // Only traffic lanes take part. Any other lane type is ignored
                                    // whatever its direction.
                                    if (lane.laneType.IsTrafficLane())
                                    {
                                        // A traffic lane still in a non-inverted direction means
                                        // the invert has not taken effect yet.
                                        if ((lane.direction == Ralvero.Core.Types.Mask.Direction.APPROACHING())
                                            || (lane.direction == Ralvero.Core.Types.Mask.Direction.OUTGOING()))
                                        {
                                            retVal = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case CommandType.ECommandType.NormalLaneDirection:
                        CT_Command_BaseLanes commandNLD = (CT_Command_BaseLanes)command;
                        // A null lane list gives false here as in the invert case. An empty list
                        // skips the loop and leaves the command applied.
                        if (commandNLD.laneIds == null) retVal = false;
                        else if (mask != null)
                        {
                            for (int i = 0; i < commandNLD.laneIds.Count; i++)
                            {
                                int laneId = commandNLD.laneIds[i];
                                int index = mask.lanes.GetLaneIndex(laneId);
                                if (index >= 0)
                                {
                                    CT_Mask.CT_Lanes.CT_Lane lane = mask.lanes.GetLaneByIndex(index);
                                    if (lane.laneType.IsTrafficLane())
                                    {
                                        // This is the mirror of InvertLaneDirection: a lane still
                                        // inverted means the normal direction has not been
                                        // restored.
                                        if ((lane.direction == Ralvero.Core.Types.Mask.Direction.APPROACHING_INVERTED())
                                            || (lane.direction == Ralvero.Core.Types.Mask.Direction.OUTGOING_INVERTED()))
                                        {
                                            retVal = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case CommandType.ECommandType.ActivateCameraLanesIncidents:
                        // Both lists must be set. The lane loop then checks every listed incident
                        // type on every lane the mask knows, and the incident must be active.
                        CT_Command_BaseLanesIncidents commandACLI = (CT_Command_BaseLanesIncidents)command;
                        if (commandACLI.laneIds == null || commandACLI.incTypes == null) retVal = false;
                        else if (mask != null)
                        {
                            // Example: lanes [1, 2] and incident types [A, B]. On lane 1, A is
                            // active and B is not, so B sets false and ends the incident loop.
                            // Lane 2 is still visited, but nothing in the loops can set the result
                            // back to true.
                            for (int i = 0; i < commandACLI.laneIds.Count; i++)
                            {
                                int laneId = commandACLI.laneIds[i];
                                int laneIndex = mask.lanes.GetLaneIndex(laneId);
                                if (laneIndex >= 0)
                                {
                                    // This break leaves only the incident loop, so the other lanes
                                    // are still visited. The result stays false once it is set.
                                    for (int j = 0; j < commandACLI.incTypes.Count; j++)
                                    {
                                        Aid.IncType incType = commandACLI.incTypes[j];
                                        // Only an incident index of zero or more is checked. Any
                                        // other result skips that incident type for this lane, the
                                        // same way an unknown lane is skipped.
                                        int incIndex = mask.lanes.GetLaneByIndex(laneIndex).GetIncidentIndex(incType);
                                        if (incIndex >= 0)
                                        {
                                            if (mask.lanes.GetLaneByIndex(laneIndex).GetIncident(incIndex).incActive == false)
                                            {
                                                retVal = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case CommandType.ECommandType.DeActivateCameraLanesIncidents:
                        // Mirror of the activate case: any listed incident still active on a known
                        // lane means the deactivation has not taken effect.
                        CT_Command_BaseLanesIncidents commandDCLI = (CT_Command_BaseLanesIncidents)command;
                        if (commandDCLI.laneIds == null || commandDCLI.incTypes == null) retVal = false;
                        else if (mask != null)
                        {
                            for (int i = 0; i < commandDCLI.laneIds.Count; i++)
                            {
                                int laneId = commandDCLI.laneIds[i];
                                int laneIndex = mask.lanes.GetLaneIndex(laneId);
                                if (laneIndex >= 0)
                                {
                                    for (int j = 0; j < commandDCLI.incTypes.Count; j++)
                                    {
                                        Aid.IncType incType = commandDCLI.incTypes[j];
                                        int incIndex = mask.lanes.GetLaneByIndex(laneIndex).GetIncidentIndex(incType);
                                        if (incIndex >= 0)
                                        {
                                            if (mask.lanes.GetLaneByIndex(laneIndex).GetIncident(incIndex).incActive == true)
                                            {
                                                retVal = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case CommandType.ECommandType.InhibitCameraLanesIncidents:
                        // Same double loop as the activate case, but it reads the inhibit flag of
                        // each incident instead of the active flag.
                        CT_Command_BaseLanesIncidents commandIlci = (CT_Command_BaseLanesIncidents)command;
                        if (commandIlci.laneIds == null || commandIlci.incTypes == null) retVal = false;
                        else if (mask != null)
                        {
                            for (int i = 0; i < commandIlci.laneIds.Count; i++)
                            {
                                int laneId = commandIlci.laneIds[i];
                                int laneIndex = mask.lanes.GetLaneIndex(laneId);
                                if (laneIndex >= 0)
                                {
                                    for (int j = 0; j < commandIlci.incTypes.Count; j++)
                                    {
                                        Aid.IncType incType = commandIlci.incTypes[j];
                                        int incIndex = mask.lanes.GetLaneByIndex(laneIndex).GetIncidentIndex(incType);
                                        if (incIndex >= 0)
                                        {
                                            // Inhibit uses incInhibit, while Activate and
                                            // DeActivate use incActive. The two flags are separate
                                            // on each incident.
                                            if (mask.lanes.GetLaneByIndex(laneIndex).GetIncident(incIndex).incInhibit == false)
                                            {
                                                retVal = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case CommandType.ECommandType.UnInhibitCameraLanesIncidents:
                        // Mirror of the inhibit case: a listed incident still marked incInhibit on
                        // a known lane means the uninhibit has not taken effect.
                        CT_Command_BaseLanesIncidents commandUICLI = (CT_Command_BaseLanesIncidents)command;
                        if (commandUICLI.laneIds == null || commandUICLI.incTypes == null) retVal = false;
                        else if (mask != null)
                        {
                            for (int i = 0; i < commandUICLI.laneIds.Count; i++)
                            {
                                int laneId = commandUICLI.laneIds[i];
                                int laneIndex = mask.lanes.GetLaneIndex(laneId);
                                if (laneIndex >= 0)
                                {
                                    for (int j = 0; j < commandUICLI.incTypes.Count; j++)
                                    {
                                        Aid.IncType incType = commandUICLI.incTypes[j];
                                        int incIndex = mask.lanes.GetLaneByIndex(laneIndex).GetIncidentIndex(incType);
                                        if (incIndex >= 0)
                                        {
                                            if (mask.lanes.GetLaneByIndex(laneIndex).GetIncident(incIndex).incInhibit == true)
                                            {
                                                retVal = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case CommandType.ECommandType.SetIncidentParams:
                        // The lane list comes from CT_Command_BaseLanes. The incident types come
                        // from incParams, one IncidentParams per type, and each is matched against
                        // the same type on every listed lane.
                        CT_Command_SetIncidentParams commandSIP = (CT_Command_SetIncidentParams)command;
                        if (commandSIP.laneIds == null) retVal = false;
                        else if (mask != null)
                        {
                            for (int i = 0; i < commandSIP.laneIds.Count; i++)
                            {
                                int laneId = commandSIP.laneIds[i];
                                int laneIndex = mask.lanes.GetLaneIndex(laneId);
                                if (laneIndex >= 0)
                                {
                                    for (int j = 0; j < commandSIP.incParams.Count; j++)
                                    {
                                        // Example: a request with params 5, 10, 0, 0 for one
                                        // incident type, against a lane whose settings for that
                                        // type are 5, 10, 0, 1. setting4 differs, so the command
                                        // is not applied on that lane and therefore not applied at
                                        // all.
                                        Aid.IncType incType = commandSIP.incParams[j].incType;
                                        int incIndex = mask.lanes.GetLaneByIndex(laneIndex).GetIncidentIndex(incType);
                                        if (incIndex >= 0)
                                        {
                                            // All four settings must match the requested params
                                            // exactly. One difference on any lane marks the whole
                                            // command as not applied.
                                            if ((mask.lanes.GetLaneByIndex(laneIndex).GetIncident(incIndex).incSettings.setting1 != commandSIP.incParams[j].param1)
                                                || (mask.lanes.GetLaneByIndex(laneIndex).GetIncident(incIndex).incSettings.setting2 != commandSIP.incParams[j].param2)
                                                || (mask.lanes.GetLaneByIndex(laneIndex).GetIncident(incIndex).incSettings.setting3 != commandSIP.incParams[j].param3)
                                                || (mask.lanes.GetLaneByIndex(laneIndex).GetIncident(incIndex).incSettings.setting4 != commandSIP.incParams[j].param4))
                                            {
                                                retVal = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;


					// One-shot actions (image, tuning, PTZ, recording, extraction, deletion,
					// thresholds, re-init) have no state to compare against. They always report
					// not applied, so a caller that resends pending commands will resend them
					// every time.
					case CommandType.ECommandType.ImageRequest:
						CT_Command_ImageRequest   commandIR = (CT_Command_ImageRequest)command;
						retVal = false;
						break;

					case CommandType.ECommandType.ReInitIP:
						retVal = false;
						break;

					case CommandType.ECommandType.PtzMove:
						retVal = false;
						break;

					case CommandType.ECommandType.TuningRequest:
						CT_Command_TuningRequest   commandTR = (CT_Command_TuningRequest)command;
						retVal = false;
						break;

                    case CommandType.ECommandType.StartUserRecord:
                        CT_Command_StartUserRecord commandSUR = (CT_Command_StartUserRecord)command;
                        retVal = false;
                        break;

                    case CommandType.ECommandType.StartSyncRecord:
                        CT_Command_StartSyncRecord commandSSR = (CT_Command_StartSyncRecord)command;
                        retVal = false;
                        break;

                    case CommandType.ECommandType.StopSyncRecord:
                        CT_Command_StopSyncRecord commandStopSyncRecord = (CT_Command_StopSyncRecord)command;
                        retVal = false;
                        break;

                    case CommandType.ECommandType.StopUserRecord:
                        CT_Command_StopUserRecord commandStopSUR = (CT_Command_StopUserRecord)command;
                        retVal = false;
                        break;

                    case CommandType.ECommandType.SetStopThresholds:
                        CT_Command_SetStopThresholds commandSST = (CT_Command_SetStopThresholds)command;
                        retVal = false;
                        break;

                    case CommandType.ECommandType.ExtractUserRecord24H:
                        CT_Command_ExtractUserRecord24H commandEUR24H = (CT_Command_ExtractUserRecord24H)command;
                        retVal = false;
                        break;

                    case CommandType.ECommandType.DeleteSequence:
                        CT_Command_DeleteSequences commandDS = (CT_Command_DeleteSequences)command;
                        retVal = false;
                        break;

                    // Synchronization, counter reset, sequence notification and sign text are
                    // treated as applied at once. They never stay pending.
                    case CommandType.ECommandType.TimeSynchronization:
                    case CommandType.ECommandType.SequencesSynchronization:
                    case CommandType.ECommandType.MaskSynchronization:
					case CommandType.ECommandType.TuningSynchronization:
						case CommandType.ECommandType.ResetCounterReboot:
						case CommandType.ECommandType.ResetCounterVideoLoss:
						case CommandType.ECommandType.SeqNotification:
						case CommandType.ECommandType.VMSign_SetText:
						retVal = true;
                        break;

                    // This covers every other type, including InhibitAllIncidentsExcept,
                    // StartIncRecord, SetPlayer24H and CommandTypeCount. They are always reported
                    // as not applied.
                    default:
                        retVal = false;
                        break;
                }

                return retVal;
            }


			/// <summary>
			/// -1 means no camera. Several constructors leave it at -1, and so does a failed
			/// CameraId parse.
			/// </summary>
			public int								cameraId					= -1;
			/// <summary>
			/// The field has no initializer and the base constructor is empty, so it stays null on
			/// a bare CT_Command_Base until LoadFromXml runs. Each subclass constructor sets it to
			/// its own type. LoadFromXml always replaces it with the type named in the XML.
			/// </summary>
			public CommandType						commandType;

			/// <summary>
			/// Element name written by the base ToXmlNode for every command, whatever its subclass.
			/// The XML gives no other sign of the class, so the CommandType attribute is the only
			/// thing that tells the parser which class to build.
			/// </summary>
			protected const string CFG_NODE_COMMAND		= "Command";

			/// <summary>
			/// The two attribute names every command carries. The parser's first pass reads them,
			/// and it reads nothing else.
			/// </summary>
			private const string CFG_ATTR_COMMANDTYPE		= "CommandType";
			private const string CFG_ATTR_CAMERAID		  = "CameraId";

			/// <summary>
			/// Used directly by the parser's first pass. That pass needs an object that reads only
			/// the shared attributes and sets no type of its own.
			/// </summary>
			public CT_Command_Base()
			{
			}

			/// <summary>
			/// Gives the bare type name, such as "PtzMove", or an empty string when commandType is
			/// null or unknown. CT_Command_PtzMove overrides this with a longer form that includes
			/// its fields.
			/// </summary>
			public override string ToString()
			{
				if (commandType != null)
				{
					return commandType.ToString();
				}
				else return "";
			}

			/// <summary>
			/// A reference-type wrapper around ECommandType. The equality operators and Equals
			/// compare the wrapped value, the string constructor maps XML text to a member, and
			/// ToString maps it back.
			/// </summary>
			public class CommandType
			{
				/// <summary>
				/// The member names double as the XML CommandType text. Renaming a member breaks
				/// parsing of stored or received commands. CommandTypeCount marks "unknown" and
				/// must stay last, because the string parser loops up to it.
				/// </summary>
				public enum ECommandType
				{
					/// <summary>
					/// Only the first member has an explicit value, so the members run from 0
					/// without gaps. The string parser relies on that when it steps through them
					/// with ++ from ActivateCamera to CommandTypeCount.
					/// </summary>
					ActivateCamera							  = 0,
					DeActivateCamera						    ,
					InhibitCamera						        ,
					UnInhibitCamera								,
					InhibitCameraLane				      		, 
					UnInhibitCameraLane			          , 
					InvertLaneDirection	            		,
					NormalLaneDirection		    		      , 
					ActivateCameraLanesIncidents	  		,
					DeActivateCameraLanesIncidents		,
					InhibitAllIncidentsExcept					,
					InhibitCameraLanesIncidents		    ,
					UnInhibitCameraLanesIncidents	    ,
					SetIncidentParams									,
                    SetStopThresholds                   ,
                    ImageRequest							        ,
					TuningRequest						          ,
                    StartUserRecord                     ,
                    StopUserRecord                      ,
                    StartSyncRecord                     ,
                    StopSyncRecord                      ,
                    DeleteSequence                      ,
                    ExtractUserRecord24H                ,
					TimeSynchronization					        ,
					SequencesSynchronization			      ,
					MaskSynchronization					        ,
					TuningSynchronization				        ,
					ResetCounterReboot                  ,
					ResetCounterVideoLoss               ,
					ReInitIP                            ,
					PtzMove                             ,
                    SetPlayer24H                        ,
                    SetIncidentTagSeq24H                ,
                    SeqAvailable                        ,
                    SeqNotification                     ,
                    VMSign_SetText                      ,
                    StartIncRecord                      ,
                    StopIncRecord                       ,
                    RequestJpeg                         ,
                                             
                    CommandTypeCount
				}
				/// <summary>
				/// A bare CommandType is unknown, and ToString then gives an empty string.
				/// </summary>
				public ECommandType		value			= ECommandType.CommandTypeCount;

				public CommandType()
				{}

				/// <summary>
				/// Stores the member unchanged. Passing CommandTypeCount makes an unknown type,
				/// which ToString writes as an empty string.
				/// </summary>
				public CommandType(ECommandType commandType)
				{
					value = commandType;
				}

				/// <summary>
				/// Matching uses string.CompareTo, a culture-aware comparison, against each member
				/// name. A text with no match becomes CommandTypeCount. A null argument throws
				/// inside the try and also ends as CommandTypeCount.
				/// </summary>
				public CommandType(string sCmdType)
				{
					try
					{
                        // Example: "PtzMove" matches when the loop reaches that member, which is
                        // stored before returning at once. "ptzmove" matches nothing, because the
                        // culture comparison still tells case apart, and it ends as
                        // CommandTypeCount.
                        for (CommandType.ECommandType i = CommandType.ECommandType.ActivateCamera; i < CommandType.ECommandType.CommandTypeCount; i++)
                        {
                            if (sCmdType.CompareTo(i.ToString()) == 0)
                            {
                                value = i;
                                return;
                            }
                        }
                        // Reached only when the loop ran to the end without a match. This is also
                        // the path taken for an empty string.
                        value = CommandType.ECommandType.CommandTypeCount;
                    }
                    catch {value = CommandType.ECommandType.CommandTypeCount;}
				}
				public override string ToString()
				{
					// Unknown serializes as an empty string. Parsing that back yields
					// CommandTypeCount again, so an unknown type survives a round trip unchanged.
					if (value == CommandType.ECommandType.CommandTypeCount)
						return "";
					else return value.ToString();
				}

				/// <summary>
				/// Only the types listed here get localized text. SetStopThresholds and all other
				/// types fall back to the enum member name.
				/// </summary>
				public string ToLanguageString()
				{
					// A new Languages object is built on every call, and the localized text is
					// read from it.
					Ralvero.Core.Controls.Languages.Languages lang = new Ralvero.Core.Controls.Languages.Languages();

					switch (value)
					{
						case ECommandType.ActivateCamera:
							return lang.types.command.GetString_GLOBAL_STRING_TYPE_CMD_ActivateCamera();

						case ECommandType.DeActivateCamera:
							return lang.types.command.GetString_GLOBAL_STRING_TYPE_CMD_DeActivateCamera();

						case ECommandType.InhibitCamera:
							return lang.types.command.GetString_GLOBAL_STRING_TYPE_CMD_InhibitCamera();

						case ECommandType.UnInhibitCamera:
							// The UnInhibit types read their text from the DesInhibit strings, and
							// the Invert and Normal direction types read theirs from differently
							// named strings. The mapping is by case, not by name.
							return lang.types.command.GetString_GLOBAL_STRING_TYPE_CMD_DesInhibitCamera();

						case ECommandType.InhibitCameraLane:
							return lang.types.command.GetString_GLOBAL_STRING_TYPE_CMD_InhibitCameraLane();

						case ECommandType.UnInhibitCameraLane:
							return lang.types.command.GetString_GLOBAL_STRING_TYPE_CMD_DesInhibitCameraLane();

						case ECommandType.InvertLaneDirection:
							return lang.types.command.GetString_GLOBAL_STRING_TYPE_CMD_InvertDirectionCameraLane();

						case ECommandType.NormalLaneDirection:
							return lang.types.command.GetString_GLOBAL_STRING_TYPE_CMD_SetToNormalDirectionCameraLane();

						case ECommandType.ActivateCameraLanesIncidents:
							return lang.types.command.GetString_GLOBAL_STRING_TYPE_CMD_ActivateCameraLaneAlarm();

						case ECommandType.DeActivateCameraLanesIncidents:
							return lang.types.command.GetString_GLOBAL_STRING_TYPE_CMD_DeActivateCameraLaneAlarm();

						case ECommandType.InhibitCameraLanesIncidents:
							return lang.types.command.GetString_GLOBAL_STRING_TYPE_CMD_InhibitCameraLaneAlarm();

						case ECommandType.UnInhibitCameraLanesIncidents:
							return lang.types.command.GetString_GLOBAL_STRING_TYPE_CMD_DesInhibitCameraLaneAlarm();

						case ECommandType.SetIncidentParams:
							return lang.types.command.GetString_GLOBAL_STRING_TYPE_CMD_ModifyAlarmsParams();

                        case ECommandType.SetStopThresholds:
                            // Returns the member name, the same text the default branch would
                            // give. SetStopThresholds therefore shows untranslated, like every
                            // type without a case.
                            ECommandType cmdType = ECommandType.SetStopThresholds;
                            return cmdType.ToString();

						default:
							return value.ToString();
					}
				}

				/// <summary>
				/// Both sides are cast to object before the null tests. Otherwise these tests would
				/// call this operator again and recurse forever. Two nulls are equal, and one null
				/// is unequal.
				/// </summary>
				public static bool operator==(CommandType a, CommandType b)
				{
					// Example: null against CommandType(ActivateCamera) gives false. Two separate
					// instances that both hold PtzMove give true, even though they are different
					// objects.
					if ((((object)a != null) && ((object)b == null)) ||
						(((object)a == null) && ((object)b != null))) return false;
					if (((object)a == null) && ((object)b == null)) return true;
					return a.value == b.value;
				}
				public static bool operator!=(CommandType a, CommandType b)
				{
					// Exact negation of operator==, case by case: one null gives true, two nulls
					// give false, otherwise the wrapped values are compared.
					if ((((object)a != null) && ((object)b == null)) ||
						(((object)a == null) && ((object)b != null))) return true;
					if (((object)a == null) && ((object)b == null)) return false;
					return !(a.value == b.value);
				}
				/// <summary>
				/// Compares by value only. The argument must be a CommandType, because any other
				/// type fails the cast. DBNull is the one type that is excluded up front.
				/// </summary>
				public override bool Equals(Object obj)
				{
					if (obj.GetType() == Type.GetType("System.DBNull")) return false;
					return this.value == ((CommandType)obj).value;
				}
				public override int GetHashCode()
				{
					return base.GetHashCode ();
				}

				/// <summary>
				/// Factory shortcuts. Each call returns a new instance, so results should be
				/// compared with == or Equals, which compare values, rather than by reference.
				/// </summary>
				public static CommandType ActivateCamera()
				{
					return new CommandType(ECommandType.ActivateCamera);
				}
				public static CommandType DeActivateCamera()
				{
					return new CommandType(ECommandType.DeActivateCamera);
				}
				public static CommandType InhibitCamera()
				{
					return new CommandType(ECommandType.InhibitCamera);
				}
				public static CommandType UnInhibitCamera()
				{
					return new CommandType(ECommandType.UnInhibitCamera);
				}
				public static CommandType InhibitCameraLane()
				{
					return new CommandType(ECommandType.InhibitCameraLane);
				}
				public static CommandType UnInhibitCameraLane()
				{
					return new CommandType(ECommandType.UnInhibitCameraLane);
				}
				public static CommandType InvertLaneDirection()
				{
					return new CommandType(ECommandType.InvertLaneDirection);
				}
				public static CommandType NormalLaneDirection()
				{
					return new CommandType(ECommandType.NormalLaneDirection);
				}
				public static CommandType ActivateCameraLanesIncidents()
				{
					return new CommandType(ECommandType.ActivateCameraLanesIncidents);
				}
				public static CommandType DeActivateCameraLanesIncidents()
				{
					return new CommandType(ECommandType.DeActivateCameraLanesIncidents);
				}
				public static CommandType InhibitCameraLanesIncidents()
				{
					return new CommandType(ECommandType.InhibitCameraLanesIncidents);
				}
				public static CommandType UnInhibitCameraLanesIncidents()
				{
					return new CommandType(ECommandType.UnInhibitCameraLanesIncidents);
				}
				/// <summary>
				/// Only some types have a factory here. Types such as SetIncidentParams or
				/// PtzMove's neighbours in the enum are built with the ECommandType constructor
				/// instead.
				/// </summary>
				public static CommandType ReInitIP()
				{
					return new CommandType(ECommandType.ReInitIP);
				}

				public static CommandType PtzMove()
				{
					return new CommandType(ECommandType.PtzMove);
				}

                /// <summary>
                /// The factory name reads MVSign, but it builds VMSign_SetText.
                /// </summary>
                public static CommandType MVSign_SetText()
                {
                    return new CommandType(ECommandType.VMSign_SetText);
                }

                public static CommandType StartIncRecord()
                {
                    return new CommandType(ECommandType.StartIncRecord);
                }
            }

			/// <summary>
			/// Reads only the type and camera id. A missing or unreadable attribute leaves that
			/// field alone. The type becomes unknown if its text is missing, and cameraId stays at
			/// its current value. The method always returns true.
			/// </summary>
			public virtual bool LoadFromXml(XmlNode node)
			{
				// Starts empty, so a failed read still goes through the string constructor and
				// gives the unknown type rather than leaving commandType unchanged.
				string commandType_s = "";
				try { commandType_s = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_COMMANDTYPE); }
				catch { }
				// A new CommandType is always assigned, replacing whatever a subclass constructor
				// set. A subclass that checks its type after calling this method therefore sees
				// the type written in the XML, not its own.
				commandType = new CommandType(commandType_s);

				// int.Parse throws on a null, empty or non-numeric value. The catch then leaves
				// cameraId as it was, which is -1 on a freshly built command.
				try { cameraId = int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_CAMERAID)); }
				catch { }
				return true;
			}
			/// <summary>
			/// Each attribute is written under its own try. A failure drops that attribute only,
			/// never the whole node.
			/// </summary>
			public virtual XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				// Subclass overrides call this first and append their own attributes to the node
				// it returns, so CommandType and CameraId always come first in the element.
				XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_COMMAND);

                // A null commandType makes ToString throw here. The catch then leaves the
                // CommandType attribute out, and the parser later reads such a node as an unknown
                // type and skips it.
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COMMANDTYPE, commandType.ToString())); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, cameraId)); }
                catch { }

                return xmlNode;
			}
			
			/// <summary>
			/// Turns "3,5,7" into [3, 5, 7]. The token "-1" anywhere means "all lanes" and gives
			/// null, so "2,-1" also gives null. A non-numeric token throws FormatException, and an
			/// empty string does too. Callers catch that and keep their previous list.
			/// </summary>
			protected List<int> StrLaneIdToList(string strLaneIds)
			{
				// Example: "4,8" gives [4, 8]. "4,,8" has an empty middle token, so int.Parse
				// throws and the caller keeps its old list. A lone "-1" gives null before any
				// number is parsed.
				List<int>    laneIds = new List<int>();
                string[] tabLanes = strLaneIds.Split(',');
                for (int i = 0; i < tabLanes.Length; i++)
				{
					// The test runs before the token is parsed, so any tokens after "-1" are never
					// read. The numbers already added before it are discarded as well.
					if (tabLanes[i].CompareTo("-1") == 0) return null;
                    laneIds.Add(int.Parse(tabLanes[i]));
				}
				return laneIds;
			}

            /// <summary>
            /// Null and empty lists both give "-1", which StrLaneIdToList reads back as null. An
            /// empty list therefore comes back as null after a round trip.
            /// </summary>
            protected string LaneIdsToString(List<int> laneIds)
            {
                if (laneIds == null) return "-1";
                if (laneIds.Count == 0) return "-1";
                // Example: [2, 5, 9] becomes "2,5,9", with no spaces, and StrLaneIdToList reads
                // that back to the same three ids in the same order.
                string strLaneIds = laneIds[0].ToString();
                for (int i = 1; i < laneIds.Count; i++)
                {
                    strLaneIds = strLaneIds + "," + laneIds[i].ToString();
                }
                return strLaneIds;
            }
            /// <summary>
            /// Each token is parsed as an incident type. If any token equals IncType.ALL, the
            /// result is null, meaning every incident type.
            /// </summary>
            protected List<Aid.IncType> StrIncTypeToList(string strIncTypes)
			{
				List<Aid.IncType>    incTypes = new List<Aid.IncType>();
                // The list is split on commas exactly as lane ids are, and each token goes to the
                // IncType string constructor.
                string[] tabLanes = strIncTypes.Split(',');
                for (int i = 0; i < tabLanes.Length; i++)
				{
					Aid.IncType incType = new Aid.IncType(tabLanes[i]);
					if (incType == Aid.IncType.ALL()) return null;
					incTypes.Add(incType);
				}
				return incTypes;
			}

            /// <summary>
            /// Null or empty gives the text of IncType.ALL, which StrIncTypeToList reads back as
            /// null.
            /// </summary>
            protected string IncTypesToString(List<Aid.IncType> incTypes)
            {
                if (incTypes == null) return Aid.IncType.ALL().ToString();
                if (incTypes.Count == 0) return Aid.IncType.ALL().ToString();
                // Joined with commas in list order. A type listed twice is written twice, and
                // reading it back keeps both entries.
                string strIncTypes = incTypes[0].ToString();
                for (int i = 1; i < incTypes.Count; i++)
                {
                    strIncTypes = strIncTypes + "," + incTypes[i].ToString();
                }
                return strIncTypes;
            }

            /// <summary>
            /// There is no "all" marker here. An empty string still splits into one empty token,
            /// which yields one IncidentParams built from "".
            /// </summary>
            protected List<Mask.IncidentParams> StrIncParamsToList(string strIncParams)
            {
                List<Mask.IncidentParams> incTypes = new List<Mask.IncidentParams>();
                string[] tabLanes = strIncParams.Split(',');
                for (int i = 0; i < tabLanes.Length; i++)
                {
                    // Each comma-separated token becomes one IncidentParams, so a comma inside the
                    // text form of a single IncidentParams would split it into two entries.
                    Mask.IncidentParams incParams = new Mask.IncidentParams(tabLanes[i]);
                    incTypes.Add(incParams);
                }
                return incTypes;
            }

            /// <summary>
            /// Null and empty both give "". Reading it back yields a one-item list rather than null
            /// or empty.
            /// </summary>
            protected string IncParamsToString(List<Mask.IncidentParams> incParams)
            {
                if (incParams == null || incParams.Count == 0) return "";
                string strIncParams = incParams[0].ToString();
                for (int i = 1; i < incParams.Count; i++)
                {
                    // Each entry is written through its ToString, and the result is read back one
                    // token per entry by StrIncParamsToList.
                    strIncParams = strIncParams + "," + incParams[i].ToString();
                }
                return strIncParams;
            }
        }

		/// <summary>
		/// A base for commands aimed at a set of lanes. A null laneIds means all lanes once it has
		/// been through XML, and the parameterless constructor also leaves it null.
		/// </summary>
		public class CT_Command_BaseLanes : CT_Command_Base
		{
			/// <summary>
			/// Public and assignable. The subclass constructors that take a list store the caller's
			/// list by reference, and the single-lane constructors wrap the id in a new list.
			/// </summary>
			public List<int>    laneIds;

			/// <summary>
			/// The same attribute name as in CT_Command_BaseLanesIncidents, so both families write
			/// their lanes in one format.
			/// </summary>
			private const string CFG_ATTR_LANEIDS		  = "LaneIds";

            public CT_Command_BaseLanes()
			{
			}

			public override bool LoadFromXml(XmlNode node)
			{
				// The base part is read first, so commandType and cameraId are set even when
				// LaneIds cannot be parsed.
				base.LoadFromXml(node);
				// On any parse failure laneIds keeps its earlier value. That is null on an object
				// built by the parameterless constructor, as the parser builds it, so an
				// unreadable LaneIds loads the same as "all lanes".
				try { laneIds = StrLaneIdToList(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_LANEIDS)); }
				catch { }
				return true;
			}
			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                // LaneIdsToString copes with null, so a null or empty list is written as "-1"
                // rather than left out.
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LANEIDS, LaneIdsToString(laneIds)));	}
				catch { }
				return xmlNode;
			}

		}

        /// <summary>
        /// Unlike CT_Command_BaseLanes, both lists start empty rather than null. Loading "-1" or
        /// ALL from XML still replaces them with null.
        /// </summary>
        public class CT_Command_BaseLanesIncidents : CT_Command_Base
        {
            public List<int>    laneIds   = new List<int>();
            public List<Aid.IncType> incTypes = new List<Aid.IncType>();

            private const string CFG_ATTR_LANEIDS         = "LaneIds";
            private const string CFG_ATTR_INCTYPES            = "IncTypes";

            public CT_Command_BaseLanesIncidents()
            {
            }

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                // A bad LaneIds here keeps the empty default list, unlike CT_Command_BaseLanes
                // where it stays null. With a mask present, IsApplied then has no lanes to check
                // and reports the command as applied.
                try { laneIds = StrLaneIdToList(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_LANEIDS)); }
                catch { }
                // The two attributes are read under separate try blocks, so one can fail while the
                // other still loads.
                try { incTypes = StrIncTypeToList(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_INCTYPES)); }
                catch { }
                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LANEIDS, LaneIdsToString(laneIds)));	}
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCTYPES, IncTypesToString(incTypes)));	}
                catch { }
                return xmlNode;
            }

        }


		/// <summary>
		/// Camera-level commands carry only the base fields, so they need no XML overrides. The
		/// base LoadFromXml and ToXmlNode handle them fully.
		/// </summary>
		public class CT_Command_ActivateCamera : CT_Command_Base
		{
			public CT_Command_ActivateCamera()
			{
				// The parameterless form is the one the parser uses. LoadFromXml then fills
				// cameraId and replaces the type with the one in the XML.
				this.commandType = new CommandType(CommandType.ECommandType.ActivateCamera);
			}
			public CT_Command_ActivateCamera(int cameraId)
			{
				this.commandType = new CommandType(CommandType.ECommandType.ActivateCamera);
				this.cameraId = cameraId;
			}
		}

		public class CT_Command_DeActivateCamera : CT_Command_Base
		{
			public CT_Command_DeActivateCamera()
			{
				this.commandType = new CommandType(CommandType.ECommandType.DeActivateCamera);
			}
			public CT_Command_DeActivateCamera(int cameraId)
			{
				this.commandType = new CommandType(CommandType.ECommandType.DeActivateCamera);
				this.cameraId = cameraId;
			}
		}
		public class CT_Command_InhibitCamera : CT_Command_Base
		{
			public CT_Command_InhibitCamera()
			{
				this.commandType = new CommandType(CommandType.ECommandType.InhibitCamera);
			}
			public CT_Command_InhibitCamera(int cameraId)
			{
				this.commandType = new CommandType(CommandType.ECommandType.InhibitCamera);
				this.cameraId = cameraId;
			}
		}
		public class CT_Command_UnInhibitCamera : CT_Command_Base
		{
			public CT_Command_UnInhibitCamera()
			{
				this.commandType = new CommandType(CommandType.ECommandType.UnInhibitCamera);
			}
			public CT_Command_UnInhibitCamera(int cameraId)
			{
				this.commandType = new CommandType(CommandType.ECommandType.UnInhibitCamera);
				this.cameraId = cameraId;
			}
		}

		/// <summary>
		/// The four lane-level commands differ only in the type they set. Storage, XML and the "-1
		/// means all" rule all come from CT_Command_BaseLanes.
		/// </summary>
		public class CT_Command_InhibitCameraLane : CT_Command_BaseLanes
		{
			public CT_Command_InhibitCameraLane()
			{
				this.commandType = new CommandType(CommandType.ECommandType.InhibitCameraLane);
			}
			public CT_Command_InhibitCameraLane(int cameraId, int laneId)
			{
				this.commandType = new CommandType(CommandType.ECommandType.InhibitCameraLane);
				this.cameraId = cameraId;
				// The single-lane form always gives a one-item list owned by this command, so it
				// never means "all lanes".
				this.laneIds  = new List<int>();
				this.laneIds.Add(laneId);
			}
            public CT_Command_InhibitCameraLane(int cameraId, List<int> laneIds)
            {
                this.commandType = new CommandType(CommandType.ECommandType.InhibitCameraLane);
                this.cameraId = cameraId;
                // Stored by reference. A null argument here means all lanes once written to XML,
                // and IsApplied reports such a command as not applied.
                this.laneIds  = laneIds;
            }
        }

		public class CT_Command_UnInhibitCameraLane : CT_Command_BaseLanes
		{
			public CT_Command_UnInhibitCameraLane()
			{
				this.commandType = new CommandType(CommandType.ECommandType.UnInhibitCameraLane);
			}
			public CT_Command_UnInhibitCameraLane(int cameraId, int laneId)
			{
				this.commandType = new CommandType(CommandType.ECommandType.UnInhibitCameraLane);
				this.cameraId    = cameraId;
				this.laneIds     = new List<int>();
				this.laneIds.Add(laneId);
			}
			public CT_Command_UnInhibitCameraLane(int cameraId, List<int> laneIds)
			{
				this.commandType = new CommandType(CommandType.ECommandType.UnInhibitCameraLane);
				this.cameraId    = cameraId;
				this.laneIds     = laneIds;
			}
		}


		public class CT_Command_InvertLaneDirection : CT_Command_BaseLanes
		{
			public CT_Command_InvertLaneDirection()
			{
				this.commandType = new CommandType(CommandType.ECommandType.InvertLaneDirection);
			}
			public CT_Command_InvertLaneDirection(int cameraId, int laneId)
			{
				this.commandType = new CommandType(CommandType.ECommandType.InvertLaneDirection);
				this.cameraId = cameraId;
				this.laneIds  = new List<int>();
				this.laneIds.Add(laneId);
			}
            public CT_Command_InvertLaneDirection(int cameraId, List<int> laneIds)
            {
                this.commandType = new CommandType(CommandType.ECommandType.InvertLaneDirection);
                this.cameraId = cameraId;
                this.laneIds  = laneIds;
            }
        }
        public class CT_Command_NormalLaneDirection : CT_Command_BaseLanes
        {
            public CT_Command_NormalLaneDirection()
            {
                this.commandType = new CommandType(CommandType.ECommandType.NormalLaneDirection);
            }
            public CT_Command_NormalLaneDirection(int cameraId, int laneId)
            {
                this.commandType = new CommandType(CommandType.ECommandType.NormalLaneDirection);
                this.cameraId = cameraId;
                this.laneIds  = new List<int>();
                this.laneIds.Add(laneId);
            }
            public CT_Command_NormalLaneDirection(int cameraId, List<int> laneIds)
            {
                this.commandType = new CommandType(CommandType.ECommandType.NormalLaneDirection);
                this.cameraId = cameraId;
                this.laneIds  = laneIds;
            }
        }


		/// <summary>
		/// Lane-and-incident commands inherit both lists and their XML from
		/// CT_Command_BaseLanesIncidents. Each subclass only sets its command type.
		/// </summary>
		public class CT_Command_ActivateCameraLanesIncidents : CT_Command_BaseLanesIncidents
        {
			public CT_Command_ActivateCameraLanesIncidents()
			{
				this.commandType = new CommandType(CommandType.ECommandType.ActivateCameraLanesIncidents);
			}
			public CT_Command_ActivateCameraLanesIncidents(int cameraId, int laneId, Aid.IncType incType)
			{
				this.commandType = new CommandType(CommandType.ECommandType.ActivateCameraLanesIncidents);
				this.cameraId = cameraId;
                // Fresh one-item lists replace the empty defaults from the base class.
                this.laneIds  = new List<int>();
                this.laneIds.Add(laneId);
				this.incTypes = new List<Aid.IncType>();
				this.incTypes.Add(incType);
			}
			/// <summary>
			/// Stores the caller's lists by reference. Later changes to them show through in this
			/// command.
			/// </summary>
			public CT_Command_ActivateCameraLanesIncidents(int cameraId, List<int> laneIds, List<Aid.IncType> incTypes)
			{
				this.commandType = new CommandType(CommandType.ECommandType.ActivateCameraLanesIncidents);
				this.cameraId = cameraId;
				this.laneIds = laneIds;
				this.incTypes = incTypes;
			}
		}

		public class CT_Command_DeActivateCameraLanesIncidents : CT_Command_BaseLanesIncidents
        {
			public CT_Command_DeActivateCameraLanesIncidents()
			{
				this.commandType = new CommandType(CommandType.ECommandType.DeActivateCameraLanesIncidents);
			}
			public CT_Command_DeActivateCameraLanesIncidents(int cameraId, int laneId, Aid.IncType incType)
			{
				this.commandType = new CommandType(CommandType.ECommandType.DeActivateCameraLanesIncidents);
				this.cameraId = cameraId;
				this.laneIds = new List<int>();
				this.laneIds.Add(laneId);
				this.incTypes = new List<Aid.IncType>();
				this.incTypes.Add(incType);
			}
			public CT_Command_DeActivateCameraLanesIncidents(int cameraId, List<int> laneIds, List<Aid.IncType> incTypes)
			{
				this.commandType = new CommandType(CommandType.ECommandType.DeActivateCameraLanesIncidents);
				this.cameraId = cameraId;
				// Stored by reference, as in the Activate variant. Only the Inhibit and UnInhibit
				// variants copy the caller's lists.
				this.laneIds = laneIds;
				this.incTypes = incTypes;
			}
		}

		/// <summary>
		/// A camera command that names one incident type to leave out and a flag. It is parsed and
		/// written like the others but has no lane list.
		/// </summary>
		public class CT_Command_InhibitAllIncidentsExcept : CT_Command_Base
        {
			private const string CFG_ATTR_INCTYPE	  = "ExceptIncType";
			private const string CFG_ATTR_INHIBIT	  = "Inhibit";

			/// <summary>
			/// Set from the deActivate constructor argument. It serializes as the Inhibit
			/// attribute.
			/// </summary>
			public bool						inhibit;
			/// <summary>
			/// NOINCIDENT is kept until a constructor or LoadFromXml sets another type.
			/// </summary>
			public Aid.IncType					exceptIncType = Aid.IncType.NOINCIDENT();

			public CT_Command_InhibitAllIncidentsExcept()
			{
				this.commandType = new CommandType(CommandType.ECommandType.InhibitAllIncidentsExcept);
			}
			public CT_Command_InhibitAllIncidentsExcept(int cameraId, Aid.IncType exceptIncType, bool deActivate)
			{
				this.commandType = new CommandType(CommandType.ECommandType.InhibitAllIncidentsExcept);
				this.cameraId = cameraId;
				this.exceptIncType = exceptIncType;
				this.inhibit = deActivate;
			}

			public override bool LoadFromXml(XmlNode node)
			{
				base.LoadFromXml(node);
				try { exceptIncType = new Aid.IncType(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_INCTYPE)); } 
				catch { }
				// Boolean.Parse accepts "True" or "False" in any letter case. Other text throws,
				// and inhibit keeps its value, which is false on a freshly built command.
				try { inhibit = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_INHIBIT)); }
				catch { }
				return true;
			}
			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCTYPE, exceptIncType)); }
				catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INHIBIT, inhibit)); }
				catch { }
				return xmlNode;
			}
		}
		public class CT_Command_InhibitCameraLanesIncidents : CT_Command_BaseLanesIncidents
        {
			public CT_Command_InhibitCameraLanesIncidents()
			{
				this.commandType = new CommandType(CommandType.ECommandType.InhibitCameraLanesIncidents);
			}
			public CT_Command_InhibitCameraLanesIncidents(int cameraId, int laneId, Aid.IncType incType)
			{
				this.commandType = new CommandType(CommandType.ECommandType.InhibitCameraLanesIncidents);
				this.cameraId = cameraId;
				this.laneIds = new List<int>();
				this.laneIds.Add(laneId);
				this.incTypes = new List<Aid.IncType>();
				this.incTypes.Add(incType);
			}
			/// <summary>
			/// Copies both lists, so the caller keeps ownership of its own. A null argument gives
			/// an empty list, not the "all" null.
			/// </summary>
			public CT_Command_InhibitCameraLanesIncidents(int cameraId, List<int> laneIds, List<Aid.IncType> incTypes)
			{
				this.commandType = new CommandType(CommandType.ECommandType.InhibitCameraLanesIncidents);
				this.cameraId = cameraId;
                this.laneIds = new List<int>();
                if (laneIds != null) foreach (int laneId in laneIds) this.laneIds.Add(laneId);
                this.incTypes = new List<Aid.IncType>();
                if (incTypes != null) foreach (Aid.IncType incType in incTypes) this.incTypes.Add(incType);
            }
		}
		public class CT_Command_UnInhibitCameraLanesIncidents : CT_Command_BaseLanesIncidents
        {
			public CT_Command_UnInhibitCameraLanesIncidents()
			{
				this.commandType = new CommandType(CommandType.ECommandType.UnInhibitCameraLanesIncidents);
			}
			public CT_Command_UnInhibitCameraLanesIncidents(int cameraId, int laneId, Aid.IncType incType)
			{
				this.commandType = new CommandType(CommandType.ECommandType.UnInhibitCameraLanesIncidents);
				this.cameraId = cameraId;
				this.laneIds = new List<int>();
				this.laneIds.Add(laneId);
				this.incTypes = new List<Aid.IncType>();
				this.incTypes.Add(incType);
			}
			public CT_Command_UnInhibitCameraLanesIncidents(int cameraId, List<int> laneIds, List<Aid.IncType> incTypes)
			{
				this.commandType = new CommandType(CommandType.ECommandType.UnInhibitCameraLanesIncidents);
				this.cameraId = cameraId;
                // Copies the lists as the Inhibit variant does, so the caller's lists can change
                // later without affecting this command.
                this.laneIds = new List<int>();
                if (laneIds != null) foreach (int laneId in laneIds) this.laneIds.Add(laneId);
                this.incTypes = new List<Aid.IncType>();
                if (incTypes != null) foreach (Aid.IncType incType in incTypes) this.incTypes.Add(incType);
            }
        }


		/// <summary>
		/// The incParams entries carry the incident types, and IsApplied reads incParams, not
		/// incTypes.
		/// </summary>
		public class CT_Command_SetIncidentParams : CT_Command_BaseLanes
        {
			private const string CFG_ATTR_INCPARAMS	  = "IncParams";

			/// <summary>
			/// Null after the parameterless constructor until LoadFromXml or the full constructor
			/// sets it. The full constructor stores the caller's list by reference.
			/// </summary>
			public List<Mask.IncidentParams>	incParams;


			public CT_Command_SetIncidentParams()
			{
				this.commandType = new CommandType(CommandType.ECommandType.SetIncidentParams);
			}
			public CT_Command_SetIncidentParams(int cameraId, List<int> laneIds, List<Mask.IncidentParams> incParams)
			{
				this.commandType = new CommandType(CommandType.ECommandType.SetIncidentParams);
				this.cameraId	 = cameraId;
				// laneIds goes through CT_Command_BaseLanes, so a null list here is written as
				// "-1" and read back as null, the "all lanes" form that IsApplied reports as not
				// applied.
				this.laneIds	 = laneIds;
				this.incParams	 = incParams;
			}

			public override bool LoadFromXml(XmlNode node)
			{
				base.LoadFromXml(node);
				// Runs after the base chain has read CommandType, CameraId and LaneIds, so a bad
				// IncParams does not affect them.
				try { incParams = StrIncParamsToList(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_INCPARAMS)); }
				catch { }
				return true;
			}
			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCPARAMS, IncParamsToString(incParams))); }
				catch { }
				return xmlNode;
			}
		}

		public class CT_Command_ImageRequest : CT_Command_Base
		{
			private const string CFG_ATTR_REDUCTION		= "Reduction";
			private const string CFG_ATTR_COMPRESSIONRATE = "CompressionRate";

			/// <summary>
			/// Used when XML lacks Reduction or it cannot be parsed.
			/// </summary>
			public int							reduction		  = 2;
			/// <summary>
			/// 0 by default. The parameterless constructor and a failed parse both leave it there.
			/// </summary>
			public int						  compressionRate;

			public CT_Command_ImageRequest()
			{
				this.commandType = new CommandType(CommandType.ECommandType.ImageRequest);
			}
			public CT_Command_ImageRequest(int cameraId, int reduction, int compressionRate)
			{
				this.commandType = new CommandType(CommandType.ECommandType.ImageRequest);
				this.cameraId = cameraId;
				this.reduction = reduction;
				this.compressionRate = compressionRate;
			}

			public override bool LoadFromXml(XmlNode node)
			{
				base.LoadFromXml(node);
				// Each numeric attribute is parsed on its own. A bad Reduction keeps the default
				// of 2, while CompressionRate can still load.
				try { reduction = int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_REDUCTION)); } 
				catch { }
				try { compressionRate = int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_COMPRESSIONRATE)); } 
				catch { }
				return true;
			}
			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_REDUCTION, reduction));	}
				catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COMPRESSIONRATE, compressionRate));	}
				catch { }
				return xmlNode;
           }

        }


		public class CT_Command_ReInitIP : CT_Command_Base
		{
			private const string CFG_ATTR_GROUPID			= "GroupId";

			/// <summary>
			/// -1 is kept when GroupId is absent or cannot be parsed.
			/// </summary>
			public int							groupId = -1;

			public CT_Command_ReInitIP()
			{
				this.commandType = new CommandType(CommandType.ECommandType.ReInitIP);
			}
			/// <summary>
			/// Builds a command with a group id only. cameraId stays at -1.
			/// </summary>
			public CT_Command_ReInitIP(int groupId)
			{
				this.commandType = new CommandType(CommandType.ECommandType.ReInitIP);
				this.groupId = groupId;
			}
			public CT_Command_ReInitIP(int cameraId, int groupId)
			{
				this.commandType = new CommandType(CommandType.ECommandType.ReInitIP);
				this.cameraId = cameraId;
				this.groupId = groupId;
			}

			public override bool LoadFromXml(XmlNode node)
			{
				base.LoadFromXml(node);
				try { groupId = int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_GROUPID)); } 
				catch { }
				return true;
			}
			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode   xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GROUPID, groupId)); }
				catch { }
				return xmlNode;
			}
		}



		public class CT_Command_PtzMove : CT_Command_Base
		{
			private const string CFG_ATTR_PTZACTION		  = "Action";
			private const string CFG_ATTR_PTZSPEED		= "Speed";
			private const string CFG_ATTR_PTZPRESET		= "Preset";
			private const string CFG_ATTR_PTZPRESETNAME  = "PresetName";
			private const string CFG_ATTR_PTZPANSPEED	  = "PanSpeed";
			private const string CFG_ATTR_PTZTILTSPEED	  = "TiltSpeed";


            /// <summary>
            /// The member names are the XML Action text. Count must stay last because
            /// PtzActionFromString loops up to it, and renaming a member breaks stored commands.
            /// </summary>
            public enum PtzAction
			{
                NoAction                                  = 0,
                MovePanTilt                               ,
                Zoom		                              ,
                Focus 		                              ,
                AutoFocus                                 ,
                Iris                                      ,
                GotoPreset	                              ,
                SetPreset	                              ,
                DelPreset	                              ,
                AddPreset	                              ,
                Stop 		                              ,
                AuxiliaryCommand                          ,

                Count
            }

			
			/// <summary>
			/// This is an exact, case-sensitive match on the member name. Unknown text gives
			/// NoAction. It is an instance method only because LoadFromXml calls it.
			/// </summary>
			public PtzAction PtzActionFromString(string strPtzAction)
			{
				for (PtzAction action = PtzAction.NoAction; action < PtzAction.Count; action++)
				{
					if (action.ToString() == strPtzAction)
						return action;
				}
				// Reached for null, empty or unmatched text, so LoadFromXml never fails on the
				// Action attribute. It just gives a command that does nothing.
				return PtzAction.NoAction;
			}

			/// <summary>
			/// NoAction by default, the enum's zero value.
			/// </summary>
			public PtzAction			action;
			public int				speed;
			public int				panSpeed;
			public int				tiltSpeed;
			/// <summary>
			/// -1 means no preset. The constructors set a real number only for the preset actions
			/// and AuxiliaryCommand.
			/// </summary>
			public int				preset = -1;
			public string			presetName = "";

			public CT_Command_PtzMove()
			{
				this.commandType = new CommandType(CommandType.ECommandType.PtzMove);
            }


			/// <summary>
			/// The meaning of param depends on the action. Zoom, Focus and Iris take it as speed.
			/// MovePanTilt uses it for both pan and tilt speed. Preset actions and AuxiliaryCommand
			/// take it as the preset number. For NoAction, AutoFocus, AddPreset and Stop it is
			/// ignored. strParam is always stored as presetName.
			/// </summary>
			public CT_Command_PtzMove(int cameraId, PtzAction action, int param, string strParam = "")
			{
				this.commandType = new CommandType(CommandType.ECommandType.PtzMove);
				this.cameraId = cameraId;
				this.action = action;
				this.presetName = strParam;
				// Example: (7, Zoom, 3) sets speed to 3 and leaves panSpeed and tiltSpeed at 0 and
				// preset at -1. (7, GotoPreset, 3) sets preset to 3 and leaves every speed at 0.
				switch (action)
				{
					case PtzAction.Zoom:
					case PtzAction.Focus:
					case PtzAction.Iris:
						speed = param;
						break;

					case PtzAction.MovePanTilt:
						panSpeed = param;
						tiltSpeed = param;
						break;

					case PtzAction.GotoPreset:
					case PtzAction.SetPreset:
					case PtzAction.DelPreset:
                    case PtzAction.AuxiliaryCommand:
						preset = param;
						break;

				}

			}

			/// <summary>
			/// Gives separate pan and tilt speeds. Every other field is set to its neutral value:
			/// speed 0, preset -1, empty preset name.
			/// </summary>
			public CT_Command_PtzMove(int cameraId, int panSpeed, int tiltSpeed)
			{
				this.commandType = new CommandType(CommandType.ECommandType.PtzMove);
				this.cameraId = cameraId;
				this.action = PtzAction.MovePanTilt;
				this.panSpeed = panSpeed;
				this.tiltSpeed = tiltSpeed;
				this.speed = 0;
				this.preset = -1;
				this.presetName = "";
			}

			public override bool LoadFromXml(XmlNode node)
			{
				base.LoadFromXml(node);
				// Unknown Action text loads as NoAction rather than failing the load.
				try { action = PtzActionFromString(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PTZACTION)); } 
				catch { }
				// Empty or null numeric attributes are skipped, so a field keeps its default (0,
				// or -1 for preset) instead of being parsed as an error.
				try
				{
					string tmp;
					tmp = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PTZPANSPEED);
					if ((tmp != null) && (tmp != ""))
						panSpeed = Int32.Parse(tmp);
				} catch { }
				try
				{
					string tmp;
					tmp = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PTZTILTSPEED);
					if ((tmp != null) && (tmp != ""))
						tiltSpeed = Int32.Parse(tmp);
				} catch { }
				try 
				{ 
					string tmp;
					tmp = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PTZSPEED);
					if ((tmp != null) && (tmp != "")) 
						speed = int.Parse(tmp);
				} 
				catch { }
				try 
				{ 
					string tmp;
					tmp = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PTZPRESET);
					if ((tmp != null) && (tmp != "")) 
						preset = int.Parse(tmp);
				}
				catch { }
				// Unlike the numeric fields, presetName takes whatever the helper returns,
				// including an empty value.
				try { presetName = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PTZPRESETNAME);	} 
				catch { }
				return true;
			}
			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                // Every field is written whatever the action, so a Zoom command still carries its
                // pan, tilt and preset values, usually 0 and -1.
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PTZACTION, action));	        }
				catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PTZPANSPEED, panSpeed));	}
				catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PTZTILTSPEED, tiltSpeed));	}
				catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PTZSPEED, speed));	        }
				catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PTZPRESET, preset));	        }
				catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PTZPRESETNAME, presetName));	}
				catch { }
				return xmlNode;
			}

			/// <summary>
			/// Example: camera 4, Zoom, speed 3 gives "PtzMove : CameraId=4 Zoom P=0 T=0 S=3
			/// PST=-1". The preset name is not included.
			/// </summary>
			public override string  ToString()
			{
				string command_str;
				command_str = "PtzMove : CameraId=" + this.cameraId.ToString() + " " +
					this.action.ToString() +
					" P=" + this.panSpeed.ToString() +
					" T=" + this.tiltSpeed.ToString() +
					" S=" + this.speed.ToString() +
					" PST=" + this.preset.ToString();

				return command_str;
			}
		}

		public class CT_Command_TuningRequest : CT_Command_Base
		{
			private const string CFG_ATTR_LEVEL			= "Level";

			/// <summary>
			/// The default is 255 when no Level is given or it cannot be parsed.
			/// </summary>
			public int							level			= 255;

			public CT_Command_TuningRequest()
			{
				this.commandType = new CommandType(CommandType.ECommandType.TuningRequest);
			}
			public CT_Command_TuningRequest(int cameraId, int level)
			{
				this.commandType = new CommandType(CommandType.ECommandType.TuningRequest);
				this.cameraId = cameraId;
				this.level = level;
			}

			public override bool LoadFromXml(XmlNode node)
			{
				base.LoadFromXml(node);
				try { level = int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_LEVEL)); } 
				catch { }
				return true;
			}
			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LEVEL, level)); }
				catch { }
				return xmlNode;
			}
		}


        public class CT_Command_StartUserRecord : CT_Command_Base
        {
            private const string CFG_ATTR_DURATION = "DurationSec";

            /// <summary>
            /// Used for the parameterless constructor and whenever DurationSec is missing or
            /// unparsable.
            /// </summary>
            public int                   durationSec = 60;

            public CT_Command_StartUserRecord()
            {
                this.commandType = new CommandType(CommandType.ECommandType.StartUserRecord);
            }
            public CT_Command_StartUserRecord(int cameraId, int durationSec)
            {
                this.commandType = new CommandType(CommandType.ECommandType.StartUserRecord);
                this.cameraId    = cameraId;
                this.durationSec = durationSec;
            }

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                // A node of another type stops loading after the base fields and returns false.
                // The caller in CT_Commands ignores that result.
                if (this.commandType.value != CommandType.ECommandType.StartUserRecord) return false;
                try { durationSec = int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_DURATION)); }
                catch { }
                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DURATION, durationSec)); }
                catch { }
                return xmlNode;
            }
        }

        public class CT_Command_StartIncRecord : CT_Command_Base
        {
            /// <summary>
            /// The short constructors stop recording this many seconds after the start. For
            /// example, starting at 10:00:00 stops at 10:01:00.
            /// </summary>
            private const int DefaultRecDurationSec = 60;
            private const string CFG_ATTR_LANEID = "LaneId";
            private const string CFG_ATTR_INCTYPE = "IncType";
            private const string CFG_ATTR_STARTINC = "StartInc";
            private const string CFG_ATTR_STARTEVT = "StartEvt";
            private const string CFG_ATTR_STOPEVT = "StopEvt";
            private const string CFG_ATTR_INCY = "IncY";
            private const string CFG_ATTR_INCX = "IncX";
            private const string CFG_ATTR_IMGW = "ImgW";
            private const string CFG_ATTR_IMGH = "ImgH";

            /// <summary>
            /// -1 is the field default. The short constructors use 100, and LoadFromXml can leave
            /// 0.
            /// </summary>
            public int                  laneId    = -1;
            /// <summary>
            /// CUSTOM until a constructor or LoadFromXml sets another type.
            /// </summary>
            public Aid.IncType          incType   = Aid.IncType.CUSTOM();
            public DateTime             startInc;
            public DateTime             startEvt;
            public DateTime             stopEvt;
            public int                  incY;
            public int                  incX;
            public int                  imgWidth;
            public int                  imgHeight;

            public CT_Command_StartIncRecord()
            {
                this.commandType = new CommandType(CommandType.ECommandType.StartIncRecord);
            }
            public CT_Command_StartIncRecord(int cameraId, Aid.IncType incType)
            {
                this.commandType = new CommandType(CommandType.ECommandType.StartIncRecord);
                this.cameraId = cameraId;
                // The short constructors use lane 100 rather than the -1 field default.
                this.laneId = 100;
                this.incType = incType;
                // DateTime.Now is read twice, so startInc and startEvt can differ by a few ticks.
                this.startInc = DateTime.Now;
                this.startEvt = DateTime.Now;
                // stopEvt is counted from startEvt, not from startInc.
                this.stopEvt  = startEvt.AddSeconds(DefaultRecDurationSec);
                // -1 marks position and image size as not given. LoadFromXml turns a missing value
                // into 0 instead.
                this.incY     = -1;
                this.incX     = -1;
                this.imgWidth = -1;
                this.imgHeight= -1;
            }
            public CT_Command_StartIncRecord(int cameraId, Aid.IncType incType, int RecDurationSec)
            {
                this.commandType = new CommandType(CommandType.ECommandType.StartIncRecord);
                this.cameraId = cameraId;
                this.laneId = 100;
                this.incType = incType;
                this.startInc = DateTime.Now;
                this.startEvt = DateTime.Now;
                // Example: RecDurationSec 300 with startEvt at 14:00:00 gives stopEvt at 14:05:00.
                this.stopEvt  = startEvt.AddSeconds(RecDurationSec);
                this.incY     = -1;
                this.incX     = -1;
                this.imgWidth = -1;
                this.imgHeight= -1;
            }
            /// <summary>
            /// Stores every value as given. Note that the parameters come in the order incX, incY,
            /// imgW, imgH, while the XML writes IncX before IncY.
            /// </summary>
            public CT_Command_StartIncRecord(int cameraId, int laneId, Aid.IncType incType, DateTime startInc, DateTime startEvt, DateTime stopEvt, int incX, int incY, int imgW, int imgH)
            {
                this.commandType = new CommandType(CommandType.ECommandType.StartIncRecord);
                this.cameraId = cameraId;
                this.laneId   = laneId;
                this.incType  = incType;
                this.startInc = startInc;
                this.startEvt = startEvt;
                this.stopEvt  = stopEvt;
                this.incY     = incY;
                this.incX     = incX;
                this.imgWidth = imgW;
                this.imgHeight= imgH;
            }

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                // When called by the CT_Commands parser, the type always matches, because the
                // class was chosen from the same node. The false branch matters only when
                // LoadFromXml is called directly with a node of another type.
                if (this.commandType.value != CommandType.ECommandType.StartIncRecord) return false;
                // int.TryParse sets the out value to 0 on failure. A missing or bad LaneId, IncX,
                // IncY, ImgW or ImgH therefore loads as 0, not the -1 or constructor defaults.
                try { int.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_LANEID), out laneId); }
                catch { }
                try { incType   = new Aid.IncType(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_INCTYPE)); }
                catch { }
                // The three times go through DateTimeConv in both directions, so the stored text
                // must be in the format that helper reads. A bad value keeps the previous time.
                try { startInc  = Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STARTINC)); }
                catch { }
                try { startEvt  = Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STARTEVT)); }
                catch { }
                try { stopEvt   = Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STOPEVT));  }
                catch { }
                try { int.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_INCX), out incX); }
                catch { }
                try { int.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_INCY), out incY); }
                catch { }
                try { int.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_IMGW), out imgWidth); }
                catch { }
                try { int.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_IMGH), out imgHeight); }
                catch { }
                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LANEID,   laneId)); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCTYPE,    incType)); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STARTINC, Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(startInc))); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STARTEVT, Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(startEvt))); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STOPEVT,  Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(stopEvt)));  }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCX,     incX));     }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCY,     incY));     }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IMGW,     imgWidth)); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IMGH,     imgHeight)); }
                catch { }
                return xmlNode;
            }
        }
        public class CT_Command_StopIncRecord : CT_Command_Base
        {
            private const string CFG_ATTR_LANEID = "LaneId";
            private const string CFG_ATTR_INCTYPE = "IncType";
            private const string CFG_ATTR_STOPINC = "StopInc";

            /// <summary>
            /// -1 is the field default. LoadFromXml's TryParse gives 0 when LaneId is bad.
            /// </summary>
            public int                  laneId   = -1;
            public Aid.IncType          incType  = Aid.IncType.CUSTOM();
            public DateTime             stopInc;

            public CT_Command_StopIncRecord()
            {
                this.commandType = new CommandType(CommandType.ECommandType.StopIncRecord);
            }
            public CT_Command_StopIncRecord(int cameraId, int laneId, Aid.IncType incType, DateTime stopInc)
            {
                this.commandType = new CommandType(CommandType.ECommandType.StopIncRecord);
                this.cameraId = cameraId;
                this.laneId = laneId;   
                this.incType = incType;
                this.stopInc = stopInc;
            }
            /// <summary>
            /// This overload uses lane 100, as the short StartIncRecord constructors do.
            /// </summary>
            public CT_Command_StopIncRecord(int cameraId, Aid.IncType incType, DateTime stopInc)
            {
                this.commandType = new CommandType(CommandType.ECommandType.StopIncRecord);
                this.cameraId = cameraId;
                this.laneId = 100;
                this.incType = incType;   
                this.stopInc = stopInc;

            }
            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                if (this.commandType.value != CommandType.ECommandType.StopIncRecord) return false;
                // TryParse gives 0 on failure, as in CT_Command_StartIncRecord, so a bad LaneId
                // does not keep -1.
                try { int.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_LANEID), out laneId); }
                catch { }
                try { incType   = new Aid.IncType(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_INCTYPE)); }
                catch { }
                try { stopInc   = Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STOPINC));  }
                catch { }
                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LANEID,   laneId)); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCTYPE,   incType)); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STOPINC,  Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(stopInc))); }
                catch { }
                return xmlNode;
            }
        }


        public class CT_Command_StartSyncRecord : CT_Command_Base
        {
            private const string CFG_ATTR_STARTREC		  = "StartRec";
            private const string CFG_ATTR_MASTERCAMERAID  = "MasterCameraId";

            public DateTime                   startRec;
            /// <summary>
            /// -1 when no master camera is given or the attribute cannot be parsed.
            /// </summary>
            public int                        masterCameraId = -1;

            public CT_Command_StartSyncRecord()
            {
                this.commandType = new CommandType(CommandType.ECommandType.StartSyncRecord);
            }
            public CT_Command_StartSyncRecord(int cameraId, int masterCameraId, DateTime startRec)
            {
                this.commandType  = new CommandType(CommandType.ECommandType.StartSyncRecord);
                this.cameraId     = cameraId;
                this.masterCameraId = masterCameraId;
                this.startRec     = startRec;
            }

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                if (this.commandType.value != CommandType.ECommandType.StartSyncRecord) return false;
                try
                {
                    masterCameraId	= int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_MASTERCAMERAID));
                } 
                catch { }
                try
                {
                    startRec		= Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STARTREC));
                }
                catch { }

                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);

                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MASTERCAMERAID	, masterCameraId));	
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STARTREC		, Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(startRec)));		
                }
                catch { }

                return xmlNode;
            }
        }
        public class CT_Command_StopSyncRecord : CT_Command_Base
        {
            private const string CFG_ATTR_STOPREC		  = "StopRec";
            private const string CFG_ATTR_MASTERCAMERAID  = "MasterCameraId";

            public DateTime  stopRec;
            public int   masterCameraId = -1;

            public CT_Command_StopSyncRecord()
            {
                this.commandType = new CommandType(CommandType.ECommandType.StopSyncRecord);
            }
            public CT_Command_StopSyncRecord(int cameraId, int masterCameraId, DateTime stopRec)
            {
                this.commandType  = new CommandType(CommandType.ECommandType.StopSyncRecord);
                this.cameraId     = cameraId;
                this.masterCameraId = masterCameraId;
                this.stopRec     = stopRec;
            }

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                if (this.commandType.value != CommandType.ECommandType.StopSyncRecord) return false;
                try
                {
                    masterCameraId	= int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_MASTERCAMERAID));
                } 
                catch { }
                try
                {
                    stopRec		= Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STOPREC));
                }
                catch { }

                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);

                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MASTERCAMERAID	, masterCameraId));	
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STOPREC		, Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(stopRec)));		
                }
                catch { }

                return xmlNode;
            }
        }


        public class CT_Command_ExtractUserRecord24H : CT_Command_Base
        {
            /// <summary>
            /// The longest allowed extraction window, in minutes, enforced only by the constructors
            /// that take a window.
            /// </summary>
            private const int   MaxExtraxtionInMin = 120;

            private const string CFG_ATTR_STARTEXTRACT = "StartExtract";
            private const string CFG_ATTR_STOPEXTRACT  = "StopExtract";
            private const string CFG_ATTR_EXTSEQNAME   = "ExtSeqName";

            public DateTime  startExtract;
            public DateTime  stopExtract;
            /// <summary>
            /// "Ext" is kept by the parameterless and three-argument constructors. LoadFromXml
            /// replaces it with whatever the helper returns.
            /// </summary>
            public string    extSeqName  = "Ext";

            public CT_Command_ExtractUserRecord24H()
            {
                this.commandType = new CommandType(CommandType.ECommandType.ExtractUserRecord24H);
                // The default constructor sets a zero-length window. It is not checked, and
                // neither is a window loaded from XML.
                startExtract = DateTime.Now;
                stopExtract  = DateTime.Now;
            }
			public CT_Command_ExtractUserRecord24H(int cameraId, DateTime startExtract, DateTime stopExtract)
            {
                this.commandType = new CommandType(CommandType.ECommandType.ExtractUserRecord24H);
                this.cameraId    = cameraId;
                // startExtract is stored before the checks. If a check throws, the constructor
                // never returns, so a caller never receives a partly built command.
                this.startExtract = startExtract;
				// The window must satisfy start <= stop <= start + 120 min. For example, 10:00 to
				// 12:00 passes, 10:00 to 12:01 throws SeqExtractionLength, and 10:00 to 09:59
				// throws SeqExtractionNegative. Equal times are allowed.
				if (stopExtract > startExtract.AddMinutes(MaxExtraxtionInMin)) 
					throw (new CommandException(CommandException.CommandError.SeqExtractionLength, "Extraction can not exceed" + MaxExtraxtionInMin.ToString() + " Minutes"));
				if (stopExtract < startExtract)
					throw (new CommandException(CommandException.CommandError.SeqExtractionNegative, "Extraction End Time can not be less than Start Time"));
                // Reached only after both checks pass.
                this.stopExtract = stopExtract;
            }
			public CT_Command_ExtractUserRecord24H(int cameraId, DateTime startExtract, DateTime stopExtract, string extSeqName)
            {
                this.commandType = new CommandType(CommandType.ECommandType.ExtractUserRecord24H);
                this.cameraId    = cameraId;
                this.startExtract = startExtract;
                this.stopExtract  = stopExtract;
                this.extSeqName   = extSeqName;
				// Same two checks as the three-argument form, run after every field has been
				// assigned.
				if (stopExtract > startExtract.AddMinutes(MaxExtraxtionInMin)) 
					throw (new CommandException(CommandException.CommandError.SeqExtractionLength, "Extraction can not exceed" + MaxExtraxtionInMin.ToString() + " Minutes"));
				if (stopExtract < startExtract)
					throw (new CommandException(CommandException.CommandError.SeqExtractionNegative, "Extraction End Time can not be less than Start Time"));
                this.stopExtract = stopExtract;
            }

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                // After this point no window check runs, so a stored command can hold a window
                // longer than the constructors allow.
                if (this.commandType.value != CommandType.ECommandType.ExtractUserRecord24H) return false;
                try
                {
                    startExtract	= Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STARTEXTRACT));
                } 
                catch { }
                try
                {
                    stopExtract		= Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STOPEXTRACT));
                }
                catch { }
                try
                {
                    extSeqName		= Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_EXTSEQNAME);
                }
                catch { }

                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);

                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STARTEXTRACT, Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(startExtract)));	
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STOPEXTRACT, Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(stopExtract)));	
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EXTSEQNAME	, extSeqName));	
                }
                catch { }

                return xmlNode;
            }
        }


        public class CT_Command_SetPlayer24H : CT_Command_Base
        {
            private const string CFG_ATTR_STATE = "State";
            private const string CFG_ATTR_FILEDATETIME = "FileDateTime";
            private const string CFG_ATTR_DATETIMEPOSITION = "DateTimePosition";
            private const string CFG_ATTR_IMAGEPOSITION = "ImagePosition";
            private const string CFG_ATTR_SPEED = "Speed";

            public Ralvero.Core.Types.Player.PlayState state;
            public DateTime fileDateTime;
            public DateTime dateTimePosition;
            public int imagePosition;
            public int speed;

            /// <summary>
            /// Starts in the stopped state with MinValue times and image position -1.
            /// </summary>
            public CT_Command_SetPlayer24H()
            {
                this.commandType = new CommandType(CommandType.ECommandType.SetPlayer24H);
                this.fileDateTime = DateTime.MinValue;
                this.dateTimePosition = DateTime.MinValue;
                this.imagePosition = -1;
                this.speed = 0;
                this.state = Ralvero.Core.Types.Player.PlayState.STOP();
            }
            public CT_Command_SetPlayer24H(int cameraId, Ralvero.Core.Types.Player.PlayState state, DateTime fileDateTime, int imagePosition, DateTime dateTimePosition, int speed)
            {
                this.commandType = new CommandType(CommandType.ECommandType.SetPlayer24H);
                this.cameraId = cameraId;
                this.fileDateTime = fileDateTime;
                this.dateTimePosition = dateTimePosition;
                this.imagePosition    = imagePosition;
                this.state = state;
                this.speed = speed;
            }

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                if (this.commandType.value != CommandType.ECommandType.SetPlayer24H) return false;
                try { state = new Ralvero.Core.Types.Player.PlayState(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STATE)); }
                catch { }
                try { fileDateTime = Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_FILEDATETIME)); }
                catch { }
                try { imagePosition = int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_IMAGEPOSITION)); }
                catch { }
                try { dateTimePosition = Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_DATETIMEPOSITION)); }
                catch { }
                try { speed = int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_SPEED)); }
                catch { }
                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STATE,   this.state.ToString())); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FILEDATETIME, Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(this.fileDateTime))); }
                catch { }
                // imagePosition and speed are converted to text before writing, and LoadFromXml
                // reads them back with int.Parse.
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IMAGEPOSITION,   this.imagePosition.ToString())); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DATETIMEPOSITION, Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(this.dateTimePosition))); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SPEED,   this.speed.ToString())); }
                catch { }

                return xmlNode;
            }
        }


        public class CT_Command_RequestJpeg : CT_Command_Base
        {
            private const string CFG_ATTR_JPEGTYPE = "JpegType";
            private const string CFG_ATTR_JPEGTIME = "JpegTime";
            private const string CFG_ATTR_JPEGNAME = "JpegName";
            
            /// <summary>
            /// Context is the default image type, kept when JpegType is absent or does not parse.
            /// </summary>
            public Ralvero.Core.Types.Xml.Images.EImgType imgType = Ralvero.Core.Types.Xml.Images.EImgType.Context;
            public DateTime jpegTime   = DateTime.MinValue;
            public string   jpegName = "";

            public CT_Command_RequestJpeg()
            {
                this.commandType = new CommandType(CommandType.ECommandType.RequestJpeg);
                this.jpegTime = DateTime.MinValue;
                this.jpegName = "";
            }
            public CT_Command_RequestJpeg(int cameraId, DateTime jpegTime, string jpegName)
            {
                this.commandType = new CommandType(CommandType.ECommandType.RequestJpeg);
                this.cameraId = cameraId;
                this.jpegTime = jpegTime;
                this.jpegName = jpegName;
            }
            public CT_Command_RequestJpeg(int cameraId, Ralvero.Core.Types.Xml.Images.EImgType imgType, DateTime jpegTime, string jpegName)
            {
                this.commandType = new CommandType(CommandType.ECommandType.RequestJpeg);
                this.cameraId    = cameraId;
                this.imgType     = imgType;
                this.jpegTime    = jpegTime;
                this.jpegName    = jpegName;
            }

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                if (this.commandType.value != CommandType.ECommandType.RequestJpeg) return false;
                try
                {
                    string imagType = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_JPEGTYPE);
                    // Enum.Parse without an ignore-case flag is case-sensitive, and it also
                    // accepts numeric text. A null, empty or unknown name throws, and the catch
                    // keeps the previous type.
                    this.imgType = (Ralvero.Core.Types.Xml.Images.EImgType)Enum.Parse(typeof(Ralvero.Core.Types.Xml.Images.EImgType), imagType);
                }
                catch { }
                try
                {
                    this.jpegTime = Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_JPEGTIME));
                }
                catch { }
                try
                {
                    this.jpegName = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_JPEGNAME);
                }
                catch { }

                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_JPEGTYPE, this.imgType.ToString()));
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_JPEGTIME, Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(this.jpegTime)));
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_JPEGNAME, this.jpegName));
                }
                catch { }
                return xmlNode;
            }
        }


        public class CT_Command_SetIncTagSeq24H : CT_Command_Base
        {
            private const string CFG_ATTR_INCTYPE		  = "IncType";
            private const string CFG_ATTR_STARTDATETIME	  = "StartDateTime";
            private const string CFG_ATTR_STOPDATETIME	  = "StopDateTime";

            public Aid.IncType		incType;
            public DateTime			startDateTime;
            public DateTime			stopDateTime;

            public CT_Command_SetIncTagSeq24H()
            {
                this.commandType	= new CommandType(CommandType.ECommandType.SetIncidentTagSeq24H);
                this.incType		= Aid.IncType.NOINCIDENT();
                this.startDateTime	= DateTime.MinValue;
                this.stopDateTime	= DateTime.MinValue;
            }
            public CT_Command_SetIncTagSeq24H(int cameraId, Aid.IncType incType, DateTime startDateTime, DateTime stopDateTime)
            {
                this.commandType	= new CommandType(CommandType.ECommandType.SetIncidentTagSeq24H);
                this.cameraId		= cameraId;
                this.incType		= incType;
                this.startDateTime	= startDateTime;
                this.stopDateTime	= stopDateTime;
            }

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                if (this.commandType.value != CommandType.ECommandType.SetIncidentTagSeq24H) return false;
                try { incType	    = new Aid.IncType(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_INCTYPE)); }
                catch { }
                try { startDateTime	= Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STARTDATETIME)); }
                catch { }
                try { stopDateTime	= Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STOPDATETIME));  }
                catch { }

                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCTYPE, incType.ToString())); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STARTDATETIME, Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(startDateTime)));	}
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STOPDATETIME, Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(stopDateTime)));	}
                catch { }
                return xmlNode;
            }
        }
        public class CT_Command_DeleteSequences : CT_Command_Base
        {
            private const string CFG_ATTR_SEQUENCEIDS = "SequenceIds";

            /// <summary>
            /// Null until set. LaneIdsToString writes null as "-1".
            /// </summary>
            public List<int>                   sequenceIds;

            public CT_Command_DeleteSequences()
            {
                this.commandType = new CommandType(CommandType.ECommandType.DeleteSequence);
            }
            /// <summary>
            /// No camera id is taken, so cameraId stays at -1.
            /// </summary>
            public CT_Command_DeleteSequences(List<int> seqIds)
            {
                this.commandType  = new CommandType(CommandType.ECommandType.DeleteSequence);
                this.sequenceIds  = seqIds;
            }

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                if (this.commandType.value != CommandType.ECommandType.DeleteSequence) return false;
                // Sequence ids share the lane-id format, so "-1" loads as null and a null or empty
                // list is written as "-1".
                try { sequenceIds	= StrLaneIdToList(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_SEQUENCEIDS)); }
				catch { }

                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SEQUENCEIDS, LaneIdsToString(sequenceIds))); }
				catch { }

				return xmlNode;
            }

        }


        public class CT_Command_SetStopThresholds : CT_Command_Base
        {
			private const string CFG_ATTR_THR_EL		  = "ThresholdEL";
            private const string CFG_ATTR_THR_LANE_F      = "ThresholdLaneF";
            private const string CFG_ATTR_THR_LANE_C      = "ThresholdLaneC";
            /// <summary>
            /// The three thresholds default to 0 and are parsed independently, so one bad attribute
            /// does not stop the others.
            /// </summary>
            public int                   thresholdEL;
            public int                   thresholdLaneF;
            public int                   thresholdLaneC;

            public CT_Command_SetStopThresholds()
            {
                this.commandType = new CommandType(CommandType.ECommandType.SetStopThresholds);
            }
            public CT_Command_SetStopThresholds(int cameraId, int thresholdEL, int thresholdLaneF, int thresholdLaneC)
            {
                this.commandType = new CommandType(CommandType.ECommandType.SetStopThresholds);
                this.cameraId = cameraId;
                this.thresholdEL  = thresholdEL;
                this.thresholdLaneF = thresholdLaneF;
                this.thresholdLaneC = thresholdLaneC;
            }

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                if (this.commandType.value != CommandType.ECommandType.SetStopThresholds) return false;

                try { thresholdEL	= Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_THR_EL)); } 
                catch { }
                try { thresholdLaneF	= Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_THR_LANE_F)); } 
                catch { }
                try { thresholdLaneC	= Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_THR_LANE_C)); } 
                catch { }

                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_THR_EL, this.thresholdEL));	}
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_THR_LANE_F, this.thresholdLaneF));	}
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_THR_LANE_C, this.thresholdLaneC));	}
                catch { }

                return xmlNode;
            }
        }


        public class CT_Command_StopUserRecord : CT_Command_Base
        {
            public CT_Command_StopUserRecord()
            {
                this.commandType = new CommandType(CommandType.ECommandType.StopUserRecord);
            }
            public CT_Command_StopUserRecord(int cameraId)
            {
                this.commandType = new CommandType(CommandType.ECommandType.StopUserRecord);
                this.cameraId = cameraId;	
            }

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                if (this.commandType.value != CommandType.ECommandType.StopUserRecord) return false;
                // There are no fields of its own. The override only adds the type check before
                // returning.
                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                return xmlNode;
            }
        }


        public class CT_Command_TimeSynchronisation : CT_Command_Base
        {
            private const string CFG_ATTR_LOCALTIME  = "LocalTime";
            private const string CFG_ATTR_DATETIME	 = "DateTimeToSet";

            /// <summary>
            /// true means the camera uses its own local time, and dt is ignored. The DateTime
            /// constructor sets it to false, so dt is applied.
            /// </summary>
            public bool				localTime	= true;
            /// <summary>
            /// MinValue until a DateTime is given or loaded. It is still written to XML when
            /// localTime is true.
            /// </summary>
            public	DateTime		dt			= DateTime.MinValue;

            public CT_Command_TimeSynchronisation()
            {
                this.commandType = new CommandType(CommandType.ECommandType.TimeSynchronization);
                this.localTime    = true;
            }
            public CT_Command_TimeSynchronisation(DateTime dt)
            {
                this.commandType = new CommandType(CommandType.ECommandType.TimeSynchronization);
                this.dt			  = dt;
                // Neither constructor sets cameraId, so it stays at -1.
                this.localTime    = false;
            }

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                if (this.commandType.value != CommandType.ECommandType.TimeSynchronization) return false;

                try { localTime	= Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_LOCALTIME)); } 
                catch { }
                try {dt        = Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_DATETIME)); } 
                catch { }

                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LOCALTIME	, localTime));	}
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DATETIME		, Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(dt)));	}
                catch { }

                return xmlNode;
            }
        }


        public class CT_Command_SequencesSynchronisation : CT_Command_Base
        {

            /// <summary>
            /// No fields or overrides of its own. The base class reads and writes only CommandType
            /// and CameraId.
            /// </summary>
            public CT_Command_SequencesSynchronisation()
            {
                this.commandType   = new CommandType(CommandType.ECommandType.SequencesSynchronization);
            }
        }
		

		public class CT_Command_MaskSynchronization : CT_Command_Base
		{
			private const string CFG_ATTR_USERMODIFICATION   = "UserModification";
			private const string CFG_ATTR_REQUESTCOMPUTERIP  = "RequestComputerIp";

			/// <summary>
			/// Null after the parameterless constructor. LoadFromXml takes whatever the helper
			/// returns for the attribute.
			/// </summary>
			public string							requestComputerIp;

			/// <summary>
			/// true by default. A failed Boolean.Parse in LoadFromXml keeps the current value.
			/// </summary>
			public bool							userModification = true;

			public CT_Command_MaskSynchronization()
			{
				this.commandType      = new CommandType(CommandType.ECommandType.MaskSynchronization);
			}
			public CT_Command_MaskSynchronization(int cameraId, bool userModification, string requestComputerIp)
			{
				this.commandType      = new CommandType(CommandType.ECommandType.MaskSynchronization);
				this.cameraId         = cameraId;
				this.userModification = userModification;
				this.requestComputerIp = requestComputerIp;
			}

			public override bool LoadFromXml(XmlNode node)
			{
				base.LoadFromXml(node);
				if (this.commandType.value != CommandType.ECommandType.MaskSynchronization) return false;

				try { userModification	= Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_USERMODIFICATION)); } 
				catch { }
				try { requestComputerIp	= Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_REQUESTCOMPUTERIP); } 
				catch { }

				return true;
			}
			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNode = base.ToXmlNode(xmlDoc);
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USERMODIFICATION	, userModification));	}
				catch { }
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_REQUESTCOMPUTERIP	, requestComputerIp)); }
				catch { }

				return xmlNode;
			}
		}

		/// <summary>
		/// Same fields, attribute names and XML handling as CT_Command_MaskSynchronization. Only
		/// the command type differs.
		/// </summary>
		public class CT_Command_TuningSynchronization : CT_Command_Base
		{
			private const string CFG_ATTR_USERMODIFICATION	 = "UserModification";
			private const string CFG_ATTR_REQUESTCOMPUTERIP  = "RequestComputerIp";

			public string							requestComputerIp;

			public bool							userModification	  = true;

			public CT_Command_TuningSynchronization()
			{
				this.commandType      = new CommandType(CommandType.ECommandType.TuningSynchronization);
			}
			public CT_Command_TuningSynchronization(int cameraId, bool userModification, string requestComputerIp)
			{
				this.commandType      = new CommandType(CommandType.ECommandType.TuningSynchronization);
				this.cameraId         = cameraId;
				this.userModification = userModification;
				this.requestComputerIp = requestComputerIp;
			}

			public override bool LoadFromXml(XmlNode node)
			{
				base.LoadFromXml(node);
				if (this.commandType.value != CommandType.ECommandType.TuningSynchronization) return false;

				try { userModification	= Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_USERMODIFICATION)); } 
				catch { }
				try { requestComputerIp	= Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_REQUESTCOMPUTERIP); } 
				catch { }

				return true;
			}
			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNode = base.ToXmlNode(xmlDoc);
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USERMODIFICATION	, userModification));	}
				catch { }
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_REQUESTCOMPUTERIP	, requestComputerIp)); }
				catch { }

				return xmlNode;
			}
		}


		/// <summary>
		/// The reset-counter commands carry only the base fields and use the base XML handling
		/// unchanged.
		/// </summary>
		public class CT_Command_ResetCounterReboot : CT_Command_Base
		{

			public CT_Command_ResetCounterReboot()
			{
				this.commandType      = new CommandType(CommandType.ECommandType.ResetCounterReboot);
			}
			public CT_Command_ResetCounterReboot(int cameraId)
			{
				this.commandType      = new CommandType(CommandType.ECommandType.ResetCounterReboot);
				this.cameraId         = cameraId;
			}
		}
        public class CT_Command_ResetCounterVideoLoss : CT_Command_Base
        {

            public CT_Command_ResetCounterVideoLoss()
            {
                this.commandType      = new CommandType(CommandType.ECommandType.ResetCounterVideoLoss);
            }
            public CT_Command_ResetCounterVideoLoss(int cameraId)
            {
                this.commandType      = new CommandType(CommandType.ECommandType.ResetCounterVideoLoss);
                this.cameraId         = cameraId;
            }
        }



        /// <summary>
        /// A sequence-status message. Its complete, onServer and deleted flags decide the state
        /// when it is passed to the CT_Command_SeqNotification converting constructor.
        /// </summary>
        public class CT_Command_SeqAvailable : CT_Command_Base
        {
            private const string CFG_ATTR_COMPLETE      = "Complete";
            private const string CFG_ATTR_ONSERVER      = "OnServer";
            private const string CFG_ATTR_DELETED       = "Deleted";
            private const string CFG_ATTR_FILENAME      = "FileName";
            private const string CFG_ATTR_FILEPATH      = "FilePath";
            private const string CFG_ATTR_LANEID        = "LaneId";
            private const string CFG_ATTR_INCTYPE       = "IncType";
            private const string CFG_ATTR_DTSTARTREC    = "DtStartRec";
            private const string CFG_ATTR_DTINCIDENT    = "DtIncident";

            /// <summary>
            /// false by default. The four-argument constructor sets complete to true.
            /// </summary>
            public bool         complete;
            public bool         onServer;
            public bool         deleted;
            public string       fileName;
            public string       filePath;
            public int          laneId      = -1;
            public Aid.IncType  incType;
            public DateTime     dtStartRec;
            public DateTime     dtIncident;

            public CT_Command_SeqAvailable()
            {
                this.commandType      = new CommandType(CommandType.ECommandType.SeqAvailable);
            }
            public CT_Command_SeqAvailable(int cameraId, bool complete, bool onServer, bool deleted, string fileName, string filePath, int laneId, Aid.IncType incType, DateTime dtStartRec, DateTime dtIncident)
			{
                this.commandType        = new CommandType(CommandType.ECommandType.SeqAvailable);
                this.cameraId           = cameraId;
                this.complete           = complete;
                this.onServer           = onServer;
                this.deleted            = deleted;
                this.fileName           = fileName;
                this.filePath           = filePath;
                this.laneId             = laneId;
                this.incType            = incType;
				this.dtStartRec         = dtStartRec;
				this.dtIncident         = dtIncident;
			}
            /// <summary>
            /// This overload describes a complete sequence with no camera, lane or times. The
            /// incident type is ALL.
            /// </summary>
            public CT_Command_SeqAvailable(bool onServer, bool deleted, string fileName, string filePath)
            {
                this.commandType        = new CommandType(CommandType.ECommandType.SeqAvailable);
                this.cameraId           = -1;
                this.complete           = true;
                this.onServer           = onServer;
                this.deleted            = deleted;
                this.fileName           = fileName;
                this.filePath           = filePath;
                this.laneId             = -1;
                this.incType            = Aid.IncType.ALL();
				this.dtStartRec         = DateTime.MinValue;
				this.dtIncident         = DateTime.MinValue;
			}

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                if (this.commandType.value != CommandType.ECommandType.SeqAvailable) return false;
                try { this.complete     = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_COMPLETE)); }
                catch { }
                try { this.onServer     = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_ONSERVER)); }
                catch { }
                try { this.deleted      = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_DELETED)); }
                catch { }
                try { this.fileName     = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_FILENAME); }
                catch { }
                try { this.filePath     = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_FILEPATH); }
                catch { }
                // Unlike the TryParse in the record commands, int.Parse here leaves laneId
                // unchanged on a bad value, so a freshly built command keeps -1.
                try { this.laneId       = int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_LANEID)); }
                catch { }
                try { this.incType      = new Aid.IncType(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_INCTYPE)); }
                catch { }
                try { this.dtStartRec   = Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_DTSTARTREC)); }
                catch { }
                try { this.dtIncident   = Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_DTINCIDENT)); }
                catch { }
                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COMPLETE      , this.complete     )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ONSERVER      , this.onServer     )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DELETED       , this.deleted      )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FILENAME      , this.fileName     )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FILEPATH      , this.filePath     )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LANEID        , this.laneId       )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCTYPE       , this.incType      )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DTSTARTREC    , Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(this.dtStartRec))); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DTINCIDENT    , Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(this.dtIncident))); }
                catch { }
                return xmlNode;
            }
        }


        public class CT_Command_SeqNotification : CT_Command_Base
        {
            private const string CFG_ATTR_STATE         = "State";
            private const string CFG_ATTR_COMPLETE      = "Complete";
            private const string CFG_ATTR_ONSERVER      = "OnServer";
            private const string CFG_ATTR_DELETED       = "Deleted";
            private const string CFG_ATTR_COMPUTERIP    = "ComputerIp";
            private const string CFG_ATTR_FILENAME      = "FileName";
            private const string CFG_ATTR_FILEPATH      = "FilePath";
            private const string CFG_ATTR_LANEID        = "LaneId";
            private const string CFG_ATTR_INCTYPE       = "IncType";
            private const string CFG_ATTR_DTSTARTREC    = "DtStartRec";
            private const string CFG_ATTR_DTINCIDENT    = "DtIncident";
            private const string CFG_ATTR_AUTOAPPROVE   = "AutoApprove";

            /// <summary>
            /// The member names are the XML State text, so renaming one breaks stored
            /// notifications. Unknown must stay last, because SeqStateFromString loops up to it.
            /// </summary>
            public enum SeqState
            {
                StartRecOnAnalyzer,
                AvailableOnAnalyzer,
                DeletedOnAnalyzer,
                AvailableOnServer,
                DeletedOnServer,
                Unknown
            }


            /// <summary>
            /// Example: "AvailableOnServer" gives AvailableOnServer. "Unknown" matches nothing in
            /// the loop, which stops before Unknown, and still ends as Unknown through the
            /// fallback.
            /// </summary>
            private SeqState SeqStateFromString(string strSeqState)
            {
                // Unmatched or null text gives Unknown.
                for (SeqState action = SeqState.StartRecOnAnalyzer; action < SeqState.Unknown; action++)
                {
                    if (strSeqState == action.ToString())
                        return action;
                }
                return SeqState.Unknown;
            }

            /// <summary>
            /// Unknown until a constructor or LoadFromXml sets it.
            /// </summary>
            public SeqState state       = SeqState.Unknown;
            public string   computerIp;
            public string   fileName;
            public string   filePath;
            public int      laneId      = -1;
            public Aid.IncType  incType;
            public DateTime dtStartRec;
            public DateTime dtIncident;
            /// <summary>
            /// false unless a constructor or the AutoApprove attribute sets it. The nine-argument
            /// constructor never touches it.
            /// </summary>
            public bool     AutoApprove;

            public CT_Command_SeqNotification()
            {
                this.commandType      = new CommandType(CommandType.ECommandType.SeqNotification);
            }
            /// <summary>
            /// The state is derived with onServer taking precedence. onServer gives
            /// AvailableOnServer. Otherwise, complete and deleted gives DeletedOnAnalyzer, complete
            /// alone gives AvailableOnAnalyzer, and incomplete gives StartRecOnAnalyzer. The
            /// deleted flag matters only for a complete sequence not on the server, and computerIp
            /// stays null.
            /// </summary>
            public CT_Command_SeqNotification(CT_Command_SeqAvailable seqAvailable)
            {
                this.commandType      = new CommandType(CommandType.ECommandType.SeqNotification);
                this.AutoApprove        = true;
                this.cameraId           = seqAvailable.cameraId;
                this.dtIncident         = seqAvailable.dtIncident;
                this.dtStartRec         = seqAvailable.dtStartRec;
                this.fileName           = seqAvailable.fileName;
                this.filePath           = seqAvailable.filePath;
                this.incType            = seqAvailable.incType;
                this.laneId             = seqAvailable.laneId;
                // Example: onServer false, complete true and deleted true give DeletedOnAnalyzer.
                // onServer true with deleted true still gives AvailableOnServer.
                if (seqAvailable.onServer)          state = SeqState.AvailableOnServer;
                else if (seqAvailable.complete)     
                {
                    if (seqAvailable.deleted)       state = SeqState.DeletedOnAnalyzer;
                    else                            state = SeqState.AvailableOnAnalyzer;
                }
                else                                state = SeqState.StartRecOnAnalyzer;
            }
            public CT_Command_SeqNotification(SeqState state, int cameraId, string computerIp, string fileName, string filePath, int laneId, Aid.IncType incType, DateTime dtStartRec, DateTime dtIncident)
            {
                this.commandType        = new CommandType(CommandType.ECommandType.SeqNotification);
                this.state              = state;
                this.cameraId           = cameraId;
                this.computerIp         = computerIp;
                this.fileName           = fileName;
                this.filePath           = filePath;
                this.laneId             = laneId;
                this.incType            = incType;
                this.dtStartRec         = dtStartRec;
                this.dtIncident         = dtIncident;
            }
            public CT_Command_SeqNotification(SeqState state, string fileName, string filePath, bool autoApprove)
            {
                this.commandType        = new CommandType(CommandType.ECommandType.SeqNotification);
                this.cameraId           = -1;
                this.state              = state;
                this.fileName           = fileName;
                this.filePath           = filePath;
                this.laneId             = -1;
                this.incType            = Aid.IncType.ALL();
                this.dtStartRec         = DateTime.MinValue;
                this.dtIncident         = DateTime.MinValue;
                this.AutoApprove        = autoApprove;
            }

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                if (this.commandType.value != CommandType.ECommandType.SeqNotification) return false;
                try { this.state        = SeqStateFromString(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STATE)); }
                catch { }
                try { this.computerIp   = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_COMPUTERIP); }
                catch { }
                try { this.fileName     = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_FILENAME); }
                catch { }
                try { this.filePath     = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_FILEPATH); }
                catch { }
                try { this.laneId       = int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_LANEID)); }
                catch { }
                try { this.incType      = new Aid.IncType(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_INCTYPE)); }
                catch { }
                try { this.dtStartRec   = Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_DTSTARTREC)); }
                catch { }
                try { this.dtIncident   = Ralvero.Core.Types.Base.DateTimeConv.StringToDateTime(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_DTINCIDENT)); }
                catch { }
                try { this.AutoApprove  = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_AUTOAPPROVE)); }
                catch { }
                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STATE       , this.state        )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COMPUTERIP  , this.computerIp   )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FILENAME    , this.fileName     )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FILEPATH    , this.filePath     )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LANEID      , this.laneId       )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCTYPE     , this.incType      )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DTSTARTREC  , Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(this.dtStartRec))); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DTINCIDENT  , Ralvero.Core.Types.Base.DateTimeConv.DateTimeToString(this.dtIncident))); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_AUTOAPPROVE , this.AutoApprove)); }
                catch { }
                return xmlNode;
            }
        }

        public class CT_Command_VMSign_SetText : CT_Command_Base
        {
            private const string CFG_ATTR_EQTIP		  = "EqtIp";
            private const string CFG_ATTR_CATEGORY    = "Category";
            private const string CFG_ATTR_NAME	      = "Name";
            private const string CFG_ATTR_TEXT1       = "Text1";
            private const string CFG_ATTR_TEXT2       = "Text2";
            private const string CFG_ATTR_TEXT3       = "Text3";

            /// <summary>
            /// Empty strings by default, so the text fields do not start out null.
            /// </summary>
            public string                   eqtIp       = "";
            public string                   category    = "";
            public string                   name        = "";
            public string                   text1       = "";
            public string                   text2       = "";
            public string                   text3       = "";

            public CT_Command_VMSign_SetText()
            {
                this.commandType = new CommandType(CommandType.ECommandType.VMSign_SetText);
            }
            public CT_Command_VMSign_SetText(string eqtIp, string category, string name, string text1, string text2, string text3)
            {
                // Takes no camera id, so cameraId stays at -1.
                this.commandType    = new CommandType(CommandType.ECommandType.VMSign_SetText);
                this.eqtIp          = eqtIp;
                this.category       = category;
                this.name           = name;
                this.text1          = text1;
                this.text2          = text2;
                this.text3          = text3;
            }

            public override bool LoadFromXml(XmlNode node)
            {
                base.LoadFromXml(node);
                if (this.commandType.value != CommandType.ECommandType.VMSign_SetText) return false;
                try { this.eqtIp        = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_EQTIP); }
                catch { }
                try { this.category     = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_CATEGORY); }
                catch { }
                try { this.name         = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_NAME); }
                catch { }
                try { this.text1        = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_TEXT1); }
                catch { }
                try { this.text2        = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_TEXT2); }
                catch { }
                try { this.text3        = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_TEXT3); }
                catch { }
                return true;
            }
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EQTIP     , this.eqtIp        )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CATEGORY  , this.category     )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_NAME      , this.name         )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TEXT1     , this.text1        )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TEXT2     , this.text2        )); }
                catch { }
                try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TEXT3     , this.text3        )); }
                catch { }
                return xmlNode;
            }
        }




        /// <summary>
        /// Wraps one command. The list is owned by this instance.
        /// </summary>
        public CT_Commands(CT_Command_Base cmd)
		{
			commands = new List<CT_Command_Base>();
			commands.Add(cmd);
		}

		public CT_Commands()
		{
			commands = new List<CT_Command_Base>();
		}

		/// <summary>
		/// Parses a &lt;Commands&gt; document. Malformed XML throws XmlException from LoadXml. A
		/// document with no Commands element yields an empty list.
		/// </summary>
		public CT_Commands(string xmlString)
		{
			commands = new List<CT_Command_Base>();
			XmlDocument xmlDoc = new XmlDocument();
			// A null resolver stops external entities and DTDs from being fetched while loading.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(xmlString);

			// Only the children of the Commands element found from the root are read, and each
			// child is treated as one command node.
			XmlNodeList commandListNode = Ralvero.Core.Syst.xml.XML_NODE_GetChilds(Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_COMMANDS));
			if (commandListNode != null)
			{
			for (int i = 0; i < commandListNode.Count; i++)
			{
				// This is the first pass. The node is read with the base class only, to learn its
				// type before the concrete class is chosen and the same node is read again.
				CT_Command_Base baseCommand = new CT_Command_Base();
				// The return value is ignored. The base load catches its own read errors and
				// always returns true.
				baseCommand.LoadFromXml(commandListNode[i]);

				// After LoadFromXml, commandType is never null, because that method always assigns
				// a new CommandType.
				CT_Command_Base.CommandType.ECommandType commandType = baseCommand.commandType.value;

				// Types without a case here, including unknown text, are skipped without an error,
				// so the list can hold fewer commands than the XML has elements.
				switch (commandType)
				{
				case CT_Command_Base.CommandType.ECommandType.ActivateCamera :
					// Each case builds an empty instance of the matching class and reads the whole
					// node into it, so the common attributes are read a second time.
					CT_Command_ActivateCamera activateCamera = new CT_Command_ActivateCamera();
					activateCamera.LoadFromXml(commandListNode[i]);
					commands.Add(activateCamera);
					break;
				case CT_Command_Base.CommandType.ECommandType.DeActivateCamera :
					CT_Command_DeActivateCamera deActivateCamera = new CT_Command_DeActivateCamera();
					deActivateCamera.LoadFromXml(commandListNode[i]);
					commands.Add(deActivateCamera);
					break;
				case CT_Command_Base.CommandType.ECommandType.InhibitCamera :
					CT_Command_InhibitCamera inhibitCamera = new CT_Command_InhibitCamera();
					inhibitCamera.LoadFromXml(commandListNode[i]);
					commands.Add(inhibitCamera);
					break;

				case CT_Command_Base.CommandType.ECommandType.UnInhibitCamera :
					CT_Command_UnInhibitCamera unInhibitCamera = new CT_Command_UnInhibitCamera();
					unInhibitCamera.LoadFromXml(commandListNode[i]);
					commands.Add(unInhibitCamera);
					break;

				case CT_Command_Base.CommandType.ECommandType.InhibitCameraLane :
					CT_Command_InhibitCameraLane inhibitCmd = new CT_Command_InhibitCameraLane();
					inhibitCmd.LoadFromXml(commandListNode[i]);
					commands.Add(inhibitCmd);
					break;

				case CT_Command_Base.CommandType.ECommandType.UnInhibitCameraLane :
					CT_Command_UnInhibitCameraLane uninhibitCmd = new CT_Command_UnInhibitCameraLane();
					uninhibitCmd.LoadFromXml(commandListNode[i]);
					commands.Add(uninhibitCmd);
					break;

				case CT_Command_Base.CommandType.ECommandType.InvertLaneDirection :
					CT_Command_InvertLaneDirection invertCmd = new CT_Command_InvertLaneDirection();
					invertCmd.LoadFromXml(commandListNode[i]);
					commands.Add(invertCmd);
					break;
                case CT_Command_Base.CommandType.ECommandType.NormalLaneDirection:
                    CT_Command_NormalLaneDirection normalLaneDir = new CT_Command_NormalLaneDirection();
                    normalLaneDir.LoadFromXml(commandListNode[i]);
                    commands.Add(normalLaneDir);
                    break;

				case CT_Command_Base.CommandType.ECommandType.ActivateCameraLanesIncidents :
					CT_Command_ActivateCameraLanesIncidents activateCmd = new CT_Command_ActivateCameraLanesIncidents();
					activateCmd.LoadFromXml(commandListNode[i]);
					commands.Add(activateCmd);
					break;

				case CT_Command_Base.CommandType.ECommandType.DeActivateCameraLanesIncidents :
					CT_Command_DeActivateCameraLanesIncidents deactivateCmd = new CT_Command_DeActivateCameraLanesIncidents();
					deactivateCmd.LoadFromXml(commandListNode[i]);
					commands.Add(deactivateCmd);
					break;
				case CT_Command_Base.CommandType.ECommandType.InhibitAllIncidentsExcept :
					CT_Command_InhibitAllIncidentsExcept inhibitIEIncidentCmd = new CT_Command_InhibitAllIncidentsExcept();
					inhibitIEIncidentCmd.LoadFromXml(commandListNode[i]);
					commands.Add(inhibitIEIncidentCmd);
					break;
                case CT_Command_Base.CommandType.ECommandType.InhibitCameraLanesIncidents:
                    CT_Command_InhibitCameraLanesIncidents inhibitIncidentCmd = new CT_Command_InhibitCameraLanesIncidents();
                    inhibitIncidentCmd.LoadFromXml(commandListNode[i]);
                    commands.Add(inhibitIncidentCmd);
                    break;

                case CT_Command_Base.CommandType.ECommandType.UnInhibitCameraLanesIncidents:
                    CT_Command_UnInhibitCameraLanesIncidents uninhibitIncidentCmd = new CT_Command_UnInhibitCameraLanesIncidents();
                    uninhibitIncidentCmd.LoadFromXml(commandListNode[i]);
                    commands.Add(uninhibitIncidentCmd);
                    break;

                case CT_Command_Base.CommandType.ECommandType.SetIncidentParams:
					CT_Command_SetIncidentParams setParamsCmd = new CT_Command_SetIncidentParams();
					setParamsCmd.LoadFromXml(commandListNode[i]);
					commands.Add(setParamsCmd);
					break;



				case CT_Command_Base.CommandType.ECommandType.ImageRequest :
					CT_Command_ImageRequest imageRequestCmd = new CT_Command_ImageRequest();
					imageRequestCmd.LoadFromXml(commandListNode[i]);
					commands.Add(imageRequestCmd);
					break;

                case CT_Command_Base.CommandType.ECommandType.ReInitIP:
                    CT_Command_ReInitIP activateIP = new CT_Command_ReInitIP();
					activateIP.LoadFromXml(commandListNode[i]);
					commands.Add(activateIP);
					break;

				case CT_Command_Base.CommandType.ECommandType.PtzMove:
					CT_Command_PtzMove ptzMove = new CT_Command_PtzMove();
					ptzMove.LoadFromXml(commandListNode[i]);
					commands.Add(ptzMove);
					break;

				case CT_Command_Base.CommandType.ECommandType.TuningRequest :
					CT_Command_TuningRequest tuningRequestCmd = new CT_Command_TuningRequest();
					tuningRequestCmd.LoadFromXml(commandListNode[i]);
					commands.Add(tuningRequestCmd);
					break;

                case CT_Command_Base.CommandType.ECommandType.StartUserRecord:
                    CT_Command_StartUserRecord startSeqRec = new CT_Command_StartUserRecord();
                    startSeqRec.LoadFromXml(commandListNode[i]);
                    commands.Add(startSeqRec);
                    break;
                case CT_Command_Base.CommandType.ECommandType.StartSyncRecord:
                    CT_Command_StartSyncRecord startSyncRec = new CT_Command_StartSyncRecord();
                    startSyncRec.LoadFromXml(commandListNode[i]);
                    commands.Add(startSyncRec);
                    break;
                case CT_Command_Base.CommandType.ECommandType.StopSyncRecord:
                    CT_Command_StopSyncRecord stopSyncRec = new CT_Command_StopSyncRecord();
                    stopSyncRec.LoadFromXml(commandListNode[i]);
                    commands.Add(stopSyncRec);
                    break;
                // StartIncRecord and StopIncRecord are both parsed here, and IsApplied has no case
                // for either, so both always report not applied.
                case CT_Command_Base.CommandType.ECommandType.StartIncRecord:
                    CT_Command_StartIncRecord startIncRec = new CT_Command_StartIncRecord();
                    startIncRec.LoadFromXml(commandListNode[i]);
                    commands.Add(startIncRec);
                    break;
                case CT_Command_Base.CommandType.ECommandType.StopIncRecord:
                    CT_Command_StopIncRecord stopIncRec = new CT_Command_StopIncRecord();
                    stopIncRec.LoadFromXml(commandListNode[i]);
                    commands.Add(stopIncRec);
                    break;
                case CT_Command_Base.CommandType.ECommandType.ExtractUserRecord24H:
                    CT_Command_ExtractUserRecord24H extractRec = new CT_Command_ExtractUserRecord24H();
                    extractRec.LoadFromXml(commandListNode[i]);
                    commands.Add(extractRec);
                    break;
                case CT_Command_Base.CommandType.ECommandType.StopUserRecord:
                    CT_Command_StopUserRecord stopSeqRec = new CT_Command_StopUserRecord();
                    stopSeqRec.LoadFromXml(commandListNode[i]);
                    commands.Add(stopSeqRec);
                    break;

                case CT_Command_Base.CommandType.ECommandType.SetStopThresholds:
                    CT_Command_SetStopThresholds stopThresholds = new CT_Command_SetStopThresholds();
                    stopThresholds.LoadFromXml(commandListNode[i]);
                    commands.Add(stopThresholds);
                    break;

                case CT_Command_Base.CommandType.ECommandType.DeleteSequence:
                    CT_Command_DeleteSequences deleteSequences = new CT_Command_DeleteSequences();
                    deleteSequences.LoadFromXml(commandListNode[i]);
                    commands.Add(deleteSequences);
                    break;
                case CT_Command_Base.CommandType.ECommandType.TimeSynchronization:
                    CT_Command_TimeSynchronisation timeSynchronisation = new CT_Command_TimeSynchronisation();
                    timeSynchronisation.LoadFromXml(commandListNode[i]);
                    commands.Add(timeSynchronisation);
                    break;

                case CT_Command_Base.CommandType.ECommandType.SequencesSynchronization:
                    CT_Command_SequencesSynchronisation seqSynchronisation = new CT_Command_SequencesSynchronisation();
                    seqSynchronisation.LoadFromXml(commandListNode[i]);
                    commands.Add(seqSynchronisation);
                    break;

				case CT_Command_Base.CommandType.ECommandType.MaskSynchronization :
					CT_Command_MaskSynchronization maskSynchronisation = new CT_Command_MaskSynchronization();
					maskSynchronisation.LoadFromXml(commandListNode[i]);
					commands.Add(maskSynchronisation);
					break;

				case CT_Command_Base.CommandType.ECommandType.TuningSynchronization :
					CT_Command_TuningSynchronization tuningSynchronisation = new CT_Command_TuningSynchronization();
					tuningSynchronisation.LoadFromXml(commandListNode[i]);
					commands.Add(tuningSynchronisation);
					break;
					case CT_Command_Base.CommandType.ECommandType.ResetCounterReboot :
						CT_Command_ResetCounterReboot resetCounterReboot = new CT_Command_ResetCounterReboot();
						resetCounterReboot.LoadFromXml(commandListNode[i]);
						commands.Add(resetCounterReboot);
						break;
					case CT_Command_Base.CommandType.ECommandType.ResetCounterVideoLoss :
						CT_Command_ResetCounterVideoLoss resetCounterVideoLoss = new CT_Command_ResetCounterVideoLoss();
						resetCounterVideoLoss.LoadFromXml(commandListNode[i]);
						commands.Add(resetCounterVideoLoss);
						break;

                    case CT_Command_Base.CommandType.ECommandType.SetPlayer24H:
                        CT_Command_SetPlayer24H setPlayer24H = new CT_Command_SetPlayer24H();
                        setPlayer24H.LoadFromXml(commandListNode[i]);
                        commands.Add(setPlayer24H);
                        break;

                    case CT_Command_Base.CommandType.ECommandType.SetIncidentTagSeq24H:
                        CT_Command_SetIncTagSeq24H setIncTag = new CT_Command_SetIncTagSeq24H();
                        setIncTag.LoadFromXml(commandListNode[i]);
                        commands.Add(setIncTag);
                        break;

                    case CT_Command_Base.CommandType.ECommandType.RequestJpeg:
                        CT_Command_RequestJpeg requestJpeg = new CT_Command_RequestJpeg();
                        requestJpeg.LoadFromXml(commandListNode[i]);
                        commands.Add(requestJpeg);
                        break;


                    case CT_Command_Base.CommandType.ECommandType.SeqAvailable:
                        CT_Command_SeqAvailable seqAvailable = new CT_Command_SeqAvailable();
                        seqAvailable.LoadFromXml(commandListNode[i]);
                        commands.Add(seqAvailable);
                        break;
                    case CT_Command_Base.CommandType.ECommandType.SeqNotification:
                        CT_Command_SeqNotification seqNotify = new CT_Command_SeqNotification();
                        seqNotify.LoadFromXml(commandListNode[i]);
                        commands.Add(seqNotify);
                        break;
                    case CT_Command_Base.CommandType.ECommandType.VMSign_SetText:
                        CT_Command_VMSign_SetText setVMSignText = new CT_Command_VMSign_SetText();
                        setVMSignText.LoadFromXml(commandListNode[i]);
                        commands.Add(setVMSignText);
                        break;
                }
			}
		}
		}

		/// <summary>
		/// Writes every command under a single &lt;Commands&gt; root. The order of the list is
		/// kept.
		/// </summary>
		public string ToXmlString()
		{
            // A new document for each call, so repeated calls give independent strings.
            XmlDocument xmlDoc = new XmlDocument();
			// The empty root is parsed first, and each command node is then added to it through
			// AddNodeToDocument.
			xmlDoc.LoadXml("<" + CFG_NODE_COMMANDS + "></" + CFG_NODE_COMMANDS + ">");

			for (int i = 0; i < commands.Count; i++)
			{
				// Each command must have a commandType. A bare CT_Command_Base with no type makes
				// this line throw before the switch.
				CT_Command_Base.CommandType.ECommandType commandType  
					= commands[i].commandType.value;
                // Each type must be listed here. Any type that reaches the default throws
                // ArgumentException, and no partial XML is returned. Every type parsed by the
                // constructor has a case here.
                switch (commandType)
                {
                    case CT_Command_Base.CommandType.ECommandType.ActivateCamera:
                    case CT_Command_Base.CommandType.ECommandType.DeActivateCamera:
                    case CT_Command_Base.CommandType.ECommandType.InhibitCamera:
                    case CT_Command_Base.CommandType.ECommandType.UnInhibitCamera:
                    case CT_Command_Base.CommandType.ECommandType.TimeSynchronization:
                    case CT_Command_Base.CommandType.ECommandType.SequencesSynchronization:
                    case CT_Command_Base.CommandType.ECommandType.MaskSynchronization:
                    case CT_Command_Base.CommandType.ECommandType.TuningSynchronization:
                        // The virtual ToXmlNode call reaches the subclass override without a cast,
                        // so MaskSynchronization and TimeSynchronization still write their own
                        // attributes here.
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commands[i].ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.InhibitCameraLane:
                    case CT_Command_Base.CommandType.ECommandType.UnInhibitCameraLane:
                    case CT_Command_Base.CommandType.ECommandType.InvertLaneDirection:
                    case CT_Command_Base.CommandType.ECommandType.NormalLaneDirection:
                        // Casts to the concrete class. A command whose commandType does not match
                        // its class throws InvalidCastException here.
                        CT_Command_BaseLanes commandLanes = (CT_Command_BaseLanes)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandLanes.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.ActivateCameraLanesIncidents:
                    case CT_Command_Base.CommandType.ECommandType.DeActivateCameraLanesIncidents:
                    case CT_Command_Base.CommandType.ECommandType.InhibitCameraLanesIncidents:
                    case CT_Command_Base.CommandType.ECommandType.UnInhibitCameraLanesIncidents:
                        CT_Command_BaseLanesIncidents commandLanesIncidents = (CT_Command_BaseLanesIncidents)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandLanesIncidents.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.InhibitAllIncidentsExcept:
                        CT_Command_InhibitAllIncidentsExcept commandInhibitIE = (CT_Command_InhibitAllIncidentsExcept)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandInhibitIE.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.SetIncidentParams:
                        CT_Command_SetIncidentParams commandSetP = (CT_Command_SetIncidentParams)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandSetP.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.ImageRequest:
                        CT_Command_ImageRequest commandIr = (CT_Command_ImageRequest)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandIr.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.ReInitIP:
                        CT_Command_ReInitIP commandReInit = (CT_Command_ReInitIP)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandReInit.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.PtzMove:
                        CT_Command_PtzMove commandPtzMove = (CT_Command_PtzMove)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandPtzMove.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.TuningRequest:
                        CT_Command_TuningRequest commandTr = (CT_Command_TuningRequest)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandTr.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.StartUserRecord:
                        CT_Command_StartUserRecord commandSr = (CT_Command_StartUserRecord)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandSr.ToXmlNode(xmlDoc));
                        break;
                    case CT_Command_Base.CommandType.ECommandType.StartSyncRecord:
                        CT_Command_StartSyncRecord commandStartSyncR = (CT_Command_StartSyncRecord)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandStartSyncR.ToXmlNode(xmlDoc));
                        break;
                    case CT_Command_Base.CommandType.ECommandType.StopSyncRecord:
                        CT_Command_StopSyncRecord commandStopSyncR = (CT_Command_StopSyncRecord)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandStopSyncR.ToXmlNode(xmlDoc));
                        break;
                    case CT_Command_Base.CommandType.ECommandType.StartIncRecord:
                        CT_Command_StartIncRecord commandStartIncR = (CT_Command_StartIncRecord)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandStartIncR.ToXmlNode(xmlDoc));
                        break;
                    case CT_Command_Base.CommandType.ECommandType.StopIncRecord:
                        CT_Command_StopIncRecord commandStopIncR = (CT_Command_StopIncRecord)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandStopIncR.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.StopUserRecord:
                        CT_Command_StopUserRecord commandSp = (CT_Command_StopUserRecord)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandSp.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.SetStopThresholds:
                        CT_Command_SetStopThresholds commandSst = (CT_Command_SetStopThresholds)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandSst.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.ExtractUserRecord24H:
                        CT_Command_ExtractUserRecord24H commandExtractSr = (CT_Command_ExtractUserRecord24H)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandExtractSr.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.DeleteSequence:
                        CT_Command_DeleteSequences commandDs = (CT_Command_DeleteSequences)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandDs.ToXmlNode(xmlDoc));
                        break;


						case CT_Command_Base.CommandType.ECommandType.ResetCounterReboot:
							CT_Command_ResetCounterReboot commandRcr = (CT_Command_ResetCounterReboot)commands[i];
							Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandRcr.ToXmlNode(xmlDoc));
							break;
						case CT_Command_Base.CommandType.ECommandType.ResetCounterVideoLoss :
							CT_Command_ResetCounterVideoLoss commandRcvl = (CT_Command_ResetCounterVideoLoss)commands[i];
							Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandRcvl.ToXmlNode(xmlDoc));
							break;

                    case CT_Command_Base.CommandType.ECommandType.SetPlayer24H:
                        CT_Command_SetPlayer24H commandSetP24 = (CT_Command_SetPlayer24H)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandSetP24.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.SetIncidentTagSeq24H:
                        CT_Command_SetIncTagSeq24H commandSetT = (CT_Command_SetIncTagSeq24H)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandSetT.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.RequestJpeg:
                        CT_Command_RequestJpeg commandRqJpeg = (CT_Command_RequestJpeg)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandRqJpeg.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.SeqAvailable:
                        CT_Command_SeqAvailable commandSeqAvailable = (CT_Command_SeqAvailable)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandSeqAvailable.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.SeqNotification:
                        CT_Command_SeqNotification commandRqSeqNotify = (CT_Command_SeqNotification)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandRqSeqNotify.ToXmlNode(xmlDoc));
                        break;

                    case CT_Command_Base.CommandType.ECommandType.VMSign_SetText:
                        CT_Command_VMSign_SetText commandVmSetText = (CT_Command_VMSign_SetText)commands[i];
                        Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, commandVmSetText.ToXmlNode(xmlDoc));
                        break;

                    default:
                        throw (new ArgumentException("CT_Commands.ToXmlString() : Command Not Implemented " + commands[i].commandType.ToString()));
                }
			}

			// InnerXml gives the text without an XML declaration, since none was loaded. Example:
			// one ActivateCamera for camera 4 gives a Commands root holding a single Command
			// element with CommandType and CameraId.
			return xmlDoc.InnerXml;
		}

		/// <summary>
		/// True only when every command is applied. An empty list gives true. A null camera state
		/// gives false, and a communication error gives true before any command is checked.
		/// </summary>
		public bool IsApplied(CameraState cameraState, CT_Mask mask)
		{
			if (cameraState == null) return false;
			bool retVal = true;
			if (cameraState.errorComm == true) return true;
			// Every command is checked with no early exit, so a command that throws is reached
			// even after a false result.
			for (int i = 0; i < commands.Count; i++)
			{
				// Each command is checked with the static per-command IsApplied, using the same
				// camera state and mask for all of them.
				if (CT_Command_Base.IsApplied(commands[i], cameraState, mask) == false)
					retVal = false;
			}
			return retVal;
		}
		
	}

}
