/*
 * Holds the settings of a ModBus interface module: connection fields, address numbers, two
 * bindable lists that pair camera ids with addresses, calculation periods and two Aid.IncType
 * values. XmlSerializer writes the public fields and read/write properties, and FromXmlStr and
 * FromXmlFile read them back. The operators ==, != and Equals compare the serialized XML strings
 * of both objects.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.ComponentModel;

namespace Ralvero.Core.Types.Settings.Specific
{
	[Serializable]
	public class InterfaceLuxModBus
	{
		public int ModBusId;
	
		public int TcpPort = 504;

		// Ip de modbus
		public string PrimaryIpAddress = "172.16.16.101";
		// Ip secondaire de Modbus
		public string SecondaryIpAddress = "172.16.16.102";

		public Boolean Logs = false;

		public int AddressWatchdog	= 10;
		public int AddressSCount1	= 50;
		public int AddressSCount2	= 50;

		/// <summary>
		/// These are two separate lists; a camera id may appear in both, and nothing here keeps
		/// them distinct.
		/// </summary>
		public BindingList<CameraInstance> ListCameras1 = new BindingList<CameraInstance>();
		public BindingList<CameraInstance> ListCameras2 = new BindingList<CameraInstance>();

		public int SpeedPeriodSec = 60; // Période de calcul en seconde
		public int SCountPeriodSec = 5; // Période de calcul en seconde

		/// <summary>
		/// These are serialized through their own public members, so Aid.IncType has to be usable
		/// by XmlSerializer for this object to save or load.
		/// </summary>
		public Aid.IncType IncF1 = new Aid.IncType("F1");
		public Aid.IncType IncF2 = new Aid.IncType("F2");

		[Serializable]
		public class CameraInstance : INotifyPropertyChanged
		{
			private int _cameraId;
			public const string PROP_CameraId = "CameraId";
			public int CameraId
			{
				get { return _cameraId; }
				set
				{
					_cameraId = value;
					this.NotifyPropertyChanged(PROP_CameraId);
				}
			}
			private int _address;
			public const string PROP_Address = "Address";
			public int Address
			{
				get { return _address; }
				// Raises the event on every set, even when the value is unchanged.
				set
				{
					_address = value;
					this.NotifyPropertyChanged(PROP_Address);
				}
			}

			#region events
			public event PropertyChangedEventHandler PropertyChanged;

			private void NotifyPropertyChanged(string name)
			{
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs(name));
				}
			}
			#endregion
			public CameraInstance() { }
		}

		#region Serialization
		#region XML Manipulation
		public InterfaceLuxModBus() { }

		public static InterfaceLuxModBus FromXmlStr(string xmlSettings)
		{   
			// Null or empty text gives defaults; malformed XML makes Deserialize throw an
			// InvalidOperationException.
			if (xmlSettings == null || xmlSettings == "") { return new InterfaceLuxModBus(); }
			XmlSerializer deserializer = new XmlSerializer(typeof(InterfaceLuxModBus));
			TextReader reader = new StringReader(xmlSettings);
			return (InterfaceLuxModBus)deserializer.Deserialize(reader);
		}


		/// <summary>
		/// Every failure is swallowed and defaults are returned, so a missing or unreadable file
		/// looks the same as an unconfigured one.
		/// </summary>
		public static InterfaceLuxModBus FromXmlFile(string fileName)
		{
            try
            {
				// Lit le fichier de config et le déserialise
				StreamReader inFile = new StreamReader(fileName);
				XmlSerializer deserializer = new XmlSerializer(typeof(InterfaceLuxModBus));
				var config = (InterfaceLuxModBus)deserializer.Deserialize(inFile);
				inFile.Close();
				return config;
			}
			catch
			{ 
				return new InterfaceLuxModBus();
			}
		}


		/// <summary>
		/// Two instances with equal member values serialize to equal strings, and the operators
		/// below rely on that.
		/// </summary>
		public string ToXmlString()
		{
			StringWriter writer = new StringWriter();

			XmlSerializer serializer = new XmlSerializer(this.GetType());
			serializer.Serialize(writer, this);
			return writer.ToString();
		}

        public bool ToXmlFile(string fileName)
        {

            try
            {
				TextWriter writer = new StreamWriter(fileName);
				XmlSerializer serializer = new XmlSerializer(this.GetType());
				serializer.Serialize(writer, this);
				writer.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}
        #endregion

        /// <summary>
        /// Shows only the TCP port, e.g. "Port=504" for a default instance.
        /// </summary>
        public override string ToString()
		{
			return "Port=" + TcpPort;
		}


		/// <summary>
		/// Both null counts as equal and exactly one null as unequal; otherwise each side is
		/// serialized and the strings are compared.
		/// </summary>
		public static bool operator ==(InterfaceLuxModBus a, InterfaceLuxModBus b)
		{
			// Arrive ici si un seul est null => Dans ce cas erreur
			if (((object)a != null) && ((object)b == null)) return false;
			if (((object)a == null) && ((object)b != null)) return false;

			// Si les deux sont null alors l'egalite est accepté
			if (((object)a == null) && ((object)b == null)) return true;

			return (a.ToXmlString() == b.ToXmlString());
		}

		public static bool operator !=(InterfaceLuxModBus a, InterfaceLuxModBus b)
		{
			if (((object)a != null) && ((object)b == null)) return true;
			if (((object)a == null) && ((object)b != null)) return true;
			if (((object)a == null) && ((object)b == null)) return false;
			return (a.ToXmlString() != b.ToXmlString());
		}

		/// <summary>
		/// A null obj or an object of another type throws inside the try and gives false.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			try
			{
				if (obj.GetType() == System.DBNull.Value.GetType()) { return false; }
				return ToXmlString() == ((InterfaceLuxModBus)obj).ToXmlString();
			}
			catch { return false; }
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion
	}
}
