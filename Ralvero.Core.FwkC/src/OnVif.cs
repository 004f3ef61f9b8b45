using Ralvero.Core.Types.Base;
using System;
using System.Runtime.InteropServices;

namespace Ralvero.Core.FwkC
{
    /// <summary>
    /// Wraps one native ONVIF server handle. Every public call returns false when the handle is
    /// zero, except GetNewUserRecord, which passes the handle through unchecked.
    /// </summary>
    public class OnVif
    {

        /// <summary>
        /// Members are numbered from zero in declaration order and must match the native recording
        /// status values.
        /// </summary>
        public enum CT_REC_STATUS
        {
            Initiated,
            Recording,
            Stopped,
            Removing,
            Removed,
            _Unknown,
            RecStatus_Count
        };

        public enum onvif_ReceiverStatus
        {
            ReceiverStatus_NotConnected,              /*<! The receiver is not connected.*/
            ReceiverStatus_Connecting,                /*<! The receiver is connecting.*/
            ReceiverStatus_Connected,                 /*<! The receiver is connected.*/
            ReceiverStatus_Unknown					  /*<! The receiver is in an unknown state.*/
        };

        /// <summary>
        /// The explicit -1 shifts nothing: the next member is still 0, so the native values stay
        /// aligned.
        /// </summary>
        public enum onvif_StreamType
        {
            StreamType_Invalid = -1,
            StreamType_RTP_Unicast,		/*<! Stream over RTP using unicast.*/
            StreamType_RTP_Multicast,	/*<! Stream over RTP using multicast.*/
        };

        public enum onvif_TransportProtocol
        {
            TransportProtocol_Invalid = -1,
            TransportProtocol_UDP,	/*<! Stream using UDP.*/
            TransportProtocol_TCP,   /*<! Stream using TCP.*/
            TransportProtocol_RTSP,  /*<! Stream using RTSP.*/
            TransportProtocol_HTTP,  /*<! Stream using HTTP.*/
        };

        public enum onvif_VideoEncoding
        {
            VideoEncoding_Unknown = -1,
            VideoEncoding_JPEG,
            VideoEncoding_MPEG4,
            VideoEncoding_H264,
            VideoEncoding_H265,
        };

        public enum onvif_UserLevel
        {
            UserLevel_Administrator, /*<! The user have administrative rights. */
            UserLevel_Operator,      /*<! The user have operator rights.*/
            UserLevel_User,          /*<! The user have user rights.*/
            UserLevel_Anonymous,     /*<! The user have anonymous rights.*/
            UserLevel_Extended       /*<! The user have extended rights. */
        };

        /// <summary>
        /// Laid out sequentially for StructureToPtr. Each string is an inline ANSI buffer of
        /// SizeConst bytes, and longer text is cut to fit with a terminating null.
        /// </summary>
        public struct DEVICEINFORMATION
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string manufacture; /*<! Manufacture name.*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string model;			/*<! Model name.*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string firmwareVersion;/*<! Firmware version.*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string serielNumber;		  /*<! Serial number.*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string hardwareId;			  /*<! Hardware ID.*/
        };

        /// <summary>
        /// Passed by ref to ONVIF_SetUser, so field order and buffer sizes must match the native
        /// user record.
        /// </summary>
        public struct ONVIF_USER
        {
            public int fixedc;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string userName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string passWord;
            public onvif_UserLevel userLevel;
        };

        /// <summary>
        /// Field order, buffer sizes and the two raw time pointers must match the native record
        /// exactly, because it is passed by ref.
        /// </summary>
        public struct RECORDINGINFORMATION
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string recordingToken;  /*<! The RecordingToken shall uniquely reference a specific recording.*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string src_sourceID;			/*<! URI identifying the source of the recording.*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string src_name;			   /*<! Informative friendly name of the source that can be virtually anything.*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string src_location;		  /*<! Informative description of the physical location of the source*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string src_description;     /*<! Informative description of the source */
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string src_Address;        /*<! URI provided by the service supplying data to be recorded */
            /// <summary>
            /// Native pointers to time values. They may be zero when there are no recordings, so
            /// check before reading.
            /// </summary>
            public IntPtr pEarliestRecording;  /*<! Point in time of the earliest available recording stored by the device. This parameter may be NULL if there are no recordings present.*/
            public IntPtr pLatestRecording;   /*!< Point in time of the most recent recording stored by the device. This parameter may be NULL if there are no recordings present. */
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string content;        /*<! Optional informative description of the source */
            public CT_REC_STATUS recordingStatus; /*<! Indicates whether or not there is an ongoing recording. */
            public int maximumRetentionTime; /*<! Maximum time of retention for data in this recording.*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 300)]
            public string ct_playback_url; /*<! Contains the playback URL for getting data in the recording.*/
            public int trc_video_width;		   /*<! Width of the video track */
            public int trc_video_height;	   /*<! Height of the video track */
            public onvif_VideoEncoding trc_video_encoding; /*<! Video encoding of the video track */
            public float trc_video_framerate; /*<! Frame rate of the video track.*/
        };

        public struct RECEIVERINFORMATION
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string receiverToken; /*<! Unique identifier of the receiver.*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 300)]
            public string receiverMediaUri;   /*<! Media streaming endpoint.*/
            public onvif_StreamType receiverStreamType;    /*<! Media streaming protocol.*/
            public onvif_TransportProtocol receiverTransport;  /*<! Media transport protocol */
            public onvif_ReceiverStatus receiverStatus;    /*<! Receiver state */
        };

        /// <summary>
        /// Copied into unmanaged memory by SetCameraProfile. Both URLs are inline 512-byte ANSI
        /// buffers.
        /// </summary>
        public struct CAMERAPROFILE
        {
            public int CameraId;
            public int StreamResolutionW;
            public int StreamResolutionH;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string StreamUrl;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string snapshotUrl;

        };

        /// <summary>
        /// Matches the SizeConst of the URL buffers in CAMERAPROFILE.
        /// </summary>
        const int MaxUrlSize = 512;

        [DllImport("OnvifServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ONVIF_Open(int port, int cameraCount);
        
        [DllImport("OnvifServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ONVIF_OpenEx(int port, int cameraCount, bool useAuthentification);

        [DllImport("OnvifServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int ONVIF_SetCameraProfile(IntPtr hOnvif, int camera, IntPtr profile);

        [DllImport("OnvifServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int ONVIF_Close(IntPtr hOnvif);

        [DllImport("OnvifServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int ONVIF_SetDeviceInformation(IntPtr hOnvif, IntPtr pDeviceInformation);

        [DllImport("OnvifServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int ONVIF_SetUser(IntPtr hOnvif, ref ONVIF_USER user);

        [DllImport("OnvifServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int ONVIF_UpdateRecording(IntPtr hOnvif, ref RECORDINGINFORMATION recInfo);

        [DllImport("OnvifServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int ONVIF_SetNbReceiversMax(IntPtr hOnvif, int nbReceiversMax);

        [DllImport("OnvifServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int ONVIF_UpdateReceiver(IntPtr hOnvif, ref RECEIVERINFORMATION receiverInfo);

        [DllImport("OnvifServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int ONVIF_SetRecordingSummary(IntPtr hOnvif, int nbRecordings, IntPtr dataFrom, IntPtr dataUntil);

        [DllImport("OnvifServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int ONVIF_GetNewUserRecord(IntPtr hOnvif, out int cameraId, IntPtr timeInc);


        private IntPtr _hOnVif = IntPtr.Zero;

        /// <summary>
        /// Opens the server. If the open fails, the handle stays zero and every later call returns
        /// false.
        /// </summary>
        public OnVif(int port, int cameraCount, ref DEVICEINFORMATION deviceInformation, bool useAuthentification)
        {

            _hOnVif = ONVIF_OpenEx(port, cameraCount, useAuthentification);
            if (_hOnVif != IntPtr.Zero)
            {

                // The native call takes a pointer, so the struct is copied into unmanaged memory
                // and freed right after the call.
                IntPtr pDeviceInformation = Marshal.AllocHGlobal(Marshal.SizeOf(deviceInformation));
                Marshal.StructureToPtr(deviceInformation, pDeviceInformation, false);

                // The return code is ignored, so a rejected device description goes unnoticed.
                ONVIF_SetDeviceInformation(_hOnVif, pDeviceInformation);
                Marshal.FreeHGlobal(pDeviceInformation);

            }
        }

        /// <summary>
        /// Returns true whenever the handle is open, whatever the native call returns.
        /// </summary>
        public bool SetUser(ref ONVIF_USER user)
        {
            if (_hOnVif == IntPtr.Zero)
            {
                return false;
            }
            ONVIF_SetUser(_hOnVif, ref user);
            return true;
        }

        public bool SetCameraProfile(int camera ,CAMERAPROFILE cameraProfile)
        {
            if (_hOnVif == IntPtr.Zero) return false;
            // The profile is copied to unmanaged memory for the call only and freed afterwards. A
            // native result of 1 means success.
            IntPtr profile = Marshal.AllocHGlobal(Marshal.SizeOf(cameraProfile));
            Marshal.StructureToPtr(cameraProfile, profile, false);
            bool ret = (ONVIF_SetCameraProfile(_hOnVif, camera, profile) == 1);
            Marshal.FreeHGlobal(profile);
            return ret;
        }


        public bool SetRecordingSummary(int nbRecordings, DateTime dataFrom, DateTime dataUntil)
        {
            if (_hOnVif == IntPtr.Zero)
            {
                return false;
            }

            // Seven ints make up one CT_TIME value, so with 4-byte ints each buffer is 28 bytes.
            IntPtr dataTime1 = ApiTypes.DateTimeToCT_Time(dataFrom);
            IntPtr dataTime2 = ApiTypes.DateTimeToCT_Time(dataUntil);

            // The native result counts as success only when it equals 1.
            bool ret = (ONVIF_SetRecordingSummary(_hOnVif, nbRecordings, dataTime1, dataTime2) == 1);

            // Frees the pointers that DateTimeToCT_Time returned.
            Marshal.FreeHGlobal(dataTime1);
            Marshal.FreeHGlobal(dataTime2);

            return ret;
        }

        /// <summary>
        /// Only reports whether the handle is open. Nothing is sent to the native side.
        /// </summary>
        public bool UpdateNumberOfRecordings(int nbRecordings)
        {
            if (_hOnVif == IntPtr.Zero)
            {
                return false;
            }
            return true;
        }

        public bool UpdateRecording(ref RECORDINGINFORMATION recInfo)
        {
            if (_hOnVif == IntPtr.Zero)
            {
                return false;
            }
            // The native result counts as success only when it equals 1, as in the other update
            // calls.
            return (ONVIF_UpdateRecording(_hOnVif, ref recInfo) == 1);
        }

        public bool SetNbReceiversMax(int nbReceiversMax)
        {
            if (_hOnVif == IntPtr.Zero)
            {
                return false;
            }
            return (ONVIF_SetNbReceiversMax(_hOnVif, nbReceiversMax) == 1);
        }

        public bool UpdateReceiver(ref RECEIVERINFORMATION receiverInfo)
        {
            if (_hOnVif == IntPtr.Zero)
            {
                return false;
            }
            return (ONVIF_UpdateReceiver(_hOnVif, ref receiverInfo) == 1);
        }

        /// <summary>
        /// On failure, cameraId is -1 and timeInc is the current local time, so callers must check
        /// the return value before using either.
        /// </summary>
        public bool GetNewUserRecord(out int cameraId, out  DateTime timeInc)
        {
            int sizeCT_TIME = 7 * 4;	 /* There are 7 'int' in the CT_TIME struct*/
            // The native side fills this 28-byte buffer, which is freed on both paths.
            IntPtr ptimeInc = Marshal.AllocHGlobal(sizeCT_TIME);
            if (ONVIF_GetNewUserRecord(_hOnVif, out cameraId, ptimeInc) == 1)
            {
                timeInc = ApiTypes.CT_TimeToDateTime(ptimeInc);
                Marshal.FreeHGlobal(ptimeInc);
                return true;
            }
            Marshal.FreeHGlobal(ptimeInc);
            cameraId = -1;
            timeInc = DateTime.Now;
            return false;
        }

        /// <summary>
        /// Safe to call twice: the handle is cleared after the close, so a second call does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            if (_hOnVif != IntPtr.Zero)
            {
                ONVIF_Close(_hOnVif);
                _hOnVif = IntPtr.Zero;
            }
        }


    }
}
