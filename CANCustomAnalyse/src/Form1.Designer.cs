using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking.Helpers;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using Common;
namespace CANCustomAnalyse {
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //control
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;

        private DevExpress.XtraBars.BarButtonItem iNew;
        private DevExpress.XtraBars.BarButtonItem iOpen;
        private DevExpress.XtraBars.BarButtonItem iSave;
        private DevExpress.XtraBars.BarButtonItem iSaveAs;
        private DevExpress.XtraBars.BarButtonItem iExit;

        private DevExpress.XtraBars.BarStaticItem siStatus;
        private DevExpress.XtraBars.BarStaticItem siInfo;      
        private DevExpress.XtraBars.BarButtonItem iBoldFontStyle;
        private DevExpress.XtraBars.BarButtonItem iItalicFontStyle;
        private DevExpress.XtraBars.BarButtonItem iUnderlinedFontStyle;
        private DevExpress.XtraBars.BarButtonItem iLeftTextAlign;
        private DevExpress.XtraBars.BarButtonItem iCenterTextAlign;
        private DevExpress.XtraBars.BarButtonItem iRightTextAlign;
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbiSkins;

        private DevExpress.XtraBars.Ribbon.RibbonPage homeRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup fileRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup editRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup scanRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup skinsRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup exitRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenu;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;        
        private DevExpress.Utils.ImageCollection ribbonImageCollection;
        private DevExpress.Utils.ImageCollection ribbonImageCollectionLarge;
        private DevExpress.XtraBars.BarButtonItem iCopy;
        private DevExpress.XtraBars.BarButtonItem iPause;
        private DevExpress.XtraBars.BarButtonItem iDelete;
        private DevExpress.XtraBars.BarButtonItem iGoback;
        private DevExpress.XtraBars.BarButtonItem iRedo;
        private DevExpress.XtraBars.BarEditItem portBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritePort;

        private DevExpress.XtraBars.BarEditItem pwdBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritePassword;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        

        private System.Windows.Forms.Timer timerUpdateEditTB;
        private DevExpress.XtraBars.BarEditItem IpBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbIpAddr;
        private DevExpress.XtraBars.BarButtonItem iConnect;
        private DevExpress.XtraBars.BarButtonItem iShutDown;
        private DevExpress.XtraBars.BarCheckItem toolBoxBarCheck;
        private DevExpress.XtraBars.BarCheckItem nodeTreeCheck;
        private DevExpress.XtraBars.BarCheckItem propertyCheck;
        private DevExpress.XtraBars.BarCheckItem protocolCheck;

        private DevExpress.XtraBars.BarEditItem zoomBarEditItem;        
        private DevExpress.XtraBars.BarStaticItem zoomBarText;      
        private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar zoomTrackBar;

        private DevExpress.XtraBars.BarSubItem menuLayoutitem;

        private DevExpress.XtraBars.BarListItem barListItem1;
        private DevExpress.XtraBars.BarCheckItem menuAutoLayout;
        private DevExpress.XtraBars.BarCheckItem menuAligGird;
        private DevExpress.XtraBars.BarCheckItem menuCustomLayout;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel dockNodeTree;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraBars.Docking.DockPanel panel;
        private DevExpress.XtraBars.Docking.DockPanel dockToolBox;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private System.Windows.Forms.Timer timerGetGaugeData;
        private DevExpress.XtraBars.Ribbon.RibbonPage runRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup serverRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPage viewRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup configRibbonPageGroup;
        private DevExpress.XtraBars.BarButtonItem iCut;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;

        private DevExpress.XtraBars.PopupMenu popupMenuNew;
        private DevExpress.XtraBars.BarButtonItem menuNewItem;
        private DevExpress.XtraBars.BarButtonItem menuNewDataPanel;
        private DevExpress.XtraBars.Docking.DockPanel dockDataList;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private DevExpress.XtraBars.Docking.DockPanel panelDataSource;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
        private DevExpress.XtraBars.Docking.DockPanel panelProperty;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer3;
        private DevExpress.XtraBars.BarButtonItem iWatchMode;
        private DevExpress.XtraBars.BarButtonItem iAnalyseMode;
        private DevExpress.XtraBars.BarButtonItem iZoomInX;
        private DevExpress.XtraBars.BarButtonItem iZoomOutX;
        private DevExpress.XtraBars.BarButtonItem iAutoX;
        private DevExpress.XtraBars.BarButtonItem iZoomInY;
        private DevExpress.XtraBars.BarButtonItem iZoomOutY;
        private DevExpress.XtraBars.BarButtonItem iAutoY;
        private DevExpress.XtraBars.BarButtonItem iAutoTip;
        private DevExpress.XtraBars.BarButtonItem iLineTip;
        private DevExpress.XtraBars.Ribbon.RibbonPage LineribbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup modeRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup zoomRbbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup otherRibbonPageGroup;
        private DevExpress.XtraBars.BarButtonItem iExportBMP;
        private DevExpress.XtraBars.BarButtonItem iClearData;
        private System.Windows.Forms.Timer timerUpdateData;
        private DevExpress.XtraBars.BarEditItem cbxTipType;
        private DevExpress.XtraBars.BarEditItem cbxLineType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbTipType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbLineType;
        private DevExpress.XtraBars.BarEditItem editShowBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riceShowToolBar;

        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.Ribbon.RibbonPage CtrlRibbonPage;
        private DevExpress.XtraBars.BarButtonItem iHelp;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager;
        private TabbedView tabbedView1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitLineMenuTable()
        {
            //初始化组件
            cbxTipType.EditValue = "不显示标签";
            cbxLineType.EditValue = "实线";
            editShowBar.EditValue = false;
            UpdateDataLineToolBar();
        }
        private void iWatchMode_ItemClick(object sender, ItemClickEventArgs e)
        {
            _tbDataPanelObj.OnWatchMode();
        }

        private void iAnalyseMode_ItemClick(object sender, ItemClickEventArgs e)
        {
            _tbDataPanelObj.OnAnalyseMode();
        }

        private void iZoomInX_ItemClick(object sender, ItemClickEventArgs e)
        {
            _tbDataPanelObj.OnZoom(true, true);
        }

        private void iZoomOutX_ItemClick(object sender, ItemClickEventArgs e)
        {
            _tbDataPanelObj.OnZoom(true, false);
        }

        private void iAutoX_ItemClick(object sender, ItemClickEventArgs e)
        {
            _tbDataPanelObj.OnZoomFullScreen(true);
        }

        private void iZoomInY_ItemClick(object sender, ItemClickEventArgs e)
        {
            _tbDataPanelObj.OnZoom(false, true);
        }

        private void iZoomOutY_ItemClick(object sender, ItemClickEventArgs e)
        {
            _tbDataPanelObj.OnZoom(false, false);
        }

        private void iAutoY_ItemClick(object sender, ItemClickEventArgs e)
        {
            _tbDataPanelObj.OnZoomFullScreen(false);
        }

        private void iExportBMP_ItemClick(object sender, ItemClickEventArgs e)
        {
            _tbDataPanelObj.OnExportBmp();
        }

        private void iClearData_ItemClick(object sender, ItemClickEventArgs e)
        {
            _tbDataPanelObj.OnClearData();
        }
        private void cbxTipType_EditValueChanged(object sender, EventArgs e)
        {
            if (_tbDataPanelObj == null)
            {
                return;
            }
            TipType tipType = Common.ConvertTool.StrToTipType(cbxTipType.EditValue.ToString());
            _tbDataPanelObj.OnSetTipType(tipType);
        }

        private void cbxLineType_EditValueChanged(object sender, EventArgs e)
        {
            if (_tbDataPanelObj == null)
            {
                return;
            }
            LineType lineType = Common.ConvertTool.StrToLineType(cbxLineType.EditValue.ToString());
            _tbDataPanelObj.OnSetLineType(lineType);
        }

        private void editShowBar_EditValueChanged(object sender, EventArgs e)
        {
            if (_tbDataPanelObj != null)
            {
                _tbDataPanelObj.OnShowInteToolBar(!_tbDataPanelObj.IfShowInteToolBar());
            }            
        }

        private void UpdateDataLineToolBar()
        {
            if (_tbDataPanelObj == null)
            {                
                //按钮
                iWatchMode.Down = false;
                iWatchMode.Enabled = false;
                iAnalyseMode.Down = false;
                iAnalyseMode.Enabled = false;
                iZoomInX.Enabled = false;
                iZoomOutX.Enabled = false;
                iAutoX.Down = false;
                iAutoX.Enabled = false;
                iZoomInY.Enabled = false;
                iZoomOutY.Enabled = false;
                iAutoY.Down = false;
                iAutoY.Enabled = false;
                //组合项
                Common.LineType lineType = Common.LineType.LT_Line;
                cbxLineType.EditValue = Common.ConvertTool.EnumToString(lineType);
                cbxLineType.Enabled = false;
                Common.TipType tipType = Common.TipType.TT_NoTip;
                cbxTipType.EditValue = Common.ConvertTool.EnumToString(tipType);
                cbxTipType.Enabled = false;
                //插件
                editShowBar.Enabled = false;                
                //工具
                iExportBMP.Enabled = false;
                iClearData.Enabled = false;               
            }
            else
            {
                //按钮状态
                Common.TButtonState stat = _tbDataPanelObj.BtnStateWatchMode();
                Common.ToolBarUitily.SetButtonStyle(iWatchMode, stat);
                stat = _tbDataPanelObj.BtnStateAnalyseMode();
                Common.ToolBarUitily.SetButtonStyle(iAnalyseMode, stat);
                stat = _tbDataPanelObj.BtnStateZoom(true,true);
                Common.ToolBarUitily.SetButtonStyle(iZoomInX, stat);
                stat = _tbDataPanelObj.BtnStateZoom(true, false);
                Common.ToolBarUitily.SetButtonStyle(iZoomOutX, stat);
                stat = _tbDataPanelObj.BtnStateZoom(false, true);
                Common.ToolBarUitily.SetButtonStyle(iZoomInY, stat);
                stat = _tbDataPanelObj.BtnStateZoom(false, false);                
                Common.ToolBarUitily.SetButtonStyle(iZoomOutY,stat);
                stat = _tbDataPanelObj.BtnStateZoomFullScreen(true);
                Common.ToolBarUitily.SetButtonStyle(iAutoX, stat);
                stat = _tbDataPanelObj.BtnStateZoomFullScreen(false);
                Common.ToolBarUitily.SetButtonStyle(iAutoY, stat);

                
                stat = _tbDataPanelObj.BtnStateExportBmp();
                Common.ToolBarUitily.SetButtonStyle(iExportBMP, stat);
                stat = _tbDataPanelObj.BtnStateClearData();
                Common.ToolBarUitily.SetButtonStyle(iClearData, stat);

            //插件
                editShowBar.Enabled = true;
                editShowBar.EditValue = _tbDataPanelObj.IfShowInteToolBar();

                SetTipTypeEdit();
                SetLineTypeEdit();
            }
        }

        private void SetTipTypeEdit()
        {
            Common.TButtonState btnState = _tbDataPanelObj.BtnStateAnalyseMode();
            if (btnState != Common.TButtonState.BS_Click)
            {
                cbxTipType.Enabled = false;
                return;
            }           
               
            cbxTipType.Enabled = true;

            TipType tipType = _tbDataPanelObj.GetTipType();
            string tipTypeString = Common.ConvertTool.EnumToString(tipType);
            {
                if (cbxTipType.EditValue.ToString() != tipTypeString)
                {
                    cbxTipType.EditValue = tipTypeString;
                }
            }
            
        }

        private void SetLineTypeEdit()
        {
            Common.TButtonState btnState = _tbDataPanelObj.BtnStateWatchMode();
            if (btnState == Common.TButtonState.BS_NoActive)
            {
                cbxLineType.Enabled = false;
                return;
            }
            cbxLineType.Enabled = true;

            Common.LineType lineType = _tbDataPanelObj.GetLineType();
            string lineTypeString = Common.ConvertTool.EnumToString(lineType);
            {
                if (cbxLineType.EditValue.ToString() != lineTypeString)
                {
                    cbxLineType.EditValue = lineTypeString;
                }
            }
        }


        private void InitDocumentChangeEvent()
        {
            tabbedView1.Documents.CollectionChanged
                        += Documents_CollectionChanged;
            tabbedView1.FloatDocuments.CollectionChanged
                 += FloatDocuments_CollectionChanged;
        }

        private void FloatDocuments_CollectionChanged(DevExpress.XtraBars.Docking2010.Base.CollectionChangedEventArgs<BaseDocument> e)
        {
            needSaveFile = true;
        }

        private void Documents_CollectionChanged(DevExpress.XtraBars.Docking2010.Base.CollectionChangedEventArgs<BaseDocument> e)
        {
            needSaveFile = true;
        }


        public System.Windows.Forms.Form GetForm()
        {
            return this;
        }
        public DevExpress.XtraBars.Docking2010.DocumentManager GetDocManager()
        {
            return documentManager;
        }
        public void ClearForm()
        {
            //关闭订阅
            foreach (Document doc in tabbedView1.Documents)
            {
                RemoveEventReceiver(doc.Form);                
            }
            foreach (Document doc in tabbedView1.FloatDocuments)
            {
                RemoveEventReceiver(doc.Form);                
            }
            //清空容器
            tabbedView1.Documents.Clear();
            tabbedView1.FloatDocuments.Clear();
            
        }

        private void tabbedView1_Floating(object sender, DocumentEventArgs e)
        {
            if (e.Document.Form is ITBDataPanel)
            {
                ITBDataPanel panel = e.Document.Form as ITBDataPanel;
                panel.ModifyChartView();
                this._dataPanelFloated = true;
            }
        }

        private void tabbedView1_DocumentAdded(object sender, DocumentEventArgs e)
        {
            _objDocument = e.Document;
        }

        private void tabbedView1_DocumentActivated(object sender, DocumentEventArgs e)
        {

            if (e.Document.Form is ITBDataPanel && _objDocument == e.Document && _dataPanelFloated)
            {
                ITBDataPanel panel = e.Document.Form as ITBDataPanel;
                panel.ModifyChartView();
            }

            MessageUpdateCurPanel(e.Document.Form);
        }

        private void tabbedView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            //第一次，生成翻译表
            if (_menuCaptionTab == null)
            {
                InitMenuCaptionTable();
            }
        
            //第一种情况，topDockPanelTypeMenu
            if (e.GetDocument() != null)
            {
                foreach (DevExpress.Utils.Menu.DXMenuItem tempItem in e.Menu.Items)
                {
                    //如果存在则修改，如果不存在则忽略，以保证版本的升级
                    if (tempItem.Caption != null && _menuCaptionTab.ContainsKey(tempItem.Caption))
                    {
                        tempItem.Caption = _menuCaptionTab[tempItem.Caption].ToString();
                    }
                }
            }
            else
            {
                //第二种情况：设置整体布局
                if (e.Menu.Items.Count == 1)
                {
                    switch (e.Menu.Items[0].Caption)
                    {
                        case "Vertical":
                            e.Menu.Items[0].Caption = "垂直分组";
                            return;
                        case "Horizontal":
                            e.Menu.Items[0].Caption = "水平分组";
                            return;
                    }
                }
                AddConfigMenuItem(e.Menu.Items);                
            }

        }
        private void InitMenuCaptionTable()
        {
            _menuCaptionTab = new Hashtable();
            _menuCaptionTab["Close All But This"] = "关所有非当前选项卡";
            _menuCaptionTab["Close"] = "关闭选项卡";
            _menuCaptionTab["Float"] = "浮动窗口";                
            _menuCaptionTab["New Horizontal Tab Group"] = "新建水平选项卡组";
            _menuCaptionTab["New Vertical Tab Group"] = "新建垂直选项卡组";
            _menuCaptionTab["Move to Previous Tab Group"] = "移动到上一个标签组";
            _menuCaptionTab["Move to Next Tab Group"] = "移动到下一个标签组";

        }

        private void AddConfigMenuItem(DevExpress.Utils.Menu.DXMenuItemCollection items)
        {
            DevExpress.Utils.Menu.DXMenuItem cfgItem = new DevExpress.Utils.Menu.DXMenuItem();
            cfgItem.Caption = "窗口管理器";            
            cfgItem.BeginGroup = true;
            cfgItem.Click += new EventHandler(cfgItem_Click);
            items.Add(cfgItem);
        }

        private void cfgItem_Click(object sender, EventArgs e)
        {
            _mdiControl.ShowManagerForm();
        }

        private void tabbedView1_DocumentClosing(object sender, DocumentCancelEventArgs e)
        {
            RemoveEventReceiver(e.Document.Form);
            _mdiControl.RemoveForm(e.Document.Form);
            if (_tbDataPanelObj == e.Document.Form)
            {
                _tbDataPanelObj = null;
            }
            if (_tbCtrlPanelObj == e.Document.Form)
            {
                _tbCtrlPanelObj = null;
            }
            needSaveFile = true;   
        }


        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraBars.BarButtonItem barButtonItem1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.appMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.iNew = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuNew = new DevExpress.XtraBars.PopupMenu(this.components);
            this.menuNewItem = new DevExpress.XtraBars.BarButtonItem();
            this.menuNewDataPanel = new DevExpress.XtraBars.BarButtonItem();
            this.iOpen = new DevExpress.XtraBars.BarButtonItem();
            this.iSave = new DevExpress.XtraBars.BarButtonItem();
            this.iSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.iExit = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.iHelp = new DevExpress.XtraBars.BarButtonItem();
            this.siStatus = new DevExpress.XtraBars.BarStaticItem();
            this.siInfo = new DevExpress.XtraBars.BarStaticItem();
            this.iBoldFontStyle = new DevExpress.XtraBars.BarButtonItem();
            this.iItalicFontStyle = new DevExpress.XtraBars.BarButtonItem();
            this.iUnderlinedFontStyle = new DevExpress.XtraBars.BarButtonItem();
            this.iLeftTextAlign = new DevExpress.XtraBars.BarButtonItem();
            this.iCenterTextAlign = new DevExpress.XtraBars.BarButtonItem();
            this.iRightTextAlign = new DevExpress.XtraBars.BarButtonItem();
            this.rgbiSkins = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.iCopy = new DevExpress.XtraBars.BarButtonItem();
            this.iPause = new DevExpress.XtraBars.BarButtonItem();
            this.iDelete = new DevExpress.XtraBars.BarButtonItem();
            this.iGoback = new DevExpress.XtraBars.BarButtonItem();
            this.iRedo = new DevExpress.XtraBars.BarButtonItem();
            this.portBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.ritePort = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.pwdBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.ritePassword = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.IpBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.ricbIpAddr = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.iConnect = new DevExpress.XtraBars.BarButtonItem();
            this.iShutDown = new DevExpress.XtraBars.BarButtonItem();
            this.toolBoxBarCheck = new DevExpress.XtraBars.BarCheckItem();
            this.nodeTreeCheck = new DevExpress.XtraBars.BarCheckItem();
            this.propertyCheck = new DevExpress.XtraBars.BarCheckItem();
            this.protocolCheck = new DevExpress.XtraBars.BarCheckItem();
            this.zoomBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.zoomTrackBar = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.zoomBarText = new DevExpress.XtraBars.BarStaticItem();
            this.menuLayoutitem = new DevExpress.XtraBars.BarSubItem();
            this.menuAutoLayout = new DevExpress.XtraBars.BarCheckItem();
            this.menuAligGird = new DevExpress.XtraBars.BarCheckItem();
            this.menuCustomLayout = new DevExpress.XtraBars.BarCheckItem();
            this.barListItem1 = new DevExpress.XtraBars.BarListItem();
            this.iCut = new DevExpress.XtraBars.BarButtonItem();
            this.iWatchMode = new DevExpress.XtraBars.BarButtonItem();
            this.iAnalyseMode = new DevExpress.XtraBars.BarButtonItem();
            this.iZoomInX = new DevExpress.XtraBars.BarButtonItem();
            this.iZoomOutX = new DevExpress.XtraBars.BarButtonItem();
            this.iAutoX = new DevExpress.XtraBars.BarButtonItem();
            this.iZoomInY = new DevExpress.XtraBars.BarButtonItem();
            this.iZoomOutY = new DevExpress.XtraBars.BarButtonItem();
            this.iAutoY = new DevExpress.XtraBars.BarButtonItem();
            this.iAutoTip = new DevExpress.XtraBars.BarButtonItem();
            this.iLineTip = new DevExpress.XtraBars.BarButtonItem();
            this.iExportBMP = new DevExpress.XtraBars.BarButtonItem();
            this.iClearData = new DevExpress.XtraBars.BarButtonItem();
            this.cbxTipType = new DevExpress.XtraBars.BarEditItem();
            this.ricbTipType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.cbxLineType = new DevExpress.XtraBars.BarEditItem();
            this.ricbLineType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.editShowBar = new DevExpress.XtraBars.BarEditItem();
            this.riceShowToolBar = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ribbonImageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
            this.homeRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.fileRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.exitRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.CtrlRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.editRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.scanRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.LineribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.modeRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.zoomRbbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.otherRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.runRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.serverRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.viewRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.configRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.skinsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockDataList = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panel = new DevExpress.XtraBars.Docking.DockPanel();
            this.panelDataSource = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockNodeTree = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelProperty = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dockToolBox = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.timerUpdateEditTB = new System.Windows.Forms.Timer(this.components);
            this.timerGetGaugeData = new System.Windows.Forms.Timer(this.components);
            this.timerUpdateData = new System.Windows.Forms.Timer(this.components);
            this.documentManager = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritePort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbIpAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbTipType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbLineType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceShowToolBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.dockDataList.SuspendLayout();
            this.panel.SuspendLayout();
            this.panelDataSource.SuspendLayout();
            this.dockNodeTree.SuspendLayout();
            this.panelProperty.SuspendLayout();
            this.dockToolBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).BeginInit();
            this.SuspendLayout();
            // 
            // barButtonItem1
            // 
            barButtonItem1.Caption = "控件面板";
            barButtonItem1.Glyph = global::CANCustomAnalyse.Properties.Resources.ctrlPanel16;
            barButtonItem1.Id = 109;
            barButtonItem1.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.ctrlPanel32;
            barButtonItem1.Name = "menuNewCtrlPanel";
            barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNewCtrlPanel_ItemClick);
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonDropDownControl = this.appMenu;
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.ExpandCollapseItem.Name = "";
            this.ribbonControl.Images = this.ribbonImageCollection;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.iHelp,
            this.iNew,
            this.iOpen,
            this.iSave,
            this.iSaveAs,
            this.iExit,
            this.siStatus,
            this.siInfo,
            this.iBoldFontStyle,
            this.iItalicFontStyle,
            this.iUnderlinedFontStyle,
            this.iLeftTextAlign,
            this.iCenterTextAlign,
            this.iRightTextAlign,
            this.rgbiSkins,
            this.iCopy,
            this.iPause,
            this.iDelete,
            this.iGoback,
            this.iRedo,
            this.portBarEditItem,
            this.pwdBarEditItem,
            this.IpBarEditItem,
            this.iConnect,
            this.iShutDown,
            this.toolBoxBarCheck,
            this.nodeTreeCheck,
            this.propertyCheck,
            this.protocolCheck,
            this.zoomBarEditItem,
            this.zoomBarText,
            this.menuLayoutitem,
            this.barListItem1,
            this.menuAutoLayout,
            this.menuAligGird,
            this.menuCustomLayout,
            this.iCut,
            this.menuNewItem,
            barButtonItem1,
            this.menuNewDataPanel,
            this.iWatchMode,
            this.iAnalyseMode,
            this.iZoomInX,
            this.iZoomOutX,
            this.iAutoX,
            this.iZoomInY,
            this.iZoomOutY,
            this.iAutoY,
            this.iAutoTip,
            this.iLineTip,
            this.iExportBMP,
            this.iClearData,
            this.cbxTipType,
            this.cbxLineType,
            this.editShowBar});
            this.ribbonControl.LargeImages = this.ribbonImageCollectionLarge;
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 165;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.PageHeaderItemLinks.Add(this.iHelp);
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.homeRibbonPage,
            this.CtrlRibbonPage,
            this.LineribbonPage,
            this.runRibbonPage,
            this.viewRibbonPage});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricbIpAddr,
            this.ritePort,
            this.ritePassword,
            this.repositoryItemComboBox2,
            this.zoomTrackBar,
            this.repositoryItemComboBox1,
            this.ricbTipType,
            this.ricbLineType,
            this.riceShowToolBar});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbonControl.SelectedPage = this.homeRibbonPage;
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl.Size = new System.Drawing.Size(960, 151);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            this.ribbonControl.Toolbar.ItemLinks.Add(this.iNew);
            this.ribbonControl.Toolbar.ItemLinks.Add(this.iOpen);
            this.ribbonControl.Toolbar.ItemLinks.Add(this.iSave);
            this.ribbonControl.Toolbar.ItemLinks.Add(this.iSaveAs);
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Below;
            // 
            // appMenu
            // 
            this.appMenu.ItemLinks.Add(this.iNew);
            this.appMenu.ItemLinks.Add(this.iOpen);
            this.appMenu.ItemLinks.Add(this.iSave);
            this.appMenu.ItemLinks.Add(this.iSaveAs);
            this.appMenu.ItemLinks.Add(this.iExit);
            this.appMenu.Name = "appMenu";
            this.appMenu.Ribbon = this.ribbonControl;
            this.appMenu.ShowRightPane = true;
            // 
            // iNew
            // 
            this.iNew.ActAsDropDown = true;
            this.iNew.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.iNew.Caption = "新建";
            this.iNew.Description = "新建文档";
            this.iNew.DropDownControl = this.popupMenuNew;
            this.iNew.Hint = "新建空白文档";
            this.iNew.Id = 1;
            this.iNew.ImageIndex = 0;
            this.iNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N))));
            this.iNew.LargeImageIndex = 0;
            this.iNew.Name = "iNew";
            this.iNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNew_ItemClick);
            // 
            // popupMenuNew
            // 
            this.popupMenuNew.ItemLinks.Add(this.menuNewItem);
            this.popupMenuNew.ItemLinks.Add(barButtonItem1);
            this.popupMenuNew.ItemLinks.Add(this.menuNewDataPanel);
            this.popupMenuNew.Name = "popupMenuNew";
            this.popupMenuNew.Ribbon = this.ribbonControl;
            // 
            // menuNewItem
            // 
            this.menuNewItem.Caption = "工程";
            this.menuNewItem.Glyph = global::CANCustomAnalyse.Properties.Resources.item16;
            this.menuNewItem.Id = 108;
            this.menuNewItem.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.item32;
            this.menuNewItem.Name = "menuNewItem";
            this.menuNewItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNewItem_ItemClick);
            // 
            // menuNewDataPanel
            // 
            this.menuNewDataPanel.Caption = "数据面板";
            this.menuNewDataPanel.Glyph = global::CANCustomAnalyse.Properties.Resources.dataPanel16;
            this.menuNewDataPanel.Id = 110;
            this.menuNewDataPanel.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.dataPanel32;
            this.menuNewDataPanel.Name = "menuNewDataPanel";
            this.menuNewDataPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNewDataPanel_ItemClick);
            // 
            // iOpen
            // 
            this.iOpen.Caption = "打开";
            this.iOpen.Description = "打开文档";
            this.iOpen.Hint = "打开一个文档";
            this.iOpen.Id = 2;
            this.iOpen.ImageIndex = 1;
            this.iOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O))));
            this.iOpen.LargeImageIndex = 1;
            this.iOpen.Name = "iOpen";
            this.iOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOpen_ItemClick);
            // 
            // iSave
            // 
            this.iSave.Caption = "保存";
            this.iSave.Description = "保存当前活动文档";
            this.iSave.Hint = "保存当前活动文档";
            this.iSave.Id = 16;
            this.iSave.ImageIndex = 4;
            this.iSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S))));
            this.iSave.LargeImageIndex = 4;
            this.iSave.Name = "iSave";
            this.iSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSave_ItemClick);
            // 
            // iSaveAs
            // 
            this.iSaveAs.Caption = "另存为";
            this.iSaveAs.Description = "将文件存储到新位置";
            this.iSaveAs.Hint = "将活动文档保存到新位置";
            this.iSaveAs.Id = 17;
            this.iSaveAs.ImageIndex = 5;
            this.iSaveAs.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S))));
            this.iSaveAs.LargeImageIndex = 5;
            this.iSaveAs.Name = "iSaveAs";
            this.iSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSaveAs_ItemClick);
            // 
            // iExit
            // 
            this.iExit.Caption = "退出";
            this.iExit.Description = "退出程序，未保存文件";
            this.iExit.Hint = "退出程序";
            this.iExit.Id = 20;
            this.iExit.ImageIndex = 6;
            this.iExit.LargeImageIndex = 6;
            this.iExit.Name = "iExit";
            this.iExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExit_ItemClick);
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
            this.ribbonImageCollection.Images.SetKeyName(0, "Ribbon_New_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(1, "Ribbon_Open_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(2, "Ribbon_Close_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(3, "Ribbon_Find_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(4, "Ribbon_Save_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(5, "Ribbon_SaveAs_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(6, "Ribbon_Exit_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(7, "Ribbon_Content_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(8, "Ribbon_Info_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(9, "Ribbon_Bold_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(10, "Ribbon_Italic_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(11, "Ribbon_Underline_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(12, "Ribbon_AlignLeft_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(13, "Ribbon_AlignCenter_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(14, "Ribbon_AlignRight_16x16.png");
            // 
            // iHelp
            // 
            this.iHelp.Caption = "帮助";
            this.iHelp.Glyph = global::CANCustomAnalyse.Properties.Resources.help32;
            this.iHelp.Id = 164;
            this.iHelp.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.help32;
            this.iHelp.Name = "iHelp";
            this.iHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHelp_ItemClick);
            // 
            // siStatus
            // 
            this.siStatus.Id = 31;
            this.siStatus.Name = "siStatus";
            this.siStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // siInfo
            // 
            this.siInfo.Id = 32;
            this.siInfo.Name = "siInfo";
            this.siInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // iBoldFontStyle
            // 
            this.iBoldFontStyle.Id = 88;
            this.iBoldFontStyle.Name = "iBoldFontStyle";
            // 
            // iItalicFontStyle
            // 
            this.iItalicFontStyle.Id = 89;
            this.iItalicFontStyle.Name = "iItalicFontStyle";
            // 
            // iUnderlinedFontStyle
            // 
            this.iUnderlinedFontStyle.Id = 90;
            this.iUnderlinedFontStyle.Name = "iUnderlinedFontStyle";
            // 
            // iLeftTextAlign
            // 
            this.iLeftTextAlign.Id = 91;
            this.iLeftTextAlign.Name = "iLeftTextAlign";
            // 
            // iCenterTextAlign
            // 
            this.iCenterTextAlign.Id = 92;
            this.iCenterTextAlign.Name = "iCenterTextAlign";
            // 
            // iRightTextAlign
            // 
            this.iRightTextAlign.Id = 93;
            this.iRightTextAlign.Name = "iRightTextAlign";
            // 
            // rgbiSkins
            // 
            this.rgbiSkins.Caption = "Skins";
            // 
            // 
            // 
            this.rgbiSkins.Gallery.AllowHoverImages = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaption.Options.UseFont = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaption.Options.UseTextOptions = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rgbiSkins.Gallery.ColumnCount = 4;
            this.rgbiSkins.Gallery.FixedHoverImageSize = false;
            this.rgbiSkins.Gallery.ImageSize = new System.Drawing.Size(32, 17);
            this.rgbiSkins.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Top;
            this.rgbiSkins.Gallery.RowCount = 4;
            this.rgbiSkins.Id = 60;
            this.rgbiSkins.Name = "rgbiSkins";
            // 
            // iCopy
            // 
            this.iCopy.Caption = "复制";
            this.iCopy.Description = "复制选中内容";
            this.iCopy.Enabled = false;
            this.iCopy.Glyph = global::CANCustomAnalyse.Properties.Resources.RibbonUserDesigner_Copy;
            this.iCopy.Hint = "复制选中内容";
            this.iCopy.Id = 63;
            this.iCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C))));
            this.iCopy.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.RibbonUserDesigner_CopyLarge;
            this.iCopy.Name = "iCopy";
            this.iCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iCopy_ItemClick);
            // 
            // iPause
            // 
            this.iPause.Caption = "粘贴";
            this.iPause.Description = "粘贴已复制的内容";
            this.iPause.Enabled = false;
            this.iPause.Glyph = global::CANCustomAnalyse.Properties.Resources.RibbonUserDesigner_Paste;
            this.iPause.Hint = "粘贴已复制的内容";
            this.iPause.Id = 64;
            this.iPause.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V))));
            this.iPause.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.RibbonUserDesigner_PasteLarge;
            this.iPause.Name = "iPause";
            this.iPause.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iPause_ItemClick);
            // 
            // iDelete
            // 
            this.iDelete.Caption = "删除";
            this.iDelete.Description = "删除选中内容";
            this.iDelete.Enabled = false;
            this.iDelete.Glyph = global::CANCustomAnalyse.Properties.Resources.RibbonPrintPreview_delete;
            this.iDelete.Hint = "删除选中内容";
            this.iDelete.Id = 65;
            this.iDelete.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.RibbonPrintPreview_deleteLarge;
            this.iDelete.Name = "iDelete";
            this.iDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDelete_ItemClick);
            // 
            // iGoback
            // 
            this.iGoback.Caption = "回退";
            this.iGoback.Description = "回退";
            this.iGoback.Enabled = false;
            this.iGoback.Glyph = global::CANCustomAnalyse.Properties.Resources.RibbonUserDesigner_Undo;
            this.iGoback.Hint = "回退";
            this.iGoback.Id = 66;
            this.iGoback.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z))));
            this.iGoback.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.RibbonUserDesigner_UndoLarge;
            this.iGoback.Name = "iGoback";
            this.iGoback.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iGoback_ItemClick);
            // 
            // iRedo
            // 
            this.iRedo.Caption = "重做";
            this.iRedo.Description = "重做";
            this.iRedo.Enabled = false;
            this.iRedo.Glyph = global::CANCustomAnalyse.Properties.Resources.RibbonUserDesigner_Redo;
            this.iRedo.Hint = "重做";
            this.iRedo.Id = 67;
            this.iRedo.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Z))));
            this.iRedo.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.RibbonUserDesigner_RedoLarge;
            this.iRedo.Name = "iRedo";
            this.iRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRedo_ItemClick);
            // 
            // portBarEditItem
            // 
            this.portBarEditItem.Caption = "服务端口 ";
            this.portBarEditItem.Description = "服务器监听端口号";
            this.portBarEditItem.Edit = this.ritePort;
            this.portBarEditItem.EditValue = "2000";
            this.portBarEditItem.Id = 72;
            this.portBarEditItem.Name = "portBarEditItem";
            this.portBarEditItem.Width = 100;
            this.portBarEditItem.EditValueChanged += new System.EventHandler(this.portBarEditItem_EditValueChanged);
            // 
            // ritePort
            // 
            this.ritePort.Name = "ritePort";
            // 
            // pwdBarEditItem
            // 
            this.pwdBarEditItem.Caption = "连接密码 ";
            this.pwdBarEditItem.Description = "连接密码";
            this.pwdBarEditItem.Edit = this.ritePassword;
            this.pwdBarEditItem.Id = 73;
            this.pwdBarEditItem.Name = "pwdBarEditItem";
            this.pwdBarEditItem.Width = 100;
            this.pwdBarEditItem.EditValueChanged += new System.EventHandler(this.pwdBarEditItem_EditValueChanged);
            // 
            // ritePassword
            // 
            this.ritePassword.AutoHeight = false;
            this.ritePassword.Name = "ritePassword";
            // 
            // IpBarEditItem
            // 
            this.IpBarEditItem.Caption = "服务器IP ";
            this.IpBarEditItem.Description = "服务器IP地址";
            this.IpBarEditItem.Edit = this.ricbIpAddr;
            this.IpBarEditItem.EditValue = "";
            this.IpBarEditItem.Id = 75;
            this.IpBarEditItem.Name = "IpBarEditItem";
            this.IpBarEditItem.Width = 100;
            this.IpBarEditItem.EditValueChanged += new System.EventHandler(this.IpBarEditItem_EditValueChanged);
            // 
            // ricbIpAddr
            // 
            this.ricbIpAddr.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricbIpAddr.Name = "ricbIpAddr";
            // 
            // iConnect
            // 
            this.iConnect.Caption = "连接";
            this.iConnect.Description = "与服务器建立连接";
            this.iConnect.Glyph = global::CANCustomAnalyse.Properties.Resources.Start;
            this.iConnect.Hint = "与服务器建立连接";
            this.iConnect.Id = 76;
            this.iConnect.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.StartLarge;
            this.iConnect.Name = "iConnect";
            this.iConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iConnect_ItemClick);
            // 
            // iShutDown
            // 
            this.iShutDown.Caption = "断开";
            this.iShutDown.Description = "断开与服务器的连接";
            this.iShutDown.Enabled = false;
            this.iShutDown.Glyph = global::CANCustomAnalyse.Properties.Resources.Stop;
            this.iShutDown.Hint = "断开与服务器的连接";
            this.iShutDown.Id = 77;
            this.iShutDown.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.StopLarge;
            this.iShutDown.Name = "iShutDown";
            this.iShutDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iShutDown_ItemClick);
            // 
            // toolBoxBarCheck
            // 
            this.toolBoxBarCheck.Caption = "工具箱";
            this.toolBoxBarCheck.Checked = true;
            this.toolBoxBarCheck.Glyph = global::CANCustomAnalyse.Properties.Resources.ToolBox;
            this.toolBoxBarCheck.Hint = "显示/隐藏工具箱视图";
            this.toolBoxBarCheck.Id = 84;
            this.toolBoxBarCheck.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.ToolBox_Large;
            this.toolBoxBarCheck.Name = "toolBoxBarCheck";
            this.toolBoxBarCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.toolBoxBarCheck_CheckedChanged);
            // 
            // nodeTreeCheck
            // 
            this.nodeTreeCheck.Caption = "控件视图";
            this.nodeTreeCheck.Checked = true;
            this.nodeTreeCheck.Glyph = global::CANCustomAnalyse.Properties.Resources.TreeNode;
            this.nodeTreeCheck.GlyphDisabled = global::CANCustomAnalyse.Properties.Resources.TreeNode;
            this.nodeTreeCheck.Hint = "显示/隐藏控件视图";
            this.nodeTreeCheck.Id = 85;
            this.nodeTreeCheck.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.TreeNode;
            this.nodeTreeCheck.LargeGlyphDisabled = global::CANCustomAnalyse.Properties.Resources.TreeNode;
            this.nodeTreeCheck.Name = "nodeTreeCheck";
            this.nodeTreeCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.nodeTreeCheck_CheckedChanged);
            // 
            // propertyCheck
            // 
            this.propertyCheck.Caption = "属性视图";
            this.propertyCheck.Checked = true;
            this.propertyCheck.Glyph = global::CANCustomAnalyse.Properties.Resources.propertydock;
            this.propertyCheck.GlyphDisabled = global::CANCustomAnalyse.Properties.Resources.propertydock;
            this.propertyCheck.Hint = "显示/隐藏属性视图";
            this.propertyCheck.Id = 86;
            this.propertyCheck.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.propertydock;
            this.propertyCheck.LargeGlyphDisabled = global::CANCustomAnalyse.Properties.Resources.propertydock;
            this.propertyCheck.Name = "propertyCheck";
            this.propertyCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.propertyCheck_CheckedChanged);
            // 
            // protocolCheck
            // 
            this.protocolCheck.Caption = "协议视图";
            this.protocolCheck.Checked = true;
            this.protocolCheck.Glyph = global::CANCustomAnalyse.Properties.Resources.protocol16;
            this.protocolCheck.Id = 87;
            this.protocolCheck.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.protocol;
            this.protocolCheck.Name = "protocolCheck";
            this.protocolCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.dataListCheck_CheckedChanged);
            // 
            // zoomBarEditItem
            // 
            this.zoomBarEditItem.Edit = this.zoomTrackBar;
            this.zoomBarEditItem.EditValue = 200;
            this.zoomBarEditItem.Enabled = false;
            this.zoomBarEditItem.Hint = "调整网格大小";
            this.zoomBarEditItem.Id = 96;
            this.zoomBarEditItem.Name = "zoomBarEditItem";
            this.zoomBarEditItem.Width = 150;
            // 
            // zoomTrackBar
            // 
            this.zoomTrackBar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.zoomTrackBar.HighlightSelectedRange = false;
            this.zoomTrackBar.LargeChange = 20;
            this.zoomTrackBar.Maximum = 400;
            this.zoomTrackBar.Minimum = 100;
            this.zoomTrackBar.Name = "zoomTrackBar";
            this.zoomTrackBar.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.zoomTrackBar.SmallChange = 10;
            this.zoomTrackBar.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.zoomBarEditItem_EditValueChanging);
            // 
            // zoomBarText
            // 
            this.zoomBarText.Caption = "网格宽度 200";
            this.zoomBarText.Id = 97;
            this.zoomBarText.Name = "zoomBarText";
            this.zoomBarText.TextAlignment = System.Drawing.StringAlignment.Center;
            this.zoomBarText.Width = 150;
            // 
            // menuLayoutitem
            // 
            this.menuLayoutitem.Caption = "控件布局";
            this.menuLayoutitem.Enabled = false;
            this.menuLayoutitem.Glyph = global::CANCustomAnalyse.Properties.Resources.nodeType;
            this.menuLayoutitem.Hint = "修改表盘布局方式";
            this.menuLayoutitem.Id = 98;
            this.menuLayoutitem.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.nodeType;
            this.menuLayoutitem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAutoLayout),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAligGird),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.menuCustomLayout, false)});
            this.menuLayoutitem.Name = "menuLayoutitem";
            // 
            // menuAutoLayout
            // 
            this.menuAutoLayout.Caption = "自动布局";
            this.menuAutoLayout.Checked = true;
            this.menuAutoLayout.Id = 103;
            this.menuAutoLayout.Name = "menuAutoLayout";
            this.menuAutoLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuAutoLayout_ItemClick);
            // 
            // menuAligGird
            // 
            this.menuAligGird.Caption = "对其到网格";
            this.menuAligGird.Id = 104;
            this.menuAligGird.Name = "menuAligGird";
            this.menuAligGird.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuAligGird_ItemClick);
            // 
            // menuCustomLayout
            // 
            this.menuCustomLayout.Caption = "手动布局";
            this.menuCustomLayout.Id = 105;
            this.menuCustomLayout.Name = "menuCustomLayout";
            // 
            // barListItem1
            // 
            this.barListItem1.Id = 101;
            this.barListItem1.Name = "barListItem1";
            // 
            // iCut
            // 
            this.iCut.Caption = "剪切";
            this.iCut.Description = "剪切选中内容";
            this.iCut.Enabled = false;
            this.iCut.Glyph = global::CANCustomAnalyse.Properties.Resources.RibbonUserDesigner_Cut;
            this.iCut.Hint = "剪切选中内容";
            this.iCut.Id = 106;
            this.iCut.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X))));
            this.iCut.LargeGlyph = global::CANCustomAnalyse.Properties.Resources.RibbonUserDesigner_CutLarge;
            this.iCut.Name = "iCut";
            this.iCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iCut_ItemClick);
            // 
            // iWatchMode
            // 
            this.iWatchMode.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.iWatchMode.Caption = "查看模式";
            this.iWatchMode.Glyph = global::CANCustomAnalyse.Properties.Resources.watchMode;
            this.iWatchMode.Id = 115;
            this.iWatchMode.Name = "iWatchMode";
            this.iWatchMode.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iWatchMode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iWatchMode_ItemClick);
            // 
            // iAnalyseMode
            // 
            this.iAnalyseMode.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.iAnalyseMode.Caption = "分析模式";
            this.iAnalyseMode.Glyph = global::CANCustomAnalyse.Properties.Resources.AnalyseMode;
            this.iAnalyseMode.Id = 116;
            this.iAnalyseMode.Name = "iAnalyseMode";
            this.iAnalyseMode.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iAnalyseMode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAnalyseMode_ItemClick);
            // 
            // iZoomInX
            // 
            this.iZoomInX.Caption = "水平放大";
            this.iZoomInX.Glyph = global::CANCustomAnalyse.Properties.Resources.zoominx;
            this.iZoomInX.Id = 118;
            this.iZoomInX.Name = "iZoomInX";
            this.iZoomInX.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iZoomInX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iZoomInX_ItemClick);
            // 
            // iZoomOutX
            // 
            this.iZoomOutX.Caption = "水平缩小";
            this.iZoomOutX.Glyph = global::CANCustomAnalyse.Properties.Resources.zoomoutx;
            this.iZoomOutX.Id = 119;
            this.iZoomOutX.Name = "iZoomOutX";
            this.iZoomOutX.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iZoomOutX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iZoomOutX_ItemClick);
            // 
            // iAutoX
            // 
            this.iAutoX.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.iAutoX.Caption = "水平全屏";
            this.iAutoX.Glyph = global::CANCustomAnalyse.Properties.Resources.autox;
            this.iAutoX.Id = 120;
            this.iAutoX.Name = "iAutoX";
            this.iAutoX.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iAutoX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAutoX_ItemClick);
            // 
            // iZoomInY
            // 
            this.iZoomInY.Caption = "垂直放大";
            this.iZoomInY.Glyph = global::CANCustomAnalyse.Properties.Resources.zoominy;
            this.iZoomInY.Id = 121;
            this.iZoomInY.Name = "iZoomInY";
            this.iZoomInY.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iZoomInY.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iZoomInY_ItemClick);
            // 
            // iZoomOutY
            // 
            this.iZoomOutY.Caption = "垂直缩小";
            this.iZoomOutY.Glyph = global::CANCustomAnalyse.Properties.Resources.zoomouty;
            this.iZoomOutY.Id = 122;
            this.iZoomOutY.Name = "iZoomOutY";
            this.iZoomOutY.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iZoomOutY.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iZoomOutY_ItemClick);
            // 
            // iAutoY
            // 
            this.iAutoY.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.iAutoY.Caption = "垂直全屏";
            this.iAutoY.Glyph = global::CANCustomAnalyse.Properties.Resources.autoy;
            this.iAutoY.Id = 123;
            this.iAutoY.Name = "iAutoY";
            this.iAutoY.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iAutoY.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAutoY_ItemClick);
            // 
            // iAutoTip
            // 
            this.iAutoTip.Caption = "自动标签";
            this.iAutoTip.Glyph = global::CANCustomAnalyse.Properties.Resources.autotip;
            this.iAutoTip.Id = 124;
            this.iAutoTip.Name = "iAutoTip";
            this.iAutoTip.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // iLineTip
            // 
            this.iLineTip.Caption = "测量标签";
            this.iLineTip.Glyph = global::CANCustomAnalyse.Properties.Resources.linetip;
            this.iLineTip.Id = 125;
            this.iLineTip.Name = "iLineTip";
            this.iLineTip.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // iExportBMP
            // 
            this.iExportBMP.Caption = "导出图片";
            this.iExportBMP.Glyph = global::CANCustomAnalyse.Properties.Resources.exportbmp;
            this.iExportBMP.Id = 126;
            this.iExportBMP.Name = "iExportBMP";
            this.iExportBMP.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iExportBMP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExportBMP_ItemClick);
            // 
            // iClearData
            // 
            this.iClearData.Caption = "清空数据";
            this.iClearData.Glyph = global::CANCustomAnalyse.Properties.Resources.refresh;
            this.iClearData.Id = 127;
            this.iClearData.Name = "iClearData";
            this.iClearData.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iClearData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iClearData_ItemClick);
            // 
            // cbxTipType
            // 
            this.cbxTipType.Caption = "标签类型";
            this.cbxTipType.Edit = this.ricbTipType;
            this.cbxTipType.Id = 128;
            this.cbxTipType.Name = "cbxTipType";
            this.cbxTipType.Width = 75;
            this.cbxTipType.EditValueChanged += new System.EventHandler(this.cbxTipType_EditValueChanged);
            // 
            // ricbTipType
            // 
            this.ricbTipType.AutoHeight = false;
            this.ricbTipType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricbTipType.Items.AddRange(new object[] {
            "不显示标签",
            "数据点标签",
            "参考线标签"});
            this.ricbTipType.Name = "ricbTipType";
            this.ricbTipType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cbxLineType
            // 
            this.cbxLineType.Caption = "曲线线型";
            this.cbxLineType.Edit = this.ricbLineType;
            this.cbxLineType.Id = 162;
            this.cbxLineType.Name = "cbxLineType";
            this.cbxLineType.Width = 75;
            this.cbxLineType.EditValueChanged += new System.EventHandler(this.cbxLineType_EditValueChanged);
            // 
            // ricbLineType
            // 
            this.ricbLineType.AutoHeight = false;
            this.ricbLineType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricbLineType.Items.AddRange(new object[] {
            "独立点",
            "实线",
            "点+线"});
            this.ricbLineType.Name = "ricbLineType";
            this.ricbLineType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // editShowBar
            // 
            this.editShowBar.Edit = this.riceShowToolBar;
            this.editShowBar.Id = 163;
            this.editShowBar.Name = "editShowBar";
            this.editShowBar.Width = 110;
            // 
            // riceShowToolBar
            // 
            this.riceShowToolBar.AutoHeight = false;
            this.riceShowToolBar.Caption = "显示内部工具栏";
            this.riceShowToolBar.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.riceShowToolBar.Name = "riceShowToolBar";
            this.riceShowToolBar.CheckedChanged += new System.EventHandler(this.editShowBar_EditValueChanged);
            // 
            // ribbonImageCollectionLarge
            // 
            this.ribbonImageCollectionLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.ribbonImageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollectionLarge.ImageStream")));
            this.ribbonImageCollectionLarge.Images.SetKeyName(0, "Ribbon_New_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(1, "Ribbon_Open_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(2, "Ribbon_Close_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(3, "Ribbon_Find_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(4, "Ribbon_Save_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(5, "Ribbon_SaveAs_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(6, "Ribbon_Exit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(7, "Ribbon_Content_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(8, "Ribbon_Info_32x32.png");
            // 
            // homeRibbonPage
            // 
            this.homeRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.fileRibbonPageGroup,
            this.exitRibbonPageGroup});
            this.homeRibbonPage.Name = "homeRibbonPage";
            this.homeRibbonPage.Text = "文件";
            // 
            // fileRibbonPageGroup
            // 
            this.fileRibbonPageGroup.ItemLinks.Add(this.iNew);
            this.fileRibbonPageGroup.ItemLinks.Add(this.iOpen);
            this.fileRibbonPageGroup.ItemLinks.Add(this.iSave);
            this.fileRibbonPageGroup.ItemLinks.Add(this.iSaveAs);
            this.fileRibbonPageGroup.Name = "fileRibbonPageGroup";
            this.fileRibbonPageGroup.Text = "文件";
            // 
            // exitRibbonPageGroup
            // 
            this.exitRibbonPageGroup.ItemLinks.Add(this.iHelp);
            this.exitRibbonPageGroup.ItemLinks.Add(this.iExit);
            this.exitRibbonPageGroup.Name = "exitRibbonPageGroup";
            this.exitRibbonPageGroup.Text = "其它";
            // 
            // CtrlRibbonPage
            // 
            this.CtrlRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.editRibbonPageGroup,
            this.scanRibbonPageGroup});
            this.CtrlRibbonPage.Name = "CtrlRibbonPage";
            this.CtrlRibbonPage.Text = "控件";
            // 
            // editRibbonPageGroup
            // 
            this.editRibbonPageGroup.ItemLinks.Add(this.iCut);
            this.editRibbonPageGroup.ItemLinks.Add(this.iCopy);
            this.editRibbonPageGroup.ItemLinks.Add(this.iPause);
            this.editRibbonPageGroup.ItemLinks.Add(this.iDelete);
            this.editRibbonPageGroup.ItemLinks.Add(this.iGoback, true);
            this.editRibbonPageGroup.ItemLinks.Add(this.iRedo);
            this.editRibbonPageGroup.Name = "editRibbonPageGroup";
            this.editRibbonPageGroup.Text = "编辑";
            // 
            // scanRibbonPageGroup
            // 
            this.scanRibbonPageGroup.ItemLinks.Add(this.menuLayoutitem);
            this.scanRibbonPageGroup.ItemLinks.Add(this.zoomBarText);
            this.scanRibbonPageGroup.ItemLinks.Add(this.zoomBarEditItem);
            this.scanRibbonPageGroup.Name = "scanRibbonPageGroup";
            this.scanRibbonPageGroup.Text = "查看";
            // 
            // LineribbonPage
            // 
            this.LineribbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.modeRibbonPageGroup,
            this.zoomRbbonPageGroup,
            this.otherRibbonPageGroup});
            this.LineribbonPage.Name = "LineribbonPage";
            this.LineribbonPage.Text = "曲线";
            // 
            // modeRibbonPageGroup
            // 
            this.modeRibbonPageGroup.ItemLinks.Add(this.iWatchMode);
            this.modeRibbonPageGroup.ItemLinks.Add(this.iAnalyseMode);
            this.modeRibbonPageGroup.Name = "modeRibbonPageGroup";
            this.modeRibbonPageGroup.Text = "查看模式";
            // 
            // zoomRbbonPageGroup
            // 
            this.zoomRbbonPageGroup.ItemLinks.Add(this.iZoomInX);
            this.zoomRbbonPageGroup.ItemLinks.Add(this.iZoomOutX);
            this.zoomRbbonPageGroup.ItemLinks.Add(this.iAutoX);
            this.zoomRbbonPageGroup.ItemLinks.Add(this.iZoomInY, true);
            this.zoomRbbonPageGroup.ItemLinks.Add(this.iZoomOutY);
            this.zoomRbbonPageGroup.ItemLinks.Add(this.iAutoY);
            this.zoomRbbonPageGroup.Name = "zoomRbbonPageGroup";
            this.zoomRbbonPageGroup.Text = "缩放曲线";
            // 
            // otherRibbonPageGroup
            // 
            this.otherRibbonPageGroup.ItemLinks.Add(this.cbxTipType);
            this.otherRibbonPageGroup.ItemLinks.Add(this.cbxLineType);
            this.otherRibbonPageGroup.ItemLinks.Add(this.editShowBar);
            this.otherRibbonPageGroup.ItemLinks.Add(this.iExportBMP, true);
            this.otherRibbonPageGroup.ItemLinks.Add(this.iClearData);
            this.otherRibbonPageGroup.Name = "otherRibbonPageGroup";
            this.otherRibbonPageGroup.Text = "工具";
            // 
            // runRibbonPage
            // 
            this.runRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.serverRibbonPageGroup});
            this.runRibbonPage.Name = "runRibbonPage";
            this.runRibbonPage.Text = "运行";
            // 
            // serverRibbonPageGroup
            // 
            this.serverRibbonPageGroup.ItemLinks.Add(this.IpBarEditItem);
            this.serverRibbonPageGroup.ItemLinks.Add(this.portBarEditItem);
            this.serverRibbonPageGroup.ItemLinks.Add(this.pwdBarEditItem);
            this.serverRibbonPageGroup.ItemLinks.Add(this.iConnect);
            this.serverRibbonPageGroup.ItemLinks.Add(this.iShutDown);
            this.serverRibbonPageGroup.Name = "serverRibbonPageGroup";
            this.serverRibbonPageGroup.Text = "服务器信息";
            // 
            // viewRibbonPage
            // 
            this.viewRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.configRibbonPageGroup,
            this.skinsRibbonPageGroup});
            this.viewRibbonPage.Name = "viewRibbonPage";
            this.viewRibbonPage.Text = "视图";
            // 
            // configRibbonPageGroup
            // 
            this.configRibbonPageGroup.ItemLinks.Add(this.toolBoxBarCheck);
            this.configRibbonPageGroup.ItemLinks.Add(this.nodeTreeCheck);
            this.configRibbonPageGroup.ItemLinks.Add(this.propertyCheck);
            this.configRibbonPageGroup.ItemLinks.Add(this.protocolCheck);
            this.configRibbonPageGroup.Name = "configRibbonPageGroup";
            this.configRibbonPageGroup.Text = "显示视图";
            // 
            // skinsRibbonPageGroup
            // 
            this.skinsRibbonPageGroup.ItemLinks.Add(this.rgbiSkins);
            this.skinsRibbonPageGroup.Name = "skinsRibbonPageGroup";
            this.skinsRibbonPageGroup.ShowCaptionButton = false;
            this.skinsRibbonPageGroup.Text = "皮肤主题";
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.siStatus);
            this.ribbonStatusBar.ItemLinks.Add(this.siInfo);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 568);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(960, 31);
            // 
            // dockManager
            // 
            this.dockManager.DockMode = DevExpress.XtraBars.Docking.Helpers.DockMode.VS2005;
            this.dockManager.Form = this;
            this.dockManager.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockDataList});
            this.dockManager.Images = this.imageList1;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockToolBox,
            this.panel});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.dockManager.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockManager1_ClosedPanel);
            // 
            // dockDataList
            // 
            this.dockDataList.Controls.Add(this.controlContainer1);
            this.dockDataList.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockDataList.ID = new System.Guid("d18a1602-22c0-4f08-aeeb-4893da3f43be");
            this.dockDataList.Location = new System.Drawing.Point(4, 23);
            this.dockDataList.Name = "dockDataList";
            this.dockDataList.OriginalSize = new System.Drawing.Size(192, 313);
            this.dockDataList.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockDataList.SavedIndex = 1;
            this.dockDataList.SavedParent = this.panel;
            this.dockDataList.SavedTabbed = true;
            this.dockDataList.Size = new System.Drawing.Size(192, 313);
            this.dockDataList.Text = "数据列表";
            this.dockDataList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            // 
            // controlContainer1
            // 
            this.controlContainer1.Location = new System.Drawing.Point(0, 0);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(192, 313);
            this.controlContainer1.TabIndex = 0;
            // 
            // panel
            // 
            this.panel.ActiveChild = this.panelDataSource;
            this.panel.Controls.Add(this.panelDataSource);
            this.panel.Controls.Add(this.dockNodeTree);
            this.panel.Controls.Add(this.panelProperty);
            this.panel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panel.FloatVertical = true;
            this.panel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panel.ID = new System.Guid("c4711c96-fe16-48d6-9d18-11300544a7aa");
            this.panel.ImageIndex = 1;
            this.panel.Location = new System.Drawing.Point(727, 151);
            this.panel.Name = "panel";
            this.panel.OriginalSize = new System.Drawing.Size(233, 200);
            this.panel.Size = new System.Drawing.Size(233, 417);
            this.panel.Tabbed = true;
            this.panel.Text = "panelContainer1";
            // 
            // panelDataSource
            // 
            this.panelDataSource.Controls.Add(this.controlContainer2);
            this.panelDataSource.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panelDataSource.ID = new System.Guid("2521acf6-cba5-4d0c-b8af-78590926c747");
            this.panelDataSource.ImageIndex = 1;
            this.panelDataSource.Location = new System.Drawing.Point(4, 23);
            this.panelDataSource.Name = "panelDataSource";
            this.panelDataSource.OriginalSize = new System.Drawing.Size(225, 362);
            this.panelDataSource.Size = new System.Drawing.Size(225, 362);
            this.panelDataSource.TabText = "关联协议";
            this.panelDataSource.Text = "关联协议";
            // 
            // controlContainer2
            // 
            this.controlContainer2.Location = new System.Drawing.Point(0, 0);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(225, 362);
            this.controlContainer2.TabIndex = 0;
            // 
            // dockNodeTree
            // 
            this.dockNodeTree.Controls.Add(this.dockPanel2_Container);
            this.dockNodeTree.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockNodeTree.FloatVertical = true;
            this.dockNodeTree.ID = new System.Guid("6a2f691d-2cb2-40a8-9f58-a30605ff7764");
            this.dockNodeTree.ImageIndex = 0;
            this.dockNodeTree.Location = new System.Drawing.Point(4, 23);
            this.dockNodeTree.Name = "dockNodeTree";
            this.dockNodeTree.OriginalSize = new System.Drawing.Size(225, 362);
            this.dockNodeTree.Size = new System.Drawing.Size(225, 362);
            this.dockNodeTree.Text = "控件视图";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(225, 362);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // panelProperty
            // 
            this.panelProperty.Controls.Add(this.controlContainer3);
            this.panelProperty.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panelProperty.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panelProperty.ID = new System.Guid("036f51f0-26dc-430d-afbc-52785fc5bb0a");
            this.panelProperty.ImageIndex = 3;
            this.panelProperty.Location = new System.Drawing.Point(4, 23);
            this.panelProperty.Name = "panelProperty";
            this.panelProperty.OriginalSize = new System.Drawing.Size(225, 362);
            this.panelProperty.Size = new System.Drawing.Size(225, 362);
            this.panelProperty.Text = "属性";
            // 
            // controlContainer3
            // 
            this.controlContainer3.Location = new System.Drawing.Point(0, 0);
            this.controlContainer3.Name = "controlContainer3";
            this.controlContainer3.Size = new System.Drawing.Size(225, 362);
            this.controlContainer3.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "TreeNode16.png");
            this.imageList1.Images.SetKeyName(1, "protocol16.png");
            this.imageList1.Images.SetKeyName(2, "ToolBox.png");
            this.imageList1.Images.SetKeyName(3, "propertydock16.png");
            // 
            // dockToolBox
            // 
            this.dockToolBox.Controls.Add(this.dockPanel1_Container);
            this.dockToolBox.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockToolBox.FloatVertical = true;
            this.dockToolBox.ID = new System.Guid("12f841b6-8426-4191-b8e1-1f034990ce25");
            this.dockToolBox.ImageIndex = 2;
            this.dockToolBox.Location = new System.Drawing.Point(0, 151);
            this.dockToolBox.Name = "dockToolBox";
            this.dockToolBox.OriginalSize = new System.Drawing.Size(192, 313);
            this.dockToolBox.Size = new System.Drawing.Size(192, 417);
            this.dockToolBox.Text = "工具箱";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(184, 390);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Edit = null;
            this.barEditItem1.Id = -1;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // timerUpdateEditTB
            // 
            this.timerUpdateEditTB.Tick += new System.EventHandler(this.timerUpdateEditTB_Tick);
            // 
            // timerUpdateData
            // 
            this.timerUpdateData.Tick += new System.EventHandler(this.timerUpdateData_Tick);
            // 
            // documentManager
            // 
            this.documentManager.MdiParent = this;
            this.documentManager.MenuManager = this.ribbonControl;
            this.documentManager.View = this.tabbedView1;
            this.documentManager.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.tabbedView1});
            // 
            // tabbedView1
            // 
            this.tabbedView1.DocumentGroupProperties.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.tabbedView1.DocumentGroupProperties.CloseTabOnMiddleClick = DevExpress.XtraTabbedMdi.CloseTabOnMiddleClick.OnMouseUp;
            this.tabbedView1.DocumentAdded += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(this.tabbedView1_DocumentAdded);
            this.tabbedView1.DocumentActivated += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(this.tabbedView1_DocumentActivated);
            this.tabbedView1.Floating += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(this.tabbedView1_Floating);
            this.tabbedView1.DocumentClosing += new DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventHandler(this.tabbedView1_DocumentClosing);
            this.tabbedView1.PopupMenuShowing += new DevExpress.XtraBars.Docking2010.Views.PopupMenuShowingEventHandler(this.tabbedView1_PopupMenuShowing);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 599);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.dockToolBox);
            this.Controls.Add(this.ribbonControl);
            this.Controls.Add(this.ribbonStatusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "Form1";
            this.Ribbon = this.ribbonControl;
            this.ShowIcon = false;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "CANCustomAnalyse";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritePort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbIpAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbTipType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbLineType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceShowToolBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.dockDataList.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panelDataSource.ResumeLayout(false);
            this.dockNodeTree.ResumeLayout(false);
            this.panelProperty.ResumeLayout(false);
            this.dockToolBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).EndInit();
            this.ResumeLayout(false);
        }

        private void iConnect_ItemClick(object sender, ItemClickEventArgs e)
        {
            iConnect.Enabled = false;
            _connThread = new Thread(this.ConnectThread);
            _connThread.Start();
        }

        private void iShutDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            iShutDown.Enabled = false;
            try
            {
                if (_connThread.IsAlive)
                {
                    _connThread.Abort();
                }
            }
            catch (Exception)
            {                
            }
            _netClient.Shutdown();
        }

        private void IpBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            string defIp = (ricbIpAddr.Items.Count > 0) ? ricbIpAddr.Items[0].ToString()
                : "127.0.0.1";
            string ip = Common.ConvertTool.StringToIpAddr(IpBarEditItem.EditValue.ToString(), defIp);
            IpBarEditItem.EditValue = ip;
        }

        private void portBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            int port = Common.ConvertTool.StringToInt(portBarEditItem.EditValue.ToString(), 1024, 65535);
            portBarEditItem.EditValue = port.ToString();
        }

        private void pwdBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void ConnectThread()
        {
            string ip = IpBarEditItem.EditValue.ToString();
            ushort port = Convert.ToUInt16(portBarEditItem.EditValue.ToString());
            string password = "";
            if (pwdBarEditItem.EditValue != null)
            {
                password = pwdBarEditItem.EditValue.ToString(); ;
            }
            CANCustomAnalyse.DataAnsy.ConnectResault connRult = _netClient.Connect(ip, port, password);
            if (connRult != CANCustomAnalyse.DataAnsy.ConnectResault.CR_Success)
            {
                // Shown on the UI thread: Mono's X11 driver crashes when this worker thread opens a window.
                Invoke((MethodInvoker)delegate { MessageBox.Show(GetConnRultMsg(connRult),
                    "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); });
            }
        }

        private void UpdataNetworkCtrlsStatus()
        {
            if (_netClient.IsClientRunning())
            {
                IpBarEditItem.Enabled = false;
                portBarEditItem.Enabled = false;
                pwdBarEditItem.Enabled = false;
                iConnect.Enabled = false;
                iShutDown.Enabled = true;
                siStatus.Caption = "连接成功";
            }
            else
            {
                if (_connThread.IsAlive)
                {
                    IpBarEditItem.Enabled = false;
                    portBarEditItem.Enabled = false;
                    pwdBarEditItem.Enabled = false;
                    iConnect.Enabled = false;
                    iShutDown.Enabled = false;
                    siStatus.Caption = "与服务器建立连接中……";
                }
                else
                {
                    IpBarEditItem.Enabled = true;
                    portBarEditItem.Enabled = true;
                    pwdBarEditItem.Enabled = true;
                    iConnect.Enabled = true;
                    iShutDown.Enabled = false;
                    siStatus.Caption = "未建立连接";
                }
            }
        }

        private string GetConnRultMsg(CANCustomAnalyse.DataAnsy.ConnectResault connRult)
        {
            string dispMsg = "";
            switch (connRult)
            {
                case CANCustomAnalyse.DataAnsy.ConnectResault.CR_Success:
                    dispMsg = "连接成功";
                    break;
                case CANCustomAnalyse.DataAnsy.ConnectResault.CR_Connected:
                    dispMsg = "连接已建立，不需要重复建立连接";
                    break;
                case CANCustomAnalyse.DataAnsy.ConnectResault.CR_Failed:
                    dispMsg = "连接失败，请检查连接参数是否正确";
                    break;
                case CANCustomAnalyse.DataAnsy.ConnectResault.CR_PWDError:
                    dispMsg = "连接密码错误";
                    break;
                case CANCustomAnalyse.DataAnsy.ConnectResault.CR_MaxConn:
                    dispMsg = "服务器已达到最大连接数";
                    break;
                default:
                    dispMsg = "未知错误";
                    break;
            }
            return dispMsg;
        }

        private void FillLocalIp()
        {
            IPAddress[] addrs = Dns.GetHostAddresses(Dns.GetHostName());
            ricbIpAddr.Items.Clear();
            foreach (IPAddress addr in addrs)
            {
                if (addr.AddressFamily == AddressFamily.InterNetwork)
                {
                    ricbIpAddr.Items.Add(addr.ToString());
                }
            }
            if (ricbIpAddr.Items.Count > 0)
            {
                IpBarEditItem.EditValue = ricbIpAddr.Items[0];
            }
            else
            {
                IpBarEditItem.EditValue = "127.0.0.1";
            }
        }

        public void Config(string ip, string port, string psw)
        {
            IpBarEditItem.EditValue = ip;
            portBarEditItem.EditValue = port;
            pwdBarEditItem.EditValue = psw;
            iConnect_ItemClick(null, null);
        }

        private void menuNewItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            StartNewProcess();
        }

        private void menuNewCtrlPanel_ItemClick(object sender, ItemClickEventArgs e)
        {

            _ctrlPanelIndex++;
            string strName = "控件面板" + _ctrlPanelIndex.ToString();
            CreatePanel(strName, "Ctrl");
            needSaveFile = true;
        }

        private void menuNewDataPanel_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateDataPanel();
        }

        private string CreateDataPanel()
        {
            _dataPanelIndex++;
            string strName = "数据面板" + _dataPanelIndex.ToString();
            CreatePanel(strName, "Data");
            needSaveFile = true;
            return strName;
        }
        private IChildPanel CreatePanel(string panelName, string panelType)
        {
            IChildPanel pPanel = null;
            if (panelType.Equals("Data"))
            {
                pPanel = WorkSpaceMoudel.PanelFatory.CreateDataPanel(panelName);
            }
            else if (panelType.Equals("Ctrl"))
            {
                pPanel = WorkSpaceMoudel.PanelFatory.CreateCtrlPanel(panelName);
            }
            if (pPanel == null)
            {
                return null;
            }
            //增加事件机制
            pPanel.SetEventPublisher(_enentPubliser);
            _enentPubliser.AddHandler(pPanel);
            _mdiControl.AddWindow(pPanel);
            
            return pPanel;
        }
        private bool needSaveFile;
        #region 控件工具栏按钮事件

        private void iCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            _enentPubliser.Publish(this, PublicEventType.ControlCutNotice,_tbCtrlPanelObj);
        }

        private void iCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            _enentPubliser.Publish(this, PublicEventType.ControlCopyNotice, _tbCtrlPanelObj);
        }

        private void iPause_ItemClick(object sender, ItemClickEventArgs e)
        {
            _enentPubliser.Publish(this, PublicEventType.ControlPasteNotice, _tbCtrlPanelObj); ;
        }

        private void iDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            _enentPubliser.Publish(this, PublicEventType.ControlDelelteNotice, _tbCtrlPanelObj);
        }

        private void iGoback_ItemClick(object sender, ItemClickEventArgs e)
        {
            _enentPubliser.Publish(this, PublicEventType.CtrlUndoNotice, _tbCtrlPanelObj);
        }

        private void iRedo_ItemClick(object sender, ItemClickEventArgs e)
        {
            _enentPubliser.Publish(this, PublicEventType.CtrlRedoNotice, _tbCtrlPanelObj);
        }

        private void timerUpdateEditTB_Tick(object sender, EventArgs e)
        {
            timerUpdateEditTB.Stop();
            UpdataNetworkCtrlsStatus();

            UpdateContralToolBar();
            UpdateDataLineToolBar();
       
            if (_tbCtrlPanelObj != null && _tbCtrlPanelObj.IsSelectedCtrl())
            {
                iCut.Enabled = true;
                iCopy.Enabled = true;
                iDelete.Enabled = true;
            }
            else
            {
                iCut.Enabled = false;
                iCopy.Enabled = false;
                iDelete.Enabled = false;
            }
            iRedo.Enabled = (_tbCtrlPanelObj != null && _tbCtrlPanelObj.CanRedo());
            iGoback.Enabled = (_tbCtrlPanelObj != null && _tbCtrlPanelObj.CanUndo());
            iPause.Enabled = (_tbCtrlPanelObj != null && _tbCtrlPanelObj.CanPaste());

            if (_tbCtrlPanelObj != null)
            {
                zoomBarEditItem.Enabled = true;
                ModifyZoomTickValue(_tbCtrlPanelObj.GetGirdWide());
            }
            else
            {
                zoomBarEditItem.Enabled = false;
            }

            if (_tbCtrlPanelObj != null)
            {
                menuLayoutitem.Enabled = true;
                menuAutoLayout.Checked = (_tbCtrlPanelObj.GetLayoutType() == (int)WorkSpaceMoudel.LayoutType.LAYOUT_AUTO) ;
                menuAligGird.Checked = (_tbCtrlPanelObj.GetLayoutType() == (int)WorkSpaceMoudel.LayoutType.LAYOUT_ALIGTOGIRD);
            }
            else
            {
                menuLayoutitem.Enabled = false;
            }
            
            if (!needSaveFile)
            {
                object obj = needSaveFile;
                _enentPubliser.Publish(this, PublicEventType.FileIsNewForSave, ref obj);
                needSaveFile = Convert.ToBoolean(obj);
            }
            if (needSaveFile && Text.Substring(Text.Length - 1) != "*")
            {
                Text += "*";
            }
            else if (!needSaveFile && Text.Substring(Text.Length - 1) == "*")
            {
                Text = Text.Remove(Text.Length - 1);
            }
            timerUpdateEditTB.Start();
        }

        #endregion

        private void timerUpdateData_Tick(object sender, EventArgs e)
        {
            _enentPubliser.Publish(this, PublicEventType.UpdateData);
        }

        private void UpdateContralToolBar()
        {
        }     
    }
}
