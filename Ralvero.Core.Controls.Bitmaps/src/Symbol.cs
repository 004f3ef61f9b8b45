/*
 * Each getter returns one fixed Bitmap property of Resources.EqtSymbole. There are no other steps
 * or state. Each entry is a disabled, norm and over triple rather than State's ok, Error,
 * NoResponse and Warning groups. Several method names repeat names in State but read different
 * resources, so callers must name the nested class.
 */
using System.Drawing;

namespace Ralvero.Core.Controls.Bitmaps
{
    public partial class Bitmaps : object
    {
        public partial class Equipments : object
        {
            public partial class Symbol
            {
                //-----------------------------------------------------------------------------
                public static Bitmap GetEqt_SmartCamTelvonexDisabled()
                {
                    return Resources.EqtSymbole.eqtSmartCamTelvonex_disabled;
                }
                /// <summary>
                /// The method name ends in XCam, but the resource is eqtSmartCamTelvonex_norm. A rename
                /// or a search has to cover both names.
                /// </summary>
                public static Bitmap GetEqt_SmartCamTelvonexXCam()
                {
                    return Resources.EqtSymbole.eqtSmartCamTelvonex_norm;
                }
                /// <summary>
                /// The norm and over getters carry XCam in their names, but the Disabled getter
                /// does not. A rename of this triple has to cover all three spellings.
                /// </summary>
                public static Bitmap GetEqt_SmartCamTelvonexXCamOver()
                {
                    return Resources.EqtSymbole.eqtSmartCamTelvonex_over;
                }

                //-----------------------------------------------------------------------------
                public static Bitmap GetEqt_VariableMsgSignDisabled()
                {
                    return Resources.EqtSymbole.eqtVariableMsgSign_disabled;
                }
                public static Bitmap GetEqt_VariableMsgSign()
                {
                    return Resources.EqtSymbole.eqtVariableMsgSign_norm;
                }
                public static Bitmap GetEqt_VariableMsgSignOver()
                {
                    return Resources.EqtSymbole.eqtVariableMsgSign_over;
                }

                //-----------------------------------------------------------------------------
                public static Bitmap GetEqt_RadarDisabled()
                {
                    // Radar has only this symbol triple. State has no Radar getters, so no state
                    // image exists for it.
                    return Resources.EqtSymbole.eqtRadar_disabled;
                }
                public static Bitmap GetEqt_Radar()
                {
                    return Resources.EqtSymbole.eqtRadar_norm;
                }
                public static Bitmap GetEqt_RadarOver()
                {
                    return Resources.EqtSymbole.eqtRadar_over;
                }

                //-----------------------------------------------------------------------------
                public static Bitmap GetEqt_UnknownDisabled()
                {
                    return Resources.EqtSymbole.eqtUnknown_disabled;
                }
                /// <summary>
                /// Unlike State.GetEqt_Unknown, this returns the _norm image. Its Disabled and Over
                /// siblings exist only in this class.
                /// </summary>
                public static Bitmap GetEqt_Unknown()
                {
                    return Resources.EqtSymbole.eqtUnknown_norm;
                }
                public static Bitmap GetEqt_UnknownOver()
                {
                    return Resources.EqtSymbole.eqtUnknown_over;
                }

                //-----------------------------------------------------------------------------
                public static Bitmap GetEqt_AllDisabled()
                {
                    // The All triple has no counterpart in State and names no single equipment
                    // kind.
                    return Resources.EqtSymbole.eqtAll_disabled;
                }
                public static Bitmap GetEqt_All()
                {
                    return Resources.EqtSymbole.eqtAll_norm;
                }
                public static Bitmap GetEqt_AllOver()
                {
                    return Resources.EqtSymbole.eqtAll_over;
                }
            }
        }
    }
}
