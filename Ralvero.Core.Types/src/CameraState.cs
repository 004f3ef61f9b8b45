/*
 * Combines the supervised state of one camera from up to eleven equipment records: three
 * analyzers, a recorder, an encoder, an LPR management unit, and LPR, vehicle, radar, classifier
 * and HazMat devices. A record is null when that device is absent. The properties recompute a
 * camera-level view from these fields on every read. primaryError walks a fixed ladder of faults,
 * secondaryError picks a second fault to go with it, and accessors such as computerName prefer the
 * healthiest analyzer. Loading goes through LoadFromString or LoadFromFile, then LoadFromDoc, then
 * LoadFromNode. ToXmlDoc and ToXmlNode write the children back in a fixed order, and reflection
 * helpers expose the properties by name.
 */
#define TRACE
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;

using Ralvero.Core.Types.Mask;


namespace Ralvero.Core.Types
{
	/// <summary>
	/// Conteneur de l'ensemble des informations SUPERvisées par CiSUPER sur une caméra n
	/// </summary>
	/// -----------------------------------------------------------------------
	/// Projet   : CiBASE
	/// Créé le 13/05/09
	/// -----------------------------------------------------------------------
	public partial class CameraState
	{
		#region Enumérations

		/// <summary>
		/// Declaration order does not rank faults; primaryError checks them in its own order. For
		/// example, classifier faults are checked before HazMat faults although HazMat is declared
		/// first. PrimaryErrorCount is 34, the number of members before it, NOERROR included.
		/// </summary>
		public enum ErrorLevel
		{
			COMM_ALL = 0,
			COMM_ANALYZER,                  // Communication impossible avec les équipements analyseurs vidéo associés à la caméra
			COMM_RECORDER,                  // Communication impossible avec l'enregistreur vidéo associés à la caméra
			COMM_ENCODER,                   // Communication impossible avec l'encodeur vidéo associé à la caméra
			COMM_CAMERAIP,                  // Communication impossible avec la caméra IP(caméra connectée en wifi à la borne PE)
			COMM_LPR,                       // Communication impossible avec le module de lecture de plaques associés à la caméra
            COMM_LPRMGTUNIT,                // Communication impossible avec le module de lecture de plaques associés à la caméra
			COMM_HAZMAT,                    // Communication impossible avec le module de détection de matières dangereuses associés à la caméra
			COMM_CLASSIF,                   // Communication impossible avec le module de classifieur
			COMM_VEH,                       // Communication impossible avec le module tempomètre gatso
			COMM_RADAR,                     // Communication impossible avec le module radar
			NOVIDEO_ANALYZER,               // Pas de signal vidéo vers AND_SWA_CFA
			INACTIVE_ANALYZER,              // Pas de détection de mouvement sur le flux vidéo
			NOVIDEO_RECORDER,               // Pas de signal vidéo enregistré
			INACTIVE_CAMERAIP,              // Pas de détection de mouvement sur le flux vidéo (caméra IP 100)
			NOVIDEO_ENCODER,                // Pas de signal vidéo sur l'encodeur vidéo associé à la caméra
			INACTIVE_ENCODER,               // Pas de détection de mouvement sur l'encodeur vidéo associé à la caméra
			ERROR_LPR,                      // Erreur de lecture de plaques
            ERROR_LPRMGTUNIT,               // Erreur de lecture de plaques
            INACTIVE_LPRMGTUNIT,            // Absence de flux vidéo sur la caméra associé au LPR Management Unit
			ERROR_HAZMAT,                   // Erreur HazMat
			ERROR_CLASSIF,                  // Erreur de classifieur
			ERROR_VEH,                      // Erreur tempomètre gatso
			ERROR_RADAR,                    // Erreur radar
			WARNING_LPR,                    // Warning lecture de plaque
            WARNING_LPRMGTUNIT,             // Warning lecture de plaque
			WARNING_HAZMAT,                 // Warning HazMat
			WARNING_CLASSIF,                // Warning classifieur
			WARNING_VEH,                    // Warning tempomètre gatso
			WARNING_RADAR,                  // Warning radar
			CAMERA_MOVING_ANALYZER,         // Détection de mouvement de la caméra par les analyseurs vidéo
			CAMERA_MOVING_ENCODER,          // Détection de mouvement de la caméra par l'encodeur vidéo
            CAMERA_MOVING_CAMERAIP,         // Détection de mouvement de la caméra par la caméra IP
			NOERROR,
			PrimaryErrorCount
		};

        //Catégories d'erreur
        public enum ErrorType
        {
            /// <summary>
            /// NoResponse is 0. ErrorTypeCount is 4, the number of real categories.
            /// </summary>
            NoResponse = 0,
            Error,
            Warning,
            NoError,
            ErrorTypeCount
        };

		#endregion

		#region Constantes

		/// <summary>
		/// 180000 ms is three minutes.
		/// </summary>
		public const int MaxPeriodSendStatusMs = 180000;
		/// <summary>
		/// 360000 ms is six minutes. Each equipment record backdates its default lastStateUtc by
		/// this amount, so a new record already looks six minutes old.
		/// CameraStateRadar.ElapsedState uses the same span as its staleness threshold.
		/// </summary>
		public const int PeriodElapsedStatusMs = 360000;
		/// <summary>
		/// LoadFromDoc searches for an element with this name, ToXmlDoc and ToXmlNode write it, and
		/// CameraStateRec's string constructor looks for it as well.
		/// </summary>
		public const String CFG_NODE_ROOT = "CameraState";
		/// <summary>
		/// Every equipment class writes and reads its IP address under this attribute name instead
		/// of its own local constant. The two spell the same text.
		/// </summary>
		public const String PROP_IPADDRESS = "IpAddress";
		/// <summary>
		/// These are spelled like the productName and productVersion properties, so they can be
		/// passed to GetPropertyValue.
		/// </summary>
		public const String PROP_PRODUCTNAME = "productName";
		public const String PROP_PRODUCTVERSION = "productVersion";

		#endregion

		#region Variables privées

		/// <summary>
		/// Read in LoadFromNode only when the root element has at least one attribute.
		/// </summary>
		private const String CFG_ATTR_CAMERAID = "CameraId";

		#endregion

		#region Variables publiques

		/// <summary>
		/// When no CameraRate is loaded, this value also seeds the MODULO rating as cameraId % 4.
		/// </summary>
		public int cameraId;								// Identifiant caméra
		/// <summary>
		/// Maps the primary fault to its category. NOERROR is not listed and falls to the default,
		/// NoError.
		/// </summary>
		public ErrorType errorType
		{
			get
			{
				switch ( primaryError )
				{
					// COMM_ALL is returned when no equipment is attached at all, and it is
					// reported as NoResponse like a real communication loss.
					case ErrorLevel.COMM_ALL:
					case ErrorLevel.COMM_ANALYZER:
					case ErrorLevel.COMM_RECORDER:
					case ErrorLevel.COMM_ENCODER:
					case ErrorLevel.COMM_CAMERAIP:
					case ErrorLevel.COMM_LPR:
                    case ErrorLevel.COMM_LPRMGTUNIT:
					case ErrorLevel.COMM_HAZMAT:
					case ErrorLevel.COMM_CLASSIF:
					case ErrorLevel.COMM_VEH:
					case ErrorLevel.COMM_RADAR:
						return ErrorType.NoResponse;

					// Missing video and inactivity (no motion on the stream) are grouped with
					// errors, not with warnings.
					case ErrorLevel.NOVIDEO_ANALYZER:
					case ErrorLevel.INACTIVE_ANALYZER:
					case ErrorLevel.NOVIDEO_RECORDER:
					case ErrorLevel.INACTIVE_CAMERAIP:
					case ErrorLevel.NOVIDEO_ENCODER:
					case ErrorLevel.INACTIVE_ENCODER:
					case ErrorLevel.ERROR_LPR:
                    case ErrorLevel.ERROR_LPRMGTUNIT:
                    case ErrorLevel.INACTIVE_LPRMGTUNIT:
					case ErrorLevel.ERROR_HAZMAT:
					case ErrorLevel.ERROR_CLASSIF:
					case ErrorLevel.ERROR_VEH:
					case ErrorLevel.ERROR_RADAR:
						return ErrorType.Error;

					case ErrorLevel.WARNING_LPR:
                    case ErrorLevel.WARNING_LPRMGTUNIT:
					case ErrorLevel.WARNING_HAZMAT:
					case ErrorLevel.WARNING_CLASSIF:
					case ErrorLevel.WARNING_VEH:
					case ErrorLevel.WARNING_RADAR:
					// Camera movement, from analyzers, encoder or IP camera, is only a warning.
					case ErrorLevel.CAMERA_MOVING_ANALYZER:
					case ErrorLevel.CAMERA_MOVING_ENCODER:
					case ErrorLevel.CAMERA_MOVING_CAMERAIP:
						return ErrorType.Warning;

					default:
						return ErrorType.NoError;
				}
			}
		}

		/// <summary>
		/// Returns the first fault found on a fixed ladder, so a fault higher on the ladder hides
		/// every fault below it. The order is: nothing attached, all analyzers unreachable,
		/// recorder unreachable, encoder unreachable, all analyzers without video, all analyzers
		/// inactive, recorder video, encoder video, encoder inactivity. Then come the LPR,
		/// management unit, classifier, vehicle, HazMat and radar faults, then analyzer movement
		/// and encoder movement. NOERROR is returned only when nothing matched.
		/// </summary>
		public ErrorLevel primaryError
		{
			get
			{
				// With no equipment of any kind, the camera counts as entirely unreachable.
				if ( main == null &&
					 secondary == null &&
					 tertiary == null &&
					 recorder == null &&
                     encoder == null &&
					 lpr == null &&
                     lprMgtUnit == null &&
					 hazMat == null &&
					 classif == null &&
					 veh == null &&
					 radar == null )
					return ErrorLevel.COMM_ALL;

				// An analyzer rung fires only when every present analyzer is affected. Example:
				// main is unreachable and secondary is reachable, so the count is 1 of 2 and there
				// is no COMM_ANALYZER. secondaryError can still report that single failure.
				int cptMain_ErrorComm = 0;
				if ( main != null && main.errorComm == true )
					cptMain_ErrorComm++;
				if ( secondary != null && secondary.errorComm == true )
					cptMain_ErrorComm++;
				if ( tertiary != null && tertiary.errorComm == true )
					cptMain_ErrorComm++;

				// cptMain counts the present analyzers. With no analyzers both counts are 0, and
				// the "> 0" guards keep every analyzer rung from firing.
				int cptMain = 0;
				if ( main != null )
					cptMain++;
				if ( secondary != null )
					cptMain++;
				if ( tertiary != null )
					cptMain++;

				if ( cptMain_ErrorComm > 0 && cptMain_ErrorComm == cptMain )
					return ErrorLevel.COMM_ANALYZER;

				if ( recorder != null && recorder.errorComm == true )
					return ErrorLevel.COMM_RECORDER;

				// The sign of the encoder's cameraOffset chooses the label: 0 or more reports the
				// encoder, a negative value reports the IP camera. The same split recurs for
				// inactivity and movement.
				if ( encoder != null && encoder.errorComm == true )
				{
					if ( encoder.cameraOffset >= 0 )
						return ErrorLevel.COMM_ENCODER;
					else
						return ErrorLevel.COMM_CAMERAIP;
				}

				// Each later analyzer rung counts an analyzer that has this fault or any earlier
				// one, so mixed faults add up. Example: main is unreachable and secondary has no
				// video, so the count is 2 of 2 and the result is NOVIDEO_ANALYZER.
				int cptMain_ErrorVideo = 0;
				if ( main != null )
				{
					if ( main.errorComm == true || main.errorVideo == true )
						cptMain_ErrorVideo++;
				}
				if ( secondary != null )
				{
					if ( secondary.errorComm == true || secondary.errorVideo == true )
						cptMain_ErrorVideo++;
				}
				if ( tertiary != null )
				{
					if ( tertiary.errorComm == true || tertiary.errorVideo == true )
						cptMain_ErrorVideo++;
				}

				if ( cptMain_ErrorVideo > 0 && cptMain_ErrorVideo == cptMain )
					return ErrorLevel.NOVIDEO_ANALYZER;

				// The same cumulative count, with inactivity added. Example: two reachable
				// analyzers with video, one inactive and one active, give 1 of 2, so this rung
				// does not fire.
				int cptMain_NotActive = 0;
				if ( main != null )
				{
					if ( main.errorComm == true || main.errorVideo == true || main.cameraActive == false )
						cptMain_NotActive++;
				}
				if ( secondary != null )
				{
					if ( secondary.errorComm == true || secondary.errorVideo == true || secondary.cameraActive == false )
						cptMain_NotActive++;
				}
				if ( tertiary != null )
				{
					if ( tertiary.errorComm == true || tertiary.errorVideo == true || tertiary.cameraActive == false )
						cptMain_NotActive++;
				}

				if ( cptMain_NotActive > 0 && cptMain_NotActive == cptMain )
					return ErrorLevel.INACTIVE_ANALYZER;

				// The recorder and encoder video rungs are reached only when neither device lost
				// communication, since those cases returned earlier.
				if ( recorder != null && recorder.errorVideo == true )
					return ErrorLevel.NOVIDEO_RECORDER;

				if ( encoder != null && encoder.errorVideo == true )
					return ErrorLevel.NOVIDEO_ENCODER;

				// Encoder inactivity uses the offset split as well. Video loss on the encoder has
				// a single label whatever the offset.
				if ( encoder != null )
				{
					if ( encoder.cameraOffset >= 0 )
					{
						if ( encoder.cameraActive == false )
							return ErrorLevel.INACTIVE_ENCODER;
					}
					else if ( encoder.cameraActive == false )
					{
						return ErrorLevel.INACTIVE_CAMERAIP;
					}
				}

				// Each add-on device is checked in the order communication, error, warning. The
				// devices come in the order LPR, management unit, classifier, vehicle, HazMat,
				// radar. So an LPR warning outranks a classifier communication loss.
				if ( lpr != null )
				{
					if ( lpr.errorComm == true )
						return ErrorLevel.COMM_LPR;

					if ( lpr.error == true )
						return ErrorLevel.ERROR_LPR;

					if ( lpr.warning == true )
						return ErrorLevel.WARNING_LPR;
				}

                // The management unit has one extra rung: an inactive camera ranks between its
                // error and its warning.
                if ( lprMgtUnit != null )
                {
                    if (lprMgtUnit.CommError == true)
                        return ErrorLevel.COMM_LPRMGTUNIT;

                    if (lprMgtUnit.CameraError == true)
                        return ErrorLevel.ERROR_LPRMGTUNIT;

                    if (lprMgtUnit.CameraActive == false)
                        return ErrorLevel.INACTIVE_LPRMGTUNIT;

                    if (lprMgtUnit.CameraWarning == true)
                        return ErrorLevel.WARNING_LPRMGTUNIT;
                }

				// Reached only when no LPR or management unit fault matched.
				if ( classif != null )
				{
					if ( classif.errorComm == true )
						return ErrorLevel.COMM_CLASSIF;

					if ( classif.error == true )
						return ErrorLevel.ERROR_CLASSIF;

					if ( classif.warning == true )
						return ErrorLevel.WARNING_CLASSIF;
				}


				if ( veh != null )
				{
					if ( veh.ErrorComm == true )
						return ErrorLevel.COMM_VEH;

					if ( veh.Error == true )
						return ErrorLevel.ERROR_VEH;

					if ( veh.Warning == true )
						return ErrorLevel.WARNING_VEH;
				}


				if ( hazMat != null )
				{
					if ( hazMat.errorComm == true )
						return ErrorLevel.COMM_HAZMAT;

					if ( hazMat.error == true )
						return ErrorLevel.ERROR_HAZMAT;

					if ( hazMat.warning == true )
						return ErrorLevel.WARNING_HAZMAT;
				}


				// Radar is the last add-on device checked, so any fault on the other devices hides
				// a radar fault.
				if ( radar != null )
				{
					if ( radar.ErrorComm == true )
						return ErrorLevel.COMM_RADAR;

					if ( radar.Error == true )
						return ErrorLevel.ERROR_RADAR;

					if ( radar.Warning == true )
						return ErrorLevel.WARNING_RADAR;
				}


				// Movement uses the same cumulative rule, now also counting moving analyzers.
				// Every present analyzer must be impaired or moving for CAMERA_MOVING_ANALYZER.
				int cptMain_CameraMoving = 0;
				if ( main != null )
				{
					if ( main.errorComm == true || main.errorVideo == true ||
						 main.cameraActive == false || main.camMoving == true )
						cptMain_CameraMoving++;
				}
				if ( secondary != null )
				{
					if ( secondary.errorComm == true || secondary.errorVideo == true ||
						 secondary.cameraActive == false || secondary.camMoving == true )
						cptMain_CameraMoving++;
				}
				if ( tertiary != null )
				{
					if ( tertiary.errorComm == true || tertiary.errorVideo == true ||
						 tertiary.cameraActive == false || tertiary.camMoving == true )
						cptMain_CameraMoving++;
				}
				if ( cptMain_CameraMoving > 0 && cptMain_CameraMoving == cptMain )
					return ErrorLevel.CAMERA_MOVING_ANALYZER;

				// Encoder movement is the last rung. The offset sign picks the encoder label or
				// the IP camera label, as for communication loss.
				if ( encoder != null && encoder.errorComm == false && encoder.cameraMoving == true )
				{
					if ( encoder.cameraOffset >= 0 )
					{
						return ErrorLevel.CAMERA_MOVING_ENCODER;
					}
					else
					{
						return ErrorLevel.CAMERA_MOVING_CAMERAIP;
					}
				}

				return ErrorLevel.NOERROR;
			}
		}

		/// <summary>
		/// Gives a second fault to show next to primaryError. Each case lists the faults that can
		/// go with its primary and checks them in its own order. Unlike primaryError, a single
		/// affected analyzer is enough here. Primaries without a case give NOERROR: COMM_CAMERAIP,
		/// INACTIVE_CAMERAIP, INACTIVE_ENCODER, every LPR, management unit, classifier, vehicle,
		/// HazMat and radar fault, and CAMERA_MOVING_CAMERAIP.
		/// </summary>
		public ErrorLevel secondaryError
		{
			get
			{
				switch ( primaryError )
				{
					// With nothing attached, no second fault can exist.
					case ErrorLevel.COMM_ALL:
						return ErrorLevel.NOERROR;

					// Every analyzer is unreachable here, so only recorder and encoder faults can
					// add anything.
					case ErrorLevel.COMM_ANALYZER:
						if ( recorder != null && recorder.errorComm == true )
							return ErrorLevel.COMM_RECORDER;

						// The same offset split as in primaryError chooses the encoder label or
						// the IP camera label.
						if ( encoder != null && encoder.errorComm == true )
						{
							if ( encoder.cameraOffset >= 0 )
								return ErrorLevel.COMM_ENCODER;
							else
								return ErrorLevel.COMM_CAMERAIP;
						}

						if ( recorder != null && recorder.errorVideo == true )
							return ErrorLevel.NOVIDEO_RECORDER;

						if ( encoder != null && encoder.errorVideo == true )
							return ErrorLevel.NOVIDEO_ENCODER;

						return ErrorLevel.NOERROR;

					// Example: primary COMM_RECORDER with main unreachable and secondary healthy.
					// primaryError skipped the analyzers because only 1 of 2 was affected, but
					// here main alone gives COMM_ANALYZER.
					case ErrorLevel.COMM_RECORDER:
						if ( main != null && main.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( secondary != null && secondary.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( tertiary != null && tertiary.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;

						if ( main != null && main.errorVideo == true )
							return ErrorLevel.NOVIDEO_ANALYZER;
						if ( secondary != null && secondary.errorVideo == true )
							return ErrorLevel.NOVIDEO_ANALYZER;
						if ( tertiary != null && tertiary.errorVideo == true )
							return ErrorLevel.NOVIDEO_ANALYZER;

						// Inactivity is checked only after communication and video on all three
						// analyzers.
						if ( main != null && main.cameraActive == false )
							return ErrorLevel.INACTIVE_ANALYZER;
						if ( secondary != null && secondary.cameraActive == false )
							return ErrorLevel.INACTIVE_ANALYZER;
						if ( tertiary != null && tertiary.cameraActive == false )
							return ErrorLevel.INACTIVE_ANALYZER;

						if ( encoder != null && encoder.errorComm == true )
						{
							if ( encoder.cameraOffset >= 0 )
								return ErrorLevel.COMM_ENCODER;
							else
								return ErrorLevel.COMM_CAMERAIP;
						}
						if ( encoder != null && encoder.errorVideo == true )
							return ErrorLevel.NOVIDEO_ENCODER;

						if ( main != null && main.camMoving == true )  
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( secondary != null && secondary.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( tertiary != null && tertiary.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;

						if ( encoder != null && encoder.cameraMoving == true )
							return ErrorLevel.CAMERA_MOVING_ENCODER;

						return ErrorLevel.NOERROR;

					// The encoder is unreachable in this case, so its video and movement flags are
					// not checked. The recorder can only add a video fault, because a recorder
					// communication loss would have ranked above COMM_ENCODER.
					case ErrorLevel.COMM_ENCODER:
						if ( main != null && main.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( secondary != null && secondary.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( tertiary != null && tertiary.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( main != null && main.errorVideo == true )
							return ErrorLevel.NOVIDEO_ANALYZER;
						if ( secondary != null && secondary.errorVideo == true )
							return ErrorLevel.NOVIDEO_ANALYZER;
						if ( tertiary != null && tertiary.errorVideo == true )
							return ErrorLevel.NOVIDEO_ANALYZER;
						if ( main != null && main.cameraActive == false )
							return ErrorLevel.INACTIVE_ANALYZER;
						if ( secondary != null && secondary.cameraActive == false )
							return ErrorLevel.INACTIVE_ANALYZER;
						if ( tertiary != null && tertiary.cameraActive == false )
							return ErrorLevel.INACTIVE_ANALYZER;

						if ( recorder != null && recorder.errorVideo == true )
							return ErrorLevel.NOVIDEO_RECORDER;

						if ( main != null && main.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( secondary != null && secondary.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( tertiary != null && tertiary.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;

						return ErrorLevel.NOERROR;

					// Every analyzer has a communication or video problem. This case finds one
					// that is actually unreachable or one that is inactive, then falls back to
					// recorder, encoder and movement flags.
					case ErrorLevel.NOVIDEO_ANALYZER:
						if ( main != null && main.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( secondary != null && secondary.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( tertiary != null && tertiary.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( main != null && main.cameraActive == false )
							return ErrorLevel.INACTIVE_ANALYZER;
						if ( secondary != null && secondary.cameraActive == false )
							return ErrorLevel.INACTIVE_ANALYZER;
						if ( tertiary != null && tertiary.cameraActive == false )
							return ErrorLevel.INACTIVE_ANALYZER;

						if ( recorder != null && recorder.errorVideo == true )
							return ErrorLevel.NOVIDEO_RECORDER;
						if ( encoder != null && encoder.errorVideo == true )
							return ErrorLevel.NOVIDEO_ENCODER;
						if ( main != null && main.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( secondary != null && secondary.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( tertiary != null && tertiary.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( encoder != null && encoder.cameraMoving == true )
							return ErrorLevel.CAMERA_MOVING_ENCODER;

						return ErrorLevel.NOERROR;

					// All analyzers are impaired here, so the checks look for the more specific
					// communication or video fault on any one of them.
					case ErrorLevel.INACTIVE_ANALYZER:
						if ( main != null && main.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( secondary != null && secondary.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( tertiary != null && tertiary.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( main != null && main.errorVideo == true )
							return ErrorLevel.NOVIDEO_ANALYZER;
						if ( secondary != null && secondary.errorVideo == true )
							return ErrorLevel.NOVIDEO_ANALYZER;
						if ( tertiary != null && tertiary.errorVideo == true )
							return ErrorLevel.NOVIDEO_ANALYZER;

						if ( recorder != null && recorder.errorVideo == true )
							return ErrorLevel.NOVIDEO_RECORDER;
						if ( encoder != null && encoder.errorVideo == true )
							return ErrorLevel.NOVIDEO_ENCODER;
						if ( main != null && main.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( secondary != null && secondary.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( tertiary != null && tertiary.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( encoder != null && encoder.cameraMoving == true )
							return ErrorLevel.CAMERA_MOVING_ENCODER;

						return ErrorLevel.NOERROR;

					// The recorder is reachable but has no video. Analyzer faults come first, then
					// encoder video, then movement.
					case ErrorLevel.NOVIDEO_RECORDER:
						if ( main != null && main.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( secondary != null && secondary.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( tertiary != null && tertiary.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( main != null && main.errorVideo == true )
							return ErrorLevel.NOVIDEO_ANALYZER;
						if ( secondary != null && secondary.errorVideo == true )
							return ErrorLevel.NOVIDEO_ANALYZER;
						if ( tertiary != null && tertiary.errorVideo == true )
							return ErrorLevel.NOVIDEO_ANALYZER;
						if ( encoder != null && encoder.errorVideo == true )
							return ErrorLevel.NOVIDEO_ENCODER;
						if ( main != null && main.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( secondary != null && secondary.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( tertiary != null && tertiary.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( encoder != null && encoder.cameraMoving == true )
							return ErrorLevel.CAMERA_MOVING_ENCODER;

						return ErrorLevel.NOERROR;

					// NOERROR shares this list, so partial analyzer faults that primaryError
					// ignored still show up. Example: main unreachable and secondary healthy give
					// primary NOERROR and secondary COMM_ANALYZER.
					case ErrorLevel.NOVIDEO_ENCODER:
					case ErrorLevel.NOERROR:
						if ( main != null && main.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( secondary != null && secondary.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( tertiary != null && tertiary.errorComm == true )
							return ErrorLevel.COMM_ANALYZER;
						if ( main != null && main.errorVideo == true )
							return ErrorLevel.NOVIDEO_ANALYZER;
						if ( secondary != null && secondary.errorVideo == true )
							return ErrorLevel.NOVIDEO_ANALYZER;
						if ( tertiary != null && tertiary.errorVideo == true )
							return ErrorLevel.NOVIDEO_ANALYZER;
						if ( main != null && main.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( secondary != null && secondary.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( tertiary != null && tertiary.camMoving == true )
							return ErrorLevel.CAMERA_MOVING_ANALYZER;
						if ( encoder != null && encoder.cameraMoving == true )
							return ErrorLevel.CAMERA_MOVING_ENCODER;

						return ErrorLevel.NOERROR;

					// No second fault is looked for after a movement primary.
					case ErrorLevel.CAMERA_MOVING_ANALYZER:
					case ErrorLevel.CAMERA_MOVING_ENCODER:
						return ErrorLevel.NOERROR;

					default:
						return ErrorLevel.NOERROR;
				}
			}
		}

		/// <summary>
		/// True when at least one analyzer is attached, whatever its state.
		/// </summary>
		public bool fctAidAvailable
		{
			get
			{
				if ( main == null && secondary == null && tertiary == null )
					return false;

				return true;
			}
		}

		/// <summary>
		/// True only when an analyzer or the recorder reports a positive 24-hour sequence count.
		/// Example: main reports 0 and the recorder reports 3, so nbSeq24H is 3 and the result is
		/// true.
		/// </summary>
		public bool fctRecAvailable
		{
			get
			{
				if ( main == null && secondary == null && tertiary == null && recorder == null )
					return false;
				if ( nbSeq24H > 0 )
					return true;
				return false;
			}
		}

		/// <summary>
		/// Counts the attached equipment records, from 0 to 11. The rating is not counted.
		/// </summary>
		public int nbEqt
		{
			get
			{
				int cptMain = 0;
				if ( main != null )
					cptMain++;
				if ( secondary != null )
					cptMain++;
				if ( tertiary != null )
					cptMain++;
				if ( recorder != null )
					cptMain++;
				if ( encoder != null )
					cptMain++;
				if ( lprMgtUnit != null )
					cptMain++;
				if ( lpr != null )
					cptMain++;
				if ( hazMat != null )
					cptMain++;
				if ( classif != null )
					cptMain++;
				if ( veh != null )
					cptMain++;
				if ( radar != null )
					cptMain++;
				return cptMain;
			}
		}

		/// <summary>
		/// Returns the offset of the first present analyzer, in the order main, secondary,
		/// tertiary. Without analyzers it returns the management unit's CameraIndex, and -1 when
		/// that is absent too. Encoder and recorder offsets are never used.
		/// </summary>
		public int cameraOffset
		{
			get
			{
				if ( main != null )
					return main.cameraOffset;
				if ( secondary != null )
					return secondary.cameraOffset;
				if ( tertiary != null )
					return tertiary.cameraOffset;
                if (lprMgtUnit != null)
                    return lprMgtUnit.CameraIndex;
				return -1;
			}
		}

		// Renvoi vrai si la notion de cameraActive (panasonic_sa20) est implémentée(uniquement CiWeb 1.25.4 ou Supérieure)
		public bool cameraActiveImplemented
		{
			get
			{				
				if ( main != null )
					return true;
				if ( secondary != null )
					return true;
				if ( tertiary != null )
					return true;
				if ( encoder != null && encoder.maskSupport )
					return true;
                if ( lprMgtUnit != null )
                    return true; //le report d'activité sur le lprMgtUnit (via le lecteur intelligent) est implémenté par AND depuis la R8
				return true;
			}
		}
		/// <summary>
		/// False as soon as any reachable analyzer, encoder or management unit reports its camera
		/// inactive. Unreachable devices are ignored, so with nothing reachable the result is true.
		/// </summary>
		public bool cameraActive
		{
			get
			{
				if ( main != null && !main.errorComm && !main.cameraActive )
					return false;
				if ( secondary != null && !secondary.errorComm && !secondary.cameraActive )
					return false;
				if ( tertiary != null && !tertiary.errorComm && !tertiary.cameraActive )
					return false;
				if ( encoder != null && !encoder.errorComm && !encoder.cameraActive )
					return false;
                if (lprMgtUnit != null && !lprMgtUnit.CommError && !lprMgtUnit.CameraActive)
                    return false;
				return true;
			}
		}

		/// <summary>
		/// True only when every attached device is unreachable, so one reachable device of any kind
		/// makes it false. With no equipment at all it is true.
		/// </summary>
		public bool errorComm
		{
			get
			{
				if ( main != null && main.errorComm == false )
					return false;
				if ( secondary != null && secondary.errorComm == false )
					return false;
				if ( tertiary != null && tertiary.errorComm == false )
					return false;
				if ( recorder != null && recorder.errorComm == false )
					return false;
				if ( encoder != null && encoder.errorComm == false )
					return false;
				if ( lpr != null && lpr.errorComm == false )
					return false;
                if ( lprMgtUnit != null && lprMgtUnit.CommError == false )
                    return false;
				if ( hazMat != null && hazMat.errorComm == false )
					return false;
				if ( classif != null && classif.errorComm == false )
					return false;
				if ( veh != null && veh.ErrorComm == false )
					return false;
				if ( radar != null && radar.ErrorComm == false )
					return false;

				return true;
			}
		}
		/// <summary>
		/// Like errorComm, but limited to analyzers, encoders with maskSupport and the management
		/// unit. It is false when none of these is attached. Example: a camera with only a recorder
		/// gives false, and one with only an unreachable main gives true.
		/// </summary>
		public bool errorCommAna
		{
			get
			{
				if ( main != null && main.errorComm == false )
					return false;
				if ( secondary != null && secondary.errorComm == false )
					return false;
				if ( tertiary != null && tertiary.errorComm == false )
					return false;
				if ( encoder != null && encoder.maskSupport && encoder.errorComm == false )
					return false;
                if (lprMgtUnit != null && lprMgtUnit.CommError == false)
                    return false;
				if ( main == null && secondary == null && tertiary == null && ( encoder == null || ( encoder != null && !encoder.maskSupport ) ) && ( lprMgtUnit == null ) )
					return false;
				
				return true;
			}
		}
		/// <summary>
		/// True when primaryError would stop on one of its communication rungs: nothing attached,
		/// every analyzer unreachable, or recorder or encoder unreachable. Communication loss on
		/// add-on devices is not counted.
		/// </summary>
		public bool primaryErrorComm
		{
			get
			{
				if ( main == null &&
					 secondary == null &&
					 tertiary == null &&
					 recorder == null &&
                     encoder == null &&
					 lpr == null &&
                     lprMgtUnit == null &&
					 hazMat == null &&
					 classif == null &&
					 veh == null &&
					 radar == null )
					return true;

				int cptMain_ErrorComm = 0;
				if ( main != null && main.errorComm == true )
					cptMain_ErrorComm++;
				if ( secondary != null && secondary.errorComm == true )
					cptMain_ErrorComm++;
				if ( tertiary != null && tertiary.errorComm == true )
					cptMain_ErrorComm++;

				int cptMain = 0;
				if ( main != null )
					cptMain++;
				if ( secondary != null )
					cptMain++;
				if ( tertiary != null )
					cptMain++;

				if ( cptMain_ErrorComm > 0 && cptMain_ErrorComm == cptMain )
					return true;

				if ( recorder != null && recorder.errorComm == true )
					return true;

				if ( encoder != null && encoder.errorComm == true )
					return true;

				return false;
			}
		}
		/// <summary>
		/// Returns the video-error flag of the first reachable analyzer, in the order main,
		/// secondary, tertiary. When no analyzer is reachable the result is false, so an
		/// unreachable camera never reports a video error here.
		/// </summary>
		public bool errorVideo
		{
			get
			{
				bool mainInOk = ( main == null || main.errorComm );
				bool secondaryInOk = ( secondary == null || secondary.errorComm );
				bool tertiaryInOk = ( tertiary == null || tertiary.errorComm );
				if ( mainInOk && secondaryInOk && tertiaryInOk )
					return false;

				if ( !mainInOk )
					return main.errorVideo;
				if ( !secondaryInOk )
					return secondary.errorVideo;
				if ( !tertiaryInOk )
					return tertiary.errorVideo;

				return main.errorVideo && secondary.errorVideo && tertiary.errorVideo;
			}
		}
		/// <summary>
		/// Looks only at the encoder and is false without one.
		/// </summary>
		public bool errorVideoEnc
		{
			get
			{
				if ( encoder != null && encoder.errorVideo == true )
					return true;
				return false;
			}
		}
		public bool errorCommEnc
		{
			get
			{
				if ( encoder != null && encoder.errorComm == true )
					return true;
				return false;
			}
		}
		/// <summary>
		/// Same choice as errorVideo: the first reachable analyzer's errorVideoRec, or false when
		/// none is reachable.
		/// </summary>
		public bool errorVideoRec
		{
			get
			{
				bool mainInOk = ( main == null || main.errorComm );
				bool secondaryInOk = ( secondary == null || secondary.errorComm );
				bool tertiaryInOk = ( tertiary == null || tertiary.errorComm );
				if ( mainInOk && secondaryInOk && tertiaryInOk )
					return false;

				if ( !mainInOk )
					return main.errorVideoRec;
				if ( !secondaryInOk )
					return secondary.errorVideoRec;
				if ( !tertiaryInOk )
					return tertiary.errorVideoRec;

				return main.errorVideoRec && secondary.errorVideoRec && tertiary.errorVideoRec;
			}
		}
		/// <summary>
		/// Chooses an analyzer in three passes, each in the order main, secondary, tertiary: first
		/// one that is reachable and has video, then any reachable one, then any present one. The
		/// management unit name is used only when no analyzer exists, and "" otherwise. Example:
		/// main is unreachable and secondary is healthy, so secondary's name is returned.
		/// </summary>
		public string computerName // Nom de l'équipement anaysleur vidéo connecté à la caméra n
		{
			get
			{
				if ( main != null && !main.errorComm && !main.errorVideo )
					return main.computerName;
				else
				if ( secondary != null && !secondary.errorComm && !secondary.errorVideo )
					return secondary.computerName;
				else
				if ( tertiary != null && !tertiary.errorComm && !tertiary.errorVideo )
					return tertiary.computerName;

				else
				if ( main != null && !main.errorComm )
					return main.computerName;
				else
				if ( secondary != null && !secondary.errorComm )
					return secondary.computerName;
				else
				if ( tertiary != null && !tertiary.errorComm )
					return tertiary.computerName;

				else
				if ( main != null )
					return main.computerName;
				else
				if ( secondary != null )
					return secondary.computerName;
				else
				if ( tertiary != null )
					return tertiary.computerName;
                else
                if ( lprMgtUnit != null )
                    return lprMgtUnit.MgtUnitName;
				return "";
			}
		}
		/// <summary>
		/// Same three-pass analyzer choice as computerName, with no other fallback. It returns ""
		/// when no analyzer is attached.
		/// </summary>
		public string seq24HFolderName // Nom du serveur CFA_AND n
		{
			get
			{
				if ( main != null && !main.errorComm && !main.errorVideo )
					return main.seq24HFolderName;
				else
				if ( secondary != null && !secondary.errorComm && !secondary.errorVideo )
					return secondary.seq24HFolderName;
				else
				if ( tertiary != null && !tertiary.errorComm && !tertiary.errorVideo )
					return tertiary.seq24HFolderName;
				else
				if ( main != null && !main.errorComm )
					return main.seq24HFolderName;
				else
				if ( secondary != null && !secondary.errorComm )
					return secondary.seq24HFolderName;
				else
				if ( tertiary != null && !tertiary.errorComm )
					return tertiary.seq24HFolderName;
				else
				if ( main != null )
					return main.seq24HFolderName;
				else
				if ( secondary != null )
					return secondary.seq24HFolderName;
				else
				if ( tertiary != null )
					return tertiary.seq24HFolderName;
				return "";
			}
		}
        /// <summary>
        /// Returns the largest count among the analyzers and the recorder, or -1 when none is
        /// attached or all report -1. Example: main 5 and recorder 12 give 12.
        /// </summary>
        public int nbSeq24H
        {
            get
            {
                int nbSeq24HTmp = -1;

                if ( main != null && main.nbSeq24H > nbSeq24HTmp)
                    nbSeq24HTmp = main.nbSeq24H;

                if ( secondary != null && secondary.nbSeq24H > nbSeq24HTmp )
                    nbSeq24HTmp = secondary.nbSeq24H;

                if ( tertiary != null && tertiary.nbSeq24H > nbSeq24HTmp )
                    nbSeq24HTmp = tertiary.nbSeq24H;

                if ( recorder != null && recorder.nbSeq24H > nbSeq24HTmp )
                    nbSeq24HTmp = recorder.nbSeq24H;

                return nbSeq24HTmp;
            }
        }
		public string ipAddress // Ip Address de l'équipement anaysleur vidéo / encodeur vidéo connecté à la caméra n
		{
			get
			{
				if ( main != null && !main.errorComm && !main.errorVideo )
					return main.ipAddress;
				else
				if ( secondary != null && !secondary.errorComm && !secondary.errorVideo )
					return secondary.ipAddress;
				else
				if ( tertiary != null && !tertiary.errorComm && !tertiary.errorVideo )
					return tertiary.ipAddress;

				else
				if ( main != null && !main.errorComm )
					return main.ipAddress;
				else
				if ( secondary != null && !secondary.errorComm )
					return secondary.ipAddress;
				else
				if ( tertiary != null && !tertiary.errorComm )
					return tertiary.ipAddress;

				else
				if ( main != null )
					return main.ipAddress;
				else
				if ( secondary != null )
					return secondary.ipAddress;
				else
				if ( tertiary != null )
					return tertiary.ipAddress;
				else
				if ( encoder != null )
					return encoder.ipAddress;
                else
                if ( lprMgtUnit != null )
                    return lprMgtUnit.MgtUnitIp;
				return "127.0.0.1";
			}
		}
		// Addresses séparées d'un espace
		public string ipAddresses
		{
			get
			{
				// Collects every analyzer address in order, then the management unit's address,
				// all separated by single spaces. The encoder address is used only when nothing
				// else was collected. Example: main plus a management unit gives "<main ip> <unit
				// ip>".
				string ipAddrTmp = "";
				if ( main != null )
				{
					if ( ipAddrTmp != "" )
						ipAddrTmp += " ";
					ipAddrTmp += main.ipAddress;
				}
				if ( secondary != null )
				{
					if ( ipAddrTmp != "" )
						ipAddrTmp += " ";
					ipAddrTmp += secondary.ipAddress;
				}
				if ( tertiary != null )
				{
					if ( ipAddrTmp != "" )
						ipAddrTmp += " ";
					ipAddrTmp += tertiary.ipAddress;
				}
                if (lprMgtUnit != null)
                {
                    if (ipAddrTmp != "")
                        ipAddrTmp += " ";
                    ipAddrTmp += lprMgtUnit.MgtUnitIp;
                }
				if ( encoder != null && ipAddrTmp == "" )
				{
					if ( ipAddrTmp != "" )
						ipAddrTmp += " ";
					ipAddrTmp += encoder.ipAddress;
				}
				return ipAddrTmp;
			}
		}
		/// <summary>
		/// Analyzers only, with the same three-pass preference. It returns 0 when none is attached.
		/// </summary>
		public int videoStreamPort // Port vidéo de l'équipement anaysleur vidéo connecté à la caméra n
		{
			get
			{
				if ( main != null && !main.errorComm && !main.errorVideo )
					return main.videoStreamPort;
				else
				if ( secondary != null && !secondary.errorComm && !secondary.errorVideo )
					return secondary.videoStreamPort;
				else
				if ( tertiary != null && !tertiary.errorComm && !tertiary.errorVideo )
					return tertiary.videoStreamPort;

				else
				if ( main != null && !main.errorComm )
					return main.videoStreamPort;
				else
				if ( secondary != null && !secondary.errorComm )
					return secondary.videoStreamPort;
				else
				if ( tertiary != null && !tertiary.errorComm )
					return tertiary.videoStreamPort;

				else
				if ( main != null )
					return main.videoStreamPort;
				else
				if ( secondary != null )
					return secondary.videoStreamPort;
				else
				if ( tertiary != null )
					return tertiary.videoStreamPort;
				return 0;
			}
		}
		/// <summary>
		/// Same preference and fallback 0 as videoStreamPort, but for the streaming server port.
		/// </summary>
		public int videoStreamServerPort // Port vidéo d'accès au serveur de streaming vidéo
		{
			get
			{
				if ( main != null && !main.errorComm && !main.errorVideo )
					return main.videoStreamServerPort;
				else
				if ( secondary != null && !secondary.errorComm && !secondary.errorVideo )
					return secondary.videoStreamServerPort;
				else
				if ( tertiary != null && !tertiary.errorComm && !tertiary.errorVideo )
					return tertiary.videoStreamServerPort;

				else
				if ( main != null && !main.errorComm )
					return main.videoStreamServerPort;
				else
				if ( secondary != null && !secondary.errorComm )
					return secondary.videoStreamServerPort;
				else
				if ( tertiary != null && !tertiary.errorComm )
					return tertiary.videoStreamServerPort;

				else
				if ( main != null )
					return main.videoStreamServerPort;
				else
				if ( secondary != null )
					return secondary.videoStreamServerPort;
				else
				if ( tertiary != null )
					return tertiary.videoStreamServerPort;
				return 0;
			}
		}
		/// <summary>
		/// After the analyzers comes the recorder, then the management unit. The unit has no
		/// product name field, so the text of ProductType.ProductType_MediaLpr() stands in for it.
		/// </summary>
		public string productName // Type du produit de l'équipement anaysleur vidéo/recorder, encodeur vidéo connecté à la caméra n
		{
			get
			{
				if ( main != null && !main.errorComm && !main.errorVideo )
					return main.productName;
				else
				if ( secondary != null && !secondary.errorComm && !secondary.errorVideo )
					return secondary.productName;
				else
				if ( tertiary != null && !tertiary.errorComm && !tertiary.errorVideo )
					return tertiary.productName;

				else
				if ( main != null && !main.errorComm )
					return main.productName;
				else
				if ( secondary != null && !secondary.errorComm )
					return secondary.productName;
				else
				if ( tertiary != null && !tertiary.errorComm )
					return tertiary.productName;

				else
				if ( main != null )
					return main.productName;
				else
				if ( secondary != null )
					return secondary.productName;
				else
				if ( tertiary != null )
					return tertiary.productName;
				else
				if ( recorder != null )
					return recorder.productName;

                else
                if ( lprMgtUnit != null )
                    return ProductType.ProductType_MediaLpr().ToString();

				return "";
			}
		}
        /// <summary>
        /// Same device order as productName, with each version string parsed by
        /// ProductVersion.FromProductVersionString. An exception from that parse makes the whole
        /// property null, and so does having none of these devices. The encoder is not consulted.
        /// </summary>
        public ProductVersion productVersion // Version du produit de l'équipement anaysleur vidéo/recorder, encodeur vidéo connecté à la caméra n
		{
			get
			{
				try
				{
					if ( main != null && !main.errorComm && !main.errorVideo )
						return ProductVersion.FromProductVersionString(main.productVersion);
					else
						if ( secondary != null && !secondary.errorComm && !secondary.errorVideo )
							return ProductVersion.FromProductVersionString(secondary.productVersion);
						else
							if ( tertiary != null && !tertiary.errorComm && !tertiary.errorVideo )
								return ProductVersion.FromProductVersionString(tertiary.productVersion);

							else
								if ( main != null && !main.errorComm )
									return ProductVersion.FromProductVersionString(main.productVersion);
								else
									if ( secondary != null && !secondary.errorComm )
										return ProductVersion.FromProductVersionString(secondary.productVersion);
									else
										if ( tertiary != null && !tertiary.errorComm )
											return ProductVersion.FromProductVersionString(tertiary.productVersion);

										else
											if ( main != null )
												return ProductVersion.FromProductVersionString(main.productVersion);
											else
												if ( secondary != null )
													return ProductVersion.FromProductVersionString(secondary.productVersion);
												else
													if ( tertiary != null )
														return ProductVersion.FromProductVersionString(tertiary.productVersion);
													else
														if ( recorder != null )
															return ProductVersion.FromProductVersionString(recorder.productVersion);
                    if ( lprMgtUnit != null )
                        return ProductVersion.FromProductVersionString(lprMgtUnit.MgtUnitVersion);
					return null;
				}
				catch ( Exception )
				{
					return null;
				}
			}
		}
		/// <summary>
		/// Returns the largest ipInitialization among the analyzers and the encoder, or -1 when
		/// none of them is attached. Example: main 0 and encoder 2 give 2.
		/// </summary>
		public int ipInitialization // FR_COMPONENTE 0
		{
			get
			{
				if ( main == null && secondary == null && tertiary == null && encoder == null )
					return -1;

				int ipInitTmp = -1;
				if ( main != null && main.ipInitialization > ipInitTmp )
					ipInitTmp = main.ipInitialization;
				if ( secondary != null && secondary.ipInitialization > ipInitTmp )
					ipInitTmp = secondary.ipInitialization;
				if ( tertiary != null && tertiary.ipInitialization > ipInitTmp )
					ipInitTmp = tertiary.ipInitialization;
				if ( encoder != null && encoder.ipInitialization > ipInitTmp )
					ipInitTmp = encoder.ipInitialization;
				return ipInitTmp;
			}
		}
		/// <summary>
		/// Takes the movement flag of the first reachable device among main, secondary, tertiary
		/// and encoder, and ignores the rest. Example: main unreachable, secondary reachable and
		/// still, encoder moving gives false. It is false when no device is reachable.
		/// </summary>
		public bool camMoving
		{
			get
			{
				bool mainInOk = ( main == null || main.errorComm );
				bool secondaryInOk = ( secondary == null || secondary.errorComm );
				bool tertiaryInOk = ( tertiary == null || tertiary.errorComm );
				bool encInOk = ( encoder == null || encoder.errorComm );
				if ( mainInOk && secondaryInOk && tertiaryInOk && encInOk )
					return false;

				if ( !mainInOk )
					return main.camMoving;
				if ( !secondaryInOk )
					return secondary.camMoving;
				if ( !tertiaryInOk )
					return tertiary.camMoving;
				if ( !encInOk )
					return encoder.cameraMoving;

				return false;
			}
		}

		/// <summary>
		/// True when exactly one of main and secondary has lost communication. It is false when
		/// either is missing, and tertiary is not considered.
		/// </summary>
		public bool errorCommMainXorSecondary
		{
			get
			{
				if ( secondary == null || main == null )
					return false;
				return main.errorComm ^ secondary.errorComm;
			}
		}

		/// <summary>
		/// The same exclusive-or test as above, applied to the video error flags.
		/// </summary>
		public bool errorVideoMainXorSecondary
		{
			get
			{
				if ( secondary == null || main == null )
					return false;
				return main.errorVideo ^ secondary.errorVideo;
			}
		}

		/// <summary>
		/// The three analyzer slots are filled in document order by LoadFromNode. Most accessors
		/// prefer main, then secondary, then tertiary.
		/// </summary>
		public CameraStateAna main;			// Etat de l'équipement 1 connecté à la caméra n
		public CameraStateAna secondary;	// Etat de l'équipement 2 connecté à la caméra n
		public CameraStateAna tertiary;		// Etat de l'équipement 3 connecté à la caméra n
		/// <summary>
		/// Used by primaryError for communication and video faults, by nbSeq24H, and as the
		/// productName and productVersion fallback.
		/// </summary>
		public CameraStateRec recorder;		// Etat du recorder vidéo associé à la caméra n
		public CameraStateLprMgtUnit lprMgtUnit;       // Etat de l'équipement de lecture de plaque connecté à la caméra n
		public CameraStateLpr lpr;          // Etat de l'équipement de lecture de plaque connecté à la caméra n
		public CameraStateVehicle veh;      // Etat de l'équipement Tempomètre connecté à la caméra n
		public CameraStateRadar radar;      // Etat de l'équipement Radar connecté à la caméra n
		public CameraStateClassif classif;  // Etat de l'équipement Classificateur connecté à la caméra n
		public CameraStateHazMat hazMat;    // Etat de l'équipement HazMat connecté à la caméra n
		/// <summary>
		/// The sign of its cameraOffset decides whether its faults are reported as encoder faults
		/// or IP camera faults.
		/// </summary>
		public CameraStateEnc encoder;		// Etat de l'encodeur vidéo associé à la caméra
		/// <summary>
		/// Set by every constructor that takes an id and by a completed LoadFromNode. It stays null
		/// after the parameterless constructor or when nothing could be loaded.
		/// </summary>
		public CameraRate rating;
		/// <summary>
		/// Returns the integer rate as a float, or 0 when there is no rating.
		/// </summary>
		public float GetRate()
		{
			if ( null != rating )
				return rating.rate;

			return 0f;
		}

		/// <summary>
		/// Equivalent to fctRecAvailable except for its early check on present devices, which can
		/// only return false.
		/// </summary>
		public bool HasSeq24h
		{
			get
			{
				return nbSeq24H > 0;
			}
		}


		#endregion
		#region Fonctions

		/// <summary>
		/// Leaves cameraId at 0, every equipment slot null and rating null.
		/// </summary>
		public CameraState()
		{
			// valeurs par défaut
		}

		/// <summary>
		/// A fresh instance has no rating, so this always installs a MODULO rating of cameraId % 4.
		/// Camera 7 gets 3 and camera 8 gets 0. A negative id gives a negative rate, for example -5
		/// gives -1.
		/// </summary>
		public CameraState(int cameraId)
		{
			this.cameraId = cameraId;
			if ( rating == null )
			{
				rating = new CameraRate();
				rating.rate = cameraId % 4;
				rating.type = CameraRate.TypeRate.MODULO;
			}
		}

		/// <summary>
		/// An empty or malformed string leaves the instance as the parameterless constructor would.
		/// </summary>
		public CameraState(string xmlString)
		{
			LoadFromString(xmlString);
		}

		/// <summary>
		/// A null node leaves every field at its default, rating included.
		/// </summary>
		public CameraState(XmlNode node)
		{
			LoadFromNode(node);
		}

		/// <summary>
		/// Loads first and then assigns cameraId, so the argument overrides any CameraId attribute.
		/// A fallback rating created during loading used the XML id (or 0 if that was missing), and
		/// it is kept because rating is no longer null.
		/// </summary>
		public CameraState(int cameraId, string xmlString)
		{
			LoadFromString(xmlString);
			this.cameraId = cameraId;
			if ( rating == null )
			{
				rating = new CameraRate();
				rating.rate = cameraId % 4;
				rating.type = CameraRate.TypeRate.MODULO;
			}
		}

		// Chargement de l'état à partir d'un xmlstring
		private void LoadFromString(string xmlString)
		{
			// A null or empty string is ignored. Parse errors are swallowed, leaving whatever was
			// loaded before.
			try
			{
				if ( xmlString != null && xmlString != "" )
				{
					XmlDocument xmlDoc = new XmlDocument();
					xmlDoc.LoadXml(xmlString);
					LoadFromDoc(xmlDoc);
				}
			}
			catch
			{

			}

		}

		// Chargement de l'état à partir d'un fichier xml
		public void LoadFromFile(string xmlFileName)
		{
			// A missing file or malformed XML is swallowed. The data loads onto this instance, so
			// analyzer slots that are already filled stay, and new analyzer nodes fill only the
			// empty slots.
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(xmlFileName);
				LoadFromDoc(xmlDoc);
			}
			catch ( Exception )
			{
			}
		}

		// Chargement de l'état à partir d'un document Xml
		private void LoadFromDoc( XmlDocument xmlDoc )
		{
			XmlNode nodeCameraState_Root = null;
			try 
			{
				// If the lookup throws, the root stays null and LoadFromNode returns without
				// changing anything.
				nodeCameraState_Root = xml.XML_NODE_FindFromRoot( xmlDoc, CFG_NODE_ROOT );
			}
			catch
			{
			}

			LoadFromNode(nodeCameraState_Root);
		}

		private void LoadFromNode(XmlNode rootNode)
		{
			// A null root is the normal case for a document without a CameraState element.
			if ( rootNode == null )
				return;

			// A missing or non-integer CameraId keeps the current cameraId.
			if ( rootNode.Attributes.Count > 0 )
			{
				try
				{
					cameraId = Int32.Parse( xml.XML_ATTR_Get( rootNode, CFG_ATTR_CAMERAID ) );
				}
				catch ( Exception )
				{

				}
			}

			try
			{
				XmlNodeList list = xml.XML_NODE_GetChilds( rootNode );
				foreach (XmlNode node in list)
				{
					
					// Up to three analyzer nodes fill main, secondary and tertiary in document
					// order, and any further ones are dropped. Every other child kind replaces an
					// earlier node with the same name, so the last one wins.
					if (node.Name == CameraStateAna.CFG_NODE_CAMERASTATEANA)
					{
						if ( main == null )
							main = new CameraStateAna( node );
						else
						if ( secondary == null )
							secondary = new CameraStateAna( node );
						else
						if ( tertiary == null )
							tertiary = new CameraStateAna( node );
					}
					else
					if ( node.Name == CameraStateRec.CFG_NODE_CAMERASTATEREC )
						recorder = new CameraStateRec( node );
					else
                    if ( node.Name == CameraStateEnc.CFG_NODE_CAMERASTATEENC )
						encoder = new CameraStateEnc( node );
					else
                    if ( node.Name == CameraStateLpr.CFG_NODE_CAMERASTATELPR )
						lpr = new CameraStateLpr( node );
					else
                    if ( node.Name == CameraStateLprMgtUnit.CFG_NODE_CAMERASTATELPRMGTUNIT )
						lprMgtUnit = new CameraStateLprMgtUnit( node );
					else
                    if ( node.Name == CameraStateHazMat.CFG_NODE_CAMERASTATEHAZMAT )
						hazMat = new CameraStateHazMat( node );
					else
                    if ( node.Name == CameraStateClassif.CFG_NODE_CAMERASTATECLASSIF )
						classif = new CameraStateClassif( node );
					else
                    if ( node.Name == CameraStateVehicle.CFG_NODE_CAMERASTATEVEHICLE )
						veh = new CameraStateVehicle( node );
					else
                    if ( node.Name == CameraStateRadar.CFG_NODE_CAMERASTATERADAR )
						radar = new CameraStateRadar( node );
					else
                    if ( node.Name == CameraRate.CFG_NODE_CAMRATE )
						rating = new CameraRate( node );

				}

				// Without a CameraRate child, a MODULO rating is derived from cameraId, as in the
				// id constructor. If anything in the loop throws, the remaining children and this
				// fallback are skipped.
				if ( rating == null )
				{
					rating = new CameraRate();
					rating.rate = cameraId % 4;
					rating.type = CameraRate.TypeRate.MODULO;
				}

			}
			catch
			{

			}

		}


		// Création du document Xml associé à la classe CameraState
		public XmlDocument ToXmlDoc()
		{
			// Builds a standalone CameraState document. Children are written as analyzers,
			// recorder, encoder, LPR, management unit, classifier, vehicle, HazMat, radar, rating.
			// Reading dispatches by name, so only the analyzer order matters: main is written
			// first and reloads as main.
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml( "<CameraState></CameraState>" );
			try
			{
				// A failure to add CameraId is swallowed. Exceptions from a child's ToXmlNode
				// below are not caught here and reach the caller.
				xml.AddAtributeToDocument( xmlDoc, xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_CAMERAID, cameraId ) );
			}
			catch ( Exception )
			{
			}
			if ( main != null )
				xml.AddNodeToDocument( xmlDoc, main.ToXmlNode( xmlDoc ) );
			if ( secondary != null )
				xml.AddNodeToDocument( xmlDoc, secondary.ToXmlNode( xmlDoc ) );
			if ( tertiary != null )
				xml.AddNodeToDocument( xmlDoc, tertiary.ToXmlNode( xmlDoc ) );
			if ( recorder != null )
				xml.AddNodeToDocument( xmlDoc, recorder.ToXmlNode( xmlDoc ) );
			if ( encoder != null )
				xml.AddNodeToDocument( xmlDoc, encoder.ToXmlNode( xmlDoc ) );
			if ( lpr != null )
				xml.AddNodeToDocument( xmlDoc, lpr.ToXmlNode( xmlDoc ) );
            if ( lprMgtUnit != null )
                xml.AddNodeToDocument( xmlDoc, lprMgtUnit.ToXmlNode( xmlDoc ) );
			if ( classif != null )
				xml.AddNodeToDocument( xmlDoc, classif.ToXmlNode( xmlDoc ) );
			if ( veh != null )
				xml.AddNodeToDocument( xmlDoc, veh.ToXmlNode( xmlDoc ) );
			if ( hazMat != null )
				xml.AddNodeToDocument( xmlDoc, hazMat.ToXmlNode( xmlDoc ) );
			if ( radar != null )
				xml.AddNodeToDocument( xmlDoc, radar.ToXmlNode( xmlDoc ) );
			if ( rating != null )
				xml.AddNodeToDocument( xmlDoc, rating.ToXmlNode( xmlDoc ) );
			return xmlDoc;
		}

		/// <summary>
		/// Returns the serialized document, which the string constructor can read back.
		/// </summary>
		public string ToXmlString()
		{
			XmlDocument xmlDoc = ToXmlDoc();
			return xmlDoc.InnerXml;
		}

		// Création du noeud Xml associé à la classe CameraState
		public System.Xml.XmlNode ToXmlNode( System.Xml.XmlDocument xmlDoc )
		{
			// Same attributes and child order as ToXmlDoc, but the node is created in the caller's
			// document and is not attached to it.
			XmlNode cameraState = xml.XML_NODE_Create( xmlDoc, CameraState.CFG_NODE_ROOT );

			try
			{
				xml.XML_NODE_AppendAttribute( cameraState, xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_CAMERAID, cameraId ) );
			}
			catch (Exception)
			{
			}
			
			if ( main != null )
				xml.XML_NODE_AppendChildNode( cameraState, main.ToXmlNode( xmlDoc ) );
			if ( secondary != null )
				xml.XML_NODE_AppendChildNode( cameraState, secondary.ToXmlNode( xmlDoc ) );
			if ( tertiary != null )
				xml.XML_NODE_AppendChildNode( cameraState, tertiary.ToXmlNode( xmlDoc ) );
			if ( recorder != null )
				xml.XML_NODE_AppendChildNode( cameraState, recorder.ToXmlNode( xmlDoc ) );
			if ( encoder != null )
				xml.XML_NODE_AppendChildNode( cameraState, encoder.ToXmlNode( xmlDoc ) );
			if ( lpr != null )
				xml.XML_NODE_AppendChildNode( cameraState, lpr.ToXmlNode( xmlDoc ) );
            if ( lprMgtUnit != null )
                xml.XML_NODE_AppendChildNode( cameraState, lprMgtUnit.ToXmlNode( xmlDoc ) );
			if ( classif != null )
				xml.XML_NODE_AppendChildNode( cameraState, classif.ToXmlNode( xmlDoc ) );
			if ( veh != null )
				xml.XML_NODE_AppendChildNode( cameraState, veh.ToXmlNode( xmlDoc ) );
			if ( hazMat != null )
				xml.XML_NODE_AppendChildNode( cameraState, hazMat.ToXmlNode( xmlDoc ) );
			if ( radar != null )
				xml.XML_NODE_AppendChildNode( cameraState, radar.ToXmlNode( xmlDoc ) );
			if ( rating != null )
				xml.XML_NODE_AppendChildNode( cameraState, rating.ToXmlNode( xmlDoc ) );
			return cameraState;
		}

		// Stocker les informations d'état de fonctionnement de la caméra dans un fichier sous forme d'un document Xml
		public bool ToFile(string fileName)
		{
			// Any failure, from building the document or from saving it, gives false instead of an
			// exception.
			try
			{
				XmlDocument xmlDoc = ToXmlDoc();
				xmlDoc.Save(fileName);
				return true;
			}
			catch ( Exception )
			{
				return false;
			}
		}

		/// <summary>
		/// First requires the same equipment slots to be present on both sides, then delegates to
		/// each pair's own IsSimilarTo. cameraId itself is not compared, and any exception gives
		/// false.
		/// </summary>
		public bool IsSimilarTo(CameraState cameraState)
		{
			try 
			{
				if ( cameraState == null )
					return false;

				// && binds tighter than ||. Each test therefore reads: (mine is null and theirs is
				// not) or (mine is not null and theirs is).
				if ( main == null && cameraState.main != null || main != null && cameraState.main == null )
					return false;
				if ( secondary == null && cameraState.secondary != null || secondary != null && cameraState.secondary == null )
					return false;
				if ( tertiary == null && cameraState.tertiary != null || tertiary != null && cameraState.tertiary == null )
					return false;
				if ( recorder == null && cameraState.recorder != null || recorder != null && cameraState.recorder == null )
					return false;
				if ( encoder == null && cameraState.encoder != null || encoder != null && cameraState.encoder == null )
					return false;
				if ( lpr == null && cameraState.lpr != null || lpr != null && cameraState.lpr == null )
					return false;
				if ( lprMgtUnit == null && cameraState.lprMgtUnit != null || lprMgtUnit != null && cameraState.lprMgtUnit == null )
					return false;
				if ( classif == null && cameraState.classif != null || classif != null && cameraState.classif == null )
					return false;
				if ( veh == null && cameraState.veh != null || veh != null && cameraState.veh == null )
					return false;
				if ( hazMat == null && cameraState.hazMat != null || hazMat != null && cameraState.hazMat == null )
					return false;
				if ( rating == null && cameraState.rating != null || rating != null && cameraState.rating == null )
					return false;

				// The presence checks above guarantee that both sides hold a record before each
				// pair is compared.
				if ( main != null && cameraState.main != null && !main.IsSimilarTo( cameraState.main ) ) return false;
				if ( secondary != null && cameraState.secondary != null && !secondary.IsSimilarTo( cameraState.secondary ) ) return false;
				if ( tertiary != null && cameraState.tertiary != null && !tertiary.IsSimilarTo( cameraState.tertiary ) ) return false;
				if ( recorder != null && cameraState.recorder != null && !recorder.IsSimilarTo( cameraState.recorder ) ) return false;
				if ( encoder != null && cameraState.encoder != null && !encoder.IsSimilarTo( cameraState.encoder ) ) return false;
				if ( lpr != null && cameraState.lpr != null && !lpr.IsSimilarTo( cameraState.lpr ) ) return false;
				if ( lprMgtUnit != null && cameraState.lprMgtUnit != null && !lprMgtUnit.IsSimilarTo( cameraState.lprMgtUnit ) ) return false;
				if ( classif != null && cameraState.classif != null && !classif.IsSimilarTo( cameraState.classif ) ) return false;
				if ( veh != null && cameraState.veh != null && !veh.IsSimilarTo( cameraState.veh ) ) return false;
				if ( hazMat != null && cameraState.hazMat != null && !hazMat.IsSimilarTo( cameraState.hazMat ) ) return false;
				if ( radar != null && cameraState.radar != null && !radar.IsSimilarTo( cameraState.radar ) ) return false;
				if ( rating != null && cameraState.rating != null && !rating.IsSimilarTo( cameraState.rating ) ) return false;

				return true;
			}
			catch ( Exception )
			{
				return false;
			}
		}
		/// <summary>
		/// The id constructor installs a MODULO rating first. It is replaced only when this
		/// instance has a rating, so a clone of a state without a rating still gets one.
		/// </summary>
		public CameraState GetClone()
		{
			CameraState CameraState = new CameraState( this.cameraId );

			// Each present device is copied through its own GetClone.
			if ( main != null )
				CameraState.main = this.main.GetClone();
			if ( secondary != null )
				CameraState.secondary = this.secondary.GetClone();
			if ( tertiary != null )
				CameraState.tertiary = this.tertiary.GetClone();
			if ( recorder != null )
				CameraState.recorder = this.recorder.GetClone();
			if ( encoder != null )
				CameraState.encoder = this.encoder.GetClone();
			if ( lpr != null )
				CameraState.lpr = this.lpr.GetClone();
            if ( lprMgtUnit != null )
                CameraState.lprMgtUnit = this.lprMgtUnit.GetClone();
			if ( classif != null )
				CameraState.classif = this.classif.GetClone();
			if ( veh != null )
				CameraState.veh = this.veh.GetClone();
			if ( hazMat != null )
				CameraState.hazMat = this.hazMat.GetClone();
			if ( radar != null )
				CameraState.radar = this.radar.GetClone();
			if ( rating != null )
				CameraState.rating = this.rating.GetClone();
			return CameraState;
		}

        /// <summary>
        /// Lists the names of the public properties, such as primaryError and ipAddress, found by
        /// reflection. Public fields such as main and cameraId are not properties and do not
        /// appear.
        /// </summary>
        public List<String> GetPropertiesCollection()
        {
            List<String> list = new List<String>();
            PropertyInfo[] objInfo = GetType().GetProperties();
            foreach (PropertyInfo info in objInfo)
                list.Add(info.Name);

            return list;
        }

        /// <summary>
        /// Looks up a property by name without regard to case, so "PRIMARYERROR" finds
        /// primaryError. Reading it runs the getter, so derived values are computed on demand. A
        /// null name, no match, or a property whose value is null all give null.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            if (propertyName != null)
            {
                PropertyInfo[] objInfo = GetType().GetProperties();
                foreach (PropertyInfo info in objInfo)
                {
                    if (info.Name.ToLower() == propertyName.ToLower())
                        return info.GetValue(this, null);

                }
            }

            return null;
        }

		#endregion
	};
}
