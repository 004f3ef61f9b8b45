/*
 * Wraps one administration category as a value object. It can be built from its enum name, turned
 * into a translated label or an icon, and written to or read from XML as the bare name. The enum's
 * ADMINCATEGORY_COUNT member does two jobs: it is the loop bound for every pass over the
 * categories, and it is the fallback value for unknown text, which ToString renders as an empty
 * string. Equals, GetHashCode and the == and != operators compare only the stored category, so two
 * separately built instances for the same name are equal. The translation table passed to
 * ToLanguageString is kept in the instance and reused by LoadFromLanguageString for the reverse
 * lookup.
 */
using System;
using System.Drawing;
using System.Xml.Schema;
using Ralvero.Core.Controls.Bitmaps;
using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Types;
using Ralvero.Core.Types.Gui.Base;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Gui.Base
{    
    public class AdminCategory
    {
        /// <summary>
        /// Declaration order matters: every loop runs from Design up to, but not including,
        /// ADMINCATEGORY_COUNT. A new category must therefore sit before that last member to be
        /// reachable by name, by GetCollection and by XML reading.
        /// </summary>
        protected enum ADMINCATEGORY
        {
            Design,
            User,
            Backup,
            Interface,
            Cameras,
            Purge,
            Miscellaneous,
            Traffic,
            Tools,
            UnderDev,
            /// <summary>
            /// Not a real category: it ends the loops and stands for an unmatched or empty
            /// category. ToString turns it into an empty string and GetImage into the UnderDev
            /// bitmap.
            /// </summary>
            ADMINCATEGORY_COUNT,
        }

        /// <summary>
        /// Holds Design, the enum's zero value, when the parameterless constructor is used.
        /// </summary>
        private ADMINCATEGORY _category;
        private TranslateType _languages;        // N'est pas sauvegardé avec Serialize/Deserialize

        /// <summary>
        /// Write-only. LoadFromLanguageString reads the table set here or by an earlier
        /// ToLanguageString call.
        /// </summary>
        public TranslateType languages
        {
            set
            {
                _languages = value;
            }
        }

        public AdminCategory()
        {
        }

        /// <summary>
        /// Used by GetCollection to build each entry straight from the enum value, without the name
        /// lookup.
        /// </summary>
        protected AdminCategory(ADMINCATEGORY adminCat)
        {
            _category = adminCat;
        }

        /// <summary>
        /// Matching is ordinal and case-sensitive against the enum names. "Backup" gives Backup,
        /// while "backup", null or "ADMINCATEGORY_COUNT" all end with ADMINCATEGORY_COUNT.
        /// </summary>
        public AdminCategory(string category)
        {
            try
            {
                for (ADMINCATEGORY admincat = ADMINCATEGORY.Design; admincat < ADMINCATEGORY.ADMINCATEGORY_COUNT; admincat++)
                {
                    if (string.Compare(category, admincat.ToString(), StringComparison.Ordinal) == 0)
                    {
                        _category = admincat;
                        return;
                    }
                }
                //par défaut ADMINCATEGORY.ADMINCATEGORY_COUNT
                this._category = ADMINCATEGORY.ADMINCATEGORY_COUNT;
                return;
            }
            catch
            {
                this._category = ADMINCATEGORY.ADMINCATEGORY_COUNT;
            }
        }

        /// <summary>
        /// Stores the given table in the instance before use, replacing any earlier one, and falls
        /// back to a TranslateType built with null when none is passed. ADMINCATEGORY_COUNT reaches
        /// the default branch and returns its raw enum name rather than a translation.
        /// </summary>
        public string ToLanguageString(TranslateType language)
        {
            _languages = language;
            if (_languages == null)
                _languages = new TranslateType(null);   //option
            switch (_category)
            {
                case ADMINCATEGORY.Design:
                    return _languages.adminCategory.GetString_Design();
                case ADMINCATEGORY.User:
                    return _languages.adminCategory.GetString_User();
                case ADMINCATEGORY.Backup:
                    return _languages.adminCategory.GetString_Backup();
                case ADMINCATEGORY.Interface:
                    return _languages.adminCategory.GetString_Interface();
                case ADMINCATEGORY.Cameras:
                    return _languages.adminCategory.GetString_Cameras();
                case ADMINCATEGORY.Purge:
                    return _languages.adminCategory.GetString_Purge();
                case ADMINCATEGORY.Miscellaneous:
                    return _languages.adminCategory.GetString_Miscellaneous();
                case ADMINCATEGORY.Traffic:
                    return _languages.adminCategory.GetString_Traffic();
                case ADMINCATEGORY.Tools:
                    return _languages.adminCategory.GetString_Tools();
                case ADMINCATEGORY.UnderDev:
                    return _languages.adminCategory.GetString_UnderDev();
                default:
                    return _category.ToString();
            }
        }

        /// <summary>
        /// Unlike ToLanguageString, the sentinel gives an empty string here. Real categories give
        /// their enum name, the same text the string constructor accepts.
        /// </summary>
        public override string ToString()
        {
            if (_category == ADMINCATEGORY.ADMINCATEGORY_COUNT)
            {
                return string.Empty;
            }

            return _category.ToString();
        }

        /// <summary>
        /// Hashes the enum value only, matching Equals, so instances can serve as dictionary keys
        /// by category.
        /// </summary>
        public override int GetHashCode()
        {
            return _category.GetHashCode();
        }

        /// <summary>
        /// A DBNull value is rejected before the cast. Any other object that is not an
        /// AdminCategory, including null, makes the cast or the field access throw, and the catch
        /// turns that into false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                return (obj != null && object.ReferenceEquals(obj.GetType(), System.Type.GetType("System.DBNull"))) ? false : this._category == ((AdminCategory)obj)._category;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// UnderDev has no case of its own and shares the default branch with ADMINCATEGORY_COUNT,
        /// so both show the UnderDev bitmap.
        /// </summary>
        public Bitmap GetImage()
        {
            switch (_category)
            {
                case ADMINCATEGORY.Design:
                    return Bitmaps.CmpAdmin.GetBmpDesign();
                case ADMINCATEGORY.User:
                    return Bitmaps.CmpAdmin.GetBmpUser();
                case ADMINCATEGORY.Backup:
                    return Bitmaps.CmpAdmin.GetBmpBackUp();
                case ADMINCATEGORY.Interface:
                    return Bitmaps.CmpAdmin.GetBmpInterface();
                case ADMINCATEGORY.Cameras:
                    return Bitmaps.CmpAdmin.GetBmpVideo();
                case ADMINCATEGORY.Purge:
                    return Bitmaps.CmpAdmin.GetBmpStorage();
                case ADMINCATEGORY.Miscellaneous:
                    return Bitmaps.CmpAdmin.GetBmpMiscellaneous();
                case ADMINCATEGORY.Traffic:
                    return Bitmaps.CmpAdmin.GetBmpTraffic();
                case ADMINCATEGORY.Tools:
                    return Bitmaps.CmpAdmin.GetBmpTools();

                case ADMINCATEGORY.ADMINCATEGORY_COUNT:
                default:
                    return Bitmaps.CmpAdmin.GetBmpUnderDev();
            }
        }

        /// <summary>
        /// Returns a new list of the ten real categories in enum order, Design first and UnderDev
        /// last, without ADMINCATEGORY_COUNT.
        /// </summary>
        public static List<AdminCategory> GetCollection()
        {
            List<AdminCategory> categoryColl = new List<AdminCategory>();
            for (ADMINCATEGORY category = ADMINCATEGORY.Design; category < ADMINCATEGORY.ADMINCATEGORY_COUNT; category++)
            {
                categoryColl.Add(new AdminCategory(category));
            }

            return categoryColl;
        }

        // Égalities et inégalités
        public static bool operator ==(AdminCategory a, AdminCategory b)
        {
            // The null checks use ReferenceEquals because == here would call this operator again.
            // Two nulls are equal, and one null is unequal to anything.
            if ((!object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null)))
                return false;
            if (object.ReferenceEquals(a, null) && !object.ReferenceEquals(b, null))
                return false;
            if (object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null))
                return true;
            return (a._category == b._category);
        }
        /// <summary>
        /// Mirrors ==: true when exactly one side is null, false when both are.
        /// </summary>
        public static bool operator !=(AdminCategory a, AdminCategory b)
        {
            if ((!object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null)))
                return true;
            if (object.ReferenceEquals(a, null) && !object.ReferenceEquals(b, null))
                return true;
            if (object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null))
                return false;
            return (a._category != b._category);
        }

        // Définition des catégories possibles
        // **************
        public static AdminCategory ALL()
        {
            // The string constructor's loop never matches the sentinel name, so this gives
            // ADMINCATEGORY_COUNT, the same value unknown text produces.
            return new AdminCategory(ADMINCATEGORY.ADMINCATEGORY_COUNT.ToString());
        }
        /// <summary>
        /// Each factory passes the enum's own name to the string constructor, so the lookup always
        /// matches and a fresh instance is returned.
        /// </summary>
        public static AdminCategory DESIGN()
        {
            return new AdminCategory(ADMINCATEGORY.Design.ToString());
        }
        public static AdminCategory USER()
        {
            return new AdminCategory(ADMINCATEGORY.User.ToString());
        }
        public static AdminCategory BACKUP()
        {
            return new AdminCategory(ADMINCATEGORY.Backup.ToString());
        }
        public static AdminCategory INTERFACE()
        {
            return new AdminCategory(ADMINCATEGORY.Interface.ToString());
        }
        public static AdminCategory CAMERAS()
        {
            return new AdminCategory(ADMINCATEGORY.Cameras.ToString());
        }
        public static AdminCategory PURGE()
        {
            return new AdminCategory(ADMINCATEGORY.Purge.ToString());
        }
        public static AdminCategory MISC()
        {
            return new AdminCategory(ADMINCATEGORY.Miscellaneous.ToString());
        }
        public static AdminCategory TRAFFIC()
        {
            return new AdminCategory(ADMINCATEGORY.Traffic.ToString());
        }
        public static AdminCategory TOOLS()
        {
            return new AdminCategory(ADMINCATEGORY.Tools.ToString());
        }

        public static AdminCategory UNDERDEV()
        {
            return new AdminCategory(ADMINCATEGORY.UnderDev.ToString());
        }



        /// <summary>
        /// Provides no schema; the XML form is only the bare category name written by WriteXml.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null; // this is always null
        }

        #region TRANSLATION

        /// <summary>
        /// Reverse of ToLanguageString: translates each real category with this instance's stored
        /// table and keeps the first whose label equals the text exactly. For example, if Backup
        /// translates to the given text, _category becomes Backup. With no match, or with any
        /// exception, it stays at the ADMINCATEGORY_COUNT value set up front.
        /// </summary>
        public void LoadFromLanguageString(string strTypeML)
        {
            this._category = ADMINCATEGORY.ADMINCATEGORY_COUNT;
            try
            {
                for (ADMINCATEGORY category = ADMINCATEGORY.Design; category < ADMINCATEGORY.ADMINCATEGORY_COUNT; category++)
                {
                    AdminCategory categoryToCompare = new AdminCategory(category.ToString());
                    if (categoryToCompare.ToLanguageString(this._languages) == strTypeML)
                    {
                        this._category = category;
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        #endregion



        // Fonction de Serialization/Deserialization.
        #region IXmlSerializable Members
        public void WriteXml(XmlWriter writer)
        {
            // write elements
            writer.WriteString(_category.ToString());
        }

        /// <summary>
        /// Reads the element's text and matches it ordinally against the real category names. Empty
        /// or unknown text leaves ADMINCATEGORY_COUNT, and that includes the "ADMINCATEGORY_COUNT"
        /// text WriteXml emits for the sentinel, so the sentinel survives a round trip.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            bool categoryFound = false;
            string category = reader.ReadString();
            if (category != "")
                for (ADMINCATEGORY admincat = ADMINCATEGORY.Design; admincat < ADMINCATEGORY.ADMINCATEGORY_COUNT; admincat++)
                {
                    if (string.Compare(category, admincat.ToString(), StringComparison.Ordinal) == 0)
                    {
                        this._category = admincat;
                        categoryFound = true;
                    }
                }
            if (!categoryFound)
            {
                this._category = ADMINCATEGORY.ADMINCATEGORY_COUNT;
            }
            // Consumes the closing tag so the reader sits after this element when control returns
            // to the caller.
            reader.ReadEndElement();
        }

        #endregion
    }
}
