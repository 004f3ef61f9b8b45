/*
 * Wraps one value of a protected enum that names a device category, exposes a lowercase pattern
 * for matching service names, and provides value equality and XML read and write of the enum name.
 * Instances come from the static factories, the string constructor or GetCollection. A name that
 * matches no category falls back to EDeviceType_COUNT, which serves as the unknown type, with an
 * empty Pattern and an empty ToString. Equality and hashing depend only on the wrapped enum value.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Ralvero.Core.Discovery.Types
{
	/// <summary>
	/// Represents the available device type (catgorie) exposing services
	/// </summary>
	public class DeviceType : IXmlSerializable
	{
		 /// <summary>
		 /// Values run from 0 to 5; EDeviceType_COUNT ends the loops below and also serves as the
		 /// unknown type.
		 /// </summary>
		 protected enum EDeviceType { XCam = 0, XCom, VideoTrak, TelvonexCam, Media, EDeviceType_COUNT }

		private static readonly string TELVONEX_HOSTNAME = "telvonex";
		private static readonly string XCAM_HOSTNAME = "xcam";
		private static readonly string VIDEOTRAK_HOSTNAME = "videotrak";
		private static readonly string XCOM_HOSTNAME = "xcom";

        #region public method

        /// <summary>
        /// Returns every known device type
        /// </summary>
        /// <returns></returns>
        public static List<DeviceType> GetCollection()
		{
			List<DeviceType> allCat = new List<DeviceType>();
			// Stops before EDeviceType_COUNT, so the list holds five entries, XCam through Media,
			// and no unknown type.
			for (EDeviceType Cat = EDeviceType.XCam; Cat < EDeviceType.EDeviceType_COUNT; Cat++)
				allCat.Add(new DeviceType(Cat));
			return allCat;
		}

        /// <summary>
        /// Returns a XCam device type
        /// </summary>
        /// <returns></returns>
        static public DeviceType XCAM()
        {
            // The enum name goes back through the string constructor, and "XCam" matches exactly,
            // so the result wraps XCam.
            return new DeviceType(EDeviceType.XCam.ToString());
        }

        /// <summary>
        /// Returns a XCom device type
        /// </summary>
        /// <returns></returns>
        static public DeviceType XCOM()
        {
            return new DeviceType(EDeviceType.XCom.ToString());
        }

        /// <summary>
        /// Returns a VideoTrak device type
        /// </summary>
        /// <returns></returns>
        static public DeviceType VIDEOTRAK()
        {
            return new DeviceType(EDeviceType.VideoTrak.ToString());
        }

        /// <summary>
        /// Returns a TelvonexCam device type
        /// </summary>
        /// <returns></returns>
        static public DeviceType AXISCAM()
        {
            return new DeviceType(EDeviceType.TelvonexCam.ToString());
        }

        /// <summary>
        /// Returns a Media device type
        /// </summary>
        /// <returns></returns>
        static public DeviceType MEDIA()
        {
            return new DeviceType(EDeviceType.Media.ToString());
        }

        /// <summary>
        /// Returns an unknown device type
        /// </summary>
        /// <returns></returns>
        static public DeviceType UNKNOWN()
        {
            // The string constructor's loop never tries EDeviceType_COUNT, so this name reaches
            // the fallback and yields the unknown type.
            return new DeviceType(EDeviceType.EDeviceType_COUNT.ToString());
        }

        #endregion

        public string Pattern
        {
			get
            {
				switch (_deviceType)
                {
					case EDeviceType.TelvonexCam:
						return TELVONEX_HOSTNAME;

					case EDeviceType.VideoTrak:
						return VIDEOTRAK_HOSTNAME;
					case EDeviceType.XCom:
						return XCOM_HOSTNAME;
					case EDeviceType.XCam:
						return XCAM_HOSTNAME;
					// Media and the unknown type have no pattern and get an empty string.
					default:
						return "";
				}
			}
		}

		public static bool operator==(DeviceType a, DeviceType b)
        {
            // The casts to object make these null checks compare references instead of recursing
            // into this operator.
            if ((object)a != null && (object)b == null) return false;
            if ((object)a == null && (object)b != null) return false;
            if ((object)a == null && (object)b == null) return true;
            return a._deviceType == b._deviceType;
        }

        public static bool operator!=(DeviceType a, DeviceType b)
        {
            if ((object)a != null && (object)b == null) return true;
            if ((object)a == null && (object)b != null) return true;
            if ((object)a == null && (object)b == null) return false;
            return a._deviceType != b._deviceType;
        }

        public override bool Equals(object obj)
        {
            try
            {
                // An object of another type makes the cast below throw, and the catch turns that
                // into false.
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    return false;
                return _deviceType == ((DeviceType)obj)._deviceType;
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Equal instances wrap the same enum value, so they share this hash, for example 3 for
            // TelvonexCam.
            return (int)_deviceType;
        }

        #region private method

        /// <summary>
        /// Leaves _deviceType at its default of 0, so a parameterless instance is XCam until
        /// ReadXml sets it.
        /// </summary>
        public DeviceType()
        {
        }

        /// <summary>
        /// Constructor of the category
        /// </summary>
        /// <param name="eCat">camera type is derived from this type</param>
        private DeviceType(EDeviceType eCat)
        {
            _deviceType = eCat;
        }

        /// <summary>
        /// Builds the device type from its name
        /// </summary>
        /// <param name="str">Name of the device type</param>
        public DeviceType(string str)
        {
            try
            {
                // The comparison against the enum names is case sensitive, so "XCam" matches but
                // "xcam" falls through to the unknown type; a null string throws inside the try
                // and also ends up unknown.
                for (EDeviceType Cat = EDeviceType.XCam; Cat < EDeviceType.EDeviceType_COUNT; Cat++)
                {
                    if (str.CompareTo(Cat.ToString()) == 0)
                    {
                        _deviceType = Cat;
                        return;
                    }
                }
                _deviceType = EDeviceType.EDeviceType_COUNT;
            }
            catch
            {
                _deviceType = EDeviceType.EDeviceType_COUNT;
            }
        }

        /// <summary>
        /// Serialize the device type
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (_deviceType == EDeviceType.EDeviceType_COUNT)
                return "";
            else
                return _deviceType.ToString();
        }


        #endregion private method

        private EDeviceType _deviceType;

		#region IXmlSerializable

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void WriteXml(XmlWriter writer)
		{
			// Writes the raw enum name, so the unknown type is written as EDeviceType_COUNT rather
			// than the empty string that ToString returns.
			writer.WriteString(_deviceType.ToString());
		}

		public void ReadXml(XmlReader reader)
		{
			bool found = false;
			string str = reader.ReadString();
			// The loop skips EDeviceType_COUNT, so reading that name back leaves found false, and
			// the fallback restores the unknown type.
			for (EDeviceType Cat = EDeviceType.XCam; Cat < EDeviceType.EDeviceType_COUNT; Cat++)
			{
				if (str.CompareTo(Cat.ToString()) == 0)
				{
					_deviceType = Cat;
					found = true;
				}
			}
			if (!found)
				_deviceType = EDeviceType.EDeviceType_COUNT;

			// Consumes the closing tag after the text so the caller's reader moves past this
			// element.
			reader.ReadEndElement();
		}

		#endregion IXmlSerializable
	}
}
