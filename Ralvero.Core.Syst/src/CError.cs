/*
 * Records exceptions in the log under the GUI source, with an error event type and a
 * system-exception code. Every overload writes the exception text with its line breaks flattened,
 * and two of them put a caller-supplied message in front of it.
 */
using System;
using System.Windows.Forms;

using Ralvero.Core.TypesBase;

namespace Ralvero.Core.Syst
{
	/// <summary>
	/// Summary description for CError.
	/// </summary>
	public class CError
	{

		/// <summary>
		/// Swaps each carriage return and line feed for a space, so a multi-line exception text,
		/// stack trace included, becomes a single log line.
		/// </summary>
		private static String ReplaceBadCaracteres( String mes )
		{

		  return mes.Replace('\r',' ').Replace('\n',' ');

		}

		public static void Show(IWin32Window owner,System.SystemException ex,String userError)
		{
		
		  CLog.Log("GUI",CLog.CT_EVT_TYPE.ET_Error,CLog.CT_EVT_CODE.EC_SYSTEM_EXCEPTION,CLog.CT_FUNCTION.F_SUP,"SYSTEM",userError+" "+ReplaceBadCaracteres(ex.ToString()));
		  
		}

		public static void Show(IWin32Window owner,System.SystemException ex)
		{
		
		  CLog.Log("GUI",CLog.CT_EVT_TYPE.ET_Error,CLog.CT_EVT_CODE.EC_SYSTEM_EXCEPTION,CLog.CT_FUNCTION.F_SUP,"SYSTEM",ReplaceBadCaracteres(ex.ToString()));
		}

		public static void Show(System.SystemException ex)
		{
		
		  CLog.Log("GUI",CLog.CT_EVT_TYPE.ET_Error,CLog.CT_EVT_CODE.EC_SYSTEM_EXCEPTION,CLog.CT_FUNCTION.F_SUP,"SYSTEM",ReplaceBadCaracteres(ex.ToString()));
		}

		public static void Show(System.SystemException ex,String sUserError)
		{
		
		  CLog.Log("GUI",CLog.CT_EVT_TYPE.ET_Error,CLog.CT_EVT_CODE.EC_SYSTEM_EXCEPTION,CLog.CT_FUNCTION.F_SUP,"SYSTEM",sUserError+" "+ReplaceBadCaracteres(ex.ToString()));
		  
		}

	}
}
