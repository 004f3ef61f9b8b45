/*
 * Holds the AVI export preferences (codec, sampling, compression, on-screen overlay layout, time
 * window around an incident, output naming) and converts them to and from XML with XmlSerializer.
 * Loading never throws: missing, empty or unreadable input gives a default instance, so callers
 * always get usable settings. Equality compares the serialized XML of two instances, so every
 * public field the serializer writes takes part in it. Per-camera file name formats override the
 * global format through GetFileNameFormat.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Ralvero.Core.Types.Streams;
using Ralvero.Core.Types.Gui;
using Ralvero.Core.Types.File;
using System.ComponentModel;

namespace Ralvero.Core.Types.Settings
{
	/// <summary>
	/// 
	/// Classe contenant toutes les préférences pour la conversion en AVI
	/// 
	/// </summary>
	[Serializable]
	public class AviConversionSettings 
	{
		/// <summary>
		/// Public fields are what XmlSerializer writes and reads; these initial values are what a
		/// new instance or any fallback instance from the loaders carries.
		/// </summary>
		public StreamCodec ConvCodec = StreamCodec.AUTO();
		public int ConvSamplingSize = 1;
		public int ConvSamplingFps  = 1;	
		public int ConvCompressionRate = 50;

		public bool OsdDate = false;
		public bool OsdTime = true;

		/// <summary>
		/// The tokens in this string are stored as they are; nothing in this class expands them.
		/// </summary>
		public string OsdText = "%D %T %A" ;
		public Align.HorzAlignement OsdDateTimeHorzAlign = Align.HorzAlignement.LEFT;
		public Align.VertAlignement OsdDateTimeVertAlign = Align.VertAlignement.TOP;

		public Align.HorzAlignement OsdTextHorzAlign = Align.HorzAlignement.LEFT;
		public Align.VertAlignement OsdTextVertAlign = Align.VertAlignement.BOTTOM;

        public bool OsdIncArrow = true;
		public SettingUserGui.EOsdStyle OsdStyle = SettingUserGui.EOsdStyle.CTADL;
		public SettingUserGui.EOsdIncidentLocation OsdIncidentLocation = SettingUserGui.EOsdIncidentLocation.BottomLeft;

		public int ConversionDurationBeforeIncSec = 30;
		public int ConversionDurationAfterIncSec = 60;

		public FileExtensions JpegFileExtension = FileExtensions.Jpg();
		public bool UseSpecificDestinationFolder = false;
		public string SpecificDestinationFolder = "";
		
		public string GlobalFileNameFormat = "";

		/// <summary>
		/// Empty by default; GetFileNameFormat falls back to GlobalFileNameFormat whenever no entry
		/// here matches the camera.
		/// </summary>
		public BindingList<CameraFileNameFormat> CameraFileNameFormats = new BindingList<CameraFileNameFormat>();

		#region serialisation des settings

		/// <summary>
		/// Construit un objet en fonction d'une chaîne xml contenant la description des préférences
		/// </summary>
		/// <param name="xmlSettings"></param>
		/// <returns></returns>
		public static AviConversionSettings FromXmlStr(string xmlSettings)
		{
			try
			{
				// Null or empty input returns defaults before any serializer is built.
				if (xmlSettings==null || xmlSettings=="")
				{
					return new AviConversionSettings();
				}
				XmlSerializer ser = new XmlSerializer(typeof(AviConversionSettings));
				StringReader r = new StringReader(xmlSettings);
				AviConversionSettings s = (AviConversionSettings)ser.Deserialize(r);
				return s;
			}
			catch 
			{
				// Malformed XML or a mismatched root element also gives defaults, so a caller
				// cannot tell corrupt settings from absent ones.
				return new AviConversionSettings();
			}
		}

		/// <summary>
		/// Construit un objet en fonction d'un fichier au format XML contenant la description des préférences
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static AviConversionSettings FromXmlFile(string fileName)
		{
			try
			{
				// A missing file is not an error; the caller simply gets defaults.
				if (System.IO.File.Exists(fileName))
				{
					StreamReader reader = new StreamReader(fileName);
					XmlSerializer ser = new XmlSerializer(typeof(AviConversionSettings));

					AviConversionSettings settings = (AviConversionSettings)ser.Deserialize(reader);
					reader.Close();
					return settings;
				}
				else
				{
					return new AviConversionSettings();
				}
			}
			catch 
			{
				return new AviConversionSettings();
			}
		}

		/// <summary>
		/// construit une chaîne xml à partir des préférences
		/// </summary>
		/// <returns></returns>
		public string ToXmlString()
		{
			StringWriter sr = new StringWriter();
			// GetType() serializes with the runtime type of the instance rather than the declared
			// one.
			XmlSerializer ser = new XmlSerializer(GetType());
			ser.Serialize (sr, this);

			return (sr.ToString()); 
		}

		/// <summary>
		/// écrit les préférences dans un fichier au format xml
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public bool ToXmlFile(string fileName)
		{
			try
			{
				// StreamWriter creates or overwrites the file; any failure, such as a bad path or
				// denied access, is reported only as false.
				TextWriter tr = new StreamWriter(fileName);
				XmlSerializer ser = new XmlSerializer(GetType());
				ser.Serialize (tr, this);
				tr.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}
		#endregion

		#region Override operators

		/// <summary>
		/// The object casts compare references, so the null checks never call this operator again.
		/// Two nulls are equal; otherwise the full XML text is compared, so two instances that
		/// differ only in OsdTime compare unequal.
		/// </summary>
		public static bool operator ==(AviConversionSettings a, AviConversionSettings b)
		{
			if ((object)a!=null && (object)b==null)
			{
				return false;
			}
			if ((object)a==null && (object)b!=null)
			{
				return false;
			}
			if ((object)a==null && (object)b==null)
			{
				return true;
			}
			return a.ToXmlString()==b.ToXmlString();
		}

		/// <summary>
		/// Mirror of operator ==, returning the opposite result for every case.
		/// </summary>
		public static bool operator !=(AviConversionSettings a, AviConversionSettings b)
		{
			if ((object)a!=null && (object)b==null)
			{
				return true;
			}
			if ((object)a==null && (object)b!=null)
			{
				return true;
			}
			if ((object)a==null && (object)b==null)
			{
				return false;
			}
			return a.ToXmlString()!=b.ToXmlString();
		}
		
		public override bool Equals(object obj)
		{
			try
			{
				// A null obj throws inside GetType and ends in the catch, and a non-matching type
				// fails the cast there too; both return false, as does DBNull.
				if (obj.GetType() == DBNull.Value.GetType())
				{
					return false;
				}
				else
				{
					return (this.ToXmlString()==((AviConversionSettings)obj).ToXmlString());
				}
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

        /// <summary>
        /// Raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        [Serializable]
        public class CameraFileNameFormat
        {
            private int _cameraId = 0;
            public int CameraId
            {
                get { return _cameraId; }
                set { _cameraId = value; NotifyPropertyChanged(PROP_CameraId); }
            }
            /// <summary>
            /// Each PROP_ constant is the property name passed in its change notification.
            /// </summary>
            public const string PROP_CameraId = "CameraId";

            private string _fileNameFormat = "";

            public string FileNameFormat
            {
                get { return _fileNameFormat; }
                set { _fileNameFormat = value; NotifyPropertyChanged(PROP_FileNameFormat); }
            }
            public const string PROP_FileNameFormat = "FileNameFormat";

            public event PropertyChangedEventHandler PropertyChanged;
            private void NotifyPropertyChanged(String name)
            {
                if(PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        /// <summary>
        /// The first entry with a matching CameraId wins. For example, with entries {1:"A"} and
        /// {1:"B"}, camera 1 gets "A" and camera 2 gets GlobalFileNameFormat.
        /// </summary>
        public string GetFileNameFormat(int cameraId)
        {
            if (CameraFileNameFormats != null)
                foreach (CameraFileNameFormat cff in CameraFileNameFormats)
                    if (cff.CameraId == cameraId)
                        return cff.FileNameFormat;

            return GlobalFileNameFormat;
        }
	}
}
