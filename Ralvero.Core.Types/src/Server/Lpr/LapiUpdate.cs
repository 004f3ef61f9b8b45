/*
 * Packs an optional firmware file and an optional configuration file into one compressed byte
 * block, and unpacks it again. GetEncodedUpdate writes an ASCII header
 * "count;firmwareSize;firmwareName;configSize;configName;", then the firmware bytes, then the
 * configuration bytes, and passes the block to Compression.Compress_Bytes. GetDecodedUpdate
 * reverses this with Compression.Decompress_Bytes, splits the header on ';', checks the sizes
 * against the block length and copies each payload out, passing each name through CheckFileName.
 */
using System;
using System.Text;
using Ralvero.Core.Syst;
using System.IO;

namespace Ralvero.Core.Types.Server.Lpr
{
	public class LapiUpdate
	{
		public const string UpdateLprExtensionStr = "updateLpr";


		public string firmwareFileName;
		public string configFileName;

		public byte[] firmwareData;
		public byte[] configData;

		public LapiUpdate() { }
		public LapiUpdate(string firmwareFile,string cfgFile)
		{
			// A null or empty path leaves that name and data null, which GetEncodedUpdate treats
			// as an absent file of size 0.
			if (firmwareFile != null && firmwareFile!="")
			{
				firmwareFileName = Path.GetFileName(firmwareFile);
				FileStream fs = new FileStream(firmwareFile, FileMode.Open);
				firmwareData = new byte[fs.Length];
				fs.Read(firmwareData, 0, (int)fs.Length);
				fs.Close();
			}
			if (cfgFile != null && cfgFile != "")
			{
				configFileName = Path.GetFileName(cfgFile);
				FileStream fs = new FileStream(cfgFile, FileMode.Open);
				configData = new byte[fs.Length];
				fs.Read(configData, 0, (int)fs.Length);
				fs.Close();
			}
		}

		public static byte[] GetEncodedUpdate(LapiUpdate up)
		{
			if (up == null)
				return null;

			string header = "";
			int nbFiles = 0;
			int firmwareSize = 0;
			int configSize = 0;
			string firmwareFileName = "";
			string configFileName = "";

			if (up.firmwareFileName != null)
			{
				nbFiles++;
				firmwareSize = up.firmwareData.Length ;
				firmwareFileName =up.firmwareFileName;
			}
			if (up.configFileName != null)
			{
				nbFiles++;
				configSize= up.configData.Length ;
				configFileName =up.configFileName ;
			}

			//format header
			header = header + nbFiles.ToString() + ";";
			header = header + firmwareSize.ToString() + ";";
			header = header + firmwareFileName + ";";
			header = header + configSize.ToString() + ";";
			header = header + configFileName + ";";

			//bloc mem result data
			ASCIIEncoding ae = new ASCIIEncoding();
			byte[] headerTab = new byte[header.Length];
			headerTab = ae.GetBytes(header);
			// ASCIIEncoding emits one byte per character, so header.Length is both the header's
			// byte count and the offset where the firmware bytes start.
			byte[] result =new byte[header.Length + firmwareSize + configSize];
			
			//writing data in whole block mem (header + firmware + json)
			System.Buffer.BlockCopy(headerTab, 0, result, 0, header.Length);
			if (up.firmwareData != null)
				System.Buffer.BlockCopy(up.firmwareData, 0, result, header.Length, firmwareSize);
			if (up.configData != null)
				System.Buffer.BlockCopy(up.configData, 0, result, header.Length+firmwareSize, configSize);

			//compress and return data block
			return Compression.Compress_Bytes(result);
		}

		public static LapiUpdate GetDecodedUpdate(byte[] byteToDecode)
		{
			if (byteToDecode == null || byteToDecode.Length == 0) return null;
			//decompress data block
			byte[] decompressedBytes = Compression.Decompress_Bytes(byteToDecode);

			// ASCII decoding maps each byte to exactly one character, so character positions in s
			// match byte offsets in decompressedBytes, even through the binary payload.
			string s = new ASCIIEncoding().GetString(decompressedBytes);

			LapiUpdate	up =new LapiUpdate();
			string[] stringTab = s.Split(new Char[]{';'});
			// The five header fields need five separators, which gives at least six parts; any
			// parts after the fifth come from the payload and are not read.
			if (stringTab.Length < 6)
				throw new InvalidDataException("Invalid update header");
			int nbFiles = int.Parse(stringTab[0]);
			int firmwareSize = int.Parse(stringTab[1]);
			string firmwareFileName = stringTab[2];
			int configSize = int.Parse(stringTab[3]);
			string configSizeFileName = stringTab[4];

			// This is the offset of the fifth ';', the last header character. For
			// "2;10;fw.bin;5;cfg.json;" it is 1+2+6+1+8+4 = 22, so the firmware starts at 23 and
			// the configuration at 33.
			int sizeUntil = stringTab[0].Length + stringTab[1].Length + stringTab[2].Length + stringTab[3].Length+stringTab[4].Length + 4;
			byte[] firmwareData=null;
			byte[] configData = null;

			// The sum is taken as long, so large declared sizes cannot overflow int and slip past
			// the length check.
			if (firmwareSize < 0 || configSize < 0
				|| (long)sizeUntil + 1 + firmwareSize + configSize > decompressedBytes.Length)
				throw new InvalidDataException("Invalid update data sizes");

			// Only a positive size sets a name and data, so a zero-length file comes back as
			// absent, with a null name.
			if (firmwareSize > 0)
			{
				firmwareData = new byte[firmwareSize];
				System.Buffer.BlockCopy(decompressedBytes, sizeUntil+1, firmwareData, 0, firmwareSize);
				up.firmwareFileName = CheckFileName(firmwareFileName);
				up.firmwareData = firmwareData;
			}
			if (configSize > 0)
			{
				configData = new byte[configSize];
				System.Buffer.BlockCopy(decompressedBytes, sizeUntil+firmwareSize+1, configData, 0, configSize);
				up.configFileName = CheckFileName(configSizeFileName);
				up.configData = configData;
			}

			return up;
		}

		/// <summary>
		/// Rejects names that contain any character from Path.GetInvalidFileNameChars, which
		/// include the directory separator, and rejects "." and "..", so each name stays a single
		/// path component.
		/// </summary>
		private static string CheckFileName(string fileName)
		{
			if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || fileName == "." || fileName == "..")
				throw new InvalidDataException("Invalid file name in update header");
			return fileName;
		}

	}
}
