/*
 * Holds the settings of one streamer: connection fields plus a BindingList of CiscoCameraSettings,
 * one per camera, with CiscoCamera as a separate name and Uid pair. Both camera types raise
 * PropertyChanged from their setters on every assignment, not only when the value changes.
 * CiscoSettings round-trips through XmlSerializer with FromXmlStr and ToXmlString.
 * CorrectFromCameraIds makes its camera list match a given set of camera ids. The IsSimilarTo
 * methods compare field by field, and CiscoSettings calls each camera's IsSimilarTo in list order.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using Ralvero.Core.Controls.Languages;
using static Ralvero.Core.Types.Streams.StreamSettings.StreamLiveSettings;
using System.Collections.Generic;

namespace Ralvero.Core.Types.Settings.Cisco
{
    /// <summary>
    /// Pairs a camera name with a Uid; its setters raise PropertyChanged on every assignment, even
    /// when the value is unchanged.
    /// </summary>
    [Serializable]
    public class CiscoCamera
    {
        public const string PROP_CameraName = "CameraName";
        public const string PROP_Uid = "Uid";

        private string _cameraName = "";
        public string CameraName
        {
            get
            {
                return this._cameraName;
            }
            set
            {
                // The field is stored before the notification, so handlers that read the property
                // see the new value.
                _cameraName = value;
                NotifyPropertyChanged(PROP_CameraName);
            }
        }
        private string _uid = "";
        public string Uid
        {
            get
            {
                return this._uid;
            }
            set
            {
                _uid = value;
                NotifyPropertyChanged(PROP_Uid);
            }
        }

        #region Constructeurs

        public CiscoCamera()
        {
        }
        /// <summary>
        /// Assigns through the setters, so notifications are raised, but no handler can be attached
        /// yet at this point.
        /// </summary>
        public CiscoCamera(string cameraName, string uid) 
        {
            this.CameraName = cameraName;
            this.Uid = uid;
        }

        #endregion
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String name)
        {
            // The null check skips raising the event when nothing has subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }



        #endregion

        #region Methodes        
        /// <summary>
        /// Two cameras are similar only when both Uid and CameraName match as strings; null gives
        /// false, and any exception is turned into false rather than thrown.
        /// </summary>
        public bool IsSimilarTo(CiscoCamera ciscoCamera)
        {
            try
            {
                if (ciscoCamera == null)
                    return false;


                if (this.Uid != ciscoCamera.Uid)
                    return false;

                if (this.CameraName != ciscoCamera.CameraName)
                    return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public override string ToString() 
        {
            // Example: name "Cam1" with Uid "A7" gives "Cam1 Uid=A7".
            return this.CameraName + " Uid=" + Uid;
        }
        #endregion
    }

    /// <summary>
    /// Parametres d'une camera du streamer Cisco
    /// </summary>
    [Serializable]
    public class CiscoCameraSettings
    {
        public const string PROP_CameraId = "CameraId";

        /// <summary>
        /// Starts at -1 until a value is given through the constructor or the setter.
        /// </summary>
        private int _cameraId = -1;
        public int CameraId
        {
            get
            {
                return this._cameraId;
            }
            set
            {
                _cameraId = value;
                NotifyPropertyChanged(PROP_CameraId);
            }
        }
        public const string PROP_CameraName = "CameraName";
        /// <summary>
        /// Starts as a CameraName built from an empty string; the CameraNameB64 setter replaces the
        /// whole object rather than changing it.
        /// </summary>
        private CameraName _cameraName = new CameraName("");
        public const string PROP_CameraNameB64 = "CameraNameB64";
        public string CameraNameB64
        {
            get
            {
                // Exposes the Base64 string held by the CameraName object; this is the form
                // XmlSerializer can write and read back, since CameraName itself has only a
                // getter.
                return this._cameraName.strCameraNameBase64;
            }
            set
            {
                this._cameraName = new CameraName(value);
                // Both names are raised because the read-only CameraName property changes together
                // with this one.
                NotifyPropertyChanged(PROP_CameraNameB64);
                NotifyPropertyChanged(PROP_CameraName);
            }
        }

        /// <summary>
        /// Getter only, so XmlSerializer skips it; changes go through CameraNameB64.
        /// </summary>
        public CameraName CameraName
        {
            get
            {
                return this._cameraName;
            }
        }
        private bool _useCameraName;
        public const string PROP_UseCameraName = "UseCameraName";
        public bool UseCameraName
        {
            get
            {
                return this._useCameraName;
            }
            set
            {
                this._useCameraName = value;
                NotifyPropertyChanged(PROP_UseCameraName);
            }
        }
        public const string PROP_Uid = "Uid";
        private string _uid = "";
        public string Uid
        {
            get
            {
                return this._uid;
            }
            set
            {
                this._uid = value;
                NotifyPropertyChanged(PROP_Uid);
            }
        }
        public const string PROP_Decimation = "Decimation";
        private int _decimation = 1;
        public int Decimation
        {
            get
            {
                return this._decimation;
            }
            set
            {
                this._decimation = value;
                // Zero and negative values are forced to 1: setting 0 or -3 stores 1, and the
                // notification is still raised.
                if (this._decimation <= 0)
                {
                    this._decimation = 1;
                }
                NotifyPropertyChanged(PROP_Decimation);
            }
        }

        public const string PROP_StreamId = "StreamId";
        private int _streamId = -1;
        public int StreamId
        {
            get
            {
                return this._streamId;
            }
            set
            {
                this._streamId = value;
                NotifyPropertyChanged(PROP_StreamId);
            }
        }

        public const string PROP_StreamTransport = "StreamTransport";
        /// <summary>
        /// Transport defaults to UDP until it is set.
        /// </summary>
        private StreamLiveRtspSettings.LOWER_TRANSPORT _streamTransport = StreamLiveRtspSettings.LOWER_TRANSPORT.UDP;
        public StreamLiveRtspSettings.LOWER_TRANSPORT StreamTransport
        {
            get
            {
                return this._streamTransport;
            }
            set
            {
                this._streamTransport = value;
                NotifyPropertyChanged(PROP_StreamTransport);
            }
        }
        #region Constructeurs

        public CiscoCameraSettings()
        {
        }
        /// <summary>
        /// Sets only CameraId through its setter; Decimation stays 1, StreamId -1 and the transport
        /// UDP.
        /// </summary>
        public CiscoCameraSettings(int cameraId) 
        {
            this.CameraId = cameraId;
        }
        #endregion
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }


        #endregion

        #region Methodes        
        /// <summary>
        /// Similar only when all seven properties match; a null argument or any exception gives
        /// false.
        /// </summary>
        public bool IsSimilarTo(CiscoCameraSettings ciscoCameraSettings)
        {
            try
            {
                if (ciscoCameraSettings == null)
                    return false;

                if (this.CameraId != ciscoCameraSettings.CameraId)
                    return false;

                if (StreamId != ciscoCameraSettings.StreamId)
                    return false;

                if (StreamTransport != ciscoCameraSettings.StreamTransport)
                    return false;

                if (this.Decimation != ciscoCameraSettings.Decimation)
                    return false;

                if (this.Uid != ciscoCameraSettings.Uid)
                    return false;

                // CameraName is compared with whatever != its type provides.
                if (this.CameraName != ciscoCameraSettings.CameraName)
                    return false;

                if (this.UseCameraName != ciscoCameraSettings.UseCameraName)
                    return false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }


    /// <summary>
    /// Classe contenant les parametres pour le streamer Cisco
    /// </summary>
    [Serializable]
    public class CiscoSettings
	{
        /// <summary>
        /// Plain public fields: XmlSerializer writes them directly, and no change notification
        /// exists for them.
        /// </summary>
        public string Ip = "127.0.0.1";
        public string User = "";
        public string Pwd = "";

		/// <summary>
		/// A BindingList raises ListChanged when entries are added or removed, which bound views
		/// can follow.
		/// </summary>
		public BindingList<CiscoCameraSettings> Cameras = new BindingList<CiscoCameraSettings>();

		#region Constructeurs
		/// <summary>
		/// Constructeur
		/// </summary>
		public CiscoSettings()
		{
		}
		#endregion

		#region Methodes

        /// <summary>
        /// Verfie et corrige les cameras utilisés pour ce streamer cisco
        /// </summary>
        /// <param name="cameraIds"></param>
        public void CorrectFromCameraIds(List<int> cameraIds)
        {
            // Only null leaves Cameras untouched; an empty list passes this check, and the second
            // pass then removes every camera.
            if (cameraIds == null)
                return;
            foreach (var c in cameraIds)
            {
                bool found = false;
                // The search also sees entries added in earlier iterations, so an id that appears
                // twice in cameraIds is added only once.
                foreach (var cam in this.Cameras)
                {
                    if (cam.CameraId == c)
                    {
                        found = true;
                    }
                }
                if (!found)
                {
                    // New entries are appended in cameraIds order, with default settings apart
                    // from their id.
                    this.Cameras.Add(new CiscoCameraSettings(c));
                }
            }
            // Second pass removes cameras whose id is not listed; i advances only when a camera is
            // kept, because RemoveAt shifts the next entry into slot i. Example: ids [1,2] with
            // cameraIds [2,3] become [1,2,3] after the first pass, then [2,3].
            int i = 0;
            while (i < this.Cameras.Count)
            {
                bool found = false;
                foreach (var c in cameraIds)
                {
                    if (c == this.Cameras[i].CameraId)
                        found = true;
                }
                if (!found)
                    this.Cameras.RemoveAt(i);
                else
                    i++;
            }
        }


        /// <summary>
        /// Creation de settings a partir d'une string xml
        /// </summary>
        /// <param name="xmlSettings">Settings en format xml</param>
        /// <returns></returns>
        public static CiscoSettings FromXmlStr(String xmlSettings)
		{
			// Null or empty input gives default settings; any other text goes to Deserialize,
			// which throws on malformed XML.
			if (xmlSettings == null || xmlSettings == "")
				return new CiscoSettings();
			XmlSerializer serializer = new XmlSerializer(typeof(CiscoSettings));
			System.IO.StringReader r = new System.IO.StringReader(xmlSettings);
			return (CiscoSettings)serializer.Deserialize(r);
		}

		/// <summary>
		/// Renvoi les settings en format xml
		/// </summary>
		/// <returns></returns>
		public string ToXmlString()
		{
			System.IO.StringWriter outStr = new StringWriter();
			// GetType serializes the runtime type of the instance.
			XmlSerializer serializer = new XmlSerializer(this.GetType());
			serializer.Serialize(outStr, this);
			return outStr.ToString();
		}

        public bool IsSimilarTo(CiscoSettings ciscoSettings)
        {
            try
            {
                if (ciscoSettings == null)
                    return false;

                if (this.Ip != ciscoSettings.Ip)
                    return false;

                if (this.User != ciscoSettings.User)
                    return false;

                if (this.Pwd != ciscoSettings.Pwd)
                    return false;

                // The count check comes before the loop so the indexing below stays in range;
                // cameras are compared by position, so the same cameras in a different order are
                // not similar.
                if (this.Cameras.Count != ciscoSettings.Cameras.Count)
                    return false;

                for (int i=0; i < this.Cameras.Count; i++)
                {
                    if (!this.Cameras[i].IsSimilarTo(ciscoSettings.Cameras[i]))
                        return false;

                }
                return true;
            }
            catch
            {
                return false;
            }
        }
		#endregion
	} //CiscoSettings
}
