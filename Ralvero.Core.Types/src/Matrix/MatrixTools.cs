/*
 * Static helpers that convert a list of camera ids to and from a ';'-separated string, and that
 * fill the %A placeholder in an OSD string.
 */
using System;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;
using Ralvero.Core.Types.Matrix;
using System.Collections.Generic;

namespace Ralvero.Core.Types.Matrix
{
	public class MatrixTools
	{
		
		public static List<int> CameraIdListFromString(string strCameraList)
		{
			List<int> res = new List<int>();
			// Null input or a non-numeric id ends parsing in the catch and returns the ids read so
			// far; for example, "3;;x;5" gives [3].
			try
			{
				string[] idList = strCameraList.Split(';');
				foreach (string camId in idList)
				{
					if (camId!="")
						res.Add(int.Parse(camId));
				}
			}
			catch {}
			return res;
		}

		public static string CameraIdListToString(List<int> cameraIdList)
		{
			string res = "";
			try
			{
				for (int i=0; i<cameraIdList.Count; i++)
				{
					if (i>0)
						res += ";";
					res += cameraIdList[i].ToString();
				}

			}
			catch {}
			return res;
		}

		public static string ProcessOsdString(string osdString, Aid.IncType incType)
		{
			return osdString.Replace("%A", incType.ToLanguageString());
		}

		public MatrixTools()
		{
		}

	}
}
