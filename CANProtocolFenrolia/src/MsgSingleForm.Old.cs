using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;
using DevExpress.XtraTreeList.Columns;
using System.Collections;

namespace CANProtocolFenrolia
{
    public class MsgSingleForm : XtraForm
    {
        public MsgSingleForm(Form1 form)
        {
            InitializeComponent();
            this._formTop = form;
        }


        #region Basic Operation
        private void splitContainerControl1_Panel1_Resize(object sender, EventArgs e)
        {
            int space = 5;
            //ajust the position of controls to layout.
            this.btnDel.Left = this.splitContainerControl1.Panel1.ClientRectangle.Right - this.btnDel.Width;
            this.btnAdd.Left = this.btnDel.Left - this.btnAdd.Width - 10;

            Point pos = this.splitContainerControl1.Panel1.ClientRectangle.Location;
            pos.Y = pos.Y + this.btnAdd.Height + 15 - this.labSingle.Height;
            pos.X += space;
            this.labSingle.Location = pos;

            pos = this.splitContainerControl1.Panel1.ClientRectangle.Location;
            pos.Y = pos.Y + this.labSingle.Height + 30;
            pos.X = space;
            Size size = this.splitContainerControl1.Panel1.Size;
            size.Height -= pos.Y + space;
            size.Width -= space;
            this.listSingle.Location = pos;
            this.listSingle.Size = size;
        }

        private void splitContainerControl1_Panel2_Resize(object sender, EventArgs e)
        {
            int space = 5;
            Point pos;
            Size size;
            pos = this.splitContainerControl1.Panel2.ClientRectangle.Location;
            pos.Y += space;
            size = this.splitContainerControl1.Panel2.ClientRectangle.Size;
            size.Height -= space * 2;
            size.Width -= space;
            this.groupControl1.Location = pos;
            this.groupControl1.Size = size;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            TreeListNode node = _formTop.GetSelectNode();
            string msgName = _formTop.GetSingleName(node);
            NewDataForm form = new NewDataForm(this, _message, msgName);
            Utility.SetFormStartPos(form);
            form.ShowDialog();
            if (form.Single != null)
            {
                Form1.Modified = true;
                _message.SingleList.Add(form.Single);
                UpdateTreeList();
                _formTop.UpdateTreeNode(NodeType.NODE_MESSAGE, _message, false);
            }
        }
        public void UpdateTreeList()
        {
            TreeListNode node = _formTop.GetSelectNode();
            CANMessage message = node.GetValue(1) as CANMessage;
            if (null == message) return;
            UpdateLayoutPanel(message);
            //add nodes
            this.listSingle.BeginUpdate();
            this.listSingle.ClearNodes();
            _message = message;

            int serNo = 1;
            foreach (CANSingle single in _message.SingleList)
            {
                this.listSingle.AppendNode(new object[] {
                            serNo.ToString(), 
                            single.Name, 
                            single.Description, 
                            single.StartBit.ToString(), 
                            single.DataLen.ToString(), 
                            single.Factor.ToString(), 
                            single.Offset.ToString(), 
                            single.Minimum.ToString(), 
                            single.Maximum.ToString(), 
                            single.StatuValue == null ? "<None>" : single.StatuValue.Name,
                            single.Unit,
                            single}, null);
                serNo++;
                //
                if (_layoutForm != null)
                {
                    SUGINFO sug;
                    Utility.GetSugInfo(single, out sug);
                    _layoutForm.AddSuggment(ref sug);
                }
            }
            this.listSingle.EndUpdate();
            this.btnDel.Enabled = listSingle.Nodes.Count > 0;
        }

        private void MsgSingleForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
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

        //-------------------------
        public void FillValueTypeCombobox(DevExpress.XtraEditors.ComboBoxEdit cbx)
        {
            _formTop.GetValueTypeList(ref _valueTypeList);
            if (_valueTypeList.Count == 0)
            {
                cbx.EditValue = "<None>";
                cbx.Enabled = false;
                return;
            }
            cbx.Enabled = true;
            cbx.Properties.Items.Add("<None>");
            foreach (StatuValue value in _valueTypeList)
            {
                cbx.Properties.Items.Add(value.Name);
            }
        }
        public void FillValueTypeCombobox(DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbx)
        {
            _formTop.GetValueTypeList(ref _valueTypeList);
            cbx.Properties.Items.Clear();
            if (_valueTypeList.Count > 0)
            {
                cbx.Properties.Items.Add("<None>");
                foreach (StatuValue value in _valueTypeList)
                {
                    cbx.Properties.Items.Add(value.Name);
                }
            }
        }
        public StatuValue FindStatuValue(String name)
        {
            _formTop.GetValueTypeList(ref _valueTypeList);
            if (name.Equals("<None>")) return null;
            foreach (StatuValue item in _valueTypeList)
            {
                if (item.Name == name)
                {
                    return item;
                }
            }
            return null;
        }
        //------------------绘图-------------
        private LayoutForm _layoutForm;
        private SugPosModifiedCallBack _callBack;
        private Form1 _formTop;
        private CANMessage _message;

        private void MsgSingleForm_Load(object sender, EventArgs e)
        {
            int x = this.ClientRectangle.Location.X + ClientRectangle.Width / 2;
            this.splitContainerControl1.SplitterPosition = x;
        }


        #endregion

        #region You can change this area !

        private void listSingle_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            CANSingle single = e.Node.GetValue(objColumn.AbsoluteIndex) as CANSingle;
            if (single == null) return;
            Form1.Modified = true;
            string strValue = "0";
            if (e.Value != null)
            {
                strValue = e.Value.ToString();
            }
            if (e.Column == nameColumn)
            {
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
                single.Description = strValue;
            }
            else if (e.Column == startPosColumn)
            {
                int start = Utility.GetAvaliableValue(strValue);
                bool isAvaliable = Utility.IfSingleRangeAvaliable(_message, start, single.DataLen, true);
                if (isAvaliable)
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
                int dataLen = Utility.GetAvaliableValue(strValue);
                Boolean isAvaliable = Utility.IfSingleRangeAvaliable(_message, single.StartBit, dataLen, false);
                if (isAvaliable)
                {
                    single.DataLen = dataLen;
                    e.Node.SetValue(dlcColumn.AbsoluteIndex, dataLen);
                }
                else
                {
                    e.Node.SetValue(dlcColumn.AbsoluteIndex, single.DataLen);
                }
            }
            else if (e.Column == factorColumn)
            {
                single.Factor = Convert.ToDouble(strValue);
                e.Node.SetValue(factorColumn.AbsoluteIndex, strValue);
            }
            else if (e.Column == offsetColumn)
            {
                single.Offset = Convert.ToDouble(strValue);
                e.Node.SetValue(offsetColumn.AbsoluteIndex, strValue);
            }
            else if (e.Column == minColumn)
            {
                single.Minimum = Convert.ToDouble(strValue);
                e.Node.SetValue(minColumn.AbsoluteIndex, strValue);
            }
            else if (e.Column == maxColumn)
            {
                single.Maximum = Convert.ToDouble(strValue);
                e.Node.SetValue(maxColumn.AbsoluteIndex, strValue);
            }
            else if (e.Column == valueTypeColumn)
            {
                single.StatuValue = FindStatuValue(e.Value.ToString());
            }
            else if (e.Column == unitColumn)
            {
                single.Unit = strValue;
            }
            SUGINFO sugInfo;
            Utility.GetSugInfo(single, out sugInfo);
            _layoutForm.ModifySuggment(ref sugInfo);
        }

        private void listSingle_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (listSingle.FocusedColumn == valueTypeColumn)
            {
                FillValueTypeCombobox(cbxValueType);
            }
        }

        private void listSingle_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            if (e.OldNode == null)
                return;
            if (!IsAvaliableRange(e.OldNode))
            {
                e.CanFocus = false;
            }
        }

        private void listSingle_Leave(object sender, EventArgs e)
        {
            if (this.listSingle.Nodes.Count == 0) return;
            if (this.listSingle.Selection.Count == 0 || this.listSingle.Selection[0] == null) return;
            if (!IsAvaliableRange(this.listSingle.Selection[0]))
            {
                this.listSingle.Focus();
            }
        }

        private bool IsAvaliableRange(TreeListNode node)
        {
            double min = Convert.ToDouble(node.GetValue(minColumn.AbsoluteIndex));
            double max = Convert.ToDouble(node.GetValue(maxColumn.AbsoluteIndex));
            if (min > max)
            {
                MessageBox.Show("信号最大值小于最小值，请重新输入信号取值范围！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }



        private void btnDel_Click(object sender, EventArgs e)
        {
            Form1.Modified = true;
            DeleteSingle();
        }

        private void DeleteSingle()
        {
            if (this.listSingle.Selection.Count > 0)
            {
                CANSingle single;
                foreach (TreeListNode node in this.listSingle.Selection)
                {
                    single = node.GetValue(objColumn.AbsoluteIndex) as CANSingle;
                    _message.SingleList.Remove(single);
                }
                this.listSingle.DeleteSelectedNodes();
                UpdateTreeList();
                _formTop.UpdateTreeNode(NodeType.NODE_MESSAGE, _message, false);
            }
        }
        #region copy and paste
        private void listSingle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.W:
                        break;
                    //复制，粘贴，剪切
                    case Keys.X:
                        Form1.Modified = true;
                        CopySingles();
                        DeleteSingle();
                        break;
                    case Keys.C:
                        CopySingles();
                        break;
                    case Keys.V:
                        PasteSingles();
                        break;
                }
            }
        }

        private void CopySingles()
        {
            if (this.listSingle.Selection.Count > 0)
            {
                this._formTop.CopySingleInList(this.listSingle, this.objColumn.AbsoluteIndex);
            }
        }

        private void PasteSingles()
        {
            TreeListNode node = this._formTop.GetSelectNode();
            this._formTop.PasteSingle(node);
            UpdateTreeList();
        }
        #endregion

        #region ContextMenu
        private void listSingle_MouseDown(object sender, MouseEventArgs e)
        {
            //菜单
            if (e.Button == MouseButtons.Right)
            {
                TreeListHitInfo info = this.listSingle.CalcHitInfo(e.Location);
                if (info.Node == null || !info.Node.Selected)
                {
                    SelectNode(info.Node);
                }
                Point point = this.listSingle.PointToScreen(e.Location);
                this.popupMenu.ShowPopup(point);
                this.listSingle.Focus();
            }
        }

        private void SelectNode(TreeListNode node)
        {
            this.listSingle.Selection.Clear();
            if (node != null)
            {
                node.Selected = true;
            }
        }

        private void popupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            bool enable = this.listSingle.Selection.Count > 0;
            menuCut.Enabled = enable;
            menuCopy.Enabled = enable;
            menuPaste.Enabled = Form1.PanelDataType == DataType.DATA_SINGLE;
            menuDelete.Enabled = enable;
        }

        private void menuNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.btnAdd_Click(null, null);
        }

        private void menuCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Form1.Modified = true;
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
            this.btnDel_Click(null, null);
        }
        #endregion

        private void listSingle_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            //reset segment color in layoutform.
            if (e.Node == null) return;
            CANSingle s = e.Node.GetValue(objColumn.AbsoluteIndex) as CANSingle;
            if (s != null && _layoutForm != null)
            {
                _layoutForm.MoveToTop(s.ID);
            }
        }
        #endregion
        //Delete All used resource of form .

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.btnDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.listSingle = new DevExpress.XtraTreeList.TreeList();
            this.indexColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.editText32 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.startPosColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.editDecNum = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.dlcColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.factorColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.editDoubleNum = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.offsetColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.minColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.maxColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.valueTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cbxValueType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.unitColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.objColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labSingle = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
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
            this.nameDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listSingle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editText32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDecNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDoubleNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxValueType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.btnDel);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnAdd);
            this.splitContainerControl1.Panel1.Controls.Add(this.listSingle);
            this.splitContainerControl1.Panel1.Controls.Add(this.labSingle);
            this.splitContainerControl1.Panel1.MinSize = 200;
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel1.Resize += new System.EventHandler(this.splitContainerControl1_Panel1_Resize);
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Panel2.Resize += new System.EventHandler(this.splitContainerControl1_Panel2_Resize);
            this.splitContainerControl1.Size = new System.Drawing.Size(574, 519);
            this.splitContainerControl1.SplitterPosition = 245;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(191, 12);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(50, 23);
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(131, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(50, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "增加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // listSingle
            // 
            this.listSingle.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.indexColumn,
            this.nameColumn,
            this.nameDescription,
            this.startPosColumn,
            this.dlcColumn,
            this.factorColumn,
            this.offsetColumn,
            this.minColumn,
            this.maxColumn,
            this.valueTypeColumn,
            this.unitColumn,
            this.objColumn});
            this.listSingle.Location = new System.Drawing.Point(12, 45);
            this.listSingle.Name = "listSingle";
            this.listSingle.OptionsMenu.EnableColumnMenu = false;
            this.listSingle.OptionsMenu.EnableFooterMenu = false;
            this.listSingle.OptionsSelection.MultiSelect = true;
            this.listSingle.OptionsView.AutoWidth = false;
            this.listSingle.OptionsView.ShowIndicator = false;
            this.listSingle.OptionsView.ShowRoot = false;
            this.listSingle.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.editDoubleNum,
            this.cbxValueType,
            this.editDecNum,
            this.editText32});
            this.listSingle.Size = new System.Drawing.Size(230, 462);
            this.listSingle.TabIndex = 1;
            this.listSingle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listSingle_MouseDown);
            this.listSingle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listSingle_KeyDown);
            this.listSingle.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.listSingle_FocusedNodeChanged);
            this.listSingle.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.listSingle_BeforeFocusNode);
            this.listSingle.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.listSingle_CellValueChanged);
            this.listSingle.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.listSingle_ShowingEditor);
            this.listSingle.Leave += new System.EventHandler(this.listSingle_Leave);
            // 
            // indexColumn
            // 
            this.indexColumn.Caption = "序号";
            this.indexColumn.FieldName = "序号";
            this.indexColumn.MinWidth = 40;
            this.indexColumn.Name = "indexColumn";
            this.indexColumn.OptionsColumn.AllowEdit = false;
            this.indexColumn.OptionsColumn.AllowFocus = false;
            this.indexColumn.OptionsColumn.AllowMove = false;
            this.indexColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.indexColumn.OptionsColumn.AllowSort = false;
            this.indexColumn.OptionsColumn.ReadOnly = true;
            this.indexColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.indexColumn.Visible = true;
            this.indexColumn.VisibleIndex = 0;
            this.indexColumn.Width = 40;
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "信号名称";
            this.nameColumn.ColumnEdit = this.editText32;
            this.nameColumn.FieldName = "信号名称";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.nameColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.nameColumn.Visible = true;
            this.nameColumn.VisibleIndex = 1;
            this.nameColumn.Width = 100;
            // 
            // editText32
            // 
            this.editText32.AutoHeight = false;
            this.editText32.MaxLength = 32;
            this.editText32.Name = "editText32";
            // 
            // startPosColumn
            // 
            this.startPosColumn.Caption = "起始位序号";
            this.startPosColumn.ColumnEdit = this.editDecNum;
            this.startPosColumn.FieldName = "起始位置";
            this.startPosColumn.Format.FormatString = "{0} Bit";
            this.startPosColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.startPosColumn.Name = "startPosColumn";
            this.startPosColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.startPosColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.startPosColumn.Visible = true;
            this.startPosColumn.VisibleIndex = 3;
            // 
            // editDecNum
            // 
            this.editDecNum.AutoHeight = false;
            this.editDecNum.Mask.EditMask = "d";
            this.editDecNum.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editDecNum.Name = "editDecNum";
            // 
            // dlcColumn
            // 
            this.dlcColumn.Caption = "信号宽度";
            this.dlcColumn.ColumnEdit = this.editDecNum;
            this.dlcColumn.FieldName = "数据长度";
            this.dlcColumn.Format.FormatString = "{0} Bit";
            this.dlcColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dlcColumn.Name = "dlcColumn";
            this.dlcColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.dlcColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.dlcColumn.Visible = true;
            this.dlcColumn.VisibleIndex = 4;
            this.dlcColumn.Width = 60;
            // 
            // factorColumn
            // 
            this.factorColumn.Caption = "变换比例";
            this.factorColumn.ColumnEdit = this.editDoubleNum;
            this.factorColumn.FieldName = "变换比例";
            this.factorColumn.Name = "factorColumn";
            this.factorColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.factorColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.factorColumn.Visible = true;
            this.factorColumn.VisibleIndex = 5;
            this.factorColumn.Width = 60;
            // 
            // editDoubleNum
            // 
            this.editDoubleNum.AutoHeight = false;
            this.editDoubleNum.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editDoubleNum.Name = "editDoubleNum";
            // 
            // offsetColumn
            // 
            this.offsetColumn.Caption = "变换偏移";
            this.offsetColumn.ColumnEdit = this.editDoubleNum;
            this.offsetColumn.FieldName = "变换偏移";
            this.offsetColumn.Name = "offsetColumn";
            this.offsetColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.offsetColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.offsetColumn.Visible = true;
            this.offsetColumn.VisibleIndex = 6;
            this.offsetColumn.Width = 60;
            // 
            // minColumn
            // 
            this.minColumn.Caption = "最小值";
            this.minColumn.ColumnEdit = this.editDoubleNum;
            this.minColumn.FieldName = "最小值";
            this.minColumn.Name = "minColumn";
            this.minColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.minColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.minColumn.Visible = true;
            this.minColumn.VisibleIndex = 7;
            this.minColumn.Width = 50;
            // 
            // maxColumn
            // 
            this.maxColumn.Caption = "最大值";
            this.maxColumn.ColumnEdit = this.editDoubleNum;
            this.maxColumn.FieldName = "最大值";
            this.maxColumn.Name = "maxColumn";
            this.maxColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.maxColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.maxColumn.Visible = true;
            this.maxColumn.VisibleIndex = 8;
            this.maxColumn.Width = 50;
            // 
            // valueTypeColumn
            // 
            this.valueTypeColumn.Caption = "状态值";
            this.valueTypeColumn.ColumnEdit = this.cbxValueType;
            this.valueTypeColumn.FieldName = "状态值";
            this.valueTypeColumn.Name = "valueTypeColumn";
            this.valueTypeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.valueTypeColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.valueTypeColumn.Visible = true;
            this.valueTypeColumn.VisibleIndex = 9;
            // 
            // cbxValueType
            // 
            this.cbxValueType.AutoHeight = false;
            this.cbxValueType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxValueType.Name = "cbxValueType";
            this.cbxValueType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // unitColumn
            // 
            this.unitColumn.Caption = "单位";
            this.unitColumn.ColumnEdit = this.editText32;
            this.unitColumn.FieldName = "单位";
            this.unitColumn.Name = "unitColumn";
            this.unitColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.unitColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.unitColumn.Visible = true;
            this.unitColumn.VisibleIndex = 10;
            this.unitColumn.Width = 40;
            // 
            // objColumn
            // 
            this.objColumn.Caption = "treeListColumn1";
            this.objColumn.FieldName = "treeListColumn1";
            this.objColumn.Name = "objColumn";
            // 
            // labSingle
            // 
            this.labSingle.Location = new System.Drawing.Point(12, 25);
            this.labSingle.Name = "labSingle";
            this.labSingle.Size = new System.Drawing.Size(60, 14);
            this.labSingle.TabIndex = 0;
            this.labSingle.Text = "信号列表：";
            // 
            // groupControl1
            // 
            this.groupControl1.Location = new System.Drawing.Point(7, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(305, 495);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "布局";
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
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(574, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 519);
            this.barDockControlBottom.Size = new System.Drawing.Size(574, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 519);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(574, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 519);
            // 
            // menuNew
            // 
            this.menuNew.Caption = "新建";
            this.menuNew.Glyph = global::CANProtocolFenrolia.Resource1.add16;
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
            // nameDescription
            // 
            this.nameDescription.Caption = "信号描述";
            this.nameDescription.ColumnEdit = this.editText32;
            this.nameDescription.FieldName = "信号描述";
            this.nameDescription.Name = "nameDescription";
            this.nameDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.nameDescription.OptionsColumn.ShowInCustomizationForm = false;
            this.nameDescription.Visible = true;
            this.nameDescription.VisibleIndex = 2;
            this.nameDescription.Width = 100;
            // 
            // MsgSingleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 519);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MsgSingleForm";
            this.Text = "信号布局";
            this.Load += new System.EventHandler(this.MsgSingleForm_Load);
            this.VisibleChanged += new System.EventHandler(this.MsgSingleForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listSingle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editText32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDecNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDoubleNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxValueType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Designer need control-->Do not edit

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private LabelControl labSingle;
        private TreeList listSingle;
        private SimpleButton btnDel;
        private SimpleButton btnAdd;
        private GroupControl groupControl1;
        private ArrayList _valueTypeList = new ArrayList();//状态值列表
        private TreeListColumn indexColumn;
        private TreeListColumn nameColumn;
        private TreeListColumn startPosColumn;
        private TreeListColumn dlcColumn;
        private TreeListColumn factorColumn;
        private TreeListColumn offsetColumn;
        private TreeListColumn maxColumn;
        private TreeListColumn minColumn;
        private TreeListColumn valueTypeColumn;
        private TreeListColumn unitColumn;
        private RepositoryItemTextEdit editDecNum;
        private RepositoryItemTextEdit editDoubleNum;
        private RepositoryItemComboBox cbxValueType;
        private IContainer components;
        private TreeListColumn objColumn;
        private RepositoryItemTextEdit editText32;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem menuNew;
        private DevExpress.XtraBars.BarButtonItem menuCut;
        private DevExpress.XtraBars.BarButtonItem menuCopy;
        private DevExpress.XtraBars.BarButtonItem menuPaste;
        private DevExpress.XtraBars.BarButtonItem menuDelete;
        private TreeListColumn nameDescription;
        #endregion

        private void CreateLayoutForm()
        {
            _callBack = new SugPosModifiedCallBack(SuggmentPosModified);
            _layoutForm = new LayoutForm(_callBack);

            _layoutForm.TopLevel = false;
            _layoutForm.Parent = this.groupControl1;
            _layoutForm.Dock = DockStyle.Fill;
            _layoutForm.Show();
        }
        private void SuggmentPosModified(uint uID,uint uNewPos)
        {
            Form1.Modified = true;
            foreach (TreeListNode node in listSingle.Nodes)
            {
                CANSingle single = node.GetValue(objColumn.AbsoluteIndex) as CANSingle;
                if (single != null && single.ID == uID)
                {
                    single.StartBit = (int)uNewPos;
                    node.SetValue(this.startPosColumn.AbsoluteIndex,uNewPos.ToString());
                    break;
                }
            }
        }
        private void UpdateLayoutPanel(CANMessage msg)
        {
            if (_layoutForm != null)
            {
                LAYOUTVIEW_INFO viewInfo = new LAYOUTVIEW_INFO();
                viewInfo.totalLen = 64;
                viewInfo.avalLen = (uint)(msg.Datalen * 8);
                _layoutForm.ResetLayoutForm(viewInfo);
            }
        }
    }
}
