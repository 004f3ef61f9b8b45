using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Settings.Interface.Specific
{
    /// <summary>
    /// classe contenant les paramètres de l'interface sierra
    /// </summary>
    [Serializable]
    public class InterfaceSierra
    {
        public bool sierra2;

        /// <summary>
        /// méthode dénérant une instance de la classe avec les paramètres en paramètre contenant le fichier de description xml
        /// </summary>
        /// <param name="xmlSettings"></param>
        /// <returns></returns>
        public static InterfaceSierra FromXmlStr(string xmlSettings)
        {

            // A null or empty string gives a default instance. Malformed XML is not caught here,
            // so the deserializer's exception reaches the caller.
            if (xmlSettings == null || xmlSettings == "")
            {

                return new InterfaceSierra();
            }

            XmlSerializer desXmlSerializer = new XmlSerializer(typeof(InterfaceSierra));
            StringReader xmlReader = new StringReader(xmlSettings);
            return (InterfaceSierra)desXmlSerializer.Deserialize(xmlReader);

        }

        /// <summary>
        /// méthode dénérant une instance de la classe avec les paramètres en paramètre contenant le fichier de description xml
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static InterfaceSierra FromXmlFile(string fileName)
        {
            // Any failure, such as a missing file, unreadable content or bad XML, yields a default
            // instance. The caller cannot tell a failed load from a file that holds default
            // values.
            try
            {

                StreamReader file = new StreamReader(fileName);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(InterfaceSierra));
                InterfaceSierra settings = (InterfaceSierra)xmlSerializer.Deserialize(file);
                file.Close();
                return settings;
            }
            catch
            {
                return new InterfaceSierra();
            }

        }

        /// <summary>
        /// numéro de port pour la communication avec la caméra
        /// </summary>
        public int tcpPort1 = 7800;

        /// <summary>
        /// numéro de port sans interface pour la communication avec la caméra
        /// </summary>
        public int tcpPort2 = 7900;

        /// <summary>
        /// période d'envoi des signes de vie vers le superviseur en secondes
        /// </summary>
        public int lifeSignsToSupPeriodSec = 1;

        /// <summary>
        /// période de réception des signes de vie du superviseur en secondes
        /// </summary>
        public int lifeSignsFromSupPeriodSec = 1;

        /// <summary>
        /// nombre de signes de vie manquants entrainant une erreur
        /// </summary>
        public int nbLifeSignsForError = 10;

        /// <summary>
        /// instances caméras associées à l'instance serveur
        /// </summary>
        public BindingList<CameraInstance> InstanceList = new BindingList<CameraInstance>();

        /// <summary>
        /// méthode mettant à jour la liste des instances à partir des identifiants caméras, triée par identifiant
        /// </summary>
        /// <param name="cameraIds"></param>
        public void CorrectFromCameraIds(List<int> cameraIds)
        {
            // The index only advances when the entry is kept, because RemoveAt shifts the next
            // entry into position i.
            for (int i = 0; i < InstanceList.Count;)
            {
                if (!cameraIds.Contains(InstanceList[i].CameraId))
                {
                    InstanceList.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
            // Each id is added only if it is not already present. Duplicate ids in cameraIds
            // therefore produce a single entry, and existing entries keep their Name.
            foreach (int cameraId in cameraIds)
            {
                if (GetCameraInstance(cameraId) == null)
                {
                    InstanceList.Add(new CameraInstance(cameraId));
                }
            }
            // This is an in-place ascending exchange sort on CameraId. Each swap raises a
            // BindingList change notification. Example: the list holds 5 and 2 and cameraIds is
            // {2, 3}. The 5 is removed, 3 is appended, and the result is 2, 3.
            for (int i = 0; i < InstanceList.Count - 1; i++)
            {
                for (int j = i + 1; j < InstanceList.Count; j++)
                {
                    if (InstanceList[i].CameraId > InstanceList[j].CameraId)
                    {
                        CameraInstance inst = InstanceList[i];
                        InstanceList[i] = InstanceList[j];
                        InstanceList[j] = inst;
                    }
                }
            }

        }

        /// <summary>
        /// méthode récupérant le nom config d'une instance lié à son numéro caméra
        /// </summary>
        /// <param name="cameraId"></param>
        /// <returns></returns>
        public string GetInstanceName(int cameraId)
        {
            // Entries whose Name is empty are skipped. If no entry for the camera has a non-empty
            // name, the method returns null.
            for (int i = 0; i < InstanceList.Count; i++)
            {
                if (InstanceList[i].CameraId == cameraId && InstanceList[i].Name != "")
                {
                    return InstanceList[i].Name;
                }
            }
            return null;
        }

        /// <summary>
        /// méthode récupérant la camera instance liée à l'indentifiants de camera
        /// </summary>
        /// <param name="cameraId"></param>
        /// <returns></returns>
        public CameraInstance GetCameraInstance(int cameraId)
        {
            // The first entry with a matching id wins. The method returns null when the camera is
            // not in the list.
            foreach (CameraInstance camInst in InstanceList)
            {
                if (camInst.CameraId == cameraId)
                {
                    return camInst;
                }
            }
            return null;
        }

        /// <summary>
        /// méthode récupérant l'identifiants camera à lié à l'instance
        /// </summary>
        /// <param name="instanceName"></param>
        /// <returns></returns>
        public int GetCameraId(string instanceName)
        {
            // This returns the first entry whose Name matches, compared ordinally and
            // case-sensitively. It returns -1 when nothing matches.
            for (int i = 0; i < InstanceList.Count; i++)
            {
                if (InstanceList[i].Name == instanceName)
                {
                    return InstanceList[i].CameraId;
                }
            }
            return -1;
        }

        /// <summary>
        /// classe suplémentaire pour l'association entre les instances serveurs et les caméras
        /// </summary>
        [Serializable]
        public class CameraInstance
        {
            /// <summary>
            /// propriété identifiants de la caméra
            /// </summary>
            public int CameraId
            {
                get
                {
                    return _cameraId;
                }
                set
                {
                    _cameraId = value;
                    NotifyPropertyChanged(PROP_CameraId);
                }
            }
            private int _cameraId;
            public const string PROP_CameraId = "CameraId";

            /// <summary>
            /// propriété nom de l'instance config associé
            /// </summary>
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                    NotifyPropertyChanged(PROP_Name);
                }
            }
            /// <summary>
            /// This starts empty rather than null, so an entry created from a camera id alone
            /// counts as unnamed in GetInstanceName.
            /// </summary>
            private string _name = "";
            public const string PROP_Name = "Name";


            /// <summary>
            /// XmlSerializer requires a parameterless constructor to rebuild entries from XML.
            /// </summary>
            public CameraInstance()
            {
            }

            /// <summary>
            /// constructeur dont le paramètres est : l'identifiants de la caméra
            /// </summary>
            /// <param name="cameraId"></param>
            public CameraInstance(int cameraId)
            {
                this.CameraId = cameraId;
            }

            /// <summary>
            /// méthode événementiel déléguée pour PropertyChanged
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// méthode de notification du changement de propriété
            /// </summary>
            /// <param name="name"></param>
            private void NotifyPropertyChanged(String name)
            {
                // There may be no subscribers, for example while the serializer is filling the
                // object.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }


        /// <summary>
        /// constructeur par défaut
        /// </summary>
        public InterfaceSierra()
        {
        }

        /// <summary>
        /// méthode dénérant un fichier xml de description à partir de l'instance de la classe
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {

            StringWriter xmlWriter = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
            xmlSerializer.Serialize(xmlWriter, this);
            return xmlWriter.ToString();
        }

        /// <summary>
        /// méthode dénérant un fichier xml de description à partir de l'instance de la classe en le sauvegardant sous le nom en paramètre
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool ToXmlFile(string fileName)
        {
            try { 
            TextWriter file = new StreamWriter(fileName);
            XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
            xmlSerializer.Serialize(file, this);
            file.Close();
            return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// méthode de formattage d'une instance de la classe en tant que chaine de caractère
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the two ports are shown, so two instances with different mappings can print the
            // same text.
            return "Port=" + tcpPort1 + "," + tcpPort2;
        }

        /// <summary>
        /// méthode de comparaison entre deux instances de la classe
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(InterfaceSierra a, InterfaceSierra b)
        {
            // The casts to object compare references. This avoids calling this operator
            // recursively.
            if ((object)a != null && (object)b == null)
                return false;
            if ((object)a == null && (object)b != null)
                return false;
            if ((object)a == null && (object)b == null)
                return true;
            // Two non-null instances are equal when their serialized XML text is identical. This
            // covers all public fields, including the order and names of InstanceList entries.
            return a.ToXmlString() == b.ToXmlString();
        }

        public static bool operator !=(InterfaceSierra a, InterfaceSierra b)
        {
            if ((object)a != null && (object)b == null)
                return true;
            if ((object)a == null && (object)b != null)
                return true;
            if ((object)a == null && (object)b == null)
                return false;
            return a.ToXmlString() != b.ToXmlString();
        }



        /// <summary>
        /// méthode de comparaison entre une instance de la classe et un objet dont le type peut ne pas être la classe
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            try
            {
                // If obj is null, GetType throws and the catch returns false. A cast from any type
                // other than this class also lands in the catch.
                if (obj.GetType() == typeof(DBNull))
                    return false;
                return this.ToXmlString() == ((InterfaceSierra)obj).ToXmlString();
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// méthode de récupération du hashcode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
