using System;
using System.ComponentModel;
using Ralvero.Core.Types.Gui.Base;


namespace Ralvero.Core.Types.Gui.Data
{
    /// <summary>
    /// Setting error
    /// </summary>
    [Serializable]
    public class SettingError : INotifyPropertyChanged
    {
        #region Attributes
        /// <summary>
        /// These backing fields are public, so writing them directly changes the value without
        /// raising PropertyChanged.
        /// </summary>
        public string _title = string.Empty;
        public const string PROP_TITLE = "Title";
        public const string FIELD_TITLE = "Title";

        public Severity _severity;
        public const string PROP_SEVERITY = "Severity";
        public const string FIELD_SEVERITY = "Severity";

        public AdminCategory _category;
        public const string PROP_CATEGORY = "Category";
        public const string FIELD_CATEGORY = "Category";

        public string _shortDescription = string.Empty;
        public const string PROP_SHORTDESCRIPTION = "ShortDescription";
        public const string FIELD_SHORTDESCRIPTION = "ShortDescription";

        /// <summary>
        /// Backs LongDescription.
        /// </summary>
        public string _longtDescription = string.Empty;
        public const string PROP_LONGDESCRIPTION = "LongDescription";
        public const string FIELD_LONGDESCRIPTION = "LongDescription";

        public string _suggestion = string.Empty;
        public const string PROP_SUGGESTION = "Suggestion";
        public const string FIELD_SUGGESTION = "Suggestion";

        public string _role = string.Empty;
        public const string PROP_ROLE = "Role";
        public const string FIELD_ROLE = "Role";
        
        public ErrorSettingType _errorSettingType;
        public const string PROP_ERRORSETTINGTYPE = "ErrorSettingType";
        public const string FIELD_ERRORSETTINGTYPE = "ErrorSettingType";
        
        public bool _hidden;
        public const string PROP_HIDDEN = "Hidden";
        public const string FIELD_HIDDEN = "Hidden";

        #endregion
        #region INotifyPropertyChanged Members
        /// <summary>
        /// Raises when a property changes
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Function to raise when a property changes
        /// </summary>
        /// <param name="name">Name of the changed property</param>
        private void NotifyPropertyChanged(string name)
        {
            // With no subscribers the event is null, so it must be checked before invoking.
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
        }
        #endregion
        #region Getter / Setter

        /// <summary>
        /// Get / set the title of the error.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set
            {
                // Every setter in this class notifies, even when the new value equals the old one.
                _title = value;
                NotifyPropertyChanged(PROP_TITLE);
            }
        }

        /// <summary>
        /// Get / set the severity of the error.
        /// </summary>
        public Severity Severity
        {
            get { return _severity; }
            set
            {
                _severity = value;
                NotifyPropertyChanged(PROP_SEVERITY);
            }
        }

        /// <summary>
        /// Get / set the admin category of the error.
        /// </summary>
        public AdminCategory Category
        {
            get { return _category; }
            set
            {
                _category = value;
                NotifyPropertyChanged(PROP_CATEGORY);
            }
        }

        /// <summary>
        /// Get / set a short description of the error.
        /// </summary>
        public string ShortDescription
        {
            get { return _shortDescription; }
            set
            {
                _shortDescription = value;
                NotifyPropertyChanged(PROP_SHORTDESCRIPTION);
            }
        }

        /// <summary>
        /// Get / set a long description of the error.
        /// </summary>
        public string LongDescription
        {
            get { return _longtDescription; }
            set
            {
                _longtDescription = value;
                NotifyPropertyChanged(PROP_LONGDESCRIPTION);
            }
        }

        /// <summary>
        /// Get / set a suggestion to fix the error.
        /// </summary>
        public string Suggestion
        {
            get { return _suggestion; }
            set
            {
                _suggestion = value;
                NotifyPropertyChanged(PROP_SUGGESTION);
            }
        }

        /// <summary>
        /// Get / set the role of the error.
        /// </summary>
        public string Role
        {
            get { return _role; }
            set
            {
                _role = value;
                NotifyPropertyChanged(PROP_ROLE);
            }
        }

        /// <summary>
        /// Get / set error setting type.
        /// </summary>
        public ErrorSettingType ErrorSettingType
        {
            get { return _errorSettingType; }
            set
            {
                _errorSettingType = value;
                NotifyPropertyChanged(PROP_ERRORSETTINGTYPE);
            }
        }

        /// <summary>
        /// Get / set if it's hidden.
        /// </summary>
        public bool Hidden
        {
            get { return _hidden; }
            set
            {
                _hidden = value;
                NotifyPropertyChanged(PROP_HIDDEN);
            }
        }
        #endregion
    }
}//EOF
