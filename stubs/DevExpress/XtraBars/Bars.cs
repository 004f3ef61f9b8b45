// Stand-in for DevExpress.XtraBars (BarManager, PopupMenu and bar items), written for this project:
// a PopupMenu is shown as a WinForms ContextMenuStrip built from its item links.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    public class MenuAppearance
    {
        public AppearanceObject Menu { get; } = new AppearanceObject();
        public AppearanceObject SideStrip { get; } = new AppearanceObject();
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemCancelEventArgs : CancelEventArgs
    {
        public ItemCancelEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);

    public abstract class BarItem : Component
    {
        private string _caption = "";

        public event ItemClickEventHandler ItemClick;

        public BarManager Manager { get; set; }
        public string Caption { get => _caption; set => _caption = value ?? ""; }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public BarItemVisibility Visibility { get; set; }
        public string Hint { get; set; }
        public BarItemAppearances ItemInMenuAppearance { get; } = new BarItemAppearances();
        public ImageOptions ImageOptions { get; } = new ImageOptions();

        protected internal virtual BarItemLink CreateLink() => new BarItemLink(this);

        /// <summary>Raises ItemClick as a click of link.</summary>
        public virtual void PerformClick(BarItemLink link)
        {
            if (Enabled)
                ItemClick?.Invoke((object)Manager ?? this, new ItemClickEventArgs(this, link));
        }

        public void PerformClick() => PerformClick(null);
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }

        public BarButtonItem(BarManager manager, string caption)
        {
            Caption = caption;
            manager?.Items.Add(this);
        }
    }

    public class BarSubItem : BarItem
    {
        public BarSubItem() { ItemLinks = new BarItemLinkCollection(); }

        public BarItemLinkCollection ItemLinks { get; }
        public DefaultBoolean DrawMenuSideStrip { get; set; }

        public LinksInfo LinksPersistInfo => new LinksInfo(ItemLinks);

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item, false);
    }

    public class BarEditItem : BarItem
    {
        private object _editValue;

        public event ItemCancelEventHandler ShowingEditor;
        public event EventHandler EditValueChanged;

        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = -1;
        public int EditHeight { get; set; } = -1;
        public Size Size { get; set; }
        public DefaultBoolean AllowStubGlyph { get; set; }

        public object EditValue
        {
            get => _editValue;
            set
            {
                if (Equals(_editValue, value))
                    return;
                _editValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected internal override BarItemLink CreateLink() => new BarEditItemLink(this);

        /// <summary>A click opens the in-place editor (ShowingEditor may cancel it; a check editor toggles), then ItemClick.</summary>
        public override void PerformClick(BarItemLink link)
        {
            if (!Enabled)
                return;
            var args = new ItemCancelEventArgs(this, link);
            ShowingEditor?.Invoke((object)Manager ?? this, args);
            if (!args.Cancel && Edit is RepositoryItemCheckEdit)
                EditValue = !RepositoryItemCheckEdit.IsChecked(EditValue);
            base.PerformClick(link);
        }
    }

    public class BarItemLink
    {
        public BarItemLink(BarItem item) { Item = item; }

        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption => Item.Caption;
    }

    public class BarEditItemLink : BarItemLink
    {
        public BarEditItemLink(BarEditItem item) : base(item) { }

        public new BarEditItem Item => (BarEditItem)base.Item;

        public object EditValue
        {
            get => Item.EditValue;
            set => Item.EditValue = value;
        }
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>, IEnumerable
    {
        private readonly List<BarItemLink> _links = new List<BarItemLink>();

        public int Count => _links.Count;
        public BarItemLink this[int index] => _links[index];

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = item.CreateLink();
            link.BeginGroup = beginGroup;
            _links.Add(link);
            return link;
        }

        public void Clear() => _links.Clear();

        public IEnumerator<BarItemLink> GetEnumerator() => _links.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _links.GetEnumerator();
    }

    /// <summary>Designer description of a link: item and whether a separator goes before it.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo
    {
        private readonly BarItemLinkCollection _links;

        internal LinksInfo(BarItemLinkCollection links) { _links = links; }

        public void Add(LinkPersistInfo info) => _links.Add(info.Item, info.BeginGroup);

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (var i in infos)
                Add(i);
        }
    }

    public class BarItems : CollectionBase, IEnumerable<BarItem>
    {
        private readonly BarManager _manager;

        internal BarItems(BarManager manager) { _manager = manager; }

        public BarItem this[int index] => (BarItem)List[index];

        public int Add(BarItem item)
        {
            item.Manager = _manager;
            return List.Add(item);
        }

        public void AddRange(BarItem[] items)
        {
            foreach (var i in items)
                Add(i);
        }

        IEnumerator<BarItem> IEnumerable<BarItem>.GetEnumerator()
        {
            foreach (BarItem i in List)
                yield return i;
        }
    }

    public class BarDockControls : CollectionBase
    {
        public BarDockControl this[int index] => (BarDockControl)List[index];

        public int Add(BarDockControl control) => List.Add(control);
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { Items = new BarItems(this); }

        public BarManager(IContainer container) : this() { container?.Add(this); }

        public BarItems Items { get; }
        public BarDockControls DockControls { get; } = new BarDockControls();

        /// <summary>The control the bars belong to.</summary>
        public Control Form { get; set; }
        public int MaxItemId { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Place holder where bars would dock (the stand-in shows no bars: it stays empty).</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip _strip;

        public PopupMenu() { ItemLinks = new BarItemLinkCollection(); }

        public PopupMenu(IContainer container) : this() { container?.Add(this); }

        public PopupMenu(BarManager manager) : this() { Manager = manager; }

        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo => new LinksInfo(ItemLinks);
        public int MinWidth { get; set; }
        public MenuAppearance MenuAppearance { get; } = new MenuAppearance();
        public DefaultBoolean ShowNavigationHeader { get; set; }
        public DefaultBoolean DrawMenuSideStrip { get; set; }
        public bool Visible => _strip != null && _strip.Visible;

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item, false);

        public void ClearLinks() => ItemLinks.Clear();

        public void ShowPopup(BarManager manager, Point screenPoint)
        {
            if (manager != null)
                Manager = manager;
            ShowPopup(screenPoint);
        }

        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            HidePopup();
            _strip = new ContextMenuStrip { ShowImageMargin = true, Renderer = new MenuRenderer() };
            if (!MenuAppearance.Menu.BackColor.IsEmpty)
                _strip.BackColor = MenuAppearance.Menu.BackColor;
            if (MinWidth > 0)
                _strip.MinimumSize = new Size(MinWidth, 0);
            Fill(_strip.Items, ItemLinks, _strip.BackColor);
            ContextMenuStrip strip = _strip;
            strip.Closed += (s, e) =>
            {
                if (_strip == strip)
                    _strip = null;
                CloseUp?.Invoke(this, EventArgs.Empty);
            };
            Popup?.Invoke(this, EventArgs.Empty);
            strip.Show(screenPoint);
        }

        public void HidePopup()
        {
            ContextMenuStrip strip = _strip;
            _strip = null;
            if (strip != null)
            {
                strip.Close();
                strip.Dispose();
            }
        }

        private void Fill(ToolStripItemCollection target, BarItemLinkCollection links, Color back)
        {
            foreach (BarItemLink link in links)
            {
                BarItem item = link.Item;
                if (item.Visibility == BarItemVisibility.Never || item.Visibility == BarItemVisibility.OnlyInCustomizing)
                    continue;
                if (link.BeginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                var mi = new ToolStripMenuItem(item.Caption) { Enabled = item.Enabled, Tag = item, ToolTipText = item.Hint };
                if (!item.ItemInMenuAppearance.Normal.ForeColor.IsEmpty)
                    mi.ForeColor = item.ItemInMenuAppearance.Normal.ForeColor;
                if (item is BarEditItem edit)
                {
                    var check = edit.Edit as RepositoryItemCheckEdit;
                    if (RepositoryItemCheckEdit.IsChecked(edit.EditValue))
                    {
                        if (check?.ImageOptions.ImageChecked != null)
                            mi.Image = check.ImageOptions.ImageChecked;
                        else
                            mi.Checked = true;
                    }
                    if (edit.Size.Height > 0)
                    {
                        mi.AutoSize = false;
                        mi.Size = new Size(Math.Max(MinWidth, 100), edit.Size.Height);
                    }
                }
                else if (item.ImageOptions.HasImage)
                    mi.Image = item.ImageOptions.GetImage(mi.ForeColor);
                if (item is BarSubItem sub)
                {
                    mi.DropDown.BackColor = back;
                    ((ToolStripDropDownMenu)mi.DropDown).ShowImageMargin = true;
                    mi.DropDown.Renderer = new MenuRenderer();
                    Fill(mi.DropDownItems, sub.ItemLinks, back);
                    mi.Click += (s, e) => sub.PerformClick(link);
                }
                else
                {
                    mi.Click += (s, e) =>
                    {
                        HidePopup();
                        item.PerformClick(link);
                    };
                }
                target.Add(mi);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                HidePopup();
            base.Dispose(disposing);
        }

        /// <summary>Paints items with their ItemInMenuAppearance (hovered/disabled colours).</summary>
        private class MenuRenderer : ToolStripProfessionalRenderer
        {
            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                var item = e.Item.Tag as BarItem;
                AppearanceObject app = item == null ? null : !e.Item.Enabled ? item.ItemInMenuAppearance.Disabled
                    : e.Item.Selected ? item.ItemInMenuAppearance.Hovered : null;
                if (app != null && !app.BackColor.IsEmpty)
                {
                    using (var brush = new SolidBrush(app.BackColor))
                        e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
                    return;
                }
                base.OnRenderMenuItemBackground(e);
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                var item = e.Item.Tag as BarItem;
                if (item != null)
                {
                    AppearanceObject app = !e.Item.Enabled ? item.ItemInMenuAppearance.Disabled
                        : e.Item.Selected ? item.ItemInMenuAppearance.Hovered : item.ItemInMenuAppearance.Normal;
                    Color c = app.ForeColor.IsEmpty ? item.ItemInMenuAppearance.Normal.ForeColor : app.ForeColor;
                    if (!c.IsEmpty)
                        e.TextColor = c;
                }
                base.OnRenderItemText(e);
            }

            protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
            {
                using (var brush = new SolidBrush(e.ToolStrip.BackColor))
                    e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }
    }
}
