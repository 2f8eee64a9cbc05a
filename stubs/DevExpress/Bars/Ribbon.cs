// Stand-in for the vendor's ribbon (form, control with pages/groups, application menu, quick-access toolbar, status bar) on WinForms TabControl/ToolStrips.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Office2010 }
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1 }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu(IContainer container) : base(container) { }
        public bool ShowRightPane { get; set; }
    }

    public class RibbonPageGroup : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool ShowCaptionButton { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
    }

    public class RibbonPage : Component
    {
        string text;
        internal TabPage Tab;
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value; if (Tab != null) Tab.Text = value; } }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
    }

    public class RibbonQuickToolbar
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    // Top-docked ribbon: a header strip (application button, page header items), page tabs whose groups are
    // captioned boxes of item strips, and the quick-access toolbar.
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly ToolStrip header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        readonly ToolStrip quick = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Bottom };
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        RibbonPage selected;
        bool built, hooked;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 151;
            Controls.Add(tabs);
            Controls.Add(quick);
            Controls.Add(header);
            Items = new BarItemCollection(i => i.Ribbon = this);
            tabs.SelectedIndexChanged += (s, e) => selected = Pages.FirstOrDefault(p => p.Tab == tabs.SelectedTab) ?? selected;
        }
        public PopupMenu ApplicationButtonDropDownControl { get; set; }
        public string ApplicationButtonText { get; set; }
        /// <summary>
        /// This item is never placed on a strip here, so the ribbon cannot be minimized; in the
        /// library it is the button that collapses and expands the ribbon.
        /// </summary>
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem();
        /// <summary>
        /// Images and LargeImages are stored but never read in this stub, so items get no pictures
        /// from these lists; in the library they supply the images picked by the items' image
        /// indexes.
        /// </summary>
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public BarItemCollection Items { get; }
        public int MaxItemId { get; set; }
        public BarItemLinkCollection PageHeaderItemLinks { get; } = new BarItemLinkCollection();
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public RepositoryItemList RepositoryItems { get; } = new RepositoryItemList();
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public RibbonQuickToolbar Toolbar { get; } = new RibbonQuickToolbar();
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public RibbonPage SelectedPage
        {
            get { return selected; }
            set { selected = value; if (value?.Tab != null) tabs.SelectedTab = value.Tab; }
        }
        public void BeginInit() { }
        /// <summary>
        /// The ribbon is built only once, on EndInit or when the control is first created, so
        /// pages, groups or links added later do not appear, unlike the library's ribbon, which
        /// updates as they change.
        /// </summary>
        public void EndInit() { if (!built) Build(); }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!built) Build();
            var form = FindForm();
            if (form != null && !hooked) { hooked = true; form.KeyPreview = true; form.KeyDown += (s, e) => BarManager.ProcessShortcut(Items, e); }
        }

        void Build()
        {
            built = true;
            SuspendLayout();
            if (ShowApplicationButton != DefaultBoolean.False && ApplicationButtonDropDownControl != null)
                header.Items.Add(new ToolStripDropDownButton(string.IsNullOrEmpty(ApplicationButtonText) ? "Menu" : ApplicationButtonText) { DropDown = ApplicationButtonDropDownControl.Menu });
            foreach (var l in PageHeaderItemLinks)
            {
                var v = l.Item.CreateView(l, ViewKind.Bar);
                v.Alignment = ToolStripItemAlignment.Right;
                header.Items.Add(v);
            }
            BarItem.Fill(quick.Items, Toolbar.ItemLinks, ViewKind.Bar);
            bool showQuick = ToolbarLocation != RibbonQuickAccessToolbarLocation.Hidden && quick.Items.Count > 0;
            quick.Visible = showQuick;
            if (ToolbarLocation == RibbonQuickAccessToolbarLocation.Above) quick.Dock = DockStyle.Top;
            int groupHeight = 0;
            foreach (var page in Pages)
            {
                var tp = new TabPage(page.Text ?? "");
                page.Tab = tp;
                var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
                foreach (var g in page.Groups)
                {
                    var ts = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, CanOverflow = false, AutoSize = false, Location = new Point(3, 16), LayoutStyle = ToolStripLayoutStyle.Flow };
                    ((FlowLayoutSettings)ts.LayoutSettings).FlowDirection = FlowDirection.TopDown;
                    BarItem.Fill(ts.Items, g.ItemLinks, ViewKind.Ribbon);
                    ts.Paint += (s, e) => { foreach (ToolStripItem i in ts.Items) if (i is ToolStripSeparator && i.Available) e.Graphics.DrawLine(SystemPens.ControlDark, i.Bounds.X + 3, 4, i.Bounds.X + 3, ts.Height - 4); };
                    var box = new GroupBox { Text = g.Text ?? "" };
                    box.Controls.Add(ts);
                    Fit(ts, box);
                    ts.Layout += (s, e) => Fit(ts, box);
                    box.Height = ts.Height + 22;
                    groupHeight = Math.Max(groupHeight, box.Height);
                    flow.Controls.Add(box);
                }
                tp.Controls.Add(flow);
                tabs.TabPages.Add(tp);
            }
            foreach (var page in Pages)
                foreach (Control box in page.Tab.Controls[0].Controls) box.Height = groupHeight;
            Height = header.Height + (showQuick ? quick.Height : 0) + groupHeight + 38;
            if (selected?.Tab != null) tabs.SelectedTab = selected.Tab;
            StatusBar?.Build();
            ResumeLayout();
        }

        // A group's strip is sized from its items, its box around it. Small items stack three to a column as in a ribbon;
        // a large item or a separator fills its column alone (its bottom margin takes the rest).
        static void Fit(ToolStrip ts, GroupBox box)
        {
            int columnHeight = 0;
            foreach (ToolStripItem i in ts.Items) columnHeight = Math.Max(columnHeight, (i.GetPreferredSize(Size.Empty).Height + 3) * (Large(i) ? 1 : 3));
            foreach (ToolStripItem i in ts.Items)
            {
                var m = new Padding(0, 1, 0, Large(i) ? columnHeight - i.GetPreferredSize(Size.Empty).Height - 1 : 2);
                if (i.Margin != m) i.Margin = m;
            }
            var ps = BarItem.StripSize(ts, columnHeight);
            if (ts.Size != ps) ts.Size = ps;
            box.Width = Math.Max(ps.Width + 8, TextRenderer.MeasureText(box.Text, box.Font).Width + 16);
        }
        static bool Large(ToolStripItem i) { return i is ToolStripSeparator || i.TextImageRelation == TextImageRelation.ImageAboveText; }
    }

    // Bottom status strip showing its item links.
    public class RibbonStatusBar : StatusStrip
    {
        bool built;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }
        /// <summary>
        /// The status bar also fills its strip only once, so links added after it is built are not
        /// shown, unlike the library.
        /// </summary>
        internal void Build() { if (built) return; built = true; BarItem.Fill(Items, ItemLinks, ViewKind.Status); }
        protected override void OnCreateControl() { base.OnCreateControl(); Build(); }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    public static class SkinHelper
    {
        // Skins are not drawn; the gallery item stays a plain button.
        public static void InitSkinGallery(RibbonGalleryBarItem galleryItem, bool updateOnly) { }
    }
}
