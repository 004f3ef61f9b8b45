/*
 * Holds the fixed names of the built-in equipment, equipment-state and incident images, and turns
 * those names into bitmaps from the shared bitmap library. CorrectImgNameList adds any missing
 * default names of one category to a caller's name list. GetBitmapFromStandardNames maps a single
 * default name to its built-in bitmap. GetIncidentBitmapFromList picks an incident bitmap from
 * caller-supplied name/bitmap pairs and falls back to the built-in one. All three match names by
 * exact, case-sensitive string equality against the constants, so if a constant's text changes,
 * names stored with the old text no longer match. The lookup methods are static and keep no state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Ralvero.Core.Controls.Bitmaps;

namespace Ralvero.Core.Types.Gui
{
    /// <summary>
    /// This Class manages all usefull list of image's names.
    /// </summary>    
    public  class ImgNames
    {
        /// <summary>
        /// Id of unknown type
        /// </summary>        
        public const string CFG_DEFAULT_EQT_UNKNOWN = "Unknown";
        /// <summary>
        /// Name of Error state logo
        /// </summary>
        public const string CFG_DEFAULT_EQT_STATE_ERROR_PNG = "Default State Error";
        /// <summary>
        /// Name of Warning state logo
        /// </summary>
        public const string CFG_DEFAULT_EQT_STATE_WARNING_PNG = "Default State Warning";
        /// <summary>
        /// Name of NoResponse state logo
        /// </summary>
        public const string CFG_DEFAULT_EQT_STATE_NORESPONSE_PNG = "Default State Comm Error";
        /// <summary>
        /// Name of Inhibited state logo
        /// </summary>
        public const string CFG_DEFAULT_EQT_STATE_INHIBIT_PNG = "Default State Inhibit";

        /// <summary>
        /// Name of the Camera bitmap
        /// </summary>
        public const string CFG_DESIGN_CAMERA_BITMAP = "Camera Bitmap";
        /// <summary>
        /// Name of the Camera icon
        /// </summary>
        public const string CFG_DESIGN_CAMERA_ICON = "Camera Icon";
        /// <summary>
        /// Name of Analyzer image
        /// </summary>
        public const string CFG_DEFAULT_EQT_ANALYZER_PNG = "Default Analyzer";
        /// <summary>
        /// Name of Analyzer (spare) image
        /// </summary>
        public const string CFG_DEFAULT_EQT_ANALYZER_SPARE__PNG = "Default Spare Analyzer";
        /// <summary>
        /// Name of Recorder image
        /// </summary>
        public const string CFG_DEFAULT_EQT_RECORDER_PNG = "Default Recorder";
        /// <summary>
        /// Name of Fixed Camera image
        /// </summary>
        public const string CFG_DEFAULT_EQT_CAMERA_PNG = "Default Fixed Camera";
        /// <summary>
        /// Name of Dome Camera image
        /// </summary>
        public const string CFG_DEFAULT_EQT_CAMERA_DOME_PNG = "Default Dome Camera";
        /// <summary>
        /// Name of PTZ Camera image
        /// </summary>
        public const string CFG_DEFAULT_EQT_CAMERA_PTZ_PNG = "Default Ptz Camera";
        /// <summary>
        /// Name of XCam image
        /// </summary>
        public const string CFG_DEFAULT_EQT_XCAM_PNG = "Default XCam";
        /// <summary>
        /// Name of Encoder image
        /// </summary>
        public const string CFG_DEFAULT_EQT_ENCODER_PNG = "Default Encoder";
        /// <summary>
        /// Name of Telvonex Encoder image
        /// </summary>
        public const string CFG_DEFAULT_EQT_ENCODERAXIS_PNG = "Telvonex Encoder";
        /// <summary>
        /// Name of Encoder x2 image
        /// </summary>
        public const string CFG_DEFAULT_EQT_ENCODER2_PNG = "Default Encoder x2";
        /// <summary>
        /// Name of Encoder x4 image
        /// </summary>
        public const string CFG_DEFAULT_EQT_ENCODER4_PNG = "Default Encoder x4";
        /// <summary>
        /// Name of Encoder x8 image
        /// </summary>
        public const string CFG_DEFAULT_EQT_ENCODER8_PNG = "Default Encoder x8";
        /// <summary>
        /// Name of Decoder image
        /// </summary>
        public const string CFG_DEFAULT_EQT_DECODER_PNG = "Default Decoder";
        /// <summary>
        /// Name of DecoderRalvero image
        /// </summary>
        public const string CFG_DEFAULT_EQT_DECODERRALVERO_PNG = "Default Decoder Ralvero";
        /// <summary>
        /// Name of LprCamera image
        /// </summary>
        public const string CFG_DEFAULT_EQT_LPRCAMERA_PNG = "Default Lpr Camera";
        /// <summary>
        /// Name of LprCamera image
        /// </summary>
        public const string CFG_DEFAULT_EQT_LPRCAMERASURVISION_PNG = "Default Lpr Camera Survision";
        /// <summary>
        /// Name of HasMatCamera image
        /// </summary>
        public const string CFG_DEFAULT_EQT_HAZMATCAMERA_PNG = "Default HazMat Camera";
        /// <summary>
        /// Name of MngUnit image
        /// </summary>
        public const string CFG_DEFAULT_EQT_MNGUNIT_PNG = "Default Mng Unit";
        /// <summary>
        /// Name of Joystick image
        /// </summary>
        public const string CFG_DEFAULT_EQT_JOYSTICK_PNG = "Default Joystick";
        /// <summary>
        /// Name of Server image
        /// </summary>
        public const string CFG_DEFAULT_EQT_SERVER_PNG = "Default Server";
        /// <summary>
        /// Name of RelayIO image
        /// </summary>
        public const string CFG_DEFAULT_EQT_RELAYIO_PNG = "Default Relay IO";

        /// <summary>
        /// Name of the Stop incident type
        /// </summary>
        public const string CFG_DEFAULT_INC_STOP_PNG = "DefaultIncStop.png";
        /// <summary>
        /// Name f the default debris incident type
        /// </summary>
        public const string CFG_DEFAULT_INC_DEBRIS_PNG = "DefaultIncDebris.png";
        /// <summary>
        /// Name of the Slow down incident type
        /// </summary>
        public const string CFG_DEFAULT_INC_SLOWDOWN_PNG = "DefaultIncSlowDown.png";
        /// <summary>
        /// Name of the Slow vehicle incident type
        /// </summary>
        public const string CFG_DEFAULT_INC_SLOWVEH_PNG = "DefaultIncSlowVeh.png";
        /// <summary>
        /// Name of the Wrong way incident type
        /// </summary>
        public const string CFG_DEFAULT_INC_WRONGWAY_PNG = "DefaultIncWrongWay.png";
        /// <summary>
        /// Name of the Pedestrian incident type
        /// </summary>
        public const string CFG_DEFAULT_INC_PEDESTRIAN_PNG = "DefaultIncPedestrian.png";
        /// <summary>
        /// Name of the Visibility incident type
        /// </summary>
        public const string CFG_DEFAULT_INC_VISIBILITY_PNG = "DefaultIncVisibility.png";

        /// <summary>
        /// Correct the given list with usefull image's name.
        /// </summary>
        /// <param name="imgList">List to correct</param>
        /// <param name="category">Category of image's name</param>
        /// <returns>Corrected List of image's name</returns>
        static public List<string> CorrectImgNameList(List<string> imgList, Category category)
        {
            // Works on the caller's list in place and returns that same reference, so the caller's
            // list changes even if the return value is ignored. Only missing defaults are
            // appended, in the fixed order below; entries already present, custom names and any
            // duplicates stay as they are. For any other category the list is left untouched, and
            // a null list comes back as null. A null list with either handled category throws,
            // because nothing here catches it.
            if (category == Category.ImgCat_Equipment())
            {	
                    // 21 equipment names are checked. Example: a list holding "Default Recorder"
                    // and one custom name gets the other 20 appended and ends with 22 entries,
                    // with "Default Analyzer" third. The state names, "Unknown" and the two camera
                    // design names are never added here.
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_ANALYZER_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_ANALYZER_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_ANALYZER_SPARE__PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_ANALYZER_SPARE__PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_RECORDER_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_RECORDER_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_CAMERA_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_CAMERA_PNG);
                    // PTZ is appended before Dome, which is not the order the constants are
                    // declared in; the resulting list order follows these checks.
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_CAMERA_PTZ_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_CAMERA_PTZ_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_CAMERA_DOME_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_CAMERA_DOME_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_XCAM_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_XCAM_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_ENCODER_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_ENCODER_PNG);
                    // A name added to this list without a matching branch in
                    // GetBitmapFromStandardNames would be offered to callers but resolve to a null
                    // bitmap.
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_ENCODERAXIS_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_ENCODERAXIS_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_ENCODER2_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_ENCODER2_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_ENCODER4_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_ENCODER4_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_ENCODER8_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_ENCODER8_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_DECODER_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_DECODER_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_DECODERRALVERO_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_DECODERRALVERO_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_LPRCAMERA_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_LPRCAMERA_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_LPRCAMERASURVISION_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_LPRCAMERASURVISION_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_HAZMATCAMERA_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_HAZMATCAMERA_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_MNGUNIT_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_MNGUNIT_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_JOYSTICK_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_JOYSTICK_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_SERVER_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_SERVER_PNG);
                    if (!imgList.Contains(ImgNames.CFG_DEFAULT_EQT_RELAYIO_PNG))
                        imgList.Add(ImgNames.CFG_DEFAULT_EQT_RELAYIO_PNG);
            }
            else if (category == Category.ImgCat_Incidents())
            {
                // Incident names carry a ".png" suffix, unlike the equipment names, and only match
                // with it; seven names are checked here.
                if (!imgList.Contains(ImgNames.CFG_DEFAULT_INC_STOP_PNG))
                    imgList.Add(ImgNames.CFG_DEFAULT_INC_STOP_PNG);
                if(!imgList.Contains(ImgNames.CFG_DEFAULT_INC_DEBRIS_PNG))
                    imgList.Add(ImgNames.CFG_DEFAULT_INC_DEBRIS_PNG);
                if(!imgList.Contains(ImgNames.CFG_DEFAULT_INC_SLOWDOWN_PNG))
                    imgList.Add(ImgNames.CFG_DEFAULT_INC_SLOWDOWN_PNG);
                if(!imgList.Contains(ImgNames.CFG_DEFAULT_INC_SLOWVEH_PNG))
                    imgList.Add(ImgNames.CFG_DEFAULT_INC_SLOWVEH_PNG);
                if(!imgList.Contains(ImgNames.CFG_DEFAULT_INC_WRONGWAY_PNG))
                    imgList.Add(ImgNames.CFG_DEFAULT_INC_WRONGWAY_PNG);
                if(!imgList.Contains(ImgNames.CFG_DEFAULT_INC_PEDESTRIAN_PNG))
                    imgList.Add(ImgNames.CFG_DEFAULT_INC_PEDESTRIAN_PNG);
                if(!imgList.Contains(ImgNames.CFG_DEFAULT_INC_VISIBILITY_PNG))
                    imgList.Add(ImgNames.CFG_DEFAULT_INC_VISIBILITY_PNG);
            }
            // The list passed in is returned, now holding every default of the chosen category at
            // least once.
            return imgList;
            }

        /// <summary>
        /// Get the bitmap for the given name for standard image's name.
        /// </summary>
        /// <param name="imgName">name of the bitmap</param>
        /// <returns>A bitmap if image's name is a standard image's name else null</returns>        
        static public Bitmap GetBitmapFromStandardNames(string imgName)
        {
            // Stays null when no branch matches, which is how a non-standard name yields null.
            Bitmap tmp = null;
            // The try covers every getter call below, so a failure in any of them ends in the
            // catch at the bottom.
            try
            {
                // A null or empty name falls back to the fixed camera symbol rather than null.
                // This is the same picture that "Default Fixed Camera" gets further down.
                if (imgName == null || imgName == "")
                {
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_Camera();
                }
                else if (imgName == ImgNames.CFG_DEFAULT_EQT_ANALYZER_PNG)
                {
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_Analyzer();
                }
                else if (imgName == ImgNames.CFG_DEFAULT_EQT_ANALYZER_SPARE__PNG)
                {
                    // The spare analyzer has its own getter, separate from the plain analyzer
                    // symbol above.
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_Spare();
                }
                else if (imgName == ImgNames.CFG_DEFAULT_EQT_RECORDER_PNG)
                {
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_Recorder();
                }
                else if (imgName == ImgNames.CFG_DEFAULT_EQT_ENCODERAXIS_PNG)
                {
                    // Names are compared with exact string equality, so the order of these
                    // branches does not decide which picture wins. "Telvonex Encoder" and "Default
                    // Encoder" never collide.
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_EncoderTelvonex();
                }
                else if (imgName == ImgNames.CFG_DEFAULT_EQT_ENCODER_PNG)
                {
                    // The generic encoder, the x2, x4 and x8 encoders and the generic decoder all
                    // take their symbols from one family of getters. Each multi-channel variant
                    // has its own picture.
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_EncoderSiqura();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_ENCODER2_PNG == imgName)
                {
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_EncoderX2Siqura();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_ENCODER4_PNG == imgName)
                {
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_EncoderX4Siqura();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_ENCODER8_PNG == imgName)
                {
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_EncoderX8Siqura();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_DECODER_PNG == imgName)
                {
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_DecoderSiqura();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_DECODERRALVERO_PNG == imgName)
                {
                    // The Ralvero decoder name maps to the video wall symbol, not a decoder
                    // symbol.
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_VideoWall();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_CAMERA_PNG == imgName)
                {
                    // Same getter as the null/empty fallback at the top, so an empty name and this
                    // name display identically.
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_Camera();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_CAMERA_PTZ_PNG == imgName)
                {
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_CameraPtz();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_CAMERA_DOME_PNG == imgName)
                {
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_CameraDome();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_XCAM_PNG == imgName)
                {
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_XCam();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_LPRCAMERA_PNG == imgName)
                {
                    // The two LPR names and the HazMat name each map to a different camera symbol,
                    // so these constants are not interchangeable.
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_CameraLprElsag();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_LPRCAMERASURVISION_PNG == imgName)
                {
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_CameraLprSurvision();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_HAZMATCAMERA_PNG == imgName)
                {
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_CameraHazMatSurvision();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_MNGUNIT_PNG == imgName)
                {
                    // Management unit, server, joystick and relay names each have a dedicated
                    // symbol getter.
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_MgtUnit();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_SERVER_PNG == imgName)
                {
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_Server();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_JOYSTICK_PNG == imgName)
                {
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_JoystickPelcoDMessoa();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_RELAYIO_PNG == imgName)
                {
                    tmp = Bitmaps.Equipments.Symbol.GetEqt_Relay();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_STATE_NORESPONSE_PNG == imgName)
                {
                    // State names resolve from the equipment State bitmaps rather than the Symbol
                    // ones. "Unknown" maps to the not-defined state picture.
                    tmp = Bitmaps.Equipments.State.GetEqt_NoResponse();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_STATE_ERROR_PNG == imgName)
                {
                    tmp = Bitmaps.Equipments.State.GetEqt_Error();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_STATE_WARNING_PNG == imgName)
                {
                    tmp = Bitmaps.Equipments.State.GetEqt_Warning();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_UNKNOWN == imgName)
                {
                    tmp = Bitmaps.Equipments.State.GetEqt_NotDefined();
                }
                else if (ImgNames.CFG_DEFAULT_EQT_STATE_INHIBIT_PNG == imgName)
                {
                    tmp = Bitmaps.Equipments.State.GetEqt_Inhibited();
                }
                else if (ImgNames.CFG_DEFAULT_INC_STOP_PNG == imgName)
                {
                    // Incident names resolve from the Osd bitmaps. GetIncidentBitmapFromList uses
                    // the same getters as its fallback, so both paths give the same picture for a
                    // default incident name.
                    tmp = Bitmaps.Osd.GetBmpInc_Stop();
                }
                else if (ImgNames.CFG_DEFAULT_INC_DEBRIS_PNG == imgName)
                {
                    tmp = Bitmaps.Osd.GetBmpInc_Debris();
                }
                else if (ImgNames.CFG_DEFAULT_INC_SLOWDOWN_PNG == imgName)
                {
                    tmp = Bitmaps.Osd.GetBmpInc_Slowdown();
                }
                else if (ImgNames.CFG_DEFAULT_INC_SLOWVEH_PNG == imgName)
                {
                    tmp = Bitmaps.Osd.GetBmpInc_Slowvehicle();
                }
                else if (ImgNames.CFG_DEFAULT_INC_WRONGWAY_PNG == imgName)
                {
                    tmp = Bitmaps.Osd.GetBmpInc_Wrongway();
                }
                else if (ImgNames.CFG_DEFAULT_INC_PEDESTRIAN_PNG == imgName)
                {
                    tmp = Bitmaps.Osd.GetBmpInc_Pedestrian();
                }
                else if (ImgNames.CFG_DEFAULT_INC_VISIBILITY_PNG == imgName)
                {
                    tmp = Bitmaps.Osd.GetBmpInc_Visibility();
                }
                // Names not listed above, including "Camera Bitmap" and "Camera Icon", reach this
                // point with tmp still null.
                return tmp;
            }
            catch
            {
                // An exception from any bitmap getter is swallowed and reported as null, the same
                // result as an unknown name, so callers cannot tell the two apart.
                return null;
            }
        }

        /// <summary>
        /// This method search bitmap that corresponds to the wanted incident in a sorted list of bitmap.
        /// The default incident bitmap is returned if not found
        /// </summary>
        /// <param name="bitmapNames">Sorted list of bitmap</param>
        /// <param name="incType">Type of incident wanted</param>
        /// <returns>Bitmap or null for the wanted incident type</returns>
        static public Bitmap GetIncidentBitmapFromList(List<BitmapName> bitmapNames, Aid.IncType incType)
        {
            // A null list skips straight to the built-in fallback. The scan is linear and needs no
            // sort order; when two entries share a name, the earliest one wins.
            if (bitmapNames != null)
            {
                foreach (BitmapName bitmaptName in bitmapNames)
                {
                    // The incident type is checked again for every entry. Each case returns only
                    // when the entry's name equals that type's default incident name. Types with
                    // no case here never match any entry and go on to the fallback after the loop.
                    switch (incType.IType)
                    {
                        // Both stop types share the stop image. Example: for StopC and a list of
                        // ("DefaultIncDebris.png", b1) then ("DefaultIncStop.png", b2), the first
                        // entry fails the check, the second matches, and b2 is returned.
                        case Aid.IncType.INCTYPE.StopF:
                        case Aid.IncType.INCTYPE.StopC:
                            if (bitmaptName.name == ImgNames.CFG_DEFAULT_INC_STOP_PNG)
                            {
                                // The entry's bitmap is returned as stored, so a matching entry
                                // whose bitmap is null ends the search with null instead of
                                // reaching the fallback.
                                return bitmaptName.bitmap;
                            }
                            // break leaves only the switch, not the foreach, so the scan moves on
                            // to the next entry.
                            break;
                        case Aid.IncType.INCTYPE.Debris:
                            if (bitmaptName.name == ImgNames.CFG_DEFAULT_INC_DEBRIS_PNG)
                            {
                                return bitmaptName.bitmap;
                            }
                            break;
                        case Aid.IncType.INCTYPE.SlowDown:
                            if (bitmaptName.name == ImgNames.CFG_DEFAULT_INC_SLOWDOWN_PNG)
                            {
                                return bitmaptName.bitmap;
                            }
                            break;
                        case Aid.IncType.INCTYPE.SlowVeh:
                            if (bitmaptName.name == ImgNames.CFG_DEFAULT_INC_SLOWVEH_PNG)
                            {
                                return bitmaptName.bitmap;
                            }
                            break;
                        case Aid.IncType.INCTYPE.WrongWay:
                            if (bitmaptName.name == ImgNames.CFG_DEFAULT_INC_WRONGWAY_PNG)
                            {
                                return bitmaptName.bitmap;
                            }
                            break;
                        case Aid.IncType.INCTYPE.Pedestrian:
                            if (bitmaptName.name == ImgNames.CFG_DEFAULT_INC_PEDESTRIAN_PNG)
                            {
                                return bitmaptName.bitmap;
                            }
                            break;
                        case Aid.IncType.INCTYPE.Visibility:
                            if (bitmaptName.name == ImgNames.CFG_DEFAULT_INC_VISIBILITY_PNG)
                            {
                                return bitmaptName.bitmap;
                            }
                            break;
                    }
                }
            }
            // Reached when the list is null, empty or has no entry with the matching name. It
            // returns the built-in incident bitmap for the type.
            switch (incType.IType)
            {
                case Aid.IncType.INCTYPE.StopF:
                case Aid.IncType.INCTYPE.StopC:
                    return Bitmaps.Osd.GetBmpInc_Stop();
                case Aid.IncType.INCTYPE.Debris:
                    return Bitmaps.Osd.GetBmpInc_Debris();
                case Aid.IncType.INCTYPE.SlowDown:
                    return Bitmaps.Osd.GetBmpInc_Slowdown();
                case Aid.IncType.INCTYPE.SlowVeh:
                    return Bitmaps.Osd.GetBmpInc_Slowvehicle();
                case Aid.IncType.INCTYPE.WrongWay:
                    return Bitmaps.Osd.GetBmpInc_Wrongway();
                case Aid.IncType.INCTYPE.Pedestrian:
                    return Bitmaps.Osd.GetBmpInc_Pedestrian();
                case Aid.IncType.INCTYPE.Visibility:
                    return Bitmaps.Osd.GetBmpInc_Visibility();
            }
            // Only incident types outside the handled cases end up here with null. incType is
            // dereferenced without a check, so a null incType throws instead of returning.
            return null;
        }

        /// <summary>
        /// Embed a image's name with his bitmap
        /// </summary>
        public class BitmapName
        {
            /// <summary>
            /// Key compared by GetIncidentBitmapFromList with exact string equality against the
            /// incident name constants.
            /// </summary>
            public string name;
            /// <summary>
            /// Handed back as-is on a match. The constructor does not check it, so it can be null.
            /// </summary>
            public Bitmap bitmap;
            public BitmapName(string name, Bitmap bitmap)
            {
                this.name = name;
                this.bitmap = bitmap;
            }
        }
    }
}
