/*
 * Opens and closes connections to a network share under given credentials through the ANSI mpr.dll
 * functions, reporting results as bool instead of throwing. No state is kept between calls, so
 * Disconnect must receive the same share name that was passed to ConnectAs.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralvero.Core.Syst
{
	/// <summary>
	/// Impersonate.cs
	/// </summary>
    internal class Impersonate
    {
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
			[MarshalAs(UnmanagedType.LPStr)] string lpPassword, 
			[MarshalAs(UnmanagedType.LPStr)] string lpUserName,
			int dwFlags);
    
		[DllImport("mpr.dll",CharSet=CharSet.Auto)]
		static extern int WNetCancelConnection2A( [MarshalAs(UnmanagedType.LPStr)] string lpName,
			int dwFlags,int fForce);

		/// <summary>
		/// A null or empty domain sends the user name alone. Every non-zero code is written to the
		/// console and returns false, including 1219 for a server already connected under other
		/// credentials. An exception from the call, such as mpr.dll failing to load, also returns
		/// false.
		/// </summary>
		public bool ConnectAs(string pShare, string pDomain, string pUser, string pPwd) 
		{
            try
            {
                int returnCode = 0;
                string userWithDomain = string.Empty;

                if (pDomain != null && pDomain.Length > 0)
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
                // A disk resource with no local device name; flags 0 keeps the connection out of
                // the user profile.
                netResource[0].dwType = 0x1;
                netResource[0].dwDisplayType = 0;
                netResource[0].dwScope = 0;
                netResource[0].dwUsage = 0;
                netResource[0].lpComment = "";
                netResource[0].lpProvider = "";

                returnCode = WNetAddConnection2A(netResource, pPwd, userWithDomain, i);

                if (returnCode != 0)
                {
                    System.Console.Write("Unable to connect to " + pShare + ".  Error=" + returnCode.ToString());
                }

                return (returnCode == 0);
            }
            catch
            {
                return false;
            }
		}
    
		public bool Disconnect(string pShare) 
		{
			int returnCode = 0;
        
			// Forces the disconnect even with open files; 2250, no such connection, is not written
			// to the console but still returns false.
			returnCode = WNetCancelConnection2A(pShare,0,1);
			switch ( returnCode ) 
			{
				case 0:
					break;
				case 2250:
					break;
				default :
					System.Console.Write("Unable to disconnect from " + pShare + ".  Error=" + returnCode.ToString());
					break;
			}
			return returnCode == 0;
		}
  }
}
