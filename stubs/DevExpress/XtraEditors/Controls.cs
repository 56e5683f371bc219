// Stand-in for the DevExpress WinForms suite: editor items, item collections, editor buttons and editor enums (DevExpress.XtraEditors.Controls), built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder }

    public enum ButtonPredefines { Combo }

    // Standard draws a check box; Radio a radio button; UserDefined the editor's own glyph (drawn here as a check box).
    public enum CheckStyles { Standard, Radio, UserDefined }

    // Raised before an editor's value changes; setting Cancel keeps the old value.
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    // A button shown in an editor's box (the drop-down arrow of a combo, the spin buttons of a spin editor).
    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        internal ButtonPredefines Kind { get; private set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton b in buttons) Add(b);
        }
    }

    // An item of an image combo box: the text shown, the value it stands for and the index of its image in the
    // editor's SmallImages (-1: no image).
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(int imageIndex) : this("", imageIndex, imageIndex) { }
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString() { return Description ?? ""; }
    }

    // The items of an image combo box. When the repository item belongs to an editor, the editor's drop-down list
    // (Mirror) holds the same items in the same order.
    public class ImageComboBoxItemCollection : Collection<ImageComboBoxItem>
    {
        internal IList Mirror { get; private set; }
        internal event EventHandler Changed;

        internal void Attach(IList mirror)
        {
            Mirror = mirror;
            mirror.Clear();
            foreach (ImageComboBoxItem item in this) mirror.Add(item);
        }

        public void AddRange(ImageComboBoxItem[] items)
        {
            foreach (ImageComboBoxItem item in items) Add(item);
        }

        // The first item whose Value equals the given value, or null.
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (ImageComboBoxItem item in this)
                if (Equals(item.Value, value)) return item;
            return null;
        }

        protected override void InsertItem(int index, ImageComboBoxItem item)
        {
            if (item == null) throw new ArgumentNullException("item");
            base.InsertItem(index, item);
            if (Mirror != null) Mirror.Insert(index, item);
            OnChanged();
        }

        protected override void SetItem(int index, ImageComboBoxItem item)
        {
            if (item == null) throw new ArgumentNullException("item");
            base.SetItem(index, item);
            if (Mirror != null) Mirror[index] = item;
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            if (Mirror != null) Mirror.RemoveAt(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            if (Mirror != null) Mirror.Clear();
            OnChanged();
        }

        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    // An item of a checked list: a value, the text shown for it, its check state and whether the user may change it.
    public class CheckedListBoxItem
    {
        CheckState checkState;

        public CheckedListBoxItem(object value) : this(value, null, CheckState.Unchecked, true) { }
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
        {
            Value = value;
            Description = description;
            this.checkState = checkState;
            Enabled = enabled;
        }

        internal CheckedListBoxItemCollection Owner { get; set; }

        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }

        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                if (checkState == value) return;
                checkState = value;
                if (Owner != null) Owner.OnItemCheckChanged(this);
            }
        }

        // Set from the list the user checked in, without telling the list back.
        internal void SetCheckStateSilently(CheckState state) { checkState = state; }

        public override string ToString()
        {
            if (Description != null) return Description;
            return Value == null ? "" : Value.ToString();
        }
    }

    // The items of a checked list box or of a checked combo box. For a checked list box the native list (ListBox)
    // holds the same items in the same order with the same check states.
    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        internal CheckedListBox ListBox { get; private set; }
        internal event EventHandler Changed;

        // True while the collection itself changes the native list, so the list's check events are its own.
        internal bool UpdatingList { get; private set; }

        internal void Attach(CheckedListBox listBox)
        {
            ListBox = listBox;
            UpdateList(delegate
            {
                listBox.Items.Clear();
                for (int i = 0; i < Count; i++)
                {
                    listBox.Items.Add(this[i]);
                    listBox.SetItemCheckState(i, this[i].CheckState);
                }
            });
        }

        void UpdateList(Action<CheckedListBox> change)
        {
            if (ListBox == null) return;
            UpdatingList = true;
            try { change(ListBox); }
            finally { UpdatingList = false; }
        }

        // Adds a value; an item passed in is kept as it is, any other value gets an unchecked item of its own.
        public int Add(object value)
        {
            CheckedListBoxItem item = value as CheckedListBoxItem ?? new CheckedListBoxItem(value);
            base.Add(item);
            return Count - 1;
        }

        public int Add(object value, string description, CheckState checkState, bool enabled)
        {
            base.Add(new CheckedListBoxItem(value, description, checkState, enabled));
            return Count - 1;
        }

        internal void OnItemCheckChanged(CheckedListBoxItem item)
        {
            int index = IndexOf(item);
            if (index >= 0)
                UpdateList(delegate(CheckedListBox list) { if (index < list.Items.Count) list.SetItemCheckState(index, item.CheckState); });
            OnChanged();
        }

        protected override void InsertItem(int index, CheckedListBoxItem item)
        {
            if (item == null) throw new ArgumentNullException("item");
            item.Owner = this;
            base.InsertItem(index, item);
            UpdateList(delegate(CheckedListBox list)
            {
                list.Items.Insert(index, item);
                list.SetItemCheckState(index, item.CheckState);
            });
            OnChanged();
        }

        protected override void SetItem(int index, CheckedListBoxItem item)
        {
            if (item == null) throw new ArgumentNullException("item");
            this[index].Owner = null;
            item.Owner = this;
            base.SetItem(index, item);
            UpdateList(delegate(CheckedListBox list)
            {
                list.Items[index] = item;
                list.SetItemCheckState(index, item.CheckState);
            });
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            UpdateList(delegate(CheckedListBox list) { list.Items.RemoveAt(index); });
            OnChanged();
        }

        protected override void ClearItems()
        {
            foreach (CheckedListBoxItem item in this) item.Owner = null;
            base.ClearItems();
            UpdateList(delegate(CheckedListBox list) { list.Items.Clear(); });
            OnChanged();
        }

        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    // The items of a list box control.
    public class ListBoxItemCollection : ListBox.ObjectCollection
    {
        public ListBoxItemCollection(ListBox owner) : base(owner) { }
    }
}
