/*
 * Decides whether a flag is set. For one configured flag value it averages the above-limit
 * integers taken from the data and tests their truncated distance from a reference. Any other flag
 * gets a fixed configured answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace theFramework
{
    public class FlagTester
    {
        private static Func<int, bool> isAboveLimit = delegate (int s)
{
    return s > Athene.ConfigSite.PublishConfig(22444);
};
        public FlagTester()
        {
        }
        public static bool HasFlag(char flag, object data)
        {
            if (flag == Athene.ConfigSite.PublishConfig(22420))
            {
                RunningStats5 stats = new RunningStats5();
                int[] values = Athene.PluginTree.EnableReference(data);
                RunningStats5 filteredStats = stats.AddRange(values.Where(isAboveLimit));
                // The cast truncates before the integer division: a distance of 12.5 becomes 12,
                // and 12 / 5 gives 2.
                int deviation = (int)Math.Abs(Athene.ConfigSite.SearchLine(22424) - filteredStats.Mean) / Athene.ConfigSite.PublishConfig(22432);
                return deviation > Athene.ConfigSite.PublishConfig(22436);
            }
            return Athene.ConfigSite.PublishConfig(22440) != 0;
        }
    }
}
