namespace Ralvero.Core.Types.Server.AidFilter.Parser
{
	#region class Token définition
	/// <summary>
	/// Définition d'un token qui est toujours une chaîne de caractère
	/// </summary>
	public class Token
	{
		private string _value;

		public string Value
		{
			get 
			{
				return _value; 
			}
		}

		public Token (string value)
		{
			_value = value;
		}
	}
	#endregion
}
