/*
 * Holds a filter configuration and saves it to, or reads it from, XML text or a file through
 * XmlSerializer: a server endpoint, camera ids, IncTypes entries, per-image detection settings, a
 * simulation camera and bounding-box margins. FromXmlStr never throws; empty or unreadable input
 * gives a default instance. Two filters are compared by their serialized XML text, so every
 * serialized public field and list entry takes part, in order.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using Ralvero.Core.Types.Base.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using static Ralvero.Core.Types.Xml.Images;

namespace Ralvero.Core.Types.Settings
{
	[Serializable]
	public class DlFilter
	{
        public int AllowedNumberOfDefects = 0;

		/// <summary>
		/// Builds a new list from CameraIdList on every read, so adding to the returned list never
		/// changes the filter. For example, two CameraId entries give a fresh list holding their
		/// two cameraId values.
		/// </summary>
		public List<int> CameraIds { get
			{
                List<int> lstCameraIds = new List<int>();
                foreach(CameraId camId in CameraIdList )
                    lstCameraIds.Add( camId.cameraId );
                return lstCameraIds; 
            } }

        //
        //  Attributes
        //
        public string DlServerIp = "127.0.0.1";
        public int DlServerPort = 8085;
		public List<CameraId> CameraIdList = new List<CameraId>();
		public List<Aid.IncType> IncTypes = new List<Aid.IncType>();
        /// <summary>
        /// Maps an image type to a list position by its offset from EImgType.DlConfirmation1. A
        /// type two steps past DlConfirmation1 returns Images[2] when Images has at least three
        /// entries. A type before DlConfirmation1, or one whose offset reaches Images.Count,
        /// returns null, so callers must check for null.
        /// </summary>
        public DlImageSettings GetDlImageSettings( EImgType imgType )
        {
            for ( int i=0; i < Images.Count; i++ )
                if ( (int)EImgType.DlConfirmation1 + i == (int)imgType )
                    return Images[i];
            return null;
        }

		///
		/// Constructor
		///
		public DlFilter()
		{ 
		}


		/// <summary>
		/// Serializes the runtime type, so a derived instance writes its own elements; the equality
		/// members compare these strings.
		/// </summary>
		public string ToXmlString()
		{
			StringWriter sw = new StringWriter();
			XmlSerializer xs = new XmlSerializer( this.GetType() );
			xs.Serialize( sw, this );

			return sw.ToString();
		}

		/// <summary>
		/// Creates or overwrites the file; any failure, from opening the file through
		/// serialization, is reported only as false.
		/// </summary>
		public bool ToXmlFile(string fileName)
		{
			try
			{
				TextWriter writer = new StreamWriter(fileName);
				XmlSerializer serializer = new XmlSerializer(this.GetType());
				serializer.Serialize( writer, this );
				writer.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}

		static public DlFilter FromXmlStr(string xmlSettings)
		{
			try
			{
                // Null, empty and malformed input all give a default instance, so a caller cannot
                // tell a parse failure from an empty setting.
                if (xmlSettings == null || xmlSettings == "")
				{
					return new DlFilter();
				}

				XmlSerializer mySerializer = new XmlSerializer(typeof (DlFilter) );
				StringReader myXmlReader =new StringReader( xmlSettings );
				return (DlFilter)mySerializer.Deserialize(myXmlReader);
			} 
			catch
			{
                return new DlFilter();
			}
		}

		//
		//  Operators
		//
		public static bool operator ==(DlFilter a, DlFilter b)
		{
			// The null checks cast to object so they do not call this operator again. Two non-null
			// filters are equal only when their serialized XML matches exactly, list order
			// included.
			if( ((object)a != null) && ((object)b == null) )
				return false; // one is null

			if( ((object)a == null) && ((object)b != null) )
				return false; // one is null

			if( ((object)a == null) && ((object)b == null) )
				return true; // both are null

			// else test both values
			return ( a.ToXmlString() == b.ToXmlString() );
		}

		
		public static bool operator !=(DlFilter a, DlFilter b)
		{
			if( ((object)a != null) && ((object)b == null) )
				return true; // one is null

			if( ((object)a == null) && ((object)b != null) )
				return true; // one is null

			if( ((object)a == null) && ((object)b == null) )
				return false; //  both are null

			// else test both values
            return (a.ToXmlString() != b.ToXmlString());
		}

		/// <summary>
		/// A null obj throws at GetType and an obj that is not a DlFilter throws at the cast; both
		/// end in the catch and return false.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			try
			{
				if( obj.GetType() == typeof(System.DBNull) )
					return false; // means is different

				return ( this.ToXmlString() == ((DlFilter)obj).ToXmlString() );
			}
			catch
			{
				return false;
			}
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

        //
        //  SimulationSettings
        //
        public class SimulationSettings
        {
            private int _cameraId = -1;
            public SimulationSettings() { }

            public int CameraId
            {
                get { return _cameraId; }
                set { _cameraId = value; }
            }
            public static String PROP_CameraId = "CameraId";
        }
        public SimulationSettings Simulation = new SimulationSettings();
        //
        //  DlImageSettings
        //
        public class DlImageSettings
        {
            private string _class = "vehicle"; // "person"
            private int _score = 50; // in %
            private int _evtTimeOffsetSec = 0;
            private bool _not = false;
            public DlImageSettings() { }
            public int EvtTimeOffsetSec
            {
                get { return _evtTimeOffsetSec; }
                set { _evtTimeOffsetSec = value; }
            }
            public string Class
            {
                get { return _class; }
                set { _class = value; }
            }
            public int Score
            {
                get { return _score; }
                set { _score = value; }
            }
            public bool Not
            {
                get { return _not; }
                set { _not = value; }
            }

            public static String PROP_EvtTimeOffsetSec = "EvtTimeOffsetSec";
            public static String PROP_Class = "Class";
            public static String PROP_Score = "Score";
            public static String PROP_Not = "Not";
        }
        /// <summary>
        /// GetDlImageSettings matches an image type to a position in this list, so reordering the
        /// entries changes which settings each type gets.
        /// </summary>
        public BindingList<DlImageSettings> Images = new BindingList<DlImageSettings>();

        public class BoundingBoxExtension
        {
            public int Left = 0; // in %
            public int Rigth = 0; // in %
            public int Top = 0; // in %
            public int Bottom = 0; // in %
            public BoundingBoxExtension() { }
        }
        public BoundingBoxExtension BBoxExtension= new BoundingBoxExtension();

    }

}
