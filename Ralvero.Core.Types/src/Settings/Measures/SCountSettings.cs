/*
 * Holds camera-group counting settings: a Global block with a period in milliseconds and a default
 * speed, plus a list of groups, each with an id and camera ids. The settings round-trip through
 * XmlSerializer, and equality compares the serialized XML text, so any difference in a field or in
 * list order makes two instances unequal. FindGroupId and GetGroupIds run lookups over the groups
 * list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using Ralvero.Core.Types.Equipment.Settings;

namespace Ralvero.Core.Types.Settings.Measures
{
	/// <summary>
	/// Parametres de comptage par groupes de cameras
	/// </summary>
	[Serializable]
	public class SCountSettings
	{
        [Serializable]
        public class Global
        {
            public int PeriodMSec = 5000;
            public int DefaultSpeedKmh = 70;
        }
        [Serializable]
        public class Group
        {
            public int groupId=0;
            public List<int> CameraIds = new List<int>();

            public override string ToString()
            {
                // Example: groupId 3 with CameraIds [4,9] gives "Id 3 {C=4,C=9}"; with no cameras
                // it gives "Id 3 {}".
                string ret = "Id " + this.groupId.ToString() +" {";
                for (int i = 0; i < CameraIds.Count; i++)
                {
                    // The comma goes before every entry except the first, so no trailing separator
                    // is left.
                    if (i != 0)
                    {
                        ret += ",";
                    }
                    ret += "C=" + this.CameraIds[i];
                }
                ret += "}";

                return ret;
            }
        }

        public Global global = new Global();

        public List<Group> groups = new List<Group>();

		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public SCountSettings()
		{
			
        }
		#endregion

		#region Methodes

		/// <summary>
		/// Creation de settings a partir d'une string xml
		/// </summary>
		/// <param name="xmlSettings">Settings en format xml</param>
		/// <returns></returns>
		public static SCountSettings FromXmlStr(string xmlSettings)
		{
			// Any failure, including malformed XML, yields default settings instead of an
			// exception.
			try
			{
				if (xmlSettings == null || xmlSettings == "")
					return new SCountSettings();
				XmlSerializer serializer = new XmlSerializer(typeof(SCountSettings));
				System.IO.StringReader r = new System.IO.StringReader(xmlSettings);
				return (SCountSettings)serializer.Deserialize(r);
			}
			catch
			{
				return new SCountSettings();
			}
		}

		/// <summary>
		/// Renvoi les settings en format xml
		/// </summary>
		/// <returns></returns>
		public string ToXmlString()
		{
			System.IO.StringWriter outStr = new StringWriter();
			XmlSerializer serializer = new XmlSerializer(this.GetType());
			serializer.Serialize(outStr, this);
			return outStr.ToString();
		}


        public static bool operator ==(SCountSettings a, SCountSettings b)
        {
            // Si a et b sont null, on retourne true
            if (((object)a != null) && ((object)b == null))
                return false;

            if (((object)a == null) && ((object)b != null))
                return false;

            if (((object)a == null) && ((object)b == null))
                return true;
            // Both are non-null here, so their serialized texts are compared; the same groups in a
            // different order compare unequal.
            return a.ToXmlString() == b.ToXmlString();
        }

        public static bool operator !=(SCountSettings a, SCountSettings b)
        {
            if (((object)a != null) && ((object)b == null))
                return true;

            if (((object)a == null) && ((object)b != null))
                return true;

            if (((object)a == null) && ((object)b == null))
                return false;
            return a.ToXmlString() != b.ToXmlString();
        }

        /// <summary>
        /// Casts obj to SCountSettings and compares the serialized XML, as == does.
        /// </summary>
        public override bool Equals(object obj) { return (this.ToXmlString() == ((SCountSettings)obj).ToXmlString()); }

        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Returns the id of every group that lists cameraId, in groups order; a camera in no group
        /// gives an empty list, and a group that lists the camera twice adds its id twice.
        /// </summary>
        public List<int> FindGroupId(int cameraId)
        {
            List<int> ret = new List<int>();
            for (int i = 0; i < groups.Count; i++)
            {
                for (int j = 0; j < groups[i].CameraIds.Count; j++)
                {
                    if (groups[i].CameraIds[j] == cameraId)
                    {
                        ret.Add(groups[i].groupId);
                    }
                }
            }

            return ret;
        }

        public List<int> GetGroupIds()
        {
            List<int> ret= new List<int>();
            foreach (var g in groups)
            {
                ret.Add(g.groupId);
            }

            // Sorted in ascending order; duplicate group ids are kept.
            ret.Sort();

            return ret;
        }

        #endregion   
    } //SCountSettings
}
