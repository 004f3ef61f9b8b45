using System.Drawing;


namespace Ralvero.Core.Controls.Bitmaps
{
    public partial class Bitmaps
    {                
        public class Ptz
        {
            public static Bitmap GetBmpPtzZoomNegNormal() { return Resources.Ptz.Ptz_ZoomNegNorm; }
            public static Bitmap GetBmpPtzZoomNegOver() { return Resources.Ptz.Ptz_ZoomNegOver; }
            public static Bitmap GetBmpPtzZoomPosNormal() { return Resources.Ptz.Ptz_ZoomPosNorm; }
            public static Bitmap GetBmpPtzZoomPosOver() { return Resources.Ptz.Ptz_ZoomPosOver; }

            public static Bitmap GetBmpPtzFocusNegNormal() { return Resources.Ptz.Ptz_FocusNegNorm; }
            public static Bitmap GetBmpPtzFocusNegOver() { return Resources.Ptz.Ptz_FocusNegOver; }
            public static Bitmap GetBmpPtzFocusPosNormal() { return Resources.Ptz.Ptz_FocusPosNorm; }
            public static Bitmap GetBmpPtzFocusPosOver() { return Resources.Ptz.Ptz_FocusPosOver; }


            public static Bitmap GetBmpPtzAutoFocusOnNormal() { return Resources.Ptz.Ptz_AutoFocusOnNorm; }
            public static Bitmap GetBmpPtzAutoFocusOnOver() { return Resources.Ptz.Ptz_AutoFocusOnOver; }

            public static Bitmap GetBmpPtzAutoFocusOffNormal() { return Resources.Ptz.Ptz_AutoFocusOffNorm; }
            public static Bitmap GetBmpPtzAutoFocusOffOver() { return Resources.Ptz.Ptz_AutoFocusOffOver; }


            public static Bitmap GetBmpPtzIrisNegNormal() { return Resources.Ptz.Ptz_IrisNegNorm; }
            public static Bitmap GetBmpPtzIrisNegOver() { return Resources.Ptz.Ptz_IrisNegOver; }
            public static Bitmap GetBmpPtzIrisPosNormal() { return Resources.Ptz.Ptz_IrisPosNorm; }
            public static Bitmap GetBmpPtzIrisPosOver() { return Resources.Ptz.Ptz_IrisPosOver; }

            public static Bitmap GetBmpPtzZoomNumNegNormal() { return Resources.Ptz.Ptz_ZoomNumNegNorm; }
            public static Bitmap GetBmpPtzZoomNumNegOver() { return Resources.Ptz.Ptz_ZoomNumNegOver; }
            public static Bitmap GetBmpPtzZoomNumNegDisabled() { return Resources.Ptz.Ptz_ZoomNumNegDisabled; }
            public static Bitmap GetBmpPtzZoomNumPosNormal() { return Resources.Ptz.Ptz_ZoomNumPosNorm; }
            public static Bitmap GetBmpPtzZoomNumPosOver() { return Resources.Ptz.Ptz_ZoomNumPosOver; }
            public static Bitmap GetBmpPtzZoomNumPosDisabled() { return Resources.Ptz.Ptz_ZoomNumPosDisabled; }

            public static Bitmap GetBmpPtzWiperOnNormal() { return Resources.Ptz.Ptz_WiperOn_norm; }
            public static Bitmap GetBmpPtzWiperOnOver() { return Resources.Ptz.Ptz_WiperOn_over; }
            public static Bitmap GetBmpPtzWiperOnDisabled() { return Resources.Ptz.Ptz_WiperOn_disabled; }

            public static Bitmap GetBmpPtzWiperOffNormal() { return Resources.Ptz.Ptz_WiperOff_norm; }
            public static Bitmap GetBmpPtzWiperOffOver() { return Resources.Ptz.Ptz_WiperOff_over; }
            public static Bitmap GetBmpPtzWiperOffDisabled() { return Resources.Ptz.Ptz_WiperOff_disabled; }

            public static Bitmap GetBmpPtzIRLampOnNormal() { return Resources.Ptz.Ptz_IRLampOn_norm; }
            public static Bitmap GetBmpPtzIRLampOnOver() { return Resources.Ptz.Ptz_IRLampOn_over; }
            public static Bitmap GetBmpPtzIRLampOnDisabled() { return Resources.Ptz.Ptz_IRLampOn_disabled; }

            public static Bitmap GetBmpPtzIRLampOffNormal() { return Resources.Ptz.Ptz_IRLampOff_norm; }
            public static Bitmap GetBmpPtzIRLampOffOver() { return Resources.Ptz.Ptz_IRLampOff_over; }
            public static Bitmap GetBmpPtzIRLampOffDisabled() { return Resources.Ptz.Ptz_IRLampOff_disabled; }

            public static Bitmap GetBmpPtzIRLampAutoNormal() { return Resources.Ptz.Ptz_IRLampAuto_norm; }
            public static Bitmap GetBmpPtzIRLampAutoOver() { return Resources.Ptz.Ptz_IRLampAuto_over; }
            public static Bitmap GetBmpPtzIRLampAutoDisabled() { return Resources.Ptz.Ptz_IRLampAuto_disabled; }
        
            public static Bitmap GetBmpPtzWasherOnNormal() { return Resources.Ptz.Ptz_WasherOn_norm; }
            public static Bitmap GetBmpPtzWasherOnOver() { return Resources.Ptz.Ptz_WasherOn_over; }
            public static Bitmap GetBmpPtzWasherOnDisabled() { return Resources.Ptz.Ptz_WasherOn_disabled; }

            public static Bitmap GetBmpPtzWasherOffNormal() { return Resources.Ptz.Ptz_WasherOff_norm; }
            public static Bitmap GetBmpPtzWasherOffOver() { return Resources.Ptz.Ptz_WasherOff_over; }
            public static Bitmap GetBmpPtzWasherOffDisabled() { return Resources.Ptz.Ptz_WasherOff_disabled; }

            public static Bitmap GetBmpPtzWashingProcOnNormal() { return Resources.Ptz.Ptz_WashingProcOn_norm; }
            public static Bitmap GetBmpPtzWashingProcOnOver() { return Resources.Ptz.Ptz_WashingProcOn_over; }
            public static Bitmap GetBmpPtzWashingProcOnDisabled() { return Resources.Ptz.Ptz_WashingProcOn_disabled; }

            public static Bitmap GetBmpPtzWashingProcOffNormal() { return Resources.Ptz.Ptz_WashingProcOff_norm; }
            public static Bitmap GetBmpPtzWashingProcOffOver() { return Resources.Ptz.Ptz_WashingProcOff_over; }
            public static Bitmap GetBmpPtzWashingProcOffDisabled() { return Resources.Ptz.Ptz_WashingProcOff_disabled; }

            public static Bitmap GetBmpPtzLeftNormal() { return Resources.Ptz.ptz_Left; }
            public static Bitmap GetBmpPtzLeftNormalOver() { return Resources.Ptz.Ptz_LeftOver; }

            public static Bitmap GetBmpPtzRightNormal() { return Resources.Ptz.Ptz_Right; }
            public static Bitmap GetBmpPtzRightNormalOver() { return Resources.Ptz.Ptz_RightOver; }


            public static Bitmap GetBmpPtzUpNormal() { return Resources.Ptz.Ptz_Up; }
            public static Bitmap GetBmpPtzUpNormalOver() { return Resources.Ptz.Ptz_UpOver; }

            public static Bitmap GetBmpPtzDownNormal() { return Resources.Ptz.Ptz_Down; }
            public static Bitmap GetBmpPtzDownNormalOver() { return Resources.Ptz.Ptz_DownOver; }

            public static Bitmap GetBmpPtzPresetCurrentNormal() { return Resources.Ptz.PtzPresetCurrent_norm; }
            public static Bitmap GetBmpPtzPresetCurrentOver() { return Resources.Ptz.PtzPresetCurrent_over; }

            public static Bitmap GetBmpPtzPresetNotCurrentNormal() { return Resources.Ptz.PtzPresetNotCurrent_norm; }
            public static Bitmap GetBmpPtzPresetNotCurrentOver() { return Resources.Ptz.PtzPresetNotCurrent_over; }


            public static Bitmap GetBmpPtzPresetDeleteNormal() { return Resources.Ptz.PresetDelete_norm; }
            public static Bitmap GetBmpPtzPresetDeleteOver() { return Resources.Ptz.PresetDelete_over; }
            public static Bitmap GetBmpPtzPresetDeleteDisabled() { return Resources.Ptz.PresetDelete_disabled; }


            public static Bitmap GetBmpPtzPresetSetNormal() { return Resources.Ptz.PresetSet_normal; }
            public static Bitmap GetBmpPtzPresetSetOver() { return Resources.Ptz.PresetSet_over; }
            public static Bitmap GetBmpPtzPresetSetDisabled() { return Resources.Ptz.PresetSet_disabled; }

            public static Bitmap GetBmpPtzPresetCollapseNormal() { return Resources.Ptz.PresetCollapse_norm; }
            public static Bitmap GetBmpPtzPresetCollapseOver() { return Resources.Ptz.PresetCollapse_over; }
            public static Bitmap GetBmpPtzPresetCollapseDisabled() { return Resources.Ptz.PresetCollapse_disabled; }


            public static Bitmap GetBmpPtzPresetExpandNormal() { return Resources.Ptz.PresetExpand_norm; }
            public static Bitmap GetBmpPtzPresetExpandOver() { return Resources.Ptz.PresetExpand_over; }
            public static Bitmap GetBmpPtzPresetExpandDisabled() { return Resources.Ptz.PresetExpand_disabled; }

            public static Bitmap GetBmpPtzArrowMoveLeftUp() { return Resources.Ptz.Ptz_ArrowLeftUp; }
            public static Bitmap GetBmpPtzArrowMoveLeft() { return Resources.Ptz.Ptz_ArrowLeft; }
            public static Bitmap GetBmpPtzArrowMoveLeftDown() { return Resources.Ptz.Ptz_ArrowLeftDown; }
            public static Bitmap GetBmpPtzArrowMoveRightUp() { return Resources.Ptz.Ptz_ArrowRightUp; }
            public static Bitmap GetBmpPtzArrowMoveRight() { return Resources.Ptz.Ptz_ArrowRight; }
            public static Bitmap GetBmpPtzArrowMoveRightDown() { return Resources.Ptz.Ptz_ArrowRightDown; }
            public static Bitmap GetBmpPtzArrowMoveUp() { return Resources.Ptz.Ptz_ArrowUp; }
            public static Bitmap GetBmpPtzArrowMoveDown() { return Resources.Ptz.Ptz_ArrowDown; }
        }
    }
}
