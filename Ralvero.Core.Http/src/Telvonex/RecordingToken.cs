/*
 * Splits a recording token on underscores into date, time, id and MAC fields, and keeps the raw
 * string for ToString.
 */
using System;
using Ralvero.Core.Types.Streams;

namespace Ralvero.Core.Http.Telvonex
{
    public class RecordingToken
    {
        // Génération du RecordingToken / ID par {date HTTP}_{heure HTTP}_{100000 * date UTC}0_{MAC de la caméra physique hexadécimale}
        public string strDate = null;
        public string strTime = null;
        public string id = null;
        public string mac = null;

        private string _strRecordingToken = "Unknown Token";
        /// <summary>
        /// A null input leaves every field null and ToString returns "Unknown Token". Input with
        /// fewer than four parts keeps the raw string but leaves the fields null.
        /// </summary>
        public RecordingToken(string strRecordingToken)
        {
            try
            {
                if (strRecordingToken != null)
                {
                    _strRecordingToken = strRecordingToken;
                    string[] split = strRecordingToken.Split(new Char[] { '_' });
                    // Parts beyond the fourth are ignored, so "a_b_c_d_e" gives mac "d".
                    if ((split != null) && (split.Length > 3))
                    {
                        strDate = split[0];
                        strTime = split[1];
                        id = split[2];
                        mac = split[3];
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the raw token even when it could not be split.
        /// </summary>
        public override string ToString()
        {
            return _strRecordingToken;
        }
    }
}
