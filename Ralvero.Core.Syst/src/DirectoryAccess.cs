/*
 * Adds an allow rule to a directory's access-control list, and resolves the display name of the
 * well-known Everyone group.
 */
using System.Security.Principal;

using System.Security.AccessControl;
using System.IO;

namespace Ralvero.Core.Syst
{
  /// <summary>
  /// Description résumée de DirectoryAccess.
  /// </summary>
  public class DirectoryAccess
  {

    public static string EveryoneAccountToStr()
    {
      SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
    
      // Translation gives the localized account name, for example "Everyone" on an English system.
      NTAccount account = sid.Translate(typeof(NTAccount)) as NTAccount;
    

      return account.ToString();

    }

    /// <summary>
    /// Grant the given rights on a directory to an account
    /// </summary>
     public static bool SetAccessToDirectory(string path,string accountName,System.Security.AccessControl.FileSystemRights right) 
     { 
       try
       { 
         DirectorySecurity securityRules=System.IO.Directory.GetAccessControl(path);
       
       
         // Container and object inheritance with no propagation flags make the rule apply to the
         // directory, its subdirectories and its files. The rule is added alongside existing ones,
         // and any failure, such as a missing path or denied access, returns false.
         securityRules.AddAccessRule(new FileSystemAccessRule(accountName,right,InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,PropagationFlags.None , AccessControlType.Allow)  );
         

        System.IO.Directory.SetAccessControl( path,securityRules );

      return true;
      }
           
      catch
      {
        return false;
      }

    } 

  }
}
