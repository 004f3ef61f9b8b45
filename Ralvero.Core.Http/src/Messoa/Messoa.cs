/*
 * Describes a Messoa IP camera in the shared equipment model. GetIpCameraInfoG creates a
 * camera-type info record and tags it with the caller's camera id, the fixed model name "Messoa"
 * and the current UTC time. It then attaches the single video input that GetVideoInput builds.
 * That input reports no PTZ, focus or iris control and offers one H.264 stream over RTSP at the
 * path "/h264".
 */
using System;
using System.Text;


using static Ralvero.Core.Types.Equipment.EqtInfoState;
using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Streams;

namespace Ralvero.Core.Http.Messoa
{
	public class Messoa
	{
		public static EqtInfoState.EncoderVideoInput GetVideoInput( int inputIndex )
		{
			EqtInfoState.EncoderVideoInput input = new EqtInfoState.EncoderVideoInput( inputIndex );
			input.PtzCapabilities = false;
			input.FocusCapabilities = false;
			input.IrisCapabilities = false;
			input.name = "";

			StreamCodec codecH264 = new StreamCodec( "h264" );
			input.encoders.Add( new EqtInfoState.EncoderVideoInput.Encoder( codecH264, StreamProtocol.RTSP(), "/h264" ) );
			return input;

		}

		public static EqtInfoState.InfoGeneric GetIpCameraInfoG( string ip, string user, string pwd, int cameraId )
		{
			try
			{
				EqtInfoState.InfoGeneric info = new EqtInfoState.InfoGeneric( Core.Types.Equipment.EqtType.CAMERA_IP() );

				try
				{
					info.AddOrUpdateTag( EqtInfoState.Tag.CAMERAID( cameraId, EqtInfoState.Tag.Protocol.USER ) );
				} catch { throw; }

				try
				{
					info.AddOrUpdateTag( EqtInfoState.Tag.MODELNAME( "Messoa", EqtInfoState.Tag.Protocol.USER ) );
				} catch { throw; }

				try
				{
					info.AddOrUpdateTag( EqtInfoState.Tag.LASTUPDATETIMEUTC( DateTime.UtcNow, EqtInfoState.Tag.Protocol.WEB ) );
				} catch { throw; }

				info.encoderInputs.Add( GetVideoInput( -1 ) );

				return info;
			}
			catch
			{
				// Any exception while building the record ends here, so callers get null rather
				// than a partly tagged record.
				return null;
			}
		}
	}
}
