/*
 * Gathers static accessors for button and status bitmaps, a small value class that names image
 * categories, and resource classes that load images and icons from this assembly. The nested
 * classes of Bitmaps, and FormCameraRef, each forward a call to a property of the same-named class
 * in the Resources namespace, many of them in threes: a normal, an over and a disabled image for
 * one button. Category wraps one IMG_CAT value, compares by that value alone, and converts to and
 * from the enum member's name. IMG_CAT_COUNT serves as the unset marker, and ToString renders it
 * as an empty string. Brand and CmpAdmin each build one ResourceManager on first use, keep it in a
 * static field, and look up every named image or icon through it with the culture held in Culture.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Reflection;

namespace Ralvero.Core.Controls.Bitmaps
{
    public partial class Bitmaps
    {
        public static partial class ToolInstallMgr3
        {
            /// <summary>
            /// Returns the over image for ParamEdit; together with the disabled getter below it,
            /// this makes up the ParamEdit pair in this part of the partial class. Both read
            /// straight from the ToolInstallMgr3 resource class and keep nothing of their own.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpParamEditOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.ParamEdit_over;
            }
            public static System.Drawing.Bitmap GetBmpParamEditDisable()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.ParamEdit_disabled;
            }

            /// <summary>
            /// The license re-init button has three getters, normal, over and disabled, mapping to
            /// resource names ending in _norm, _over and _disabled. A control that changes look
            /// with its state calls the getter that matches each state.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpLicenseReInit()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.LicenseReInit_norm;
            }
            public static System.Drawing.Bitmap GetBmpLicenseReInitOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.LicenseReInit_over;
            }

            public static System.Drawing.Bitmap GetBmpLicenseReInitDisable()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.LicenseReInit_disabled;
            }

            /// <summary>
            /// Same three-state scheme for the license delete button: LicenseDel_norm,
            /// LicenseDel_over and LicenseDel_disabled.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpLicenseDel()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.LicenseDel_norm;
            }
            public static System.Drawing.Bitmap GetBmpLicenseDelOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.LicenseDel_over;
            }
            public static System.Drawing.Bitmap GetBmpLicenseDelDisable()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.LicenseDel_disabled;
            }

            /// <summary>
            /// The service start and service stop buttons follow the same triple; the getters
            /// differ only in which resource property they read.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpServiceStart()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.ServiceStart_norm;
            }
            public static System.Drawing.Bitmap GetBmpServiceStartOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.ServiceStart_over;
            }
            public static System.Drawing.Bitmap GetBmpServiceStartDisable()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.ServiceStart_disabled;
            }

            public static System.Drawing.Bitmap GetBmpServiceStop()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.ServiceStop_norm;
            }
            public static System.Drawing.Bitmap GetBmpServiceStopOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.ServiceStop_over;
            }
            public static System.Drawing.Bitmap GetBmpServiceStopDisable()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.ServiceStop_disabled;
            }

            /// <summary>
            /// The GetLicense resources supply the normal, over and disabled images for this
            /// button.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpGetLicense()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.GetLicense_norm;
            }
            public static System.Drawing.Bitmap GetBmpGetLicenseOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.GetLicense_over;
            }
            public static System.Drawing.Bitmap GetBmpGetLicenseDisable()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.GetLicense_disabled;
            }

            /// <summary>
            /// The SendLicense images follow the same normal, over and disabled pattern as
            /// GetLicense above.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpSendLicense()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.SendLicense_norm;
            }
            public static System.Drawing.Bitmap GetBmpSendLicenseOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.SendLicense_over;
            }
            public static System.Drawing.Bitmap GetBmpSendLicenseDisable()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.SendLicense_disabled;
            }

            /// <summary>
            /// Install and UnInstall each have a normal, an over and a disabled getter; the
            /// resource names use the same Install and UnInstall stems.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpInstall()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.Install_norm;
            }
            public static System.Drawing.Bitmap GetBmpInstallOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.Install_over;
            }
            public static System.Drawing.Bitmap GetBmpInstallDisable()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.Install_disabled;
            }

            public static System.Drawing.Bitmap GetBmpUnInstall()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.UnInstall_norm;
            }
            public static System.Drawing.Bitmap GetBmpUnInstallOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.UnInstall_over;
            }
            public static System.Drawing.Bitmap GetBmpUnInstallDisable()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.UnInstall_disabled;
            }

            /// <summary>
            /// The ReBoot triple completes the button images of this part of ToolInstallMgr3; every
            /// getter in this class uses the Disable suffix for its disabled variant.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpReBoot()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.ReBoot_norm;
            }
            public static System.Drawing.Bitmap GetBmpReBootOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.ReBoot_over;
            }
            public static System.Drawing.Bitmap GetBmpReBootDisable()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.ReBoot_disabled;
            }

            /// <summary>
            /// The State_ images come singly rather than in triples: one each for ready,
            /// processing, error and NA, with no over or disabled variant.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpStateReady()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.State_Ready;
            }
            public static System.Drawing.Bitmap GetBmpStateProcessing()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.State_Processing;
            }
            public static System.Drawing.Bitmap GetBmpStateError()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.State_Error;
            }
            public static System.Drawing.Bitmap GetBmpStateNA()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolInstallMgr3.State_NA;
            }
        }
        /// <summary>
        /// ToolMediaConfig is a plain static class, not partial, so every accessor it has appears
        /// here. Its getters use the Disabled suffix where ToolInstallMgr3 uses Disable, so callers
        /// switching between the two classes must use the matching spelling.
        /// </summary>
        public static class ToolMediaConfig
        {
            public static System.Drawing.Bitmap GetBmpNew()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.New_norm;
            }
            public static System.Drawing.Bitmap GetBmpNewOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.New_over;
            }
            public static System.Drawing.Bitmap GetBmpNewDisabled()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.New_disabled;
            }

            /// <summary>
            /// Undo and redo read lower-case resource names ending in _normal rather than _norm;
            /// the getter names hide that difference from callers.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpUndo()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.undo_normal;
            }
            public static System.Drawing.Bitmap GetBmpUndoOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.undo_over;
            }
            public static System.Drawing.Bitmap GetBmpUndoDisabled()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.undo_disabled;
            }

            public static System.Drawing.Bitmap GetBmpRedo()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.redo_normal;
            }
            public static System.Drawing.Bitmap GetBmpRedoOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.redo_over;
            }
            public static System.Drawing.Bitmap GetBmpRedoDisabled()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.redo_disabled;
            }

            /// <summary>
            /// These SaveFile images come from the ToolMediaConfig resource class;
            /// FormCameraRef.GetBmpExport reads a SaveFile_norm of its own resource class, so the
            /// two are separate entries.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpSaveToFile()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.SaveFile_norm;
            }
            public static System.Drawing.Bitmap GetBmpSaveToFileOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.SaveFile_over;
            }
            public static System.Drawing.Bitmap GetBmpSaveToFileDisabled()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.SaveFile_disabled;
            }

            /// <summary>
            /// The resource names keep their own casing (SavetoServer, LoadfromServer,
            /// LoadfromFile), while the getters use SaveToServer, LoadFromServer and LoadFromFile;
            /// renaming one side means editing the other to match.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpSaveToServer()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.SavetoServer_norm;
            }
            public static System.Drawing.Bitmap GetBmpSaveToServerOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.SavetoServer_over;
            }
            public static System.Drawing.Bitmap GetBmpSaveToServerDisabled()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.SavetoServer_disabled;
            }

            public static System.Drawing.Bitmap GetBmpLoadFromServer()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.LoadfromServer_norm;
            }
            public static System.Drawing.Bitmap GetBmpLoadFromServerOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.LoadfromServer_over;
            }
            public static System.Drawing.Bitmap GetBmpLoadFromServerDisabled()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.LoadfromServer_disabled;
            }

            public static System.Drawing.Bitmap GetBmpLoadFromFile()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.LoadfromFile_norm;
            }
            public static System.Drawing.Bitmap GetBmpLoadFromFileOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.LoadfromFile_over;
            }
            public static System.Drawing.Bitmap GetBmpLoadFromFileDisabled()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.LoadfromFile_disabled;
            }

            /// <summary>
            /// The lane, loop and queue getters read the msk_ resources, each with normal, over and
            /// disabled variants named with _normal, _over and _disabled.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpMaskLane()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.msk_lane_normal;
            }
            public static System.Drawing.Bitmap GetBmpMaskLaneOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.msk_lane_over;
            }
            public static System.Drawing.Bitmap GetBmpMaskLaneDisabled()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.msk_lane_disabled;
            }

            public static System.Drawing.Bitmap GetBmpMaskLoop()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.msk_loop_normal;
            }
            public static System.Drawing.Bitmap GetBmpMaskLoopOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.msk_loop_over;
            }
            public static System.Drawing.Bitmap GetBmpMaskLoopDisabled()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.msk_loop_disabled;
            }

            public static System.Drawing.Bitmap GetBmpMaskQueue()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.msk_queue_normal;
            }
            public static System.Drawing.Bitmap GetBmpMaskQueueOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.msk_queue_over;
            }
            public static System.Drawing.Bitmap GetBmpMaskQueueDisabled()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.msk_queue_disabled;
            }

            /// <summary>
            /// GetBmpGeometry and its variants map onto the resource names that begin with
            /// myGEOMETRY.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpGeometry()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.myGEOMETRY_normal;
            }
            public static System.Drawing.Bitmap GetBmpGeometryOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.myGEOMETRY_over;
            }
            public static System.Drawing.Bitmap GetBmpGeometryDisabled()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.myGEOMETRY_disabled;
            }

            /// <summary>
            /// GetBmpMovingLine reads the lignes_bouge resources. The getter and resource names
            /// differ, so search for both when tracing where this image is used.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpMovingLine()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.lignes_bouge_normal;
            }
            public static System.Drawing.Bitmap GetBmpMovingLineOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.lignes_bouge_over;
            }
            public static System.Drawing.Bitmap GetBmpMovingLineDisabled()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.lignes_bouge_disabled;
            }

            /// <summary>
            /// The requestImage resources provide the three states of this button, with _norm for
            /// the normal image.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpRequestImage()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.requestImage_norm;
            }
            public static System.Drawing.Bitmap GetBmpRequestImageOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.requestImage_over;
            }
            public static System.Drawing.Bitmap GetBmpRequestImageDisabled()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.requestImage_disabled;
            }

            /// <summary>
            /// The Delete images close ToolMediaConfig with the same normal, over and disabled
            /// triple.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpDelete()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.Delete_norm;
            }
            public static System.Drawing.Bitmap GetBmpDeleteOver()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.Delete_over;
            }
            public static System.Drawing.Bitmap GetBmpDeleteDisabled()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolMediaConfig.Delete_disabled;
            }

        }

        /// <summary>
        /// ToolServerState holds one image per service state, each from a _norm resource with no
        /// over or disabled variant: started, stopped, on error, and the two OnGoing states.
        /// </summary>
        public static class ToolServerState
        {
            public static System.Drawing.Bitmap GetBmpServiceStarted()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolServerState.ServiceStarted_norm;
            }
            public static System.Drawing.Bitmap GetBmpServiceStopped()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolServerState.ServiceStopped_norm;
            }
            /// <summary>
            /// GetBmpServiceOnError reads ServiceError_norm, so the getter name and the resource
            /// name do not match word for word.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpServiceOnError()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolServerState.ServiceError_norm;
            }
            /// <summary>
            /// The two OnGoing images sit beside the settled started and stopped ones, giving five
            /// distinct state images in this class.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpServiceStartedOnGoing()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolServerState.ServiceStartedOnGoing_norm;
            }
            public static System.Drawing.Bitmap GetBmpServiceStoppedOnGoing()
            {
                return Ralvero.Core.Controls.Bitmaps.Resources.ToolServerState.ServiceStoppedOnGoing_norm;
            }
        }
    }

    /// <summary>
    /// Category holds one IMG_CAT value in the public field _imgCat and gives it value semantics:
    /// ==, != and Equals compare that field, and GetHashCode hashes it. The string constructor and
    /// ToString convert between the value and its enum member name.
    /// </summary>
    public class Category
    {
        /// <summary>
        /// Members are numbered from 0 upward, Equipment = 0 through Miscellaneous = 5, so
        /// IMG_CAT_COUNT equals 6, the number of real categories.
        /// </summary>
        public enum IMG_CAT
        {
            Equipment = 0,
            TabIcon,
            Background,
            MacroAction,
            Incidents,
            Miscellaneous,
            /// <summary>
            /// IMG_CAT_COUNT is both the upper bound of the parsing loop in Category(string) and
            /// the marker for an unset or unknown category. A new category added after it would
            /// never be reached by the parser, so it must go before it.
            /// </summary>
            IMG_CAT_COUNT
        };

        // Static methods
        public static Category ImgCat_Equipment()
        {
            // Each factory returns a fresh instance. Because equality goes by _imgCat, two calls
            // to ImgCat_Equipment compare equal with == and Equals even though they are separate
            // objects.
            return (new Category(Category.IMG_CAT.Equipment));
        }

        public static Category ImgCat_TabIcon()
        {
            return (new Category(Category.IMG_CAT.TabIcon));
        }

        public static Category ImgCat_Background()
        {
            return (new Category(Category.IMG_CAT.Background));
        }

        public static Category ImgCat_MacroAction()
        {
            return (new Category(Category.IMG_CAT.MacroAction));
        }

        public static Category ImgCat_Incidents()
        {
            return (new Category(Category.IMG_CAT.Incidents));
        }

        public static Category ImgCat_Miscellaneous()
        {
            return (new Category(Category.IMG_CAT.Miscellaneous));
        }

        /// <summary>
        /// Casting each operand to object makes the null tests compare references; writing a ==
        /// null here would call this operator again and recurse without end. Two nulls are equal,
        /// one null against a non-null is unequal, and otherwise the _imgCat fields decide.
        /// </summary>
        public static bool operator == (Category a, Category b)
        {
            if ((null != (object)a) && (null == (object)b))
            {
                return false;
            }
            if ((null == (object)a) && (null != (object)b))
            {
                return false;
            }
            if ((null == (object)a) && (null == (object)b))
            {
                return true;
            }

            // Both operands are non-null at this point, so reading _imgCat cannot fail. Two unset
            // categories, for example one built from null and one from an empty string, both hold
            // IMG_CAT_COUNT and compare equal.
            return a._imgCat == b._imgCat;
        }

        /// <summary>
        /// Mirrors operator == case by case, so for any pair a != b gives the opposite of a == b,
        /// including the null cases.
        /// </summary>
        public static bool operator != (Category a, Category b)
        {
            if ((null != (object)a) && (null == (object)b))
            {
                return true;
            }
            if ((null == (object)a) && (null != (object)b))
            {
                return true;
            }
            if ((null == (object)a) && (null == (object)b))
            {
                return false;
            }

            // Same field comparison as in operator ==, negated, so both operators stay in step if
            // the comparison rule ever changes in one of them.
            return !(a._imgCat == b._imgCat);
        }

        // Override Equals (by System.Object)
        public override bool Equals(object obj)
        {
            // A null obj makes GetType throw, and an obj that is not a Category makes the cast
            // throw InvalidCastException. The catch turns both into false rather than letting the
            // exception reach the caller.
            try
            {
                // DBNull, the database null value, is turned away before the cast and gives false,
                // the same result any other non-Category value reaches through the catch.
                if (obj.GetType() == Type.GetType("System.DBNull"))
                    return (false);
                // For a non-null Category argument this agrees with operator ==. Since this
                // instance is never null inside Equals, a null argument can never compare equal
                // here.
                return (_imgCat == ((Category) obj)._imgCat);
            }
            catch
            {
                return false;
            }
        }

        // Override GetHashCode (by System.Object)
        public override int GetHashCode()
        {
            // Hashing only the enum value keeps GetHashCode consistent with Equals: categories
            // with the same _imgCat give the same hash. Changing _imgCat on an instance already
            // stored in a hashed collection changes its hash, so it can no longer be found there.
            return _imgCat.GetHashCode();
        }
        
        // Member
        public Category.IMG_CAT _imgCat = IMG_CAT.IMG_CAT_COUNT;

        /// <summary>
        /// Stores the value as given with no range check. An integer cast to IMG_CAT outside the
        /// defined members is kept, and ToString then returns its number as text, for example "9".
        /// </summary>
        public Category(Category.IMG_CAT imgCat)
        {
            _imgCat = imgCat;
        }

        /// <summary>
        /// Parses an enum member name by comparing it with each category name in order. A string
        /// that matches none leaves _imgCat at IMG_CAT_COUNT from the field initializer.
        /// </summary>
        public Category(string imgCatStr)
        {
            // Null and empty input both map to IMG_CAT_COUNT, the same value that ToString turns
            // back into an empty string.
            if (null == imgCatStr || imgCatStr == "")
            {
                _imgCat = IMG_CAT.IMG_CAT_COUNT;
                return;
            }
            try
            {
                // Walks from Equipment (0) to Miscellaneous (5) and stops before IMG_CAT_COUNT.
                // For example, "Background" fails against Equipment and TabIcon and matches on the
                // third step, when i is 2.
                for (Category.IMG_CAT i = Category.IMG_CAT.Equipment; i < Category.IMG_CAT.IMG_CAT_COUNT; i = i + 1)
                {
                    // CompareTo returns 0 when the text matches the member name. The comparison is
                    // case-sensitive, so "background" matches nothing and leaves the category
                    // unset.
                    if (0 == imgCatStr.CompareTo(i.ToString()))
                    {
                        // Returning at the first match ends the loop at once; member names are
                        // distinct, so no later member could match as well.
                        _imgCat = i; 
                        return;
                    }
                }
            }
            catch
            {
                // An exception during the loop leaves the category unset, the same outcome as an
                // unknown name.
                _imgCat = Category.IMG_CAT.IMG_CAT_COUNT;
            }
        }

        /// <summary>
        /// Round-trips with Category(string): for any real category c, new Category(c.ToString())
        /// equals c, and the unset value goes to "" and back to IMG_CAT_COUNT.
        /// </summary>
        public override string ToString()
        {
            if (_imgCat == Category.IMG_CAT.IMG_CAT_COUNT)
                return ("");
            return this._imgCat.ToString();
        }
    }

    /// <summary>
    /// FormCameraRef is a plain class whose static getters read the FormCameraRef resource class,
    /// again as normal, over and disabled triples.
    /// </summary>
    public class FormCameraRef
    {
        public static System.Drawing.Bitmap GetBmpSetReferential()
        {
            return Ralvero.Core.Controls.Bitmaps.Resources.FormCameraRef.set_ref_norm;
        }
        public static System.Drawing.Bitmap GetBmpSetReferentialOver()
        {
            return Ralvero.Core.Controls.Bitmaps.Resources.FormCameraRef.set_ref_over;
        }
        public static System.Drawing.Bitmap GetBmpSetReferentialDisabled()
        {
            return Ralvero.Core.Controls.Bitmaps.Resources.FormCameraRef.set_ref_disabled;
        }

        /// <summary>
        /// Export is drawn with the SaveFile images of the FormCameraRef resource class, so the
        /// getter name and the resource name differ.
        /// </summary>
        public static System.Drawing.Bitmap GetBmpExport()
        {
            return Ralvero.Core.Controls.Bitmaps.Resources.FormCameraRef.SaveFile_norm;
        }
        public static System.Drawing.Bitmap GetBmpExportOver()
        {
            return Ralvero.Core.Controls.Bitmaps.Resources.FormCameraRef.SaveFile_over;
        }
        public static System.Drawing.Bitmap GetBmpExportDisabled()
        {
            return Ralvero.Core.Controls.Bitmaps.Resources.FormCameraRef.SaveFile_disabled;
        }

        /// <summary>
        /// Import is drawn with the FolderBrowse images; search by both names when tracing where
        /// this image appears.
        /// </summary>
        public static System.Drawing.Bitmap GetBmpImport()
        {
            return Ralvero.Core.Controls.Bitmaps.Resources.FormCameraRef.FolderBrowse_norm;
        }
        public static System.Drawing.Bitmap GetBmpImportOver()
        {
            return Ralvero.Core.Controls.Bitmaps.Resources.FormCameraRef.FolderBrowse_over;
        }
        public static System.Drawing.Bitmap GetBmpImportDisabled()
        {
            return Ralvero.Core.Controls.Bitmaps.Resources.FormCameraRef.FolderBrowse_disabled;
        }

        /// <summary>
        /// The SetRefKey triple uses the same _norm, _over and _disabled suffixes as the other
        /// groups in this class.
        /// </summary>
        public static System.Drawing.Bitmap GetBmpSetRefKey()
        {
            return Ralvero.Core.Controls.Bitmaps.Resources.FormCameraRef.SetRefKey_norm;
        }
        public static System.Drawing.Bitmap GetBmpSetRefKeyOver()
        {
            return Ralvero.Core.Controls.Bitmaps.Resources.FormCameraRef.SetRefKey_over;
        }
        public static System.Drawing.Bitmap GetBmpSetRefKeyDisabled()
        {
            return Ralvero.Core.Controls.Bitmaps.Resources.FormCameraRef.SetRefKey_disabled;
        }
    }
}

namespace Ralvero.Core.Controls.Bitmaps.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Brand {
        
        /// <summary>
        /// Stays null until the first read of ResourceManager, then holds the one manager reused
        /// for every later lookup in Brand.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null until Culture is set; a null culture passed to GetObject makes the ResourceManager
        /// use the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Every member of Brand is static, so no instance is needed to read any of its resources.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Brand() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The first call builds the manager; later calls return the stored instance
                // without building a new one.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the name of the embedded resources in the assembly
                    // taken from typeof(Brand), or lookups fail when the manager first loads them.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralvero.Core.Controls.Bitmaps.Resources.Brand", typeof(Brand).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns null unless a caller has set a culture, which means lookups follow the
                // current thread's UI culture.
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ConfigureServer {
            get {
                // Every property in Brand follows this pattern: look the name up through the
                // shared ResourceManager with resourceCulture, then cast the object to the
                // declared type.
                object obj = ResourceManager.GetObject("ConfigureServer", resourceCulture);
                // If no entry has this name, GetObject returns null and the cast passes null on;
                // an entry of another type makes the cast throw InvalidCastException.
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon Default {
            get {
                object obj = ResourceManager.GetObject("Default", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EdgedLogo120_disabled {
            get {
                // The key passed to GetObject must match the entry name exactly, including the
                // _disabled suffix; the EdgedLogo and Logo images each come in 120 and 40 variants
                // with norm, over and disabled forms.
                object obj = ResourceManager.GetObject("EdgedLogo120_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EdgedLogo120_norm {
            get {
                object obj = ResourceManager.GetObject("EdgedLogo120_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EdgedLogo120_over {
            get {
                object obj = ResourceManager.GetObject("EdgedLogo120_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EdgedLogo40_disabled {
            get {
                object obj = ResourceManager.GetObject("EdgedLogo40_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EdgedLogo40_norm {
            get {
                object obj = ResourceManager.GetObject("EdgedLogo40_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EdgedLogo40_over {
            get {
                object obj = ResourceManager.GetObject("EdgedLogo40_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon favicon {
            get {
                // Icon entries such as favicon go through the same lookup as the bitmaps; only the
                // target type of the cast differs.
                object obj = ResourceManager.GetObject("favicon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon InstallationManager {
            get {
                // Each tool-named icon, InstallationManager here, is a separate entry; adding one
                // needs both the entry and a property with a matching key string.
                object obj = ResourceManager.GetObject("InstallationManager", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon LogFileViewer {
            get {
                object obj = ResourceManager.GetObject("LogFileViewer", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon LoginManager {
            get {
                object obj = ResourceManager.GetObject("LoginManager", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon LoginMonitor {
            get {
                object obj = ResourceManager.GetObject("LoginMonitor", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Logo120_disabled {
            get {
                object obj = ResourceManager.GetObject("Logo120_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Logo120_norm {
            get {
                object obj = ResourceManager.GetObject("Logo120_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Logo120_over {
            get {
                object obj = ResourceManager.GetObject("Logo120_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Logo40_disabled {
            get {
                object obj = ResourceManager.GetObject("Logo40_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Logo40_norm {
            get {
                object obj = ResourceManager.GetObject("Logo40_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Logo40_over {
            get {
                object obj = ResourceManager.GetObject("Logo40_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon MediaManager {
            get {
                object obj = ResourceManager.GetObject("MediaManager", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon MediaMonitor {
            get {
                object obj = ResourceManager.GetObject("MediaMonitor", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon MediaMonitorMS {
            get {
                object obj = ResourceManager.GetObject("MediaMonitorMS", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon MediaPlayer {
            get {
                object obj = ResourceManager.GetObject("MediaPlayer", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon MediaPlayer24h {
            get {
                object obj = ResourceManager.GetObject("MediaPlayer24h", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ServerState {
            get {
                // ServerState is looked up as an Icon, unlike the ToolServerState bitmaps, which
                // come from another resource class.
                object obj = ResourceManager.GetObject("ServerState", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ValidationManager {
            get {
                object obj = ResourceManager.GetObject("ValidationManager", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon Version {
            get {
                object obj = ResourceManager.GetObject("Version", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon VideoIpWall {
            get {
                object obj = ResourceManager.GetObject("VideoIpWall", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CmpAdmin {
        
        /// <summary>
        /// Like Brand's field, this holds null until the first read of ResourceManager and then the
        /// single manager for the CmpAdmin resources.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Independent of Brand's culture field, so setting Brand.Culture leaves CmpAdmin lookups
        /// unchanged, and the reverse.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CmpAdmin() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // Uses its own base name and typeof(CmpAdmin), so the CmpAdmin resources load
                    // separately from Brand's even though both live in one assembly.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralvero.Core.Controls.Bitmaps.Resources.CmpAdmin", typeof(CmpAdmin).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns null until set, so CmpAdmin lookups then follow the current thread's UI
                // culture.
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Collapse_disabled {
            get {
                // Same lookup-and-cast pattern as Brand: a missing name yields null and a wrong
                // type throws InvalidCastException.
                object obj = ResourceManager.GetObject("Collapse_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Collapse_norm {
            get {
                object obj = ResourceManager.GetObject("Collapse_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Collapse_over {
            get {
                object obj = ResourceManager.GetObject("Collapse_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Setting_BackUp {
            // The Setting_ images each come singly, with no over or disabled variant, unlike the
            // Collapse triple above them.
            get {
                object obj = ResourceManager.GetObject("Setting_BackUp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Setting_Design {
            get {
                object obj = ResourceManager.GetObject("Setting_Design", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Setting_Interface {
            get {
                object obj = ResourceManager.GetObject("Setting_Interface", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Setting_Miscellaneous {
            get {
                object obj = ResourceManager.GetObject("Setting_Miscellaneous", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Setting_NoError {
            get {
                object obj = ResourceManager.GetObject("Setting_NoError", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Setting_Storage {
            get {
                object obj = ResourceManager.GetObject("Setting_Storage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Setting_Tools {
            get {
                object obj = ResourceManager.GetObject("Setting_Tools", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Setting_Traffic {
            get {
                object obj = ResourceManager.GetObject("Setting_Traffic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Setting_UnderDev {
            get {
                object obj = ResourceManager.GetObject("Setting_UnderDev", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Setting_User {
            get {
                object obj = ResourceManager.GetObject("Setting_User", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Setting_Video {
            get {
                object obj = ResourceManager.GetObject("Setting_Video", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
