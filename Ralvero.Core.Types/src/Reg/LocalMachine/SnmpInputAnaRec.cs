using Microsoft.Win32;
using System;
using System.Net;
using System.Security.AccessControl;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
	/// <summary>
	/// Définit la valeur des bases de registre de configuration des TMs des caméras.
	/// </summary>
	public class SnmpInputAnaRec
	{
		/// <summary>
		/// Opens the per-input key for writing and creates it when absent, so every setter works on
		/// a fresh input number. When write access is denied, the existing key is opened read-only;
		/// null is returned when neither succeeds. A non-null key must be closed by the caller.
		/// </summary>
		private static RegistryKey GetInputKey(int input)
		{
			RegistryKey keyResult = null;

			try
			{
				// The input number becomes the last path segment, e.g. input 3 gives the subkey
				// "...\AnaRec\3".
				keyResult = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\SNMP\AnaRec\" + input.ToString(), true);

				if (keyResult == null)
				{
					keyResult = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\SNMP\\AnaRec\" + input.ToString());
				}

				// The rule set built here is applied to the key each time it is opened, not only
				// when it is created.
				RegistrySecurity sec = new RegistrySecurity();
				
				// Major version 6 and above selects the IIS_IUSRS group; older systems select the
				// machine-local ASPNET account.
				if (Environment.OSVersion.Version.Major >= 6) // VISTA
				{
					string usr = "IIS_IUSRS";

					try
					{
						// If the account cannot be resolved, the rule is skipped and the key is
						// still returned.
						sec.AddAccessRule(new RegistryAccessRule(usr, RegistryRights.FullControl, AccessControlType.Allow));
					}
					catch
					{}
				}
				else // XP
				{
					// The account is qualified with the local host name, e.g. host "PC1" gives
					// "PC1\ASPNET".
					string usr = Dns.GetHostName() + @"\ASPNET";

					try
					{
						sec.AddAccessRule(new RegistryAccessRule(usr, RegistryRights.FullControl, AccessControlType.Allow));
					}
					catch
					{ }
				}
				
				keyResult.SetAccessControl(sec);

				return keyResult;
			}
			catch
			{
				// Any failure, including a denied create or ACL change, falls back to a read-only
				// open, which gives null when the key is absent. The public accessors treat null
				// as "no value".
				if (keyResult != null)
				{
					keyResult.Close();
				}

				try
				{
					return Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\SNMP\AnaRec\" + input.ToString(), false);
				}
				catch
				{
					return null;
				}
			}
		}

		private const string KeyCamId = "camId";
		// Retourne l'Id de la caméra de l'entrée d'enregistrement == -1 si erreur
		public static int GetCameraId(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return -1;
			}

			try
			{
				// Setters store integers as strings, so the value is parsed from text, e.g. "12"
				// gives 12.
				int camId = Int32.Parse(inputCfgKey.GetValue(KeyCamId).ToString());

				// The key is closed on both the success path and the failure path, because each
				// call opens its own handle.
				inputCfgKey.Close();

				return camId;
			}
			catch
			{
				inputCfgKey.Close();
				
				return -1;
			}
		}

		// Set l'Id de la caméra de l'entrée d'enregistrement
		public static void SetCameraId(int input, int cameraId)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				// Stored as REG_SZ, not DWORD. The getters rely on this by parsing the text.
				inputCfgKey.SetValue(KeyCamId, cameraId, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}


		private const string KeyCamName = "camName";
		// Retourne le nom de la caméra de l'entrée d'enregistrement == "" si erreur
		public static string GetCameraName(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return "";
			}

			try
			{
				string camName = inputCfgKey.GetValue(KeyCamName).ToString();

				inputCfgKey.Close();

				return camName;
			}
			catch
			{
				inputCfgKey.Close();
			
				return "";
			}
		}

		// Set le nom de la caméra de l'entrée d'enregistrement
		public static void SetCameraName(int input, string cameraName)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeyCamName, cameraName, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}


		private const string KeyAnaCamCycleTimeMSec = "anaCamCycleTimeMSec";
		// Retourne le cycle actuel des données à analyser == -1 si erreur
		public static int GetAnaCamCycleTimeMSec(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return -1;
			}

			try
			{
				int anaCamCycleTimeMSec = Int32.Parse(inputCfgKey.GetValue(KeyAnaCamCycleTimeMSec).ToString());

				inputCfgKey.Close();

				return anaCamCycleTimeMSec;
			}
			catch
			{
				inputCfgKey.Close();
				
				return -1;
			}
		}

		// Set le cycle actuel des données à analyser
		public static void SetAnaCamCycleTimeMSec(int input, int anaCamCycleTimeMSec)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeyAnaCamCycleTimeMSec, anaCamCycleTimeMSec, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}

		private const string KeyRecCamCycleTimeMSec = "recCamCycleTimeMSec";
		// Retourne le cycle actuel des données à enregistrer == -1 si erreur
		public static int GetRecCamCycleTimeMSec(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return -1;
			}

			try
			{
				int recCamCycleTimeMSec = Int32.Parse(inputCfgKey.GetValue(KeyRecCamCycleTimeMSec).ToString());

				inputCfgKey.Close();

				return recCamCycleTimeMSec;
			}
			catch
			{
				inputCfgKey.Close();
				
				return -1;
			}
		}

		// Set le cycle actuel des données à enregistrer
		public static void SetRecCamCycleTimeMSec(int input, int recCamCycleTimeMSec)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeyRecCamCycleTimeMSec, recCamCycleTimeMSec, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}

		private const string KeyCntReboot = "cntReboot";
		// Retourne le compteur de redémarrages du module d'analyse Cacao == -1 si erreur
		public static int GetCntReboot(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return -1;
			}

			try
			{
				int cntReboot = Int32.Parse(inputCfgKey.GetValue(KeyCntReboot).ToString());

				inputCfgKey.Close();

				return cntReboot;
			}
			catch
			{
				inputCfgKey.Close();
				
				return -1;
			}
		}

		// Set le compteur de redémarrages du module d'analyse Cacao
		public static void SetCntReboot(int input, int cntReboot)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeyCntReboot, cntReboot, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}

		private const string KeyCntRebootInitTime = "cntRebootInitTime";
		// Retourne l'heure d'initialisation du compteur de redémarrages == "" si erreur
		public static string GetCntRebootInitTime(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return "";
			}

			try
			{
				string cntRebootInitTime = inputCfgKey.GetValue(KeyCntRebootInitTime).ToString();

				inputCfgKey.Close();

				return cntRebootInitTime;
			}
			catch
			{
				inputCfgKey.Close();
				
				return "";
			}
		}

		// Set l'heure d'initialisation du compteur de redémarrages
		public static void SetCntRebootInitTime(int input, string cntRebootInitTime)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeyCntRebootInitTime, cntRebootInitTime, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}

		private const string KeyRebootTime = "rebootTime";
		// Retourne l'heure du redémarrage en cours == "" si erreur
		public static string GetRebootTime(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return "";
			}

			try
			{
				string rebootTime = inputCfgKey.GetValue(KeyRebootTime).ToString();

				inputCfgKey.Close();

				return rebootTime;
			}
			catch
			{
				inputCfgKey.Close();
				
				return "";
			}
		}

		// Set l'heure du redémarrage en cours
		public static void SetRebootTime(int input, string rebootTime)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeyRebootTime, rebootTime, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}

		private const string KeyCntErrVideo = "cntErrVideo";
		// Retourne le compteur qui traque les erreurs vidéo (ex: caméra qui n'envoit pas d'images) == -1 si erreur
		public static int GetCntErrVideo(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return -1;
			}

			try
			{
				int cntErrVideo = Int32.Parse(inputCfgKey.GetValue(KeyCntErrVideo).ToString());

				inputCfgKey.Close();

				return cntErrVideo;
			}
			catch
			{
				inputCfgKey.Close();
				
				return -1;
			}
		}

		// Set le compteur qui traque les erreurs vidéo
		public static void SetCntErrVideo(int input, int cntErrVideo)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeyCntErrVideo, cntErrVideo, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}

		private const string KeyCntErrVideoInitTime = "cntErrVideoInitTime";
		// Retourne l'heure d'initialisation du compteur qui traque les erreurs vidéo == "" si erreur
		public static string GetCntErrVideoInitTime(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return "";
			}

			try
			{
				string cntErrVideoInitTime = inputCfgKey.GetValue(KeyCntErrVideoInitTime).ToString();

				inputCfgKey.Close();

				return cntErrVideoInitTime;
			}
			catch
			{
				inputCfgKey.Close();
				
				return "";
			}
		}

		// Set l'heure d'initialisation du compteur qui traque les erreurs vidéo
		public static void SetCntErrVideoInitTime(int input, string cntErrVideoInitTime)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeyCntErrVideoInitTime, cntErrVideoInitTime, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}

		private const string KeyErrVideoTime = "errVideoTime";
		// Retourne l'heure de la déclaration du problème vidéo en cours == "" si erreur
		public static string GetErrVideoTime(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return "";
			}

			try
			{
				string errVideoTime = inputCfgKey.GetValue(KeyErrVideoTime).ToString();

				inputCfgKey.Close();

				return errVideoTime;
			}
			catch
			{
				inputCfgKey.Close();
				
				return "";
			}
		}

		// Set l'heure de la déclaration du problème vidéo en cours
		public static void SetErrVideoTime(int input, string errVideoTime)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeyErrVideoTime, errVideoTime, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}
		
		private const string KeyRecErrVideo = "recErrVideo";
		// Retourne le flag indiquant si une erreur vidéo est déclarée == -1 si erreur
		public static int GetRecErrVideo(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return -1;
			}

			try
			{
				int recErrVideo = Int32.Parse(inputCfgKey.GetValue(KeyRecErrVideo).ToString());

				inputCfgKey.Close();

				return recErrVideo;
			}
			catch
			{
				inputCfgKey.Close();
				
				return -1;
			}
		}

		// Set le flag indiquant si une erreur vidéo est déclarée
		public static void SetRecErrVideo(int input, int recErrVideo)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeyRecErrVideo, recErrVideo, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}
		
		private const string KeyAnaCamCng = "anaCamCng";
		// Retourne le flag indiquant si la caméra est en train de changer d'état == -1 si erreur
		public static int GetAnaCamCng(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return -1;
			}

			try
			{
				int anaCamCng = Int32.Parse(inputCfgKey.GetValue(KeyAnaCamCng).ToString());

				inputCfgKey.Close();

				return anaCamCng;
			}
			catch
			{
				inputCfgKey.Close();
				
				return -1;
			}
		}

		// Set le flag indiquant si la caméra est en train de changer d'état
		public static void SetAnaCamCng(int input, int anaCamCng)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeyAnaCamCng, anaCamCng, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}
		
		private const string KeyAnaErrVideo = "anaErrVideo";
		// Retourne le flag d'erreur vidéo indiquant si l'erreur est en train d'être déclarée ou qualifiée par l'analyse == -1 si erreur
		public static int GetAnaErrVideo(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return -1;
			}

			try
			{
				int anaErrVideo = Int32.Parse(inputCfgKey.GetValue(KeyAnaErrVideo).ToString());

				inputCfgKey.Close();

				return anaErrVideo;
			}
			catch
			{
				inputCfgKey.Close();
				
				return -1;
			}
		}

		// Set le flag d'erreur vidéo indiquant si l'erreur est en train d'être déclarée ou qualifiée par l'analyse
		public static void SetAnaErrVideo(int input, int anaErrVideo)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeyAnaErrVideo, anaErrVideo, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}
		
		private const string KeyAnaCamMoving = "anaCamMoving";
		// Retourne le flag indiquant si la caméra sait bouger == -1 si erreur
		public static int GetAnaCamMoving(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return -1;
			}

			try
			{
				int anaCamMoving = Int32.Parse(inputCfgKey.GetValue(KeyAnaCamMoving).ToString());

				inputCfgKey.Close();

				return anaCamMoving;
			}
			catch
			{
				inputCfgKey.Close();
				
				return -1;
			}
		}

		// Set le flag indiquant si la caméra sait bouger
		public static void SetAnaCamMoving(int input, int anaCamMoving)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeyAnaCamMoving, anaCamMoving, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}
		
		private const string KeySeqNb = "seqNb";
		// Retourne le code du type d'analyse (RouteNo ou RouteFlow) actuellement en cours d'analyse == -1 si erreur
		public static int GetSeqNb(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return -1;
			}

			try
			{
				int seqNb = Int32.Parse(inputCfgKey.GetValue(KeySeqNb).ToString());

				inputCfgKey.Close();

				return seqNb;
			}
			catch
			{
				inputCfgKey.Close();
				
				return -1;
			}
		}

		// Set le code du type d'analyse (RouteNo ou RouteFlow) actuellement en cours d'analyse
		public static void SetSeqNb(int input, int seqNb)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeySeqNb, seqNb, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}
		
		private const string KeySeq24Nb = "seq24Nb";
		// Retourne le code du type d'analyse (Qmj ou QHourFlow) actuellement en cours d'analyse == -1 si erreur
		public static int GetSeq24Nb(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return -1;
			}

			try
			{
				int seq24nb = Int32.Parse(inputCfgKey.GetValue(KeySeq24Nb).ToString());

				inputCfgKey.Close();

				return seq24nb;
			}
			catch
			{
				inputCfgKey.Close();
				
				return -1;
			}
		}

		// Set le code du type d'analyse (Qmj ou QHourFlow) actuellement en cours d'analyse
		public static void SetSeq24Nb(int input, int seq24nb)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeySeq24Nb, seq24nb, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}
		
		private const string KeyActive = "active";
		// Retourne le flag indiquant si la caméra fonctionne == -1 si erreur
		public static int GetActive(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return -1;
			}

			try
			{
				int active = Int32.Parse(inputCfgKey.GetValue(KeyActive).ToString());

				inputCfgKey.Close();

				return active;
			}
			catch
			{
				inputCfgKey.Close();
				
				return -1;
			}
		}

		// Set le flag indiquant si la caméra fonctionne 
		public static void SetActive(int input, int active)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeyActive, active, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}
		
		private const string KeyInhibition = "inhibition";
		// Retourne le code de l'inhibition == -1 si erreur
		public static int GetInhibition(int input)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return -1;
			}

			try
			{
				int inhibition = Int32.Parse(inputCfgKey.GetValue(KeyInhibition).ToString());

				inputCfgKey.Close();

				return inhibition;
			}
			catch
			{
				inputCfgKey.Close();
				
				return -1;
			}
		}

		// Set le code de l'inhibition
		public static void SetInhibition(int input, int inhibition)
		{
			RegistryKey inputCfgKey = GetInputKey(input);

			if (inputCfgKey == null)
			{
				return;
			}

			try
			{
				inputCfgKey.SetValue(KeyInhibition, inhibition, RegistryValueKind.String);
				inputCfgKey.Close();
			}
			catch
			{
				inputCfgKey.Close();				
			}
		}
	}
}
