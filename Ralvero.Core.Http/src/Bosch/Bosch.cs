/*
 * Builds fixed Bosch equipment descriptions without contacting the device. Each description
 * carries model and timestamp tags plus video inputs, and each input gets two H.264 RTSP encoders
 * and SNMP alarm entries. GetIpCameraInfoG adds one input with index -1, and GetEncoderInfoG adds
 * four inputs with indices 0 to 3. Both go through GetVideoInput, which calls GetSnmpCapabilities.
 * Any exception while building the info makes either entry method return null instead of a partial
 * object.
 */
using System;
using System.Text;
using Ralvero.Core.Types.Streams;

namespace Ralvero.Core.Http.Bosch
{
    public class Bosch
    {
        /// <summary>
        /// Builds two MIB entries that differ only in their table prefix. Each ends in a 1-based
        /// input number and is matched against the value "1".
        /// </summary>
        public static Ralvero.Core.Types.Equipment.EqtInfoState.EncoderVideoInput.SnmpCapabilities GetSnmpCapabilities(int inputIndex)
        {
            Ralvero.Core.Types.Equipment.EqtInfoState.EncoderVideoInput.SnmpCapability tecVideo = new Ralvero.Core.Types.Equipment.EqtInfoState.EncoderVideoInput.SnmpCapability();
            // The suffix is the input index plus one, so index 2 yields ".3". A negative index
            // falls back to ".1", the same entry as index 0.
            if (inputIndex >= 0)
                tecVideo.snmpMibEntry = "1.3.6.1.4.1.3967.1.3.1.1.1." + (inputIndex + 1).ToString();
            else
                tecVideo.snmpMibEntry = "1.3.6.1.4.1.3967.1.3.1.1.1.1";
            tecVideo.snmpMibValue = "1"; // 1 si erreur
            Ralvero.Core.Types.Equipment.EqtInfoState.EncoderVideoInput.SnmpCapability tecMvt = new Ralvero.Core.Types.Equipment.EqtInfoState.EncoderVideoInput.SnmpCapability();
            // Uses the same 1-based suffix rule as the video-error entry above.
            if (inputIndex >= 0)
                tecMvt.snmpMibEntry = "1.3.6.1.4.1.3967.1.3.2.1.1." + (inputIndex + 1).ToString();
            else
                tecMvt.snmpMibEntry = "1.3.6.1.4.1.3967.1.3.2.1.1.1";
            tecMvt.snmpMibValue = "1"; // 1 si mouvement

           

            // Only videoError and movement are set here; commonDetection is left at its default.
            return new Ralvero.Core.Types.Equipment.EqtInfoState.EncoderVideoInput.SnmpCapabilities
            {
                snmpSupport = Ralvero.Core.Types.Equipment.EqtInfoState.EncoderVideoInput.SnmpCapabilities.SnmpSupport.yes,
                videoError = tecVideo,
                movement = tecMvt,
                // commonDetection n'existe pas chez Bosch
            };
        }

        /// <summary>
        /// Creates an input with no PTZ, focus or iris control and an empty name. It gets two RTSP
        /// streams and the SNMP entries for the same index.
        /// </summary>
        public static Ralvero.Core.Types.Equipment.EqtInfoState.EncoderVideoInput GetVideoInput(int inputIndex)
        {
            Ralvero.Core.Types.Equipment.EqtInfoState.EncoderVideoInput videoInput = new Ralvero.Core.Types.Equipment.EqtInfoState.EncoderVideoInput(inputIndex);

            videoInput.PtzCapabilities = false;
            videoInput.FocusCapabilities = false;
            videoInput.IrisCapabilities = false;

            videoInput.name = "";

            string encodingType = "h264";
            // Both encoders below share this one StreamCodec instance.
            Ralvero.Core.Types.Streams.StreamCodec streamCodec = new Ralvero.Core.Types.Streams.StreamCodec(encodingType);
            // The two encoders differ only in their path, "/?inst=1" and "/?inst=2", and are added
            // in that order.
            videoInput.encoders.Add(new Types.Equipment.EqtInfoState.EncoderVideoInput.Encoder(streamCodec, Types.Streams.StreamProtocol.RTSP(), "/?inst=1"));
            videoInput.encoders.Add(new Types.Equipment.EqtInfoState.EncoderVideoInput.Encoder(streamCodec, Types.Streams.StreamProtocol.RTSP(), "/?inst=2"));

            videoInput.snmpCapabilities = GetSnmpCapabilities(inputIndex);

            return videoInput;
        }
        
        /// <summary>
        /// Returns camera info with camera ID, model name and UTC timestamp tags, or null if any
        /// step throws.
        /// </summary>
        public static Ralvero.Core.Types.Equipment.EqtInfoState.InfoGeneric GetIpCameraInfoG(string ip, string user, string pwd, int cameraId)
        {
            try
            {
                Ralvero.Core.Types.Equipment.EqtInfoState.InfoGeneric info = new Ralvero.Core.Types.Equipment.EqtInfoState.InfoGeneric(Types.Equipment.EqtType.CAMERA_IP());

                try
                {
                    info.AddOrUpdateTag(Ralvero.Core.Types.Equipment.EqtInfoState.Tag.CAMERAID(cameraId, Ralvero.Core.Types.Equipment.EqtInfoState.Tag.Protocol.dynamic));
                }
                catch { throw; }

                try
                {
                    info.AddOrUpdateTag(Ralvero.Core.Types.Equipment.EqtInfoState.Tag.MODELNAME("Bosch", Ralvero.Core.Types.Equipment.EqtInfoState.Tag.Protocol.dynamic));
                }
                catch { throw; }

                try
                {
                    info.AddOrUpdateTag(Ralvero.Core.Types.Equipment.EqtInfoState.Tag.LASTUPDATETIMEUTC(DateTime.UtcNow, Ralvero.Core.Types.Equipment.EqtInfoState.Tag.Protocol.fixedknowledge));
                }
                catch { throw; }

                // Index -1 makes GetSnmpCapabilities use the ".1" suffix for the single camera
                // input.
                info.encoderInputs.Add(GetVideoInput(-1));

                return info;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns encoder info with model, timestamp and input-count tags and four video inputs,
        /// or null if any step throws. Unlike the camera path, no camera ID tag is set.
        /// </summary>
        public static Ralvero.Core.Types.Equipment.EqtInfoState.InfoGeneric GetEncoderInfoG(string ip, string user, string pwd)
        {
            try
            {
                Ralvero.Core.Types.Equipment.EqtInfoState.InfoGeneric info = new Ralvero.Core.Types.Equipment.EqtInfoState.InfoGeneric(Types.Equipment.EqtType.ENCODER());

                try
                {
                    info.AddOrUpdateTag(Ralvero.Core.Types.Equipment.EqtInfoState.Tag.MODELNAME("Bosch", Ralvero.Core.Types.Equipment.EqtInfoState.Tag.Protocol.dynamic));
                }
                catch { throw; }

                try
                {
                    info.AddOrUpdateTag(Ralvero.Core.Types.Equipment.EqtInfoState.Tag.LASTUPDATETIMEUTC(DateTime.UtcNow, Ralvero.Core.Types.Equipment.EqtInfoState.Tag.Protocol.fixedknowledge));
                }
                catch { throw; }

                // This one value is both written as the INPUTSNB tag and used as the loop bound,
                // so the tag always matches the number of inputs added.
                int inputsNb = 4;

                try
                {
                    info.AddOrUpdateTag(Ralvero.Core.Types.Equipment.EqtInfoState.Tag.INPUTSNB(inputsNb, Ralvero.Core.Types.Equipment.EqtInfoState.Tag.Protocol.fixedknowledge));
                }
                catch { throw; }

                // Indices run from 0 to 3, giving SNMP suffixes ".1" to ".4".
                for (int inputIndex = 0; inputIndex < inputsNb; inputIndex++)
                    info.encoderInputs.Add(GetVideoInput(inputIndex));                

                return info;
            }
            catch
            {
                return null;
            }
        }
    }
}
