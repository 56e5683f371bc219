// Stand-in for the DevExpress WinForms suite: simple menu items and a popup menu (shown as a ContextMenuStrip), built on Windows Forms.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() : this("") { }
        public DXMenuItem(string caption) { Caption = caption; Enabled = true; Visible = true; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }

        public string Caption { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool BeginGroup { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }

        public event EventHandler Click;

        public void PerformClick() { if (Enabled && Click != null) Click(this, EventArgs.Empty); }

        internal virtual ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Caption, Image, (s, e) => PerformClick());
            item.Enabled = Enabled;
            return item;
        }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem> { }

    // A menu of items; as a sub-item it opens its items, as a popup it is shown at a point of a control.
    public class DXSubMenuItem : DXMenuItem
    {
        readonly DXMenuItemCollection items = new DXMenuItemCollection();

        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }

        public DXMenuItemCollection Items { get { return items; } }

        internal override ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = (ToolStripMenuItem)base.CreateToolStripItem();
            Fill(item.DropDownItems);
            return item;
        }

        internal void Fill(ToolStripItemCollection target)
        {
            foreach (DXMenuItem i in items)
            {
                if (!i.Visible) continue;
                if (i.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(i.CreateToolStripItem());
            }
        }
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() { }

        public void ShowPopup(Control control, Point location)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            Fill(strip.Items);
            if (strip.Items.Count == 0) { strip.Dispose(); return; }
            strip.Closed += (s, e) => control.BeginInvoke(new Action(strip.Dispose));
            strip.Show(control, location);
        }
    }
}
