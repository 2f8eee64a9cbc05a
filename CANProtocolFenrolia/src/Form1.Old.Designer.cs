namespace CANProtocolFenrolia
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.name = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tabCtrl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageOne = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageTwo = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageThree = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageFour = new DevExpress.XtraTab.XtraTabPage();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMenu = new DevExpress.XtraBars.Bar();
            this.mFile = new DevExpress.XtraBars.BarSubItem();
            this.iNew = new DevExpress.XtraBars.BarButtonItem();
            this.iOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.INewMsgInM = new DevExpress.XtraBars.BarButtonItem();
            this.iNewSingleInM = new DevExpress.XtraBars.BarButtonItem();
            this.iNewValueTypeInM = new DevExpress.XtraBars.BarButtonItem();
            this.iSave = new DevExpress.XtraBars.BarButtonItem();
            this.iSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.iExit = new DevExpress.XtraBars.BarButtonItem();
            this.mEdit = new DevExpress.XtraBars.BarSubItem();
            this.iCut = new DevExpress.XtraBars.BarButtonItem();
            this.iCopy = new DevExpress.XtraBars.BarButtonItem();
            this.iPaste = new DevExpress.XtraBars.BarButtonItem();
            this.iDelete = new DevExpress.XtraBars.BarButtonItem();
            this.mView = new DevExpress.XtraBars.BarSubItem();
            this.iTableMode = new DevExpress.XtraBars.BarCheckItem();
            this.iWaridMode = new DevExpress.XtraBars.BarCheckItem();
            this.mHelp = new DevExpress.XtraBars.BarSubItem();
            this.iHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barTool = new DevExpress.XtraBars.Bar();
            this.btnNew = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpen = new DevExpress.XtraBars.BarButtonItem();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.btnCut = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.btnPaste = new DevExpress.XtraBars.BarButtonItem();
            this.btnAdd = new DevExpress.XtraBars.BarSubItem();
            this.iNewMsg = new DevExpress.XtraBars.BarButtonItem();
            this.iNewSingle = new DevExpress.XtraBars.BarButtonItem();
            this.iNewValueType = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.iAdd = new DevExpress.XtraBars.BarButtonItem();
            this.menuAddMsg = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.menuAddMsgInMsg = new DevExpress.XtraBars.BarButtonItem();
            this.menuDelMsgInMsg = new DevExpress.XtraBars.BarButtonItem();
            this.menuNewSingleInMsg = new DevExpress.XtraBars.BarButtonItem();
            this.menuCutInMsg = new DevExpress.XtraBars.BarButtonItem();
            this.menuCopyInMsg = new DevExpress.XtraBars.BarButtonItem();
            this.menuPasteInMsg = new DevExpress.XtraBars.BarButtonItem();
            this.menuNewSingleInSingle = new DevExpress.XtraBars.BarButtonItem();
            this.menuDelSingleInSingle = new DevExpress.XtraBars.BarButtonItem();
            this.menuCutInSingle = new DevExpress.XtraBars.BarButtonItem();
            this.menuCopyInSingle = new DevExpress.XtraBars.BarButtonItem();
            this.menuPasteInSingle = new DevExpress.XtraBars.BarButtonItem();
            this.menuEditSingleInSingle = new DevExpress.XtraBars.BarButtonItem();
            this.menuNewVTInVT = new DevExpress.XtraBars.BarButtonItem();
            this.menuDelVTInVT = new DevExpress.XtraBars.BarButtonItem();
            this.menuCutInVT = new DevExpress.XtraBars.BarButtonItem();
            this.menuCopyInVT = new DevExpress.XtraBars.BarButtonItem();
            this.menuPasteInVT = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem20 = new DevExpress.XtraBars.BarButtonItem();
            this.menuNewVT = new DevExpress.XtraBars.BarButtonItem();
            this.menuCopyAllMsg = new DevExpress.XtraBars.BarButtonItem();
            this.menuPasteMsg = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.menuCopyVT = new DevExpress.XtraBars.BarButtonItem();
            this.menuPasteVT = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.pmAtMsgRoot = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmAtMsg = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmAtSingle = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmAtValueType = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmAtValueTypeRoot = new DevExpress.XtraBars.PopupMenu(this.components);
            this.timerUpdateTb = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrl)).BeginInit();
            this.tabCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAtMsgRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAtMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAtSingle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAtValueType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAtValueTypeRoot)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl
            // 
            resources.ApplyResources(this.splitContainerControl, "splitContainerControl");
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Panel1.Controls.Add(this.treeList);
            resources.ApplyResources(this.splitContainerControl.Panel1, "splitContainerControl.Panel1");
            this.splitContainerControl.Panel2.Controls.Add(this.tabCtrl);
            resources.ApplyResources(this.splitContainerControl.Panel2, "splitContainerControl.Panel2");
            this.splitContainerControl.SplitterPosition = 165;
            // 
            // treeList
            // 
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.name,
            this.treeListColumn1});
            resources.ApplyResources(this.treeList, "treeList");
            this.treeList.Name = "treeList";
            this.treeList.BeginUnboundLoad();
            this.treeList.AppendNode(new object[] {
            "消息",
            null}, -1, 3, 3, -1);
            this.treeList.AppendNode(new object[] {
            "状态值",
            null}, -1, 3, 3, -1);
            this.treeList.EndUnboundLoad();
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsSelection.InvertSelection = true;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.SelectImageList = this.imageList;
            this.treeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseDown);
            this.treeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeList_KeyDown);
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            this.treeList.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.treeList_BeforeFocusNode);
            this.treeList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseDoubleClick);
            this.treeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeList_PopupMenuShowing);
            // 
            // name
            // 
            resources.ApplyResources(this.name, "name");
            this.name.FieldName = "Name";
            this.name.Name = "name";
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "value";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "message16.png");
            this.imageList.Images.SetKeyName(1, "single16.png");
            this.imageList.Images.SetKeyName(2, "valuteType16.png");
            this.imageList.Images.SetKeyName(3, "TreeNode.png");
            // 
            // tabCtrl
            // 
            resources.ApplyResources(this.tabCtrl, "tabCtrl");
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedTabPage = this.tabPageOne;
            this.tabCtrl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageOne,
            this.tabPageTwo,
            this.tabPageThree,
            this.tabPageFour});
            // 
            // tabPageOne
            // 
            this.tabPageOne.Name = "tabPageOne";
            resources.ApplyResources(this.tabPageOne, "tabPageOne");
            // 
            // tabPageTwo
            // 
            this.tabPageTwo.Name = "tabPageTwo";
            resources.ApplyResources(this.tabPageTwo, "tabPageTwo");
            // 
            // tabPageThree
            // 
            this.tabPageThree.Name = "tabPageThree";
            resources.ApplyResources(this.tabPageThree, "tabPageThree");
            // 
            // tabPageFour
            // 
            this.tabPageFour.Name = "tabPageFour";
            resources.ApplyResources(this.tabPageFour, "tabPageFour");
            // 
            // barManager
            // 
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMenu,
            this.barTool,
            this.barStatus});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mFile,
            this.iOpen,
            this.iNew,
            this.iSave,
            this.iSaveAs,
            this.iExit,
            this.btnNew,
            this.btnOpen,
            this.btnSave,
            this.btnSaveAs,
            this.mEdit,
            this.iCut,
            this.iCopy,
            this.iPaste,
            this.iDelete,
            this.mView,
            this.iTableMode,
            this.iWaridMode,
            this.mHelp,
            this.iHelp,
            this.btnCut,
            this.btnCopy,
            this.btnPaste,
            this.btnDelete,
            this.iAdd,
            this.menuAddMsg,
            this.barButtonItem2,
            this.menuAddMsgInMsg,
            this.menuDelMsgInMsg,
            this.menuNewSingleInMsg,
            this.menuCutInMsg,
            this.menuCopyInMsg,
            this.menuPasteInMsg,
            this.menuNewSingleInSingle,
            this.menuDelSingleInSingle,
            this.menuCutInSingle,
            this.menuCopyInSingle,
            this.menuPasteInSingle,
            this.menuEditSingleInSingle,
            this.menuNewVTInVT,
            this.menuDelVTInVT,
            this.menuCutInVT,
            this.menuCopyInVT,
            this.menuPasteInVT,
            this.barButtonItem20,
            this.menuNewVT,
            this.menuCopyAllMsg,
            this.menuPasteMsg,
            this.barButtonItem5,
            this.menuCopyVT,
            this.menuPasteVT,
            this.btnAdd,
            this.iNewMsg,
            this.iNewSingle,
            this.iNewValueType,
            this.barButtonItem1,
            this.barSubItem1,
            this.INewMsgInM,
            this.iNewSingleInM,
            this.iNewValueTypeInM,
            this.btnHelp});
            this.barManager.MainMenu = this.barMenu;
            this.barManager.MaxItemId = 85;
            this.barManager.StatusBar = this.barStatus;
            // 
            // barMenu
            // 
            this.barMenu.BarName = "Main menu";
            this.barMenu.DockCol = 0;
            this.barMenu.DockRow = 0;
            this.barMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.mView),
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelp)});
            this.barMenu.OptionsBar.DrawDragBorder = false;
            this.barMenu.OptionsBar.MultiLine = true;
            this.barMenu.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barMenu, "barMenu");
            // 
            // mFile
            // 
            resources.ApplyResources(this.mFile, "mFile");
            this.mFile.Id = 0;
            this.mFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.iOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSave, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.iExit, true)});
            this.mFile.Name = "mFile";
            // 
            // iNew
            // 
            resources.ApplyResources(this.iNew, "iNew");
            this.iNew.Glyph = global::CANProtocolFenrolia.Resource1.New16;
            this.iNew.Id = 6;
            this.iNew.Name = "iNew";
            this.iNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNew_ItemClick);
            // 
            // iOpen
            // 
            resources.ApplyResources(this.iOpen, "iOpen");
            this.iOpen.Glyph = global::CANProtocolFenrolia.Resource1.Open16;
            this.iOpen.Id = 4;
            this.iOpen.Name = "iOpen";
            this.iOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpen_ItemClick);
            // 
            // barSubItem1
            // 
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Glyph = global::CANProtocolFenrolia.Resource1.add16;
            this.barSubItem1.Id = 80;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.INewMsgInM),
            new DevExpress.XtraBars.LinkPersistInfo(this.iNewSingleInM),
            new DevExpress.XtraBars.LinkPersistInfo(this.iNewValueTypeInM)});
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.Popup += new System.EventHandler(this.MainMenuAdd_Popup);
            // 
            // INewMsgInM
            // 
            resources.ApplyResources(this.INewMsgInM, "INewMsgInM");
            this.INewMsgInM.Glyph = global::CANProtocolFenrolia.Resource1.message16;
            this.INewMsgInM.Id = 81;
            this.INewMsgInM.Name = "INewMsgInM";
            this.INewMsgInM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNewMsg_ItemClick);
            // 
            // iNewSingleInM
            // 
            resources.ApplyResources(this.iNewSingleInM, "iNewSingleInM");
            this.iNewSingleInM.Glyph = global::CANProtocolFenrolia.Resource1.single16;
            this.iNewSingleInM.Id = 82;
            this.iNewSingleInM.Name = "iNewSingleInM";
            this.iNewSingleInM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNewSingle_ItemClick);
            // 
            // iNewValueTypeInM
            // 
            resources.ApplyResources(this.iNewValueTypeInM, "iNewValueTypeInM");
            this.iNewValueTypeInM.Glyph = global::CANProtocolFenrolia.Resource1.valuteType16;
            this.iNewValueTypeInM.Id = 83;
            this.iNewValueTypeInM.Name = "iNewValueTypeInM";
            this.iNewValueTypeInM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNewValueType_ItemClick);
            // 
            // iSave
            // 
            resources.ApplyResources(this.iSave, "iSave");
            this.iSave.Glyph = global::CANProtocolFenrolia.Resource1.Save16;
            this.iSave.Id = 7;
            this.iSave.Name = "iSave";
            this.iSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
            // 
            // iSaveAs
            // 
            resources.ApplyResources(this.iSaveAs, "iSaveAs");
            this.iSaveAs.Glyph = global::CANProtocolFenrolia.Resource1.SaveAs16;
            this.iSaveAs.Id = 8;
            this.iSaveAs.Name = "iSaveAs";
            this.iSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveAs_ItemClick);
            // 
            // iExit
            // 
            resources.ApplyResources(this.iExit, "iExit");
            this.iExit.Id = 9;
            this.iExit.Name = "iExit";
            this.iExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExit_ItemClick);
            // 
            // mEdit
            // 
            resources.ApplyResources(this.mEdit, "mEdit");
            this.mEdit.Id = 16;
            this.mEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iCut),
            new DevExpress.XtraBars.LinkPersistInfo(this.iCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.iPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.iDelete, true)});
            this.mEdit.Name = "mEdit";
            // 
            // iCut
            // 
            resources.ApplyResources(this.iCut, "iCut");
            this.iCut.Glyph = global::CANProtocolFenrolia.Resource1.Cut16;
            this.iCut.Id = 18;
            this.iCut.Name = "iCut";
            this.iCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCut_ItemClick);
            // 
            // iCopy
            // 
            resources.ApplyResources(this.iCopy, "iCopy");
            this.iCopy.Glyph = global::CANProtocolFenrolia.Resource1.Copy16;
            this.iCopy.Id = 19;
            this.iCopy.Name = "iCopy";
            this.iCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopy_ItemClick);
            // 
            // iPaste
            // 
            resources.ApplyResources(this.iPaste, "iPaste");
            this.iPaste.Glyph = global::CANProtocolFenrolia.Resource1.Paste16;
            this.iPaste.Id = 20;
            this.iPaste.Name = "iPaste";
            this.iPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPaste_ItemClick);
            // 
            // iDelete
            // 
            resources.ApplyResources(this.iDelete, "iDelete");
            this.iDelete.Glyph = global::CANProtocolFenrolia.Resource1.delete16;
            this.iDelete.Id = 21;
            this.iDelete.Name = "iDelete";
            this.iDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
            // 
            // mView
            // 
            resources.ApplyResources(this.mView, "mView");
            this.mView.Id = 27;
            this.mView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iTableMode),
            new DevExpress.XtraBars.LinkPersistInfo(this.iWaridMode)});
            this.mView.Name = "mView";
            this.mView.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // iTableMode
            // 
            resources.ApplyResources(this.iTableMode, "iTableMode");
            this.iTableMode.Id = 30;
            this.iTableMode.Name = "iTableMode";
            // 
            // iWaridMode
            // 
            resources.ApplyResources(this.iWaridMode, "iWaridMode");
            this.iWaridMode.Id = 31;
            this.iWaridMode.Name = "iWaridMode";
            // 
            // mHelp
            // 
            resources.ApplyResources(this.mHelp, "mHelp");
            this.mHelp.Id = 33;
            this.mHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iHelp)});
            this.mHelp.Name = "mHelp";
            // 
            // iHelp
            // 
            resources.ApplyResources(this.iHelp, "iHelp");
            this.iHelp.Glyph = global::CANProtocolFenrolia.Resource1.iHelp16;
            this.iHelp.Id = 34;
            this.iHelp.LargeGlyph = global::CANProtocolFenrolia.Resource1.iHelp32;
            this.iHelp.Name = "iHelp";
            this.iHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHelp_ItemClick);
            // 
            // barTool
            // 
            this.barTool.BarName = "ToolBar";
            this.barTool.DockCol = 0;
            this.barTool.DockRow = 1;
            this.barTool.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTool.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAdd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHelp, true)});
            this.barTool.OptionsBar.AllowQuickCustomization = false;
            this.barTool.OptionsBar.DrawDragBorder = false;
            this.barTool.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barTool, "barTool");
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Glyph = global::CANProtocolFenrolia.Resource1.New24;
            this.btnNew.GlyphDisabled = global::CANProtocolFenrolia.Resource1.New24;
            this.btnNew.Id = 12;
            this.btnNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N))));
            this.btnNew.Name = "btnNew";
            this.btnNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNew_ItemClick);
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Glyph = global::CANProtocolFenrolia.Resource1.Open24;
            this.btnOpen.Id = 13;
            this.btnOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O))));
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpen_ItemClick);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Glyph = global::CANProtocolFenrolia.Resource1.Save24;
            this.btnSave.Id = 14;
            this.btnSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S))));
            this.btnSave.Name = "btnSave";
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
            // 
            // btnSaveAs
            // 
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            this.btnSaveAs.Glyph = global::CANProtocolFenrolia.Resource1.SaveAs24;
            this.btnSaveAs.Id = 15;
            this.btnSaveAs.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.S))));
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveAs_ItemClick);
            // 
            // btnCut
            // 
            resources.ApplyResources(this.btnCut, "btnCut");
            this.btnCut.Glyph = global::CANProtocolFenrolia.Resource1.Cut32;
            this.btnCut.Id = 35;
            this.btnCut.Name = "btnCut";
            this.btnCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCut_ItemClick);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Glyph = global::CANProtocolFenrolia.Resource1.Copy24;
            this.btnCopy.Id = 36;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopy_ItemClick);
            // 
            // btnPaste
            // 
            resources.ApplyResources(this.btnPaste, "btnPaste");
            this.btnPaste.Glyph = global::CANProtocolFenrolia.Resource1.Paste24;
            this.btnPaste.Id = 37;
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPaste_ItemClick);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Glyph = global::CANProtocolFenrolia.Resource1.add24;
            this.btnAdd.Id = 75;
            this.btnAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iNewMsg),
            new DevExpress.XtraBars.LinkPersistInfo(this.iNewSingle),
            new DevExpress.XtraBars.LinkPersistInfo(this.iNewValueType)});
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnAdd.Popup += new System.EventHandler(this.btnAdd_Popup);
            // 
            // iNewMsg
            // 
            resources.ApplyResources(this.iNewMsg, "iNewMsg");
            this.iNewMsg.Glyph = global::CANProtocolFenrolia.Resource1.message16;
            this.iNewMsg.Id = 76;
            this.iNewMsg.Name = "iNewMsg";
            this.iNewMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNewMsg_ItemClick);
            // 
            // iNewSingle
            // 
            resources.ApplyResources(this.iNewSingle, "iNewSingle");
            this.iNewSingle.Glyph = global::CANProtocolFenrolia.Resource1.single16;
            this.iNewSingle.Id = 77;
            this.iNewSingle.Name = "iNewSingle";
            this.iNewSingle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNewSingle_ItemClick);
            // 
            // iNewValueType
            // 
            resources.ApplyResources(this.iNewValueType, "iNewValueType");
            this.iNewValueType.Glyph = global::CANProtocolFenrolia.Resource1.valuteType16;
            this.iNewValueType.Id = 78;
            this.iNewValueType.Name = "iNewValueType";
            this.iNewValueType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNewValueType_ItemClick);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Glyph = global::CANProtocolFenrolia.Resource1.delete24;
            this.btnDelete.Id = 39;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Glyph = global::CANProtocolFenrolia.Resource1.iHelp32;
            this.btnHelp.Id = 84;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHelp_ItemClick);
            // 
            // barStatus
            // 
            this.barStatus.BarName = "Status";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barStatus, "barStatus");
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // iAdd
            // 
            resources.ApplyResources(this.iAdd, "iAdd");
            this.iAdd.Glyph = global::CANProtocolFenrolia.Resource1.add16;
            this.iAdd.Id = 40;
            this.iAdd.Name = "iAdd";
            // 
            // menuAddMsg
            // 
            resources.ApplyResources(this.menuAddMsg, "menuAddMsg");
            this.menuAddMsg.Glyph = global::CANProtocolFenrolia.Resource1.AddMsg;
            this.menuAddMsg.Id = 45;
            this.menuAddMsg.Name = "menuAddMsg";
            this.menuAddMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuAddMsg_ItemClick);
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 46;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // menuAddMsgInMsg
            // 
            resources.ApplyResources(this.menuAddMsgInMsg, "menuAddMsgInMsg");
            this.menuAddMsgInMsg.Glyph = global::CANProtocolFenrolia.Resource1.AddMsg;
            this.menuAddMsgInMsg.Id = 47;
            this.menuAddMsgInMsg.Name = "menuAddMsgInMsg";
            this.menuAddMsgInMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuAddMsgInMsg_ItemClick);
            // 
            // menuDelMsgInMsg
            // 
            resources.ApplyResources(this.menuDelMsgInMsg, "menuDelMsgInMsg");
            this.menuDelMsgInMsg.Glyph = global::CANProtocolFenrolia.Resource1.delete16;
            this.menuDelMsgInMsg.Id = 48;
            this.menuDelMsgInMsg.Name = "menuDelMsgInMsg";
            this.menuDelMsgInMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDelMsgInMsg_ItemClick);
            // 
            // menuNewSingleInMsg
            // 
            resources.ApplyResources(this.menuNewSingleInMsg, "menuNewSingleInMsg");
            this.menuNewSingleInMsg.Glyph = global::CANProtocolFenrolia.Resource1.AddSingle;
            this.menuNewSingleInMsg.Id = 49;
            this.menuNewSingleInMsg.Name = "menuNewSingleInMsg";
            this.menuNewSingleInMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNewSingleInMsg_ItemClick);
            // 
            // menuCutInMsg
            // 
            resources.ApplyResources(this.menuCutInMsg, "menuCutInMsg");
            this.menuCutInMsg.Glyph = global::CANProtocolFenrolia.Resource1.Cut16;
            this.menuCutInMsg.Id = 50;
            this.menuCutInMsg.Name = "menuCutInMsg";
            this.menuCutInMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCutInMsg_ItemClick);
            // 
            // menuCopyInMsg
            // 
            resources.ApplyResources(this.menuCopyInMsg, "menuCopyInMsg");
            this.menuCopyInMsg.Glyph = global::CANProtocolFenrolia.Resource1.Copy16;
            this.menuCopyInMsg.Id = 51;
            this.menuCopyInMsg.Name = "menuCopyInMsg";
            this.menuCopyInMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCopyInMsg_ItemClick);
            // 
            // menuPasteInMsg
            // 
            resources.ApplyResources(this.menuPasteInMsg, "menuPasteInMsg");
            this.menuPasteInMsg.Glyph = global::CANProtocolFenrolia.Resource1.Paste16;
            this.menuPasteInMsg.Id = 52;
            this.menuPasteInMsg.Name = "menuPasteInMsg";
            this.menuPasteInMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPasteInMsg_ItemClick);
            // 
            // menuNewSingleInSingle
            // 
            resources.ApplyResources(this.menuNewSingleInSingle, "menuNewSingleInSingle");
            this.menuNewSingleInSingle.Glyph = global::CANProtocolFenrolia.Resource1.AddSingle;
            this.menuNewSingleInSingle.Id = 53;
            this.menuNewSingleInSingle.Name = "menuNewSingleInSingle";
            this.menuNewSingleInSingle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNewSingleInSingle_ItemClick);
            // 
            // menuDelSingleInSingle
            // 
            resources.ApplyResources(this.menuDelSingleInSingle, "menuDelSingleInSingle");
            this.menuDelSingleInSingle.Glyph = global::CANProtocolFenrolia.Resource1.delete16;
            this.menuDelSingleInSingle.Id = 54;
            this.menuDelSingleInSingle.Name = "menuDelSingleInSingle";
            this.menuDelSingleInSingle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDelSingleInSingle_ItemClick);
            // 
            // menuCutInSingle
            // 
            resources.ApplyResources(this.menuCutInSingle, "menuCutInSingle");
            this.menuCutInSingle.Glyph = global::CANProtocolFenrolia.Resource1.Cut16;
            this.menuCutInSingle.Id = 55;
            this.menuCutInSingle.Name = "menuCutInSingle";
            this.menuCutInSingle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCutInSingle_ItemClick);
            // 
            // menuCopyInSingle
            // 
            resources.ApplyResources(this.menuCopyInSingle, "menuCopyInSingle");
            this.menuCopyInSingle.Glyph = global::CANProtocolFenrolia.Resource1.Copy16;
            this.menuCopyInSingle.Id = 56;
            this.menuCopyInSingle.Name = "menuCopyInSingle";
            this.menuCopyInSingle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCopyInSingle_ItemClick);
            // 
            // menuPasteInSingle
            // 
            resources.ApplyResources(this.menuPasteInSingle, "menuPasteInSingle");
            this.menuPasteInSingle.Glyph = global::CANProtocolFenrolia.Resource1.Paste16;
            this.menuPasteInSingle.Id = 57;
            this.menuPasteInSingle.Name = "menuPasteInSingle";
            this.menuPasteInSingle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPasteInSingle_ItemClick);
            // 
            // menuEditSingleInSingle
            // 
            resources.ApplyResources(this.menuEditSingleInSingle, "menuEditSingleInSingle");
            this.menuEditSingleInSingle.Id = 58;
            this.menuEditSingleInSingle.Name = "menuEditSingleInSingle";
            // 
            // menuNewVTInVT
            // 
            resources.ApplyResources(this.menuNewVTInVT, "menuNewVTInVT");
            this.menuNewVTInVT.Glyph = global::CANProtocolFenrolia.Resource1.AddStatus;
            this.menuNewVTInVT.Id = 59;
            this.menuNewVTInVT.Name = "menuNewVTInVT";
            this.menuNewVTInVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNewVTInVT_ItemClick);
            // 
            // menuDelVTInVT
            // 
            resources.ApplyResources(this.menuDelVTInVT, "menuDelVTInVT");
            this.menuDelVTInVT.Glyph = global::CANProtocolFenrolia.Resource1.delete16;
            this.menuDelVTInVT.Id = 60;
            this.menuDelVTInVT.Name = "menuDelVTInVT";
            this.menuDelVTInVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDelVTInVT_ItemClick);
            // 
            // menuCutInVT
            // 
            resources.ApplyResources(this.menuCutInVT, "menuCutInVT");
            this.menuCutInVT.Glyph = global::CANProtocolFenrolia.Resource1.Cut16;
            this.menuCutInVT.Id = 61;
            this.menuCutInVT.Name = "menuCutInVT";
            this.menuCutInVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCutInVT_ItemClick);
            // 
            // menuCopyInVT
            // 
            resources.ApplyResources(this.menuCopyInVT, "menuCopyInVT");
            this.menuCopyInVT.Glyph = global::CANProtocolFenrolia.Resource1.Copy16;
            this.menuCopyInVT.Id = 62;
            this.menuCopyInVT.Name = "menuCopyInVT";
            this.menuCopyInVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCopyInVT_ItemClick);
            // 
            // menuPasteInVT
            // 
            resources.ApplyResources(this.menuPasteInVT, "menuPasteInVT");
            this.menuPasteInVT.Glyph = global::CANProtocolFenrolia.Resource1.Paste16;
            this.menuPasteInVT.Id = 63;
            this.menuPasteInVT.Name = "menuPasteInVT";
            this.menuPasteInVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPasteInVT_ItemClick);
            // 
            // barButtonItem20
            // 
            this.barButtonItem20.Id = 64;
            this.barButtonItem20.Name = "barButtonItem20";
            // 
            // menuNewVT
            // 
            resources.ApplyResources(this.menuNewVT, "menuNewVT");
            this.menuNewVT.Glyph = global::CANProtocolFenrolia.Resource1.AddStatus;
            this.menuNewVT.Id = 65;
            this.menuNewVT.Name = "menuNewVT";
            this.menuNewVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNewVT_ItemClick);
            // 
            // menuCopyAllMsg
            // 
            resources.ApplyResources(this.menuCopyAllMsg, "menuCopyAllMsg");
            this.menuCopyAllMsg.Glyph = global::CANProtocolFenrolia.Resource1.Copy16;
            this.menuCopyAllMsg.Id = 67;
            this.menuCopyAllMsg.Name = "menuCopyAllMsg";
            this.menuCopyAllMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCopyAllMsg_ItemClick);
            // 
            // menuPasteMsg
            // 
            resources.ApplyResources(this.menuPasteMsg, "menuPasteMsg");
            this.menuPasteMsg.Glyph = global::CANProtocolFenrolia.Resource1.Paste16;
            this.menuPasteMsg.Id = 68;
            this.menuPasteMsg.Name = "menuPasteMsg";
            this.menuPasteMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPasteMsg_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Id = 69;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // menuCopyVT
            // 
            resources.ApplyResources(this.menuCopyVT, "menuCopyVT");
            this.menuCopyVT.Glyph = global::CANProtocolFenrolia.Resource1.Copy16;
            this.menuCopyVT.Id = 70;
            this.menuCopyVT.Name = "menuCopyVT";
            this.menuCopyVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCopyVT_ItemClick);
            // 
            // menuPasteVT
            // 
            resources.ApplyResources(this.menuPasteVT, "menuPasteVT");
            this.menuPasteVT.Glyph = global::CANProtocolFenrolia.Resource1.Paste16;
            this.menuPasteVT.Id = 71;
            this.menuPasteVT.Name = "menuPasteVT";
            this.menuPasteVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPasteVT_ItemClick);
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 79;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // pmAtMsgRoot
            // 
            this.pmAtMsgRoot.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAddMsg),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCopyAllMsg, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuPasteMsg)});
            this.pmAtMsgRoot.Manager = this.barManager;
            this.pmAtMsgRoot.Name = "pmAtMsgRoot";
            this.pmAtMsgRoot.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmAtMsgRoot_BeforePopup);
            // 
            // pmAtMsg
            // 
            this.pmAtMsg.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuNewSingleInMsg),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAddMsgInMsg),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCutInMsg, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCopyInMsg),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuPasteInMsg),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDelMsgInMsg, true)});
            this.pmAtMsg.Manager = this.barManager;
            this.pmAtMsg.Name = "pmAtMsg";
            this.pmAtMsg.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmAtMsg_BeforePopup);
            // 
            // pmAtSingle
            // 
            this.pmAtSingle.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuNewSingleInSingle),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCutInSingle, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCopyInSingle),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuPasteInSingle),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDelSingleInSingle, true)});
            this.pmAtSingle.Manager = this.barManager;
            this.pmAtSingle.Name = "pmAtSingle";
            // 
            // pmAtValueType
            // 
            this.pmAtValueType.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuNewVTInVT),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCutInVT, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCopyInVT),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuPasteInVT),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDelVTInVT, true)});
            this.pmAtValueType.Manager = this.barManager;
            this.pmAtValueType.Name = "pmAtValueType";
            // 
            // pmAtValueTypeRoot
            // 
            this.pmAtValueTypeRoot.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuNewVT),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCopyVT, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuPasteVT)});
            this.pmAtValueTypeRoot.Manager = this.barManager;
            this.pmAtValueTypeRoot.Name = "pmAtValueTypeRoot";
            this.pmAtValueTypeRoot.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmAtValueTypeRoot_BeforePopup);
            // 
            // timerUpdateTb
            // 
            this.timerUpdateTb.Tick += new System.EventHandler(this.timerUpdateTb_Tick);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrl)).EndInit();
            this.tabCtrl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAtMsgRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAtMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAtSingle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAtValueType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAtValueTypeRoot)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem mFile;
        private DevExpress.XtraBars.BarButtonItem iOpen;
        private DevExpress.XtraBars.BarButtonItem iNew;
        private DevExpress.XtraBars.BarButtonItem iSave;
        private DevExpress.XtraBars.BarButtonItem iSaveAs;
        private DevExpress.XtraBars.BarButtonItem iExit;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn name;

        private DevExpress.XtraBars.Bar barTool;
        private DevExpress.XtraBars.BarButtonItem btnNew;
        private DevExpress.XtraBars.BarButtonItem btnOpen;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnSaveAs;
        private DevExpress.XtraBars.BarSubItem mEdit;
        private DevExpress.XtraBars.BarButtonItem iCut;
        private DevExpress.XtraBars.BarButtonItem iCopy;
        private DevExpress.XtraBars.BarButtonItem iPaste;
        private DevExpress.XtraBars.BarButtonItem iDelete;
        private DevExpress.XtraBars.BarSubItem mView;
        private DevExpress.XtraBars.BarCheckItem iTableMode;
        private DevExpress.XtraBars.BarCheckItem iWaridMode;
        private DevExpress.XtraBars.BarSubItem mHelp;
        private DevExpress.XtraBars.BarButtonItem iHelp;
        private DevExpress.XtraBars.Bar barStatus;
        private DevExpress.XtraBars.BarButtonItem btnCut;
        private DevExpress.XtraBars.BarButtonItem btnCopy;
        private DevExpress.XtraBars.BarButtonItem btnPaste;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarButtonItem iAdd;
        private DevExpress.XtraTab.XtraTabControl tabCtrl;
        private DevExpress.XtraTab.XtraTabPage tabPageOne;
        private DevExpress.XtraTab.XtraTabPage tabPageTwo;
        private DevExpress.XtraTab.XtraTabPage tabPageThree;


        private DevExpress.XtraBars.PopupMenu pmAtMsgRoot;
        private DevExpress.XtraBars.BarButtonItem menuAddMsg;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.PopupMenu pmAtMsg;
        private DevExpress.XtraBars.BarButtonItem menuAddMsgInMsg;
        private DevExpress.XtraBars.BarButtonItem menuDelMsgInMsg;
        private DevExpress.XtraBars.BarButtonItem menuNewSingleInMsg;
        private DevExpress.XtraBars.BarButtonItem menuCutInMsg;
        private DevExpress.XtraBars.BarButtonItem menuCopyInMsg;
        private DevExpress.XtraBars.BarButtonItem menuPasteInMsg;
        private DevExpress.XtraBars.PopupMenu pmAtSingle;
        private DevExpress.XtraBars.BarButtonItem menuNewSingleInSingle;
        private DevExpress.XtraBars.BarButtonItem menuDelSingleInSingle;
        private DevExpress.XtraBars.BarButtonItem menuCutInSingle;
        private DevExpress.XtraBars.BarButtonItem menuCopyInSingle;
        private DevExpress.XtraBars.BarButtonItem menuPasteInSingle;
        private DevExpress.XtraBars.BarButtonItem menuEditSingleInSingle;
        private DevExpress.XtraBars.PopupMenu pmAtValueType;
        private DevExpress.XtraBars.BarButtonItem menuNewVTInVT;
        private DevExpress.XtraBars.BarButtonItem menuDelVTInVT;
        private DevExpress.XtraBars.BarButtonItem menuCutInVT;
        private DevExpress.XtraBars.BarButtonItem menuCopyInVT;
        private DevExpress.XtraBars.BarButtonItem menuPasteInVT;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.BarButtonItem menuNewVT;
        private DevExpress.XtraBars.PopupMenu pmAtValueTypeRoot;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTab.XtraTabPage tabPageFour;
        private System.Windows.Forms.Timer timerUpdateTb;
        private DevExpress.XtraBars.BarButtonItem menuCopyAllMsg;
        private DevExpress.XtraBars.BarButtonItem menuPasteMsg;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem menuCopyVT;
        private DevExpress.XtraBars.BarButtonItem menuPasteVT;
        private DevExpress.XtraBars.BarSubItem btnAdd;
        private DevExpress.XtraBars.BarButtonItem iNewMsg;
        private DevExpress.XtraBars.BarButtonItem iNewSingle;
        private DevExpress.XtraBars.BarButtonItem iNewValueType;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem INewMsgInM;
        private DevExpress.XtraBars.BarButtonItem iNewSingleInM;
        private DevExpress.XtraBars.BarButtonItem iNewValueTypeInM;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraBars.BarButtonItem btnHelp;
    }
}
