/*
 * Six comparison operators, each taking droite and returning the outcome as an IVariable rather
 * than a bool.
 */
namespace Ralvero.Core.Types.Server.AidFilter.Parser
{
  public interface ICompareCalc
  {
    IVariable SuperieurEgal(IVariable droite);

    IVariable SuperieurStrict(IVariable droite);

    IVariable Different(IVariable droite);

    IVariable Egual(IVariable droite);

    IVariable InferieurEgal(IVariable droite);

    IVariable InferieurStrict(IVariable droite);
  }
}
