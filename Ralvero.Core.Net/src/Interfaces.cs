using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace Ralvero.Core.Net
{
	/// <summary>
	/// Wraps WMI Win32_NetworkAdapterConfiguration to read and rewrite each adapter's IPv4 address
	/// list. Every call re-enumerates the adapters, so nothing is cached between calls.
	/// </summary>
	public class Interfaces
	{
		/// <summary>
		/// Holds one adapter's IPv4 addresses and subnet masks as parallel pairs, so they can be
		/// written back together through EnableStatic.
		/// </summary>
		private class InterfaceWrapper
		{
			readonly ManagementObject _objMO;

			List<AddressInfo> Address = new List<AddressInfo>();

			public InterfaceWrapper( ManagementObject objMO )
			{
				_objMO = objMO;

				// Rempli les infos du EthernetAdapter
				bool ipEnabled = ((bool)_objMO["ipEnabled"]);

				// Adapters with IP disabled keep an empty list, so they never match an address and
				// never get reconfigured.
				if( ipEnabled )
				{
					string[] ipAddress = (string[])_objMO["IPAddress"];
					string[] ipMask = (string[])_objMO["IPSubnet"];
					if( ipAddress != null )
					{
						for( int i = 0; i < ipAddress.Length; i++ )
						{
							if( LocalHost.IsIpAddressV4( ipAddress[i] ) )
							{
								// IPAddress and IPSubnet are parallel arrays, and index i of one
								// pairs with index i of the other. IPv6 entries are filtered out
								// here, so only IPv4 pairs are kept and later written back.
								Address.Add( new AddressInfo { Ip = ipAddress[i], Subnet = ipMask[i] } );

							}
						}
					}
				}
			}

			/// <summary>
			/// EnableStatic replaces the whole static address list, so every kept address is sent,
			/// not just the one being added. The adapter is also switched to static addressing. A
			/// return code other than success or success-with-reboot raises an exception.
			/// </summary>
			private void ApplyIpConfig()
			{
				//Set the new Values
				ManagementBaseObject setIPAddress = _objMO.GetMethodParameters( "EnableStatic" );
				// Both arrays come from the same list in the same order, so the masks stay aligned
				// with their addresses.
				setIPAddress["IPAddress"] = Address.Select( x => x.Ip ).ToArray();
				setIPAddress["SubnetMask"] = Address.Select( x => x.Subnet ).ToArray();
				ManagementBaseObject resultIp = _objMO.InvokeMethod( "EnableStatic", setIPAddress, null );
				uint returnValue = Convert.ToUInt32( resultIp["ReturnValue"] );
				if( returnValue != 0 && returnValue != 1 )
					throw new InvalidOperationException( "EnableStatic failed with code " + returnValue );
			}

			public void AddIpWithSubNetOf( string ipToAdd, string ipSubnetModel )
			{
				// Get subnetModel mask
				string subnetMask = Address.FirstOrDefault( x => x.Ip == ipSubnetModel ).Subnet;
				// The config is only rewritten when the model address had a mask.
				if( subnetMask != null )
				{
					Address.Add( new AddressInfo { Ip = ipToAdd, Subnet = subnetMask } );

					// Adding an address that is already present creates a duplicate pair before
					// the rewrite.
					ApplyIpConfig();
				}
			}

			public void RemoveIp( string ip )
			{
				// Only adapters that really held the address are rewritten, so the others keep
				// their current config.
				var prevCount = Address.Count;
				Address.RemoveAll( x => x.Ip == ip );
				if( prevCount != Address.Count )
					ApplyIpConfig();
			}

			public List<string> GetInterfaceIpV4s()
			{
				return Address.Select( x => x.Ip ).ToList();
			}

			private class AddressInfo
			{
				public string Ip;
				public string Subnet;
			}
		}

		/// <summary>
		/// Lists every adapter configuration WMI knows, including ones with IP disabled.
		/// </summary>
		static private List<InterfaceWrapper> GetInterfaceWrappers()
		{
			var interfaces = new List<InterfaceWrapper>();
			ManagementClass netClass = new ManagementClass( "Win32_NetworkAdapterConfiguration" );
			ManagementObjectCollection netCol = netClass.GetInstances();
			foreach( ManagementObject objMO in netCol )
			{
				interfaces.Add( new InterfaceWrapper( objMO ) );
			}
			return interfaces;
		}

		static public List<string> GetAllIpV4s()
		{
			return GetInterfaceWrappers().SelectMany( x => x.GetInterfaceIpV4s() ).ToList();
		}

		/// <summary>
		/// Every adapter carrying referentIp receives the alternative address with that address's
		/// mask. When none carries it, nothing changes.
		/// </summary>
		static public void AddAlternativeIp( string referentIp, string alternativeIp )
		{
			// Ajoute l'alternative IP à son emplacement (cad avec le SubNetmask du Referent Ip)
			// On fait sur les Interfaces en cours ...
			var matchingInterfaces = GetInterfaceWrappers().Where( x => x.GetInterfaceIpV4s().Contains( referentIp ) ).ToList();
			matchingInterfaces.ForEach( x => x.AddIpWithSubNetOf( alternativeIp, referentIp ) );
		}

		/// <summary>
		/// Each adapter is checked, and only the ones that held the address are rewritten.
		/// </summary>
		static public void RemoveAlternativeIp( string alternativeIp )
		{
			// Retire l'alternative IP
			// On fait sur les Interfaces en cours ...
			GetInterfaceWrappers().ForEach( x => x.RemoveIp( alternativeIp ) );
		}

		/// <summary>
		/// Retourne le nombre d'interfaces de type ethernet.
		/// </summary>
		static public int GetNbEthernetInterfaces()
		{
			// Any enumeration failure is reported as zero adapters.
			try
			{
				int nb = 0;
				System.Net.NetworkInformation.NetworkInterface[] adapters = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
				foreach( System.Net.NetworkInformation.NetworkInterface adapter in adapters )
				{
					// Only these four wired types are counted. Wireless, loopback and tunnel
					// adapters are left out.
					if(	adapter.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet ||
						adapter.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.GigabitEthernet ||
						adapter.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.FastEthernetFx ||
						adapter.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.FastEthernetT
					)
					{
						nb++;
					}
				}
				return nb;
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Retourne la liste des interfaces de type ethernet.
		/// </summary>
		static public List<string> GetEthernetInterfacesNames()
		{
			try
			{
				List<string> names=new List<string>();
				// nb is counted but never returned. Only the names are returned.
				int nb = 0;
				System.Net.NetworkInformation.NetworkInterface[] adapters = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
				foreach( System.Net.NetworkInformation.NetworkInterface adapter in adapters )
				{
					if(	adapter.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet ||
						adapter.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.GigabitEthernet ||
						adapter.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.FastEthernetFx ||
						adapter.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.FastEthernetT
					)
					{
						nb++;
						names.Add(adapter.Name);
					}
				}
				return names;
			}
			catch
			{
				// null, not an empty list, signals that enumeration failed.
				return null;
			}
		}

		/// <summary>
		/// Teste si une interface est opérationnelle (elle est branchée).
		/// </summary>
		/// <param name="interfaceName">Nom de l'interface testée. Cette information peut être récupérée par GetEthernetInterfacesNames.</param>
		static public bool IsEthernetInterfacesOperationnal( string interfaceName )
		{
			try
			{
				System.Net.NetworkInformation.NetworkInterface[] adapters = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

				foreach( System.Net.NetworkInformation.NetworkInterface adapter in adapters )
				{
					// A name that matches an adapter that is down goes on scanning, so a second
					// adapter with the same name that is up still returns true.
					if(adapter.Name==interfaceName)
					if( adapter.OperationalStatus==System.Net.NetworkInformation.OperationalStatus.Up )
					{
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

		/// <summary>
		/// Retourne le nombre d'interfaces de type ethernet opérationnelles.
		/// </summary>
		static public int GetNbEthernetInterfacesOperational()
		{
			try
			{
				int nb = 0;
				System.Net.NetworkInformation.NetworkInterface[] adapters = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
				foreach( System.Net.NetworkInformation.NetworkInterface adapter in adapters )
				{
					if(	adapter.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet ||
						adapter.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.GigabitEthernet ||
						adapter.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.FastEthernetFx ||
						adapter.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.FastEthernetT
					)
					if( (adapter.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up) )
					{
						nb++;
					}
				}
				return nb;
			}
			catch
			{
				return 0;
			}
		}
	}
}
