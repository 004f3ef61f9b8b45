/*
 * Wraps a list of cameras, each an IP string plus an XCamSetting, and compares two such lists
 * position by position.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace Ralvero.Core.Types.Settings
{
	public class XCamList
	{
		public List<XCam> list;

		public XCamList()
		{
			this.list = new List<XCam>();
		}

		/// <summary>
		/// Lists match only when their counts agree and each index has the same IP, camera id and
		/// port, so the same cameras in another order compare false; a null setting throws inside
		/// the try and gives false.
		/// </summary>
		public bool IsSimilarTo(XCamList xCamList)
		{
			try
			{
				if (xCamList == null || xCamList.list == null) { return false; }
				if (xCamList.list.Count != this.list.Count) { return false; }
				for (int i = 0; i < this.list.Count; i++)
				{
					if (xCamList.list[i].ipAddress != this.list[i].ipAddress) { return false; }
					if (xCamList.list[i].setting.xCamAddress.cameraId != this.list[i].setting.xCamAddress.cameraId) { return false; }
					if (xCamList.list[i].setting.xCamAddress.port != this.list[i].setting.xCamAddress.port) { return false; }
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		#region Structure
		public class XCam
		{
			public string ipAddress;
			public XCamSetting setting;
			public XCam(string ipAddress,XCamSetting setting)
			{
				this.ipAddress = ipAddress;
				this.setting = setting;
			}
		}

		#endregion
	}
}
