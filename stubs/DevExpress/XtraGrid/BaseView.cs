// Stand-in for DevExpress.XtraGrid.Views.Base, written for this project: the data side shared by the grid
// and card views - row handles over the filtered/sorted rows, cell values (bound and unbound), display
// text, sorting, "[F] Like '%x%' OR ..." filters, focus, selection, in-place editors and row validation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Grid;
using CollectionChangeAction = DevExpress.Data.CollectionChangeAction;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public enum ScrollVisibility { Never, Always, Auto }

    public class ColumnViewOptionsBehavior
    {
        public bool AutoPopulateColumns { get; set; } = true;
        public DefaultBoolean AllowAddRows { get; set; }
        public bool Editable { get; set; } = true;
        public ScrollVisibility ScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public bool AllowExpandCollapse { get; set; } = true;
    }

    public class ColumnViewOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public DefaultBoolean AllowMergedGrouping { get; set; }
        public bool AllowQuickHideColumns { get; set; } = true;
    }

    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public class ColumnViewOptionsView
    {
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
    }

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        /// <summary>The row object (list item).</summary>
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2, object rowObject1, object rowObject2, ColumnSortOrder sortOrder)
        {
            Column = column;
            Value1 = value1;
            Value2 = value2;
            RowObject1 = rowObject1;
            RowObject2 = rowObject2;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public object RowObject1 { get; }
        public object RowObject2 { get; }
        public ColumnSortOrder SortOrder { get; }
        /// <summary>Comparison for ascending order (the view inverts it when descending).</summary>
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string displayText)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
            DisplayText = displayText;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(GridColumn column) { Column = column; }

        public GridColumn Column { get; }
    }

    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }
        public object Row { get; }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) : base(rowHandle, row) { }

        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(string errorText, object row)
        {
            ErrorText = errorText;
            Row = row;
        }

        public string ErrorText { get; set; }
        public object Row { get; }
        public string WindowCaption { get; set; } = "Error";
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }

    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, int rowHandle, GridColumn column, object cellValue, string displayText,
            Rectangle bounds, AppearanceObject appearance, object cell)
        {
            Cache = cache;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
            Bounds = bounds;
            Appearance = appearance;
            Cell = cell;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        /// <summary>Text drawn in the cell (may be changed by the handler).</summary>
        public string DisplayText { get; set; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        /// <summary>The cell's view info (a GridCellInfo in a grid view).</summary>
        public object Cell { get; }
        /// <summary>Set to skip the default drawing of the cell content.</summary>
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CellToolTipInfo
    {
        public CellToolTipInfo(int rowHandle, GridColumn column, object cellObject)
        {
            RowHandle = rowHandle;
            Column = column;
            CellObject = cellObject;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellObject { get; }

        public override bool Equals(object obj)
            => obj is CellToolTipInfo o && o.RowHandle == RowHandle && o.Column == Column && Equals(o.CellObject, CellObject);

        public override int GetHashCode() => RowHandle ^ (Column?.GetHashCode() ?? 0);
    }

    /// <summary>What a grid tooltip is shown for (Object: the column of a header, or a cell object).</summary>
    public class GridToolTipInfo
    {
        public GridToolTipInfo(object obj) { Object = obj; }

        public object Object { get; }

        public override bool Equals(object obj) => obj is GridToolTipInfo o && Equals(o.Object, Object);

        public override int GetHashCode() => Object?.GetHashCode() ?? 0;
    }

    public abstract class BaseViewInfo
    {
        protected BaseViewInfo(BaseView view) { View = view; }

        public BaseView View { get; }
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _grid;

        public GridControl GridControl
        {
            get => _grid;
            set
            {
                if (_grid == value)
                    return;
                _grid = value;
                value?.ViewCollection.Add(this);
            }
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public BorderStyles BorderStyle { get; set; }

        /// <summary>
        /// The body is empty in this stub, so a view that does not override it repaints nothing;
        /// DevExpress's BaseView repaints the view here.
        /// </summary>
        public virtual void Invalidate() { }

        public virtual void Refresh() => Invalidate();

        public virtual void LayoutChanged() => Invalidate();

        public abstract BaseViewInfo GetViewInfo();

        /// <summary>Scroll bars of the view (the stand-in's surfaces keep their own bars).</summary>
        protected virtual ScrollInfo CreateScrollInfo() => new ScrollInfo(this);

        internal abstract void AttachSurface();
        internal abstract void DetachSurface();
        internal abstract void OnDataSourceChanged();
        internal abstract void RefreshDataCore(bool resetValues);
        internal abstract void OnListChanged(ListChangedEventArgs e);
        internal virtual void OnGridLeave() { }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() => LayoutChanged();
    }

    /// <summary>A view of rows with columns: everything both the grid and the card view share.</summary>
    public abstract class ColumnView : BaseView
    {
        private sealed class RefComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            public int GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
        }

        private sealed class FilterClause
        {
            public bool Or;
            public string Field;
            public Regex Pattern;
        }

        private static readonly Regex FilterRegex = new Regex(
            @"(?:(?<op>AND|OR)\s+)?\[(?<f>[^\]]+)\]\s+(?<cmp>Like|=)\s+'(?<v>(?:[^']|'')*)'",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        private static readonly Dictionary<Type, PropertyDescriptorCollection> PropertyCache = new Dictionary<Type, PropertyDescriptorCollection>();

        private List<object> _rows = new List<object>();
        private object _focused;
        private GridColumn _focusedColumn;
        private readonly HashSet<object> _selected = new HashSet<object>(new RefComparer());
        private readonly Dictionary<object, Dictionary<GridColumn, object>> _unboundCache = new Dictionary<object, Dictionary<GridColumn, object>>(new RefComparer());
        private object _newRow;
        private int _pendingNewIndex = -1;
        private bool _inAddNew, _rowModified, _validatingRow, _posting;
        private int _lastRowCount;
        private string _filterString = "";
        private List<FilterClause> _filter;
        private BaseEdit _editor;
        private object _editRow;
        private GridColumn _editColumn;
        private RepositoryItemTextEdit _defaultItem;
        private ToolTip _errorTip;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior = CreateOptionsBehavior();
            OptionsView = CreateOptionsView();
            OptionsSelection = CreateOptionsSelection();
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public ColumnViewOptionsBehavior OptionsBehavior { get; }
        public ColumnViewOptionsView OptionsView { get; }
        public ColumnViewOptionsSelection OptionsSelection { get; }
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();

        protected virtual ColumnViewOptionsBehavior CreateOptionsBehavior() => new ColumnViewOptionsBehavior();
        protected virtual ColumnViewOptionsView CreateOptionsView() => new ColumnViewOptionsView();
        protected virtual ColumnViewOptionsSelection CreateOptionsSelection() => new ColumnViewOptionsSelection();

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event RowObjectEventHandler RowUpdated;
        public event InitNewRowEventHandler InitNewRow;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EventHandler RowCountChanged;
        public event EventHandler EndSorting;
        public event ColumnEventHandler ColumnWidthChanged;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseWheel;
        public event EventHandler DoubleClick;

        internal virtual GridColumn CreateColumn() => new GridColumn();

        #region rows and values

        /// <summary>Rows shown (filtered, sorted), without the new item row.</summary>
        internal List<object> Rows => _rows;

        internal object NewRow => _newRow;

        /// <summary>Number of rows shown, the new item row included.</summary>
        public int RowCount => _rows.Count + (_newRow != null ? 1 : 0);

        public int DataRowCount => _rows.Count;

        internal IList DataList => GridControl?.DataList;

        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Count || rowHandle == GridControl.NewItemRowHandle && _newRow != null;

        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;

        public object GetRow(int rowHandle)
        {
            if (rowHandle == GridControl.NewItemRowHandle)
                return _newRow;
            var rows = _rows;
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }

        public object GetFocusedRow() => _focused;

        /// <summary>Handle of the row object (by reference); works from any thread.</summary>
        public int FindRow(object row)
        {
            if (row == null)
                return GridControl.InvalidRowHandle;
            var rows = _rows;
            for (int i = 0; i < rows.Count; i++)
                if (ReferenceEquals(rows[i], row))
                    return i;
            return ReferenceEquals(row, _newRow) ? GridControl.NewItemRowHandle : GridControl.InvalidRowHandle;
        }

        /// <summary>Handle of the row at this index of the data source.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            if (dataSourceIndex == _pendingNewIndex)
                return GridControl.NewItemRowHandle;
            IList list = DataList;
            if (list == null || dataSourceIndex < 0 || dataSourceIndex >= list.Count)
                return GridControl.InvalidRowHandle;
            return FindRow(list[dataSourceIndex]);
        }

        /// <summary>Display position of a handle (the new item row comes last).</summary>
        internal int IndexOfHandle(int rowHandle)
            => rowHandle == GridControl.NewItemRowHandle ? (_newRow != null ? _rows.Count : -1) : (rowHandle >= 0 && rowHandle < _rows.Count ? rowHandle : -1);

        internal int HandleAt(int index) => index >= 0 && index < _rows.Count ? index
            : index == _rows.Count && _newRow != null ? GridControl.NewItemRowHandle : GridControl.InvalidRowHandle;

        internal Type GetFieldType(string fieldName)
        {
            Type itemType = GetItemType();
            var pd = itemType == null ? null : GetProperty(itemType, fieldName);
            return pd?.PropertyType ?? typeof(object);
        }

        private Type GetItemType()
        {
            IList list = DataList;
            if (list == null)
                return null;
            Type t = list.GetType();
            foreach (Type i in t.GetInterfaces())
                if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>))
                    return i.GetGenericArguments()[0];
            return list.Count > 0 && list[0] != null ? list[0].GetType() : null;
        }

        private static PropertyDescriptor GetProperty(Type type, string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            PropertyDescriptorCollection props;
            lock (PropertyCache)
            {
                if (!PropertyCache.TryGetValue(type, out props))
                    PropertyCache[type] = props = TypeDescriptor.GetProperties(type);
            }
            return props.Find(name, false);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) => GetCellValue(GetRow(rowHandle), column);

        internal object GetCellValue(object row, GridColumn column)
        {
            if (row == null || column == null)
                return null;
            if (column.IsUnbound)
            {
                if (_unboundCache.TryGetValue(row, out var values) && values.TryGetValue(column, out object cached))
                    return cached;
                // ListSourceRowIndex is always -1 in this stub and only Row identifies the record;
                // DevExpress passes the row's index in the data source, which handlers often use
                // to look up their data.
                var e = new CustomColumnDataEventArgs(column, -1, row, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                if (values == null)
                    _unboundCache[row] = values = new Dictionary<GridColumn, object>();
                values[column] = e.Value;
                return e.Value;
            }
            var pd = GetProperty(row.GetType(), column.FieldName);
            if (pd == null)
                return null;
            try { return pd.GetValue(row); }
            catch (Exception) { return null; }
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row != null && SetCellValueCore(row, column, value))
            {
                _rowModified = true;
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, GetCellValue(row, column)));
                InvalidateRow(rowHandle);
            }
        }

        private bool SetCellValueCore(object row, GridColumn column, object value)
        {
            if (column.IsUnbound)
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, -1, row, value, false));
                _unboundCache.Remove(row);
                return true;
            }
            var pd = GetProperty(row.GetType(), column.FieldName);
            if (pd == null || pd.IsReadOnly)
                return false;
            pd.SetValue(row, ConvertValue(value, pd.PropertyType));
            _unboundCache.Remove(row);
            return true;
        }

        private static object ConvertValue(object value, Type type)
        {
            if (value == null || value == DBNull.Value)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
                return value;
            try
            {
                if (target.IsEnum)
                    return value is string s ? Enum.Parse(target, s) : Enum.ToObject(target, Convert.ChangeType(value, Enum.GetUnderlyingType(target)));
                if (target == typeof(string))
                    return value.ToString();
                return Convert.ChangeType(value, target);
            }
            catch (Exception)
            {
                return value;
            }
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
            => GetDisplayText(rowHandle, column, GetRowCellValue(rowHandle, column));

        internal string GetDisplayText(int rowHandle, GridColumn column, object value)
        {
            string text;
            RepositoryItem item = column.ColumnEdit;
            if (value is Image)
                text = "";
            else if (column.DisplayFormat.FormatType != FormatType.None)
                text = column.DisplayFormat.GetDisplayText(value);
            else if (item != null && !(item is RepositoryItemPictureEdit))
                text = item.GetDisplayText(value);
            else
                text = value == null || value == DBNull.Value ? "" : value.ToString();
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(rowHandle, column, value, text);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText ?? "";
            }
            return text;
        }

        /// <summary>Editor settings used to show a cell (the column's ColumnEdit unless a view event changes it).</summary>
        internal virtual RepositoryItem GetDisplayItem(int rowHandle, GridColumn column) => column.ColumnEdit;

        /// <summary>Editor settings used to edit a cell.</summary>
        internal virtual RepositoryItem GetEditItem(int rowHandle, GridColumn column)
            => GetDisplayItem(rowHandle, column) ?? DefaultItem;

        internal RepositoryItemTextEdit DefaultItem => _defaultItem ?? (_defaultItem = new RepositoryItemTextEdit { BorderStyle = BorderStyles.NoBorder });

        #endregion

        #region refresh

        internal override void OnDataSourceChanged()
        {
            HideEditor();
            _newRow = null;
            _focused = null;
            _rowModified = false;
            _selected.Clear();
            RefreshRows(true, true);
        }

        internal override void RefreshDataCore(bool resetValues) => RefreshRows(resetValues, false);

        /// <summary>Re-reads the data source: filter, sort, keep focus and selection by row object.</summary>
        private void RefreshRows(bool resetValues, bool focusFirst)
        {
            IList list = DataList;
            if (resetValues)
                _unboundCache.Clear();
            var rows = new List<object>();
            if (list != null)
                foreach (object o in list)
                    if (o != null && !ReferenceEquals(o, _newRow) && PassesFilter(o))
                        rows.Add(o);
            if (SortInfo.Count > 0)
                rows = MergeSort(rows);
            int oldIndex = _focused == null ? -1 : _rows.FindIndex(r => ReferenceEquals(r, _focused));
            _rows = rows;
            var present = new HashSet<object>(rows, new RefComparer());
            if (_newRow != null)
                present.Add(_newRow);
            if (_focused != null && !present.Contains(_focused))
                _focused = rows.Count == 0 ? null : rows[Math.Min(Math.Max(oldIndex, 0), rows.Count - 1)];
            if (_focused == null && focusFirst && rows.Count > 0)
                _focused = rows[0];
            _selected.RemoveWhere(o => !present.Contains(o));
            OnRowsChanged();
            if (RowCount != _lastRowCount)
            {
                _lastRowCount = RowCount;
                RowCountChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The rows changed: surfaces rebuild their display.</summary>
        protected internal virtual void OnRowsChanged() => Invalidate();

        internal override void OnListChanged(ListChangedEventArgs e)
        {
            if (_inAddNew)
                return;
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                IList list = DataList;
                if (list != null && e.NewIndex >= 0 && e.NewIndex < list.Count)
                {
                    object row = list[e.NewIndex];
                    if (row != null)
                        _unboundCache.Remove(row);
                    InvalidateRow(FindRow(row));
                }
                return;
            }
            RefreshRows(true, false);
        }

        /// <summary>Re-reads the data (safe from any thread).</summary>
        public void RefreshData() => RunOnUI(() => RefreshRows(true, false));

        /// <summary>Re-reads and repaints one row (safe from any thread).</summary>
        public void RefreshRow(int rowHandle)
        {
            RunOnUI(() =>
            {
                object row = GetRow(rowHandle);
                if (row != null)
                    _unboundCache.Remove(row);
                InvalidateRow(rowHandle);
            });
        }

        /// <summary>
        /// The work is marshalled to the grid's thread in this stub; DevExpress views do no such
        /// marshalling and must be called on the UI thread.
        /// </summary>
        internal void RunOnUI(Action action)
        {
            if (GridControl != null)
                GridControl.RunOnUI(action);
            else
                action();
        }

        protected internal virtual void InvalidateRow(int rowHandle) => Invalidate();

        #endregion

        #region filter and sort

        /// <summary>
        /// Only "[Field] Like 'x'" and "[Field] = 'x'" clauses joined by AND or OR are understood
        /// in this stub; any other text is silently skipped. DevExpress parses the full criteria
        /// language, including other operators, parentheses and non-string values.
        /// </summary>
        public string ActiveFilterString
        {
            get => _filterString;
            set
            {
                _filterString = value ?? "";
                _filter = ParseFilter(_filterString);
                RefreshRows(false, false);
            }
        }

        private static List<FilterClause> ParseFilter(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            var clauses = new List<FilterClause>();
            foreach (Match m in FilterRegex.Matches(text))
            {
                string value = m.Groups["v"].Value.Replace("''", "'");
                bool like = m.Groups["cmp"].Value.Equals("like", StringComparison.OrdinalIgnoreCase);
                string pattern = like
                    ? "^" + Regex.Escape(value).Replace("%", ".*").Replace("_", ".") + "$"
                    : "^" + Regex.Escape(value) + "$";
                clauses.Add(new FilterClause
                {
                    Or = m.Groups["op"].Value.Equals("or", StringComparison.OrdinalIgnoreCase),
                    Field = m.Groups["f"].Value,
                    Pattern = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline),
                });
            }
            return clauses.Count > 0 ? clauses : null;
        }

        /// <summary>Clauses joined by AND bind tighter than OR, as in the criteria language.</summary>
        private bool PassesFilter(object row)
        {
            if (_filter == null)
                return true;
            bool any = false, group = true;
            for (int i = 0; i < _filter.Count; i++)
            {
                FilterClause c = _filter[i];
                if (i > 0 && c.Or)
                {
                    any |= group;
                    group = true;
                }
                if (group)
                    group = c.Pattern.IsMatch(GetFilterText(row, c.Field));
            }
            return any || group;
        }

        private string GetFilterText(object row, string field)
        {
            GridColumn column = Columns[field];
            if (column == null)
            {
                var pd = GetProperty(row.GetType(), field);
                return pd?.GetValue(row)?.ToString() ?? "";
            }
            object value = GetCellValue(row, column);
            if (column.FilterMode == ColumnFilterMode.DisplayText)
                return GetDisplayText(GridControl.InvalidRowHandle, column, value);
            return value?.ToString() ?? "";
        }

        /// <summary>Sorts by this column (a header click replaces the other sort columns).</summary>
        internal void SetColumnSortOrder(GridColumn column, ColumnSortOrder order, bool exclusive)
        {
            if (!Enum.IsDefined(typeof(ColumnSortOrder), order))
                throw new ArgumentOutOfRangeException(nameof(order));
            if (!exclusive && SortInfo.GetSortOrder(column) == order)
                return;
            if (exclusive)
                SortInfo.Clear();
            SortInfo.Set(column, order);
            RefreshRows(false, false);
            EndSorting?.Invoke(this, EventArgs.Empty);
        }

        public void ClearSorting()
        {
            SortInfo.Clear();
            RefreshRows(false, false);
            EndSorting?.Invoke(this, EventArgs.Empty);
        }

        private List<object> MergeSort(List<object> rows)
        {
            if (rows.Count < 2)
                return rows;
            int mid = rows.Count / 2;
            List<object> left = MergeSort(rows.GetRange(0, mid)), right = MergeSort(rows.GetRange(mid, rows.Count - mid));
            var result = new List<object>(rows.Count);
            int i = 0, j = 0;
            while (i < left.Count && j < right.Count)
                result.Add(CompareRows(left[i], right[j]) <= 0 ? left[i++] : right[j++]);
            while (i < left.Count)
                result.Add(left[i++]);
            while (j < right.Count)
                result.Add(right[j++]);
            return result;
        }

        private int CompareRows(object a, object b)
        {
            foreach (GridColumnSortInfo si in SortInfo)
            {
                GridColumn column = si.Column;
                object v1 = GetCellValue(a, column), v2 = GetCellValue(b, column);
                int result = 0;
                bool handled = false;
                if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
                {
                    var e = new CustomColumnSortEventArgs(column, v1, v2, a, b, si.SortOrder);
                    CustomColumnSort(this, e);
                    handled = e.Handled;
                    result = e.Result;
                }
                if (!handled)
                    result = column.SortMode == ColumnSortMode.DisplayText
                        ? string.Compare(GetDisplayText(GridControl.InvalidRowHandle, column, v1), GetDisplayText(GridControl.InvalidRowHandle, column, v2), StringComparison.CurrentCultureIgnoreCase)
                        : CompareValues(v1, v2);
                if (si.SortOrder == ColumnSortOrder.Descending)
                    result = -result;
                if (result != 0)
                    return result;
            }
            return 0;
        }

        private static int CompareValues(object v1, object v2)
        {
            if (v1 == null || v1 == DBNull.Value)
                return v2 == null || v2 == DBNull.Value ? 0 : -1;
            if (v2 == null || v2 == DBNull.Value)
                return 1;
            if (v1.GetType() == v2.GetType() && v1 is IComparable c)
            {
                try { return c.CompareTo(v2); }
                catch (ArgumentException) { }
            }
            return string.Compare(v1.ToString(), v2.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        internal void RaiseColumnWidthChanged(GridColumn column) => ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(column));

        #endregion

        #region columns

        public IEnumerable<GridColumn> VisibleColumns
            => Columns.Where(c => c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ThenBy(c => Columns.IndexOf(c)).ToList();

        internal int NextVisibleIndex() => Columns.Where(c => c.VisibleIndex >= 0).Select(c => c.VisibleIndex + 1).DefaultIfEmpty(0).Max();

        /// <summary>Columns were added, shown, hidden or resized.</summary>
        internal virtual void ColumnsLayoutChanged() => LayoutChanged();

        internal void ColumnDataChanged()
        {
            _unboundCache.Clear();
            ColumnsLayoutChanged();
        }

        #endregion

        #region focus and selection

        public int FocusedRowHandle
        {
            get => _focused == null ? GridControl.InvalidRowHandle : FindRow(_focused);
            set
            {
                object row = GetRow(value);
                if (row != null || value == GridControl.InvalidRowHandle)
                    SetFocusedRow(row);
            }
        }

        /// <summary>Never null while the view has visible columns.</summary>
        public GridColumn FocusedColumn
        {
            get => _focusedColumn != null && _focusedColumn.View == this ? _focusedColumn : VisibleColumns.FirstOrDefault();
            set
            {
                if (value == _focusedColumn)
                    return;
                CloseEditorCore();
                _focusedColumn = value;
                OnFocusChanged();
            }
        }

        /// <summary>Moves focus to row; false when the focused row may not be left (invalid).</summary>
        internal bool SetFocusedRow(object row)
        {
            if (ReferenceEquals(row, _focused))
                return true;
            if (!CanLeaveFocusedRow())
                return false;
            _focused = row;
            OnFocusChanged();
            return true;
        }

        internal void SetFocusedCell(object row, GridColumn column)
        {
            if (SetFocusedRow(row) && column != null && column != _focusedColumn)
            {
                CloseEditorCore();
                _focusedColumn = column;
                OnFocusChanged();
            }
        }

        /// <summary>The focused row or column changed: surfaces follow and repaint.</summary>
        protected internal virtual void OnFocusChanged() => Invalidate();

        public void FocusInvalidRow()
        {
            HideEditor();
            _focused = null;
            OnFocusChanged();
        }

        public void MoveLastVisible() => FocusedRowHandle = _rows.Count - 1;

        private bool MultiSelect => OptionsSelection.MultiSelect;

        public bool IsRowSelected(int rowHandle)
        {
            if (!MultiSelect)
                return rowHandle != GridControl.InvalidRowHandle && rowHandle == FocusedRowHandle;
            object row = GetRow(rowHandle);
            return row != null && _selected.Contains(row);
        }

        public int[] GetSelectedRows()
        {
            if (!MultiSelect)
            {
                int h = FocusedRowHandle;
                return h == GridControl.InvalidRowHandle ? new int[0] : new[] { h };
            }
            var list = new List<int>();
            for (int i = 0; i < _rows.Count; i++)
                if (_selected.Contains(_rows[i]))
                    list.Add(i);
            if (_newRow != null && _selected.Contains(_newRow))
                list.Add(GridControl.NewItemRowHandle);
            return list.ToArray();
        }

        public int SelectedRowsCount => GetSelectedRows().Length;

        public void SelectRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row == null)
                return;
            if (!MultiSelect)
            {
                SetFocusedRow(row);
                return;
            }
            if (_selected.Add(row))
            {
                InvalidateRow(rowHandle);
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Add, rowHandle));
            }
        }

        public void UnselectRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row != null && _selected.Remove(row))
            {
                InvalidateRow(rowHandle);
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Remove, rowHandle));
            }
        }

        public void ClearSelection()
        {
            if (_selected.Count == 0)
                return;
            _selected.Clear();
            Invalidate();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        /// <summary>Header check box: select every row, or none when all are selected.</summary>
        internal void ToggleSelectAll()
        {
            bool all = _rows.Count > 0 && _rows.All(r => _selected.Contains(r));
            if (all)
                _selected.Clear();
            else
                foreach (object r in _rows)
                    _selected.Add(r);
            Invalidate();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        internal void ToggleRowSelection(int rowHandle)
        {
            if (IsRowSelected(rowHandle))
                UnselectRow(rowHandle);
            else
                SelectRow(rowHandle);
        }

        /// <summary>A plain click selects only this row; with Ctrl it toggles it.</summary>
        internal void SelectByClick(int rowHandle, bool toggle)
        {
            if (!MultiSelect)
                return;
            if (toggle)
            {
                ToggleRowSelection(rowHandle);
                return;
            }
            object row = GetRow(rowHandle);
            if (row == null || _selected.Count == 1 && _selected.Contains(row))
                return;
            _selected.Clear();
            _selected.Add(row);
            Invalidate();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, rowHandle));
        }

        #endregion

        #region new rows and deleting

        public void AddNewRow()
        {
            IList list = DataList;
            if (list == null || !CanLeaveFocusedRow())
                return;
            object row;
            _pendingNewIndex = list.Count;
            _inAddNew = true;
            try
            {
                if (list is IBindingList bl && bl.AllowNew)
                    row = bl.AddNew();
                else
                {
                    Type t = GetItemType();
                    if (t == null)
                        return;
                    row = Activator.CreateInstance(t);
                    list.Add(row);
                }
            }
            finally
            {
                _inAddNew = false;
                _pendingNewIndex = -1;
            }
            _newRow = row;
            _focused = row;
            RefreshRows(false, false);
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(GridControl.NewItemRowHandle));
            OnFocusChanged();
        }

        private void CommitNewRow()
        {
            object row = _newRow;
            IList list = DataList;
            _newRow = null;
            if (list is ICancelAddNew cancel)
            {
                int index = IndexInList(list, row);
                if (index >= 0)
                    cancel.EndNew(index);
            }
            RefreshRows(false, false);
        }

        public void CancelNewRow()
        {
            object row = _newRow;
            if (row == null)
                return;
            HideEditor();
            _newRow = null;
            _rowModified = false;
            IList list = DataList;
            int index = IndexInList(list, row);
            if (index >= 0)
            {
                if (list is ICancelAddNew cancel)
                    cancel.CancelNew(index);
                if (IndexInList(list, row) >= 0)
                    list.Remove(row);
            }
            if (ReferenceEquals(_focused, row))
                _focused = null;
            RefreshRows(true, false);
        }

        private static int IndexInList(IList list, object row)
        {
            if (list == null)
                return -1;
            for (int i = 0; i < list.Count; i++)
                if (ReferenceEquals(list[i], row))
                    return i;
            return -1;
        }

        /// <summary>Removes the row's object from the data source.</summary>
        public void DeleteRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row == null)
                return;
            if (ReferenceEquals(row, _newRow))
            {
                CancelNewRow();
                return;
            }
            if (ReferenceEquals(row, _editRow))
                HideEditor();
            if (ReferenceEquals(row, _focused))
                _rowModified = false;
            IList list = DataList;
            if (list != null && IndexInList(list, row) >= 0)
                list.Remove(row);
            RefreshRows(true, false);
        }

        /// <summary>Validates the focused row if it was changed (ValidateRow); false keeps focus on it.</summary>
        internal bool CanLeaveFocusedRow()
        {
            if (_validatingRow)
                return false;
            if (!CloseEditorCore())
                return false;
            object row = _focused;
            if (row == null || !_rowModified && !ReferenceEquals(row, _newRow))
            {
                _rowModified = false;
                return true;
            }
            _validatingRow = true;
            try
            {
                var e = new ValidateRowEventArgs(FindRow(row), row);
                ValidateRow?.Invoke(this, e);
                if (!e.Valid)
                {
                    var ie = new InvalidRowExceptionEventArgs(e.ErrorText, row);
                    InvalidRowException?.Invoke(this, ie);
                    if (ie.ExceptionMode == ExceptionMode.Ignore)
                    {
                        if (ReferenceEquals(row, _newRow))
                            CancelNewRow();
                        _rowModified = false;
                        return true;
                    }
                    // A single OK message box is shown in this stub and focus stays on the row;
                    // DevExpress's default message asks whether to correct the value and discards
                    // the row's changes when the user declines.
                    if (ie.ExceptionMode == ExceptionMode.DisplayError)
                        MessageBox.Show(ie.ErrorText ?? "Invalid row", ie.WindowCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                _rowModified = false;
                if (ReferenceEquals(row, _newRow))
                    CommitNewRow();
                RowUpdated?.Invoke(this, new RowObjectEventArgs(FindRow(row), row));
                return true;
            }
            finally
            {
                _validatingRow = false;
            }
        }

        internal override void OnGridLeave()
        {
            if (GridControl != null && !GridControl.ContainsFocus)
                CanLeaveFocusedRow();
        }

        #endregion

        #region editing

        public BaseEdit ActiveEditor => _editor;

        public bool IsEditing => _editor != null;

        public bool IsEditorFocused => _editor != null && _editor.ContainsFocus;

        /// <summary>Where the editor of a cell goes (GridControl coordinates; empty if not shown).</summary>
        internal abstract Rectangle GetCellEditorBounds(int rowHandle, GridColumn column);

        internal virtual void MakeCellVisible(int rowHandle, GridColumn column) { }

        /// <summary>Opens the in-place editor of the focused cell.</summary>
        public void ShowEditor()
        {
            if (_editor != null || GridControl == null)
                return;
            int handle = FocusedRowHandle;
            GridColumn column = FocusedColumn;
            object row = GetRow(handle);
            if (row == null || column == null || !OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit)
                return;
            var ce = new CancelEventArgs();
            ShowingEditor?.Invoke(this, ce);
            if (ce.Cancel)
                return;
            RepositoryItem item = GetEditItem(handle, column);
            MakeCellVisible(handle, column);
            Rectangle bounds = GetCellEditorBounds(handle, column);
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            BaseEdit editor = item.CreateEditor();
            editor.EditValue = GetCellValue(row, column);
            editor.Bounds = bounds;
            _editor = editor;
            _editRow = row;
            _editColumn = column;
            GridControl.Controls.Add(editor);
            editor.BringToFront();
            editor.KeyDown += Editor_KeyDown;
            editor.Validating += Editor_Validating;
            editor.Leave += Editor_Leave;
            if (editor is ComboBoxEdit)
                editor.EditValueChanged += (s, e) => { if (_editor == s) PostEditor(); };
            editor.Focus();
            (editor as TextEdit)?.SelectAll();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Saves the editor's value (if valid) and closes it.</summary>
        public void CloseEditor() => CloseEditorCore();

        internal bool CloseEditorCore()
        {
            if (_editor == null)
                return true;
            if (!PostEditor())
                return false;
            RemoveEditor();
            return true;
        }

        /// <summary>Closes the editor without saving.</summary>
        public void HideEditor() => RemoveEditor();

        /// <summary>Validates the editor value (mask, ValidatingEditor) and writes it to the row.</summary>
        public bool PostEditor()
        {
            BaseEdit editor = _editor;
            if (editor == null || _posting)
                return true;
            _posting = true;
            try
            {
                bool valid = editor.DoValidate();
                var args = new BaseContainerValidateEditorEventArgs(editor.EditValue) { Valid = valid, ErrorText = valid ? null : editor.ErrorText };
                ValidatingEditor?.Invoke(this, args);
                if (!args.Valid)
                {
                    ShowEditorError(editor, string.IsNullOrEmpty(args.ErrorText) ? "Invalid value" : args.ErrorText);
                    return false;
                }
                editor.ErrorText = "";
                object row = _editRow;
                GridColumn column = _editColumn;
                object old = GetCellValue(row, column);
                object value = args.Value;
                if (!SameValue(old, value) && SetCellValueCore(row, column, value))
                {
                    _rowModified = true;
                    CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(FindRow(row), column, GetCellValue(row, column)));
                    InvalidateRow(FindRow(row));
                }
                return true;
            }
            finally
            {
                _posting = false;
            }
        }

        private static bool SameValue(object old, object value)
        {
            if ((old == null || "".Equals(old)) && (value == null || "".Equals(value)))
                return true;
            if (old == null || value == null)
                return false;
            return Equals(old, ConvertValue(value, old.GetType()));
        }

        private void ShowEditorError(BaseEdit editor, string text)
        {
            editor.ErrorText = text;
            if (_errorTip == null)
                _errorTip = new ToolTip();
            _errorTip.Show(text, editor, 0, editor.Height, 3000);
        }

        private void RemoveEditor()
        {
            BaseEdit editor = _editor;
            if (editor == null)
                return;
            _editor = null;
            _editRow = null;
            _editColumn = null;
            editor.KeyDown -= Editor_KeyDown;
            editor.Validating -= Editor_Validating;
            editor.Leave -= Editor_Leave;
            // Focus goes back to the grid first, so removing the editor does not move it out of the
            // grid (which would validate the row).
            if (editor.ContainsFocus)
                FocusSurface();
            _errorTip?.Hide(editor);
            editor.Parent?.Controls.Remove(editor);
            if (GridControl != null && GridControl.IsHandleCreated)
                GridControl.BeginInvoke((Action)editor.Dispose);
            else
                editor.Dispose();
            Invalidate();
        }

        /// <summary>The control that draws the view inside its GridControl (made by CreateSurface).</summary>
        internal Control Surface { get; private set; }

        internal abstract Control CreateSurface();

        internal override void AttachSurface()
        {
            if (Surface != null || GridControl == null)
                return;
            Surface = CreateSurface();
            Surface.Dock = DockStyle.Fill;
            GridControl.Controls.Add(Surface);
            Surface.SendToBack();
        }

        internal override void DetachSurface()
        {
            if (Surface == null)
                return;
            HideEditor();
            Surface.Parent?.Controls.Remove(Surface);
            Surface.Dispose();
            Surface = null;
        }

        internal void FocusSurface()
        {
            if (Surface != null)
                Surface.Focus();
            else
                GridControl?.Focus();
        }

        public override void Invalidate() => Surface?.Invalidate();

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender != _editor)
                return;
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                CloseEditorCore();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                HideEditor();
            }
        }

        private void Editor_Validating(object sender, CancelEventArgs e)
        {
            if (sender == _editor && !PostEditor())
                e.Cancel = true;
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            if (sender != _editor || GridControl == null || !GridControl.IsHandleCreated)
                return;
            // Focus that left the form (a drop-down of the editor) keeps the editor open.
            GridControl.BeginInvoke((Action)(() =>
            {
                if (_editor == sender && !_editor.IsDisposed && !_editor.ContainsFocus && GridControl.FindForm()?.ContainsFocus != false)
                    CloseEditorCore();
            }));
        }

        #endregion

        #region events raised by the surfaces

        internal DXMouseEventArgs RaiseMouseDown(MouseEventArgs e) => Raise(MouseDown, e);
        internal DXMouseEventArgs RaiseMouseUp(MouseEventArgs e) => Raise(MouseUp, e);
        internal DXMouseEventArgs RaiseMouseMove(MouseEventArgs e) => Raise(MouseMove, e);
        internal DXMouseEventArgs RaiseMouseWheel(MouseEventArgs e) => Raise(MouseWheel, e);
        internal void RaiseDoubleClick(MouseEventArgs e) => DoubleClick?.Invoke(this, DXMouseEventArgs.GetMouseArgs(e));

        private DXMouseEventArgs Raise(MouseEventHandler handler, MouseEventArgs e)
        {
            DXMouseEventArgs args = DXMouseEventArgs.GetMouseArgs(e);
            handler?.Invoke(this, args);
            return args;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                HideEditor();
                DetachSurface();
                _errorTip?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
