/*
 * Five arithmetic operations, each combining the implementer with droite into an IVariable.
 */
namespace Ralvero.Core.Types.Server.AidFilter.Parser
{
  public interface INumericCalc
  {
    IVariable Modulo(IVariable droite);

    IVariable Moins(IVariable droite);

    IVariable Plus(IVariable droite);

    IVariable Divise(IVariable droite);

    IVariable Multiplier(IVariable droite);
  }
}
