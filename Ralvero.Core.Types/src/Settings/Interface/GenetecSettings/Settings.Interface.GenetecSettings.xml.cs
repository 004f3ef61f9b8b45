/*
 * Genetec interface settings: the server connection and gateway fields, plus one entry per camera
 * that links a camera id to a Genetec logical camera and its stream options. Each camera entry
 * raises PropertyChanged from every setter, so a bound BindingList can show edits. GenetecSettings
 * goes to and from XML text through XmlSerializer. GenetecSettingsFromXmlStr rebuilds an instance
 * from text, and ToXmlString writes it back. IsSimilarTo compares two instances field by field,
 * and the camera lists position by position. GetGenetecSetting finds a camera entry by its
 * CameraId.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using static Ralvero.Core.Types.Streams.StreamSettings.StreamLiveSettings;
using System.ComponentModel;

namespace Ralvero.Core.Types.Settings.Interface.GenetecSettings
{
     /// <summary>
     /// The id properties start at -1 and Decimation starts at 1 until a value is assigned. The
     /// [Serializable] attribute and the public properties let XmlSerializer write each property as
     /// an element.
     /// </summary>
     [Serializable]
    public class GenetecCameraSettings : INotifyPropertyChanged
    {
         /// <summary>
         /// Each PROP_ constant equals its property's name and is the name sent with
         /// PropertyChanged, so listeners can test against the constant instead of a literal.
         /// </summary>
         public const string PROP_CameraId = "CameraId";
         private int _cameraId = -1;
         public int CameraId
         {
             get { return _cameraId; }
             set
             {
                 _cameraId = value;
                 NotifyPropertyChanged(PROP_CameraId);
             }
         }

         public const string PROP_GenetecLogicalCameraId = "GenetecLogicalCameraId";
         private int _genetecLogicalCameraId = -1;
         public int GenetecLogicalCameraId
         {
             get { return _genetecLogicalCameraId; }
             set
             {
                 _genetecLogicalCameraId = value;
                 NotifyPropertyChanged(PROP_GenetecLogicalCameraId);
             }
         }


         public const string PROP_Decimation = "Decimation";
         private int _decimation = 1;
         public int Decimation
         {
             get { return _decimation; }
             set
             {
                 // The value is stored before the check, so any value of 0 or less becomes 1:
                 // assigning 0 or -3 stores 1, and listeners are then notified with 1.
                 _decimation = value;
                 if (_decimation <= 0)
                     _decimation = 1;
                 NotifyPropertyChanged(PROP_Decimation);
             }
         }

         public const string PROP_StreamId = "StreamId";
         private int _streamId = -1;
         public int StreamId
         {
             get { return _streamId; }
             set
             {
                 _streamId = value;
                 NotifyPropertyChanged(PROP_StreamId);
             }
         }

         public const string PROP_StreamTransport = "StreamTransport";
         /// <summary>
         /// StreamTransport defaults to UDP. _deliveryTransport has no initializer, so it holds the
         /// enum's zero value until it is set.
         /// </summary>
         private StreamLiveRtspSettings.LOWER_TRANSPORT _streamTransport = StreamLiveRtspSettings.LOWER_TRANSPORT.UDP;
         public StreamLiveRtspSettings.LOWER_TRANSPORT StreamTransport
         {
             get { return _streamTransport; }
             set
             {
                 _streamTransport = value;
                 NotifyPropertyChanged(PROP_StreamTransport);
             }
         }

         public const string PROP_DeliveryTransport = "DeliveryTransport";
         private StreamLiveRtspSettings.DELIVERY_TRANSPORT _deliveryTransport;
         public StreamLiveRtspSettings.DELIVERY_TRANSPORT DeliveryTransport
         {
             get { return _deliveryTransport; }
             set
             {
                 _deliveryTransport = value;
                 NotifyPropertyChanged(PROP_DeliveryTransport);
             }
         }
         
         /// <summary>
         /// The event is null while nothing is subscribed, which is why NotifyPropertyChanged
         /// checks it before invoking it.
         /// </summary>
         public event PropertyChangedEventHandler PropertyChanged;
         private void NotifyPropertyChanged(String name)
         {
             if (PropertyChanged != null)
                 PropertyChanged(this, new PropertyChangedEventArgs(name));
         }

        public GenetecCameraSettings()
        {
        }

		public GenetecCameraSettings(int cameraId)
		{
            // Assigning through the property raises PropertyChanged, but nothing can have
            // subscribed during construction, so no listener receives it.
            this.CameraId = cameraId;
		}

        /// <summary>
        /// Return if camera settings are identical
        /// </summary>
        /// <param name="genetecCameraSettings"></param>
        /// <returns></returns>
        public bool IsSimilarTo(GenetecCameraSettings genetecCameraSettings)
        {
            // Returns false for a null argument, at the first property that differs, or if any
            // exception occurs. All six properties must match for the result to be true.
            try
            {
                if (genetecCameraSettings == null)
                    return false;

                if (this.CameraId != genetecCameraSettings.CameraId)
                    return false;

                if (GenetecLogicalCameraId != genetecCameraSettings.GenetecLogicalCameraId)
                        return false;

                if (StreamId != genetecCameraSettings.StreamId)
                    return false;

                if (StreamTransport != genetecCameraSettings.StreamTransport)
                    return false;

                if (DeliveryTransport != genetecCameraSettings.DeliveryTransport)
                    return false;

                if( Decimation != genetecCameraSettings.Decimation)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

    }

    /// <summary>
    /// The public fields are serialized as XML elements named after the fields. _Cameras is created
    /// inline, so a new instance starts with an empty list.
    /// </summary>
    [Serializable]
    public class GenetecSettings
	{
		public string _serverAddress;
		public string _userName;
		public string _password;
		public int     _gatewayPort;
        public string _gatewayIP;
        public bool   _useRtspAuth;
        public string _rtspAuth_User;
        public string _rtspAuth_Pwd;
		public BindingList<GenetecCameraSettings> _Cameras = new BindingList<GenetecCameraSettings>();

		public GenetecSettings()
		{
			// The string fields are set to empty strings rather than left null, so the Equals
			// calls in IsSimilarTo work on a newly built instance.
			_serverAddress = "";
			_userName = "";
			_password = "";
			_gatewayIP = "";
			_gatewayPort = 654;
            _gatewayIP = "";
            _useRtspAuth = false;
            _rtspAuth_User = "";
            _rtspAuth_Pwd = "";
		}

		public static GenetecSettings GenetecSettingsFromXmlStr(string xmlSettings)
		{
			// A null or empty string gives a default instance. Deserialize is not wrapped in try,
			// so malformed XML throws an exception to the caller.
			if ((xmlSettings == null ) || (xmlSettings == ""))
			{
				return (new GenetecSettings());            
			}

			XmlSerializer ser = new XmlSerializer(typeof(Settings.Interface.GenetecSettings.GenetecSettings));
			StringReader sr = new StringReader(xmlSettings);
			return ((GenetecSettings)ser.Deserialize(sr));
		}


		public string ToXmlString()
		{
			StringWriter sww = new StringWriter();
			// GetType() is used instead of typeof, so a derived instance is serialized with its
			// actual type.
			XmlSerializer writer =
				new XmlSerializer(this.GetType());
			writer.Serialize(sww, this);
			return sww.ToString();
		}

		/// <summary>
		/// Return if settings are identical
		/// </summary>
		/// <param name="settings"></param>
		/// <returns></returns>
		public bool IsSimilarTo(GenetecSettings settings)
		{
			// The string comparisons use string.Equals, which is ordinal and case-sensitive. A
			// null argument or a null field on this instance throws NullReferenceException, and
			// the catch turns that into false.
			try
			{
				if (!_serverAddress.Equals(settings._serverAddress))
					return false;
				
				if (!_userName.Equals(settings._userName))
					return false;

				if (!_password.Equals(settings._password))
					return false;

				if (_gatewayPort != settings._gatewayPort)
					return false;

				if (!_gatewayIP.Equals(settings._gatewayIP))
					return false;

                if (_useRtspAuth != settings._useRtspAuth)
                    return false;

                if (!_rtspAuth_User.Equals(settings._rtspAuth_User))
					return false;

				if (!_rtspAuth_Pwd.Equals(settings._rtspAuth_Pwd))
					return false;

				// The cameras are compared by index, so the same entries in a different order
				// count as different. For example, [A,B] against [B,A] compares A with B and
				// returns false.
				if (_Cameras.Count != settings._Cameras.Count)
					return false;

				for (int i = 0; i < _Cameras.Count; i++)
				{
					if (!_Cameras[i].IsSimilarTo(settings._Cameras[i]))
						return false;
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

        /// <summary>
        /// Look for the genetec setting corresponding to the camera
        /// </summary>
        /// <param name="ralveroIdCamera">camera id</param>
        /// <returns></returns>
        public GenetecCameraSettings GetGenetecSetting(int ralveroIdCamera)
        {
            // Returns the first entry whose CameraId matches and ignores any later duplicates.
            // Returns null if no entry matches.
            foreach (GenetecCameraSettings cameraSettings in _Cameras)
            {
                if (cameraSettings.CameraId == ralveroIdCamera)
                    return cameraSettings;
            }
            return null;
        }

	}
}
