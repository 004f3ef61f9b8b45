/*
 * Pairs a monitor id with a wall id; ToString shows the monitor id only.
 */
namespace Ralvero.Core.Types.Matrix
{
    public class Monitor
    {
        public int     monitorId;
        public int     wallId;

        public override string ToString()
        {
            return this.monitorId.ToString();
        }
    }
}
