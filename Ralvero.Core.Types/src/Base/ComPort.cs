using System;
using System.IO.Ports;

namespace Ralvero.Core.Types.Base
{
	/// <summary>
	/// Serial port number; 0 is no port. The text form is "COM3" or "NONE", and the string
	/// constructor accepts only those forms (ignoring case), throwing on anything else.
	/// </summary>
	public class ComPort
	{
		private const string Prefix = "COM";
		private const string None = "NONE";

		public int _comPort = 0;

		public static ComPort NONE() { return new ComPort(0); }
		public static ComPort COM1() { return new ComPort(1); }

		public ComPort()
		{
		}

		public ComPort(int comPort)
		{
			_comPort = comPort;
		}

		public ComPort(string comPort)
		{
			string s = comPort.Trim().ToUpperInvariant();
			if (s == None)
				_comPort = 0;
			else if (s.StartsWith(Prefix, StringComparison.Ordinal) && int.TryParse(s.Substring(Prefix.Length), out _comPort) && _comPort > 0)
				return;
			else
				throw new FormatException("Invalid COM port '" + comPort + "'");
		}

		/// <summary>
		/// Reads the Handshake name written by its ToString (ignoring case); unknown text gives
		/// Handshake.None.
		/// </summary>
		public static Handshake HandShakeFromString(string handShake)
		{
			foreach (Handshake h in Enum.GetValues(typeof(Handshake)))
			{
				if (string.Compare(h.ToString(), handShake, StringComparison.OrdinalIgnoreCase) == 0)
					return h;
			}
			return Handshake.None;
		}

		public override string ToString()
		{
			if (_comPort <= 0)
				return None;
			return Prefix + _comPort;
		}
	}

	/// <summary>
	/// Serial speed in bits per second; the text form is the number, for example "9600".
	/// </summary>
	public class BaudRate
	{
		public int _baudRate = 9600;

		public static BaudRate BR_4800() { return new BaudRate(4800); }
		public static BaudRate BR_9600() { return new BaudRate(9600); }
		public static BaudRate BR_115200() { return new BaudRate(115200); }

		public BaudRate()
		{
		}

		public BaudRate(int baudRate)
		{
			_baudRate = baudRate;
		}

		/// <summary>
		/// Throws when the text is not a positive number.
		/// </summary>
		public BaudRate(string baudRate)
		{
			_baudRate = int.Parse(baudRate.Trim());
			if (_baudRate <= 0)
				throw new FormatException("Invalid baud rate '" + baudRate + "'");
		}

		public override string ToString()
		{
			return _baudRate.ToString();
		}
	}
}
