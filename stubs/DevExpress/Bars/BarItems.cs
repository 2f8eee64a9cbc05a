// Stand-in for the vendor's bar items (button/check/sub/static/edit items), links and click events, shown as WinForms ToolStrip items.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, Check, DropDown }
    public enum BarCanDockStyle { Top, Bottom }
    public enum BarDockStyle { Left, Top, Right, Bottom }
    public enum BarItemPaintStyle { Standard, CaptionInMenu, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing }
    public enum BarLinkUserDefines { None }

    /// <summary>
    /// Carries no data in this stub, while DevExpress's ItemClickEventArgs gives the clicked Item
    /// and Link; here PerformClick passes the item itself as sender, so handlers must find the item
    /// through sender.
    /// </summary>
    public class ItemClickEventArgs : EventArgs { }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    // One appearance of an item in a bar, menu or ribbon group.
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; Visible = true; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, bool beginGroup, BarItem item, bool visible) : this(item, beginGroup) { Visible = visible; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; }
    }

    public class BarItemLinkCollection : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) { foreach (var l in links) Add(l); }
        public LinkPersistInfo Add(BarItem item) { return Add(item, false); }
        public LinkPersistInfo Add(BarItem item, bool beginGroup) { var l = new LinkPersistInfo(item, beginGroup); Add(l); return l; }
    }

    public class BarItemCollection : Collection<BarItem>
    {
        readonly Action<BarItem> attach;
        internal BarItemCollection(Action<BarItem> attach) { this.attach = attach; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BarItem item) { base.InsertItem(index, item); attach?.Invoke(item); }
    }

    public class RepositoryItemList : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }

    internal enum ViewKind { Menu, MainMenu, Bar, Status, Ribbon }

    // Base of all items: holds the settings and keeps every ToolStripItem made for it (its views) in step.
    public class BarItem : Component
    {
        internal sealed class ViewTag { public LinkPersistInfo Link; public ViewKind Kind; public Label Label; public Control Editor; }
        string caption = "", hint;
        Image glyph, largeGlyph, indexed, largeIndexed;
        int imageIndex = -1, largeImageIndex = -1;
        bool enabled = true;
        BarItemVisibility visibility;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();
        internal RibbonControl Ribbon;

        public int Id { get; set; }
        public string Name { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// GlyphDisabled and LargeGlyphDisabled are only stored in this stub; DevExpress shows them
        /// while the item is disabled, whereas these views keep the normal image and leave the
        /// disabled look to ToolStrip.
        /// </summary>
        public Image GlyphDisabled { get; set; }
        public Image LargeGlyphDisabled { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; Sync(); } }
        public string Hint { get { return hint; } set { hint = value; Sync(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; Sync(); } }
        public Image LargeGlyph { get { return largeGlyph; } set { largeGlyph = value; Sync(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; indexed = null; Sync(); } }
        public int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; largeIndexed = null; Sync(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Sync(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Sync(); } }
        public event ItemClickEventHandler ItemClick;

        internal static Image ImageAt(object images, int i)
        {
            var c = images as ImageCollection;
            if (c != null && i >= 0 && i < c.Images.Count) return c.Images[i];
            var l = images as ImageList;
            return l != null && i >= 0 && i < l.Images.Count ? l.Images[i] : null;
        }
        internal Image SmallImage => glyph ?? indexed ?? (indexed = ImageAt(Ribbon?.Images, imageIndex));
        internal Image LargeImage => largeGlyph ?? largeIndexed ?? (largeIndexed = ImageAt(Ribbon?.LargeImages, largeImageIndex));

        internal static void Fill(ToolStripItemCollection target, IEnumerable<LinkPersistInfo> links, ViewKind kind)
        {
            foreach (var l in links)
            {
                if (l.Item == null) continue;
                if (l.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(l.Item.CreateView(l, kind));
            }
        }

        // Size a horizontal strip needs for its items (Mono's own preferred height ignores tall items);
        // with a column height, an item that fits under the previous one stacks in its column (a ribbon group's flow).
        internal static Size StripSize(ToolStrip ts, int columnHeight = 0)
        {
            var ps = new Size(ts.Padding.Horizontal + 4, 25);
            int y = 0, cw = 0;
            foreach (ToolStripItem i in ts.Items)
            {
                if (!i.Available) continue;
                var si = i.GetPreferredSize(Size.Empty) + i.Margin.Size;
                bool stack = y > 0 && y + si.Height <= columnHeight;
                ps.Width += stack ? Math.Max(0, si.Width - cw) : si.Width;
                cw = stack ? Math.Max(cw, si.Width) : si.Width;
                y = stack ? y + si.Height : si.Height;
                ps.Height = Math.Max(ps.Height, y + ts.Padding.Vertical);
            }
            return ps;
        }

        internal ToolStripItem CreateView(LinkPersistInfo link, ViewKind kind)
        {
            var t = new ViewTag { Link = link, Kind = kind };
            ToolStripItem v = NewView(t);
            v.Tag = t;
            Views.Add(v);
            Apply(v, t);
            return v;
        }

        internal virtual ToolStripItem NewView(ViewTag t)
        {
            ToolStripItem v = t.Kind == ViewKind.Menu || t.Kind == ViewKind.MainMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            v.Click += (s, e) => PerformClick();
            return v;
        }

        internal void Sync() { foreach (var v in Views) Apply(v, (ViewTag)v.Tag); }

        internal virtual void Apply(ToolStripItem v, ViewTag t)
        {
            bool large = t.Kind == ViewKind.Ribbon && ((RibbonStyle & RibbonItemStyles.Large) != 0 || LargeImage != null);
            Image img = large ? (LargeImage ?? SmallImage) : SmallImage;
            // Only changed values are set: the project polls some states every 200 ms.
            if (v.Text != caption) v.Text = caption;
            v.ToolTipText = string.IsNullOrEmpty(hint) ? caption : hint;
            if (v.Image != img) v.Image = img;
            v.ImageScaling = ToolStripItemImageScaling.None;
            v.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            v.DisplayStyle = img == null ? ToolStripItemDisplayStyle.Text
                : t.Kind == ViewKind.Bar && PaintStyle != BarItemPaintStyle.CaptionGlyph && caption.Length > 0 ? ToolStripItemDisplayStyle.Image
                : ToolStripItemDisplayStyle.ImageAndText;
            v.Enabled = enabled;
            bool available = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing && (t.Link == null || t.Link.Visible);
            if (v.Available != available) v.Available = available;
            var m = v as ToolStripMenuItem;
            if (m != null && ItemShortcut != null) m.ShortcutKeyDisplayString = new KeysConverter().ConvertToString(ItemShortcut.Key);
        }

        internal static void SetChecked(ToolStripItem v, bool value)
        {
            var b = v as ToolStripButton;
            var m = v as ToolStripMenuItem;
            if (b != null && b.Checked != value) b.Checked = value;
            else if (m != null && m.Checked != value) m.Checked = value;
        }

        internal virtual void Toggle() { }

        // A click (or shortcut) on a link: check-style items toggle first, then ItemClick is raised.
        internal void PerformClick()
        {
            if (!enabled) return;
            BarEditItem.CommitActive?.Invoke();
            Toggle();
            ItemClick?.Invoke(this, new ItemClickEventArgs());
        }
    }

    public class BarButtonItem : BarItem
    {
        bool down;
        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupMenu DropDownControl { get; set; }
        public bool Down { get { return down; } set { down = value; Sync(); } }

        internal override ToolStripItem NewView(ViewTag t)
        {
            // In this stub the view depends only on DropDownControl being set and ButtonStyle is
            // ignored; DevExpress shows the drop-down part only when ButtonStyle is DropDown as
            // well.
            if (DropDownControl == null) return base.NewView(t);
            ToolStripDropDownItem v;
            if (t.Kind == ViewKind.Menu || t.Kind == ViewKind.MainMenu) { v = new ToolStripMenuItem(); v.Click += (s, e) => PerformClick(); }
            else if (ActAsDropDown) v = new ToolStripDropDownButton();
            else { var sb = new ToolStripSplitButton(); sb.ButtonClick += (s, e) => PerformClick(); v = sb; }
            // The popup menu's links are copied once, when this view is made, so links added to
            // the PopupMenu later do not appear here; DevExpress opens the PopupMenu itself and
            // shows its current links.
            Fill(v.DropDownItems, DropDownControl.ItemLinks, ViewKind.Menu);
            return v;
        }

        internal override void Apply(ToolStripItem v, ViewTag t)
        {
            base.Apply(v, t);
            SetChecked(v, ButtonStyle == BarButtonStyle.Check && down);
        }

        internal override void Toggle() { if (ButtonStyle == BarButtonStyle.Check) Down = !down; }
    }

    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public bool Checked
        {
            get { return isChecked; }
            set { if (isChecked == value) return; isChecked = value; Sync(); CheckedChanged?.Invoke(this, new ItemClickEventArgs()); }
        }
        public event ItemClickEventHandler CheckedChanged;
        internal override void Apply(ToolStripItem v, ViewTag t) { base.Apply(v, t); SetChecked(v, isChecked); }
        internal override void Toggle() { Checked = !isChecked; }
    }

    /// <summary>
    /// Empty in this stub, so it behaves as a plain button; DevExpress's BarListItem shows its list
    /// of strings as separate entries and reports which one was chosen.
    /// </summary>
    public class BarListItem : BarItem { }

    public class BarSubItem : BarItem
    {
        public BarItemLinkCollection LinksPersistInfo { get; } = new BarItemLinkCollection();
        public event EventHandler Popup;

        internal override ToolStripItem NewView(ViewTag t)
        {
            ToolStripDropDownItem v = t.Kind == ViewKind.Menu || t.Kind == ViewKind.MainMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            // The links are copied into the drop-down once, when the view is made, and Popup is
            // raised later, on opening, so links added in a Popup handler or afterwards do not
            // show; a DevExpress BarSubItem shows its current links each time it opens.
            Fill(v.DropDownItems, LinksPersistInfo, ViewKind.Menu);
            v.DropDownOpening += (s, e) => Popup?.Invoke(this, EventArgs.Empty);
            return v;
        }
    }

    public class BarStaticItem : BarItem
    {
        StringAlignment align;
        int width;
        public StringAlignment TextAlignment { get { return align; } set { align = value; Sync(); } }
        public int Width { get { return width; } set { width = value; Sync(); } }
        internal override ToolStripItem NewView(ViewTag t) { return t.Kind == ViewKind.Status ? new ToolStripStatusLabel() : new ToolStripLabel(); }
        internal override void Apply(ToolStripItem v, ViewTag t)
        {
            base.Apply(v, t);
            v.TextAlign = align == StringAlignment.Near ? ContentAlignment.MiddleLeft : align == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
            v.AutoSize = width <= 0;
            if (width > 0) v.Width = width;
        }
    }

    // An editor in a bar: each view hosts a caption label and a control made by the Edit repository item.
    public class BarEditItem : BarItem
    {
        object value;
        RepositoryItem edit;
        bool updating;
        int width = 100;
        public int Width { get { return width; } set { width = value; Sync(); } }
        public RepositoryItem Edit
        {
            get { return edit; }
            set { if (edit != null) edit.EditValueChanged -= OnEditorChanged; edit = value; if (edit != null) edit.EditValueChanged += OnEditorChanged; }
        }
        public object EditValue
        {
            get { return value; }
            set { if (Equals(this.value, value)) return; this.value = value; Push(null); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        }
        public event EventHandler EditValueChanged;

        internal override ToolStripItem NewView(ViewTag t)
        {
            var check = edit as RepositoryItemCheckEdit;
            Control ed;
            if (check != null)
            {
                // Own check box, so only a user's click raises the repository item's CheckedChanged.
                var cb = new CheckBox { Text = check.Caption, AutoSize = false, Height = 22 };
                cb.CheckedChanged += (s, e) => { if (!updating) { FromEditor(cb); check.OnCheckedChanged(cb); } };
                ed = cb;
            }
            else ed = edit != null ? edit.CreateEditor() : new TextBox();
            // Typed text is posted on commit (Enter, leaving the editor, a click on another item); a selection at once.
            if (edit != null && (ed is TextBox || ed is ComboBox))
            {
                ed.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Commit(ed); };
                ed.Enter += (s, e) => CommitActive = () => Commit(ed);
                ed.Leave += (s, e) => { CommitActive = null; Commit(ed); };
            }
            t.Editor = ed;
            t.Label = new Label { AutoSize = false, Text = Caption, TextAlign = ContentAlignment.MiddleLeft };
            var panel = new EditHost();
            panel.Controls.Add(ed);
            panel.Controls.Add(t.Label);
            SetEditor(ed, value);
            var host = new ToolStripControlHost(panel);
            // Mono's host disposes its control even from the finalizer (UI work off the UI thread); hosts are disposed with their strip.
            GC.SuppressFinalize(host);
            panel.FontChanged += (s, e) => Apply(host, t);
            return host;
        }

        internal override void Apply(ToolStripItem v, ViewTag t)
        {
            base.Apply(v, t);
            if (t.Editor == null) return;
            t.Label.Text = Caption;
            int lw = Caption.Length > 0 ? TextRenderer.MeasureText(Caption, t.Label.Font).Width + 4 : 0;
            t.Label.Visible = lw > 0;
            t.Editor.Width = t.Editor is CheckBox ? Math.Max(width, TextRenderer.MeasureText(t.Editor.Text, t.Editor.Font).Width + 24) : width;
            int h = Math.Max(t.Editor.Height, t.Label.PreferredHeight);
            t.Label.Bounds = new Rectangle(0, 0, lw, h);
            t.Editor.Location = new Point(lw, (h - t.Editor.Height) / 2);
            ((ToolStripControlHost)v).Control.Size = new Size(lw + t.Editor.Width + 2, h);
            v.Size = v.GetPreferredSize(Size.Empty);
        }

        void SetEditor(Control ed, object v)
        {
            updating = true;
            try
            {
                if (ed is CheckBox) ((CheckBox)ed).Checked = v is bool ? (bool)v : v != null && v.ToString() == bool.TrueString;
                else if (edit != null) edit.SetEditorValue(ed, v);
                else ed.Text = v?.ToString() ?? "";
            }
            finally { updating = false; }
        }

        void Push(Control except)
        {
            foreach (var view in Views)
            {
                var ed = ((ViewTag)view.Tag).Editor;
                if (ed != null && ed != except) SetEditor(ed, value);
            }
        }

        void FromEditor(Control ed)
        {
            value = ed is CheckBox ? ((CheckBox)ed).Checked : edit.GetEditorValue(ed);
            Push(ed);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        void OnEditorChanged(object sender, EventArgs e)
        {
            if (updating) return;
            foreach (var view in Views) if (((ViewTag)view.Tag).Editor == sender) { if (!Typed((Control)sender)) FromEditor((Control)sender); return; }
        }

        internal static Action CommitActive;
        static bool Typed(Control ed) { var cb = ed as ComboBox; return ed is TextBox || cb != null && (cb.SelectedIndex < 0 || cb.Text != cb.GetItemText(cb.SelectedItem)); }
        void Commit(Control ed) { if (!updating && !ed.IsDisposed && (edit.GetEditorValue(ed)?.ToString() ?? "") != (value?.ToString() ?? "")) FromEditor(ed); }

        // Panel that asks the strip for exactly its own size and is not rescaled by the form.
        sealed class EditHost : Panel
        {
            public override Size GetPreferredSize(Size proposedSize) { return Size; }
            protected override void ScaleControl(SizeF factor, BoundsSpecified specified) { }
        }
    }

    public class GalleryAppearance
    {
        public AppearanceObject ItemCaption { get; } = new AppearanceObject();
    }

    public class RibbonGallery
    {
        public GalleryAppearance Appearance { get; } = new GalleryAppearance();
        public bool AllowHoverImages { get; set; }
        public int ColumnCount { get; set; }
        public bool FixedHoverImageSize { get; set; }
        public Size ImageSize { get; set; }
        public Locations ItemImageLocation { get; set; }
        public int RowCount { get; set; }
    }

    // Skin gallery: shown as a plain button with its caption (skins are not drawn).
    public class RibbonGalleryBarItem : BarItem
    {
        public RibbonGallery Gallery { get; } = new RibbonGallery();
    }
}
