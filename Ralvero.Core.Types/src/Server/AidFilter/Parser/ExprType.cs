/*
 * Flag values 1, 2 and 4 combine bitwise, e.g. ARITHMETIC | LOGICAL = 5.
 */
using System;
namespace Ralvero.Core.Types.Server.AidFilter.Parser
{
  [Flags]
  public enum ExprType
  {
    ARITHMETIC = 1,
    COMPARISON = 2,
    LOGICAL = 4,
  }
}
