/*
 * Wraps a 48-byte NTP packet and exposes its header fields and timestamps as properties that read
 * and write the bytes directly. Timestamps are big-endian 32.32 fixed-point seconds since 1900.
 * SetDate, GetMilliSeconds and ComputeDate convert them to and from DateTime at millisecond
 * resolution. RoundTripDelay and LocalClockOffset combine three packet timestamps with
 * UtcReceptionTimestamp, which only the caller assigns.
 */
using System;

namespace Ralvero.Core.Net.Ntp
{
	public class NtpData
	{
		/// <summary>
		/// This field is not part of the 48 bytes. The delay and offset calculations use its
		/// default value unless the caller sets it.
		/// </summary>
		public DateTime UtcReceptionTimestamp;

		private const byte offRootDelay = 4;
		private const byte offReferenceID = 12;
		private const byte offReferenceTimestamp = 16;
		private const byte offOriginateTimestamp = 24;
		private const byte offReceiveTimestamp = 32;
		private const byte offTransmitTimestamp = 40;
		private const byte NTPDataLength = 48;

		private byte[] _ntpData = new byte[NTPDataLength];

		public byte[] Data { get { return _ntpData; } }

		/// <summary>
		/// False only when the byte-array constructor got null or fewer than 48 bytes, because such
		/// input is kept instead of copied.
		/// </summary>
		public bool Valid { get { return (_ntpData != null && _ntpData.Length == NTPDataLength); } }

		public NtpData()
		{
			// Set version number to 3 and Mode to 3 (client)
			_ntpData[0] = 0x1B;
			for (int i = 1; i < NTPDataLength; i++) _ntpData[i] = 0;

			UtcTransmitTimestamp = DateTime.UtcNow;
		}

		/// <summary>
		/// Input of 48 bytes or more is copied and cut to 48. Shorter or null input becomes the
		/// buffer as it is, so header getters can index past its end.
		/// </summary>
		public NtpData(byte[] ntpData)
		{
			if (ntpData == null || ntpData.Length < NTPDataLength)
			{
				_ntpData = ntpData;
				return;
			}

			for (int i = 0; i < NTPDataLength; i++) _ntpData[i] = ntpData[i];
			// Overwrites the precision byte of every copied packet, including a received request.
			// As a signed byte it is -6, which Precision reads as 1000 × 2^-6 = 15.625 ms.
			_ntpData[3] = 0b11111010;
		}
		


		public string Word1 { get { return _ntpData[0].ToString() + " " + _ntpData[1].ToString() + " " + _ntpData[2].ToString() + " " + _ntpData[3].ToString(); } }

		public string RootDelay 
		{ 
			get 
			{
				int delayMs = 0;
				// A big-endian 32-bit value, shown raw and as milliseconds of 16.16 fixed-point
				// seconds. For example, 0x00010000 gives 65536(1000).
				delayMs = 0x100 * (0x100 * (0x100 * _ntpData[4] + _ntpData[5]) + _ntpData[6]) + _ntpData[7]; 
				return delayMs.ToString() + "(" + (1000 * ((double)delayMs / 65536)) + ")"; 
			}
			// Any assigned value clears bytes 4 to 7, and the value itself is not stored.
			set
			{
				_ntpData[4] = 0;
				_ntpData[5] = 0;
				_ntpData[6] = 0;
				_ntpData[7] = 0; 
			}
		}

		public Int32 RootDispersion 
		{ 
			get 
			{
				Int32 delayMs = 0;
				delayMs = 0x100 * (0x100 * (0x100 * _ntpData[8] + _ntpData[9]) + _ntpData[10]) + _ntpData[11]; 
				return delayMs; 
			}
			set
			{
				// Stored big-endian. For example, 1000000 = 0x000F4240 becomes bytes 00 0F 42 40,
				// which the getter reads back unchanged.
				_ntpData[11] = (byte)value;
				_ntpData[10] = (byte)(value >> 8);
				_ntpData[9] = (byte)(value >> 16);
				_ntpData[8] = (byte)(value >> 24);
			}
		}

		/// <summary>
		/// If Stratum is 0 or 1, Reference ID is a string
		/// If Stratum is > 1 and version is 4, it is the UTC of reference
		/// If stratum is > 1 and version is 3, one of
		///  * (0x7F000001) (least significant byte represents node ID within a network left by default) 
		///  * a 24 bit hash of the external reference's IP address right-padded with zero,
		///  * a 24-bit hash of id left-padded with zero for radio sources
		/// </summary>
		public string RefId
		{
			get
			{
				string id = "";
				id += ((char)_ntpData[12]).ToString();
				id += ((char)_ntpData[13]).ToString();
				id += ((char)_ntpData[14]).ToString();
				id += ((char)_ntpData[15]).ToString();

				id += "(" + _ntpData[12].ToString() + "." + _ntpData[13].ToString() + "." + _ntpData[14].ToString() + "." + _ntpData[15].ToString() + ")";

				return id;
			}
		}

		public _LeapIndicator LeapIndicator
		{
			get
			{
				int indicator = _ntpData[0] >> 6;
				switch (indicator)
				{
					case 0: return _LeapIndicator.NoWarning;
					case 1:	return _LeapIndicator.LastMinute61;
					case 2:	return _LeapIndicator.LastMinute59;
					case 3:	return _LeapIndicator.Alarm;
					default: return _LeapIndicator.Alarm;
				}

			}
		}

		public byte VersionNumber
		{
			get
			{
				// Bits 3 to 5 of byte 0. For 0x1B (00 011 011) this gives 3, and Mode reads the
				// low three bits as 3, which is Client.
				return (byte)((_ntpData[0] & 0x38) >> 3);
			}
		}

		public _Mode Mode
		{
			get
			{
				byte mode = (byte)(_ntpData[0] & 0x7);
				switch (mode)
				{
					case 0: return _Mode.Unknown;
					case 6: return _Mode.Unknown;
					case 7: return _Mode.Unknown;
					case 1: return _Mode.SymmetricActive;
					case 2: return _Mode.SymmetricPassive;
					case 3:	return _Mode.Client;
					case 4:	return _Mode.Server;
					case 5:	return _Mode.Broadcast;
					default: return _Mode.Unknown;
				}
			}

			// Rewrites all of byte 0, not only the mode bits, so the leap indicator becomes 0 and
			// the version 3. For example, Server writes 0x1C (00 011 100).
			set
			{
				switch (value)
				{
					case _Mode.Client:
						_ntpData[0] = 0x1B;
						break;
					case _Mode.Unknown:
						_ntpData[0] = 0x18;
						break;
					case _Mode.SymmetricActive:
						_ntpData[0] = 0x19;
						break;
					case _Mode.SymmetricPassive:
						_ntpData[0] = 0x1A;
						break;
					case _Mode.Server:
						_ntpData[0] = 0x1C;
						break;
					case _Mode.Broadcast:
						_ntpData[0] = 0x1D;
						break;
					default: 
						_ntpData[0] = 0x18;
						break;
				}
			}
		}

		public _Stratum Stratum
		{
			get
			{
				byte indicator = _ntpData[1];
				// Values 2 to 15 all read as SecondaryReference, and 16 to 255 as Reserved. The
				// setter writes 2 and 16 for those cases.
				if (indicator == 0) return _Stratum.Unspecified;
				else if (indicator == 1) return _Stratum.PrimaryReference;
				else if (indicator <= 15) return _Stratum.SecondaryReference;
				else return _Stratum.Reserved;
			}
			set
			{
				switch (value)
				{
					case _Stratum.PrimaryReference:
						_ntpData[1] = 0x1;
						break;
					case _Stratum.SecondaryReference:
						_ntpData[1] = 0x2;
						break;
					case _Stratum.Unspecified:
						_ntpData[1] = 0x0;
						break;
					case _Stratum.Reserved:
						_ntpData[1] = 0x10;
						break;
				}
			}
		}

		public UInt32 PollInterval 
		{ 
			get 
			{ 
				// The byte is an exponent: the getter returns 2 raised to it, while the setter
				// stores the value's low byte as given. So setting 0 reads back as 1, and setting
				// 4 reads back as 16.
				return (UInt32)Math.Round(Math.Pow(2, _ntpData[2]));
			}

			set
			{
				_ntpData[2] = (byte)value;
			}
		}

		public double Precision 
		{ 
			get 
			{
				// Byte 3, read as a signed exponent of two and scaled to milliseconds.
				return (1000)*(Math.Pow(2, (sbyte)_ntpData[3]));
			}
		}

		public string ReferenceID 
		{ 
			get
			{
				string ret = "";
				switch (Stratum)
				{
					case _Stratum.Unspecified:
						break;
					case _Stratum.PrimaryReference:
						ret += ((char)_ntpData[12]).ToString();
						ret += ((char)_ntpData[13]).ToString();
						ret += ((char)_ntpData[14]).ToString();
						ret += ((char)_ntpData[15]).ToString();
						break;
					case _Stratum.SecondaryReference:
						// Version 3 does a reverse DNS lookup of the four bytes as an address, so
						// reading this property can block, and any failure gives N/A. Version 4
						// decodes the eight bytes from offset 12 as a timestamp and shifts it by
						// the local UTC offset.
						switch (VersionNumber)
						{
							case 3:
								string address = _ntpData[12].ToString() + "." + _ntpData[13].ToString() + "." + _ntpData[14].ToString() + "." + _ntpData[15].ToString();
								try
								{
									System.Net.IPHostEntry ipHostEntry = System.Net.Dns.GetHostEntry(address);
									ret = ipHostEntry.HostName + " (" + address + ")";
								}
								catch (Exception)
								{
									ret = "N/A";
								}
								break;
							case 4:
								DateTime refDt = ComputeDate(GetMilliSeconds(offReferenceID));
								TimeSpan ts = System.TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);

								ret = (refDt + ts).ToString();
								break;
							default:
								ret = "N/A";
								break;
						}
						break;
				}

				return ret; 
			}
			set
			{
				// Only a four-character string is written, one byte per char, with anything above
				// 0xFF truncated. Other lengths leave bytes 12 to 15 unchanged.
				if (value != null && value.Length == 4)
				{
					_ntpData[12] = (byte)value[0];
					_ntpData[13] = (byte)value[1];
					_ntpData[14] = (byte)value[2];
					_ntpData[15] = (byte)value[3];
				}
			}
		}

		public DateTime UtcReferenceTimestamp
		{
			get
			{
				return ComputeDate(GetMilliSeconds(offReferenceTimestamp));
			}
		}

		public DateTime UtcOriginateTimestamp
		{
			get
			{
				return (ComputeDate(GetMilliSeconds(offOriginateTimestamp)));
			}

			set
			{
				SetDate(offOriginateTimestamp, value);
			}
		}

		public DateTime UtcReceiveTimestamp
		{
			get
			{
				return ComputeDate(GetMilliSeconds(offReceiveTimestamp));
			}

			set
			{
				SetDate(offReceiveTimestamp, value);
			}
		}

		public DateTime UtcTransmitTimestamp
		{
			get
			{
				return ComputeDate(GetMilliSeconds(offTransmitTimestamp));
			}
			set
			{
				SetDate(offTransmitTimestamp, value);
			}
		}

		public Int32 RoundTripDelay
		{
			get
			{
				// Computes (T2 − T1) + (T4 − T3), where T1 is originate, T2 receive, T3 transmit
				// and T4 UtcReceptionTimestamp. For example, 0, 110, 120 and 30 ms give 110 − 90 =
				// 20 ms.
				return (int)(UtcReceiveTimestamp - UtcOriginateTimestamp + (UtcReceptionTimestamp - UtcTransmitTimestamp)).TotalMilliseconds;
			}
		}

		public Int32 LocalClockOffset
		{
			get
			{
				// Computes ((T2 − T1) − (T4 − T3)) / 2 with the same names, so the example above
				// gives (110 + 90) / 2 = 100 ms.
				return (int)((UtcReceiveTimestamp - UtcOriginateTimestamp - (UtcReceptionTimestamp - UtcTransmitTimestamp)).TotalMilliseconds / 2);
			}
		}

		private void SetDate(byte offset, DateTime date)
		{
			ulong intpart = 0, fractpart = 0;

			DateTime start = new DateTime(1900, 1, 1, 0, 0, 0);
			// Whole milliseconds since 1900 are split into seconds and a 32-bit binary fraction.
			// For example, 500 ms gives 500 × 2^32 / 1000 = 0x80000000. Only the low 32 bits of
			// the seconds are written.
			ulong milliseconds = (ulong)(date - start).TotalMilliseconds;
			intpart = milliseconds / 1000;
			fractpart = (((milliseconds % 1000) * 0x100000000) / 1000);

			ulong temp = intpart;
			for (int i = 3; i >= 0; i--)
			{
				_ntpData[offset + i] = (byte)(temp % 256);
				temp = temp / 256;
			}

			temp = fractpart;
			for (int i = 7; i >= 4; i--)
			{
				_ntpData[offset + i] = (byte)(temp % 256);
				temp = temp / 256;
			}
		}

		private DateTime ComputeDate(ulong milliseconds)
		{
			TimeSpan timeSpan = TimeSpan.FromMilliseconds(milliseconds);
			DateTime dateTime = new DateTime(1900, 1, 1);
			dateTime += timeSpan;

			return dateTime;
		}

		private ulong GetMilliSeconds(byte offset)
		{
			ulong intpart = 0, fractpart = 0;

			for (int i = 0; i <= 3; i++)
			{
				intpart = 256 * intpart + _ntpData[offset + i];
			}
			for (int i = 4; i <= 7; i++)
			{
				fractpart = 256 * fractpart + _ntpData[offset + i];
			}
			// The inverse of SetDate: fraction 0x80000000 gives 500 ms. Sub-millisecond parts are
			// truncated, not rounded.
			return (intpart * 1000 + (fractpart * 1000) / 0x100000000);
		}

		/// <summary>
		/// A compact line built from the header bytes, root delay, raw dispersion and RefId, which
		/// NTPServer logs.
		/// </summary>
		public string ToMyString()
		{
			return Word1.ToString() + " " + RootDelay.ToString() + " " + RootDispersion.ToString() + " " + RefId.ToString();
		}

		public override string ToString()
		{
			try
			{
				string returnStr = "Leap Indicator: ";
				switch (LeapIndicator)
				{
					case _LeapIndicator.NoWarning:
						returnStr += "No warning";
						break;
					case _LeapIndicator.LastMinute61:
						returnStr += "Last minute has 61 seconds";
						break;
					case _LeapIndicator.LastMinute59:
						returnStr += "Last minute has 59 seconds";
						break;
					case _LeapIndicator.Alarm:
						returnStr += "Alarm Condition (clock not synchronized)";
						break;
				}

				returnStr += " V:" + VersionNumber.ToString();

				returnStr += " Mode:";
				switch (this.Mode)
				{
					case _Mode.Unknown: returnStr += "Unknown";
						break;
					case _Mode.SymmetricActive: returnStr += "Symmetric Active";
						break;
					case _Mode.SymmetricPassive: returnStr += "Symmetric Pasive";
						break;
					case _Mode.Client: returnStr += "Client";
						break;
					case _Mode.Server: returnStr += "Server";
						break;
					case _Mode.Broadcast: returnStr += "Broadcast";
						break;
				}


				returnStr += " Stratum:";
				switch (Stratum)
				{
					case _Stratum.Unspecified:
					case _Stratum.Reserved:
						returnStr += "Unspecified";
						break;
					case _Stratum.PrimaryReference:
						returnStr += "Primary Reference";
						break;
					case _Stratum.SecondaryReference:
						returnStr += "Secondary Reference";
						break;
				}

				returnStr += " RootDelay:" + RootDelay.ToString();

				returnStr += " Local time:" + UtcTransmitTimestamp.ToString();
				returnStr += " Rec time:" + UtcReceiveTimestamp.ToString();
			

				returnStr += " OT:" + UtcOriginateTimestamp.ToString();
				returnStr += " RT:" + UtcReferenceTimestamp.ToString();

				returnStr += " Precision: " + Precision.ToString() + " ms";
				returnStr += " Poll Interval: " + PollInterval.ToString() + " s";


				returnStr += " Reference ID: " + ReferenceID.ToString();
				returnStr += " Root Dispersion: " + RootDispersion.ToString() + " ms";
				returnStr += " Round Trip Delay: " + RoundTripDelay.ToString() + " ms";
				returnStr += " Local Clock Offset: " + LocalClockOffset.ToString() + " ms";

				return returnStr;
			}
			catch
			{
				// Any exception from the getters, such as one from a short buffer, yields the text
				// error instead of propagating.
				return "error";
			}
		}
	}
}
