/*
 * Keeps a list of flag segments and two embedded layout views in step with the CANMessage selected
 * in Form1's tree. Each time the panel becomes visible, and after an add, delete or paste,
 * UpdateTreeList reads the selected node, resets both views through ShowLayoutPanel and rebuilds
 * every row, adding each segment to the view for its placement. Cell edits write straight into the
 * FlagSugment stored in each row's object cell and then push the change to a view. A move made
 * inside a view comes back through the shared callback into SuggmentPosModified. The views must
 * first be built by CreateLayoutViews, which runs the first time the panel becomes visible, before
 * UpdateTreeList can fill them.
 */
namespace CANProtocolFenrolia {
   using DevExpress.XtraEditors;
   using DevExpress.XtraBars;
   using DevExpress.XtraTreeList;
   using DevExpress.XtraTreeList.Columns;
   using DevExpress.XtraTreeList.Nodes;
   using System;
   using System.Collections.Generic;
   using System.Windows.Forms;
   using System.ComponentModel;
   using System.Drawing;

   /// <summary>
   /// Panel that lists the flag segments of the message selected in the main tree and keeps two
   /// bit-layout views, one for the identifier and one for the data, matching that list.
   /// </summary>
   public class MsgFlagForm : XtraForm {
      /// <summary>
      /// Owns barManager1 and popupMenu, which are constructed with it, so disposing it in Dispose
      /// also releases them.
      /// </summary>
      private IContainer components;

      private SplitContainerControl splitContainerControl1;

      private GroupControl groupControl2;

      private SimpleButton btnAdd;

      private SimpleButton btnDel;

      private TreeList listFlagSug;

      private TreeListColumn indexColumn;

      private TreeListColumn nameColumn;

      private TreeListColumn postionColumn;

      private TreeListColumn startPosColumn;

      private TreeListColumn dlcColumn;

      private TreeListColumn valueColumn;

      private TreeListColumn objColumn;

      private DevExpress.XtraEditors.LabelControl labFlag;

      private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbxDataPos;

      private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editNumber;

      private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editValue;

      private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editText32;

      private BarManager barManager1;

      private DevExpress.XtraBars.BarDockControl barDockControlTop;

      private BarDockControl barDockControlBottom;

      private BarDockControl barDockControlLeft;

      private BarDockControl barDockControlRight;

      private BarButtonItem menuNew;

      private BarButtonItem menuCut;

      private BarButtonItem menuCopy;

      private BarButtonItem menuPaste;

      private BarButtonItem menuDelete;

      private PopupMenu popupMenu;

      /// <summary>
      /// The main form. It supplies the selected tree node and performs the copy and paste of
      /// segments.
      /// </summary>
      private Form1 _formTop;

      /// <summary>
      /// The message whose FlagSugList the rows show. Only UpdateTreeList sets it, and only when
      /// the main tree's selected node holds a CANMessage.
      /// </summary>
      private CANMessage _message;

      /// <summary>
      /// Shared by every instance and never reset. GetFlagName raises it only when a proposed name
      /// is already in the list.
      /// </summary>
      private static int _flagIndex = 0;

      /// <summary>
      /// Embedded view for segments placed in the frame ID. It stays null until CreateLayoutViews
      /// runs, and several methods skip view work while it is null.
      /// </summary>
      private LayoutForm _idSugForm;

      /// <summary>
      /// Embedded view for segments placed in the frame data. It is created together with
      /// _idSugForm, so the two are null or set at the same time.
      /// </summary>
      private LayoutForm _dataSugForm;

      /// <summary>
      /// Both layout views get this same delegate, so a move in either view reaches
      /// SuggmentPosModified.
      /// </summary>
      private SugPosModifiedCallBack _callBack;

      /// <summary>
      /// Standard form disposal. The base call still runs when components is null.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && this.components != null) {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The column order set here (index, name, placement, start bit, width, value, object) must
      /// match the value array in UpdateTreeList. objColumn is never made visible here, yet it
      /// still holds each row's FlagSugment.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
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
         this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
         this.splitContainerControl1.Name = "splitContainerControl1";
         // 
         // splitContainerControl1.Panel1
         // 
         this.splitContainerControl1.Panel1.Controls.Add(this.labFlag);
         this.splitContainerControl1.Panel1.Controls.Add(this.listFlagSug);
         this.splitContainerControl1.Panel1.Controls.Add(this.btnDel);
         this.splitContainerControl1.Panel1.Controls.Add(this.btnAdd);
         this.splitContainerControl1.Panel1.MinSize = 200;
         this.splitContainerControl1.Panel1.Text = "Panel1";
         this.splitContainerControl1.Panel1.Resize += new System.EventHandler(this.splitContainerControl1_Panel1_Resize);
         // 
         // splitContainerControl1.Panel2
         // 
         this.splitContainerControl1.Panel2.Controls.Add(this.groupControl2);
         this.splitContainerControl1.Panel2.Text = "Panel2";
         this.splitContainerControl1.Panel2.Resize += new System.EventHandler(this.splitContainerControl1_Panel2_Resize);
         this.splitContainerControl1.Size = new System.Drawing.Size(484, 502);
         this.splitContainerControl1.SplitterPosition = 245;
         this.splitContainerControl1.TabIndex = 3;
         this.splitContainerControl1.Text = "splitContainerControl1";
         // 
         // labFlag
         // 
         this.labFlag.Location = new System.Drawing.Point(9, 21);
         this.labFlag.Name = "labFlag";
         this.labFlag.Size = new System.Drawing.Size(72, 14);
         this.labFlag.TabIndex = 4;
         this.labFlag.Text = "标志段列表：";
         // 
         // listFlagSug
         // 
         this.listFlagSug.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.indexColumn,
            this.nameColumn,
            this.postionColumn,
            this.startPosColumn,
            this.dlcColumn,
            this.valueColumn,
            this.objColumn});
         this.listFlagSug.Location = new System.Drawing.Point(9, 41);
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
         this.listFlagSug.Size = new System.Drawing.Size(234, 450);
         this.listFlagSug.TabIndex = 1;
         this.listFlagSug.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.listFlagSug_FocusedNodeChanged);
         this.listFlagSug.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.listFlagSug_CellValueChanged);
         this.listFlagSug.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listFlagSug_MouseDown);
         this.listFlagSug.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listFlagSug_KeyDown);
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
         this.nameColumn.Caption = "段名称";
         this.nameColumn.ColumnEdit = this.editText32;
         this.nameColumn.FieldName = "段名称";
         this.nameColumn.MinWidth = 40;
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
         // postionColumn
         // 
         this.postionColumn.Caption = "关联位置";
         this.postionColumn.ColumnEdit = this.cbxDataPos;
         this.postionColumn.FieldName = "关联位置";
         this.postionColumn.Name = "postionColumn";
         this.postionColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
         this.postionColumn.OptionsColumn.ShowInCustomizationForm = false;
         this.postionColumn.Visible = true;
         this.postionColumn.VisibleIndex = 2;
         this.postionColumn.Width = 60;
         // 
         // cbxDataPos
         // 
         this.cbxDataPos.AutoHeight = false;
         this.cbxDataPos.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.cbxDataPos.Items.AddRange(new object[] {
            "帧ID",
            "帧数据"});
         this.cbxDataPos.Name = "cbxDataPos";
         this.cbxDataPos.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         // 
         // startPosColumn
         // 
         this.startPosColumn.Caption = "起始位序号";
         this.startPosColumn.ColumnEdit = this.editNumber;
         this.startPosColumn.FieldName = "起始位序号";
         this.startPosColumn.Format.FormatString = "{0} Bit";
         this.startPosColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
         this.startPosColumn.Name = "startPosColumn";
         this.startPosColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
         this.startPosColumn.OptionsColumn.ShowInCustomizationForm = false;
         this.startPosColumn.Visible = true;
         this.startPosColumn.VisibleIndex = 3;
         this.startPosColumn.Width = 80;
         // 
         // editNumber
         // 
         this.editNumber.AutoHeight = false;
         this.editNumber.Mask.EditMask = "d";
         this.editNumber.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
         this.editNumber.Name = "editNumber";
         // 
         // dlcColumn
         // 
         this.dlcColumn.Caption = "段宽";
         this.dlcColumn.ColumnEdit = this.editNumber;
         this.dlcColumn.FieldName = "段宽";
         this.dlcColumn.Format.FormatString = "{0} Bit";
         this.dlcColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
         this.dlcColumn.Name = "dlcColumn";
         this.dlcColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
         this.dlcColumn.OptionsColumn.ShowInCustomizationForm = false;
         this.dlcColumn.Visible = true;
         this.dlcColumn.VisibleIndex = 4;
         this.dlcColumn.Width = 50;
         // 
         // valueColumn
         // 
         this.valueColumn.Caption = "段值";
         this.valueColumn.ColumnEdit = this.editValue;
         this.valueColumn.FieldName = "段值";
         this.valueColumn.Format.FormatString = "0x{0}";
         this.valueColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
         this.valueColumn.Name = "valueColumn";
         this.valueColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
         this.valueColumn.OptionsColumn.ShowInCustomizationForm = false;
         this.valueColumn.Visible = true;
         this.valueColumn.VisibleIndex = 5;
         this.valueColumn.Width = 50;
         // 
         // editValue
         // 
         this.editValue.AutoHeight = false;
         this.editValue.EditFormat.FormatString = "0x{0}";
         this.editValue.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
         this.editValue.Name = "editValue";
         // 
         // objColumn
         // 
         this.objColumn.Caption = "object";
         this.objColumn.FieldName = "object";
         this.objColumn.Name = "objColumn";
         // 
         // btnDel
         // 
         this.btnDel.Location = new System.Drawing.Point(193, 12);
         this.btnDel.Name = "btnDel";
         this.btnDel.Size = new System.Drawing.Size(50, 23);
         this.btnDel.TabIndex = 3;
         this.btnDel.Text = "删除";
         this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
         // 
         // btnAdd
         // 
         this.btnAdd.Location = new System.Drawing.Point(135, 12);
         this.btnAdd.Name = "btnAdd";
         this.btnAdd.Size = new System.Drawing.Size(50, 23);
         this.btnAdd.TabIndex = 3;
         this.btnAdd.Text = "增加";
         this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
         // 
         // groupControl2
         // 
         this.groupControl2.Location = new System.Drawing.Point(5, 9);
         this.groupControl2.Name = "groupControl2";
         this.groupControl2.Size = new System.Drawing.Size(220, 483);
         this.groupControl2.TabIndex = 0;
         this.groupControl2.Text = "布局";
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
         this.barDockControlTop.Size = new System.Drawing.Size(484, 0);
         // 
         // barDockControlBottom
         // 
         this.barDockControlBottom.CausesValidation = false;
         this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.barDockControlBottom.Location = new System.Drawing.Point(0, 502);
         this.barDockControlBottom.Size = new System.Drawing.Size(484, 0);
         // 
         // barDockControlLeft
         // 
         this.barDockControlLeft.CausesValidation = false;
         this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
         this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
         this.barDockControlLeft.Size = new System.Drawing.Size(0, 502);
         // 
         // barDockControlRight
         // 
         this.barDockControlRight.CausesValidation = false;
         this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
         this.barDockControlRight.Location = new System.Drawing.Point(484, 0);
         this.barDockControlRight.Size = new System.Drawing.Size(0, 502);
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
         // MsgFlagForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(484, 502);
         this.Controls.Add(this.splitContainerControl1);
         this.Controls.Add(this.barDockControlLeft);
         this.Controls.Add(this.barDockControlRight);
         this.Controls.Add(this.barDockControlBottom);
         this.Controls.Add(this.barDockControlTop);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
         this.Name = "MsgFlagForm";
         this.Text = "标志段";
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

      public MsgFlagForm(Form1 form) {
         // Controls are built first, and the layout views are created later on the first
         // visibility change.
         this.InitializeComponent();
         this._formTop = form;
      }

      private void MsgFlagForm_Resize(object sender, EventArgs e) {
      }

      private void splitContainerControl1_Panel1_Resize(object sender, EventArgs e) 
      {
         // 5 pixels is the margin around the label and the list.
         int num = 5;
         // Right-aligns the buttons with a 10 pixel gap. For example, a client width of 245 and 50
         // pixel buttons put Delete at 195 and Add at 195 - 50 - 10 = 135.
         this.btnDel.Left = this.splitContainerControl1.Panel1.ClientRectangle.Right - this.btnDel.Width;
         this.btnAdd.Left = this.btnDel.Left - this.btnAdd.Width - 10;
         Point pt = this.splitContainerControl1.Panel1.ClientRectangle.Location;
         Size size = this.splitContainerControl1.Panel1.Size;
         pt = this.splitContainerControl1.Panel1.ClientRectangle.Location;
         // Aligns the label's bottom with the buttons' bottom plus 15 pixels.
         pt.Y += this.btnAdd.Height + 15 - this.labFlag.Height;
         pt.X += num;
         this.labFlag.Location = pt;
         pt = this.splitContainerControl1.Panel1.ClientRectangle.Location;
         // With the client origin at (0,0) and a 14 pixel label, the list top lands at 14 + 30 =
         // 44.
         pt.Y += this.labFlag.Height + 30;
          pt.X = num;
         size = this.splitContainerControl1.Panel1.Size;
         // Leaves a 5 pixel bottom margin. For example, a panel height of 502 gives 502 - (44 + 5)
         // = 453 pixels for the list.
         size.Height -= pt.Y + num;
         size.Width -= num;
         this.listFlagSug.Location = pt;
         this.listFlagSug.Size = size;
      }

      private void btnAdd_Click(object sender, EventArgs e) {
         string newFlagName = this.GetFlagName();
         // The dialog receives the current message and a proposed name that is not yet in the
         // list.
         NewFlagForm newFlagForm = new NewFlagForm(this._message, newFlagName);
         Utility.SetFormStartPos(newFlagForm);
         // Nothing changes unless the dialog returns OK. On OK the new segment is appended and the
         // whole list rebuilt, which also puts it into the matching view.
         if (newFlagForm.ShowDialog() == DialogResult.OK) {
            Form1.Modified = true;
            this._message.FlagSugList.Add(newFlagForm.FlagSug);
            this.UpdateTreeList();
         }
      }

      private void MsgFlagForm_VisibleChanged(object sender, EventArgs e) {
         if (base.Visible) {
            // The views are created before the first fill, so it adds the segments to them.
            if (this._idSugForm == null) {
               this.CreateLayoutViews();
            }
            // Rebuilds on every show, so the list follows whatever message is selected in the main
            // tree at that moment.
            this.UpdateTreeList();
         }
      }

      public void UpdateTreeList() {
         // If the main tree's selected node holds no CANMessage in column 1, the list and _message
         // stay as they were.
         DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = this._formTop.GetSelectNode();
         CANMessage newMsg = selectedNode.GetValue(1) as CANMessage;
         if (newMsg == null) {
            return;
         }
         // Both views are reset before the loop below adds this message's segments to them again.
         this.ShowLayoutPanel(newMsg);
         // BeginUpdate and EndUpdate hold off redrawing while the rows are cleared and appended.
         this.listFlagSug.BeginUpdate();
         this.listFlagSug.ClearNodes();
         this._message = newMsg;
         // Row numbers start at 1 and follow FlagSugList order. For example, three segments show
         // as 1, 2 and 3.
         int num = 1;
         SUGINFO sugment;
         foreach (FlagSugment flag in this._message.FlagSugList) {
            // Values must follow the column order. The last entry is the segment object itself,
            // which is read back later through objColumn.AbsoluteIndex.
            this.listFlagSug.AppendNode(new object[] {
               num.ToString(), flag.Name, Utility.EnumToStr(flag.LayoutInID), flag.StartBit.ToString(), flag.DataLen.ToString(), Utility.NumberToHexString(flag.Value), flag
            }, null);
            num++;
            // Without views, only the list rows are built.
            if (this._idSugForm == null) {
               continue;
            }
            // Converts the segment into the SUGINFO record the views take. A segment whose
            // placement is neither ID nor data appears only in the list.
            Utility.GetSugInfo(flag, out sugment);
            if (flag.LayoutInID == FlagDataPos.FDP_FRAME_ID) {
               this._idSugForm.AddSuggment(ref sugment);
            } else if (flag.LayoutInID == FlagDataPos.FDP_FRAME_DATA) {
               this._dataSugForm.AddSuggment(ref sugment);
            }
         }
         this.listFlagSug.EndUpdate();
         // Delete is enabled only when the list has rows.
         this.btnDel.Enabled = (this.listFlagSug.Nodes.Count > 0);
      }

      private void splitContainerControl1_Panel2_Resize(object sender, EventArgs e) {
         int num = 5;
         Point pt = this.splitContainerControl1.Panel2.ClientRectangle.Location;
         Size size = this.splitContainerControl1.Panel2.ClientRectangle.Size;
         // Moves the group box 5 pixels down and shrinks it by 5 at the bottom and right. For
         // example, a 239 x 502 client at origin (0,0) gives a 234 x 492 box at (0,5).
         pt.Y += num;
         size.Height -= num * 2;
         size.Width -= num;
         this.groupControl2.Location = pt;
         this.groupControl2.Size = size;
      }

      private void MsgFlagForm_Load(object sender, EventArgs e) {
         // Puts the splitter at half the client width, for example 242 for a width of 484.
         int num = base.ClientRectangle.Location.X + base.ClientRectangle.Width / 2;
         this.splitContainerControl1.SplitterPosition = num;
      }

      /// <summary>
      /// Compares against the name column's display text. Example: if index 0 and names _0 and _1
      /// exist, the index advances to 2 and New_FlagSugment_2 is returned. The index does not move
      /// after a free name is found, so the same name is offered until it is taken.
      /// </summary>
      private string GetFlagName() {
         string text = "";
         bool flag;
         // The loop ends only after a full pass over the rows finds no row with the current
         // candidate name.
         do {
            flag = false;
            text = "New_FlagSugment_" + MsgFlagForm._flagIndex.ToString();
            foreach (TreeListNode node in this.listFlagSug.Nodes) {
               if (node.GetDisplayText(1).Equals(text)) {
                  flag = true;
                  MsgFlagForm._flagIndex++;
                  break;
               }
            }
         } while (flag);
         return text;
      }

      private void listFlagSug_CellValueChanged(object sender, CellValueChangedEventArgs e) {
         // Rows without a FlagSugment in the object cell are ignored, and no other state changes
         // for them.
         FlagSugment flag = e.Node.GetValue(this.objColumn.AbsoluteIndex) as FlagSugment;
         if (flag == null) {
             return;
         }
         // The modified flag is set even if the edit below is then rejected and reverted.
         Form1.Modified = true;
         // Numeric and hex cells fall back to "0" when the edited value is null.
         string o = "0";
         if (e.Value != null) {
             o = e.Value.ToString();
         }
         FlagDataPos oldId;
         if (e.Column == this.nameColumn) {
             // The name branch reads e.Value directly, not the "0" fallback kept in o.
             string val = e.Value.ToString();
             // A rejected name puts the segment's current name back into the cell.
             if (this._message.IsAvaliableFlagName(val, flag)) {
                 flag.Name = val;
             } else {
                 e.Node.SetValue(this.nameColumn, flag.Name);
             }
         } else if (e.Column == this.postionColumn) {
             oldId = flag.LayoutInID;
             // The combo text is mapped back to a placement before ModifyLayoutPos compares it
             // with the old one.
             flag.LayoutInID = Utility.StrToFlagDataPos(e.Value.ToString());
             // Moves the segment into the other view when its placement changed.
             this.ModifyLayoutPos(flag, oldId);
         } else if (e.Column == this.startPosColumn) {
             int num = Utility.GetAvaliableValue(o);
             // Passing true checks the value as a start bit. The width branch below passes false.
             // If the check fails, the cell shows the stored value again.
             bool flag2 = Utility.IfFlagRangeAvaliable(this._message, flag, num, true);
             if (flag2) {
                 flag.StartBit = num;
                 e.Node.SetValue(this.startPosColumn, num);
             } else {
                 e.Node.SetValue(this.startPosColumn, flag.StartBit.ToString());
             }
         } else if (e.Column == this.dlcColumn) {
             int num2 = Utility.GetAvaliableValue(o);
             bool flag3 = Utility.IfFlagRangeAvaliable(this._message, flag, num2, false);
             if (flag3) {
                 flag.DataLen = num2;
                 e.Node.SetValue(this.dlcColumn, num2);
             } else {
                 e.Node.SetValue(this.dlcColumn, flag.DataLen);
             }
         } else if (e.Column == this.valueColumn) {
             // The column format adds the "0x" prefix, so the stored cell text is plain hex.
             ulong val = Utility.HexStringToNumber(o);
             flag.Value = val;
             // The typed hex is parsed and formatted again, so the cell shows the same form as
             // UpdateTreeList produces.
             e.Node.SetValue(this.valueColumn, Utility.NumberToHexString(val));
         }
         // After any accepted edit, the view that matches the segment's current placement is
         // updated.
         SUGINFO sugment;
         // Runs for every column, including name and value edits, so the view always reflects the
         // segment's stored fields. After a placement change, ModifyLayoutPos has already added
         // the segment to the new view.
         Utility.GetSugInfo(flag, out sugment);
         if (flag.LayoutInID == FlagDataPos.FDP_FRAME_ID) {
             this._idSugForm.ModifySuggment(ref sugment);
         } else if (flag.LayoutInID == FlagDataPos.FDP_FRAME_DATA) {
             this._dataSugForm.ModifySuggment(ref sugment);
         }
     }

      private void btnDel_Click(object sender, EventArgs e) {
         // Set before the call, even when nothing is selected, because DeleteFlagSugment does its
         // own selection check.
         Form1.Modified = true;
         this.DeleteFlagSugment();
      }

      private void DeleteFlagSugment() {
         // The segments are removed from the message before their nodes are deleted. The list is
         // then rebuilt from the message.
         if (this.listFlagSug.Selection.Count > 0) {
            foreach (TreeListNode node in this.listFlagSug.Selection) {
               // Each selected row's segment is read from its object cell and removed from the
               // message by reference.
               FlagSugment sug = node.GetValue(this.objColumn.AbsoluteIndex) as FlagSugment;
               this._message.FlagSugList.Remove(sug);
            }
            this.listFlagSug.DeleteSelectedNodes();
            // The rebuild renumbers the index column and resets both views, so the deleted
            // segments also leave the layouts.
            this.UpdateTreeList();
         }
      }

      private void listFlagSug_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
         // Only Ctrl combinations are handled. Other keys pass through to the list's default
         // handling.
         if (e.Control) {
            switch (e.KeyCode) {
               // Ctrl+W is caught but does nothing.
               case Keys.W:
                  break;
               // Cut copies the selection first, because DeleteFlagSugment removes the rows that
               // the copy reads.
               case Keys.X:
                  this.CopyFlagSugments();
                  this.DeleteFlagSugment();
                  return;
               case Keys.C:
                  this.CopyFlagSugments();
                  return;
               case Keys.V:
                  // Paste rebuilds the list itself, so nothing more is needed after the break.
                  this.PasteFlagSugments();
                  break;
               default:
                  return;
            }
         }
      }

      private void CopyFlagSugments() {
         if (this.listFlagSug.Selection.Count > 0) {
            // Form1 reads the segments from the selected rows through the object column's index.
            this._formTop.CopyFlagSugInList(this.listFlagSug, this.objColumn.AbsoluteIndex);
         }
      }

      private void PasteFlagSugments() {
         // Pastes into the message selected in the main tree, not into a row of this list.
         DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = this._formTop.GetSelectNode();
         this._formTop.PasteFlagSugment(selectedNode);
         // Rebuilds the list so any pasted segments appear with new row numbers and in the views.
         this.UpdateTreeList();
      }

      private void listFlagSug_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
         if (e.Button == System.Windows.Forms.MouseButtons.Right) {
            TreeListHitInfo hitInfo = this.listFlagSug.CalcHitInfo(e.Location);
            // Right-clicking an unselected row or empty space replaces the selection.
            // Right-clicking a selected row keeps a multi-row selection.
            if (hitInfo.Node == null || !hitInfo.Node.Selected) {
               Utility.SelectNode(this.listFlagSug, hitInfo.Node);
            }
            Point pt = this.listFlagSug.PointToScreen(e.Location);
            this.popupMenu.ShowPopup(pt);
            // Focus is returned to the list after the menu is opened at the click point converted
            // to screen coordinates.
            this.listFlagSug.Focus();
         }
      }

      private void popupMenu_BeforePopup(object sender, CancelEventArgs e) {
         // Cut, copy and delete need at least one selected row.
         bool flag = this.listFlagSug.Selection.Count > 0;
         this.menuCut.Enabled = flag;
         this.menuCopy.Enabled = flag;
         // Paste depends only on Form1.PanelDataType, not on the current selection.
         this.menuPaste.Enabled = (Form1.PanelDataType == DataType.DATA_FLAG);
         this.menuDelete.Enabled = flag;
      }

      private void menuNew_ItemClick(object sender, ItemClickEventArgs e) {
         // Reuses the button handler. Null arguments are fine because that handler ignores them.
         this.btnAdd_Click(null, null);
      }

      private void menuCut_ItemClick(object sender, ItemClickEventArgs e) {
         // Same copy-then-delete order as Ctrl+X, so the copy still sees the rows it needs.
         this.CopyFlagSugments();
         this.DeleteFlagSugment();
      }

      private void menuCopy_ItemClick(object sender, ItemClickEventArgs e) {
         this.CopyFlagSugments();
      }

      private void menuPaste_ItemClick(object sender, ItemClickEventArgs e) {
         this.PasteFlagSugments();
      }

      private void menuDelete_ItemClick(object sender, ItemClickEventArgs e) {
         // Goes through btnDel_Click, so this path also sets Form1.Modified.
         this.btnDel_Click(null, null);
      }

      private void listFlagSug_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e) {
         if (e.Node == null) {
            return;
         }
         // The row's segment comes from the hidden object cell, not from the visible text.
         FlagSugment flag = e.Node.GetValue(this.objColumn.AbsoluteIndex) as FlagSugment;
         // Shows the view for the focused segment's placement and brings that segment to the top
         // by its ID.
         if (flag != null && this._idSugForm != null) {
            if (flag.LayoutInID == FlagDataPos.FDP_FRAME_ID) {
               this._idSugForm.Show();
               this._dataSugForm.Hide();
               this._idSugForm.MoveToTop(flag.ID);
            } else if (flag.LayoutInID == FlagDataPos.FDP_FRAME_DATA) {
               this._idSugForm.Hide();
               this._dataSugForm.Show();
               this._dataSugForm.MoveToTop(flag.ID);
            }
         }
      }

      /// <summary>
      /// Both views fill groupControl2, so the Show and Hide calls decide which one is visible.
      /// </summary>
      private void CreateLayoutViews() {
         this._callBack = new SugPosModifiedCallBack(this.SuggmentPosModified);
         this._idSugForm = new LayoutForm(this._callBack);
         // A Form must stop being top-level before it can be given a parent control. WinForms
         // rejects a parent for a top-level form.
         this._idSugForm.TopLevel = false;
         this._idSugForm.Parent = this.groupControl2;
         this._idSugForm.Dock = System.Windows.Forms.DockStyle.Fill;
         this._idSugForm.Show();
         this._dataSugForm = new LayoutForm(this._callBack);
         this._dataSugForm.TopLevel = false;
         this._dataSugForm.Parent = this.groupControl2;
         this._dataSugForm.Dock = System.Windows.Forms.DockStyle.Fill;
         this._dataSugForm.Show();
      }

      /// <summary>
      /// Called by a layout view when a segment's start bit changes there. Only the first row with
      /// a matching ID is updated, and this start bit is not range-checked.
      /// </summary>
      private void SuggmentPosModified(uint uID, uint uStartBit) {
         Form1.Modified = true;
         foreach (TreeListNode node in this.listFlagSug.Nodes) {
            FlagSugment flag = node.GetValue(this.objColumn.AbsoluteIndex) as FlagSugment;
            if (flag != null && flag.ID == uID) {
               // The segment is changed in place, and only the start bit cell is rewritten. The
               // list is not rebuilt and the view is not notified again.
               flag.StartBit = (int)uStartBit;
               node.SetValue(this.startPosColumn, uStartBit.ToString());
               break;
            }
         }
      }

      private void ShowLayoutPanel(CANMessage msg) {
         // Does nothing before the views exist. With no selected row, the views keep their current
         // visibility.
         if (this._idSugForm != null && this._dataSugForm != null) {
            // Both views span 64 bits. The usable data width is the byte length times 8, for
            // example 8 bytes gives 64 bits.
            LAYOUTVIEW_INFO ifo = new LAYOUTVIEW_INFO {
               totalLen = 64U,
               avalLen = (uint)(msg.Datalen * 8)
            };
            this._dataSugForm.ResetLayoutForm(ifo);
            // The identifier is 11 bits for a standard frame. Any other frame type gets 29 bits.
            ifo.avalLen = (uint)((msg.FrameType == FrameType.STAND_FRAME) ? 11 : 29);
            this._idSugForm.ResetLayoutForm(ifo);
            // The visible view follows the first selected row.
            if (this.listFlagSug.Selection.Count != 0) {
               TreeListNode node = this.listFlagSug.Selection[0];
               FlagSugment sug = node.GetValue(this.objColumn.AbsoluteIndex) as FlagSugment;
               if (sug != null) {
                  if (sug.LayoutInID == FlagDataPos.FDP_FRAME_ID) {
                     this._idSugForm.Show();
                     this._dataSugForm.Hide();
                  } else if (sug.LayoutInID == FlagDataPos.FDP_FRAME_DATA) {
                     this._idSugForm.Hide();
                     this._dataSugForm.Show();
                  }
               }
            }
         }
      }

      private void ModifyLayoutPos(FlagSugment sug, FlagDataPos oldPos) {
         // Only a real change of placement moves the segment. Setting the same value again leaves
         // both views untouched.
         if (oldPos != sug.LayoutInID) {
            // Only two placements are assumed: any old position other than the frame ID counts as
            // data.
            LayoutForm from = (oldPos == FlagDataPos.FDP_FRAME_ID) ? this._idSugForm : this._dataSugForm;
            LayoutForm to = (oldPos == FlagDataPos.FDP_FRAME_ID) ? this._dataSugForm : this._idSugForm;
            // The segment is removed by ID from the old view and added to the new one from a
            // freshly built SUGINFO, so the new view gets its current fields.
            from.RemoveSuggment(sug.ID);
            SUGINFO info;
            Utility.GetSugInfo(sug, out info);
            to.AddSuggment(ref info);
            if (sug.LayoutInID == FlagDataPos.FDP_FRAME_ID) {
               this._idSugForm.Show();
               this._dataSugForm.Hide();
            } else if (sug.LayoutInID == FlagDataPos.FDP_FRAME_DATA) {
               this._idSugForm.Hide();
               this._dataSugForm.Show();
            }
         }
      }
   }
}
