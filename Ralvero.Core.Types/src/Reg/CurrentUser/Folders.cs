using Microsoft.Win32;

namespace Ralvero.Core.Types.Reg.CurrentUser
{
	/// <summary>
	/// Description résumée de Folders.
	/// </summary>
	public class Folders
	{
	  private const string Default_Workdir = "c:\\ralvero\\workdir";
    /// <summary>
    /// A relative folder name appended to the work directory.
    /// </summary>
    private const string DefLogs         = @"LogsX";

    private const string Key_PathWorkdir = "pathWorkdir";

    /// <summary>
    /// Retourne la clé destinée au stockage des paramètres de Folders
    /// </summary>
    /// <returns>clé destinée au stockage des paramètres de Folders, null si indisponible</returns>
    private static RegistryKey GetFoldersKey()
    {
      try
      {
        // Opened read-only and never created, so this class never writes to the registry; with no
        // key, the default work directory applies.
        RegistryKey vmKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\Folders", false);
        if(vmKey != null)
        {
          return vmKey;
        }

        return null;
      }
      catch
      {
        return null;
      }
    }

		public static string Workdir
		{
			get
			{ 
				RegistryKey vmKey=GetFoldersKey();
				if(vmKey==null)
				{
					return Default_Workdir;
				}
				try
				{
					// Any stored string, even an empty one, is returned as is; only a missing
					// value falls back to the default.
					string val=vmKey.GetValue(Key_PathWorkdir).ToString();
					vmKey.Close();
					return val;
				}
				catch
				{
					vmKey.Close();
					return Default_Workdir;
				}
			}			
		}

    public static string Logs
    {
			get
			{ 
        // With the default work directory this gives c:\ralvero\workdir\LogsX.
        return Workdir + "\\" + DefLogs;
			}			
    }

  }
}
