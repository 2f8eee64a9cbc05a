/*
 * Shows the signals of the message selected in the main window as editable rows in a tree list,
 * and mirrors each signal as a segment in a layout view embedded in the right panel.
 * UpdateTreeList reads the selected node from the main window, stores it in _message, rebuilds the
 * rows and re-adds the layout segments. Cell edits are checked and written back into the CANSingle
 * held in each row's last cell, then pushed to the layout. Dragging a segment in the layout calls
 * back into SuggmentPosModified to update the start bit. The layout is created the first time the
 * form becomes visible, before the first rebuild.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace CANProtocolFenrolia
{
    /// <summary>
    /// 单信号窗口
    /// </summary>
    public partial class MsgSingleForm : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Supplies the selected tree node, suggested names, name checks, the status value list and
        /// copy/paste, and is told to refresh its tree after changes here.
        /// </summary>
        private Form1 _formTop; //主窗口，用于消息相应处理
        /// <summary>
        /// Set only in UpdateTreeList, so adding and deleting assume a rebuild has already run.
        /// </summary>
        private CANMessage _message;    //当前消息属性
        /// <summary>
        /// Refilled from the main window on every call to the fill and find methods below, so it is
        /// never cached between calls.
        /// </summary>
        private ArrayList _valueTypeList = new ArrayList(); //状态值列表
        private LayoutForm _layoutForm;    //布局窗口
        /// <summary>
        /// Created together with _layoutForm in CreateLayoutForm.
        /// </summary>
        SugPosModifiedCallBack _callBack;  //布局中段位置改变时的回调函数
        
        #region 窗口初始化
        /// <summary>
        /// The layout child is not built here; it is created when the form first becomes visible.
        /// </summary>
        public MsgSingleForm(Form1 form)
        {
            InitializeComponent();
            _formTop = form;
        }

        /// <summary>
        /// Buttons are right-aligned with btnAdd 10 px left of btnDel; the label's bottom sits
        /// btnAdd.Height + 15 px below the panel top, and the list starts labSingle.Height + 30 px
        /// down, e.g. 44 px for a 14 px label, then fills the rest minus a 5 px margin.
        /// </summary>
        private void splitContainerControl1_Panel1_Resize(object sender, EventArgs e)
        {
            int space = 5;
            Point location;
            Size size;
            //1.新建按钮
            btnDel.Left = splitContainerControl1.Panel1.ClientRectangle.Right - btnDel.Width ;
            btnAdd.Left = btnDel.Left - btnAdd.Width - space*2;
            //2.当前消息标签
            location = splitContainerControl1.Panel1.ClientRectangle.Location;
            location.Y += btnAdd.Height + space * 3 - labSingle.Height;
            location.X += space;
            labSingle.Location = location;
            //3.信号列表显示区域
            location = splitContainerControl1.Panel1.ClientRectangle.Location;
            location.Y += labSingle.Height + space*6;
            location.X = space;
            size = splitContainerControl1.Panel1.Size;
            size.Height -= location.Y + space;
            size.Width -= space;
            listSingle.Location = location;
            listSingle.Size = size;
        }

        /// <summary>
        /// Fills the right panel with the group box, leaving 5 px above, 5 px below and 5 px on the
        /// right.
        /// </summary>
        private void splitContainerControl1_Panel2_Resize(object sender, EventArgs e)
        {
            int space = 5;
            Point location;
            Size size;
            location = splitContainerControl1.Panel2.ClientRectangle.Location;
            location.Y += space;

            size = splitContainerControl1.Panel2.ClientRectangle.Size;
            size.Height -= space * 2;
            size.Width -= space;

            groupControl1.Location = location;
            groupControl1.Size = size;
        }

        /// <summary>
        /// A non-null Single after the modal dialog closes means the user confirmed; the signal is
        /// appended, the rows and layout are rebuilt, and the main window's message node is
        /// refreshed.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            TreeListNode currentNode = _formTop.GetSelectNode();
            string szName = _formTop.GetSingleName(currentNode);
            NewDataForm subform = new NewDataForm(this, _message, szName);
            Utility.SetFormStartPos(subform);
            subform.ShowDialog();
            if (subform.Single != null)
            {
                Form1.Modified = true;
                _message.SingleList.Add(subform.Single);
                UpdateTreeList();
                _formTop.UpdateTreeNode(NodeType.NODE_MESSAGE, _message, false);
            }
        }

        /// <summary>
        /// 更新本窗口可编辑列表，并通知父窗口树形列表

        /// </summary>
        public void UpdateTreeList()
        {
            //1.更新当前消息属性窗口
            TreeListNode currentNode = _formTop.GetSelectNode();
            // Column 1 of the main window's selected node is expected to hold a CANMessage; for
            // any other node the method returns and leaves the rows and _message unchanged.
            CANMessage msg = currentNode.GetValue(1) as CANMessage;
            if (msg == null)
            {
                return;
            }
            // Resets the layout before the loop below re-adds one segment per signal.
            UpdateLayoutPanel(msg);

            // BeginUpdate and EndUpdate batch the rebuild into one repaint.
            listSingle.BeginUpdate();
            //先清空节点
            listSingle.ClearNodes();
            _message = msg;
            int iIndex = 1;
            foreach (CANSingle single in _message.SingleList)
            {
                // Values follow the column order set in the designer, with a 1-based counter first
                // and the CANSingle itself last in objColumn; the handlers read the object back
                // through objColumn.AbsoluteIndex.
                listSingle.AppendNode(new object[] {
                        iIndex.ToString(),
                        single.Name,
                        single.Description,
                        single.StartBit.ToString(),
                        single.DataLen.ToString(),
                        Utility.EnumToStr(single.BitSeq),
                        single.Factor.ToString(),
                        single.Offset.ToString(),
                        single.Minimum.ToString(),
                        single.Maximum.ToString(),
                        single.StatuValue == null ? "<None>" : single.StatuValue.Name,
                        single.Unit,
                        single
                    }, null);
                iIndex++;

                SUGINFO sugInfo;
                if (_layoutForm != null)
                {
                    // Segments are only added once the layout exists, so a rebuild before the
                    // first Visible shows rows only.
                    Utility.GetSugInfo(single, out sugInfo);
                    _layoutForm.AddSuggment(ref sugInfo);
                }
            }

            listSingle.EndUpdate();
            // Delete is offered only when at least one row exists.
            btnDel.Enabled = listSingle.Nodes.Count > 0;
        }

        private void MsgSingleForm_VisibleChanged(object sender, EventArgs e)
        {
            // The layout is created before UpdateTreeList so that the rebuild can add segments to
            // it; adding stays disabled for a message whose Datalen is 0.
            if (Visible)
            {
                //创建布局
                if (_layoutForm == null)
                {
                    CreateLayoutForm();
                }
                UpdateTreeList();
                if (_message != null)
                {
                    btnAdd.Enabled = _message.Datalen > 0;
                    menuNew.Enabled = btnAdd.Enabled;
                }
            }
        }

        /// <summary>
        /// 获取状态值，并添加到combobox中

        /// </summary>
        /// <param name="cbx"></param>
        public void FillValueTypeCombobox(ComboBoxEdit cbx)
        {
            // With no status values the box shows "<None>" and is disabled; otherwise "<None>"
            // comes first, followed by each name in list order.
            _formTop.GetValueTypeList(ref _valueTypeList);

            if (_valueTypeList.Count == 0)
            {
                cbx.EditValue = "<None>";
                cbx.Enabled = false;
                return;
            }

            cbx.Enabled = true;
            cbx.Properties.Items.Add("<None>");
            foreach (StatuValue enumValue in _valueTypeList)
            {
                cbx.Properties.Items.Add(enumValue.Name);
            }
        }

        /// <summary>
        /// The items are cleared first; an empty status list leaves the dropdown with no items at
        /// all.
        /// </summary>
        public void FillValueTypeCombobox(RepositoryItemComboBox cbx)
        {
            _formTop.GetValueTypeList(ref _valueTypeList);
            cbx.Properties.Items.Clear();
            if (_valueTypeList.Count != 0)
            {
                cbx.Properties.Items.Add("<None>");
                foreach (StatuValue enumValue in _valueTypeList)
                {
                    cbx.Properties.Items.Add(enumValue.Name);
                }
            } 
        }

        /// <summary>
        /// "&lt;None&gt;" maps to null, matching how UpdateTreeList displays a signal without a
        /// status value; the first name match wins, and an unknown name also gives null.
        /// </summary>
        public StatuValue FindStatuValue(string name)
        {
            _formTop.GetValueTypeList(ref _valueTypeList);
            if (name.Equals("<None>"))
            {
                return null;
            }
            foreach (StatuValue value in _valueTypeList)
            {
                if (value.Name == name)
                {
                    return value;
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Puts the splitter at half the client width, replacing the designer's 256.
        /// </summary>
        private void MsgSingleForm_Load(object sender, EventArgs e)
        {
            splitContainerControl1.SplitterPosition = ClientRectangle.Location.X + ClientRectangle.Width / 2;
        }

        /// <summary>
        /// Rows without a CANSingle are ignored. A null new value becomes "0", and each column
        /// branch writes to the signal; a rejected value is undone by putting the signal's old
        /// value back into the cell.
        /// </summary>
        private void listSingle_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            CANSingle single = e.Node.GetValue(objColumn.AbsoluteIndex) as CANSingle;
            if (single == null)
            {
                return;
            }
            Form1.Modified = true;
            string szValue = "0";
            if (e.Value != null)
            {
                szValue = e.Value.ToString();
            }
            if (e.Column == nameColumn)
            {
                // The main window checks the new name; an accepted name is also shown on the
                // signal's tree node, and a rejected one restores the old name in the cell.
                if (_formTop.IsAvaliableName(NodeType.NODE_SINGLE, e.Value.ToString(), single, "信号名称"))
                {
                    single.Name = e.Value.ToString();
                    _formTop.UpdateTreeNode(NodeType.NODE_SINGLE, single, true);
                }
                else
                {
                    e.Node.SetValue(nameColumn.AbsoluteIndex, single.Name);
                }
            }
            else if (e.Column == nameDescription)
            {
                single.Description = szValue;
            }
            else if (e.Column == startPosColumn)
            {
                // A new start bit is checked against the message together with the signal's
                // current length before it is stored.
                int start = Utility.GetAvaliableValue(szValue);
                if (Utility.IfSingleRangeAvaliable(_message, start, single.DataLen, true))
                {
                    single.StartBit = start;
                    e.Node.SetValue(startPosColumn.AbsoluteIndex, start);
                }
                else
                {
                    e.Node.SetValue(startPosColumn.AbsoluteIndex, single.StartBit.ToString());
                }
            }
            else if (e.Column == dlcColumn)
            {
                // A new length is checked with the signal's current start bit; if it fails, the
                // old length is shown again.
                int len = Utility.GetAvaliableValue(szValue);
                if (Utility.IfSingleRangeAvaliable(_message, single.StartBit, len, false))
                {
                    single.DataLen = len;
                    e.Node.SetValue(dlcColumn.AbsoluteIndex, len);
                }
                else
                {
                    e.Node.SetValue(dlcColumn.AbsoluteIndex, single.DataLen);
                }
            }
            else if (e.Column == factorColumn)
            {
                single.Factor = Convert.ToDouble(szValue);
                e.Node.SetValue(factorColumn.AbsoluteIndex, szValue);
            }
            else if (e.Column == offsetColumn)
            {
                single.Offset = Convert.ToDouble(szValue);
                e.Node.SetValue(offsetColumn.AbsoluteIndex, szValue);
            }
            else if (e.Column == minColumn)
            {
                single.Minimum = Convert.ToDouble(szValue);
                e.Node.SetValue(minColumn.AbsoluteIndex, szValue);
            }
            else if (e.Column == maxColumn)
            {
                single.Maximum = Convert.ToDouble(szValue);
                e.Node.SetValue(maxColumn.AbsoluteIndex, szValue);
            }
            else if (e.Column == valueTypeColumn)
            {
                single.StatuValue = FindStatuValue(e.Value.ToString());
            }
            else if (e.Column == unitColumn)
            {
                single.Unit = szValue;
            }
            else if (e.Column == bitSeqColumn)
            {
                single.BitSeq = Utility.StrToBitSeqType(szValue);
            }
            
            //更新布局中信号

            SUGINFO sugInfo;
            // Runs after every column change, so start, length and other edits all reach the
            // signal's segment in the layout.
            Utility.GetSugInfo(single, out sugInfo);
            _layoutForm.ModifySuggment(ref sugInfo);
        }

        /// <summary>
        /// Reloads the status names each time an editor opens on that column, so the dropdown
        /// follows changes made elsewhere.
        /// </summary>
        private void listSingle_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (listSingle.FocusedColumn == valueTypeColumn)
            {
                FillValueTypeCombobox(cbxValueType); 
            }
        }

        /// <summary>
        /// Keeps focus on a row whose minimum exceeds its maximum; OldNode is null when nothing was
        /// focused before, so there is nothing to check.
        /// </summary>
        private void listSingle_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            if (e.OldNode == null)
            {
                return;
            }

            if (!IsAvaliableRange(e.OldNode))
            {
                //不可用时取消焦点变更
                e.CanFocus = false;
            }
        }

        /// <summary>
        /// Only the first selected row is checked; if it is invalid, focus is taken back into the
        /// list.
        /// </summary>
        private void listSingle_Leave(object sender, EventArgs e)
        {
            if (listSingle.Nodes.Count == 0 || listSingle.Selection.Count == 0)
            {
                return;
            }
            if (!IsAvaliableRange(listSingle.Selection[0]))
            {
                //重新设置焦点
                listSingle.Focus();
            }
        }

        /// <summary>
        /// 判断最大值，最小值在当前列表是否有效

        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private bool IsAvaliableRange(TreeListNode node)
        {
            // Reads the cell texts rather than the signal, so it sees the values as currently
            // displayed; equal values pass, while min 5 and max 3 show the warning and return
            // false.
            double minValue = Convert.ToDouble(node.GetValue(minColumn.AbsoluteIndex));
            double maxValue = Convert.ToDouble(node.GetValue(maxColumn.AbsoluteIndex));
            if (minValue > maxValue)
            {
                MessageBox.Show(Resource1.str2_signalmaxlminagain, Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Warning); //"信号的最大值必须大于最小值，请重新设置！", "错误"
                return false;
            }
            return true;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            Form1.Modified = true;
            DeleteSingle();
        }

        /// <summary>
        /// Does nothing with an empty selection. Each selected row's signal is removed from the
        /// message, then UpdateTreeList resets the layout so removed segments disappear, and the
        /// main tree is refreshed.
        /// </summary>
        private void DeleteSingle()
        {
            if (listSingle.Selection.Count > 0)
            {
                Form1.Modified = true;
                foreach (TreeListNode node in listSingle.Selection)
                {
                    CANSingle single = node.GetValue(objColumn.AbsoluteIndex) as CANSingle;
                    _message.SingleList.Remove(single);
                }
                listSingle.DeleteSelectedNodes();
                UpdateTreeList();
                _formTop.UpdateTreeNode(NodeType.NODE_MESSAGE, _message, false);
            }
        }

        /// <summary>
        /// Cut copies before deleting, so the main window reads the signals while their rows still
        /// exist.
        /// </summary>
        private void listSingle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)   //ctrl
            {
                switch (e.KeyCode)
                {
                    case Keys.X:
                        CopySingles();
                        DeleteSingle();
                        break;
                    case Keys.C:
                        CopySingles();
                        break;
                    case Keys.V:
                        PasteSingles();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Passes the list and the object column index so the main window can read the selected
        /// CANSingle objects itself.
        /// </summary>
        private void CopySingles()
        {
            if (listSingle.Selection.Count > 0)
            {
                _formTop.CopySingleInList(listSingle, objColumn.AbsoluteIndex);
            }
        }

        /// <summary>
        /// The main window pastes into the selected node, and the rows and layout are then rebuilt
        /// from the message.
        /// </summary>
        private void PasteSingles()
        {
            TreeListNode currentNode = _formTop.GetSelectNode();
            _formTop.PasteSingle(currentNode);
            UpdateTreeList();
        }

        /// <summary>
        /// Right-clicking a row that is already selected keeps a multi-selection; clicking any
        /// other row replaces the selection with that row, and clicking empty space clears it,
        /// before the menu opens.
        /// </summary>
        private void listSingle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeListHitInfo hInfo = listSingle.CalcHitInfo(e.Location);
                if (hInfo.Node == null || !hInfo.Node.Selected)
                {
                    SelectNode(hInfo.Node);
                }
                Point pt = listSingle.PointToScreen(e.Location);
                popupMenu.ShowPopup(pt);
                listSingle.Focus();
            }
        }

        private void SelectNode(TreeListNode node)
        {
            listSingle.Selection.Clear();
            if (node != null)
            {
                node.Selected = true;
            }
        }

        /// <summary>
        /// Paste depends only on the main window's PanelDataType being DATA_SINGLE; the other items
        /// need a selection.
        /// </summary>
        private void popupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            bool enabled = listSingle.Selection.Count > 0;
            menuCut.Enabled = enabled;
            menuCopy.Enabled = enabled;
            menuPaste.Enabled = (Form1.PanelDataType == DataType.DATA_SINGLE);
            menuDelete.Enabled = enabled;
        }

        /// <summary>
        /// The menu items reuse the button handlers, which ignore their arguments, so passing null
        /// is enough.
        /// </summary>
        private void menuNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.btnAdd_Click(null, null);
        }

        private void menuCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopySingles();
            DeleteSingle();
        }

        private void menuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopySingles();
        }

        private void menuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PasteSingles();
        }

        private void menuDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnDel_Click(null, null);
        }



        /// <summary>
        /// 列表中点击信号修改时，需要将对应的段移到布局最前面显示
        /// </summary>
        private void listSingle_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Brings the focused signal's segment to the front by its ID.
            if (e.Node == null)
            {
                return;
            }
            CANSingle single = e.Node.GetValue(objColumn.AbsoluteIndex) as CANSingle;
            if (single != null)
            {
                if (_layoutForm != null)
                {
                    _layoutForm.MoveToTop(single.ID);
                }
            }
        }

        #region 布局操作

        /// <summary>
        /// TopLevel must be false before a parent is set, because WinForms refuses to add a
        /// top-level form as a child control.
        /// </summary>
        private void CreateLayoutForm()
        {
            _callBack = new SugPosModifiedCallBack(this.SuggmentPosModified);
            _layoutForm = new LayoutForm(_callBack);
            _layoutForm.TopLevel = false;
            _layoutForm.Parent = this.groupControl1;
            _layoutForm.Dock = DockStyle.Fill;
            _layoutForm.Show();
        }

        /// <summary>
        /// Finds the row whose signal has the dragged segment's ID, then updates both the signal
        /// and the start cell and stops; if no ID matches, only the modified flag changes.
        /// </summary>
        void SuggmentPosModified(uint uID, uint uNewPos)
        {
            Form1.Modified = true;
            foreach (TreeListNode node in listSingle.Nodes)
            {
                CANSingle single = node.GetValue(objColumn.AbsoluteIndex) as CANSingle;
                if (single != null)
                {
                    if (single.ID == uID)
                    {
                        single.StartBit = (int)uNewPos;
                        node.SetValue(startPosColumn.AbsoluteIndex, uNewPos.ToString());
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The layout always spans 64 bits, and the usable part is Datalen × 8, e.g. Datalen 2
        /// gives 16 of 64 bits.
        /// </summary>
        private void UpdateLayoutPanel(CANMessage msg)
        {
            if (_layoutForm != null)
            {
                LAYOUTVIEW_INFO layoutInfo = new LAYOUTVIEW_INFO();
                layoutInfo.totalLen = 64;
                layoutInfo.avalLen = (uint)(msg.Datalen*8);
                _layoutForm.ResetLayoutForm(layoutInfo);
            }
        }

        #endregion


	}
}
