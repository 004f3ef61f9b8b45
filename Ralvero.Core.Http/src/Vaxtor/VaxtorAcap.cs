/*
 * Reads and writes the configuration text of an ALPR CGI on a camera over HTTP. GetConfig fetches
 * it with GET, and SetConfig posts new text to the same URL. Both use the shared LocalMachine.Http
 * timeout and the given credentials. IpPortToString builds the base URL for both.
 */
using System;
using System.IO;
using System.Text;
using System.Net;

using LocalMachine = Ralvero.Core.Types.Reg.LocalMachine;

namespace Ralvero.Core.Http.Vaxtor
{
	public class VaxtorAcap
	{
		private const string HttpStr = "http://";
		private const string ConfigStr = "/local/Vaxreader/alpr.cgi";

		/// <summary>
		/// Returns the response body, or "" on any failure, so an empty configuration and a failed
		/// request look the same.
		/// </summary>
		public static string GetConfig( string ip, int port, string user, string pwd )
		{
			try
			{
				HttpWebRequest req;
				HttpWebResponse hr;
				TextReader sr;
				String ret;

				req = (HttpWebRequest)WebRequest.Create( IpPortToString(ip, port) + ConfigStr );
				req.Credentials = new NetworkCredential( user, pwd );
				req.Method = "GET";
				req.Timeout = LocalMachine.Http.VapixTimeOutMSec;
				req.KeepAlive = true;
				hr = (HttpWebResponse)req.GetResponse();
				sr = new StreamReader( hr.GetResponseStream() );
				ret = sr.ReadToEnd();
				return ret;
			}
			catch
			{
				return "";
			}
		}

		public static bool SetConfig( string ip, int port, string user, string pwd, string Config )
		{
			try
			{
				HttpWebRequest req;
				req = (HttpWebRequest)WebRequest.Create( IpPortToString( ip, port ) + ConfigStr );
				req.Credentials = new NetworkCredential( user, pwd );
				req.Method = "POST";
				req.Timeout = LocalMachine.Http.VapixTimeOutMSec;

				// ASCII encoding turns each character outside ASCII into '?', so the posted body
				// can differ from Config.
				byte[] bytes = System.Text.Encoding.ASCII.GetBytes( Config );
				req.ContentLength = bytes.Length;
				System.IO.Stream os = req.GetRequestStream();
				os.Write( bytes, 0, bytes.Length );         // Push it out there
				os.Close();

				HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
				TextReader tr = new StreamReader( resp.GetResponseStream() );
				String rslt = tr.ReadToEnd();
				// Returns true once a non-error response arrives; its body is read but not
				// checked.
				return true;
			}
			catch
			{
				return false;
			}
		}

		private static String IpPortToString( String ip, int port )
		{
			if( port > 0 )
				return HttpStr + ip + ":" + port;
			else
				return HttpStr + ip;
		}
	}
}
