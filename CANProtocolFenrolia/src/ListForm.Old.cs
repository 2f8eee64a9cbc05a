/*
 * Shows the CAN messages under the node selected in the main form as an editable grid and sends
 * every edit, delete, copy and paste back through that form. UpdateList rebuilds all rows from the
 * selected node's children and puts each CANMessage in the last column, objColumn. Handlers read
 * the message back through objColumn.AbsoluteIndex. A cell edit is checked by the message's
 * CanModify methods or by the main form. A rejected value is written back into the cell and the
 * message is left unchanged. The context menu and keyboard shortcuts call the same Copy, Delete
 * and Paste methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections;


namespace CANProtocolFenrolia
{
    public partial class ListForm : DevExpress.XtraEditors.XtraForm
    {
        public ListForm(Form1 form)
        {
            InitializeComponent();

            // Every handler below calls back into this form, so it must be non-null.
            _formTop = form;
        }

        private void ListForm_VisibleChanged(object sender, EventArgs e)
        {
            // Rebuilds only when the form is shown, so changes made while it was hidden appear
            // then.
            if (this.Visible)
            {
                UpdateList();
            }
        }

        public void UpdateList()
        {
            // If the main form has no selection, the method returns and the old rows stay as they
            // were.
            TreeListNode nodeTempParent = _formTop.GetSelectNode();
            if (null == nodeTempParent)
            {
                return;
            }

            // BeginUpdate/EndUpdate stop the grid from redrawing after each clear and append.
            listMsgData.BeginUpdate();
            listMsgData.Nodes.Clear();
            int tempIndex = 1;
            foreach (TreeListNode nodeMessage in nodeTempParent.Nodes)
            {
                // The message is read from column 1 of the main form's tree. Children without a
                // CANMessage are skipped and use no number: children [msg, other, msg] give rows 1
                // and 2.
                CANMessage tempMsg = nodeMessage.GetValue(1) as CANMessage;
                if (null != tempMsg)
                {
                    // The values must follow the column order set in the designer. The message
                    // object goes last so that objColumn.AbsoluteIndex finds it. A null parent
                    // adds the row at the top level.
                    listMsgData.AppendNode(new object[]{ 
                        tempIndex.ToString(),
                        tempMsg.Name, 
                        Utility.EnumToStr(tempMsg.FrameType),
                        Utility.EnumToStr(tempMsg.FrameFormat),
                        tempMsg.Datalen,
                        tempMsg.CircleTime,
                        tempMsg.FlagCount,
                        tempMsg.SingleCount,
                        tempMsg},
                        null);
                    tempIndex++;
                }
            }
            listMsgData.EndUpdate();
        }
        
        private void listMsgData_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // The document is marked modified before validation, so this also happens when the
            // edit is rejected.
            Form1.Modified = true;

            CANMessage tempMsg = e.Node.GetValue(objColumn.AbsoluteIndex) as CANMessage;
            if (e.Column == nameColumn)
            {
                if (!_formTop.IsAvaliableName(NodeType.NODE_MESSAGE, e.Value.ToString(), tempMsg, "消息名称"))
                {
                    // A rejected name puts the message's current name back into the cell.
                    e.Node.SetValue(nameColumn.AbsoluteIndex, tempMsg.Name);
                    return;
                }

                tempMsg.Name = e.Value.ToString();
                // After a rename, the main form's tree node is refreshed to show the new name.
                _formTop.UpdateTreeNode(NodeType.NODE_MESSAGE, tempMsg, true);
            }
            else if (e.Column == cycleTimeColumn)
            {
                if (!_formTop.IfAvaliableCycleTime(e.Value))
                {
                    // A rejected cycle time writes 0 into the cell, and CircleTime keeps its old
                    // value.
                    e.Node.SetValue(cycleTimeColumn.AbsoluteIndex, 0);
                    return;
                }

                tempMsg.CircleTime = Convert.ToInt32(e.Value);
            }
            else if (e.Column == dlcColumn)
            {
                // The data-length combo holds the strings "0" to "8", so the value is parsed here.
                // A rejected value is written back as a string to match those items.
                int tempLen = Convert.ToInt32(e.Value);
                if (!tempMsg.CanModifyDataLen(tempLen))
                {
                    e.Node.SetValue(dlcColumn.AbsoluteIndex, tempMsg.Datalen.ToString());
                    return;
                }

                tempMsg.Datalen = tempLen;
            }
            else if (e.Column == frameTypeColumn)
            {
                // The combo text is turned into the enum and checked before it is assigned.
                FrameType tempType = Utility.StrToFrameType(e.Value.ToString());
                if (!tempMsg.CanModifyFrameType(tempType))
                {
                    e.Node.SetValue(frameTypeColumn.AbsoluteIndex, Utility.EnumToStr(tempMsg.FrameType));
                    return;
                }

                tempMsg.FrameType = tempType;
            }
            else if (e.Column == frameFormatColumn)
            {
                FrameFormat tempFormat = Utility.StrToFrameFormat(e.Value.ToString());
                if (!tempMsg.CanModifyFrameFormat(tempFormat))
                {
                    e.Node.SetValue(frameFormatColumn.AbsoluteIndex, Utility.EnumToStr(tempMsg.FrameFormat));
                    return;
                }

                tempMsg.FrameFormat = tempFormat;
                // After a format change, the data-length combo is attached again and the whole
                // list is rebuilt so every column shows the message's current values.
                dlcColumn.ColumnEdit = ricbDataLen;
                dlcColumn.OptionsColumn.AllowEdit = true;
                UpdateList();
            }
        }        
        #region 右键菜单
        private Form1 _formTop;

        private void popupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // Cut, Copy and Delete need a selected row. Paste depends only on the main form's
            // PanelDataType.
            bool hasSelected = listMsgData.Selection.Count > 0;
            menuCut.Enabled = hasSelected;
            menuCopy.Enabled = hasSelected;
            menuPaste.Enabled = Form1.PanelDataType == DataType.DATA_MESSAGE;
            menuDelete.Enabled = hasSelected;
        }

        private void listMsgData_MouseDown(object sender, MouseEventArgs e)
        {            
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                DevExpress.XtraTreeList.TreeListHitInfo hi = listMsgData.CalcHitInfo(e.Location);
                // A right-click on an unselected row, or on empty space (null node), selects that
                // node first so the menu acts on what was clicked.
                if(null == hi.Node || !hi.Node.Selected)
                {
                    Utility.SelectNode(listMsgData, hi.Node);
                }

                Point tempPoint = listMsgData.PointToScreen(e.Location);
                popupMenu.ShowPopup(tempPoint);
                listMsgData.Focus();
            }
        }          

        private void listMsgData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    // Ctrl+W is caught but does nothing. Ctrl+X copies and then deletes, like the
                    // Cut menu item.
                    case Keys.W:
                        break;
                    case Keys.X:
                        CopyMessage();
                        DeleteMessage();
                        break;
                    case Keys.C:
                        CopyMessage();
                        break;
                    case Keys.V:
                        PasteMessage();
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (e.KeyCode == Keys.Delete)
                {
                    DeleteMessage();
                }
            }
        }

        public void CopyMessage()
        {
            if (listMsgData.Selection.Count > 0)
            {
                // The main form reads the selected messages from the given column index.
                _formTop.CopyMessageInList(listMsgData, objColumn.AbsoluteIndex);
            }
        }

        public void DeleteMessage()
        {
            if (listMsgData.Selection.Count > 0)
            {
                //记录所有被选择的CAN消息
                ArrayList arrSelectedNode = new ArrayList();
                foreach (TreeListNode nodeSelected in listMsgData.Selection)
                {
                    CANMessage msg = nodeSelected.GetValue(objColumn.AbsoluteIndex) as CANMessage;
                    arrSelectedNode.Add(msg);
                }

                _formTop.DeleteNode(NodeType.NODE_MESSAGE, arrSelectedNode);  

                listMsgData.DeleteSelectedNodes();
  
                // The rebuild renumbers the remaining rows.
                UpdateList();
            }
        }

        public void PasteMessage()
        {
            // Pastes into the main form's selected node. Unlike copy and delete, this does not
            // check for a selection.
            _formTop.PasteMessage(_formTop.GetSelectNode());
            UpdateList();
        } 
        #endregion

        #region 菜单命令

        private void menuNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // 弹出消息管理器
            _formTop.AddMessage();
            // Rebuilds so a message added by AddMessage shows up.
            UpdateList();
        }

        private void menuCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopyMessage();
            DeleteMessage();            
        }

        private void menuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopyMessage();
        }

        private void menuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PasteMessage();
        }

        private void menuDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteMessage();
        }
        #endregion
        
        public bool MsgListFouced()
        {
            // True only when the grid has focus and at least one row is selected.
            return listMsgData.Focused && listMsgData.Selection.Count > 0;
        }
    }
}
