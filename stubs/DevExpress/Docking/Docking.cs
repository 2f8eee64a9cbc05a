// Stand-in for the vendor's dock manager and dock panels: captioned, closable panels docked on a form (tab containers included).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking.Helpers
{
    public enum DockMode { VS2005 }
}

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// Unlike the library's DockVisibility, this enum has no AutoHide value, so panels cannot slide
    /// in from an edge.
    /// </summary>
    public enum DockVisibility { Visible, Hidden }
    /// <summary>
    /// Only three styles exist here; the library's DockingStyle also has Top, Bottom and Float, and
    /// its panels can be dragged and floated, which this stub does not do.
    /// </summary>
    public enum DockingStyle { Left, Right, Fill }

    public class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; }
    }
    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

    public class DockPanelCollection : Collection<DockPanel>
    {
        readonly DockManager owner;
        internal DockPanelCollection(DockManager owner) { this.owner = owner; }
        public void AddRange(DockPanel[] panels) { foreach (var p in panels) Add(p); }
        protected override void InsertItem(int index, DockPanel item) { base.InsertItem(index, item); item.manager = owner; }
    }

    public class DockManager : Component, ISupportInitialize
    {
        DockPanel active;
        public DockManager(IContainer container) { RootPanels = new DockPanelCollection(this); HiddenPanels = new DockPanelCollection(this); container?.Add(this); }
        public Helpers.DockMode DockMode { get; set; }
        public ContainerControl Form { get; set; }
        public object Images { get; set; }
        public DockPanelCollection RootPanels { get; }
        public DockPanelCollection HiddenPanels { get; }
        /// <summary>
        /// This list is only stored; the library uses it to keep the listed controls above its dock
        /// panels, but this stub does nothing with it.
        /// </summary>
        public List<string> TopZIndexControls { get; } = new List<string>();
        public event DockPanelEventHandler ClosedPanel;
        public DockPanel ActivePanel
        {
            get { return active; }
            set { active = value; if (value == null) return; value.Show(); value.Select(); }
        }
        public void BeginInit() { }
        public void EndInit() { }
        internal void RaiseClosed(DockPanel p) { if (active == p) active = null; ClosedPanel?.Invoke(this, new DockPanelEventArgs(p)); }
    }

    // Client area of a dock panel.
    public class ControlContainer : Panel { }

    // A captioned panel with a close button; with Tabbed, its child panels show one at a time under tabs at the bottom.
    public class DockPanel : Panel
    {
        const int CaptionH = 20, TabH = 22;
        internal DockManager manager;
        DockingStyle dock;
        DockVisibility vis = DockVisibility.Visible;
        DockPanel activeChild;
        bool tabbed;

        public DockPanel() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); UpdatePadding(); }
        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                base.Dock = value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right : DockStyle.Fill;
            }
        }
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public int ImageIndex { get; set; } = -1;
        /// <summary>
        /// These float and saved-position values are stored but never read, so no panel is floated
        /// or put back in a saved place here, unlike the library.
        /// </summary>
        public bool FloatVertical { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public DockPanel SavedParent { get; set; }
        public bool SavedTabbed { get; set; }
        public string TabText { get; set; }
        public bool Tabbed { get { return tabbed; } set { tabbed = value; UpdateState(); } }
        public DockPanel ActiveChild { get { return activeChild; } set { activeChild = value; UpdateState(); } }
        internal DockManager Manager => manager ?? (Parent as DockPanel)?.Manager;
        public DockVisibility Visibility
        {
            get { return vis; }
            set { vis = value; if (ParentPanel != null) ParentPanel.UpdateState(); else base.Visible = value != DockVisibility.Hidden && (!Tabbed || VisibleChildren.Any()); }
        }

        DockPanel ParentPanel => Parent as DockPanel;
        bool InTabs => ParentPanel != null && ParentPanel.Tabbed;
        List<DockPanel> VisibleChildren => Controls.OfType<DockPanel>().Where(p => p.vis != DockVisibility.Hidden).ToList();

        public new void Show()
        {
            vis = DockVisibility.Visible;
            if (ParentPanel != null) { ParentPanel.activeChild = this; ParentPanel.Show(); } else base.Visible = true;
            UpdateState();
        }

        public void Close()
        {
            if (vis == DockVisibility.Hidden) return;
            Visibility = DockVisibility.Hidden;
            Manager?.RaiseClosed(this);
        }

        internal void UpdateState()
        {
            var kids = VisibleChildren;
            if (Tabbed)
            {
                if (activeChild == null || (activeChild.Parent == this && !kids.Contains(activeChild))) activeChild = kids.FirstOrDefault();
                foreach (var p in Controls.OfType<DockPanel>()) p.Visible = p == activeChild;
                if (ParentPanel == null) base.Visible = vis != DockVisibility.Hidden && kids.Count > 0;
            }
            else foreach (var p in Controls.OfType<DockPanel>()) p.Visible = p.vis != DockVisibility.Hidden;
            if (ParentPanel != null) ParentPanel.UpdateState();
            UpdatePadding();
            Invalidate();
        }

        void UpdatePadding() { Padding = InTabs ? Padding.Empty : new Padding(2, CaptionH, 2, Tabbed ? TabH : 2); }

        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); UpdatePadding(); }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is ControlContainer) e.Control.Dock = DockStyle.Fill;
            var cc = Controls.OfType<ControlContainer>().FirstOrDefault();
            if (cc != null && !(e.Control is ControlContainer) && !(e.Control is DockPanel)) { cc.Controls.Add(e.Control); return; }
            if (e.Control is DockPanel) UpdateState();
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); ParentPanel?.Invalidate(); Invalidate(); }

        string Caption => Tabbed ? activeChild?.Text ?? Text : Text;
        Rectangle CloseRect => new Rectangle(Width - 18, 3, 14, 14);
        IEnumerable<KeyValuePair<DockPanel, Rectangle>> TabRects()
        {
            int x = 2;
            using (var g = CreateGraphics())
                foreach (var p in VisibleChildren)
                {
                    int w = (int)g.MeasureString(p.TabText ?? p.Text, Font).Width + 12;
                    yield return new KeyValuePair<DockPanel, Rectangle>(p, new Rectangle(x, Height - TabH, w, TabH - 2));
                    x += w;
                }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (InTabs) return;
            var g = e.Graphics;
            g.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, Width, CaptionH);
            int tx = 4;
            var img = ImageOf(Tabbed ? activeChild : this);
            if (img != null) { g.DrawImage(img, 3, 2, 16, 16); tx = 22; }
            TextRenderer.DrawText(g, Caption, Font, new Rectangle(tx, 0, Width - tx - 20, CaptionH), SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            var r = CloseRect;
            using (var pen = new Pen(SystemColors.ActiveCaptionText, 2)) { g.DrawLine(pen, r.Left + 3, r.Top + 3, r.Right - 3, r.Bottom - 3); g.DrawLine(pen, r.Right - 3, r.Top + 3, r.Left + 3, r.Bottom - 3); }
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            if (!Tabbed) return;
            foreach (var t in TabRects())
            {
                g.FillRectangle(t.Key == activeChild ? SystemBrushes.Window : SystemBrushes.Control, t.Value);
                g.DrawRectangle(SystemPens.ControlDark, t.Value);
                TextRenderer.DrawText(g, t.Key.TabText ?? t.Key.Text, Font, t.Value, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            }
        }

        Image ImageOf(DockPanel p)
        {
            var il = Manager?.Images as ImageList;
            return p != null && il != null && p.ImageIndex >= 0 && p.ImageIndex < il.Images.Count ? il.Images[p.ImageIndex] : null;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (InTabs || e.Button != MouseButtons.Left) return;
            if (CloseRect.Contains(e.Location)) { if (Tabbed) activeChild?.Close(); else Close(); return; }
            if (Tabbed) foreach (var t in TabRects()) if (t.Value.Contains(e.Location)) { ActiveChild = t.Key; if (Manager != null) Manager.ActivePanel = t.Key; }
        }
    }
}
