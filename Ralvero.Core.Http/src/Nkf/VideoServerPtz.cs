/*
 * Sends pan, tilt, zoom, focus, iris and preset commands to a device's /api/ptz.cgi as HTTP GET
 * requests. Each method builds a query string with PTZNumber set to the input number plus one or
 * more command values. It sends the request with the given credentials and the shared PTZ timeout,
 * then reads the response body and discards it. The result is true when GetResponse returns, which
 * HttpWebRequest does only for a non-error status. Any exception, including an HTTP error status
 * or a timeout, gives false.
 */
using System;

using System.Net;
using System.IO;

using LocalMachine = Ralvero.Core.Types.Reg.LocalMachine;

namespace Ralvero.Core.Http.Nkf
{
	public class VideoServerPtz
	{
		/// <summary>
		/// In PtzMoveOld the member names are sent verbatim as query keys, so renaming a member
		/// changes the URL; None makes PtzMoveOld return without sending anything.
		/// </summary>
		public enum PtzParams
		{
			None = 0,
			PanSpeed,
			TiltSpeed,
			ZoomSpeed,
			IrisSpeed,
			FocusSpeed,
			GotoPreset,
			SetPreset
		}

		public static bool GotoPreset( String ip, String user, String pwd, int input, int preset )
		{
			// The preset number goes into the query as is, with no range check on input or preset.
			String command = String.Format("http://{0}/api/ptz.cgi?PTZNumber={1}&GotoPreset={2}", ip, input, preset.ToString());
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create( command );
				request.Credentials = new NetworkCredential( user, pwd );
				request.Timeout = LocalMachine.Http.SiquraPtzTimeOutMSec;

				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				TextReader sr = new StreamReader( response.GetResponseStream() );
				String resultResponse = sr.ReadToEnd();

				response.Close();    

				return true;
			} catch {
				return false;
			}
		}

		public static bool SetPreset( String ip, String user, String pwd, int input, int preset )
		{
			String command = String.Format("http://{0}/api/ptz.cgi?PTZNumber={1}&SetPreset={2}", ip, input, preset.ToString());
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create( command );
				request.Credentials = new NetworkCredential( user, pwd );
				request.Timeout = LocalMachine.Http.SiquraPtzTimeOutMSec;

				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				TextReader sr = new StreamReader( response.GetResponseStream() );
				String resultResponse = sr.ReadToEnd();

				response.Close();    

				return true;
			} catch {
				return false;
			}
		}

		/// <summary>
		/// The focus and iris values are passed through unscaled, unlike pan and tilt in PtzMove.
		/// </summary>
		public static bool SetFocus( String ip, String user, String pwd, int input, int focus )
		{
			String command = String.Format("http://{0}/api/ptz.cgi?PTZNumber={1}&FocusSpeed={2}", ip, input, focus);
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create( command );
				request.Credentials = new NetworkCredential( user, pwd );
				request.Timeout = LocalMachine.Http.SiquraPtzTimeOutMSec;

				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				TextReader sr = new StreamReader( response.GetResponseStream() );
				String resultResponse = sr.ReadToEnd();

				response.Close();    

				return true;
			} catch {
				return false;
			}
		}

		public static bool SetIris( String ip, String user, String pwd, int input, int iris )
		{
			String command = String.Format("http://{0}/api/ptz.cgi?PTZNumber={1}&IrisSpeed={2}", ip, input, iris);
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create( command );
				request.Credentials = new NetworkCredential( user, pwd );
				request.Timeout = LocalMachine.Http.SiquraPtzTimeOutMSec;

				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				TextReader sr = new StreamReader( response.GetResponseStream() );
				String resultResponse = sr.ReadToEnd();

				response.Close();    

				return true;
			} catch {
				return false;
			}
		}

		/// <summary>
		/// When panTiltSpeedRange is positive, panSpeed and tiltSpeed are treated as percentages of
		/// that range and clamped to plus or minus the range; zoom is never scaled.
		/// </summary>
		public static bool PtzMove( String ip, String user, String pwd, int input, int panSpeed, int tiltSpeed, int zoom, int panTiltSpeedRange )
        { 
            try
			{
				int panSpeedVal = panSpeed;
				int tiltSpeedVal = tiltSpeed;

				if( panTiltSpeedRange > 0 )
				{
					// Integer division truncates toward zero: with range 64, pan 50 gives 3200/100
					// = 32, and pan -33 gives -2112/100 = -21.
					panSpeedVal = panSpeed * panTiltSpeedRange / 100;
					tiltSpeedVal = tiltSpeed * panTiltSpeedRange / 100;

					// Inputs above 100 percent overflow the range, e.g. pan 150 with range 64
					// gives 96, clamped here to 64.
					if (panSpeedVal > panTiltSpeedRange) panSpeedVal = panTiltSpeedRange;
					else if (panSpeedVal < -panTiltSpeedRange) panSpeedVal = -panTiltSpeedRange;

					if (tiltSpeedVal > panTiltSpeedRange) tiltSpeedVal = panTiltSpeedRange;
					else if (tiltSpeedVal < -panTiltSpeedRange) tiltSpeedVal = -panTiltSpeedRange;
				}

				String command = String.Format("http://{0}/api/ptz.cgi?PTZNumber={1}&PanSpeed={2}&TiltSpeed={3}&ZoomSpeed={4}", ip, input, panSpeedVal, tiltSpeedVal, zoom);

				HttpWebRequest request = (HttpWebRequest)WebRequest.Create( command );
			  
				request.Credentials = new NetworkCredential( user, pwd );
				request.Timeout = LocalMachine.Http.SiquraPtzTimeOutMSec;

				HttpWebResponse response = (HttpWebResponse)request.GetResponse();

				TextReader sr = new StreamReader(response.GetResponseStream());
				String resultResponse = sr.ReadToEnd();
				response.Close();
                
				return true;
			} catch
			{
				return false;
			}
        }

		public static bool PtzStop( String ip, String user, String pwd, int input )
		{ 
            try
			{
				// Zeroes all five speeds in a single request, so focus and iris motion started by
				// SetFocus or SetIris also stops.
				String command = String.Format("http://{0}/api/ptz.cgi?PTZNumber={1}&PanSpeed=0&TiltSpeed=0&ZoomSpeed=0&FocusSpeed=0&IrisSpeed=0", ip, input );
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create( command );

				request.Credentials = new NetworkCredential( user, pwd );
				request.Timeout = LocalMachine.Http.SiquraPtzTimeOutMSec;

				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				TextReader sr = new StreamReader(response.GetResponseStream());
				String resultResponse = sr.ReadToEnd();
				response.Close();
                
				return true;
			} catch
			{
				return false;
			}
        }

		/// <summary>
		/// Uses a range of 100, so value*100/100 leaves pan and tilt unchanged, but they are still
		/// clamped to -100..100; for example, 120 is sent as 100.
		/// </summary>
		public static bool PtzMoveOld( String ip, String user, String pwd, int input, PtzParams ptzParam, int value )
		{
			return PtzMoveOld(ip, user, pwd, input, ptzParam, value, 100);
		}

        public static bool PtzMoveOld( String ip, String user, String pwd, int input, PtzParams ptzParam, int value, int panTiltSpeedRange )
        {
			if (ptzParam == PtzParams.None)
				return true;

            try
			{
				int speedVal = value;

				// Only PanSpeed and TiltSpeed are scaled; ZoomSpeed, IrisSpeed, FocusSpeed and the
				// preset members send value unchanged.
				if( panTiltSpeedRange > 0 && (ptzParam == PtzParams.PanSpeed || ptzParam == PtzParams.TiltSpeed ) )
				{
					speedVal = value * panTiltSpeedRange / 100;

					if (speedVal > panTiltSpeedRange) speedVal = panTiltSpeedRange;
					else if (speedVal < -panTiltSpeedRange) speedVal = -panTiltSpeedRange;
				}

				// Builds one key=value pair from the enum name, e.g. PanSpeed with value 20 gives
				// "&PanSpeed=20".
				String command = String.Format("http://{0}/api/ptz.cgi?PTZNumber={1}&{2}={3}", ip, input, ptzParam.ToString(), speedVal );

				HttpWebRequest request = (HttpWebRequest)WebRequest.Create( command );
			  
				request.Credentials = new NetworkCredential( user, pwd );
				request.Timeout = LocalMachine.Http.SiquraPtzTimeOutMSec;

				HttpWebResponse response = (HttpWebResponse)request.GetResponse();

				TextReader sr = new StreamReader(response.GetResponseStream());
				String resultResponse = sr.ReadToEnd();
				response.Close();
				return true;
			} catch
			{
				return false;
			}
        }
	}

}
