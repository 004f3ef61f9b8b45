namespace Ralvero.Core.Types.Base
{
	/// <summary>
	/// Base of the value classes that can be filled in place from their text form (Csv.Load
	/// creates them by reflection and calls Parser).
	/// </summary>
	public abstract class StringParser
	{
		public abstract void Parser(string str);
	}
}
