using System;
using System.Collections.Generic;

namespace Ralvero.Core.Types.Settings.VideoWall
{
    /// <summary>
    /// Orders resources row by row (Lig), then by column (Col), so the first one is the top-left
    /// corner of the block.
    /// </summary>
    public class ResourceComparer : IComparer<ResourceSettings>
    {
        public int Compare(ResourceSettings x, ResourceSettings y)
        {
            int ret = x.Lig.CompareTo(y.Lig);
            if (ret != 0)
                return ret;
            return x.Col.CompareTo(y.Col);
        }
    }
}
