using System;
using Microsoft.Win32;
using Ralvero.Core.Types.Base;

namespace Ralvero.Core.Types.Reg.CurrentUser
{
  /// <summary>
  /// Description résumée de ExeSupervision.
  /// </summary>
  public class ExeSupervision
  {
    /// <summary>
    /// Both prefixes are followed by the program name, giving one pair of values per supervised
    /// program, for example "ExeWD_Utc_" + name.
    /// </summary>
    private const string EXE_WD_LASTDT   = "ExeWD_Utc_";
    private const string EXE_WD_TIMEOUT  = "ExeWD_TimeOutSec_";

    private const int DEFAULT_TIMEOUT_SEC = 60;

    /// <summary>
    /// Retourne la clé destinée au stockage des paramètres de ExeSupervision
    /// </summary>
    /// <returns>clé destinée au stockage des paramètres de ExeSupervision, null si indisponible</returns>
    private static RegistryKey GetExeSupervisionKey()
    {
      try
      {
        // The key is opened writable because both the timeout and the last-report time are written
        // here.
        RegistryKey vmKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\ExeSupervision", true);
        if(vmKey != null)
        {
          return vmKey;
        }

        return Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\ExeSupervision");
      }
      catch
      {
        return null;
      }
    }

    private static int GetExeTimeOutSec(string exeName)
    {
      RegistryKey vmKey = GetExeSupervisionKey();
      if(vmKey == null)
      {
        return DEFAULT_TIMEOUT_SEC;
      }
  
      try
      {
        // A missing or invalid timeout is replaced by 60 seconds and stored, so the next check
        // reads the same value.
        int val = int.Parse(vmKey.GetValue(EXE_WD_TIMEOUT + exeName).ToString());
        vmKey.Close();
        return val;
      }
      catch
      {
        // Valeur par défaut si non présent dans la base de registre
        vmKey.SetValue(EXE_WD_TIMEOUT + exeName, DEFAULT_TIMEOUT_SEC, RegistryValueKind.DWord);
        vmKey.Close();
        return DEFAULT_TIMEOUT_SEC;
      }
    }

    private static void SetExeTimeOutSec(string exeName, int timeOutSec)
    {
      RegistryKey vmKey = GetExeSupervisionKey();
      if(vmKey != null)
      {                        
        // Unlike the getter, this method has no try/catch, so a write failure throws to the
        // caller.
        vmKey.SetValue(EXE_WD_TIMEOUT + exeName, timeOutSec, RegistryValueKind.DWord);
        vmKey.Close();
      }
    }

    /// <summary>
    /// Mise à jour du watchDog pour une application
    /// </summary>  
    /// <returns>true si mise à jour possible false si non</returns>
    public static bool UpdateExeWatchDog(string exeName, int timeOutSec)
    {
      // The timeout is stored before the timestamp, so a check that follows a successful report
      // already uses the new timeout.
      SetExeTimeOutSec(exeName, timeOutSec);
      RegistryKey vmKey = GetExeSupervisionKey();
      if(vmKey == null)
      {
        return false;
      }
      
      try
      {                
        // The time is stored in UTC so the check compares against DateTime.UtcNow regardless of
        // time zone.
        string dtStr = DateTimeConv.DateTimeToString(DateTime.UtcNow);
        vmKey.SetValue(EXE_WD_LASTDT + exeName, dtStr, RegistryValueKind.String);
        vmKey.Close();
        return true;
      }
      catch
      {
        vmKey.Close();
        return false;
      }
    }

    /// <summary>
    /// Mise à jour du watchDog pour une application (avec TimeOut par défaut)
    /// </summary>  
    /// <returns>true si mise à jour possible false si non</returns>
    public static bool UpdateExeWatchDog(string exeName)
    {
      return UpdateExeWatchDog(exeName, DEFAULT_TIMEOUT_SEC);
    }

    /// <summary>
    /// Indique si le watchDog d'une application a expiré
    /// </summary>  
    /// <returns>true si le délai est dépassé false si non</returns>
    public static bool ExeWatchDogTimeOut(string exeName)
    {
      // Every failure reports "not expired", including a program that has never reported, because
      // a missing value makes ToString throw.
      try
      {
        RegistryKey vmKey = GetExeSupervisionKey();
        if(vmKey == null)
        {
          return false;
        }

        string dtStr = vmKey.GetValue(EXE_WD_LASTDT + exeName.ToString()).ToString();
        
        vmKey.Close();

        if(dtStr == null || dtStr == "")
        {
          return false;
        }

        DateTime dt = DateTimeConv.StringToDateTime(dtStr);        
        // Example: last report at 10:00:00 UTC with a 60 s timeout → expired only after 10:01:00
        // UTC.
        if(DateTime.UtcNow > dt.AddSeconds(GetExeTimeOutSec(exeName)))
        {
          return true;
        }

        return false;
      }
      catch
      {
        return false;
      }
    }
  }
}
