/*
 * Stores settings for a video-analysis component as named values under
 * HKCU\SOFTWARE\RALVERO\VideoAnalytics, always read through the 32-bit registry view. Every static
 * property opens the key afresh through GetVideoAnalyticsKey, which also creates the key and
 * rewrites its security, and then closes it again, so the class holds no state between calls. When
 * a value is missing or cannot be parsed, the getter writes the default back and returns it, so
 * simply reading a setting seeds the registry. Integer settings are clamped to their own bounds on
 * read, not on write. Integers, booleans and lists are all stored as text.
 */
namespace Ralvero.Core.Types.Reg.CurrentUser.Softwares
{
    using System;
    using Microsoft.Win32;
    using System.Security.AccessControl;
    using System.Net;
    using Ralvero.Core.Types.Base;
    using System.Collections.Generic;

    /// <summary>
    /// Every member is static, so callers read and write settings through the class itself; each
    /// property is independent and calls may come in any order.
    /// </summary>
    public class VideoAnalytics
    {
        #region registre

        /// <summary>
        /// Opens the 32-bit view of HKCU so the 32-bit and 64-bit processes share the same values;
        /// creates the key when absent and resets its access rules on every call. Returns null on
        /// any failure.
        /// </summary>
        static private RegistryKey GetVideoAnalyticsKey()
        {
            // Callers take a null result to mean the registry is unavailable; in that case they
            // return their defaults and write nothing.
            try
            {
                // RegistryView.Registry32 pins the view regardless of process bitness.
                RegistryKey registryKey = RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, RegistryView.Registry32);

                // The key is opened writable so that the SetValue calls in the getters and setters
                // can succeed; OpenSubKey returns null when the key is missing, and that leads to
                // the creation below.
                RegistryKey key = registryKey.OpenSubKey("SOFTWARE\\RALVERO\\VideoAnalytics", true);

                // Création de la clé si besoin
                if (key == null)
                    key = registryKey.CreateSubKey("SOFTWARE\\RALVERO\\VideoAnalytics");

                // Attribution des accessRules
                RegistrySecurity rs = new RegistrySecurity();
                // Holds the account name that the single access rule is granted to; which name is
                // used depends only on the OS major version.
                string src;
                // OS n'est pas XP !!
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    // Major version 6 and later use the built-in IIS_IUSRS group, whose name needs
                    // no machine prefix.
                    src = "IIS_IUSRS";
                    try
                    {
                        // If the account name cannot be resolved, the exception is dropped and rs
                        // keeps no rules, yet rs is still applied to the key below.
                        rs.AddAccessRule(new RegistryAccessRule(src, RegistryRights.FullControl, AccessControlType.Allow));
                    }
                    catch (Exception)
                    {
                    }
                }
                // XP
                else
                {
                    // The account name is qualified with the local host name, so a machine called
                    // PC1 gives "PC1\ASPNET".
                    src = Dns.GetHostName() + "\\ASPNET";
                    try
                    {
                        // FullControl is granted here and in the branch above, whereas the
                        // WpfMonitorHtml key helpers grant only ReadKey and WriteKey.
                        rs.AddAccessRule(new RegistryAccessRule(src, RegistryRights.FullControl, AccessControlType.Allow));
                    }
                    catch (Exception)
                    {
                    }
                }

                // The security descriptor is rewritten on each access, so every property get or
                // set also changes the key's permissions.
                key.SetAccessControl(rs);

                // The key is returned open and the caller owns it: every property closes it after
                // a successful read or write.
                return key;
            }
            catch (Exception)
            {
                // This also covers a failure in OpenBaseKey, CreateSubKey or SetAccessControl, so
                // a key that exists but whose security cannot be set is reported exactly like a
                // missing one.
                return null;
            }
        }

        /// <summary>
        /// Name of the registry value; each setting pairs a KeyName_ constant with a Default_
        /// constant, and integer settings also have MinValue_ and MaxValue_ bounds.
        /// </summary>
        const string KeyName_VideoClipFileName = "VideoClipFileName";
        /// <summary>
        /// An empty default, so an unset clip name reads back as "" and not as null.
        /// </summary>
        const string Default_VideoClipFileName = "";
        /// <summary>
        /// String settings share one pattern: a missing value makes GetValue return null, ToString
        /// throws, and the catch writes the default back and returns it.
        /// </summary>
        static public string VideoClipFileName
        {
            // Opens the key, reads the value as text, closes the key and returns the text; the
            // catch path also covers a value that has never been written.
            get
            {
                // A fresh key handle is taken on every access, so a value changed by another
                // process is seen on the next read.
                RegistryKey key = GetVideoAnalyticsKey();
                // With no key, the default is returned and nothing is written.
                if (key == null)
                    return Default_VideoClipFileName;
                try
                {
                    // GetValue returns an object, so a value of another registry kind is also
                    // accepted through its ToString; a DWord holding 5 would read as "5".
                    string result = key.GetValue(KeyName_VideoClipFileName).ToString();
                    // Closed only on this success path, before the result is returned.
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    // The fallback write itself is not guarded; if it throws, the exception leaves
                    // the getter.
                    key.SetValue(KeyName_VideoClipFileName, Default_VideoClipFileName, RegistryValueKind.String);
                    // Closed after the default has been written back, so the next read finds a
                    // stored value.
                    key.Close();
                    // The same default that was just stored is returned, so this read and the next
                    // one agree.
                    return Default_VideoClipFileName;;
                }
            }
            // Writes the text form of value; the write is skipped without any signal when the key
            // cannot be opened.
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                // The caller cannot tell this silent return from a successful write.
                if (key == null)
                    return;
                try
                {
                    // A null value throws in ToString and is swallowed, leaving the stored value
                    // unchanged.
                    key.SetValue(KeyName_VideoClipFileName, value.ToString(), RegistryValueKind.String);

                    // The key is closed only after the write has succeeded.
                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Number of clip repeats, bounded 0 to 100 with a default of 0.
        /// </summary>
        const string KeyName_VideoClipRepeat = "VideoClipRepeat";
        const int Default_VideoClipRepeat = 0;
        const int MinValue_VideoClipRepeat = 0;
        const int MaxValue_VideoClipRepeat = 100;
        /// <summary>
        /// Integer settings are stored as strings; the getter parses, clamps into [Min, Max] and
        /// writes a clamped value back, e.g. a stored 250 becomes 100.
        /// </summary>
        static public int VideoClipRepeat
        {
            // Parses the stored text, clamps it into range, writes back any clamped value and
            // returns it; a missing or non-numeric value resets it to 0.
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_VideoClipRepeat;
                try
                {
                    // int.Parse uses the current culture; text such as "abc", or a number beyond
                    // Int32, throws and leads to the default in the catch.
                    int result = int.Parse(key.GetValue(KeyName_VideoClipRepeat).ToString());

                    // Clamps to the literal 0, which equals MinValue_VideoClipRepeat.
                    if (result < 0)
                    {
                        // For example, a stored -5 becomes 0 and "0" is written back.
                        result = 0;
                        // An int passed with RegistryValueKind.String is stored as its decimal
                        // text, which matches the form the setters write.
                        key.SetValue(KeyName_VideoClipRepeat, result, RegistryValueKind.String);
                    }
                    else
                        if (result > MaxValue_VideoClipRepeat)
                        {
                            // Takes the upper bound of 100 when the stored value is larger.
                            result = MaxValue_VideoClipRepeat;
                            key.SetValue(KeyName_VideoClipRepeat, result, RegistryValueKind.String);
                        }
                    // The key is closed on both the clamped and the unchanged paths before
                    // returning.
                    key.Close();
                    // The returned value is always within 0 to 100 here, whatever was stored.
                    return result;
                }
                catch (Exception)
                {
                    // Both a missing value and one that cannot be parsed are overwritten with "0".
                    key.SetValue(KeyName_VideoClipRepeat, Default_VideoClipRepeat, RegistryValueKind.String);
                    key.Close();
                    return Default_VideoClipRepeat;
                }
            }
            // Any int is accepted and stored as text, including values outside 0 to 100.
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // Setters write the raw value without clamping; clamping happens only on the
                    // next read.
                    key.SetValue(KeyName_VideoClipRepeat, value.ToString(), RegistryValueKind.String);

                    // A failed SetValue skips this Close and lands in the empty catch.
                    key.Close();
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Length of a repeated clip in seconds, bounded 1 to 3600 with a default of 10.
        /// </summary>
        const string KeyName_VideoClipRepeatDurationSec = "VideoClipRepeatDurationSec";
        const int Default_VideoClipRepeatDurationSec = 10;
        /// <summary>
        /// The lower bound is 1, so a zero or negative duration is never returned.
        /// </summary>
        const int MinValue_VideoClipRepeatDurationSec = 1;
        /// <summary>
        /// Upper bound of 3600 seconds, one hour; values below 1 are raised to 1.
        /// </summary>
        const int MaxValue_VideoClipRepeatDurationSec = 60*60;
        /// <summary>
        /// Same read, clamp and write-back pattern as VideoClipRepeat, with the bounds above.
        /// </summary>
        static public int VideoClipRepeatDurationSec
        {
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_VideoClipRepeatDurationSec;
                try
                {
                    // A missing value or non-numeric text throws here and resets the duration to
                    // 10 in the catch.
                    int result = int.Parse(key.GetValue(KeyName_VideoClipRepeatDurationSec).ToString());

                    // For example, a stored 0 becomes 1 and "1" is written back.
                    if (result < MinValue_VideoClipRepeatDurationSec)
                    {
                        result = MinValue_VideoClipRepeatDurationSec;
                        key.SetValue(KeyName_VideoClipRepeatDurationSec, result, RegistryValueKind.String);
                    }
                    else
                        if (result > MaxValue_VideoClipRepeatDurationSec)
                        {
                            // For example, a stored 7200 becomes 3600 and that is stored.
                            result = MaxValue_VideoClipRepeatDurationSec;
                            key.SetValue(KeyName_VideoClipRepeatDurationSec, result, RegistryValueKind.String);
                        }
                    // The key is closed on every successful path, whether or not a clamp happened.
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    // Stores "10" so the next read finds a valid value.
                    key.SetValue(KeyName_VideoClipRepeatDurationSec, Default_VideoClipRepeatDurationSec, RegistryValueKind.String);
                    key.Close();
                    return Default_VideoClipRepeatDurationSec;
                }
            }
            // Stores value as text without bounds; a value of 0 written here reads back as 1.
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // The int is converted with ToString, giving the same decimal text that the
                    // getter parses.
                    key.SetValue(KeyName_VideoClipRepeatDurationSec, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Mask file name; the text is passed through unchanged, with no path check.
        /// </summary>
        const string KeyName_MaskFileName = "MaskFileName";
        const string Default_MaskFileName = "";
        /// <summary>
        /// Same string pattern as VideoClipFileName: read text, or store and return "" when the
        /// value is missing.
        /// </summary>
        static public string MaskFileName
        {
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_MaskFileName;
                try
                {
                    // A stored empty string is returned as is; only a missing value triggers the
                    // default.
                    string result = key.GetValue(KeyName_MaskFileName).ToString();
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    // Writes "" back for a missing mask name.
                    key.SetValue(KeyName_MaskFileName, Default_MaskFileName, RegistryValueKind.String);
                    key.Close();
                    return Default_MaskFileName;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // Any non-null string is stored verbatim, including an empty one.
                    key.SetValue(KeyName_MaskFileName, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Tuning path setting with an empty default.
        /// </summary>
        const string KeyName_TuningPath = "TuningPath";
        const string Default_TuningPath = "";
        /// <summary>
        /// Same string pattern as the other path settings; no check that the path exists.
        /// </summary>
        static public string TuningPath
        {
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_TuningPath;
                try
                {
                    // A missing value throws on ToString and leads to the empty default below.
                    string result = key.GetValue(KeyName_TuningPath).ToString();
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    // Seeds the value with "" so later reads take the success path.
                    key.SetValue(KeyName_TuningPath, Default_TuningPath, RegistryValueKind.String);
                    key.Close();
                    return Default_TuningPath;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // The path is stored exactly as given, without any normalisation.
                    key.SetValue(KeyName_TuningPath, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Name of the value that holds the analytic program directory.
        /// </summary>
        const string KeyName_AnalyticPath = "AnalyticPath";
        /// <summary>
        /// The only path setting with a non-empty default; a missing value is replaced by this path
        /// and stored.
        /// </summary>
        const string Default_AnalyticPath = @"c:\ralvero\bin";
        /// <summary>
        /// Reads the directory text; the fixed default path applies only when the value is missing,
        /// not when it is empty.
        /// </summary>
        static public string AnalyticPath
        {
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_AnalyticPath;
                try
                {
                    // A stored empty string is returned unchanged instead of being replaced by the
                    // default directory.
                    string result = key.GetValue(KeyName_AnalyticPath).ToString();
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    // Writes the default directory so that it appears in the registry after the
                    // first read.
                    key.SetValue(KeyName_AnalyticPath, Default_AnalyticPath, RegistryValueKind.String);
                    key.Close();
                    return Default_AnalyticPath;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // Overwrites the directory with whatever text is given, including an empty
                    // string.
                    key.SetValue(KeyName_AnalyticPath, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Analytic name setting with an empty default.
        /// </summary>
        const string KeyName_AnalyticName = "AnalyticName";
        const string Default_AnalyticName = "";
        /// <summary>
        /// Same string pattern: stored text, or "" written and returned when the value is missing.
        /// </summary>
        static public string AnalyticName
        {
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_AnalyticName;
                try
                {
                    // Non-string registry kinds are read through their ToString.
                    string result = key.GetValue(KeyName_AnalyticName).ToString();
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    // Writes "" back so the value exists from now on.
                    key.SetValue(KeyName_AnalyticName, Default_AnalyticName, RegistryValueKind.String);
                    key.Close();
                    return Default_AnalyticName;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // Stores the name verbatim.
                    key.SetValue(KeyName_AnalyticName, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Output path setting with an empty default.
        /// </summary>
        const string KeyName_OutputPath = "OutputPath";
        const string Default_OutputPath = "";
        /// <summary>
        /// Same string pattern; the path is neither validated nor created.
        /// </summary>
        static public string OutputPath
        {
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_OutputPath;
                try
                {
                    // A missing value throws on ToString and is handled by the catch.
                    string result = key.GetValue(KeyName_OutputPath).ToString();
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    // Seeds the output path with "".
                    key.SetValue(KeyName_OutputPath, Default_OutputPath, RegistryValueKind.String);
                    key.Close();
                    return Default_OutputPath;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // Stores the path verbatim.
                    key.SetValue(KeyName_OutputPath, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Name of the value holding the analysis rate.
        /// </summary>
        const string KeyName_Frequency = "Frequency";
        const int Default_Frequency = 5;
        const int MinValue_Frequency = 1;
        /// <summary>
        /// Upper bound 30; larger stored values read back as 30.
        /// </summary>
        const int MaxValue_Frequency = 30;
        /// <summary>
        /// Analysis rate kept within 1 to 30, default 5; a stored 0 reads back as 1.
        /// </summary>
        static public int Frequency
        {
            // Parses, clamps into 1 to 30 and writes back any clamped value; a missing or bad
            // value resets it to 5.
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_Frequency;
                try
                {
                    // Non-numeric text throws here and leads to the default of 5.
                    int result = int.Parse(key.GetValue(KeyName_Frequency).ToString());

                    if (result < MinValue_Frequency)
                    {
                        result = MinValue_Frequency;
                        key.SetValue(KeyName_Frequency, result, RegistryValueKind.String);
                    }
                    else
                        if (result > MaxValue_Frequency)
                        {
                            // For example, a stored 60 becomes 30 and is written back.
                            result = MaxValue_Frequency;
                            key.SetValue(KeyName_Frequency, result, RegistryValueKind.String);
                        }
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    // Stores "5" so the next read succeeds without a reset.
                    key.SetValue(KeyName_Frequency, Default_Frequency, RegistryValueKind.String);
                    key.Close();
                    return Default_Frequency;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // Stores the raw rate, so a written 60 stays in the registry until the next
                    // read clamps it.
                    key.SetValue(KeyName_Frequency, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Camera identifier; 0 is never returned because the minimum is 1.
        /// </summary>
        const string KeyName_CameraId = "CameraId";
        const int Default_CameraId = 1;
        const int MinValue_CameraId = 1;
        /// <summary>
        /// Upper bound 65536; values outside 1 to 65536 are written back clamped.
        /// </summary>
        const int MaxValue_CameraId = 65536;
        /// <summary>
        /// Same read, clamp and write-back pattern, with bounds 1 to 65536 and a default of 1.
        /// </summary>
        static public int CameraId
        {
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_CameraId;
                try
                {
                    // Non-numeric text or a number beyond Int32 throws and resets the identifier
                    // to 1.
                    int result = int.Parse(key.GetValue(KeyName_CameraId).ToString());

                    // For example, a stored 0 or -3 becomes 1.
                    if (result < MinValue_CameraId)
                    {
                        result = MinValue_CameraId;
                        key.SetValue(KeyName_CameraId, result, RegistryValueKind.String);
                    }
                    else
                        if (result > MaxValue_CameraId)
                        {
                            // For example, a stored 70000 becomes 65536.
                            result = MaxValue_CameraId;
                            key.SetValue(KeyName_CameraId, result, RegistryValueKind.String);
                        }
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    // Stores "1" for a missing or unparsable identifier.
                    key.SetValue(KeyName_CameraId, Default_CameraId, RegistryValueKind.String);
                    key.Close();
                    return Default_CameraId;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // Stores the identifier without bounds; clamping waits for the next get.
                    key.SetValue(KeyName_CameraId, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Camera index, bounded 0 to 30 with a default of 0.
        /// </summary>
        const string KeyName_CameraIndex = "CameraIndex";
        const int Default_CameraIndex = 0;
        const int MinValue_CameraIndex = 0;
        const int MaxValue_CameraIndex = 30;
        /// <summary>
        /// Same read, clamp and write-back pattern as the other integer settings.
        /// </summary>
        static public int CameraIndex
        {
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_CameraIndex;
                try
                {
                    // Anything int.Parse rejects resets the index to 0.
                    int result = int.Parse(key.GetValue(KeyName_CameraIndex).ToString());

                    // For example, a stored -1 becomes 0 and "0" is written back.
                    if (result < MinValue_CameraIndex)
                    {
                        result = MinValue_CameraIndex;
                        key.SetValue(KeyName_CameraIndex, result, RegistryValueKind.String);
                    }
                    else
                        if (result > MaxValue_CameraIndex)
                        {
                            // For example, a stored 31 becomes 30.
                            result = MaxValue_CameraIndex;
                            key.SetValue(KeyName_CameraIndex, result, RegistryValueKind.String);
                        }
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    // Stores "0" as the index.
                    key.SetValue(KeyName_CameraIndex, Default_CameraIndex, RegistryValueKind.String);
                    key.Close();
                    return Default_CameraIndex;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // Stores any int as text, with no range check.
                    key.SetValue(KeyName_CameraIndex, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Incident identifier; the minimum and default are both 1.
        /// </summary>
        const string KeyName_IncidentId = "IncidentId";
        const int Default_IncidentId = 1;
        const int MinValue_IncidentId = 1;
        /// <summary>
        /// Max equals Int32.MaxValue, so the upper clamp never triggers; values over it fail to
        /// parse and fall back to 1 instead.
        /// </summary>
        const int MaxValue_IncidentId = Int32.MaxValue;
        /// <summary>
        /// Parses and clamps the lower end only in practice; values of 0 or below become 1 and are
        /// written back.
        /// </summary>
        static public int IncidentId
        {
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_IncidentId;
                try
                {
                    // Anything int.Parse rejects resets the identifier to 1.
                    int result = int.Parse(key.GetValue(KeyName_IncidentId).ToString());

                    if (result < MinValue_IncidentId)
                    {
                        // For example, a stored -7 becomes 1.
                        result = MinValue_IncidentId;
                        key.SetValue(KeyName_IncidentId, result, RegistryValueKind.String);
                    }
                    else
                        if (result > MaxValue_IncidentId)
                        {
                            result = MaxValue_IncidentId;
                            key.SetValue(KeyName_IncidentId, result, RegistryValueKind.String);
                        }
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    // Stores "1" when the identifier is missing or unreadable.
                    key.SetValue(KeyName_IncidentId, Default_IncidentId, RegistryValueKind.String);
                    key.Close();
                    return Default_IncidentId;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // Stores the identifier as decimal text.
                    key.SetValue(KeyName_IncidentId, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Whether video is displayed; the default is false.
        /// </summary>
        const string KeyName_DisplayVideo = "DisplayVideo";
        const bool Default_DisplayVideo = false;
        /// <summary>
        /// Booleans are stored as "True"/"False" text from bool.ToString; anything else bool.Parse
        /// rejects resets the value to False.
        /// </summary>
        static public bool DisplayVideo
        {
            // Reads the text and converts it with bool.Parse, which accepts "True" or "False" in
            // any letter case, with surrounding white space.
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_DisplayVideo;
                try
                {
                    // A missing value throws here, while the key is still open, so the write-back
                    // in the catch can run.
                    string result = key.GetValue(KeyName_DisplayVideo).ToString();
                    key.Close();
                    // The key is closed before parsing, so a parse failure runs SetValue on a
                    // closed key in the catch and throws out of the getter.
                    return bool.Parse(result);
                }
                catch (Exception)
                {
                    // The bool is written with RegistryValueKind.String, so it is stored as
                    // "False".
                    key.SetValue(KeyName_DisplayVideo, Default_DisplayVideo, RegistryValueKind.String);
                    key.Close();
                    return Default_DisplayVideo;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // bool.ToString yields "True" or "False", which bool.Parse reads back.
                    key.SetValue(KeyName_DisplayVideo, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Whether incidents are displayed; the default is false.
        /// </summary>
        const string KeyName_DisplayIncidents = "DisplayIncidents";
        const bool Default_DisplayIncidents = false;
        /// <summary>
        /// Same boolean pattern as DisplayVideo: text is parsed with bool.Parse and reset to
        /// "False" when missing.
        /// </summary>
        static public bool DisplayIncidents
        {
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_DisplayIncidents;
                try
                {
                    // A missing value throws on ToString before Close, so the catch writes to an
                    // open key.
                    string result = key.GetValue(KeyName_DisplayIncidents).ToString();
                    key.Close();
                    return bool.Parse(result);
                }
                catch (Exception)
                {
                    // Stores "False" as the default.
                    key.SetValue(KeyName_DisplayIncidents, Default_DisplayIncidents, RegistryValueKind.String);
                    key.Close();
                    return Default_DisplayIncidents;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // Stores "True" or "False".
                    key.SetValue(KeyName_DisplayIncidents, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Whether video is recorded; the default is false.
        /// </summary>
        const string KeyName_RecordVideo = "RecordVideo";
        const bool Default_RecordVideo = false;
        /// <summary>
        /// Same boolean pattern as DisplayVideo and DisplayIncidents.
        /// </summary>
        static public bool RecordVideo
        {
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_RecordVideo;
                try
                {
                    // A missing value leads to the catch with the key still open.
                    string result = key.GetValue(KeyName_RecordVideo).ToString();
                    key.Close();
                    return bool.Parse(result);
                }
                catch (Exception)
                {
                    // Stores "False" as the default.
                    key.SetValue(KeyName_RecordVideo, Default_RecordVideo, RegistryValueKind.String);
                    key.Close();
                    return Default_RecordVideo;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // Stores "True" or "False".
                    key.SetValue(KeyName_RecordVideo, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Recording debug level, bounded 0 to 255 with a default of 0.
        /// </summary>
        const string KeyName_RecordingDebugLevel = "RecordingDebugLevel";
        const int Default_RecordingDebugLevel = 0;
        const int MinValue_RecordingDebugLevel = 0;
        const int MaxValue_RecordingDebugLevel = 255;
        /// <summary>
        /// Same read, clamp and write-back pattern as the other integer settings.
        /// </summary>
        static public int RecordingDebugLevel
        {
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_RecordingDebugLevel;
                try
                {
                    // Anything int.Parse rejects resets the level to 0.
                    int result = int.Parse(key.GetValue(KeyName_RecordingDebugLevel).ToString());

                    if (result < MinValue_RecordingDebugLevel)
                    {
                        // For example, a stored -2 becomes 0.
                        result = MinValue_RecordingDebugLevel;
                        key.SetValue(KeyName_RecordingDebugLevel, result, RegistryValueKind.String);
                    }
                    else
                        if (result > MaxValue_RecordingDebugLevel)
                        {
                            // For example, a stored 300 becomes 255 and is written back.
                            result = MaxValue_RecordingDebugLevel;
                            key.SetValue(KeyName_RecordingDebugLevel, result, RegistryValueKind.String);
                        }
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    // Stores "0" as the level.
                    key.SetValue(KeyName_RecordingDebugLevel, Default_RecordingDebugLevel, RegistryValueKind.String);
                    key.Close();
                    return Default_RecordingDebugLevel;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // Stores the level as text, with no range check.
                    key.SetValue(KeyName_RecordingDebugLevel, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Recording quality, bounded 0 to 100.
        /// </summary>
        const string KeyName_RecordingQuality = "RecordingQuality";
        const int Default_RecordingQuality = 50;
        const int MinValue_RecordingQuality = 0;
        const int MaxValue_RecordingQuality = 100;
        /// <summary>
        /// Same read, clamp and write-back pattern, with a default of 50.
        /// </summary>
        static public int RecordingQuality
        {
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_RecordingQuality;
                try
                {
                    // Anything int.Parse rejects resets the quality to 50.
                    int result = int.Parse(key.GetValue(KeyName_RecordingQuality).ToString());

                    if (result < MinValue_RecordingQuality)
                    {
                        // For example, a stored -1 becomes 0.
                        result = MinValue_RecordingQuality;
                        key.SetValue(KeyName_RecordingQuality, result, RegistryValueKind.String);
                    }
                    else
                        if (result > MaxValue_RecordingQuality)
                        {
                            // For example, a stored 150 becomes 100.
                            result = MaxValue_RecordingQuality;
                            key.SetValue(KeyName_RecordingQuality, result, RegistryValueKind.String);
                        }
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    // The default 50 is both stored and returned, so the next read gives 50.
                    key.SetValue(KeyName_RecordingQuality, Default_RecordingQuality, RegistryValueKind.String);
                    key.Close();
                    return Default_RecordingQuality;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // Stores the quality as text; clamping happens on the next read.
                    key.SetValue(KeyName_RecordingQuality, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Name of the value holding the list of image offsets.
        /// </summary>
        const string KeyName_DlConfirmationImagesOffset = "DlConfirmationImagesOffset";
        /// <summary>
        /// Offsets stored as one comma-separated string; a missing value resets it to empty and
        /// yields an empty list.
        /// </summary>
        static public List<int> DlConfirmationImagesOffset
        {
            // Builds a new list from the stored text on every call, so changing the returned list
            // does not touch the registry; assign it back through the setter to keep it.
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return new List<int>();
                try
                {
                    // A missing value throws on ToString while the key is still open, and so is
                    // reset to "" in the catch.
                    string result = key.GetValue(KeyName_DlConfirmationImagesOffset).ToString();
                    key.Close();
                    // The key is closed before parsing; if ListTools throws, the catch writes to
                    // the closed key and that exception leaves the getter.
                    return ListTools.IntListFromString(result, ',');
                }
                catch (Exception)
                {
                    // An empty string is stored as the reset value, rather than any list form.
                    key.SetValue(KeyName_DlConfirmationImagesOffset, "", RegistryValueKind.String);
                    key.Close();
                    // A new empty list is returned, so callers never receive null from this
                    // getter.
                    return new List<int>();
                }
            }
            // Converts the list to text with ',' as the separator and stores it in a single string
            // value.
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // A null list is passed straight to ListTools; any exception is swallowed and
                    // the stored value is left as it was.
                    key.SetValue(KeyName_DlConfirmationImagesOffset, ListTools.IntListToString(value, ','), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Free-text comment with an empty default.
        /// </summary>
        const string KeyName_Comment = "Comment";
        const string Default_Comment = "";
        /// <summary>
        /// Same string pattern: stored text, or "" written and returned when the value is missing.
        /// </summary>
        static public string Comment
        {
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_Comment;
                try
                {
                    // A missing value throws on ToString and is handled by the catch.
                    string result = key.GetValue(KeyName_Comment).ToString();
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    // Seeds the comment with "".
                    key.SetValue(KeyName_Comment, Default_Comment, RegistryValueKind.String);
                    key.Close();
                    return Default_Comment; ;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // Stores the comment verbatim.
                    key.SetValue(KeyName_Comment, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Free-text note with an empty default.
        /// </summary>
        const string KeyName_Note = "Note";
        const string Default_Note = "";
        /// <summary>
        /// Same string pattern as Comment, under its own value name.
        /// </summary>
        static public string Note
        {
            get
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return Default_Note;
                try
                {
                    // A missing value throws on ToString and is handled by the catch.
                    string result = key.GetValue(KeyName_Note).ToString();
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    // Seeds the note with "".
                    key.SetValue(KeyName_Note, Default_Note, RegistryValueKind.String);
                    key.Close();
                    return Default_Note; ;
                }
            }
            set
            {
                RegistryKey key = GetVideoAnalyticsKey();
                if (key == null)
                    return;
                try
                {
                    // Stores the note verbatim; a null value throws in ToString and leaves the
                    // stored note as it was.
                    key.SetValue(KeyName_Note, value.ToString(), RegistryValueKind.String);

                    key.Close();
                }
                catch (Exception) { }
            }
        }

        #endregion
    }
}
