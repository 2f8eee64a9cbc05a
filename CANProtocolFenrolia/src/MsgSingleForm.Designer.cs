namespace CANProtocolFenrolia
{
    using System;

    public partial class MsgSingleForm : DevExpress.XtraEditors.XtraForm
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgSingleForm));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.btnDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.listSingle = new DevExpress.XtraTreeList.TreeList();
            this.indexColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.editText32 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.nameDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.startPosColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.editDecNum = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.dlcColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bitSeqColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cbxBitSeq = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listSingle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editText32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDecNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxBitSeq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDoubleNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxValueType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.AccessibleDescription = null;
            this.splitContainerControl1.AccessibleName = null;
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.MinSize = 200;
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel1.Controls.Add(this.btnDel);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnAdd);
            this.splitContainerControl1.Panel1.Controls.Add(this.listSingle);
            this.splitContainerControl1.Panel1.Controls.Add(this.labSingle);
            this.splitContainerControl1.Panel1.Resize += new System.EventHandler(this.splitContainerControl1_Panel1_Resize);
            // 
            // splitContainerControl1.Panel2
            // 
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl1);
            this.splitContainerControl1.Panel2.Resize += new System.EventHandler(this.splitContainerControl1_Panel2_Resize);
            this.splitContainerControl1.SplitterPosition = 256;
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
            // listSingle
            // 
            this.listSingle.AccessibleDescription = null;
            this.listSingle.AccessibleName = null;
            resources.ApplyResources(this.listSingle, "listSingle");
            this.listSingle.BackgroundImage = null;
            this.listSingle.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.indexColumn,
            this.nameColumn,
            this.nameDescription,
            this.startPosColumn,
            this.dlcColumn,
            this.bitSeqColumn,
            this.factorColumn,
            this.offsetColumn,
            this.minColumn,
            this.maxColumn,
            this.valueTypeColumn,
            this.unitColumn,
            this.objColumn});
            this.listSingle.Font = null;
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
            this.editText32,
            this.cbxBitSeq});
            this.listSingle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listSingle_MouseDown);
            this.listSingle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listSingle_KeyDown);
            this.listSingle.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.listSingle_FocusedNodeChanged);
            this.listSingle.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.listSingle_BeforeFocusNode);
            this.listSingle.Leave += new System.EventHandler(this.listSingle_Leave);
            this.listSingle.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.listSingle_CellValueChanged);
            this.listSingle.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.listSingle_ShowingEditor);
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
            this.nameColumn.FieldName = "信号名称";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.nameColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // editText32
            // 
            resources.ApplyResources(this.editText32, "editText32");
            this.editText32.AccessibleDescription = null;
            this.editText32.AccessibleName = null;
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
            // nameDescription
            // 
            resources.ApplyResources(this.nameDescription, "nameDescription");
            this.nameDescription.ColumnEdit = this.editText32;
            this.nameDescription.FieldName = "信号描述";
            this.nameDescription.Name = "nameDescription";
            this.nameDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.nameDescription.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // startPosColumn
            // 
            resources.ApplyResources(this.startPosColumn, "startPosColumn");
            this.startPosColumn.ColumnEdit = this.editDecNum;
            this.startPosColumn.FieldName = "起始位置";
            this.startPosColumn.Format.FormatString = "{0} Bit";
            this.startPosColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.startPosColumn.Name = "startPosColumn";
            this.startPosColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.startPosColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // editDecNum
            // 
            resources.ApplyResources(this.editDecNum, "editDecNum");
            this.editDecNum.AccessibleDescription = null;
            this.editDecNum.AccessibleName = null;
            this.editDecNum.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editDecNum.Mask.AutoComplete")));
            this.editDecNum.Mask.BeepOnError = ((bool)(resources.GetObject("editDecNum.Mask.BeepOnError")));
            this.editDecNum.Mask.EditMask = resources.GetString("editDecNum.Mask.EditMask");
            this.editDecNum.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editDecNum.Mask.IgnoreMaskBlank")));
            this.editDecNum.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editDecNum.Mask.MaskType")));
            this.editDecNum.Mask.PlaceHolder = ((char)(resources.GetObject("editDecNum.Mask.PlaceHolder")));
            this.editDecNum.Mask.SaveLiteral = ((bool)(resources.GetObject("editDecNum.Mask.SaveLiteral")));
            this.editDecNum.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editDecNum.Mask.ShowPlaceHolders")));
            this.editDecNum.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editDecNum.Mask.UseMaskAsDisplayFormat")));
            this.editDecNum.Name = "editDecNum";
            // 
            // dlcColumn
            // 
            resources.ApplyResources(this.dlcColumn, "dlcColumn");
            this.dlcColumn.ColumnEdit = this.editDecNum;
            this.dlcColumn.FieldName = "数据长度";
            this.dlcColumn.Format.FormatString = "{0} Bit";
            this.dlcColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dlcColumn.Name = "dlcColumn";
            this.dlcColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.dlcColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // bitSeqColumn
            // 
            resources.ApplyResources(this.bitSeqColumn, "bitSeqColumn");
            this.bitSeqColumn.ColumnEdit = this.cbxBitSeq;
            this.bitSeqColumn.FieldName = "位序类型";
            this.bitSeqColumn.Name = "bitSeqColumn";
            this.bitSeqColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.bitSeqColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // cbxBitSeq
            // 
            resources.ApplyResources(this.cbxBitSeq, "cbxBitSeq");
            this.cbxBitSeq.AccessibleDescription = null;
            this.cbxBitSeq.AccessibleName = null;
            this.cbxBitSeq.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxBitSeq.Buttons")))),
            });
            this.cbxBitSeq.Items.AddRange(new object[] {
            resources.GetString("cbxBitSeq.Items"),
            resources.GetString("cbxBitSeq.Items1")});
            this.cbxBitSeq.Name = "cbxBitSeq";
            this.cbxBitSeq.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // factorColumn
            // 
            resources.ApplyResources(this.factorColumn, "factorColumn");
            this.factorColumn.ColumnEdit = this.editDoubleNum;
            this.factorColumn.FieldName = "变换比例";
            this.factorColumn.Name = "factorColumn";
            this.factorColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.factorColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // editDoubleNum
            // 
            resources.ApplyResources(this.editDoubleNum, "editDoubleNum");
            this.editDoubleNum.AccessibleDescription = null;
            this.editDoubleNum.AccessibleName = null;
            this.editDoubleNum.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editDoubleNum.Mask.AutoComplete")));
            this.editDoubleNum.Mask.BeepOnError = ((bool)(resources.GetObject("editDoubleNum.Mask.BeepOnError")));
            this.editDoubleNum.Mask.EditMask = resources.GetString("editDoubleNum.Mask.EditMask");
            this.editDoubleNum.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editDoubleNum.Mask.IgnoreMaskBlank")));
            this.editDoubleNum.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editDoubleNum.Mask.MaskType")));
            this.editDoubleNum.Mask.PlaceHolder = ((char)(resources.GetObject("editDoubleNum.Mask.PlaceHolder")));
            this.editDoubleNum.Mask.SaveLiteral = ((bool)(resources.GetObject("editDoubleNum.Mask.SaveLiteral")));
            this.editDoubleNum.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editDoubleNum.Mask.ShowPlaceHolders")));
            this.editDoubleNum.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editDoubleNum.Mask.UseMaskAsDisplayFormat")));
            this.editDoubleNum.Name = "editDoubleNum";
            // 
            // offsetColumn
            // 
            resources.ApplyResources(this.offsetColumn, "offsetColumn");
            this.offsetColumn.ColumnEdit = this.editDoubleNum;
            this.offsetColumn.FieldName = "变换偏移";
            this.offsetColumn.Name = "offsetColumn";
            this.offsetColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.offsetColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // minColumn
            // 
            resources.ApplyResources(this.minColumn, "minColumn");
            this.minColumn.ColumnEdit = this.editDoubleNum;
            this.minColumn.FieldName = "最小值";
            this.minColumn.Name = "minColumn";
            this.minColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.minColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // maxColumn
            // 
            resources.ApplyResources(this.maxColumn, "maxColumn");
            this.maxColumn.ColumnEdit = this.editDoubleNum;
            this.maxColumn.FieldName = "最大值";
            this.maxColumn.Name = "maxColumn";
            this.maxColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.maxColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // valueTypeColumn
            // 
            resources.ApplyResources(this.valueTypeColumn, "valueTypeColumn");
            this.valueTypeColumn.ColumnEdit = this.cbxValueType;
            this.valueTypeColumn.FieldName = "状态值";
            this.valueTypeColumn.Name = "valueTypeColumn";
            this.valueTypeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.valueTypeColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // cbxValueType
            // 
            resources.ApplyResources(this.cbxValueType, "cbxValueType");
            this.cbxValueType.AccessibleDescription = null;
            this.cbxValueType.AccessibleName = null;
            this.cbxValueType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxValueType.Buttons")))),
            });
            this.cbxValueType.Name = "cbxValueType";
            this.cbxValueType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // unitColumn
            // 
            resources.ApplyResources(this.unitColumn, "unitColumn");
            this.unitColumn.ColumnEdit = this.editText32;
            this.unitColumn.FieldName = "单位";
            this.unitColumn.Name = "unitColumn";
            this.unitColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.unitColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // objColumn
            // 
            resources.ApplyResources(this.objColumn, "objColumn");
            this.objColumn.FieldName = "treeListColumn1";
            this.objColumn.Name = "objColumn";
            // 
            // labSingle
            // 
            this.labSingle.AccessibleDescription = null;
            this.labSingle.AccessibleName = null;
            resources.ApplyResources(this.labSingle, "labSingle");
            this.labSingle.Name = "labSingle";
            // 
            // groupControl1
            // 
            this.groupControl1.AccessibleDescription = null;
            this.groupControl1.AccessibleName = null;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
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
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = null;
            this.barDockControlTop.AccessibleDescription = null;
            this.barDockControlTop.AccessibleName = null;
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Font = null;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = null;
            this.barDockControlBottom.AccessibleDescription = null;
            this.barDockControlBottom.AccessibleName = null;
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Font = null;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = null;
            this.barDockControlLeft.AccessibleDescription = null;
            this.barDockControlLeft.AccessibleName = null;
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Font = null;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = null;
            this.barDockControlRight.AccessibleDescription = null;
            this.barDockControlRight.AccessibleName = null;
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Font = null;
            // 
            // menuNew
            // 
            resources.ApplyResources(this.menuNew, "menuNew");
            this.menuNew.Id = 0;
            this.menuNew.Glyph = global::CANProtocolFenrolia.Resource1.add16;
            this.menuNew.AccessibleDescription = null;
            this.menuNew.AccessibleName = null;
            this.menuNew.Name = "menuNew";
            this.menuNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNew_ItemClick);
            // 
            // menuCut
            // 
            resources.ApplyResources(this.menuCut, "menuCut");
            this.menuCut.Id = 1;
            this.menuCut.Glyph = global::CANProtocolFenrolia.Resource1.Cut16;
            this.menuCut.AccessibleDescription = null;
            this.menuCut.AccessibleName = null;
            this.menuCut.Name = "menuCut";
            this.menuCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCut_ItemClick);
            // 
            // menuCopy
            // 
            resources.ApplyResources(this.menuCopy, "menuCopy");
            this.menuCopy.Id = 2;
            this.menuCopy.Glyph = global::CANProtocolFenrolia.Resource1.Copy16;
            this.menuCopy.AccessibleDescription = null;
            this.menuCopy.AccessibleName = null;
            this.menuCopy.Name = "menuCopy";
            this.menuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCopy_ItemClick);
            // 
            // menuPaste
            // 
            resources.ApplyResources(this.menuPaste, "menuPaste");
            this.menuPaste.Id = 3;
            this.menuPaste.Glyph = global::CANProtocolFenrolia.Resource1.Paste16;
            this.menuPaste.AccessibleDescription = null;
            this.menuPaste.AccessibleName = null;
            this.menuPaste.Name = "menuPaste";
            this.menuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPaste_ItemClick);
            // 
            // menuDelete
            // 
            resources.ApplyResources(this.menuDelete, "menuDelete");
            this.menuDelete.Id = 4;
            this.menuDelete.Glyph = global::CANProtocolFenrolia.Resource1.delete16;
            this.menuDelete.AccessibleDescription = null;
            this.menuDelete.AccessibleName = null;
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
            // MsgSingleForm
            // 
            resources.ApplyResources(this, "$this");
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "MsgSingleForm";
            this.VisibleChanged += new System.EventHandler(this.MsgSingleForm_VisibleChanged);
            this.Load += new System.EventHandler(this.MsgSingleForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listSingle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editText32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDecNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxBitSeq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDoubleNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxValueType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);

        }
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.LabelControl labSingle;
        private DevExpress.XtraTreeList.TreeList listSingle;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn indexColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn startPosColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn dlcColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn factorColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn offsetColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn maxColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn minColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn valueTypeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn unitColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editDecNum;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editDoubleNum;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbxValueType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn objColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editText32;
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
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bitSeqColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbxBitSeq;
    }
}
