/*
 * Connects to a network share under given credentials when an instance is built, through the ANSI
 * WNetAddConnection2A entry of mpr.dll. Dispose drops the connection with WNetCancelConnection2A,
 * using the share name kept in a field since construction.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralvero.Core.Syst
{
	/// <summary>
	/// Summary description for ConnectAs.
	/// </summary>
	public class ConnectAs
	{
		private string _pShare;


		/// <summary>
		/// Strings are marshaled as ANSI (LPStr) to match the A entry points.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
			public struct NETRESOURCE 
		{
			public int dwScope;
			public int dwType;
			public int dwDisplayType;
			public int dwUsage;
			[MarshalAs(UnmanagedType.LPStr)] 
				public string lpLocalName;
			[MarshalAs(UnmanagedType.LPStr)] 
				public string lpRemoteName;
			[MarshalAs(UnmanagedType.LPStr)] 
				public string lpComment;
			[MarshalAs(UnmanagedType.LPStr)] 
				public string lpProvider;
		}

		[DllImport("mpr.dll",CharSet=CharSet.Auto)]
		static extern int WNetAddConnection2A([MarshalAs(UnmanagedType.LPArray)] NETRESOURCE[] lpNetResource,
			[MarshalAs(UnmanagedType.LPStr)] string lpPassword, [MarshalAs(UnmanagedType.LPStr)] string lpUserName, int dwFlags);
    
		[DllImport("mpr.dll",CharSet=CharSet.Auto)]
		static extern int WNetCancelConnection2A([MarshalAs(UnmanagedType.LPStr)] string lpName,
			int dwFlags,int fForce);

		public ConnectAs(string pShare, string pDomain, string pUser, string pPwd) 
		{
			_pShare = pShare;
			int returnCode = 0;
			string userWithDomain = string.Empty;
			// pDomain must not be null; "CORP" with "svc" sends "CORP\svc", and an empty domain
			// sends the user name alone.
			if ( pDomain.Length > 0 ) 
			{
				userWithDomain = pDomain + @"\" + pUser;
			}
			else 
			{
				userWithDomain = pUser;
			}
			int i = 0;
			NETRESOURCE[] netResource = new NETRESOURCE[1];

			netResource[0].lpRemoteName = pShare;
			netResource[0].lpLocalName = "";
			// 1 requests a disk resource; flags 0 keeps the connection out of the user profile, so
			// it is not restored at logon.
			netResource[0].dwType = 0x1;
			netResource[0].dwDisplayType = 0;
			netResource[0].dwScope = 0;
			netResource[0].dwUsage = 0;
			netResource[0].lpComment = "";
			netResource[0].lpProvider = "";

			returnCode = WNetAddConnection2A(netResource,pPwd,userWithDomain, i);

			switch(returnCode) 
			{
				case 0:
					break;
				// 1219 (ERROR_SESSION_CREDENTIAL_CONFLICT) means the server is already connected
				// under other credentials; it is accepted without throwing.
				case 1219:
					break;
				default :
					System.Console.Write("Unable to connect to " + pShare + ".  Error=" + returnCode.ToString());
					throw new Exception("Unable to connect to " + pShare + ".  Error=" + returnCode.ToString());
			}
		}
    
		public bool Dispose() 
		{
			int returnCode = 0;
        
			// Forces the disconnect even with open files. 2250, no such connection, stays off the
			// console but still returns false.
			returnCode = WNetCancelConnection2A(_pShare,0,1);
			switch ( returnCode ) 
			{
				case 0:
					break;
				case 2250:
					break;
				default :
					System.Console.Write("Unable to disconnect from " + _pShare + ".  Error=" + returnCode.ToString());
					break;
			}
			return returnCode == 0;
		}
  }
}
