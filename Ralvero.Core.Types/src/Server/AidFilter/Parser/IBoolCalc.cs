/*
 * Logical operators, each taking droite and returning an IVariable result.
 */
namespace Ralvero.Core.Types.Server.AidFilter.Parser
{
  public interface IBoolCalc
  {
    IVariable NOT(IVariable droite);

    IVariable AND(IVariable droite);

    IVariable OR(IVariable droite);
  }
}
