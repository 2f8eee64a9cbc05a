using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;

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
            this.ibarChkLanCHS = new DevExpress.XtraBars.BarCheckItem();
            this.ibarChkLanUS = new DevExpress.XtraBars.BarCheckItem();
            this.pmAtMsgRoot = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmAtMsg = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmAtSingle = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmAtValueType = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmAtValueTypeRoot = new DevExpress.XtraBars.PopupMenu(this.components);
            this.timerUpdateTb = new System.Windows.Forms.Timer(this.components);
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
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
            this.splitContainerControl.AccessibleDescription = null;
            this.splitContainerControl.AccessibleName = null;
            resources.ApplyResources(this.splitContainerControl, "splitContainerControl");
            this.splitContainerControl.Name = "splitContainerControl";
            // 
            // splitContainerControl.Panel1
            // 
            resources.ApplyResources(this.splitContainerControl.Panel1, "splitContainerControl.Panel1");
            this.splitContainerControl.Panel1.Controls.Add(this.treeList);
            // 
            // splitContainerControl.Panel2
            // 
            resources.ApplyResources(this.splitContainerControl.Panel2, "splitContainerControl.Panel2");
            this.splitContainerControl.Panel2.Controls.Add(this.tabCtrl);
            this.splitContainerControl.SplitterPosition = 165;
            // 
            // treeList
            // 
            this.treeList.AccessibleDescription = null;
            this.treeList.AccessibleName = null;
            resources.ApplyResources(this.treeList, "treeList");
            this.treeList.BackgroundImage = null;
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.name,
            this.treeListColumn1});
            this.treeList.Font = null;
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
            this.tabCtrl.AccessibleDescription = null;
            this.tabCtrl.AccessibleName = null;
            resources.ApplyResources(this.tabCtrl, "tabCtrl");
            this.tabCtrl.BackgroundImage = null;
            this.tabCtrl.Font = null;
            this.tabCtrl.Images = null;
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
            this.tabPageOne.AccessibleDescription = null;
            this.tabPageOne.AccessibleName = null;
            resources.ApplyResources(this.tabPageOne, "tabPageOne");
            this.tabPageOne.BackgroundImage = null;
            this.tabPageOne.Font = null;
            this.tabPageOne.Name = "tabPageOne";
            // 
            // tabPageTwo
            // 
            this.tabPageTwo.AccessibleDescription = null;
            this.tabPageTwo.AccessibleName = null;
            resources.ApplyResources(this.tabPageTwo, "tabPageTwo");
            this.tabPageTwo.BackgroundImage = null;
            this.tabPageTwo.Font = null;
            this.tabPageTwo.Name = "tabPageTwo";
            // 
            // tabPageThree
            // 
            this.tabPageThree.AccessibleDescription = null;
            this.tabPageThree.AccessibleName = null;
            resources.ApplyResources(this.tabPageThree, "tabPageThree");
            this.tabPageThree.BackgroundImage = null;
            this.tabPageThree.Font = null;
            this.tabPageThree.Name = "tabPageThree";
            // 
            // tabPageFour
            // 
            this.tabPageFour.AccessibleDescription = null;
            this.tabPageFour.AccessibleName = null;
            resources.ApplyResources(this.tabPageFour, "tabPageFour");
            this.tabPageFour.BackgroundImage = null;
            this.tabPageFour.Font = null;
            this.tabPageFour.Name = "tabPageFour";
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
            this.btnHelp,
            this.ibarChkLanCHS,
            this.ibarChkLanUS});
            this.barManager.MainMenu = this.barMenu;
            this.barManager.MaxItemId = 90;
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
            this.mFile.AccessibleDescription = null;
            this.mFile.AccessibleName = null;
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
            this.iNew.AccessibleDescription = null;
            this.iNew.AccessibleName = null;
            resources.ApplyResources(this.iNew, "iNew");
            this.iNew.Glyph = global::CANProtocolFenrolia.Resource1.New16;
            this.iNew.Id = 6;
            this.iNew.Name = "iNew";
            this.iNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNew_ItemClick);
            // 
            // iOpen
            // 
            this.iOpen.AccessibleDescription = null;
            this.iOpen.AccessibleName = null;
            resources.ApplyResources(this.iOpen, "iOpen");
            this.iOpen.Glyph = global::CANProtocolFenrolia.Resource1.Open16;
            this.iOpen.Id = 4;
            this.iOpen.Name = "iOpen";
            this.iOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpen_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.AccessibleDescription = null;
            this.barSubItem1.AccessibleName = null;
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
            this.INewMsgInM.AccessibleDescription = null;
            this.INewMsgInM.AccessibleName = null;
            resources.ApplyResources(this.INewMsgInM, "INewMsgInM");
            this.INewMsgInM.Glyph = global::CANProtocolFenrolia.Resource1.message16;
            this.INewMsgInM.Id = 81;
            this.INewMsgInM.Name = "INewMsgInM";
            this.INewMsgInM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNewMsg_ItemClick);
            // 
            // iNewSingleInM
            // 
            this.iNewSingleInM.AccessibleDescription = null;
            this.iNewSingleInM.AccessibleName = null;
            resources.ApplyResources(this.iNewSingleInM, "iNewSingleInM");
            this.iNewSingleInM.Glyph = global::CANProtocolFenrolia.Resource1.single16;
            this.iNewSingleInM.Id = 82;
            this.iNewSingleInM.Name = "iNewSingleInM";
            this.iNewSingleInM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNewSingle_ItemClick);
            // 
            // iNewValueTypeInM
            // 
            this.iNewValueTypeInM.AccessibleDescription = null;
            this.iNewValueTypeInM.AccessibleName = null;
            resources.ApplyResources(this.iNewValueTypeInM, "iNewValueTypeInM");
            this.iNewValueTypeInM.Glyph = global::CANProtocolFenrolia.Resource1.valuteType16;
            this.iNewValueTypeInM.Id = 83;
            this.iNewValueTypeInM.Name = "iNewValueTypeInM";
            this.iNewValueTypeInM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNewValueType_ItemClick);
            // 
            // iSave
            // 
            this.iSave.AccessibleDescription = null;
            this.iSave.AccessibleName = null;
            resources.ApplyResources(this.iSave, "iSave");
            this.iSave.Glyph = global::CANProtocolFenrolia.Resource1.Save16;
            this.iSave.Id = 7;
            this.iSave.Name = "iSave";
            this.iSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
            // 
            // iSaveAs
            // 
            this.iSaveAs.AccessibleDescription = null;
            this.iSaveAs.AccessibleName = null;
            resources.ApplyResources(this.iSaveAs, "iSaveAs");
            this.iSaveAs.Glyph = global::CANProtocolFenrolia.Resource1.SaveAs16;
            this.iSaveAs.Id = 8;
            this.iSaveAs.Name = "iSaveAs";
            this.iSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveAs_ItemClick);
            // 
            // iExit
            // 
            this.iExit.AccessibleDescription = null;
            this.iExit.AccessibleName = null;
            resources.ApplyResources(this.iExit, "iExit");
            this.iExit.Id = 9;
            this.iExit.Name = "iExit";
            this.iExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExit_ItemClick);
            // 
            // mEdit
            // 
            this.mEdit.AccessibleDescription = null;
            this.mEdit.AccessibleName = null;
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
            this.iCut.AccessibleDescription = null;
            this.iCut.AccessibleName = null;
            resources.ApplyResources(this.iCut, "iCut");
            this.iCut.Glyph = global::CANProtocolFenrolia.Resource1.Cut16;
            this.iCut.Id = 18;
            this.iCut.Name = "iCut";
            this.iCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCut_ItemClick);
            // 
            // iCopy
            // 
            this.iCopy.AccessibleDescription = null;
            this.iCopy.AccessibleName = null;
            resources.ApplyResources(this.iCopy, "iCopy");
            this.iCopy.Glyph = global::CANProtocolFenrolia.Resource1.Copy16;
            this.iCopy.Id = 19;
            this.iCopy.Name = "iCopy";
            this.iCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopy_ItemClick);
            // 
            // iPaste
            // 
            this.iPaste.AccessibleDescription = null;
            this.iPaste.AccessibleName = null;
            resources.ApplyResources(this.iPaste, "iPaste");
            this.iPaste.Glyph = global::CANProtocolFenrolia.Resource1.Paste16;
            this.iPaste.Id = 20;
            this.iPaste.Name = "iPaste";
            this.iPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPaste_ItemClick);
            // 
            // iDelete
            // 
            this.iDelete.AccessibleDescription = null;
            this.iDelete.AccessibleName = null;
            resources.ApplyResources(this.iDelete, "iDelete");
            this.iDelete.Glyph = global::CANProtocolFenrolia.Resource1.delete16;
            this.iDelete.Id = 21;
            this.iDelete.Name = "iDelete";
            this.iDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
            // 
            // mView
            // 
            this.mView.AccessibleDescription = null;
            this.mView.AccessibleName = null;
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
            this.iTableMode.AccessibleDescription = null;
            this.iTableMode.AccessibleName = null;
            resources.ApplyResources(this.iTableMode, "iTableMode");
            this.iTableMode.Id = 30;
            this.iTableMode.Name = "iTableMode";
            // 
            // iWaridMode
            // 
            this.iWaridMode.AccessibleDescription = null;
            this.iWaridMode.AccessibleName = null;
            resources.ApplyResources(this.iWaridMode, "iWaridMode");
            this.iWaridMode.Id = 31;
            this.iWaridMode.Name = "iWaridMode";
            // 
            // mHelp
            // 
            this.mHelp.AccessibleDescription = null;
            this.mHelp.AccessibleName = null;
            resources.ApplyResources(this.mHelp, "mHelp");
            this.mHelp.Id = 33;
            this.mHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iHelp)});
            this.mHelp.Name = "mHelp";
            // 
            // iHelp
            // 
            this.iHelp.AccessibleDescription = null;
            this.iHelp.AccessibleName = null;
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
            this.btnNew.AccessibleDescription = null;
            this.btnNew.AccessibleName = null;
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Glyph = global::CANProtocolFenrolia.Resource1.New24;
            this.btnNew.GlyphDisabled = global::CANProtocolFenrolia.Resource1.New24;
            this.btnNew.Id = 12;
            this.btnNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
            this.btnNew.Name = "btnNew";
            this.btnNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNew_ItemClick);
            // 
            // btnOpen
            // 
            this.btnOpen.AccessibleDescription = null;
            this.btnOpen.AccessibleName = null;
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Glyph = global::CANProtocolFenrolia.Resource1.Open24;
            this.btnOpen.Id = 13;
            this.btnOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpen_ItemClick);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = null;
            this.btnSave.AccessibleName = null;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Glyph = global::CANProtocolFenrolia.Resource1.Save24;
            this.btnSave.Id = 14;
            this.btnSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control));
            this.btnSave.Name = "btnSave";
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.AccessibleDescription = null;
            this.btnSaveAs.AccessibleName = null;
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            this.btnSaveAs.Glyph = global::CANProtocolFenrolia.Resource1.SaveAs24;
            this.btnSaveAs.Id = 15;
            this.btnSaveAs.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control))));
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveAs_ItemClick);
            // 
            // btnCut
            // 
            this.btnCut.AccessibleDescription = null;
            this.btnCut.AccessibleName = null;
            resources.ApplyResources(this.btnCut, "btnCut");
            this.btnCut.Glyph = global::CANProtocolFenrolia.Resource1.Cut32;
            this.btnCut.Id = 35;
            this.btnCut.Name = "btnCut";
            this.btnCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCut_ItemClick);
            // 
            // btnCopy
            // 
            this.btnCopy.AccessibleDescription = null;
            this.btnCopy.AccessibleName = null;
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Glyph = global::CANProtocolFenrolia.Resource1.Copy24;
            this.btnCopy.Id = 36;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopy_ItemClick);
            // 
            // btnPaste
            // 
            this.btnPaste.AccessibleDescription = null;
            this.btnPaste.AccessibleName = null;
            resources.ApplyResources(this.btnPaste, "btnPaste");
            this.btnPaste.Glyph = global::CANProtocolFenrolia.Resource1.Paste24;
            this.btnPaste.Id = 37;
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPaste_ItemClick);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleDescription = null;
            this.btnAdd.AccessibleName = null;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Glyph = global::CANProtocolFenrolia.Resource1.add24;
            this.btnAdd.Id = 75;
            this.btnAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iNewMsg),
            new DevExpress.XtraBars.LinkPersistInfo(this.iNewSingle),
            new DevExpress.XtraBars.LinkPersistInfo(this.iNewValueType)});
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnAdd.Popup += new System.EventHandler(this.btnAdd_Popup);
            // 
            // iNewMsg
            // 
            this.iNewMsg.AccessibleDescription = null;
            this.iNewMsg.AccessibleName = null;
            resources.ApplyResources(this.iNewMsg, "iNewMsg");
            this.iNewMsg.Glyph = global::CANProtocolFenrolia.Resource1.message16;
            this.iNewMsg.Id = 76;
            this.iNewMsg.Name = "iNewMsg";
            this.iNewMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNewMsg_ItemClick);
            // 
            // iNewSingle
            // 
            this.iNewSingle.AccessibleDescription = null;
            this.iNewSingle.AccessibleName = null;
            resources.ApplyResources(this.iNewSingle, "iNewSingle");
            this.iNewSingle.Glyph = global::CANProtocolFenrolia.Resource1.single16;
            this.iNewSingle.Id = 77;
            this.iNewSingle.Name = "iNewSingle";
            this.iNewSingle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNewSingle_ItemClick);
            // 
            // iNewValueType
            // 
            this.iNewValueType.AccessibleDescription = null;
            this.iNewValueType.AccessibleName = null;
            resources.ApplyResources(this.iNewValueType, "iNewValueType");
            this.iNewValueType.Glyph = global::CANProtocolFenrolia.Resource1.valuteType16;
            this.iNewValueType.Id = 78;
            this.iNewValueType.Name = "iNewValueType";
            this.iNewValueType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNewValueType_ItemClick);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = null;
            this.btnDelete.AccessibleName = null;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Glyph = global::CANProtocolFenrolia.Resource1.delete24;
            this.btnDelete.Id = 39;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
            // 
            // btnHelp
            // 
            this.btnHelp.AccessibleDescription = null;
            this.btnHelp.AccessibleName = null;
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
            // iAdd
            // 
            this.iAdd.AccessibleDescription = null;
            this.iAdd.AccessibleName = null;
            resources.ApplyResources(this.iAdd, "iAdd");
            this.iAdd.Glyph = global::CANProtocolFenrolia.Resource1.add16;
            this.iAdd.Id = 40;
            this.iAdd.Name = "iAdd";
            // 
            // menuAddMsg
            // 
            this.menuAddMsg.AccessibleDescription = null;
            this.menuAddMsg.AccessibleName = null;
            resources.ApplyResources(this.menuAddMsg, "menuAddMsg");
            this.menuAddMsg.Glyph = global::CANProtocolFenrolia.Resource1.AddMsg;
            this.menuAddMsg.Id = 45;
            this.menuAddMsg.Name = "menuAddMsg";
            this.menuAddMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuAddMsg_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.AccessibleDescription = null;
            this.barButtonItem2.AccessibleName = null;
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 46;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // menuAddMsgInMsg
            // 
            this.menuAddMsgInMsg.AccessibleDescription = null;
            this.menuAddMsgInMsg.AccessibleName = null;
            resources.ApplyResources(this.menuAddMsgInMsg, "menuAddMsgInMsg");
            this.menuAddMsgInMsg.Glyph = global::CANProtocolFenrolia.Resource1.AddMsg;
            this.menuAddMsgInMsg.Id = 47;
            this.menuAddMsgInMsg.Name = "menuAddMsgInMsg";
            this.menuAddMsgInMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuAddMsgInMsg_ItemClick);
            // 
            // menuDelMsgInMsg
            // 
            this.menuDelMsgInMsg.AccessibleDescription = null;
            this.menuDelMsgInMsg.AccessibleName = null;
            resources.ApplyResources(this.menuDelMsgInMsg, "menuDelMsgInMsg");
            this.menuDelMsgInMsg.Glyph = global::CANProtocolFenrolia.Resource1.delete16;
            this.menuDelMsgInMsg.Id = 48;
            this.menuDelMsgInMsg.Name = "menuDelMsgInMsg";
            this.menuDelMsgInMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDelMsgInMsg_ItemClick);
            // 
            // menuNewSingleInMsg
            // 
            this.menuNewSingleInMsg.AccessibleDescription = null;
            this.menuNewSingleInMsg.AccessibleName = null;
            resources.ApplyResources(this.menuNewSingleInMsg, "menuNewSingleInMsg");
            this.menuNewSingleInMsg.Glyph = global::CANProtocolFenrolia.Resource1.AddSingle;
            this.menuNewSingleInMsg.Id = 49;
            this.menuNewSingleInMsg.Name = "menuNewSingleInMsg";
            this.menuNewSingleInMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNewSingleInMsg_ItemClick);
            // 
            // menuCutInMsg
            // 
            this.menuCutInMsg.AccessibleDescription = null;
            this.menuCutInMsg.AccessibleName = null;
            resources.ApplyResources(this.menuCutInMsg, "menuCutInMsg");
            this.menuCutInMsg.Glyph = global::CANProtocolFenrolia.Resource1.Cut16;
            this.menuCutInMsg.Id = 50;
            this.menuCutInMsg.Name = "menuCutInMsg";
            this.menuCutInMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCutInMsg_ItemClick);
            // 
            // menuCopyInMsg
            // 
            this.menuCopyInMsg.AccessibleDescription = null;
            this.menuCopyInMsg.AccessibleName = null;
            resources.ApplyResources(this.menuCopyInMsg, "menuCopyInMsg");
            this.menuCopyInMsg.Glyph = global::CANProtocolFenrolia.Resource1.Copy16;
            this.menuCopyInMsg.Id = 51;
            this.menuCopyInMsg.Name = "menuCopyInMsg";
            this.menuCopyInMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCopyInMsg_ItemClick);
            // 
            // menuPasteInMsg
            // 
            this.menuPasteInMsg.AccessibleDescription = null;
            this.menuPasteInMsg.AccessibleName = null;
            resources.ApplyResources(this.menuPasteInMsg, "menuPasteInMsg");
            this.menuPasteInMsg.Glyph = global::CANProtocolFenrolia.Resource1.Paste16;
            this.menuPasteInMsg.Id = 52;
            this.menuPasteInMsg.Name = "menuPasteInMsg";
            this.menuPasteInMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPasteInMsg_ItemClick);
            // 
            // menuNewSingleInSingle
            // 
            this.menuNewSingleInSingle.AccessibleDescription = null;
            this.menuNewSingleInSingle.AccessibleName = null;
            resources.ApplyResources(this.menuNewSingleInSingle, "menuNewSingleInSingle");
            this.menuNewSingleInSingle.Glyph = global::CANProtocolFenrolia.Resource1.AddSingle;
            this.menuNewSingleInSingle.Id = 53;
            this.menuNewSingleInSingle.Name = "menuNewSingleInSingle";
            this.menuNewSingleInSingle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNewSingleInSingle_ItemClick);
            // 
            // menuDelSingleInSingle
            // 
            this.menuDelSingleInSingle.AccessibleDescription = null;
            this.menuDelSingleInSingle.AccessibleName = null;
            resources.ApplyResources(this.menuDelSingleInSingle, "menuDelSingleInSingle");
            this.menuDelSingleInSingle.Glyph = global::CANProtocolFenrolia.Resource1.delete16;
            this.menuDelSingleInSingle.Id = 54;
            this.menuDelSingleInSingle.Name = "menuDelSingleInSingle";
            this.menuDelSingleInSingle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDelSingleInSingle_ItemClick);
            // 
            // menuCutInSingle
            // 
            this.menuCutInSingle.AccessibleDescription = null;
            this.menuCutInSingle.AccessibleName = null;
            resources.ApplyResources(this.menuCutInSingle, "menuCutInSingle");
            this.menuCutInSingle.Glyph = global::CANProtocolFenrolia.Resource1.Cut16;
            this.menuCutInSingle.Id = 55;
            this.menuCutInSingle.Name = "menuCutInSingle";
            this.menuCutInSingle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCutInSingle_ItemClick);
            // 
            // menuCopyInSingle
            // 
            this.menuCopyInSingle.AccessibleDescription = null;
            this.menuCopyInSingle.AccessibleName = null;
            resources.ApplyResources(this.menuCopyInSingle, "menuCopyInSingle");
            this.menuCopyInSingle.Glyph = global::CANProtocolFenrolia.Resource1.Copy16;
            this.menuCopyInSingle.Id = 56;
            this.menuCopyInSingle.Name = "menuCopyInSingle";
            this.menuCopyInSingle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCopyInSingle_ItemClick);
            // 
            // menuPasteInSingle
            // 
            this.menuPasteInSingle.AccessibleDescription = null;
            this.menuPasteInSingle.AccessibleName = null;
            resources.ApplyResources(this.menuPasteInSingle, "menuPasteInSingle");
            this.menuPasteInSingle.Glyph = global::CANProtocolFenrolia.Resource1.Paste16;
            this.menuPasteInSingle.Id = 57;
            this.menuPasteInSingle.Name = "menuPasteInSingle";
            this.menuPasteInSingle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPasteInSingle_ItemClick);
            // 
            // menuEditSingleInSingle
            // 
            this.menuEditSingleInSingle.AccessibleDescription = null;
            this.menuEditSingleInSingle.AccessibleName = null;
            resources.ApplyResources(this.menuEditSingleInSingle, "menuEditSingleInSingle");
            this.menuEditSingleInSingle.Id = 58;
            this.menuEditSingleInSingle.Name = "menuEditSingleInSingle";
            // 
            // menuNewVTInVT
            // 
            this.menuNewVTInVT.AccessibleDescription = null;
            this.menuNewVTInVT.AccessibleName = null;
            resources.ApplyResources(this.menuNewVTInVT, "menuNewVTInVT");
            this.menuNewVTInVT.Glyph = global::CANProtocolFenrolia.Resource1.AddStatus;
            this.menuNewVTInVT.Id = 59;
            this.menuNewVTInVT.Name = "menuNewVTInVT";
            this.menuNewVTInVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNewVTInVT_ItemClick);
            // 
            // menuDelVTInVT
            // 
            this.menuDelVTInVT.AccessibleDescription = null;
            this.menuDelVTInVT.AccessibleName = null;
            resources.ApplyResources(this.menuDelVTInVT, "menuDelVTInVT");
            this.menuDelVTInVT.Glyph = global::CANProtocolFenrolia.Resource1.delete16;
            this.menuDelVTInVT.Id = 60;
            this.menuDelVTInVT.Name = "menuDelVTInVT";
            this.menuDelVTInVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDelVTInVT_ItemClick);
            // 
            // menuCutInVT
            // 
            this.menuCutInVT.AccessibleDescription = null;
            this.menuCutInVT.AccessibleName = null;
            resources.ApplyResources(this.menuCutInVT, "menuCutInVT");
            this.menuCutInVT.Glyph = global::CANProtocolFenrolia.Resource1.Cut16;
            this.menuCutInVT.Id = 61;
            this.menuCutInVT.Name = "menuCutInVT";
            this.menuCutInVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCutInVT_ItemClick);
            // 
            // menuCopyInVT
            // 
            this.menuCopyInVT.AccessibleDescription = null;
            this.menuCopyInVT.AccessibleName = null;
            resources.ApplyResources(this.menuCopyInVT, "menuCopyInVT");
            this.menuCopyInVT.Glyph = global::CANProtocolFenrolia.Resource1.Copy16;
            this.menuCopyInVT.Id = 62;
            this.menuCopyInVT.Name = "menuCopyInVT";
            this.menuCopyInVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCopyInVT_ItemClick);
            // 
            // menuPasteInVT
            // 
            this.menuPasteInVT.AccessibleDescription = null;
            this.menuPasteInVT.AccessibleName = null;
            resources.ApplyResources(this.menuPasteInVT, "menuPasteInVT");
            this.menuPasteInVT.Glyph = global::CANProtocolFenrolia.Resource1.Paste16;
            this.menuPasteInVT.Id = 63;
            this.menuPasteInVT.Name = "menuPasteInVT";
            this.menuPasteInVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPasteInVT_ItemClick);
            // 
            // barButtonItem20
            // 
            this.barButtonItem20.AccessibleDescription = null;
            this.barButtonItem20.AccessibleName = null;
            resources.ApplyResources(this.barButtonItem20, "barButtonItem20");
            this.barButtonItem20.Id = 64;
            this.barButtonItem20.Name = "barButtonItem20";
            // 
            // menuNewVT
            // 
            this.menuNewVT.AccessibleDescription = null;
            this.menuNewVT.AccessibleName = null;
            resources.ApplyResources(this.menuNewVT, "menuNewVT");
            this.menuNewVT.Glyph = global::CANProtocolFenrolia.Resource1.AddStatus;
            this.menuNewVT.Id = 65;
            this.menuNewVT.Name = "menuNewVT";
            this.menuNewVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNewVT_ItemClick);
            // 
            // menuCopyAllMsg
            // 
            this.menuCopyAllMsg.AccessibleDescription = null;
            this.menuCopyAllMsg.AccessibleName = null;
            resources.ApplyResources(this.menuCopyAllMsg, "menuCopyAllMsg");
            this.menuCopyAllMsg.Glyph = global::CANProtocolFenrolia.Resource1.Copy16;
            this.menuCopyAllMsg.Id = 67;
            this.menuCopyAllMsg.Name = "menuCopyAllMsg";
            this.menuCopyAllMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCopyAllMsg_ItemClick);
            // 
            // menuPasteMsg
            // 
            this.menuPasteMsg.AccessibleDescription = null;
            this.menuPasteMsg.AccessibleName = null;
            resources.ApplyResources(this.menuPasteMsg, "menuPasteMsg");
            this.menuPasteMsg.Glyph = global::CANProtocolFenrolia.Resource1.Paste16;
            this.menuPasteMsg.Id = 68;
            this.menuPasteMsg.Name = "menuPasteMsg";
            this.menuPasteMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPasteMsg_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.AccessibleDescription = null;
            this.barButtonItem5.AccessibleName = null;
            resources.ApplyResources(this.barButtonItem5, "barButtonItem5");
            this.barButtonItem5.Id = 69;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // menuCopyVT
            // 
            this.menuCopyVT.AccessibleDescription = null;
            this.menuCopyVT.AccessibleName = null;
            resources.ApplyResources(this.menuCopyVT, "menuCopyVT");
            this.menuCopyVT.Glyph = global::CANProtocolFenrolia.Resource1.Copy16;
            this.menuCopyVT.Id = 70;
            this.menuCopyVT.Name = "menuCopyVT";
            this.menuCopyVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCopyVT_ItemClick);
            // 
            // menuPasteVT
            // 
            this.menuPasteVT.AccessibleDescription = null;
            this.menuPasteVT.AccessibleName = null;
            resources.ApplyResources(this.menuPasteVT, "menuPasteVT");
            this.menuPasteVT.Glyph = global::CANProtocolFenrolia.Resource1.Paste16;
            this.menuPasteVT.Id = 71;
            this.menuPasteVT.Name = "menuPasteVT";
            this.menuPasteVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPasteVT_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.AccessibleDescription = null;
            this.barButtonItem1.AccessibleName = null;
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 79;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // ibarChkLanCHS
            // 
            this.ibarChkLanCHS.AccessibleDescription = null;
            this.ibarChkLanCHS.AccessibleName = null;
            resources.ApplyResources(this.ibarChkLanCHS, "ibarChkLanCHS");
            this.ibarChkLanCHS.Id = 88;
            this.ibarChkLanCHS.Name = "ibarChkLanCHS";
            // 
            // ibarChkLanUS
            // 
            this.ibarChkLanUS.AccessibleDescription = null;
            this.ibarChkLanUS.AccessibleName = null;
            resources.ApplyResources(this.ibarChkLanUS, "ibarChkLanUS");
            this.ibarChkLanUS.Id = 89;
            this.ibarChkLanUS.Name = "ibarChkLanUS";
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
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // Form1
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = null;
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
        #region 右键菜单menu

        private void treeList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (_popMenuList==null)
            {
                _popMenuList = new PopupMenu[]{null,pmAtMsgRoot,pmAtValueTypeRoot,pmAtMsg,pmAtSingle,pmAtValueType};
            }
            NodeType type = GetNodeType();
            if (type == NodeType.NODE_NONE)
            {
                return;
            }
            if ((int)type < _popMenuList.Length && (int)type >= 0)
            {
                System.Drawing.Point menuLocation = treeList.PointToScreen(e.Point);
                _popMenuList[(int)type].ShowPopup(menuLocation);
            }
        }

        private void pmAtMsg_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TreeListNode selNode = treeList.Selection[0];
            if (selNode != null)
            {
                CANMessage canMessage = selNode.GetValue(1) as CANMessage;
                if (canMessage != null)
                {
                    menuNewSingleInMsg.Enabled = canMessage.Datalen > 0;
                }
            }
        }
        #endregion
        //增加节点相关
        #region 添加设置
        //获取报文节点名称
        private string GetMsgName(TreeListNode node)
        {
            if (node.Level != 0)              //报文都为一级节点，可检测数据.
            {
                return "";
            }

            return GetNewName("New_Message_", ref _msgIndex, node);
        }
        //获取字段节点名称
        public string GetSingleName(TreeListNode node)
        {
            if (node.Level != 1)              //报文都为一级节点，可检测数据.
            {
                return "";
            }

            return GetNewName("New_Single_", ref _singleIndex, node);
        }
        //获取数据类名称
        private string GetValueTypeName(TreeListNode node)
        {
            if (node.Level != 0)              //数据类型都为一级节点，可检测数据.
            {
                return "";
            }
            return GetNewName("New_Status_", ref _valueTypeIndex, node);
        }

        //获取新的节点名称
        private string GetNewName(string name, ref int index, TreeListNode parentNode)
        {
            string ret = "";
            bool nameExit = false;
            do
            {
                nameExit = false;
                ret = name + index;
                foreach (TreeListNode item in parentNode.Nodes)
                {
                    if (item.GetDisplayText(0).Equals(ret))
                    {
                        nameExit = true;
                        index++;
                        break;
                    }

                }
            } while (nameExit);

            return ret;
        }

        //增加报文节点
        public void AddMessage()
        {
            TreeListNode selNode = treeList.Selection[0];
            if (selNode.Level == 1)         //添加到当前父节点下面的一个节点.
            {
                selNode = selNode.ParentNode;
            }
            AddMessage(selNode);
        }
        private void AddMessage(TreeListNode node)
        {
            string name = GetMsgName(node);
            if (name.Length == 0)
            {
                return;
            }
            CANMessage canMessage = new CANMessage(name);
            TreeListNode newNode = treeList.AppendNode(new object[] { name, canMessage }, node);
            newNode.ImageIndex = 0;
            newNode.SelectImageIndex = 0;
            newNode.StateImageIndex = 0;
            treeList.ExpandAll();

            SelectNode(newNode);
        }

        //增加数据类型节点
        public void AddValueType()
        {
            TreeListNode selNode = treeList.Selection[0];
            if (selNode.Level == 1)         //添加到当前父节点下面的一个节点.
            {
                selNode = selNode.ParentNode;
            }
            AddValueType(selNode);
        }

        private void AddValueType(TreeListNode node)
        {
            string name = GetValueTypeName(node);
            if (name.Length == 0)
            {
                return;
            }
            StatuValue statuValue = new StatuValue(name);
            TreeListNode newNode = treeList.AppendNode(new object[] { name, statuValue }, node);
            newNode.ImageIndex = 2;
            newNode.SelectImageIndex = 2;
            newNode.StateImageIndex = 2;
            treeList.ExpandAll();

            SelectNode(newNode);
        }
        #endregion

        //字段树列表数据
        #region 单字段相关
        //获取数据类型列表
        public void GetValueTypeList(ref System.Collections.ArrayList valueTypeList)
        { 
            valueTypeList.Clear();
            foreach (TreeListNode node in treeList.Nodes[1].Nodes)
            {
                valueTypeList.Add(node.GetValue(1));
            }
        }
        //查找对应的状态值列表
        public StatuValue FindStauValue(string name)
        {
            StatuValue ret = null;
            foreach (TreeListNode item in treeList.Nodes[1].Nodes)
            {
                if (item.GetDisplayText(0) == name)
                {
                    ret = item.GetValue(1) as StatuValue;
                    break;
                }
            }
            return ret;
        }

        //增加CAN单字段
        private void AddSingle()
        {
            TreeListNode selNode = treeList.Selection[0];
            if (selNode.Level == 2)         //添加到当前父节点下面的一个节点.
            {
                selNode =selNode.ParentNode;
            }
            AddSingle(selNode);
        }
        private void AddSingle(TreeListNode node)
        {
            string name = GetSingleName(node);
            if (name.Length == 0)
            {
                return;
            }

            CANMessage canMessage = node.GetValue(1) as CANMessage;//获取数据长度
            if (canMessage == null||canMessage.Datalen==0)
            {
                return;
            }
            CANSingle canSingle = new CANSingle(name);
            canMessage.SingleList.Add(canSingle);

            TreeListNode newNode = treeList.AppendNode(new object[] { name, canSingle }, node);

            newNode.ImageIndex = 1;
            newNode.SelectImageIndex = 1;
            newNode.StateImageIndex = 1;
            treeList.ExpandAll();

            SelectNode(newNode);
        }

        private void DeleteSingle()
        { 
            TreeListNode selNode = treeList.Selection[0];
            CANMessage canMessage = selNode.ParentNode.GetValue(1) as CANMessage;
            if (canMessage == null)
            {
                return;
            }
            CANSingle canSingle = selNode.GetValue(1) as CANSingle;
            canMessage.SingleList.Remove(canSingle);
            treeList.DeleteNode(selNode);
        }
        #endregion

        //相关文件操作功能
        #region 文件操作

        //保存到文件
        private bool SaveToFile(bool saveAsFile, string strFilePath)
        {
            //如果文件路径无效，则选择保存路径
            if (strFilePath.Length == 0)
            {
                System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();//C#保存文件
                saveFileDialog1.Title = Resource1.str_slectpathtosave;
                //设置文件类型 
                saveFileDialog1.Filter = "CAN Custom Procotol File(*.ccp)|*.ccp";

                saveFileDialog1.InitialDirectory = Environment.CurrentDirectory;
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    strFilePath = saveFileDialog1.FileName;
                    if (!saveAsFile)
                    {
                        _filePath = strFilePath;
                    }
                }
                else
                {
                    return false;
                }
            }
            if (strFilePath.Length != 0)
            {
                SaveToFile(strFilePath);
            }
            return true;
        }
        //保存到文件
        private void SaveToFile(string filePath)
        {
            System.Xml.XmlNode doc = null;
            Utility.CreateXmlNode(ref doc, "Procotol");
            System.Xml.XmlElement msgListNode=doc.OwnerDocument.CreateElement("MessageList");
            doc.AppendChild(msgListNode);
            //1， 报文
            foreach (TreeListNode node in treeList.Nodes[0].Nodes)//所有报文
            {
                CANMessage canMessage = node.GetValue(1) as CANMessage;
                if (canMessage != null)
                {
                    canMessage.GetXml(msgListNode);
                }
            }
            //2， 数据类型
           System.Xml.XmlElement valueTypeListNode=doc.OwnerDocument.CreateElement("ValueTypeList");
            doc.AppendChild(valueTypeListNode);
            foreach (TreeListNode node in treeList.Nodes[1].Nodes)//所有数据类型
            {
                StatuValue statuValue = node.GetValue(1) as StatuValue;
                if (statuValue != null)
                {
                    statuValue.GetXml(valueTypeListNode);
                }

            }
            doc.OwnerDocument.Save(filePath);
        }
        //打开文件
        private bool OpenFile()
        {

            bool ret = false;
            string strFilePath = "";

            try
            {
                System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
                openFileDialog.Title =Resource1.str_selectpathtoopen;
                openFileDialog.Filter = "CAN Custom Procotol File(*.ccp)|*.ccp";
                openFileDialog.InitialDirectory = Environment.CurrentDirectory;
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    strFilePath = openFileDialog.FileName;
                    if (strFilePath != _filePath)
                    {
                        ret = OpenFile(strFilePath, false);
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(Resource1.str_openfileerror, ex.Message);
                ret = false;
            }

            return ret;
        }

        private bool OpenFile(string filePath,bool StartUpRunning)
        {
            if (!TryToSaveFile())
            {
                return false;
            }
            _filePath = filePath;
            ResetTreeList();

            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filePath);

                System.Xml.XmlNode root = doc.SelectSingleNode("Procotol");
                if (root == null)
                {
                    return false;
                }
                TreeListNode tmpNode = null;
                //1 数据类型信息
                System.Xml.XmlNode valueTypeNode = root.SelectSingleNode("ValueTypeList");
                if (valueTypeNode != null)
                {
                    foreach(System.Xml.XmlNode childNodee in valueTypeNode.ChildNodes)
                    {
                        StatuValue statuValue = new StatuValue("");
                        statuValue.SetXml(childNodee);
                        tmpNode = treeList.AppendNode(new object[] { statuValue.Name, statuValue }, treeList.Nodes[1]);
                        if (tmpNode != null)
                        {
                            tmpNode.ImageIndex = 2;
                            tmpNode.SelectImageIndex = 2;
                        }
                    }
                }
                System.Xml.XmlNode msgNode = root.SelectSingleNode("MessageList");
                if (msgNode != null)
                {
                    foreach (System.Xml.XmlNode msgChild in msgNode.ChildNodes)
                    {
                        CANMessage canMessage = new CANMessage("");
                        canMessage.SetXml(msgChild);
                        TreeListNode msgTmpNode = treeList.AppendNode(new object[] { canMessage.Name, canMessage }, treeList.Nodes[0]);
                        msgTmpNode.ImageIndex = 0;
                        msgTmpNode.SelectImageIndex = 0;

                        foreach (CANSingle canSingle in canMessage.SingleList)
                        {
                            tmpNode = treeList.AppendNode(new object[] { canSingle.Name, canSingle }, msgTmpNode);
                            if (tmpNode != null)
                            {
                                tmpNode.ImageIndex = 1;
                                tmpNode.SelectImageIndex = 1;
                            }
                        }
                    }
                }
                treeList.ExpandAll();
            }
            catch (System.Exception)
            {
                string tipInform=Resource1.str_cannotopenfilely;
                tipInform=tipInform+filePath+Resource1.str_ryerrorfmtordamage;
                MessageBox.Show(tipInform, Resource1.str_errorinformation, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (StartUpRunning)
                {
                    SetSavePos();
                    this.Close();
                }
                else
                {
                    _filePath = "";
                    ResetTreeList();
                }
            }
            return true;
        }
        #endregion

        //剪切/复制/粘贴/删除功能
        #region 剪切/复制/粘贴/删除

        //复制
        private void CopyMessage(TreeListNode node)
        {
            CANMessage canMessage = node.GetValue(1) as CANMessage;
            if (canMessage == null)
            {
                return;
            }
            string xmlValue = canMessage.GetXml(null);
            CutPastePanel.Wirte(xmlValue, DataType.DATA_MESSAGE);
        }
        //复制所有报文
        private void CopyAllMessage()
        {
            System.Xml.XmlNode doc = null;
            Utility.CreateXmlNode(ref doc);
            foreach (TreeListNode node in treeList.Nodes[0].Nodes)//所有报文
            {
                CANMessage canMessage = node.GetValue(1) as CANMessage;
                if (canMessage == null)
                {
                    return;
                }
                canMessage.GetXml(doc);
            }
            string xmlValue = doc.OuterXml;
            if (xmlValue.Length != 0)
            {
                CutPastePanel.Wirte(xmlValue, DataType.DATA_MESSAGE);
            }
        }

        //复制单字段
        private void CopySingle(TreeListNode node)
        {
            CANSingle canSingle = node.GetValue(1) as CANSingle;
            if (canSingle == null)
            {
                return;
            }
            string xmlValue = canSingle.GetXml(null);
            CutPastePanel.Wirte(xmlValue, DataType.DATA_SINGLE);
        }

        //复制数据类型
        private void CopyValueType(TreeListNode node)
        {
            StatuValue statuValue = node.GetValue(1) as StatuValue;
            if (statuValue == null)
            {
                return;
            }
            string xmlValue = statuValue.GetXml(null);
            CutPastePanel.Wirte(xmlValue, DataType.DATA_VALUETYPE);
        }
        //复制所有数据类型
        private void CopyAllValueType()
        {
            System.Xml.XmlNode doc = null;
            Utility.CreateXmlNode(ref doc);
            foreach (TreeListNode node in treeList.Nodes[1].Nodes)//所有报文
            {
                StatuValue statuValue = node.GetValue(1) as StatuValue;
                if (statuValue == null)
                {
                    return;
                }
                statuValue.GetXml(doc);
            }
            string xmlValue = doc.OuterXml;
            if (xmlValue.Length != 0)
            {
                CutPastePanel.Wirte(xmlValue, DataType.DATA_VALUETYPE);
            }
        }
        //复制选中对象(报文、字段、数据类型）
        private void CopyObject()
        {
            TreeListNode selNode = treeList.Selection[0];

            if (selNode.Level == 2) //字段
            {
                CopySingle(selNode);

            }
            else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[0])//报文
            {
                CopyMessage(selNode);
            }
            else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[1])//数据类型
            {
                CopyValueType(selNode);
            }
            else if(selNode.Level==0&&selNode==treeList.Nodes[0])//报文节点
            {

                CopyAllMessage();
            }
            else if (selNode.Level == 0 && selNode == treeList.Nodes[1])//数据类型节点
            {

                CopyAllValueType();
            }
        }
        //剪切选中项
        private void CutObject()
        {
            TreeListNode selNode = treeList.Selection[0];

            if (selNode.Level == 2) //字段
            {
                CopySingle(selNode);
                DeleteSingle();
            }
            else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[0])//报文
            {
                CopyMessage(selNode);
                treeList.DeleteSelectedNodes();
            }
            else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[1])//数据类型
            {
                CopyValueType(selNode);
                treeList.DeleteSelectedNodes();
            }
        }

        public void CopyMessageInList(TreeList msgListCtrl,int objColumnID)
        {
            System.Xml.XmlNode doc = null;
            Utility.CreateXmlNode(ref doc);
            foreach (TreeListNode node in msgListCtrl.Selection)//所有报文
            {
                CANMessage canMessage = node.GetValue(objColumnID) as CANMessage;
                if (canMessage == null)
                {
                    return;
                }
                canMessage.GetXml(doc);
            }
            string xmlValue = doc.OuterXml;
            if (xmlValue.Length != 0)
            {
                CutPastePanel.Wirte(xmlValue, DataType.DATA_MESSAGE);
            }
        }

        public void CopySingleInList(TreeList singleListCtrl, int objColumnID)
        {
            System.Xml.XmlNode doc = null;
            Utility.CreateXmlNode(ref doc);
            foreach (TreeListNode node in singleListCtrl.Selection)//所有单字段
            {
                CANSingle canSingle = node.GetValue(objColumnID) as CANSingle;
                if (canSingle == null)
                {
                    return;
                }
                canSingle.GetXml(doc);
            }
            string xmlValue = doc.OuterXml;
            if (xmlValue.Length != 0)
            {
                CutPastePanel.Wirte(xmlValue, DataType.DATA_SINGLE);
            }
        }

        public void CopyValueTypeInList(TreeList valueTypeListCtrl, int objColumnID)
        {
            System.Xml.XmlNode doc = null;
            Utility.CreateXmlNode(ref doc);
            foreach (TreeListNode node in valueTypeListCtrl.Selection)//所有报文
            {
                StatuValue valueType = node.GetValue(objColumnID) as StatuValue;//数据类型
                if (valueType == null)
                {
                    return;
                }
                valueType.GetXml(doc);
            }
            string xmlValue = doc.OuterXml;
            if (xmlValue.Length != 0)
            {
                CutPastePanel.Wirte(xmlValue, DataType.DATA_VALUETYPE);
            }
        }

        public void CopyStateInList(TreeList statTreeList, int objColumnID)
        {
            System.Xml.XmlNode doc = null;
            Utility.CreateXmlNode(ref doc);
            TreeListNode selNode=treeList.Selection[0];
            StatuValue statuValue = selNode.GetValue(1) as StatuValue;
            foreach (TreeListNode node in statTreeList.Selection)//所有状态值
            {
                uint key=Convert.ToUInt32(node.GetValue(objColumnID));
                statuValue.GetStatueXml(key,doc);
            }
            string xmlValue = doc.OuterXml;
            if (xmlValue.Length != 0)
            {
                CutPastePanel.Wirte(xmlValue, DataType.DATA_STAT);
            }

        }
        public void CopyFlagSugInList(TreeList singleListCtrl, int objColumnID)
        {
            System.Xml.XmlNode doc = null;
            Utility.CreateXmlNode(ref doc);
            foreach (TreeListNode node in singleListCtrl.Selection)//所有单字段
            {
                FlagSugment flagSug = node.GetValue(objColumnID) as FlagSugment;
                if (flagSug == null)
                {
                    return;
                }
                flagSug.GetXml(doc);
            }
            string xmlValue = doc.OuterXml;
            if (xmlValue.Length != 0)
            {
                CutPastePanel.Wirte(xmlValue, DataType.DATA_FLAG);
            }
        }
        //粘贴根据选择节点和剪切板的数据类型判断
        private void PasteObject()
        {
            TreeListNode selNode = treeList.Selection[0];
            if (selNode.Level == 2 && PanelDataType == DataType.DATA_SINGLE)
            {
                PasteSingle(selNode.ParentNode);
            }
            else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[0]
                && PanelDataType == DataType.DATA_SINGLE)//报文节点增加字段
            {
                PasteSingle(selNode);
            }
            else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[0]
                && PanelDataType == DataType.DATA_MESSAGE)//报文节点
            {
                PasteMessage(selNode.ParentNode);
            }
            else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[0]
                && PanelDataType == DataType.DATA_FLAG)//框架内容
            {
                PasteFlagSugment(selNode);
                if (tabCtrl.SelectedTabPage == tabPageTwo)
                {
                    _msgFlagForm.UpdateTreeList();
                }
            }
            else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[1]
                && PanelDataType == DataType.DATA_VALUETYPE)//数据类型节点
            {
                PasteValueType(selNode.ParentNode);
            }
            else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[1]
                && PanelDataType == DataType.DATA_STAT)//数据类型节点状态值
            {
                PasteStatu(selNode);
                if (tabCtrl.SelectedTabPage == tabPageFour)
                {
                    _typeListForm.UpdateList();
                }
            }
            else if (selNode.Level == 0 && selNode == treeList.Nodes[0]
            && PanelDataType == DataType.DATA_MESSAGE)//报文节点
            {
                PasteMessage(treeList.Nodes[0]);
                _listForm.UpdateList();
            }
            else if (selNode.Level == 0 && selNode == treeList.Nodes[1]
                && PanelDataType == DataType.DATA_VALUETYPE)//数据类型节点
            {
                PasteValueType(treeList.Nodes[1]);
                _dataTypeListForm.UpdateList();
            }
        }
        //粘贴单字段
        public bool PasteSingle(TreeListNode msgNode)
        {
            if (msgNode == null)
            {
                return false;
            }
            string xmlValue;
            DataType dataType = DataType.DATA_NONE;
            bool readRet=CutPastePanel.Read(out xmlValue, ref dataType);
            if (!readRet || dataType != DataType.DATA_SINGLE)
            {
                return false;
            }

            CANMessage parentMsg = msgNode.GetValue(1) as CANMessage;
            if (parentMsg != null)
            {
                System.Collections.ArrayList canSingles = new System.Collections.ArrayList();
                SetXml(DataType.DATA_SINGLE, xmlValue, ref canSingles);
                foreach(CANSingle candSingle in canSingles)
                {
                    candSingle.Name=GetCopyName(candSingle.Name,msgNode);
                    parentMsg.SingleList.Add(candSingle);

                    TreeListNode newNode = treeList.AppendNode(new object[] { candSingle.Name, candSingle }, msgNode);
                    newNode.ImageIndex = 1;
                    newNode.SelectImageIndex = 1;
                    newNode.StateImageIndex = 1;
                 }
            }
            msgNode.ExpandAll();
            return true;
        }
        //粘贴报文
        public bool PasteMessage(TreeListNode msgRootNode)
        {
            
            if (msgRootNode==null)
            {
                return false;
            }
            string xmlValue;
            DataType dataType = DataType.DATA_NONE;
            bool readRet = CutPastePanel.Read(out xmlValue, ref dataType);
            if (!readRet || dataType != DataType.DATA_MESSAGE)
            {
                return false;
            }
            System.Collections.ArrayList canMessages = new System.Collections.ArrayList();
            SetXml(DataType.DATA_MESSAGE, xmlValue, ref canMessages);
            foreach (CANMessage canMessage in canMessages)
            {
                canMessage.Name = GetCopyName(canMessage.Name, msgRootNode);//节点名称代码
                TreeListNode msgTmpNode = treeList.AppendNode(new object[] { canMessage.Name, canMessage }, msgRootNode);
                foreach (CANSingle canSingle in canMessage.SingleList)
                {
                    TreeListNode tmpNode = treeList.AppendNode(new object[] { canSingle.Name, canSingle }, msgTmpNode);
                    tmpNode.ImageIndex = 1;
                    tmpNode.SelectImageIndex = 1;
                    tmpNode.StateImageIndex = 1;
                }
                msgTmpNode.ExpandAll();//改变可视化树
            }
            return true;
        }

        //粘贴框架数据
        public bool PasteFlagSugment(TreeListNode msgNode)
        {
            if (msgNode == null)
            {
                return false;
            }
            string xmlValue;
            DataType dataType = DataType.DATA_NONE;
            bool readRet = CutPastePanel.Read(out xmlValue, ref dataType);
            if (!readRet || dataType != DataType.DATA_FLAG)
            {
                return false;
            }
            CANMessage msg = msgNode.GetValue(1) as CANMessage;
            if (msg != null)
            {
                System.Collections.ArrayList flagSugs = new System.Collections.ArrayList();
                SetXml(DataType.DATA_FLAG, xmlValue, ref flagSugs);
                foreach (FlagSugment flag in flagSugs)
                {
                    flag.Name = msg.GetCopyFlagName(flag.Name);
                    msg.FlagSugList.Add(flag);
                }
            }
            return true;
        }

        //粘贴数据类型
        public bool PasteValueType(TreeListNode statRootNode)
        {
            if (statRootNode == null)
            {
                return false;
            }
            string xmlValue;
            DataType dataType = DataType.DATA_NONE;
            bool readRet = CutPastePanel.Read(out xmlValue, ref dataType);
            if (!readRet || dataType != DataType.DATA_VALUETYPE)
            {
                return false;
            }

            System.Collections.ArrayList statuValues=new System.Collections.ArrayList();
            SetXml(DataType.DATA_VALUETYPE, xmlValue, ref statuValues);

            foreach(StatuValue statuValue in statuValues)
            {
                statuValue.Name = GetCopyName(statuValue.Name, statRootNode);//节点名称
                TreeListNode msgTmpNode = treeList.AppendNode(new object[] { statuValue.Name, statuValue }, statRootNode);
                msgTmpNode.ImageIndex = 2;
                msgTmpNode.SelectImageIndex = 2;
                msgTmpNode.StateImageIndex = 2;
            }
            return true;
        }
        //粘贴状态值
        public bool PasteStatu(TreeListNode valueTypeNode)
        {
            if (valueTypeNode == null)
            {
                return false;
            }
            string xmlValue;
            DataType dataType = DataType.DATA_NONE;
            bool readRet = CutPastePanel.Read(out xmlValue, ref dataType);
            if (!readRet || dataType != DataType.DATA_STAT)
            {
                return false;
            }

            StatuValue statuValue = valueTypeNode.GetValue(1) as StatuValue;
            if (statuValue != null)
            {
                System.Collections.ArrayList statuValues = new System.Collections.ArrayList();
                SetXml(DataType.DATA_STAT, xmlValue, ref statuValues);
                foreach (StatuValue valueType in statuValues)
                {
                    foreach (System.Collections.DictionaryEntry kvPair in valueType.ValueList)
                    {
                        uint key = statuValue.GetCopyKey(Convert.ToUInt32(kvPair.Key));
                        statuValue.ValueList.Add(key,kvPair.Value.ToString());
                    }
                }
            }
            return true;
        }

        private void SetXml(DataType dataType, string xml, ref System.Collections.ArrayList objList)
        {
            string[] xmlNodeName = new string[]{
                 "None",
                 "Message",
                 "Single",
                 "FlagSugment",
                 "ValueType",
                 "KVPair"
              };

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            System.Xml.XmlNode root = doc.SelectSingleNode("TempNode");
            if (root == null)
            {
                return;
            }
            StatuValue statPairs = new StatuValue("");
            System.Xml.XmlNodeList copyXmlNodes=root.SelectNodes(xmlNodeName[(int)dataType]);
             foreach(System.Xml.XmlNode childNode in copyXmlNodes)
             {
                switch(dataType)
                {
                    case DataType.DATA_MESSAGE:
                            {
                                CANMessage canMessage = new CANMessage("");
                                canMessage.SetXml(childNode);
                                objList.Add(canMessage);
                                break;
                            }
                    case DataType.DATA_SINGLE:
                            {
                                CANSingle candSingle = new CANSingle("");
                                candSingle.SetXml(childNode);
                                objList.Add(candSingle);
                                break;
                             }
                    case DataType.DATA_FLAG:
                             {
                                 FlagSugment flagSug = new FlagSugment();
                                 flagSug.SetXml(childNode);
                                 objList.Add(flagSug);
                                 break;
                             }
                    case DataType.DATA_VALUETYPE:
                             {
                                  StatuValue statuValue = new StatuValue("");
                                  statuValue.SetXml(childNode);
                                  objList.Add(statuValue);
                                  break;
                             }
                    case DataType.DATA_STAT:
                             {
                                   statPairs.SetStatueXml(childNode);
                                   break;
                             }
                }
             }
             if (dataType == DataType.DATA_STAT)
             {
                 objList.Add(statPairs);
             }
        }
        //是否可以剪切/复制/删除/粘贴
        private bool CanCopy()
        {
            if (CanDelete())
            { 
                return true; 
            }
            
            if (treeList.Focused)
            {
                TreeListNode selNode = treeList.Selection[0];
                if (selNode.Level == 0&&selNode.Nodes.Count>0)//对于根节点，只有往下有节点可以复制
                {
                    return true;
                }
            }

            return false;
        }

        private bool CanCut()
        {
            return CanDelete();
        }

        private bool CanDelete()
        {
            bool ret = false;
            if (treeList.Focused)
            {
                TreeListNode selNode = treeList.Selection[0];
                if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[0])
                {
                    ret = true;
                }
                else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[1])
                {
                    ret = true;
                }
                else if (selNode.Level == 2)                            //可以删除
                {
                    ret = true;
                }
            }

            else if (_listForm.MsgListFouced()) 
            {
                ret = true;
            }

            return ret;
        }
        //删除
        private void DeleteItems()
        {
            if (treeList.Focused)
            {
                TreeListNode selNode = treeList.Selection[0];
                if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[0])
                {
                    treeList.DeleteSelectedNodes();
                }
                else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[1])
                {
                    treeList.DeleteSelectedNodes();
                }
                else if (selNode.Level == 2)                            //可以删除 
                {
                    DeleteSingle();
                }
            }
            else if (_listForm.MsgListFouced())
            {
                _listForm.DeleteMessage();
            }
            else if (_dataTypeListForm.ValueTypeListFouced())
            {
                _dataTypeListForm.DeleteValueType();
            }
        }
        //剪切
        private void CutItems()
        {
            if (treeList.Focused)
            {
                TreeListNode selNode = treeList.Selection[0];
                if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[0])
                {
                    CutObject();
                }
                else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[1])
                {
                    CutObject();
                }
                else if (selNode.Level == 2)                            //可以剪切/复制/粘贴-粘贴在某个父节点之上 
                {
                    CutObject();
                }
            }
            else if (_listForm.MsgListFouced())
            {
                _listForm.CopyMessage();
                _listForm.DeleteMessage();
            }
            else if (_dataTypeListForm.ValueTypeListFouced())
            {
                _dataTypeListForm.CopyValueType();
                _dataTypeListForm.DeleteValueType();
            }
        }
        //复制
        private void CopyItems()
        {
            if (treeList.Focused)
            {
                TreeListNode selNode = treeList.Selection[0];
                if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[0])
                {
                    CopyMessage(selNode);
                }
                else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[1])
                {
                    CopyValueType(selNode);
                }
                else if (selNode.Level == 2)                            //可以剪切/复制/粘贴-粘贴在某个父节点之上 
                {
                    CopySingle(selNode);
                }
            }
            else if (_listForm.MsgListFouced())
            {
                _listForm.CopyMessage();
            }
            else if (_dataTypeListForm.ValueTypeListFouced())
            {
                _dataTypeListForm.CopyValueType();
            }
        }
        //判断工具栏粘贴是否可用
        private bool CANPaste()
        {
            bool ret=false;
            if (treeList.Focused)
            {
                TreeListNode selNode = treeList.Selection[0];
                if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[0])
                {
                    ret = (PanelDataType == DataType.DATA_MESSAGE || PanelDataType == DataType.DATA_SINGLE|| PanelDataType == DataType.DATA_FLAG);
                }
                else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[1])
                {
                    ret = (PanelDataType == DataType.DATA_VALUETYPE||PanelDataType==DataType.DATA_STAT);
                }
                else if (selNode.Level == 2)                            //可以剪切/复制/粘贴-粘贴在某个父节点之上 
                {
                    ret = (PanelDataType == DataType.DATA_SINGLE);
                }
                else if (selNode.Level == 0 && selNode == treeList.Nodes[0])
                {
                    ret = (PanelDataType == DataType.DATA_MESSAGE);
                }
                else if (selNode.Level == 0 && selNode == treeList.Nodes[1])
                {
                    ret = (PanelDataType == DataType.DATA_VALUETYPE);
                }
            }else if(_listForm.MsgListFouced())
            {
                ret = (PanelDataType == DataType.DATA_MESSAGE);
            }
            return ret;
        }

        private void PasteItems()
        {
            if (treeList.Focused)
            {
                PasteObject();
            }
            else
            {
                if (_listForm.MsgListFouced())
                {
                    _listForm.PasteMessage();
                }
                else if (_dataTypeListForm.ValueTypeListFouced())
                {
                    _dataTypeListForm.PasteValueType();
                }
            }
        }


        //更新可视化表格
        #region 可视化表格
        //获取当前选中的节点类型,主要用于显示相应的页面.而同级节点(报文节点）操作相同.
        private NodeType GetNodeType()
        {
            if (treeList.Selection.Count == 0)
            {
                return  NodeType.NODE_NONE;
            }
            TreeListNode node = treeList.Selection[0];
            if(node.Level==0)
            {
                if (node.GetDisplayText(0) == Resource1.str_message)
                {
                    return NodeType.NODE_ROOT_MESSAGE;
                }
                else if(node.GetDisplayText(0) == Resource1.str_statusvalue) //数据类型
                {
                    return NodeType.NODE_ROOT_VALUETYPE;
                }
                else
                {
                    return NodeType.NODE_ROOT_MERGRE;
                }
            }
            if (node.Level == 1)
            {
                if (node.ParentNode.GetDisplayText(0) == Resource1.str_message)
                {
                    return NodeType.NODE_MESSAGE;
                }
                else if (node.ParentNode.GetDisplayText(0) == Resource1.str_statusvalue) //数据类型
                {
                    return NodeType.NODE_VALUETYPE;
                }
                else
                {
                    return NodeType.NODE_MESSAGE;
                }
            }
            else if (node.Level == 2)
            {
                return NodeType.NODE_SINGLE;
            }

            return NodeType.NODE_NONE;
        }

        //根据当前选中节点,更新可视化表格
        private void UpdtaeTable()
        {
            NodeType type = GetNodeType();
            if (type != NodeType.NODE_NONE && treeList.Selection[0] == _selectNode)
            {
                return;
            }
            _selectNode = treeList.Selection[0];
            tabCtrl.SelectedTabPageIndex = 0;
            switch (type)
            {

                case NodeType.NODE_ROOT_MESSAGE:
                    {
                        ShowMessageRootNodeTab();
                        break;
                    }

                case NodeType.NODE_ROOT_VALUETYPE:
                    {
                        ShowDataTypeRootNodeTab();
                        break;
                    }
                case NodeType.NODE_MESSAGE:
                    {
                        ShowMessageNodeTab();
                        break;
                    }
                case NodeType.NODE_SINGLE:
                    {
                       ShowSingleNodeTab();
                       break;
                    }
                case NodeType.NODE_VALUETYPE:
                    {
                        ShowDataTypeNodeTab();
                        break;
                    }
                case NodeType.NODE_ROOT_MERGRE:
                    {
                        ShowMulFrameMergreRootForm();
                        break;
                    }
                case NodeType.NODE_MERGRE:
                    {
                        ShowMulFrameMergreForm();
                        break;
                    }
            }
        }


        //显示报文根节点的相应tab
        private void ShowMessageRootNodeTab()
        {
            if (_listForm == null)
            {
                _listForm = new ListForm(this);
                _listForm.TopLevel = false;
            }
            tabCtrl.ShowTabHeader =DefaultBoolean.False;

            tabPageOne.Controls.Clear();
            _listForm.Parent = tabPageOne;
            _listForm.Dock = DockStyle.Fill;
            _listForm.Hide();
            _listForm.Show();
        }
        //显示报文节点的相应tab
        private void ShowMessageNodeTab()
        {
            if (_baseInfoFrom == null)
            {
                _baseInfoFrom = new BaseInfoForm(this);
                _baseInfoFrom.TopLevel = false;

                _msgFlagForm = new MsgFlagForm(this);
                _msgFlagForm.TopLevel = false;

                _msgSingleForm = new MsgSingleForm(this);
                _msgSingleForm.TopLevel = false;
            }
            tabCtrl.ShowTabHeader =DefaultBoolean.True;
            tabPageTwo.PageVisible = true;
            tabPageThree.PageVisible = true;
            tabPageFour.PageVisible = false;

            tabPageOne.Controls.Clear();
            _baseInfoFrom.Parent = tabPageOne;
            _baseInfoFrom.Dock = DockStyle.Fill;
            _baseInfoFrom.Hide();
            _baseInfoFrom.Show();

            tabPageTwo.Controls.Clear();
            _msgFlagForm.Parent = tabPageTwo;
            _msgFlagForm.Dock = DockStyle.Fill;
            _msgFlagForm.Show();

            tabPageThree.Controls.Clear();
            _msgSingleForm.Parent = tabPageThree;
            _msgSingleForm.Dock = DockStyle.Fill;
            _msgSingleForm.Show();
            tabCtrl.SelectedTabPage = tabPageOne;
        }
        //显示单字段的相应tab页面
        private void ShowSingleNodeTab()
        {
            if (_singleForm == null)
            {
                _singleForm = new SingleForm(this);
                _singleForm.TopLevel = false;
            }
            tabCtrl.ShowTabHeader = DefaultBoolean.False;

            tabPageOne.Controls.Clear();
            _singleForm.Parent =tabPageOne;
            _singleForm.Dock = DockStyle.Fill;
            _singleForm.Hide();
            _singleForm.Show();
        }
        //显示数据类型根节点的相应tab
        private void ShowDataTypeRootNodeTab()
        {
            if (_dataTypeListForm == null)
            {
                _dataTypeListForm = new DataTypeListForm(this);
                _dataTypeListForm.TopLevel = false;
            }
            tabCtrl.ShowTabHeader =DefaultBoolean.False;

            tabPageOne.Controls.Clear();
            _dataTypeListForm.Parent = tabPageOne;
            _dataTypeListForm.Dock = DockStyle.Fill;
            _dataTypeListForm.Hide();
            _dataTypeListForm.Show();
        }
        //显示数据类型节点的相应tab
        private void ShowDataTypeNodeTab()
        {
            if (_valueTypeForm == null)
            {
                _valueTypeForm = new ValueTypeForm(this);
                _valueTypeForm.TopLevel = false;

                _typeListForm = new TypeList(this);
                _typeListForm.TopLevel = false;
            }
            tabCtrl.ShowTabHeader = DefaultBoolean.True;
            tabPageTwo.PageVisible = false;
            tabPageThree.PageVisible = false;
            tabPageFour.PageVisible = true;

            tabPageOne.Controls.Clear();
            _valueTypeForm.Parent = tabPageOne;
            _valueTypeForm.Dock = DockStyle.Fill;
            _valueTypeForm.Hide();
            _valueTypeForm.Show();

            tabPageFour.Controls.Clear();
            _typeListForm.Parent = tabPageFour;
            _typeListForm.Dock = DockStyle.Fill;
            _typeListForm.Show();
            
        }


        //显示多帧合并根节点
        private void ShowMulFrameMergreRootForm()
        {
            if(_mergreList==null)
            {
                _mergreList=new FrameMegreList(this);
                _mergreList.TopLevel = false;
            }

            tabCtrl.ShowTabHeader = DefaultBoolean.False;
            tabPageOne.Controls.Clear();
            _mergreList.Parent = tabPageOne;
            _mergreList.Dock = DockStyle.Fill;
            _mergreList.Show();
        }
        //显示多帧合并节点
        private void ShowMulFrameMergreForm()
        {
            if (_mergreForm == null)
            {
                _mergreForm = new MulFrameMergeForm(this);
                _mergreForm.TopLevel = false;
            }
            tabCtrl.ShowTabHeader = DefaultBoolean.False;
            tabPageOne.Controls.Clear();
            _mergreForm.Parent = tabPageOne;
            _mergreForm.Dock = DockStyle.Fill;
            _mergreForm.Show();
        }
        #endregion

       #region 更新节点
        //获取当前选中的节点
        public TreeListNode GetSelectNode()
        {
            if (treeList.Selection.Count != 0)
            {
                return treeList.Selection[0];
            }
            return null;
        }
        //更新树节点
        public void UpdateTreeNode(NodeType type, object obj, bool onlyNameChanged)
        {
            TreeListNode node = null;
            string name = "";
            switch (type)
            {
                case NodeType.NODE_MESSAGE:
                    node = FindNode(treeList.Nodes[0], obj, true);
                    name = ((CANMessage)obj).Name;
                    break;
                case NodeType.NODE_SINGLE:
                    node = FindNode(treeList.Nodes[0], obj, false);
                    name = ((CANSingle)obj).Name;
                    break;
                case NodeType.NODE_VALUETYPE:
                    node = FindNode(treeList.Nodes[1], obj, true);
                    name = ((StatuValue)obj).Name;
                    break;
            }
            //只更新节点名称，可以在属性页面同时更新.
            if (node != null)
            {
                if (onlyNameChanged)
                {
                    node.SetValue(0, name);
                    return;
                }
            }

            //更新结点值，非属性页面更新
            if (type == NodeType.NODE_MESSAGE)              //报文更新子节点的所有字段
            {
                CANMessage canMessage = obj as CANMessage;
                if (canMessage != null)
                {
                    node.SetValue(0, name);

                    treeList.BeginUpdate();
                    node.Nodes.Clear();
                    foreach (CANSingle canSingle in canMessage.SingleList)
                    {
                        TreeListNode tmpNode = treeList.AppendNode(new object[] { canSingle.Name, canSingle }, node);
                        if (tmpNode != null)
                        {
                            tmpNode.ImageIndex = 1;
                            tmpNode.SelectImageIndex = 1;
                        }
                    }
                    treeList.EndUpdate();
                    node.ExpandAll();
                }
            }
        }
        //查找树节点
        private TreeListNode FindNode(TreeListNode parentNode, object obj, bool onlyChildren)
        {
            TreeListNode item = null;
            TreeListNodes subNodes = null;
            if (parentNode == null)
            {
                subNodes = treeList.Nodes;
            }
            else
            {
                subNodes = parentNode.Nodes;
            }
            foreach (TreeListNode node in subNodes)
            {
                if (!onlyChildren)
                {
                    if (node.Nodes.Count > 0)
                    {
                        item = FindNode(node, obj, onlyChildren);
                        if (item != null)
                        {
                            break;
                        }
                    }
                }
                if (node.GetValue(1).Equals(obj))
                {
                    item = node;
                    break;
                }
            }
            return item;
        }
        #endregion
      
       #region 参数合法性验证

        //参数合法性验证
        //名称合法性
        public bool IsAvaliableName(NodeType type, string name, object obj, string title)
        {
            string inform = "";
            if (name.Length == 0)
            {
                inform =title+Resource1.str_cannotnullandagain +title+"!";
                MessageBox.Show(inform, Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (IfNameExist(type, obj, name))
            {
                inform =title +Resource1.str_alreadyexistandagain +title+"!";
                MessageBox.Show(inform, Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (Utility.IfExistUnableChar(name))
            {
                MessageBox.Show(Resource1.str_nameerorandfmt, Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        //判断名称是否存在
        public  bool IfNameExist(NodeType type, object obj, string name)
        {
            bool ret=false;
            switch (type)
            {
                case NodeType.NODE_MESSAGE:
                    {
                        ret = IfNameExist(treeList.Nodes[0], obj, name);
                        break;
                    }
                case NodeType.NODE_SINGLE:
                    {
                        TreeListNode findNode = FindNode(treeList.Nodes[0], obj, false);
                        if (findNode != null&&findNode.ParentNode!=null)
                        {
                            ret = IfNameExist(findNode.ParentNode, obj, name);
                        }
                        break;
                    }
                case NodeType.NODE_VALUETYPE:
                    {
                        ret = IfNameExist(treeList.Nodes[1], obj, name);
                        break;
                    }

            }
            return ret;
        }

        private bool IfNameExist(TreeListNode parentNode, object obj, string name)
        { 
            foreach(TreeListNode node in parentNode.Nodes)
            {
                if (node.GetValue(1).Equals(obj))
                {
                    continue;
                }
                if (node.GetDisplayText(0).Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        //获取粘贴拷贝的名称
        public string GetCopyName(string name,TreeListNode parentNode )
        {
            string retName = name;
            int index = 0;
            while (IfNameExist(parentNode, null, retName))
            {
                retName = name + "_Copy_" + index;
                index++;
            }
            return retName;
        }

        //报文周期验证
        public bool IfAvaliableCycleTime(object cycleTime)
        {
            try
            {
                if (cycleTime != null)
                {
                    int vCycleTime = Convert.ToInt32(cycleTime);
                    if (vCycleTime >= 0)
                    {
                        return true;
                    }
                }
            }
            catch (System.Exception)
            {
 
            }
            return false;
        }
        #endregion

        #region 删除节点
        //供自定义属性对话框调用
        //删除报文\数据类型节点
        public void DeleteNode(NodeType type, System.Collections.ArrayList _objList)
        {
            TreeListNode parentNode = null;
            if (type == NodeType.NODE_MESSAGE)
            {
                parentNode = treeList.Nodes[0];
            }
            else if (type == NodeType.NODE_VALUETYPE)
            {
                parentNode = treeList.Nodes[1];
            }
            else
            {
                return;
            }
            foreach (object obj in _objList)
            {
                TreeListNode node = FindNode(parentNode, obj, false);
                if (node != null)
                {
                    treeList.DeleteNode(node);
                }
            }
        }

        #endregion
        #endregion

        #region 自定义函数
        #region 创建

        #endregion
        #region 文件操作

        //设置保存的位置
        private void SetSavePos()
        {
            Modified = false;
            _initNodeCount = treeList.AllNodesCount;
        }

        //重置树列表
        private void ResetTreeList()
        {
            TreeListNode node = null;
            treeList.ClearNodes();
            node = treeList.AppendNode(new object[] { Resource1.str_message }, null);
            node.SelectImageIndex = 3;
            node.ImageIndex = 3;

            node = treeList.AppendNode(new object[] { Resource1.str_statusvalue }, null);
            node.SelectImageIndex = 3;
            node.ImageIndex = 3;
        }

        //是否需要保存
        private bool TryToSaveFile()
        {
            bool result = true;
            if (Modified)
            {
                string fileName = GetCurrentFileName();
                string saveInform=Resource1.str_filely+fileName+Resource1.str_rychangetosave;
                DialogResult ret = MessageBox.Show(saveInform, Resource1.str_tooltip, 
                                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (ret == DialogResult.Yes)
                {
                    result = SaveToFile(false, _filePath);
                }
                else if (ret == DialogResult.Cancel)
                {
                    result = false;
                }
            }
            return result;
        }
        #endregion

        #region 剪切/复制/粘贴/删除

        #endregion

        #region 帮助功能

        private void iExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 窗体事件
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool ret = true;
            if (Modified)
            {
                ret = false;
                string fileName = GetCurrentFileName();
                string saveInform = Resource1.str_filely + fileName + Resource1.str_rychangetosave;
                DialogResult msgDlgResult = MessageBox.Show(saveInform, Resource1.str_tooltip,
                                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (msgDlgResult == DialogResult.Yes)
                {
                    ret = SaveToFile(false, _filePath);
                }
                else if(msgDlgResult==DialogResult.No)
                {
                    ret = true;
                }
            }

            if (!ret)
            { 
                e.Cancel=true;
            }
        }
        #endregion
        #endregion

        #region 自定义成员
        //正在选中的节点
        TreeListNode _selectNode = null;
        public static CutPanel CutPastePanel = new CutPanel();
        public static DataType PanelDataType = DataType.DATA_NONE;
        public static bool Modified = false;                  //是否需要保存.

        static int _msgIndex = 0;
        static int _singleIndex = 0;
        static int _valueTypeIndex = 0;

        //初始化时候节点的数量
        private int _initNodeCount = 0;
        private PopupMenu[] _popMenuList = null;
        //各区域的窗体
        private ListForm _listForm = null;
        private DataTypeListForm _dataTypeListForm = null;
        private BaseInfoForm _baseInfoFrom = null;
        private MsgFlagForm _msgFlagForm = null;
        private MsgSingleForm _msgSingleForm = null;
        private SingleForm _singleForm = null;
        private TypeList _typeListForm = null;
        private ValueTypeForm _valueTypeForm = null;
        private MulFrameMergeForm _mergreForm = null;
        private FrameMegreList _mergreList = null;

        #endregion
        private int m_lang;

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
        private DevExpress.XtraBars.BarCheckItem ibarChkLanCHS;
        private DevExpress.XtraBars.BarCheckItem ibarChkLanUS;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
    }
}
