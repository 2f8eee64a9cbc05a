namespace CANProtocolFenrolia
{
    partial class ListForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraTreeList.TreeList listMsgData;


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.listMsgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listMsgData.Location = new System.Drawing.Point(0, 0);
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
            this.ricbFrameFormat,});
            this.listMsgData.Size = new System.Drawing.Size(406, 400);
            this.listMsgData.TabIndex = 0;
            this.listMsgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listMsgData_MouseDown);
            this.listMsgData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listMsgData_KeyDown);
            this.listMsgData.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.listMsgData_CellValueChanged);
            // 
            // indexColumn
            // 
            this.indexColumn.Caption = "序号";
            this.indexColumn.FieldName = "序号";
            this.indexColumn.MinWidth = 52;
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
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "消息名称";
            this.nameColumn.FieldName = "消息名称";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.nameColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.nameColumn.Visible = true;
            this.nameColumn.VisibleIndex = 1;
            // 
            // frameTypeColumn
            // 
            this.frameTypeColumn.Caption = "帧类型";
            this.frameTypeColumn.ColumnEdit = this.ricbFrameType;
            this.frameTypeColumn.FieldName = "帧类型";
            this.frameTypeColumn.Name = "frameTypeColumn";
            this.frameTypeColumn.Visible = true;
            this.frameTypeColumn.VisibleIndex = 2;
            // 
            // ricbFrameType
            // 
            this.ricbFrameType.AutoHeight = false;
            this.ricbFrameType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricbFrameType.Items.AddRange(new object[] {
            "全部",
            "标志帧",
            "扩展帧"});
            this.ricbFrameType.Name = "ricbFrameType";
            this.ricbFrameType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // frameFormatColumn
            // 
            this.frameFormatColumn.Caption = "帧格式";
            this.frameFormatColumn.ColumnEdit = this.ricbFrameFormat;
            this.frameFormatColumn.FieldName = "帧格式";
            this.frameFormatColumn.Name = "frameFormatColumn";
            this.frameFormatColumn.Visible = true;
            this.frameFormatColumn.VisibleIndex = 3;
            // 
            // ricbFrameFormat
            // 
            this.ricbFrameFormat.AutoHeight = false;
            this.ricbFrameFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricbFrameFormat.Items.AddRange(new object[] {
            "全部",
            "数据帧",
            "远程帧"});
            this.ricbFrameFormat.Name = "ricbFrameFormat";
            this.ricbFrameFormat.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // dlcColumn
            // 
            this.dlcColumn.Caption = "数据长度";
            this.dlcColumn.ColumnEdit = this.ricbDataLen;
            this.dlcColumn.FieldName = "数据长度";
            this.dlcColumn.Name = "dlcColumn";
            this.dlcColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.dlcColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.dlcColumn.Visible = true;
            this.dlcColumn.VisibleIndex = 4;
            // 
            // ricbDataLen
            // 
            this.ricbDataLen.AutoHeight = false;
            this.ricbDataLen.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricbDataLen.DisplayFormat.FormatString = "{0} Byte";
            this.ricbDataLen.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ricbDataLen.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.ricbDataLen.Name = "ricbDataLen";
            this.ricbDataLen.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // cycleTimeColumn
            // 
            this.cycleTimeColumn.Caption = "循环时间";
            this.cycleTimeColumn.ColumnEdit = this.ricbCycleTime;
            this.cycleTimeColumn.FieldName = "循环时间（ms）";
            this.cycleTimeColumn.Name = "cycleTimeColumn";
            this.cycleTimeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.cycleTimeColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.cycleTimeColumn.Visible = true;
            this.cycleTimeColumn.VisibleIndex = 5;
            // 
            // ricbCycleTime
            // 
            this.ricbCycleTime.AutoHeight = false;
            this.ricbCycleTime.DisplayFormat.FormatString = "{0} ms";
            this.ricbCycleTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ricbCycleTime.Mask.EditMask = "d";
            this.ricbCycleTime.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ricbCycleTime.Name = "ricbCycleTime";
            // 
            // flagCountColumn
            // 
            this.flagCountColumn.Caption = "标志段数量";
            this.flagCountColumn.FieldName = "标志段数量";
            this.flagCountColumn.Name = "flagCountColumn";
            this.flagCountColumn.OptionsColumn.AllowEdit = false;
            this.flagCountColumn.OptionsColumn.AllowFocus = false;
            this.flagCountColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.flagCountColumn.OptionsColumn.ReadOnly = true;
            this.flagCountColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.flagCountColumn.Visible = true;
            this.flagCountColumn.VisibleIndex = 6;
            // 
            // singlesCountColumn
            // 
            this.singlesCountColumn.Caption = "信号数量";
            this.singlesCountColumn.FieldName = "信号数量";
            this.singlesCountColumn.Name = "singlesCountColumn";
            this.singlesCountColumn.OptionsColumn.AllowEdit = false;
            this.singlesCountColumn.OptionsColumn.AllowFocus = false;
            this.singlesCountColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.singlesCountColumn.OptionsColumn.ReadOnly = true;
            this.singlesCountColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.singlesCountColumn.Visible = true;
            this.singlesCountColumn.VisibleIndex = 7;
            // 
            // objColumn
            // 
            this.objColumn.Caption = "msgObj";
            this.objColumn.FieldName = "msgObj";
            this.objColumn.Name = "objColumn";
            // 
            // riteDataLen
            // 
            this.riteDataLen.AutoHeight = false;
            this.riteDataLen.DisplayFormat.FormatString = "{0} Byte";
            this.riteDataLen.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.riteDataLen.Mask.EditMask = "d";
            this.riteDataLen.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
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
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(406, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 400);
            this.barDockControlBottom.Size = new System.Drawing.Size(406, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 400);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(406, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 400);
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
            // ListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 400);
            this.Controls.Add(this.listMsgData);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ListForm";
            this.Text = "基本信息";
            this.VisibleChanged += new System.EventHandler(this.ListForm_VisibleChanged);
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
        private DevExpress.XtraBars.BarButtonItem menuNew;
        private DevExpress.XtraBars.BarButtonItem menuCut;
        private DevExpress.XtraBars.BarButtonItem menuCopy;
        private DevExpress.XtraBars.BarButtonItem menuPaste;
        private DevExpress.XtraBars.BarButtonItem menuDelete;
    }
}
