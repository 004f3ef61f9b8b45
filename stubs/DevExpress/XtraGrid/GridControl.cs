// Stand-in for DevExpress.XtraGrid.GridControl, written for this project: a control that binds a data
// source (IList / IListSource, IBindingList change notifications) and shows it through its MainView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }

    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class PaintExEventArgs : EventArgs
    {
        public PaintExEventArgs(GraphicsCache cache, Rectangle clipRectangle)
        {
            Cache = cache;
            ClipRectangle = clipRectangle;
        }

        public GraphicsCache Cache { get; }
        public Rectangle ClipRectangle { get; }
    }

    public delegate void PaintExEventHandler(object sender, PaintExEventArgs e);

    public class ControlNavigator
    {
        public Padding Margin { get; set; }
    }

    public class ViewRepositoryCollection : IEnumerable<BaseView>
    {
        private readonly List<BaseView> _views = new List<BaseView>();
        private readonly GridControl _owner;

        internal ViewRepositoryCollection(GridControl owner) { _owner = owner; }

        public int Count => _views.Count;

        public BaseView this[int index] => _views[index];

        public void Add(BaseView view)
        {
            if (!_views.Contains(view))
                _views.Add(view);
            if (view.GridControl != _owner)
                view.GridControl = _owner;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (var v in views)
                Add(v);
        }

        public IEnumerator<BaseView> GetEnumerator() => _views.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// Hosts the main view's surface (a grid of rows or a list of cards) and owns the data source.
    /// Row refreshes requested from worker threads are run on the UI thread.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;

        private BaseView _mainView;
        private object _dataSource;
        private IBindingList _bindingList;
        private ToolTipController _toolTipController;

        private readonly Thread _uiThread = Thread.CurrentThread;
        private readonly SynchronizationContext _uiContext;

        public GridControl()
        {
            _uiContext = SynchronizationContext.Current;
            ViewCollection = new ViewRepositoryCollection(this);
            Size = new Size(400, 200);
        }

        public event PaintExEventHandler PaintEx;

        public ViewRepositoryCollection ViewCollection { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        public BaseView MainView
        {
            get => _mainView;
            set
            {
                if (_mainView == value)
                    return;
                _mainView?.DetachSurface();
                _mainView = value;
                if (value != null)
                {
                    ViewCollection.Add(value);
                    value.AttachSurface();
                    value.OnDataSourceChanged();
                }
            }
        }

        /// <summary>
        /// This always returns the main view in this stub. In the library, FocusedView can be a
        /// detail view when master-detail views are in use.
        /// </summary>
        public BaseView FocusedView => _mainView;

        public BaseView DefaultView => _mainView;

        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_bindingList != null)
                    _bindingList.ListChanged -= BindingList_ListChanged;
                _dataSource = value;
                _bindingList = DataList as IBindingList;
                if (_bindingList != null)
                    _bindingList.ListChanged += BindingList_ListChanged;
                // In this stub, setting the data source is posted to the UI thread. So are
                // RefreshDataSource and list-change notifications. The library's grid, like other
                // WinForms controls, expects such calls to be made on the UI thread itself.
                RunOnUI(() => _mainView?.OnDataSourceChanged());
            }
        }

        /// <summary>The rows: the data source as an IList (null if none).</summary>
        internal IList DataList
        {
            get
            {
                object ds = _dataSource;
                if (ds is IListSource ls)
                    return ls.GetList();
                if (ds is IList list)
                    return list;
                if (ds is IEnumerable e)
                {
                    var copy = new ArrayList();
                    foreach (object o in e)
                        copy.Add(o);
                    return copy;
                }
                return null;
            }
        }

        public ToolTipController ToolTipController
        {
            get => _toolTipController;
            set
            {
                _toolTipController = value;
                value?.Attach(this);
            }
        }

        /// <summary>Re-reads the data source (safe from any thread).</summary>
        public void RefreshDataSource() => RunOnUI(() => _mainView?.RefreshDataCore(true));

        public override void Refresh()
        {
            base.Refresh();
            _mainView?.Invalidate();
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so each setting takes effect as soon as
        /// it is assigned. In the library, they bracket designer-generated setup so that the
        /// control finishes initializing its views at EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        private void BindingList_ListChanged(object sender, ListChangedEventArgs e)
            => RunOnUI(() => _mainView?.OnListChanged(e));

        /// <summary>Runs action now on the UI thread, or posts it there from another thread.</summary>
        internal void RunOnUI(Action action)
        {
            if (IsHandleCreated)
            {
                if (!InvokeRequired)
                    action();
                else
                {
                    try { BeginInvoke((Action)(() => { if (!IsDisposed) action(); })); }
                    catch (InvalidOperationException) { }
                }
            }
            else if (Thread.CurrentThread == _uiThread)
                action();
            else
                _uiContext?.Post(_ => { if (!IsDisposed) action(); }, null);
        }

        internal void RaisePaintEx(Graphics g, Rectangle clip)
        {
            if (PaintEx == null)
                return;
            using (var cache = new GraphicsCache(g))
                PaintEx(this, new PaintExEventArgs(cache, clip));
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            _mainView?.OnGridLeave();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _mainView?.RefreshDataCore(false);
        }
    }
}

namespace DevExpress.XtraGrid.Layout
{
    // Imported by the project but nothing in it is used.
    internal static class NamespacePlaceholder { }
}
