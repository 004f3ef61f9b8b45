// Stand-in for DevExpress.XtraGrid.Columns, written for this project: columns bound to a field of the
// row objects by FieldName (or unbound, filled by the view's CustomUnboundColumnData event).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private readonly GridColumn _owner;
        private bool _allowEdit = true, _readOnly, _showCaption = true;

        internal OptionsColumn(GridColumn owner) { _owner = owner; }

        public bool AllowEdit { get => _allowEdit; set { _allowEdit = value; _owner.Changed(); } }
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; _owner.Changed(); } }
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool ShowCaption { get => _showCaption; set { _showCaption = value; _owner.Changed(); } }
        public bool TabStop { get; set; } = true;
    }

    public class GridColumn : Component
    {
        private string _fieldName = "", _caption;
        private int _visibleIndex = -1, _width = 75, _minWidth = 20;
        private RepositoryItem _columnEdit;
        private UnboundColumnType _unboundType = UnboundColumnType.Bound;
        private ShowButtonModeEnum _showButtonMode;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
            AppearanceCell.Changed += (s, e) => Changed();
        }

        /// <summary>The view the column belongs to (set when added to its Columns).</summary>
        public ColumnView View { get; internal set; }

        public string Name { get; set; }

        public string FieldName
        {
            get => _fieldName;
            set { _fieldName = value ?? ""; View?.ColumnDataChanged(); }
        }

        public string Caption
        {
            // An unset caption reads back as the FieldName unchanged, so headers in this stub show
            // the raw field name. The library's headers instead show a caption built from the
            // field name, split into separate words at capital letters.
            get => _caption ?? _fieldName;
            set { _caption = value; Changed(); }
        }

        public string ToolTip { get; set; }

        public bool Visible
        {
            get => _visibleIndex >= 0;
            set
            {
                if (value == Visible)
                    return;
                _visibleIndex = value ? (View?.NextVisibleIndex() ?? 0) : -1;
                View?.ColumnsLayoutChanged();
            }
        }

        public int VisibleIndex
        {
            get => _visibleIndex;
            set { _visibleIndex = value < 0 ? -1 : value; View?.ColumnsLayoutChanged(); }
        }

        public int Width
        {
            get => _width;
            set { _width = Math.Max(value, 1); View?.ColumnsLayoutChanged(); }
        }

        internal void SetWidthFromUser(int width) => _width = Math.Max(width, 1);

        public int MinWidth
        {
            get => _minWidth;
            set { _minWidth = value; View?.ColumnsLayoutChanged(); }
        }

        public RepositoryItem ColumnEdit
        {
            get => _columnEdit;
            set { _columnEdit = value; View?.ColumnsLayoutChanged(); }
        }

        public UnboundColumnType UnboundType
        {
            get => _unboundType;
            set { _unboundType = value; View?.ColumnDataChanged(); }
        }

        public bool IsUnbound => _unboundType != UnboundColumnType.Bound;

        /// <summary>Type of the column's values: the unbound type or the bound property's type.</summary>
        public Type ColumnType
        {
            get
            {
                switch (_unboundType)
                {
                    case UnboundColumnType.String: return typeof(string);
                    case UnboundColumnType.Integer: return typeof(int);
                    case UnboundColumnType.Decimal: return typeof(decimal);
                    case UnboundColumnType.DateTime: return typeof(DateTime);
                    case UnboundColumnType.Boolean: return typeof(bool);
                    case UnboundColumnType.Object: return typeof(object);
                }
                return View?.GetFieldType(_fieldName) ?? typeof(object);
            }
        }

        public ColumnSortOrder SortOrder
        {
            get => View?.SortInfo.GetSortOrder(this) ?? ColumnSortOrder.None;
            set => View?.SetColumnSortOrder(this, value, false);
        }

        public ColumnSortMode SortMode { get; set; }
        public ColumnFilterMode FilterMode { get; set; }

        public ShowButtonModeEnum ShowButtonMode
        {
            get => _showButtonMode;
            set { _showButtonMode = value; Changed(); }
        }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        internal void Changed() => View?.ColumnsLayoutChanged();

        public override string ToString() => Caption;
    }

    /// <summary>A column of a LayoutView; its LayoutViewField places it in the card.</summary>
    public class LayoutViewColumn : GridColumn
    {
        private LayoutViewField _field;

        public LayoutViewField LayoutViewField
        {
            get => _field;
            set { _field = value; Changed(); }
        }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> _columns = new List<GridColumn>();
        private readonly ColumnView _view;

        internal GridColumnCollection(ColumnView view) { _view = view; }

        public int Count => _columns.Count;

        public GridColumn this[int index] => _columns[index];

        /// <summary>The column with this FieldName (null if none).</summary>
        public GridColumn this[string fieldName] => _columns.FirstOrDefault(c => c.FieldName == fieldName);

        /// <summary>Adds a new (hidden) column for the field.</summary>
        public GridColumn AddField(string fieldName)
        {
            var column = _view.CreateColumn();
            column.FieldName = fieldName;
            Add(column);
            return column;
        }

        public void Add(GridColumn column)
        {
            if (_columns.Contains(column))
                return;
            _columns.Add(column);
            column.View = _view;
            _view.ColumnsLayoutChanged();
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var c in columns)
                Add(c);
        }

        public int IndexOf(GridColumn column) => _columns.IndexOf(column);

        public IEnumerator<GridColumn> GetEnumerator() => _columns.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; internal set; }
    }

    /// <summary>The sorted columns, first one sorted first.</summary>
    public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
    {
        private readonly List<GridColumnSortInfo> _items = new List<GridColumnSortInfo>();

        public int Count => _items.Count;

        public GridColumnSortInfo this[int index] => _items[index];

        internal ColumnSortOrder GetSortOrder(GridColumn column)
            => _items.FirstOrDefault(i => i.Column == column)?.SortOrder ?? ColumnSortOrder.None;

        internal void Set(GridColumn column, ColumnSortOrder order)
        {
            var item = _items.FirstOrDefault(i => i.Column == column);
            if (order == ColumnSortOrder.None)
            {
                if (item != null)
                    _items.Remove(item);
            }
            else if (item != null)
                item.SortOrder = order;
            else
                _items.Add(new GridColumnSortInfo(column, order));
        }

        internal void Clear() => _items.Clear();

        public IEnumerator<GridColumnSortInfo> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
