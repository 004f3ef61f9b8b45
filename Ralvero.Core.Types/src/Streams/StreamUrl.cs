using System;

namespace Ralvero.Core.Types.Streams
{
	/// <summary>
	/// Builds and splits stream URLs of the form scheme://[user:pwd@]ip[:port]urlExt.
	/// </summary>
	public static class StreamUrl
	{
		private const string SchemeRtsp = "rtsp://";
		private const string SchemeHttp = "http://";

		/// <summary>
		/// RTSP gives "rtsp://", HTTP "http://"; other protocols get no scheme. A port of 0 or
		/// below is left out (the protocol's default port). Credentials are put in the URL only
		/// when auth is set and a user is given. For example ("10.0.0.5", 554, RTSP, "/h264",
		/// true, "root", "pass") gives "rtsp://root:pass@10.0.0.5:554/h264".
		/// </summary>
		public static string BuildStreamUrl(string ip, int port, StreamProtocol protocol, string urlExt, bool auth, string user, string pwd)
		{
			string url = "";
			if (protocol == StreamProtocol.RTSP())
				url = SchemeRtsp;
			else if (protocol == StreamProtocol.HTTP())
				url = SchemeHttp;

			if (auth && !string.IsNullOrEmpty(user))
				url += user + ":" + pwd + "@";

			url += ip;
			if (port > 0)
				url += ":" + port;

			return url + urlExt;
		}

		/// <summary>
		/// Splits "rtsp://[user[:pwd]@]ip[:port][/path]". ip is the host without the port, user
		/// and pwd are "" when absent, and url is the address without the credentials. Returns
		/// false when the text is not an RTSP URL or has no host.
		/// </summary>
		public static bool ExtractIpUserPwdUrlFromRtspUrl(string rtspUrl, out string ip, out string usr, out string pwd, out string url)
		{
			ip = usr = pwd = url = "";
			if (rtspUrl == null || !rtspUrl.StartsWith(SchemeRtsp, StringComparison.OrdinalIgnoreCase))
				return false;

			string rest = rtspUrl.Substring(SchemeRtsp.Length);
			int slash = rest.IndexOf('/');
			string authority = slash < 0 ? rest : rest.Substring(0, slash);
			string path = slash < 0 ? "" : rest.Substring(slash);

			int at = authority.LastIndexOf('@');
			if (at >= 0)
			{
				string credentials = authority.Substring(0, at);
				authority = authority.Substring(at + 1);
				int colon = credentials.IndexOf(':');
				usr = colon < 0 ? credentials : credentials.Substring(0, colon);
				pwd = colon < 0 ? "" : credentials.Substring(colon + 1);
			}

			int portSep = authority.IndexOf(':');
			ip = portSep < 0 ? authority : authority.Substring(0, portSep);
			if (ip == "")
				return false;

			url = SchemeRtsp + authority + path;
			return true;
		}
	}
}
