// Stand-in for the vendor's bar manager, bars, bar dock controls and popup menus, shown as WinForms MenuStrip/ToolStrip/StatusStrip/ContextMenuStrip.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public class BarOptions
    {
        /// <summary>
        /// These options are only stored; in the library they change how a bar is drawn and laid
        /// out, such as wrapping items or taking a whole row, but this stub never reads them.
        /// </summary>
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class BarCollection : Collection<Bar>
    {
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
    }

    public class BarDockControlCollection : Collection<BarDockControl> { }

    // A toolbar, the main menu or the status bar of a BarManager; becomes a strip in the dock control of its side.
    public class Bar : Component
    {
        bool visible = true;
        string text;
        internal ToolStrip Strip;
        internal BarDockControl DockControl;
        public string BarName { get; set; }
        /// <summary>
        /// DockCol and CanDockStyle are stored but not read here, since bars cannot be dragged or
        /// placed by column; the library lets the user move bars between the sides they allow.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarCanDockStyle CanDockStyle { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarItemLinkCollection LinksPersistInfo { get; } = new BarItemLinkCollection();
        public string Text { get { return text; } set { text = value; if (Strip != null) Strip.Text = value; } }
        public Size Size => Strip != null && visible ? Strip.Size : Size.Empty;
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (Strip != null) { Strip.Visible = value; DockControl?.Relayout(); }
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler VisibleChanged;

        internal ToolStrip Build(BarManager m)
        {
            bool menu = m.MainMenu == this, status = m.StatusBar == this;
            Strip = menu ? new MenuStrip() : status ? new StatusStrip() : new ToolStrip();
            Strip.GripStyle = ToolStripGripStyle.Hidden;
            Strip.Text = text;
            BarItem.Fill(Strip.Items, LinksPersistInfo, menu ? ViewKind.MainMenu : status ? ViewKind.Status : ViewKind.Bar);
            Strip.Visible = visible;
            if (!menu) { Strip.AutoSize = false; Strip.Height = Strip.Items.Count == 0 ? 22 : Math.Max(Strip.Height, BarItem.StripSize(Strip).Height); }
            return Strip;
        }
    }

    // One of the four edge areas of a form that hold the manager's bars, sized to the visible ones.
    public class BarDockControl : Panel
    {
        public BarDockControl() { CausesValidation = false; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        internal void Relayout()
        {
            int sum = 0;
            foreach (Control c in Controls)
            {
                var bar = c.Tag as Bar;
                if (bar != null && bar.Visible) sum += Dock == DockStyle.Left || Dock == DockStyle.Right ? c.Width : c.Height;
            }
            if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = sum; else Height = sum;
        }
    }

    // Holds a form's bars and items; EndInit builds the bars into the form's BarDockControls and wires item shortcuts.
    public class BarManager : Component, ISupportInitialize
    {
        bool built;
        public BarManager(IContainer container) { container?.Add(this); }
        public Control Form { get; set; }
        public BarCollection Bars { get; } = new BarCollection();
        public BarDockControlCollection DockControls { get; } = new BarDockControlCollection();
        public BarItemCollection Items { get; } = new BarItemCollection(null);
        public RepositoryItemList RepositoryItems { get; } = new RepositoryItemList();
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// Neither flag is read in this stub, so no customization menu or toolbar list popup ever
        /// appears, whereas in the library they turn those features on.
        /// </summary>
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;

        /// <summary>
        /// BeginInit is empty in this stub, and bars are built only once, at the first EndInit, so
        /// bars or links added afterwards are not shown, unlike the library, whose manager keeps
        /// its bars up to date.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { if (!built) Build(); }

        void Build()
        {
            built = true;
            var sides = new[] { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
            for (int i = 0; i < DockControls.Count && i < 4; i++)
                if (DockControls[i].Dock == DockStyle.None) DockControls[i].Dock = sides[i];
            // Later-added docked controls take the edge first, so rows are added from the last to the first.
            foreach (var bar in Bars.OrderByDescending(b => b.DockRow))
            {
                DockStyle side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                    : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                var dc = DockControls.FirstOrDefault(d => d.Dock == side);
                if (dc == null) continue;
                var strip = bar.Build(this);
                strip.Tag = bar;
                strip.Dock = side;
                bar.DockControl = dc;
                dc.Controls.Add(strip);
            }
            foreach (var dc in DockControls) dc.Relayout();
            var form = Form as Form ?? Form?.FindForm();
            if (form != null) { form.KeyPreview = true; form.KeyDown += (s, e) => ProcessShortcut(Items, e); }
        }

        internal static void ProcessShortcut(System.Collections.Generic.IEnumerable<BarItem> items, KeyEventArgs e)
        {
            foreach (var it in items)
                if (it.ItemShortcut != null && it.ItemShortcut.Key == e.KeyData && it.Enabled && it.Visibility != BarItemVisibility.Never)
                {
                    e.Handled = e.SuppressKeyPress = true;
                    it.PerformClick();
                    return;
                }
        }
    }

    // A context menu of item links, shown at a screen point; BeforePopup can cancel it.
    public class PopupMenu : Component, ISupportInitialize
    {
        ContextMenuStrip menu;
        public PopupMenu(IContainer container) { container?.Add(this); }
        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarItemLinkCollection LinksPersistInfo => ItemLinks;
        public event CancelEventHandler BeforePopup;
        public void BeginInit() { }
        public void EndInit() { }

        internal ContextMenuStrip Menu
        {
            get
            {
                if (menu == null)
                {
                    menu = new ContextMenuStrip();
                    BarItem.Fill(menu.Items, ItemLinks, ViewKind.Menu);
                    menu.Opening += (s, e) => BeforePopup?.Invoke(this, e);
                }
                return menu;
            }
        }
        public void ShowPopup(Point screenPoint) { Menu.Show(screenPoint); }
        protected override void Dispose(bool disposing) { if (disposing) menu?.Dispose(); base.Dispose(disposing); }
    }
}
