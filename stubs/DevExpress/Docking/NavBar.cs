// Stand-in for the vendor's navigation bar: owner-drawn group headers with item links, hot-tracking the link under the mouse.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    /// <summary>
    /// Only None exists here, and DragDropFlags is never read, whereas the DevExpress enumeration
    /// also has flags that allow links to be dragged and dropped.
    /// </summary>
    public enum NavBarDragDrop { None }
    public enum NavBarGroupStyle { Default, SmallIconsList }

    public class NavBarItem : Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
        public string ItemName => Item.Name;
        public string Caption => Item.Caption;
    }

    public class NavBarCollection<T> : Collection<T>
    {
        public void AddRange(T[] items) { foreach (var i in items) Add(i); }
    }

    public class NavBarGroup : Component
    {
        bool expanded;
        internal NavBarControl Owner;
        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Expanded { get { return expanded; } set { expanded = value; Owner?.Relayout(); } }
        /// <summary>
        /// Stored but never read: links are always drawn as small-icon rows, whereas DevExpress
        /// lays out a group's links by this style.
        /// </summary>
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarCollection<NavBarItemLink> ItemLinks { get; } = new NavBarCollection<NavBarItemLink>();
    }

    public class NavPaneOptions { public int ExpandedWidth { get; set; } }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarControl : ScrollableControl, ISupportInitialize
    {
        const int GroupH = 24, LinkH = 22;
        NavBarItemLink hot;
        public NavBarControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            AutoScroll = true;
        }
        public NavBarCollection<NavBarGroup> Groups { get; } = new NavBarCollection<NavBarGroup>();
        public NavBarCollection<NavBarItem> Items { get; } = new NavBarCollection<NavBarItem>();
        public NavBarGroup ActiveGroup { get; set; }
        public NavBarDragDrop DragDropFlags { get; set; }
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        public event NavBarLinkEventHandler HotTrackedLinkChanged;
        public void BeginInit() { }
        public void EndInit() { foreach (var g in Groups) g.Owner = this; Relayout(); }

        // Layout entries: (group, null) for a header, (group, link) for a link row.
        List<Tuple<NavBarGroup, NavBarItemLink, Rectangle>> Rows()
        {
            var r = new List<Tuple<NavBarGroup, NavBarItemLink, Rectangle>>();
            int y = AutoScrollPosition.Y, w = ClientSize.Width;
            foreach (var g in Groups)
            {
                r.Add(Tuple.Create(g, (NavBarItemLink)null, new Rectangle(0, y, w, GroupH))); y += GroupH + 1;
                if (!g.Expanded) continue;
                foreach (var l in g.ItemLinks) { r.Add(Tuple.Create(g, l, new Rectangle(0, y, w, LinkH))); y += LinkH; }
                y += 2;
            }
            return r;
        }
        internal void Relayout()
        {
            int h = 0;
            foreach (var g in Groups) h += GroupH + 1 + (g.Expanded ? g.ItemLinks.Count * LinkH + 2 : 0);
            AutoScrollMinSize = new Size(0, h);
            Invalidate();
        }
        Tuple<NavBarGroup, NavBarItemLink, Rectangle> HitRow(Point p) { return Rows().Find(t => t.Item3.Contains(p)); }

        void SetHot(NavBarItemLink link)
        {
            if (link == hot) return;
            hot = link;
            Invalidate();
            HotTrackedLinkChanged?.Invoke(this, new NavBarLinkEventArgs(link));
        }

        Font boldFont; // made once: no font is made on every paint
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(BackColor);
            var bold = boldFont ?? (boldFont = new Font(Font, FontStyle.Bold));
                foreach (var t in Rows())
                {
                    var r = t.Item3;
                    if (t.Item2 == null)
                    {
                        g.FillRectangle(SystemBrushes.Control, r);
                        g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                        TextRenderer.DrawText(g, t.Item1.Caption, bold, new Rectangle(8, r.Y, r.Width - 30, r.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter);
                        TextRenderer.DrawText(g, t.Item1.Expanded ? "\u25B2" : "\u25BC", Font, new Rectangle(r.Right - 22, r.Y, 18, r.Height), SystemColors.ControlDark, TextFormatFlags.VerticalCenter);
                        continue;
                    }
                    if (t.Item2 == hot) { g.FillRectangle(SystemBrushes.ControlLight, r.X + 2, r.Y + 1, r.Width - 4, r.Height - 2); g.DrawRectangle(SystemPens.Highlight, r.X + 2, r.Y + 1, r.Width - 5, r.Height - 3); }
                    var img = t.Item2.Item.SmallImage;
                    if (img != null) g.DrawImage(img, 12, r.Y + (r.Height - 16) / 2, 16, 16);
                    TextRenderer.DrawText(g, t.Item2.Caption, Font, new Rectangle(34, r.Y, r.Width - 36, r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
        }

        protected override void OnMouseMove(MouseEventArgs e) { SetHot(HitRow(e.Location)?.Item2); base.OnMouseMove(e); }
        protected override void OnMouseLeave(EventArgs e) { if (MouseButtons == MouseButtons.None) SetHot(null); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { SetHot(HitRow(e.Location)?.Item2); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            var t = HitRow(e.Location);
            if (e.Button == MouseButtons.Left && t != null && t.Item2 == null) t.Item1.Expanded = !t.Item1.Expanded;
            base.OnMouseUp(e);
        }
    }
}
