// Stand-in for DevExpress.Data (sort order, unbound column types, selection events), written for this project.
using System;

namespace DevExpress.Data
{
    /// <summary>Persisted as int in user settings: keep the numbers.</summary>
    public enum ColumnSortOrder { None = 0, Ascending = 1, Descending = 2 }

    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public enum CollectionChangeAction { Add, Remove, Refresh }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, int.MinValue) { }

        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; }

        /// <summary>Row whose selection changed; negative for a change of the whole selection (header check box).</summary>
        public int ControllerRow { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Utils
{
    public enum EasingMode { EaseIn, EaseOut, EaseInOut }
}

namespace DevExpress.Data.ExpressionEditor
{
    // Imported by the project but nothing in it is used.
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.Export
{
    // Imported by the project but nothing in it is used.
    internal static class NamespacePlaceholder { }
}
