namespace Ralvero.Core.Types.Server.AidFilter.Parser
{
  /// <summary>
  /// An operand of a filter expression: a named value that can be read from its text.
  /// </summary>
  public interface IVariable
  {
    string Name { get; set; }

    object Value { get; set; }

    /// <summary>
    /// Sets Value from its text; in formula mode a placeholder of the operand's kind is stored.
    /// </summary>
    void ExtractAndSetValue(string value, bool formula);
  }
}
