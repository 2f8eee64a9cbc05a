/*
 * Shows the status-value children of the node selected in the owning Form1's tree, one row each,
 * with the StatuValue object kept in a hidden last column so edits and commands can reach it. Rows
 * are rebuilt from the tree whenever the form becomes visible and after new, paste and delete.
 * Name edits are checked by Form1 and reverted when rejected. Cut, copy, paste and delete come
 * from the right-click menu or Ctrl+X/C/V and Delete, and Form1 carries out each change on its
 * tree and clipboard.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace CANProtocolFenrolia
{
    //  状态值列表类，该类为页面中显示状态值列表的控件提供对应的操作
    public class DataTypeListForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTreeList.TreeList listValueType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn indexColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn remarkColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn countColumn;
        /// <summary>
        /// Never shown; each row keeps its StatuValue here, and every command reads it through this
        /// column's AbsoluteIndex.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn objColumn;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private BarButtonItem menuNew;
        private BarButtonItem menuCut;
        private BarButtonItem menuCopy;
        private BarButtonItem menuPaste;
        private BarButtonItem menuDelete;
        /// <summary>
        /// Owns the tree, the selected node, the name checks and the clipboard that every command
        /// here goes through.
        /// </summary>
        private Form1 _formTop;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// MultiSelect lets cut, copy and delete act on several rows at once; menu item ids run 0
        /// to 4, so MaxItemId is 5.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listValueType = new DevExpress.XtraTreeList.TreeList();
            this.indexColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.remarkColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.countColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.objColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.menuNew = new DevExpress.XtraBars.BarButtonItem();
            this.menuCut = new DevExpress.XtraBars.BarButtonItem();
            this.menuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.menuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.menuDelete = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.listValueType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // listValueType
            // 
            this.listValueType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.listValueType.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.indexColumn,
            this.nameColumn,
            this.remarkColumn,
            this.countColumn,
            this.objColumn});
            this.listValueType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listValueType.Location = new System.Drawing.Point(0, 0);
            this.listValueType.Name = "listValueType";
            this.listValueType.OptionsMenu.EnableColumnMenu = false;
            this.listValueType.OptionsMenu.EnableFooterMenu = false;
            this.listValueType.OptionsSelection.MultiSelect = true;
            this.listValueType.OptionsView.ShowIndicator = false;
            this.listValueType.OptionsView.ShowRoot = false;
            this.listValueType.Size = new System.Drawing.Size(406, 400);
            this.listValueType.TabIndex = 0;
            this.listValueType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listValueType_MouseDown);
            this.listValueType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listValueType_KeyDown);
            this.listValueType.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.listValueType_CellValueChanged);
            // 
            // indexColumn
            // 
            this.indexColumn.Caption = "序号";
            this.indexColumn.FieldName = "序号";
            this.indexColumn.MinWidth = 52;
            this.indexColumn.Name = "indexColumn";
            this.indexColumn.OptionsColumn.AllowEdit = false;
            this.indexColumn.OptionsColumn.ReadOnly = true;
            this.indexColumn.Visible = true;
            this.indexColumn.VisibleIndex = 0;
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "状态值名称";
            this.nameColumn.FieldName = "状态值名称";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Visible = true;
            this.nameColumn.VisibleIndex = 1;
            // 
            // remarkColumn
            // 
            this.remarkColumn.Caption = "备注";
            this.remarkColumn.FieldName = "备注";
            this.remarkColumn.Name = "remarkColumn";
            this.remarkColumn.Visible = true;
            this.remarkColumn.VisibleIndex = 2;
            // 
            // countColumn
            // 
            this.countColumn.Caption = "状态数";
            this.countColumn.FieldName = "状态数";
            this.countColumn.Name = "countColumn";
            this.countColumn.OptionsColumn.AllowEdit = false;
            this.countColumn.OptionsColumn.ReadOnly = true;
            this.countColumn.Visible = true;
            this.countColumn.VisibleIndex = 3;
            // 
            // objColumn
            // 
            this.objColumn.Caption = "objColumn";
            this.objColumn.FieldName = "objColumn";
            this.objColumn.Name = "objColumn";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.menuNew,
            this.menuCut,
            this.menuCopy,
            this.menuPaste,
            this.menuDelete});
            this.barManager1.MaxItemId = 5;
            // 
            // menuNew
            // 
            this.menuNew.Caption = "新建状态值";
            this.menuNew.Glyph = global::CANProtocolFenrolia.Resource1.AddStatus;
            this.menuNew.Id = 0;
            this.menuNew.Name = "menuNew";
            this.menuNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNew_ItemClick);
            // 
            // menuCut
            // 
            this.menuCut.Caption = "剪切";
            this.menuCut.Glyph = global::CANProtocolFenrolia.Resource1.Cut16;
            this.menuCut.Id = 1;
            this.menuCut.Name = "menuCut";
            this.menuCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCut_ItemClick);
            // 
            // menuCopy
            // 
            this.menuCopy.Caption = "复制";
            this.menuCopy.Glyph = global::CANProtocolFenrolia.Resource1.Copy16;
            this.menuCopy.Id = 2;
            this.menuCopy.Name = "menuCopy";
            this.menuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCopy_ItemClick);
            // 
            // menuPaste
            // 
            this.menuPaste.Caption = "粘贴";
            this.menuPaste.Glyph = global::CANProtocolFenrolia.Resource1.Paste16;
            this.menuPaste.Id = 3;
            this.menuPaste.Name = "menuPaste";
            this.menuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPaste_ItemClick);
            // 
            // menuDelete
            // 
            this.menuDelete.Caption = "删除";
            this.menuDelete.Glyph = global::CANProtocolFenrolia.Resource1.delete16;
            this.menuDelete.Id = 4;
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDelete_ItemClick);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDelete, true)});
            this.popupMenu.Manager = this.barManager1;
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu_BeforePopup);
            // 
            // DataTypeListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 400);
            this.Controls.Add(this.listValueType);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DataTypeListForm";
            this.Text = "DataTypeListForm";
            this.VisibleChanged += new System.EventHandler(this.DataTypeListForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.listValueType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public DataTypeListForm(Form1 form)
        {
            InitializeComponent();

            _formTop = form;
        }

        /// <summary>
        /// Rebuilding on every show picks up changes made to the tree while the list was hidden.
        /// </summary>
        private void DataTypeListForm_VisibleChanged(object sender, EventArgs e)
        {
            //  切换到显示时更新状态值列表
            if (this.Visible)
                UpdateList();
        }

        /// <summary>
        /// 更新状态值列表
        /// </summary>
        public void UpdateList()
        {
            // With no selected tree node, the rows already shown are kept.
            TreeListNode selectedNode = _formTop.GetSelectNode();
            if (selectedNode == null)
                return;

            listValueType.BeginUpdate();
            listValueType.Nodes.Clear();
            // Numbers count only children that hold a StatuValue, so the sequence stays 1, 2, 3
            // when other children are skipped.
            int index = 1;
            foreach (TreeListNode node in selectedNode.Nodes)
            {
                StatuValue statuValue = node.GetValue(1) as StatuValue;
                if (statuValue != null)
                {
                    // Values follow the column order, with the object itself last in the hidden
                    // column.
                    listValueType.AppendNode(new object[] {
                        index.ToString(),
                        statuValue.Name,
                        statuValue.Remark,
                        statuValue.StatusCount,
                        statuValue}, null);
                    index++;
                }
            }
            listValueType.EndUpdate();
        }

        private void listValueType_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Marks the file modified for any edit, even a rename that is rejected below.
            Form1.Modified = true;

            StatuValue updateObj = e.Node.GetValue(objColumn.AbsoluteIndex) as StatuValue;
            if (e.Column == nameColumn)
            {
                // Only a name Form1 accepts reaches the object and the tree node; otherwise the
                // cell is reset to the old name.
                if (_formTop.IsAvaliableName(NodeType.NODE_VALUETYPE, e.Value.ToString(), updateObj, "状态值名称"))
                {
                    updateObj.Name = e.Value.ToString();
                    _formTop.UpdateTreeNode(NodeType.NODE_VALUETYPE, updateObj, true);
                }
                else
                {
                    e.Node.SetValue(nameColumn.AbsoluteIndex, updateObj.Name);
                }
            }
            else if (e.Column == remarkColumn)
            {
                updateObj.Remark = e.Value.ToString();
            }
        }

        private void popupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool hasSelectedNode = listValueType.Selection.Count > 0;
            menuCut.Enabled = hasSelectedNode;
            menuCopy.Enabled = hasSelectedNode;
            // Paste depends on the type of data in Form1's clipboard, not on the selection.
            menuPaste.Enabled = (Form1.PanelDataType == DataType.DATA_VALUETYPE);
            menuDelete.Enabled = hasSelectedNode;
        }

        private void listValueType_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeListHitInfo hitInfo = listValueType.CalcHitInfo(e.Location);
                // A right-click on a row outside the selection, or on empty space, changes the
                // selection first; a click inside a multi-row selection keeps it.
                if (hitInfo.Node == null || (!hitInfo.Node.Selected))
                {
                    Utility.SelectNode(listValueType, hitInfo.Node);
                }

                Point clickPoint = listValueType.PointToScreen(e.Location);
                this.popupMenu.ShowPopup(clickPoint);
                // Focus returns to the list so the keyboard shortcuts reach it.
                listValueType.Focus();
            }
        }

        private void listValueType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.X:
                        // Cut is a copy followed by a delete of the same selection.
                        CopyValueType();
                        DeleteValueType();
                        break;
                    case Keys.C:
                        CopyValueType();
                        break;
                    case Keys.V:
                        PasteValueType();
                        break;
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                DeleteValueType();
            }
        }

        /// <summary>
        /// 复制状态值
        /// </summary>
        public void CopyValueType()
        {
            if (listValueType.Selection.Count > 0)
            {
                _formTop.CopyValueTypeInList(listValueType, objColumn.AbsoluteIndex);
            }
        }

        /// <summary>
        /// 删除状态值
        /// </summary>
        public void DeleteValueType()
        {
            if (listValueType.Selection.Count > 0)
            {
                // The objects are collected before the rows go, because deleting the rows loses
                // the hidden column's values.
                ArrayList arrayList = new ArrayList();
                foreach (TreeListNode node in listValueType.Selection)
                {
                    arrayList.Add(node.GetValue(objColumn.AbsoluteIndex));
                }
                _formTop.DeleteNode(NodeType.NODE_VALUETYPE, arrayList);
                listValueType.DeleteSelectedNodes();
                // The list is then rebuilt from the tree, so numbering closes the gap.
                UpdateList();
            }
        }

        /// <summary>
        /// 粘贴状态值
        /// </summary>
        public void PasteValueType()
        {
            // Pastes under the tree's selected node, not under a selected row.
            _formTop.PasteValueType(_formTop.GetSelectNode());
            UpdateList();
        }

        private void menuNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _formTop.AddValueType();
            UpdateList();
        }

        private void menuCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopyValueType();
            DeleteValueType();
        }

        private void menuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopyValueType();
        }

        private void menuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PasteValueType();
        }

        private void menuDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteValueType();
        }

        /// <summary>
        /// 判断状态值列表是否已经被选中
        /// </summary>
        public bool ValueTypeListFouced()
        {
            // True only while the list has focus and at least one row is selected.
            return (listValueType.Focused && listValueType.Selection.Count > 0);
        }
    }
}
