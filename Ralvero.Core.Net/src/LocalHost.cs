/*
 * Static helpers that recognise IPv4 strings, resolve names through DNS and compare remote
 * addresses with this machine's addresses. The local address lists come from a DNS lookup of the
 * host name on each call. Addresses are compared by counting identical leading octets in
 * CompareIpToLocalIp, which GetBestMatchIpAdress and GetBestLocalIpAddress use to pick the closest
 * address.
 */
using System;
using System.Collections.Generic;

namespace Ralvero.Core.Net
{
	public class LocalHost
	{
		public const string localHostStr = "localhost";
		public const string localHost = "127.0.0.1";

		public static string hostName {get {return System.Net.Dns.GetHostName();}}

		public static bool IsIpAddressV4( string ipAddress )
		{
			try
			{
				string[] items = ipAddress.Trim().Split(new char[]{'.'});
				if (items.Length != 4) return false;

				bool fullZero=true;

				for (int i = 0; i < 4; i++)
				{
					byte val = 0;
					if (!byte.TryParse( items[i], out val )) 
						return false;
					if (val != 0) 
						fullZero = false;
				}

				if (fullZero) 
					return false;

				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Retourne une liste des IP contenu dans la string ipOrName. 
		/// Cas ou l'argument est déjà une IP il ne fait que le retourner comme UNIQUE entrée. 
		/// Cas ou il contient un nom, il interoge le service DNS du poste pour contenter la valeur.
		/// </summary>
		public static string[] GetIpsFromIpOrName(string ipOrName)
		{
			// An IPv4 string is returned alone without a DNS query; anything else is resolved, and
			// the result can include IPv6 addresses. Any failure, including an unknown name or
			// null, returns null.
			try
			{
				if( IsIpAddressV4( ipOrName ) )
					return new string[] { ipOrName };

				System.Net.IPAddress[] allAdrs = System.Net.Dns.GetHostEntry( ipOrName ).AddressList;
				string[] res = new string[allAdrs.Length];

				for( int i = 0; i < allAdrs.Length; i++ )
					res[i] = allAdrs[i].ToString();

				return res;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Retourne le nom du host correspondant à l'Ip passé en arg.
		/// <br/>
		/// Note: Ne fonctionne pas avec toutes les adresses, sert qu'à faire des traces propres ...
		/// </summary>
		public static string GetHostName( string ip )
		{
			// Reverse lookup used for trace text; when it fails, it writes a debug line and
			// returns null.
			try
			{
				return System.Net.Dns.GetHostEntry( ip ).HostName;
			}
			catch( Exception ex )
			{
				System.Diagnostics.Debug.WriteLine( "Exception: " + ex );
				return null;
			}
		}

		public static string hostIPs
		{
			get
			{
				string res="";
					
				System.Net.IPAddress[] a=System.Net.Dns.GetHostAddresses(hostName);
				for(int i=0;i<a.Length;i++) 
				{
					res+=a[i].ToString();
					if(i<a.Length-1) res+=" ";
				}
				return res;
			}
		}
		public static string hostIPsV4
		{
			get
			{
				string res="";

				System.Net.IPAddress[] a=System.Net.Dns.GetHostAddresses(hostName);
				for(int i=0;i<a.Length;i++) 
				{
					if (IsIpAddressV4(a[i].ToString())) 
					{
						res+=a[i].ToString();
						if(i<a.Length-1) res+=" ";
					}
				}
				return res;
			}
		}

		public static List<string> listHostIPsV4
		{
			get
			{
				List<string> res=new List<string>();

				System.Net.IPAddress[] a=System.Net.Dns.GetHostAddresses(hostName);
				for(int i=0;i<a.Length;i++) 
				{
					if (IsIpAddressV4(a[i].ToString())) 
					{
						res.Add(a[i].ToString());
					}
				}
				return res;
			}
		}
		
		public static string firstHostIPV4
		{
			get
			{
				System.Net.IPAddress[] a=System.Net.Dns.GetHostAddresses(hostName);
				List<string> res=new List<string>();
				for(int i=0;i<a.Length;i++) 
				{
					if (IsIpAddressV4(a[i].ToString())) 
						return a[i].ToString();
				}

				// en cas d'erreur
				return localHost;
			}
		}


		public static string hostIPsV6
		{
			get
			{
				string res="";
				System.Net.IPAddress[] a=System.Net.Dns.GetHostAddresses(hostName);
				for(int i=0;i<a.Length;i++) 
				{
					if (!IsIpAddressV4(a[i].ToString())) 
					{
						res+=a[i].ToString();
						if(i<a.Length-1) res+=" ";
					}
				}
				return res;
			}
		}

		public static bool IsLocalHost(string computerNameOrIp)
		{
			try
			{
				if(computerNameOrIp!=null && computerNameOrIp!="")
				{
					if (computerNameOrIp.ToLower() == localHostStr.ToLower().ToString()) 
						return true;
					if(computerNameOrIp.ToLower()==localHost.ToLower().ToString()) 
						return true;
					if(computerNameOrIp.ToLower()==System.Net.Dns.GetHostName().ToLower()) 
						return true;
					
					System.Net.IPAddress[] a=System.Net.Dns.GetHostAddresses(hostName);
					for(int i=0;i<a.Length;i++) 
					{
						if(a[i].ToString()==computerNameOrIp) 
							return true;
					}
				}
				return false;
			}
			catch
			{
				return false;
			}
		}

		public static int CompareIpToLocalIp(string sip, string localip)
		{
			int nbIdenticalDigits=0;

			string[] aip = sip.Split('.');
			if (aip.Length != 4) return nbIdenticalDigits;

			string[] alocalip = localip.Split('.');
			if (alocalip.Length != 4) return nbIdenticalDigits;

			for (int i = 0; i < 4; i++)
			{
				if (aip[i].Trim() == alocalip[i].Trim())
					nbIdenticalDigits = i + 1;
				else
					return nbIdenticalDigits;
			}															
			return nbIdenticalDigits;
		}

		/// <summary>
		/// Returns the candidate that shares the most leading octets with any local address. The
		/// &gt;= test lets a later candidate win ties. Because maxDigit starts at 0, a non-empty
		/// ips always yields some candidate even with no match; a null or empty ips gives an empty
		/// string.
		/// </summary>
		public static string GetBestMatchIpAdress(string[] ips)
		{
			string ip = "";

			// Get Local Ip Adress.
			int maxDigit=0;
			string[] ipAddresses=null;
			ipAddresses=hostIPs.Split(new char[]{' '});
			if(ipAddresses==null || ipAddresses.Length==0) ipAddresses=hostIPs.Split(new char[]{';'});

			if(ipAddresses!=null && ipAddresses.Length!=0)
			{
				if(ips!=null && ips.Length!=0)
				{
					for(int li=0; li < ipAddresses.Length; li++)
					{
						for(int ri=0; ri < ips.Length; ri++)
						{
							int digit=CompareIpToLocalIp(ips[ri],ipAddresses[li]);
							if(digit >= maxDigit)
							{
								ip=ips[ri];
								maxDigit=digit;
							}
						}						
					}	
				}			
			}

			return ip;
		}

		/// <summary>
		/// Uses the same scoring as GetBestMatchIpAdress, but picks among the local addresses for
		/// one remote address, taking the last one on ties; a null remoteIp gives an empty string.
		/// </summary>
		public static string GetBestLocalIpAddress(string remoteIp)
		{
			string ip = "";

			// Get Local Ip Adress.
			int maxDigit=0;
			string[] ipAddresses=null;
			ipAddresses=hostIPs.Split(new char[]{' '});
			if(ipAddresses==null || ipAddresses.Length==0) ipAddresses=hostIPs.Split(new char[]{';'});

			if(ipAddresses!=null && ipAddresses.Length!=0)
			{
				if(remoteIp!=null)
				{
					for(int li=0; li < ipAddresses.Length; li++)
					{
						int digit=CompareIpToLocalIp(remoteIp,ipAddresses[li]);
						if(digit >= maxDigit)
						{
							ip=ipAddresses[li];
							maxDigit=digit;
						}
					}	
				}			
			}

			return ip;
		}
	}
}
