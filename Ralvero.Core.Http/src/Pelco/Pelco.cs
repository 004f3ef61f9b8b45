/*
 * Describes a Pelco IP camera in the shared equipment model. The record is built the same way for
 * both models and always carries the model name "Pelco". The model argument only decides the
 * control flags: SPECTRA gets PTZ, focus and iris capabilities, and SAARIX gets none. Each input
 * offers two H.264 RTSP streams, "/stream1" and "/stream2".
 */
using System;
using System.Text;


using static Ralvero.Core.Types.Equipment.EqtInfoState;
using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Streams;

namespace Ralvero.Core.Http.Pelco
{
	public class Pelco
	{
		public enum PelcoModel
		{
			SAARIX,
			SPECTRA
		}

		public static EqtInfoState.InfoGeneric GetIpCameraInfoG( string ip, string user, string pwd, Pelco.PelcoModel model, int cameraId )
		{
			try
			{
                EqtInfoState.InfoGeneric info = new EqtInfoState.InfoGeneric( Core.Types.Equipment.EqtType.CAMERA_IP());

				try
				{
					info.AddOrUpdateTag( EqtInfoState.Tag.CAMERAID( cameraId, EqtInfoState.Tag.Protocol.USER ) );
				} catch { throw; }

				try
				{
					info.AddOrUpdateTag( EqtInfoState.Tag.MODELNAME( "Pelco", EqtInfoState.Tag.Protocol.USER ) );
				} catch { throw; }

				try
				{
					info.AddOrUpdateTag( EqtInfoState.Tag.LASTUPDATETIMEUTC( DateTime.UtcNow, EqtInfoState.Tag.Protocol.WEB ) );
				} catch { throw; }

				info.encoderInputs.Add( GetVideoInput( -1, model ) );                

				return info;
			}
			catch
			{
				return null;
			}
		}

		public static EqtInfoState.EncoderVideoInput GetVideoInput( int inputIndex, Pelco.PelcoModel model )
		{
			EqtInfoState.EncoderVideoInput input = new EqtInfoState.EncoderVideoInput( inputIndex );
			input.PtzCapabilities = ( model == PelcoModel.SPECTRA );
			input.FocusCapabilities = ( model == PelcoModel.SPECTRA );
            input.IrisCapabilities = ( model == PelcoModel.SPECTRA );

			input.name = "";

			StreamCodec codecH264 = new StreamCodec( "h264" );
			// Both encoders share the same StreamCodec instance and differ only in stream path.
			input.encoders.Add( new EqtInfoState.EncoderVideoInput.Encoder( codecH264, StreamProtocol.RTSP(), "/stream1" ) );
			input.encoders.Add( new EqtInfoState.EncoderVideoInput.Encoder( codecH264, StreamProtocol.RTSP(), "/stream2" ) );

			return input;
		}
	}
}
