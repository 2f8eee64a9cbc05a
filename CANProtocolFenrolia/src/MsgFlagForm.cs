/*
 * Edits the flag segments of the CAN message selected in the main form's tree. It shows them in a
 * list and in two bit-layout views, one for the frame ID and one for the frame data.
 * UpdateTreeList rebuilds the list from the message's FlagSugList and adds each segment again to
 * the view that matches its position. Cell edits write into the FlagSugment object kept in each
 * row's last column and then update the matching view; dragging in a view calls back
 * SuggmentPosModified to update the list. _message is set only by UpdateTreeList, so the edit
 * handlers rely on it having run first.
 */
using System;
using CANProtocolFenrolia;

using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;

namespace CANProtocolFenrolia
{
    public partial class MsgFlagForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Main form that supplies the selected tree node and does the copying and pasting of
        /// segments.
        /// </summary>
        private Form1      _formTop          = null;
        /// <summary>
        /// Message whose segments are listed; it stays null until UpdateTreeList finds a CANMessage
        /// in the selected node.
        /// </summary>
        private CANMessage _message          = null;
        
        /// <summary>
        /// Static, so every instance of this form shares it; GetFlagName only ever raises it, so
        /// default names keep counting from one message to the next.
        /// </summary>
        private static int 	_flagIndex		 = 0;

        /*
        *	layout info list
        */
        private LayoutForm	_idSugForm		 = null;
        /// <summary>
        /// Both layout views stay null until CreateLayoutViews runs on first showing; code that
        /// checks only _idSugForm assumes the two are created together.
        /// </summary>
        private LayoutForm	_dataSugForm	 = null;
        /// <summary>
        /// Delegate given to both layout views, bound to SuggmentPosModified.
        /// </summary>
        private SugPosModifiedCallBack	_callBack = null;

        /// <summary>
        /// Only stores the main form; no message is loaded until the form becomes visible.
        /// </summary>
        public MsgFlagForm(Form1 form)
        {
            InitializeComponent();
            _formTop = form;  
        }

        private void MsgFlagForm_Resize(object sender, EventArgs e)
        {
        }

       /// <summary>
       /// Aligns the buttons to the right edge, puts the label below them and lets the list fill
       /// the rest; e.g. panel width 245 and btnDel width 75 give btnDel.Left = 170 and btnAdd.Left
       /// = 170 - btnAdd.Width - 10.
       /// </summary>
       private void splitContainerControl1_Panel1_Resize(object sender, EventArgs e)
        {			
			int offSet = 5;
			
		    btnDel.Left = splitContainerControl1.Panel1.ClientRectangle.Right - btnDel.Width;
            btnAdd.Left = btnDel.Left - btnAdd.Width - 10;
            
            Point       pt = new Point();
            Size        sz = new Size();
            
            pt = splitContainerControl1.Panel1.ClientRectangle.Location;
            // The label's bottom edge ends up 15 px below the button height: Y = btnAdd.Height +
            // 15 - labFlag.Height.
            pt.Y += btnAdd.Height + 15 - labFlag.Height;
			pt.X += offSet;
            labFlag.Location = pt;

            pt = splitContainerControl1.Panel1.ClientRectangle.Location;
			pt.Y += labFlag.Height + 30;
			// X is assigned rather than added, so the list's left edge is always 5 px.
			pt.X = offSet;
            sz = splitContainerControl1.Panel1.Size;
			// Subtracts the top offset plus a 5 px bottom margin so the list ends inside the
			// panel.
			sz.Height -= pt.Y + offSet;
			sz.Width  -= offSet;
            listFlagSug.Location = pt;
            listFlagSug.Size     = sz;

        }
        /// <summary>
        /// Opens NewFlagForm as a modal dialog with a free default name; the message and the list
        /// change only when it returns OK.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name = GetFlagName();
            CANProtocolFenrolia.NewFlagForm frm = new CANProtocolFenrolia.NewFlagForm(_message, name);
            Utility.SetFormStartPos(frm);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                CANProtocolFenrolia.Form1.Modified = true;

                _message.FlagSugList.Add(frm.FlagSug);
                UpdateTreeList();
            }
        }
        /// <summary>
        /// Creates the layout views the first time the form becomes visible; after that, every
        /// showing reloads from the message now selected in the main form.
        /// </summary>
        private void MsgFlagForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (_idSugForm == null)
                {
                    // Must run before UpdateTreeList, which fills the views only when they exist.
                    CreateLayoutViews();
                }
                UpdateTreeList();
            }
        }      
        /// <summary>
        /// Reads the node value at column 1 of the main form's selected node; if it is not a
        /// CANMessage, the list, the views and _message stay as they were.
        /// </summary>
        public void UpdateTreeList()
        {
            TreeListNode     selNode = _formTop.GetSelectNode();
            CANMessage  msg = selNode.GetValue(1) as CANMessage;
            if (msg == null)
            {
                return;
            }

            // Resets both views to this message's bit widths before the loop below adds its
            // segments back.
            ShowLayoutPanel(msg);

            listFlagSug.BeginUpdate();
            listFlagSug.ClearNodes();
            _message = msg;
            
            int  index = 1;
            foreach (FlagSugment sug in _message.FlagSugList)
            {
                // Row numbers start at 1; the last cell holds the FlagSugment itself, which other
                // handlers read back through objColumn.
                listFlagSug.AppendNode(new object[] { index.ToString(), 
                                                      sug.Name, 
                                                      Utility.EnumToStr(sug.LayoutInID),
                                                      sug.StartBit.ToString(),
                                                      sug.DataLen.ToString(),
                                                      Utility.NumberToHexString(sug.Value),
                                                      sug }, null);
                index++;

                /*
                *	建议数据刷新layout
                */
                if (_idSugForm != null)
                {
                    // The layout views are created only on first showing, so until then only the
                    // list is filled.
                    SUGINFO  info;
                    Utility.GetSugInfo(sug, out info);
                    // Segments with any other LayoutInID appear in the list only.
                    if (sug.LayoutInID == FlagDataPos.FDP_FRAME_ID)
                    {
                        _idSugForm.AddSuggment(ref info);
                    }
                    else if (sug.LayoutInID == FlagDataPos.FDP_FRAME_DATA)
                    {
                        _dataSugForm.AddSuggment(ref info);
                    }
                }
            }
            listFlagSug.EndUpdate();

            // Delete is enabled only while the list has rows.
            btnDel.Enabled = listFlagSug.Nodes.Count > 0;
        }
        /// <summary>
        /// Gives groupControl2 a 5 px margin at top and bottom and takes 5 px off its width; e.g. a
        /// 400x300 panel gives a 395x290 group at Y = 5.
        /// </summary>
        private void splitContainerControl1_Panel2_Resize(object sender, EventArgs e)
        {
			int offSet = 5;
            Point   pt = splitContainerControl1.Panel2.ClientRectangle.Location;
			pt.Y += offSet;
            Size    sz = splitContainerControl1.Panel2.ClientRectangle.Size;
			sz.Height -= offSet * 2;
			sz.Width -= offSet;
            groupControl2.Location = pt;
            groupControl2.Size = sz;            
        }

        private void MsgFlagForm_Load(object sender, EventArgs e)
        {
            // Overrides the designer's splitter position of 245 with half the client width.
            splitContainerControl1.SplitterPosition = ClientRectangle.Location.X + ClientRectangle.Width / 2;
        }

        /// <summary>
        /// Tries "New_FlagSugment_" plus _flagIndex against the names in column 1 and raises the
        /// index on each clash; e.g. rows _0 and _1 with index 0 try 0, then 1, and return _2. The
        /// index is not raised on return, so it is reused until a row with that name exists.
        /// </summary>
        private string GetFlagName()
        {
            string name = "";
            bool ifIndexExist = false;
            do
            {
                ifIndexExist = false;
                name = "New_FlagSugment_" + _flagIndex.ToString();
                foreach (TreeListNode node in listFlagSug.Nodes)
                {
                    if (node.GetDisplayText(1).Equals(name))
                    {
                        ifIndexExist = true;
                        _flagIndex++;
                        break;
                    }
                }
            }
            while (ifIndexExist);
            return name;                 
        }
        /// <summary>
        /// Takes the segment from the row's hidden object cell, marks the document modified even if
        /// the new value is refused, applies the rule for the edited column, then sends the
        /// segment's info to its layout view.
        /// </summary>
        private void listFlagSug_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            FlagSugment obj = e.Node.GetValue(objColumn.AbsoluteIndex) as FlagSugment;
            if (obj == null)
            {
                return;
            }

            CANProtocolFenrolia.Form1.Modified = true;

            // A null cell value becomes "0" for the numeric columns.
            string s_value = "0";
            if (e.Value != null)
            {
                s_value = e.Value.ToString();
            }

            if (e.Column == nameColumn)
            {
                // A new name is kept only if the message reports it as available; otherwise the
                // cell is set back to the old name.
                if (e.Value != null && _message.IsAvaliableFlagName(e.Value.ToString(), obj))
                {
                    obj.Name = e.Value.ToString();
                }
                else
                {
                    e.Node.SetValue(nameColumn.AbsoluteIndex, obj.Name);
                }
            }            
            else if (e.Column == postionColumn)
            {
                // The old position is kept so ModifyLayoutPos can move the segment from the old
                // view to the new one.
                FlagDataPos oldPos = obj.LayoutInID;
                obj.LayoutInID = Utility.StrToFlagDataPos(e.Value.ToString());
                ModifyLayoutPos(obj, oldPos);
            }
            else if (e.Column == startPosColumn)
            {
                // The range check gets true here and false for the length edit below; when it
                // fails, the cell is set back to the stored StartBit.
                int start = Utility.GetAvaliableValue(s_value);
                if (Utility.IfFlagRangeAvaliable(_message, obj, start, true))
                {
                    obj.StartBit = start;
                    // Writes back the parsed int so the cell shows the value that was stored.
                    e.Node.SetValue(startPosColumn.AbsoluteIndex, start);
                }
                else
                {
                    e.Node.SetValue(startPosColumn.AbsoluteIndex, obj.StartBit.ToString());
                }
            }
            else if (e.Column == dlcColumn)
            {
                int dlc = Utility.GetAvaliableValue(s_value);
                if (Utility.IfFlagRangeAvaliable(_message, obj, dlc, false))
                {
                    obj.DataLen = dlc;
                    e.Node.SetValue(dlcColumn.AbsoluteIndex, dlc);
                }
                else
                {
                    e.Node.SetValue(dlcColumn.AbsoluteIndex, obj.DataLen);
                }
            }
            else if (e.Column == valueColumn)
            {
                // Parsed from hex and shown again through NumberToHexString, so the cell shows the
                // stored value in the list's hex form.
                UInt64 value = Utility.HexStringToNumber(s_value);
                obj.Value = value;
                e.Node.SetValue(valueColumn.AbsoluteIndex, Utility.NumberToHexString(value));
            }

            /*
            *	更改layoutInfo
            */
            SUGINFO  info;
            // Runs after every column, including a position change that ModifyLayoutPos has
            // already added to its new view.
            Utility.GetSugInfo(obj, out info);
            if (obj.LayoutInID == FlagDataPos.FDP_FRAME_ID)
            {
                // _idSugForm must exist here; this handler assumes the form has already been shown
                // once.
                _idSugForm.ModifySuggment(ref info);
            }
            else if (obj.LayoutInID == FlagDataPos.FDP_FRAME_DATA)
            {
                _dataSugForm.ModifySuggment(ref info);
            }
        }

        /// <summary>
        /// Sets Modified even when nothing is selected, then deletes.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            CANProtocolFenrolia.Form1.Modified = true;
            DeleteFlagSugment();
        }

        /// <summary>
        /// Removes each selected segment from the message by its hidden object, deletes the rows,
        /// then rebuilds so the index column is numbered again and btnDel is updated.
        /// </summary>
        private void DeleteFlagSugment()
        {
            if (listFlagSug.Selection.Count > 0)
            {
                CANProtocolFenrolia.Form1.Modified = true;
                foreach (TreeListNode node in listFlagSug.Selection)
                {
                    FlagSugment flag = node.GetValue(objColumn.AbsoluteIndex) as FlagSugment;
                    _message.FlagSugList.Remove(flag);
                }
                listFlagSug.DeleteSelectedNodes();
                UpdateTreeList();
            }
        }

        /// <summary>
        /// Ctrl+X copies before deleting so the cut rows reach the main form first; Ctrl+W does
        /// nothing.
        /// </summary>
        private void listFlagSug_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.W:
                        break;
                    case Keys.X:
                        CopyFlagSugments();
                        DeleteFlagSugment();
                        break;
                    case Keys.C:
                        CopyFlagSugments();
                        break;
                    case Keys.V:
                        PasteFlagSugments();
                        break;
                }
            }
        }

        /// <summary>
        /// The main form reads the selected rows' segments from the given column index.
        /// </summary>
        private void CopyFlagSugments()
        {
            if (listFlagSug.Selection.Count > 0)
            {
                _formTop.CopyFlagSugInList(listFlagSug, objColumn.AbsoluteIndex);
            }
        }
        /// <summary>
        /// Pastes into the main form's selected node, then rebuilds so the pasted segments appear.
        /// </summary>
        private void PasteFlagSugments()
        {
            TreeListNode sel = _formTop.GetSelectNode();
            _formTop.PasteFlagSugment(sel);
            UpdateTreeList();
        }

        /// <summary>
        /// On a right click over an unselected row or empty space, that node (possibly null) is
        /// selected first so the popup acts on what was clicked.
        /// </summary>
        private void listFlagSug_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeListHitInfo info = listFlagSug.CalcHitInfo(e.Location);

                if ((info.Node == null) || (info.Node.Selected == false))
                {
                    Utility.SelectNode(listFlagSug, info.Node);
                }
                Point pt = listFlagSug.PointToScreen(e.Location);
                popupMenu.ShowPopup(pt);
                listFlagSug.Focus();
            }
        }

        /// <summary>
        /// Cut, copy and delete need a selection; paste depends only on the main form's panel data
        /// type being DATA_FLAG.
        /// </summary>
        private void popupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            bool ifEnable = listFlagSug.Selection.Count > 0;
            menuCut.Enabled = ifEnable;
            menuCopy.Enabled = ifEnable;
            menuPaste.Enabled = CANProtocolFenrolia.Form1.PanelDataType == CANProtocolFenrolia.DataType.DATA_FLAG;
            menuDelete.Enabled = ifEnable;
        }

        /// <summary>
        /// Menu items reuse the button handlers with null arguments, which those handlers never
        /// read.
        /// </summary>
        private void menuNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnAdd_Click(null, null);
        }

        /// <summary>
        /// Same order as Ctrl+X: copy first, then delete.
        /// </summary>
        private void menuCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            CopyFlagSugments();
            DeleteFlagSugment();
        }

        private void menuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            CopyFlagSugments();
        }

        private void menuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            PasteFlagSugments();
        }

        private void menuDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnDel_Click(null, null);
        }

        /// <summary>
        /// Shows the view for the focused segment's position and brings it to the top by ID;
        /// nothing happens before the views exist.
        /// </summary>
        private void listFlagSug_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }

            FlagSugment     obj = e.Node.GetValue(objColumn.AbsoluteIndex) as FlagSugment;
            if (obj != null && _idSugForm != null)
            {
                if (obj.LayoutInID == FlagDataPos.FDP_FRAME_ID)
                {
                    _idSugForm.Show();
                    _dataSugForm.Hide();
                    _idSugForm.MoveToTop(obj.ID);
                }
                else if (obj.LayoutInID == FlagDataPos.FDP_FRAME_DATA)
                {
                    _idSugForm.Hide();
                    _dataSugForm.Show();
                    _dataSugForm.MoveToTop(obj.ID);
                }
            }
        }

		#region Designer generated code
		
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private DevExpress.XtraTreeList.TreeList listFlagSug;
        private DevExpress.XtraTreeList.Columns.TreeListColumn indexColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn postionColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn startPosColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn dlcColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn valueColumn;
        /// <summary>
        /// Holds each row's FlagSugment; every handler finds it by this column's AbsoluteIndex.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn objColumn;
        private DevExpress.XtraEditors.LabelControl labFlag;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbxDataPos;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editValue;
        private DevExpress.XtraBars.BarButtonItem menuNew;
        private DevExpress.XtraBars.BarButtonItem menuCut;
        private DevExpress.XtraBars.BarButtonItem menuCopy;
        private DevExpress.XtraBars.BarButtonItem menuPaste;
        private DevExpress.XtraBars.BarButtonItem menuDelete;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Name editor; MaxLength limits segment names to 32 characters.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editText32;

        /// <summary>
        /// Disposes the components container, which holds the bar manager and popup menu created
        /// with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the event handlers used above; the splitter position set
        /// here is replaced in MsgFlagForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgFlagForm));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.labFlag = new DevExpress.XtraEditors.LabelControl();
            this.listFlagSug = new DevExpress.XtraTreeList.TreeList();
            this.indexColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.editText32 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.postionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cbxDataPos = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.startPosColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.editNumber = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.dlcColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.valueColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.editValue = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.objColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listFlagSug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editText32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDataPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.AccessibleDescription = null;
            this.splitContainerControl1.AccessibleName = null;
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel1.Controls.Add(this.labFlag);
            this.splitContainerControl1.Panel1.Controls.Add(this.listFlagSug);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnDel);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnAdd);
            this.splitContainerControl1.Panel1.MinSize = 200;
            this.splitContainerControl1.Panel1.Resize += new System.EventHandler(this.splitContainerControl1_Panel1_Resize);
            // 
            // splitContainerControl1.Panel2
            // 
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl2);
            this.splitContainerControl1.Panel2.Resize += new System.EventHandler(this.splitContainerControl1_Panel2_Resize);
            this.splitContainerControl1.SplitterPosition = 245;
            // 
            // labFlag
            // 
            this.labFlag.AccessibleDescription = null;
            this.labFlag.AccessibleName = null;
            resources.ApplyResources(this.labFlag, "labFlag");
            this.labFlag.Name = "labFlag";
            // 
            // listFlagSug
            // 
            this.listFlagSug.AccessibleDescription = null;
            this.listFlagSug.AccessibleName = null;
            resources.ApplyResources(this.listFlagSug, "listFlagSug");
            this.listFlagSug.BackgroundImage = null;
            this.listFlagSug.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.indexColumn,
            this.nameColumn,
            this.postionColumn,
            this.startPosColumn,
            this.dlcColumn,
            this.valueColumn,
            this.objColumn});
            this.listFlagSug.Font = null;
            this.listFlagSug.Name = "listFlagSug";
            this.listFlagSug.OptionsMenu.EnableColumnMenu = false;
            this.listFlagSug.OptionsMenu.EnableFooterMenu = false;
            this.listFlagSug.OptionsSelection.MultiSelect = true;
            this.listFlagSug.OptionsView.AutoWidth = false;
            this.listFlagSug.OptionsView.ShowIndicator = false;
            this.listFlagSug.OptionsView.ShowRoot = false;
            this.listFlagSug.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cbxDataPos,
            this.editNumber,
            this.editValue,
            this.editText32});
            this.listFlagSug.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listFlagSug_MouseDown);
            this.listFlagSug.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.listFlagSug_FocusedNodeChanged);
            this.listFlagSug.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listFlagSug_KeyDown);
            this.listFlagSug.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.listFlagSug_CellValueChanged);
            // 
            // indexColumn
            // 
            resources.ApplyResources(this.indexColumn, "indexColumn");
            this.indexColumn.FieldName = "序号";
            this.indexColumn.Name = "indexColumn";
            this.indexColumn.OptionsColumn.AllowEdit = false;
            this.indexColumn.OptionsColumn.AllowFocus = false;
            this.indexColumn.OptionsColumn.AllowMove = false;
            this.indexColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.indexColumn.OptionsColumn.AllowSort = false;
            this.indexColumn.OptionsColumn.ReadOnly = true;
            this.indexColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // nameColumn
            // 
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.ColumnEdit = this.editText32;
            this.nameColumn.FieldName = "段名称";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.nameColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // editText32
            // 
            this.editText32.AccessibleDescription = null;
            this.editText32.AccessibleName = null;
            resources.ApplyResources(this.editText32, "editText32");
            this.editText32.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editText32.Mask.AutoComplete")));
            this.editText32.Mask.BeepOnError = ((bool)(resources.GetObject("editText32.Mask.BeepOnError")));
            this.editText32.Mask.EditMask = resources.GetString("editText32.Mask.EditMask");
            this.editText32.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editText32.Mask.IgnoreMaskBlank")));
            this.editText32.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editText32.Mask.MaskType")));
            this.editText32.Mask.PlaceHolder = ((char)(resources.GetObject("editText32.Mask.PlaceHolder")));
            this.editText32.Mask.SaveLiteral = ((bool)(resources.GetObject("editText32.Mask.SaveLiteral")));
            this.editText32.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editText32.Mask.ShowPlaceHolders")));
            this.editText32.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editText32.Mask.UseMaskAsDisplayFormat")));
            this.editText32.MaxLength = 32;
            this.editText32.Name = "editText32";
            // 
            // postionColumn
            // 
            resources.ApplyResources(this.postionColumn, "postionColumn");
            this.postionColumn.ColumnEdit = this.cbxDataPos;
            this.postionColumn.FieldName = "关联位置";
            this.postionColumn.Name = "postionColumn";
            this.postionColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.postionColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // cbxDataPos
            // 
            this.cbxDataPos.AccessibleDescription = null;
            this.cbxDataPos.AccessibleName = null;
            resources.ApplyResources(this.cbxDataPos, "cbxDataPos");
            this.cbxDataPos.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxDataPos.Buttons"))))});
            this.cbxDataPos.Items.AddRange(new object[] {
            resources.GetString("cbxDataPos.Items"),
            resources.GetString("cbxDataPos.Items1")});
            this.cbxDataPos.Name = "cbxDataPos";
            this.cbxDataPos.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // startPosColumn
            // 
            resources.ApplyResources(this.startPosColumn, "startPosColumn");
            this.startPosColumn.ColumnEdit = this.editNumber;
            this.startPosColumn.FieldName = "起始位序号";
            this.startPosColumn.Format.FormatString = "{0} Bit";
            this.startPosColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.startPosColumn.Name = "startPosColumn";
            this.startPosColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.startPosColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // editNumber
            // 
            this.editNumber.AccessibleDescription = null;
            this.editNumber.AccessibleName = null;
            resources.ApplyResources(this.editNumber, "editNumber");
            this.editNumber.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editNumber.Mask.AutoComplete")));
            this.editNumber.Mask.BeepOnError = ((bool)(resources.GetObject("editNumber.Mask.BeepOnError")));
            this.editNumber.Mask.EditMask = resources.GetString("editNumber.Mask.EditMask");
            this.editNumber.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editNumber.Mask.IgnoreMaskBlank")));
            this.editNumber.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editNumber.Mask.MaskType")));
            this.editNumber.Mask.PlaceHolder = ((char)(resources.GetObject("editNumber.Mask.PlaceHolder")));
            this.editNumber.Mask.SaveLiteral = ((bool)(resources.GetObject("editNumber.Mask.SaveLiteral")));
            this.editNumber.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editNumber.Mask.ShowPlaceHolders")));
            this.editNumber.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editNumber.Mask.UseMaskAsDisplayFormat")));
            this.editNumber.Name = "editNumber";
            // 
            // dlcColumn
            // 
            resources.ApplyResources(this.dlcColumn, "dlcColumn");
            this.dlcColumn.ColumnEdit = this.editNumber;
            this.dlcColumn.FieldName = "段宽";
            this.dlcColumn.Format.FormatString = "{0} Bit";
            this.dlcColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dlcColumn.Name = "dlcColumn";
            this.dlcColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.dlcColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // valueColumn
            // 
            resources.ApplyResources(this.valueColumn, "valueColumn");
            this.valueColumn.ColumnEdit = this.editValue;
            this.valueColumn.FieldName = "段值";
            this.valueColumn.Format.FormatString = "0x{0}";
            this.valueColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.valueColumn.Name = "valueColumn";
            this.valueColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.valueColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // editValue
            // 
            this.editValue.AccessibleDescription = null;
            this.editValue.AccessibleName = null;
            resources.ApplyResources(this.editValue, "editValue");
            this.editValue.EditFormat.FormatString = "0x{0}";
            this.editValue.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.editValue.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editValue.Mask.AutoComplete")));
            this.editValue.Mask.BeepOnError = ((bool)(resources.GetObject("editValue.Mask.BeepOnError")));
            this.editValue.Mask.EditMask = resources.GetString("editValue.Mask.EditMask");
            this.editValue.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editValue.Mask.IgnoreMaskBlank")));
            this.editValue.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editValue.Mask.MaskType")));
            this.editValue.Mask.PlaceHolder = ((char)(resources.GetObject("editValue.Mask.PlaceHolder")));
            this.editValue.Mask.SaveLiteral = ((bool)(resources.GetObject("editValue.Mask.SaveLiteral")));
            this.editValue.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editValue.Mask.ShowPlaceHolders")));
            this.editValue.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editValue.Mask.UseMaskAsDisplayFormat")));
            this.editValue.Name = "editValue";
            // 
            // objColumn
            // 
            resources.ApplyResources(this.objColumn, "objColumn");
            this.objColumn.FieldName = "object";
            this.objColumn.Name = "objColumn";
            // 
            // btnDel
            // 
            this.btnDel.AccessibleDescription = null;
            this.btnDel.AccessibleName = null;
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.BackgroundImage = null;
            this.btnDel.Name = "btnDel";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleDescription = null;
            this.btnAdd.AccessibleName = null;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackgroundImage = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.AccessibleDescription = null;
            this.groupControl2.AccessibleName = null;
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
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
            // barDockControlTop
            // 
            this.barDockControlTop.AccessibleDescription = null;
            this.barDockControlTop.AccessibleName = null;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = null;
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Font = null;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.AccessibleDescription = null;
            this.barDockControlBottom.AccessibleName = null;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = null;
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Font = null;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.AccessibleDescription = null;
            this.barDockControlLeft.AccessibleName = null;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = null;
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Font = null;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.AccessibleDescription = null;
            this.barDockControlRight.AccessibleName = null;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = null;
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Font = null;
            // 
            // menuNew
            // 
            this.menuNew.AccessibleDescription = null;
            this.menuNew.AccessibleName = null;
            resources.ApplyResources(this.menuNew, "menuNew");
            this.menuNew.Glyph = global::CANProtocolFenrolia.Resource1.add16;
            this.menuNew.Id = 0;
            this.menuNew.Name = "menuNew";
            this.menuNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNew_ItemClick);
            // 
            // menuCut
            // 
            this.menuCut.AccessibleDescription = null;
            this.menuCut.AccessibleName = null;
            resources.ApplyResources(this.menuCut, "menuCut");
            this.menuCut.Glyph = global::CANProtocolFenrolia.Resource1.Cut16;
            this.menuCut.Id = 1;
            this.menuCut.Name = "menuCut";
            this.menuCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCut_ItemClick);
            // 
            // menuCopy
            // 
            this.menuCopy.AccessibleDescription = null;
            this.menuCopy.AccessibleName = null;
            resources.ApplyResources(this.menuCopy, "menuCopy");
            this.menuCopy.Glyph = global::CANProtocolFenrolia.Resource1.Copy16;
            this.menuCopy.Id = 2;
            this.menuCopy.Name = "menuCopy";
            this.menuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCopy_ItemClick);
            // 
            // menuPaste
            // 
            this.menuPaste.AccessibleDescription = null;
            this.menuPaste.AccessibleName = null;
            resources.ApplyResources(this.menuPaste, "menuPaste");
            this.menuPaste.Glyph = global::CANProtocolFenrolia.Resource1.Paste16;
            this.menuPaste.Id = 3;
            this.menuPaste.Name = "menuPaste";
            this.menuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPaste_ItemClick);
            // 
            // menuDelete
            // 
            this.menuDelete.AccessibleDescription = null;
            this.menuDelete.AccessibleName = null;
            resources.ApplyResources(this.menuDelete, "menuDelete");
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
            // MsgFlagForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "MsgFlagForm";
            this.Load += new System.EventHandler(this.MsgFlagForm_Load);
            this.VisibleChanged += new System.EventHandler(this.MsgFlagForm_VisibleChanged);
            this.Resize += new System.EventHandler(this.MsgFlagForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listFlagSug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editText32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDataPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion
        #region private function

        /*
		*	id/data位置布局
		*/
        private void CreateLayoutViews()
        {
            // One callback is shared by both views, so moves in either view reach
            // SuggmentPosModified.
            _callBack     = new SugPosModifiedCallBack(SuggmentPosModified);

            _idSugForm = new LayoutForm(_callBack);
            // A WinForms form must stop being top-level before it can be placed inside another
            // control.
            _idSugForm.TopLevel = false;
            _idSugForm.Parent = groupControl2;
            _idSugForm.Dock = System.Windows.Forms.DockStyle.Fill;
			_idSugForm.Show();

			_dataSugForm = new LayoutForm(_callBack);
			_dataSugForm.TopLevel = false;
			_dataSugForm.Parent = groupControl2;
			_dataSugForm.Dock = System.Windows.Forms.DockStyle.Fill;
			_dataSugForm.Show();
        }
		/*
        *	在id/data布局窗口里面改变了某一个段建议的位置，同时也反馈到列表框里面
        */
        private void SuggmentPosModified(uint uID, uint uStartBit)
        {
        	CANProtocolFenrolia.Form1.Modified = true;

            foreach (TreeListNode node in listFlagSug.Nodes)
            {
                FlagSugment flag = node.GetValue(objColumn.AbsoluteIndex) as FlagSugment;
                if (flag != null && flag.ID == uID)
                {
                    flag.StartBit = (int)uStartBit;
                    node.SetValue(startPosColumn.AbsoluteIndex, uStartBit.ToString());
                    break;
                }
            }
        }

        /// <summary>
        /// Resets both views to a 64-bit total, with the data view sized to the message's data
        /// bytes (e.g. Datalen 2 gives 16 bits) and the ID view to 11 bits for a standard frame or
        /// 29 otherwise; the first selected row's position then picks which view is shown.
        /// </summary>
        private void ShowLayoutPanel(CANMessage msg)
        {
            if (_idSugForm == null || _dataSugForm == null)
            {
                return;
            }

            LAYOUTVIEW_INFO info = new LAYOUTVIEW_INFO();
            info.totalLen = 64;
            info.avalLen  = (uint)(msg.Datalen * 8);
            _dataSugForm.ResetLayoutForm(info);

            // info is reused, so totalLen stays 64 for the ID view too.
            info.avalLen = (uint)((msg.FrameType == FrameType.STAND_FRAME) ? 11 : 29);
            _idSugForm.ResetLayoutForm(info);

            // With no selection, whichever view was shown stays shown.
            if (listFlagSug.Selection.Count == 0)
            {
                return;
            }
            TreeListNode       node = listFlagSug.Selection[0];

            FlagSugment obj = node.GetValue(objColumn.AbsoluteIndex) as FlagSugment;
            if (obj == null)
            {
                return;
            }

            if (obj.LayoutInID == FlagDataPos.FDP_FRAME_ID)
            {
                _idSugForm.Show();
                _dataSugForm.Hide();
            }
            else if (obj.LayoutInID == FlagDataPos.FDP_FRAME_DATA)
            {
                _idSugForm.Hide();
                _dataSugForm.Show();
            }
        }
        /// <summary>
        /// Moves a segment between the two views after its position changes, then shows the view it
        /// now belongs to.
        /// </summary>
        private void ModifyLayoutPos(FlagSugment sug, FlagDataPos oldPos)
        {
            /*
            *	修改layout
            */
            if (oldPos == sug.LayoutInID)
            {
                return;
            }

            // Only FDP_FRAME_ID picks the ID view as source; any other old position is treated as
            // data, with the ID view as target.
            LayoutForm fromForm = oldPos == FlagDataPos.FDP_FRAME_ID ? _idSugForm : _dataSugForm;
            LayoutForm toForm = oldPos == FlagDataPos.FDP_FRAME_ID ? _dataSugForm : _idSugForm;

            fromForm.RemoveSuggment(sug.ID);
            SUGINFO  info;
            Utility.GetSugInfo(sug, out info);
            toForm.AddSuggment(ref info);

            /*
            *	选择当前页显示
            */
            if (sug.LayoutInID == FlagDataPos.FDP_FRAME_ID)
            {
                _idSugForm.Show();
                _dataSugForm.Hide();
            }
            else if (sug.LayoutInID == FlagDataPos.FDP_FRAME_DATA)
            {
                _idSugForm.Hide();
                _dataSugForm.Show();
            }
        }
        #endregion
    }
}
