namespace Ralvero.Core.Controls.Bitmaps.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée pour la recherche de chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CtrlMeasure {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CtrlMeasure() {
        }
        
        /// <summary>
        ///   Retourne l'instance de ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralvero.Core.Controls.Bitmaps.Resources.CtrlMeasure", typeof(CtrlMeasure).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap AddBookmark_disabled {
            get {
                object obj = ResourceManager.GetObject("AddBookmark_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AddBookmark_norm {
            get {
                object obj = ResourceManager.GetObject("AddBookmark_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AddBookmark_over {
            get {
                object obj = ResourceManager.GetObject("AddBookmark_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AddMeasBlock_disabled {
            get {
                object obj = ResourceManager.GetObject("AddMeasBlock_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AddMeasBlock_norm {
            get {
                object obj = ResourceManager.GetObject("AddMeasBlock_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AddMeasBlock_over {
            get {
                object obj = ResourceManager.GetObject("AddMeasBlock_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Apply_disabled {
            get {
                object obj = ResourceManager.GetObject("Apply_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Apply_norm {
            get {
                object obj = ResourceManager.GetObject("Apply_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Apply_over {
            get {
                object obj = ResourceManager.GetObject("Apply_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AreaType_disabled {
            get {
                object obj = ResourceManager.GetObject("AreaType_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AreaType_norm {
            get {
                object obj = ResourceManager.GetObject("AreaType_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AreaType_over {
            get {
                object obj = ResourceManager.GetObject("AreaType_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bookmark_disabled {
            get {
                object obj = ResourceManager.GetObject("Bookmark_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bookmark_norm {
            get {
                object obj = ResourceManager.GetObject("Bookmark_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bookmark_over {
            get {
                object obj = ResourceManager.GetObject("Bookmark_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BookmarkList_disabled {
            get {
                object obj = ResourceManager.GetObject("BookmarkList_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BookmarkList_norm {
            get {
                object obj = ResourceManager.GetObject("BookmarkList_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BookmarkList_over {
            get {
                object obj = ResourceManager.GetObject("BookmarkList_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BookmarkSetting_disabled {
            get {
                object obj = ResourceManager.GetObject("BookmarkSetting_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BookmarkSetting_norm {
            get {
                object obj = ResourceManager.GetObject("BookmarkSetting_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BookmarkSetting_over {
            get {
                object obj = ResourceManager.GetObject("BookmarkSetting_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Camera_disabled {
            get {
                object obj = ResourceManager.GetObject("Camera_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Camera_norm {
            get {
                object obj = ResourceManager.GetObject("Camera_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Camera_over {
            get {
                object obj = ResourceManager.GetObject("Camera_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CancelRefresh_disabled {
            get {
                object obj = ResourceManager.GetObject("CancelRefresh_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CancelRefresh_norm {
            get {
                object obj = ResourceManager.GetObject("CancelRefresh_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CancelRefresh_over {
            get {
                object obj = ResourceManager.GetObject("CancelRefresh_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Cmp_MapMeasure_disabled {
            get {
                object obj = ResourceManager.GetObject("Cmp_MapMeasure_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Cmp_MapMeasure_norm {
            get {
                object obj = ResourceManager.GetObject("Cmp_MapMeasure_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Cmp_MapMeasure_over {
            get {
                object obj = ResourceManager.GetObject("Cmp_MapMeasure_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Cmp_Measure_disabled {
            get {
                object obj = ResourceManager.GetObject("Cmp_Measure_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Cmp_Measure_norm {
            get {
                object obj = ResourceManager.GetObject("Cmp_Measure_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Cmp_Measure_over {
            get {
                object obj = ResourceManager.GetObject("Cmp_Measure_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Collapse_disabled {
            get {
                object obj = ResourceManager.GetObject("Collapse_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Collapse_norm {
            get {
                object obj = ResourceManager.GetObject("Collapse_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Collapse_over {
            get {
                object obj = ResourceManager.GetObject("Collapse_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DelBlock_disabled {
            get {
                object obj = ResourceManager.GetObject("DelBlock_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DelBlock_norm {
            get {
                object obj = ResourceManager.GetObject("DelBlock_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DelBlock_over {
            get {
                object obj = ResourceManager.GetObject("DelBlock_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Delete_disabled {
            get {
                object obj = ResourceManager.GetObject("Delete_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Delete_norm {
            get {
                object obj = ResourceManager.GetObject("Delete_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Delete_over {
            get {
                object obj = ResourceManager.GetObject("Delete_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Expand_disabled {
            get {
                object obj = ResourceManager.GetObject("Expand_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Expand_norm {
            get {
                object obj = ResourceManager.GetObject("Expand_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Expand_over {
            get {
                object obj = ResourceManager.GetObject("Expand_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Export_disabled {
            get {
                object obj = ResourceManager.GetObject("Export_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Export_norm {
            get {
                object obj = ResourceManager.GetObject("Export_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Export_over {
            get {
                object obj = ResourceManager.GetObject("Export_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExportMeasure_disabled {
            get {
                object obj = ResourceManager.GetObject("ExportMeasure_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExportMeasure_norm {
            get {
                object obj = ResourceManager.GetObject("ExportMeasure_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExportMeasure_over {
            get {
                object obj = ResourceManager.GetObject("ExportMeasure_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Filter_disabled {
            get {
                object obj = ResourceManager.GetObject("Filter_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Filter_norm {
            get {
                object obj = ResourceManager.GetObject("Filter_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Filter_over {
            get {
                object obj = ResourceManager.GetObject("Filter_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FullStackedAreaType_disabled {
            get {
                object obj = ResourceManager.GetObject("FullStackedAreaType_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FullStackedAreaType_norm {
            get {
                object obj = ResourceManager.GetObject("FullStackedAreaType_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FullStackedAreaType_over {
            get {
                object obj = ResourceManager.GetObject("FullStackedAreaType_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FullStackedLineType_disabled {
            get {
                object obj = ResourceManager.GetObject("FullStackedLineType_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FullStackedLineType_norm {
            get {
                object obj = ResourceManager.GetObject("FullStackedLineType_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FullStackedLineType_over {
            get {
                object obj = ResourceManager.GetObject("FullStackedLineType_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Lane_disabled {
            get {
                object obj = ResourceManager.GetObject("Lane_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Lane_norm {
            get {
                object obj = ResourceManager.GetObject("Lane_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Lane_over {
            get {
                object obj = ResourceManager.GetObject("Lane_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LineType_disabled {
            get {
                object obj = ResourceManager.GetObject("LineType_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LineType_norm {
            get {
                object obj = ResourceManager.GetObject("LineType_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LineType_over {
            get {
                object obj = ResourceManager.GetObject("LineType_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MeasureType_disabled {
            get {
                object obj = ResourceManager.GetObject("MeasureType_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MeasureType_norm {
            get {
                object obj = ResourceManager.GetObject("MeasureType_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MeasureType_over {
            get {
                object obj = ResourceManager.GetObject("MeasureType_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Print_disabled {
            get {
                object obj = ResourceManager.GetObject("Print_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Print_norm {
            get {
                object obj = ResourceManager.GetObject("Print_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Print_over {
            get {
                object obj = ResourceManager.GetObject("Print_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Refresh_disabled {
            get {
                object obj = ResourceManager.GetObject("Refresh_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Refresh_norm {
            get {
                object obj = ResourceManager.GetObject("Refresh_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Refresh_over {
            get {
                object obj = ResourceManager.GetObject("Refresh_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RefreshFilter_disabled {
            get {
                object obj = ResourceManager.GetObject("RefreshFilter_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RefreshFilter_norm {
            get {
                object obj = ResourceManager.GetObject("RefreshFilter_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RefreshFilter_over {
            get {
                object obj = ResourceManager.GetObject("RefreshFilter_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RefreshMeasure_disabled {
            get {
                object obj = ResourceManager.GetObject("RefreshMeasure_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RefreshMeasure_norm {
            get {
                object obj = ResourceManager.GetObject("RefreshMeasure_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RefreshMeasure_over {
            get {
                object obj = ResourceManager.GetObject("RefreshMeasure_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetBookmark_disabled {
            get {
                object obj = ResourceManager.GetObject("SetBookmark_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetBookmark_norm {
            get {
                object obj = ResourceManager.GetObject("SetBookmark_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetBookmark_over {
            get {
                object obj = ResourceManager.GetObject("SetBookmark_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetFilter_disabled {
            get {
                object obj = ResourceManager.GetObject("SetFilter_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetFilter_norm {
            get {
                object obj = ResourceManager.GetObject("SetFilter_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetFilter_over {
            get {
                object obj = ResourceManager.GetObject("SetFilter_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StackedAreaType_disabled {
            get {
                object obj = ResourceManager.GetObject("StackedAreaType_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StackedAreaType_norm {
            get {
                object obj = ResourceManager.GetObject("StackedAreaType_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StackedAreaType_over {
            get {
                object obj = ResourceManager.GetObject("StackedAreaType_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StackedLineType_disabled {
            get {
                object obj = ResourceManager.GetObject("StackedLineType_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StackedLineType_norm {
            get {
                object obj = ResourceManager.GetObject("StackedLineType_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StackedLineType_over {
            get {
                object obj = ResourceManager.GetObject("StackedLineType_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SwitchLayout_disabled {
            get {
                object obj = ResourceManager.GetObject("SwitchLayout_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SwitchLayout_norm {
            get {
                object obj = ResourceManager.GetObject("SwitchLayout_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SwitchLayout_over {
            get {
                object obj = ResourceManager.GetObject("SwitchLayout_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
