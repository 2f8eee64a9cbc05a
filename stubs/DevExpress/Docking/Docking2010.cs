// Stand-in for the vendor's document manager and tabbed view: MDI children of a form shown under a strip of closable tabs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking2010.Base;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;

namespace DevExpress.XtraBars.Docking2010.Customization { internal static class NamespaceMarker { } }
namespace DevExpress.XtraTabbedMdi { public enum CloseTabOnMiddleClick { Default, OnMouseUp } }

namespace DevExpress.XtraBars.Docking2010.Base
{
    /// <summary>
    /// Carries no data in this stub, whereas the DevExpress arguments name the changed element and
    /// the kind of change.
    /// </summary>
    public class CollectionChangedEventArgs<T> : EventArgs { }
    public delegate void CollectionChangedHandler<T>(CollectionChangedEventArgs<T> ea);
}

namespace DevExpress.XtraBars.Docking2010
{
    public class DocumentManager : Component, ISupportInitialize
    {
        Form mdiParent;
        BaseView view;
        MdiClient client;
        public DocumentManager(IContainer container) { container?.Add(this); }
        public object MenuManager { get; set; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public BaseView View { get { return view; } set { view = value; Attach(); } }
        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                mdiParent = value;
                if (value == null) return;
                value.ControlAdded += (s, e) => Attach();
                value.HandleCreated += (s, e) => Attach();
                value.MdiChildActivate += (s, e) => view?.ChildActivated(mdiParent.ActiveMdiChild);
                Attach();
            }
        }
        public void BeginInit() { }
        public void EndInit() { Attach(); }

        void Attach()
        {
            if (mdiParent == null || view == null) return;
            if (client == null)
            {
                client = mdiParent.Controls.OfType<MdiClient>().FirstOrDefault();
                if (client == null) return;
                client.ControlAdded += (s, e) => { if (e.Control is Form f) view.AddForm(f); };
                client.ControlRemoved += (s, e) => { if (e.Control is Form f) view.RemoveForm(f); };
                client.Resize += (s, e) => view.FitAll();
                foreach (var f in client.Controls.OfType<Form>()) view.AddForm(f);
            }
            view.Attach(mdiParent, client);
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public class BaseDocument
    {
        internal BaseDocument(Form form) { Form = form; }
        public Form Form { get; }
        public string Caption => Form.Text;
    }

    public abstract class BaseView : Component
    {
        internal abstract void Attach(Form parent, MdiClient client);
        internal abstract void AddForm(Form f);
        internal abstract void RemoveForm(Form f);
        internal abstract void ChildActivated(Form f);
        internal abstract void FitAll();
    }

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(BaseDocument document) { Document = document; }
        public BaseDocument Document { get; }
    }
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

    public class DocumentCancelEventArgs : CancelEventArgs
    {
        public DocumentCancelEventArgs(BaseDocument document) { Document = document; }
        public BaseDocument Document { get; }
    }
    public delegate void DocumentCancelEventHandler(object sender, DocumentCancelEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        readonly BaseDocument document;
        public PopupMenuShowingEventArgs(DXPopupMenu menu, BaseDocument document, Point point) { Menu = menu; this.document = document; Point = point; }
        public DXPopupMenu Menu { get; }
        public Point Point { get; }
        public BaseDocument GetDocument() { return document; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class Document : BaseDocument { internal Document(Form form) : base(form) { } internal bool Hidden; }

    public class DocumentCollection : IEnumerable<BaseDocument>
    {
        readonly List<BaseDocument> list = new List<BaseDocument>();
        public event CollectionChangedHandler<BaseDocument> CollectionChanged;
        public int Count => list.Count;
        public BaseDocument this[int index] => list[index];
        public bool Contains(BaseDocument d) { return list.Contains(d); }
        // Clearing closes the documents' forms.
        public void Clear() { foreach (var d in list.ToArray()) { d.Form.Close(); Remove(d); } }
        internal void Add(BaseDocument d) { list.Add(d); CollectionChanged?.Invoke(new CollectionChangedEventArgs<BaseDocument>()); }
        internal void Remove(BaseDocument d) { if (list.Remove(d)) CollectionChanged?.Invoke(new CollectionChangedEventArgs<BaseDocument>()); }
        public IEnumerator<BaseDocument> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class DocumentGroup { public List<Document> Items { get; } = new List<Document>(); internal Document Selected; }

    public class DocumentGroupProperties
    {
        /// <summary>
        /// Only stored and never read here: the tab strip draws a close button on every tab,
        /// whereas in DevExpress this setting chooses which tabs show one.
        /// </summary>
        public DevExpress.XtraTab.ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public DevExpress.XtraTabbedMdi.CloseTabOnMiddleClick CloseTabOnMiddleClick { get; set; }
    }

    public class TabbedViewController
    {
        readonly TabbedView view;
        internal TabbedViewController(TabbedView view) { this.view = view; }
        public bool CreateNewDocumentGroup(Document document) { return view.NewGroup(document); }
    }

    public class TabbedView : BaseView, ISupportInitialize
    {
        TabStrip strip;
        MdiClient Client;
        Document active;
        Orientation orientation;
        public TabbedView(IContainer container) { Controller = new TabbedViewController(this); container?.Add(this); }
        public DocumentCollection Documents { get; } = new DocumentCollection();
        public DocumentCollection FloatDocuments { get; } = new DocumentCollection();
        public List<DocumentGroup> DocumentGroups { get; } = new List<DocumentGroup>();
        public TabbedViewController Controller { get; }
        public DocumentGroupProperties DocumentGroupProperties { get; } = new DocumentGroupProperties();
        public Orientation Orientation { get { return orientation; } set { orientation = value; Layout(null); } }
        public BaseDocument ActiveDocument => active;
        bool arranging;
        public event DocumentEventHandler DocumentAdded, DocumentActivated, Floating;
        public event DocumentCancelEventHandler DocumentClosing;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public void BeginInit() { }
        public void EndInit() { }

        internal override void Attach(Form parent, MdiClient client)
        {
            Client = client;
            if (strip == null) { strip = new TabStrip(this) { Dock = DockStyle.Top, Visible = Documents.Count > 0 }; parent.Controls.Add(strip); }
            strip.BringToFront(); client.BringToFront();
        }

        Document Find(Form f) { return Documents.OfType<Document>().FirstOrDefault(d => d.Form == f); }
        DocumentGroup GroupOf(Document d) { return DocumentGroups.FirstOrDefault(g => g.Items.Contains(d)); }

        internal override void AddForm(Form f)
        {
            if (Find(f) != null || FloatDocuments.Any(x => x.Form == f)) return;
            var d = new Document(f);
            var g = GroupOf(active) ?? DocumentGroups.FirstOrDefault();
            if (g == null) DocumentGroups.Add(g = new DocumentGroup());
            g.Items.Add(d);
            f.FormBorderStyle = FormBorderStyle.None;
            f.TextChanged += (s, e) => strip?.Invalidate();
            f.VisibleChanged += (s, e) => { if (f.Visible && Documents.Contains(d)) Layout(d); };
            Documents.Add(d);
            DocumentAdded?.Invoke(this, new DocumentEventArgs(d));
            Refresh();
            Layout(null);
        }

        internal override void RemoveForm(Form f)
        {
            var fd = FloatDocuments.FirstOrDefault(x => x.Form == f);
            if (fd != null) FloatDocuments.Remove(fd);
            var d = Find(f);
            if (d == null) return;
            Take(d);
            Documents.Remove(d);
            Refresh();
        }

        internal override void ChildActivated(Form f)
        {
            var d = f == null ? null : Find(f);
            if (d == null || d == active && GroupOf(d)?.Selected == d) return;
            active = d;
            Layout(d);
            DocumentActivated?.Invoke(this, new DocumentEventArgs(d));
        }

        internal override void FitAll() { Layout(null); }

        // Each group shows its selected document over its share of the MDI area; the group's other documents are hidden.
        void Layout(Document select)
        {
            if (arranging) return;
            arranging = true;
            try
            {
                for (int i = 0, n = DocumentGroups.Count; i < n; i++)
                {
                    var g = DocumentGroups[i];
                    if (select != null && g.Items.Contains(select)) g.Selected = select;
                    if (!g.Items.Contains(g.Selected)) g.Selected = g.Items.LastOrDefault();
                    var r = Client?.ClientRectangle ?? Rectangle.Empty;
                    foreach (var d in g.Items)
                    {
                        if (Client != null) d.Form.Bounds = orientation == Orientation.Horizontal ? new Rectangle(r.Width * i / n, 0, r.Width / n, r.Height) : new Rectangle(0, r.Height * i / n, r.Width, r.Height / n);
                        if (d != g.Selected) { d.Form.Hide(); d.Hidden = true; }
                        else if (d.Hidden || d == select && !d.Form.Visible) { d.Hidden = false; d.Form.Show(); }
                    }
                }
            }
            finally { arranging = false; }
            strip?.Invalidate();
        }

        // Takes d out of its group (an emptied group goes unless it is the last); the group then shows another one.
        void Take(Document d)
        {
            var g = GroupOf(d);
            g.Items.Remove(d);
            if (g.Items.Count == 0 && DocumentGroups.Count > 1) DocumentGroups.Remove(g);
            if (active == d) active = null;
            Layout(null);
        }

        void Refresh() { if (strip == null) return; strip.Visible = Documents.Count > 0; strip.Invalidate(); }

        internal bool CloseDocument(BaseDocument d)
        {
            var a = new DocumentCancelEventArgs(d);
            DocumentClosing?.Invoke(this, a);
            if (a.Cancel) return false;
            d.Form.Close();
            return true;
        }

        internal bool NewGroup(Document d)
        {
            var g = d == null ? null : GroupOf(d);
            if (g == null || g.Items.Count < 2) return false;
            var ng = new DocumentGroup();
            DocumentGroups.Insert(DocumentGroups.IndexOf(g) + 1, ng);
            Take(d);
            ng.Items.Add(d);
            Layout(d);
            return true;
        }

        void MoveToGroup(Document d, int delta)
        {
            int i = DocumentGroups.IndexOf(GroupOf(d)) + delta;
            if (i < 0 || i >= DocumentGroups.Count) return;
            var t = DocumentGroups[i];
            Take(d); t.Items.Add(d); Layout(d);
        }

        // Floats in place: Mono disposes an MDI child whose MdiParent is cleared, so the form stays in the MDI area as a free, sizable window.
        void Float(Document d)
        {
            var f = d.Form;
            Take(d);
            Documents.Remove(d);
            FloatDocuments.Add(d);
            f.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            if (Client != null) f.Bounds = new Rectangle(30, 30, Client.ClientSize.Width * 2 / 3, Client.ClientSize.Height * 2 / 3);
            f.Show();
            f.BringToFront();
            Refresh();
            Floating?.Invoke(this, new DocumentEventArgs(d));
        }

        internal void ShowMenu(Document d, Point pt)
        {
            var menu = new DXPopupMenu();
            Action<string, Action> add = (caption, act) => { var it = new DXMenuItem(caption); it.Click += (s, e) => act(); menu.Items.Add(it); };
            if (d != null)
            {
                var g = GroupOf(d);
                int gi = DocumentGroups.IndexOf(g);
                add("Close", () => CloseDocument(d));
                add("Close All But This", () => { foreach (var o in Documents.Where(o => o != d).ToArray()) CloseDocument(o); });
                add("Float", () => Float(d));
                if (g.Items.Count > 1 && (DocumentGroups.Count == 1 || orientation == Orientation.Vertical)) add("New Horizontal Tab Group", () => { if (NewGroup(d)) Orientation = Orientation.Vertical; });
                if (g.Items.Count > 1 && (DocumentGroups.Count == 1 || orientation == Orientation.Horizontal)) add("New Vertical Tab Group", () => { if (NewGroup(d)) Orientation = Orientation.Horizontal; });
                if (gi > 0) add("Move to Previous Tab Group", () => MoveToGroup(d, -1));
                if (gi < DocumentGroups.Count - 1) add("Move to Next Tab Group", () => MoveToGroup(d, 1));
            }
            else if (DocumentGroups.Count > 1)
                add(orientation == Orientation.Horizontal ? "Vertical" : "Horizontal", () => Orientation = orientation == Orientation.Horizontal ? Orientation.Vertical : Orientation.Horizontal);
            var a = new PopupMenuShowingEventArgs(menu, d, pt);
            PopupMenuShowing?.Invoke(this, a);
            if (menu.Items.Count > 0) menu.ToContextMenu().Show(strip, pt);
        }

        // The tab strip over the MDI client area: one tab per document, groups separated by a gap.
        class TabStrip : Control
        {
            readonly TabbedView view;
            public TabStrip(TabbedView view) { this.view = view; Height = 24; SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }

            List<KeyValuePair<Document, Rectangle>> Tabs()
            {
                var r = new List<KeyValuePair<Document, Rectangle>>();
                int x = 2;
                using (var g = CreateGraphics())
                    foreach (var grp in view.DocumentGroups)
                    {
                        foreach (var d in grp.Items)
                        {
                            int w = (int)g.MeasureString(d.Caption, Font).Width + 30;
                            r.Add(new KeyValuePair<Document, Rectangle>(d, new Rectangle(x, 2, w, Height - 2)));
                            x += w + 1;
                        }
                        x += 10;
                    }
                return r;
            }
            static Rectangle CloseRect(Rectangle t) { return new Rectangle(t.Right - 16, t.Top + (t.Height - 12) / 2, 12, 12); }

            protected override void OnPaint(PaintEventArgs e)
            {
                var g = e.Graphics;
                g.FillRectangle(SystemBrushes.Control, ClientRectangle);
                g.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
                foreach (var t in Tabs())
                {
                    bool act = view.GroupOf(t.Key)?.Selected == t.Key;
                    g.FillRectangle(act ? SystemBrushes.Window : SystemBrushes.ControlLight, t.Value);
                    g.DrawRectangle(SystemPens.ControlDark, t.Value.X, t.Value.Y, t.Value.Width, t.Value.Height - (act ? 0 : 1));
                    TextRenderer.DrawText(g, t.Key.Caption, Font, new Rectangle(t.Value.X + 4, t.Value.Y, t.Value.Width - 22, t.Value.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    var c = CloseRect(t.Value);
                    g.DrawLine(SystemPens.ControlText, c.Left + 2, c.Top + 2, c.Right - 2, c.Bottom - 2);
                    g.DrawLine(SystemPens.ControlText, c.Right - 2, c.Top + 2, c.Left + 2, c.Bottom - 2);
                }
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                var hit = Tabs().FirstOrDefault(t => t.Value.Contains(e.Location));
                var d = hit.Key;
                if (e.Button == MouseButtons.Right) view.ShowMenu(d, e.Location);
                else if (d == null) return;
                else if (e.Button == MouseButtons.Middle && view.DocumentGroupProperties.CloseTabOnMiddleClick == DevExpress.XtraTabbedMdi.CloseTabOnMiddleClick.OnMouseUp) view.CloseDocument(d);
                else if (e.Button == MouseButtons.Left && CloseRect(hit.Value).Contains(e.Location)) view.CloseDocument(d);
                else if (e.Button == MouseButtons.Left) { d.Form.BringToFront(); d.Form.Activate(); view.ChildActivated(d.Form); }
            }
        }
    }
}
