/*
 * Pairs a role name, fixed at construction, with a rights string that callers may replace through
 * Rights.
 */
namespace Ralvero.Core.Types.Server
{
	public class Role
	{
		private string _name;
		private string _rights;

		public string Name
		{
			get
			{
				return _name;
			}
		}

		public string Rights
		{
			get
			{
				return _rights;
			}
			set
			{
				_rights = value;
			}
		}

		public Role(string name, string rights)
		{
			_name = name;
			_rights = rights;
		}
	}
}
