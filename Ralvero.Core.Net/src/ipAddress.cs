using System;
using System.Collections.Generic;
using Ralvero.Core.Net;

namespace Ralvero.Core.Net
{
	public class IpAddress
	{
		/// <summary>
		/// Retourne une liste des IP contenant dans une string.
		/// </summary>
		public static List<string> IpAddressFromString(string ipAddress)
		{
			try
			{
				List<string> addrs = new List<string>();

				// Cas ou il sont definit comme "ip1,ip2"
				string[] parts=ipAddress.Split(new char[] { ','});
				foreach (string addr in parts)
				{
					if (LocalHost.IsIpAddressV4( addr ))
						addrs.Add(addr);
				}
				return addrs;
			}
			catch
			{
				return null;
			}
		}
	}
}
