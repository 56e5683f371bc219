// Stand-in for the DevExpress WinForms suite: navigation bar (a panel of groups with clickable link items), built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    /// <summary>
    /// Imitates a navigation bar: the group and item collections give each member a back-reference
    /// to the control, and any property change on a member reruns the control's UpdateLayout.
    /// UpdateLayout rebuilds the list of caption and link rectangles, and both painting and mouse
    /// hit testing read that list.
    /// </summary>
    public enum NavBarGroupStyle { Default, LargeIconsList, ControlContainer }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; private set; }
    }

    public class NavBarAppearances
    {
        readonly AppearanceObject itemActive = new AppearanceObject();
        // The look of a link under the mouse or selected from the keyboard.
        public AppearanceObject ItemActive { get { return itemActive; } }
    }

    public class NavPaneOptions
    {
        /// <summary>
        /// ExpandedWidth is only stored and is never read by the control in this stub, whereas
        /// DevExpress uses it as the width of an expanded navigation pane.
        /// </summary>
        public int ExpandedWidth { get; set; }
    }

    // A command shown as a link in one or more groups; a click on any of its links raises LinkClicked.
    public class NavBarItem : Component
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        string caption = string.Empty;
        bool enabled = true;

        public AppearanceObject Appearance { get { return appearance; } }
        /// <summary>
        /// CanDrag is only stored in this stub, so links cannot be dragged whatever its value,
        /// unlike DevExpress, where it lets the item's links be dragged.
        /// </summary>
        public bool CanDrag { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? string.Empty; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public string Name { get; set; }
        internal NavBarControl NavBar { get; set; }

        public event NavBarLinkEventHandler LinkClicked;

        internal void RaiseLinkClicked(NavBarItemLink link)
        {
            NavBarLinkEventHandler handler = LinkClicked;
            if (handler != null) handler(this, new NavBarLinkEventArgs(link));
        }

        void Changed() { if (NavBar != null) NavBar.UpdateLayout(); }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item)
        {
            if (item == null) throw new ArgumentNullException("item");
            Item = item;
        }

        public NavBarItem Item { get; private set; }
        public NavBarGroup Group { get; internal set; }
        public string Caption { get { return Item.Caption; } }
        public bool Enabled { get { return Item.Enabled; } }

        // Raises the item's LinkClicked, as a mouse click on the link does; a disabled link does nothing.
        public void PerformClick()
        {
            if (Enabled) Item.RaiseLinkClicked(this);
        }
    }

    public class NavLinkCollection : IEnumerable<NavBarItemLink>
    {
        readonly NavBarGroup group;
        readonly List<NavBarItemLink> list = new List<NavBarItemLink>();

        internal NavLinkCollection(NavBarGroup group) { this.group = group; }

        public int Count { get { return list.Count; } }
        public NavBarItemLink this[int index] { get { return list[index]; } }

        public void AddRange(NavBarItemLink[] links)
        {
            if (links == null) return;
            foreach (NavBarItemLink link in links)
            {
                if (link == null) continue;
                if (group != null) link.Group = group;
                list.Add(link);
            }
            if (group != null) group.Changed();
        }

        public IEnumerator<NavBarItemLink> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    // Panel that a ControlContainer group shows as its client area.
    public class NavBarGroupControlContainer : Panel
    {
        public NavBarGroupControlContainer() { }
    }

    // A captioned section of the bar: a list of links, or (GroupStyle ControlContainer) a hosted panel.
    // A click on the caption expands or collapses it.
    public class NavBarGroup : Component
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly AppearanceObject appearanceBackground = new AppearanceObject();
        readonly NavLinkCollection itemLinks;
        string caption = string.Empty;
        bool expanded, visible = true;
        int groupClientHeight = 80;
        NavBarGroupControlContainer controlContainer;
        NavBarGroupStyle groupStyle;

        public NavBarGroup() { itemLinks = new NavLinkCollection(this); }

        public AppearanceObject Appearance { get { return appearance; } }
        /// <summary>
        /// AppearanceBackground is never read when painting in this stub, so setting it changes
        /// nothing on screen, unlike DevExpress, where it styles the group's background.
        /// </summary>
        public AppearanceObject AppearanceBackground { get { return appearanceBackground; } }
        public string Caption { get { return caption; } set { caption = value ?? string.Empty; Changed(); } }
        public bool Expanded { get { return expanded; } set { expanded = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public int GroupClientHeight { get { return groupClientHeight; } set { groupClientHeight = value; Changed(); } }
        public NavBarGroupStyle GroupStyle { get { return groupStyle; } set { groupStyle = value; Changed(); } }
        public string Name { get; set; }
        public NavLinkCollection ItemLinks { get { return itemLinks; } }

        public NavBarGroupControlContainer ControlContainer
        {
            get { return controlContainer; }
            set
            {
                if (controlContainer == value) return;
                if (controlContainer != null && NavBar != null) NavBar.Controls.Remove(controlContainer);
                controlContainer = value;
                if (controlContainer != null && NavBar != null) NavBar.AttachContainer(controlContainer);
                Changed();
            }
        }

        // The links shown in the group; every link of this stand-in is shown, so these are the ItemLinks in order.
        public NavLinkCollection VisibleItemLinks
        {
            get
            {
                NavLinkCollection result = new NavLinkCollection(null);
                result.AddRange(new List<NavBarItemLink>(itemLinks).ToArray());
                return result;
            }
        }

        internal NavBarControl NavBar { get; set; }
        internal void Changed() { if (NavBar != null) NavBar.UpdateLayout(); }
    }

    public class NavBarGroupCollection : IEnumerable<NavBarGroup>
    {
        readonly NavBarControl owner;
        readonly List<NavBarGroup> list = new List<NavBarGroup>();
        internal NavBarGroupCollection(NavBarControl owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }
        public NavBarGroup this[int index] { get { return list[index]; } }

        public void AddRange(NavBarGroup[] groups)
        {
            if (groups == null) return;
            foreach (NavBarGroup g in groups)
            {
                if (g == null || list.Contains(g)) continue;
                list.Add(g);
                g.NavBar = owner;
                if (g.ControlContainer != null) owner.AttachContainer(g.ControlContainer);
            }
            owner.UpdateLayout();
        }

        public int GetVisibleGroupCount()
        {
            int n = 0;
            foreach (NavBarGroup g in list) if (g.Visible) n++;
            return n;
        }

        public IEnumerator<NavBarGroup> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class NavItemCollection : IEnumerable<NavBarItem>
    {
        readonly NavBarControl owner;
        readonly List<NavBarItem> list = new List<NavBarItem>();
        internal NavItemCollection(NavBarControl owner) { this.owner = owner; }

        public void AddRange(NavBarItem[] items)
        {
            if (items == null) return;
            foreach (NavBarItem item in items)
            {
                if (item == null || list.Contains(item)) continue;
                list.Add(item);
                item.NavBar = owner;
            }
            owner.UpdateLayout();
        }

        public IEnumerator<NavBarItem> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    // Draws its visible groups top to bottom: a caption band per group, then (when expanded) the group's
    // links one per line or its control container. Clicking a link raises its item's LinkClicked; the link
    // under the mouse and the selected link are drawn with Appearance.ItemActive.
    public class NavBarControl : Panel, ISupportInitialize
    {
        const int Pad = 6;
        readonly NavBarGroupCollection groups;
        readonly NavItemCollection items;
        readonly NavBarAppearances appearance = new NavBarAppearances();
        readonly NavPaneOptions optionsNavPane = new NavPaneOptions();
        readonly UserLookAndFeel lookAndFeel;
        readonly List<KeyValuePair<Rectangle, object>> hitAreas = new List<KeyValuePair<Rectangle, object>>();
        NavBarItemLink selectedLink, hotLink;
        int initCount;

        public NavBarControl()
        {
            groups = new NavBarGroupCollection(this);
            items = new NavItemCollection(this);
            // This LookAndFeel is created but never read when painting, which uses system colours
            // and plain text only, so skins or styles set through it have no visible effect here,
            // unlike DevExpress.
            lookAndFeel = new UserLookAndFeel(this);
            SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            TabStop = true;
            AutoScroll = true;
            BackColor = SystemColors.Window;
        }

        public NavBarGroupCollection Groups { get { return groups; } }
        public NavItemCollection Items { get { return items; } }
        public NavBarAppearances Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public NavPaneOptions OptionsNavPane { get { return optionsNavPane; } }
        public NavBarGroup ActiveGroup { get; set; }
        public bool AllowSelectedLink { get; set; }
        public bool StoreDefaultPaintStyleName { get; set; }

        // The link highlighted for the keyboard; null for none.
        public NavBarItemLink SelectedLink
        {
            get { return selectedLink; }
            set { if (selectedLink != value) { selectedLink = value; Invalidate(); } }
        }

        // Selects the link at the given index in the group's shown links; an index out of range selects none.
        public void SelectItemLink(NavBarGroup group, int index)
        {
            if (group == null) { SelectedLink = null; return; }
            NavLinkCollection shown = group.VisibleItemLinks;
            SelectedLink = index >= 0 && index < shown.Count ? shown[index] : null;
        }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; UpdateLayout(); }

        internal void AttachContainer(NavBarGroupControlContainer container)
        {
            if (container.Parent != this) Controls.Add(container);
        }

        Font GroupFont { get { return new Font(Font, FontStyle.Bold); } }

        Font LinkFont(NavBarItemLink link)
        {
            AppearanceObject active = appearance.ItemActive, own = link.Item.Appearance;
            if ((link == hotLink || link == selectedLink) && active.Options.UseFont) return active.Font;
            return own.Options.UseFont ? own.Font : Font;
        }

        // Places the control containers and records the caption and link areas for painting and hit testing.
        internal void UpdateLayout()
        {
            if (initCount > 0 || IsDisposed) return;
            hitAreas.Clear();
            int y = AutoScrollPosition.Y;
            int width = ClientSize.Width;
            int lineHeight = Font.Height + Pad;
            foreach (NavBarGroup g in groups)
            {
                bool shown = g.Visible;
                if (g.ControlContainer != null) g.ControlContainer.Visible = shown && g.Expanded;
                if (!shown) continue;
                hitAreas.Add(new KeyValuePair<Rectangle, object>(new Rectangle(0, y, width, lineHeight + 2), g));
                y += lineHeight + 2;
                if (!g.Expanded) continue;
                if (g.GroupStyle == NavBarGroupStyle.ControlContainer && g.ControlContainer != null)
                {
                    g.ControlContainer.Bounds = new Rectangle(0, y, width, g.GroupClientHeight);
                    y += g.GroupClientHeight;
                    continue;
                }
                // Every group that is not a ControlContainer group with a container,
                // LargeIconsList included, is laid out as a text list with one link per line and
                // no icons, whereas DevExpress draws LargeIconsList links as large icons.
                y += Pad / 2;
                foreach (NavBarItemLink link in g.ItemLinks)
                {
                    hitAreas.Add(new KeyValuePair<Rectangle, object>(new Rectangle(Pad * 2, y, Math.Max(0, width - Pad * 3), lineHeight), link));
                    y += lineHeight;
                }
                y += Pad / 2;
            }
            AutoScrollMinSize = new Size(0, y - AutoScrollPosition.Y);
            Invalidate();
        }

        object HitTest(Point p)
        {
            foreach (KeyValuePair<Rectangle, object> area in hitAreas)
                if (area.Key.Contains(p)) return area.Value;
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics gr = e.Graphics;
            using (Font groupFont = GroupFont)
            {
                foreach (KeyValuePair<Rectangle, object> area in hitAreas)
                {
                    Rectangle r = area.Key;
                    NavBarGroup g = area.Value as NavBarGroup;
                    if (g != null)
                    {
                        Color back = g.Appearance.BackColor.IsEmpty ? SystemColors.ControlLight : g.Appearance.BackColor;
                        using (Brush b = new SolidBrush(back)) gr.FillRectangle(b, r);
                        Color fore = g.Appearance.ForeColor.IsEmpty ? SystemColors.ControlText : g.Appearance.ForeColor;
                        Rectangle text = new Rectangle(r.X + Pad, r.Y, Math.Max(0, r.Width - Pad * 2 - 12), r.Height);
                        TextRenderer.DrawText(gr, g.Caption, groupFont, text, fore,
                            TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                        TextRenderer.DrawText(gr, g.Expanded ? "\u25B2" : "\u25BC", Font,
                            new Rectangle(r.Right - Pad - 12, r.Y, 12, r.Height), fore,
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        continue;
                    }
                    NavBarItemLink link = (NavBarItemLink)area.Value;
                    Color linkColor = !link.Enabled ? SystemColors.GrayText
                        : link.Item.Appearance.ForeColor.IsEmpty ? SystemColors.HotTrack : link.Item.Appearance.ForeColor;
                    if (link == selectedLink && Focused)
                        ControlPaint.DrawFocusRectangle(gr, r);
                    TextRenderer.DrawText(gr, link.Caption, LinkFont(link), r, linkColor,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateLayout(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); UpdateLayout(); }
        protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); UpdateLayout(); }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); UpdateLayout(); }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            NavBarItemLink link = HitTest(e.Location) as NavBarItemLink;
            if (link != null && !link.Enabled) link = null;
            if (link != hotLink)
            {
                hotLink = link;
                Cursor = link != null ? Cursors.Hand : Cursors.Default;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hotLink != null) { hotLink = null; Cursor = Cursors.Default; Invalidate(); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (TabStop && CanFocus && !Focused) Focus();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            object hit = HitTest(e.Location);
            NavBarGroup g = hit as NavBarGroup;
            if (g != null)
            {
                g.Expanded = !g.Expanded;
                return;
            }
            NavBarItemLink link = hit as NavBarItemLink;
            if (link != null && link.Enabled)
            {
                if (AllowSelectedLink) SelectedLink = link;
                link.PerformClick();
            }
        }

        // Arrow keys, Enter and Space move and press the selected link (a subclass does that work), so they
        // stop here instead of moving the focus or pressing the form's default button; other keys go on.
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up: case Keys.Down: case Keys.Return: case Keys.Space: return true;
                default: return base.ProcessDialogKey(keyData);
            }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
    }
}
