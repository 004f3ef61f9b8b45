/*
 * Reads identity data from a decoder over HTTP and turns it into a decoder-type info record.
 * GetParams fetches the device's full parameter list as "key=value" lines. GetModelName and
 * GetFirmwareVersion pick single values out of that list. GetDecoderInfo ties them together: if
 * the fetch fails, it records an HTTP error flag and the error text instead of the values.
 */
using System;
using System.Text;

using System.IO;
using System.Net;
using LocalMachine = Ralvero.Core.Types.Reg.LocalMachine;
using static Ralvero.Core.Types.Equipment.EqtInfoState;
using Ralvero.Core.Types.Equipment;

namespace Ralvero.Core.Http.Nkf
{
	public class Decoder
	{
		const String ModelName = "General.Brand.ModelName";
		const String FirmwareVersion = "General.FirmwareVersion";

		/// <summary>
		/// Returns the non-empty lines of the parameter dump, or null on failure with
		/// httpErrorString set to the WebException message or "Unknown Error"; on success
		/// httpErrorString stays "".
		/// </summary>
		protected static String[] GetParams( string ip, string user, string pwd, out String httpErrorString )
        {
			httpErrorString = "";
			try
			{
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create( "http://" + ip + "/api/param.cgi?req=*" );
				req.Credentials = new NetworkCredential( user, pwd );
				req.Method = "GET";
				req.Timeout = LocalMachine.Http.SiquraTimeOutMSec;
				req.KeepAlive = true;
				WebResponse res = req.GetResponse();
				if( res == null )
					return null;

				HttpWebResponse hr = (HttpWebResponse)res;
				TextReader sr = new StreamReader( hr.GetResponseStream() );
				String ret = sr.ReadToEnd();
				// Splitting on both CR and LF with RemoveEmptyEntries drops the empty entry a CRLF
				// pair would leave, so each element is one "key=value" line.
				String[] lines = ret.Split( new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries );
				hr.Close();

				return lines;
			}
			catch( WebException ex )
			{
				httpErrorString = ex.Message;
				return null;
			} catch
			{
				httpErrorString = "Unknown Error";
				return null;
			}
		}

		/// <summary>
		/// Linear scan with an exact, case-sensitive key match; returns "" when no line has the
		/// key.
		/// </summary>
		protected static String GetModelName( String[] paramList )
		{
			foreach ( String param in paramList )
			{                
				String[] keyValue = param.Split( new char[] { '=' } );
				if( keyValue[0] == ModelName )
					return keyValue[1];
			}
			return "";
		}

		/// <summary>
		/// Takes the text after the first '=', and stops at a second '=' if there is one; for
		/// "General.FirmwareVersion=2.1" it returns "2.1".
		/// </summary>
		public static String GetFirmwareVersion( String[] paramList )
		{
			foreach ( String param in paramList )
			{                
				String[] keyValue = param.Split( new char[] { '=' } );
				if( keyValue[0] == FirmwareVersion )
					return keyValue[1];
			}
			return "";
		}

		public static EqtInfoState.InfoGeneric GetDecoderInfo( string ip, string user, string pwd )
		{
			String httpErrorString;
			try
			{
				String[] paramList = Decoder.GetParams( ip, user, pwd, out httpErrorString );
				EqtInfoState.InfoGeneric infoG = new EqtInfoState.InfoGeneric( Core.Types.Equipment.EqtType.DECODER() );

				// A null list means GetParams failed, so the record carries the error rather than
				// model and firmware tags.
				if( paramList == null )
				{
					infoG.AddOrUpdateTag( EqtInfoState.Tag.HTTP_ERROR( true ) );
					infoG.AddOrUpdateTag( EqtInfoState.Tag.HTTP_ERROR_INFO( httpErrorString ) );
				}
				else
				{
					infoG.AddOrUpdateTag( new EqtInfoState.Tag( EqtInfoState.Tag.Protocol.PARAMETER, EqtInfoState.Tag.GenericTags.ModelName.ToString(), Decoder.GetModelName( paramList ) ) );
					infoG.AddOrUpdateTag( new EqtInfoState.Tag( EqtInfoState.Tag.Protocol.PARAMETER, EqtInfoState.Tag.GenericTags.FirmwareVersion.ToString(), Decoder.GetFirmwareVersion( paramList ) ) );
				}

				return infoG;
			} catch
			{
				// Exceptions outside GetParams, such as during tagging, yield null instead of a
				// record.
				return null;
			}
		}
	}
}
