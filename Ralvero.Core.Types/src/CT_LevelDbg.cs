namespace Ralvero.Core.Types
{
    /// <summary>
    /// Contains the DSP level debug defintions
    /// </summary>
    public class CT_LevelDbg
    {
        /// <summary>
        ///  ValueDbg
        /// </summary>
        public int valueDbg;

        /// <summary>
        /// DSP_LEVEL_CFG
        /// </summary>
        public const int DSP_LEVEL_CFG=0x1;

        /// <summary>
        /// DSP_LEVEL_TRAPPES
        /// </summary>
        public const int DSP_LEVEL_TRAPPES=0x2;

        /// <summary>
        /// DSP_LEVEL_MESURES
        /// </summary>
        public const int DSP_LEVEL_MESURES=0x4;

        /// <summary>
        /// DSP_LEVEL_ALARMS
        /// </summary>
        public const int DSP_LEVEL_ALARMS=0x10;

        /// <summary>
        /// DSP_LEVEL_RALVERO
        /// </summary>
        public const int DSP_LEVEL_RALVERO=0x80;

        /// <summary>
        /// DSP_LEVEL_ALL
        /// </summary>
        public const int DSP_LEVEL_ALL=0xFF;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="cfg">cfg</param>
        /// <param name="trappes">trappes</param>
        /// <param name="mesures">mesures</param>
        /// <param name="alarms">alarms</param>
        /// <param name="ralvero">ralvero</param>
        public CT_LevelDbg(bool cfg,bool trappes,bool mesures,bool alarms,bool ralvero)
        {
            // Each flag adds its own distinct bit, so the sum equals a bitwise OR. For example,
            // trappes plus alarms gives 0x2 + 0x10 = 0x12.
            valueDbg=0;
            if (cfg)
                valueDbg+=0x1;
            if (trappes)
                valueDbg+=0x2;
            if (mesures)
                valueDbg+=0x4;
            // The alarms and ralvero flags use the bits 0x10 and 0x80, so the bits 0x8, 0x20 and
            // 0x40 are never set by this constructor.
            if (alarms)
                valueDbg+=0x10;
            if (ralvero)
                valueDbg+=0x80;
        }

        /// <summary>
        /// returns the initial value
        /// </summary>
        /// <returns>The default debug level value</returns>
        public static int GetDefaultValue()
        {
            // The default enables only the trappes level, which gives the value 0x2.
            return (new CT_LevelDbg(false,true,false,false,false)).valueDbg;
        }
    }
}
