/*
 * Holds one log record as settable properties. Each setter stores the value and then raises
 * PropertyChanged with the property's name. The PROP_ constants repeat those names, so listeners
 * can match PropertyChangedEventArgs.PropertyName without writing literal strings. Fields start at
 * placeholder values: empty strings, DateTime.MinValue for the date, and -1 for the millisecond,
 * camera and lane numbers.
 */
using System;
using System.ComponentModel;

namespace Ralvero.Core.Types.Syst.Data
{
    /// <summary>
    /// Log v1 with C# property (sample code)
    /// </summary>
    public class Log
    {
        #region Event Managment (For property event management && USER CONTROL usage)
        /// <summary>
        /// Each constant equals its property's name and the string that property's setter passes to
        /// NotifyPropertyChanged; renaming a property means changing both.
        /// </summary>
        public const string PROP_CT_Key = "CT_Key";
        public const string PROP_DDate = "DDate";
        public const string PROP_TTime = "TTime";
        public const string PROP_MSec = "MSec";
        public const string PROP_Product = "Product";
        public const string PROP_Function = "Function";
        public const string PROP_Actor = "Actor";
        public const string PROP_Computer = "Computer";
        public const string PROP_CameraId = "CameraId";
        public const string PROP_LaneId = "LaneId";
        public const string PROP_ModuleName = "ModuleName";
        public const string PROP_EvtType = "EvtType";
        public const string PROP_EvtTypeString = "EvtTypeString";
        public const string PROP_EvtCode = "EvtCode";
        public const string PROP_EvtCodeString = "EvtCodeString";
        public const string PROP_FreeText = "FreeText";

        /// <summary>
        /// Raised after every set, even when the new value equals the old one.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; the sender passed is this record.
        /// </summary>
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
        private string _ctKey = string.Empty;                   //Key autoincrement
        /// <summary>
        /// Date and time of day are kept apart: DDate as a DateTime, TTime as text and MSec as an
        /// int, so each is set on its own.
        /// </summary>
        private DateTime _dDate = DateTime.MinValue;            //Date of execution
        private string _tTime = string.Empty;                   //Time of execution HH:mm:ss
        /// <summary>
        /// -1 is the unset value for this field and for the camera and lane ids below.
        /// </summary>
        private int _mSec = -1;                                 //milli second
        private string _product = string.Empty;                 //Product like "CT_DAEMON_BEH" or "CT_TOLL_PACK" or "CT_SERVER" or ...
        private string _function = string.Empty;                //Function or Class like "CT_ConfigureSettings.AddCamera" or "CT_CameraComm.Connect"
        private string _actor = String.Empty;                   //USERNAME 
        private string _computer = String.Empty;                //COMPUTER NAME or IP

        //Filtering event cols (can be null)
        private int _cameraId = -1;
        private int _laneId = -1;

        //Event cols
        private string _moduleName = String.Empty;              //DmonBeh 
        private string _evtType = string.Empty;                 //Not used (set to 0)
        private string _evtTypeString = String.Empty;           //Not used (set to empty string)
        private string _evtCode = string.Empty;                 //Event Code
        private string _evtCodeString = string.Empty;           //Event code very descriptive
        private string _freeText = string.Empty;                 //Description free (can be filled with event Source)
        #endregion // Private Members

        #region Public Namespace
        /// <summary>
        /// Sets nothing beyond the field initializers, so a new record holds only placeholder
        /// values.
        /// </summary>
        public Log()
        {
        }

        #region Public Properties
        /// <summary>
        /// Stored as given; the setter does no format check.
        /// </summary>
        public string CT_Key
        {
            set { _ctKey = value; NotifyPropertyChanged("CT_Key"); }
            get { return _ctKey; }
        }

        /// <summary>
        /// Every setter below follows the same pattern: store the value, then notify with the
        /// literal name that matches its PROP_ constant.
        /// </summary>
        public DateTime DDate
        {
            set { _dDate = value; NotifyPropertyChanged("DDate"); }
            get { return _dDate; }
        }

        public string TTime
        {
            set { _tTime = value; NotifyPropertyChanged("TTime"); }
            get { return _tTime; }
        }

        public int MSec
        {
            set { _mSec = value; NotifyPropertyChanged("MSec"); }
            get { return _mSec; }
        }

        public string Product
        {
            set { _product = value; NotifyPropertyChanged("Product"); }
            get { return _product; }
        }

        public string Function
        {
            set { _function = value; NotifyPropertyChanged("Function"); }
            get { return _function; }
        }

        public string Actor
        {
            set { _actor = value; NotifyPropertyChanged("Actor"); }
            get { return _actor; }
        }

        public string Computer
        {
            set { _computer = value; NotifyPropertyChanged("Computer"); }
            get { return _computer; }
        }

        /// <summary>
        /// -1 by default; the setter accepts any int, as does LaneId.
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

        public string ModuleName
        {
            set { _moduleName = value; NotifyPropertyChanged("ModuleName"); }
            get { return _moduleName; }
        }

        /// <summary>
        /// Held as a string; the setter stores any text.
        /// </summary>
        public string EvtType
        {
            set { _evtType = value; NotifyPropertyChanged("EvtType"); }
            get { return _evtType; }
        }

        public string EvtTypeString
        {
            set { _evtTypeString = value; NotifyPropertyChanged("EvtTypeString"); }
            get { return _evtTypeString; }
        }

        public string EvtCode
        {
            set { _evtCode = value; NotifyPropertyChanged("EvtCode"); }
            get { return _evtCode; }
        }

        public string EvtCodeString
        {
            set { _evtCodeString = value; NotifyPropertyChanged("EvtCodeString"); }
            get { return _evtCodeString; }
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
