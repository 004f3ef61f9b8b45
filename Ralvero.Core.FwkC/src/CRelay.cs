/*
 * Drives a native relay bank and keeps relay settings in the registry. An instance creates the
 * bank in its constructor, reads the input and output counts once, then sets outputs and reads
 * inputs by number until Dispose closes it. The static members read and write values under
 * SOFTWARE\RALVERO\RELAYS in HKEY_LOCAL_MACHINE, and the nested AdamBoard class does the same for
 * its AdamParams subkey. Get methods never throw and return a default when the key or value is
 * missing or unreadable, while Set methods return false on any registry error.
 */
using System;
using System.Runtime.InteropServices;
using static Ralvero.Core.Types.Settings.Interface.MediaRelay.Board;
using Microsoft.Win32;

namespace Ralvero.Core.FwkC
{
	/// <summary>
	/// Relay module control. For example:
	/// 2 serie released adam4055 card
	/// </summary>
    public class CRelay
    {
		#region DLLIMPORT
		[DllImport("Relays.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr CreateRelay();

		[DllImport("Relays.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern int CloseRelay(IntPtr hRelay);

		[DllImport("Relays.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern void SetRelay(IntPtr hRelay, int numRelay, Byte on);

		[DllImport("Relays.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern Byte GetRelay(IntPtr hRelay, int numRelay);

		[DllImport("Relays.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern int GetNbInputs(IntPtr hRelay);

		[DllImport("Relays.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern int GetNbOutputs(IntPtr hRelay);
		#endregion

		// Relay bank object
		private IntPtr _hRelay;

		// Number of relays, -1 if unknown
		private int _nbInputs = -1;
		private int _nbOutputs = -1;

		/// <summary>
		/// Constructor
		/// </summary>
		public CRelay()
		{
			// Counts are read once here and never refreshed; if the bank fails to open they stay
			// -1 and every later output or input call returns false.
			_hRelay = CreateRelay();
			if (_hRelay != IntPtr.Zero)
			{
				_nbInputs = GetNbInputs(_hRelay);
				_nbOutputs = GetNbOutputs(_hRelay);
			}
		}

		/// <summary>
		/// Destructor
		/// </summary>
		public void Dispose()
		{
			// Any exception from the native close is swallowed, so Dispose never throws.
			try
			{
				if (_hRelay != IntPtr.Zero)
				{
					CloseRelay(_hRelay);
				}

			}
			catch
			{

			}
		}	
		/// <summary>
		/// Set output value to on or off
		/// </summary>
		/// <param name="output">Output number</param>
		/// <param name="on">On or off</param>
		/// <returns>true if success</returns>
		public bool SetOutput(int output, bool on)
		{
			try
			{
				if (_hRelay == IntPtr.Zero)
				{
					return false;
				}
				else
				{
					// The bool is sent as byte 1 or 0; since SetRelay returns nothing, true only
					// means the call completed without an exception.
					if (on == true)
					{
						SetRelay(_hRelay, output, 1);
					}
					else
					{
						SetRelay(_hRelay, output, 0);
					}
					return true;
				}
			}
			catch 
			{

				return false;
			}
		}

		/// <summary>
		/// Get the value of an input
		/// </summary>
		/// <param name="input">The input's number, starting at 0</param>
		/// <param name="on">The boolean to set with the input's value</param>
		/// <returns>true if success</returns>
		public bool GetInput(int input, out bool on)
		{
			// Set before anything else so the out value is false on every failure path.
			on = false;
			try
			{
				if (_hRelay == IntPtr.Zero)
				{
					return false;
				}
				else
				{
					// The input is read through GetRelay, and any non-zero byte counts as on.
					Byte value = GetRelay(_hRelay, input);
					on = value != 0;
					return true;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Number of inputs
		/// </summary>
		public int nbInputs
		{
			get { return _nbInputs; }
		}

		/// <summary>
		/// Number of outputs
		/// </summary>
		public int nbOutputs
		{
			get { return _nbOutputs; }
		}

		/// <summary>
		/// Access to the command line window
		/// </summary>
		public static bool ShowWindow
		{
			set
			{
				// Opens the key writable and creates it when missing. Unlike the other members
				// this setter has no try block, so registry errors such as lacking write access to
				// HKEY_LOCAL_MACHINE reach the caller.
				RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS", true);
				if (rk == null)
				{
					rk = Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\RELAYS");
				}
				if (value == true)
				{
					// Stored as the strings yes and no, not as a number.
					rk.SetValue("showWindow", "yes");
				}
				else
				{
					rk.SetValue("showWindow", "no");
				}		
				rk.Close();
			}
		}

		/// <summary>
		/// Get the type of the validation board
		/// </summary>
		/// <returns></returns>
		public static BoardType GetBoardType()
		{
			// BoardType here and in SetBoardType is the enum brought in by the using static
			// directive, not the nested AdamBoard.BoardType.
			try
			{
				// When the key is missing it is created but rk stays null, so the read throws and
				// the catch returns Simulation.
				RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS");
				if (rk == null)
				{
					Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\RELAYS");
				}
				// The stored text is compared with enum names, so renaming a BoardType member
				// makes older settings fall back to Simulation.
				string boardType = rk.GetValue("boardType", BoardType.Simulation.ToString()).ToString();
				rk.Close();
				// Relies on BoardType values being contiguous from Simulation up to Count.
				for (BoardType type = BoardType.Simulation; type < BoardType.Count; type++)
				{
					// Case-sensitive comparison: a value stored in different case matches no
					// member and yields Simulation.
					if (type.ToString().CompareTo(boardType) == 0)
					{
						return type;
					}
				}
				return BoardType.Simulation;
			}
			catch
			{
				return BoardType.Simulation;
			}
		}

		/// <summary>
		/// Set the type of the validation board
		/// </summary>
		/// <param name="boardType"></param>
		/// <returns></returns>
		public static bool SetBoardType(BoardType boardType)
		{
			try
			{
				// If the key does not exist yet, rk is null and SetValue throws, so this returns
				// false until something has created the key, such as ShowWindow or GetBoardType.
				RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS", true);
				rk.SetValue("boardType", boardType.ToString());
				rk.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}

		public class AdamBoard
		{
			#region ParamsAdamBoard
			public enum BoardType
			{
				Adam4055,
				Adam4056S,
				Count
			}
			/// <summary>
			/// Indexed by the enum's integer value, so this array and AdamBoard.BoardType must stay
			/// in the same order: Adam4056S, value 1, maps to "Adam-4056S".
			/// </summary>
			public static string[] listStrBoardType = new string[]{"Adam-4055",
																	"Adam-4056S"};	

			public static AdamBoard.BoardType BoardTypeFromString(string strBoardType)
			{
				// Exact, case-sensitive match against the display names; null or any unknown
				// string gives Adam4055.
				for (int i = 0; i < listStrBoardType.Length; i++)
				{
					if (listStrBoardType[i] == strBoardType)
					{
						return (AdamBoard.BoardType)i;
					}
				}
				return AdamBoard.BoardType.Adam4055;
			}

			public enum CommPort
			{
				Comm1,
				Comm2,
				Comm3,
				Comm4,
				Count
			}

			public static CommPort GetCommPort()
			{
				try
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams");
					if (rk == null)
					{
						Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams");
					}
					try
					{
						// Stored 1-based while the enum is 0-based. A missing, non-numeric or
						// out-of-range value, for example 7, gives Comm1.
						int comm = int.Parse(rk.GetValue("Comm").ToString());
						if (comm == 1)
						{
							return CommPort.Comm1;
						}
						else if (comm == 2)
						{
							return CommPort.Comm2;
						}
						else if (comm == 3)
						{
							return CommPort.Comm3;
						}
						else if (comm == 4)
						{
							return CommPort.Comm4;
						}
					}
					catch
					{
						rk.SetValue("Comm", 1, RegistryValueKind.DWord);
						return CommPort.Comm1;
					}
				}
				catch
				{
					return CRelay.AdamBoard.CommPort.Comm1;
				}
				return CRelay.AdamBoard.CommPort.Comm1;
			}

			public static bool SetCommPort(CommPort commPort)
			{
				try
				{
					// Like every AdamParams setter, this opens the key without creating it, so a
					// missing key leaves rk null and the method returns false.
					RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams", true);
					// Comm3, enum value 2, is written as 3, which GetCommPort maps back to Comm3.
					rk.SetValue("Comm", ((int)commPort) + 1, RegistryValueKind.DWord);
					return true;
				}
				catch
				{
					return false;
				}
			}

			public static AdamBoard.BoardType GetBoardType()
			{
				try
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams");
					if (rk == null)
					{
						Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams");
					}
					// The fallback name Adam4055 has no hyphen, so it matches no display name, and
					// BoardTypeFromString returns Adam4055 through its default anyway.
					string strBoardType = rk.GetValue("ModuleName", AdamBoard.BoardType.Adam4055.ToString()).ToString();
					return BoardTypeFromString(strBoardType);
				}
				catch
				{
					return AdamBoard.BoardType.Adam4055;
				}
			}

			public static bool SetBoardType(AdamBoard.BoardType boardType)
			{
				try
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams", true);
					// Writes the display name, for example "Adam-4056S"; passing Count indexes
					// past the array and returns false.
					rk.SetValue("ModuleName", CRelay.AdamBoard.listStrBoardType[(int)boardType]);
					return true;
				}
				catch
				{
					return false;
				}
			}

			public static int GetBaseAddress()
			{
				try
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams");
					if (rk == null)
					{
						Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams");
					}
					try
					{
						// No range check: any stored integer is returned as is, and a missing or
						// non-numeric value gives 1.
						return int.Parse(rk.GetValue("baseAdr").ToString());
					}
					catch
					{
						rk.SetValue("baseAdr", 1, RegistryValueKind.DWord);
						return 1;
					}
				}
				catch
				{
					return 1;
				}
			}

			public static bool SetBaseAddress(int baseAddress)
			{
				try
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams", true);
					rk.SetValue("baseAdr", baseAddress, RegistryValueKind.DWord);
					return true;
				}
				catch
				{
					return false;
				}
			}

			public static int GetBaudRate()
			{
				try
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams");
					if (rk == null)
					{
						Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams");
					}
					try
					{
						int baudRate = int.Parse(rk.GetValue("baudRate").ToString());
						// Only the four listed rates are accepted, so a stored 19200 is read as
						// 9600.
						switch (baudRate)
						{
							case 1200:
							case 2400:
							case 4800:
							case 9600:
								return baudRate;

							default:
								return 9600;
						}
					}
					catch
					{
						rk.SetValue("baudRate", 9600, RegistryValueKind.DWord);
						return 9600;
					}
				}
				catch
				{
					return 9600;
				}
			}

			public static bool SetBaudRate(int baudRate)
			{
				try
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams", true);
					// An unsupported rate such as 115200 is stored as 9600, and the method still
					// returns true.
					switch (baudRate)
					{
						case 1200:
						case 2400:
						case 4800:
						case 9600:
							rk.SetValue("baudRate", baudRate, RegistryValueKind.DWord);
							break;

						default:
							rk.SetValue("baudRate", 9600, RegistryValueKind.DWord);
							break;
					}
					return true;
				}
				catch
				{
					return false;
				}
			}

			public static bool GetUseRS232Converter()
			{
				try
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams");
					if (rk == null)
					{
						Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams");
					}
					try
					{
						// ToLower makes the match case-insensitive, so YES counts as true; any
						// other text, or a missing value, gives false.
						return rk.GetValue("UseRS232Converter").ToString().ToLower() == "yes";
					}
					catch
					{
						rk.SetValue("UseRS232Converter", "no", RegistryValueKind.String);
						return false;
					}
				}
				catch
				{
					return false;
				}
			}

			public static bool SetUseRS232Converter(bool useRS232Converter)
			{
				try
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams", true);
					if (useRS232Converter)
					{
						rk.SetValue("UseRS232Converter", "yes", RegistryValueKind.String);
					}
					else
					{
						rk.SetValue("UseRS232Converter", "no", RegistryValueKind.String);
					}
					return true;
				}
				catch
				{
					return false;
				}
			}

			public static int GetNbModules()
			{
				try
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams");
					if (rk == null)
					{
						Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams");
					}
					try
					{
						// A missing or non-numeric count gives 1; other values, including 0 or
						// negatives, are returned unchanged.
						return int.Parse(rk.GetValue("nbModules").ToString());
					}
					catch
					{
						rk.SetValue("nbModules", 1, RegistryValueKind.DWord);
						return 1;
					}
				}
				catch
				{
					return 1;
				}
			}

			public static bool SetNbModules(int nbModules)
			{
				try
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams", true);
					rk.SetValue("nbModules", nbModules, RegistryValueKind.DWord);
					return true;
				}
				catch
				{
					return false;
				}
			}

			public static int GetTimeOutErrorSec()
			{
				try
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams");
					if (rk == null)
					{
						Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams");
					}
					try
					{
						// The value name includes the (Sec) suffix; a missing or non-numeric value
						// gives 10.
						return int.Parse(rk.GetValue("timeOutError(Sec)").ToString());
					}
					catch
					{
						rk.SetValue("timeOutError(Sec)", 10, RegistryValueKind.DWord);
						return 10;
					}
				}
				catch
				{
					return 10;
				}
			}

			public static bool SetTimeOutErrorSec(int timeOutErrorSec)
			{
				try
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\RELAYS\\AdamParams", true);
					rk.SetValue("timeOutError(Sec)", timeOutErrorSec, RegistryValueKind.DWord);
					return true;
				}
				catch
				{
					return false;
				}
			}
			#endregion
		}
    }
}
