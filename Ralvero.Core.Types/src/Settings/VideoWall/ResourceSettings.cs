using System;

namespace Ralvero.Core.Types.Settings.VideoWall
{
    /// <summary>
    /// One screen of a wall, placed in grid cells: column, row (Lig) and size in cells.
    /// </summary>
    [Serializable]
    public class ResourceSettings
    {
        public int Col = 0;
        public int Lig = 0;
        public int Width = 1;
        public int Height = 1;
    }

    /// <summary>
    /// A display area over the wall, given as fractions (0 to 1) of the area the screens cover.
    /// </summary>
    [Serializable]
    public class BlockSettings
    {
        public string Name = "";
        public double ColDivision = 0;
        public double LigDivision = 0;
        public double WidthDivision = 1;
        public double HeightDivision = 1;
    }
}
