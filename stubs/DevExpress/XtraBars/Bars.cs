// Stand-in for the DevExpress WinForms suite: bar manager, bar items and popup menus (menu items under a ContextMenuStrip), built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    // Holds the look of the bars that use it; this stand-in draws its menus with the Windows Forms renderer.
    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) : this() { if (container != null) container.Add(this); }

        public string PaintStyleName { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // Edge strip where bars dock; popup menus alone never place a bar in it, so it stays empty.
    public class BarDockControl : Control
    {
        public BarDockControl() { TabStop = false; SetStyle(ControlStyles.Selectable, false); }
    }

    public class BarDockControls : IEnumerable<BarDockControl>
    {
        readonly List<BarDockControl> list = new List<BarDockControl>();
        public void Add(BarDockControl control) { if (control != null && !list.Contains(control)) list.Add(control); }
        public IEnumerator<BarDockControl> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class BarItems : IEnumerable<BarItem>
    {
        readonly BarManager manager;
        readonly List<BarItem> list = new List<BarItem>();
        internal BarItems(BarManager manager) { this.manager = manager; }

        public void AddRange(BarItem[] items)
        {
            if (items == null) return;
            foreach (BarItem item in items)
            {
                if (item == null || list.Contains(item)) continue;
                list.Add(item);
                item.Manager = manager;
            }
        }

        public IEnumerator<BarItem> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    // Owns the bar items of a form or user control and the popup menus that show them.
    public class BarManager : Component, ISupportInitialize
    {
        readonly BarItems items;
        readonly BarDockControls dockControls = new BarDockControls();

        public BarManager() { items = new BarItems(this); }
        public BarManager(IContainer container) : this() { if (container != null) container.Add(this); }

        public bool AllowCustomization { get; set; }
        public BarAndDockingController Controller { get; set; }
        public BarDockControls DockControls { get { return dockControls; } }
        public Control Form { get; set; }
        public BarItems Items { get { return items; } }
        public int MaxItemId { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // One appearance of an item in a menu; BeginGroup puts a separator before it.
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        readonly List<BarItemLink> list = new List<BarItemLink>();

        public int Count { get { return list.Count; } }
        public BarItemLink this[int index] { get { return list[index]; } }

        public BarItemLink Add(BarItem item) { return Add(item, false); }

        internal BarItemLink Add(BarItem item, bool beginGroup)
        {
            if (item == null) throw new ArgumentNullException("item");
            BarItemLink link = new BarItemLink(item, beginGroup);
            list.Add(link);
            return link;
        }

        public void Clear() { list.Clear(); }

        public IEnumerator<BarItemLink> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }

        // Menu entries for these links: hidden items are left out, and a separator goes before a
        // BeginGroup link that follows another shown entry.
        internal void FillMenu(ToolStripItemCollection target)
        {
            foreach (BarItemLink link in list)
            {
                if (link.Item.Visibility == BarItemVisibility.Never) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateMenuItem());
            }
        }
    }

    // Designer record of one link: the item and whether a group (separator) starts before it.
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; private set; }
    }

    // The designer's link records; each one added becomes a link of the owner's ItemLinks.
    public class LinksInfo : IEnumerable<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        readonly List<LinkPersistInfo> list = new List<LinkPersistInfo>();
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }

        public void AddRange(LinkPersistInfo[] infos)
        {
            if (infos == null) return;
            foreach (LinkPersistInfo info in infos)
            {
                if (info == null || info.Item == null) continue;
                list.Add(info);
                links.Add(info.Item, info.BeginGroup);
            }
        }

        public IEnumerator<LinkPersistInfo> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    // A command that shows as a menu item wherever it is linked. Caption, Enabled and Visibility
    // apply to every menu item made for it, also while a menu is open.
    public abstract class BarItem : Component
    {
        string caption = string.Empty;
        bool enabled = true;
        BarItemVisibility visibility = BarItemVisibility.Always;
        readonly List<ToolStripMenuItem> menuItems = new List<ToolStripMenuItem>();

        public string Caption { get { return caption; } set { caption = value ?? string.Empty; Refresh(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Refresh(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public BarManager Manager { get; internal set; }

        public event ItemClickEventHandler ItemClick;

        internal void PerformClick() { OnClick(); }

        protected virtual void OnClick()
        {
            ItemClickEventHandler handler = ItemClick;
            if (handler != null) handler(this, new ItemClickEventArgs(this));
        }

        internal ToolStripMenuItem CreateMenuItem()
        {
            ToolStripMenuItem mi = new ToolStripMenuItem();
            mi.Name = Name;
            mi.Tag = this;
            InitMenuItem(mi);
            menuItems.Add(mi);
            mi.Disposed += delegate { menuItems.Remove(mi); };
            UpdateMenuItem(mi);
            return mi;
        }

        protected virtual void InitMenuItem(ToolStripMenuItem mi)
        {
            mi.Click += delegate { OnClick(); };
        }

        protected virtual void UpdateMenuItem(ToolStripMenuItem mi)
        {
            mi.Text = caption;
            mi.Enabled = enabled;
            mi.Available = visibility != BarItemVisibility.Never;
        }

        protected void Refresh()
        {
            foreach (ToolStripMenuItem mi in menuItems.ToArray()) UpdateMenuItem(mi);
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    // A menu item with a check mark that each click turns on or off.
    public class BarCheckItem : BarItem
    {
        bool isChecked;

        public bool Checked { get { return isChecked; } set { isChecked = value; Refresh(); } }

        protected override void OnClick()
        {
            isChecked = !isChecked;
            Refresh();
            base.OnClick();
        }

        protected override void UpdateMenuItem(ToolStripMenuItem mi)
        {
            base.UpdateMenuItem(mi);
            mi.Checked = isChecked;
        }
    }

    // A submenu: its links (from the designer's LinksPersistInfo or added at run time through ItemLinks)
    // become the drop-down entries, built each time the submenu opens.
    public class BarSubItem : BarItem
    {
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
        readonly LinksInfo linksPersistInfo;

        public BarSubItem() { linksPersistInfo = new LinksInfo(itemLinks); }

        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
        public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }

        protected override void InitMenuItem(ToolStripMenuItem mi)
        {
            FillDropDown(mi);
            mi.DropDownOpening += delegate { FillDropDown(mi); };
        }

        void FillDropDown(ToolStripMenuItem mi)
        {
            ToolStripItem[] old = new ToolStripItem[mi.DropDownItems.Count];
            mi.DropDownItems.CopyTo(old, 0);
            mi.DropDownItems.Clear();
            foreach (ToolStripItem item in old) item.Dispose();
            itemLinks.FillMenu(mi.DropDownItems);
        }
    }

    // A context menu of bar item links, shown at a screen point.
    public class PopupMenu : Component, ISupportInitialize
    {
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
        readonly LinksInfo linksPersistInfo;
        ContextMenuStrip strip;

        public PopupMenu() { linksPersistInfo = new LinksInfo(itemLinks); }
        public PopupMenu(IContainer container) : this() { if (container != null) container.Add(this); }

        public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        // Builds the menu from the links as they are now and opens it at the given screen point.
        public void ShowPopup(Point point)
        {
            if (strip == null)
            {
                strip = new ContextMenuStrip();
                strip.Name = Name;
            }
            else
            {
                strip.Close();
                ClearItems();
            }
            itemLinks.FillMenu(strip.Items);
            if (strip.Items.Count == 0) return;
            strip.Show(point);
        }

        void ClearItems()
        {
            ToolStripItem[] old = new ToolStripItem[strip.Items.Count];
            strip.Items.CopyTo(old, 0);
            strip.Items.Clear();
            foreach (ToolStripItem item in old) item.Dispose();
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && strip != null)
            {
                ClearItems();
                strip.Dispose();
                strip = null;
            }
            base.Dispose(disposing);
        }
    }
}
