/*
 * Holds one named configuration value with its type, unit, bounds and a default-visibility flag,
 * plus factories that build known defaults. Numeric settings (type CT_Int or CT_Float, compared by
 * FullName) are held within MinValue..MaxValue by the constructor and SetValue, except that -1 is
 * accepted. Boolean settings store a bool, and any other type stores the value unchanged. valueInt
 * gives each setting an int view, which Settings uses to read values back, and ToLanguageString
 * maps a setting name to its localized label. CorrectFromDefault aligns a loaded setting with a
 * reference one, keeping its value when the names match.
 */
using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Syst;
using System;
using System.Collections.Generic;


namespace Ralvero.Core.Types.Mask
{
    public class Setting
    {
        /// <summary>
        /// Names of the known settings; a setting's name is the ToString text of one of these
        /// members. Members are numbered from 0 in order, so SettingsCount equals the number of
        /// members above it.
        /// </summary>
        public enum SETTINGS
        {
            IncStopVisioF_ThresholdSec = 0,
            IncStopVisioC_ThresholdSec,
            IncStopF_ThresholdSec,
            IncStopC_ThresholdSec,



            IncSlowVeh_ThresholdKmh,
            IncSlowVeh_UseMeanSpeed,
            IncSlowDown_StartSpeedKmh,
            IncSlowDown_StopSpeedKmh,
            IncSlowDown_StartPeriodSec,
            IncSlowDown_StopPeriodSec,


            MesQc1_Qc1Qc2ThresholdDm,
            MesQc1_Qc2Qc3ThresholdDm,
            MesQc1_Qc3Qc4ThresholdDm,
            MesQc1_Qc4Qc5ThresholdDm,
            MesQc1_Qc5Qc6ThresholdDm,

            Period1,
            Period2,
            Period3,
            Period4,

            UseShadows,

            UseFailSafePresence,
            FailSafePresenceTime,
            UseFailSafeQuality,

            ThresholdNewQueue,
            QueueSmooth,

            PresenceSensitivity,

            StopSensitivity,

            ParkingViolation_ThresholdSec,
            ParkingViolation_Sensitivity,



            // NE PAS UTILISER CETTE MEMBRE EN TANT QUE PARAMETRE DE UN INDEXATION VALIDE POUR LA FONCTION GetSetting()
            // Cette membe n'est utile que pour le calcul de la range des enums settings
            SettingsCount       // Always at bottom ...
        }

        

        /// <summary>
        /// Lookup key used by FindSetting and by Settings, compared as an exact, case-sensitive
        /// string.
        /// </summary>
        private string _settingName;
        private Type _type;
        /// <summary>
        /// Boxed current value. For numeric types it is normally a boxed int; for booleans it is a
        /// bool.
        /// </summary>
        private object _value;
        private CT_Units.Unit _unit;
        /// <summary>
        /// Both bounds are unboxed with (int) for numeric types, so they must be boxed ints
        /// whenever a numeric value is set.
        /// </summary>
        private object _minValue;
        private object _maxValue;
        private bool _defaultVisible;
                





        /// <summary>
        /// Linear search for the first setting whose name equals settingName exactly. A null list
        /// or no match returns null.
        /// </summary>
        public static Setting FindSetting(List<Setting> settings, string settingName)
        {
            if (settings != null)
            {
                foreach (Setting s in settings)
                {
                    if (s._settingName == settingName)
                        return s;
                }
            }
            return null;
        }


        public string settingName
        {
            get { return _settingName; }
        }


        public Type type
        {
            get { return _type; }
        }

        public object value
        {
            get { return _value; }
        }


        public CT_Units.Unit unit
        {
            get { return _unit; }
        }




        public object minValue
        {
            get { return _minValue; }
        }


        public object maxValue
        {
            get { return _maxValue; }
        }

        public bool defaultVisible
        {
            get { return _defaultVisible; }
        }




        /// <summary>
        /// Reduces the stored value to an int. For numeric types the strings "True" and "False"
        /// give 1 and 0, and a boxed int is returned as is. A null value, or one that is not a
        /// boxed int such as a boxed float, fails the unbox and gives 0. Booleans give 1 or 0, with
        /// 0 also for a null or non-bool value. Any other type gives -1. A setting with no type, as
        /// left by the parameterless constructor, throws NullReferenceException here.
        /// </summary>
        public int valueInt
        {
            get
            {
                if (_type.FullName == xml.CT_Int.FullName ||
                    _type.FullName == xml.CT_Float.FullName)
                {
                    try
                    {
                        // These string checks come first because the (int) unbox below only
                        // succeeds on a boxed int.
                        if (_value != null && _value.ToString() == "True") return 1;
                        if (_value != null && _value.ToString() == "False") return 0;
                        return (int)_value;
                    }
                    catch { return 0; }
                }
                else if (_type.FullName == xml.CT_Bool.FullName)
                {
                    try
                    {
                        if ((bool)_value) return 1;
                        else return 0;
                    }
                    catch { return 0; }
                }
                return -1;
            }
        }







        /// <summary>
        /// This constructors need to be present for Setting object creation in Xml Parser
        /// </summary>
        public Setting() 
        {
        }
        /// <summary>
        /// Stores the metadata, then derives the stored value from the type. A numeric value is
        /// kept when it lies within [minValue, maxValue] or equals -1; otherwise it is raised to
        /// minValue or lowered to maxValue. With bounds 1 and 180, 200 becomes 180, 0 becomes 1 and
        /// -1 stays -1. A null numeric value takes minValue. Value and bounds are unboxed as int,
        /// so other boxed types throw InvalidCastException out of the constructor. A null type
        /// throws NullReferenceException.
        /// </summary>
        public Setting(string settingName, Type type, CT_Units.Unit unit, object value, object minValue, object maxValue, bool defVisible)
        {
            _type = type;
            _unit = unit;
            _settingName = settingName;
            _minValue = minValue;
            _maxValue = maxValue;
            _defaultVisible = defVisible;

            if (_type.FullName == xml.CT_Int.FullName ||
                _type.FullName == xml.CT_Float.FullName)
            {
                if (value != null)
                {
                    // The in-range test runs first, so -1 only reaches the special case when it
                    // lies outside the bounds.
                    if ((int)value >= (int)_minValue && (int)value  <= (int)_maxValue)
                        _value = value;
                    else if ((int)value == -1)         // On autorise les valeurs pourries ...
                        _value = value;
                    else if ((int)value < (int)_minValue)
                        _value = _minValue;
                    else 
                        _value = _maxValue;

                }
                else
                    _value = _minValue;


            }
            else if (_type.FullName == xml.CT_Bool.FullName)
            {
                // Any value that is not a boxed bool, including null, becomes false.
                try
                {
                    _value = (bool)value;
                }
                catch { _value = false; }
                
            }
            else _value = value;
        }




        /// <summary>
        /// Applies the constructor's clamping to an int. With bounds 0 and 130, 150 becomes 130 and
        /// -5 becomes 0, while -1 is kept. For booleans any non-zero value stores true. Other types
        /// store the boxed int.
        /// </summary>
        public void SetValue(int value)
        {
            if (_type.FullName == xml.CT_Int.FullName ||
                _type.FullName == xml.CT_Float.FullName)
            {
                // Needs _minValue and _maxValue to be boxed ints, otherwise the unbox throws.
                if (value >= (int)_minValue && value <= (int)_maxValue)
                    _value = value;
                else if (value == -1)         // On autorise les valeurs pourries ...
                    _value = value;
                else if (value < (int)_minValue)
                    _value = _minValue;
                else 
                    _value = _maxValue;
            }
            else if (_type.FullName == xml.CT_Bool.FullName)
            {
                if (value != 0) _value = true;
                else _value = false;
            }
            else _value = value;
        }



        /// <summary>
        /// Brings this setting in line with a reference setting. When the names differ everything
        /// is copied, value included. When they match, only type, unit, bounds and visibility are
        /// taken and the current value is kept. The kept value is not checked against the new
        /// bounds, so a stored 200 stays 200 even if the new maximum is 180. A null reference
        /// setting throws NullReferenceException.
        /// </summary>
        public void CorrectFromDefault(Setting defaultSetting)
        {
            if (_settingName != defaultSetting.settingName)
            {
                // Remplacer
                _settingName = defaultSetting.settingName;
                _type = defaultSetting.type;
                _unit = defaultSetting.unit;
                _value = defaultSetting.value;
                _minValue = defaultSetting.minValue;
                _maxValue = defaultSetting.maxValue;
                _defaultVisible = defaultSetting.defaultVisible;
            }
            else
            {
                // Corriger simplement les limites des settings
                _type = defaultSetting.type;
                _unit = defaultSetting.unit;
                _minValue = defaultSetting.minValue;
                _maxValue = defaultSetting.maxValue;
                _defaultVisible = defaultSetting.defaultVisible;
            }
        }



        public CT_Units.Unit ToUnit()
        {
            return _unit;
        }

        /// <summary>
        /// Maps the setting name to a localized label by comparing it with known SETTINGS names in
        /// turn. IncStopVisioF and IncStopF share one label, as do IncStopVisioC and IncStopC, so
        /// the label alone cannot tell them apart. The five MesQc1 thresholds share the upper-bound
        /// label and are told apart by a C1 to C5 prefix. Names with no entry, such as Period1 or
        /// UseShadows, are returned unchanged.
        /// </summary>
        public string ToLanguageString()
        {
            Languages lng = new Languages();
            if (Setting.SETTINGS.IncStopVisioF_ThresholdSec.ToString() == this._settingName)
                return lng.types.settings.GetString_GLOBAL_STRING_SETTING_INCSTOPF_ThresholdSec();
            else if (Setting.SETTINGS.IncStopVisioC_ThresholdSec.ToString() == this._settingName)
                return lng.types.settings.GetString_GLOBAL_STRING_SETTING_INCSTOPC_ThresholdSec();
            else if (Setting.SETTINGS.IncStopF_ThresholdSec.ToString() == this._settingName)
                return lng.types.settings.GetString_GLOBAL_STRING_SETTING_INCSTOPF_ThresholdSec();
            else if (Setting.SETTINGS.IncStopC_ThresholdSec.ToString() == this._settingName)
                return lng.types.settings.GetString_GLOBAL_STRING_SETTING_INCSTOPC_ThresholdSec();
            else if (Setting.SETTINGS.IncSlowDown_StartPeriodSec.ToString() == this._settingName)
                return lng.types.settings.GetString_GLOBAL_STRING_SETTING_INCSLOWDOWN_StartPeriodSec();
            else if (Setting.SETTINGS.IncSlowDown_StopPeriodSec.ToString() == this._settingName)
                return lng.types.settings.GetString_GLOBAL_STRING_SETTING_INCSLOWDOWN_StopPeriodSec();
            else if (Setting.SETTINGS.IncSlowDown_StartSpeedKmh.ToString() == this._settingName)
                return lng.types.settings.GetString_GLOBAL_STRING_SETTING_INCSLOWDOWN_StartSpeedKmh();
            else if (Setting.SETTINGS.IncSlowDown_StopSpeedKmh.ToString() == this._settingName)
                return lng.types.settings.GetString_GLOBAL_STRING_SETTING_INCSLOWDOWN_StopSpeedKmh();
            else if (Setting.SETTINGS.IncSlowVeh_ThresholdKmh.ToString() == this._settingName)
                return lng.types.settings.GetString_GLOBAL_STRING_SETTING_INCSLOWVEH_ThresholdKmh();
            else if (Setting.SETTINGS.IncSlowVeh_UseMeanSpeed.ToString() == this._settingName)
                return lng.types.settings.GetString_GLOBAL_STRING_SETTING_INCSLOWVEH_UseMeanSpeed();
            else if (Setting.SETTINGS.MesQc1_Qc1Qc2ThresholdDm.ToString() == this._settingName)
                return "C1 " + lng.types.settings.GetString_GLOBAL_STRING_SETTING_MES_UpperBoundDm();
            else if (Setting.SETTINGS.MesQc1_Qc2Qc3ThresholdDm.ToString() == this._settingName)
                return "C2 " + lng.types.settings.GetString_GLOBAL_STRING_SETTING_MES_UpperBoundDm();
            else if (Setting.SETTINGS.MesQc1_Qc3Qc4ThresholdDm.ToString() == this._settingName)
                return "C3 " + lng.types.settings.GetString_GLOBAL_STRING_SETTING_MES_UpperBoundDm();
            else if (Setting.SETTINGS.MesQc1_Qc4Qc5ThresholdDm.ToString() == this._settingName)
                return "C4 " + lng.types.settings.GetString_GLOBAL_STRING_SETTING_MES_UpperBoundDm();
            else if (Setting.SETTINGS.MesQc1_Qc5Qc6ThresholdDm.ToString() == this._settingName)
                return "C5 " + lng.types.settings.GetString_GLOBAL_STRING_SETTING_MES_UpperBoundDm();
            else if (Setting.SETTINGS.StopSensitivity.ToString() == this._settingName)
                return lng.types.settings.GetString_GLOBAL_STRING_SETTING_StopSensitivity();
            else if (Setting.SETTINGS.PresenceSensitivity.ToString() == this._settingName)
                return lng.types.settings.GetString_GLOBAL_STRING_SETTING_PresenceSensitivity();
            else return this._settingName.ToString();
        }



        /// <summary>
        /// Appends the unit in parentheses only when CT_Units gives a non-empty display string for
        /// it. Settings uses this text as a lookup key, so a change here changes which setting a
        /// label finds.
        /// </summary>
        public string ToLanguageStringWithUnit()
        {
            string unitStr = CT_Units.UnitToDisplayString(this.unit);
            if (unitStr != "") unitStr = " (" + unitStr + ")";
            return this.ToLanguageString() + unitStr;
        }



        /// <summary>
        /// Default for IncStopVisioF_ThresholdSec: 40 s within 1 to 180. Each factory here passes a
        /// default inside its own bounds, so the constructor stores it unchanged, and every call
        /// returns a new instance.
        /// </summary>
        public static Setting DefaultIncSetting_StopVisioF()
        {
            return new Setting(
                        Setting.SETTINGS.IncStopVisioF_ThresholdSec.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.Sec,
                        40,
                        1,
                        180,
                        true);
        }


        public static Setting DefaultIncSetting_StopVisioC()
        {
            return new Setting(
                        Setting.SETTINGS.IncStopVisioC_ThresholdSec.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.Sec,
                        80,
                        1,
                        180,
                        true);
        }


        public static Setting DefaultIncSetting_StopF()
        {
            return new Setting(
                        Setting.SETTINGS.IncStopF_ThresholdSec.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.Sec,
                        15,
                        1,
                        1200,
                        true);
        }


        public static Setting DefaultIncSetting_StopC()
        {
            return new Setting(
                        Setting.SETTINGS.IncStopC_ThresholdSec.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.Sec,
                        30,
                        1,
                        1200,
                        true);
        }





        public static Setting DefaultIncSetting_SlowVehKmh()
        {
            return new Setting(
                        Setting.SETTINGS.IncSlowVeh_ThresholdKmh.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.Kmh,
                        40,
                        0,
                        130,
                        true);
        }


        /// <summary>
        /// Typed as CT_Int with bounds 0 and 1 rather than CT_Bool, so SetValue clamps it (5
        /// becomes 1) instead of storing a bool.
        /// </summary>
        public static Setting DefaultIncSetting_SlowVehUseMeanSpeed()
        {
            return new Setting(
                        Setting.SETTINGS.IncSlowVeh_UseMeanSpeed.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.None,
                        0,
                        0,
                        1,
                        true);
        }

        public static Setting DefaultIncSetting_SlowDownStartSpeedKmh()
        {
            return new Setting(
                        Setting.SETTINGS.IncSlowDown_StartSpeedKmh.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.Kmh,
                        40,
                        0,
                        200,
                        true);
        }

        public static Setting DefaultIncSetting_SlowDownStopSpeedKmh()
        {
            return new Setting(
                        Setting.SETTINGS.IncSlowDown_StopSpeedKmh.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.Kmh,
                        70,
                        0,
                        200,
                        true);
        }

        public static Setting DefaultIncSetting_SlowDownStartPeriodSec()
        {
            return new Setting(
                        Setting.SETTINGS.IncSlowDown_StartPeriodSec.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.Sec,
                        60,
                        15,
                        360,
                        true);
        }

        /// <summary>
        /// The default 360 equals the maximum; the bounds are inclusive, so it is stored as is.
        /// </summary>
        public static Setting DefaultIncSetting_SlowDownStopPeriodSec()
        {
            return new Setting(
                        Setting.SETTINGS.IncSlowDown_StopPeriodSec.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.Sec,
                        360,
                        15,
                        360,
                        true);
        }




        /// <summary>
        /// These threshold defaults rise by 60 from 60 to 240, all within 0 to 1000.
        /// </summary>
        public static Setting DefaultMesSetting_Qc1Dm()
        {
            return new Setting(
                        Setting.SETTINGS.MesQc1_Qc1Qc2ThresholdDm.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.Dm,
                        60,
                        0,
                        1000,
                        true);
        }


        public static Setting DefaultMesSetting_Qc2Dm()
        {
            return new Setting(
                        Setting.SETTINGS.MesQc1_Qc2Qc3ThresholdDm.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.Dm,
                        120,
                        0,
                        1000,
                        true);
        }


        public static Setting DefaultMesSetting_Qc3Dm()
        {
            return new Setting(
                        Setting.SETTINGS.MesQc1_Qc3Qc4ThresholdDm.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.Dm,
                        180,
                        0,
                        1000,
                        true);
        }


        public static Setting DefaultMesSetting_Qc4Dm()
        {
            return new Setting(
                        Setting.SETTINGS.MesQc1_Qc4Qc5ThresholdDm.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.Dm,
                        240,
                        0,
                        1000,
                        true);
        }


        /// <summary>
        /// Presence and stop sensitivities share the range 1 to 5, with defaults 4 and 3.
        /// </summary>
        public static Setting DefaultLaneSetting_Presence_Sensitivity()
        {
            return new Setting(
                        Setting.SETTINGS.PresenceSensitivity.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.None,
                        4,
                        1,
                        5,
                        true);
        }


        public static Setting DefaultLaneSetting_Stop_Sensitivity()
        {
            return new Setting(
                        Setting.SETTINGS.StopSensitivity.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.None,
                        3,
                        1,
                        5,
                        true);
        }
        

        public static Setting DefaultIncSetting_ParkingViolation_ThresholSec()
        {
            return new Setting(
                        Setting.SETTINGS.ParkingViolation_ThresholdSec.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.Sec,
                        60,
                        1,
                        1200,
                        true);
        }


        /// <summary>
        /// Range 0 to 2, default 1.
        /// </summary>
        public static Setting DefaultIncSetting_ParkingViolation_Sensitivity()
        {
            return new Setting(
                        Setting.SETTINGS.ParkingViolation_Sensitivity.ToString(),
                        xml.CT_Int,
                        CT_Units.Unit.None,
                        1,
                        0,
                        2,
                        true);
        }
    }
}
