/*
 * Decides who may use the FTP server: control connections are accepted from any address, logins
 * are checked against fixed user name and password pairs, and active data connections are allowed
 * only back to the client's own address. A shared handler becomes a per-client one through Clone,
 * which records the client endpoint that AllowActiveDataConnection later compares against. For
 * some accounts the password may also arrive encrypted. UnCryptPassWord builds its key and IV from
 * today's date through CreateKey before calling Cryptography.Decrypt, so CryptPassWord and
 * UnCryptPassWord derive the same key only when both run on the same local calendar day.
 */
using System;
using System.Net;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Net.FtpServer
{
	/// <summary>
	/// Provides an implementation of IAuthHandler which allows connections from 
	/// any address on any given port, and allows logins using a fixed set of usernames and passwords.
	/// </summary>
	public class DefaultAuthHandler : IAuthHandler
	{
		/// <summary>
		/// The address of the machine that this handler was cloned for.
		/// </summary>
		IPEndPoint peer;

        /// <summary>
        /// Builds a 16-byte array from the year, month and day of dt only. Bytes 0–3 and 12–15 are
        /// the year plus 1 to 4, bytes 4–7 the month plus 1 to 4, and bytes 8–11 the day plus 1 to
        /// 4, so every moment within one day gives the same array. For example, a Month of 3 fills
        /// bytes 4–7 with 4, 5, 6, 7, and a Day of 15 fills bytes 8–11 with 16, 17, 18, 19.
        /// </summary>
        public static byte[] CreateKey(DateTime dt)
        {
            byte[] KEY_64 = new byte[16];

                // Each cast keeps only the low 8 bits in the default unchecked context, so the
                // year bytes wrap modulo 256; month and day values stay well below that.
                KEY_64[0] = (byte)(dt.Year + 1);
                KEY_64[1] = (byte)(dt.Year + 2);
                KEY_64[2] = (byte)(dt.Year + 3);
                KEY_64[3] = (byte)(dt.Year + 4);

                KEY_64[4] = (byte)(dt.Month + 1);
                KEY_64[5] = (byte)(dt.Month + 2);
                KEY_64[6] = (byte)(dt.Month + 3);
                KEY_64[7] = (byte)(dt.Month + 4);

                KEY_64[8] = (byte)(dt.Day + 1);
                KEY_64[9] = (byte)(dt.Day + 2);
                KEY_64[10] = (byte)(dt.Day + 3);
                KEY_64[11] = (byte)(dt.Day + 4);

                // The last four bytes repeat the first four exactly.
                KEY_64[12] = (byte)(dt.Year + 1);
                KEY_64[13] = (byte)(dt.Year + 2);
                KEY_64[14] = (byte)(dt.Year + 3);
                KEY_64[15] = (byte)(dt.Year + 4);
                return KEY_64;

            
        }

        public static string CryptPassWord(string passWord)
        {
            // Reading DateTime.Now once keeps the key and the IV from being built on different
            // days if the call straddles midnight.
            DateTime dt = DateTime.Now;
            byte[] KEY_64 = CreateKey(dt);
            // A second call gives a separate array with the same bytes as the key.
            byte[] IV_64 = CreateKey(dt);
            Cryptography c = new Cryptography(KEY_64, IV_64);
            return c.Encrypt(passWord);
        }

        /// <summary>
        /// Uses the same date-derived key as CryptPassWord, so it matches a value encrypted earlier
        /// only on the same local day; on a later day a different key is derived.
        /// </summary>
        public static string UnCryptPassWord(string cryptedPassWord)
        {
            DateTime dt = DateTime.Now;
            byte[] KEY_64 = CreateKey(dt);
            byte[] IV_64 = CreateKey(dt);
            Cryptography c = new Cryptography(KEY_64, IV_64);
            return c.Decrypt(cryptedPassWord);
        }

		/// <summary>
		/// Creates a new DefaultAuthHandler.
		/// </summary>
		public DefaultAuthHandler()
		{
			
		}

		/// <summary>
		/// Creates a new DefaultAuthHandler with the specified peer.
		/// </summary>
		/// <param name="peer">IPEndPoint for the client that will make the requests</param>
		private DefaultAuthHandler(IPEndPoint peer) 
		{
			// Only this constructor sets peer; an instance made with the public constructor keeps
			// it null.
			this.peer = peer;
		}

		/// <summary>
		/// Returns a new Auth handler for the specified peer. Used to eliminate
		/// the need for a new auth handler for each client.
		/// </summary>
		/// <param name="peer">IPEndPoint of the client that will use this handler</param>
		/// <returns>The new handler</returns>
		public IAuthHandler Clone(IPEndPoint peer) 
		{
			// The new instance copies nothing from this one; the given endpoint becomes the
			// reference for active data connections.
			return new DefaultAuthHandler(peer);
		}

		/// <summary>
		/// Returns true if the username and password provided match one of the accepted logins.
		/// </summary>
		/// <param name="user">The username provided</param>
		/// <param name="pass">The password provided</param>
		/// <returns>True if logins are permitted with provided credentials</returns>
		public bool AllowLogin(String user, String pass) 
		{
            // Comparisons use string ==, which is exact and case-sensitive. For the last three
            // accounts the plain comparison is tried first, and because || short-circuits,
            // UnCryptPassWord runs only when that fails. Those users may therefore send either the
            // plain password or a CryptPassWord result produced on the same day.
            if (user == "ftpUserCC" && pass == "<FTP_PASSWORD>")
                return true;
            else if (user == "ftpUserC" && pass == "<FTP_PASSWORD>")
                return true;
            else if (user == "ftpUserD" && pass == "<FTP_PASSWORD>")
                return true;
            else if (user == "ftpUserE" && pass == "<FTP_PASSWORD>")
                return true;
            else if (user == "ftpUserSeq" && (pass == "<FTP_PASSWORD>" || UnCryptPassWord(pass) == "<FTP_PASSWORD>"))
                return true;
            else if (user == "ftpUserSeqF" && (pass == "<FTP_PASSWORD>" || UnCryptPassWord(pass) == "<FTP_PASSWORD>"))
                return true;
            else if (user == "ftpUserLogs" && (pass == "<FTP_PASSWORD>" || UnCryptPassWord(pass) == "<FTP_PASSWORD>"))
                return true;
            else
                return false;
		}

		/// <summary>
		/// Returns true if connections on any IP address are allowed.
		/// </summary>
		/// <returns>True if IP allowed</returns>
		public bool AllowControlConnection() 
		{
			// Unconditional: no address filtering is applied to control connections.
			return true;
		}

		/// <summary>
		/// Returns true if the provided IP is the same IP as the client that 
		/// this handler was cloned for.
		/// </summary>
		/// <param name="port">IP that is requesting an active data connection</param>
		/// <returns>True if the IP matches</returns>
		public bool AllowActiveDataConnection(IPEndPoint port) 
		{
			// Only the addresses are compared, so any port on the client's host is accepted. This
			// needs an instance from Clone, because peer is null otherwise and dereferencing it
			// throws NullReferenceException.
			return peer.Address.Equals(port.Address);
		}
	}
}
