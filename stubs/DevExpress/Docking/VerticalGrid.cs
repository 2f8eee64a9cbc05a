// Stand-in for the vendor's property grid: category and property rows of the selected objects, each edited through a repository item.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, object value) { Row = row; Value = value; }
        public BaseRow Row { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(BaseRow row) { Row = row; }
        public BaseRow Row { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        readonly BaseRow row;
        RepositoryItem edit;
        bool readOnly;
        internal RowProperties(BaseRow row) { this.row = row; }
        public string FieldName { get; internal set; } = "";
        public string Caption { get; internal set; }
        public string Description { get; internal set; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; row.Grid?.UpdateEditor(row); } }
        public RepositoryItem RowEdit { get { return edit; } set { edit = value; row.Grid?.UpdateEditor(row); } }
        // Reads the selected objects' common value (null when they differ); writing sets it on every selected object.
        public object Value { get { return row.Grid?.GetValue(row); } set { row.Grid?.SetValue(row, value); } }
    }

    public class BaseRow
    {
        internal PropertyGridControl Grid;
        internal PropertyDescriptor Descriptor;
        internal Label Header;
        internal Control Editor;
        internal RepositoryItem Item;
        internal BaseRow() { Properties = new RowProperties(this); }
        public RowProperties Properties { get; }
        public VGridRows ChildRows { get; } = new VGridRows();
        public bool Expanded { get; set; } = true;
    }
}

namespace DevExpress.XtraVerticalGrid
{
    public enum TreeButtonStyle { Default, ExplorerBar }

    public class VGridRows : Collection<BaseRow>
    {
        internal Action Changed;
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    /// <summary>
    /// Stored but never read: the header column is always 45 percent of the width, whereas in
    /// DevExpress this setting lets the user resize row headers.
    /// </summary>
    public class PGOptionsBehavior { public bool ResizeRowHeaders { get; set; } = true; }

    public class PropertyGridControl : Panel, ISupportInitialize
    {
        const int RowH = 22;
        object[] objects = new object[0];
        BaseRow focused;
        bool loading;
        int busy;
        readonly HashSet<RepositoryItem> hooked = new HashSet<RepositoryItem>();
        readonly Dictionary<Control, BaseRow> editorRows = new Dictionary<Control, BaseRow>();

        public PropertyGridControl() { AutoScroll = true; BackColor = SystemColors.Window; Rows.Changed = Rebuild; }
        public VGridRows Rows { get; } = new VGridRows();
        public PGOptionsBehavior OptionsBehavior { get; } = new PGOptionsBehavior();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        /// <summary>
        /// Stored but never read: category rows always show a plus or minus prefix, whereas
        /// DevExpress draws the expand buttons in the chosen style.
        /// </summary>
        public TreeButtonStyle TreeButtonStyle { get; set; }
        public BaseRow FocusedRow => focused;
        public object SelectedObject { get { return objects.FirstOrDefault(); } set { SelectedObjects = value == null ? new object[0] : new[] { value }; } }
        /// <summary>
        /// Setting the selection does not rebuild the rows in this stub, so RetrieveFields must be
        /// called afterwards, whereas the DevExpress grid builds rows for a new selection itself.
        /// </summary>
        public object[] SelectedObjects { get { return objects; } set { objects = value ?? new object[0]; } }
        public event CellValueChangedEventHandler CellValueChanging, CellValueChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public void BeginInit() { }
        public void EndInit() { }

        // Rebuilds the rows: one category row per property category, holding the browsable properties all selected objects share.
        public void RetrieveFields()
        {
            focused = null;
            var list = new List<BaseRow>();
            if (objects.Length > 0)
            {
                var props = TypeDescriptor.GetProperties(objects[0]).Cast<PropertyDescriptor>()
                    .Where(p => p.IsBrowsable && objects.All(o => TypeDescriptor.GetProperties(o)[p.Name]?.PropertyType == p.PropertyType));
                foreach (var cat in props.GroupBy(p => p.Category ?? "Misc").OrderBy(c => c.Key))
                {
                    var crow = new BaseRow { Grid = this };
                    crow.Properties.Caption = cat.Key;
                    foreach (var p in cat.OrderBy(p => p.DisplayName))
                    {
                        var r = new BaseRow { Grid = this, Descriptor = p };
                        r.Properties.FieldName = p.Name; r.Properties.Caption = p.DisplayName; r.Properties.Description = p.Description;
                        crow.ChildRows.Add(r);
                    }
                    list.Add(crow);
                }
            }
            Rows.Changed = null; Rows.Clear(); foreach (var r in list) Rows.Add(r); Rows.Changed = Rebuild;
            Rebuild();
        }

        IEnumerable<BaseRow> Leaves(IEnumerable<BaseRow> rows) { return rows.SelectMany(r => r.ChildRows.Count > 0 ? Leaves(r.ChildRows) : r.Descriptor != null ? new[] { r } : new BaseRow[0]); }

        Font boldFont; // made once and shared by the category headers, which are remade on every rebuild
        void Rebuild()
        {
            if (busy > 0 && IsHandleCreated) { BeginInvoke((Action)Rebuild); return; }
            SuspendLayout();
            editorRows.Clear();
            foreach (Control c in Controls.Cast<Control>().ToArray()) { Controls.Remove(c); c.Dispose(); }
            foreach (var cat in Rows)
            {
                var crow = cat;
                cat.Header = new Label { Text = (crow.Expanded ? "\u2212 " : "+ ") + crow.Properties.Caption, Font = boldFont ?? (boldFont = new Font(Font, FontStyle.Bold)), BackColor = SystemColors.Control, TextAlign = ContentAlignment.MiddleLeft };
                cat.Header.Click += (s, e) => { crow.Expanded = !crow.Expanded; crow.Header.Text = (crow.Expanded ? "\u2212 " : "+ ") + crow.Properties.Caption; DoLayout(); };
                Controls.Add(cat.Header);
                foreach (var r in cat.ChildRows)
                {
                    r.Header = new Label { Text = r.Properties.Caption, TextAlign = ContentAlignment.MiddleLeft, BorderStyle = BorderStyle.None };
                    r.Header.Click += (s, e) => r.Editor?.Focus();
                    Controls.Add(r.Header);
                    UpdateEditor(r);
                }
            }
            ResumeLayout();
            DoLayout();
        }

        RepositoryItem DefaultEdit(PropertyDescriptor p)
        {
            if (p.PropertyType == typeof(bool)) return new RepositoryItemCheckEdit();
            if (p.PropertyType.IsEnum) { var cb = new RepositoryItemComboBox(); cb.Items.AddRange(Enum.GetNames(p.PropertyType)); return cb; }
            return new RepositoryItemTextEdit();
        }

        internal void UpdateEditor(BaseRow row)
        {
            if (row.Descriptor == null || row.Header == null) return;
            if (row.Editor != null) { editorRows.Remove(row.Editor); Controls.Remove(row.Editor); row.Editor.Dispose(); }
            var item = row.Item = row.Properties.RowEdit ?? DefaultEdit(row.Descriptor);
            var ed = item.CreateEditor();
            row.Editor = ed;
            editorRows[ed] = row;
            ed.Enabled = !(row.Properties.ReadOnly || row.Descriptor.IsReadOnly);
            loading = true;
            try { item.SetEditorValue(ed, GetValue(row)); } catch { } finally { loading = false; }
            if (hooked.Add(item)) item.EditValueChanged += (s, e) => EditorChanged(item, (Control)s);
            ed.Enter += (s, e) => SetFocused(row);
            if (ed is TextBox tb)
            {
                tb.Leave += (s, e) => Commit(item, tb, GetValue(row));
                tb.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Commit(item, tb, GetValue(row)); };
            }
            Controls.Add(ed);
            DoLayout();
        }

        void SetFocused(BaseRow row)
        {
            if (focused == row) return;
            focused = row;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(row));
        }

        void EditorChanged(RepositoryItem item, Control ed)
        {
            BaseRow row;
            if (loading || ed == null || !editorRows.TryGetValue(ed, out row)) return;
            object old = GetValue(row);
            busy++;
            try
            {
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(row, item.GetEditorValue(ed)));
                if (!(ed is TextBox)) Commit(item, ed, old);
            }
            finally { busy--; }
        }

        // Writes the editor's value to the selected objects and raises CellValueChanged when it differs from the old cell value.
        void Commit(RepositoryItem item, Control ed, object old)
        {
            BaseRow row;
            if (loading || !editorRows.TryGetValue(ed, out row) || !ed.Enabled) return;
            object v = item.GetEditorValue(ed);
            if (Equals(Convert.ToString(v), Convert.ToString(old)) || !SetValue(row, v)) return;
            busy++;
            try { CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, GetValue(row))); } finally { busy--; }
        }

        internal object GetValue(BaseRow row)
        {
            if (row.Descriptor == null || objects.Length == 0) return null;
            try
            {
                var vals = objects.Select(o => row.Descriptor.GetValue(o)).ToArray();
                return vals.All(v => Equals(v, vals[0])) ? vals[0] : null;
            }
            catch { return null; }
        }

        internal bool SetValue(BaseRow row, object value)
        {
            var p = row.Descriptor;
            if (p == null) return false;
            bool ok = true;
            try
            {
                if (value != null && !p.PropertyType.IsInstanceOfType(value)) value = p.Converter.ConvertFrom(null, System.Globalization.CultureInfo.CurrentCulture, value is string ? value : value.ToString());
                foreach (var o in objects) p.SetValue(o, value);
            }
            catch { ok = false; }
            // Like a property grid, every row is re-read: setting one property may change others.
            foreach (var r in Leaves(Rows).Where(r => r.Editor != null))
            {
                loading = true;
                try { r.Item.SetEditorValue(r.Editor, GetValue(r)); } catch { } finally { loading = false; }
            }
            return ok;
        }

        void DoLayout()
        {
            int y = AutoScrollPosition.Y, w = ClientSize.Width, lw = w * 45 / 100;
            foreach (var cat in Rows)
            {
                if (cat.Header == null) continue;
                cat.Header.SetBounds(0, y, w, RowH); y += RowH;
                foreach (var r in cat.ChildRows)
                {
                    bool vis = cat.Expanded;
                    if (r.Header != null) { r.Header.Visible = vis; r.Header.SetBounds(0, y, lw, RowH - 1); }
                    if (r.Editor != null) { r.Editor.Visible = vis; r.Editor.SetBounds(lw, y, w - lw, RowH - 1); }
                    if (vis) y += RowH;
                }
            }
            AutoScrollMinSize = new Size(0, y - AutoScrollPosition.Y);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); DoLayout(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int lw = ClientSize.Width * 45 / 100;
            foreach (var r in Leaves(Rows)) if (r.Header != null && r.Header.Visible) e.Graphics.DrawLine(SystemPens.ControlLight, 0, r.Header.Bottom, ClientSize.Width, r.Header.Bottom);
            e.Graphics.DrawLine(SystemPens.ControlLight, lw - 1, 0, lw - 1, ClientSize.Height);
        }
    }

    // Shows the caption and description of the grid's focused row.
    public class PropertyDescriptionControl : Control
    {
        PropertyGridControl grid;
        Font boldFont;
        public PropertyDescriptionControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }
        public PropertyGridControl PropertyGrid
        {
            get { return grid; }
            set { grid = value; if (value != null) value.FocusedRowChanged += (s, e) => Invalidate(); }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            var row = grid?.FocusedRow;
            e.Graphics.Clear(SystemColors.Control);
            if (row == null) return;
            TextRenderer.DrawText(e.Graphics, row.Properties.Caption, boldFont ?? (boldFont = new Font(Font, FontStyle.Bold)), new Point(4, 4), SystemColors.ControlText);
            TextRenderer.DrawText(e.Graphics, row.Properties.Description, Font, new Rectangle(4, 22, Width - 8, Height - 24), SystemColors.ControlText, TextFormatFlags.WordBreak);
        }
    }
}
