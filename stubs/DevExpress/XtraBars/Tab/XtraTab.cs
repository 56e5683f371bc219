// Stand-in for the DevExpress WinForms suite: tab control and tab pages (with hideable pages), built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        // The page about to be selected.
        public XtraTabPage Page { get; private set; }
    }

    public class PageAppearance
    {
        readonly AppearanceObject pageClient = new AppearanceObject();
        // The look of the page's client area; its back colour becomes the page's BackColor.
        public AppearanceObject PageClient { get { return pageClient; } }
    }

    // A tab page that can be hidden (PageVisible = false) and shown again at its place.
    public class XtraTabPage : TabPage
    {
        readonly PageAppearance appearance = new PageAppearance();
        bool pageVisible = true;

        public XtraTabPage() { }

        public PageAppearance Appearance { get { return appearance; } }
        public bool AlignedToRight { get; set; }
        public bool IsAlignedToRight { get; set; }
        public int ExtraHeight { get; set; }
        public int ExtraWidth { get; set; }
        internal XtraTabControl TabControl { get; set; }

        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                if (TabControl != null) TabControl.SyncPages();
            }
        }

        internal void ApplyAppearance()
        {
            AppearanceObject client = appearance.PageClient;
            if (client.Options.UseBackColor && !client.BackColor.IsEmpty) BackColor = client.BackColor;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            ApplyAppearance();
            base.OnParentChanged(e);
        }
    }

    // All pages of an XtraTabControl in order, hidden ones included; the shown ones are the control's tabs.
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        readonly List<XtraTabPage> list = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }
        public XtraTabPage this[int index] { get { return list[index]; } }
        internal bool Contains(XtraTabPage page) { return list.Contains(page); }

        public void AddRange(XtraTabPage[] pages)
        {
            if (pages == null) return;
            foreach (XtraTabPage page in pages)
            {
                if (page == null || list.Contains(page)) continue;
                list.Add(page);
                page.TabControl = owner;
            }
            owner.SyncPages();
        }

        public IEnumerator<XtraTabPage> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        readonly XtraTabPageCollection pages;
        readonly AppearanceObject appearance = new AppearanceObject();
        XtraTabPage pendingSelection;
        int initCount, quiet;

        public XtraTabControl() { pages = new XtraTabPageCollection(this); }

        public new XtraTabPageCollection TabPages { get { return pages; } }
        public new AppearanceObject Appearance { get { return appearance; } }
        public DefaultBoolean ShowHeaderFocus { get; set; }

        // DevExpress's Padding is the control's own (Control.Padding), not TabControl's Point
        // padding round each tab caption; it is kept and leaves the layout as it is.
        public new Padding Padding { get; set; }

        // Raised before another page is selected by the user or by code; setting Cancel keeps the current page.
        public event TabPageChangingEventHandler SelectedPageChanging;

        // The selected page. A page that is not added yet is selected as soon as it is added; a hidden page
        // cannot be selected.
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                if (value == null) return;
                if (base.TabPages.Contains(value)) { pendingSelection = null; SelectedTab = value; }
                else if (!pages.Contains(value)) pendingSelection = value;
            }
        }

        public XtraTabHitInfo CalcHitInfo(Point point)
        {
            for (int i = 0; i < base.TabPages.Count; i++)
                if (GetTabRect(i).Contains(point))
                    return new XtraTabHitInfo(XtraTabHitTest.PageHeader, base.TabPages[i] as XtraTabPage);
            if (SelectedTab != null && DisplayRectangle.Contains(point))
                return new XtraTabHitInfo(XtraTabHitTest.PageClient, SelectedTab as XtraTabPage);
            return new XtraTabHitInfo(XtraTabHitTest.None, null);
        }

        // The header of a shown page, in client coordinates; a hidden page has empty bounds.
        public XtraTabPageViewInfo GetTabPageViewInfo(XtraTabPage page)
        {
            int index = page == null ? -1 : base.TabPages.IndexOf(page);
            return new XtraTabPageViewInfo(page, index < 0 ? Rectangle.Empty : GetTabRect(index));
        }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount > 0) return;
            SyncPages();
            foreach (XtraTabPage p in pages) p.ApplyAppearance();
        }

        // Makes the control's tabs the visible pages in collection order, keeping the selection where it can.
        internal void SyncPages()
        {
            XtraTabPage selected = pendingSelection ?? SelectedTab as XtraTabPage;
            List<XtraTabPage> shown = new List<XtraTabPage>();
            foreach (XtraTabPage p in pages) if (p.PageVisible) shown.Add(p);
            quiet++;
            try
            {
                for (int i = base.TabPages.Count - 1; i >= 0; i--)
                {
                    XtraTabPage p = base.TabPages[i] as XtraTabPage;
                    if (p == null || !shown.Contains(p)) base.TabPages.RemoveAt(i);
                }
                for (int i = 0; i < shown.Count; i++)
                {
                    if (i < base.TabPages.Count && base.TabPages[i] == shown[i]) continue;
                    if (base.TabPages.Contains(shown[i])) base.TabPages.Remove(shown[i]);
                    base.TabPages.Insert(i, shown[i]);
                }
                if (selected != null && base.TabPages.Contains(selected))
                {
                    if (SelectedTab != selected) SelectedTab = selected;
                    if (selected == pendingSelection) pendingSelection = null;
                }
            }
            finally { quiet--; }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (e.Cancel || quiet > 0 || initCount > 0) return;
            TabPageChangingEventHandler handler = SelectedPageChanging;
            if (handler == null) return;
            TabPageChangingEventArgs args = new TabPageChangingEventArgs(SelectedTab as XtraTabPage, e.TabPage as XtraTabPage);
            handler(this, args);
            if (args.Cancel) e.Cancel = true;
        }

        protected override void OnSelected(TabControlEventArgs e)
        {
            XtraTabPage page = e.TabPage as XtraTabPage;
            if (page != null) page.ApplyAppearance();
            base.OnSelected(e);
        }
    }

}

namespace DevExpress.XtraTab.ViewInfo
{
    public enum XtraTabHitTest { None, PageHeader, PageClient }

    public class XtraTabHitInfo
    {
        public XtraTabHitInfo(XtraTabHitTest hitTest, XtraTabPage page) { HitTest = hitTest; Page = page; }
        public XtraTabHitTest HitTest { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public class XtraTabPageViewInfo
    {
        public XtraTabPageViewInfo(XtraTabPage page, Rectangle bounds) { Page = page; Bounds = bounds; }
        public XtraTabPage Page { get; private set; }
        public Rectangle Bounds { get; private set; }
    }
}
