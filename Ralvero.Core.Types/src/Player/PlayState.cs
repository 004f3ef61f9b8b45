using System;

namespace Ralvero.Core.Types.Player
{
    /// <summary>
    /// Play state of a player, written to and read from xml by its name. PLAYSTATE_COUNT is the
    /// "unset" value, written as an empty string.
    /// </summary>
    public class PlayState
    {
        public enum PLAYSTATE
        {
            STOP = 0,
            PLAYSTATE_COUNT
        };
        private PLAYSTATE _playState = PLAYSTATE.PLAYSTATE_COUNT;

        public static PlayState STOP() { return new PlayState(PLAYSTATE.STOP); }

        private PlayState(PLAYSTATE playState) { _playState = playState; }

        public PlayState(string playState)
        {
            for (PLAYSTATE e = PLAYSTATE.STOP; e < PLAYSTATE.PLAYSTATE_COUNT; e++)
            {
                if (playState == e.ToString())
                {
                    _playState = e;
                    return;
                }
            }
        }

        public override string ToString()
        {
            if (_playState == PLAYSTATE.PLAYSTATE_COUNT)
                return "";
            return _playState.ToString();
        }
    }
}
