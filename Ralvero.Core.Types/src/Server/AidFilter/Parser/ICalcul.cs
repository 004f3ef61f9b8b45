/*
 * Evaluates an operation on two IVariable operands, gauche and droite, returning an IVariable.
 */
namespace Ralvero.Core.Types.Server.AidFilter.Parser
{
  public interface ICalcul
  {
    IVariable Eval(IVariable gauche, IVariable droite);
  }
}
