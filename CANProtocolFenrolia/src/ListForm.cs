using System;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraTreeList.ViewInfo;
using System.Collections;

namespace CANProtocolFenrolia
{
    //  报文列表类，该类为页面中显示报文列表的控件提供对应的操作
    public class ListForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTreeList.TreeList listMsgData;
        private DevExpress.XtraTreeList.Columns.TreeListColumn indexColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn dlcColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn cycleTimeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn flagCountColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn singlesCountColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteDataLen;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ricbCycleTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbDataLen;
        private DevExpress.XtraTreeList.Columns.TreeListColumn objColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn frameTypeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn frameFormatColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbFrameType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbFrameFormat;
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
        private Form1 _formTop;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListForm));
            this.listMsgData = new DevExpress.XtraTreeList.TreeList();
            this.indexColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.frameTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ricbFrameType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.frameFormatColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ricbFrameFormat = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.dlcColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ricbDataLen = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.cycleTimeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ricbCycleTime = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.flagCountColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.singlesCountColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.objColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riteDataLen = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.listMsgData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbFrameType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbFrameFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbDataLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbCycleTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteDataLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // listMsgData
            // 
            this.listMsgData.AccessibleDescription = null;
            this.listMsgData.AccessibleName = null;
            resources.ApplyResources(this.listMsgData, "listMsgData");
            this.listMsgData.BackgroundImage = null;
            this.listMsgData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.listMsgData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.indexColumn,
            this.nameColumn,
            this.frameTypeColumn,
            this.frameFormatColumn,
            this.dlcColumn,
            this.cycleTimeColumn,
            this.flagCountColumn,
            this.singlesCountColumn,
            this.objColumn});
            this.listMsgData.Font = null;
            this.listMsgData.Name = "listMsgData";
            this.listMsgData.OptionsMenu.EnableColumnMenu = false;
            this.listMsgData.OptionsMenu.EnableFooterMenu = false;
            this.listMsgData.OptionsView.ShowIndicator = false;
            this.listMsgData.OptionsView.ShowRoot = false;
            this.listMsgData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riteDataLen,
            this.ricbCycleTime,
            this.ricbDataLen,
            this.ricbFrameType,
            this.ricbFrameFormat});
            this.listMsgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listMsgData_MouseDown);
            this.listMsgData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listMsgData_KeyDown);
            this.listMsgData.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.listMsgData_CellValueChanged);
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
            this.nameColumn.FieldName = "消息名称";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.nameColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frameTypeColumn
            // 
            resources.ApplyResources(this.frameTypeColumn, "frameTypeColumn");
            this.frameTypeColumn.ColumnEdit = this.ricbFrameType;
            this.frameTypeColumn.FieldName = "帧类型";
            this.frameTypeColumn.Name = "frameTypeColumn";
            // 
            // ricbFrameType
            // 
            this.ricbFrameType.AccessibleDescription = null;
            this.ricbFrameType.AccessibleName = null;
            resources.ApplyResources(this.ricbFrameType, "ricbFrameType");
            this.ricbFrameType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricbFrameType.Buttons"))))});
            this.ricbFrameType.Items.AddRange(new object[] {
            resources.GetString("ricbFrameType.Items"),
            resources.GetString("ricbFrameType.Items1"),
            resources.GetString("ricbFrameType.Items2")});
            this.ricbFrameType.Name = "ricbFrameType";
            this.ricbFrameType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // frameFormatColumn
            // 
            resources.ApplyResources(this.frameFormatColumn, "frameFormatColumn");
            this.frameFormatColumn.ColumnEdit = this.ricbFrameFormat;
            this.frameFormatColumn.FieldName = "帧格式";
            this.frameFormatColumn.Name = "frameFormatColumn";
            // 
            // ricbFrameFormat
            // 
            this.ricbFrameFormat.AccessibleDescription = null;
            this.ricbFrameFormat.AccessibleName = null;
            resources.ApplyResources(this.ricbFrameFormat, "ricbFrameFormat");
            this.ricbFrameFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricbFrameFormat.Buttons"))))});
            this.ricbFrameFormat.Items.AddRange(new object[] {
            resources.GetString("ricbFrameFormat.Items"),
            resources.GetString("ricbFrameFormat.Items1"),
            resources.GetString("ricbFrameFormat.Items2")});
            this.ricbFrameFormat.Name = "ricbFrameFormat";
            this.ricbFrameFormat.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // dlcColumn
            // 
            resources.ApplyResources(this.dlcColumn, "dlcColumn");
            this.dlcColumn.ColumnEdit = this.ricbDataLen;
            this.dlcColumn.FieldName = "数据长度";
            this.dlcColumn.Name = "dlcColumn";
            this.dlcColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.dlcColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // ricbDataLen
            // 
            this.ricbDataLen.AccessibleDescription = null;
            this.ricbDataLen.AccessibleName = null;
            resources.ApplyResources(this.ricbDataLen, "ricbDataLen");
            this.ricbDataLen.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricbDataLen.Buttons"))))});
            this.ricbDataLen.DisplayFormat.FormatString = "{0} Byte";
            this.ricbDataLen.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ricbDataLen.Items.AddRange(new object[] {
            resources.GetString("ricbDataLen.Items"),
            resources.GetString("ricbDataLen.Items1"),
            resources.GetString("ricbDataLen.Items2"),
            resources.GetString("ricbDataLen.Items3"),
            resources.GetString("ricbDataLen.Items4"),
            resources.GetString("ricbDataLen.Items5"),
            resources.GetString("ricbDataLen.Items6"),
            resources.GetString("ricbDataLen.Items7"),
            resources.GetString("ricbDataLen.Items8")});
            this.ricbDataLen.Name = "ricbDataLen";
            this.ricbDataLen.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cycleTimeColumn
            // 
            resources.ApplyResources(this.cycleTimeColumn, "cycleTimeColumn");
            this.cycleTimeColumn.ColumnEdit = this.ricbCycleTime;
            this.cycleTimeColumn.FieldName = "循环时间（ms）";
            this.cycleTimeColumn.Name = "cycleTimeColumn";
            this.cycleTimeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.cycleTimeColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // ricbCycleTime
            // 
            this.ricbCycleTime.AccessibleDescription = null;
            this.ricbCycleTime.AccessibleName = null;
            resources.ApplyResources(this.ricbCycleTime, "ricbCycleTime");
            this.ricbCycleTime.DisplayFormat.FormatString = "{0} ms";
            this.ricbCycleTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ricbCycleTime.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("ricbCycleTime.Mask.AutoComplete")));
            this.ricbCycleTime.Mask.BeepOnError = ((bool)(resources.GetObject("ricbCycleTime.Mask.BeepOnError")));
            this.ricbCycleTime.Mask.EditMask = resources.GetString("ricbCycleTime.Mask.EditMask");
            this.ricbCycleTime.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("ricbCycleTime.Mask.IgnoreMaskBlank")));
            this.ricbCycleTime.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("ricbCycleTime.Mask.MaskType")));
            this.ricbCycleTime.Mask.PlaceHolder = ((char)(resources.GetObject("ricbCycleTime.Mask.PlaceHolder")));
            this.ricbCycleTime.Mask.SaveLiteral = ((bool)(resources.GetObject("ricbCycleTime.Mask.SaveLiteral")));
            this.ricbCycleTime.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("ricbCycleTime.Mask.ShowPlaceHolders")));
            this.ricbCycleTime.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("ricbCycleTime.Mask.UseMaskAsDisplayFormat")));
            this.ricbCycleTime.Name = "ricbCycleTime";
            // 
            // flagCountColumn
            // 
            resources.ApplyResources(this.flagCountColumn, "flagCountColumn");
            this.flagCountColumn.FieldName = "标志段数量";
            this.flagCountColumn.Name = "flagCountColumn";
            this.flagCountColumn.OptionsColumn.AllowEdit = false;
            this.flagCountColumn.OptionsColumn.AllowFocus = false;
            this.flagCountColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.flagCountColumn.OptionsColumn.ReadOnly = true;
            this.flagCountColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // singlesCountColumn
            // 
            resources.ApplyResources(this.singlesCountColumn, "singlesCountColumn");
            this.singlesCountColumn.FieldName = "信号数量";
            this.singlesCountColumn.Name = "singlesCountColumn";
            this.singlesCountColumn.OptionsColumn.AllowEdit = false;
            this.singlesCountColumn.OptionsColumn.AllowFocus = false;
            this.singlesCountColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.singlesCountColumn.OptionsColumn.ReadOnly = true;
            this.singlesCountColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // objColumn
            // 
            resources.ApplyResources(this.objColumn, "objColumn");
            this.objColumn.FieldName = "msgObj";
            this.objColumn.Name = "objColumn";
            // 
            // riteDataLen
            // 
            this.riteDataLen.AccessibleDescription = null;
            this.riteDataLen.AccessibleName = null;
            resources.ApplyResources(this.riteDataLen, "riteDataLen");
            this.riteDataLen.DisplayFormat.FormatString = "{0} Byte";
            this.riteDataLen.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.riteDataLen.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("riteDataLen.Mask.AutoComplete")));
            this.riteDataLen.Mask.BeepOnError = ((bool)(resources.GetObject("riteDataLen.Mask.BeepOnError")));
            this.riteDataLen.Mask.EditMask = resources.GetString("riteDataLen.Mask.EditMask");
            this.riteDataLen.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("riteDataLen.Mask.IgnoreMaskBlank")));
            this.riteDataLen.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("riteDataLen.Mask.MaskType")));
            this.riteDataLen.Mask.PlaceHolder = ((char)(resources.GetObject("riteDataLen.Mask.PlaceHolder")));
            this.riteDataLen.Mask.SaveLiteral = ((bool)(resources.GetObject("riteDataLen.Mask.SaveLiteral")));
            this.riteDataLen.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("riteDataLen.Mask.ShowPlaceHolders")));
            this.riteDataLen.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("riteDataLen.Mask.UseMaskAsDisplayFormat")));
            this.riteDataLen.Name = "riteDataLen";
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
            // ListForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listMsgData);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "ListForm";
            this.VisibleChanged += new System.EventHandler(ListForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.listMsgData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbFrameType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbFrameFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbDataLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbCycleTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteDataLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public ListForm(Form1 form)
        {
            InitializeComponent();

            _formTop = form;
        }

        /// <summary>
        /// 可见性切换时
        /// </summary>
        private void ListForm_VisibleChanged(object sender, EventArgs e)
        {
            //  切换到显示时更新报文列表
            if (this.Visible)
                UpdateList();
        }

        /// <summary>
        /// 更新报文列表
        /// </summary>
        public void UpdateList()
        {
            //  获取选中的节点
            TreeListNode selectedNode = _formTop.GetSelectNode();
            if (selectedNode == null)
                return;

            //  遍历选中节点下所有子节点，添加到报文列表中
            listMsgData.BeginUpdate();
            listMsgData.Nodes.Clear();
            int index = 1;
            foreach (TreeListNode node in selectedNode.Nodes)
            {
                CANMessage msg = node.GetValue(1) as CANMessage;
                if (msg != null)
                {
                    listMsgData.AppendNode(new object[] { 
                        index.ToString(),
                        msg.Name,
                        Utility.EnumToStr(msg.FrameType),
                        Utility.EnumToStr(msg.FrameFormat),
                        msg.Datalen,
                        msg.CircleTime,
                        msg.FlagCount,
                        msg.SingleCount,
                        msg}, null);

                    index++;
                }
            }
            listMsgData.EndUpdate();
        }

        /// <summary>
        /// 报文列表单元格数据变更后处理
        /// </summary>
        private void listMsgData_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            Form1.Modified = true;

            CANMessage updateObj = e.Node.GetValue(objColumn.AbsoluteIndex) as CANMessage;
            //  变更名称
            if (e.Column == nameColumn)
            {
                if (_formTop.IsAvaliableName(NodeType.NODE_MESSAGE, e.Value.ToString(), updateObj, "消息名称"))
                {
                    updateObj.Name = e.Value.ToString();

                    //  变更成功，同时变更树图对应节点的文字
                    _formTop.UpdateTreeNode(NodeType.NODE_MESSAGE, updateObj, true);
                }
                else
                {
                    //  设为原来的文字
                    e.Node.SetValue(nameColumn.AbsoluteIndex, updateObj.Name);
                }
            }
            //  变更循环时间
            else if (e.Column == cycleTimeColumn)
            {
                if (!_formTop.IfAvaliableCycleTime(e.Value))
                {
                    e.Node.SetValue(cycleTimeColumn.AbsoluteIndex, 0);
                }
                else
                {
                    updateObj.CircleTime = Convert.ToInt32(e.Value);
                }
            }
            //  变更数据长度
            else if (e.Column == dlcColumn)
            {
                int value = Convert.ToInt32(e.Value);
                if (updateObj.CanModifyDataLen(value))
                {
                    updateObj.Datalen = value;
                }
                else
                {
                    e.Node.SetValue(dlcColumn.AbsoluteIndex, updateObj.Datalen.ToString());
                }
            }
            //  变更帧类型
            else if (e.Column == frameTypeColumn)
            {
                FrameType value = Utility.StrToFrameType(e.Value.ToString());
                if (updateObj.CanModifyFrameType(value))
                {
                    updateObj.FrameType = value;
                }
                else
                {
                    e.Node.SetValue(frameTypeColumn.AbsoluteIndex, Utility.EnumToStr(updateObj.FrameType));
                }
            }
            //  变更帧格式
            else if (e.Column == frameFormatColumn)
            {
                FrameFormat format = Utility.StrToFrameFormat(e.Value.ToString());
                if (updateObj.CanModifyFrameFormat(format))
                {
                    updateObj.FrameFormat = format;

                    //  恢复数据长度列的下拉编辑控件并允许编辑
                    dlcColumn.ColumnEdit = ricbDataLen;
                    dlcColumn.OptionsColumn.AllowEdit = true;
                    UpdateList();
                }
                else
                {
                    e.Node.SetValue(frameFormatColumn.AbsoluteIndex, Utility.EnumToStr(updateObj.FrameFormat));
                }
            }
        }

        /// <summary>
        /// 弹出菜单之前的调用函数
        /// </summary>
        private void popupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool hasSelectedNode = listMsgData.Selection.Count > 0;
            menuCut.Enabled = hasSelectedNode;
            menuCopy.Enabled = hasSelectedNode;
            menuPaste.Enabled = (Form1.PanelDataType == DataType.DATA_MESSAGE); // 报文对应消息数据类型
            menuDelete.Enabled = hasSelectedNode;
        }

        /// <summary>
        /// 鼠标点击监听函数
        /// </summary>
        private void listMsgData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeListHitInfo hitInfo = listMsgData.CalcHitInfo(e.Location);
                if (hitInfo.Node == null || (!hitInfo.Node.Selected))
                {
                    Utility.SelectNode(listMsgData, hitInfo.Node);
                }

                //  弹出右键菜单
                Point clickPoint = listMsgData.PointToScreen(e.Location);
                this.popupMenu.ShowPopup(clickPoint);
                listMsgData.Focus();
            }
        }

        /// <summary>
        /// 监听键盘事件
        /// </summary>
        private void listMsgData_KeyDown(object sender, KeyEventArgs e)
        {
            //  组合键
            if (e.Control)
            {
                switch (e.KeyCode)
                {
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
                }
            }
            //  按下Delete键
            else 
            {
                if (e.KeyCode == Keys.Delete)
                {
                    DeleteMessage();
                }
            }
        }

        /// <summary>
        /// 复制消息
        /// </summary>
        public void CopyMessage()
        {
            if (listMsgData.Selection.Count > 0)
            {
                _formTop.CopyMessageInList(listMsgData, objColumn.AbsoluteIndex);
            }
        }

        /// <summary>
        /// 删除消息
        /// </summary>
        public void DeleteMessage()
        {
            if (listMsgData.Selection.Count > 0)
            {
                ArrayList arrayList = new ArrayList();
                foreach (TreeListNode node in listMsgData.Selection)
                {
                    CANMessage msg = node.GetValue(objColumn.AbsoluteIndex) as CANMessage;
                    arrayList.Add(msg);
                }
                _formTop.DeleteNode(NodeType.NODE_MESSAGE, arrayList);
                listMsgData.DeleteSelectedNodes();
                UpdateList();
            }
        }

        /// <summary>
        /// 粘贴消息
        /// </summary>
        public void PasteMessage()
        {
            _formTop.PasteMessage(_formTop.GetSelectNode());
            UpdateList();
        }

        /// <summary>
        /// 菜单-新建消息
        /// </summary>
        private void menuNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _formTop.AddMessage();
            UpdateList();
        }

        /// <summary>
        /// 菜单-剪切
        /// </summary>
        private void menuCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopyMessage();
            DeleteMessage();
        }

        /// <summary>
        /// 菜单-复制
        /// </summary>
        private void menuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopyMessage();
        }

        /// <summary>
        /// 菜单-粘贴
        /// </summary>
        private void menuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PasteMessage();
        }

        /// <summary>
        /// 菜单-删除
        /// </summary>
        private void menuDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteMessage();
        }
        
        /// <summary>
        /// 判断报文列表是否已经被选中
        /// </summary>
        public bool MsgListFouced()
        {
            return (listMsgData.Focused && listMsgData.Selection.Count > 0);
        }

    }

}
