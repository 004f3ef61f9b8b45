using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Net;
using System.Management;
using System.ServiceProcess;
using Ralvero.Core.Types.Base;
using Ralvero.Core.Types.CT_Registry;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
  public class DataBaseServer
  {
    // Clés stockées dans la base de registre du serveur avec l'état pour chaque IP 
    private const string KeyRedundantIps = "RedundantIps";                  // IP du serveur et de ses répliques, en cas de redondance
    private const string KeyLocalServerDefaultMode = "LocalServerDefaultMode";      // Mode redondance par défaut du serveur local (Maître ou Esclave)    
    private const string KeyLocalServerPrimarySlave = "LocalServerPrimarySlave";      // Indique si le serveur esclave local est esclave principal        
    private const string KeyLocalServerStandAloneMode = "LocalServerStandAloneMode";   // StandAlone ou Normal
    private const string KeyLocalServerState = "LocalServerState";                   // TUnknown, TMaitre, TEsclave, TError, NoRed
    private const string KeyLocalServerSlaveInitProgress = "LocalServerSlaveInitProgress"; // Progression de l'initialisation en esclave
    private const string KeyRedundantServersState = "RedundantServersState";               // Etat des serveurs en redondance avec leur IP
    private const string KeyReferentIp = "ReferentIp";                               // IP du serveur référent
    private const string KeyAlternativeIp = "AlternativeIp";                           // IP du serveur alternatif

    // Retourne la clé DataBaseServer pour lire et écrire les valeurs
    // Retourne null en cas d'erreur
    private static RegistryKey GetDataBaseKey()
    {
      try
      {
        // Création de la clé DataBaseServer
        RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\SYSTEM\\DataBaseServer", true);
        if (key == null)
        {
          key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\SYSTEM\\DataBaseServer");
        }
        if (key == null)
        {
          key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\SYSTEM\\DataBaseServer");
        }

        // Configuration de la sécurité pour AspNET
        System.Security.AccessControl.RegistrySecurity security = new System.Security.AccessControl.RegistrySecurity();
        string user;
        // Major version 6 and above uses the IIS_IUSRS group; older systems use the machine-local
        // ASPNET account, prefixed with the host name.
        if (Environment.OSVersion.Version.Major >= 6)
        {
          user = "IIS_IUSRS";
          // A failure to build the rule is swallowed and an empty security object is still applied
          // below.
          try
          {
            security.AddAccessRule(
              new System.Security.AccessControl.RegistryAccessRule(
                user, System.Security.AccessControl.RegistryRights.FullControl, System.Security.AccessControl.AccessControlType.Allow)
              );
          }
          catch
          {
          }
        }
        else
        {
          user = Dns.GetHostName() + @"\ASPNET";
          try
          {
            security.AddAccessRule(
              new System.Security.AccessControl.RegistryAccessRule(
                user, System.Security.AccessControl.RegistryRights.FullControl, System.Security.AccessControl.AccessControlType.Allow)
              );
          }
          catch
          {
          }
        }
        // If the ACL cannot be written, the outer catch returns null even though the key itself
        // was opened.
        key.SetAccessControl(security);

        return key;
      }
      catch
      {
        return null;
      }
    }    

    public class IpRedMode
    {
      public CT_Registry_DataBase.RedMode RedMode = CT_Registry_DataBase.RedMode.Unknown; // Etat du serveur
      public CT_Registry_DataBase.RedMode DefaultMode = CT_Registry_DataBase.RedMode.Unknown; // Mode par défaut du serveur (Maître ou esclave)
      public string Ip = "";                          // IP du serveur
      public int SlaveInitProgress = -1;            // Progression de l'initialisation en esclave
      public bool PrimarySlave;                      // Indique si c'est l'esclave principal
      public CT_Registry_DataBase.EStandAloneMode StandAloneMode; // Mode StandAlone ou Normal
      public DateTime LastReceivedDtUtc = DateTime.MinValue;      // Date de dernière réception d'un etat de l'IP (UTC)
      public int NetworkInterfacesInFailure = -1; // Nombre d'interfaces réseau en défaut détectées par le moniteur de redondance, -1 si pas renseigné
      //------------------------------------------------------------------------------
      public IpRedMode() { }
      //------------------------------------------------------------------------------
      public IpRedMode(string ip)
      {
        Ip = ip;
      }
      //------------------------------------------------------------------------------
      // Convertit un string en IpRedMode
      // Reçoit un string sous la forme Red_Mode|Default_Mode|Ip
      public static IpRedMode FromString(string strIpRedMode)
      {
        try
        {
          IpRedMode ipRedMode = new IpRedMode();
          string[] strSplits = strIpRedMode.Split('|');

          if (strSplits.Length > 0)
          {
            ipRedMode.RedMode = CT_Registry_DataBase.StrModeToMode(strSplits[0]);
          }
          if (strSplits.Length > 1)
          {
            ipRedMode.DefaultMode = CT_Registry_DataBase.StrModeToMode(strSplits[1]);
          }
          if (strSplits.Length > 2)
          {
            ipRedMode.Ip = strSplits[2];
          }
          if (strSplits.Length > 3)
          {
            // TryParse writes 0 into SlaveInitProgress when the field does not parse, so the -1
            // default is replaced by 0 in that case.
            int.TryParse(strSplits[3], out ipRedMode.SlaveInitProgress);
          }
          if (strSplits.Length > 4)
          {
            ipRedMode.StandAloneMode = CT_Registry_DataBase.StandAloneModeFromString(strSplits[4]);
          }
          if (strSplits.Length > 5)
          {
            ipRedMode.LastReceivedDtUtc = DateTimeConv.StringToDateTime(strSplits[5]);
          }
          // int.Parse and bool.Parse throw on a malformed field, unlike the TryParse used for the
          // progress field. Any throw discards the whole entry in favour of a default IpRedMode
          // with an empty Ip.
          if (strSplits.Length > 6)
          {
            ipRedMode.NetworkInterfacesInFailure = int.Parse(strSplits[6]);
          }
          if (strSplits.Length > 7)
          {
            ipRedMode.PrimarySlave = bool.Parse(strSplits[7]);
          }
          // Si la dernière information date de plus d'une minute, le serveur est considéré comme injoignable
          if (ipRedMode.LastReceivedDtUtc < DateTime.UtcNow.AddSeconds(-1 * 60))
          {
            ipRedMode.RedMode = CT_Registry_DataBase.RedMode.Unknown;
          }
          return ipRedMode;
        }
        catch
        {
          // On any exception a default instance is returned, so callers never get null from this
          // method.
          return new IpRedMode();
        }
      }
      //------------------------------------------------------------------------------
      // Ajoute ou modifie un IpRedMode dans une liste en fonction de son IP
      public static void AddOrUpdateInList(List<IpRedMode> ipRedModeList, IpRedMode ipRedMode)
      {
        try
        {
          if (ipRedModeList != null)
          {
            for (int i = 0; i < ipRedModeList.Count; i++)
            {
              if (ipRedModeList[i].Ip == ipRedMode.Ip)
              {
                ipRedModeList[i] = ipRedMode;
                return;
              }
            }
            ipRedModeList.Add(ipRedMode);
          }
        }
        catch
        {
        }
      }
      //------------------------------------------------------------------------------
      // Recherche un IpRedMode dans une liste en fonction de sa Redondance
      // Retourne null si non trouvé
      public static IpRedMode FindInList(List<IpRedMode> ipRedModeList, CT_Registry_DataBase.RedMode redMode)
      {
        try
        {
          if (ipRedModeList != null)
          {
            for (int i = 0; i < ipRedModeList.Count; i++)
            {
              if (ipRedModeList[i].RedMode == redMode)
              {
                return ipRedModeList[i];
              }
            }
          }
        }
        catch
        {
        }
        return null;
      }
      //------------------------------------------------------------------------------
      // Recherche la meilleure IP dans une liste en fonction de sa Redondance
      // Retourne null si non trouvé
      public static IpRedMode FindBestInList(List<IpRedMode> ipRedModeList)
      {
        IpRedMode best = null;
        try
        {
          if (ipRedModeList != null)
          {
            for (int i = 0; i < ipRedModeList.Count; i++)
            {
              if ((best == null) || (ipRedModeList[i].RedMode < best.RedMode))
              {
                best = ipRedModeList[i];
              }
            }
          }
        }
        catch
        {
        }
        return best;
      }
      #region Base virtuelles
      //------------------------------------------------------------------------------
      public override string ToString()
      {
        try
        {
          return this.RedMode.ToString()
            + "|" + this.DefaultMode.ToString()
            + "|" + this.Ip + "|" + this.SlaveInitProgress
            + "|" + this.StandAloneMode
            + "|" + DateTimeConv.DateTimeToString(this.LastReceivedDtUtc)
            + "|" + this.NetworkInterfacesInFailure
            + "|" + this.PrimarySlave.ToString();
        }
        catch
        {
          return "";
        }
      }
      #endregion
    };

    // Retourne ou modifie la liste des IP de redondance du serveur
    // Retourne une liste vide en cas d'erreur
    public static List<string> RedundantIps
    {
      get
      {
        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return new List<string>();
        }

        try
        {
          // A missing value makes ToString throw, and the catch then creates it as an empty
          // string.
          string value = key.GetValue(KeyRedundantIps).ToString();
          key.Close();
          return ListTools.StringListFromString(value);
        }
        catch
        {
          try
          {
            key.SetValue(KeyRedundantIps, "", RegistryValueKind.String);
            key.Close();
            return new List<string>();
          }
          catch
          {
            key.Close();
            return new List<string>();
          }
        }
      }
      set
      {
        // Ecriture dans la base de registre
        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return;
        }
        try
        {
          // A null list is stored as an empty string rather than removing the value.
          if (value == null)
          {
            key.SetValue(KeyRedundantIps, "", RegistryValueKind.String);
          }
          else
          {
            key.SetValue(KeyRedundantIps, ListTools.StringListToString(value), RegistryValueKind.String);
          }
          key.Close();
        }
        catch
        {
        }
      }
    }
    // Indique si le serveur local est maître effectif ou non redondant
    public static bool IsMaster
    {
      get
      {
        return ((DataBaseServer.LocalServerState == CT_Registry_DataBase.RedMode.MasterRun) ||
          (DataBaseServer.LocalServerState == CT_Registry_DataBase.RedMode.NoRed));
      }
    }
    // Indique si la machine locale est en mode standalone (un seul serveur)
    public static bool IsDefaultMasterInStandAlone
    {
      get
      {
        if (DataBaseServer.LocalServerDefaultMode == CT_Registry_DataBase.RedMode.MasterRun)
        {
          return DataBaseServer.IsStandAlone;
        }

        List<IpRedMode> list = DataBaseServer.RedundantServersState;
        if (list != null)
        {
          foreach (IpRedMode ipRedMode in list)
          {
            if ((ipRedMode.DefaultMode == CT_Registry_DataBase.RedMode.MasterRun) &&
              (ipRedMode.StandAloneMode == CT_Registry_DataBase.EStandAloneMode.StandAlone))
            {
              return true;
            }
          }
        }
        return false;
      }
    }

    // Indique si le serveur est en mode StandAlone (1 seul serveur géré en redondance)
    // Mode Normal par défaut
    public static bool IsStandAlone
    {
      get
      {
        return (LocalServerStandAloneMode == CT_Registry_DataBase.EStandAloneMode.StandAlone);
      }
    }

    // Retourne ou modifie le mode standalone du serveur
    // Retourne Normal si pas de registre ou pas de mode
    public static CT_Registry_DataBase.EStandAloneMode LocalServerStandAloneMode
    {
      get
      {
        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return CT_Registry_DataBase.EStandAloneMode.Normal;
        }

        // A missing value throws in ToString and lands in the catch, which writes Normal back to
        // the registry.
        try
        {
          string state = key.GetValue(KeyLocalServerStandAloneMode).ToString();
          if (state == null)
          {
            key.SetValue(KeyLocalServerStandAloneMode, CT_Registry_DataBase.EStandAloneMode.Normal.ToString(), RegistryValueKind.String);
            key.Close();
            return CT_Registry_DataBase.EStandAloneMode.Normal;
          }
          key.Close();
          return CT_Registry_DataBase.StandAloneModeFromString(state);
        }
        catch
        {
          key.SetValue(KeyLocalServerStandAloneMode, CT_Registry_DataBase.EStandAloneMode.Normal.ToString(), RegistryValueKind.String);
          key.Close();
          return CT_Registry_DataBase.EStandAloneMode.Normal;
        }
      }
      // Ecrit dans le registre
      set
      {        
        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return;
        }

        try
        {
          key.SetValue(KeyLocalServerStandAloneMode.ToString(), value.ToString(), RegistryValueKind.String);
          key.Close();
        }
        catch
        {
        }
      }
    }
    // Etat par défaut du serveur sous la forme TMaitre, TEsclave ou NoRed
    // Retourne unknown par défaut
    // En cas d'erreur met à jour la base de registre avec un état non redondant
    public static CT_Registry_DataBase.RedMode LocalServerDefaultMode
    {
      get
      {
        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return CT_Registry_DataBase.RedMode.Unknown;
        }

        try
        {
          // The value Count coming back from StrModeToMode is treated as no valid stored mode, and
          // NoRed is written back in its place.
          CT_Registry_DataBase.RedMode redMode = CT_Registry_DataBase.StrModeToMode(key.GetValue(KeyLocalServerDefaultMode).ToString());
          if (redMode == CT_Registry_DataBase.RedMode.Count)
          {
            key.SetValue(KeyLocalServerDefaultMode, CT_Registry_DataBase.RedMode.NoRed.ToString(), RegistryValueKind.String);
            key.Close();
            return CT_Registry_DataBase.RedMode.NoRed;
          }
          key.Close();
          return redMode;
        }
        catch
        {
          // When the write-back of NoRed also fails, Unknown is returned instead.
          try
          {
            key.SetValue(KeyLocalServerDefaultMode, CT_Registry_DataBase.RedMode.NoRed.ToString(), RegistryValueKind.String);
            key.Close();
            return CT_Registry_DataBase.RedMode.NoRed;
          }
          catch
          {
            key.Close();
            return CT_Registry_DataBase.RedMode.Unknown;
          }
        }
      }
      // Met à jour la base de registre et le mode en interne
      set
      {
        // The internal mode is updated before the registry is opened, so it changes even when the
        // key cannot be opened or written.
        CT_Registry_DataBase.red_DefaultMode = value;

        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return;
        }

        try
        {
          key.SetValue(KeyLocalServerDefaultMode, value.ToString(), RegistryValueKind.String);
          key.Close();
        }
        catch
        {
        }
      }
    }
    // Indique si le serveur esclave local est esclave principal
    // Retourne false par défaut
    public static bool LocalServerPrimarySlave
    {
      get
      {
        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return false;
        }

        try
        {
          string strValue = key.GetValue(KeyLocalServerPrimarySlave).ToString();
          // An empty string is treated as false and written back. A value that bool.Parse rejects
          // falls into the catch and is reset to false as well.
          if ((strValue == null) || (strValue == ""))
          {
            key.SetValue(KeyLocalServerPrimarySlave, false.ToString(), RegistryValueKind.String);
            key.Close();
            return false;
          }
          key.Close();
          return bool.Parse(strValue);
        }
        catch
        {
          try
          {
            key.SetValue(KeyLocalServerPrimarySlave, false.ToString(), RegistryValueKind.String);
            key.Close();
            return false;
          }
          catch
          {
            key.Close();
            return false;
          }
        }
      }
      // Ecrit dans la base de registre mais pas en interne
      set
      {
        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return;
        }

        try
        {
          key.SetValue(KeyLocalServerPrimarySlave, value.ToString(), RegistryValueKind.String);
          key.Close();
        }
        catch
        {
        }
      }
    }
    // Etat du serveur sous la forme TMaitre, TEsclave ou NoRed
    // Retourne unknown en cas d'erreur
    // En cas d'erreur met à jour la base de registre avec un état non redondant
    public static CT_Registry_DataBase.RedMode LocalServerState
    {
      get
      {
        // When the watchdog of the supervision service has timed out, the stored state is not read
        // at all and Unknown is returned, so a stale registry value is never reported as the
        // current role.
        if (ServiceSupervision.ServiceWatchDogTimeOut(CT_Process.CT_ServiceNames.ProcessNameToString(CT_Process.CT_ServiceNames.ServiceNames.CT_SrvWatcher_Srv)))
        {
          return CT_Registry_DataBase.RedMode.Unknown;
        }
        
        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return CT_Registry_DataBase.RedMode.Unknown;
        }

        try
        {
          // The same Count rule as the default mode applies: that value is replaced by NoRed in
          // the registry.
          CT_Registry_DataBase.RedMode redMode = CT_Registry_DataBase.StrModeToMode(key.GetValue(KeyLocalServerState).ToString());
          if (redMode == CT_Registry_DataBase.RedMode.Count)
          {
            key.SetValue(KeyLocalServerState, CT_Registry_DataBase.RedMode.NoRed.ToString(), RegistryValueKind.String);
            key.Close();
            return CT_Registry_DataBase.RedMode.NoRed;
          }
          key.Close();
          return redMode;
        }
        catch
        {
          try
          {
            key.SetValue(KeyLocalServerState, CT_Registry_DataBase.RedMode.NoRed.ToString(), RegistryValueKind.String);
            key.Close();
            return CT_Registry_DataBase.RedMode.NoRed;
          }
          catch
          {
            key.Close();
            return CT_Registry_DataBase.RedMode.Unknown;
          }
        }
      }
      // Met à jour la base de registre et le mode en interne
      set
      {
        // The internal current mode is set before the registry write and stays set even if that
        // write fails.
        CT_Registry_DataBase.red_CurrentMode = value;

        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return;
        }

        try
        {
          key.SetValue(KeyLocalServerState, value.ToString(), RegistryValueKind.String);
          key.Close();
        }
        catch
        {
        }
      }
    }
    // Etat de progression de l'initialisation du serveur esclave
    // Retourne -1 s'il n'y a pas de réplique
    // En cas d'erreur met à jour la base à -1
    public static int LocalServerSlaveInitProgress
    {
      get
      {
        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return -1;
        }
        try
        {
          // A missing value throws and is reset to -1, stored as a DWORD. A non-numeric string is
          // reset the same way through int.Parse.
          string strInt = key.GetValue(KeyLocalServerSlaveInitProgress).ToString();
          if (strInt == null)
          {
            key.SetValue(KeyLocalServerSlaveInitProgress, -1, RegistryValueKind.DWord);
            key.Close();
            return -1;
          }
          key.Close();
          return int.Parse(strInt);
        }
        catch
        {
          try
          {
            key.SetValue(KeyLocalServerSlaveInitProgress, -1, RegistryValueKind.DWord);
            key.Close();
            return -1;
          }
          catch
          {
            key.Close();
            return -1;
          }
        }
      }
      set
      {
        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return;
        }
        try
        {
          // Stored as a DWORD, while the read goes through ToString and int.Parse.
          key.SetValue(KeyLocalServerSlaveInitProgress, value, RegistryValueKind.DWord);
          key.Close();
        }
        catch
        {
        }
      }
    }
    // Renvoi la synthèse de tous les IpRedMode de la liste, renvoie Unknown si déconnecté
    public static CT_Registry_DataBase.RedMode RedundantServerStateSynthesis
    {
      get
      {
        CT_Registry_DataBase.RedMode redMode = CT_Registry_DataBase.RedMode.Unknown;
        List<IpRedMode> ipRedModeList = DataBaseServer.RedundantServersState;
        if (ipRedModeList != null)
        {
          foreach (IpRedMode ipRedMode in ipRedModeList)
          {
            if (ipRedMode.RedMode < redMode)
            {
              redMode = ipRedMode.RedMode;
            }
          }
        }
        return redMode;
      }
    }
    // Retourne l'IP du maitre effectif ou d'un maitre en cours d'init
    public static string RedundantServerIpInMasterState
    {
      get
      {
        List<IpRedMode> list = DataBaseServer.RedundantServersState;
        if (list != null)
        {
          foreach (IpRedMode ipRedMode in list)
          {
            if (ipRedMode.RedMode == CT_Registry_DataBase.RedMode.MasterRun)
            {
              return ipRedMode.Ip;
            }
          }
          foreach (IpRedMode ipRedMode in list)
          {
            if (ipRedMode.RedMode == CT_Registry_DataBase.RedMode.MasterInit)
            {
              return ipRedMode.Ip;
            }
          }
          foreach (IpRedMode ipRedMode in list)
          {
            if (ipRedMode.RedMode == CT_Registry_DataBase.RedMode.MasterError)
            {
              return ipRedMode.Ip;
            }
          }
        }
        return null;
      }
    }    

    // Renvoi le meilleur IpRedMode de la liste
    public static IpRedMode RedundantBestServer
    {
      get
      {
        IpRedMode bestIpRedMode = null;
        List<IpRedMode> ipRedModeList = DataBaseServer.RedundantServersState;
        if (ipRedModeList != null)
        {
          foreach (IpRedMode ipRedModeInList in ipRedModeList)
          {
            if ((bestIpRedMode == null) || (ipRedModeInList.RedMode < bestIpRedMode.RedMode))
            {
              bestIpRedMode = ipRedModeInList;
            }
          }
        }
        return bestIpRedMode;
      }
    }
    // Renvoi le serveur maître effectif, sinon null
    public static IpRedMode RedundantServerInMasterRun
    {
      get
      {
        List<IpRedMode> list = DataBaseServer.RedundantServersState;
        if (list != null)
        {
          foreach (IpRedMode ipRedModeInList in list)
          {
            if (ipRedModeInList.RedMode == CT_Registry_DataBase.RedMode.MasterRun)
            {
              return ipRedModeInList;
            }
          }
        }
        return null;
      }
    }
    // Renvoi le serveur maître en cours d'init, sinon null
    public static IpRedMode RedundantServerInMasterInit
    {
      get
      {
        List<IpRedMode> list = DataBaseServer.RedundantServersState;
        if (list != null)
        {
          foreach (IpRedMode ipRedModeInList in list)
          {
            if (ipRedModeInList.RedMode == CT_Registry_DataBase.RedMode.MasterInit)
            {
              return ipRedModeInList;
            }
          }
        }
        return null;
      }
    }
    // Renvoi le serveur esclave effectif, sinon null
    public static IpRedMode RedundantServerInSlaveRun
    {
      get
      {
        List<IpRedMode> list = DataBaseServer.RedundantServersState;
        if (list != null)
        {
          foreach (IpRedMode ipRedModeInList in list)
          {
            if (ipRedModeInList.RedMode == CT_Registry_DataBase.RedMode.SlaveRun)
            {
              return ipRedModeInList;
            }
          }
        }
        return null;
      }
    }
    // Renvoi le serveur esclave en erreur, sinon null
    public static IpRedMode RedundantServerInSlaveError
    {
      get
      {
        List<IpRedMode> list = DataBaseServer.RedundantServersState;
        if (list != null)
        {
          foreach (IpRedMode ipRedModeInList in list)
          {
            if (ipRedModeInList.RedMode == CT_Registry_DataBase.RedMode.SlaveError)
            {
              return ipRedModeInList;
            }
          }
        }
        return null;
      }
    }
    // Etat standalone sur un serveur distant
    public static CT_Registry_DataBase.EStandAloneMode RedundantStandAloneMode
    {
      get
      {
        List<IpRedMode> ipRedModeList = DataBaseServer.RedundantServersState;
        if (ipRedModeList.Count > 0)
        {
          return ipRedModeList[0].StandAloneMode;
        }
        else
        {
          return CT_Registry_DataBase.EStandAloneMode.Unknown;
        }
      }
    }
    // Progression de l'initialisation esclave sur un serveur distant
    public static int RedundantSlaveInitProgress
    {
      get
      {
        List<IpRedMode> ipRedModeList = DataBaseServer.RedundantServersState;
        if (ipRedModeList.Count > 0)
        {
          return ipRedModeList[0].SlaveInitProgress;
        }
        else
        {
          return -1;
        }
      }
    }

    // Lecture ou ajout d'un RedundantServersState
    // Retourne une liste vide en cas d'erreur
    public static List<IpRedMode> RedundantServersState
    {
      get
      {
        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return new List<IpRedMode>();
        }

        try
        {
          // Lecture de l'état
          string value = key.GetValue(KeyRedundantServersState).ToString();
          key.Close();
          List<String> list = ListTools.StringListFromString(value);
          List<IpRedMode> ipRedModeList = new List<IpRedMode>();
          foreach (string strIpRedMode in list)
          {
            ipRedModeList.Add(DataBaseServer.IpRedMode.FromString(strIpRedMode));
          }
          return ipRedModeList;
        }
        catch
        {
          key.SetValue(KeyRedundantServersState, "", RegistryValueKind.String);
          key.Close();
          return new List<IpRedMode>();
        }
      }
      set
      {
        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return;
        }

        try
        {
          // Transformation des IpRedMode en String
          List<String> list = new List<string>();
          // A null list throws here. The catch closes the key without writing, so the stored list
          // is left unchanged.
          foreach (IpRedMode ipRedModeInList in value)
          {
            list.Add(ipRedModeInList.ToString());
          }
          key.SetValue(KeyRedundantServersState, ListTools.StringListToString(list), RegistryValueKind.String);
          key.Close();
        }
        catch
        {
          key.Close();
        }
      }
    }
    // Indique si on est dans la synthèse, en maître effectif
    public static bool IsRedundantMaster
    {
      // NoRed in the synthesis is treated as master here as well.
      get
      {
        return ((RedundantServerStateSynthesis == CT_Registry_DataBase.RedMode.MasterRun) ||
         (RedundantServerStateSynthesis == CT_Registry_DataBase.RedMode.NoRed));
      }
    }
    // Indique si on est dans la synthèse, en esclave
    public static bool IsRedundantSlave
    {
      get
      {
        // The synthesis is recomputed from the registry on every comparison, so the three tests
        // can each see a different list.
        return ((RedundantServerStateSynthesis == CT_Registry_DataBase.RedMode.SlaveError) ||
         (RedundantServerStateSynthesis == CT_Registry_DataBase.RedMode.SlaveInit) ||
         (RedundantServerStateSynthesis == CT_Registry_DataBase.RedMode.SlaveRun));
      }
    }
    // Indique si on est dans la synthèse, en inconnu
    public static bool IsRedundantUnknown
    {
      get
      {
        return (RedundantServerStateSynthesis == CT_Registry_DataBase.RedMode.Unknown);
      }
    }

    
    // Retourne ou modifier l'IP du serveur référent
    // Retourne une chaîne vide sinon
    public static string ReferentIp
    {
      get
      {
        // Lecture de la base de registre

        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return "";
        }

        try
        {
          // A missing value throws in ToString, and the catch creates it as an empty string.
          string ip = key.GetValue(KeyReferentIp).ToString();

          if (ip != null)
          {
            return ip;
          }

          // On essaie de créer la clé
          key.SetValue(KeyReferentIp, "", RegistryValueKind.String);
          key.Close();
          return "";
        }
        catch
        {
          try
          {
            key.SetValue(KeyReferentIp, "", RegistryValueKind.String);
            key.Close();
          }
          catch
          {
          }
          return "";
        }
      }
      set
      {
        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return;
        }

        try
        {
          // A null value leaves the stored IP unchanged rather than clearing it.
          if (value != null)
          {
            key.SetValue(KeyReferentIp, value.ToString(), RegistryValueKind.String);
          }
          key.Close();
        }
        catch
        {
        }
      }
    }
    // Retourne ou modifier l'IP du serveur alternatif
    // Retourne une chaîne vide sinon
    public static string AlternativeIp
    {
      get
      {
        // Lecture de la base de registre

        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return "";
        }

        try
        {
          // Same rule as ReferentIp: a missing value is created empty and an empty string is
          // returned.
          string ip = key.GetValue(KeyAlternativeIp).ToString();

          if (ip != null)
          {
            return ip;
          }

          // On essaie de créer la clé
          key.SetValue(KeyAlternativeIp, "", RegistryValueKind.String);
          key.Close();
          return "";
        }
        catch
        {
          try
          {
            key.SetValue(KeyAlternativeIp, "", RegistryValueKind.String);
            key.Close();
          }
          catch
          {
          }
          return "";
        }
      }
      set
      {
        RegistryKey key = GetDataBaseKey();
        if (key == null)
        {
          return;
        }

        try
        {
          // A null value leaves the stored IP unchanged.
          if (value != null)
          {
            key.SetValue(KeyAlternativeIp, value.ToString(), RegistryValueKind.String);
          }
          key.Close();
        }
        catch
        {
        }
      }
    }
  }
}
