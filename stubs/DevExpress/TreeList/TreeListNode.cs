// Stand-in for the vendor's tree list nodes and columns (plain data objects owned by TreeList).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    // One row: a value per column (by column index), child nodes, images, expanded/selected state.
    public class TreeListNode
    {
        internal object[] values = new object[0];
        internal TreeListNode parent;
        internal readonly TreeList tree;
        int imageIndex = -1, selectImageIndex = -1;
        bool expanded;

        internal TreeListNode(TreeList tree, TreeListNode parent, int id)
        {
            this.tree = tree; this.parent = parent; Id = id;
            Nodes = new TreeListNodes(tree);
        }

        public int Id { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListNode ParentNode { get { return parent; } }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public int Level { get { return parent == null ? 0 : parent.Level + 1; } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Refresh(); } }
        public int SelectImageIndex { get { return selectImageIndex; } set { selectImageIndex = value; Refresh(); } }
        public int StateImageIndex { get; set; } = -1;
        public bool Expanded { get { return expanded; } set { expanded = value; tree.LayoutChanged(); } }
        public bool Selected
        {
            get { return tree.Selection.Contains(this); }
            set { tree.SetSelected(this, value); }
        }

        public object GetValue(int columnIndex) { return columnIndex >= 0 && columnIndex < values.Length ? values[columnIndex] : null; }
        public object GetValue(TreeListColumn column) { return column == null ? null : GetValue(column.AbsoluteIndex); }
        public void SetValue(TreeListColumn column, object value) { if (column != null) SetValue(column.AbsoluteIndex, value); }
        public void SetValue(int columnIndex, object value)
        {
            if (columnIndex < 0) return;
            if (columnIndex >= values.Length) Array.Resize(ref values, columnIndex + 1);
            values[columnIndex] = value;
            Refresh();
        }

        public string GetDisplayText(int columnIndex)
        {
            object v = GetValue(columnIndex);
            TreeListColumn col = columnIndex < tree.Columns.Count ? tree.Columns[columnIndex] : null;
            return col == null ? Convert.ToString(v) : col.FormatValue(v);
        }

        public void ExpandAll()
        {
            expanded = true;
            foreach (TreeListNode n in Nodes) n.ExpandAll();
            tree.LayoutChanged();
        }

        internal bool IsDescendantOf(TreeListNode node)
        {
            for (TreeListNode p = this; p != null; p = p.parent) if (p == node) return true;
            return false;
        }

        void Refresh() { tree.Invalidate(); }
    }

    // Child nodes of a node (or the root nodes of a TreeList).
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        internal readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList tree;

        internal TreeListNodes(TreeList tree) { this.tree = tree; }

        public TreeListNode this[int index] { get { return list[index]; } }
        public int Count { get { return list.Count; } }
        public void Clear() { tree.RemoveNodes(new List<TreeListNode>(list)); }
        public IEnumerator<TreeListNode> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    // A column: the values at AbsoluteIndex in each node, shown when VisibleIndex >= 0, edited through ColumnEdit.
    public class TreeListColumn : Component
    {
        string caption = "";
        int visibleIndex = -1, width = 75;
        internal TreeList tree;

        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value < 0 ? -1 : value; Changed(); } }
        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set { if (value != Visible) VisibleIndex = value ? 1000 + AbsoluteIndex : -1; }
        }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public int MinWidth { get; set; } = 20;
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public int AbsoluteIndex { get { return tree == null ? -1 : tree.Columns.IndexOf(this); } }
        public string GetCaption() { return caption.Length > 0 ? caption : FieldName; }

        // Text shown for a value: the editor's display format, else the column's format.
        internal string FormatValue(object v)
        {
            if (v == null) return "";
            FormatInfo f = null;
            if (ColumnEdit is RepositoryItemTextEdit) f = ((RepositoryItemTextEdit)ColumnEdit).DisplayFormat;
            if (f == null || string.IsNullOrEmpty(f.FormatString) || f.FormatType == FormatType.None) f = Format;
            if (string.IsNullOrEmpty(f.FormatString) || f.FormatType == FormatType.None) return v.ToString();
            try
            {
                if (f.FormatString.Contains("{0")) return string.Format(f.FormatString, v);
                IFormattable fm = v as IFormattable;
                return fm != null ? fm.ToString(f.FormatString, null) : v.ToString();
            }
            catch (FormatException) { return v.ToString(); }
        }

        void Changed() { if (tree != null) tree.LayoutChanged(); }
    }
}
