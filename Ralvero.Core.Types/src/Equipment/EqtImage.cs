/*
 * Picks the bitmap to show for a piece of equipment. A state icon depends on its type, its model
 * and its health state, and for spare analyzers also on a generic spare-state tag. A symbol icon
 * depends on type and model alone. The public methods take either an EquipmentEx or an Eqt, pull
 * the type, model, state and spare tag out of it, and pass them to the private GetBmpState or
 * GetBmpSymbol decision chains. Those chains return the matching bitmap from Bitmaps.Equipments.
 * Reading the spare tag is wrapped so that any failure just leaves it null.
 */
using Ralvero.Core.Controls.Bitmaps;
using System.Drawing;
using Bitmaps = Ralvero.Core.Controls.Bitmaps.Bitmaps;

namespace Ralvero.Core.Types.Equipment
{
  /// <summary>
  /// Holds no state of its own: every call runs through the decision chains again from the values
  /// passed in.
  /// </summary>
  public class EqtImage
  {
      /// <summary>
      /// Reads the spare-state tag from the item's generic info when there is one, then hands the
      /// icon choice to GetBmpState with the item's Type, Model and State.
      /// </summary>
      public static Bitmap GetEqtStateBmp(EquipmentEx eqt)
      {
          EqtInfoState.Tag spareState = null;
          // Any exception while fetching the info or the tag is swallowed and spareState stays
          // null, which GetBmpState treats the same as an NA or Ready spare.
          try
          {
              EqtInfoState.InfoGeneric info = eqt.GetInfoGeneric();
              // The tag is looked up by the text of the SpareState enum member, and a missing info
              // object also leaves spareState null.
              if (info != null)
                  spareState = info.GetTag(EqtInfoState.Tag.GenericTags.SpareState.ToString());
          }
          catch
          {

          }
          // eqt is dereferenced here, outside the try, so a null item throws to the caller rather
          // than being swallowed.
          return GetBmpState(eqt.Type, eqt.Model, eqt.State, spareState);
      }

    /// <summary>
    /// Gives the same result as the EquipmentEx overload, but reads type, model and state from the
    /// Eqt fields and the tag from eqtInfoState.eqtInfoGeneric.
    /// </summary>
    public static Bitmap GetEqtStateBmp(Eqt eqt)
    {
      // eqt and eqt.eqtSettings are dereferenced before the try, so a null in either throws to the
      // caller instead of being caught.
      EqtType type = eqt.eqtType;
      EqtModel model = eqt.eqtSettings.eqtModel;
      EqtState state = eqt.eqtState;
      EqtInfoState.Tag spareState = null;
      try
      {
          // If eqtInfoState is null, the resulting NullReferenceException is caught below and no
          // spare tag is used.
          if (eqt.eqtInfoState.eqtInfoGeneric != null)
              spareState = eqt.eqtInfoState.eqtInfoGeneric.GetTag(EqtInfoState.Tag.GenericTags.SpareState.ToString());
      }
      catch
      {

      }
      return GetBmpState(type, model, state, spareState);
    }

    /// <summary>
    /// Returns the state-independent symbol for an Eqt, so the same item gives the same symbol
    /// whatever its health.
    /// </summary>
    public static Bitmap GetEqtSymbolBmp(Eqt eqt)
    {
      EqtType type = eqt.eqtType;
      EqtModel model = eqt.eqtSettings.eqtModel;
      EqtState state = eqt.eqtState;
      EqtInfoState.Tag spareState = null;
      try
      {
          if (eqt.eqtInfoState.eqtInfoGeneric != null)
              spareState = eqt.eqtInfoState.eqtInfoGeneric.GetTag(EqtInfoState.Tag.GenericTags.SpareState.ToString());
      }
      catch
      {

      }
      // Only type and model reach GetBmpSymbol.
      return GetBmpSymbol(type, model);
    }

    /// <summary>
    /// Walks an if/else chain on type, then on model where a type has model-specific icons, then on
    /// state. Within each group the checks run NORESPONSE, ERROR, WARNING and otherwise the normal
    /// icon, so any other state value gets the normal icon. Example: type DECODER, a model the
    /// decoder check does not match, and state WARNING fall to the generic decoder group and return
    /// GetEqt_DecoderGenericWarning.
    /// </summary>
    private static Bitmap GetBmpState(EqtType type, EqtModel model, EqtState state, EqtInfoState.Tag spareState)
    {
      Bitmap ret = null;

      if (type == EqtType.ANALYZER())
      {
          // Both spare analyzer models share one icon family, and their icon also depends on the
          // spare-state tag.
          if(model == EqtModel.RALVERO_ANALYZER_SPARE() || model == EqtModel.RALVERO_ANALYZER_SPARE_V7())
          {
              // A Running spare uses the AnaSpare icons, while a missing tag or a value of NA or
              // Ready uses the plain Spare icons. Any other tag value matches neither branch, so
              // ret stays null and the caller receives null.
              if(spareState != null && spareState.Value.ToString() == "Running")
              {
                  if (state == EqtState.NORESPONSE())
                      ret = Bitmaps.Equipments.State.GetEqt_AnaSpareNoResponse();
                  else if (state == EqtState.ERROR())
                      ret = Bitmaps.Equipments.State.GetEqt_AnaSpareError();
                  else if (state == EqtState.WARNING())
                      ret = Bitmaps.Equipments.State.GetEqt_AnaSpareWarning();
                  else
                      ret = Bitmaps.Equipments.State.GetEqt_AnaSpare();
              }
              else if(spareState == null || spareState != null && (spareState.Value.ToString() == "NA" || spareState.Value.ToString() == "Ready"))
              {
                  if (state == EqtState.NORESPONSE())
                      ret = Bitmaps.Equipments.State.GetEqt_SpareNoResponse();
                  else if (state == EqtState.ERROR())
                      ret = Bitmaps.Equipments.State.GetEqt_SpareError();
                  else if (state == EqtState.WARNING())
                      ret = Bitmaps.Equipments.State.GetEqt_SpareWarning();
                  else
                      ret = Bitmaps.Equipments.State.GetEqt_Spare();
              }
          }
          else if(model == EqtModel.FOXSTREAM_ANALYZER())
          {
              // This analyzer model gets its own icon set, and all remaining analyzer models fall
              // through to the generic analyzer icons below.
              if (state == EqtState.NORESPONSE())
                  ret = Bitmaps.Equipments.State.GetEqt_AnaFoxStreamNoResponse();
              else if (state == EqtState.ERROR())
                  ret = Bitmaps.Equipments.State.GetEqt_AnaFoxStreamError();
              else if (state == EqtState.WARNING())
                  ret = Bitmaps.Equipments.State.GetEqt_AnaFoxStreamWarning();
              else
                  ret = Bitmaps.Equipments.State.GetEqt_AnaFoxStream();
          }
          else
          {
              if (state == EqtState.NORESPONSE())
                  ret = Bitmaps.Equipments.State.GetEqt_AnalyzerNoResponse();
              else if (state == EqtState.ERROR())
                  ret = Bitmaps.Equipments.State.GetEqt_AnalyzerError();
              else if (state == EqtState.WARNING())
                  ret = Bitmaps.Equipments.State.GetEqt_AnalyzerWarning();
              else
                  ret = Bitmaps.Equipments.State.GetEqt_Analyzer();
          }
        
      }
      else if (type == EqtType.SERVER())
      {
        // Servers have no model-specific icons, so every server model maps to the same four
        // bitmaps.
        if (state == EqtState.NORESPONSE())
          ret = Bitmaps.Equipments.State.GetEqt_ServerNoResponse();
        else if (state == EqtState.ERROR())
          ret = Bitmaps.Equipments.State.GetEqt_ServerError();
        else if (state == EqtState.WARNING())
          ret = Bitmaps.Equipments.State.GetEqt_ServerWarning();
        else
          ret = Bitmaps.Equipments.State.GetEqt_Server();
      }
      else if (type == EqtType.CAMERA_IP())
      {
        // Two IP camera models have dedicated icon sets, and every other camera model uses the
        // generic camera icons.
        if (model == EqtModel.XCAM())
        {
          if (state == EqtState.NORESPONSE())
            ret = Bitmaps.Equipments.State.GetEqt_XCamNoResponse();
          else if (state == EqtState.ERROR())
            ret = Bitmaps.Equipments.State.GetEqt_XCamError();
          else if (state == EqtState.WARNING())
            ret = Bitmaps.Equipments.State.GetEqt_XCamWarning();
          else
            ret = Bitmaps.Equipments.State.GetEqt_XCam();
        }
        else if (model == EqtModel.TELVONEX_AIDCAM())
        {
          if (state == EqtState.NORESPONSE())
            ret = Bitmaps.Equipments.State.GetEqt_SmartCamTelvonexNoResponse();
          else if (state == EqtState.ERROR())
            ret = Bitmaps.Equipments.State.GetEqt_SmartCamTelvonexError();
          else if (state == EqtState.WARNING())
            ret = Bitmaps.Equipments.State.GetEqt_SmartCamTelvonexWarning();
          else
            ret = Bitmaps.Equipments.State.GetEqt_SmartCamTelvonex();
        }
        else
        {
          if (state == EqtState.NORESPONSE())
            ret = Bitmaps.Equipments.State.GetEqt_CameraNoResponse();
          else if (state == EqtState.ERROR())
            ret = Bitmaps.Equipments.State.GetEqt_CameraError();
          else if (state == EqtState.WARNING())
            ret = Bitmaps.Equipments.State.GetEqt_CameraWarning();
          else
            ret = Bitmaps.Equipments.State.GetEqt_Camera();
        }
      }
      else if (type == EqtType.CAMERA_LPR())
      {
        // Both LPR model constants tested here share one icon set, and other LPR models use the
        // generic LPR icons.
        if (model == EqtModel.LPR_SURVISION()
              || model == EqtModel.LPR_SURVISION_10())
        {
          if (state == EqtState.NORESPONSE())
            ret = Bitmaps.Equipments.State.GetEqt_CameraLprSurvisionNoResponse();
          else if (state == EqtState.ERROR())
            ret = Bitmaps.Equipments.State.GetEqt_CameraLprSurvisionError();
          else if (state == EqtState.WARNING())
            ret = Bitmaps.Equipments.State.GetEqt_CameraLprSurvisionWarning();
          else
            ret = Bitmaps.Equipments.State.GetEqt_CameraLprSurvision();
        }
        else
        {
          if (state == EqtState.NORESPONSE())
            ret = Bitmaps.Equipments.State.GetEqt_CameraLprNoResponse();
          else if (state == EqtState.ERROR())
            ret = Bitmaps.Equipments.State.GetEqt_CameraLprError();
          else if (state == EqtState.WARNING())
            ret = Bitmaps.Equipments.State.GetEqt_CameraLprWarning();
          else
            ret = Bitmaps.Equipments.State.GetEqt_CameraLpr();
        }
      }
      else if (type == EqtType.MNG_UNIT_LPR())
      {
        // Management units are not split by model and only vary by state.
        if (state == EqtState.NORESPONSE())
          ret = Bitmaps.Equipments.State.GetEqt_MgtUnitNoResponse();
        else if (state == EqtState.ERROR())
          ret = Bitmaps.Equipments.State.GetEqt_MgtUnitError();
        else if (state == EqtState.WARNING())
          ret = Bitmaps.Equipments.State.GetEqt_MgtUnitWarning();
        else
          ret = Bitmaps.Equipments.State.GetEqt_MgtUnit();
      }
      else if (type == EqtType.CAMERA_HAZMAT())
      {
        // Hazmat cameras use one icon set for every model here, although GetBmpSymbol does tell
        // hazmat models apart.
        if (state == EqtState.NORESPONSE())
          ret = Bitmaps.Equipments.State.GetEqt_CameraHazMatNoResponse();
        else if (state == EqtState.ERROR())
          ret = Bitmaps.Equipments.State.GetEqt_CameraHazMatError();
        else if (state == EqtState.WARNING())
          ret = Bitmaps.Equipments.State.GetEqt_CameraHazMatWarning();
        else
          ret = Bitmaps.Equipments.State.GetEqt_CameraHazMat();
      }
      else if (type == EqtType.CAMERA_LPRCLASSIF())
      {
        // Classification cameras, and vehicle-detector cameras below, each have a single icon set
        // regardless of model.
        if (state == EqtState.NORESPONSE())
          ret = Bitmaps.Equipments.State.GetEqt_CameraClassifNoResponse();
        else if (state == EqtState.ERROR())
          ret = Bitmaps.Equipments.State.GetEqt_CameraClassifError();
        else if (state == EqtState.WARNING())
          ret = Bitmaps.Equipments.State.GetEqt_CameraClassifWarning();
        else
          ret = Bitmaps.Equipments.State.GetEqt_CameraClassif();
      }
      else if (type == EqtType.CAMERA_VEHDETECTOR())
      {
        if (state == EqtState.NORESPONSE())
          ret = Bitmaps.Equipments.State.GetEqt_CameraVehDetecNoResponse();
        else if (state == EqtState.ERROR())
          ret = Bitmaps.Equipments.State.GetEqt_CameraVehDetecError();
        else if (state == EqtState.WARNING())
          ret = Bitmaps.Equipments.State.GetEqt_CameraVehDetecWarning();
        else
          ret = Bitmaps.Equipments.State.GetEqt_CameraVehDetec();
      }
      else if (type == EqtType.DECODER())
      {
        // Decoders pick a model-specific set for the one model tested and a generic set otherwise.
        if (model == EqtModel.NKF_DEC())
        {
          if (state == EqtState.NORESPONSE())
            ret = Bitmaps.Equipments.State.GetEqt_DecoderSiquraNoResponse();
          else if (state == EqtState.ERROR())
            ret = Bitmaps.Equipments.State.GetEqt_DecoderSiquraError();
          else if (state == EqtState.WARNING())
            ret = Bitmaps.Equipments.State.GetEqt_DecoderSiquraWarning();
          else
            ret = Bitmaps.Equipments.State.GetEqt_DecoderSiqura();
        }
        else
        {
          if (state == EqtState.NORESPONSE())
            ret = Bitmaps.Equipments.State.GetEqt_DecoderGenericNoResponse();
          else if (state == EqtState.ERROR())
            ret = Bitmaps.Equipments.State.GetEqt_DecoderGenericError();
          else if (state == EqtState.WARNING())
            ret = Bitmaps.Equipments.State.GetEqt_DecoderGenericWarning();
          else
            ret = Bitmaps.Equipments.State.GetEqt_DecoderGeneric();
        }
      }
      else if (type == EqtType.ENCODER())
      {
        // Encoders test two models in turn, so the first matching model constant selects its set
        // and everything else gets the generic encoder icons.
        if (model == EqtModel.NKF_ENC())
        {
          if (state == EqtState.NORESPONSE())
            ret = Bitmaps.Equipments.State.GetEqt_EncoderSiquraNoResponse();
          else if (state == EqtState.ERROR())
            ret = Bitmaps.Equipments.State.GetEqt_EncoderSiquraError();
          else if (state == EqtState.WARNING())
            ret = Bitmaps.Equipments.State.GetEqt_EncoderSiquraWarning();
          else
            ret = Bitmaps.Equipments.State.GetEqt_EncoderSiqura();
        }
        else if (model == EqtModel.TELVONEX_ENC())
        {
          if (state == EqtState.NORESPONSE())
            ret = Bitmaps.Equipments.State.GetEqt_EncoderTelvonexNoResponse();
          else if (state == EqtState.ERROR())
            ret = Bitmaps.Equipments.State.GetEqt_EncoderTelvonexError();
          else if (state == EqtState.WARNING())
            ret = Bitmaps.Equipments.State.GetEqt_EncoderTelvonexWarning();
          else
            ret = Bitmaps.Equipments.State.GetEqt_EncoderTelvonex();
        }
        else
        {
          if (state == EqtState.NORESPONSE())
            ret = Bitmaps.Equipments.State.GetEqt_EncoderGenericNoResponse();
          else if (state == EqtState.ERROR())
            ret = Bitmaps.Equipments.State.GetEqt_EncoderGenericError();
          else if (state == EqtState.WARNING())
            ret = Bitmaps.Equipments.State.GetEqt_EncoderGenericWarning();
          else
            ret = Bitmaps.Equipments.State.GetEqt_EncoderGeneric();
        }
      }
      else if (type == EqtType.JOYSTICK())
      {
        // Joystick, network, recorder, variable message sign and radar types each map to one icon
        // set with no model check.
        if (state == EqtState.NORESPONSE())
          ret = Bitmaps.Equipments.State.GetEqt_JoystickNoNameNoResponse();
        else if (state == EqtState.ERROR())
          ret = Bitmaps.Equipments.State.GetEqt_JoystickNoNameError();
        else if (state == EqtState.WARNING())
          ret = Bitmaps.Equipments.State.GetEqt_JoystickNoNameWarning();
        else
          ret = Bitmaps.Equipments.State.GetEqt_JoystickNoName();
      }
      else if (type == EqtType.NETWORK())
      {
        if (state == EqtState.NORESPONSE())
          ret = Bitmaps.Equipments.State.GetEqt_SwitchNoResponse();
        else if (state == EqtState.ERROR())
          ret = Bitmaps.Equipments.State.GetEqt_SwitchError();
        else if (state == EqtState.WARNING())
          ret = Bitmaps.Equipments.State.GetEqt_SwitchWarning();
        else
          ret = Bitmaps.Equipments.State.GetEqt_Switch();
      }
      else if (type == EqtType.RECORDER())
      {
        if (state == EqtState.NORESPONSE())
          ret = Bitmaps.Equipments.State.GetEqt_RecorderNoResponse();
        else if (state == EqtState.ERROR())
          ret = Bitmaps.Equipments.State.GetEqt_RecorderError();
        else if (state == EqtState.WARNING())
          ret = Bitmaps.Equipments.State.GetEqt_RecorderWarning();
        else
          ret = Bitmaps.Equipments.State.GetEqt_Recorder();
      }
      else if (type == EqtType.VMSIGNS())
      {
        if (state == EqtState.NORESPONSE())
          ret = Bitmaps.Equipments.State.GetEqt_VariableMsgSignNoResponse();
        else if (state == EqtState.ERROR())
          ret = Bitmaps.Equipments.State.GetEqt_VariableMsgSignError();
        else if (state == EqtState.WARNING())
          ret = Bitmaps.Equipments.State.GetEqt_VariableMsgSignWarning();
        else
          ret = Bitmaps.Equipments.State.GetEqt_VariableMsgSign();
      }
      else if (type == EqtType.CAMERA_LPRCLASSIF())
      {
        if (state == EqtState.NORESPONSE())
          ret = Bitmaps.Equipments.State.GetEqt_CameraClassifNoResponse();
        else if (state == EqtState.ERROR())
          ret = Bitmaps.Equipments.State.GetEqt_CameraClassifError();
        else if (state == EqtState.WARNING())
          ret = Bitmaps.Equipments.State.GetEqt_CameraClassifWarning();
        else
          ret = Bitmaps.Equipments.State.GetEqt_CameraClassif();
      }
      else if (type == EqtType.RADAR())
      {
        if (state == EqtState.NORESPONSE())
          ret = Bitmaps.Equipments.State.GetEqt_RadarNoResponse();
        else if (state == EqtState.ERROR())
          ret = Bitmaps.Equipments.State.GetEqt_RadarError();
        else if (state == EqtState.WARNING())
          ret = Bitmaps.Equipments.State.GetEqt_RadarWarning();
        else
          ret = Bitmaps.Equipments.State.GetEqt_Radar();
      }
      else
      {
        // Any type not matched above falls back to the Unknown icon family, so an unrecognised
        // type still gets a bitmap assigned.
        if (state == EqtState.NORESPONSE())
          ret = Bitmaps.Equipments.State.GetEqt_UnknownNoResponse();
        else if (state == EqtState.ERROR())
          ret = Bitmaps.Equipments.State.GetEqt_UnknownError();
        else if (state == EqtState.WARNING())
          ret = Bitmaps.Equipments.State.GetEqt_UnknownWarning();
        else
          ret = Bitmaps.Equipments.State.GetEqt_Unknown();
      }

      // ret is assigned on every path except a spare analyzer whose tag holds an unmatched value.
      return ret;
    }

    /// <summary>
    /// Uses the same type-then-model chain as GetBmpState but without the state level or any
    /// spare-state dependency, so each branch assigns a single symbol bitmap.
    /// </summary>
    private static Bitmap GetBmpSymbol(EqtType type, EqtModel model)
    {
      Bitmap ret = null;

      if (type == EqtType.ANALYZER())
      {
          // Both spare analyzer models share the spare symbol whatever their running state.
          if(model == EqtModel.RALVERO_ANALYZER_SPARE() || model == EqtModel.RALVERO_ANALYZER_SPARE_V7())
          {
              ret = Bitmaps.Equipments.Symbol.GetEqt_AnalyzerSpare();
          }
          else if(model == EqtModel.FOXSTREAM_ANALYZER())
          {
              // This model and the generic case return the same analyzer symbol.
              ret = Bitmaps.Equipments.Symbol.GetEqt_Analyzer();
          }
          else
          {
              ret = Bitmaps.Equipments.Symbol.GetEqt_Analyzer();
          }
      }
      else if (type == EqtType.SERVER())
      {
        ret = Bitmaps.Equipments.Symbol.GetEqt_Server();
      }
      else if (type == EqtType.CAMERA_IP())
      {
        // IP camera symbols follow the same model split as the state icons.
        if (model == EqtModel.XCAM())
          ret = Bitmaps.Equipments.Symbol.GetEqt_XCam();
        else if (model == EqtModel.TELVONEX_AIDCAM())
          ret = Bitmaps.Equipments.Symbol.GetEqt_SmartCamTelvonexXCam();
        else
          ret = Bitmaps.Equipments.Symbol.GetEqt_Camera();
      }
      else if (type == EqtType.CAMERA_LPR())
      {
        if (model == EqtModel.LPR_SURVISION()
              || model == EqtModel.LPR_SURVISION_10())
          ret = Bitmaps.Equipments.Symbol.GetEqt_CameraLprSurvision();
        else
          ret = Bitmaps.Equipments.Symbol.GetEqt_CameraLprGeneric();
      }
      else if (type == EqtType.MNG_UNIT_LPR())
      {
        ret = Bitmaps.Equipments.Symbol.GetEqt_MgtUnit();
      }
      else if (type == EqtType.CAMERA_HAZMAT())
      {
        // Unlike the state icons, hazmat symbols split on two model constants.
        if (model == EqtModel.HAZMAT_SURVISION()
              || model == EqtModel.HAZMAT_SURVISION_10())
          ret = Bitmaps.Equipments.Symbol.GetEqt_CameraHazMatSurvision();
        else
          ret = Bitmaps.Equipments.Symbol.GetEqt_CameraHazMatGeneric();
      }
      else if (type == EqtType.CAMERA_LPRCLASSIF())
      {
        // Classification and vehicle-detector symbols have no generic variant, so every model of
        // these types gets the one bitmap for its type.
        ret = Bitmaps.Equipments.Symbol.GetEqt_CameraClassifSurvision();
      }
      else if (type == EqtType.CAMERA_VEHDETECTOR())
      {
        ret = Bitmaps.Equipments.Symbol.GetEqt_CameraVehDetecSurvision();
      }
      else if (type == EqtType.DECODER())
      {
        if (model == EqtModel.NKF_DEC())
          ret = Bitmaps.Equipments.Symbol.GetEqt_DecoderSiqura();
        else
          ret = Bitmaps.Equipments.Symbol.GetEqt_DecoderGeneric();
      }
      else if (type == EqtType.ENCODER())
      {
        if (model == EqtModel.NKF_ENC())
          ret = Bitmaps.Equipments.Symbol.GetEqt_EncoderSiqura();
        else if (model == EqtModel.TELVONEX_ENC())
          ret = Bitmaps.Equipments.Symbol.GetEqt_EncoderTelvonex();
        else
          ret = Bitmaps.Equipments.Symbol.GetEqt_EncoderGeneric();
      }
      else if (type == EqtType.JOYSTICK())
      {
        ret = Bitmaps.Equipments.Symbol.GetEqt_JoystickGeneric();
      }
      else if (type == EqtType.NETWORK())
      {
        ret = Bitmaps.Equipments.Symbol.GetEqt_Switch();
      }
      else if (type == EqtType.RECORDER())
      {
        ret = Bitmaps.Equipments.Symbol.GetEqt_Recorder();
      }
      else if (type == EqtType.VMSIGNS())
      {
        ret = Bitmaps.Equipments.Symbol.GetEqt_VariableMsgSign();
      }
      else if (type == EqtType.RADAR())
      {
        ret = Bitmaps.Equipments.Symbol.GetEqt_Radar();
      }
      else
      {
        // Unmatched types get the unknown symbol, so this chain assigns ret on every path.
        ret = Bitmaps.Equipments.Symbol.GetEqt_Unknown();
      }

      return ret;
    }
  }
}
