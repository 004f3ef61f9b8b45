/*
 * Static helpers that read and write string and integer values and list subkeys under
 * HKEY_LOCAL_MACHINE. They share no state, and each opens the key, does one operation and closes
 * it. Reads that take a default also repair the registry: a missing or unreadable key or value is
 * created or overwritten with the default before it is returned. Exceptions never escape; they
 * become a default, false or null result.
 */
#region Using directives.
using System;
using Microsoft.Win32;
#endregion

namespace Ralvero.Core.Syst
{
	public class CT_Registry
	{
		/// <summary>
		/// Numeric values of three registry root handles, named after the Win32 constants they
		/// match; the methods below open Registry.LocalMachine directly.
		/// </summary>
		public class CT_Registry_HKEY
		{
			public const UInt32 HKEY_CLASSES_ROOT     = 0x80000000;
     
			public const UInt32 HKEY_CURRENT_USER     = 0x80000001;

			public const UInt32 HKEY_LOCAL_MACHINE    = 0x80000002;
		}

		/// <summary>
		/// A missing value makes GetValue return null and ToString throw, so the catch below stores
		/// defaultValue as REG_SZ and returns it. A value of another type comes back as text, e.g.
		/// a DWORD 5 reads as "5".
		/// </summary>
		public static  string ReadRegistryString(string keyPath,string keyName,string defaultValue)
		{
			RegistryKey rkLocalMachine = null;
			try
			{
				try
				{
					rkLocalMachine=Registry.LocalMachine.OpenSubKey(keyPath,true);
					if(rkLocalMachine==null)
					{
						rkLocalMachine=Registry.LocalMachine.CreateSubKey(keyPath);
					}
				}
				catch
				{
					// If opening for write fails, e.g. without write access, this read-only key
					// still allows reading, but SetValue on it throws and the outer catch returns
					// the default unsaved.
					rkLocalMachine=Registry.LocalMachine.OpenSubKey(keyPath);
				}
				try
				{
					string strVal=rkLocalMachine.GetValue(keyName).ToString();
					if(strVal==null)
					{
						rkLocalMachine.SetValue(keyName,defaultValue,RegistryValueKind.String);
					    if(rkLocalMachine!=null)rkLocalMachine.Close();
						return defaultValue;
					}
					else
					{
						return strVal;
					}
				}
				catch
				{
					rkLocalMachine.SetValue(keyName,defaultValue,RegistryValueKind.String);
					rkLocalMachine.Close();

					return defaultValue;
				}
			}
			catch
			{
				if(rkLocalMachine!=null)rkLocalMachine.Close();
				return defaultValue;
			}
		}

        /// <summary>
        /// A read-only lookup with no default and no writes: a missing key, a missing value and any
        /// error all give null, so callers cannot tell them apart.
        /// </summary>
        public static string ReadRegistryStringEx(string keyPath, string keyName)
        {
            try
            {
                RegistryKey rkLocalMachine = null;
                try
                {
                    rkLocalMachine = Registry.LocalMachine.OpenSubKey(keyPath, false);
                    if (rkLocalMachine == null)
                    {
                        return null;
                    }
                }
                catch
                {
                    return null;
                }
                try
                {
                    string strVal = rkLocalMachine.GetValue(keyName).ToString();
                    {
                        rkLocalMachine.Close();
                        return strVal;
                    }
                }
                catch
                {
                    if (rkLocalMachine != null) rkLocalMachine.Close();

                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

		/// <summary>
		/// Creates the key if needed and returns true once SetValue succeeds; with only the
		/// read-only fallback key, or none, SetValue throws and false is returned.
		/// </summary>
		public static bool WriteRegistryString(string keyPath, string keyName, string value)
		{
			RegistryKey rkLocalMachine = null;
			try
			{
				try
				{
					rkLocalMachine = Registry.LocalMachine.OpenSubKey(keyPath,true);
					if(rkLocalMachine == null)
					{
						rkLocalMachine = Registry.LocalMachine.CreateSubKey(keyPath);
					}
				}
				catch
				{
					rkLocalMachine=Registry.LocalMachine.OpenSubKey(keyPath);
				}
				try
				{
					rkLocalMachine.SetValue(keyName,value,RegistryValueKind.String);
					if(rkLocalMachine!=null)rkLocalMachine.Close();
						return true;
				}
				catch
				{					
					if(rkLocalMachine!=null)rkLocalMachine.Close();
					return false;
				}
			}
			catch
			{
				if(rkLocalMachine!=null)rkLocalMachine.Close();
					return false;
			}
		}


		/// <summary>
		/// A DWORD 15 or a string "15" both return 15; a string "abc" makes int.Parse throw, so the
		/// catch overwrites it with defaultValue as a DWORD and returns that.
		/// </summary>
		public static int ReadRegistryInteger(string keyPath,string keyName,int defaultValue)
		{
			RegistryKey rkLocalMachine = null;
			try
			{
				try
				{
					rkLocalMachine=Registry.LocalMachine.OpenSubKey(keyPath,true);
					// A newly created key cannot hold the value yet, so the default is written and
					// returned without a read.
					if(rkLocalMachine==null)
					{
						rkLocalMachine=Registry.LocalMachine.CreateSubKey(keyPath);
						rkLocalMachine.SetValue(keyName,defaultValue,RegistryValueKind.DWord);
					    if(rkLocalMachine!=null)rkLocalMachine.Close();
						return defaultValue;
					}
				}
				catch
				{
					rkLocalMachine=Registry.LocalMachine.OpenSubKey(keyPath);
				}
				try
				{
					int iVal=int.Parse(rkLocalMachine.GetValue(keyName).ToString());
					if(rkLocalMachine!=null)rkLocalMachine.Close();
					return iVal;
				}
				catch
				{
					rkLocalMachine.SetValue(keyName,defaultValue,RegistryValueKind.DWord);
					if(rkLocalMachine!=null)rkLocalMachine.Close();
					return defaultValue;
				}
			}
			catch
			{
				if(rkLocalMachine!=null)rkLocalMachine.Close();
				return defaultValue;
			}
		}


		public static bool WriteRegistryInteger(string keyPath,string keyName,int value)
		{
			RegistryKey rkLocalMachine = null;
			try
			{
				try
				{
					rkLocalMachine = Registry.LocalMachine.OpenSubKey( keyPath,true);
					if(rkLocalMachine == null)
					{
						rkLocalMachine = Registry.LocalMachine.CreateSubKey(keyPath);
					}
				}
				catch
				{
					rkLocalMachine=Registry.LocalMachine.OpenSubKey(keyPath);
				}
				try
				{
					rkLocalMachine.SetValue(keyName,value,RegistryValueKind.DWord);
					if(rkLocalMachine!=null)rkLocalMachine.Close();
						return true;
				}
				catch
				{					
					if(rkLocalMachine!=null)rkLocalMachine.Close();
					
					return false;
				}
			}
			catch
			{
				if(rkLocalMachine!=null)rkLocalMachine.Close();
				
				return false;
			}
		}

        /// <summary>
        /// Returns only the immediate children of keyPath; a key with no children gives an empty
        /// array, a missing key or an error gives null.
        /// </summary>
        public static String[] GetSubKeyNames(string keyPath)
        {
            RegistryKey rkLocalMachine = null;
            try
            {
                rkLocalMachine = Registry.LocalMachine.OpenSubKey(keyPath, false);

                if (rkLocalMachine != null)
                {
                    String[] retB = rkLocalMachine.GetSubKeyNames();

                    if (rkLocalMachine != null) rkLocalMachine.Close();
                    
                    return retB;
               }

                return null;
            }
            catch
            {

                if (rkLocalMachine != null) rkLocalMachine.Close();

                return null;
            }
        }
    }
}
