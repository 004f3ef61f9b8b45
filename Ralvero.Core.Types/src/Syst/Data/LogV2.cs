/*
 * Second log record shape, with the same store-then-notify properties as Log. It has UTC and local
 * timestamps, source file, equipment and level columns, and single Type and Code fields in place
 * of Log's numeric and descriptive event pairs. The PROP_ constants carry the names raised by the
 * setters, for listeners that compare PropertyChangedEventArgs.PropertyName. Unset values are
 * empty strings, DateTime.MinValue and -1.
 */
using System;
using System.ComponentModel;

namespace Ralvero.Core.Types.Syst.Data
{
    /// <summary>
    /// Log v2
    /// </summary>
    public class LogV2
    {
        #region Event Managment (For property event management && USER CONTROL usage)
        /// <summary>
        /// Each value matches a name raised by a setter; there is no PROP_UpTime, because UpTime
        /// raises MSec.
        /// </summary>
        public const string PROP_CT_Key = "CT_Key";
        public const string PROP_DateTimeUtc = "DateTimeUtc";
        public const string PROP_DateTimeLocal = "DateTimeLocal";
        public const string PROP_MSec = "MSec";
        public const string PROP_SourceFile = "SourceFile";
        public const string PROP_Equipment = "Equipment";
        public const string PROP_Computer = "Computer";
        public const string PROP_Level = "Level";
        public const string PROP_Product = "Product";
        public const string PROP_Actor = "Actor";
        public const string PROP_CameraId = "CameraId";
        public const string PROP_LaneId = "LaneId";
        public const string PROP_Module = "Module";
        public const string PROP_Type = "Type";
        public const string PROP_Code = "Code";
        public const string PROP_FreeText = "FreeText";

        /// <summary>
        /// Raised after each set, whether or not the value changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion Event Managment

        #region Private Members

        //mandatory cols
        private string _ctKey = string.Empty;                  //Key autoincrement
        /// <summary>
        /// Both timestamps start at MinValue and are set independently; nothing here derives one
        /// from the other.
        /// </summary>
        private DateTime _dateTimeUtc = DateTime.MinValue;
        private DateTime _dateTimeLocal = DateTime.MinValue;
        /// <summary>
        /// Backing field of UpTime despite its name.
        /// </summary>
        private int _mSec = -1;                                 //milli second
        private string _sourceFile = string.Empty;              //Source File
        private string _equipment = string.Empty;
        private string _computer = string.Empty;                //COMPUTER NAME or IP
        private string _level = string.Empty;                   //INFO, WARN, ERROR
        private string _product = string.Empty;                 //Product like "CT_DAEMON_BEH" or "CT_TOLL_PACK" or "CT_SERVER" or ...
        private string _actor = String.Empty;                   //USERNAME 

        //Filtering event cols (can be null)
        private int _cameraId = -1;
        private int _laneId = -1;

        //Event cols
        private string _module = String.Empty;
        private string _type = string.Empty;                
        private string _code = string.Empty;
        private string _freeText = string.Empty;                //Description/Details free
        #endregion // Private Members

        #region Public Namespace
        /// <summary>
        /// Sets nothing beyond the field initializers.
        /// </summary>
        public LogV2()
        {
        }

        #region Public Properties
        public string CT_Key
        {
            set { _ctKey = value; NotifyPropertyChanged("CT_Key"); }
            get { return _ctKey; }
        }

        public DateTime DateTimeUtc
        {
            set { _dateTimeUtc = value; NotifyPropertyChanged("DateTimeUtc"); }
            get { return _dateTimeUtc; }
        }

        public DateTime DateTimeLocal
        {
            set { _dateTimeLocal = value; NotifyPropertyChanged("DateTimeLocal"); }
            get { return _dateTimeLocal; }
        }

        /// <summary>
        /// Stores into _mSec and raises MSec, the value of PROP_MSec, not UpTime, so a listener
        /// watching this property must check for MSec.
        /// </summary>
        public int UpTime
        {
            set { _mSec = value; NotifyPropertyChanged("MSec"); }
            get { return _mSec; }
        }

        /// <summary>
        /// Stored as given; nothing fills it in automatically.
        /// </summary>
        public string SourceFile
        {
            set { _sourceFile = value; NotifyPropertyChanged("SourceFile"); }
            get { return _sourceFile; }
        }

        public string Equipment
        {
            set { _equipment = value; NotifyPropertyChanged("Equipment"); }
            get { return _equipment; }
        }

        public string Computer
        {
            set { _computer = value; NotifyPropertyChanged("Computer"); }
            get { return _computer; }
        }

        /// <summary>
        /// Any string is accepted; nothing limits it to INFO, WARN or ERROR.
        /// </summary>
        public string Level
        {
            set { _level = value; NotifyPropertyChanged("Level"); }
            get { return _level; }
        }

        public string Product
        {
            set { _product = value; NotifyPropertyChanged("Product"); }
            get { return _product; }
        }

        public string Actor
        {
            set { _actor = value; NotifyPropertyChanged("Actor"); }
            get { return _actor; }
        }

        /// <summary>
        /// -1 until set, as with LaneId.
        /// </summary>
        public int CameraId
        {
            set { _cameraId = value; NotifyPropertyChanged("CameraId"); }
            get { return _cameraId; }
        }

        public int LaneId
        {
            set { _laneId = value; NotifyPropertyChanged("LaneId"); }
            get { return _laneId; }
        }

        public string Module
        {
            set { _module = value; NotifyPropertyChanged("Module"); }
            get { return _module; }
        }

        public string Type
        {
            set { _type = value; NotifyPropertyChanged("Type"); }
            get { return _type; }
        }

        public string Code
        {
            set { _code = value; NotifyPropertyChanged("Code"); }
            get { return _code; }
        }

        public string FreeText
        {
            set { _freeText = value; NotifyPropertyChanged("FreeText"); }
            get { return _freeText; }
        }
        #endregion //Public Properties

        #endregion // Public Namespace
    }
}
