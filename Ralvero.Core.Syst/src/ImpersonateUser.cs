using System;
using System.Security.Principal;
using System.Runtime.InteropServices;

namespace Ralvero.Core.Syst
{
  /// <summary>
  ///   Impersonates another user.
  /// 
  ///   The most straightforward way to select a user account is by logon name.
  ///   To do this, call the constructor that takes the user's username, domain name, and
  ///   password. This constructor logs on the specified user with a call to
  ///  <see cref="LogonUser" /> specifying LOGON32_LOGON_INTERACTIVE and
  ///   LOGON32_PROVIDER_DEFAULT. If the logon succeeds, the constructor then creates a
  ///   <see cref="WindowsIdentity" /> from the user token and calls its Impersonate
  ///   method to begin impersonating that user.
  /// 
  ///   Once the <see cref="ImpersonateUser" /> object has been initialized, call the 
  ///  <see cref="Dispose" /> method to revert to the original user context and close
  ///   the token handle with <see cref="CloseHandle" />.
  /// </summary>
  public class ImpersonateUser
  {
    private bool             _loggedOn;
    private WindowsImpersonationContext _impersonatedUser;


    #region  DllImports  

    //http://msdn.microsoft.com/archive/default.asp?url=/archive/en-us/security/plat/w2kse_advisory.asp
    const int LOGON32_LOGON_BATCH             = 4; //Intended for high-performance servers to authenticate clear-text passwords.
                                                   //LogonUser does not cache credentials for this logon type.
                                                   
    const int LOGON32_LOGON_SERVICE           = 5; //Indicates a service-type logon. The account provided must have the service privilege enabled.
    
    const int LOGON32_LOGON_UNLOCK            = 7; //This logon type is intended for GINA DLLs that log on users who will be interactively using the computer.
                                                   //This logon type can generate a unique audit record that shows when the workstation was unlocked.
    
    const int LOGON32_LOGON_INTERACTIVE       = 2; //This logon type is intended for users who will be interactively using the computer, such as a user being logged on by a terminal server, remote shell, or similar process.
                                                   //This logon type has the additional expense of caching logon information for disconnected operations;
                                                   //therefore, it is inappropriate for some client/server applications,such as a mail server.
    
    const int LOGON32_LOGON_NETWORK           = 3; //This logon type is intended for high performance servers to authenticate plaintext passwords.

    const int LOGON32_LOGON_NETWORK_CLEARTEXT = 8; //This logon type preserves the name and password in the authentication package, which allows the server to make connections to other network servers while impersonating the client. A server can accept plaintext credentials from a client, call LogonUser, verify that the user can access the system across the network, and still communicate with other servers.
    
    const int LOGON32_LOGON_NEW_CREDENTIALS   = 9; //This logon type allows the caller to clone its current token and specify new credentials for outbound connections.The new logon session has the same local identifier but uses different credentials for other network connections.
                                                   //NOTE: This logon type is supported only by the LOGON32_PROVIDER_WINNT50 logon provider.
    
    //https://msdn.microsoft.com/en-us/library/windows/desktop/aa378184%28v=vs.85%29.aspx
    const int LOGON32_PROVIDER_DEFAULT        = 0;
    
    const int LOGON32_PROVIDER_WINNT35        = 1;
    
    const int LOGON32_PROVIDER_WINNT40        = 2;
    
    const int LOGON32_PROVIDER_WINNT50        = 3;
						   
    
    //This function is used when impersonating other users.
    [DllImport("advapi32.dll", SetLastError=true)]
    private static extern bool LogonUser(string lpszUsername,string lpszDomain,string lpszPassword,
      int dwLogonType, int dwLogonProvider,ref IntPtr phToken);

    [DllImport("kernel32.dll", SetLastError=true)]
    private static extern bool CloseHandle(IntPtr phToken);

    #endregion

    private IntPtr _userToken=new IntPtr(0);

    /// <summary>
    ///   Creates a new <see cref="ImpersonateUser" /> instance. The user will
    ///   be specified by a user account token.
    /// </summary>
    /// <param name="user">The logon name of the user to impersonate.</param>
    /// <param name="domain">The domain or server of the user account.</param>
    /// <param name="pwd">The plaintext password associated with the user account.</param>
    public ImpersonateUser(string user, string domain, string pwd)
    {
      // An interactive logon gives a token for this machine. The account must be allowed to log on
      // locally.
      _loggedOn = LogonUser(user, domain, pwd,
        LOGON32_LOGON_INTERACTIVE, LOGON32_PROVIDER_DEFAULT, ref _userToken);

      // On failure no token or impersonation exists; the Win32 error is only in
      // Marshal.GetLastWin32Error.
      if ( !_loggedOn )
        throw new Exception("Unable to logon");

      WindowsIdentity oID=new WindowsIdentity(_userToken);
      _impersonatedUser=oID.Impersonate();
    }

    /// <summary>
    ///   Creates a new <see cref="ImpersonateUser" /> instance. The user will
    ///   be specified by a user account token, with the "new cretential" possibility
    /// </summary>
    /// <param name="user">The logon name of the user to impersonate.</param>
    /// <param name="domain">The domain or server of the user account.</param>
    /// <param name="pwd">The plaintext password associated with the user account.</param>
    /// <param name="newCredential">True for a local credential + network operations</param>
    public ImpersonateUser(string user, string domain, string pwd, bool newCredential)
    {
        // NEW_CREDENTIALS keeps the local identity and uses the given credentials only for
        // outgoing network connections. The password is not checked at logon, so a wrong password
        // shows up only when a remote resource is accessed.
        if (newCredential)
        {
            _loggedOn = LogonUser(user, domain, pwd,
              LOGON32_LOGON_NEW_CREDENTIALS , LOGON32_PROVIDER_WINNT50, ref _userToken);
        }
        else
        {
            _loggedOn = LogonUser(user, domain, pwd,
              LOGON32_LOGON_INTERACTIVE, LOGON32_PROVIDER_DEFAULT, ref _userToken);
        }

      if ( !_loggedOn )
        throw new Exception("Unable to logon");

      WindowsIdentity oID=new WindowsIdentity(_userToken);
      _impersonatedUser=oID.Impersonate();
    }

    /// <summary>
    ///  Explicitly releases used resources.
    /// </summary>
    public void Dispose()
    {
      // The original identity must be restored before the token is closed.
      _impersonatedUser.Undo();

      try
      {
        // Check if the handle is valid.
        if ( _userToken != IntPtr.Zero )
          // Free value.
          // NOTE: "Token handles should be closed using the CloseHandle function when they are no longer needed."
          // http://msdn.microsoft.com/library/default.asp?url=/library/en-us/security/security/closehandle.asp
          CloseHandle(_userToken);
      }
      catch { }
    }

  }
}
