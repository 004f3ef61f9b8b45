/*
 * Converts a board name back to its BoardType member by an exact, case-sensitive comparison with
 * each member's name.
 */
namespace Ralvero.Core.Types.Settings.Interface.MediaRelay
{
    public class Board
    {
        public enum BoardType
        {
            Simulation,
            Nudaq,
            ArcomPci,
            ArcomIsa,
            Adam,
            ModBus,
            Count
        }
        static public BoardType BoardTypeFromString(string strBoardType)
        {
            for (BoardType boardType = BoardType.Simulation; boardType < BoardType.Count; boardType++)
            {
                if (boardType.ToString() == strBoardType)
                    return boardType;
            }
            // No member matched, and a null name lands here too, so the Count sentinel stands for
            // an unknown board.
            return BoardType.Count;
        }
    }
}
