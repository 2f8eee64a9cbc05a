// Stand-in for the vendor's tab control: a TabControl whose header strip can be hidden and whose pages can be hidden/shown.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// Only this value exists here; the library's ClosePageButtonShowMode has several, Default
    /// among them.
    /// </summary>
    public enum ClosePageButtonShowMode { InAllTabPageHeaders }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        readonly List<XtraTabPage> allPages = new List<XtraTabPage>();
        DefaultBoolean showTabHeader;
        XtraTabPage pendingSelection;
        public object Images { get; set; }
        public DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set { showTabHeader = value; PerformLayout(); if (SelectedTab != null) SelectedTab.Bounds = DisplayRectangle; Invalidate(); }
        }
        public override Rectangle DisplayRectangle => showTabHeader == DefaultBoolean.False ? ClientRectangle : base.DisplayRectangle;
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { if (value != null && TabPages.Contains(value)) SelectedTab = value; else pendingSelection = value; }
        }
        public int SelectedTabPageIndex { get { return SelectedIndex; } set { SelectedIndex = value; } }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var page = e.Control as XtraTabPage;
            if (page == null) return;
            if (!allPages.Contains(page)) allPages.Add(page);
            page.Owner = this;
            if (page == pendingSelection) { pendingSelection = null; SelectedTab = page; }
        }
        // Puts a hidden page back at its place among the pages ever added.
        internal void ShowPage(XtraTabPage page)
        {
            if (TabPages.Contains(page)) return;
            int at = 0;
            foreach (XtraTabPage p in allPages) { if (p == page) break; if (TabPages.Contains(p)) at++; }
            TabPages.Insert(at, page);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        internal XtraTabControl Owner;
        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                if (Owner == null) return;
                // Hiding removes the page from TabPages, which shifts the indices of later pages;
                // in the library a hidden page stays in TabPages.
                if (value) Owner.ShowPage(this); else Owner.TabPages.Remove(this);
            }
        }
    }
}
