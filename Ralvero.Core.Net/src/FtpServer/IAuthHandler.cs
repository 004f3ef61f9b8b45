using System;
using System.Net;

namespace Ralvero.Core.Net.FtpServer
{
	/// <summary>
	/// Decides which clients may connect and log in to the FTP server.
	/// </summary>
	public interface IAuthHandler
	{
		/// <summary>
		/// Returns a handler for the client at the given address.
		/// </summary>
		IAuthHandler Clone(IPEndPoint peer);

		/// <summary>
		/// Returns true if the username and password may log in.
		/// </summary>
		bool AllowLogin(String user, String pass);

		/// <summary>
		/// Returns true if the client may open the control connection.
		/// </summary>
		bool AllowControlConnection();

		/// <summary>
		/// Returns true if an active data connection to the given address is allowed.
		/// </summary>
		bool AllowActiveDataConnection(IPEndPoint port);
	}
}
