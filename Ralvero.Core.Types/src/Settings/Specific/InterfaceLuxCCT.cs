/*
 * Holds the settings of a TCP interface module as public fields plus two bindable lists: one maps
 * camera ids to two instance codes, and the other maps a camera-id list string to a code.
 * XmlSerializer turns the whole object into XML and back. That same XML text drives equality,
 * since ==, != and Equals compare the serialized strings of both sides. Lookups scan the lists in
 * order and return the first match or null. The nested instance classes raise PropertyChanged on
 * every set, so views bound to the BindingLists see edits.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using Ralvero.Core.Types.Base;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Settings.Specific
{
	[Serializable]
	public class InterfaceLuxCCT
	{
		public bool Logs;

		// Port TCP de LuxCCT
		public int TcpPort = 17811;
		public int LifeTimePeriodSec = 10;
		/// <summary>
		///  Période en seconde de calcul dans les modules API: pour les mesures de CCT
		/// </summary>
		public int MeasurementPeriodSec = 60; // Période de calcul en seconde
		/// <summary>
		///  Période en seconde de calcul dans les modules API: pour le SCount des capteurs HBRAS
		/// </summary>
		public int SCountPeriodSec = 5;// Période de calcul en seconde

		public string PcPlasseName = "dT";

		/// <summary>
		/// A public read/write field, so XmlSerializer writes each CameraInstance through its
		/// public properties; the PROP_ constants and the event are not part of that XML.
		/// </summary>
		public BindingList<CameraInstance> InstanceCameras = new BindingList<CameraInstance>();

		[Serializable]
		public class CameraInstance : INotifyPropertyChanged
		{
			private int _cameraId;
			public const string PROP_CameraId = "CameraId";
			public int CameraId
			{
				get { return _cameraId; }
				// Raises the event on every assignment, even when the value is unchanged.
				set
				{
					_cameraId = value;
					this.NotifyPropertyChanged(PROP_CameraId);
				}
			}
			private string _codeSieDai = "";
			public const string PROP_CodeSieDai = "CodeSieDai";
			public string CodeSieDai
			{
				get { return _codeSieDai; }
				set
				{
					_codeSieDai = value;
					this.NotifyPropertyChanged(PROP_CodeSieDai);
				}
			}
			private string _codeSieFumee = "";
			public const string PROP_CodeSieFumee = "CodeSieFumee";
			public string CodeSieFumee
			{
				get { return _codeSieFumee; }
				set
				{
					_codeSieFumee = value;
					this.NotifyPropertyChanged(PROP_CodeSieFumee);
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


		[Serializable]
		public class MeasureInstance : INotifyPropertyChanged
		{
			private string _cameraIdList = "";

			public const string PROP_CameraIdList = "CameraIdList";
			public string CameraIdList
			{
				get { return _cameraIdList; }
				set
				{
					_cameraIdList = value;
					this.NotifyPropertyChanged(PROP_CameraIdList);
				}
			}
			/// <summary>
			/// Derived again from CameraIdList on every read, so it always follows the string, but
			/// each access parses it anew.
			/// </summary>
			public List<int> CameraIds
			{
				get { return ListTools.IntListFromString(_cameraIdList); }
			}
			private string _codeSie = "";
			public const string PROP_CodeSIE = "CodeSIE";
			public string CodeSIE
			{
				get { return _codeSie; }
				set
				{
					_codeSie = value;
					this.NotifyPropertyChanged(PROP_CodeSIE);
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
			public MeasureInstance() { }
		}

		public string CodeSIE_PcClasse = "pcclasse";

		#region CameraInstance

		public InterfaceLuxCCT() { }

		public CameraInstance GetCameraInstance(int cameraId)
		{
			foreach (CameraInstance item in InstanceCameras)
			{
				if (item.CameraId == cameraId) { return item; }
			}
			return null;
		}

		/// <summary>
		/// Returns the first measure whose id list contains the camera; if the camera appears in
		/// two lists, the earlier one in InstanceMeasures wins.
		/// </summary>
		public MeasureInstance GetMeasureInstance(int cameraId)
		{
			foreach (MeasureInstance item in InstanceMeasures)
			{
				if (item.CameraIds.Contains(cameraId)) { return item; }
			}
			return null;
		}

		public CameraInstance GetCameraInstanceFromDaiInstance(String instanceName)
		{
			foreach (CameraInstance item in InstanceCameras)
			{
				// Exact, case-sensitive comparison; the first camera with that code is returned,
				// and null if there is none.
				if (item.CodeSieDai ==  instanceName) { return item; }
			}
			return null;
		}

		public CameraInstance GetCameraInstanceFromFumeeInstance(String instanceName)
		{
			foreach (CameraInstance item in InstanceCameras)
			{
				if (item.CodeSieFumee == instanceName) { return item; }
			}
			return null;
		}

		public BindingList<MeasureInstance> InstanceMeasures = new BindingList<MeasureInstance>();
		#endregion

		#region Serialization
		#region XML Manipulation

		public static InterfaceLuxCCT FromXmlStr(string xmlSettings)
		{
			// Null or empty text gives defaults, but malformed XML makes Deserialize throw an
			// InvalidOperationException to the caller.
			if (xmlSettings == null || xmlSettings == "") { return new InterfaceLuxCCT(); }
			XmlSerializer deserializer = new XmlSerializer(typeof(InterfaceLuxCCT));
			TextReader reader = new StringReader(xmlSettings);
			return (InterfaceLuxCCT)deserializer.Deserialize(reader);
		}


		/// <summary>
		/// Any failure, including a missing file or bad XML, yields a default instance, so callers
		/// cannot tell a read error from an unconfigured file.
		/// </summary>
		public static InterfaceLuxCCT FromXmlFile(string fileName)
		{
			try
			{
				// Lit le fichier de config et le déserialise
				StreamReader inFile = new StreamReader(fileName);
				XmlSerializer deserializer = new XmlSerializer(typeof(InterfaceLuxCCT));
				var config = (InterfaceLuxCCT)deserializer.Deserialize(inFile);
				inFile.Close();
				return config;
			}
			catch
			{
				return new InterfaceLuxCCT();
			}
		}


		/// <summary>
		/// The output begins with the XML declaration that XmlSerializer writes, and it is the
		/// basis of every equality check below.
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
		/// Shows only the TCP port, e.g. "Port=17811" for a default instance.
		/// </summary>
		public override string ToString()
		{
			return "Port=" + TcpPort;
		}


		/// <summary>
		/// Two distinct objects are equal when every serialized member matches, e.g. two fresh
		/// instances compare equal; each comparison serializes both sides.
		/// </summary>
		public static bool operator ==(InterfaceLuxCCT a, InterfaceLuxCCT b)
		{
			// Arrive ici si un seul est null => Dans ce cas erreur
			if (((object)a != null) && ((object)b == null)) return false;
			if (((object)a == null) && ((object)b != null)) return false;

			// Si les deux sont null alors l'egalite est accepté
			if (((object)a == null) && ((object)b == null)) return true;

			return (a.ToXmlString() == b.ToXmlString());
		}

		public static bool operator !=(InterfaceLuxCCT a, InterfaceLuxCCT b)
		{
			if (((object)a != null) && ((object)b == null)) return true;
			if (((object)a == null) && ((object)b != null)) return true;
			if (((object)a == null) && ((object)b == null)) return false;
			return (a.ToXmlString() != b.ToXmlString());
		}

		/// <summary>
		/// A null obj throws on GetType and an object of another type fails the cast; both cases
		/// are caught and give false.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			try
			{
				if (obj.GetType() == System.DBNull.Value.GetType()) { return false; }
				return ToXmlString() == ((InterfaceLuxCCT)obj).ToXmlString();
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
