/*
 * Names the two measurement unit systems; settings store the chosen one by its name.
 */
namespace Telvonex.Core.Types.Units
{
    public enum EUnits
    {
        Metric,
        Imperial
    }
}
