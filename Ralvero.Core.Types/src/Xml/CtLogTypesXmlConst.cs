using System;
using System.Linq;
using System.Text;


namespace Ralvero.Core.Types.Xml
{
    /// <summary>
    /// Constantes utilisée pour la sauvegarde des configurations
    /// </summary>
    public class XmlConst
    {
        //
        // noms de noeuds et attributs de configuration (fichier xml)
        //
        ///<summary>
        /// noeud de déclaration de l'image de référence
        ///</summary>   
        public const string CFG_NODE_MASK = "Mask";

        ///<summary>
        /// attribut de déclaration de l'id camera dans le noeud Global
        ///</summary>       
        public const string CFG_ATTR_GLOBAL_CAMERAID = "CameraId"; //"int32";

        ///<summary>
        /// noeud de déclaration des variables globales
        ///</summary>       
        public const string CFG_NODE_GLOBAL = "Global";

        ///<summary>
        /// attribut de déclaration du nombre de voies dans le noeud global
        ///</summary>       
        public const string CFG_ATTR_GLOBAL_NBLANES = "NbLanes";  //"int32";

        //
        // Reperes
        //

        ///<summary>
        /// noeud de déclaration des repères
        ///</summary>
        public const string CFG_NODE_REPERES = "Reperes";

        ///<summary>
        /// noeud unique de déclaration d'un repère
        ///</summary>
        public const string CFG_NODE_REPERE = "Repere";

        ///<summary>
        /// attribut de déclaration de la distance dans un repère
        ///</summary>
        public const string CFG_ATTR_REPERE_DISTANCE = "Length";

        //
        // pour configuration
        //

        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_NODES_POSSIBLEFUNCTIONS = "PossibleFunctions";
        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_NODES_POSSIBLELANE = "PossibleLane";
        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_NODES_POSSIBLEINCIDENTS = "PossibleIncidents";
        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_NODES_POSSIBLEINCIDENT = "PossibleIncident";
        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_NODES_POSSIBLEMEASUREMENTS = "PossibleMeasurements";
        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_NODES_POSSIBLEMEASUREMENT = "PossibleMeasurement";


        //
        // Voie
        //

        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_NODES_LANESPOSSIBLE = "ListOfLaneTypes";

        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_NODES_INCIDENTSPOSSIBLE = "ListOfIncidents";
        /// <summary>
        /// Same text as CFG_NODE_INCIDENT, and "Measurement" is shared the same way, so a lookup by
        /// element name alone matches both the list entry and the lane incident.
        /// </summary>
        public const string CFG_NODES_INCIDENTPOSSIBLE = "Incident";

        //
        //  measurements
        //
        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_NODES_MEASUREMENTSPOSSIBLE = "ListOfMeasurements";
        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_NODES_MEASUREMENTPOSSIBLE = "Measurement";
        //
        // SETTINGS
        //
        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_ATTR_SETTING_VALUE = "Value";
        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_ATTR_SETTING_MINVALUE = "MinValue";
        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_ATTR_SETTING_MAXVALUE = "MaxValue";
        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_ATTR_SETTING_TYPE = "Type";
        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_ATTR_SETTING_UNIT = "Unit";
        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_ATTR_SETTING_DEFAULT_VISIBLE = "DefaultVisible";
        /// <summary>
        /// noeud de déclaration des voies
        /// </summary>
        public const string CFG_NODE_LANES = "Lanes";

        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_NODE_SETTINGS = "Settings";

        /// <summary>
        /// noeud unique de déclaration d'une voie
        /// </summary>
        public const string CFG_NODE_LANE = "Lane";

        /// <summary>
        /// attribut de déclaration de la voie relativement à l'image de référence
        /// </summary>
        public const string CFG_ATTR_LANE_LANE = "Lane";            //"int32" "1" "3";
        ///<summary>
        /// attribut de déclaration de l'id de la voie indépendamment des autres voies
        ///</summary>
        public const string CFG_ATTR_LANE_LANEID = "LaneId";         //"int32" "1" "2"
        ///<summary>
        /// attribut de déclaration de voie a gauche. -1 si pas. Sert à configurer une VE par exemple
        ///</summary>
        public const string CFG_ATTR_LANE_LANELEFT = "LaneIdLeft";   //"int32" "1" "2"
        /// <summary>
        /// attribut de déclaration de voie a droite. -1 si pas. Sert à configurer une VE par exemple
        ///</summary>
        public const string CFG_ATTR_LANE_LANERIGTH = "LaneIdRigth"; //"int32" "1" "3"

        /// <summary>
        /// attribut de déclaration de longueur de la voie dans son ensemble
        /// </summary>
        public const string CFG_ATTR_LANE_LANELENGTHM = "LaneLengthM";   // "int32" "0" "3000"

        /// <summary>
        /// type de voie
        /// </summary>
        public const string CFG_ATTR_LANE_LANETYPES = "LaneTypes";
        /// <summary>
        /// type de voie
        /// </summary>
        public const string CFG_ATTR_LANE_LANETYPE = "LaneType";

        /// <summary>
        /// type d'incident
        /// </summary>
        public const string CFG_ATTR_LANE_INCTYPE = "IncType";

        /// <summary>
        /// type de mesure
        /// </summary>
        public const string CFG_ATTR_LANE_MEASURETYPE = "MesType";

        // attribut de basculement ou pas de la voie pour faire apparaitre le sens en sens inverse
        public const string CFG_ATTR_LANE_LANEDIRECTION = "LaneDirection"; //"int32"  "1" "2";

        //attribut de decoupage en segment de la voie es segements 

        /// <summary>
        /// nbr de segment dans la voie
        /// </summary>
        public const string CFG_ATTR_LANE_NBSEGMENTS = "NbSegments"; // "0" "30" "int32" ;

        /// <summary>
        ///  noeud de déclaration des segments de la voies
        /// </summary>
        public const string CFG_NODE_SEGMENTS = "Segments";

        /// <summary>
        /// noeud unique de déclaration dun segment 
        /// </summary>
        public const string CFG_NODE_SEGMENT = "Segment";

        /// <summary>
        /// attribut de déclaration de l'id du segment 
        /// </summary>
        public const string CFG_ATTR_SEGMENT_SEGMENT = "Segment";             // "0" "255" "int32" ;

        /// <summary>
        /// visibilité du segment
        /// </summary>
        public const string CFG_ATTR_SEGMENT_LEFT = "Left";                 // "0" "1" "int32";

        /// <summary>
        /// visibilité des segments
        /// </summary>
        public const string CFG_ATTR_SEGMENT_TOP = "Top";                   // "0" "1" "int32";

        /// <summary>
        /// visibilité du segment sur la voie 1
        /// </summary>      
        public const string CFG_ATTR_SEGMENT_RIGTH = "Rigth";               //"0" "1" "int32";

        /// <summary>
        /// visibilité des segments
        /// </summary>
        public const string CFG_ATTR_SEGMENT_BOTTOM = "Bottom";             //"0" "1" "int32";


        /// <summary>
        ///  noeud de déclaration des incidents de la voie
        /// </summary>
        public const string CFG_NODE_INCIDENTS = "Incidents";
        /// <summary>
        /// noeud unique de déclaration d'un incident
        /// </summary>
        public const string CFG_NODE_INCIDENT = "Incident";

        /// <summary>
        /// type dincident 
        /// </summary>
        public const string CFG_ATTR_INCIDENT_TYPE = "IncType";             // "none" "batch" "3" "2" "traffic" "stop" ""  ;
        /// <summary>
        /// incident utilisé  ou pas
        /// </summary>
        public const string CFG_ATTR_INCIDENT_ACTIVE = "ActiveInc";         // "0" "1" "int32" "0" "1";

        /// <summary>
        /// incident en mode inhibé : on l'inhibe car l'utilisateur n'a pas les droits dessus ou parque c'est sans objet
        /// </summary>
        public const string CFG_ATTR_INCIDENT_INHIBIT = "InhibitInc";        //  "0" "1" "int32";

        /// <summary>
        ///  paramétre incident
        /// </summary>
        public const string CFG_ATTR_INCIDENT_SETTING1 = "IncSetting1";      // "1" "30" "0.1" "0.1";
        /// <summary>
        ///  paramétre incident
        /// </summary>
        public const string CFG_ATTR_INCIDENT_SETTING2 = "IncSetting2";      //  "1" "30" "0" "50";

        /// <summary>
        ///  paramétre incident
        /// </summary>
        public const string CFG_ATTR_INCIDENT_SETTING3 = "IncSetting3";      //  "1" "30" "0" "20";
        /// <summary>
        ///  paramétre incident
        /// </summary>
        public const string CFG_ATTR_INCIDENT_SETTING4 = "IncSetting4";      // "-1" "-1" "0" "0" ;

        /// <summary>
        ///  noeud de déclaration des mesures de la voie
        /// </summary>
        public const string CFG_NODE_MEASUREMENTS = "Measurements";

        /// <summary>
        /// noeud unique de déclaration d'une mesure
        /// </summary>
        public const string CFG_NODE_MEASUREMENT = "Measurement";

        /// <summary>
        /// type de mesure
        /// </summary>
        public const string CFG_ATTR_MEASUREMENT_TYPE = "MesType";            // "none" "speed" "speedvideo" "speedbrigade" "queue" "redlight" "volume" ;

        /// <summary>
        /// mesure utilisée  ou pas
        /// </summary>
        public const string CFG_ATTR_MEASUREMENT_ACTIVE = "ActiveMes";        // "int32" "1" "0" "1";

        /// <summary>
        /// mesure en mode inhibé : on l'inhibe car l'utilisateur n'a pas les droits dessus ou parque c'est sans objet
        /// </summary>
        public const string CFG_ATTR_MEASUREMENT_INHIBIT = "InhibitMes";        //  "0" "1" "int32";

        /// <summary>
        /// paramétre mesure
        /// </summary>
        public const string CFG_ATTR_MEASUREMENT_SETTING1 = "MesSetting1";    // "1" "30" "0" "0" "1";

        /// <summary>
        /// paramétre mesure
        /// </summary>
        public const string CFG_ATTR_MEASUREMENT_SETTING2 = "MesSetting2";    //"1" "30" "0" "50" "0";

        /// <summary>
        /// paramétre mesure
        /// </summary>
        public const string CFG_ATTR_MEASUREMENT_SETTING3 = "MesSetting3";    // "int32"  "0" "20730" "0" ;

        /// <summary>
        /// paramétre mesure
        /// </summary>
        public const string CFG_ATTR_MEASUREMENT_SETTING4 = "MesSetting4";    //  "0" "10" "0.01" "0.01"; 

        //
        // FlowLines
        //

        public const string CFG_NODE_FLOWLINES = "FlowLines";
        public const string CFG_NODE_FLOWLINE_DISTANCE = "DistanceDm";     // 5
        public const string CFG_NODE_FLOWLINE_SIZE = "SizeDm";      // 2

        //
        // Rectangle en pixel2
        //
        public const string CFG_ATTR_LEFT = "Left";
        public const string CFG_ATTR_TOP = "Top";
        /// <summary>
        /// Spelled "Right", while CFG_ATTR_SEGMENT_RIGTH is "Rigth", so the segment names and these
        /// rectangle names cannot be swapped even though Left, Top and Bottom match.
        /// </summary>
        public const string CFG_ATTR_RIGHT = "Right";
        public const string CFG_ATTR_BOTTOM = "Bottom";

        /// <summary>
        /// hérite de la voie : fonctionne (pour dev)
        /// </summary>
        public const string CFG_NODE_OUTPUTS = "Outputs";


    }

    /// <summary>
    /// One camera image held as Base64 text, with its metadata, convertible to and from a single
    /// XML element with one attribute per field.
    /// </summary>
    public class Images : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Each argument is cast to string by the foreach, so passing anything other than a string,
        /// such as a Properties value, throws InvalidCastException once a handler is attached.
        /// </summary>
        private void NotifyChange(params object[] properties)
        {
            if (PropertyChanged != null)
                // We tell the control that the
                // property has been changed
                //
                // We can do that for each property,
                // or we can use a Single event
                foreach (string s in properties)
                    PropertyChanged(this,
                       new System.ComponentModel.PropertyChangedEventArgs(s));

            return;
        }

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        //Add any properties you want bound into your component here

        public int IdCamera
        {
            get
            {
                return _idCamera;
            }
            set
            {
                _idCamera = value;
            }
        }

        public EImgType ImgType
        {
            get
            {
                return _imgType;
            }
            set
            {
                _imgType = value;
            }
        }

        public DateTime ImgDateTimeUtc
        {
            get
            {
                return _imgDateTimeUtc;
            }
            set
            {
                _imgDateTimeUtc = value;
            }
        }

        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }

        public int Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }

        public int Reduction
        {
            get
            {
                return _reduction;
            }
            set
            {
                _reduction = value;
            }
        }

        /// <summary>
        /// What Size counts depends on the constructor. The byte-array constructor and
        /// FromJpegFileName store the encoded byte count. The bitmap and file constructors store
        /// the Base64 character count, so 3000 bytes give 4000.
        /// </summary>
        public int Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
            }
        }

        /// <summary>
        /// Base64 text of the encoded image; null after Init and after the byte-less constructors.
        /// </summary>
        public string ImageBits
        {
            get
            {
                return _imageBits;
            }
            set
            {
                _imageBits = value;
            }
        }

        public string InfoString
        {
            get
            {
                return _infoString;
            }
            set
            {
                _infoString = value;
            }
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        ///
        //
        // Constantes XML de l'image
        //
        ////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        ///
        //
        // noms de noeuds et attributs de configuration (fichier xml)
        //
        ///<summary>
        /// nom du noeud d'une image
        ///</summary>
        private const string CFG_NODE_IMAGE = "Image";
        private const string CFG_ATTR_IMG_IDCAM = "IdCamera";
        private const string CFG_ATTR_IMG_TYPE = "ImgType";
        private const string CFG_ATTR_IMG_DATETIMEUTC = "ImgDateTimeUtc";
        private const string CFG_ATTR_IMG_WIDTH = "Width";
        private const string CFG_ATTR_IMG_HEIGHT = "Height";
        private const string CFG_ATTR_IMG_REDUCTION = "Reduction";
        private const string CFG_ATTR_IMG_SIZE = "Size";
        private const string CFG_ATTR_IMG_BITS = "Bits";
        private const string CFG_ATTR_IMG_INFOSTRING = "InfoString";

        //**************************************************************************************************************************//
        // membres                                                                                                                  //
        //**************************************************************************************************************************//

        private int _idCamera;
        /// <summary>
        /// type d'image
        /// </summary>
        public enum EImgType
        {
            /// <summary>
            /// Written to XML by name with ToString and read back with Enum.TryParse, so renaming a
            /// member makes older XML load as NotDefined.
            /// </summary>
            NotDefined = 0,
            VideoClipContext = 1,
            ContextPrec = 2,
            Context = 3,
            Plate = 4,
            HazMat = 5,
            Classif = 6,
            Context1=7,
            Context2=8,
            Context3=9,
            Context4=10,
            Context5=11,
            /// <summary>
            /// ImgTypeFromDlConfirmationIndex computes 12 + index, so DlConfirmation1 to
            /// DlConfirmation10 must stay contiguous from 12.
            /// </summary>
            DlConfirmation1=12,
            DlConfirmation2=13,
            DlConfirmation3=14,
            DlConfirmation4=15,
            DlConfirmation5=16,
            DlConfirmation6=17,
            DlConfirmation7=18,
            DlConfirmation8=19,
            DlConfirmation9=20,
            DlConfirmation10=21,
            count=22

        }
        private EImgType _imgType;
        private DateTime _imgDateTimeUtc = DateTime.MinValue;
        /// <summary>
        /// The -1 defaults survive only in constructors that neither call Init nor set the field.
        /// For example, the Base64 constructor leaves Width, Height and Size at -1.
        /// </summary>
        private int _width = -1;
        private int _height = -1;
        private int _reduction;
        private int _size = -1;        // = 0 si l'image n'est pas validées
        private string _imageBits;
        private string _infoString = "";

        /// <summary>
        /// index dans l'enum des types de dlconfirmations
        /// </summary>
        /// <param name="zeroBasedIndex"></param>
        /// <returns></returns>
        public static EImgType ImgTypeFromDlConfirmationIndex(int zeroBasedIndex)
        {
            // Accepts 0 to 9, mapping to values 12 to 21; for example, index 3 gives 15,
            // DlConfirmation4. Any other index returns NotDefined rather than throwing.
            if(zeroBasedIndex < 0 || zeroBasedIndex >= 10)
                return EImgType.NotDefined;
            return (EImgType)(12 + zeroBasedIndex);
        }

        /// <param name="cameraId"></param>
        /// <param name="type"></param>
        /// <param name="jpegFileName"></param>
        /// <param name="jpegQuality">jpegQuality &lt; 0 = Pas de re-decompression/recompression (garde la qualite d'origine)</param>
        /// <returns></returns>
        public static Images FromJpegFileName(Int32 cameraId, EImgType type, String jpegFileName, int jpegQuality)
        {
            // Any failure, such as a missing file or an unreadable image, returns null rather than
            // throwing. ImgDateTimeUtc stays at DateTime.MinValue.
            try
            {
                Images img = new Images();
                System.Drawing.Image bmp = null;
                byte[] bmpData;
                // A negative quality takes the Image.FromFile path. Otherwise the file loads as a
                // Bitmap and Imaging.BitmapToJpegBytes encodes it at that quality.
                if (jpegQuality < 0)
                {
                    bmp = System.Drawing.Image.FromFile(jpegFileName);
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                    {
                        bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        bmpData = ms.ToArray();
                    }
                }
                else
                {
                    bmp = new System.Drawing.Bitmap(jpegFileName);
                    bmpData = Ralvero.Core.Syst.Imaging.BitmapToJpegBytes((System.Drawing.Bitmap)bmp, jpegQuality);
                }
                img.IdCamera = cameraId;
                img.ImgType = type;
                img.Width = bmp.Width;
                img.Height = bmp.Height;
                img.Reduction = 1;
                img.ImageBits = Convert.ToBase64String(bmpData);
                // The byte count of the encoded data, not the Base64 length.
                img.Size = bmpData.Length;
                // Width and Height must be read before this. Disposing also releases the file lock
                // that Image.FromFile and the Bitmap constructor hold.
                bmp.Dispose();
                return img;
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// catégorie de propriété du type image
        /// </summary>
        public enum Properties
        {
            width,
            height,
            reduction,
            bits
        }

        //**************************************************************************************************************************//
        // méthodes                                                                                                                 //
        //**************************************************************************************************************************//

        /// <summary>
        /// constructeur
        /// </summary>
        public Images()
        {
            // Init overrides the field initializers: Width, Height and Size become 0 instead of
            // -1, and IdCamera becomes -1.
            Init();
        }

        /// <summary>
        /// Init
        /// </summary>
        public void Init()
        {
            this._idCamera = -1;
            this._width = 0;
            this._height = 0;
            this._reduction = 1;
            this._size = 0;
            this._imageBits = null;
        }

        /// <summary>
        /// constructeur
        /// </summary>
        /// <param name="idCamera"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="imageBits"></param>
        public Images(Int32 idCamera, Int32 width, Int32 height, byte[] imageBits)
        {
            this._idCamera = idCamera;
            this._width = width;
            this._height = height;
            this._reduction = 1;
            this._size = imageBits.Length;
            this._imageBits = Convert.ToBase64String(imageBits);
        }



        /// <summary>
        /// constructeur
        /// </summary>
        /// <param name="idCamera"></param>
        /// <param name="imgType"></param>
        /// <param name="imgDateTimeUtc"></param>
        /// <param name="imageBase64"></param>
        public Images(Int32 idCamera, EImgType imgType, DateTime imgDateTimeUtc, String imageBase64)
        {
            this._idCamera = idCamera;
            this._reduction = 1;
            this._imgType = imgType;
            this._imgDateTimeUtc = imgDateTimeUtc;
            this._imageBits = imageBase64;
        }

        /// <summary>
        /// constructeur
        /// </summary>
        /// <param name="bmp"></param>
        public Images(Int32 cameraId, System.Drawing.Bitmap bmp)
        {
            // The caller keeps ownership of bmp and disposes it.
            this._idCamera = cameraId;
            this._width = bmp.Width;
            this._height = bmp.Height;
            this._reduction = 1;
            this._imageBits = Ralvero.Core.Syst.Imaging.ImageToBase64String(bmp);
            this._size = this._imageBits.Length;
        }

        /// <summary>
        /// constructeur
        /// </summary>
        /// <param name="bmp"></param>
        public Images(Int32 cameraId, EImgType type, System.Drawing.Bitmap bmp)
        {
            this._idCamera = cameraId;
            this._imgType = type;
            this._width = bmp.Width;
            this._height = bmp.Height;
            this._reduction = 1;
            this._imageBits = Ralvero.Core.Syst.Imaging.ImageToBase64String(bmp);
            this._size = this._imageBits.Length;
        }

        /// <summary>
        /// constructeur
        /// </summary>
        /// <param name="cameraId"></param>
        /// <param name="bmp"></param>
        /// <param name="quality"></param>
        public Images(Int32 cameraId, EImgType type, System.Drawing.Bitmap bmp, int quality)
        {
            this._idCamera = cameraId;
            this._imgType = type;
            this._width = bmp.Width;
            this._height = bmp.Height;
            this._reduction = 1;
            this._imageBits = Ralvero.Core.Syst.Imaging.ImageToJpegBase64String(bmp, quality);
            this._size = this._imageBits.Length;
        }


        /// <summary>
        /// constructeur
        /// </summary>
        /// <param name="cameraId"></param>
        /// <param name="bmp"></param>
        /// <param name="quality"></param>
        public Images(Int32 cameraId, System.Drawing.Bitmap bmp, int quality)
        {
            this._idCamera = cameraId;
            this._width = bmp.Width;
            this._height = bmp.Height;
            this._reduction = 1;
            this._imageBits = Ralvero.Core.Syst.Imaging.ImageToJpegBase64String(bmp, quality);
            this._size = this._imageBits.Length;
        }

        /// <summary>
        /// constructeur
        /// </summary>
        /// <param name="cameraId"></param>
        /// <param name="bmpFileName"></param>
        /// <param name="quality"></param>
        public Images(Int32 cameraId, String bmpFileName, int quality)
        {
            // The Bitmap holds the file open until the Dispose below.
            System.Drawing.Bitmap img = new System.Drawing.Bitmap(bmpFileName);
            this._idCamera = cameraId;
            this._width = img.Width;
            this._height = img.Height;
            this._reduction = 1;
            this._imageBits = Ralvero.Core.Syst.Imaging.ImageToJpegBase64String(img, quality);
            this._size = this._imageBits.Length;
            img.Dispose();
        }

        public Images(Int32 cameraId, EImgType type, String bmpFileName, int quality)
        {
            System.Drawing.Bitmap img = new System.Drawing.Bitmap(bmpFileName);
            this._idCamera = cameraId;
            this._imgType = type;
            this._width = img.Width;
            this._height = img.Height;
            this._reduction = 1;
            this._imageBits = Ralvero.Core.Syst.Imaging.ImageToJpegBase64String(img, quality);
            this._size = this._imageBits.Length;
            img.Dispose();
        }

        /// <param name="src"></param>
        public Images(Images src)
        {
            // Copies the id, type, date, size, dimensions, reduction, bits and info string.
            this._idCamera = src.IdCamera;
            this._imgType = src.ImgType;
            this._imgDateTimeUtc = src.ImgDateTimeUtc;
            this._reduction = src.Reduction;
            this._infoString = src.InfoString;
            this._width = src.Width;
            this._height = src.Height;
            this._size = src.Size;
            if (src.ImageBits != null)
                this._imageBits = String.Copy(src.ImageBits);
        }

        /// <summary>
        /// constructeur 
        /// </summary>
        /// <param name="xmlString"></param>
        public Images(string xmlString)
        {
            // Null or empty input returns before Init, leaving IdCamera 0, Reduction 0 and Width,
            // Height and Size at -1.
            if (xmlString == null || xmlString == "") return;
            this.Init();
            System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StringReader(xmlString));
            // Finds the first Image element at any depth. If there is none, the object keeps its
            // Init values.
            if (reader.ReadToFollowing(CFG_NODE_IMAGE) == true)
            {
                // The first attribute that fails to parse ends reading. Attributes checked
                // earlier, in this code's order rather than document order, keep their values, and
                // later ones keep Init values.
                try
                {
                    if (reader.MoveToAttribute(CFG_ATTR_IMG_IDCAM) == true)
                        this._idCamera = int.Parse(reader.Value);
                    if (reader.MoveToAttribute(CFG_ATTR_IMG_TYPE) == true)
                    {
                        EImgType enType = EImgType.NotDefined;
                        // Accepts member names and numeric strings. Anything else yields
                        // NotDefined.
                        if (System.Enum.TryParse<EImgType>(reader.Value, out enType))
                            this._imgType = enType;
                        else
                            this._imgType = EImgType.NotDefined;
                    }
                    if (reader.MoveToAttribute(CFG_ATTR_IMG_DATETIMEUTC) == true)
                        this._imgDateTimeUtc = Ralvero.Core.Types.Base.DateTimeConv.StringHttpToDateTime(reader.Value);
                    if (reader.MoveToAttribute(CFG_ATTR_IMG_WIDTH) == true)
                        this._width = int.Parse(reader.Value);
                    if (reader.MoveToAttribute(CFG_ATTR_IMG_HEIGHT) == true)
                        this._height = int.Parse(reader.Value);
                    if (reader.MoveToAttribute(CFG_ATTR_IMG_REDUCTION) == true)
                        this._reduction = int.Parse(reader.Value);
                    if (reader.MoveToAttribute(CFG_ATTR_IMG_SIZE) == true)
                        this._size = int.Parse(reader.Value);
                    if (reader.MoveToAttribute(CFG_ATTR_IMG_BITS) == true)
                        this._imageBits = reader.Value;
                    if (reader.MoveToAttribute(CFG_ATTR_IMG_INFOSTRING) == true)
                        this._infoString = reader.Value;
                }
                catch { }
            }
        }

        /// <summary>
        /// méthode de conversion en chaîne de caractère au format XML
        /// </summary>
        /// <returns>chaîne de caractère au format XML</returns>
        public string ToXmlString()
        {
            // Default writer settings put an XML declaration first; the string constructor skips
            // it through ReadToFollowing.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(1024);
            System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(sb);
            writer.WriteStartElement(CFG_NODE_IMAGE);
            writer.WriteAttributeString(CFG_ATTR_IMG_IDCAM, this._idCamera.ToString());
            writer.WriteAttributeString(CFG_ATTR_IMG_TYPE, this._imgType.ToString());
            writer.WriteAttributeString(CFG_ATTR_IMG_DATETIMEUTC, Ralvero.Core.Types.Base.DateTimeConv.DateTimeToStringHttp(this._imgDateTimeUtc));
            writer.WriteAttributeString(CFG_ATTR_IMG_WIDTH, this._width.ToString());
            writer.WriteAttributeString(CFG_ATTR_IMG_HEIGHT, this._height.ToString());
            writer.WriteAttributeString(CFG_ATTR_IMG_REDUCTION, this._reduction.ToString());
            writer.WriteAttributeString(CFG_ATTR_IMG_SIZE, this._size.ToString());
            // A null _imageBits is written as an empty attribute and reads back as "", not null.
            writer.WriteAttributeString(CFG_ATTR_IMG_BITS, this._imageBits);
            if (this._infoString != null)
                writer.WriteAttributeString(CFG_ATTR_IMG_INFOSTRING, this._infoString);
            writer.WriteEndElement();

            //Cloture du bloc
            writer.Flush();

            // The Flush above pushes buffered output into sb; without it the returned string can
            // be incomplete.
            return sb.ToString();
        }

        /// <summary>
        /// conversion en objet bitmap
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Bitmap ToBitmap()
        {
            // The caller owns the returned Bitmap. Null or invalid Base64, and any failed cast,
            // return null instead of throwing.
            try
            {
                return (System.Drawing.Bitmap)Ralvero.Core.Syst.Imaging.ImageFromBase64String(this._imageBits);
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
